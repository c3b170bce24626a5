/*
 * Holds inspector fields for ad textures, game names and targets; its only behaviour is logging
 * "house_ad.awake" on Awake, and Start does nothing.
 */
using UnityEngine;

[System.Serializable]
public class house_ad : MonoBehaviour {
	public Texture2D[] textures = new Texture2D[3];
	public string[] game = new string[3];
	public int exit_ad;
	int day_of_year;
	int year;
	public UITexture panel_ad_texture;
	public Transform panel_ad_object;
	public UITexture exit_ad_texture;
	public Transform exit_ad_object;
	
		public void Awake () {
	// Throws if Evledex4Unity.Instance is null.
	Evledex4Unity.Instance.plusLog("house_ad.awake");
		
	}		
		public void Start () {
	}
}
