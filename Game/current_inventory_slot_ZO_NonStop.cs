/*
 * A variant slot for NonStop that checks three Stuff entries against fixed values. Once they all
 * match, Update gives the slot its active look a single time and clicks are ignored; until then, a
 * click selects the slot like the other slots.
 */
using UnityEngine;

[System.Serializable]
public class current_inventory_slot_ZO_NonStop : MonoBehaviour {
	public UISprite nonstop_image;
	public Transform metalbackground;
	public bool nonstop_set;
	
	public void Update () {
if (Stuff.inventory_slot != name){
		transform.Find("Background_highlight").transform.localScale = new Vector2(0, 0);
}
// nonstop_set ensures the background and colour change is applied only once, not every frame.
if (nonstop_set==false && Stuff.equip[41]==48 && Stuff.items_list[74]=="51e53257" && Stuff.items_check[74]=="521f9351"){
		nonstop_set=true;
	metalbackground.localScale = new Vector3(220, 100, 1);
	nonstop_image.color = new Color32(255, 255, 255, 255);
}
	}

	public void OnClick () {
// Same condition as in Update; when it holds, the empty branch swallows the click.
if (Stuff.equip[41]==48 && Stuff.items_list[74]=="51e53257" && Stuff.items_check[74]=="521f9351"){
} else {
Stuff.inventory_slot = name;
Stuff.inventory_button_clicked = true;
transform.Find("Background_highlight").transform.localScale = new Vector2(220, 100);
}
	}

}
