/*
 * Writes both equipped weapons, the armor and the helmet to this label every frame; A and H follow
 * the previous value without a space.
 */
using UnityEngine;

[System.Serializable]
public class debug_player_equiped : MonoBehaviour {

	public void Update () {
		GetComponent<UILabel>().text = "W1: "+ Stuff.weapons_equipped[0] +"  W2: "+ Stuff.weapons_equipped[1] +"A: "+ Stuff.armor_equipped +"H: "+ Stuff.helmet_equipped;
	}
}
