/*
 * Checks the store menus. BankButton wires a show_bank_open to every store panel, the two
 * confirmation dialogs, ten combo-pack buttons and the Facebook button, and is then clicked under
 * different object names to see which panel moves where. Other cases cover pack owned signs after
 * a payment result arrives through the phone bridge, the Facebook panel, the level-up reward
 * opening the store at a category, and loadout slots that change, reset and save.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StoreMenusTests : Scene
{
    const string Window = "UI_Root/Camera/Anchor/Window_Root/";
    /// <summary>
    /// The letters build both the ten pack_ field names and the pack item ids.
    /// </summary>
    static readonly string[] Packs = { "a", "b", "c", "d", "e", "f", "g", "h", "i", "j" };

    /// <summary>
    /// Make reuses objects already at a path, so every BankButton call shares the same panels, and
    /// positions set by one button are seen by the next.
    /// </summary>
    static show_bank_open BankButton(string name) => Load<show_bank_open>(Window + "Topbar/" + name, b =>
    {
        b.IAP_panel = Make(Window + "Panel_IAP").transform;
        b.bank_panel = Make(Window + "Panel_bank").transform;
        b.freegold_panel = Make(Window + "Panel_freegold").transform;
        b.combopack_panel = Make(Window + "Panel_combopack").transform;
        b.panel_confirmation_money = Make(Window + "Panel_buy_confirmation");
        b.panel_confirmation_gold = Make(Window + "Panel_buy_confirmation_gold");
        foreach (var p in Packs)
            typeof(show_bank_open).GetField("pack_" + p).SetValue(b, Load<button_buypack_owned>(Window + "Panel_combopack/pack_" + p, pack =>
            {
                pack.pack_item = "pack_" + p;
                pack.owned_sign = Make(Window + "Panel_combopack/pack_" + p + "/owned");
                pack.buy_button = Make(Window + "Panel_combopack/pack_" + p + "/buy");
            }));
        b.FreePanel = Facebook();
    });

    static facebook_button_update Facebook() => Load<facebook_button_update>(Window + "Panel_freegold/facebook", f =>
    {
        f.facebook_panel_buttontext = Make<UILabel>(Window + "Panel_freegold/facebook/Label");
        f.facebook_panel_descriptext = Make<UILabel>(Window + "Panel_freegold/facebook/Label_description");
        f.facebook_panel_moneysprite = Make(Window + "Panel_freegold/facebook/money");
    });

    static Vector3 At(string panel) => Make(Window + panel).transform.localPosition;

    [Fact]
    public void BankButtonsMoveThePanelsByName()
    {
        Make(Window + "Panel_firstpurch_bonus");
        // Button_bank is expected to put the IAP panel at (0, 0, -20) and the bank panel at (1700,
        // 900, -20).
        Click(BankButton("Button_bank"));
        Assert.Equal((new Vector3(0, 0, -20), new Vector3(1700, 900, -20)), (At("Panel_IAP"), At("Panel_bank")));

        // Button_IAP_bank brings the bank panel to (0, 0, -20) and the first-purchase bonus to (0,
        // -30, -45); the bank's close button returns the bank panel to (1700, 900, -20).
        Click(BankButton("Button_IAP_bank"));
        Assert.Equal((new Vector3(0, 0, -20), new Vector3(0, -30, -45)), (At("Panel_bank"), At("Panel_firstpurch_bonus")));
        Click(Load<show_bank_close>(Window + "Panel_bank/close", c => c.bank_panel = Make(Window + "Panel_bank").transform));
        Assert.Equal(new Vector3(1700, 900, -20), At("Panel_bank"));

        // Button_free_gold brings the free-gold panel to the origin and sends the bonus to (3000,
        // 800, -45). The tapjoy button toggles the free-gold panel's y between 1900 and 0.
        Click(BankButton("Button_free_gold"));
        Assert.Equal((new Vector3(0, 0, -20), new Vector3(3000, 800, -45)), (At("Panel_freegold"), At("Panel_firstpurch_bonus")));
        var tapjoy = Load<button_tapjoymenu>(Window + "Topbar/tapjoy", t => t.panel_freegold = Make(Window + "Panel_freegold"));
        Click(tapjoy);
        Assert.Equal(1900, At("Panel_freegold").y);
        Click(tapjoy);
        Assert.Equal(0, At("Panel_freegold").y);

        // The packs panel opens at (0, 0, -20) and closes to (-2000, -1200, -20). The IAP close
        // sends that panel to (1700, -1800, -20), and both confirmation dialogs end up hidden.
        Click(BankButton("Button_IAP_packs"));
        Assert.Equal(new Vector3(0, 0, -20), At("Panel_combopack"));
        Click(Load<show_combopack_close>(Window + "Panel_combopack/close", c => c.combopack_panel = Make(Window + "Panel_combopack").transform));
        Assert.Equal(new Vector3(-2000, -1200, -20), At("Panel_combopack"));
        Click(Load<show_IAPpanel_close>(Window + "Panel_IAP/close", c => c.IAP_panel = Make(Window + "Panel_IAP").transform));
        Assert.Equal(new Vector3(1700, -1800, -20), At("Panel_IAP"));
        Assert.False(Make(Window + "Panel_buy_confirmation").activeSelf || Make(Window + "Panel_buy_confirmation_gold").activeSelf);
    }

    [Fact]
    public void PacksShowOwnedOnlyAfterAPaidPurchase()
    {
        Make(Window + "Panel_firstpurch_bonus");
        var packs = BankButton("Button_IAP_packs");
        var bridge = Evledex4Unity.Instance;
        // The callback writes a PlayerPrefs flag under the item name. Pay alone leaves every buy
        // button shown; the pack is marked only once handleResult reports a result for the same
        // 2305 and pack_c.
        AdPayCallback.Instance.SetCallback(item => PlayerPrefs.SetInt(item, 1));
        bridge.Pay(2305, "pack_c");
        Frames(2);
        Click(packs);
        Assert.All(Packs, p => Assert.True(Make(Window + "Panel_combopack/pack_" + p + "/buy").activeSelf));

        AdPayCallback.Instance.handleResult("1,2305,pack_c");
        Click(packs);
        // After the result only pack c shows its owned sign, and its buy button is hidden.
        Assert.Equal(new[] { "c" }, Packs.Where(p => Make(Window + "Panel_combopack/pack_" + p + "/owned").activeSelf));
        Assert.False(Make(Window + "Panel_combopack/pack_c/buy").activeSelf);
    }

    [Fact]
    public void FacebookPanelThanksOnceLiked()
    {
        var facebook = Facebook();
        Frames(2);
        Assert.True(facebook.facebook_panel_moneysprite.activeSelf);
        // Once this value is in mg_bin_array[2], the panel is expected within three frames to show
        // the thanks text and hide the money sprite.
        Stuff.mg_bin_array[2] = 4362631;
        Frames(3);
        Assert.Equal(("Facebook", "Thanks for liking us on Facebook!"), (facebook.facebook_panel_buttontext.text, facebook.facebook_panel_descriptext.text));
        Assert.False(facebook.facebook_panel_moneysprite.activeSelf);
    }

    [Fact]
    public void LevelUpRewardOpensItsStoreAtTheItemsRow()
    {
        const string Store = "UI_Root/Camera/Anchor/Window_Root/Panel_store/";
        // All seven category fields are set by reflection from their names, with a Transform,
        // UIPanel and SpringPanel on the same object for each category.
        var reward = Load<current_button_store_LevelUp>("UI_Root/Camera/Anchor/Panel_levelup/Button_reward", r =>
        {
            r.itemsprite = Make<UISprite>("UI_Root/Camera/Anchor/Panel_levelup/reward_image");
            r.store_guns = Make<Animation>(Store + "anim_guns");
            r.store_armor = Make<Animation>(Store + "anim_armor");
            r.UIbutton_anim = r.gameObject.AddComponent<UIButtonPlayAnimation_ZO>();
            foreach (var category in new[] { "smallguns", "longguns", "heavyguns", "melee", "armor", "helmets", "shoes" })
            {
                typeof(current_button_store_LevelUp).GetField(category + "_panel").SetValue(r, Make(Store + category).transform);
                typeof(current_button_store_LevelUp).GetField(category + "_panel_clipping").SetValue(r, Make<UIPanel>(Store + category));
                typeof(current_button_store_LevelUp).GetField(category + "_panel_spring").SetValue(r, Make<SpringPanel>(Store + category));
            }
        });
        // The sprite name hel3 points the button's animation at the armor store within one frame.
        reward.itemsprite.spriteName = "hel3";
        Frames(1);
        Assert.Same(reward.store_armor, reward.UIbutton_anim.target);

        reward.itemsprite.spriteName = "SG_E_mg809";
        // After the sprite changes to this name, a click plays only the guns animation and moves
        // smallguns to 467.5, with clipping y -540 and spring target 467.5. It records
        // buttontop_smallguns as the current button and Panel_levelup as the way back.
        Frames(1, 0.11f);
        Click(reward);
        Assert.True(reward.store_guns.isPlaying);
        Assert.False(reward.store_armor.isPlaying);
        Assert.Equal((467.5f, -540f, 467.5f), (reward.smallguns_panel.localPosition.y, reward.smallguns_panel_clipping.clipRange.y, reward.smallguns_panel_spring.target.y));
        Assert.Equal(("buttontop_smallguns", "Panel_levelup"), (Stuff.current_button, Stuff.store_back_button));
        Assert.True(Stuff.switched_button);
    }

    [Fact]
    public void LoadoutSlotsSelectResetAndSave()
    {
        const string Loadout = Window + "Panel_loadout/";
        // Builds the highlight, powerup, label and image children that current_inventory_slot
        // looks up by path.
        current_inventory_slot Slot(string name)
        {
            foreach (var child in new[] { "Background_highlight", "Powerup" }) Make(Loadout + name + "/" + child);
            Make<UILabel>(Loadout + name + "/Label");
            Make<UISprite>(Loadout + name + "/Image");
            return Make<current_inventory_slot>(Loadout + name);
        }
        var weapon = Slot("Select Weapon 1");
        var tech = Slot("Tech 1");
        // Clicking the first weapon slot replaces the code stored there with 000, shows the
        // SG_A_handgun sprite and widens the slot's highlight to 400.
        Stuff.weapons_equipped[0] = "3454370";
        Click(weapon);
        Assert.Equal(("Select Weapon 1", "000", "SG_A_handgun"), (Stuff.inventory_slot, Stuff.weapons_equipped[0], Make<UISprite>(Loadout + "Select Weapon 1/Image").spriteName));
        Assert.Equal(400, Make(Loadout + "Select Weapon 1/Background_highlight").transform.localScale.x);

        Make<UISprite>(Loadout + "Tech 1/Image").spriteName = "health";
        // Clicking the tech slot while it shows health and equip[15] is 2 is expected to give 3,
        // set equip[35] to 105 and show lightning. The next frame moves the highlight from the
        // weapon slot (0) to the tech slot (180).
        Stuff.equip[15] = 2;
        Click(tech);
        Assert.Equal((3, 105, "lightning"), (Stuff.equip[15], Stuff.equip[35], Make<UISprite>(Loadout + "Tech 1/Image").spriteName));
        Frames(1);
        Assert.Equal(0, Make(Loadout + "Select Weapon 1/Background_highlight").transform.localScale.x);
        Assert.Equal(180, Make(Loadout + "Tech 1/Background_highlight").transform.localScale.x);

        var windows = Make<loadout_switch_inventory_ZO>(Loadout + "switch");
        windows.inventory_window = Make(Loadout + "inventory");
        windows.gun_inventory = Make(Loadout + "inventory/guns");
        windows.armor_inventory = Make(Loadout + "inventory/armor");
        windows.helmet_inventory = Make(Loadout + "inventory/helmets");
        windows.tech_inventory = Make(Loadout + "inventory/tech");
        // Reset hides the inventory window and its gun and tech windows.
        Click(Load<loadout_reset>(Loadout + "reset", r => r.loadout_script = windows));
        Assert.False(windows.inventory_window.activeSelf || windows.gun_inventory.activeSelf || windows.tech_inventory.activeSelf);

        // After saving, clearing all state and loading again must give back the tech value 3 and
        // weapon 000.
        Click(Make<loadout_save>(Loadout + "save"));
        NewProcess();
        MasterSave.Load();
        Assert.Equal((3, "000"), (Stuff.equip[15], Stuff.weapons_equipped[0]));
    }
}
