/*
 * Receives tab choices: other scripts set Stuff.current_button and raise Stuff.switched_button,
 * and Update applies the choice on the next frame. Stats and achievements each activate their own
 * list and stretch their tab background to a y scale of 80 while the other tab drops to 50.
 * Mission log and missions_B hide both lists and set both tabs to 50. Every handled branch clears
 * switched_button so it applies once; an unknown name leaves the flag raised and is checked again
 * every frame.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class switch_stats_items : MonoBehaviour
{
    public GameObject stats_list;
    public GameObject achieve_list;
    public GameObject stats_button;
    public GameObject achieve_button;
    public string mission_name;

    public virtual void Start()
    {
        // All four objects are found by scene path and must exist; both lists start inactive until
        // a tab is chosen.
        stats_list = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_stats/UIPanel_stats");
        achieve_list = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_stats/UIPanel_achievements");
        stats_button = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_stats/button_stats/Background");
        achieve_button =
            GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_stats/button_achievements/Background");
        stats_list.SetActiveRecursively(false);
        achieve_list.SetActiveRecursively(false);
    }

    public virtual void Update()
    {
        if (Stuff.switched_button)
        {
            if (Stuff.current_button == "button_stats")
            {
                stats_list.SetActiveRecursively(true);
                achieve_list.SetActiveRecursively(false);
                // Only y changes; x and z are copied from the current scale.
                stats_button.transform.localScale =
                    new Vector3(stats_button.transform.localScale.x, 80, stats_button.transform.localScale.z);
                achieve_button.transform.localScale =
                    new Vector3(achieve_button.transform.localScale.x, 50, achieve_button.transform.localScale.z);
                // The two list tabs set check_missions to true, and the two mission tabs below set
                // it to false.
                Stuff.check_missions = true;
                Stuff.switched_button = false;
            }
            else if (Stuff.current_button == "button_achievements")
            {
                stats_list.SetActiveRecursively(false);
                achieve_list.SetActiveRecursively(true);
                stats_button.transform.localScale =
                    new Vector3(stats_button.transform.localScale.x, 50, stats_button.transform.localScale.z);
                achieve_button.transform.localScale =
                    new Vector3(achieve_button.transform.localScale.x, 80, achieve_button.transform.localScale.z);
                Stuff.check_missions = true;
                Stuff.switched_button = false;
            }
            else if (Stuff.current_button == "button_missionlog")
            {
                stats_list.SetActiveRecursively(false);
                achieve_list.SetActiveRecursively(false);
                stats_button.transform.localScale =
                    new Vector3(stats_button.transform.localScale.x, 50, stats_button.transform.localScale.z);
                achieve_button.transform.localScale =
                    new Vector3(achieve_button.transform.localScale.x, 50, achieve_button.transform.localScale.z);
                // This turns back to false the true that return_to_missionlog sets on its click.
                Stuff.check_missions = false;
                Stuff.switched_button = false;
            }
            else if (Stuff.current_button == "button_missions_B")
            {
                stats_list.SetActiveRecursively(false);
                achieve_list.SetActiveRecursively(false);
                stats_button.transform.localScale =
                    new Vector3(stats_button.transform.localScale.x, 50, stats_button.transform.localScale.z);
                achieve_button.transform.localScale =
                    new Vector3(achieve_button.transform.localScale.x, 50, achieve_button.transform.localScale.z);
                Stuff.check_missions = false;
                Stuff.switched_button = false;
            }
        }
    }

    public virtual void Main()
    {
    }
}
