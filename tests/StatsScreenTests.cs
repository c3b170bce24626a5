/*
 * Checks the stats screen's tabs. Setting current_button and switched_button selects a tab on the
 * next frame. The two mission-log buttons set check_missions, which makes the screen close both
 * tabs.
 */
using UnityEngine;
using Xunit;

public class StatsScreenTests : Scene
{
    const string Panel = "UI_Root/Camera/Anchor/Window_Root/Panel_stats";

    /// <summary>
    /// switch_stats_items finds its lists and tab buttons by path, so they are created first, and
    /// one frame lets its first update run.
    /// </summary>
    switch_stats_items Screen()
    {
        foreach (var path in new[] { "/UIPanel_stats/row", "/UIPanel_achievements/row", "/button_stats/Background", "/button_achievements/Background" })
            Make(Panel + path);
        var screen = Make<switch_stats_items>(Panel);
        Frames(1);
        return screen;
    }

    [Fact]
    public void MissionLogTabHidesBothListsAndClearsCheckMissions()
    {
        var screen = Screen();
        Stuff.current_button = "button_stats";
        Stuff.switched_button = true;
        Frames(1);
        Assert.True(screen.stats_list.activeSelf);
        // The selected tab button is scaled to 80 in y, and the unselected ones to 50.
        Assert.Equal(80, screen.stats_button.transform.localScale.y);

        foreach (var button in new Component[] { Make<return_to_missionlog>("UI_Root/Camera/Anchor/log"), Make<return_to_missions_B>("UI_Root/Camera/Anchor/missions") })
        {
            // The flags are set again for each button, so both buttons start from the same open
            // tab.
            Stuff.current_button = "button_stats";
            Stuff.switched_button = true;
            Frames(1);
            // After the click, the next frame must hide both lists, shrink both buttons to 50 and
            // clear both flags.
            Click(button);
            Assert.True(Stuff.check_missions);
            Frames(1);
            Assert.False(screen.stats_list.activeSelf);
            Assert.False(screen.achieve_list.activeSelf);
            Assert.Equal(50, screen.stats_button.transform.localScale.y);
            Assert.Equal(50, screen.achieve_button.transform.localScale.y);
            Assert.False(Stuff.check_missions);
            Assert.False(Stuff.switched_button);
        }
    }

    [Fact]
    public void AchievementsTabShowsAchievements()
    {
        var screen = Screen();
        Stuff.current_button = "button_achievements";
        Stuff.switched_button = true;
        Frames(1);
        Assert.False(screen.stats_list.activeSelf);
        Assert.True(screen.achieve_list.activeSelf);
        Assert.Equal(80, screen.achieve_button.transform.localScale.y);
    }
}
