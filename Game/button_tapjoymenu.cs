/// <summary>
/// Each click switches the free-gold panel's local y between 0 and 1900.
/// </summary>
[System.Serializable]
public class button_tapjoymenu : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject panel_freegold;

    public void OnClick()
    {
        UnityEngine.Vector3 position = panel_freegold.transform.localPosition;
        // For example, y 0 passes this test and becomes 1900, while y 1900 is above 1400 and
        // resets to 0.
        if (position.y <= 1400)
        {
            position.y = 1900;
        }
        else
        {
            position.y = 0;
        }
        panel_freegold.transform.localPosition = position;
    }
}
