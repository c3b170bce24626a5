/*
 * Every frame, writes into this object's UILabel the equipped weapons, armor, helmet and first
 * eight tech slots, each value on the line below its field name.
 */
using UnityEngine;

[System.Serializable]
public class debug_player_inventory : MonoBehaviour {

	/// <summary>
	/// Lists both weapons, armor, helmet and tech slots 0 to 7. tech_slot_equipped must hold at
	/// least 8 entries.
	/// </summary>
	public void Update () {
		// Twelve name and value pairs give twenty-four lines plus a trailing newline. GetComponent
		// runs every frame with no null check, so the UILabel must sit on this same GameObject.
		GetComponent<UILabel>().text = "Stuff.weapons_equipped[0]\n"
		+ Stuff.weapons_equipped[0] +"\n"+ "Stuff.weapons_equipped[1]\n"
		+ Stuff.weapons_equipped[1] +"\n"+ "Stuff.armor_equipped\n"
		+ Stuff.armor_equipped +"\n"+ "Stuff.helmet_equipped\n"
		+ Stuff.helmet_equipped +"\n"+ "Stuff.tech_slot_equipped[0]\n"
		+ Stuff.tech_slot_equipped[0] +"\n"+ "Stuff.tech_slot_equipped[1]\n"
		+ Stuff.tech_slot_equipped[1] +"\n"+ "Stuff.tech_slot_equipped[2]\n"
		+ Stuff.tech_slot_equipped[2] +"\n"+ "Stuff.tech_slot_equipped[3]\n"
		+ Stuff.tech_slot_equipped[3] +"\n"+ "Stuff.tech_slot_equipped[4]\n"
		+ Stuff.tech_slot_equipped[4] +"\n"+ "Stuff.tech_slot_equipped[5]\n"
		+ Stuff.tech_slot_equipped[5] +"\n"+ "Stuff.tech_slot_equipped[6]\n"
		+ Stuff.tech_slot_equipped[6] +"\n"+ "Stuff.tech_slot_equipped[7]\n"
		+ Stuff.tech_slot_equipped[7] +"\n";
	}
}
