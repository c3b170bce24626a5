/*
 * Empty component; its Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class current_mission_map : MonoBehaviour {

	public void Start () {
	}
	
	public void Update () {
	}
}
