using UnityEngine;

/// <summary>
/// The loadout screen's inventory windows.
/// </summary>
[System.Serializable]
public class loadout_switch_inventory_ZO : MonoBehaviour
{
    public GameObject inventory_window;
    public GameObject gun_inventory;
    public GameObject armor_inventory;
    public GameObject helmet_inventory;
    public GameObject tech_inventory;
}
