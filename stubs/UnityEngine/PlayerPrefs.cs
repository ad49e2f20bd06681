// Stand-in for the Unity engine: PlayerPrefs, the game's save data, a key/value store kept in a file
// (PlayerPrefs.txt in the working folder), read back at start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> s_Values = new Dictionary<string, object>();

        static readonly string FilePath = Path.Combine(Environment.CurrentDirectory, "PlayerPrefs.txt");

        static PlayerPrefs()
        {
            if (!File.Exists(FilePath)) return;
            foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3) continue;
                string key = Unescape(parts[1]), value = Unescape(parts[2]);
                switch (parts[0])
                {
                    case "int": s_Values[key] = int.Parse(value, CultureInfo.InvariantCulture); break;
                    case "float": s_Values[key] = float.Parse(value, CultureInfo.InvariantCulture); break;
                    default: s_Values[key] = value; break;
                }
            }
        }

        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { return s_Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
        public static void SetInt(string key, int value) { s_Values[key] = value; }

        public static float GetFloat(string key) { return GetFloat(key, 0f); }
        public static float GetFloat(string key, float defaultValue) { return s_Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
        public static void SetFloat(string key, float value) { s_Values[key] = value; }

        public static string GetString(string key) { return GetString(key, ""); }
        public static string GetString(string key, string defaultValue) { return s_Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
        public static void SetString(string key, string value) { s_Values[key] = value ?? ""; }

        public static bool HasKey(string key) { return s_Values.ContainsKey(key); }
        public static void DeleteAll() { s_Values.Clear(); }

        /// <summary>Every key and value, sorted by key (the host prints the save data it ends with).</summary>
        public static IEnumerable<KeyValuePair<string, object>> All()
        {
            var keys = new List<string>(s_Values.Keys);
            keys.Sort(StringComparer.Ordinal);
            foreach (string k in keys) yield return new KeyValuePair<string, object>(k, s_Values[k]);
        }

        public static void Save()
        {
            var sb = new StringBuilder();
            foreach (var kv in All())
            {
                // Unity keeps these values in the registry or a plist, depending on the platform;
                // this stub writes one tab-separated line per key (type, escaped key,
                // invariant-culture value), which the static constructor reads back.
                string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
                sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t')
                  .Append(Escape(Convert.ToString(kv.Value, CultureInfo.InvariantCulture))).Append('\n');
            }
            File.WriteAllText(FilePath, sb.ToString(), Encoding.UTF8);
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
    }
}
