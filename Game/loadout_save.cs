/*
 * A click on this object saves through MasterSave.
 */
using System;
using UE = UnityEngine;

[System.Serializable]
public class loadout_save : UE.MonoBehaviour
{
	public virtual void OnClick()
	{
		MasterSave.Save();
	}
	
	public virtual void Main()
	{
	}
}
