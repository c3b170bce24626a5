/*
 * Routes rewarded-video and interstitial ad events from Evledex4Unity into game rewards, kept
 * alive across scenes as one static instance. SetCallback stores a pending reward action, and
 * handleResult runs and clears it when the ad reports success. Update polls the video icon each
 * frame to choose which reward to arm, and runs a pause-screen idle timer. The reward helpers
 * change the shared Stuff arrays, where money, gold and equipment counts sit beside derived check
 * values, and they persist them through MasterSave.Save.
 */
using UnityEngine;
using System.Collections;
using System;

public class AdVedioCallBack : MonoBehaviour
{
	private Action<bool> callback;

	private static AdVedioCallBack mInstance; 

	public static AdVedioCallBack Instance { get { return mInstance; } }

    private bool isPause = false;
    private float timeAtPauseStart;
	public int MissionMoneyNum;
	public int MissionGoldNum;
	private float normalDelay = 0.2f;
	private float overDelay = 0.2f;

	private Transform m_HitTransform;

	private int firstFBShareReward = 5000;

	void Awake () 
	{
		Debug.Log("+++AdVedioCallBack Awake: ");
		// The last Awake to run wins, so a second instance in a later scene replaces the static
		// reference and is not destroyed.
		mInstance = this;
	
		DontDestroyOnLoad(this.gameObject);
	}

	public void handleResult (string result)
	{
		Debug.Log ("+++AdVedioCallBack handleResult: " + result);

		// Only the result "1" grants the reward; any other value leaves the callback pending, and
		// a non-numeric string makes int.Parse throw. Clearing after the call stops a repeated
		// result from paying twice.
		if (!string.IsNullOrEmpty (result) && int.Parse (result) == 1) 
		{
			Debug.Log ("+++AdVedioCallBack");
			if(callback != null)
			{
				callback (true);
				callback = null;
			}
		}
	}

	public void SetCallback(Action<bool> action)
	{
		callback = action;
		// In debug mode the reward is granted at once without waiting for an ad, though the
		// callback also stays stored.
		if(Evledex4Unity.Instance.isDebugMode)
			callback.Invoke(true);
	}


	IEnumerator delayNomal(string index)
	{
		Debug.Log ("+++ Ready To Show Nomal Delay");
		yield return new WaitForSeconds (normalDelay);
		Evledex4Unity.Instance.AndroidFullAd(index);
	}

	IEnumerator delayOver()
	{
		Debug.Log ("+++ Ready To Show Over Delay");
		yield return new WaitForSeconds (overDelay);
		Evledex4Unity.Instance.AndroidFullAd("12");
	}
	
    public void showDelayFull(string index)
    {
		// StartCoroutine by name means renaming delayNomal or delayOver stops these calls from
		// finding them.
		StartCoroutine("delayNomal",index);
    }

    public void showDelayOver()
    {
       
		StartCoroutine("delayOver");
    }
	
    public void stratPauseTimer()
    {
		Debug.Log ("+++ PauseAd Timer Started!");
        timeAtPauseStart = Time.realtimeSinceStartup;
        isPause = true;
    }

    public void stopPauseTimer()
    {
		Debug.Log ("+++ PauseAd Timer Stoped!");
        isPause = false;
    }

    /// <summary>
    /// realtimeSinceStartup ignores Time.timeScale, so the pause timer keeps counting while the
    /// game is paused.
    /// </summary>
    void Update() 
    {
        // After more than 2 seconds in the pause state with no touch, one full ad "11" is shown,
        // and clearing isPause keeps it from repeating.
        if(isPause && Time.realtimeSinceStartup - timeAtPauseStart > 2){
            isPause = false;
            Evledex4Unity.Instance.AndroidFullAd("11");

        }

        // Any touch restarts the 2-second window, so the ad only appears after the player stays
        // idle.
        if(isPause && Input.touchCount > 0)
        {
			Debug.Log ("+++ PauseAd Timer Restarted!");
            timeAtPauseStart = Time.realtimeSinceStartup;
        }

        // This runs on every frame the icon check is true, and each match replaces the pending
        // callback with the reward for the current icon name.
        if(Evledex4Unity.Instance.CheckInVideoIconArea())
        {
			Evledex4Unity.Instance.ShowVideoAd ("14");

            if(Evledex4Unity.Instance.curIconName == "doubleReward")
                SetCallback (doubleReward);

            if(Evledex4Unity.Instance.curIconName == "quadrupleReward")
                SetCallback (quadrupleReward);

            if(Evledex4Unity.Instance.curIconName == "readyReward")
                SetCallback (readyReward);
			
			if(Evledex4Unity.Instance.curIconName == "Free_Equip_Ads")
				SetCallback (b => freeEquipVideoCallback());

            if(Evledex4Unity.Instance.curIconName == "grenadeVideoIcon")
                SetCallback (b => addGrenade(1));

            if(Evledex4Unity.Instance.curIconName == "MedKitVideoIcon")
                SetCallback (b => addMedKit(1));

        }
	
        // For these icons, a touch outside the icon area dismisses the offer and resumes play.
        if(Evledex4Unity.Instance.curIconName == "quadrupleReward" ||Evledex4Unity.Instance.curIconName == "MedKitVideoIcon" || Evledex4Unity.Instance.curIconName == "grenadeVideoIcon")
        {
            if(Input.touchCount > 0 && !Evledex4Unity.Instance.CheckInVideoIconArea())
            {
				Evledex4Unity.Instance.HiddenVideoIcon();
				Evledex4Unity.Instance.unPauseGame();
            }
        }

        if(Evledex4Unity.Instance.curIconName == "MedKitVideoIcon" || Evledex4Unity.Instance.curIconName == "grenadeVideoIcon")
        {
            if(Input.touchCount > 0 && !Evledex4Unity.Instance.CheckInVideoIconArea())
            {
                Evledex4Unity.Instance.unPauseGame();
            }
        }
    }

    public void extraVideoCallback()
    {

    }

    public void freeEquipVideoCallback()
    {
        // The count stored before this call picks the prize: at 2 the M25, at 7 the S12, at 17 the
        // Bull, at 20 the Axe. For example, a stored 2 grants the M25 and saves 3.
        int count = PlayerPrefs.GetInt("Free_Equip_Ads_Count",0);

        if(count == 2)
            give_1_M25();
        else if(count == 7)
            give_2_S12();
        else if(count == 17)
            give_3_Bull();
        else if(count == 20)
            give_4_Axe();

        // At 21 the method returns before incrementing, so the count stays at 21 and each later
        // call grants 5 gold again without reshowing the icon.
        if(count == 21)
        {
            give_5_Gold();
            return;
        }

        PlayerPrefs.SetInt("Free_Equip_Ads_Count",count + 1);

        Evledex4Unity.Instance.showFreeEquipIcon();
    }


	private void give_1_M25()
	{
		PlayerPrefs.SetInt("isM25Unlocked", 1);
		ProcessGun(4);
		MasterSave.Save();
		Evledex4Unity.Instance.Toast("You Got STINGER M25");
		Evledex4Unity.Instance.plusLog("AdVedioCallBack.give_1_M25");
	}
	
	private void give_2_S12()
	{
		PlayerPrefs.SetInt("isS12Unlocked", 1);
		ProcessGun(10);
		MasterSave.Save();
		Evledex4Unity.Instance.Toast("You Got S12 HAWK");
		Evledex4Unity.Instance.plusLog("AdVedioCallBack.give_2_S12");
	}
	
	private void give_3_Bull()
	{
		PlayerPrefs.SetInt("isBullUnlocked", 1);
		ProcessGun(16);
		MasterSave.Save();
		Evledex4Unity.Instance.Toast("You Got BULL RUSH");
		Evledex4Unity.Instance.plusLog("AdVedioCallBack.give_3_Bull");
	}
	
	private void give_4_Axe()
	{
		PlayerPrefs.SetInt("isAxeUnlocked", 1);
		ProcessGun(30);
		MasterSave.Save();
		Evledex4Unity.Instance.Toast("You Got Axe");
		Evledex4Unity.Instance.plusLog("AdVedioCallBack.give_4_Axe");
	}

	private void give_5_Gold()
	{
		Evledex4Unity.Instance.plusLog("AdVedioCallBack.give_5_Gold");
		addGold(5);
	}

    public void ProcessGun(int gun_ID) 
    {
	    // Random.Range with ints excludes the upper bound, giving 111 to 998.
	    int UID = UnityEngine.Random.Range(111, 999);        

        Stuff.items_list[gun_ID] = "s0";
        
        Stuff.animate_star = 0;

        // Only ids below 27 get a full clip from itemDB.clipsize.
        if(gun_ID < 27) //if it is a weapon
        {
            Stuff.weapon_ammo[gun_ID] = itemDB.clipsize[gun_ID];
        }

        // The check string joins UID and 87 times the id as text: UID 500 with gun 4 gives
        // "500348".
        Stuff.items_check[gun_ID] = UID + "" + ( 87 * gun_ID);
    }


    public void doubleReward(bool b)
    {
		addMoneyWithoutToast (MissionMoneyNum);
		addGoldWithoutToast (MissionGoldNum);

		if (MissionMoneyNum != 0 && MissionGoldNum != 0)
						Evledex4Unity.Instance.Toast ("You got X2 Reward" + "\n" + MissionMoneyNum + " Money" + "\n" + MissionGoldNum + " Gold");
		else if (MissionMoneyNum != 0 && MissionGoldNum == 0)
						Evledex4Unity.Instance.Toast ("You got X2 Reward" + "\n" + MissionMoneyNum + " Money");
		else if (MissionMoneyNum == 0 && MissionGoldNum != 0)
						Evledex4Unity.Instance.Toast ("You got X2 Reward" + "\n" + MissionGoldNum + " Gold");

		Evledex4Unity.Instance.HiddenVideoIcon ();
    }

    public void quadrupleReward(bool b)
    {
		// The mission amounts are added three times over here, and the toast shows those tripled
		// figures.
		addMoneyWithoutToast (MissionMoneyNum * 3);
		addGoldWithoutToast (MissionGoldNum * 3);


		if (MissionMoneyNum != 0 && MissionGoldNum != 0)
						Evledex4Unity.Instance.Toast ("You got X4 Reward" + "\n" + MissionMoneyNum * 3 + " Money" + "\n" + MissionGoldNum * 3 + " Gold");
		else if (MissionMoneyNum != 0 && MissionGoldNum == 0)
						Evledex4Unity.Instance.Toast ("You got X4 Reward" + "\n" + MissionMoneyNum * 3 + " Money");
		else if (MissionMoneyNum == 0 && MissionGoldNum != 0)
						Evledex4Unity.Instance.Toast ("You got X4 Reward" + "\n" + MissionGoldNum * 3 + " Gold");
		Evledex4Unity.Instance.HiddenVideoIcon ();
    }

    public void readyReward(bool b)
    {
        if(UnityEngine.Random.Range(0, 2) == 1) {
            addGrenade(1);
            Evledex4Unity.Instance.Toast ("You Got 1 Grenade!" );
        } else {
            addMedKit(1);
            Evledex4Unity.Instance.Toast ("You Got 1 Med Kit!" );
        }
    }

	/// <summary>
	/// Money is held twice, in bin[4] as (value+1283)*9 and in bin[5] as value*7+15987, and each
	/// update rebuilds both from the stored pair. Example: a value of 100 gives bin[5]=16687 and
	/// bin[4]=12447, and adding 50 makes player[10]=150, bin[4]=(150+1283)*9=12897 and
	/// bin[5]=(1383-1283+50)*7+15987=17037.
	/// </summary>
	public void addMoney(int amount)
	{
		Evledex4Unity.Instance.plusLog ("addMoney: " + amount);
		Evledex4Unity.Instance.Toast ("You get " + amount + " Money From Video");
        int setCodeOld = Stuff.mg_bin_array[4];
        Stuff.mg_player_array[10] = (Stuff.mg_bin_array[5] - 15987) / 7 + amount; 
        Stuff.mg_bin_array[4] = ((Stuff.mg_bin_array[5] - 15987) / 7 + amount + 1283) * 9;
        // bin[4] was overwritten a line earlier, so the old value saved in setCodeOld must be used
        // here.
        Stuff.mg_bin_array[5] = (setCodeOld / 9 - 1283 + amount) * 7 + 15987;

		MasterSave.Save();
	}
	
	/// <summary>
	/// Same scheme for gold, with bin[7] as (value+1457)*6 and bin[10] as value*13+2763.
	/// </summary>
	public void addGold(int amount)
	{
		Evledex4Unity.Instance.plusLog ("addGold: " + amount);
		Evledex4Unity.Instance.Toast ("You get " + amount + " Gold From Video");
        int setCodeOld = Stuff.mg_bin_array[7];
        Stuff.mg_player_array[11] = (Stuff.mg_bin_array[10] - 2763) / 13 + amount; 
        Stuff.mg_bin_array[7] = ((Stuff.mg_bin_array[10] - 2763) / 13 + amount + 1457) * 6;
        Stuff.mg_bin_array[10] = (setCodeOld / 6 - 1457 + amount) * 13 + 2763;

		MasterSave.Save();
	}

	/// <summary>
	/// Same update as addMoney, minus the toast, so callers can show one combined message.
	/// </summary>
	private void addMoneyWithoutToast(int amount)
	{
		Evledex4Unity.Instance.plusLog ("addMoney: " + amount);
		int setCodeOld = Stuff.mg_bin_array[4];
		Stuff.mg_player_array[10] = (Stuff.mg_bin_array[5] - 15987) / 7 + amount; 
		Stuff.mg_bin_array[4] = ((Stuff.mg_bin_array[5] - 15987) / 7 + amount + 1283) * 9;
		Stuff.mg_bin_array[5] = (setCodeOld / 9 - 1283 + amount) * 7 + 15987;
		
		MasterSave.Save();
	}
	
	private void addGoldWithoutToast(int amount)
	{
		Evledex4Unity.Instance.plusLog ("addGold: " + amount);
		int setCodeOld = Stuff.mg_bin_array[7];
		Stuff.mg_player_array[11] = (Stuff.mg_bin_array[10] - 2763) / 13 + amount; 
		Stuff.mg_bin_array[7] = ((Stuff.mg_bin_array[10] - 2763) / 13 + amount + 1457) * 6;
		Stuff.mg_bin_array[10] = (setCodeOld / 6 - 1457 + amount) * 13 + 2763;
		
		MasterSave.Save();
	}

	public void addMedKit(int amount)
	{
		// equip[23] is kept at 23 times the med kit count: 2 kits plus 1 gives 3 and 69.
		Stuff.equip [3] = Stuff.equip [3] + amount;
		Stuff.equip [23] = Stuff.equip [3] * 23;
		
		MasterSave.Save ();
	}

	public void addGrenade(int amount)
	{
		Stuff.equip [5] = Stuff.equip[5] + amount;
		// equip[25] tracks 25 times the grenade count in the same way.
		Stuff.equip [25] = Stuff.equip [5] * 25;
		MasterSave.Save ();
	}


}
