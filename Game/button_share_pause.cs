/// <summary>
/// Clicking only sets Stuff.share_screenshot_pause to true; nothing here clears it.
/// </summary>
[System.Serializable]
public class button_share_pause : UnityEngine.MonoBehaviour
{
    public void OnClick()
    {
        Stuff.share_screenshot_pause = true;
    }
}
