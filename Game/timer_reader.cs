/*
 * Every frame, copies time_remaining from the timer on the "Timer" object into this label as ":
 * <n>s"; below zero the label is blanked, and zero itself still shows.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class timer_reader : MonoBehaviour
{
    public timer timer_ref;
    public UILabel label;

    public virtual void Start()
    {
        timer_ref = GameObject.Find("Timer").GetComponent<timer>();
        label = GetComponent<UILabel>();
    }

    public virtual void Update()
    {
        if (timer_ref.time_remaining >= 0) label.text = ":  " + timer_ref.time_remaining + "s";
        else label.text = string.Empty;
    }

    public virtual void Main()
    {
    }
}
