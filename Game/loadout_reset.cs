/*
 * A click hides the loadout's inventory window and its gun, armor, helmet and tech panels, along
 * with their children.
 */
using System;
using UE = UnityEngine;

[System.Serializable]
public class loadout_reset : UE.MonoBehaviour
{
	public  loadout_switch_inventory_ZO loadout_script;
	
	public virtual void OnClick()
	{
		// loadout_script must be assigned in the inspector, or the click throws a null reference.
		loadout_script.inventory_window.SetActiveRecursively(false);
		loadout_script.gun_inventory.SetActiveRecursively(false);
		loadout_script.armor_inventory.SetActiveRecursively(false);
		loadout_script.helmet_inventory.SetActiveRecursively(false);
		loadout_script.tech_inventory.SetActiveRecursively(false);
	}
	
	public virtual void Main()
	{
	}
}
