/// <summary>
/// Flips the global Stuff.replay_ON flag on click, stores it in PlayerPrefs as replay_toggle (1 on,
/// 0 off), and keeps the toggle object's visibility matched to that flag.
/// </summary>
[System.Serializable]
public class button_recordvideo_toggle_2 : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject toggle;

    public void Start()
    {
        // Polls after 0.5 s and then every 0.6 s, so flag changes made by other code also show.
        InvokeRepeating("FreqInvoke", 0.5f, 0.6f);
    }

    public void FreqInvoke()
    {
        if (Stuff.replay_ON)
            toggle.SetActive(true);
        else
            toggle.SetActive(false);
    }

    public void OnClick()
    {
        if (Stuff.replay_ON)
        {
            Stuff.replay_ON = false;
            toggle.SetActive(false);
            UnityEngine.PlayerPrefs.SetInt("replay_toggle", 0);
        }
        else
        {
            Stuff.replay_ON = true;
            toggle.SetActive(true);
            UnityEngine.PlayerPrefs.SetInt("replay_toggle", 1);
        }
    }
}
