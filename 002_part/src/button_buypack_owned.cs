using UnityEngine;

/// <summary>
/// One pack in the packs panel. A paid purchase of the pack records its item (pack_item) in
/// PlayerPrefs as 1; the pack then shows as owned instead of buyable.
/// </summary>
[System.Serializable]
public class button_buypack_owned : MonoBehaviour
{
    public string pack_item;
    public GameObject owned_sign;
    public GameObject buy_button;

    public void CheckForOwned()
    {
        bool owned = PlayerPrefs.GetInt(pack_item, 0) == 1;
        owned_sign.SetActive(owned);
        buy_button.SetActive(!owned);
    }
}
