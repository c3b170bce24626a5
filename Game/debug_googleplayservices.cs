/*
 * Debug label that rewrites itself every frame with the video ad rating, the shown count and an ad
 * debug field from Stuff.
 */
using UnityEngine;

[System.Serializable]
public class debug_googleplayservices : MonoBehaviour {
	public UILabel thistext;

	public void Start () {
	}

	public void Update () {
		thistext.text = ("Stuff.video_ad_rating:  "+ Stuff.video_ad_rating + "\nStuff.videoad_shown_count:  "+ Stuff.videoad_shown_count + "\nStuff.chartboost_debug:  "+ Stuff.chartboost_debug);
	}
}
