/*
 * Label showing the gold value mg_player_array[11] next to its two encoded copies each frame, so
 * they can be compared.
 */
using UnityEngine;

[System.Serializable]
public class debug_missionend_goldcheck : MonoBehaviour {

	public void Update () {
		GetComponent<UILabel>().text = "gold check:  " + Stuff.mg_player_array[11] + ", "+ Stuff.mg_bin_array[7] + ", "+ Stuff.mg_bin_array[10];
	}
}
