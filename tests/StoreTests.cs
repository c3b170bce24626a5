/*
 * Drives the store screens end to end in a built scene. Store builds the gun, armor and equipment
 * panels, their item lists and both confirmation dialogs. Each test then opens one item with Show,
 * presses buttons, and asserts on label text, active flags, money, gold and Stuff state. Item
 * positions set in Store and the list offset set in Show are paired, so the chosen item lands at
 * the list origin. Store must run before Show or Press, because it is where the buy buttons get
 * their dialog references.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreTests : Scene
{
    /// <summary>
    /// Root and Guns end in a slash so names can be appended directly. Dialog and GoldDialog have
    /// none, so callers add "/" themselves.
    /// </summary>
    const string Root = "UI_Root/Camera/Anchor/Window_Root/";
    const string Guns = Root + "Panel_store_guns/";
    const string Dialog = Root + "Panel_buy_confirmation";
    const string GoldDialog = Root + "Panel_buy_confirmation_gold";

    /// <summary>
    /// Each label the gun panel shows is created as a UILabel before the first frame runs.
    /// </summary>
    static readonly string[] GunWidgets =
    {
        "Buttons/Label_title", "gun_info/Label_description", "Buttons/Button_buy/Label", "Buttons/Button_buy/Label_buy",
        "gun_info/Button_buy_ammo/Label_price", "Buttons/Button_locked/Label_locked", "Buttons/Button_locked/Label_level",
        "Buttons/Button_gold_buy/Label_buynow", "Buttons/Button_gold_buy/Label", "gun_info/Label_ammo",
    };

    /// <summary>The three store panels with their databases under the ray, their items in a list, and both confirmation dialogs.</summary>
    static DUU_store_database_guns Store()
    {
        foreach (var w in GunWidgets) Make<UILabel>(Guns + w);
        Make<UISprite>(Guns + "Buttons/weapon_image");
        // Stars are numbered 0 to 4, the same range LitStars counts.
        foreach (var i in Enumerable.Range(0, 5)) Make<UISprite>(Guns + "Buttons/Star_level/star_" + i);
        foreach (var p in new[] { "Buttons/Button_maxed", "Buttons/padlock", "gun_info/Label_accuracy", "gun_info/Label_clip", "gun_info/Label_reloadspeed" }) Make(Guns + p);
        foreach (var bar in new[] { "damage", "accuracy", "range", "firerate", "clip", "reloadspeed", "weight" })
            foreach (var part in new[] { "default", "Background", "upgrade" }) Make(Guns + "gun_info/bar_" + bar + "/" + part);
        var guns = Make<DUU_store_database_guns>(Guns + "UIPanel_store_window/Centered Item Highlight/slider_ray_shoot");
        Make<DUU_store_database_armor>(Root + "Panel_store_armor/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot");
        Make<DUU_store_database_equipment>(Root + "Panel_store_equipment/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot");
        // Every panel gets items itm1 to itm88, which covers every id the tests show, up to 75.
        foreach (var panel in new[] { "Panel_store_guns", "Panel_store_armor", "Panel_store_equipment" })
            for (var id = 1; id < 89; id++)
            {
                var item = Make(Root + panel + "/UIPanel_store_window/List/itm" + id);
                // Items sit 100 units apart along x. For id 4, the item is at 400 and Show moves
                // the list to -400, so the item ends up at the list origin.
                item.transform.localPosition = new Vector3(100 * id, 0, -10);
                // Colliders are 50 wide and items are 100 apart, so no two items overlap.
                item.AddComponent<BoxCollider>().size = new Vector3(50, 50, 1);
            }
        foreach (var dialog in new[] { Dialog, GoldDialog })
        {
            Make<UILabel>(dialog + "/Label_text");
            Make<UILabel>(dialog + "/Label_price");
            foreach (var b in new[] { "Button_yes", "Button_no", "Button_add_money", "Button_okay" }) Make(dialog + "/" + b);
            // Each dialog's no button gets its own dialog as buy_screen.
            Load<buy_no>(dialog + "/Button_no", b => b.buy_screen = Make(dialog));
        }
        Load<buy_yes_gun_ZO>(Dialog + "/Button_yes", b => b.buy_screen = Make(Dialog));
        Load<buy_yes_gun_gold_ZO>(GoldDialog + "/Button_yes", b => b.buy_screen = Make(GoldDialog));
        foreach (var panel in new[] { "Panel_store_guns", "Panel_store_armor", "Panel_store_equipment" })
        {
            // All three panels share the same two dialogs: money buys go to Dialog and gold buys
            // go to GoldDialog.
            BuyButton<buy_store_item>(Root + panel + "/Buttons/Button_buy", Dialog);
            BuyButton<buy_store_item_gold>(Root + panel + "/Buttons/Button_gold_buy", GoldDialog);
        }
        // A frame passes with the dialogs still active; they are hidden only afterwards, so every
        // test starts with both closed.
        Frames(1);
        Make(Dialog).SetActive(false);
        Make(GoldDialog).SetActive(false);
        // Only the gun database is returned. PurchaseRulesGuardTheMoney uses it to change aws.
        return guns;
    }

    static void BuyButton<T>(string path, string dialog) where T : MonoBehaviour
    {
        // T is only known to be a MonoBehaviour, so its fields are set by name through reflection.
        // Both buy script types must therefore expose these exact public field names.
        var fields = typeof(T);
        Load<T>(path, b =>
        {
            // GetField returns null for a missing name, so a renamed field fails here with a
            // NullReferenceException.
            fields.GetField("buy_screen").SetValue(b, Make(dialog));
            fields.GetField("buy_screen_price").SetValue(b, Make<UILabel>(dialog + "/Label_price"));
            foreach (var (field, button) in new[] { ("button_buy_yes", "Button_yes"), ("button_buy_no", "Button_no"), ("button_addmoney", "Button_add_money"), ("button_okay", "Button_okay") })
                fields.GetField(field).SetValue(b, Make(dialog + "/" + button));
        });
    }

    /// <summary>Opens the panel, scrolls its list so that the item is under the ray, and lets a frame pass.</summary>
    static void Show(string panel, int id)
    {
        // Only the requested panel stays active; the other two are turned off.
        foreach (var other in new[] { "Panel_store_guns", "Panel_store_armor", "Panel_store_equipment" }) Make(Root + other).SetActive(other == panel);
        Make(Root + panel + "/UIPanel_store_window/List").transform.localPosition = new Vector3(-100 * id, 0, 0);
        Frames(1);
    }

    static void Press(string path) => Click(Make(path).transform);
    static bool Active(string path) => Make(path).activeSelf;
    /// <summary>
    /// A star counts as lit only when its red channel is exactly 1.
    /// </summary>
    static int LitStars() => Enumerable.Range(0, 5).Count(i => Make<UISprite>(Guns + "Buttons/Star_level/star_" + i).color.r == 1);

    [Fact]
    public void GunStoreShowsPriceStarsAndLocks()
    {
        Store();
        // Gun 2 is not owned, so it shows Buy at 500, with no padlock and no star row.
        Show("Panel_store_guns", 2);
        Assert.Equal("ATK9", Text(Guns + "Buttons/Label_title"));
        Assert.Equal(("Buy", "500"), (Text(Guns + "Buttons/Button_buy/Label_buy"), Text(Guns + "Buttons/Button_buy/Label")));
        Assert.True(Active(Guns + "Buttons/Button_buy"));
        Assert.False(Active(Guns + "Buttons/padlock") || Active(Guns + "Buttons/Star_level"));

        var levels = new[] { "s0", "s1", "s2", "s3", "s4" };
        // Upgrade prices grow by 240 per level: 0 stars shows 600, and 4 stars shows 600 + 960 =
        // 1560.
        for (var stars = 0; stars < 5; stars++)
        {
            Stuff.items_list[4] = levels[stars];
            Show("Panel_store_guns", 4);
            Assert.Equal(("Upgrade", "" + (600 + 240 * stars)), (Text(Guns + "Buttons/Button_buy/Label_buy"), Text(Guns + "Buttons/Button_buy/Label")));
            Assert.Equal(stars, LitStars());
            Assert.Equal("Watch Ads", Text(Gun_info_ammo_price));
        }
        // With this value, Buy gives way to the maxed button and all five stars are lit.
        Stuff.items_list[4] = "5mi";
        Show("Panel_store_guns", 4);
        Assert.True(Active(Guns + "Buttons/Button_maxed"));
        Assert.False(Active(Guns + "Buttons/Button_buy"));
        Assert.Equal(5, LitStars());

        // Gun 10 is locked at level 8 and offers an unlock for 32 gold. Gun 7 offers a plain gold
        // buy at 30 with no lock.
        Show("Panel_store_guns", 10);
        Assert.True(Active(Guns + "Buttons/Button_locked") && Active(Guns + "Buttons/padlock") && Active(Guns + "Buttons/Button_gold_buy"));
        Assert.Equal(("Unlock", "32", "8"), (Text(Guns + "Buttons/Button_gold_buy/Label_buynow"), Text(Guns + "Buttons/Button_gold_buy/Label"), Text(Guns + "Buttons/Button_locked/Label_level")));

        Show("Panel_store_guns", 7);
        Assert.True(Active(Guns + "Buttons/Button_gold_buy"));
        Assert.False(Active(Guns + "Buttons/Button_locked") || Active(Guns + "Buttons/padlock"));
        Assert.Equal(("Buy", "30"), (Text(Guns + "Buttons/Button_gold_buy/Label_buynow"), Text(Guns + "Buttons/Button_gold_buy/Label")));
    }

    const string Gun_info_ammo_price = Guns + "gun_info/Button_buy_ammo/Label_price";

    [Fact]
    public void BuyGunsWithMoney()
    {
        Store();
        // Judging by the later asserts on Money and Gold, the first argument is money and the
        // second is gold.
        SetMoney(1000, 0);
        Show("Panel_store_guns", 2);
        Press(Guns + "Buttons/Button_buy");
        Assert.True(Active(Dialog));
        Assert.Equal(("Buy  ATK9", "500"), (Text(Dialog + "/Label_text"), Text(Dialog + "/Label_price")));
        Assert.False(Active(Dialog + "/Button_add_money"));
        // Paying 500 from 1000 leaves 500. Gun 2 becomes level s0 with 30 ammo and takes the first
        // equipped slot.
        Press(Dialog + "/Button_yes");
        Assert.Equal(500, Money);
        AssertMoneyConsistent();
        Assert.Equal(("s0", 30), (Stuff.items_list[2], Stuff.weapon_ammo[2]));
        Assert.Equal(new[] { "3454370", "000" }, Stuff.weapons_equipped);
        Assert.False(Active(Dialog));

        // Buying an owned gun again upgrades it: the price is 250, money goes from 500 to 250, and
        // the level goes from s0 to s1.
        Show("Panel_store_guns", 2);
        Press(Guns + "Buttons/Button_buy");
        Assert.Equal("250", Text(Dialog + "/Label_price"));
        Press(Dialog + "/Button_yes");
        Assert.Equal(("s1", 250), (Stuff.items_list[2], Money));

        // Once locked_slots[8] is set, the next gun goes into the second equipped slot. Money
        // falls from 250 to 50, so gun 1 cost 200.
        Stuff.locked_slots[8] = "dsa4532g";
        Show("Panel_store_guns", 1);
        Press(Guns + "Buttons/Button_buy");
        Press(Dialog + "/Button_yes");
        Assert.Equal(new[] { "3454370", "76845628" }, Stuff.weapons_equipped);
        Assert.Equal(50, Money);

        // With only 50 left, gun 3 is out of reach. The dialog switches to its not-enough layout:
        // yes is hidden, and add money and okay are shown.
        Show("Panel_store_guns", 3);
        Press(Guns + "Buttons/Button_buy");
        Assert.Equal(("Not enough", "Watch Ads Get 500", "MONEY"), (Text(Dialog + "/Label_text"), Text(Dialog + "/Label_price"), Stuff.curNotEnoughType));
        Assert.True(Active(Dialog + "/Button_add_money") && Active(Dialog + "/Button_okay"));
        Assert.False(Active(Dialog + "/Button_yes"));
        Press(Dialog + "/Button_no");
        Assert.False(Active(Dialog));

        // The save is followed by a fresh process and a load, and the s1 level and the 50 money
        // must survive.
        Click(Make<store_save_transactions>(Guns + "Buttons/Button_save"));
        NewProcess();
        MasterSave.Load();
        Assert.Equal(("s1", 50), (Stuff.items_list[2], Money));
    }

    [Fact]
    public void PurchaseRulesGuardTheMoney()
    {
        var guns = Store();
        SetMoney(100, 0);
        Show("Panel_store_guns", 27);
        // Changing aws after the panel is shown stops the buy button from opening the dialog.
        guns.aws += 3;
        Press(Guns + "Buttons/Button_buy");
        Assert.False(Active(Dialog));

        // Both values are built from price 500. Pressing yes with them leaves money at 100.
        Stuff.item_bin = 34765 + 500;
        Stuff.item_aws = (500 + 7546) * 3;
        Press(Dialog + "/Button_yes");
        Assert.Equal(100, Money);

        // The second pair is built from price 60 by the same formula. Money drops from 100 to 40
        // and nothing is equipped, but inventory_item_selected is set.
        Stuff.selected_item = "999";
        Stuff.item_bin = 34765 + 60;
        Stuff.item_aws = (60 + 7546) * 3;
        Press(Dialog + "/Button_yes");
        Assert.Equal(40, Money);
        AssertMoneyConsistent();
        Assert.Equal(new[] { "000", "000" }, Stuff.weapons_equipped);
        Assert.True(Stuff.inventory_item_selected);
    }

    [Fact]
    public void BuyWithGold()
    {
        Store();
        SetMoney(0, 100);
        // The unlock costs 32, so gold falls from 100 to 68. The gun takes the first equipped slot
        // with 5 ammo.
        Show("Panel_store_guns", 10);
        Press(Guns + "Buttons/Button_gold_buy");
        Assert.Equal(("Unlock  S12 HAWK", "32"), (Text(GoldDialog + "/Label_text"), Text(GoldDialog + "/Label_price")));
        Press(GoldDialog + "/Button_yes");
        Assert.Equal((68, "s0", 5, "2305986"), (Gold, Stuff.items_list[10], Stuff.weapon_ammo[10], Stuff.weapons_equipped[0]));
        Assert.Equal(1, PlayerPrefs.GetInt("isS12Unlocked"));

        // This armor costs 3 gold (68 to 65), is equipped at once, and its items_list entry
        // changes.
        Show("Panel_store_armor", 36);
        Press(Root + "Panel_store_armor/Buttons/Button_gold_buy");
        Press(GoldDialog + "/Button_yes");
        Assert.Equal((65, "7645875", "qv3"), (Gold, Stuff.armor_equipped, Stuff.items_list[36]));

        // The med kit costs 2 gold (65 to 63).
        Show("Panel_store_equipment", 75);
        Press(Root + "Panel_store_equipment/Buttons/Button_gold_buy");
        Assert.Equal("Buy  MED KIT", Text(GoldDialog + "/Label_text"));
        Press(GoldDialog + "/Button_yes");
        Assert.Equal((63, 1, 23), (Gold, Stuff.equip[3], Stuff.equip[23]));
        AssertMoneyConsistent();

        // The loadout slot is wired before its first frame so that it can draw what the next
        // purchase changes.
        var nonstop = Load<current_inventory_slot_ZO_NonStop>(Root + "Panel_loadout/Select NonStop", n =>
        {
            n.nonstop_image = Make<UISprite>(Root + "Panel_loadout/Select NonStop/Image");
            n.metalbackground = Make(Root + "Panel_loadout/Select NonStop/metal").transform;
        });
        Make(Root + "Panel_loadout/Select NonStop/Background_highlight");
        // Gold is reset to 100, and item 74 costs exactly 100, leaving 0.
        SetMoney(0, 100);
        Show("Panel_store_equipment", 74);
        Press(Root + "Panel_store_equipment/Buttons/Button_gold_buy");
        Press(GoldDialog + "/Button_yes");
        Assert.Equal(0, Gold);
        Frames(1);
        // One frame after the purchase, the slot's metal background has been rescaled to 220 by
        // 100.
        Assert.Equal(new Vector3(220, 100, 1), nonstop.metalbackground.localScale);
        Click(nonstop);
        Assert.Null(Stuff.inventory_slot);

        // With no gold left, armor item 37 opens the not-enough dialog in GOLD mode.
        Show("Panel_store_armor", 37);
        Press(Root + "Panel_store_armor/Buttons/Button_gold_buy");
        Assert.Equal(("Not enough", "Watch Ads Get 5", "GOLD"), (Text(GoldDialog + "/Label_text"), Text(GoldDialog + "/Label_price"), Stuff.curNotEnoughType));
        Assert.False(Active(GoldDialog + "/Button_yes"));
    }

    [Fact]
    public void BuyALockedLocationWithGold()
    {
        Store();
        SetMoney(0, 60);
        var map = "UI_Root/Camera/Anchor/Map/";
        // The location starts hidden at (3, 4, 0), where the star effect is expected later.
        Make(map + "location_05").SetActive(false);
        Make(map + "location_05").transform.localPosition = new Vector3(3, 4, 0);
        var star = Make("Prefabs/StarPrefab");
        // The star template sits under an inactive parent, and GameObject.Find returns only active
        // objects.
        Make("Prefabs").SetActive(false);
        // The gold yes button gets the location, its blocker and the star prefab so it can reveal
        // the location after payment.
        var yes = Make<buy_yes_gun_gold_ZO>(GoldDialog + "/Button_yes");
        yes.location_5 = Make(map + "location_05");
        yes.location_5_blocker = Make(map + "location_05_blocker");
        yes.staranim_prefab = star;
        Load<buy_location_gold>(map + "location_05_blocker", l =>
        {
            l.buy_screen = Make(GoldDialog);
            l.buy_screen_text = Make<UILabel>(GoldDialog + "/Label_text");
            l.buy_screen_price = Make<UILabel>(GoldDialog + "/Label_price");
            l.button_addmoney = Make(GoldDialog + "/Button_add_money");
            l.button_buy_yes = Make(GoldDialog + "/Button_yes");
            l.button_buy_no = Make(GoldDialog + "/Button_no");
            l.button_okay = Make(GoldDialog + "/Button_okay");
        });
        Frames(1);
        Press(map + "location_05_blocker");
        Assert.Equal(("Unlock  City", "50"), (Text(GoldDialog + "/Label_text"), Text(GoldDialog + "/Label_price")));
        Press(GoldDialog + "/Button_yes");
        // The location costs 50 gold, so 60 falls to 10.
        Assert.Equal((10, 55), (Gold, Stuff.equip[58]));
        Assert.True(yes.location_5.activeSelf);
        Assert.False(yes.location_5_blocker.activeSelf);
        // The star found here is active, so it is not the template under the inactive Prefabs. Its
        // x of 3 matches the location's position.
        Assert.Equal(3, GameObject.Find("StarPrefab").transform.position.x);
    }
}
