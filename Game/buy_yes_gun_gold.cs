/*
 * Resolves the gold confirmation panel's text label by its scene path at start when no label was
 * assigned in the Inspector; no other field is read here.
 */
using UnityEngine;

[System.Serializable]
public class buy_yes_gun_gold : MonoBehaviour
{
    public GameObject buy_screen;
    public UILabel buy_screen_text;
    public UILabel buy_screen_price;

    int count = 0;
    public int memory = 0;
    public int upgrade_level = 0;
    public int tech_inventory_slot = 1;

    public virtual void Start ()
    {
        if (!buy_screen_text)
        {
            buy_screen_text = GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation_gold/Label_text").GetComponent<UILabel>();
        }
    }
}
