/*
 * Renames its game object to "hello" on Start, changing what name-based lookups find.
 */
using UnityEngine;

[System.Serializable]
public class debug_objectname : MonoBehaviour {

	public void Start () {
		name = "hello";
	}
}
