/*
 * A click hides the IAP panel by moving it to (1700, -1800, -20), the spot show_bank_open also
 * uses to hide it.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class show_IAPpanel_close : MonoBehaviour
{
    public Transform IAP_panel;

    public virtual void OnClick() => IAP_panel.localPosition = new Vector3(1700f, -1800f, -20f);

    public virtual void Main()
    {
    }
}
