/*
 * Displays money, mg_player_array[10], only while it equals both encoded copies,
 * mg_bin_array[4]/9-1283 and (mg_bin_array[5]-15987)/7. On a mismatch the label is blanked and
 * Unhack rebuilds the value from the copies.
 */
using UnityEngine;

[System.Serializable]
public class display_error18 : MonoBehaviour {
	
	public void Update () {
		if (Stuff.mg_player_array[10]==Stuff.mg_bin_array[4]/9-1283 && Stuff.mg_player_array[10]==(Stuff.mg_bin_array[5]-15987)/7){
			GetComponent<UILabel>().text = ""+ Stuff.mg_player_array[10];
		} else {
			GetComponent<UILabel>().text = "";
			Stuff.mg_player_array[10]=1;
			Unhack();
		}
	}
	
	/// <summary>
	/// Takes the value from the first copy and zeroes it if the second disagrees; for example,
	/// copies 12447 and 16687 both decode to 100.
	/// </summary>
	public void Unhack () {
		Stuff.mg_player_array[10]=Stuff.mg_bin_array[4]/9-1283;
		if (Stuff.mg_player_array[10]!=(Stuff.mg_bin_array[5]-15987)/7){
			Stuff.mg_player_array[10]=0;
		}
	}
	
}
