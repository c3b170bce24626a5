/*
 * Shows the money value and its two raw copies, then after the slash the value beside each copy
 * decoded by the same formulas display_error18 checks.
 */
using UnityEngine;

[System.Serializable]
public class debug_moneycheck : MonoBehaviour {

	public void Update () {
		GetComponent<UILabel>().text = ""+ Stuff.mg_player_array[10]+ ", "+ Stuff.mg_bin_array[4]+ ", "+ Stuff.mg_bin_array[5]+ " / "+ Stuff.mg_player_array[10]+ ", "+ (Stuff.mg_bin_array[4]/9-1283)+ ", "+ (Stuff.mg_bin_array[5]-15987)/7;
	}
}
