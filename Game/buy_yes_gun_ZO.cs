/*
 * Handles the confirm button of a store purchase dialog, with all game state held in static fields
 * of Stuff. Start resolves the dialog label and turns null or empty weapon slots into the "000"
 * placeholder that the slot logic compares against. OnClick checks two values decoded from
 * Stuff.mg_bin_array against the item's values decoded from Stuff.item_bin and Stuff.item_aws, and
 * stops if either check fails. On success it rewrites both array entries, equips the item by
 * Stuff.store_category, and records ownership through MarkasBought and ProcessGun. It then sets
 * Stuff.equip_purchase and hides the dialog.
 */
using UnityEngine;

[System.Serializable]
public class buy_yes_gun_ZO : MonoBehaviour
{
    public GameObject buy_screen;
    public UILabel buy_screen_text;
    public UILabel buy_screen_price;
    
    int count = 0;
    /// <summary>
    /// Holds the value of Stuff.mg_bin_array[4] from before OnClick overwrites it, because the new
    /// value of index 5 is computed from the old index 4.
    /// </summary>
    public int memory = 0;
    public int upgrade_level = 0;
    public int random_3digits = 0;
    public bool is_real_weapon = false;

    /// <summary>
    /// Looks the label up by its scene path only when none was assigned in the Inspector.
    /// </summary>
    public virtual void Start ()
{
	if (!buy_screen_text)
	{
		buy_screen_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation/Label_text").GetComponent<UILabel>();
	}
	// "000" is the empty-slot marker that the equip branches in OnClick test for, so Start must
	// run before the first click.
	if (Stuff.weapons_equipped[0] == null || Stuff.weapons_equipped[0] == string.Empty)
	{
		Stuff.weapons_equipped[0] = "000";
	}
	if (Stuff.weapons_equipped[1] == null || Stuff.weapons_equipped[1] == string.Empty)
	{
		Stuff.weapons_equipped[1] = "000";
	}
}
    /// <summary>
    /// Nothing changes unless all three conditions below hold; a failed check leaves the dialog
    /// open and all state untouched.
    /// </summary>
    public virtual void OnClick()
    {
        Evledex4Unity.Instance.plusLog("buy_yes_gun_ZO.OnClick" + Stuff.selected_item);
        count = 0;
        // The test reads each value as decoded: p = item_bin - 34765 must be positive and at most
        // A = mg_bin_array[4] / 9 - 1283 (integer division), and q = item_aws / 3 - 7546 must be
        // at most B = (mg_bin_array[5] - 15987) / 7.
        if ((Stuff.item_bin - 34765 <= ((Stuff.mg_bin_array[4]) / 9 - 1283)) && (Stuff.item_aws / 3 - 7546 <= ((Stuff.mg_bin_array[5] - 15987) / 7)) && (Stuff.item_bin - 34765 > 0))
        {
            memory = Stuff.mg_bin_array[4];
            // Stores B - p, using the value of index 5 from before it is rewritten.
            Stuff.mg_player_array[10] = (Stuff.mg_bin_array[5] - 15987) / 7 - (Stuff.item_bin - 34765);
            // Re-encodes index 4 so that it decodes to B - q. Example: mg_bin_array[4] = 16047 (A
            // = 500), mg_bin_array[5] = 18087 (B = 300), p = 100, q = 50 gives mg_player_array[10]
            // = 200 and index 4 = (300 - 50 + 1283) * 9 = 13797, which decodes to 250.
            Stuff.mg_bin_array[4] = (((Stuff.mg_bin_array[5] - 15987) / 7 - (Stuff.item_aws / 3 - 7546) + 1283) * 9);
            // Re-encodes index 5 so that it decodes to A - p, with A taken from memory; in the
            // example above this is (500 - 100) * 7 + 15987 = 18787, which decodes to 400.
            Stuff.mg_bin_array[5] = (memory / 9 - 1283 - (Stuff.item_bin - 34765)) * 7 + 15987;
            count = 0;
            // Any category other than these four equips nothing, but the purchase is still
            // recorded below.
            switch (Stuff.store_category)
            {
                case "guns":
                    // Must run before is_real_weapon is read, because the field keeps its value
                    // from the previous click.
                    CheckRealWeapon();
                    if (is_real_weapon)
                    {
                        // && binds tighter than ||, so slot 0 takes the item when both slots are
                        // empty or when locked_slots[8] differs from the given string. Otherwise
                        // the item fills whichever slot is free, or replaces slot 0 when both are
                        // full. When the item already sits in either slot, neither slot changes.
                        if (Stuff.weapons_equipped[0] == "000" && Stuff.weapons_equipped[1] == "000" || Stuff.locked_slots[8] != "dsa4532g")
                        {
                            Stuff.weapons_equipped[0] = Stuff.selected_item;
                        }
                        else if (Stuff.weapons_equipped[0] == "000" && Stuff.weapons_equipped[1] != "000" && Stuff.weapons_equipped[1] != Stuff.selected_item)
                        {
                            Stuff.weapons_equipped[0] = Stuff.selected_item;
                        }
                        else if (Stuff.weapons_equipped[1] == "000" && Stuff.weapons_equipped[0] != Stuff.selected_item)
                        {
                            Stuff.weapons_equipped[1] = Stuff.selected_item;
                        }
                        else if (Stuff.weapons_equipped[0] != "000" && Stuff.weapons_equipped[1] != "000" && Stuff.weapons_equipped[0] != Stuff.selected_item && Stuff.weapons_equipped[1] != Stuff.selected_item)
                        {
                            Stuff.weapons_equipped[0] = Stuff.selected_item;
                        }
                    }
                    break;
                case "armor":
                    Stuff.armor_equipped = Stuff.selected_item;
                    break;
                case "helmets":
                    Stuff.helmet_equipped = Stuff.selected_item;
                    break;
                case "shoes":
                    Stuff.shoes_equipped = Stuff.selected_item;
                    break;
            }
            // Runs after equipping and before the flags below.
            MarkasBought();
            Stuff.equip_purchase = true;
            // Hides the dialog and all of its children.
            buy_screen.SetActiveRecursively(false);
        }
    }
    /// <summary>
    /// Maps the selected item id to its entry in Stuff.items_list and Stuff.items_check. Weapon ids
    /// go to ProcessGun with indices 1–22 and 27–33. Armor, helmet and shoe ids write a fixed
    /// category string pair at indices 36–46, 49–59 and 62–72, and set animate_star to 0. An
    /// unknown id changes nothing except the final flag.
    /// </summary>
    public virtual void MarkasBought()
    {
        //weapons
        if (Stuff.selected_item == "76845628") {ProcessGun(1);}
        else if (Stuff.selected_item == "3454370") {ProcessGun(2);}
        else if (Stuff.selected_item == "435891") {ProcessGun(3);}
        else if (Stuff.selected_item == "15143") {ProcessGun(4);}
        else if (Stuff.selected_item == "89442") {ProcessGun(5);}
        else if (Stuff.selected_item == "89437563") {ProcessGun(6);}
        else if (Stuff.selected_item == "13863734") {ProcessGun(7);}        
        else if (Stuff.selected_item == "9784338") {ProcessGun(8);} 
        else if (Stuff.selected_item == "784376236") {ProcessGun(9);} 
        else if (Stuff.selected_item == "2305986") {ProcessGun(10);} 
        else if (Stuff.selected_item == "973263") {ProcessGun(11);} 
        else if (Stuff.selected_item == "883156") {ProcessGun(12);} 
        else if (Stuff.selected_item == "684367754") {ProcessGun(13);} 
        else if (Stuff.selected_item == "54672") {ProcessGun(14);} 
        else if (Stuff.selected_item == "53135436") {ProcessGun(15);} 
        else if (Stuff.selected_item == "789964") {ProcessGun(16);} 
        else if (Stuff.selected_item == "4768906") {ProcessGun(17);} 
        else if (Stuff.selected_item == "314297655") {ProcessGun(18);} 
        else if (Stuff.selected_item == "272308974") {ProcessGun(19);} 
        else if (Stuff.selected_item == "14865743") {ProcessGun(20);} 
        else if (Stuff.selected_item == "42348690") {ProcessGun(21);} 
        else if (Stuff.selected_item == "62736354") {ProcessGun(22);} 
        else if (Stuff.selected_item == "8923710") {ProcessGun(27);}
        else if (Stuff.selected_item == "43569724") {ProcessGun(28);}
        else if (Stuff.selected_item == "5408763") {ProcessGun(29);} 
        else if (Stuff.selected_item == "984516") {ProcessGun(30);} 
        else if (Stuff.selected_item == "2539475") {ProcessGun(31);} 
        else if (Stuff.selected_item == "1876456") {ProcessGun(32);} 
        else if (Stuff.selected_item == "78943163") {ProcessGun(33);} 

        //armor
        else if (Stuff.selected_item == "7645875")
        {
            // Each armor id writes the same two strings; only the index differs.
            Stuff.items_list[36] = "qv3";
            Stuff.items_check[36] = "4a7";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "265768")
        {
            Stuff.items_list[37] = "qv3";
            Stuff.items_check[37] = "4a7";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "6846437")
        {
            Stuff.items_list[38] = "qv3";
            Stuff.items_check[38] = "4a7";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "89458")
        {
            Stuff.items_list[39] = "qv3";
            Stuff.items_check[39] = "4a7";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "24362754")
        {
            Stuff.items_list[40] = "qv3";
            Stuff.items_check[40] = "4a7";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "43218907")
        {
            Stuff.items_list[41] = "qv3";
            Stuff.items_check[41] = "4a7";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "1835781")
        {
            Stuff.items_list[42] = "qv3";
            Stuff.items_check[42] = "4a7";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "5464334")
        {
            Stuff.items_list[43] = "qv3";
            Stuff.items_check[43] = "4a7";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "16576854")
        {
            Stuff.items_list[44] = "qv3";
            Stuff.items_check[44] = "4a7";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "3645784")
        {
            Stuff.items_list[45] = "qv3";
            Stuff.items_check[45] = "4a7";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "51765343")
        {
            Stuff.items_list[46] = "qv3";
            Stuff.items_check[46] = "4a7";
            Stuff.animate_star = 0;
        }

        //helmets
        else if (Stuff.selected_item == "8097443")
        {
            // Helmets use their own string pair, written at indices 49–59.
            Stuff.items_list[49] = "b8l";
            Stuff.items_check[49] = "9i8";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "135475")
        {
            Stuff.items_list[50] = "b8l";
            Stuff.items_check[50] = "9i8";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "3165423")
        {
            Stuff.items_list[51] = "b8l";
            Stuff.items_check[51] = "9i8";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "42657")
        {
            Stuff.items_list[52] = "b8l";
            Stuff.items_check[52] = "9i8";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "5437365")
        {
            Stuff.items_list[53] = "b8l";
            Stuff.items_check[53] = "9i8";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "452643")
        {
            Stuff.items_list[54] = "b8l";
            Stuff.items_check[54] = "9i8";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "5472241")
        {
            Stuff.items_list[55] = "b8l";
            Stuff.items_check[55] = "9i8";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "367424")
        {
            Stuff.items_list[56] = "b8l";
            Stuff.items_check[56] = "9i8";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "528275")
        {
            Stuff.items_list[57] = "b8l";
            Stuff.items_check[57] = "9i8";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "13890257")
        {
            Stuff.items_list[58] = "b8l";
            Stuff.items_check[58] = "9i8";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "891574")
        {
            Stuff.items_list[59] = "b8l";
            Stuff.items_check[59] = "9i8";
            Stuff.animate_star = 0;
        }

        //shoes
        else if (Stuff.selected_item == "32758934")
        {
            // Shoes use their own string pair, written at indices 62–72.
            Stuff.items_list[62] = "xqh";
            Stuff.items_check[62] = "q8m";
            Stuff.animate_star = 0;;
        }
        else if (Stuff.selected_item == "29073421")
        {
            Stuff.items_list[63] = "xqh";
            Stuff.items_check[63] = "q8m";
            Stuff.animate_star = 0;;
        }
        else if (Stuff.selected_item == "9834243")
        {
            Stuff.items_list[64] = "xqh";
            Stuff.items_check[64] = "q8m";
            Stuff.animate_star = 0;;
        }
        else if (Stuff.selected_item == "28097417")
        {
            Stuff.items_list[65] = "xqh";
            Stuff.items_check[65] = "q8m";
            Stuff.animate_star = 0;;
        }
        else if (Stuff.selected_item == "87534093")
        {
            Stuff.items_list[66] = "xqh";
            Stuff.items_check[66] = "q8m";
            Stuff.animate_star = 0;;
        }
        else if (Stuff.selected_item == "83490231")
        {
            Stuff.items_list[67] = "xqh";
            Stuff.items_check[67] = "q8m";
            Stuff.animate_star = 0;;
        }
        else if (Stuff.selected_item == "64538976")
        {
            Stuff.items_list[68] = "xqh";
            Stuff.items_check[68] = "q8m";
            Stuff.animate_star = 0;;
        }
        else if (Stuff.selected_item == "78436482")
        {
            Stuff.items_list[69] = "xqh";
            Stuff.items_check[69] = "q8m";
            Stuff.animate_star = 0;;
        }
        else if (Stuff.selected_item == "18923637")
        {
            Stuff.items_list[70] = "xqh";
            Stuff.items_check[70] = "q8m";
            Stuff.animate_star = 0;;
        }
        else if (Stuff.selected_item == "83497641")
        {
            Stuff.items_list[71] = "xqh";
            Stuff.items_check[71] = "q8m";
            Stuff.animate_star = 0;;
        }
        else if (Stuff.selected_item == "53476246")
        {
            Stuff.items_list[72] = "xqh";
            Stuff.items_check[72] = "q8m";
            Stuff.animate_star = 0;
        }
        // Set on every call, including for ids that match no branch.
        Stuff.inventory_item_selected = true;
    }
    /// <summary>
    /// Advances the gun's level string in Stuff.items_list by one step and sets animate_star to the
    /// new level. It then writes a fresh items_check value for the same index.
    /// </summary>
    public virtual void ProcessGun(int gun_ID)
    {
        // Persists an unlock flag in PlayerPrefs only for IDs 4, 10, 16 and 30.
        if (gun_ID == 4){PlayerPrefs.SetInt("isM25Unlocked", 1);}
        else if (gun_ID == 10){PlayerPrefs.SetInt("isS12Unlocked", 1);}
        else if (gun_ID == 16){PlayerPrefs.SetInt("isBullUnlocked", 1);}
        else if (gun_ID == 30){PlayerPrefs.SetInt("isAxeUnlocked", 1);}
        
        // The int overload of Random.Range excludes its maximum, so the value lies in 111–998.
        random_3digits = Random.Range(111, 999);
        string getGunLevel = Stuff.items_list[gun_ID];
        // Steps through s0 → s1 → s2 → s3 → s4 → "5mi", with animate_star set to 1–5 to match the
        // new level.
        if(getGunLevel == "s0")
        {
            Stuff.items_list[gun_ID] = "s1";
            Stuff.animate_star = 1;
        }
        else if(getGunLevel == "s1")
        {
            Stuff.items_list[gun_ID] = "s2";
            Stuff.animate_star = 2;
        }
        else if(getGunLevel == "s2")
        {
            Stuff.items_list[gun_ID] = "s3";
            Stuff.animate_star = 3;
        }
        else if(getGunLevel == "s3")
        {
            Stuff.items_list[gun_ID] = "s4";
            Stuff.animate_star = 4;
        }
        else if(getGunLevel == "s4")
        {
            Stuff.items_list[gun_ID] = "5mi";
            Stuff.animate_star = 5;
        }
        else
        {
           // Any value not matched above, including an unset entry and "5mi", becomes "s0" with
           // animate_star 0.
           Stuff.items_list[gun_ID]= "s0";
           Stuff.animate_star = 0;
           // The ammo refill from itemDB.clipsize applies only below index 27, so guns 27–33 keep
           // their current Stuff.weapon_ammo value.
           if (gun_ID < 27){Stuff.weapon_ammo[gun_ID] = itemDB.clipsize[gun_ID];}
        }
        // Concatenates the random number with 87 * gun_ID as text; for example 452 with gun 4
        // gives "452348".
        Stuff.items_check[gun_ID] = string.Empty + random_3digits + string.Empty + (87 * gun_ID);
    }
    /// <summary>
    /// Sets is_real_weapon for OnClick. The 29 ids tested here are the same ones MarkasBought sends
    /// to ProcessGun, so both lists must change together.
    /// </summary>
    public virtual void CheckRealWeapon()
    {
        is_real_weapon = false;
        if (Stuff.selected_item == "76845628" || Stuff.selected_item == "3454370" || Stuff.selected_item == "435891" || Stuff.selected_item == "15143" || Stuff.selected_item == "89442" || Stuff.selected_item == "89437563" || Stuff.selected_item == "13863734" || Stuff.selected_item == "9784338" || Stuff.selected_item == "784376236" || Stuff.selected_item == "2305986" || Stuff.selected_item == "973263" || Stuff.selected_item == "883156" || Stuff.selected_item == "684367754" || Stuff.selected_item == "54672" || Stuff.selected_item == "53135436" || Stuff.selected_item == "789964" || Stuff.selected_item == "4768906" || Stuff.selected_item == "314297655" || Stuff.selected_item == "272308974" || Stuff.selected_item == "14865743" || Stuff.selected_item == "42348690" || Stuff.selected_item == "62736354" || Stuff.selected_item == "8923710" || Stuff.selected_item == "43569724" || Stuff.selected_item == "5408763" || Stuff.selected_item == "984516" || Stuff.selected_item == "2539475" || Stuff.selected_item == "1876456" || Stuff.selected_item == "78943163")
        {
            is_real_weapon = true;
        }
        else
        {
            is_real_weapon = false;
        }
    }
}
