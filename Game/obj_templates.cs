/*
 * Drives a store's purchase-confirmation popup from click handlers on buy buttons and
 * locked-location blockers. Each clicking handler copies an item's two encoded price fields into
 * static fields on Stuff and decodes each one. It proceeds only when the two decodings agree. It
 * then compares the price with two values decoded from Stuff.mg_bin_array and shows either a
 * yes/no confirmation or a not-enough view with add-money and okay buttons. Labels and store
 * databases are found by fixed scene paths when the inspector leaves them empty, and buy_no hides
 * the popup again.
 */
using System;
using UnityEngine;

[Serializable]
public class buy_location_gold : MonoBehaviour
{
	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		// Unity's overloaded bool test treats an unassigned or destroyed reference as false, so
		// the scene lookup runs only when the inspector left the label empty. GameObject.Find
		// returns only active objects, so the gold confirmation label must be active at Start, or
		// GetComponent is called on null.
		if (!buy_screen_text)
			buy_screen_text =
				GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation_gold/Label_text")
					.GetComponent<UILabel>();
	}

	public virtual void OnClick()
	{
		// The object's own name picks the location. For any other name, the Stuff price fields and
		// location_name keep whatever an earlier click left in them, and the checks below run on
		// those values.
		if (name == "location_05_blocker")
		{
			// Worked trace: 8666 / 7 = 1238, minus 1188 gives 50. Then 7239 / 3 = 2413, minus 2363
			// gives 50, so both decodings agree and 50 is the price shown.
			Stuff.item_lux = 8666;
			Stuff.item_na = 7239;
			location_name = Language.Get("STATS_MISSIONS_CITY");
			Stuff.selected_item = "location_05_blocker";
			Stuff.store_category = "none";
		}
		else if (name == "location_06_blocker")
		{
			// Same scheme: 9016 / 7 - 1188 = 100 and 7389 / 3 - 2363 = 100.
			Stuff.item_lux = 9016;
			Stuff.item_na = 7389;
			location_name = Language.Get("STATS_MISSIONS_SECRETLAB");
			Stuff.selected_item = "location_06_blocker";
			Stuff.store_category = "none";
		}

		// Integer division truncates, so each encoded value must divide out to the intended price.
		// When the two decodings disagree, the click does nothing and no popup appears.
		if (Stuff.item_lux / 7 - 1188 == Stuff.item_na / 3 - 2363)
		{
			// Each decoded price must be at most its own decoding of mg_bin_array: slot 7 via / 6
			// - 1457, and slot 10 via - 2763 then / 13. Failing either test shows the not-enough
			// view.
			if (Stuff.item_lux / 7 - 1188 <= Stuff.mg_bin_array[7] / 6 - 1457 && Stuff.item_na / 3 - 2363 <= (Stuff.mg_bin_array[10] - 2763) / 13)
			{
				// Affordable view: yes and no are switched on and add-money and okay are switched
				// off, so only one button pair is left visible after a click.
				buy_screen.SetActiveRecursively(true);
				buy_screen_text.text = Language.Get("STORE_UNLOCK") + "  " + location_name;
				buy_screen_price.text = "" + (Stuff.item_lux / 7 - 1188);
				button_buy_yes.SetActiveRecursively(true);
				button_buy_no.SetActiveRecursively(true);
				button_addmoney.SetActiveRecursively(false);
				button_okay.SetActiveRecursively(false);
			}
			else
			{
				buy_screen.SetActiveRecursively(true);
				buy_screen_text.text = "(" + Language.Get("STORE_NOTENOUGH") + ")\n" + Language.Get("STORE_UNLOCK") + "  " + location_name;
				buy_screen_price.text = "Watch Ads Get 5";
				button_buy_yes.SetActiveRecursively(false);
				button_buy_no.SetActiveRecursively(false);
				// Records in shared state on Stuff which currency fell short. The gold handlers
				// write GOLD and buy_store_item writes MONEY.
				Stuff.curNotEnoughType = "GOLD";

				// This logs each component on the add-money button through EvleDex. GetComponents
				// is called again on every pass of the loop.
				for (var i = 0; i < button_addmoney.transform.GetComponents<Component>().Length; i++)
					Evledex4Unity.Instance.plusLog("buy_location_gold.button_addmoney has Comp: " +
												   button_addmoney.transform.GetComponents<Component>()[i].GetType()
													   .Name);

				button_addmoney.SetActiveRecursively(true);
				button_okay.SetActiveRecursively(true);
			}
		}
	}

	public GameObject buy_screen;

	public UILabel buy_screen_text;

	public UILabel buy_screen_price;

	public GameObject button_addmoney;

	public GameObject button_buy_yes;

	public GameObject button_buy_no;

	public GameObject button_okay;

	public string location_name;

	private GameObject parent_object;

	public GameObject store_object;
}

[Serializable]
public class buy_no : MonoBehaviour
{
	public virtual void OnClick()
	{
		// SetActiveRecursively(false) deactivates the popup and all its children, including
		// whichever buttons the buy handlers turned on.
		buy_screen.SetActiveRecursively(false);
	}

	public GameObject buy_screen;
}

[Serializable]
public class buy_store_item : MonoBehaviour
{
	public virtual void Awake()
	{
		// Expects the button to sit two levels below its store panel. store_object becomes the
		// grandparent and overwrites any inspector value, and a button with no parent or
		// grandparent throws here.
		parent_object = transform.parent.gameObject;
		store_object = parent_object.transform.parent.gameObject;
	}

	public virtual void OnClick()
	{
		// The grandparent's name alone selects the store. The database reference is re-checked on
		// every click, so a lookup that earlier returned nothing is retried.
		if (store_object.name == "Panel_store_guns")
		{
			if (!database_store_guns)
				database_store_guns =
					GameObject.Find(
						"UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
						.GetComponent<DUU_store_database_guns>();
		}
		else if (store_object.name == "Panel_store_armor")
		{
			if (!database_store_armor)
				database_store_armor =
					GameObject.Find(
						"UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
						.GetComponent<DUU_store_database_armor>();
		}

		// If store_object is named neither store, Stuff.item_bin, item_aws and store_name keep
		// their previous values.
		if (store_object.name == "Panel_store_guns")
		{
			Stuff.item_bin = database_store_guns.bin;
			Stuff.item_aws = database_store_guns.aws;
			Stuff.store_name = "Panel_store_guns";
		}
		else if (store_object.name == "Panel_store_armor")
		{
			Stuff.item_bin = database_store_armor.bin;
			Stuff.item_aws = database_store_armor.aws;
			Stuff.store_name = "Panel_store_armor";
		}

		// Here item_bin is offset by subtraction only, while item_aws is divided by 3. For
		// example, item_bin 34815 gives 50, and item_aws 22788 gives 7596 - 7546 = 50, so the two
		// match.
		if (Stuff.item_bin - 34765 == Stuff.item_aws / 3 - 7546)
		{
			// Affordability here uses mg_bin_array slots 4 and 5, decoded as slot 4 / 9 - 1283 and
			// (slot 5 - 15987) / 7, separate from the gold slots 7 and 10.
			if (Stuff.item_bin - 34765 <= Stuff.mg_bin_array[4] / 9 - 1283 &&
				Stuff.item_aws / 3 - 7546 <= (Stuff.mg_bin_array[5] - 15987) / 7)
			{
				buy_screen.SetActiveRecursively(true);
				// Stuff.buy_text is shown as it stands, unlike the gold handlers, which build the
				// text from Language and the item name.
				buy_screen_text.text = Stuff.buy_text;
				buy_screen_price.text = "" + (Stuff.item_bin - 34765);
				button_buy_yes.SetActiveRecursively(true);
				button_buy_no.SetActiveRecursively(true);
				button_addmoney.SetActiveRecursively(false);
				button_okay.SetActiveRecursively(false);
			}
			else
			{
				buy_screen.SetActiveRecursively(true);
				buy_screen_text.text = Language.Get("STORE_NOTENOUGH");
				buy_screen_price.text = "Watch Ads Get 500";
				button_buy_yes.SetActiveRecursively(false);
				button_buy_no.SetActiveRecursively(false);
				button_addmoney.SetActiveRecursively(true);
				// Unlike the gold location handler, add-money is switched on before the component
				// logging loop, and only okay after it.
				Stuff.curNotEnoughType = "MONEY";

				for (var i = 0; i < button_addmoney.transform.GetComponents<Component>().Length; i++)
					Evledex4Unity.Instance.plusLog("buy_store_item.button_addmoney has Comp: " +
												   button_addmoney.transform.GetComponents<Component>()[i].GetType()
													   .Name);

				button_okay.SetActiveRecursively(true);
			}
		}
	}

	/// <summary>
	/// Unity runs Awake before OnEnable, so store_object already holds the grandparent here. The
	/// lookups repeat the ones in OnClick.
	/// </summary>
	public virtual void OnEnable()
	{
		if (store_object.name == "Panel_store_guns")
		{
			if (!database_store_guns)
				database_store_guns =
					GameObject.Find(
						"UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
						.GetComponent<DUU_store_database_guns>();
		}
		else if (store_object.name == "Panel_store_armor")
		{
			if (!database_store_armor)
				database_store_armor =
					GameObject.Find(
						"UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
						.GetComponent<DUU_store_database_armor>();
		}
	}

	/// <summary>
	/// Start resolves the non-gold confirmation label and both databases whichever store this
	/// button belongs to. Both store panels must therefore be active at that moment for
	/// GameObject.Find to reach them.
	/// </summary>
	public virtual void Start()
	{
		if (!buy_screen_text)
			buy_screen_text =
				GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation/Label_text")
					.GetComponent<UILabel>();

		if (!database_store_guns)
			database_store_guns =
				GameObject.Find(
					"UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
					.GetComponent<DUU_store_database_guns>();

		if (!database_store_armor)
			database_store_armor =
				GameObject.Find(
					"UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
					.GetComponent<DUU_store_database_armor>();
	}

	public GameObject buy_screen;

	public UILabel buy_screen_text;

	public UILabel buy_screen_price;

	public DUU_store_database_guns database_store_guns;

	public DUU_store_database_armor database_store_armor;

	public GameObject button_addmoney;

	public GameObject button_buy_yes;

	public GameObject button_buy_no;

	public GameObject button_okay;

	private GameObject parent_object;

	public GameObject store_object;
}

[Serializable]
public class buy_store_item_gold : MonoBehaviour
{
	public virtual void Awake()
	{
		// Same grandparent rule as buy_store_item: the button must sit two levels under its store
		// panel.
		parent_object = transform.parent.gameObject;
		store_object = parent_object.transform.parent.gameObject;
	}

	public virtual void OnClick()
	{
		// Extends the lazy lookups with a third store, equipment, alongside guns and armor.
		if (store_object.name == "Panel_store_guns")
		{
			if (!database_store_guns)
				database_store_guns =
					GameObject.Find(
						"UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
						.GetComponent<DUU_store_database_guns>();
		}
		else if (store_object.name == "Panel_store_armor")
		{
			if (!database_store_armor)
				database_store_armor =
					GameObject.Find(
						"UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
						.GetComponent<DUU_store_database_armor>();
		}
		else if (store_object.name == "Panel_store_equipment")
		{
			if (!database_store_equipment)
				database_store_equipment =
					GameObject.Find(
						"UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
						.GetComponent<DUU_store_database_equipment>();
		}

		// Only armor and equipment copy selected_item, so for guns Stuff.selected_item keeps its
		// previous value.
		if (store_object.name == "Panel_store_guns")
		{
			Stuff.item_lux = database_store_guns.lux;
			Stuff.item_na = database_store_guns.na;
			Stuff.store_name = "Panel_store_guns";
		}
		else if (store_object.name == "Panel_store_armor")
		{
			Stuff.item_lux = database_store_armor.lux;
			Stuff.item_na = database_store_armor.na;
			Stuff.selected_item = database_store_armor.selected_item;
			Stuff.store_name = "Panel_store_armor";
		}
		else if (store_object.name == "Panel_store_equipment")
		{
			Stuff.item_lux = database_store_equipment.lux;
			Stuff.item_na = database_store_equipment.na;
			Stuff.selected_item = database_store_equipment.selected_item;
			Stuff.store_name = "Panel_store_equipment";
		}

		// Uses the same lux/na decoding and mg_bin_array slots 7 and 10 as buy_location_gold.
		// Changing the scheme in one class without the other makes their prices disagree.
		if (Stuff.item_lux / 7 - 1188 == Stuff.item_na / 3 - 2363)
		{
			if (Stuff.item_lux / 7 - 1188 <= Stuff.mg_bin_array[7] / 6 - 1457 && Stuff.item_na / 3 - 2363 <= (Stuff.mg_bin_array[10] - 2763) / 13)
			{
				buy_screen.SetActiveRecursively(true);
				// Equipment is bought while guns and armor are unlocked, so only the label prefix
				// differs. Stuff.item_name is read as already set; nothing in this handler assigns
				// it.
				if (store_object.name == "Panel_store_equipment") buy_screen_text.text = Language.Get("STORE_BUY") + "  " + Stuff.item_name;
				else buy_screen_text.text = Language.Get("STORE_UNLOCK") + "  " + Stuff.item_name;

				buy_screen_price.text = "" + (Stuff.item_lux / 7 - 1188);
				button_buy_yes.SetActiveRecursively(true);
				button_buy_no.SetActiveRecursively(true);
				button_addmoney.SetActiveRecursively(false);
				button_okay.SetActiveRecursively(false);
			}
			else
			{
				buy_screen.SetActiveRecursively(true);
				buy_screen_text.text = Language.Get("STORE_NOTENOUGH");
				buy_screen_price.text = "Watch Ads Get 5";
				button_buy_yes.SetActiveRecursively(false);
				button_buy_no.SetActiveRecursively(false);
				button_addmoney.SetActiveRecursively(true);
				// Marks gold as the short currency, matching buy_location_gold rather than the
				// MONEY used by buy_store_item.
				Stuff.curNotEnoughType = "GOLD";

				for (var i = 0; i < button_addmoney.transform.GetComponents<Component>().Length; i++)
					Evledex4Unity.Instance.plusLog("buy_store_item_gold.button_addmoney has Comp: " +
												   button_addmoney.transform.GetComponents<Component>()[i].GetType()
													   .Name);

				button_okay.SetActiveRecursively(true);
			}
		}
	}

	public virtual void OnEnable()
	{
		if (store_object.name == "Panel_store_guns")
		{
			if (!database_store_guns)
				database_store_guns =
					GameObject.Find(
						"UI_Root/Camera/Anchor/Window_Root/Panel_store_guns/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
						.GetComponent<DUU_store_database_guns>();
		}
		else if (store_object.name == "Panel_store_armor")
		{
			if (!database_store_armor)
				database_store_armor =
					GameObject.Find(
						"UI_Root/Camera/Anchor/Window_Root/Panel_store_armor/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
						.GetComponent<DUU_store_database_armor>();
		}
		else if (store_object.name == "Panel_store_equipment")
		{
			if (!database_store_equipment)
				database_store_equipment =
					GameObject.Find(
						"UI_Root/Camera/Anchor/Window_Root/Panel_store_equipment/UIPanel_store_window/Centered Item Highlight/slider_ray_shoot")
						.GetComponent<DUU_store_database_equipment>();
		}
	}

	public virtual void Start()
	{
		// Resolves the gold confirmation label from the same path buy_location_gold uses, again
		// only when the inspector left it empty.
		if (!buy_screen_text)
			buy_screen_text =
				GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation_gold/Label_text")
					.GetComponent<UILabel>();
	}

	public GameObject buy_screen;

	public UILabel buy_screen_text;

	public UILabel buy_screen_price;

	public DUU_store_database_guns database_store_guns;

	public DUU_store_database_armor database_store_armor;

	public DUU_store_database_equipment database_store_equipment;

	public GameObject button_addmoney;

	public GameObject button_buy_yes;

	public GameObject button_buy_no;

	public GameObject button_okay;

	public bool tech_item;

	private GameObject parent_object;

	public GameObject store_object;
}

[Serializable]
public class buy_yes : MonoBehaviour
{
}

[Serializable]
public class buy_yes_gun : MonoBehaviour
{
	public virtual void Start()
	{
		// Only the label is resolved here, from the non-gold confirmation panel, the same path
		// buy_store_item uses.
		if (!buy_screen_text)
			buy_screen_text =
				GameObject.Find("UI_Root/Camera/Anchor/Window_Root/Panel_buy_confirmation/Label_text")
					.GetComponent<UILabel>();
	}

	public GameObject buy_screen;

	public UILabel buy_screen_text;

	public UILabel buy_screen_price;

	private int count;

	public int memory;

	public int upgrade_level;
}
