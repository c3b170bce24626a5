/*
 * Exercises the menu, loading, stats and settings scripts and the save system. Each test builds a
 * screen's objects under UI_Root paths, then runs frames or clicks. It then compares labels,
 * active flags and Stuff fields. Several counters kept in Stuff.equip are read through
 * offset-and-divide arithmetic instead of as plain values. The last test saves with MasterSave,
 * starts a NewProcess and loads again to show which values outlive a restart.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenusTests : Scene
{
    const string Anchor = "UI_Root/Camera/Anchor/";

    [Fact]
    public void NewGameStartsEmptyAndConsistent()
    {
        // The third part passes only when equip[1] / 3 is 1287, so equip[1] must be 3861 to 3863
        // under integer division.
        Assert.Equal((0, 0, 0), (Money, Gold, Stuff.equip[1] / 3 - 1287));
        AssertMoneyConsistent();
        // C# division truncates toward zero, so (equip[55] - 48) / 17 is 0 for any equip[55] from
        // 32 to 64; the other three slots work the same way.
        Assert.Equal(new[] { 0, 0, 0, 0 }, new[] { (Stuff.equip[55] - 48) / 17, (Stuff.equip[56] - 19) / 23, (Stuff.equip[57] - 63) / 37, (Stuff.equip[54] - 93) / 12 });
        Assert.Equal(new[] { "000", "000" }, Stuff.weapons_equipped);
        // Loading a new game's save keeps both weapon slots at "000".
        MasterSave.Load();
        Assert.Equal(new[] { "000", "000" }, Stuff.weapons_equipped);
        Assert.Equal(15987, Stuff.mg_bin_array[5]);
    }

    /// <summary>
    /// Wires the mission screen's picture sprite and its three difficulty skulls.
    /// </summary>
    static mission_select_texture_load MissionSelect() => Load<mission_select_texture_load>(Anchor + "Mission", m =>
    {
        m.level_sprite = Make<UISprite>(Anchor + "Mission/picture");
        m.skull1 = Make<UISprite>(Anchor + "Mission/skull1");
        m.skull2 = Make<UISprite>(Anchor + "Mission/skull2");
        m.skull3 = Make<UISprite>(Anchor + "Mission/skull3");
    });

    [Fact]
    public void MissionSelectShowsLocationAndDifficulty()
    {
        var screen = MissionSelect();
        // Maps a location name to its picture sprite; an unknown name falls back to lab.
        var pictures = new[] { ("level_sewer_A", "sewer"), ("level_factory_B", "factoryB"), ("level_factory_C", "factoryC"), ("level_highway_A", "highway"), ("level_camp_A", "camp"), ("level_city_street_A", "city"), ("level_lab_A", "lab"), ("level_unknown", "lab") };
        Frames(3);
        // Opening mission select requests full-screen ad 10.
        Assert.Contains("showFullAd 10", com.sdkcallsep.UnityCallOnline.Asked);
        foreach (var (location, picture) in pictures)
        {
            Stuff.location = location;
            Frames(2);
            Assert.Equal(picture, screen.level_sprite.spriteName);
        }
        int Lit() => new[] { screen.skull1, screen.skull2, screen.skull3 }.Count(s => s.color.a == 1);
        // Difficulty d lights d + 1 fully opaque skulls.
        foreach (var difficulty in new[] { 0, 1, 2 })
        {
            Stuff.difficulty = difficulty;
            Frames(2);
            Assert.Equal(difficulty + 1, Lit());
        }
        // A BOSS mission raises difficulty 0 to 2 and lights all three skulls.
        Stuff.difficulty = 0;
        Stuff.mission_type = "BOSS";
        Frames(2);
        Assert.Equal((3, 2), (Lit(), Stuff.difficulty));
    }

    [Fact]
    public void LoadingScreenTipBarAndDate()
    {
        // Maps a mission type to the language key prefix its tip comes from; DEFEND uses the
        // general tips, and each list has keys 0 to 7.
        foreach (var (type, list) in new[] { ("DEFEND", "TIP_GENERAL_"), ("SNIPER", "TIP_SNIPER_"), ("BOSS", "TIP_BOSS_") })
        {
            Stuff.mission_type = type;
            var tip = Make<UILabel>(Anchor + "Loading/tip_" + type).gameObject.AddComponent<tip_selector>();
            Frames(1);
            tip.Select_MissionTip();
            var tips = Enumerable.Range(0, 8).Select(i => Language.Get(list + i)).ToArray();
            Assert.Contains(tip.text.text, tips);
        }
        var sniper = Make<tip_selector>(Anchor + "Loading/tip_SNIPER");
        Assert.Equal("Change position after each shot.", sniper.sniper_tips[2]);
        Assert.Equal("Power-ups last for a whole mission.", sniper.general_tips[7]);

        // The x scale is about 5 after 0.01 s and about 202.5 after 25 more frames, and the scale
        // ends at 400 by 30.
        var bar = Make<loadbar_scale>(Anchor + "Loading/bar");
        Frames(1, 0.01f);
        Assert.Equal(5, bar.transform.localScale.x, 0);
        Frames(25);
        Assert.Equal(202.5f, bar.transform.localScale.x, 0);
        Frames(30);
        Assert.Equal(new Vector3(400, 30, 1), bar.transform.localScale);

        // show_date writes the local date as MM/dd/yyyy after one frame.
        var date = Make<UILabel>(Anchor + "Loading/date").gameObject.AddComponent<show_date>();
        Frames(1);
        Assert.Equal(DateTime.Now.ToString("MM/dd/yyyy"), date.date_label.text);
    }

    [Fact]
    public void LockedSignsHideAtTheTopXp()
    {
        // Builds the sign holder with its four signs; it is rebuilt after each change of
        // mg_player_array[0].
        turn_off_locked_sign Signs() => Load<turn_off_locked_sign>(Anchor + "Map/signs", s =>
            (s.sign1, s.sign2, s.sign3, s.sign4) = (Make(Anchor + "Map/signs/1"), Make(Anchor + "Map/signs/2"), Make(Anchor + "Map/signs/3"), Make(Anchor + "Map/signs/4")));
        // A value of 49499 leaves the fourth sign showing, while 49500 hides all four.
        Stuff.mg_player_array[0] = 49499;
        Assert.True(Signs().sign4.activeSelf);
        Stuff.mg_player_array[0] = 49500;
        var signs = Signs();
        Assert.False(signs.sign1.activeSelf || signs.sign2.activeSelf || signs.sign3.activeSelf || signs.sign4.activeSelf);
    }

    [Fact]
    public void StatsScreenRebuildsKillsFromTheirSlots()
    {
        var stats = Load<stat_updater>(Anchor + "Stats", s =>
        {
            // Gives each public field a label named after it, which relies on every public field
            // of stat_updater taking a UILabel.
            foreach (var f in typeof(stat_updater).GetFields()) f.SetValue(s, Make<UILabel>(Anchor + "Stats/" + f.Name));
        });
        (Stuff.player_level, Stuff.mg_player_array[0], Stuff.mg_player_array[12], Stuff.mg_player_array[16]) = (4, 2500, 9, 7);
        (Stuff.equip[55], Stuff.equip[56], Stuff.equip[57], Stuff.equip[54]) = (99, 65, 137, 129);
        // A stale total that the screen overwrites with the 3 rebuilt from equip[55].
        Stuff.mg_player_array[2] = 500;
        Frames(3);
        // After three frames the kill label is still blank; the values appear by the fifth.
        Assert.Equal("", stats.total_kills.text);
        Frames(2);
        Assert.Equal(new[] { "4", "2500", "9", "7", "3", "2", "2", "3" },
            new[] { stats.player_level, stats.total_xp, stats.missions_played, stats.missions_completed, stats.total_kills, stats.headshots, stats.boss_kills, stats.melee_kills }.Select(l => l.text));
        Assert.Equal(3, Stuff.mg_player_array[2]);
    }

    [Fact]
    public void CurrencyDisplaysUndoTampering()
    {
        var money = Make<UILabel>(Anchor + "Topbar/money");
        money.gameObject.AddComponent<display_error18>();
        var gold = Make<UILabel>(Anchor + "Topbar/gold");
        gold.gameObject.AddComponent<display_hex128>();
        SetMoney(100, 20);
        Frames(1);
        Assert.Equal(("100", "20"), (money.text, gold.text));

        // The debug button adds 7000 to both currencies (100 to 7100, 20 to 7020) and sets
        // tech_inv[0] to 25.
        Click(Make<debug_addmoney>(Anchor + "Debug/addmoney"));
        Frames(1);
        Assert.Equal((7100, 7020, "7100", "7020", 25), (Money, Gold, money.text, gold.text, Stuff.tech_inv[0]));

        // Changing these two slots directly, outside any money change, makes the displays zero
        // both currencies and blank their labels within two frames.
        Stuff.mg_bin_array[5] += 70;
        Stuff.mg_bin_array[10] += 13;
        Frames(2);
        Assert.Equal((0, 0, "", ""), (Money, Gold, money.text, gold.text));
    }

    [Fact]
    public void SettingsButtons()
    {
        // Each click flips replay_ON, the replay_toggle pref and the check mark together.
        var replay = Load<button_recordvideo_toggle_2>(Anchor + "Settings/replay", r => r.toggle = Make(Anchor + "Settings/replay/check"));
        Click(replay);
        Assert.Equal((true, 1, true), (Stuff.replay_ON, PlayerPrefs.GetInt("replay_toggle"), replay.toggle.activeSelf));
        Click(replay);
        Assert.Equal((false, 0, false), (Stuff.replay_ON, PlayerPrefs.GetInt("replay_toggle"), replay.toggle.activeSelf));
        // Setting replay_ON directly is shown by the check within seven frames.
        Stuff.replay_ON = true;
        Frames(7);
        Assert.True(replay.toggle.activeSelf);

        Click(Make<button_share_pause>(Anchor + "Pause/share"));
        Assert.True(Stuff.share_screenshot_pause);

        var bar = Load<facebook_statusbar>(Anchor + "Settings/facebook", f =>
            (f.bar_offline, f.bar_read_only, f.bar_online, f.bar_text) = (Make(Anchor + "Settings/facebook/offline"), Make(Anchor + "Settings/facebook/read"), Make(Anchor + "Settings/facebook/online"), Make<UILabel>(Anchor + "Settings/facebook/text")));
        // Only a permission count of 2 shows online; logged in with 0 shows read only.
        foreach (var (logged, permissions, text) in new[] { (false, 0, "Status:   OFFLINE"), (true, 0, "Status:   READ ONLY  (cannot share)"), (true, 2, "Status:   ONLINE") })
        {
            (Stuff.logged_in, Stuff.permission_count, Stuff.check_facebook_status) = (logged, permissions, true);
            Frames(1);
            Assert.Equal((text, !logged, logged && permissions == 0, permissions == 2), (bar.bar_text.text, bar.bar_offline.activeSelf, bar.bar_read_only.activeSelf, bar.bar_online.activeSelf));
            // Each update clears check_facebook_status.
            Assert.False(Stuff.check_facebook_status);
        }
        // With the flag cleared, logging out is not redrawn and the text stays ONLINE.
        Stuff.logged_in = false;
        Frames(1);
        Assert.Equal("Status:   ONLINE", bar.bar_text.text);
    }

    [Fact]
    public void DebugOverlaysShowTheirValues()
    {
        SetMoney(100, 20);
        (Stuff.armor_equipped, Stuff.helmet_equipped, Stuff.selected_item, Stuff.video_ad_rating) = ("7645875", "8097443", "15143", 3);
        // Adds overlay T to a label and sets T's thistext field when it has one; the ?. skips
        // types without it.
        string Overlay<T>(string name) where T : MonoBehaviour
        {
            var label = Make<UILabel>(Anchor + "Debug/" + name);
            label.gameObject.AddComponent<T>();
            typeof(T).GetField("thistext")?.SetValue(label.GetComponent<T>(), label);
            return name;
        }
        var names = new[] { Overlay<debug_moneycheck>("money"), Overlay<debug_missionend_goldcheck>("gold"), Overlay<debug_player_equiped>("equiped"),
            Overlay<debug_player_inventory>("inventory"), Overlay<debug_inventorycheck>("check"), Overlay<debug_googleplayservices>("ads") };
        Frames(1);
        Assert.Equal("100, 12447, 16687 / 100, 100, 100", Text(Anchor + "Debug/money"));
        Assert.Equal("gold check:  20, 8862, 3023", Text(Anchor + "Debug/gold"));
        // The equipped overlay runs the armor and helmet values on with no separator before A: and
        // H:.
        Assert.Equal("W1: 000  W2: 000A: 7645875H: 8097443", Text(Anchor + "Debug/equiped"));
        Assert.StartsWith("Stuff.weapons_equipped[0]\n000\n", Text(Anchor + "Debug/inventory"));
        Assert.Contains("Stuff.selected_item   15143", Text(Anchor + "Debug/check"));
        Assert.StartsWith("Stuff.video_ad_rating:  3\n", Text(Anchor + "Debug/ads"));

        // Because debugs_on starts true, the first click hides the debug node and the second shows
        // it.
        var node = Make(Anchor + "Debug");
        var toggle = Make<debug_showdebugs>("UI_Root/Camera/debug_toggle");
        toggle.debugs_node = node;
        toggle.debugs_on = true;
        Click(toggle);
        Assert.False(node.activeSelf);
        Click(toggle);
        Assert.True(node.activeSelf);

        // debug_objectname renames its object to hello after one frame.
        var renamed = Make<debug_objectname>(Anchor + "Debug/name");
        Frames(1);
        Assert.Equal("hello", renamed.name);
    }

    [Fact]
    public void LevelUpScreenShowsItsLevelPanel()
    {
        // Builds panels level_2 to level_20, the same span as Range(2, 19) below.
        for (var i = 2; i < 21; i++) Make("Root/Camera/Anchor/Panel/level_" + i);
        Make<UILabel>("Root/Camera/Anchor/Panel/Label_level");
        Stuff.player_level = 5;
        var screen = Make<level_up_updater>("Root/Camera/Anchor/Panel");
        Frames(1);
        Assert.Equal("Level 5", screen.level.text);
        // Only the panel for player level 5 is active.
        Assert.Equal(new[] { 5 }, Enumerable.Range(2, 19).Where(i => Make("Root/Camera/Anchor/Panel/level_" + i).activeSelf));
    }

    [Fact]
    public void ProgressAndPrefsSurviveANewProcess()
    {
        // Turns replay on before saving.
        Click(Load<button_recordvideo_toggle_2>(Anchor + "Settings/replay", r => r.toggle = Make(Anchor + "Settings/replay/check")));
        Evledex4Unity.Instance.SetAdFree();
        // Three free-equipment rewards set the count to 3, fill items_list[4] and unlock M25,
        // while items_list[5] stays null.
        AdVedioCallBack.Instance.freeEquipVideoCallback();
        AdVedioCallBack.Instance.freeEquipVideoCallback();
        AdVedioCallBack.Instance.freeEquipVideoCallback();
        (Stuff.armor_equipped, Stuff.locked_slots[8], Stuff.current_missions_infinite[3], Stuff.mg_player_array[16]) = ("7645875", "dsa4532g", 2, 6);
        MasterSave.Save();

        // After NewProcess, armor_equipped reads null until MasterSave.Load restores it, while the
        // prefs checked below persist.
        NewProcess();
        Assert.Null(Stuff.armor_equipped);
        MasterSave.Load();
        Assert.Equal(("7645875", "dsa4532g", 2, 6, "s0"), (Stuff.armor_equipped, Stuff.locked_slots[8], Stuff.current_missions_infinite[3], Stuff.mg_player_array[16], Stuff.items_list[4]));
        Assert.True(Stuff.replay_ON);
        Assert.Equal((1, 3, 1), (PlayerPrefs.GetInt("IS_ADS_FREE"), PlayerPrefs.GetInt("Free_Equip_Ads_Count"), PlayerPrefs.GetInt("isM25Unlocked")));
        Assert.Null(Stuff.items_list[5]);
    }
}
