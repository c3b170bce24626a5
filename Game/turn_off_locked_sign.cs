using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class turn_off_locked_sign : MonoBehaviour
{
    public GameObject sign1;
    public GameObject sign2;
    public GameObject sign3;
    public GameObject sign4;

    /// <summary>
    /// Each time this object is enabled, hides all four lock signs once mg_player_array[0] reaches
    /// 49500; stat_updater shows that same entry as total XP. Below that value the signs are left
    /// unchanged and are never turned back on here.
    /// </summary>
    public virtual void OnEnable()
    {
        if (Stuff.mg_player_array[0] >= 49500)
        {
            sign1.SetActiveRecursively(false);
            sign2.SetActiveRecursively(false);
            sign3.SetActiveRecursively(false);
            sign4.SetActiveRecursively(false);
        }
    }

    public virtual void Main()
    {
    }
}
