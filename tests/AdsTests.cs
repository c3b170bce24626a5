/*
 * Checks the ad, video-reward and payment bridge from the scene side. Each test builds the UI
 * objects a script needs, then advances frames or clicks. It then inspects Stuff, PlayerPrefs and
 * the Money and Gold totals. Requests sent to the ad service are read back as strings from
 * UnityCallOnline.Asked, such as "showVideo 14" or "showFullAd 10". Video and payment results
 * arrive either by touching the shown icon through WatchIconVideo or by calling handleResult
 * directly on the callback singletons. LockedLocation builds the gold confirmation dialog that the
 * two add-money tests share.
 */
using System.Collections.Generic;
using System.Linq;
using com.sdkcallsep;
using UnityEngine;
using Xunit;

public class AdsTests : Scene
{
    /// <summary>
    /// Path of the gold purchase confirmation dialog; later calls of Make(Dialog) reach this same
    /// dialog to check whether it is still active.
    /// </summary>
    const string Dialog = "UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation_gold";
    /// <summary>
    /// A touch point away from the video icon, used to close a shown icon without asking for a
    /// video.
    /// </summary>
    static readonly Vector2 Outside = new Vector2(1000, 700);

    /// <summary>
    /// Requests made to the ad service, recorded as text; tests check membership, exact order or
    /// emptiness.
    /// </summary>
    static List<string> Asked => UnityCallOnline.Asked;

    /// <summary>Touches the shown video icon at its middle and lets the watched answer arrive.</summary>
    static void WatchIconVideo()
    {
        Frames(1, 0.1f, new Vector2(UnityCallOnline.iconX + 5, UnityCallOnline.iconY + 5));
        Frames(1);
    }

    /// <summary>The gold confirmation dialog with its add-money button, and a locked location that opens it.</summary>
    static buy_location_gold LockedLocation()
    {
        Make<UILabel>(Dialog + "/Label_text");
        var dialog = Make(Dialog);
        // The add-money button is given both the gold and the money confirmation panels; the first
        // test checks that clicking it leaves the gold one inactive.
        var bank = Load<show_bank_open>(Dialog + "/Button_add_money", b => { b.panel_confirmation_gold = dialog; b.panel_confirmation_money = Make("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation"); });
        var location = Load<buy_location_gold>("UI_Root/Camera/Anchor/Map/location_05_blocker", l =>
        {
            l.buy_screen = dialog;
            l.buy_screen_price = Make<UILabel>(Dialog + "/Label_price");
            l.button_addmoney = bank.gameObject;
            l.button_buy_yes = Make(Dialog + "/Button_yes");
            l.button_buy_no = Make(Dialog + "/Button_no");
            l.button_okay = Make(Dialog + "/Button_okay");
        });
        // The first test reads "0" and "5" from these after the reward, so display_error18 renders
        // money and display_hex128 renders gold.
        Make<UILabel>("UI_Root/Camera/Anchor/Topbar/Label_money").gameObject.AddComponent<display_error18>();
        Make<UILabel>("UI_Root/Camera/Anchor/Topbar/Label_gold").gameObject.AddComponent<display_hex128>();
        Frames(1);
        return location;
    }

    [Fact]
    public void AddMoneyButtonAfterNotEnoughGoldPaysFiveGold()
    {
        // With no gold, the click records gold as the missing currency.
        Click(LockedLocation());
        Assert.Equal("GOLD", Stuff.curNotEnoughType);
        // With GOLD missing, the button asks for video 14 and hides the dialog at once; the 5 gold
        // reward lands two frames later while money stays 0.
        Click(Make<show_bank_open>(Dialog + "/Button_add_money"));
        Assert.Contains("showVideo 14", Asked);
        Assert.False(Make(Dialog).activeSelf);
        Frames(2);
        Assert.Equal(5, Gold);
        AssertMoneyConsistent();
        Assert.Equal("5", Text("UI_Root/Camera/Anchor/Topbar/Label_gold"));
        Assert.Equal("0", Text("UI_Root/Camera/Anchor/Topbar/Label_money"));
    }

    [Fact]
    public void AddMoneyButtonPaysFiveHundredMoneyOnlyForMoney()
    {
        LockedLocation();
        var button = Make<show_bank_open>(Dialog + "/Button_add_money");
        // LockedLocation only builds the scene, so the missing type is set by hand; with NONE the
        // button neither asks for the video nor pays.
        Stuff.curNotEnoughType = "NONE";
        Click(button);
        Frames(2);
        Assert.DoesNotContain("showVideo 14", Asked);
        Assert.Equal(0, Money);

        // With MONEY the same button pays 500 money and no gold, and the top-bar label follows.
        Stuff.curNotEnoughType = "MONEY";
        Click(button);
        Frames(2);
        Assert.Equal(500, Money);
        Assert.Equal(0, Gold);
        AssertMoneyConsistent();
        Assert.Equal("500", Text("UI_Root/Camera/Anchor/Topbar/Label_money"));
    }

    [Fact]
    public void FreeEquipmentLadderGivesTheGunsThenGold()
    {
        Load<mission_select_texture_load>("UI_Root/Camera/Anchor/Mission", m =>
        {
            m.level_sprite = Make<UISprite>("UI_Root/Camera/Anchor/Mission/picture");
            m.skull1 = Make<UISprite>("UI_Root/Camera/Anchor/Mission/skull1");
            m.skull2 = Make<UISprite>("UI_Root/Camera/Anchor/Mission/skull2");
            m.skull3 = Make<UISprite>("UI_Root/Camera/Anchor/Mission/skull3");
        });
        Frames(1);
        // Loading mission select shows the free-equipment icon after one frame.
        Assert.Equal("M25VideoIcon3", UnityCallOnline.iconShown);
        Assert.Equal("Free_Equip_Ads", Evledex4Unity.Instance.curIconName);

        Frames(1, 0.1f, Outside);
        Frames(1);
        Assert.DoesNotContain("showVideo 14", Asked);

        // Maps a watch number to the items_list slot that holds "s0" from then on: the 3rd watch
        // fills slot 4, the 8th slot 10, the 18th slot 16 and the 21st slot 30.
        var gifts = new Dictionary<int, int> { { 3, 4 }, { 8, 10 }, { 18, 16 }, { 21, 30 } };
        // The saved count stops at 21, so the 22nd watch leaves it there; the final checks expect
        // 5 gold with money still consistent.
        for (var watch = 1; watch <= 22; watch++)
        {
            WatchIconVideo();
            Assert.Equal(System.Math.Min(watch, 21), PlayerPrefs.GetInt("Free_Equip_Ads_Count"));
            foreach (var gift in gifts)
                Assert.Equal(watch >= gift.Key ? "s0" : null, Stuff.items_list[gift.Value]);
            // After the third reward the icon switches to S12VideoIcon5.
            if (watch == 3) Assert.Equal("S12VideoIcon5", UnityCallOnline.iconShown);
        }
        Assert.Equal(1, PlayerPrefs.GetInt("isAxeUnlocked"));
        Assert.Equal(30, Stuff.weapon_ammo[4]);
        Assert.Equal(5, Gold);
        AssertMoneyConsistent();
    }

    [Fact]
    public void MissionEndDoubleAndQuadrupleRewards()
    {
        var bridge = Evledex4Unity.Instance;
        // Base mission rewards of 100 money and 2 gold, with both totals starting at 0.
        AdVedioCallBack.Instance.MissionMoneyNum = 100;
        AdVedioCallBack.Instance.MissionGoldNum = 2;
        bridge.showMissionEndX2Icon();
        // The X2 video adds one more base reward, giving 100 and 2, and clears the icon.
        WatchIconVideo();
        Assert.Equal((100, 2), (Money, Gold));
        Assert.Null(UnityCallOnline.iconShown);

        // The X4 video adds three more base rewards: 100 + 300 = 400 money and 2 + 6 = 8 gold. The
        // alert names the 300 and 6 added.
        bridge.showMissionEndX4Icon();
        WatchIconVideo();
        Assert.Equal((400, 8), (Money, Gold));
        AssertMoneyConsistent();
        Assert.Contains("showAlertDialog You got X4 Reward\n300 Money\n6 Gold", Asked);
    }

    [Fact]
    public void EmptyMedkitAndGrenadeSlotsOfferAVideo()
    {
        var bridge = Evledex4Unity.Instance;
        var label = Make<UILabel>("UI_Root/Camera/Anchor/Panel/medkit");
        // Type 1 with an empty slot pauses the game and offers the medkit video; watching it sets
        // equip[3] to 1 and equip[23] to 23.
        bridge.checkIsEquipmentEmpty(1, label);
        Assert.True(Stuff.paused);
        Assert.Equal("MedKitVideoIcon", UnityCallOnline.iconShown);
        WatchIconVideo();
        Assert.Equal((1, 23), (Stuff.equip[3], Stuff.equip[23]));

        // Type 3 offers the grenade video; touching outside closes it, unpauses at time scale 1
        // and leaves equip[5] at 0.
        bridge.checkIsEquipmentEmpty(3, label);
        Assert.Equal("grenadeVideoIcon", UnityCallOnline.iconShown);
        Frames(1, 0.1f, Outside);
        Assert.Null(UnityCallOnline.iconShown);
        Assert.False(Stuff.paused);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(0, Stuff.equip[5]);

        // Once equip[5] is nonzero, no icon is offered.
        Stuff.equip[5] = 2;
        bridge.checkIsEquipmentEmpty(3, label);
        Assert.Null(UnityCallOnline.iconShown);
    }

    [Fact]
    public void SlotUnlockCodesUnlockByVideo()
    {
        // Maps a selected item name to the locked_slots index it opens and the code string that
        // index must hold afterwards.
        var slots = new Dictionary<string, (int, string)>
        {
            { "Select Equip 3 LOCK", (2, "uiy564fg") }, { "Select Equip 4 LOCK", (3, "mb325cww") }, { "Tech 3 LOCK", (5, "asfd693v") },
            { "Tech 4 LOCK", (6, "jvfdk9d3") }, { "Tech 5 LOCK", (7, "87df4hgd") }, { "Select Weapon 2 LOCK", (8, "dsa4532g") },
        };
        Make<UILabel>(Dialog + "/Label_text");
        var buy = Load<buy_yes_gun_gold_ZO>(Dialog + "/Button_yes", b => b.buy_screen = Make(Dialog));
        foreach (var slot in slots)
        {
            // The dialog is reactivated on each pass because a successful unlock deactivates it.
            Make(Dialog).SetActive(true);
            Stuff.selected_item = slot.Key;
            // The slot is still null right after the click and gets its code one frame later; gold
            // stays 0 throughout.
            Click(buy);
            Assert.Null(Stuff.locked_slots[slot.Value.Item1]);
            Frames(1);
            Assert.Equal(slot.Value.Item2, Stuff.locked_slots[slot.Value.Item1]);
            Assert.False(Make(Dialog).activeSelf);
        }
        Assert.Equal(0, Gold);
    }

    [Fact]
    public void FullScreenAdsShowAfterTheirDelayUnlessAdsAreFree()
    {
        var bridge = Evledex4Unity.Instance;
        // Ad 10 is not requested 0.15 s after the call but is by 0.25 s, so its delay lies between
        // the two.
        bridge.ShowFullScreenAd("10");
        Frames(1, 0.15f);
        Assert.DoesNotContain("showFullAd 10", Asked);
        Frames(1, 0.1f);
        Assert.Contains("showFullAd 10", Asked);

        // After the pause timer starts, ad 11 is still absent at 3.1 s (15 frames, the outside
        // touch, 15 frames, each 0.1 s) and present by 3.7 s.
        AdVedioCallBack.Instance.stratPauseTimer();
        Frames(15, 0.1f);
        Frames(1, 0.1f, Outside);
        Frames(15, 0.1f);
        Assert.DoesNotContain("showFullAd 11", Asked);
        Frames(6, 0.1f);
        Assert.Contains("showFullAd 11", Asked);

        // Stopping the timer after 1 s keeps any ad from being requested in the next 2 s.
        Asked.Clear();
        AdVedioCallBack.Instance.stratPauseTimer();
        Frames(10, 0.1f);
        AdVedioCallBack.Instance.stopPauseTimer();
        Frames(20, 0.1f);
        Assert.Empty(Asked);

        // Once ads are free, a full-screen ad request produces no call.
        bridge.SetAdFree();
        bridge.ShowFullScreenAd("12");
        Frames(5);
        Assert.Empty(Asked);
    }

    [Fact]
    public void PaymentIsUnpaidUntilAPaidResultArrives()
    {
        var bridge = Evledex4Unity.Instance;
        var bought = new List<string>();
        AdPayCallback.Instance.SetCallback(bought.Add);
        // Two Pay calls, with and without an item name, grant nothing and leave ads on until a
        // result arrives.
        bridge.Pay(2301, "item");
        bridge.Pay(2302);
        Frames(2);
        Assert.Empty(bought);
        Assert.Equal(0, PlayerPrefs.GetInt("IS_ADS_FREE"));

        // The same result delivered twice grants "item" once and sets IS_ADS_FREE to 1.
        AdPayCallback.Instance.handleResult("1,2301,item");
        AdPayCallback.Instance.handleResult("1,2301,item");
        Assert.Equal(new[] { "item" }, bought);
        Assert.Equal(1, PlayerPrefs.GetInt("IS_ADS_FREE"));
    }

    [Fact]
    public void BridgeSmallCallsReachTheAdService()
    {
        var bridge = Evledex4Unity.Instance;
        bridge.Toast("hello");
        bridge.ShowToast("short");
        bridge.FbShare();
        bridge.ExitGame();
        // Each bridge call adds exactly one request, in call order.
        Assert.Equal(new[] { "showAlertDialog hello", "toast short", "shareFb", "showExitDialog Are you sure exit game?" }, Asked);

        var pause = Make("UI_Root/Camera/Anchor/Panel_pause");
        pause.transform.localPosition = new Vector3(5, 6, 0);
        pause.transform.localScale = new Vector3(2, 2, 1);
        Make<UILabel>("UI_Root/Camera/Anchor/Panel_pause/Label").text = "Paused";
        // The copy kept in rawPopupGO is inactive and sits under the same parent, with the panel's
        // position, scale and child label text.
        bridge.copyPausePanel(pause);
        var copy = bridge.rawPopupGO;
        Assert.Equal("rawPopupGO", copy.name);
        Assert.False(copy.activeSelf);
        Assert.Same(pause.transform.parent, copy.transform.parent);
        Assert.Equal(pause.transform.localPosition, copy.transform.localPosition);
        Assert.Equal(pause.transform.localScale, copy.transform.localScale);
        Assert.Equal("Paused", copy.transform.Find("Label").GetComponent<UILabel>().text);

        // Only the listed children are deactivated; the panel itself stays active.
        bridge.HideChildeByName(pause, new[] { "Label" });
        Assert.False(pause.transform.Find("Label").gameObject.activeSelf);
        Assert.True(pause.activeSelf);
    }

    [Fact]
    public void VideoResultsGrantOnceAndOnlyForOne()
    {
        var bridge = Evledex4Unity.Instance;
        Assert.False(bridge.isDebugMode);
        var grants = 0;
        AdVedioCallBack.Instance.SetCallback(b => grants++);
        // The results "0" and "" grant nothing, and a repeated "1" grants once.
        AdVedioCallBack.Instance.handleResult("0");
        AdVedioCallBack.Instance.handleResult("");
        Assert.Equal(0, grants);
        AdVedioCallBack.Instance.handleResult("1");
        AdVedioCallBack.Instance.handleResult("1");
        Assert.Equal(1, grants);

        // In debug mode SetCallback grants at once without any result, raising the count to 2.
        bridge.isDebugMode = true;
        AdVedioCallBack.Instance.SetCallback(b => grants++);
        Assert.Equal(2, grants);
    }
}
