using UnityEngine;

/// <summary>
/// Writes the player's progress to PlayerPrefs and saves them; Load, called at the start, reads it
/// back. Each array entry has its own key ("equip_1", "items_list_4", ...).
/// </summary>
public static class MasterSave
{
	public static void Save()
	{
		SaveInts("mg_player_array", Stuff.mg_player_array);
		SaveInts("mg_bin_array", Stuff.mg_bin_array);
		SaveInts("equip", Stuff.equip);
		SaveInts("weapon_ammo", Stuff.weapon_ammo);
		SaveInts("tech_inv", Stuff.tech_inv);
		SaveInts("current_missions_infinite", Stuff.current_missions_infinite);
		SaveStrings("items_list", Stuff.items_list);
		SaveStrings("items_check", Stuff.items_check);
		SaveStrings("weapons_equipped", Stuff.weapons_equipped);
		SaveStrings("locked_slots", Stuff.locked_slots);
		SaveStrings("tech_slot_equipped", Stuff.tech_slot_equipped);
		SaveStrings("gear_equipped", new[] { Stuff.armor_equipped, Stuff.helmet_equipped, Stuff.shoes_equipped });
		PlayerPrefs.SetInt("player_level", Stuff.player_level);
		PlayerPrefs.SetInt("boss_mission_count", Stuff.boss_mission_count);
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Reads back what Save wrote; on a first run nothing is saved and the new game's state stays.
	/// </summary>
	public static void Load()
	{
		Stuff.replay_ON = PlayerPrefs.GetInt("replay_toggle", 0) == 1;
		if (!PlayerPrefs.HasKey("player_level"))
			return;
		LoadInts("mg_player_array", Stuff.mg_player_array);
		LoadInts("mg_bin_array", Stuff.mg_bin_array);
		LoadInts("equip", Stuff.equip);
		LoadInts("weapon_ammo", Stuff.weapon_ammo);
		LoadInts("tech_inv", Stuff.tech_inv);
		LoadInts("current_missions_infinite", Stuff.current_missions_infinite);
		LoadStrings("items_list", Stuff.items_list);
		LoadStrings("items_check", Stuff.items_check);
		LoadStrings("weapons_equipped", Stuff.weapons_equipped);
		LoadStrings("locked_slots", Stuff.locked_slots);
		LoadStrings("tech_slot_equipped", Stuff.tech_slot_equipped);
		string[] gear = { Stuff.armor_equipped, Stuff.helmet_equipped, Stuff.shoes_equipped };
		LoadStrings("gear_equipped", gear);
		Stuff.armor_equipped = gear[0];
		Stuff.helmet_equipped = gear[1];
		Stuff.shoes_equipped = gear[2];
		Stuff.player_level = PlayerPrefs.GetInt("player_level");
		Stuff.boss_mission_count = PlayerPrefs.GetInt("boss_mission_count");
	}

	static void SaveInts(string key, int[] values)
	{
		for (int i = 0; i < values.Length; i++)
			PlayerPrefs.SetInt(key + "_" + i, values[i]);
	}

	static void LoadInts(string key, int[] values)
	{
		for (int i = 0; i < values.Length; i++)
			values[i] = PlayerPrefs.GetInt(key + "_" + i, values[i]);
	}

	// An empty entry (null) is not written, so it stays empty when read back.
	static void SaveStrings(string key, string[] values)
	{
		for (int i = 0; i < values.Length; i++)
			if (values[i] != null)
				PlayerPrefs.SetString(key + "_" + i, values[i]);
	}

	static void LoadStrings(string key, string[] values)
	{
		for (int i = 0; i < values.Length; i++)
			values[i] = PlayerPrefs.GetString(key + "_" + i, values[i]);
	}
}
