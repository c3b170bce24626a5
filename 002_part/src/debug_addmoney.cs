using UnityEngine;

/// <summary>
/// Debug button that adds 7000 to both currencies and sets tech_inv[0] to 25.
/// </summary>
[System.Serializable]
public class debug_addmoney : MonoBehaviour {

	public void OnClick () {
		// This writes only the displayed values. The paired check values are left unchanged.
		Stuff.mg_player_array[10] = Stuff.mg_player_array[10]+7000;
		Stuff.mg_player_array[11] = Stuff.mg_player_array[11]+7000;
		Stuff.tech_inv[0] = 25;
	}

}
