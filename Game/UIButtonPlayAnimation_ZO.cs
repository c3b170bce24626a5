using UnityEngine;

/// <summary>
/// A button that plays its target animation when clicked.
/// </summary>
[System.Serializable]
public class UIButtonPlayAnimation_ZO : MonoBehaviour
{
    public Animation target;

    public void OnClick()
    {
        if (target) target.Play();
    }
}
