/// <summary>
/// The game's static state, shared by every script. A new game starts with every encoded pair
/// consistent: money and gold 0, XP 0 in equip[1], kills 0 in equip[54..57], and both weapon slots
/// empty ("000").
/// </summary>
public static class Stuff
{
	// Money: mg_player_array[10] with mg_bin_array[4] = (money + 1283) * 9 and mg_bin_array[5] = money * 7 + 15987.
	// Gold: mg_player_array[11] with mg_bin_array[7] = (gold + 1457) * 6 and mg_bin_array[10] = gold * 13 + 2763.
	public static int[] mg_player_array;
	/// <summary>
	/// Check copies for money and gold, per the formulas above; only indices 4, 5, 7 and 10 appear
	/// in them. For money 50, [4] = (50 + 1283) * 9 = 11997 and [5] = 50 * 7 + 15987 = 16337.
	/// </summary>
	public static int[] mg_bin_array;
	// XP is equip[1] / 3 - 1287; kills are equip[55] (17n + 48), [56] headshots (23n + 19),
	// [57] boss kills (37n + 63) and [54] melee kills (12n + 93).
	public static int[] equip;
	/// <summary>
	/// MasterSave writes each non-null entry of these string arrays under its own key and reads
	/// back into the same array. The lengths NewGame gives them therefore decide how many keys are
	/// read.
	/// </summary>
	public static string[] items_list;
	public static string[] items_check;
	/// <summary>
	/// Holds one entry per weapon index below 27. buy_ammo_ingame skips weapons at 27 or above, and
	/// its reward sets an entry to that weapon's itemDB.clipsize.
	/// </summary>
	public static int[] weapon_ammo;
	public static string[] weapons_equipped;
	public static string[] locked_slots;
	public static int[] tech_inv;
	public static string[] tech_slot_equipped;
	public static int[] current_missions_infinite;

	/// <summary>
	/// MasterSave stores these three as gear_equipped_0, _1 and _2 in this order (armor, helmet,
	/// shoes), and Load copies them back by position.
	/// </summary>
	public static string armor_equipped;
	public static string helmet_equipped;
	public static string shoes_equipped;
	/// <summary>
	/// xp_check.CheckXP rewrites this from the decoded XP, so a loaded value is replaced at its
	/// next run.
	/// </summary>
	public static int player_level;
	public static int boss_mission_count;

	// Store
	public static string selected_item;
	/// <summary>
	/// DUU_store_database_armor.Item_Info fills selected_item, item_name and buy_text from the
	/// itemDB row under its ray. It sets store_category from the row index.
	/// </summary>
	public static string item_name;
	public static string buy_text;
	public static string store_category;
	public static string store_name;
	public static string store_back_button;
	public static string curNotEnoughType;
	public static int item_bin;
	public static int item_aws;
	public static int item_lux;
	public static int item_na;
	public static int price;
	public static int gold;
	public static int animate_star;
	public static bool equip_purchase;
	public static bool inventory_item_selected;
	public static bool inventory_button_clicked;
	public static string inventory_slot;
	public static bool bank_shown;
	public static bool isStorePanelOpened;
	public static bool isMissionPanelOpened;
	public static bool tapjoy_OFF_buffer;
	public static int tapjoy_award;

	// Menus
	public static string current_button;
	public static bool switched_button;
	public static bool back_button_set;
	public static bool check_missions;
	public static string location;
	public static int difficulty;
	public static string mission_type;
	public static string clear_type;
	public static int loaded_mission;
	public static bool is_daily_mission;
	/// <summary>
	/// MasterSave.Load sets this from replay_toggle before its first-run check, so it is read even
	/// when no progress is saved.
	/// </summary>
	public static bool replay_ON;
	public static bool share_screenshot_pause;
	public static bool check_facebook_status;
	public static bool logged_in;
	public static int permission_count;
	public static bool code_restore_done;

	// In a mission
	public static bool paused;
	public static bool mission_complete;
	public static bool mission_failed;
	public static bool reviveMenu_activate;
	public static bool level_done_playing;
	public static bool exit_mission;
	public static bool out_of_ammo;
	public static bool auto_buyammo;
	public static float adjusted_player_speed;
	public static float volume_voice;
	public static bool radio_busy;
	public static bool new_subtitle;
	public static bool enemy_approaching;
	public static string approach_type;
	public static bool boss_approaching;
	public static bool sniper_on_roof;
	public static bool take_out_aircraft;
	public static bool take_out_tank;
	public static int total_enemies;
	public static int enemy_win_points;
	public static int current_enemy_points;
	public static int level_kills;
	public static int level_headshots;
	public static int level_boss_kills;
	public static int level_meleekills;
	public static int level_infantry_kills;
	public static int level_sniper_kills;
	public static int level_aircraft_kills;
	public static int level_vehicle_kills;
	public static int level_money_earned;
	public static int level_xp;
	public static int level_medkits_used;
	public static int level_airstrikes_used;
	public static int cash_reward;
	public static int xp_reward;
	public static int gold_reward;
	public static int ad_view_count;

	// Debug readouts
	public static string debug;
	public static int debug_add_xp;
	public static int xp_before_check;
	public static int show_ad_counter;
	public static int video_ad_rating;
	public static int videoad_shown_count;
	public static string chartboost_debug;

	/// <summary>
	/// The static constructor runs NewGame before any member of Stuff is first used, so
	/// MasterSave.Load finds the arrays allocated and fills them in place.
	/// </summary>
	static Stuff()
	{
		NewGame();
	}

	/// <summary>
	/// A new game's state; every field not set here starts empty.
	/// </summary>
	static void NewGame()
	{
		// Index 0 holds the decoded XP cached by xp_check; the money and gold comment above uses
		// indices 10 and 11.
		mg_player_array = new int[17];
		// The check values for money 0 and gold 0: [4] = 1283 * 9 = 11547, [5] = 0 * 7 + 15987 =
		// 15987, [7] = 1457 * 6 = 8742 and [10] = 0 * 13 + 2763 = 2763.
		mg_bin_array = new int[] { 0, 0, 0, 0, 1283 * 9, 15987, 0, 1457 * 6, 0, 0, 2763 };
		equip = new int[60];
		items_list = new string[75];
		items_check = new string[75];
		weapon_ammo = new int[27];
		weapons_equipped = new[] { "000", "000" };
		locked_slots = new string[9];
		tech_inv = new int[2];
		tech_slot_equipped = new string[8];
		current_missions_infinite = new int[7];
		// Level 1 is the level xp_check gives for XP below 100.
		player_level = 1;
		volume_voice = 1;
		debug = "";
		chartboost_debug = "";
		// 1287 * 3 = 3861, and 3861 / 3 - 1287 = 0, so XP starts at 0.
		equip[1] = 1287 * 3;
		// Each counter at n = 0 equals its formula's constant: 12 * 0 + 93 = 93 for melee kills,
		// then 48, 19 and 63 for kills, headshots and boss kills.
		equip[54] = 93;
		equip[55] = 48;
		equip[56] = 19;
		equip[57] = 63;
	}
}
