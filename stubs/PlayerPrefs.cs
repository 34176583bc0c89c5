// Stand-in for the engine's PlayerPrefs and Resources. PlayerPrefs keeps int, float and string
// keys; Save (and Application.Quit) writes them to a file beside the program, read back at first
// use. Resources.Load reads a text file from the Resources folder beside the program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, object> prefs;

        static Dictionary<string, object> Prefs
        {
            get
            {
                if (prefs == null)
                {
                    prefs = new Dictionary<string, object>();
                    if (File.Exists(path))
                        foreach (string line in File.ReadAllLines(path))
                        {
                            string[] kindKeyValue = line.Split('\t', 3);
                            prefs[kindKeyValue[1]] = Convert.ChangeType(kindKeyValue[2], Type.GetType(kindKeyValue[0]), CultureInfo.InvariantCulture);
                        }
                }
                return prefs;
            }
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pref in Prefs)
                lines.Add(pref.Value.GetType() + "\t" + pref.Key + "\t" + Convert.ToString(pref.Value, CultureInfo.InvariantCulture));
            File.WriteAllLines(path, lines);
        }

        static T Get<T>(string key, T defaultValue)
        {
            object value;
            return Prefs.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
        }

        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void SetInt(string key, int value) { Prefs[key] = value; }
        public static void SetFloat(string key, float value) { Prefs[key] = value; }
        public static void SetString(string key, string value) { Prefs[key] = value; }
        public static bool HasKey(string key) { return Prefs.ContainsKey(key); }
        public static void DeleteKey(string key) { Prefs.Remove(key); }
        public static void DeleteAll() { Prefs.Clear(); }
    }

    public class TextAsset : Object
    {
        /// <summary>
        /// In this stub text is a writable field, while the engine's TextAsset.text is read-only.
        /// </summary>
        public string text;
    }

    public static class Resources
    {
        /// <summary>A TextAsset of Resources/&lt;path&gt;.txt, or null where there is none.</summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset { name = path, text = File.ReadAllText(file) } : null;
        }
    }
}
