/// <summary>
/// Settles the end-of-mission screen. Awake finds the spawner's Zombie_Count and the INIT
/// player_setup. ShowStats copies the level's counts into Stuff, picks the title, computes gold,
/// money and XP from the outcome, difficulty and boost percentages, and fills the labels. It then
/// adds those rewards and the kill counts to stored totals in Stuff's arrays, several of which are
/// kept in scaled and offset form that is decoded, updated and re-encoded. Finally it calls
/// MasterSave.Save and passes the money and gold amounts to AdVedioCallBack.
/// </summary>
[System.Serializable]
public class mission_end_updater_ZO : UnityEngine.MonoBehaviour
{
	public Zombie_Count zombiecount;
	
	public UILabel title;
	
	public UILabel kills_total;
	
	public UILabel headshots;
	
	public UILabel melee_kills;
	
	public UILabel xp;
	
	public UILabel money;
	
	public UILabel money_total;
	
	public UILabel gold;
	
	public UnityEngine.GameObject gold_icon;
	
	/// <summary>
	/// Holds the old mg_bin_array[7] while that slot is overwritten, so mg_bin_array[10] can still
	/// be derived from it.
	/// </summary>
	public int memory;
	
	/// <summary>
	/// Holds the old mg_bin_array[4] for the same reason during the money update.
	/// </summary>
	public int memory_money;
	
	public int add_money;
	
	public int add_xp;
	
	public bool did_show_stats;
	
	public player_setup playersetup;
	
	/// <summary>
	/// Boost added on top of base money: the base times playersetup.moneyboost_percent, a fraction,
	/// so 0.5 is displayed as 50%.
	/// </summary>
	public float bonus_money;
	
	public float bonus_xp;
	
	public virtual void Awake()
	{
         Evledex4Unity.Instance.plusLog("mission_end_updater_ZO.Awake");
		// Without a _SuperSpawner object, zombiecount stays unset, and ShowStats reads from it.
		if (UnityEngine.GameObject.Find("_SuperSpawner"))
		{
			zombiecount = UnityEngine.GameObject.Find("_SuperSpawner").GetComponent<Zombie_Count>();
		}
		playersetup = UnityEngine.GameObject.Find("INIT").GetComponent<player_setup>();
	}
	
	public virtual void ShowStats()
	{
        Evledex4Unity.Instance.plusLog("mission_end_updater_ZO.ShowStats");
        Evledex4Unity.Instance.ShowFullScreenAd("12");
        show2Or4Reward();
		// Lifetime totals are stored in Stuff.equip in scaled and offset form, for example XP as
		// (xp + 1287) * 3. Each is decoded here, and integer division truncates any value that is
		// not an exact multiple.
		int total_xp = (Stuff.equip[1] / 3) - 1287;
		int total_kills = (Stuff.equip[55] - 48) / 17;
		int total_headshots = (Stuff.equip[56] - 19) / 23;
		int total_boss_kills = (Stuff.equip[57] - 63) / 37;
		int total_melee_kills = (Stuff.equip[54] - 93) / 12;
		// Clamping covers slots that decode below zero; an empty slot does, since (0 / 3) - 1287
		// is negative.
		if (total_xp < 0)
		{
			total_xp = 0;
		}
		if (total_kills < 0)
		{
			total_kills = 0;
		}
		if (total_headshots < 0)
		{
			total_headshots = 0;
		}
		if (total_boss_kills < 0)
		{
			total_boss_kills = 0;
		}
		if (total_melee_kills < 0)
		{
			total_melee_kills = 0;
		}
		Stuff.ad_view_count = 0;
		// Copies the level counters into Stuff; the reward formulas and lifetime totals below read
		// these copies.
		Stuff.level_kills = zombiecount.level_kills;
		Stuff.level_headshots = zombiecount.level_headshots;
		Stuff.level_boss_kills = zombiecount.level_boss_kills;
		Stuff.level_money_earned = zombiecount.level_money_earned;
		Stuff.level_xp = zombiecount.level_xp;
		Stuff.level_meleekills = zombiecount.level_meleekills;
		kills_total.text = string.Empty + Stuff.level_kills;
		headshots.text = string.Empty + Stuff.level_headshots;
		melee_kills.text = string.Empty + Stuff.level_meleekills;
		// Incremented on every call whatever the outcome; slot 16 below counts only completions.
		Stuff.mg_player_array[12] = Stuff.mg_player_array[12] + 1;
		// If neither flag is set, the title keeps its previous text.
		if (Stuff.mission_complete)
		{
			title.text = Language.Get("INGAME_MISSIONCOMPLETE");
			Stuff.mg_player_array[16] = Stuff.mg_player_array[16] + 1;
		}
		else if (Stuff.mission_failed)
		{
			title.text = Language.Get("INGAME_MISSIONFAILED");
		}
		// Full rewards apply only to a completed, not failed, mission. A failed one takes the
		// reduced branch below, and with neither flag set nothing is computed here.
		if (Stuff.mission_complete && !Stuff.mission_failed)
		{
			if (Stuff.is_daily_mission)
			{
				if (Stuff.loaded_mission >= 0 && Stuff.loaded_mission <= 6)
				{
					Stuff.gold_reward = 1;
				}
			}
			if (Stuff.player_level >= 3)
			{
				Stuff.boss_mission_count++;
			}
			if (Stuff.difficulty == 0)
			{
				Stuff.gold_reward = 0;
				this.gold_icon.SetActive(false);
				this.gold.text = string.Empty;
			}
			else if (Stuff.difficulty == 1)
			{
				Stuff.gold_reward = 1;
				this.gold_icon.SetActive(true);
				this.gold.text = string.Empty + Stuff.gold_reward;
			}
			else if (Stuff.difficulty == 2)
			{
				Stuff.gold_reward = 2;
				this.gold_icon.SetActive(true);
				this.gold.text = string.Empty + Stuff.gold_reward;
			}
			// A BOSS mission overrides the difficulty gold with 3 and restarts the boss mission
			// counter.
			if (Stuff.mission_type == "BOSS")
			{
				Stuff.boss_mission_count = 0;
				Stuff.gold_reward = 3;
				this.gold_icon.SetActive(true);
				this.gold.text = string.Empty + Stuff.gold_reward;
			}
			// The base is level money plus cash_reward plus 30. For example, 100 earned, 20 reward
			// and a 0.5 boost give a base of 150, a bonus of 75 and a total of 225.
			this.bonus_money = (Stuff.level_money_earned + Stuff.cash_reward + 30) * this.playersetup.moneyboost_percent;
			this.bonus_xp = (Stuff.level_xp + Stuff.xp_reward * 0.6f + 50f) * this.playersetup.xp_boost_percent;
			// The breakdown label shows the base and boost percent only when a boost exists; the
			// total label is always set.
			if (this.playersetup.moneyboost_percent > 0f)
			{
				this.money.text = string.Empty + (Stuff.level_money_earned + Stuff.cash_reward + 30) + "+" + this.playersetup.moneyboost_percent * 100f + "%";
			}
			else
			{
				this.money.text = string.Empty;
			}
			this.money_total.text = "= " + (Stuff.level_money_earned + Stuff.cash_reward + 30 + UnityEngine.Mathf.RoundToInt(this.bonus_money));
			this.add_money = Stuff.level_money_earned + Stuff.cash_reward + 30 + UnityEngine.Mathf.RoundToInt(this.bonus_money);
			// XP pays 30% of the sum. For example, level_xp 200, xp_reward 100 and no boost give
			// (200 + 60 + 50) * 0.3 = 93.
			this.xp.text = string.Empty + UnityEngine.Mathf.RoundToInt((Stuff.level_xp + Stuff.xp_reward * 0.6f + 50f + this.bonus_xp) * 0.3f);
			this.add_xp = UnityEngine.Mathf.RoundToInt((Stuff.level_xp + Stuff.xp_reward * 0.6f + 50f + this.bonus_xp) * 0.3f);
		}
		else if (Stuff.mission_failed)
		{
			// A failed mission earns no gold; money and XP are paid only if the level earned some
			// money.
			Stuff.gold_reward = 0;
			this.gold_icon.SetActive(false);
			this.gold.text = string.Empty;
			if (Stuff.level_money_earned == 0)
			{
				this.money.text = string.Empty;
				this.money_total.text = "0";
				this.xp.text = "0";
				this.add_money = 0;
				this.add_xp = 0;
			}
			else if (Stuff.level_money_earned > 0)
			{
				// Integer division happens first, e.g. (45 + 30) / 2 = 37, not 37.5.
				this.bonus_money = (Stuff.level_money_earned + 30) / 2 * this.playersetup.moneyboost_percent;
				this.bonus_xp = (Stuff.level_xp + 50) * this.playersetup.xp_boost_percent;
				if (this.playersetup.moneyboost_percent > 0f)
				{
					this.money.text = string.Empty + UnityEngine.Mathf.RoundToInt((Stuff.level_money_earned + 30) / 2) + "+" + this.playersetup.moneyboost_percent * 100f + "%";
				}
				else
				{
					this.money.text = string.Empty;
				}
				this.money_total.text = "= " + UnityEngine.Mathf.RoundToInt((Stuff.level_money_earned + 30) / 2 + this.bonus_money);
				this.add_money = UnityEngine.Mathf.RoundToInt((Stuff.level_money_earned + 30) / 2 + this.bonus_money);
				// A failed mission pays 10% XP instead of 30%. For example, level_xp 100 with no
				// boost gives (100 + 50) * 0.1 = 15.
				this.xp.text = string.Empty + UnityEngine.Mathf.RoundToInt((Stuff.level_xp + 50f + this.bonus_xp) * 0.1f);
				this.add_xp = UnityEngine.Mathf.RoundToInt((Stuff.level_xp + 50f + this.bonus_xp) * 0.1f);
			}
		}
		// Lifetime counters grow after every mission, failed or complete.
		Stuff.mg_player_array[2] = Stuff.mg_player_array[2] + Stuff.level_kills;
		Stuff.mg_player_array[3] = Stuff.mg_player_array[3] + Stuff.level_headshots;
		Stuff.mg_player_array[4] = Stuff.mg_player_array[4] + Stuff.level_meleekills;
		Stuff.mg_player_array[9] = Stuff.mg_player_array[9] + Stuff.level_boss_kills;
		Stuff.mg_player_array[14] = Stuff.mg_player_array[14] + Stuff.level_medkits_used;
		Stuff.mg_player_array[15] = Stuff.mg_player_array[15] + Stuff.level_airstrikes_used;
		// Caps gold at 4 before it is credited.
		if (Stuff.gold_reward > 4)
		{
			Stuff.gold_reward = 4;
		}
		if (Stuff.gold_reward < 10 && (Stuff.mission_complete && !Stuff.mission_failed))
		{
			// Slots 7 and 10 each hold the gold total in a different encoding. Each new value is
			// built from the other slot's old value plus the reward, and memory keeps slot 7's old
			// value because slot 7 is overwritten first.
			memory = Stuff.mg_bin_array[7];
			Stuff.mg_player_array[11] = (Stuff.mg_bin_array[10] - 2763) / 13 + Stuff.gold_reward;
			Stuff.mg_bin_array[7] = ((Stuff.mg_bin_array[10] - 2763) / 13 + Stuff.gold_reward + 1457) * 6;
			Stuff.mg_bin_array[10] = (memory / 6 - 1457 + Stuff.gold_reward) * 13 + 2763;
		}
		// Money uses the same cross-update between slots 4 and 5, with mg_player_array[10]
		// receiving the decoded new total.
		memory_money = Stuff.mg_bin_array[4];
		Stuff.mg_player_array[10] = (Stuff.mg_bin_array[5] - 15987) / 7 + add_money;
		Stuff.mg_bin_array[4] = ((Stuff.mg_bin_array[5] - 15987) / 7 + add_money + 1283) * 9;
		Stuff.mg_bin_array[5] = (memory_money / 9 - 1283 + add_money) * 7 + 15987;
		// XP is added both to plain slot 0 and to the encoded total in equip[1].
		Stuff.mg_player_array[0] = Stuff.mg_player_array[0] + add_xp;
		total_xp += add_xp;
		Stuff.equip[1] = (total_xp + 1287) * 3;
		Stuff.debug_add_xp = add_xp;
		Stuff.xp_before_check = Stuff.mg_player_array[0];
		total_kills += Stuff.level_kills;
		total_headshots += Stuff.level_headshots;
		total_boss_kills += Stuff.level_boss_kills;
		total_melee_kills += Stuff.level_meleekills;
		// Totals are re-encoded with the same factors and offsets used to decode them above.
		Stuff.equip[55] = total_kills * 17 + 48;
		Stuff.equip[56] = total_headshots * 23 + 19;
		Stuff.equip[57] = total_boss_kills * 37 + 63;
		Stuff.equip[54] = total_melee_kills * 12 + 93;
		// Counts completions per mission type; a type not listed counts nothing.
		if (Stuff.mission_complete && !Stuff.mission_failed)
		{
			if (Stuff.mission_type == "ATTACK")
			{
				Stuff.current_missions_infinite[0] = Stuff.current_missions_infinite[0] + 1;
			}
			else if (Stuff.mission_type == "SURVIVE")
			{
				Stuff.current_missions_infinite[1] = Stuff.current_missions_infinite[1] + 1;
			}
			else if (Stuff.mission_type == "GATHER")
			{
				Stuff.current_missions_infinite[2] = Stuff.current_missions_infinite[2] + 1;
			}
			else if (Stuff.mission_type == "RESCUE")
			{
				Stuff.current_missions_infinite[3] = Stuff.current_missions_infinite[3] + 1;
			}
			else if (Stuff.mission_type == "DEFEND")
			{
				Stuff.current_missions_infinite[4] = Stuff.current_missions_infinite[4] + 1;
			}
			else if (Stuff.mission_type == "SNIPER")
			{
				Stuff.current_missions_infinite[5] = Stuff.current_missions_infinite[5] + 1;
			}
			else if (Stuff.mission_type == "BOSS")
			{
				Stuff.current_missions_infinite[6] = Stuff.current_missions_infinite[6] + 1;
			}
		}
		// Runs after every Stuff write above, so the updated totals and encoded slots are saved in
		// one call.
		MasterSave.Save();
        Evledex4Unity.Instance.plusLog("Level Gold reward== "+Stuff.gold_reward+" ,Level Money reward== "+add_money);
        AdVedioCallBack.Instance.MissionMoneyNum = add_money;
        AdVedioCallBack.Instance.MissionGoldNum = Stuff.gold_reward;
	}
	
	public virtual void Main()
	{
	}
    public void show2Or4Reward() {
        // Random.Range with int bounds excludes the upper one, so reward_choice is 0 or 1 with
        // equal odds: 1 shows the x4 icon and 0 the x2.
        int reward_choice = UnityEngine.Random.Range(0, 2);
        Evledex4Unity.Instance.plusLog("Random(0,2)=="+ reward_choice);
        if (reward_choice == 1)
        {
            Evledex4Unity.Instance.plusLog("Need Show X4 Reward");
            Evledex4Unity.Instance.showMissionEndX4Icon();
        }
        else {
            Evledex4Unity.Instance.plusLog("Need Show X2 Reward");
            Evledex4Unity.Instance.showMissionEndX2Icon();
        }

    }


}
