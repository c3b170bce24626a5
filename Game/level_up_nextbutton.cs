/*
 * Clicking loads the "war_map" scene, replacing the current one.
 */
using UnityEngine;

[System.Serializable]
public class level_up_nextbutton : MonoBehaviour {
	
	public void OnClick () {
		Application.LoadLevel("war_map");
	}
}
