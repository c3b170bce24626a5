using UnityEngine;

/// <summary>
/// The in-mission buy-ammo button. FindWeaponID finds the weapon in hand (the weapon_ammo_NGUI that
/// is displayed) and buys it ammo the way the store sells ammo: a rewarded video whose reward fills
/// that gun's clip.
/// </summary>
[System.Serializable]
public class buy_ammo_ingame : MonoBehaviour
{
    public void FindWeaponID()
    {
        weapon_ammo_NGUI weapon = null;
        foreach (weapon_ammo_NGUI w in GameObject.Find("Player").GetComponentsInChildren<weapon_ammo_NGUI>())
            if (w.display)
                weapon = w;
        if (!weapon || weapon.weapon_ID >= 27)
            return;
        Evledex4Unity.Instance.ShowVideoAd("14");
        AdVedioCallBack.Instance.SetCallback(b =>
        {
            Stuff.weapon_ammo[weapon.weapon_ID] = itemDB.clipsize[weapon.weapon_ID];
            weapon.gun_script.ammoLeft = itemDB.clipsize[weapon.weapon_ID];
        });
    }
}

/// <summary>
/// The tutorial's buy-ammo button; it buys the same way.
/// </summary>
[System.Serializable]
public class buy_ammo_ingame_Tutorial : buy_ammo_ingame
{
}
