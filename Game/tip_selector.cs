/*
 * Puts one randomly chosen tip string into the UILabel on the same GameObject. The constructor
 * sizes eight tip arrays, Main fills them from Language keys, Awake finds the label, and Start
 * rolls a tier and then a tip inside it. Mission tips depend on Stuff.mission_type, so that value
 * has to be set before Start runs. Start picks only once, so a tip shows text only if Main has
 * filled the arrays before then.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class tip_selector : MonoBehaviour
{
    /// <summary>
    /// Each array's length bounds its random pick, so any empty slot shows as a blank tip.
    /// </summary>
    public string[] general_tips;
    public string[] reminders;
    public string[] attack_tips;
    public string[] survive_tips;
    public string[] gather_tips;
    public string[] rescue_tips;
    public string[] sniper_tips;
    public string[] boss_tips;
    /// <summary>
    /// Index of the last tip picked; it is always below the length of the array it came from.
    /// </summary>
    public int selection;
    /// <summary>
    /// Tier rolled in Start: 0 picks a general tip, 1 picks a reminder, and 2 or 3 pick a mission
    /// tip.
    /// </summary>
    public int tier_selection;
    /// <summary>
    /// Every Select method writes its pick to this label, which Awake takes from the same
    /// GameObject.
    /// </summary>
    public UILabel text;

    /// <summary>
    /// These sizes must cover every index Main writes, because writing past an array's length
    /// throws IndexOutOfRangeException.
    /// </summary>
    public tip_selector()
    {
        general_tips = new string[8];
        reminders = new string[6];
        attack_tips = new string[2];
        survive_tips = new string[1];
        gather_tips = new string[2];
        rescue_tips = new string[3];
        sniper_tips = new string[3];
        boss_tips = new string[1];
    }

    public virtual void Awake() => text = GetComponent<UILabel>();

    public virtual void Start()
    {
        // Range(0, 4) returns 0 to 3: a quarter general tips, a quarter reminders, half mission
        // tips.
        tier_selection = UnityEngine.Random.Range(0, 4);
        if (tier_selection == 0) Select_GeneralTip();
        else if (tier_selection == 1) Select_Reminders();
        else if (tier_selection > 1) Select_MissionTip();
    }

    public virtual void Select_GeneralTip()
    {
        // The integer Range excludes its upper bound, so a length of 8 gives 0 to 7 and the index
        // always stays in range.
        selection = UnityEngine.Random.Range(0, general_tips.Length);
        // Adding string.Empty turns a null slot into an empty string, so an unfilled slot shows as
        // blank text.
        text.text = string.Empty + general_tips[selection];
    }

    public virtual void Select_Reminders()
    {
        selection = UnityEngine.Random.Range(0, reminders.Length);
        text.text = string.Empty + reminders[selection];
    }

    public virtual void Select_MissionTip()
    {
        // DEFEND falls back to general tips; an unknown type leaves the label unchanged.
        var mission_type = Stuff.mission_type;
        // The comparisons are exact and case-sensitive, so a lowercase "attack" matches no branch.
        if (mission_type == "ATTACK")
        {
            selection = UnityEngine.Random.Range(0, attack_tips.Length);
            text.text = string.Empty + attack_tips[selection];
        }
        else if (mission_type == "SURVIVE")
        {
            // With a length of 1, Range(0, 1) always returns 0, so the same survive tip shows
            // every time.
            selection = UnityEngine.Random.Range(0, survive_tips.Length);
            text.text = string.Empty + survive_tips[selection];
        }
        else if (mission_type == "GATHER")
        {
            selection = UnityEngine.Random.Range(0, gather_tips.Length);
            text.text = string.Empty + gather_tips[selection];
        }
        else if (mission_type == "RESCUE")
        {
            selection = UnityEngine.Random.Range(0, rescue_tips.Length);
            text.text = string.Empty + rescue_tips[selection];
        }
        else if (mission_type == "DEFEND") Select_GeneralTip();
        else if (mission_type == "SNIPER")
        {
            selection = UnityEngine.Random.Range(0, sniper_tips.Length);
            text.text = string.Empty + sniper_tips[selection];
        }
        else if (mission_type == "BOSS")
        {
            selection = UnityEngine.Random.Range(0, boss_tips.Length);
            text.text = string.Empty + boss_tips[selection];
        }
    }

    /// <summary>
    /// Fills the tip arrays from Language keys.
    /// </summary>
    public virtual void Main()
    {
        // Each key goes into a fixed slot, so adding a tip also means enlarging its array in the
        // constructor.
        general_tips[0] = Language.Get("TIP_GENERAL_0");
        general_tips[1] = Language.Get("TIP_GENERAL_1");
        general_tips[2] = Language.Get("TIP_GENERAL_2");
        general_tips[3] = Language.Get("TIP_GENERAL_3");
        general_tips[4] = Language.Get("TIP_GENERAL_4");
        general_tips[5] = Language.Get("TIP_GENERAL_5");
        general_tips[6] = Language.Get("TIP_GENERAL_6");
        general_tips[7] = Language.Get("TIP_GENERAL_7");
        reminders[0] = Language.Get("TIP_REMINDER_0");
        reminders[1] = Language.Get("TIP_REMINDER_1");
        reminders[2] = Language.Get("TIP_REMINDER_2");
        reminders[3] = Language.Get("TIP_REMINDER_3");
        reminders[4] = Language.Get("TIPS_LOW_4");
        attack_tips[0] = Language.Get("TIP_ATTACK_0");
        attack_tips[1] = Language.Get("TIP_ATTACK_1");
        survive_tips[0] = Language.Get("TIP_SURVIVE_0");
        gather_tips[0] = Language.Get("TIP_GATHER_0");
        gather_tips[1] = Language.Get("TIP_GATHER_1");
        rescue_tips[0] = Language.Get("TIP_RESCUE_0");
        rescue_tips[1] = Language.Get("TIP_RESCUE_1");
        rescue_tips[2] = Language.Get("TIP_RESCUE_2");
        sniper_tips[0] = Language.Get("TIP_SNIPER_0");
        sniper_tips[1] = Language.Get("TIP_SNIPER_1");
        sniper_tips[2] = Language.Get("TIP_SNIPER_2");
        boss_tips[0] = Language.Get("TIP_BOSS_0");
    }
}
