/*
 * On Start, writes the player's level to Label_level and activates only the matching level_N
 * object for levels 2 to 20, deactivating the rest.
 */
using UnityEngine;

[System.Serializable]
public class level_up_updater : MonoBehaviour {
	public UILabel level;
	
	public void Start () {
		level = transform.Find("Label_level").GetComponent<UILabel>();
		level.text = "Level "+Stuff.player_level;
		// A level of 1 or above 20 matches no index, so every level_N object is deactivated and
		// none is shown.
		for (int i = 2; i < 21; i++){
			if (Stuff.player_level == i){
				GameObject.Find("Root/Camera/Anchor/Panel/level_"+Stuff.player_level).SetActiveRecursively (true);
			} else {
				GameObject.Find("Root/Camera/Anchor/Panel/level_"+i).SetActiveRecursively (false);
			}
		}
	}
}
