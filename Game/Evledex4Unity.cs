/*
 * Wraps the Android ad, payment and share bridges behind a lazily created singleton, and drives
 * the game's video-reward icons and pausing. The first access to Instance runs Init, which binds
 * the Java classes to the current Unity activity and creates the callback objects whose names are
 * handed to the Java side. Purchases go out through Pay and come back via AdPayCallback, which
 * calls SetAdFree; AndroidFullAd then checks that stored flag. ShowVideoIcon records the shown
 * icon name and visibility, and CheckInVideoIconArea uses that state to ask the Java side whether
 * a new touch hit the icon.
 */
using System;
using UnityEngine;

public class Evledex4Unity
{
    private readonly string AndroidAdClassName = "com.sdkcallsep.UnityCallOnline";
    private readonly string UnityPlayerName = "com.unity3d.player.UnityPlayer";
    private readonly string AndroidPayClassName = "paycom.paysepnew.PayCallOnline";
    #region Private Properties

    private static Evledex4Unity mInstance;
 
    private AndroidJavaClass mAndroidAdClass;
    private AndroidJavaClass mAndroidPayClass;
    private AndroidJavaObject mActivity;
    private AndroidJavaObject mWindow;
    public bool isDebugMode = false;
    private bool isShowVideoIcon = false;
    #endregion

    #region Public Properties

    /// <summary>
    /// The instance is created and initialized in the same step on first access, so Init runs only
    /// once per instance and every caller gets a bound object.
    /// </summary>
    public static Evledex4Unity Instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new Evledex4Unity();
                mInstance.Init();
            }

            return mInstance;
        }
    }

    #endregion


    #region Interface

    /// <summary>
    /// Each Java handle is fetched only while still null, and init and onCreate are called only
    /// when the activity was found. Adding AdPayCallback runs its Awake, which makes this object
    /// AdPayCallback.Instance.
    /// </summary>
    private void Init()
    {
        if (mAndroidAdClass == null)
            mAndroidAdClass = new AndroidJavaClass(AndroidAdClassName);
        if (mAndroidPayClass == null)
        mAndroidPayClass = new AndroidJavaClass(AndroidPayClassName);

        if (mActivity == null)
        {
            using (AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass(UnityPlayerName))
            {
                mActivity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }

        if (mAndroidAdClass != null && mActivity != null)
            mAndroidAdClass.CallStatic("init", mActivity);
        if (mAndroidPayClass != null && mActivity != null)
            mAndroidPayClass.CallStatic("onCreate", mActivity);

        if (mWindow == null && mActivity != null)
            mWindow = mActivity.Call<AndroidJavaObject>("getWindow");

        // Create A GameObject for Callbacks Receive

        // 1. Vedio Callback
        GameObject go_vedioCallback = new GameObject();
        go_vedioCallback.name = "AdVedioCallBack";
        // The ad class receives this object's name together with the activity, while the pay class
        // below receives only its own object's name.
        SetHandleName(go_vedioCallback.name);
        go_vedioCallback.AddComponent<AdVedioCallBack>();

        // 2. Buy Item And Charge Callback
        GameObject go_payCallback = new GameObject();
        go_payCallback.name = "PayCallback";
        if (mAndroidPayClass != null)
            mAndroidPayClass.CallStatic("setHandleName", go_payCallback.name);
        go_payCallback.AddComponent<AdPayCallback>();
    }


    private void SetHandleName(string name)
    {
        // Uses mAndroidAdClass as bound earlier in Init, passing mActivity even if that lookup
        // returned null.
        mAndroidAdClass.CallStatic("setHandleName", mActivity, name);
    }

    public void ShowBanner(string position)
    {
    }


    public void CloseBanner()
    {
        Debug.Log("+++ Close banner For init");
    }





    public void FbShare()
    {
        Debug.Log("+++ Share To Fb");
        mAndroidAdClass.CallStatic("shareFb", mActivity);


    }

    public void SetAdFree()
    {
        Debug.Log("+++ Ads is free now");
        // Stored in PlayerPrefs so it persists across restarts; AndroidFullAd reads this flag, but
        // ShowVideoAd does not.
        PlayerPrefs.SetInt("IS_ADS_FREE", 1);
    }

    public void AndroidFullAd(string type)
    {
        // A stored 1 from SetAdFree suppresses full-screen ads; the default of 0 lets them show.
        if(PlayerPrefs.GetInt("IS_ADS_FREE",0)==1)
        {
            Debug.Log("+++ FullAd: " + type + " is Free");
            return;
        }
        Debug.Log("+++ ShowFullScreenAd: " + type);
        mAndroidAdClass.CallStatic("showFullAd", mActivity, type);

    }
    
    public void ShowFullScreenAd(string type)
    {
        AdVedioCallBack.Instance.showDelayFull(type);
    }

    public void ShowVideoAd(string type)
    {
        
        if (isDebugMode)
            plusLog("[Debug]ShowVideoAd");
        Debug.Log("+++ ShowVideoAd: " + type);

        mAndroidAdClass.CallStatic("showVideo", mActivity, type);
    }

    public void ExitGame()
    {
        if (mAndroidAdClass != null)
        {
            Debug.Log("+++ ExitGame: ");

            mAndroidAdClass.CallStatic("showExitDialog", mActivity, "Are you sure exit game?");
        }

    }

    public void Pay(int payid)
    {
        if (mAndroidPayClass != null)
        {
            Debug.Log("+++ pay id: " + payid);
            mAndroidPayClass.CallStatic("doCharge", payid);
        }
    }

    /// <summary>
    /// Same as Pay(int) but also passes payStr to doCharge; both overloads do nothing when the pay
    /// class was not bound.
    /// </summary>
    public void Pay(int payid, string payStr)
    {
        if (mAndroidPayClass != null)
        {
            Debug.Log("+++ pay id: " + payid);
            mAndroidPayClass.CallStatic("doCharge", payid, payStr);
        }
    }

    public void ShowToast(string s)
    {
        Debug.Log("+++Show Tosat：" + s);
        mAndroidAdClass.CallStatic("toast", s);

    }

    public long getFakeServerTime()
    {
        DateTime dt = new DateTime(1970, 1, 1); //1970-1-1是Unix的基准时间  
        // DateTime ticks are 100-nanosecond units, so dividing the difference by 10,000,000 gives
        // whole seconds since 1970 from the device's UTC clock; e.g. exactly one day after it
        // yields 86400.
        return (DateTime.UtcNow.Ticks - dt.Ticks) / 10000000;
    }


    #endregion
    /// <summary>
    /// Unlike ShowToast, this calls the Java showAlertDialog method.
    /// </summary>
    public void Toast(string msg)
    {
        Debug.Log("+++ Show Toast:" + msg);
        mAndroidAdClass.CallStatic("showAlertDialog", msg);
    }






    public void ShowVideoRewardDlg(int gold)
    {
        string message = string.Format("Congratulations! Get a double rewards, Gold: {0}", gold);
        Toast(message);
    }

    public string curIconName = "";

    public void ShowVideoIcon(string imgName,  string position, int x,int y,int w,int h, bool animation)
    {
        // Visibility and name are recorded before the native call, so CheckInVideoIconArea gates
        // on the flag and sends the same name back to Java.
        isShowVideoIcon = true;
        curIconName = imgName;
        mAndroidAdClass.CallStatic("showVideoIcon", imgName,  position, x, y, w, h, animation);

    }
    /// <summary>
    /// Clears both the flag and the name, so hit tests return false until another icon is shown.
    /// </summary>
    public void HiddenVideoIcon()
    {
        isShowVideoIcon = false;
        curIconName = "";
        mAndroidAdClass.CallStatic("hiddenVideoIcon");
    }

    public void ShowVideoIcon()
    {
        // Every caller in this class passes the position as the string "14"; x, y, w and h are
        // handed to Java unchanged.
        ShowVideoIcon("doublereward_icon",
            "14",
            70,
            30,
            226,
            165,
            true);
    }


    public bool CheckInVideoIconArea()
    {
        if (!isShowVideoIcon) return false;


        // Only the first touch in its Began phase is tested, so a held or moving finger never
        // counts as a new hit. The Java side decides the result using curIconName.
        if (Input.touchCount > 0)
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                float touchPosX = Input.GetTouch(0).position.x;
                float touchPosY = Input.GetTouch(0).position.y;
                bool inIconArea = mAndroidAdClass.CallStatic<bool>("checkVideoIconClickAttention", touchPosX, touchPosY, curIconName);
                Debug.Log("+++ checkVideoIconClickAttention : x: " + touchPosX + " y: " + touchPosY + "flag: " + inIconArea);
                return inIconArea;
            }

        return false;
    }


    public string dealText(string stringIn)
    {


        Debug.Log("+++ StringIn== " + stringIn + " ---StringOut== " + stringIn);
        return stringIn;
    }


    public void LogGOsChildsName(GameObject go)
    {
        // GetComponentsInChildren includes go's own Transform and, by default, skips inactive
        // children, so the log lists go first.
        Transform[] children = go.GetComponentsInChildren<Transform>();
        string message = "+++ GameObject " + go.name + " has childs as follow: ";
        foreach (Transform child in children)
            message = message + "\n" + child.name;

        Debug.Log(message);
    }

    public void HideChildeByName(GameObject go, string[] names)
    {
        // Every visited transform is compared against every name, so duplicate names are harmless.
        // The go object itself is deactivated if its name is listed, and all visited names are
        // still logged.
        Transform[] children = go.GetComponentsInChildren<Transform>();
        string message = "+++ GameObject " + go.name + " has childs as follow: ";
        foreach (Transform child in children)
        {
            for (int i = 0; i < names.Length; i++)
                if (names[i] == child.name)
                {
                    child.gameObject.SetActive(false);
                    Debug.Log("+++ child [" + child.name + "] has been deactivated");
                }

            message = message + "\n" + child.name;
        }

        Debug.Log(message);
    }

    public void plusLog(object obj)
    {
        UnityEngine.Debug.Log("+++ " + obj);
    }


    public GameObject rawPopupGO;
    public UILabel valueLable;

    public void initPopupGO(GameObject pausePanel)
    {
    }

    public void copyPausePanel(GameObject pausePanel)
    {
        // The clone keeps the panel's position, rotation, parent and local scale, and starts
        // inactive so it stays hidden until enabled.
        rawPopupGO = (GameObject)UnityEngine.Object.Instantiate(pausePanel, pausePanel.transform.position, pausePanel.transform.rotation);
        rawPopupGO.name = "rawPopupGO";
        rawPopupGO.transform.parent = pausePanel.transform.parent;
        rawPopupGO.transform.localScale = pausePanel.transform.localScale;
        rawPopupGO.SetActive(false);
    }

    public void showTwoButtonsPopup(string titile, string Des, string lbtnName,string rbtnName,Action confirmHandler)
    {
        // Only a label still reading "ADS Get" is replaced, and only when equip[3] is nonzero;
        // e.g. equip[3] = 2 turns it into "2".
        if (Stuff.equip[3]!=0 && valueLable.text == "ADS Get")
          valueLable.text=Stuff.equip[3].ToString();
    }
    

    public void showVideoConfirmPopup()
    {
    }

    public void showVideoConfirmPopupMedkit()
    {
        Instance.plusLog("showVideoConfirmPopupMedkit");
        // The game is paused before the icon is shown, so it is frozen while the offer is visible.
        pauseGame();
       ShowVideoIcon("MedKitVideoIcon", "14", 50, 50, 700, 497, false);
    }

    public void showVideoConfirmPopupGrenade()
    {
        Instance.plusLog("showVideoConfirmPopupGrenade");
        pauseGame();

        ShowVideoIcon("grenadeVideoIcon", "14", 50, 50, 700, 497, false);
    }

    public void showMissionEndX2Icon()
    {   
                       ShowVideoIcon("doubleReward",
                    "14",  
                    80,
                    82,
                    266,
                    100,
                    true);

    }

    public void showMissionEndX4Icon()
    {
        ShowVideoIcon("quadrupleReward",
            "14",
            50,
            25,
            770,
            440,
            false);

    }

    public void showMissionReadyIcon()
    {
        // This only logs, and only when the mission panel is open; no icon is shown.
        if (Stuff.isMissionPanelOpened)
        plusLog("this.ShowVideoIcon(readyReward,50, 3, 200, 80, true)");

    }

    public void showFreeEquipIcon()
    {
        // Returns before reading or writing the stored counter when either panel is open.
        if (Stuff.isMissionPanelOpened||Stuff.isStorePanelOpened)
            return;
        int x = 99;
        int y = 10;
        int w = 257;
        int h = 150;
        bool anm = true;
        // Free_Equip_Ads_Count selects the icon: 0–2 are M25, 3–7 S12, 8–17 Bull, 18–20 Axe, and
        // anything else Gold.
        int videoIconIndex = PlayerPrefs.GetInt("Free_Equip_Ads_Count", 0);
        int isM25Unlocked = PlayerPrefs.GetInt("isM25Unlocked", 0);
        int isS12Unlocked = PlayerPrefs.GetInt("isS12Unlocked", 0);
        int isBullUnlocked = PlayerPrefs.GetInt("isBullUnlocked", 0);
        int isAxeUnlocked = PlayerPrefs.GetInt("isAxeUnlocked", 0);
        // The checks run in order, so one call can skip several ranges; e.g. a stored 1 with M25
        // and S12 unlocked becomes 3, then 8, and 8 is saved. Negative values match no range and
        // fall to the default case.
        if (0 <= videoIconIndex && videoIconIndex < 3 && isM25Unlocked==1)
            videoIconIndex =3;

        if (3<=videoIconIndex && videoIconIndex < 8 && isS12Unlocked==1)
            videoIconIndex =8;

        if (8<=videoIconIndex && videoIconIndex < 18 && isBullUnlocked==1)
            videoIconIndex =18;

        if (18 <= videoIconIndex && videoIconIndex < 21 && isAxeUnlocked == 1)
            videoIconIndex = 21;
        PlayerPrefs.SetInt("Free_Equip_Ads_Count", videoIconIndex);

        plusLog("showFreeEquipIcon("+videoIconIndex+")");

        // Every case overwrites curIconName with "Free_Equip_Ads" after ShowVideoIcon has set the
        // image name. The hit test is therefore asked about that shared name rather than the
        // image.
        switch(videoIconIndex)
        {
            case 0:
                ShowVideoIcon("M25VideoIcon3", "14", x, y, w, h, anm);
            curIconName = "Free_Equip_Ads";
                break;
            case 1:
                ShowVideoIcon("M25VideoIcon2", "14", x, y, w, h, anm);
            curIconName = "Free_Equip_Ads";
                break;
            case 2:
                ShowVideoIcon("M25VideoIcon1", "14", x, y, w, h, anm);
            curIconName = "Free_Equip_Ads";
                break;
            case 3:
                ShowVideoIcon("S12VideoIcon5", "14", x, y, w, h, anm);
            curIconName = "Free_Equip_Ads";
                break;
            case 4:
                ShowVideoIcon("S12VideoIcon4", "14", x, y, w, h, anm);
            curIconName = "Free_Equip_Ads";
                break;
            case 5:
                ShowVideoIcon("S12VideoIcon3", "14", x, y, w, h, anm);
            curIconName = "Free_Equip_Ads";
                break;
            case 6:
                ShowVideoIcon("S12VideoIcon2", "14", x, y, w, h, anm);
            curIconName = "Free_Equip_Ads";
                break;
            case 7:
                ShowVideoIcon("S12VideoIcon1", "14", x, y, w, h, anm);
            curIconName = "Free_Equip_Ads";
                break;
            case 8:
                ShowVideoIcon("BullVideoIcon10", "14", x, y, w, h, anm);
            curIconName = "Free_Equip_Ads";
                break;
            case 9:
                ShowVideoIcon("BullVideoIcon9", "14", x, y, w, h, anm);
            curIconName = "Free_Equip_Ads";
                break;
            case 10:
                ShowVideoIcon("BullVideoIcon8", "14", x, y, w, h, anm);
            curIconName = "Free_Equip_Ads";
                break;
            case 11:
                ShowVideoIcon("BullVideoIcon7", "14", x, y, w, h, anm);
            curIconName = "Free_Equip_Ads";
                break;
            case 12:
                ShowVideoIcon("BullVideoIcon6", "14", x, y, w, h, anm);
            curIconName = "Free_Equip_Ads";
                break;
            case 13:
                ShowVideoIcon("BullVideoIcon5", "14", x, y, w, h, anm);
                    curIconName = "Free_Equip_Ads";
                    break;
            case 14:
                ShowVideoIcon("BullVideoIcon4", "14", x, y, w, h, anm);
                    curIconName = "Free_Equip_Ads";
                    break;
            case 15:
                ShowVideoIcon("BullVideoIcon3", "14", x, y, w, h, anm);
                    curIconName = "Free_Equip_Ads";
                    break;
            case 16:
                ShowVideoIcon("BullVideoIcon2", "14", x, y, w, h, anm);
                    curIconName = "Free_Equip_Ads";
                    break;
            case 17:
                ShowVideoIcon("BullVideoIcon1", "14", x, y, w, h, anm);
                curIconName = "Free_Equip_Ads";
                break;
            case 18:
                    ShowVideoIcon("AxeVideoIcon3", "14", x, y, w, h, anm);
                    curIconName = "Free_Equip_Ads";

                    break;
            case 19:
                ShowVideoIcon("AxeVideoIcon2", "14", x, y, w, h, anm);
                    curIconName = "Free_Equip_Ads";

                    break;
            case 20:
                    ShowVideoIcon("AxeVideoIcon1", "14", x, y, w, h, anm);
                    curIconName = "Free_Equip_Ads";

                    break;
                // This case covers 21 and above, as well as any negative value.
                default:
                    ShowVideoIcon("GoldVideoIcon1", "14", x, y, w, h, anm);
                curIconName = "Free_Equip_Ads";

                break;

        }



    }
   

    public void pauseGame()
    {
        
        Stuff.paused = true;
        // A tiny scale instead of 0 keeps scaled time moving very slowly; unPauseGame resets
        // Stuff.paused and restores a scale of 1.
        Time.timeScale = 0.0001f;
    }

    public void unPauseGame()
    {
        
        Stuff.paused = false;
        Time.timeScale = 1;
    }

    /// <summary>
    /// Equipped slot 1 is checked against equip[3] and slot 3 against equip[5]. An empty count
    /// opens the matching video offer, which also pauses the game.
    /// </summary>
    public void checkIsEquipmentEmpty(int curClickEquipedIndex, UILabel valueLabel)
    {
        Instance.plusLog("curClickEquipIndex== " + curClickEquipedIndex);
        if (curClickEquipedIndex == 1 && Stuff.equip[3] == 0)  //Code Medkit
            Instance.showVideoConfirmPopupMedkit();
        if (curClickEquipedIndex== 3 && Stuff.equip[5] == 0)  //Code Grenage
            Instance.showVideoConfirmPopupGrenade();

        plusLog("Value Text== " +valueLabel.text);

    }
}
