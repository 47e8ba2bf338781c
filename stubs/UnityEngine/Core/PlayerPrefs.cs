// Stand-in for UnityEngine.PlayerPrefs: key/value settings kept in a file (PlayerPrefs.txt) under Application.persistentDataPath.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, string> s_values;
        static string s_loadedFrom;

        // EngineHost.Reset forgets what was read; the file stays, as it stays on a device between runs.
        static PlayerPrefs() { EngineHost.onReset += () => s_values = null; }

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        // One line a key: key TAB value, both escaped so that tabs and newlines survive.
        static Dictionary<string, string> Values
        {
            get
            {
                string path = FilePath;
                if (s_values != null && s_loadedFrom == path) return s_values;
                s_values = new Dictionary<string, string>();
                s_loadedFrom = path;
                if (File.Exists(path))
                    foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) s_values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                    }
                return s_values;
            }
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        public static void Save()
        {
            var sb = new StringBuilder();
            foreach (var pair in Values) sb.Append(Escape(pair.Key)).Append('\t').Append(Escape(pair.Value)).Append('\n');
            File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>
        /// Every set writes the whole file at once, while Unity keeps changes in memory until Save
        /// or until the application quits.
        /// </summary>
        static void Put(string key, string value) { Values[key] = value; Save(); }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteKey(string key) { if (Values.Remove(key)) Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }

        public static void SetString(string key, string value) { Put(key, value ?? ""); }
        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return Values.TryGetValue(key, out string v) ? v : defaultValue; }

        public static void SetInt(string key, int value) { Put(key, value.ToString(CultureInfo.InvariantCulture)); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;
        }

        public static void SetFloat(string key, float value) { Put(key, value.ToString("R", CultureInfo.InvariantCulture)); }
        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue)
        {
            return Values.TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : defaultValue;
        }
    }
}
