using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class show_combopack_close : MonoBehaviour
{
    public Transform combopack_panel;

    /// <summary>
    /// Same off-screen spot show_bank_open uses to hide the combo pack panel.
    /// </summary>
    public virtual void OnClick() => combopack_panel.localPosition = new Vector3(-2000f, -1200f, -20f);

    public virtual void Main()
    {
    }
}
