/*
 * Polls the ammo label four times a second, starting four seconds after Start, and reacts when it
 * reads "0/0" or "0". With Stuff.auto_buyammo set, it shows the buy-ammo button as pressed, calls
 * FindWeaponID on the buy_ammo_ingame_Tutorial script and releases the press 0.2 s later.
 * Otherwise it raises Stuff.out_of_ammo and plays the attached clip.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class radio_outofammo_Tutorial : MonoBehaviour
{
    public UILabel label;
    public int click_played_count;
    public UIButtonScale buyammo_scale;
    public buy_ammo_ingame_Tutorial buyammo_script;

    public virtual void Start()
    {
        label = GetComponent<UILabel>();
        InvokeRepeating("CheckAmmo", 4, 0.25f);
    }

    public virtual void CheckAmmo()
    {
        if (label.text == "0/0" || label.text == "0")
        {
            if (Stuff.auto_buyammo)
            {
                buyammo_scale.OnPress(true);
                buyammo_script.FindWeaponID();
                StartCoroutine(Reset_Scale());
            }
            else
            {
                Stuff.out_of_ammo = true;
                // The click plays at most four times for each run of empty readings; any non-empty
                // label text clears the flag and resets the count.
                if (click_played_count < 4)
                {
                    audio.Play();
                    click_played_count++;
                }
            }
        }
        else
        {
            Stuff.out_of_ammo = false;
            click_played_count = 0;
        }
    }


    public virtual System.Collections.IEnumerator Reset_Scale()
    {
        yield return new WaitForSeconds(0.2f);
        buyammo_scale.OnPress(false);
    }

    public virtual void Main()
    {
    }
}
