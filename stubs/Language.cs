// Replacement for the localization package: Language.Get returns the text of a key from the project's
// own English sheet (Game/English.txt, one "KEY=text" line per key, "\n" for a line break).
using System.Collections.Generic;
using System.IO;

public static class Language
{
    static Dictionary<string, string> sheet;

    public static string Get(string key)
    {
        if (sheet == null)
        {
            sheet = new Dictionary<string, string>();
            using var reader = new StreamReader(typeof(Language).Assembly.GetManifestResourceStream("English.txt"));
            for (var line = reader.ReadLine(); line != null; line = reader.ReadLine())
            {
                var at = line.IndexOf('=');
                if (at > 0) sheet[line.Substring(0, at)] = line.Substring(at + 1).Replace("\\n", "\n");
            }
        }
        return sheet.TryGetValue(key, out var text) ? text : key;
    }
}
