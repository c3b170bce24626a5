/*
 * A click selects "button_missions_B" in Stuff and raises switched_button, so switch_stats_items
 * hides both stats lists on its next Update.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class return_to_missions_B : MonoBehaviour
{
    public virtual void OnClick()
    {
        Stuff.current_button = "button_missions_B";
        Stuff.switched_button = true;
        Stuff.check_missions = true;
    }

    public virtual void Main()
    {
    }
}
