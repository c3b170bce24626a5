/*
 * Refreshes the Facebook status bar only when Stuff.check_facebook_status is raised, then clears
 * the flag, so each request causes one refresh. The bar shows offline when logged out, read-only
 * when logged in with permission_count 0, and online at 2. Any other count leaves the bars and
 * text unchanged.
 */
using UnityEngine;

[System.Serializable]
public class facebook_statusbar : MonoBehaviour {
	public GameObject bar_offline;
	public GameObject bar_read_only;
	public GameObject bar_online;
	public UILabel bar_text;

	public void Update () {
if (Stuff.check_facebook_status==true){
	if (Stuff.logged_in==false){
		bar_offline.SetActive(true);
		bar_read_only.SetActive(false);
		bar_online.SetActive(false);
		bar_text.text = "Status:   OFFLINE";
	} else {
		if (Stuff.logged_in==true && Stuff.permission_count==0){
			bar_offline.SetActive(false);
			bar_read_only.SetActive(true);
			bar_online.SetActive(false);
			bar_text.text = "Status:   READ ONLY  (cannot share)";
		} else {
			if (Stuff.logged_in==true && Stuff.permission_count==2){
				bar_offline.SetActive(false);
				bar_read_only.SetActive(false);
				bar_online.SetActive(true);
				bar_text.text = "Status:   ONLINE";
			}
		}
	}
	// Cleared inside the check, so the bar stays as it is until the flag is raised again.
	Stuff.check_facebook_status=false;
}
	}
}
