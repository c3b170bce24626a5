/*
 * Once, at Start, writes today's local date in the format MM/dd/yyyy into the UILabel on this
 * GameObject; Awake fetches the label first.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class show_date : MonoBehaviour
{
    public string current_date;
    public UILabel date_label;

    public virtual void Awake() => date_label = GetComponent<UILabel>();

    public virtual void Start()
    {
        // The "/" in this format is replaced by the current culture's date separator.
        current_date = DateTime.Now.ToString("MM/dd/yyyy");
        date_label.text = string.Empty + current_date;
    }

    public virtual void Main()
    {
    }
}
