/*
 * Checks the end-of-mission stats screen. MissionEnd fills the kill counter and the player setup,
 * and gives every UILabel field of the updater a label at the screen path. Each case then calls
 * ShowStats and checks the labels, the stored money, gold and xp, the encoded lifetime counters,
 * and what survives a MasterSave reload. The completed-mission test calls NewProcess before each
 * case, so no case sees state left by the one before it.
 */
using UnityEngine;
using Xunit;

public class MissionEndTests : Scene
{
    const string Screen = "NGUI_root/Camera/Anchor/Panel_mission_end/";

    /// <summary>
    /// Every case gets 10 kills, 4 headshots, 1 boss kill and 2 melee kills, plus the given money
    /// and xp. Each public UILabel field of the updater gets its own object named after the field,
    /// so a label field added later is filled without editing this helper.
    /// </summary>
    static mission_end_updater_ZO MissionEnd(int money, int xp, float moneyBoost = 0)
    {
        var count = Make<Zombie_Count>("_SuperSpawner");
        (count.level_kills, count.level_headshots, count.level_boss_kills, count.level_meleekills, count.level_money_earned, count.level_xp) = (10, 4, 1, 2, money, xp);
        Make<player_setup>("INIT").moneyboost_percent = moneyBoost;
        var end = Make<mission_end_updater_ZO>(Screen + "stats");
        foreach (var f in typeof(mission_end_updater_ZO).GetFields())
            if (f.FieldType == typeof(UILabel)) f.SetValue(end, Make<UILabel>(Screen + f.Name));
        end.gold_icon = Make(Screen + "gold_icon");
        return end;
    }

    /// <summary>
    /// Reads xp back from its encoded slot, which holds (xp + 1287) * 3, the form
    /// MissionTests.SetXp writes. For example 54 xp is stored as 4023, and 4023 / 3 - 1287 = 54.
    /// </summary>
    static int Xp => Stuff.equip[1] / 3 - 1287;

    [Fact]
    public void CompletedMissionPaysByDifficulty()
    {
        // Each case gives the difficulty, the mission type and the gold expected. Money and xp are
        // expected to come out the same in every case; only gold changes.
        foreach (var (difficulty, type, gold) in new[] { (0, "ATTACK", 0), (1, "ATTACK", 1), (2, "SNIPER", 2), (0, "BOSS", 3) })
        {
            NewProcess();
            (Stuff.difficulty, Stuff.mission_type, Stuff.mission_complete, Stuff.cash_reward, Stuff.xp_reward) = (difficulty, type, true, 50, 50);
            var end = MissionEnd(100, 100, 0.5f);
            end.ShowStats();
            Assert.Equal(("MISSION COMPLETE", "10", "4", "2"), (end.title.text, end.kills_total.text, end.headshots.text, end.melee_kills.text));
            // With 100 earned, a cash reward of 50 and a 0.5 boost, the screen shows 180 before
            // the boost and 270 after it (180 × 1.5), and 54 xp is granted.
            Assert.Equal(("180+50%", "= 270", "54"), (end.money.text, end.money_total.text, end.xp.text));
            // The gold icon is active only when gold is above zero, and the gold label stays empty
            // when no gold is paid.
            Assert.Equal((gold > 0, gold > 0 ? "" + gold : ""), (end.gold_icon.activeSelf, end.gold.text));
            Assert.Equal((270, gold, 54, 54), (Money, Gold, Xp, Stuff.mg_player_array[0]));
            AssertMoneyConsistent();
            // Lifetime counters are stored as count × multiplier + offset. The expected values are
            // this mission's counts alone in that form, so the totals held before the mission must
            // decode to zero.
            Assert.Equal((10 * 17 + 48, 4 * 23 + 19, 1 * 37 + 63, 2 * 12 + 93), (Stuff.equip[55], Stuff.equip[56], Stuff.equip[57], Stuff.equip[54]));
            Assert.Equal((1, 1, 10), (Stuff.mg_player_array[12], Stuff.mg_player_array[16], Stuff.mg_player_array[2]));
            // The mission slot is chosen by type: ATTACK is slot 0, SNIPER slot 5 and BOSS slot 6.
            Assert.Equal(1, Stuff.current_missions_infinite[type == "ATTACK" ? 0 : type == "SNIPER" ? 5 : 6]);
            Assert.Equal((270, gold), (AdVedioCallBack.Instance.MissionMoneyNum, AdVedioCallBack.Instance.MissionGoldNum));
            Assert.Contains(Evledex4Unity.Instance.curIconName, new[] { "doubleReward", "quadrupleReward" });

            // Clearing all static state and then loading the save checks that money, gold, xp and
            // the index-16 count were written to PlayerPrefs, not only held in memory.
            NewProcess();
            MasterSave.Load();
            Assert.Equal((270, gold, 54, 1), (Money, Gold, Xp, Stuff.mg_player_array[16]));
        }
    }

    [Fact]
    public void FailedMissionPaysHalfOfWhatWasEarned()
    {
        Stuff.mission_failed = true;
        Stuff.mission_type = "ATTACK";
        var end = MissionEnd(45, 100);
        end.ShowStats();
        // On failure, earnings of 45 money and 100 xp become 37 and 15. The money label is empty,
        // and no gold, mission slot or index-16 count is granted.
        Assert.Equal(("MISSION FAILED", "", "= 37", "15"), (end.title.text, end.money.text, end.money_total.text, end.xp.text));
        Assert.Equal((37, 0, 15, 0), (Money, Gold, Xp, Stuff.mg_player_array[16]));
        Assert.False(end.gold_icon.activeSelf);
        Assert.Equal(0, Stuff.current_missions_infinite[0]);
        AssertMoneyConsistent();

        NewProcess();
        Stuff.mission_failed = true;
        // Zero earnings show a bare "0" with no "= " prefix and leave money and xp at zero.
        end = MissionEnd(0, 100);
        end.ShowStats();
        Assert.Equal(("0", "0", 0, 0), (end.money_total.text, end.xp.text, Money, Xp));
    }

    [Fact]
    public void StoredCountBelowItsOffsetDecodesToZero()
    {
        Stuff.mission_failed = true;
        // Both slots start at 0, below their offsets. The expected results show each 0 decodes as
        // zero before this mission's 10 kills and 0 xp are added.
        Stuff.equip[55] = 0;
        Stuff.equip[1] = 0;
        MissionEnd(0, 0).ShowStats();
        Assert.Equal((10 * 17 + 48, 1287 * 3), (Stuff.equip[55], Stuff.equip[1]));
    }

    [Fact]
    public void NextButtonsLoadTheWarMapAndReviveNoFails()
    {
        // The Keeper object carries AdVedioCallBack, so loading the war map is expected to remove
        // the mission UI root but keep that object.
        Make<UILabel>(Screen + "Button_next/Label");
        Make("Keeper").AddComponent<AdVedioCallBack>();
        Click(Make<mission_end_nextbuttonReplay>(Screen + "Button_next"));
        Assert.Equal("war_map", Application.loadedLevelName);
        Assert.Null(GameObject.Find("NGUI_root"));
        Assert.NotNull(GameObject.Find("Keeper"));

        // Clearing the loaded level name lets the second button's scene load be seen on its own.
        Application.loadedLevelName = null;
        Click(Make<level_up_nextbutton>("Root/Camera/Anchor/Panel/Button_next"));
        Assert.Equal("war_map", Application.loadedLevelName);

        var revive = Make("NGUI_root/Camera/Anchor/Panel_revive");
        revive.transform.localPosition = new Vector3(5, 0, 1);
        Stuff.reviveMenu_activate = true;
        // The revive panel is assigned before activation. Clicking no is expected to move it to y
        // 1400 while keeping x and z, mark the mission failed and clear the revive-menu flag.
        Click(Load<button_revive_no>("NGUI_root/Camera/Anchor/Panel_revive/Button_no", b => b.panel_revive = revive));
        Assert.Equal(new Vector3(5, 1400, 1), revive.transform.localPosition);
        Assert.True(Stuff.mission_failed);
        Assert.False(Stuff.reviveMenu_activate);
    }
}
