using UnityEngine;

/// <summary>
/// Store database of the armor panel (armor, helmets and shoes): like DUU_store_database_guns, the
/// item under the ray along -Z becomes the selected one, and its itemDB row fills what the buy
/// buttons read.
/// </summary>
[System.Serializable]
public class DUU_store_database_armor : MonoBehaviour
{
    public string hit_item;
    public RaycastHit hit;
    public int item_ID;
    public int bin;
    public int aws;
    public int lux;
    public int na;
    public string selected_item;

    public virtual void Update()
    {
        if (Physics.Raycast(transform.position, -Vector3.forward, out hit))
        {
            hit_item = hit.transform.name;
            Item_Info();
        }
    }

    /// <summary>
    /// The hit object's name is a three-character prefix followed by the itemDB index.
    /// </summary>
    public virtual void Item_Info()
    {
        item_ID = int.Parse(hit_item.Substring(3));
        bin = itemDB.bin[item_ID];
        aws = itemDB.aws[item_ID];
        lux = itemDB.lux[item_ID];
        na = itemDB.na[item_ID];
        selected_item = itemDB.hgc[item_ID];
        Stuff.selected_item = selected_item;
        Stuff.item_name = itemDB.name[item_ID];
        Stuff.buy_text = Language.Get("STORE_BUY") + "  " + Stuff.item_name;
        // The buy scripts equip by this category.
        if (item_ID < 49) Stuff.store_category = "armor";
        else if (item_ID < 62) Stuff.store_category = "helmets";
        else if (item_ID < 73) Stuff.store_category = "shoes";
        else Stuff.store_category = "equipment";
    }
}
