/*
 * Confirms a purchase made with the second currency. A click either starts a rewarded video for
 * the six slot-unlock codes, or checks and deducts the encoded balances in Stuff.mg_bin_array[7]
 * and [10], equips the item by Stuff.store_category, and then calls MarkasBought. MarkasBought
 * turns Stuff.selected_item into a state change in the shared static Stuff arrays, for guns,
 * armor, helmets, shoes, power-ups, slot unlocks or map locations, and then saves.
 * Stuff.selected_item and Stuff.store_category must be set before the click. CheckRealWeapon must
 * run before is_real_weapon is read, because the flag is only refreshed by that call.
 */
using UnityEngine;

[System.Serializable]
public class buy_yes_gun_gold_ZO : MonoBehaviour
{
    /// <summary>
    /// The confirmation panel. It is hidden only after a successful purchase or after the ad
    /// callback runs, so a failed balance check leaves it open.
    /// </summary>
    public GameObject buy_screen;
    public UILabel buy_screen_text;
    public UILabel buy_screen_price;

    int count = 0;
    public int memory = 0;
    public int upgrade_level = 0;
    public int tech_inventory_slot = 1;
    /// <summary>
    /// Set by MarkasBought for power-ups and slot unlocks, and cleared again before MarkasBought
    /// returns. It is true only while one MarkasBought call is running.
    /// </summary>
    public bool is_EquPow = false;
    /// <summary>
    /// Holds the random number used for the most recent check value written by ProcessGun or
    /// ProcessArmor.
    /// </summary>
    public int random_3digits = 0;
    /// <summary>
    /// Written only by CheckRealWeapon. OnClick reads it straight after calling CheckRealWeapon.
    /// </summary>
    public bool is_real_weapon = false;
    /// <summary>
    /// The prefab that PlayMapStarAnim spawns when a map location is bought.
    /// </summary>
    public GameObject staranim_prefab;

    /// <summary>
    /// Shown by the location_05_blocker purchase. Its transform is also where the star effect
    /// appears.
    /// </summary>
    public GameObject location_5;
    public GameObject location_6;
    /// <summary>
    /// Hidden by the location_05_blocker purchase, so that location_5 becomes reachable.
    /// </summary>
    public GameObject location_5_blocker;
    public GameObject location_6_blocker;

    public virtual void Start ()
    {
        // The lookup runs only when no label was assigned in the inspector. The path must match
        // the scene hierarchy exactly for GetComponent to find the label.
        if (!buy_screen_text)
        {
            buy_screen_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation_gold/Label_text").GetComponent<UILabel>();
        }
    }
    /// <summary>
    /// The slot-unlock codes skip the currency check and are granted from the rewarded video
    /// callback instead.
    /// </summary>
    public virtual void OnClick()
    {
        Evledex4Unity.Instance.plusLog("buy_yes_gun_ZO.OnClick" + Stuff.selected_item);

        // These six codes are compared by exact string. They are not item prices, so they bypass
        // the balance check and Stuff.store_category entirely.
        if (Stuff.selected_item == "Select Equip 3 LOCK" || Stuff.selected_item == "Select Equip 4 LOCK" || Stuff.selected_item == "Tech 3 LOCK" || Stuff.selected_item == "Tech 4 LOCK" || Stuff.selected_item == "Tech 5 LOCK" || Stuff.selected_item == "Select Weapon 2 LOCK")//unlock with ad
        {
            Evledex4Unity.Instance.plusLog("buy_yes_gun_gold_ZO.OnClick.Current Buy Slots");
            // The string argument is passed as is. The grant itself happens only in the callback
            // registered next.
            Evledex4Unity.Instance.ShowVideoAd("14");
            // The callback ignores its bool argument, so the slot unlocks however the ad ends, if
            // the callback is invoked.
            AdVedioCallBack.Instance.SetCallback( (b) =>
            {
                // MarkasBought reads Stuff.selected_item when the callback runs, not when it is
                // registered. The slot granted therefore depends on the value at that moment. For
                // these codes MarkasBought writes Stuff.locked_slots and saves.
                MarkasBought();
                // Signals elsewhere that a purchase finished, matching the currency path below.
                Stuff.equip_purchase = true;
                buy_screen.SetActiveRecursively(false);
            });

            // Returning here keeps the currency branch below from also running for slot codes.
            return;
        }
        count = 0;
        // Same scheme as the other currency, using item_lux / 7 - 1188 against mg_bin_array[7] / 6
        // - 1457 and item_na / 3 - 2363 against (mg_bin_array[10] - 2763) / 13. A price of zero or
        // less is rejected.
        if ((Stuff.item_lux / 7 - 1188 <= ((Stuff.mg_bin_array[7]) / 6 - 1457)) && (Stuff.item_na/ 3 - 2363 <= ((Stuff.mg_bin_array[10] - 2763) / 13)) && (Stuff.item_lux /7 - 1188 > 0))
        {
            // The old mg_bin_array[7] is kept because it is overwritten before the new
            // mg_bin_array[10] is computed.
            memory = Stuff.mg_bin_array[7];
            // Stores the remaining decoded balance after the price. For example, mg_bin_array[10]
            // 4063 decodes to (4063 - 2763) / 13 = 100, and item_lux 8456 decodes to 8456 / 7 -
            // 1188 = 20, leaving 80. Integer division truncates, so stored values that are not
            // exact multiples decode downward.
            Stuff.mg_player_array[11] = (Stuff.mg_bin_array[10] - 2763) / 13 - (Stuff.item_lux / 7 - 1188);
            // For example, if mg_bin_array[10] is 4063 it decodes to 100, and item_na 7113 decodes
            // to 8, giving (92 + 1457) * 6 = 9294.
            Stuff.mg_bin_array[7] = (((Stuff.mg_bin_array[10] - 2763) / 13 - (Stuff.item_na / 3 - 2363) + 1457) * 6);
            // For example, old mg_bin_array[7] 9342 decodes to 100, and item_lux 8456 decodes to
            // 20, giving 80 * 13 + 2763 = 3803.
            Stuff.mg_bin_array[10] = (memory / 6 - 1457 - (Stuff.item_lux / 7 - 1188)) * 13 + 2763;
            count = 0;
            // Only these four categories change an equipped slot. Any other category still gets
            // charged and passed to MarkasBought.
            switch (Stuff.store_category)
            {
                case "guns":
                    // Must run before the check below. Otherwise is_real_weapon would still hold
                    // the result for an earlier item.
                    CheckRealWeapon();
                    if (is_real_weapon)
                    {
                        // && binds tighter than ||, so slot 0 takes the gun whenever both slots
                        // are empty, or whenever locked_slots[8] does not hold the value written
                        // for Select Weapon 2 LOCK, which means the second slot is still locked.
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

            // Runs after the switch, so the slot changes above are already in Stuff when
            // MarkasBought ends with MasterSave.Save.
            MarkasBought();
            Stuff.equip_purchase = true;
            // Reached only when all three balance conditions held. A rejected click changes
            // neither balance nor panel.
            buy_screen.SetActiveRecursively(false);
        }
    }
    /// <summary>
    /// Extends the coin version with equipment power-ups, slot unlocks and map locations, and saves
    /// at the end.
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
            // Armor indices 36 to 46 get the same fixed pair of list and check strings. Buying the
            // same armor again rewrites identical values.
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
            // Helmet indices 49 to 59 use their own fixed pair of marker strings, different from
            // armor.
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
            // Shoe indices 62 to 72 use a third fixed pair of marker strings.
            Stuff.items_list[62] = "xqh";
            Stuff.items_check[62] = "q8m";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "29073421")
        {
            Stuff.items_list[63] = "xqh";
            Stuff.items_check[63] = "q8m";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "9834243")
        {
            Stuff.items_list[64] = "xqh";
            Stuff.items_check[64] = "q8m";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "28097417")
        {
            Stuff.items_list[65] = "xqh";
            Stuff.items_check[65] = "q8m";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "87534093")
        {
            Stuff.items_list[66] = "xqh";
            Stuff.items_check[66] = "q8m";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "83490231")
        {
            Stuff.items_list[67] = "xqh";
            Stuff.items_check[67] = "q8m";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "64538976")
        {
            Stuff.items_list[68] = "xqh";
            Stuff.items_check[68] = "q8m";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "78436482")
        {
            Stuff.items_list[69] = "xqh";
            Stuff.items_check[69] = "q8m";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "18923637")
        {
            Stuff.items_list[70] = "xqh";
            Stuff.items_check[70] = "q8m";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "83497641")
        {
            Stuff.items_list[71] = "xqh";
            Stuff.items_check[71] = "q8m";
            Stuff.animate_star = 0;
        }
        else if (Stuff.selected_item == "53476246")
        {
            Stuff.items_list[72] = "xqh";
            Stuff.items_check[72] = "q8m";
            Stuff.animate_star = 0;
        }

        //equipment
        else if (Stuff.selected_item == "23086752")
        {
            // Each power-up keeps a count at index n and a derived value at n + 20, equal to count
            // * (n + 20). For example, count 2 at index 3 gives equip[23] = 46.
            Stuff.equip[3]++;
            // Recomputed from the new count rather than incremented, so equip[23] always equals
            // equip[3] * 23 after this purchase.
            Stuff.equip[23] = Stuff.equip[3] * 23;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "89435731")
        {
            Stuff.equip[4]++;
            Stuff.equip[24] = Stuff.equip[4] * 24;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "47289143")
        {
            Stuff.equip[5]++;
            Stuff.equip[25] = Stuff.equip[5] * 25;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "65342732")
        {
            Stuff.equip[6]++;
            Stuff.equip[26] = Stuff.equip[6] * 26;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "19086533")
        {
            Stuff.equip[7]++;
            Stuff.equip[27] = Stuff.equip[7] * 27;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "52349786")
        {
            Stuff.equip[8]++;
            Stuff.equip[28] = Stuff.equip[8] * 28;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "98721563")
        {
            Stuff.equip[9]++;
            Stuff.equip[29] = Stuff.equip[9] * 29;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "46237865")
        {
            Stuff.equip[10]++;
            Stuff.equip[30] = Stuff.equip[10] * 30;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "25437336")
        {
            Stuff.equip[15]++;
            Stuff.equip[35] = Stuff.equip[15] * 35;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "45387452")
        {
            Stuff.equip[16]++;
            Stuff.equip[36] = Stuff.equip[16] * 36;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "82439670")
        {
            Stuff.equip[17]++;
            Stuff.equip[37] = Stuff.equip[17] * 37;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "38967332")
        {
            Stuff.equip[18]++;
            Stuff.equip[38] = Stuff.equip[18] * 38;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "32564714")
        {
            Stuff.equip[19]++;
            Stuff.equip[39] = Stuff.equip[19] * 39;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "89461532")
        {
            Stuff.equip[20]++;
            Stuff.equip[40] = Stuff.equip[20] * 40;
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "67138496")
        {
            // This item is a one-time purchase: it sets fixed values instead of incrementing a
            // count.
            Stuff.equip[21] = 3;
            // 48 is 3 * 16, not 3 times the index 41. This pair therefore does not follow the
            // count-times-index rule used by the other power-ups.
            Stuff.equip[41] = 48;
            // Fixed strings are written into index 74 of items_list and items_check along with the
            // equip values.
            Stuff.items_list[74] = "51e53257";
            Stuff.items_check[74] = "521f9351";
            Stuff.animate_star = 0;
            is_EquPow = true;
        }
        //Slot unlock
        else if (Stuff.selected_item == "Select Equip 3 LOCK")
        {
            // Each slot unlock writes one fixed string into its own locked_slots index (2, 3, 5,
            // 6, 7 or 8). Buying it twice writes the same value.
            Stuff.locked_slots[2] = "uiy564fg";
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "Select Equip 4 LOCK")
        {
            Stuff.locked_slots[3] = "mb325cww";
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "Tech 3 LOCK")
        {
            Stuff.locked_slots[5] = "asfd693v";
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "Tech 4 LOCK")
        {
            Stuff.locked_slots[6] = "jvfdk9d3";
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "Tech 5 LOCK")
        {
            Stuff.locked_slots[7] = "87df4hgd";
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "Select Weapon 2 LOCK")
        {
            // This is the exact value OnClick compares at locked_slots[8]. Once it is stored, new
            // guns may go into the second weapon slot.
            Stuff.locked_slots[8] = "dsa4532g";
            is_EquPow = true;
        }
        else if (Stuff.selected_item == "location_05_blocker")
        {
            // Location blockers are referenced from the inspector and must be assigned, or these
            // calls throw.
            Stuff.equip[58] = 55;
            // The location is activated before its blocker is hidden. The star effect then spawns
            // at the newly shown location.
            location_5.SetActiveRecursively(true);
            location_5_blocker.SetActiveRecursively(false);
            PlayMapStarAnim(location_5);
        }
        else if (Stuff.selected_item == "location_06_blocker")
        {
            // Sets equip[59] to the same 55 used for equip[58] in the location 5 branch, then
            // repeats the same show, hide and star sequence for location 6.
            Stuff.equip[59] = 55;
            location_6.SetActiveRecursively(true);
            location_6_blocker.SetActiveRecursively(false);
            PlayMapStarAnim(location_6);
        }

        // Equipment, power-ups and slot unlocks do not set inventory_item_selected. The flag is
        // cleared here so the next purchase starts from false.
        if (!is_EquPow)
        {
            // Reached for guns, armor, helmets, shoes, map locations and unmatched codes, since
            // none of these set is_EquPow.
            Stuff.inventory_item_selected = true;
        }
        else
        {
            // Resetting here keeps a power-up or slot purchase from suppressing the flag on the
            // next call.
            is_EquPow = false;
        }
        // This saves after every purchase path, including the ad callback.
        MasterSave.Save();
    }
    /// <summary>
    /// Unlike the coin version, a gold purchase always resets the gun to "s0" with a full clip,
    /// whatever its current level.
    /// </summary>
    public virtual void ProcessGun(int gun_ID)
    {
        // These four gun indices also set a persistent PlayerPrefs flag. It is written at once and
        // independently of MasterSave.Save.
        if (gun_ID == 4){PlayerPrefs.SetInt("isM25Unlocked", 1);}
        else if (gun_ID == 10){PlayerPrefs.SetInt("isS12Unlocked", 1);}
        else if (gun_ID == 16){PlayerPrefs.SetInt("isBullUnlocked", 1);}
        else if (gun_ID == 30){PlayerPrefs.SetInt("isAxeUnlocked", 1);}
        
        // The integer overload of Random.Range excludes its upper bound, so the number always has
        // three digits, from 111 to 998.
        random_3digits = Random.Range(111, 999);
        // The level string is overwritten without reading the old one, so any star progress on
        // this gun is lost.
        Stuff.items_list[gun_ID] = "s0";
        Stuff.animate_star = 0;
        // Ammo is filled only for indices below 27.
        if (gun_ID < 27){Stuff.weapon_ammo[gun_ID] = itemDB.clipsize[gun_ID];}
        // The check string is the random number followed by 87 * gun_ID. For example, 523 with gun
        // 10 gives "523870", and with gun 33 gives "5232871".
        Stuff.items_check[gun_ID] = string.Empty + random_3digits + string.Empty + (87 * gun_ID);
    }
    /// <summary>
    /// Writes the same "qv3" list marker that MarkasBought uses for armor. Its check value is
    /// random, however, where MarkasBought writes a fixed one.
    /// </summary>
    public virtual void ProcessArmor(int armor_ID)
    {
        // Same 111 to 998 range as in ProcessGun, and it overwrites the same random_3digits field.
        random_3digits = Random.Range(111, 999); 
        Stuff.items_list[armor_ID] = "qv3";
        Stuff.animate_star = 0;
        // The armor check value uses a multiplier of 39, where guns use 87.
        Stuff.items_check[armor_ID] = string.Empty + random_3digits + string.Empty + (39 * armor_ID);
    }
    /// <summary>
    /// Must list the same gun codes as MarkasBought.
    /// </summary>
    public virtual void CheckRealWeapon()
    {
        // Reset first, so the result never carries over from an earlier item even if the branch
        // below is changed.
        is_real_weapon = false;
        // A gun code missing from this list is still charged and leveled through MarkasBought, but
        // OnClick never places it in a weapon slot.
        if (Stuff.selected_item == "76845628" || Stuff.selected_item == "3454370" || Stuff.selected_item == "435891" || Stuff.selected_item == "15143" || Stuff.selected_item == "89442" || Stuff.selected_item == "89437563" || Stuff.selected_item == "13863734" || Stuff.selected_item == "9784338" || Stuff.selected_item == "784376236" || Stuff.selected_item == "2305986" || Stuff.selected_item == "973263" || Stuff.selected_item == "883156" || Stuff.selected_item == "684367754" || Stuff.selected_item == "54672" || Stuff.selected_item == "53135436" || Stuff.selected_item == "789964" || Stuff.selected_item == "4768906" || Stuff.selected_item == "314297655" || Stuff.selected_item == "272308974" || Stuff.selected_item == "14865743" || Stuff.selected_item == "42348690" || Stuff.selected_item == "62736354" || Stuff.selected_item == "8923710" || Stuff.selected_item == "43569724" || Stuff.selected_item == "5408763" || Stuff.selected_item == "984516" || Stuff.selected_item == "2539475" || Stuff.selected_item == "1876456" || Stuff.selected_item == "78943163")
        {
            is_real_weapon = true;
        }
        else
        {
            is_real_weapon = false;
        }
    }
    
    /// <summary>
    /// The star effect is spawned at the location's position and rotation and is not parented to
    /// it.
    /// </summary>
    public virtual void PlayMapStarAnim(GameObject where)
    {
        // The returned instance is not stored, so this class keeps no reference to the spawned
        // effect.
        Instantiate(staranim_prefab, where.transform.position, where.transform.rotation);
    }
}
