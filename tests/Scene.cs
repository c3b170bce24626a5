using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh game: an empty scene, a new game's state, a fresh bridge to the phone
/// and its own PlayerPrefs file. The helpers build the objects a scene would hold, at the paths the
/// scripts look up.
/// </summary>
public abstract class Scene : IDisposable
{
    protected readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".json");

    protected Scene()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
        NewProcess();
        UnityEngine.Random.InitState(7);
        com.sdkcallsep.UnityCallOnline.Asked.Clear();
        com.sdkcallsep.UnityCallOnline.iconShown = null;
    }

    public void Dispose() => File.Delete(prefsFile);

    /// <summary>Forgets all static state, as a new process would: the game's state, the bridge, the prefs in memory.</summary>
    protected static void NewProcess()
    {
        foreach (var field in typeof(Stuff).GetFields(BindingFlags.Public | BindingFlags.Static))
            field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        typeof(Stuff).GetMethod("NewGame", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        foreach (var type in new[] { typeof(Evledex4Unity), typeof(AdVedioCallBack), typeof(AdPayCallback) })
            type.GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        Engine.Reset();
    }

    /// <summary>Finds or creates the object at the path (active), creating its parents as needed.</summary>
    protected static GameObject Make(string path)
    {
        Transform t = null;
        foreach (var part in path.Split('/'))
        {
            var next = t == null ? GameObject.Find(part)?.transform : t.Find(part);
            if (next == null || next.parent != t) { next = new GameObject(part).transform; next.parent = t; }
            t = next;
        }
        return t.gameObject;
    }

    protected static T Make<T>(string path) where T : Component => Make(path).GetComponent<T>() ?? Make(path).AddComponent<T>();

    /// <summary>Adds a script to an inactive object, sets its fields, then activates it, as a scene load does.</summary>
    protected static T Load<T>(string path, Action<T> fields = null) where T : Component
    {
        var go = Make(path);
        go.SetActive(false);
        var script = go.AddComponent<T>();
        fields?.Invoke(script);
        go.SetActive(true);
        return script;
    }

    protected static void Frames(int count, float seconds = 0.1f, params Vector2[] touches)
    {
        for (var i = 0; i < count; i++) Engine.Frame(seconds, touches);
    }

    protected static void Click(Component c) => c.SendMessage("OnClick");
    protected static string Text(string path) => Make<UILabel>(path).text;

    protected static int Money => Stuff.mg_player_array[10];
    protected static int Gold => Stuff.mg_player_array[11];

    /// <summary>Sets money and gold in both of their encoded slots.</summary>
    protected static void SetMoney(int money, int gold)
    {
        Stuff.mg_player_array[10] = money;
        Stuff.mg_bin_array[4] = (money + 1283) * 9;
        Stuff.mg_bin_array[5] = money * 7 + 15987;
        Stuff.mg_player_array[11] = gold;
        Stuff.mg_bin_array[7] = (gold + 1457) * 6;
        Stuff.mg_bin_array[10] = gold * 13 + 2763;
    }

    protected static void AssertMoneyConsistent()
    {
        Assert.Equal(Money, Stuff.mg_bin_array[4] / 9 - 1283);
        Assert.Equal(Money, (Stuff.mg_bin_array[5] - 15987) / 7);
        Assert.Equal(Gold, Stuff.mg_bin_array[7] / 6 - 1457);
        Assert.Equal(Gold, (Stuff.mg_bin_array[10] - 2763) / 13);
    }
}
