/*
 * Covers the in-mission HUD: ammo and icon display and its effect on player speed, the xp bar and
 * its level bands, and the out-of-ammo radio that buys ammo, in normal and tutorial form. It also
 * covers the countdown label, muzzle-flash lifetime, and the money and gold chime. Weapon and
 * XpBar build the objects those scripts look up by path. Time moves only through Frames, so every
 * expected value depends on how many frames of what length have passed.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests : Scene
{
    const string Hud = "NGUI_root/Camera/Anchor/Panel_weapon/";

    /// <summary>
    /// The GunScript and the HUD script go onto an inactive player child named after the weapon.
    /// Ammo and clips are set before activation, so both scripts find them in place when the object
    /// becomes active.
    /// </summary>
    static weapon_ammo_NGUI Weapon(string name, int ammoLeft = 0, int clips = 0)
    {
        Make<UILabel>(Hud + "Button_reload/Label_ammo");
        Make<UISprite>(Hud + "Button_reload/weapon_icon");
        Make<UISprite>(Hud + "Button_next_gun/weapon_2nd");
        Make<DemoFppCharaJS>("Player");
        Make<CharacterMotor>("Player");
        var go = Make("Player/" + name);
        go.SetActive(false);
        var gun = go.AddComponent<GunScript>();
        (gun.ammoLeft, gun.clips) = (ammoLeft, clips);
        var hud = go.AddComponent<weapon_ammo_NGUI>();
        go.SetActive(true);
        return hud;
    }

    [Fact]
    public void WeaponHudShowsAmmoIconAndSpeed()
    {
        // With a base speed of 10, selecting this weapon is expected to bring the walk speed and
        // the backwards speed to 9 after a second frame.
        Stuff.adjusted_player_speed = 10;
        var gun = Weapon("SG_D_21256", 12, 3);
        gun.SendMessage("SelectWeapon");
        Frames(1);
        Assert.Equal("12/3", Text(Hud + "Button_reload/Label_ammo"));
        Assert.Equal("SG_D_x30sabre", gun.weaponiconSprite.spriteName);
        Assert.Equal(new Vector3(153.5f, 68, 0), gun.weaponicon.transform.localScale);
        Frames(1);
        Assert.Equal(9, gun.charactercontrol_mobile.walkSpeed, 3);
        Assert.Equal(9, gun.charactercontrol_desktop.movement.maxBackwardsSpeed, 3);

        // Writing this pair of strings into slot 74 of both item lists turns the ammo label into
        // UNLIMITED on the next frame.
        Stuff.items_list[74] = "51e53257";
        Stuff.items_check[74] = "521f9351";
        Frames(1);
        Assert.Equal("UNLIMITED", Text(Hud + "Button_reload/Label_ammo"));

        // Deselecting copies the icon into the secondary slot at half the main icon's scale: 76.75
        // × 34 against 153.5 × 68.
        gun.DeselectWeapon();
        Assert.Equal(("SG_D_x30sabre", new Vector3(76.75f, 34, 0)), (gun.secondary_weapon_sprite.spriteName, gun.secondary_weapon_icon.transform.localScale));
        var axe = Weapon("MEL_D_789322");
        axe.SendMessage("SelectWeapon");
        // This melee weapon shows an empty ammo label, its icon turned to 77 degrees, and a strafe
        // speed of 9.2.
        Frames(2);
        Assert.Equal("", Text(Hud + "Button_reload/Label_ammo"));
        Assert.Equal(77, axe.weaponicon.transform.localEulerAngles.z);
        Assert.Equal(9.2f, axe.charactercontrol_mobile.strafeSpeed, 3);
    }

    /// <summary>
    /// Only max_star is assigned before activation; xp_check is left to find the level label,
    /// slider and xp label by path.
    /// </summary>
    static xp_check XpBar()
    {
        const string Bar = "NGUI_root/Camera/Anchor/Panel_xp";
        Make<UILabel>(Bar + "/Label_level");
        Make<UISlider>(Bar + "/Progress_Bar");
        Make<UILabel>(Bar + "/Label_xp");
        return Load<xp_check>(Bar, x => x.max_star = Make(Bar + "/max_star"));
    }

    /// <summary>
    /// The inverse of the encoding in MissionEndTests.Xp. For example 1500 xp is stored as (1500 +
    /// 1287) * 3 = 8361.
    /// </summary>
    static void SetXp(int xp) => Stuff.equip[1] = (xp + 1287) * 3;

    [Fact]
    public void XpBarShowsLevelProgressAndMaxStar()
    {
        // 1500 xp is expected to read as level 3, with the slider at half and the xp label showing
        // the raw total.
        SetXp(1500);
        var bar = XpBar();
        Assert.Equal((": 3", "XP: 1500", 0.5f), (bar.level.text, bar.total_xp.text, bar.slider.sliderValue));
        Assert.False(bar.max_star.activeSelf);

        // 4,200,000 xp is expected to show level 31, an empty level label and the max star. The
        // bar must pick this up within one frame while code_restore_done is set, and then clear
        // that flag.
        SetXp(4200000);
        Stuff.code_restore_done = true;
        Frames(1);
        Assert.Equal(("", 31), (bar.level.text, Stuff.player_level));
        Assert.True(bar.max_star.activeSelf);
        Assert.False(Stuff.code_restore_done);
    }

    [Fact]
    public void XpLevelBandsAtTheirEdges()
    {
        var bar = XpBar();
        // The pairs sit on both sides of each band edge: 99 is level 1 and 100 is level 2, 999 is
        // level 2 and 1000 is level 3. 4,199,999 is still level 30, one below the value that gives
        // 31 above.
        foreach (var (xp, level) in new[] { (99, 1), (100, 2), (999, 2), (1000, 3), (298000, 20), (399999, 20), (4199999, 30) })
        {
            SetXp(xp);
            bar.CheckXP();
            Assert.Equal(level, Stuff.player_level);
        }
        // A raw 0 lies below the 1287 × 3 offset and must give 0 xp, level 1 and an empty slider.
        Stuff.equip[1] = 0;
        bar.CheckXP();
        Assert.Equal((0, 1, 0f), (Stuff.mg_player_array[0], Stuff.player_level, bar.slider.sliderValue));
    }

    [Fact]
    public void OutOfAmmoBuysAmmoByVideoOrClicks()
    {
        // The same flow runs once with the normal radio and once with the tutorial one, with
        // NewProcess clearing state before each run.
        foreach (var tutorial in new[] { false, true })
        {
            NewProcess();
            var gun = Weapon("SG_B_45387");
            gun.SendMessage("SelectWeapon");
            var label = Make(Hud + "Button_reload/Label_ammo");
            // An AudioSource already on the label is reused. The click clip lasts 0.1 s (100
            // samples at 1000 Hz).
            var click = label.GetComponent<AudioSource>() ?? label.AddComponent<AudioSource>();
            click.clip = AudioClip.Create("click", 100, 1, 1000, false);
            var button = Make<UIButtonScale>(Hud + "Button_buy_ammo");
            // The two radio classes are separate types, so clicks reads click_played_count from
            // whichever one was added.
            Func<int> clicks;
            if (tutorial)
            {
                var radio = label.AddComponent<radio_outofammo_Tutorial>();
                (radio.buyammo_scale, radio.buyammo_script) = (button, button.gameObject.AddComponent<buy_ammo_ingame_Tutorial>());
                clicks = () => radio.click_played_count;
            }
            else
            {
                var radio = label.AddComponent<radio_outofammo>();
                (radio.buyammo_scale, radio.buyammo_script) = (button, button.gameObject.AddComponent<buy_ammo_ingame>());
                clicks = () => radio.click_played_count;
            }

            // With no ammo and no clips, out_of_ammo is still false after 40 frames of 0.1 s and
            // set by frame 42. The 20 frames after that give 4 click sounds.
            Frames(40);
            Assert.False(Stuff.out_of_ammo);
            Frames(2);
            Assert.True(Stuff.out_of_ammo);
            Frames(20);
            Assert.Equal(4, clicks());

            // With auto-buy on, the buy button grows to 1.05 within 3 frames. Two frames later
            // ammo reads 30/0, weapon_ammo[2] holds 30 and the scale is back to 1. Two more frames
            // clear out_of_ammo.
            Stuff.auto_buyammo = true;
            Frames(3);
            Assert.Equal(1.05f, button.transform.localScale.x, 3);
            Frames(2);
            Assert.Equal("30/0", Text(Hud + "Button_reload/Label_ammo"));
            Assert.Equal(30, Stuff.weapon_ammo[2]);
            Assert.Equal(1, button.transform.localScale.x);
            Frames(2);
            Assert.False(Stuff.out_of_ammo);
        }
    }

    [Fact]
    public void TimerFlashAndChaChing()
    {
        var clock = Make<timer>("Timer");
        clock.time_remaining = 5;
        var reader = Make<UILabel>("NGUI_root/Camera/Anchor/Label_time").gameObject.AddComponent<timer_reader>();
        // One frame of 0.5 s takes 5 s down to 4.5 s, and a negative time clears the label.
        Frames(1, 0.5f);
        Assert.Equal(":  4.5s", reader.label.text);
        clock.time_remaining = -1;
        Frames(1);
        Assert.Equal("", reader.label.text);

        var flash = Make<muzzleflash_destroy>("Player/flash");
        // The flash still exists after 0.91 s and is gone after 1.11 s. Asserting on the
        // GameObject uses Unity's bool conversion, which is false once an object is destroyed.
        Frames(1, 0.01f);
        Frames(1, 0.9f);
        Assert.True(flash.gameObject);
        Frames(1, 0.2f);
        Assert.False(flash.gameObject);
        // While paused, a new flash is gone after a single 0.01 s frame.
        Stuff.paused = true;
        var paused = Make<muzzleflash_destroy>("Player/flash2");
        Frames(1, 0.01f);
        Assert.False(paused.gameObject);

        var chime = AudioClip.Create("chaching", 500, 1, 1000, false);
        Make<Animation>("NGUI_root/Camera/Anchor/money_bg");
        Make<AudioSource>("NGUI_root/Camera/Anchor/money").clip = chime;
        var earn = Load<money_gold_earn_animator>("NGUI_root/Camera/Anchor/money", m => m.money_background = Make("NGUI_root/Camera/Anchor/money_bg"));
        // Money falling from 100 to 50 plays nothing. A rise from 50 to 80 with gold unchanged
        // plays both the background animation and the chime.
        SetMoney(100, 5);
        Frames(1);
        SetMoney(50, 3);
        Frames(1);
        Assert.False(earn.money_background.animation.isPlaying || earn.audio.isPlaying);
        SetMoney(80, 3);
        Frames(1);
        Assert.True(earn.money_background.animation.isPlaying && earn.audio.isPlaying);

        Make<AudioSource>("NGUI_root/Camera/Anchor/gold").clip = chime;
        var earnZo = Load<money_gold_earn_animator_ZO>("NGUI_root/Camera/Anchor/gold", m =>
        {
            m.money_background = Make<Animation>("NGUI_root/Camera/Anchor/gold_bg").gameObject;
            m.colorflash = Make<TweenColor>("NGUI_root/Camera/Anchor/gold_bg");
            m.colorflash.enabled = false;
        });
        // PlayChaChing enables the colour tween and starts the animation and the chime. The tween
        // is expected to be off again after 11 frames of 0.1 s.
        earnZo.SendMessage("PlayChaChing");
        Assert.True(earnZo.colorflash.enabled && earnZo.money_background.animation.isPlaying && earnZo.audio.isPlaying);
        Frames(11);
        Assert.False(earnZo.colorflash.enabled);
    }
}
