/*
 * The game's texts in the language that Saver.GetLang() names, read from the key=value file of that
 * language in Resources (EN, PL).
 */
using System.Collections.Generic;
using UnityEngine;

public class Dict
{
    private static Dictionary<string, string> texts;

    public static string GetFromDictionary(string key)
    {
        if (texts == null)
        {
            RefreshDict();
        }
        return texts[key];
    }

    /// <summary>Reloads the texts, as after a language change.</summary>
    public static void RefreshDict()
    {
        texts = new Dictionary<string, string>();
        TextAsset asset = (TextAsset)Resources.Load(Saver.GetLang());
        foreach (string line in asset.text.Split('\n'))
        {
            int split = line.IndexOf('=');
            if (split > 0)
            {
                texts[line.Substring(0, split)] = line.Substring(split + 1).Trim();
            }
        }
    }
}
