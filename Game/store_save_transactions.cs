/*
 * A click writes the game state through MasterSave.Save; nothing else happens here.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class store_save_transactions : MonoBehaviour
{
    public virtual void OnClick() => MasterSave.Save();

    public virtual void Main()
    {
    }
}
