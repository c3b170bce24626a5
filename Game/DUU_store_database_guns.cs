/*
 * Fills in the gun and melee store panel for whichever item sits in front of this object. Each
 * frame Update casts a ray along negative world Z. When the ray hits something, the hit object's
 * name is turned into an index, and Item_Info reads that index from the parallel itemDB arrays and
 * from the upgrade level string in Stuff.items_list. From these it sizes the stat bars, colours
 * the level stars, chooses which purchase buttons show, and sets the image and description. Along
 * the way it writes the selected item's price, name and buy text into static fields on Stuff.
 * Start must resolve every UI reference before the first Update, because Update and Item_Info use
 * those references without null checks.
 */
using UnityEngine;

[System.Serializable]
public class DUU_store_database_guns : MonoBehaviour
{
    /// <summary>
    /// Name of the transform the last successful raycast hit. Item_Info parses the item index out
    /// of it.
    /// </summary>
    public string hit_item;
    /// <summary>
    /// Raycast result that Update fills in. Only its transform name is read.
    /// </summary>
    public RaycastHit hit;

    public UILabel title;
    public UILabel description_guns;
    public UISprite picture;
    public GameObject picturetrans;
    public GameObject buybutton;
    public GameObject buyammo;
    public GameObject maxed_out;
    public GameObject locked_button;
    public GameObject padlock;
    public GameObject star_level;
    public GameObject gold_buy_button;
    public UILabel goldunlock_text;
    public UILabel goldbutton_text;
    public UILabel buybutton_text;
    public UILabel buybutton_label;
    public UILabel buyammo_text;
    public UILabel lockedbutton_text;
    public UILabel lockedlevel_text;

    public int repair_cost;
    public int hitpoints;
    
    /// <summary>
    /// bin, aws, lux and na are rewritten on every Item_Info call. lux and na are only assigned in
    /// the branch for items that are not yet owned, so for owned items they keep whatever the
    /// previously shown unowned item left there.
    /// </summary>
    public int bin;
    public int aws;
    public int lux;
    public int na;
    
    public GameObject bar_accuracy;
    public GameObject bar_clip;
    public GameObject bar_reloadspeed;

    public GameObject label_accuracy;
    public GameObject label_clip;
    public GameObject label_reloadspeed;
    
    public GameObject damage;
    public GameObject accuracy;
    public GameObject range;
    public GameObject firerate;
    public GameObject clip;
    public GameObject reloadspeed;
    public GameObject weight;

    public GameObject damage_M;
    public GameObject accuracy_M;
    public GameObject range_M;
    public GameObject firerate_M;
    public GameObject clip_M;
    public GameObject reloadspeed_M;
    public GameObject weight_M;

    public GameObject damage_U;
    public GameObject accuracy_U;
    public GameObject range_U;
    public GameObject firerate_U;
    public GameObject clip_U;
    public GameObject reloadspeed_U;
    public GameObject weight_U;
	
    public UILabel ammo_text;

    public UISprite star_0;
    public UISprite star_1;
    public UISprite star_2;
    public UISprite star_3;
    public UISprite star_4;

    /// <summary>
    /// Index into the itemDB arrays, Stuff.items_list and Stuff.weapon_ammo, parsed from hit_item
    /// on each Item_Info call.
    /// </summary>
    public int gun_ID;
    /// <summary>
    /// Dividing line used throughout Item_Info. An index below this value takes the gun layout, and
    /// this value or above takes the melee layout.
    /// </summary>
    public int melee_ID = 27;

    /// <summary>
    /// Caches every widget of the store panel by its absolute hierarchy path. GameObject.Find only
    /// returns active objects, so each path must exist and be active when Start runs. Otherwise
    /// Find returns null: the GetComponent calls throw here, and the plain GameObject fields stay
    /// null and fail later in Item_Info.
    /// </summary>
    public virtual void Start()
    {
        // The star sprites and the bar children are looked up through their parents' paths. This
        // is why Star_level and the gun_info bars have to be active at this point, even though
        // Item_Info hides some of them later.
        title = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Label_title").GetComponent<UILabel>();
        description_guns = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/Label_description").GetComponent<UILabel>();
        picture = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/weapon_image").GetComponent<UISprite>();
        picturetrans = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/weapon_image");
        buybutton = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Button_buy");
        buybutton_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Button_buy/Label").GetComponent<UILabel>();
        buybutton_label = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Button_buy/Label_buy").GetComponent<UILabel>();
        buyammo = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/Button_buy_ammo");
        buyammo_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/Button_buy_ammo/Label_price").GetComponent<UILabel>();
        maxed_out = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Button_maxed");
        locked_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Button_locked");
        lockedbutton_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Button_locked/Label_locked").GetComponent<UILabel>();
        lockedlevel_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Button_locked/Label_level").GetComponent<UILabel>();
        padlock = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/padlock");
        gold_buy_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Button_gold_buy");
        goldunlock_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Button_gold_buy/Label_buynow").GetComponent<UILabel>();
        goldbutton_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Button_gold_buy/Label").GetComponent<UILabel>();
        ammo_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/Label_ammo").GetComponent<UILabel>();
        star_level = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Star_level");
        star_0 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Star_level/star_0").GetComponent<UISprite>();
        star_1 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Star_level/star_1").GetComponent<UISprite>();
        star_2 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Star_level/star_2").GetComponent<UISprite>();
        star_3 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Star_level/star_3").GetComponent<UISprite>();
        star_4 = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/Buttons/Star_level/star_4").GetComponent<UISprite>();
        bar_accuracy = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_accuracy");
        bar_clip = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_clip");
        bar_reloadspeed = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_reloadspeed");
        label_accuracy = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/Label_accuracy");
        label_clip = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/Label_clip");
        label_reloadspeed = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/Label_reloadspeed");
        // Each stat bar has three children. "default" is scaled to the item's base stat,
        // "Background" (the _M fields) is scaled from it as the full-length track, and "upgrade"
        // (the _U fields) is scaled to show the boost for the current upgrade level.
        damage = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_damage/default");
        accuracy = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_accuracy/default");
        range = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_range/default");
        firerate = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_firerate/default");
        clip = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_clip/default");
        reloadspeed = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_reloadspeed/default");
        weight = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_weight/default");
        // These Background objects get their width in Item_Info from the matching default bar's
        // current scale.
        damage_M = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_damage/Background");
        accuracy_M = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_accuracy/Background");
        range_M = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_range/Background");
        firerate_M = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_firerate/Background");
        clip_M = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_clip/Background");
        reloadspeed_M = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_reloadspeed/Background");
        weight_M = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_weight/Background");
        // Upgrade overlays. Item_Info sets them to 1 when there is no boost to draw, and to the
        // Background width when the item is at the top level.
        damage_U = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_damage/upgrade");
        accuracy_U = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_accuracy/upgrade");
        range_U = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_range/upgrade");
        firerate_U = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_firerate/upgrade");
        clip_U = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_clip/upgrade");
        reloadspeed_U = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_reloadspeed/upgrade");
        weight_U = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/gun_info/bar_weight/upgrade");
    }

    /// <summary>
    /// Runs every frame, so while the ray keeps hitting an item, Item_Info re-applies all of that
    /// item's panel state each frame, not only when the selection changes.
    /// </summary>
    public virtual void Update()
    {
        // The ray starts at this object's position, points toward negative world Z and has no
        // distance limit or layer mask. Any collider in that direction counts as a hit, and that
        // collider's name must follow the item naming scheme that Item_Info expects.
        if (Physics.Raycast(transform.position, -Vector3.forward, out hit))
        {
            hit_item = hit.transform.name;
            Item_Info();
        }
        else
        {
            // With nothing hit, only the title and the ammo button are reset. The stars, bars,
            // buttons and picture keep showing the last item.
            title.text = string.Empty;
            buyammo.SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// Transform.localScale returns a Vector3 struct by value, so one component cannot be assigned
    /// in place. The helper copies the vector, changes x and writes the whole vector back, leaving
    /// y and z as they were.
    /// </summary>
    private static void SetScaleX(GameObject target, float x)
    {
        Vector3 scale = target.transform.localScale;
        scale.x = x;
        target.transform.localScale = scale;
    }

    /// <summary>
    /// Same copy-modify-write pattern as SetScaleX, applied to the local Euler Z rotation.
    /// </summary>
    private static void SetEulerZ(GameObject target, float z)
    {
        Vector3 angles = target.transform.localEulerAngles;
        angles.z = z;
        target.transform.localEulerAngles = angles;
    }

    /// <summary>
    /// Same copy-modify-write pattern, applied to the local Y position. Used to move the item
    /// picture.
    /// </summary>
    private static void SetPositionY(GameObject target, float y)
    {
        Vector3 position = target.transform.localPosition;
        position.y = y;
        target.transform.localPosition = position;
    }

    /// <summary>
    /// Builds the whole panel for the item at gun_ID in five stages: identity and shared Stuff
    /// fields, base stat bars, a branch on the upgrade level string, picture placement by gun or
    /// melee, and a per-index switch for picture size and description. The upgrade bars are
    /// computed from the default bars' scales set earlier in the same call, so the stat bar stage
    /// has to stay ahead of the level branch.
    /// </summary>
    public virtual void Item_Info()
    {
        // The first three characters of the hit name are skipped and the rest must be a plain
        // integer. For example, a name like "xyz12" gives index 12. A name shorter than three
        // characters makes Substring throw, and a non-numeric remainder makes int.Parse throw a
        // FormatException.
        gun_ID = int.Parse(hit_item.Substring(3));
        // Stuff.item_name is copied from the title label just set, so it always matches what is on
        // screen.
        title.text = itemDB.name[gun_ID];
        Stuff.item_name = title.text;
        picture.spriteName = itemDB.sprite[gun_ID];
        // These static Stuff fields are the hand-off to whatever code handles the purchase. They
        // are overwritten each time Item_Info runs.
        Stuff.selected_item = itemDB.hgc[gun_ID];
        Stuff.store_category = "guns";
        // IDs below melee_ID (27) are guns and get the accuracy, clip and reload bars. Melee items
        // hide those bars.
        if ((gun_ID < melee_ID))
        {
            // When Stuff.items_list entry 74 differs from the fixed string compared here, the ammo
            // price label reads "Watch Ads". When it matches, the label is left unchanged.
            if ((Stuff.items_list[74] != "51e53257"))
            {
                buyammo_text.text = "Watch Ads";
            }
            bar_accuracy.SetActiveRecursively(true);
            bar_clip.SetActiveRecursively(true);
            bar_reloadspeed.SetActiveRecursively(true);
            label_accuracy.SetActiveRecursively(true);
            label_clip.SetActiveRecursively(true);
            label_reloadspeed.SetActiveRecursively(true);
            // Widths come straight from itemDB values times fixed factors. Accuracy and reload
            // speed are inverted, so smaller stored values give longer bars. Example: an accuracy
            // of 0.15 gives 0.15 / 0.15 * 28.888 = 28.888, and a reload speed of 8 gives 8 / 8 *
            // 81.25 = 81.25. A clip of 30 gives 30 * 1.4444 ≈ 43.3.
            SetScaleX(accuracy, 0.15f / itemDB.accuracy[gun_ID] * 28.888f);
            SetScaleX(clip, itemDB.clipsize[gun_ID] * 1.4444f);
            SetScaleX(reloadspeed, 8f / itemDB.reloadspeed[gun_ID] * 81.25f);
            // Background tracks are 1.5 times the default bar just set. For example, a 28.888
            // accuracy bar gets a track of about 43.3.
            SetScaleX(accuracy_M, accuracy.transform.localScale.x * 1.5f);
            SetScaleX(clip_M, clip.transform.localScale.x * 1.5f);
            SetScaleX(reloadspeed_M, reloadspeed.transform.localScale.x * 1.5f);
            SetScaleX(range_M, range.transform.localScale.x * 1.5f);
        }
        else
        {
            bar_accuracy.SetActiveRecursively(false);
            bar_clip.SetActiveRecursively(false);
            bar_reloadspeed.SetActiveRecursively(false);
            label_accuracy.SetActiveRecursively(false);
            label_clip.SetActiveRecursively(false);
            label_reloadspeed.SetActiveRecursively(false);
            SetScaleX(range_M, range.transform.localScale.x);
        }
        // These four bars apply to both guns and melee items. Example: a damage of 100 gives
        // 82.667, a firerate of 0.1 gives 1 / 0.1 * 26 = 260, a range of 30 gives 65, and a weight
        // of 2 gives 20.
        SetScaleX(damage, itemDB.damage[gun_ID] * 0.82667f);
        SetScaleX(firerate, 1f / itemDB.firerate[gun_ID] * 26f);
        SetScaleX(range, (itemDB.range[gun_ID]) * 2.1667f);
        SetScaleX(weight, itemDB.weight[gun_ID] * 10f);
        // Damage and firerate tracks are 1.5 times their bars. The weight track is set to exactly
        // the weight bar's width.
        SetScaleX(damage_M, damage.transform.localScale.x * 1.5f);
        SetScaleX(firerate_M, firerate.transform.localScale.x * 1.5f);
        SetScaleX(weight_M, weight.transform.localScale.x);

        //--- upgradelevel for getting goods with cash
        string item_level = Stuff.items_list[gun_ID];
        // The level string stored per item picks the state. Values "s0" to "s4" are owned at level
        // 0 to 4, and "5mi" is the top level. Any other value, including an unowned entry, falls
        // through to the buy or unlock branch at the end.
        if (item_level == "s0")
        {
            // At level 0 the upgrade price is (itemDB.bin - 34765) / 2. Example: an itemDB.bin of
            // 35765 gives 1000 / 2 = 500. The aws line then gives (500 + 7546) * 3 = 24138. The
            // bin line, fed that 24138, gives (24138 / 3 - 7546) / 2 + 34765 = 35015.
            bin = (itemDB.aws[gun_ID] / 3 - 7546) / 2 + 34765;
            aws = ((itemDB.bin[gun_ID] - 34765) / 2 + 7546) * 3;
            Stuff.price = (itemDB.bin[gun_ID] - 34765) / 2;
            padlock.SetActiveRecursively(false);
            star_level.SetActiveRecursively(true);
            // Unlit stars are black at 0.28 alpha and lit stars are opaque white. Level n lights
            // the first n stars, so level 0 lights none.
            star_0.color = new Color(0f, 0f, 0f, 0.28f);
            star_1.color = new Color(0f, 0f, 0f, 0.28f);
            star_2.color = new Color(0f, 0f, 0f, 0.28f);
            star_3.color = new Color(0f, 0f, 0f, 0.28f);
            star_4.color = new Color(0f, 0f, 0f, 0.28f);
            buybutton.SetActiveRecursively(true);
            buybutton_label.text = Language.Get("STORE_UPGRADE");
            buybutton_text.text = "" + Stuff.price;
            Stuff.buy_text = Language.Get("STORE_UPGRADE") + "  " + title.text;
            maxed_out.SetActiveRecursively(false);
            locked_button.SetActiveRecursively(false);
            gold_buy_button.SetActiveRecursively(false);
            // The ammo button only applies to guns. Its visibility follows the same
            // Stuff.items_list[74] comparison as the "Watch Ads" label above: it shows the ammo
            // count from Stuff.weapon_ammo when the entry differs, and hides with an empty text
            // when it matches.
            if ((gun_ID < melee_ID))
            {
                if ((Stuff.items_list[74] != "51e53257"))
                {
                    buyammo.SetActiveRecursively(true);
                    ammo_text.text = Language.Get("STORE_AMMO") + ": " + Stuff.weapon_ammo[(gun_ID)];
                }
                else
                {
                    buyammo.SetActiveRecursively(false);
                    ammo_text.text = string.Empty;
                }
                // A scale of 1 makes the upgrade overlays effectively invisible next to bars that
                // are tens of units wide, so level 0 shows no boost.
                SetScaleX(accuracy_U, 1);
                SetScaleX(clip_U, 1);
                SetScaleX(reloadspeed_U, 1);
            }
            SetScaleX(damage_U, 1);
            SetScaleX(firerate_U, 1);
            SetScaleX(range_U, 1);
            SetScaleX(weight_U, 1);
        }
        else if (item_level == "s1")
        {
            // Each level n from 1 to 4 adds cashprice * 0.2 * n to the level-0 base before the int
            // cast truncates. Example: with a base of 500 and a cashprice of 1000, level 1 costs
            // 500 + 200 = 700, level 2 costs 900, level 3 costs 1100 and level 4 costs 1300.
            bin = ((int)(((itemDB.aws[gun_ID] / 3 - 7546) / 2 + itemDB.cashprice[gun_ID] * 0.2f) + 34765f));
            aws = ((int)((((itemDB.bin[gun_ID] - 34765) / 2 + itemDB.cashprice[gun_ID] * 0.2f) + 7546f) * 3f));
            // The result of Stuff.price is what the upgrade button label shows just below.
            Stuff.price = ((int)((itemDB.bin[gun_ID] - 34765) / 2 + itemDB.cashprice[gun_ID] * 0.2f));
            padlock.SetActiveRecursively(false);
            star_level.SetActiveRecursively(true);
            // Level 1 lights only star_0.
            star_0.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_1.color = new Color(0f, 0f, 0f, 0.28f);
            star_2.color = new Color(0f, 0f, 0f, 0.28f);
            star_3.color = new Color(0f, 0f, 0f, 0.28f);
            star_4.color = new Color(0f, 0f, 0f, 0.28f);
            buybutton.SetActiveRecursively(true);
            buybutton_label.text = Language.Get("STORE_UPGRADE");
            buybutton_text.text = "" + Stuff.price;
            Stuff.buy_text = Language.Get("STORE_UPGRADE") + "  " + title.text;
            maxed_out.SetActiveRecursively(false);
            locked_button.SetActiveRecursively(false);
            gold_buy_button.SetActiveRecursively(false);
            if ((gun_ID < melee_ID))
            {
                if ((Stuff.items_list[74] != "51e53257"))
                {
                    buyammo.SetActiveRecursively(true);
                    ammo_text.text = Language.Get("STORE_AMMO") + ": " + Stuff.weapon_ammo[(gun_ID)];
                }
                else
                {
                    buyammo.SetActiveRecursively(false);
                    ammo_text.text = string.Empty;
                }
                // Upgrade overlays are the default bar times 1.1 at level 1, rising by 0.1 per
                // level up to 1.4 at level 4. For example, a 65-wide range bar shows a 71.5
                // overlay at level 1. For melee items, range_U is not set in these branches and
                // keeps its previous width.
                SetScaleX(accuracy_U, accuracy.transform.localScale.x * 1.1f);
                SetScaleX(clip_U, clip.transform.localScale.x * 1.1f);
                SetScaleX(reloadspeed_U, reloadspeed.transform.localScale.x * 1.1f);
                SetScaleX(range_U, range.transform.localScale.x * 1.1f);
            }
            SetScaleX(damage_U, damage.transform.localScale.x * 1.1f);
            SetScaleX(firerate_U, firerate.transform.localScale.x * 1.1f);
            // Weight gets no upgrade overlay at levels 0 to 4.
            SetScaleX(weight_U, 1);
        }
        else if (item_level == "s2")
        {
            // Level 2 uses factor 0.4 and lights two stars, with overlays at 1.2 times the default
            // bars.
            bin = ((int)(((itemDB.aws[gun_ID] / 3 - 7546) / 2 + itemDB.cashprice[gun_ID] * 0.4f) + 34765f));
            aws = ((int)((((itemDB.bin[gun_ID] - 34765) / 2 + itemDB.cashprice[gun_ID] * 0.4f) + 7546f) * 3f));
            Stuff.price = ((int)((itemDB.bin[gun_ID] - 34765) / 2 + itemDB.cashprice[gun_ID] * 0.4f));
            padlock.SetActiveRecursively(false);
            star_level.SetActiveRecursively(true);
            star_0.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_1.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_2.color = new Color(0f, 0f, 0f, 0.28f);
            star_3.color = new Color(0f, 0f, 0f, 0.28f);
            star_4.color = new Color(0f, 0f, 0f, 0.28f);
            buybutton.SetActiveRecursively(true);
            buybutton_label.text = Language.Get("STORE_UPGRADE");
            buybutton_text.text = "" + Stuff.price;
            Stuff.buy_text = Language.Get("STORE_UPGRADE") + "  " + title.text;
            maxed_out.SetActiveRecursively(false);
            locked_button.SetActiveRecursively(false);
            gold_buy_button.SetActiveRecursively(false);
            if ((gun_ID < melee_ID))
            {
                if ((Stuff.items_list[74] != "51e53257"))
                {
                    buyammo.SetActiveRecursively(true);
                    ammo_text.text = Language.Get("STORE_AMMO") + ": " + Stuff.weapon_ammo[(gun_ID)];
                }
                else
                {
                    buyammo.SetActiveRecursively(false);
                    ammo_text.text = string.Empty;
                }
                SetScaleX(accuracy_U, accuracy.transform.localScale.x * 1.2f);
                SetScaleX(clip_U, clip.transform.localScale.x * 1.2f);
                SetScaleX(reloadspeed_U, reloadspeed.transform.localScale.x * 1.2f);
                SetScaleX(range_U, range.transform.localScale.x * 1.2f);
            }
            SetScaleX(damage_U, damage.transform.localScale.x * 1.2f);
            SetScaleX(firerate_U, firerate.transform.localScale.x * 1.2f);
            SetScaleX(weight_U, 1);
        }
        else if (item_level == "s3")
        {
            // Level 3 uses factor 0.6 and lights three stars, with overlays at 1.4 times... rather
            // 1.3 times the default bars.
            bin = ((int)(((itemDB.aws[gun_ID] / 3 - 7546) / 2 + itemDB.cashprice[gun_ID] * 0.6f) + 34765f));
            aws = ((int)((((itemDB.bin[gun_ID] - 34765) / 2 + itemDB.cashprice[gun_ID] * 0.6f) + 7546f) * 3f));
            Stuff.price = ((int)((itemDB.bin[gun_ID] - 34765) / 2 + itemDB.cashprice[gun_ID] * 0.6f));
            padlock.SetActiveRecursively(false);
            star_level.SetActiveRecursively(true);
            star_0.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_1.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_2.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_3.color = new Color(0f, 0f, 0f, 0.28f);
            star_4.color = new Color(0f, 0f, 0f, 0.28f);
            buybutton.SetActiveRecursively(true);
            buybutton_label.text = Language.Get("STORE_UPGRADE");
            buybutton_text.text = "" + Stuff.price;
            Stuff.buy_text = Language.Get("STORE_UPGRADE") + "  " + title.text;
            maxed_out.SetActiveRecursively(false);
            locked_button.SetActiveRecursively(false);
            gold_buy_button.SetActiveRecursively(false);
            if ((gun_ID < melee_ID))
            {
                if ((Stuff.items_list[74] != "51e53257"))
                {
                    buyammo.SetActiveRecursively(true);
                    ammo_text.text = Language.Get("STORE_AMMO") + ": " + Stuff.weapon_ammo[(gun_ID)];
                }
                else
                {
                    buyammo.SetActiveRecursively(false);
                    ammo_text.text = string.Empty;
                }
                SetScaleX(accuracy_U, accuracy.transform.localScale.x * 1.3f);
                SetScaleX(clip_U, clip.transform.localScale.x * 1.3f);
                SetScaleX(reloadspeed_U, reloadspeed.transform.localScale.x * 1.3f);
                SetScaleX(range_U, range.transform.localScale.x * 1.3f);
            }
            SetScaleX(damage_U, damage.transform.localScale.x * 1.3f);
            SetScaleX(firerate_U, firerate.transform.localScale.x * 1.3f);
            SetScaleX(weight_U, 1);
        }
        else if (item_level == "s4")
        {
            // Level 4 uses factor 0.8 and lights four stars, with overlays at 1.4 times the
            // default bars.
            bin = ((int)(((itemDB.aws[gun_ID] / 3 - 7546) / 2 + itemDB.cashprice[gun_ID] * 0.8f) + 34765f));
            aws = ((int)((((itemDB.bin[gun_ID] - 34765) / 2 + itemDB.cashprice[gun_ID] * 0.8f) + 7546f) * 3f));
            Stuff.price = ((int)((itemDB.bin[gun_ID] - 34765) / 2 + itemDB.cashprice[gun_ID] * 0.8f));
            padlock.SetActiveRecursively(false);
            star_level.SetActiveRecursively(true);
            star_0.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_1.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_2.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_3.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_4.color = new Color(0f, 0f, 0f, 0.28f);
            buybutton.SetActiveRecursively(true);
            buybutton_label.text = Language.Get("STORE_UPGRADE");
            buybutton_text.text = "" + Stuff.price;
            Stuff.buy_text = Language.Get("STORE_UPGRADE") + "  " + title.text;
            maxed_out.SetActiveRecursively(false);
            locked_button.SetActiveRecursively(false);
            gold_buy_button.SetActiveRecursively(false);
            if ((gun_ID < melee_ID))
            {
                if ((Stuff.items_list[74] != "51e53257"))
                {
                    buyammo.SetActiveRecursively(true);
                    ammo_text.text = Language.Get("STORE_AMMO") + ": " + Stuff.weapon_ammo[(gun_ID)];
                }
                else
                {
                    buyammo.SetActiveRecursively(false);
                    ammo_text.text = string.Empty;
                }
                SetScaleX(accuracy_U, accuracy.transform.localScale.x * 1.4f);
                SetScaleX(clip_U, clip.transform.localScale.x * 1.4f);
                SetScaleX(reloadspeed_U, reloadspeed.transform.localScale.x * 1.4f);
                SetScaleX(range_U, range.transform.localScale.x * 1.4f);
            }
            SetScaleX(damage_U, damage.transform.localScale.x * 1.4f);
            SetScaleX(firerate_U, firerate.transform.localScale.x * 1.4f);
            SetScaleX(weight_U, 1);
        }
        else if (item_level == "5mi")
        {
            // The top level computes no price and does not touch bin or aws, so both keep values
            // from the previous item shown.
            padlock.SetActiveRecursively(false);
            star_level.SetActiveRecursively(true);
            star_0.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_1.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_2.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_3.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            star_4.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
            buybutton.SetActiveRecursively(false);
            // The maxed-out marker replaces the upgrade button. Stuff.buy_text is still written,
            // even though no buy button is visible.
            maxed_out.SetActiveRecursively(true);
            Stuff.buy_text = Language.Get("STORE_UPGRADE") + "  " + title.text;
            locked_button.SetActiveRecursively(false);
            gold_buy_button.SetActiveRecursively(false);
            if ((gun_ID < melee_ID))
            {
                if ((Stuff.items_list[74] != "51e53257"))
                {
                    buyammo.SetActiveRecursively(true);
                    ammo_text.text = Language.Get("STORE_AMMO") + ": " + Stuff.weapon_ammo[(gun_ID)];
                }
                else
                {
                    buyammo.SetActiveRecursively(false);
                    ammo_text.text = string.Empty;
                }
                // At the top level every overlay fills its Background track exactly, including
                // weight, whose track equals the weight bar itself.
                SetScaleX(accuracy_U, accuracy_M.transform.localScale.x);
                SetScaleX(clip_U, clip_M.transform.localScale.x);
                SetScaleX(reloadspeed_U, reloadspeed_M.transform.localScale.x);
                SetScaleX(range_U, range_M.transform.localScale.x);
            }
            SetScaleX(damage_U, damage_M.transform.localScale.x);
            SetScaleX(firerate_U, firerate_M.transform.localScale.x);
            SetScaleX(weight_U, weight_M.transform.localScale.x);
        }
        else
        {
            // A required level of exactly 100 is handled as gold-only. The gold buy button shows
            // with the STORE_BUY label, and there is no padlock or locked button, whatever the
            // player's level.
            if ((itemDB.lvl_unlock[gun_ID] == 100))
            {
                locked_button.SetActiveRecursively(false);
                gold_buy_button.SetActiveRecursively(true);
                buybutton.SetActiveRecursively(false);
                padlock.SetActiveRecursively(false);
                goldunlock_text.text = Language.Get("STORE_BUY");
                lockedlevel_text.text = "" + itemDB.lvl_unlock[gun_ID];
                goldbutton_text.text = "" + itemDB.goldprice[gun_ID];
            }
            else if ((Stuff.player_level < itemDB.lvl_unlock[gun_ID]))
            {
                // A player below the unlock level sees the padlock, the locked button with the
                // required level, and the gold button labelled STORE_UNLOCK as an alternative.
                locked_button.SetActiveRecursively(true);
                gold_buy_button.SetActiveRecursively(true);
                buybutton.SetActiveRecursively(false);
                padlock.SetActiveRecursively(true);
                goldunlock_text.text = Language.Get("STORE_UNLOCK");
                lockedlevel_text.text = "" + itemDB.lvl_unlock[gun_ID];
                goldbutton_text.text = "" + itemDB.goldprice[gun_ID];
            }
            else
            {
                // When the player's level is high enough, only the cash buy button shows, priced
                // at itemDB.cashprice.
                locked_button.SetActiveRecursively(false);
                gold_buy_button.SetActiveRecursively(false);
                buybutton.SetActiveRecursively(true);
                padlock.SetActiveRecursively(false);
                buybutton_label.text = Language.Get("STORE_BUY");
                buybutton_text.text = "" + itemDB.cashprice[gun_ID];
            }
            // Unowned items copy their values straight from itemDB instead of deriving them, and
            // this is the only branch that sets lux, na and Stuff.gold.
            bin = itemDB.bin[gun_ID];
            aws = itemDB.aws[gun_ID];
            Stuff.price = itemDB.cashprice[gun_ID];
            lux = itemDB.lux[gun_ID];
            na = itemDB.na[gun_ID];
            Stuff.gold = itemDB.goldprice[gun_ID];
            maxed_out.SetActiveRecursively(false);
            // Stars and the ammo controls are hidden for unowned items, whether the item is a gun
            // or melee.
            star_level.SetActiveRecursively(false);
            Stuff.buy_text = Language.Get("STORE_BUY") + "  " + title.text;
            buyammo.SetActiveRecursively(false);
            ammo_text.text = string.Empty;
            
            // All seven overlays are reset to 1 so that nothing from a previously shown owned item
            // stays visible.
            SetScaleX(damage_U, 1);
            SetScaleX(firerate_U, 1);
            SetScaleX(range_U, 1);
            SetScaleX(accuracy_U, 1);
            SetScaleX(weight_U, 1);
            SetScaleX(clip_U, 1);
            SetScaleX(reloadspeed_U, 1);
        }

        // ----------------------------------------------------
        //--- ptch pic-position when missing description
        if ((gun_ID < melee_ID))
        {
            // Guns show the picture upright at y 70. Melee items turn it 77 degrees about Z and
            // place it at y 56, which matches their tall, narrow sizes in the switch below.
            SetEulerZ(picturetrans, 0);
            SetPositionY(picturetrans, 70);
        }
        else
        {
            SetEulerZ(picturetrans, 77);
            SetPositionY(picturetrans, 56);
        }
        //--- description  postion
        switch (gun_ID)
        {
            // Each known index gets its own picture size and description key. The Vector2 converts
            // implicitly to a Vector3 with z of 0 for localScale. Index 1 passes an empty key, and
            // indices 15 and 19 both use GUN_10_DESCRIP.
            case 1: picturetrans.transform.localScale = new Vector2(197, 130); description_guns.text = Language.Get(""); break;

            case 2: picturetrans.transform.localScale = new Vector2(286, 140); description_guns.text = Language.Get("GUN_01_DESCRIP"); break;

            case 3: picturetrans.transform.localScale = new Vector2(340, 94); description_guns.text = Language.Get("GUN_DESCRIP_ZO_3"); break;

            case 4: picturetrans.transform.localScale = new Vector2(307, 136); description_guns.text = Language.Get("GUN_02_DESCRIP"); break;

            case 5: picturetrans.transform.localScale = new Vector2(323, 140); description_guns.text = Language.Get("GUN_04_DESCRIP"); break;

            case 6: picturetrans.transform.localScale = new Vector2(380, 140); description_guns.text = Language.Get("GUN_DESCRIP_ZO_6"); break;

            case 7: picturetrans.transform.localScale = new Vector2(400, 134); description_guns.text = Language.Get("GUN_DESCRIP_ZO_7"); break;

            case 8: picturetrans.transform.localScale = new Vector2(500, 110); description_guns.text = Language.Get("GUN_DESCRIP_ZO_8"); break;

            case 9: picturetrans.transform.localScale = new Vector2(470, 90); description_guns.text = Language.Get("GUN_DESCRIP_ZO_9"); break;

            case 10: picturetrans.transform.localScale = new Vector2(450, 133); description_guns.text = Language.Get("GUN_03_DESCRIP"); break;

            case 11: picturetrans.transform.localScale = new Vector2(400, 172); description_guns.text = Language.Get("GUN_05_DESCRIP"); break;

            case 12: picturetrans.transform.localScale = new Vector2(430, 153); description_guns.text = Language.Get("GUN_06_DESCRIP"); break;

            case 13: picturetrans.transform.localScale = new Vector2(500, 111); description_guns.text = Language.Get("GUN_07_DESCRIP"); break;

            case 14: picturetrans.transform.localScale = new Vector2(480, 123); description_guns.text = Language.Get("GUN_11_DESCRIP"); break;

            case 15: picturetrans.transform.localScale = new Vector2(470, 191); description_guns.text = Language.Get("GUN_10_DESCRIP"); break;

            case 16: picturetrans.transform.localScale = new Vector2(480, 141); description_guns.text = Language.Get("GUN_08_DESCRIP"); break;

            case 17: picturetrans.transform.localScale = new Vector2(500, 144); description_guns.text = Language.Get("GUN_09_DESCRIP"); break;

            case 18: picturetrans.transform.localScale = new Vector2(500, 195); description_guns.text = Language.Get("GUN_13_DESCRIP"); break;

            case 19: picturetrans.transform.localScale = new Vector2(525, 152); description_guns.text = Language.Get("GUN_10_DESCRIP"); break;

            case 20: picturetrans.transform.localScale = new Vector2(500, 246); description_guns.text = Language.Get("GUN_15_DESCRIP"); break;

            case 21: picturetrans.transform.localScale = new Vector2(520, 196); description_guns.text = Language.Get("GUN_16_DESCRIP"); break;

            case 22: picturetrans.transform.localScale = new Vector2(480, 235); description_guns.text = Language.Get("GUN_DESCRIP_ZO_22"); break;

            // Indices 27 to 33 are melee items. They get an empty description, and their picture
            // sizes are tall and narrow to fit the rotation set above.
            case 27: picturetrans.transform.localScale = new Vector2(59, 320); description_guns.text = string.Empty; break;

            case 28: picturetrans.transform.localScale = new Vector2(60, 255); description_guns.text = string.Empty; break;

            case 29: picturetrans.transform.localScale = new Vector2(38, 350); description_guns.text = string.Empty; break;

            case 30: picturetrans.transform.localScale = new Vector2(125, 333); description_guns.text = string.Empty; break;

            case 31: picturetrans.transform.localScale = new Vector2(50, 440); description_guns.text = string.Empty; break;

            case 32: picturetrans.transform.localScale = new Vector2(53, 520); description_guns.text = string.Empty; break;

            case 33: picturetrans.transform.localScale = new Vector2(98, 530); description_guns.text = string.Empty; break;


            // Any index not listed, such as 0, 23 to 26, or anything above 33, shows the "blank"
            // sprite at a 1 by 1 scale. The description is not changed here, so it keeps the
            // previous item's text.
            default:
                picture.spriteName = "blank";
                picturetrans.transform.localScale = new Vector2(1, 1);
                break;
        }
    }
}
