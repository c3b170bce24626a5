/// <summary>
/// Button component that exposes a UILabel field for the inspector to assign.
/// </summary>
[System.Serializable]
public class button_promo_code : UnityEngine.MonoBehaviour
{
    public UILabel code_label;

    public void OnClick()
    {
    }
}
