/*
 * Switches the Facebook panel to a thank-you state when mg_bin_array[2] holds one of three fixed
 * values. In that state the button reads "Facebook", the description comes from the language table
 * and the money sprite is hidden. Start applies this once, then FreqInvoke repeats the check every
 * 0.2 seconds, so a later change to the value shows without reloading the scene.
 */
using UnityEngine;

[System.Serializable]
public class facebook_button_update : MonoBehaviour {
	public UILabel facebook_panel_buttontext;
	public UILabel facebook_panel_descriptext;
	public GameObject facebook_panel_moneysprite;
	public UIFont english_font;
	
	public void Start () {
		InitFreePanel();
		InvokeRepeating("FreqInvoke", 0, 0.2f);
	}

	public void InitFreePanel () {
		if (Stuff.mg_bin_array[2]==4362631 || Stuff.mg_bin_array[2]==8645354 || Stuff.mg_bin_array[2]==4362622){
			facebook_panel_buttontext.text = "Facebook";
			facebook_panel_descriptext.text = Language.Get("FACEBOOK_THANKS");
			facebook_panel_moneysprite.SetActive(false);
		}
	}

	public void FreqInvoke () {
		if (Stuff.mg_bin_array[2]==4362631 || Stuff.mg_bin_array[2]==8645354 || Stuff.mg_bin_array[2]==4362622){
			// Only the repeating check sets the button font; the one-off check in Start does not.
			facebook_panel_buttontext.font = english_font;
			facebook_panel_buttontext.text = "Facebook";
			facebook_panel_descriptext.text = Language.Get("FACEBOOK_THANKS");
			facebook_panel_moneysprite.SetActive(false);
		}
	}
}
