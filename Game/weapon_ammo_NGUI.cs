/*
 * Drives the weapon part of an NGUI HUD for the weapon object it sits on, working with a GunScript
 * on the same object. Awake finds the ammo label, the main icon and the next-gun icon by scene
 * path, plus the Player's two movement components. SelectWeapon sets the display flag and picks
 * icon sprite, size and weapon ID from this object's name, then scales player speed by that
 * weapon's weight. DeselectWeapon shows the same weapon on the next-gun button and clears the
 * flag. While the flag is set, Update rewrites the ammo label each frame.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable()]
public class weapon_ammo_NGUI : MonoBehaviour{
	
	public UILabel label;
	public UISprite weaponiconSprite;
	public GameObject weaponicon;
	public GameObject secondary_weapon_icon;

	public GunScript gun_script;
	public string current_weapon;

	/// <summary>
	/// Set by SelectWeapon and cleared by DeselectWeapon. Update writes the ammo label found by
	/// path only while it is true, so a weapon that is not selected leaves the label alone.
	/// </summary>
	public bool display;

	public UISprite secondary_weapon_sprite;
	/// <summary>
	/// Unscaled icon size for the next-gun button; DeselectWeapon multiplies it by 0.25 before
	/// assigning localScale.
	/// </summary>
	public Vector2 secondary_weapon_vector;

	/// <summary>
	/// Unscaled icon size chosen per weapon name. SelectWeapon halves it, e.g. SG_A's (197, 130)
	/// becomes a scale of (98.5, 65).
	/// </summary>
	public Vector2 weaponicon_vector;
	/// <summary>
	/// Copied from the GameObject name in Awake. Both switches and the MEL prefix test in Update
	/// key off it.
	/// </summary>
	public string weapon_name;
	/// <summary>
	/// Index into itemDB.weight. Shot weapons use 1 to 22 and melee weapons 27 to 33. It keeps its
	/// previous value (0 on a fresh component) when the name matches no case.
	/// </summary>
	public int weapon_ID;

	public DemoFppCharaJS charactercontrol_mobile;
	public CharacterMotor charactercontrol_desktop;
	/// <summary>
	/// Fraction taken off player speed: each speed becomes adjusted_player_speed * (1 -
	/// weight_percent).
	/// </summary>
	public float weight_percent;

	public virtual void Awake () {
	// Each HUD lookup is tested before GetComponent, so a missing HUD object leaves the field null
	// instead of throwing here.
	if(GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo"))
		label = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/Label_ammo").GetComponent<UILabel>();

	if(GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon"))
		weaponiconSprite = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon").GetComponent<UISprite>();
		
	// SelectWeapon uses this GameObject for its transform and weaponiconSprite for its sprite
	// name.
	weaponicon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_reload/weapon_icon");
	gun_script = GetComponent<GunScript>();

	secondary_weapon_icon = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd");
		
	if(GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd"))
		secondary_weapon_sprite = GameObject.Find("NGUI_root/Camera/Anchor/Panel_weapon/Button_next_gun/weapon_2nd").GetComponent<UISprite>();

	weapon_name = name;

	// Both movement components come from the object named Player. SelectWeapon writes speeds into
	// each, desktop and mobile alike.
	charactercontrol_mobile = GameObject.Find("Player").GetComponent<DemoFppCharaJS>();
	charactercontrol_desktop = GameObject.Find("Player").GetComponent<CharacterMotor>();
	}
	
	/// <summary>
	/// Runs every frame only to refresh the label text. Nothing happens while display is false, so
	/// the last text written stays.
	/// </summary>
	public virtual void Update () {
		if(display){
			// The label is blanked once the level is done or the mission is exited. It is also
			// blanked for any weapon whose name starts with MEL.
			if(!Stuff.level_done_playing && !Stuff.exit_mission && weapon_name.Substring(0,3) != "MEL"){
				// When entry 74 of Stuff.items_list and entry 74 of Stuff.items_check both hold
				// the fixed values tested here, UNLIMITED replaces the ammo counts.
				if(Stuff.items_list[74] == "51e53257" && Stuff.items_check[74] == "521f9351"){
					label.text = "UNLIMITED";
				}
				else
					label.text = gun_script.ammoLeft + "/" + gun_script.clips;
			} else
				label.text = "";
		}
	}

	/// <summary>
	/// This is a coroutine, so it must be started with StartCoroutine; calling it directly runs
	/// none of its body.
	/// </summary>
	public virtual IEnumerator SelectWeapon () {
		// Set first, so Update starts writing this weapon's ammo from the next frame, before the
		// speed change below is applied.
		display = true;

		Debug.Log("init - " + weapon_name);
		// Names not listed leave weaponicon_vector, the sprite name and weapon_ID from the
		// previous call, and the code after the switch reuses them.
		switch(weapon_name){
			//SHORT
			case "SG_A_67465":
				weaponicon_vector = new Vector2(197, 130);
				weaponiconSprite.spriteName = "SG_A_handgun";
				weapon_ID = 1;
				break;
			case "SG_B_45387":
				weaponicon_vector = new Vector2(286, 140);
				weaponiconSprite.spriteName = "SG_B_atk9";
				weapon_ID = 2;
				break;
			case "SG_C_297436":
				weaponicon_vector = new Vector2(340, 94);
				weaponiconSprite.spriteName = "SG_C_shortshot";
				weapon_ID = 3;
				break;
			case "SG_D_21256":
				weaponicon_vector = new Vector2(307, 136);
				weaponiconSprite.spriteName = "SG_D_x30sabre";
				weapon_ID = 4;
				break;
			case "SG_E_87923":
				weaponicon_vector = new Vector2(323, 140);
				weaponiconSprite.spriteName = "SG_E_mg809";
				weapon_ID = 5;
				break;
			case "SG_F_34809":
				weaponicon_vector = new Vector2(380, 140);
				weaponiconSprite.spriteName = "SG_F_omega";
				weapon_ID = 6;
				break;
			case "SG_G_63458":
				weaponicon_vector = new Vector2(400, 134);
				weaponiconSprite.spriteName = "SG_G_subrailgun";
				weapon_ID = 7;
				break;
		//LONG
			case "LG_A_453896":
				weaponicon_vector = new Vector2(500, 110);
				weaponiconSprite.spriteName = "LG_A_rifle";
				weapon_ID = 8;
				break;
			case "LG_B_89342":
				weaponicon_vector = new Vector2(470, 90);
				weaponiconSprite.spriteName = "LG_B_shotgun";
				weapon_ID = 9;
				break;
			case "LG_C_09823":
				weaponicon_vector = new Vector2(450, 133);
				weaponiconSprite.spriteName = "LG_C_sniper";
				weapon_ID = 10;
				break;
			case "LG_D_231879":
				weaponicon_vector = new Vector2(400, 172);
				weaponiconSprite.spriteName = "LG_D_burst";
				weapon_ID = 11;
				break;
			case "LG_E_79823":
				weaponicon_vector = new Vector2(430, 153);
				weaponiconSprite.spriteName = "LG_E_mk57";
				weapon_ID = 12;
				break;
			case "LG_F_78563":
				weaponicon_vector = new Vector2(500, 111);
				weaponiconSprite.spriteName = "LG_F_sniper50";
				weapon_ID = 13;
				break;
			case "LG_G_27879":
				weaponicon_vector = new Vector2(480, 123);
				weaponiconSprite.spriteName = "LG_G_energy";
				weapon_ID = 14;
				break;
			case "LG_H_15645":
				weaponicon_vector = new Vector2(470, 191);
				weaponiconSprite.spriteName = "LG_H_phoenix";
				weapon_ID = 15;
				break;
		//HEAVY
			case "HG_A_09723":
				weaponicon_vector = new Vector2(480, 141);
				weaponiconSprite.spriteName = "HG_A_autoshotgun";
				weapon_ID = 16;
				break;
			case "HG_B_32658":
				weaponicon_vector = new Vector2(500, 144);
				weaponiconSprite.spriteName = "HG_B_m10";
				weapon_ID = 17;
				break;
			case "HG_C_64532":
				weaponicon_vector = new Vector2(500, 195);
				weaponiconSprite.spriteName = "HG_C_chain";
				weapon_ID = 18;
				break;
			case "HG_D_12368":
				weaponicon_vector = new Vector2(525, 152);
				weaponiconSprite.spriteName = "HG_D_railsniper";
				weapon_ID = 19;
				break;
			case "HG_E_89435":
				weaponicon_vector = new Vector2(500, 246);
				weaponiconSprite.spriteName = "HG_E_chain";
				weapon_ID = 20;
				break;
			case "HG_F_68523":
				weaponicon_vector = new Vector2(520, 196);
				weaponiconSprite.spriteName = "HG_F_grenade";
				weapon_ID = 21;
				break;
			case "HG_G_172932453":
				weaponicon_vector = new Vector2(480, 235);
				weaponiconSprite.spriteName = "HG_G_rocket";
				weapon_ID = 22;
				break;
		//MELEE
			case "MEL_A_98327":
				weaponicon_vector = new Vector2(59, 320);
				weaponiconSprite.spriteName = "mel1";
				weapon_ID = 27;
				break;
			case "MEL_B_4739863":
				weaponicon_vector = new Vector2(60, 255);
				weaponiconSprite.spriteName = "mel2";
				weapon_ID = 28;
				break;
			case "MEL_C_809437":
				weaponicon_vector = new Vector2(38, 350);
				weaponiconSprite.spriteName = "mel3";
				weapon_ID = 29;
				break;
			case "MEL_D_789322":
				weaponicon_vector = new Vector2(125, 333);
				weaponiconSprite.spriteName = "mel4";
				weapon_ID = 30;
				break;
			case "MEL_E_321235":
				weaponicon_vector = new Vector2(50, 440);
				weaponiconSprite.spriteName = "mel5";
				weapon_ID = 31;
				break;
			case "MEL_F_8907323":
				weaponicon_vector = new Vector2(53, 520);
				weaponiconSprite.spriteName = "mel6";
				weapon_ID = 32;
				break;
			case "MEL_G_978346543":
				weaponicon_vector = new Vector2(98, 530);
				weaponiconSprite.spriteName = "mel7";
				weapon_ID = 33;
				break;
		}
		
		// Half the listed size; the next-gun button uses a quarter of the same sizes.
		weaponicon.transform.localScale = weaponicon_vector * 0.5f;

		// Only the lowercase mel prefix of the sprite name triggers the 77 degree tilt. Weapon
		// names use uppercase MEL, which this test would not match.
		if(weaponiconSprite.spriteName.Substring(0,3) == "mel"){
			float angle = 77;
			Vector3 angle_v = weaponicon.transform.localEulerAngles;
			angle_v.z = angle;
			weaponicon.transform.localEulerAngles = angle_v;
		} else
		{
			// The z angle is reset to 0 for other weapons because the same icon object is reused.
			// Without the reset, a tilt left by a melee weapon would remain.
			float angle = 0;
			Vector3 angle_v = weaponicon.transform.localEulerAngles;
			angle_v.z =	angle;	
			weaponicon.transform.localEulerAngles = angle_v;
		}

		// Read after the switch, so it uses the ID just chosen.
		weight_percent = (itemDB.weight[weapon_ID] / 100);

		// Speeds are written 0.1 s after the icon changes, so during that interval the player
		// moves at the previous weapon's speed.
		yield return new WaitForSeconds (0.1f);
		// Both controllers get the same value whichever platform is active. For example, a
		// weight_percent of 0.25 sets every speed to three quarters of
		// Stuff.adjusted_player_speed.
		charactercontrol_mobile.walkSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
		charactercontrol_mobile.strafeSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
		
		charactercontrol_desktop.movement.maxForwardSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
		charactercontrol_desktop.movement.maxSidewaysSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
		charactercontrol_desktop.movement.maxBackwardsSpeed = Stuff.adjusted_player_speed * (1 - weight_percent);
	}

	/// <summary>
	/// Uses the same name table as SelectWeapon but writes the next-gun button's sprite and size
	/// instead of the main icon. It sets no weapon_ID and no speed.
	/// </summary>
	public virtual void DeselectWeapon () {
		Debug.Log("Deselect init - " + weapon_name);
		switch(weapon_name){
			//SHORT
			case "SG_A_67465":
				secondary_weapon_vector = new Vector2(197, 130);
				secondary_weapon_sprite.spriteName = "SG_A_handgun";
				break;
			case "SG_B_45387":
				secondary_weapon_vector = new Vector2(286, 140);
				secondary_weapon_sprite.spriteName = "SG_B_atk9";
				break;
			case "SG_C_297436":
				secondary_weapon_vector = new Vector2(340, 94);
				secondary_weapon_sprite.spriteName = "SG_C_shortshot";
				break;
			case "SG_D_21256":
				secondary_weapon_vector = new Vector2(307, 136);
				secondary_weapon_sprite.spriteName = "SG_D_x30sabre";
				break;
			case "SG_E_87923":
				secondary_weapon_vector = new Vector2(323, 140);
				secondary_weapon_sprite.spriteName = "SG_E_mg809";
				break;
			case "SG_F_34809":
				secondary_weapon_vector = new Vector2(380, 140);
				secondary_weapon_sprite.spriteName = "SG_F_omega";
				break;
			case "SG_G_63458":
				secondary_weapon_vector = new Vector2(400, 134);
				secondary_weapon_sprite.spriteName = "SG_G_subrailgun";
				break;
		//LONG
			case "LG_A_453896":
				secondary_weapon_vector = new Vector2(500, 110);
				secondary_weapon_sprite.spriteName = "LG_A_rifle";
				break;
			case "LG_B_89342":
				secondary_weapon_vector = new Vector2(470, 90);
				secondary_weapon_sprite.spriteName = "LG_B_shotgun";
				break;
			case "LG_C_09823":
				secondary_weapon_vector = new Vector2(450, 133);
				secondary_weapon_sprite.spriteName = "LG_C_sniper";
				break;
			case "LG_D_231879":
				secondary_weapon_vector = new Vector2(400, 172);
				secondary_weapon_sprite.spriteName = "LG_D_burst";
				break;
			case "LG_E_79823":
				secondary_weapon_vector = new Vector2(430, 153);
				secondary_weapon_sprite.spriteName = "LG_E_mk57";
				break;
			case "LG_F_78563":
				secondary_weapon_vector = new Vector2(500, 111);
				secondary_weapon_sprite.spriteName = "LG_F_sniper50";
				break;
			case "LG_G_27879":
				secondary_weapon_vector = new Vector2(480, 123);
				secondary_weapon_sprite.spriteName = "LG_G_energy";
				break;
			case "LG_H_15645":
				secondary_weapon_vector = new Vector2(470, 191);
				secondary_weapon_sprite.spriteName = "LG_H_phoenix";
				break;
		//HEAVY
			case "HG_A_09723":
				secondary_weapon_vector = new Vector2(480, 141);
				secondary_weapon_sprite.spriteName = "HG_A_autoshotgun";
				break;
			case "HG_B_32658":
				secondary_weapon_vector = new Vector2(500, 144);
				secondary_weapon_sprite.spriteName = "HG_B_m10";
				break;
			case "HG_C_64532":
				secondary_weapon_vector = new Vector2(500, 195);
				secondary_weapon_sprite.spriteName = "HG_C_chain";
				break;
			case "HG_D_12368":
				secondary_weapon_vector = new Vector2(525, 152);
				secondary_weapon_sprite.spriteName = "HG_D_railsniper";
				break;
			case "HG_E_89435":
				secondary_weapon_vector = new Vector2(500, 246);
				secondary_weapon_sprite.spriteName = "HG_E_chain";
				break;
			case "HG_F_68523":
				secondary_weapon_vector = new Vector2(520, 196);
				secondary_weapon_sprite.spriteName = "HG_F_grenade";
				break;
			case "HG_G_172932453":
				secondary_weapon_vector = new Vector2(480, 235);
				secondary_weapon_sprite.spriteName = "HG_G_rocket";
				break;
		//MELEE
			case "MEL_A_98327":
				secondary_weapon_vector = new Vector2(59, 320);
				secondary_weapon_sprite.spriteName = "mel1";
				break;
			case "MEL_B_4739863":
				secondary_weapon_vector = new Vector2(60, 255);
				secondary_weapon_sprite.spriteName = "mel2";
				break;
			case "MEL_C_809437":
				secondary_weapon_vector = new Vector2(38, 350);
				secondary_weapon_sprite.spriteName = "mel3";
				break;
			case "MEL_D_789322":
				secondary_weapon_vector = new Vector2(125, 333);
				secondary_weapon_sprite.spriteName = "mel4";
				break;
			case "MEL_E_321235":
				secondary_weapon_vector = new Vector2(50, 440);
				secondary_weapon_sprite.spriteName = "mel5";
				break;
			case "MEL_F_8907323":
				secondary_weapon_vector = new Vector2(53, 520);
				secondary_weapon_sprite.spriteName = "mel6";
				break;
			case "MEL_G_978346543":
				secondary_weapon_vector = new Vector2(98, 530);
				secondary_weapon_sprite.spriteName = "mel7";
				break;
		}
		
		// Quarter scale: SG_A's (197, 130) becomes (49.25, 32.5).
		secondary_weapon_icon.transform.localScale = secondary_weapon_vector * 0.25f;

		// Same tilt rule as SelectWeapon, applied to the next-gun icon. The reset to 0 clears a
		// tilt left by an earlier melee weapon.
		if(secondary_weapon_sprite.spriteName.Substring(0,3) == "mel"){
			float angle = 77;
			Vector3 angle_v = secondary_weapon_icon.transform.localEulerAngles;
			angle_v.z = angle;
			secondary_weapon_icon.transform.localEulerAngles = angle_v;
		} else
		{
			float angle = 0;
			Vector3 angle_v = secondary_weapon_icon.transform.localEulerAngles;
			angle_v.z =	angle;	
			secondary_weapon_icon.transform.localEulerAngles = angle_v;
		}

		// Cleared last, so Update on this component stops writing the label. The next weapon's
		// SelectWeapon sets its own flag.
		display = false;
	}
	
}
