/*
 * Displays gold, mg_player_array[11], only while it equals both encoded copies,
 * mg_bin_array[7]/6-1457 and (mg_bin_array[10]-2763)/13. On a mismatch the label is blanked and
 * Unhack rebuilds the value from the copies.
 */
using UnityEngine;

[System.Serializable]
public class display_hex128 : MonoBehaviour {
	
	public void Update () {
		if (Stuff.mg_player_array[11]==Stuff.mg_bin_array[7]/6-1457 && Stuff.mg_player_array[11]==(Stuff.mg_bin_array[10]-2763)/13){
			GetComponent<UILabel>().text = ""+ Stuff.mg_player_array[11];
		} else {
			GetComponent<UILabel>().text = "";
			Stuff.mg_player_array[11]=1;
			Unhack();
		}
	}
	
	/// <summary>
	/// Takes the value from the first copy and zeroes it if the second disagrees; for example,
	/// copies 9042 and 3413 both decode to 50.
	/// </summary>
	public void Unhack () {
		Stuff.mg_player_array[11]=Stuff.mg_bin_array[7]/6-1457;
		if (Stuff.mg_player_array[11]!=(Stuff.mg_bin_array[10]-2763)/13){
			Stuff.mg_player_array[11]=0;
		}
	}
	
}
