/*
 * Debug readout that rewrites a label every frame with many shared Stuff values: ad counters, the
 * equipped weapons, armor, helmet and shoes, the store category, selected array entries, XP checks
 * and the selected item.
 */
using UnityEngine;

[System.Serializable]
public class debug_inventorycheck : MonoBehaviour {
	/// <summary>
	/// Filled once in Start with the resolutions the screen reports.
	/// </summary>
	public Resolution[] resolutions;
	public UILabel thistext;

	public void Start () {
		resolutions = Screen.resolutions;
	}
	

	public void Update () {
		thistext.text = ("Stuff.tapjoy_award: "+ Stuff.tapjoy_award + "\nStuff.show_ad_counter:  "+ Stuff.show_ad_counter + "\nStuff.debug:  " +
		Stuff.debug +
		"\n\nStuff.weapons_equipped[0]   " + Stuff.weapons_equipped[0] + "\n" +
		"Stuff.weapons_equipped[1]   "+ Stuff.weapons_equipped[1] +
		"\nStuff.armor_equipped    " + Stuff.armor_equipped +
		"\nStuff.helmet_equipped   " + Stuff.helmet_equipped +
		"\nStuff.shoes_equipped   " + Stuff.shoes_equipped +
		"\n\nStuff.store_category:  " + Stuff.store_category +
		"\n\nStuff.mg_player_array[0]:  " + Stuff.mg_player_array[0] +
		"\nStuff.equip[1]:  " + Stuff.equip[1] +
		"\nStuff.xp_before_check:  " + Stuff.xp_before_check +
		"\nStuff.debug_add_xp:  " + Stuff.debug_add_xp +
		"\n\nStuff.mg_bin_array[2]:  " + Stuff.mg_bin_array[2] +
		"\n\nStuff.store_category  " + Stuff.store_category +
		"\nStuff.selected_item   " + Stuff.selected_item);
	}
}
