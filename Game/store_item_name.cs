/*
 * Holds one public item name string; its empty Main does nothing.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class store_item_name : MonoBehaviour
{
    public string item_name;

    public virtual void Main()
    {
    }
}
