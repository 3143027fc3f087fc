// Stand-in for UnityEngine (Unity engine), headless: PlayerPrefs kept in a JSON file (EngineHost.DataDirectory/PlayerPrefs.json).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        private static Dictionary<string, string> s_pValues;

        private static string FilePath
        {
            get { return Path.Combine(EngineHost.DataDirectory, "PlayerPrefs.json"); }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (s_pValues == null)
                {
                    s_pValues = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        s_pValues = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, string>();
                    }
                }
                return s_pValues;
            }
        }

        /// <summary>Forgets what was read, so the next access reads the file again (after the host changes DataDirectory).</summary>
        internal static void Reload()
        {
            s_pValues = null;
        }

        public static string GetString(string key)
        {
            return GetString(key, string.Empty);
        }

        public static string GetString(string key, string defaultValue)
        {
            string s;
            return Values.TryGetValue(key, out s) ? s : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value ?? string.Empty;
            // Every change is written to the file at once in this stub, unlike Unity, which keeps
            // changes in memory until Save is called or the application quits.
            Save();
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
            Save();
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }));
        }
    }
}
