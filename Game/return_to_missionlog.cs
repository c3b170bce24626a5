/*
 * A click asks switch_stats_items to show the mission log: it sets Stuff.current_button and raises
 * switched_button, and Update picks this up on its next frame.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class return_to_missionlog : MonoBehaviour
{
    public virtual void OnClick()
    {
        Stuff.current_button = "button_missionlog";
        Stuff.switched_button = true;
        Stuff.check_missions = true;
    }

    public virtual void Main()
    {
    }
}
