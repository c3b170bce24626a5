/*
 * A loadout slot button whose click makes this object the selected slot in the shared Stuff state,
 * then empties the slot and resets its image to a placeholder. Update collapses the highlight of
 * every slot that is not selected, so only the last-clicked slot keeps a visible highlight.
 * OnClick first records the sprite the slot's Image was showing. For Tech slots, PutBackInventory
 * uses that recorded name to return one unit of the matching item to the counters in Stuff.equip.
 */
using UnityEngine;

[System.Serializable]
public class current_inventory_slot : MonoBehaviour {
	/// <summary>
	/// Holds the sprite the slot showed before OnClick replaces it, so it must be read before the
	/// Image reset further down; PutBackInventory relies on that order.
	/// </summary>
	public string sprite_name;
	
	public void Update () {
// Runs every frame against the shared selection, so selecting another slot hides this highlight on
// the next frame by scaling it to zero rather than deactivating it.
if (Stuff.inventory_slot != name){
		transform.Find("Background_highlight").transform.localScale = new Vector2(0, 0);
}
	}

	public void OnClick () {
// Must be set before the Find below, whose path is built from Stuff.inventory_slot.
Stuff.inventory_slot = name;
Stuff.inventory_button_clicked = true;
sprite_name = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_loadout/"+Stuff.inventory_slot+"/Image").GetComponent<UISprite>().spriteName;
// Each case sizes the highlight to that slot's shape; a name not listed here gets no highlight but
// still falls through to the Image reset below.
switch(name){
	case "Select Weapon 1":
		transform.Find("Background_highlight").transform.localScale = new Vector2(400, 130);
		// The weapon slot is emptied by writing "000" into its weapons_equipped entry, index 0
		// here and 1 for the second weapon.
		Stuff.weapons_equipped[0]="000";
		break;
	case "Select Weapon 2":
		transform.Find("Background_highlight").transform.localScale = new Vector2(400, 130);
		Stuff.weapons_equipped[1]="000";
		break;
	case "Select Armor":
		transform.Find("Background_highlight").transform.localScale = new Vector2(180, 200);
		break;
	case "Select Helmet":
		transform.Find("Background_highlight").transform.localScale = new Vector2(120, 120);
		break;
	case "Select Shoes":
		transform.Find("Background_highlight").transform.localScale = new Vector2(180, 200);
		break;
	case "Select Equip 1":
		transform.Find("Background_highlight").transform.localScale = new Vector2(175, 110);
		// Equip slots also reset their count label to "x 0" in a dimmed black.
		transform.Find("Label").GetComponent<UILabel>().text = "x 0";
		transform.Find("Label").GetComponent<UILabel>().color = new Color32(0, 0, 0, 200);
		break;
	case "Select Equip 2":
		transform.Find("Background_highlight").transform.localScale = new Vector2(175, 110);
		transform.Find("Label").GetComponent<UILabel>().text = "x 0";
		transform.Find("Label").GetComponent<UILabel>().color = new Color32(0, 0, 0, 200);
		break;
	case "Select Equip 3":
		transform.Find("Background_highlight").transform.localScale = new Vector2(175, 110);
		transform.Find("Label").GetComponent<UILabel>().text = "x 0";
		transform.Find("Label").GetComponent<UILabel>().color = new Color32(0, 0, 0, 200);
		break;
	case "Select Equip 4":
		transform.Find("Background_highlight").transform.localScale = new Vector2(175, 110);
		transform.Find("Label").GetComponent<UILabel>().text = "x 0";
		transform.Find("Label").GetComponent<UILabel>().color = new Color32(0, 0, 0, 200);
		break;
	case "Select NonStop":
		transform.Find("Background_highlight").transform.localScale = new Vector2(220, 100);
		break;
	case "Tech 1":
		transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
		transform.Find("Powerup").transform.localScale = new Vector2(0, 0);
		// Tech slots hide their Powerup child and hand the previously shown item back to the
		// inventory.
		PutBackInventory();
		break;
	case "Tech 2":
		transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
		transform.Find("Powerup").transform.localScale = new Vector2(0, 0);
		PutBackInventory();
		break;
	case "Tech 3":
		transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
		transform.Find("Powerup").transform.localScale = new Vector2(0, 0);
		PutBackInventory();
		break;
	case "Tech 4":
		transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
		transform.Find("Powerup").transform.localScale = new Vector2(0, 0);
		PutBackInventory();
		break;
	case "Tech 5":
		transform.Find("Background_highlight").transform.localScale = new Vector2(180, 100);
		transform.Find("Powerup").transform.localScale = new Vector2(0, 0);
		PutBackInventory();
		break;
	}
// The name needs at least 4 characters, and non-Tech names at least 8, or Substring throws.
switch(name.Substring(0, 4)){
	case "Tech":
		transform.Find("Image").GetComponent<UISprite>().spriteName = "lightning";
		transform.Find("Image").GetComponent<UISprite>().color = new Color32(0, 0, 0, 100);
		transform.Find("Image").transform.localScale = new Vector2(27, 70);
		transform.Find("Image").transform.localPosition = new Vector3(0, 10, -2);
		break;
	default:
		// "Select W" matches both weapon slots, which get a faint itemDB.sprite[1] placeholder;
		// every other non-Tech slot gets "blank" at zero scale.
		switch(name.Substring(0, 8)){
			case "Select W":
				transform.Find("Image").GetComponent<UISprite>().spriteName = itemDB.sprite[1];
				transform.Find("Image").GetComponent<UISprite>().color = new Color32(0, 0, 0, 50);
				transform.Find("Image").transform.localScale = new Vector2(110, 73);
				transform.Find("Image").transform.localEulerAngles = new Vector3(0, 0, 0);
				break;
			default:
				transform.Find("Image").GetComponent<UISprite>().spriteName = "blank";
				transform.Find("Image").transform.localScale = new Vector2(0, 0);
				transform.Find("Image").transform.localPosition = new Vector3(0, 0, -2);
				break;
			}
		break;
	}
}

	/// <summary>
	/// Maps the recorded sprite name to one of six counters at equip[15] to equip[20], adds one,
	/// and stores count times index at the index 20 higher; for example "health" with equip[15]=2
	/// gives equip[15]=3 and equip[35]=105. Any other name changes nothing.
	/// </summary>
	public void PutBackInventory () {
switch(sprite_name){
	case "health":
		Stuff.equip[15] = Stuff.equip[15]+1;
		Stuff.equip[35] = Stuff.equip[15]*35;
		break;
	case "explosion":
		Stuff.equip[16] = Stuff.equip[16]+1;
		Stuff.equip[36] = Stuff.equip[16]*36;
		break;
	case "speed":
		Stuff.equip[17] = Stuff.equip[17]+1;
		Stuff.equip[37] = Stuff.equip[17]*37;
		break;
	case "firerate":
		Stuff.equip[18] = Stuff.equip[18]+1;
		Stuff.equip[38] = Stuff.equip[18]*38;
		break;
	case "money_icon_B":
		Stuff.equip[19] = Stuff.equip[19]+1;
		Stuff.equip[39] = Stuff.equip[19]*39;
		break;
	case "xp":
		Stuff.equip[20] = Stuff.equip[20]+1;
		Stuff.equip[40] = Stuff.equip[20]*40;
		break;
	}
	}
}
