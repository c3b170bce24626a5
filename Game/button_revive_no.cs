/// <summary>
/// Declining revival sets the revive panel's local y to 1400, marks the mission failed and turns
/// off the revive menu flag.
/// </summary>
[System.Serializable]
public class button_revive_no : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject panel_revive;

    public void OnClick()
    {
        UnityEngine.Vector3 position = panel_revive.transform.localPosition;
        // Only y changes; the panel keeps its current x and z.
        position.y = 1400;
        panel_revive.transform.localPosition = position;
        Stuff.mission_failed = true;
        Stuff.reviveMenu_activate = false;
    }
}
