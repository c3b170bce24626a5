/*
 * Routes a click by the name of the GameObject this script is on. Each shop tab name moves the
 * IAP, bank, free-gold and combo-pack panels so that the chosen one sits at the local origin and
 * the others are moved out to fixed far positions. "Button_add_money" instead shows a video ad and
 * registers a callback that grants 500 money or 5 gold, depending on Stuff.curNotEnoughType.
 * Whatever the name, both confirmation panels are deactivated at the end.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class show_bank_open : MonoBehaviour
{
    public Transform IAP_panel;
    public Transform bank_panel;
    public Transform freegold_panel;
    public Transform combopack_panel;
    public GameObject firstpurchase_panel;
    public GameObject panel_confirmation_money;
    public GameObject panel_confirmation_gold;
    public button_buypack_owned pack_a;
    public button_buypack_owned pack_b;
    public button_buypack_owned pack_c;
    public button_buypack_owned pack_d;
    public button_buypack_owned pack_e;
    public button_buypack_owned pack_f;
    public button_buypack_owned pack_g;
    public button_buypack_owned pack_h;
    public button_buypack_owned pack_i;
    public button_buypack_owned pack_j;
    public facebook_button_update FreePanel;

    /// <summary>
    /// The panel is found by scene path in Awake, which replaces any Inspector value; the path must
    /// exist for the later transform calls to work.
    /// </summary>
    public virtual void Awake() =>
        firstpurchase_panel = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_firstpurch_bonus");

    public virtual void OnClick()
    {
        Stuff.debug = string.Empty;
        Evledex4Unity.Instance.plusLog("show_bank_open.OnClick,Name== " + name);
        // IAP_panel and combopack_panel are null-checked in every branch, but bank_panel and
        // freegold_panel must be assigned.
        if (name == "Button_addmoney_topbar" || name == "Button_bank")
        {
            if (IAP_panel) IAP_panel.localPosition = new Vector3(0f, 0f, -20f);
            if (combopack_panel) combopack_panel.localPosition = new Vector3(-2000f, -1200f, -20f);
            bank_panel.localPosition = new Vector3(1700f, 900f, -20f);
            freegold_panel.localPosition = new Vector3(1700f, 1700f, -20f);
        }
        else if (name == "Button_IAP_bank")
        {
            if (IAP_panel) IAP_panel.localPosition = new Vector3(1700f, -1800f, -20f);
            if (combopack_panel) combopack_panel.localPosition = new Vector3(-2000f, -1200f, -20f);
            bank_panel.localPosition = new Vector3(0f, 0f, -20f);
            freegold_panel.localPosition = new Vector3(1700f, 1700f, -20f);
            // The first-purchase bonus panel is brought into view unless mg_bin_array[1] holds
            // exactly the value compared here.
            if (Stuff.mg_bin_array[1] != 73896123)
                firstpurchase_panel.transform.localPosition = new Vector3(0f, -30f, -45f);
        }
        else if (name == "Button_add_money")
        {
            Evledex4Unity.Instance.plusLog("show_bank_open.Button_add_money");
            // Any curNotEnoughType other than "MONEY" or "GOLD" does nothing here. Each callback
            // ignores its bool argument, so the grant happens whenever the callback is invoked.
            if (Stuff.curNotEnoughType == "MONEY")
            {
                Evledex4Unity.Instance.ShowVideoAd("14");
                AdVedioCallBack.Instance.SetCallback(b => AdVedioCallBack.Instance.addMoney(500));
            }
            else if (Stuff.curNotEnoughType == "GOLD")
            {
                Evledex4Unity.Instance.ShowVideoAd("14");
                AdVedioCallBack.Instance.SetCallback(b => AdVedioCallBack.Instance.addGold(5));
            }
        }
        else if (name == "Button_IAP_packs")
        {
            if (IAP_panel) IAP_panel.localPosition = new Vector3(1700f, -1800f, -20f);
            if (combopack_panel) combopack_panel.localPosition = new Vector3(0f, 0f, -20f);
            bank_panel.localPosition = new Vector3(1700f, 900f, -20f);
            freegold_panel.localPosition = new Vector3(1700f, 1700f, -20f);
            if (Stuff.mg_bin_array[1] != 73896123)
                firstpurchase_panel.transform.localPosition = new Vector3(0f, -30f, -45f);
            // All ten pack buttons refresh their owned state each time the packs tab opens.
            pack_a.CheckForOwned();
            pack_b.CheckForOwned();
            pack_c.CheckForOwned();
            pack_d.CheckForOwned();
            pack_e.CheckForOwned();
            pack_f.CheckForOwned();
            pack_g.CheckForOwned();
            pack_h.CheckForOwned();
            pack_i.CheckForOwned();
            pack_j.CheckForOwned();
        }
        else if (name == "Button_free_gold")
        {
            if (FreePanel) FreePanel.InitFreePanel();
            if (IAP_panel) IAP_panel.localPosition = new Vector3(1700f, -1800f, -20f);
            if (combopack_panel) combopack_panel.localPosition = new Vector3(-2000f, -1200f, -20f);
            bank_panel.localPosition = new Vector3(1700f, 900f, -20f);
            freegold_panel.localPosition = new Vector3(0f, 0f, -20f);
            // Unlike the bank and packs tabs, free gold always moves the first-purchase panel
            // away, with no mg_bin_array check.
            firstpurchase_panel.transform.localPosition = new Vector3(3000f, 800f, -45f);
            Stuff.tapjoy_OFF_buffer = false;
        }

        // This runs for every click, including names that match no branch.
        panel_confirmation_money.SetActiveRecursively(false);
        panel_confirmation_gold.SetActiveRecursively(false);
    }

    public virtual void Main()
    {
    }
}
