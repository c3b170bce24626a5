/*
 * Each click flips debugs_on and activates or deactivates debugs_node to match, starting from the
 * serialized value.
 */
using UnityEngine;

[System.Serializable]
public class debug_showdebugs : MonoBehaviour {
	public GameObject debugs_node;
	public bool debugs_on;

	public void OnClick () {
		if (debugs_on==false){
			debugs_on=true;
			debugs_node.SetActive(true);
		} else {
			debugs_on=false;
			debugs_node.SetActive(false);
		}
	}
}
