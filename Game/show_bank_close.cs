/*
 * A click moves the bank panel to (1700, 900, -20), the spot show_bank_open also uses for its
 * hidden state, and clears Stuff.bank_shown.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class show_bank_close : MonoBehaviour
{
    public Transform bank_panel;

    public virtual void OnClick()
    {
        bank_panel.localPosition = new Vector3(1700f, 900f, -20f);
        Stuff.bank_shown = false;
    }

    public virtual void Main()
    {
    }
}
