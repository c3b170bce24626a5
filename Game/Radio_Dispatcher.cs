/*
 * Voices radio lines with matching subtitles in reaction to shared game state kept in static Stuff
 * fields. Start resets the shared radio flags, works out the defend thresholds and starts one
 * intro coroutine chosen by mission type. From then on, Update polls every frame for approach
 * warnings, kill counts, ammo, health, mission end, the bomber countdown and base breaches. It
 * either plays a clip at once or hands it to a coroutine that plays it after a delay. Every line
 * goes through the component's one AudioSource, so a new Play cuts off the current clip; most
 * branches wait on audio.isPlaying, and Stuff.radio_busy holds back advice and alerts while a
 * longer sequence runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Radio_Dispatcher : MonoBehaviour {
	public PlayerHealth player;
	public level_INIT levelInit;
	public timer timer_ref;
	/// <summary>
	/// Three clips; the approach warning's first step draws an index from 0 to 2 and never repeats
	/// the previous draw.
	/// </summary>
	public AudioClip[] approaching_intro = new AudioClip[3];
	public AudioClip[] approaching_end = new AudioClip[3];
	public AudioClip approaching_content_soldier;
	public AudioClip approaching_content_aircraft;
	public AudioClip approaching_content_tanks;
	public AudioClip approaching_content_boss;
	/// <summary>
	/// Scratch value shared by several branches; SayPraise only speaks when it is 0 at the moment
	/// it checks, so the last branch to write it decides.
	/// </summary>
	public int random_choice;
	/// <summary>
	/// Drives the three-step approach warning together with play_approach_mode ("intro", "content",
	/// "end") and played_step; one step advances per frame, and only once the previous clip has
	/// finished.
	/// </summary>
	public bool play_approach;
	public string play_approach_mode;
	public AudioClip[] wave_intro = new AudioClip[4];
	public int wave_select;
	public int last_wave_select;
	public AudioClip[] praise_headshot = new AudioClip[2];
	public AudioClip[] praise_infantry_kill = new AudioClip[2];
	public AudioClip outofammo;
	public bool outofammo_played;
	public AudioClip soldier_down;
	public bool soldier_down_played;
	public AudioClip mission_failed;
	public AudioClip[] mission_failed_end = new AudioClip[4];
	public bool mission_failed_intro_played;
	public AudioClip[] mission_complete = new AudioClip[6];
	public bool mission_complete_played;
	public AudioClip[] advice = new AudioClip[4];
	public bool advice_played;
	public bool advice_played2;
	public int select_advice;
	public AudioClip[] status = new AudioClip[7];
	/// <summary>
	/// Status-report progress: 0 before any report, 1 after the quarter report, 2 after the halfway
	/// report, then 3 to 7 as the five-to-one remaining lines play.
	/// </summary>
	public int status_steps;
	/// <summary>
	/// Set when a quarter or halfway report starts, and cleared on the next frame; in that frame
	/// the approach warning takes no step.
	/// </summary>
	public bool next_kill_report_status;
	public AudioClip objective_1st;
	public AudioClip objective_2nd;
	public AudioClip objective_sniper;
	public AudioClip objective_tank;
	public AudioClip objective_aircraft;
	public AudioClip objective_boss;
	public AudioClip objective_defend;
	public AudioClip alert_contact;
	public AudioClip[] sniper_on_roof = new AudioClip[2];
	public AudioClip takeout_aircraft;
	public AudioClip takeout_tank;
	public AudioClip time_intro;
	public AudioClip bombers_intro;
	public AudioClip time_60;
	public AudioClip time_30;
	public AudioClip time_15;
	public AudioClip time_10;
	public AudioClip time_5;
	public bool time_15_said;
	private bool time_10_said;
	/// <summary>
	/// Bomber countdown stage for TIME missions: 0 before the 60-second pair, 2 after it, 4 after
	/// the 30-second pair; odd values mean the intro clip is playing and the number clip comes
	/// next.
	/// </summary>
	public int timer_step;
	public bool countdown_played;
	public AudioClip confirm_sniper;
	public AudioClip confirm_aircraft;
	public AudioClip confirm_tank;
	public bool play_radio;
	/// <summary>
	/// 0 means no approach warning is running; Update's warning triggers need 0, and TakeaBreath
	/// resets it.
	/// </summary>
	public int played_step;
	public int selected_number_intro;
	public int selected_number_end;
	/// <summary>
	/// Both start at 0, so the first intro or end clip chosen in Update is never index 0.
	/// </summary>
	public int last_selected_number_intro;
	public int last_selected_number_end;
	/// <summary>
	/// Lets the very first warning of a level use the contact-line option only once.
	/// </summary>
	public bool first_say = true;
	/// <summary>
	/// Last seen values of the Stuff kill counters; when Stuff moves ahead of one of them, a kill
	/// line is due.
	/// </summary>
	public int current_infantry_kills;
	public int current_headshots;
	public int current_sniper_kills;
	public int current_aircraft_kills;
	public int current_tank_kills;
	public AudioClip defend_1st_message;
	public bool defend_1st_message_said;
	public AudioClip defend_1st_alert;
	public bool defend_1st_alert_said;
	public AudioClip defend_2nd_alert;
	public bool defend_2nd_alert_said;
	public AudioClip defend_3rd_alert;
	public bool defend_3rd_alert_said;
	public AudioClip defend_last_stand;
	public bool defend_last_stand_said;
	/// <summary>
	/// Example: with enemy_win_points 100, half is 50 and the other threshold is (int)(100 / 1.25f)
	/// = 80.
	/// </summary>
	public int defend_points_half;
	public int defend_points_3quarter;
	public bool was_headshot;
	public UILabel subtitle;
	/// <summary>
	/// Holds the subtitle text until SayPraise shows it together with the clip.
	/// </summary>
	public string praise_subtitle;
	
	/// <summary>
	/// Finds its references by object name and path; if any object is missing, calling GetComponent
	/// on the null result throws.
	/// </summary>
	public void Awake(){
		player = GameObject.Find("Player").GetComponent<PlayerHealth>();
		levelInit = GameObject.Find("INIT").GetComponent<level_INIT>();
		timer_ref = GameObject.Find("Timer").GetComponent<timer>();
		subtitle = GameObject.Find("NGUI_root/Camera/Anchor/Panel/Subtitle").GetComponent<UILabel>();
	}
	/// <summary>
	/// Repeated every half second from Start, so a volume change takes effect within 0.5 s.
	/// </summary>
	public void UpdateVolume(){
		audio.volume = Stuff.volume_voice;
	}
	public void Start(){
		// Starts at once (delay 0), then repeats every 0.5 s for as long as the component lives.
		InvokeRepeating("UpdateVolume", 0, 0.5f);
		audio.clip = null;
		// The Stuff flags are static and keep their values across scene loads, so they are cleared
		// here before any line can trigger on values left from another level.
		Stuff.boss_approaching = false;
		Stuff.take_out_tank = false;
		Stuff.take_out_aircraft = false;
		Stuff.sniper_on_roof = false;
		Stuff.enemy_approaching = false;
		first_say = true;
		Stuff.radio_busy = false;
		status_steps = 0;
		timer_step = 0;
		mission_complete_played = false;
		defend_points_half = Stuff.enemy_win_points / 2;
		// Integer division for half; the float quotient is truncated for the other threshold.
		defend_points_3quarter = (int)(Stuff.enemy_win_points / 1.25f);
		time_15_said = false;
		// A mission or clear type that matches no branch starts no intro at all.
		if(Stuff.mission_type == "WAVE"){
			StartCoroutine("WaveIntro");
		} else if(Stuff.mission_type == "CLEAR"){
		switch(Stuff.clear_type){
			case "SNIPER":
			StartCoroutine("ClearSniperIntro");
			break;
			case "VEHICLE":
			StartCoroutine("ClearTankIntro");
			break;
			case "AIRCRAFT":
			StartCoroutine("ClearAircraftIntro");
			break;
	}} else if(Stuff.mission_type == "BOSS"){
		StartCoroutine("BossIntro");
	} else if(Stuff.mission_type == "DEFEND"){
		StartCoroutine("DefendIntro");
	} else if(Stuff.mission_type == "TIME"){
		StartCoroutine("TimeIntro");
	}
		// Moves the radio object to the player's position once; nothing in this code moves it
		// again.
		this.transform.position = GameObject.Find("Player").transform.position;
	}
	public void Update(){
		// The first approach warning of a level, before any kill, picks one of two forms at even
		// odds: the full three-step sequence, or the short contact line through SayContact. In the
		// second case enemy_approaching is left set, and the final else clears it on the next
		// frame.
		if(Stuff.enemy_approaching && played_step == 0 && Stuff.level_kills == 0 && first_say == true){
			first_say = false;
			random_choice = Random.Range(0, 2);
			if(random_choice == 0){
			Stuff.radio_busy = true;
			play_approach_mode = "intro";
			play_approach = true;
			Stuff.enemy_approaching = false;
			play_radio = false;
			} else {
			StartCoroutine("SayContact");
		}} else if(Stuff.enemy_approaching && played_step == 0 && Stuff.level_kills > 0 && (Stuff.total_enemies-Stuff.level_kills) > 6 && timer_ref.time_remaining > 12){
			Stuff.radio_busy = true;
			play_approach_mode = "intro";
			play_approach = true;
			Stuff.enemy_approaching = false;
			play_radio = false;
		} else {
		Stuff.enemy_approaching = false;
		play_radio = false;
		}
		// Steps only advance while health is above 20, the player has ammo and no status report
		// has just started; otherwise the sequence pauses where it is.
		if(play_approach == true && player.health > 20 && !Stuff.out_of_ammo && !next_kill_report_status){
			switch(play_approach_mode){
			case "intro":
			if(audio.isPlaying == false && played_step == 0){
				// The intro clip itself is played half the time, but played_step moves to 1 either
				// way, so the content clip may follow at once.
				random_choice = Random.Range(0, 2);
				if(random_choice == 0){
					// Draws again until the index differs from the last one; with three clips and
					// last = 1 the result is 0 or 2.
					do{
						selected_number_intro = Random.Range(0, 3);
					} while (selected_number_intro == last_selected_number_intro);
				last_selected_number_intro = selected_number_intro;
				audio.clip = approaching_intro[selected_number_intro];
				subtitle.text = Language.Get("SUBTITLE_ALERT_WARNING");
				Stuff.new_subtitle = true;
				audio.Play();
				}
				played_step = 1;
				play_approach_mode = "content";
			}
		break;
			case "content":
			if(audio.isPlaying == false && played_step == 1){
				switch(Stuff.approach_type){
				case "soldier":
				audio.clip = approaching_content_soldier;
				subtitle.text = Language.Get("SUBTITLE_APPROACH_SOLDIERS");
				Stuff.new_subtitle = true;
				break;
				case "aircraft":
				audio.clip = approaching_content_aircraft;
				subtitle.text = Language.Get("SUBTITLE_APPROACH_AIRCRAFT");
				Stuff.new_subtitle = true;
				break;
				case "tanks":
				audio.clip = approaching_content_tanks;
				subtitle.text = Language.Get("SUBTITLE_APPROACH_TANK");
				Stuff.new_subtitle = true;
				break;
				case "boss":
				audio.clip = approaching_content_boss;
				subtitle.text = Language.Get("SUBTITLE_APPROACH_BOSS");
				Stuff.new_subtitle = true;
				break;
				}
				audio.Play();
				played_step = 2;
				play_approach_mode = "end";
			}
			break;
			case "end":
			// Last step: plays an end clip, clears approach_type and starts TakeaBreath, which
			// frees the radio and resets the sequence 1.5 s later.
			if(audio.isPlaying == false && played_step == 2){
				do{
					selected_number_end = Random.Range(0, 3);
				} while (selected_number_end == last_selected_number_end);
				last_selected_number_end = selected_number_end;
				audio.clip = approaching_end[selected_number_end];
				audio.Play();
				played_step = 3;
				Stuff.approach_type = "none";
				StartCoroutine("TakeaBreath");
			}
			break;
			}
		} else if(next_kill_report_status == true){
		next_kill_report_status = false;
		}
		// A headshot is handled before an ordinary kill, and was_headshot keeps the infantry
		// branch from also praising the same kill until its status report starts or SayPraise
		// has run, spoken or dropped.
		if(Stuff.level_headshots > current_headshots && Stuff.mission_complete == false && Stuff.mission_failed == false){
			// If audio is playing, the new headshot count is not taken in, so the same check runs
			// again on a later frame until the radio is quiet.
			if(audio.isPlaying == false){
			current_headshots = Stuff.level_headshots;
			was_headshot = true;
			// SayPraise needs random_choice 0, so headshot lines are never skipped at random.
			random_choice = 0;
			// Checked in order of priority. Example with total 20 (20 / 4 = 5, 20 / 2 = 10): the
			// kill that takes level_kills to 6 gives "don't stop", the kill that takes it to 11
			// gives "halfway", and from 15 kills the remaining-count lines take over. DEFEND
			// missions skip all of these and only praise.
			if(Stuff.level_kills > Stuff.total_enemies/4 && status_steps == 0 && Stuff.mission_type != "DEFEND"){
				next_kill_report_status = true;
				was_headshot = false;
				status_steps = 1;
				audio.clip = status[0];
				subtitle.text = Language.Get("SUBTITLE_STATUS_DONTSTOP");
				Stuff.new_subtitle = true;
				audio.Play();
			} else if(Stuff.level_kills > Stuff.total_enemies/2 && status_steps == 1 && Stuff.mission_type != "DEFEND"){
				next_kill_report_status = true;
				was_headshot = false;
				status_steps = 2;
				audio.clip = status[1];
				subtitle.text = Language.Get("SUBTITLE_STATUS_HALFWAY");
				Stuff.new_subtitle = true;
				audio.Play();
			} else if((Stuff.total_enemies-Stuff.level_kills) == 5 && Stuff.mission_type != "DEFEND"){
				// Clearing play_approach lets SayPraise's own check pass for this line.
				play_approach = false;
				status_steps = 3;
				audio.clip = status[2];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_5MORE");
				StartCoroutine("SayPraise");
			} else if((Stuff.total_enemies-Stuff.level_kills) == 4 && Stuff.mission_type != "DEFEND"){
				play_approach = false;
				status_steps = 4;
				audio.clip = status[3];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_4MORE");
				StartCoroutine("SayPraise");
			} else if((Stuff.total_enemies-Stuff.level_kills) == 3 && Stuff.mission_type != "DEFEND"){
				play_approach = false;
				status_steps = 5;
				audio.clip = status[4];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_3MORE");
				StartCoroutine("SayPraise");
			} else if((Stuff.total_enemies-Stuff.level_kills) == 2 && Stuff.mission_type != "DEFEND"){
				play_approach = false;
				status_steps = 6;
				audio.clip = status[5];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_2MORE");
				StartCoroutine("SayPraise");
			} else if((Stuff.total_enemies-Stuff.level_kills) == 1 && Stuff.mission_type != "DEFEND"){
				play_approach = false;
				status_steps = 7;
				audio.clip = status[6];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_1MORE");
				StartCoroutine("SayPraise");
			} else {
				audio.clip = praise_headshot[Random.Range(0, 2)];
				praise_subtitle = Language.Get("SUBTITLE_PRAISE_SHOT");
				StartCoroutine("SayPraise");
			}
		}} else if(Stuff.level_infantry_kills > current_infantry_kills && Stuff.mission_complete == false && Stuff.mission_failed == false && audio.isPlaying == false && was_headshot == false){
		current_infantry_kills = Stuff.level_infantry_kills;
			if(Stuff.level_kills > Stuff.total_enemies/4 && status_steps == 0 && Stuff.mission_type != "DEFEND"){
				next_kill_report_status = true;
				random_choice = 0;
				status_steps = 1;
				audio.clip = status[0];
				subtitle.text = Language.Get("SUBTITLE_STATUS_DONTSTOP");
				Stuff.new_subtitle = true;
				audio.Play();
			} else if(Stuff.level_kills > Stuff.total_enemies/2 && status_steps == 1 && Stuff.mission_type != "DEFEND"){
				next_kill_report_status = true;
				random_choice = 0;
				status_steps = 2;
				audio.clip = status[1];
				subtitle.text = Language.Get("SUBTITLE_STATUS_HALFWAY");
				Stuff.new_subtitle = true;
				audio.Play();
			} else if((Stuff.total_enemies-Stuff.level_kills) == 5 && Stuff.mission_type != "DEFEND"){
				play_approach = false;
				random_choice = 0;
				status_steps = 3;
				audio.clip = status[2];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_5MORE");
				StartCoroutine("SayPraise");
			} else if((Stuff.total_enemies-Stuff.level_kills) == 4 && Stuff.mission_type != "DEFEND"){
				play_approach = false;
				random_choice = 0;
				status_steps = 4;
				audio.clip = status[3];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_4MORE");
				StartCoroutine("SayPraise");
			} else if((Stuff.total_enemies-Stuff.level_kills) == 3 && Stuff.mission_type != "DEFEND"){
				play_approach = false;
				random_choice = 0;
				status_steps = 5;
				audio.clip = status[4];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_3MORE");
				StartCoroutine("SayPraise");
			} else if((Stuff.total_enemies-Stuff.level_kills) == 2 && Stuff.mission_type != "DEFEND"){
				play_approach = false;
				random_choice = 0;
				status_steps = 6;
				audio.clip = status[5];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_2MORE");
				StartCoroutine("SayPraise");
			} else if((Stuff.total_enemies-Stuff.level_kills) == 1 && Stuff.mission_type != "DEFEND"){
				play_approach = false;
				random_choice = 0;
				status_steps = 7;
				audio.clip = status[6];
				praise_subtitle = Language.Get("SUBTITLE_STATUS_1MORE");
				StartCoroutine("SayPraise");
			} else {
			// Only a 0 out of 0, 1 or 2 gets spoken, so roughly one plain kill in three draws a
			// praise line.
			random_choice = Random.Range(0, 3);
			audio.clip = praise_infantry_kill[Random.Range(0, 2)];
			praise_subtitle = Language.Get("SUBTITLE_PRAISE_JOB");
			StartCoroutine("SayPraise");
		}}
		// Plays without checking isPlaying, cutting off any current line; it plays once per
		// out-of-ammo spell and is re-armed when ammo returns.
		if(Stuff.out_of_ammo == true && outofammo_played == false && Stuff.level_done_playing == false){
			outofammo_played = true;
			audio.clip = outofammo;
			subtitle.text = Language.Get("SUBTITLE_ADVICE_RELOAD");
			Stuff.new_subtitle = true;
			audio.Play();
		} else if(Stuff.out_of_ammo == false){
			outofammo_played = false;
		}
		if(player.health <= 0 && audio.isPlaying == false && soldier_down_played == false && Stuff.mission_complete == false){
			soldier_down_played = true;
			audio.clip = soldier_down;
			subtitle.text = Language.Get("SUBTITLE_FAILED_SOLDIERDOWN");
			Stuff.new_subtitle = true;
			audio.Play();
		}
		// The failure sequence follows the soldier-down line, so a death always plays the
		// soldier-down line first.
		if(Stuff.mission_failed == true && Stuff.mission_complete == false && mission_failed_intro_played == false && player.health <= 0 && soldier_down_played == true){
			mission_failed_intro_played = true;
			Stuff.radio_busy = true;
			StartCoroutine("SayMissionFailed");
		}
		// In DEFEND a mission can fail with the player alive; radio_busy is set here and
		// SayMissionFailed never clears it, so the sequence starts at most once.
		if(Stuff.mission_failed == true && Stuff.mission_type == "DEFEND" && player.health > 0 && !Stuff.radio_busy){
			Stuff.radio_busy = true;
			StartCoroutine("SayMissionFailed");
		}
		if(Stuff.mission_type != "DEFEND"){
			// The tone follows health at the moment of completion: 30 or less picks from clips 0
			// to 2, above 30 from clips 3 to 5 (Random.Range's int upper bound is exclusive).
			if(levelInit.radio_mission_complete == true && player.health <= 30 && mission_complete_played == false){
				mission_complete_played = true;
				Stuff.radio_busy = true;
				audio.clip = mission_complete[Random.Range(0, 3)];
				// The subtitle is found by matching the chosen clip against the array; if two
				// slots held the same clip, the first match would win.
				if(audio.clip == mission_complete[0]){
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_CLOSEONE");
					Stuff.new_subtitle = true;
				} else if(audio.clip == mission_complete[1]){
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_BASE");
					Stuff.new_subtitle = true;
				} else if(audio.clip == mission_complete[2]){
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_WRONGGUY");
					Stuff.new_subtitle = true;
				}
				audio.Play();
			} else if(levelInit.radio_mission_complete == true && player.health > 30 && mission_complete_played == false){
				mission_complete_played = true;
				Stuff.radio_busy = true;
				audio.clip = mission_complete[Random.Range(3, 6)];
				if(audio.clip == mission_complete[3]){
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_NOCHANCE");
					Stuff.new_subtitle = true;
				} else if(audio.clip == mission_complete[4]){
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_TOOEASY");
					Stuff.new_subtitle = true;
				} else if(audio.clip == mission_complete[5]){
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_SHOOTINGLIKE");
					Stuff.new_subtitle = true;
				}
				audio.Play();
			}
		} else if(Stuff.mission_type == "DEFEND"){
			// In DEFEND the tone follows enemy points instead: at or above defend_points_3quarter
			// it is the close-call set.
			if(levelInit.radio_mission_complete == true && Stuff.current_enemy_points >= defend_points_3quarter && mission_complete_played == false){
				mission_complete_played = true;
				Stuff.radio_busy = true;
				audio.clip = mission_complete[Random.Range(0, 3)];
				if(audio.clip == mission_complete[0]){
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_CLOSEONE");
					Stuff.new_subtitle = true;
				} else if(audio.clip == mission_complete[1]){
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_BASE");
					Stuff.new_subtitle = true;
				} else if(audio.clip == mission_complete[2]){
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_WRONGGUY");
					Stuff.new_subtitle = true;
				}
				audio.Play();
			} else if(levelInit.radio_mission_complete == true && Stuff.current_enemy_points < defend_points_3quarter && mission_complete_played == false){
				mission_complete_played = true;
				Stuff.radio_busy = true;
				audio.clip = mission_complete[Random.Range(3, 6)];
				if(audio.clip == mission_complete[3]){
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_NOCHANCE");
					Stuff.new_subtitle = true;
				} else if(audio.clip == mission_complete[4]){
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_TOOEASY");
					Stuff.new_subtitle = true;
				} else if(audio.clip == mission_complete[5]){
					subtitle.text = Language.Get("SUBTITLE_COMPLETE_SHOOTINGLIKE");
					Stuff.new_subtitle = true;
				}
				audio.Play();
			}
		}
		// First advice tier. If health is already 20 or less the first time this runs, nothing is
		// said, but advice_played is still set, so the second tier gets its turn on the next
		// frame.
		if(player.health < 50 && advice_played == false && Stuff.radio_busy == false && timer_ref.time_remaining > 12){
			if(player.health < 50 && player.health > 20){
				// tech_inv[0] gates the medkit line and tech_inv[1] the airstrike line; when both
				// are empty, nothing is said but the tier still counts as used.
				if(Stuff.tech_inv[0] > 0 && Stuff.tech_inv[1] > 0){
					select_advice = Random.Range(0, 2);
					if(select_advice == 0){
						audio.clip = advice[2];
						subtitle.text = Language.Get("SUBTITLE_ADVICE_MEDKIT1");
						Stuff.new_subtitle = true;
						audio.Play();
					} else if(select_advice == 1){
						audio.clip = advice[0];
						subtitle.text = Language.Get("SUBTITLE_ADVICE_AIRSTRIKE1");
						Stuff.new_subtitle = true;
						audio.Play();
					}
				} else if(Stuff.tech_inv[0] > 0 && Stuff.tech_inv[1] == 0){
						audio.clip = advice[2];
						subtitle.text = Language.Get("SUBTITLE_ADVICE_MEDKIT1");
						Stuff.new_subtitle = true;
						audio.Play();
				} else if(Stuff.tech_inv[0] == 0 && Stuff.tech_inv[1] > 0){
						audio.clip = advice[0];
						subtitle.text = Language.Get("SUBTITLE_ADVICE_AIRSTRIKE1");
						Stuff.new_subtitle = true;
						audio.Play();
				}
			}
			advice_played = true;
		} else if(player.health <= 20 && advice_played2 == false && Stuff.radio_busy == false && timer_ref.time_remaining > 12){
			select_advice = Random.Range(0, 2);
			if(select_advice == 0){
				audio.clip = advice[3];
				subtitle.text = Language.Get("SUBTITLE_ADVICE_MEDKIT2");
				Stuff.new_subtitle = true;
				audio.Play();
			} else if(select_advice == 1){
				audio.clip = advice[1];
				subtitle.text = Language.Get("SUBTITLE_ADVICE_AIRSTRIKE2");
				Stuff.new_subtitle = true;
				audio.Play();
			}
			advice_played2 = true;
		} else if(player.health >= 50){
			advice_played = false;
			advice_played2 = false;
		}
		// The sniper request is used up here even when the 1-in-3 draw stays silent.
		if(Stuff.sniper_on_roof == true && audio.isPlaying == false && Stuff.radio_busy == false && timer_ref.time_remaining > 12 && player.health > 0 && Stuff.mission_complete == false){
			Stuff.sniper_on_roof = false;
			random_choice = Random.Range(0, 3);
			if(random_choice == 0 && Stuff.radio_busy == false){
				audio.clip = sniper_on_roof[Random.Range(0,2)];
				if(audio.clip == sniper_on_roof[0]){
					subtitle.text = Language.Get("SUBTITLE_ALERT_SNIPER");
					Stuff.new_subtitle = true;
				} else if(audio.clip == sniper_on_roof[1]){
					subtitle.text = Language.Get("SUBTITLE_ALERT_SNIPERROOF");
					Stuff.new_subtitle = true;
				}
				audio.Play();
			}
		}
		// The aircraft and tank prompts work the same way, at even odds.
		if(Stuff.take_out_aircraft == true && audio.isPlaying == false && Stuff.radio_busy == false && timer_ref.time_remaining > 12 && player.health > 0 && Stuff.mission_complete == false){
			Stuff.take_out_aircraft = false;
			random_choice = Random.Range(0, 2);
			if(random_choice == 0){
				audio.clip = takeout_aircraft;
				subtitle.text = Language.Get("SUBTITLE_ALERT_JET");
				Stuff.new_subtitle = true;
				audio.Play();
			}
		}
		if(Stuff.take_out_tank == true && audio.isPlaying == false && Stuff.radio_busy == false && timer_ref.time_remaining > 12 && player.health > 0 && Stuff.mission_complete == false){
			Stuff.take_out_tank = false;
			random_choice = Random.Range(0, 2);
			if(random_choice == 0){
				audio.clip = takeout_tank;
				subtitle.text = Language.Get("SUBTITLE_ALERT_TANK");
				Stuff.new_subtitle = true;
				audio.Play();
			}
		}
		// Unlike the other alerts, this ignores radio_busy and only waits for the current clip to
		// end.
		if(Stuff.boss_approaching == true && audio.isPlaying == false){
			Stuff.boss_approaching = false;
			StartCoroutine("BossApproaching");
		}
		if(Stuff.mission_type == "TIME"){
			// Windows of four seconds (62 to 58, 32 to 28) give the radio time to fall quiet. The
			// 30-second pair needs timer_step 2, so it only plays if the 60-second pair ran.
			if(timer_ref.time_remaining <= 62 && timer_ref.time_remaining >= 58 && audio.isPlaying == false && timer_step == 0){
				Stuff.radio_busy = true;
				audio.clip = bombers_intro;
				subtitle.text = Language.Get("SUBTITLE_BOMBERS_60S");
				Stuff.new_subtitle = true;
				audio.Play();
				timer_step = 1;
			} else if(audio.isPlaying == false && timer_step == 1){
				audio.clip = time_60;
				audio.Play();
				// TakeaBreath clears radio_busy 1.5 s after the number clip starts.
				StartCoroutine("TakeaBreath");
				timer_step = 2;
			} else if(timer_ref.time_remaining <= 32 && timer_ref.time_remaining >= 28 && audio.isPlaying == false && timer_step == 2){
				Stuff.radio_busy = true;
				audio.clip = bombers_intro;
				subtitle.text = Language.Get("SUBTITLE_BOMBERS_30S");
				Stuff.new_subtitle = true;
				audio.Play();
				timer_step = 3;
			} else if(audio.isPlaying == false && timer_step == 3){
				audio.clip = time_30;
				audio.Play();
				StartCoroutine("TakeaBreath");
				timer_step = 4;
			} else if(timer_ref.time_remaining <= 16 && timer_ref.time_remaining >= 15 && audio.isPlaying == false && time_15_said == false){
				audio.clip = time_15;
				subtitle.text = Language.Get("SUBTITLE_BOMBERS_15S");
				Stuff.new_subtitle = true;
				audio.Play();
				time_15_said = true;
			}
			// The 10- and 5-second lines do not wait for silence and cut off whatever is playing.
			if(timer_ref.time_remaining <= 11 && timer_ref.time_remaining >= 10 && time_10_said == false){
				audio.clip = time_10;
				subtitle.text = Language.Get("SUBTITLE_BOMBERS_10S");
				Stuff.new_subtitle = true;
				audio.Play();
				time_10_said = true;
			}
			if(timer_ref.time_remaining < 6 && countdown_played == false){
				audio.clip = time_5;
				subtitle.text = Language.Get("SUBTITLE_BOMBERS_5S");
				Stuff.new_subtitle = true;
				audio.Play();
				countdown_played = true;
			}
		}
		// Vehicle confirmations set random_choice to 0, so SayPraise skips them only when its
		// other conditions fail.
		if(Stuff.level_sniper_kills > current_sniper_kills && Stuff.mission_complete == false && Stuff.mission_failed == false && audio.isPlaying == false){
			current_sniper_kills = Stuff.level_sniper_kills;
			random_choice = 0;
			audio.clip = confirm_sniper;
			praise_subtitle = Language.Get("SUBTITLE_CONFIRM_SNIPER");
			StartCoroutine("SayPraise");
		}
		if(Stuff.level_aircraft_kills > current_aircraft_kills && Stuff.mission_complete == false && Stuff.mission_failed == false && audio.isPlaying == false){
			current_aircraft_kills = Stuff.level_aircraft_kills;
			random_choice = 0;
			audio.clip = confirm_aircraft;
			praise_subtitle = Language.Get("SUBTITLE_CONFIRM_AIRCRAFT");
			StartCoroutine("SayPraise");
		}
		if(Stuff.level_vehicle_kills > current_tank_kills && Stuff.mission_complete == false && Stuff.mission_failed == false && audio.isPlaying == false){
			current_tank_kills = Stuff.level_vehicle_kills;
			random_choice = 0;
			audio.clip = confirm_tank;
			praise_subtitle = Language.Get("SUBTITLE_CONFIRM_TANK");
			StartCoroutine("SayPraise");
		}
		// Each breach alert fires once, the first time points pass its threshold. Example with 100
		// win points: above 0, above 50, above 80. If several cross in one frame, each Play
		// replaces the last and the final one is heard.
		if(Stuff.mission_type == "DEFEND"){
			if(Stuff.current_enemy_points > 0 && defend_1st_alert_said == false){
				defend_1st_alert_said = true;
				audio.clip = defend_1st_alert;
				subtitle.text = Language.Get("SUBTITLE_DEFEND_BREACH");
				Stuff.new_subtitle = true;
				audio.Play();
			}
			if(Stuff.current_enemy_points > defend_points_half && defend_2nd_alert_said == false){
				defend_2nd_alert_said = true;
				audio.clip = defend_2nd_alert;
				subtitle.text = Language.Get("SUBTITLE_DEFEND_BREACH");
				Stuff.new_subtitle = true;
				audio.Play();
			}
			if(Stuff.current_enemy_points > defend_points_3quarter && defend_3rd_alert_said == false){
				defend_3rd_alert_said = true;
				audio.clip = defend_3rd_alert;
				subtitle.text = Language.Get("SUBTITLE_DEFEND_DEFENSESDOWN");
				Stuff.new_subtitle = true;
				audio.Play();
			}
		}
	}
	/// <summary>
	/// Plays two different wave intros 1.5 s apart. The second is drawn until it differs from the
	/// first.
	/// </summary>
	public IEnumerator WaveIntro(){
		yield return new WaitForSeconds(1);
		wave_select = Random.Range(0, 4);
		last_wave_select = wave_select;
		audio.clip = wave_intro[wave_select];
		if(audio.clip == wave_intro[0]){
			subtitle.text = Language.Get("SUBTITLE_EYESOPEN");
			Stuff.new_subtitle = true;
		} else if(audio.clip == wave_intro[1]){
			subtitle.text = Language.Get("SUBTITLE_LETSDOTHIS");
			Stuff.new_subtitle = true;
		} else if(audio.clip == wave_intro[2]){
			subtitle.text = Language.Get("SUBTITLE_LOCKLOAD");
			Stuff.new_subtitle = true;
		} else if(audio.clip == wave_intro[3]){
			subtitle.text = Language.Get("SUBTITLE_STAYSHARP");
			Stuff.new_subtitle = true;
		}
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		do{
			wave_select = Random.Range(0, 4);
		} while(wave_select == last_wave_select);
		audio.clip = wave_intro[wave_select];
		if(audio.clip == wave_intro[0]){
			subtitle.text = Language.Get("SUBTITLE_EYESOPEN");
			Stuff.new_subtitle = true;
		} else if(audio.clip == wave_intro[1]){
			subtitle.text = Language.Get("SUBTITLE_LETSDOTHIS");
			Stuff.new_subtitle = true;
		} else if(audio.clip == wave_intro[2]){
			subtitle.text = Language.Get("SUBTITLE_LOCKLOAD");
			Stuff.new_subtitle = true;
		} else if(audio.clip == wave_intro[3]){
			subtitle.text = Language.Get("SUBTITLE_STAYSHARP");
			Stuff.new_subtitle = true;
		}
		audio.Play();
	}
	/// <summary>
	/// Waits one second, then plays the contact line and sets its subtitle.
	/// </summary>
	public IEnumerator SayContact(){
		yield return new WaitForSeconds(1);
		audio.clip = alert_contact;
		subtitle.text = Language.Get("SUBTITLE_ALERT_CONTACT");
		Stuff.new_subtitle = true;
		audio.Play();
	}
	/// <summary>
	/// The clip and subtitle are chosen by the caller beforehand. After a one-second delay, every
	/// condition is checked again, and the praise is dropped rather than queued if any one fails;
	/// either way a headshot's hold on the infantry branch ends here.
	/// </summary>
	public IEnumerator SayPraise(){
		yield return new WaitForSeconds(1);
		// audio.clip is read now, not when the coroutine started, so a clip assigned elsewhere
		// during the wait is the one that plays. The 15-second limit here is stricter than the 12
		// used elsewhere.
		if(play_approach == false && random_choice == 0 && audio.isPlaying == false && Stuff.mission_complete == false && Stuff.mission_failed == false && Stuff.radio_busy == false && timer_ref.time_remaining > 15){
			audio.Play();
			subtitle.text = praise_subtitle;
			Stuff.new_subtitle = true;
		}
		was_headshot = false;
	}
	/// <summary>
	/// Ends any approach sequence: it frees the radio and resets the state so a new warning can
	/// start.
	/// </summary>
	public IEnumerator TakeaBreath(){
		yield return new WaitForSeconds(1.5f);
		Stuff.radio_busy = false;
		played_step = 0;
		play_approach = false;
		play_approach_mode = "intro";
	}
	public IEnumerator SayMissionFailed(){
		yield return new WaitForSeconds(0.5f);
		audio.clip = mission_failed;
		subtitle.text = Language.Get("SUBTITLE_FAILED");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = mission_failed_end[Random.Range(0, 4)];
		if(audio.clip == mission_failed_end[0]){
				subtitle.text = Language.Get("SUBTITLE_FAILED_GETBACK");
				Stuff.new_subtitle = true;
		} else if(audio.clip == mission_failed_end[1]){
				subtitle.text = Language.Get("SUBTITLE_FAILED_NEXTTIME");
				Stuff.new_subtitle = true;
		} else if(audio.clip == mission_failed_end[2]){
				subtitle.text = Language.Get("SUBTITLE_FAILED_WASNTDAY");
				Stuff.new_subtitle = true;
		} else if(audio.clip == mission_failed_end[3]){
				subtitle.text = Language.Get("SUBTITLE_FAILED_BUTTSKICKED");
				Stuff.new_subtitle = true;
		}
		audio.Play();
	}
	/// <summary>
	/// Intro lines follow fixed delays (1 s, then 1.5 s, then 1.1 s), not the end of each clip, so
	/// a clip longer than its gap is cut off by the next Play. The other mission intros below use
	/// the same timing.
	/// </summary>
	public IEnumerator ClearSniperIntro(){
		yield return new WaitForSeconds(1);
		audio.clip = objective_1st;
		subtitle.text = Language.Get("SUBTITLE_SOLDIERREMEMBER");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = objective_2nd;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.1f);
		audio.clip = objective_sniper;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE_SNIPER");
		Stuff.new_subtitle = true;
		audio.Play();
	}
	/// <summary>
	/// Same sequence as the sniper intro, ending on the tank objective.
	/// </summary>
	public IEnumerator ClearTankIntro(){
		yield return new WaitForSeconds(1);
		audio.clip = objective_1st;
		subtitle.text = Language.Get("SUBTITLE_SOLDIERREMEMBER");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = objective_2nd;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.1f);
		audio.clip = objective_tank;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE_TANKS");
		Stuff.new_subtitle = true;
		audio.Play();
	}
	/// <summary>
	/// Same sequence, ending on the aircraft objective.
	/// </summary>
	public IEnumerator ClearAircraftIntro(){
		yield return new WaitForSeconds(1);
		audio.clip = objective_1st;
		subtitle.text = Language.Get("SUBTITLE_SOLDIERREMEMBER");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = objective_2nd;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.1f);
		audio.clip = objective_aircraft;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE_AIRCRAFT");
		Stuff.new_subtitle = true;
		audio.Play();
	}
	/// <summary>
	/// Same sequence, ending on the boss objective.
	/// </summary>
	public IEnumerator BossIntro(){
		yield return new WaitForSeconds(1);
		audio.clip = objective_1st;
		subtitle.text = Language.Get("SUBTITLE_SOLDIERREMEMBER");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = objective_2nd;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.1f);
		audio.clip = objective_boss;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE_BOSS");
		Stuff.new_subtitle = true;
		audio.Play();
	}
	/// <summary>
	/// Same sequence, ending on the defend objective.
	/// </summary>
	public IEnumerator DefendIntro(){
		yield return new WaitForSeconds(1);
		audio.clip = objective_1st;
		subtitle.text = Language.Get("SUBTITLE_SOLDIERREMEMBER");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.5f);
		audio.clip = objective_2nd;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1.1f);
		audio.clip = objective_defend;
		subtitle.text = Language.Get("SUBTITLE_OBJECTIVE_DEFEND");
		Stuff.new_subtitle = true;
		audio.Play();
	}
	/// <summary>
	/// Runs the whole approach warning on fixed one-second gaps instead of Update's step machine.
	/// Setting played_step to 3 blocks Update's warning triggers until TakeaBreath resets it. Its
	/// random picks do not update the last-used indexes, so repeats are possible.
	/// </summary>
	public IEnumerator BossApproaching(){
		Stuff.radio_busy = true;
		selected_number_intro = Random.Range(0, 3);
		audio.clip = approaching_intro[selected_number_intro];
		subtitle.text = Language.Get("SUBTITLE_ALERT_WARNING");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1);
		audio.clip = approaching_content_boss;
		subtitle.text = Language.Get("SUBTITLE_APPROACH_BOSS");
		Stuff.new_subtitle = true;
		audio.Play();
		yield return new WaitForSeconds(1);
		selected_number_end = Random.Range(0, 3);
		audio.clip = approaching_end[selected_number_end];
		audio.Play();
		played_step = 3;
		Stuff.approach_type = "none";
		StartCoroutine("TakeaBreath");
	}
	/// <summary>
	/// One bomber intro line, a second after the level starts; the countdown itself is driven from
	/// Update.
	/// </summary>
	public IEnumerator TimeIntro(){
		yield return new WaitForSeconds(1);
		audio.clip = time_intro;
		subtitle.text = Language.Get("SUBTITLE_BOMBERS_INTRO");
		Stuff.new_subtitle = true;
		audio.Play();
	}
}
