/*
 * Checks the mission radio. Radio builds the objects Radio_Dispatcher looks up, and gives every
 * AudioClip field, and every slot of every AudioClip array field, a one-second clip named after
 * the field, with the index added for arrays. Each case advances frames of 0.1 s and reads the
 * subtitle label and the name of the clip playing. The frame counts between assertions are set
 * against that one-second clip length. Cases steer the dispatcher only through shared Stuff
 * fields: kill counts, radio_busy, enemy points and mission flags.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RadioTests : Scene
{
    /// <summary>The mission scene's player, INIT, timer and subtitle, and the radio with a one-second clip in every slot.</summary>
    static Radio_Dispatcher Radio(string missionType, string clearType = null, float time = 100)
    {
        // The intro the cases expect depends on these two values, so they are written before the
        // dispatcher is created.
        Stuff.mission_type = missionType;
        Stuff.clear_type = clearType;
        Make<PlayerHealth>("Player");
        Make<level_INIT>("INIT");
        // The timer's starting time matters only for the TIME mission's bomber calls; 100 s keeps
        // every other mission clear of them.
        Make<timer>("Timer").time_remaining = time;
        Make<UILabel>("NGUI_root/Camera/Anchor/Panel/Subtitle");
        Make<AudioSource>("Radio");
        return Load<Radio_Dispatcher>("Radio", r =>
        {
            // Array fields keep the length the dispatcher gives them before activation. Each slot
            // is replaced by a clip named field plus index, so Playing reports names such as
            // wave_intro0.
            foreach (var f in typeof(Radio_Dispatcher).GetFields())
                if (f.FieldType == typeof(AudioClip)) f.SetValue(r, Clip(f.Name));
                else if (f.FieldType == typeof(AudioClip[]))
                    f.SetValue(r, Enumerable.Range(0, ((AudioClip[])f.GetValue(r)).Length).Select(i => Clip(f.Name + i)).ToArray());
        });
    }

    /// <summary>
    /// 1000 samples at 1000 Hz is one second, which is ten frames at the default step.
    /// </summary>
    static AudioClip Clip(string name) => AudioClip.Create(name, 1000, 1, 1000, false);
    static string Subtitle => Text("NGUI_root/Camera/Anchor/Panel/Subtitle");
    /// <summary>
    /// Returns null when nothing is playing, so silence can be asserted.
    /// </summary>
    static string Playing(Radio_Dispatcher radio) => radio.audio.isPlaying ? radio.audio.clip.name : null;

    [Fact]
    public void ObjectiveIntrosForClearBossAndDefend()
    {
        // Each case gives the mission type, the clear type, and the third subtitle and clip
        // expected after the two opening lines that all cases share.
        foreach (var (type, clear, line, clip) in new[]
        {
            ("CLEAR", "SNIPER", "Take out the snipers.", "objective_sniper"), ("CLEAR", "VEHICLE", "Take out the tanks.", "objective_tank"),
            ("CLEAR", "AIRCRAFT", "Take out the enemy aircraft.", "objective_aircraft"), ("BOSS", null, "Take out the boss.", "objective_boss"),
            ("DEFEND", null, "Defend the base.", "objective_defend"),
        })
        {
            NewProcess();
            var radio = Radio(type, clear);
            // The first line is expected after 11 frames, the second 15 frames later and the
            // objective 12 frames after that.
            Frames(11);
            Assert.Equal(("Soldier, remember your training.", "objective_1st"), (Subtitle, Playing(radio)));
            Frames(15);
            Assert.Equal(("Your objective:", "objective_2nd"), (Subtitle, Playing(radio)));
            Frames(12);
            Assert.Equal((line, clip), (Subtitle, Playing(radio)));
        }
    }

    [Fact]
    public void WaveIntroSaysTwoDifferentLines()
    {
        var radio = Radio("WAVE");
        Frames(11);
        var first = Playing(radio);
        Assert.Contains(Subtitle, new[] { "Keep your eyes open.", "Let's do this!", "Lock and load!", "Stay sharp." });
        Frames(15);
        Assert.StartsWith("wave_intro", Playing(radio));
        // The second wave line is expected to be a different clip from the opening one.
        Assert.NotEqual(first, Playing(radio));
    }

    [Fact]
    public void TimeMissionCallsTheBombers()
    {
        // With 64 s on the timer, the time intro, the 60-second bomber call and the time_60 clip
        // follow each other at 11 and 12 frame gaps.
        var radio = Radio("TIME", time: 64);
        Frames(11);
        Assert.Equal(("Bombers are on their way. Finish the job before they arrive!", "time_intro"), (Subtitle, Playing(radio)));
        Frames(11);
        Assert.Equal(("Bombers arrive in 60 seconds!", "bombers_intro"), (Subtitle, Playing(radio)));
        Frames(12);
        Assert.Equal("time_60", Playing(radio));
        // Each step waits 25 frames for the previous line to end, then drops the timer to the
        // threshold. The subtitle must change on the very next frame, and after the four calls
        // timer_step is 4.
        foreach (var (at, line) in new[] { (30f, "Bombers arrive in 30 seconds!"), (15.5f, "Bombers in 15 seconds!"), (10.5f, "Bombers in 10 seconds!"), (5.5f, "5 seconds! Get out of there!") })
        {
            Frames(25);
            radio.timer_ref.time_remaining = at;
            Frames(1);
            Assert.Equal(line, Subtitle);
        }
        Assert.Equal(4, radio.timer_step);
    }

    [Fact]
    public void ApproachWarningThenKillReportsAndPraise()
    {
        var radio = Radio("CLEAR", "SNIPER");
        // 50 frames let the intro lines finish before anything else is triggered.
        Frames(50);
        Stuff.total_enemies = 20;
        Stuff.level_kills = 1;
        Stuff.approach_type = "soldier";
        // An approach warning is expected to set radio_busy at once, play its content line and
        // then an approaching_end clip. Once that clip ends it frees the radio and resets
        // approach_type to none.
        Stuff.enemy_approaching = true;
        Frames(1);
        Assert.True(Stuff.radio_busy);
        Frames(12);
        Assert.Equal(("Enemy soldiers approaching!", "approaching_content_soldier"), (Subtitle, Playing(radio)));
        Frames(12);
        Assert.StartsWith("approaching_end", Playing(radio));
        Frames(16);
        Assert.False(Stuff.radio_busy);
        Assert.Equal("none", Stuff.approach_type);

        Frames(12);
        // With 20 enemies, reaching 6 kills gives status0, 11 kills gives status1 and 15 kills
        // gives status2.
        Stuff.level_kills = 6;
        Stuff.level_infantry_kills = 1;
        Frames(1);
        Assert.Equal(("Don't stop now!", "status0"), (Subtitle, Playing(radio)));
        Frames(11);
        Stuff.level_kills = 11;
        Stuff.level_infantry_kills = 2;
        Frames(1);
        Assert.Equal(("Halfway there!", "status1"), (Subtitle, Playing(radio)));
        Frames(11);
        Stuff.level_kills = 15;
        Stuff.level_headshots = 1;
        Frames(1);
        // At 15 kills with a new headshot, the radio stays silent for one frame and the status2
        // report follows 11 frames later.
        Assert.Null(Playing(radio));
        Frames(11);
        Assert.Equal(("Five more!", "status2"), (Subtitle, Playing(radio)));
        Frames(11);
        // A sniper kill is confirmed by its own line within 12 frames.
        Stuff.level_sniper_kills = 1;
        Frames(12);
        Assert.Equal(("Sniper down!", "confirm_sniper"), (Subtitle, Playing(radio)));
    }

    [Fact]
    public void KillReportsGoOnAfterAHeadshotReportOrADroppedHeadshotPraise()
    {
        var radio = Radio("CLEAR", "SNIPER");
        Frames(50);
        Stuff.total_enemies = 20;
        (Stuff.level_kills, Stuff.level_headshots, Stuff.level_infantry_kills) = (6, 1, 1);
        Frames(1);
        Assert.Equal(("Don't stop now!", "status0"), (Subtitle, Playing(radio)));
        Frames(30);
        (Stuff.level_kills, Stuff.level_infantry_kills) = (11, 2);
        Frames(1);
        Assert.Equal(("Halfway there!", "status1"), (Subtitle, Playing(radio)));
        Frames(30);
        // A headshot and a kill that arrive while the radio is busy are dropped. The status2
        // threshold reached after the radio is freed must still be reported.
        Stuff.radio_busy = true;
        (Stuff.level_kills, Stuff.level_headshots, Stuff.level_infantry_kills) = (12, 2, 3);
        Frames(30);
        Stuff.radio_busy = false;
        (Stuff.level_kills, Stuff.level_infantry_kills) = (15, 4);
        Frames(11);
        Assert.Equal(("Five more!", "status2"), (Subtitle, Playing(radio)));
    }

    [Fact]
    public void PraiseDroppedWhileTheRadioIsBusyIsNotQueued()
    {
        var radio = Radio("CLEAR", "SNIPER");
        Frames(50);
        Stuff.total_enemies = 20;
        Stuff.level_kills = 1;
        Stuff.level_sniper_kills = 1;
        // A sniper kill that lands while radio_busy is set must not be played after the radio is
        // freed.
        Stuff.radio_busy = true;
        Frames(15);
        Assert.Null(Playing(radio));
        Stuff.radio_busy = false;
        Frames(30);
        Assert.Null(Playing(radio));
        Assert.NotEqual("Sniper down!", Subtitle);
    }

    [Fact]
    public void OutOfAmmoSoldierDownAndMissionFailed()
    {
        var radio = Radio("CLEAR", "SNIPER");
        Frames(50);
        Stuff.out_of_ammo = true;
        Frames(1);
        Assert.Equal(("You're out of ammo!", "outofammo"), (Subtitle, Playing(radio)));
        Frames(12);
        // Zero health together with mission_failed gives soldier down first, then mission failed
        // six frames later, then an end clip with one of four closing lines.
        radio.player.health = 0;
        Stuff.mission_failed = true;
        Frames(1);
        Assert.Equal(("Soldier down!", "soldier_down"), (Subtitle, Playing(radio)));
        Frames(6);
        Assert.Equal(("Mission failed.", "mission_failed"), (Subtitle, Playing(radio)));
        Frames(15);
        Assert.StartsWith("mission_failed_end", Playing(radio));
        Assert.Contains(Subtitle, new[] { "Get back here, soldier.", "We'll get them next time.", "It wasn't our day.", "We got our butts kicked." });
    }

    [Fact]
    public void MissionCompleteByHealthOrDefendPoints()
    {
        string[] close = { "That was a close one!", "Mission complete. Return to base.", "They picked the wrong guy!" };
        // Each case gives the type, the player's health, enemy points out of 100 and whether a
        // close-call line is expected. In CLEAR, 20 health gives one and 80 does not. In DEFEND,
        // 80 of 100 enemy points gives one even at 80 health, and 10 points does not even at 10
        // health.
        foreach (var (type, health, points, closeCall) in new[] { ("CLEAR", 20f, 0, true), ("CLEAR", 80f, 0, false), ("DEFEND", 80f, 80, true), ("DEFEND", 10f, 10, false) })
        {
            NewProcess();
            Stuff.enemy_win_points = 100;
            Stuff.current_enemy_points = points;
            var radio = Radio(type, "SNIPER");
            Frames(50);
            radio.player.health = health;
            // Setting radio_mission_complete on level_INIT is what starts the completion report.
            radio.levelInit.radio_mission_complete = true;
            Frames(1);
            Assert.StartsWith("mission_complete", Playing(radio));
            Assert.Equal(closeCall, close.Contains(Subtitle));
        }
    }

    [Fact]
    public void DefendBreachAlerts()
    {
        Stuff.enemy_win_points = 100;
        var radio = Radio("DEFEND");
        Frames(50);
        // Enemy points of 1, 51 and 81 out of 100 each give the next alert on the following frame;
        // only the third changes the subtitle.
        foreach (var (points, line, clip) in new[] { (1, "They are breaching the defenses!", "defend_1st_alert"), (51, "They are breaching the defenses!", "defend_2nd_alert"), (81, "Our defenses are down!", "defend_3rd_alert") })
        {
            Stuff.current_enemy_points = points;
            Frames(1);
            Assert.Equal((line, clip), (Subtitle, Playing(radio)));
        }
    }
}
