/*
 * Switches a store button's behaviour on the name of the sprite it shows. Start has
 * FindButtonCategory check that name every 0.1 seconds and point the play-animation component at
 * the guns animation or the armor animation. A click runs OnClick, which writes navigation values
 * into static fields of Stuff and then calls Show_LevelUp_Item. That method uses the same sprite
 * name to pick one of seven category panels, records the category string in Stuff.current_button,
 * and sets that panel's local y, clip centre y and spring target y to fixed values for the item's
 * slot. Both methods switch on the same literal sprite names, so the two name lists must be kept
 * in agreement.
 */
using System;
using UnityEngine;

[Serializable]
public class current_button_store_LevelUp : MonoBehaviour {

	 /// <summary>
	 /// Its spriteName is the only input to both switches. The value "blank" makes
	 /// FindButtonCategory leave the animation target untouched, and it matches no case in
	 /// Show_LevelUp_Item.
	 /// </summary>
	 public UISprite itemsprite;
	 /// <summary>
	 /// store_guns and store_armor are the two values FindButtonCategory can put into
	 /// UIbutton_anim.target. This class never plays either animation itself.
	 /// </summary>
	 public Animation store_guns;
	 public Animation store_armor;
	 /// <summary>
	 /// Only its target field is written here, so whatever else it holds stays as configured in the
	 /// inspector.
	 /// </summary>
	 public UIButtonPlayAnimation_ZO UIbutton_anim;

	 /// <summary>
	 /// Each category has three references that Show_LevelUp_Item always changes together: the
	 /// Transform whose local y moves, the UIPanel whose clip centre y moves by the opposite
	 /// amount, and the SpringPanel whose target y is set equal to the Transform's new y. The six
	 /// groups below repeat this pattern for the other categories.
	 /// </summary>
	 public Transform smallguns_panel;
	 /// <summary>
	 /// The clip centre lives in this panel's local space, so it must be shifted whenever
	 /// smallguns_panel is moved, or the visible window would travel with the content.
	 /// </summary>
	 public UIPanel smallguns_panel_clipping;
	 /// <summary>
	 /// Its target must match the panel's new y. Otherwise an enabled spring would pull the panel
	 /// back toward the old target.
	 /// </summary>
	 public SpringPanel smallguns_panel_spring;

	 public Transform longguns_panel;
	 public UIPanel longguns_panel_clipping;
	 public SpringPanel longguns_panel_spring;

	 public Transform heavyguns_panel;
	 public UIPanel heavyguns_panel_clipping;
	 public SpringPanel heavyguns_panel_spring;

	 public Transform melee_panel;
	 public UIPanel melee_panel_clipping;
	 public SpringPanel melee_panel_spring;

	 public Transform armor_panel;
	 public UIPanel armor_panel_clipping;
	 public SpringPanel armor_panel_spring;

	 public Transform helmets_panel;
	 public UIPanel helmets_panel_clipping;
	 public SpringPanel helmets_panel_spring;

	 public Transform shoes_panel;
	 public UIPanel shoes_panel_clipping;
	 public SpringPanel shoes_panel_spring;
	 
	/// <summary>
	/// InvokeRepeating with a delay of 0 and a rate of 0.1 runs FindButtonCategory at once and then
	/// every tenth of a second. A sprite change therefore reaches the animation target within about
	/// 0.1 s. The method is looked up by its string name, so renaming FindButtonCategory stops the
	/// polling without any compile error.
	/// </summary>
	public virtual void Start(){
		InvokeRepeating("FindButtonCategory",0f,0.1f);
	}

		/// <summary>
		/// Sorts the current sprite into two groups. Any name in the case list below (six SG_,
		/// eight LG_, seven HG_ and mel1 to mel7, 28 in all) selects store_guns. Every other name
		/// falls to default and selects store_armor, including the arm, hel and sho names and any
		/// unknown string.
		/// </summary>
		public virtual void FindButtonCategory(){	
			// When the name is "blank" the switch is skipped entirely. The target then keeps
			// whatever the last non-blank name chose, or its inspector value if no other name has
			// been seen yet.
			if(itemsprite.spriteName != "blank"){
				// A C# string switch compares exact, case-sensitive text. A sprite name that
				// differs by one character lands in default here and in no case of
				// Show_LevelUp_Item.
				switch(itemsprite.spriteName){
				case "SG_B_atk9":
				case "SG_C_shortshot":
				case "SG_D_x30sabre":
				case "SG_E_mg809":
				case "SG_F_omega":
				case "SG_G_subrailgun":
				case "LG_A_rifle":
				case "LG_B_shotgun":
				case "LG_C_sniper":
				case "LG_D_burst":
				case "LG_E_mk57":
				case "LG_F_sniper50":
				case "LG_G_energy":
				case "LG_H_phoenix":
				case "HG_A_autoshotgun":
				case "HG_B_m10":
				case "HG_C_chain":
				case "HG_D_railsniper":
				case "HG_E_chain":
				case "HG_F_grenade":
				case "HG_G_rocket":
				case "mel1":
				case "mel2":
				case "mel3":
				case "mel4":
				case "mel5":
				case "mel6":
				case "mel7":
					// The poll reassigns the target every 0.1 s even when it is already
					// store_guns. This costs only a field write.
					UIbutton_anim.target = store_guns;
					break;
				// Armor-type items reach store_armor through this branch rather than by being
				// listed. A new weapon sprite name must therefore be added to the case list above,
				// or it will be sent to store_armor here.
				default:
					UIbutton_anim.target = store_armor;
					break;
			}	
		}
	}


    /// <summary>
    /// NGUI sends OnClick to components on the clicked object. The three Stuff writes happen on
    /// every click, even when Show_LevelUp_Item finds no matching case and moves nothing.
    /// </summary>
    public virtual void OnClick(){
				// Stuff is addressed by its type name, so these are static fields shared by every
				// instance of this component. The most recent click from any instance decides
				// their values.
				Stuff.switched_button = true;
				// This class only writes these two values: the fixed string "Panel_levelup" and
				// false. Nothing here reads them back.
				Stuff.store_back_button = "Panel_levelup";
				Stuff.back_button_set = false; 
				// Show_LevelUp_Item reads none of the values just set. Its only write to Stuff is
				// current_button, and only for a matched sprite name.
				Show_LevelUp_Item();
     }

	/// <summary>
	/// Each case sets Stuff.current_button to its category string and then places that category's
	/// panel for slot n, counted from 0 in case order within the category. The panel y is -12.5 +
	/// 160n, the clip centre y is -60 - 160n, and the spring target y equals the panel y. For
	/// example, arm3 is n = 2, which gives 307.5 and -380. In every case panel y plus clip y equals
	/// -72.5, so the clipped window stays put on screen while the content shifts. Unmatched names
	/// change nothing.
	/// </summary>
	public virtual void Show_LevelUp_Item(){
		switch(itemsprite.spriteName){
			// SG_B_atk9 is the first small-gun case, so n = 0. The panel sits at its base y of
			// -12.5 and the clip centre at -60.
			case "SG_B_atk9":
				Stuff.current_button = "buttontop_smallguns";
			
			//////Top Panels//////////
					//Panel
				float x = -12.5f;
					// Each case section declares its own names (x, v, top_inclip here; y1, v1,
					// top_inclip1 in the next). All sections of one C# switch share a single
					// scope, and reusing a local name across them is a compile error.
					Vector3 v = smallguns_panel.localPosition;
					v.y = x;
					// localPosition hands back a copy of the Vector3, so the new y takes effect
					// only when the whole vector is assigned back here. x and z keep their current
					// values.
					smallguns_panel.localPosition = v;
					//Clipping
				int top_inclip = -60;
					// clipRange is copied, edited and written back the same way. In NGUI its x and
					// y are the clip centre and z and w its width and height, so only the vertical
					// centre changes.
					Vector4 top_cliprange = smallguns_panel_clipping.clipRange;
					top_cliprange.y = top_inclip;
					// The spring target is set right after this, to the same -12.5 as the panel,
					// so an enabled SpringPanel has no reason to move the panel away from it.
					smallguns_panel_clipping.clipRange = top_cliprange;
					//Springs
					smallguns_panel_spring.target.y = -12.5f;
			break;
			// SG_C_shortshot is slot n = 1. The panel goes to -12.5 + 160 = 147.5 and the clip
			// centre to -60 - 160 = -220.
			case "SG_C_shortshot":
				Stuff.current_button = "buttontop_smallguns";
			//////Top Panels//////////
					//Panel
				float y1 = 147.5f;
					Vector3 v1 = smallguns_panel.localPosition;
					v1.y = y1;
					smallguns_panel.localPosition = v1;
					//Clipping
				int top_inclip1 = -220;
					// top_inclip1 is declared as an int, but -220 converts exactly to the float y
					// component of the Vector4.
					Vector4 top_cliprange1 = smallguns_panel_clipping.clipRange;
					top_cliprange1.y = top_inclip1;
					smallguns_panel_clipping.clipRange = top_cliprange1;
					//Springs
					smallguns_panel_spring.target.y = 147.5f;
			break;
			// n = 2 gives 307.5 for the panel and -380 for the clip centre; the sum is still
			// -72.5.
			case "SG_D_x30sabre":
				Stuff.current_button = "buttontop_smallguns";
			//////Top Panels//////////
					//Panel
				float y2 = 307.5f;
					Vector3 v2 = smallguns_panel.localPosition;
					v2.y = y2;
					smallguns_panel.localPosition = v2;
					//Clipping
				int top_inclip2 = -380;
					Vector4 top_cliprange2 = smallguns_panel_clipping.clipRange;
					top_cliprange2.y = top_inclip2;
					smallguns_panel_clipping.clipRange = top_cliprange2;
					//Springs
					smallguns_panel_spring.target.y = 307.5f;
			break;
			// Slots step by 160 units, so n = 3 gives 467.5 and -540.
			case "SG_E_mg809":
				Stuff.current_button = "buttontop_smallguns";
			//////Top Panels//////////
					//Panel
				float y3 = 467.5f;
					Vector3 v3 = smallguns_panel.localPosition;
					v3.y = y3;
					smallguns_panel.localPosition = v3;
					//Clipping
				int top_inclip3 = -540;
					Vector4 top_cliprange3 = smallguns_panel_clipping.clipRange;
					top_cliprange3.y = top_inclip3;
					smallguns_panel_clipping.clipRange = top_cliprange3;
					//Springs
					smallguns_panel_spring.target.y = 467.5f;
			break;
			case "SG_F_omega":
				Stuff.current_button = "buttontop_smallguns";
			//////Top Panels//////////
					//Panel
				float y4 = 627.5f;
					Vector3 v4 = smallguns_panel.localPosition;
					v4.y = y4;
					smallguns_panel.localPosition = v4;
					//Clipping
				int top_inclip4 = -700;
					Vector4 top_cliprange4 = smallguns_panel_clipping.clipRange;
					top_cliprange4.y = top_inclip4;
					smallguns_panel_clipping.clipRange = top_cliprange4;
					//Springs
					smallguns_panel_spring.target.y = 627.5f;
			break;
			// SG_G_subrailgun is the sixth and last small-gun case, n = 5: 787.5 and -860. This
			// method never moves the small-guns panel further than that.
			case "SG_G_subrailgun":
				Stuff.current_button = "buttontop_smallguns";
			//////Top Panels//////////
					//Panel
				float y5 = 787.5f;
					Vector3 v5 = smallguns_panel.localPosition;
					v5.y = y5;
					smallguns_panel.localPosition = v5;
					//Clipping
				int top_inclip5 = -860;
					Vector4 top_cliprange5 = smallguns_panel_clipping.clipRange;
					top_cliprange5.y = top_inclip5;
					smallguns_panel_clipping.clipRange = top_cliprange5;
					//Springs
					smallguns_panel_spring.target.y = 787.5f;
			break;
			// Long guns restart at n = 0 because each category owns its own panel. LG_A_rifle
			// therefore uses the same -12.5 and -60 as SG_B_atk9, but on longguns_panel, and it
			// changes Stuff.current_button to the long-guns string.
			case "LG_A_rifle":
				Stuff.current_button = "buttontop_longguns";
			//////Top Panels//////////
					//Panel
				float y6 = -12.5f;
					Vector3 v6 = longguns_panel.localPosition;
					v6.y = y6;
					longguns_panel.localPosition = v6;
					//Clipping
				int top_inclip6 = -60;
					Vector4 top_cliprange6 = longguns_panel_clipping.clipRange;
					top_cliprange6.y = top_inclip6;
					longguns_panel_clipping.clipRange = top_cliprange6;
					//Springs
					longguns_panel_spring.target.y = -12.5f;
			break;
			case "LG_B_shotgun":
				Stuff.current_button = "buttontop_longguns";
			//////Top Panels//////////
					//Panel
				float y7 = 147.5f;
					Vector3 v7 = longguns_panel.localPosition;
					v7.y = y7;
					longguns_panel.localPosition = v7;
					//Clipping
				int top_inclip7 = -220;
					Vector4 top_cliprange7 = longguns_panel_clipping.clipRange;
					top_cliprange7.y = top_inclip7;
					longguns_panel_clipping.clipRange = top_cliprange7;
					//Springs
					longguns_panel_spring.target.y = 147.5f;
			break;
			case "LG_C_sniper":
				Stuff.current_button = "buttontop_longguns";
			//////Top Panels//////////
					//Panel
				float y8 = 307.5f;
					Vector3 v8 = longguns_panel.localPosition;
					v8.y = y8;
					longguns_panel.localPosition = v8;
					//Clipping
				int top_inclip8 = -380;
					Vector4 top_cliprange8 = longguns_panel_clipping.clipRange;
					top_cliprange8.y = top_inclip8;
					longguns_panel_clipping.clipRange = top_cliprange8;
					//Springs
					longguns_panel_spring.target.y = 307.5f;
			break;
			// LG_D_burst is n = 3: -12.5 + 480 = 467.5 and -60 - 480 = -540.
			case "LG_D_burst":
				Stuff.current_button = "buttontop_longguns";
			//////Top Panels//////////
					//Panel
				float y9 = 467.5f;
					Vector3 v9 = longguns_panel.localPosition;
					v9.y = y9;
					longguns_panel.localPosition = v9;
					//Clipping
				int top_inclip9 = -540;
					Vector4 top_cliprange9 = longguns_panel_clipping.clipRange;
					top_cliprange9.y = top_inclip9;
					longguns_panel_clipping.clipRange = top_cliprange9;
					//Springs
					longguns_panel_spring.target.y = 467.5f;
			break;
			case "LG_E_mk57":
				Stuff.current_button = "buttontop_longguns";
			//////Top Panels//////////
					//Panel
				float y10 = 627.5f;
					Vector3 v10 = longguns_panel.localPosition;
					v10.y = y10;
					longguns_panel.localPosition = v10;
					//Clipping
				int top_inclip10 = -700;
					Vector4 top_cliprange10 = longguns_panel_clipping.clipRange;
					top_cliprange10.y = top_inclip10;
					longguns_panel_clipping.clipRange = top_cliprange10;
					//Springs
					longguns_panel_spring.target.y = 627.5f;
			break;
			// n = 6 for LG_F_sniper50 gives 787.5 and -860, the same values the last small-gun
			// case uses on its own panel.
			case "LG_F_sniper50":
				Stuff.current_button = "buttontop_longguns";
			//////Top Panels//////////
					//Panel
				float y11 = 787.5f;
					Vector3 v11 = longguns_panel.localPosition;
					v11.y = y11;
					longguns_panel.localPosition = v11;
					//Clipping
				int top_inclip11 = -860;
					Vector4 top_cliprange11 = longguns_panel_clipping.clipRange;
					top_cliprange11.y = top_inclip11;
					longguns_panel_clipping.clipRange = top_cliprange11;
					//Springs
					longguns_panel_spring.target.y = 787.5f;
			break;
			case "LG_G_energy":
				Stuff.current_button = "buttontop_longguns";
			//////Top Panels//////////
					//Panel
				float y12 = 947.5f;
					Vector3 v12 = longguns_panel.localPosition;
					v12.y = y12;
					longguns_panel.localPosition = v12;
					//Clipping
				int top_inclip12 = -1020;
					Vector4 top_cliprange12 = longguns_panel_clipping.clipRange;
					top_cliprange12.y = top_inclip12;
					longguns_panel_clipping.clipRange = top_cliprange12;
					//Springs
					longguns_panel_spring.target.y = 947.5f;
			break;
			// LG_H_phoenix, the eighth long-gun case, is n = 7: -12.5 + 1120 = 1107.5 and -60 -
			// 1120 = -1180. It is the largest long-gun offset.
			case "LG_H_phoenix":
				Stuff.current_button = "buttontop_longguns";
			//////Top Panels//////////
					//Panel
				float y13 = 1107.5f;
					Vector3 v13 = longguns_panel.localPosition;
					v13.y = y13;
					longguns_panel.localPosition = v13;
					//Clipping
				int top_inclip13 = -1180;
					Vector4 top_cliprange13 = longguns_panel_clipping.clipRange;
					top_cliprange13.y = top_inclip13;
					longguns_panel_clipping.clipRange = top_cliprange13;
					//Springs
					longguns_panel_spring.target.y = 1107.5f;
			break;
			// Heavy guns start again at n = 0 on heavyguns_panel with its own clip and spring.
			case "HG_A_autoshotgun":
				Stuff.current_button = "buttontop_heavyguns";
			//////Top Panels//////////
					//Panel
				float y14 = -12.5f;
					Vector3 v14 = heavyguns_panel.localPosition;
					v14.y = y14;
					heavyguns_panel.localPosition = v14;
					//Clipping
				int top_inclip14 = -60;
					Vector4 top_cliprange14 = heavyguns_panel_clipping.clipRange;
					top_cliprange14.y = top_inclip14;
					heavyguns_panel_clipping.clipRange = top_cliprange14;
					//Springs	
					heavyguns_panel_spring.target.y = -12.5f;
			break;
			case "HG_B_m10":
				Stuff.current_button = "buttontop_heavyguns";
			//////Top Panels//////////
					//Panel
				float y15 = 147.5f;
					Vector3 v15 = heavyguns_panel.localPosition;
					v15.y = y15;
					heavyguns_panel.localPosition = v15;
					//Clipping
				int top_inclip15 = -220;
					Vector4 top_cliprange15 = heavyguns_panel_clipping.clipRange;
					top_cliprange15.y = top_inclip15;
					heavyguns_panel_clipping.clipRange = top_cliprange15;
					//Springs
					heavyguns_panel_spring.target.y = 147.5f;
			break;
			case "HG_C_chain":
				Stuff.current_button = "buttontop_heavyguns";
			//////Top Panels//////////
					//Panel
				float y16 = 307.5f;
					Vector3 v16 = heavyguns_panel.localPosition;
					v16.y = y16;
					heavyguns_panel.localPosition = v16;
					//Clipping
				int top_inclip16 = -380;
					Vector4 top_cliprange16 = heavyguns_panel_clipping.clipRange;
					top_cliprange16.y = top_inclip16;
					heavyguns_panel_clipping.clipRange = top_cliprange16;
					//Springs
					heavyguns_panel_spring.target.y = 307.5f;
			break;
			// HG_D_railsniper is n = 3, so 467.5 and -540. HG_C_chain and HG_E_chain are separate
			// names with separate slots, 2 and 4.
			case "HG_D_railsniper":
				Stuff.current_button = "buttontop_heavyguns";
			//////Top Panels//////////
					//Panel
				float y17 = 467.5f;
					Vector3 v17 = heavyguns_panel.localPosition;
					v17.y = y17;
					heavyguns_panel.localPosition = v17;
					//Clipping
				int top_inclip17 = -540;
					Vector4 top_cliprange17 = heavyguns_panel_clipping.clipRange;
					top_cliprange17.y = top_inclip17;
					heavyguns_panel_clipping.clipRange = top_cliprange17;
					//Springs
					heavyguns_panel_spring.target.y = 467.5f;
			break;
			case "HG_E_chain":
				Stuff.current_button = "buttontop_heavyguns";
			//////Top Panels//////////
					//Panel
				float y18 = 627.5f;
					Vector3 v18 = heavyguns_panel.localPosition;
					v18.y = y18;
					heavyguns_panel.localPosition = v18;
					//Clipping
				int top_inclip18 = -700;
					Vector4 top_cliprange18 = heavyguns_panel_clipping.clipRange;
					top_cliprange18.y = top_inclip18;
					heavyguns_panel_clipping.clipRange = top_cliprange18;
					//Springs
					heavyguns_panel_spring.target.y = 627.5f;
			break;
			case "HG_F_grenade":
				Stuff.current_button = "buttontop_heavyguns";
			//////Top Panels//////////
					//Panel
				float y19 = 787.5f;
					Vector3 v19 = heavyguns_panel.localPosition;
					v19.y = y19;
					heavyguns_panel.localPosition = v19;
					//Clipping
				int top_inclip19 = -860;
					Vector4 top_cliprange19 = heavyguns_panel_clipping.clipRange;
					top_cliprange19.y = top_inclip19;
					heavyguns_panel_clipping.clipRange = top_cliprange19;
					//Springs
					heavyguns_panel_spring.target.y = 787.5f;
			break;
			// HG_G_rocket, the seventh heavy-gun case, is n = 6: 947.5 and -1020.
			case "HG_G_rocket":
				Stuff.current_button = "buttontop_heavyguns";
				//////Top Panels//////////
					//Panel
				float y20 = 947.5f;
					Vector3 v20 = heavyguns_panel.localPosition;
					v20.y = y20;
					heavyguns_panel.localPosition = v20;
					//Clipping
				int top_inclip20 = -1020;
					Vector4 top_cliprange20 = heavyguns_panel_clipping.clipRange;
					top_cliprange20.y = top_inclip20;
					heavyguns_panel_clipping.clipRange = top_cliprange20;
					//Springs
					heavyguns_panel_spring.target.y = 947.5f;
			break;
			// Melee names map straight onto slots, with melN at n = N - 1. mel1 therefore uses
			// -12.5 and -60, and mel4 uses 467.5 and -540.
			case "mel1":
				Stuff.current_button = "buttontop_melee";
			//////Top Panels//////////
					//Panel
				float y21 = -12.5f;
					Vector3 v21 = melee_panel.localPosition;
					v21.y = y21;
					melee_panel.localPosition = v21;
					//Clipping
				int top_inclip21 = -60;
					Vector4 top_cliprange21 = melee_panel_clipping.clipRange;
					top_cliprange21.y = top_inclip21;
					melee_panel_clipping.clipRange = top_cliprange21;
					//Springs
					melee_panel_spring.target.y = -12.5f;
			break;
			case "mel2":
				Stuff.current_button = "buttontop_melee";
			//////Top Panels//////////
					//Panel
				float y22 = 147.5f;
					Vector3 v22 = melee_panel.localPosition;
					v22.y = y22;
					melee_panel.localPosition = v22;
					//Clipping
				int top_inclip22 = -220;
					Vector4 top_cliprange22 = melee_panel_clipping.clipRange;
					top_cliprange22.y = top_inclip22;
					melee_panel_clipping.clipRange = top_cliprange22;
					//Springs
					melee_panel_spring.target.y = 147.5f;
			break;
			case "mel3":
				Stuff.current_button = "buttontop_melee";
			//////Top Panels//////////
					//Panel
				float y23 = 307.5f;
					Vector3 v23 = melee_panel.localPosition;
					v23.y = y23;
					melee_panel.localPosition = v23;
					//Clipping
				int top_inclip23 = -380;
					Vector4 top_cliprange23 = melee_panel_clipping.clipRange;
					top_cliprange23.y = top_inclip23;
					melee_panel_clipping.clipRange = top_cliprange23;
					//Springs
					melee_panel_spring.target.y = 307.5f;
			break;
			case "mel4":
				Stuff.current_button = "buttontop_melee";
			//////Top Panels//////////
					//Panel
				float y24 = 467.5f;
					Vector3 v24 = melee_panel.localPosition;
					v24.y = y24;
					melee_panel.localPosition = v24;
					//Clipping
				int top_inclip24 = -540;
					Vector4 top_cliprange24 = melee_panel_clipping.clipRange;
					top_cliprange24.y = top_inclip24;
					melee_panel_clipping.clipRange = top_cliprange24;
					//Springs
					melee_panel_spring.target.y = 467.5f;
			break;
			case "mel5":
				Stuff.current_button = "buttontop_melee";
			//////Top Panels//////////
					//Panel
				float y25 = 627.5f;
					Vector3 v25 = melee_panel.localPosition;
					v25.y = y25;
					melee_panel.localPosition = v25;
					//Clipping
				int top_inclip25 = -700;
					Vector4 top_cliprange25 = melee_panel_clipping.clipRange;
					top_cliprange25.y = top_inclip25;
					melee_panel_clipping.clipRange = top_cliprange25;
					//Springs
					melee_panel_spring.target.y = 627.5f;
			break;
			case "mel6":
				Stuff.current_button = "buttontop_melee";
			//////Top Panels//////////
					//Panel
				float y26 = 787.5f;
					Vector3 v26 = melee_panel.localPosition;
					v26.y = y26;
					melee_panel.localPosition = v26;
					//Clipping
				int top_inclip26 = -860;
					Vector4 top_cliprange26 = melee_panel_clipping.clipRange;
					top_cliprange26.y = top_inclip26;
					melee_panel_clipping.clipRange = top_cliprange26;
					//Springs
					melee_panel_spring.target.y = 787.5f;
			break;
			// mel7 is n = 6: 947.5 and -1020, the last melee slot.
			case "mel7":
				Stuff.current_button = "buttontop_melee";
			//////Top Panels//////////
					//Panel
				float y27 = 947.5f;
					Vector3 v27 = melee_panel.localPosition;
					v27.y = y27;
					melee_panel.localPosition = v27;
					//Clipping
				int top_inclip27 = -1020;
					Vector4 top_cliprange27 = melee_panel_clipping.clipRange;
					top_cliprange27.y = top_inclip27;
					melee_panel_clipping.clipRange = top_cliprange27;
					//Springs
					melee_panel_spring.target.y = 947.5f;
			break;
			// arm1 to arm11 follow the same rule with n = N - 1, on armor_panel.
			// FindButtonCategory does not list arm names; it sends them to store_armor through its
			// default branch.
			case "arm1":
				Stuff.current_button = "buttontop_armor";
			//////Top Panels//////////
					//Panel
				float y28 = -12.5f;
					Vector3 v28 = armor_panel.localPosition;
					v28.y = y28;
					armor_panel.localPosition = v28;
					//Clipping
				int top_inclip28 = -60;
					Vector4 top_cliprange28 = armor_panel_clipping.clipRange;
					top_cliprange28.y = top_inclip28;
					armor_panel_clipping.clipRange = top_cliprange28;
					//Springs
					armor_panel_spring.target.y = -12.5f;
			break;
			case "arm2":
				Stuff.current_button = "buttontop_armor";
			//////Top Panels//////////
					//Panel
				float y29 = 147.5f;
					Vector3 v29 = armor_panel.localPosition;
					v29.y = y29;
					armor_panel.localPosition = v29;
					//Clipping
				int top_inclip29 = -220;
					Vector4 top_cliprange29 = armor_panel_clipping.clipRange;
					top_cliprange29.y = top_inclip29;
					armor_panel_clipping.clipRange = top_cliprange29;
					//Springs
					armor_panel_spring.target.y = 147.5f;
			break;
			case "arm3":
				Stuff.current_button = "buttontop_armor";
			//////Top Panels//////////
					//Panel
				float y30 = 307.5f;
					Vector3 v30 = armor_panel.localPosition;
					v30.y = y30;
					armor_panel.localPosition = v30;
					//Clipping
				int top_inclip30 = -380;
					Vector4 top_cliprange30 = armor_panel_clipping.clipRange;
					top_cliprange30.y = top_inclip30;
					armor_panel_clipping.clipRange = top_cliprange30;
					//Springs
					armor_panel_spring.target.y = 307.5f;
			break;
			case "arm4":
				Stuff.current_button = "buttontop_armor";
			//////Top Panels//////////
					//Panel
				float y31 = 467.5f;
					Vector3 v31 = armor_panel.localPosition;
					v31.y = y31;
					armor_panel.localPosition = v31;
					//Clipping
				int top_inclip31 = -540;
					Vector4 top_cliprange31 = armor_panel_clipping.clipRange;
					top_cliprange31.y = top_inclip31;
					armor_panel_clipping.clipRange = top_cliprange31;
					//Springs
					armor_panel_spring.target.y = 467.5f;
			break;
			case "arm5":
				Stuff.current_button = "buttontop_armor";
			//////Top Panels//////////
					//Panel
				float y32 = 627.5f;
					Vector3 v32 = armor_panel.localPosition;
					v32.y = y32;
					armor_panel.localPosition = v32;
					//Clipping
				int top_inclip32 = -700;
					Vector4 top_cliprange32 = armor_panel_clipping.clipRange;
					top_cliprange32.y = top_inclip32;
					armor_panel_clipping.clipRange = top_cliprange32;
					//Springs
					armor_panel_spring.target.y = 627.5f;
			break;
			case "arm6":
				Stuff.current_button = "buttontop_armor";
			//////Top Panels//////////
					//Panel
				float y33 = 787.5f;
					Vector3 v33 = armor_panel.localPosition;
					v33.y = y33;
					armor_panel.localPosition = v33;
					//Clipping
				int top_inclip33 = -860;
					Vector4 top_cliprange33 = armor_panel_clipping.clipRange;
					top_cliprange33.y = top_inclip33;
					armor_panel_clipping.clipRange = top_cliprange33;
					//Springs
					armor_panel_spring.target.y = 787.5f;
			break;
			// arm7 is n = 6: -12.5 + 960 = 947.5 and -60 - 960 = -1020.
			case "arm7":
				Stuff.current_button = "buttontop_armor";
			//////Top Panels//////////
					//Panel
				float y34 = 947.5f;
					Vector3 v34 = armor_panel.localPosition;
					v34.y = y34;
					armor_panel.localPosition = v34;
					//Clipping
				int top_inclip34 = -1020;
					Vector4 top_cliprange34 = armor_panel_clipping.clipRange;
					top_cliprange34.y = top_inclip34;
					armor_panel_clipping.clipRange = top_cliprange34;
					//Springs
					armor_panel_spring.target.y = 947.5f;
			break;
			case "arm8":
				Stuff.current_button = "buttontop_armor";
			//////Top Panels//////////
					//Panel
				float y35 = 1107.5f;
					Vector3 v35 = armor_panel.localPosition;
					v35.y = y35;
					armor_panel.localPosition = v35;
					//Clipping
				int top_inclip35 = -1180;
					Vector4 top_cliprange35 = armor_panel_clipping.clipRange;
					top_cliprange35.y = top_inclip35;
					armor_panel_clipping.clipRange = top_cliprange35;
					//Springs
					armor_panel_spring.target.y = 1107.5f;
			break;
			case "arm9":
				Stuff.current_button = "buttontop_armor";
			//////Top Panels//////////
					//Panel
				float y36 = 1267.5f;
					Vector3 v36 = armor_panel.localPosition;
					v36.y = y36;
					armor_panel.localPosition = v36;
					//Clipping
				int top_inclip36 = -1340;
					Vector4 top_cliprange36 = armor_panel_clipping.clipRange;
					top_cliprange36.y = top_inclip36;
					armor_panel_clipping.clipRange = top_cliprange36;
					//Springs
					armor_panel_spring.target.y = 1267.5f;
			break;
			case "arm10":
				Stuff.current_button = "buttontop_armor";
			//////Top Panels//////////
					//Panel
				float y37 = 1427.5f;
					Vector3 v37 = armor_panel.localPosition;
					v37.y = y37;
					armor_panel.localPosition = v37;
					//Clipping
				int top_inclip37 = -1500;
					Vector4 top_cliprange37 = armor_panel_clipping.clipRange;
					top_cliprange37.y = top_inclip37;
					armor_panel_clipping.clipRange = top_cliprange37;
					//Springs
					armor_panel_spring.target.y = 1427.5f;
			break;
			// arm11 is n = 10, the largest slot in this method: -12.5 + 1600 = 1587.5 and -60 -
			// 1600 = -1660.
			case "arm11":
				Stuff.current_button = "buttontop_armor";
			//////Top Panels//////////
					//Panel
				float y38 = 1587.5f;
					Vector3 v38 = armor_panel.localPosition;
					v38.y = y38;
					armor_panel.localPosition = v38;
					//Clipping
				int top_inclip38 = -1660;
					Vector4 top_cliprange38 = armor_panel_clipping.clipRange;
					top_cliprange38.y = top_inclip38;
					armor_panel_clipping.clipRange = top_cliprange38;
					//Springs
					armor_panel_spring.target.y = 1587.5f;
			break;
			// hel1 to hel11 use exactly the armor offsets. They write to helmets_panel and its
			// clip and spring, and set the helmets category string.
			case "hel1":
				Stuff.current_button = "buttontop_helmets";
			//////Top Panels//////////
					//Panel
				float y39 = -12.5f;
					Vector3 v39 = helmets_panel.localPosition;
					v39.y = y39;
					helmets_panel.localPosition = v39;
					//Clipping
				int top_inclip39 = -60;
					Vector4 top_cliprange39 = helmets_panel_clipping.clipRange;
					top_cliprange39.y = top_inclip39;
					helmets_panel_clipping.clipRange = top_cliprange39;
					//Springs
					helmets_panel_spring.target.y = -12.5f;
			break;
			case "hel2":
				Stuff.current_button = "buttontop_helmets";
			//////Top Panels//////////
					//Panel
				float y40 = 147.5f;
					Vector3 v40 = helmets_panel.localPosition;
					v40.y = y40;
					helmets_panel.localPosition = v40;
					//Clipping
				int top_inclip40 = -220;
					Vector4 top_cliprange40 = helmets_panel_clipping.clipRange;
					top_cliprange40.y = top_inclip40;
					helmets_panel_clipping.clipRange = top_cliprange40;
					//Springs
					helmets_panel_spring.target.y = 147.5f;
			break;
			case "hel3":
				Stuff.current_button = "buttontop_helmets";
			//////Top Panels//////////
					//Panel
				float y41 = 307.5f;
					Vector3 v41 = helmets_panel.localPosition;
					v41.y = y41;
					helmets_panel.localPosition = v41;
					//Clipping
				int top_inclip41 = -380;
					Vector4 top_cliprange41 = helmets_panel_clipping.clipRange;
					top_cliprange41.y = top_inclip41;
					helmets_panel_clipping.clipRange = top_cliprange41;
					//Springs
					helmets_panel_spring.target.y = 307.5f;
			break;
			case "hel4":
				Stuff.current_button = "buttontop_helmets";
			//////Top Panels//////////
					//Panel
				float y42 = 467.5f;
					Vector3 v42 = helmets_panel.localPosition;
					v42.y = y42;
					helmets_panel.localPosition = v42;
					//Clipping
				int top_inclip42 = -540;
					Vector4 top_cliprange42 = helmets_panel_clipping.clipRange;
					top_cliprange42.y = top_inclip42;
					helmets_panel_clipping.clipRange = top_cliprange42;
					//Springs
					helmets_panel_spring.target.y = 467.5f;
			break;
			// hel5 is n = 4: 627.5 and -700.
			case "hel5":
				Stuff.current_button = "buttontop_helmets";
			//////Top Panels//////////
					//Panel
				float y43 = 627.5f;
					Vector3 v43 = helmets_panel.localPosition;
					v43.y = y43;
					helmets_panel.localPosition = v43;
					//Clipping
				int top_inclip43 = -700;
					Vector4 top_cliprange43 = helmets_panel_clipping.clipRange;
					top_cliprange43.y = top_inclip43;
					helmets_panel_clipping.clipRange = top_cliprange43;
					//Springs
					helmets_panel_spring.target.y = 627.5f;
			break;
			case "hel6":
				Stuff.current_button = "buttontop_helmets";
			//////Top Panels//////////
					//Panel
				float y44 = 787.5f;
					Vector3 v44 = helmets_panel.localPosition;
					v44.y = y44;
					helmets_panel.localPosition = v44;
					//Clipping
				int top_inclip44 = -860;
					Vector4 top_cliprange44 = helmets_panel_clipping.clipRange;
					top_cliprange44.y = top_inclip44;
					helmets_panel_clipping.clipRange = top_cliprange44;
					//Springs
					helmets_panel_spring.target.y = 787.5f;
			break;
			case "hel7":
				Stuff.current_button = "buttontop_helmets";
			//////Top Panels//////////
					//Panel
				float y45 = 947.5f;
					Vector3 v45 = helmets_panel.localPosition;
					v45.y = y45;
					helmets_panel.localPosition = v45;
					//Clipping
				int top_inclip45 = -1020;
					Vector4 top_cliprange45 = helmets_panel_clipping.clipRange;
					top_cliprange45.y = top_inclip45;
					helmets_panel_clipping.clipRange = top_cliprange45;
					//Springs
					helmets_panel_spring.target.y = 947.5f;
			break;
			case "hel8":
				Stuff.current_button = "buttontop_helmets";
			//////Top Panels//////////
					//Panel
				float y46 = 1107.5f;
					Vector3 v46 = helmets_panel.localPosition;
					v46.y = y46;
					helmets_panel.localPosition = v46;
					//Clipping
				int top_inclip46 = -1180;
					Vector4 top_cliprange46 = helmets_panel_clipping.clipRange;
					top_cliprange46.y = top_inclip46;
					helmets_panel_clipping.clipRange = top_cliprange46;
					//Springs
					helmets_panel_spring.target.y = 1107.5f;
			break;
			case "hel9":
				Stuff.current_button = "buttontop_helmets";
			//////Top Panels//////////
					//Panel
				float y47 = 1267.5f;
					Vector3 v47 = helmets_panel.localPosition;
					v47.y = y47;
					helmets_panel.localPosition = v47;
					//Clipping
				int top_inclip47 = -1340;
					Vector4 top_cliprange47 = helmets_panel_clipping.clipRange;
					top_cliprange47.y = top_inclip47;
					helmets_panel_clipping.clipRange = top_cliprange47;
					//Springs
					helmets_panel_spring.target.y = 1267.5f;
			break;
			case "hel10":
				Stuff.current_button = "buttontop_helmets";
			//////Top Panels//////////
					//Panel
				float y48 = 1427.5f;
					Vector3 v48 = helmets_panel.localPosition;
					v48.y = y48;
					helmets_panel.localPosition = v48;
					//Clipping
				int top_inclip48 = -1500;
					Vector4 top_cliprange48 = helmets_panel_clipping.clipRange;
					top_cliprange48.y = top_inclip48;
					helmets_panel_clipping.clipRange = top_cliprange48;
					//Springs
					helmets_panel_spring.target.y = 1427.5f;
			break;
			// hel11 is n = 10, giving 1587.5 and -1660 on the helmets panel.
			case "hel11":
				Stuff.current_button = "buttontop_helmets";
			//////Top Panels//////////
					//Panel
				float y49 = 1587.5f;
					Vector3 v49 = helmets_panel.localPosition;
					v49.y = y49;
					helmets_panel.localPosition = v49;
					//Clipping
				int top_inclip49 = -1660;
					Vector4 top_cliprange49 = helmets_panel_clipping.clipRange;
					top_cliprange49.y = top_inclip49;
					helmets_panel_clipping.clipRange = top_cliprange49;
					//Springs
					helmets_panel_spring.target.y = 1587.5f;
			break;
			// sho1 to sho11 repeat the same eleven offsets on shoes_panel, starting again at -12.5
			// and -60.
			case "sho1":
				Stuff.current_button = "buttontop_shoes";
			//////Top Panels//////////
					//Panel
				float y50 = -12.5f;
					Vector3 v50 = shoes_panel.localPosition;
					v50.y = y50;
					shoes_panel.localPosition = v50;
					//Clipping
				int top_inclip50 = -60;
					Vector4 top_cliprange50 = shoes_panel_clipping.clipRange;
					top_cliprange50.y = top_inclip50;
					shoes_panel_clipping.clipRange = top_cliprange50;
					//Springs
					shoes_panel_spring.target.y = -12.5f;
			break;
			case "sho2":
				Stuff.current_button = "buttontop_shoes";
			//////Top Panels//////////
					//Panel
				float y51 = 147.5f;
					Vector3 v51 = shoes_panel.localPosition;
					v51.y = y51;
					shoes_panel.localPosition = v51;
					//Clipping
				int top_inclip51 = -220;
					Vector4 top_cliprange51 = shoes_panel_clipping.clipRange;
					top_cliprange51.y = top_inclip51;
					shoes_panel_clipping.clipRange = top_cliprange51;
					//Springs
					shoes_panel_spring.target.y = 147.5f;
			break;
			case "sho3":
				Stuff.current_button = "buttontop_shoes";
			//////Top Panels//////////
					//Panel
				float y52 = 307.5f;
					Vector3 v52 = shoes_panel.localPosition;
					v52.y = y52;
					shoes_panel.localPosition = v52;
					//Clipping
				int top_inclip52 = -380;
					Vector4 top_cliprange52 = shoes_panel_clipping.clipRange;
					top_cliprange52.y = top_inclip52;
					shoes_panel_clipping.clipRange = top_cliprange52;
					//Springs
					shoes_panel_spring.target.y = 307.5f;
			break;
			case "sho4":
				Stuff.current_button = "buttontop_shoes";
			//////Top Panels//////////
					//Panel
				float y53 = 467.5f;
					Vector3 v53 = shoes_panel.localPosition;
					v53.y = y53;
					shoes_panel.localPosition = v53;
					//Clipping
				int top_inclip53 = -540;
					Vector4 top_cliprange53 = shoes_panel_clipping.clipRange;
					top_cliprange53.y = top_inclip53;
					shoes_panel_clipping.clipRange = top_cliprange53;
					//Springs
					shoes_panel_spring.target.y = 467.5f;
			break;
			case "sho5":
				Stuff.current_button = "buttontop_shoes";
			//////Top Panels//////////
					//Panel
				float y54 = 627.5f;
					Vector3 v54 = shoes_panel.localPosition;
					v54.y = y54;
					shoes_panel.localPosition = v54;
					//Clipping
				int top_inclip54 = -700;
					Vector4 top_cliprange54 = shoes_panel_clipping.clipRange;
					top_cliprange54.y = top_inclip54;
					shoes_panel_clipping.clipRange = top_cliprange54;
					//Springs
					shoes_panel_spring.target.y = 627.5f;
			break;
			case "sho6":
				Stuff.current_button = "buttontop_shoes";
			//////Top Panels//////////
					//Panel
				float y55 = 787.5f;
					Vector3 v55 = shoes_panel.localPosition;
					v55.y = y55;
					shoes_panel.localPosition = v55;
					//Clipping
				int top_inclip55 = -860;
					Vector4 top_cliprange55 = shoes_panel_clipping.clipRange;
					top_cliprange55.y = top_inclip55;
					shoes_panel_clipping.clipRange = top_cliprange55;
					//Springs
					shoes_panel_spring.target.y = 787.5f;
			break;
			case "sho7":
				Stuff.current_button = "buttontop_shoes";
			//////Top Panels//////////
					//Panel
				float y56 = 947.5f;
					Vector3 v56 = shoes_panel.localPosition;
					v56.y = y56;
					shoes_panel.localPosition = v56;
					//Clipping
				int top_inclip56 = -1020;
					Vector4 top_cliprange56 = shoes_panel_clipping.clipRange;
					top_cliprange56.y = top_inclip56;
					shoes_panel_clipping.clipRange = top_cliprange56;
					//Springs
					shoes_panel_spring.target.y = 947.5f;
			break;
			// sho8 is n = 7: 1107.5 and -1180. The category string is set the same as in the other
			// shoe cases.
			case "sho8":
			Stuff.current_button = "buttontop_shoes";
			//////Top Panels//////////
					//Panel
				float y57 = 1107.5f;
					Vector3 v57 = shoes_panel.localPosition;
					v57.y = y57;
					shoes_panel.localPosition = v57;
					//Clipping
				int top_inclip57 = -1180;
					Vector4 top_cliprange57 = shoes_panel_clipping.clipRange;
					top_cliprange57.y = top_inclip57;
					shoes_panel_clipping.clipRange = top_cliprange57;
					//Springs
					shoes_panel_spring.target.y = 1107.5f;
			break;
			case "sho9":
				Stuff.current_button = "buttontop_shoes";
			//////Top Panels//////////
					//Panel
				float y58 = 1267.5f;
					Vector3 v58 = shoes_panel.localPosition;
					v58.y = y58;
					shoes_panel.localPosition = v58;
					//Clipping
				int top_inclip58 = -1340;
					Vector4 top_cliprange58 = shoes_panel_clipping.clipRange;
					top_cliprange58.y = top_inclip58;
					shoes_panel_clipping.clipRange = top_cliprange58;
					//Springs
					shoes_panel_spring.target.y = 1267.5f;
			break;
			case "sho10":
				Stuff.current_button = "buttontop_shoes";
			//////Top Panels//////////
					//Panel
				float y59 = 1427.5f;
					Vector3 v59 = shoes_panel.localPosition;
					v59.y = y59;
					shoes_panel.localPosition = v59;
					//Clipping
				int top_inclip59 = -1500;
					Vector4 top_cliprange59 = shoes_panel_clipping.clipRange;
					top_cliprange59.y = top_inclip59;
					shoes_panel_clipping.clipRange = top_cliprange59;
					//Springs
					shoes_panel_spring.target.y = 1427.5f;
			break;
			// This is the last case. Any name not listed, such as "blank", leaves every panel and
			// Stuff.current_button as it was.
			case "sho11":
				Stuff.current_button = "buttontop_shoes";
			//////Top Panels//////////
					//Panel
				float y60 = 1587.5f;
					Vector3 v60 = shoes_panel.localPosition;
					v60.y = y60;
					shoes_panel.localPosition = v60;
					//Clipping
				int top_inclip60 = -1660;
					Vector4 top_cliprange60 = shoes_panel_clipping.clipRange;
					top_cliprange60.y = top_inclip60;
					shoes_panel_clipping.clipRange = top_cliprange60;
					//Springs
					shoes_panel_spring.target.y = 1587.5f;
			break;
		}
	}
}
