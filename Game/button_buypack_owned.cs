using UnityEngine;

/// <summary>
/// One pack in the packs panel. It shows as owned when PlayerPrefs holds 1 under its item
/// (pack_item), the record that a paid purchase's callback keeps; otherwise as buyable.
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
