// Stand-in for Unity's PlayerPrefs: the values live in a JSON file whose path comes from the
// PLAYERPREFS_FILE setting (environment variable), by default PlayerPrefs.json in the current folder.
// The file is read at first use and written by Save.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        sealed class Store { public Dictionary<string, int> ints { get; set; } = new(); public Dictionary<string, string> strings { get; set; } = new(); }
        static Store store;

        static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") is { Length: > 0 } p ? p : "PlayerPrefs.json";
        static Store Values => store ??= File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store();

        public static int GetInt(string key, int defaultValue = 0) => Values.ints.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetInt(string key, int value) => Values.ints[key] = value;
        public static string GetString(string key, string defaultValue = "") => Values.strings.TryGetValue(key, out var v) ? v : defaultValue;
        public static void SetString(string key, string value) => Values.strings[key] = value;
        public static bool HasKey(string key) => Values.ints.ContainsKey(key) || Values.strings.ContainsKey(key);
        public static void DeleteAll() { store = new Store(); }
        public static void Save() => File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));

        /// <summary>Forgets the values held in memory, so the next use reads the file again (a new process).</summary>
        internal static void Unload() => store = null;
    }
}
