// The start: plays the engine's part for the war-map screen. It loads the saved progress, builds the
// screen's objects with the game's scripts on them, ticks frames, plays the player's part once (a touch
// on the free-equipment icon, a tap on a locked location, the add-money button), prints what the player
// would see and saves.
using System;
using System.Linq;
using com.sdkcallsep;
using UnityEngine;

// Builds a small copy of the war-map screen's object tree, puts the game's scripts on it and
// drives it frame by frame from the top-level statements. Node makes a fresh chain of objects for
// a path. Child walks an existing path from its active root and builds any missing link. Script
// adds a component whose fields are set before the engine wakes it. Tick feeds frames of 0.1 s to
// Engine.Frame, and Show reads back the labels, sprite and ad-service state that the scripts
// wrote. The root must come from Node before any Child call can find it.
const string Window = "UI_Root/Camera/Anchor/Window_Root/";
const string Dialog = Window + "Panel_buy_confirmation_gold/";

// Each part of the path becomes a new object parented to the one before it, even when a same-named
// object already exists, so "A/B" with no parent gives a new root A with child B and returns B.
GameObject Node(string path, GameObject parent = null)
{
    foreach (var part in path.Split('/'))
    {
        var child = new GameObject(part);
        child.transform.parent = parent ? parent.transform : null;
        parent = child;
    }
    return parent;
}

GameObject Child(string path)
{
    var parts = path.Split('/');
    // The first part is looked up with GameObject.Find, which sees only active objects, so the
    // root must exist and be active. Later parts use Transform.Find, which also sees inactive
    // children, so paths under the hidden dialog still resolve.
    var t = GameObject.Find(parts[0]).transform;
    // A link that is missing is created under the current node, so one call both finds paths and
    // builds them.
    return parts.Skip(1).Aggregate(t, (node, name) => node.Find(name) ?? Node(name, node.gameObject).transform).gameObject;
}

T Script<T>(string path, Action<T> fields = null) where T : Component
{
    var go = Child(path);
    // The component is added while its object is inactive, so Awake, Main and OnEnable wait for
    // SetActive(true) and already see the fields set by the callback. Start follows on the next
    // frame.
    go.SetActive(false);
    var script = go.AddComponent<T>();
    fields?.Invoke(script);
    go.SetActive(true);
    return script;
}

void Tick(int frames, params Vector2[] touches)
{
    // Touches are held only during the first frame and the later frames get none, so one call
    // makes one tap.
    for (var i = 0; i < frames; i++) Engine.Frame(0.1f, i == 0 ? touches : new Vector2[0]);
}

string Label(string path) => Child(path).GetComponent<UILabel>().text;

void Show(string moment)
{
    Console.WriteLine($"-- {moment}");
    Console.WriteLine($"   money {Label("UI_Root/Camera/Anchor/Topbar/Label_money")}   gold {Label("UI_Root/Camera/Anchor/Topbar/Label_gold")}   location picture {Child("UI_Root/Camera/Anchor/Mission/picture").GetComponent<UISprite>().spriteName}");
    Console.WriteLine($"   video icon {UnityCallOnline.iconShown ?? "none"}   free-equipment count {PlayerPrefs.GetInt("Free_Equip_Ads_Count")}");
    if (Child(Dialog).activeSelf)
        Console.WriteLine($"   dialog: {Label(Dialog + "Label_text").Replace("\n", " ")} [{Label(Dialog + "Label_price")}]");
    Console.WriteLine($"   ad service was asked: {string.Join("; ", UnityCallOnline.Asked)}");
    // Clearing the list makes each report show only what was asked since the previous one.
    UnityCallOnline.Asked.Clear();
}

// Progress is loaded before any script is added, so it is in place from the scripts' first calls.
MasterSave.Load();
Stuff.location = "level_city_street_A";

// Node builds the whole chain from UI_Root, which every later Child call needs as its root.
Node("UI_Root/Camera/Anchor/Topbar/Label_money").AddComponent<UILabel>().gameObject.AddComponent<display_error18>();
Child("UI_Root/Camera/Anchor/Topbar/Label_gold").AddComponent<UILabel>().gameObject.AddComponent<display_hex128>();
foreach (var label in new[] { "Label_text", "Label_price" }) Child(Dialog + label).AddComponent<UILabel>();
// These are built only as empty objects, to fill the scripts' button fields.
foreach (var button in new[] { "Button_yes", "Button_no", "Button_okay" }) Child(Dialog + button);
var dialog = Child(Dialog);
Script<show_bank_open>(Dialog + "Button_add_money", b => (b.panel_confirmation_gold, b.panel_confirmation_money) = (dialog, Child(Window + "Panel_buy_confirmation")));
Script<mission_select_texture_load>("UI_Root/Camera/Anchor/Mission", m =>
{
    m.level_sprite = Child("UI_Root/Camera/Anchor/Mission/picture").AddComponent<UISprite>();
    (m.skull1, m.skull2, m.skull3) = (Child("UI_Root/Camera/Anchor/Mission/skull1").AddComponent<UISprite>(), Child("UI_Root/Camera/Anchor/Mission/skull2").AddComponent<UISprite>(), Child("UI_Root/Camera/Anchor/Mission/skull3").AddComponent<UISprite>());
});
var location = Script<buy_location_gold>("UI_Root/Camera/Anchor/Map/location_05_blocker", l =>
{
    (l.buy_screen, l.buy_screen_text, l.buy_screen_price) = (dialog, Child(Dialog + "Label_text").GetComponent<UILabel>(), Child(Dialog + "Label_price").GetComponent<UILabel>());
    (l.button_addmoney, l.button_buy_yes, l.button_buy_no, l.button_okay) = (Child(Dialog + "Button_add_money"), Child(Dialog + "Button_yes"), Child(Dialog + "Button_no"), Child(Dialog + "Button_okay"));
});
// The dialog is hidden after every script has its references, so the screen starts with it closed.
dialog.SetActive(false);

Tick(5);
Show("war map");

// The touch lands 10 pixels inside the icon's corner, which the ad service counts as a hit when
// the icon is at least 10 pixels wide and high.
Tick(2, new Vector2(UnityCallOnline.iconX + 10, UnityCallOnline.iconY + 10));
Show("after a touch on the free-equipment icon");

// OnClick is delivered at once, not through a frame.
location.SendMessage("OnClick");
Show("after a tap on the locked City location");

// The add-money step runs only when the tap left a gold shortage and its button is shown.
if (Stuff.curNotEnoughType == "GOLD" && Child(Dialog + "Button_add_money").activeSelf)
{
    Child(Dialog + "Button_add_money").SendMessage("OnClick");
    Tick(2);
    Show("after the add-money button");
}

MasterSave.Save();
Console.WriteLine("-- progress saved");
