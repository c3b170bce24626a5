/*
 * Shows the player's level, XP total and level progress bar on a UI panel. Awake finds the three
 * child widgets, runs CheckXP at once and then repeats it every half second; Update also runs it
 * as soon as Stuff.code_restore_done is set, and clears that flag. CheckXP decodes XP from
 * Stuff.equip[1] and caches it in Stuff.mg_player_array[0]. It then picks the level bracket
 * holding that XP, writes Stuff.player_level, and fills the labels, the max-level star and the
 * slider.
 */
using UnityEngine;
using System;

[Serializable()]
public class xp_check : MonoBehaviour{
	
	public UILabel level;
	public UISlider slider;
	public float current_xp;
	public float xp_to_next_level;
	public UILabel total_xp;
	public GameObject max_star;

	public virtual void Awake () {
		// Awake looks up the three widgets by child name, so any values assigned to these fields
		// beforehand are replaced.
		level = transform.Find("Label_level").GetComponent<UILabel>();
		slider = transform.Find("Progress_Bar").GetComponent<UISlider>();
		total_xp = transform.Find("Label_xp").GetComponent<UILabel>();
		
		CheckXP();
		// After the immediate call, CheckXP repeats every 0.5 seconds, starting 0.5 seconds later.
		// An XP change therefore shows within half a second.
		InvokeRepeating("CheckXP",0.5f,0.5f);
	}
	
	public virtual void Update () {
		// When another script sets code_restore_done, the display refreshes on the next frame. The
		// flag is then cleared, so the refresh runs once.
		if(Stuff.code_restore_done){
			CheckXP();
			Stuff.code_restore_done = false;
		}		
	}

	public virtual void CheckXP () {

		// XP decodes as equip[1] / 3 - 1287 with integer division. For equip[1] = 4611 that is
		// 1537 - 1287 = 250. The cache in mg_player_array[0] is rewritten only when it differs.
		if(Stuff.mg_player_array[0] != ((Stuff.equip[1] / 3) - 1287)){

			Stuff.mg_player_array[0] = ((Stuff.equip[1] / 3) - 1287);
			// A negative decoded value, as when equip[1] is below 3861, is stored as 0.
			if(Stuff.mg_player_array[0] < 0)
				Stuff.mg_player_array[0] = 0;
		}

		// Each branch sets the level, the bracket's width as xp_to_next_level and the XP gained
		// within the bracket as current_xp. For 1500 XP: level 3, width 1000 and current_xp 500,
		// so the slider shows 0.5.
		if(Stuff.mg_player_array[0] < 100){
			Stuff.player_level = 1;
			xp_to_next_level = 100;
			current_xp = Stuff.mg_player_array[0];
		} else if(Stuff.mg_player_array[0] >= 100 && Stuff.mg_player_array[0] < 1000){
			Stuff.player_level = 2;
			xp_to_next_level = 900;
			current_xp = Stuff.mg_player_array[0] - 100;
		}else if(Stuff.mg_player_array[0] >= 1000 && Stuff.mg_player_array[0] < 2000){
			Stuff.player_level = 3;
			xp_to_next_level = 1000;
			current_xp = Stuff.mg_player_array[0] - 1000;
		}else if(Stuff.mg_player_array[0] >= 2000 && Stuff.mg_player_array[0] < 3500){
			Stuff.player_level = 4;
			xp_to_next_level = 1500;
			current_xp = Stuff.mg_player_array[0] - 2000;
		}else if(Stuff.mg_player_array[0] >= 3500 && Stuff.mg_player_array[0] < 5500){
			Stuff.player_level = 5;
			xp_to_next_level = 2000;
			current_xp = Stuff.mg_player_array[0] - 3500;
		}else if(Stuff.mg_player_array[0] >= 5500 && Stuff.mg_player_array[0] < 8000){
			Stuff.player_level = 6;
			xp_to_next_level = 2500;
			current_xp = Stuff.mg_player_array[0] - 5500;
		}else if(Stuff.mg_player_array[0] >= 8000 && Stuff.mg_player_array[0] < 11000){
			Stuff.player_level = 7;
			xp_to_next_level = 3000;
			current_xp = Stuff.mg_player_array[0] - 8000;
		}else if(Stuff.mg_player_array[0] >= 11000 && Stuff.mg_player_array[0] < 15000){
			Stuff.player_level = 8;
			xp_to_next_level = 4000;
			current_xp = Stuff.mg_player_array[0] - 11000;
		}else if(Stuff.mg_player_array[0] >= 15000 && Stuff.mg_player_array[0] < 20000){
			Stuff.player_level = 9;
			xp_to_next_level = 5000;
			current_xp = Stuff.mg_player_array[0] - 15000;
		}else if(Stuff.mg_player_array[0] >= 20000 && Stuff.mg_player_array[0] < 27000){
			Stuff.player_level = 10;
			xp_to_next_level = 7000;
			current_xp = Stuff.mg_player_array[0] - 20000;
		}else if(Stuff.mg_player_array[0] >= 27000 && Stuff.mg_player_array[0] < 36000){
			Stuff.player_level = 11;
			xp_to_next_level = 9000;
			current_xp = Stuff.mg_player_array[0] - 27000;
		}else if(Stuff.mg_player_array[0] >= 36000 && Stuff.mg_player_array[0] < 48000){
			Stuff.player_level = 12;
			xp_to_next_level = 12000;
			current_xp = Stuff.mg_player_array[0] - 36000;
		}else if(Stuff.mg_player_array[0] >= 48000 && Stuff.mg_player_array[0] < 63000){
			Stuff.player_level = 13;
			xp_to_next_level = 15000;
			current_xp = Stuff.mg_player_array[0] - 48000;
		}else if(Stuff.mg_player_array[0] >= 63000 && Stuff.mg_player_array[0] < 83000){
			Stuff.player_level = 14;
			xp_to_next_level = 20000;
			current_xp = Stuff.mg_player_array[0] - 63000;
		}else if(Stuff.mg_player_array[0] >= 83000 && Stuff.mg_player_array[0] < 108000){
			Stuff.player_level = 15;
			xp_to_next_level = 25000;
			current_xp = Stuff.mg_player_array[0] - 83000;
		}else if(Stuff.mg_player_array[0] >= 108000 && Stuff.mg_player_array[0] < 138000){
			Stuff.player_level = 16;
			xp_to_next_level = 30000;
			current_xp = Stuff.mg_player_array[0] - 108000;
		}else if(Stuff.mg_player_array[0] >= 138000 && Stuff.mg_player_array[0] < 178000){
			Stuff.player_level = 17;
			xp_to_next_level = 40000;
			current_xp = Stuff.mg_player_array[0] - 138000;
		}else if(Stuff.mg_player_array[0] >= 178000 && Stuff.mg_player_array[0] < 228000){
			Stuff.player_level = 18;
			xp_to_next_level = 50000;
			current_xp = Stuff.mg_player_array[0] - 178000;
		}else if(Stuff.mg_player_array[0] >= 228000 && Stuff.mg_player_array[0] < 298000){
			Stuff.player_level = 19;
			xp_to_next_level = 70000;
			current_xp = Stuff.mg_player_array[0] - 228000;
		}else if(Stuff.mg_player_array[0] >= 298000 && Stuff.mg_player_array[0] < 400000){
			// Level 20's bracket runs from 298000 to 400000 and is 102000 wide.
			Stuff.player_level = 20;
			xp_to_next_level = 102000;
			current_xp = Stuff.mg_player_array[0] - 298000;
		}else if(Stuff.mg_player_array[0] >= 400000 && Stuff.mg_player_array[0] < 525000){
			Stuff.player_level = 21;
			xp_to_next_level = 125000;
			current_xp = Stuff.mg_player_array[0] - 400000;
		}else if(Stuff.mg_player_array[0] >= 525000 && Stuff.mg_player_array[0] < 675000){
			Stuff.player_level = 22;
			xp_to_next_level = 150000;
			current_xp = Stuff.mg_player_array[0] - 525000;
		}else if(Stuff.mg_player_array[0] >= 675000 && Stuff.mg_player_array[0] < 850000){
			Stuff.player_level = 23;
			xp_to_next_level = 175000;
			current_xp = Stuff.mg_player_array[0] - 675000;
		}else if(Stuff.mg_player_array[0] >= 850000 && Stuff.mg_player_array[0] < 1050000){
			Stuff.player_level = 24;
			xp_to_next_level = 200000;
			current_xp = Stuff.mg_player_array[0] - 850000;
		}else if(Stuff.mg_player_array[0] >= 1050000 && Stuff.mg_player_array[0] < 1300000){
			Stuff.player_level = 25;
			xp_to_next_level = 250000;
			current_xp = Stuff.mg_player_array[0] - 1050000;
		}else if(Stuff.mg_player_array[0] >= 1300000 && Stuff.mg_player_array[0] < 1600000){
			Stuff.player_level = 26;
			xp_to_next_level = 300000;
			current_xp = Stuff.mg_player_array[0] - 1300000;
		}else if(Stuff.mg_player_array[0] >= 1600000 && Stuff.mg_player_array[0] < 2000000){
			Stuff.player_level = 27;
			xp_to_next_level = 400000;
			current_xp = Stuff.mg_player_array[0] - 1600000;
		}else if(Stuff.mg_player_array[0] >= 2000000 && Stuff.mg_player_array[0] < 2500000){
			Stuff.player_level = 28;
			xp_to_next_level = 500000;
			current_xp = Stuff.mg_player_array[0] - 2000000;
		}else if(Stuff.mg_player_array[0] >= 2500000 && Stuff.mg_player_array[0] < 3200000){
			Stuff.player_level = 29;
			xp_to_next_level = 700000;
			current_xp = Stuff.mg_player_array[0] - 2500000;
		}else if(Stuff.mg_player_array[0] >= 3200000 && Stuff.mg_player_array[0] < 4200000){
			Stuff.player_level = 30;
			xp_to_next_level = 1000000;
			current_xp = Stuff.mg_player_array[0] - 3200000;
		}else if(Stuff.mg_player_array[0] >= 4200000){
			Stuff.player_level = 31;
			xp_to_next_level = 1;
			current_xp = 1;

		}
		
		// Below the cap the label shows the level number and the star is hidden; at level 31 the
		// label is cleared and the star is shown.
		if(Stuff.player_level < 31){
			level.text = ": " + Stuff.player_level;
			max_star.SetActive(false);
		}
		else{
			level.text = "";
			max_star.SetActive(true);
		}
		total_xp.text = "XP: " + Stuff.mg_player_array[0];
		
		// Both operands are floats, so the slider gets the fraction of the current bracket
		// completed, from 0 up to just below 1, and 1 at the cap.
		slider.sliderValue = (current_xp / xp_to_next_level);
	}
	
}
