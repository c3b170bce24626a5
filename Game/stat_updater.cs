/*
 * Fills the stats screen labels from Stuff once, 0.3 s after Start. Four counters in
 * Stuff.mg_player_array (indices 2, 3, 9 and 4) are first recomputed from Stuff.equip entries 55,
 * 56, 57 and 54. Each is found by subtracting an offset and dividing, then written back if it
 * differs and clamped at zero. The labels show these recomputed values.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class stat_updater : MonoBehaviour
{
    public UILabel player_level;
    public UILabel total_xp;
    public UILabel missions_played;
    public UILabel missions_completed;
    public UILabel total_kills;
    public UILabel headshots;
    public UILabel boss_kills;
    public UILabel melee_kills;

    public virtual System.Collections.IEnumerator Start()
    {
        // Reads wait 0.3 s; later changes to Stuff are not shown until this Start runs again.
        yield return new WaitForSeconds(0.3f);
        player_level.text = string.Empty + Stuff.player_level;
        total_xp.text = string.Empty + Stuff.mg_player_array[0];
        missions_played.text = string.Empty + Stuff.mg_player_array[12];
        missions_completed.text = string.Empty + Stuff.mg_player_array[16];
        // Integer division truncates toward zero: equip[55] = 82 gives (82-48)/17 = 2, 40 gives
        // -8/17 = 0, and 20 gives -28/17 = -1, which the clamp below raises to 0.
        if (Stuff.mg_player_array[2] != (Stuff.equip[55] - 48) / 17)
        {
            Stuff.mg_player_array[2] = (Stuff.equip[55] - 48) / 17;
            if (Stuff.mg_player_array[2] < 0) Stuff.mg_player_array[2] = 0;
        }

        if (Stuff.mg_player_array[3] != (Stuff.equip[56] - 19) / 23)
        {
            Stuff.mg_player_array[3] = (Stuff.equip[56] - 19) / 23;
            if (Stuff.mg_player_array[3] < 0) Stuff.mg_player_array[3] = 0;
        }

        if (Stuff.mg_player_array[9] != (Stuff.equip[57] - 63) / 37)
        {
            Stuff.mg_player_array[9] = (Stuff.equip[57] - 63) / 37;
            if (Stuff.mg_player_array[9] < 0) Stuff.mg_player_array[9] = 0;
        }

        if (Stuff.mg_player_array[4] != (Stuff.equip[54] - 93) / 12)
        {
            Stuff.mg_player_array[4] = (Stuff.equip[54] - 93) / 12;
            if (Stuff.mg_player_array[4] < 0) Stuff.mg_player_array[4] = 0;
        }

        // These labels show the recomputed counters, not whatever mg_player_array held before this
        // method ran.
        total_kills.text = string.Empty + Stuff.mg_player_array[2];
        headshots.text = string.Empty + Stuff.mg_player_array[3];
        boss_kills.text = string.Empty + Stuff.mg_player_array[9];
        melee_kills.text = string.Empty + Stuff.mg_player_array[4];
    }

    public virtual void Main()
    {
    }
}
