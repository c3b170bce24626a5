using UnityEngine;

/// <summary>
/// Debug button that adds 7000 to both currencies and sets tech_inv[0] to 25.
/// </summary>
[System.Serializable]
public class debug_addmoney : MonoBehaviour {

	public void OnClick () {
		// The paired check values rise by the same 7000 in their encodings, so the displays keep it.
		Stuff.mg_player_array[10] = Stuff.mg_player_array[10]+7000;
		Stuff.mg_player_array[11] = Stuff.mg_player_array[11]+7000;
		Stuff.mg_bin_array[4] = Stuff.mg_bin_array[4]+7000*9;
		Stuff.mg_bin_array[5] = Stuff.mg_bin_array[5]+7000*7;
		Stuff.mg_bin_array[7] = Stuff.mg_bin_array[7]+7000*6;
		Stuff.mg_bin_array[10] = Stuff.mg_bin_array[10]+7000*13;
		Stuff.tech_inv[0] = 25;
	}

}
