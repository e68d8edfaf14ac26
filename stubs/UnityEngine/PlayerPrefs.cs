// Stand-in for Unity's PlayerPrefs: the values are kept in PlayerPrefs.json in the output folder,
// written on each Set, so settings outlive the run.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        internal static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");

        static Dictionary<string, string> Read()
        {
            return File.Exists(file)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
                : new Dictionary<string, string>();
        }

        static string Get(string key)
        {
            string value;
            Read().TryGetValue(key, out value);
            return value;
        }

        static void Set(string key, string value)
        {
            var values = Read();
            values[key] = value;
            File.WriteAllText(file, JsonSerializer.Serialize(values));
        }

        public static bool HasKey(string key) { return Read().ContainsKey(key); }

        public static string GetString(string key) { return Get(key) ?? ""; }

        /// <summary>
        /// Every value is kept as text here, so GetInt reads a key set by SetString if the text
        /// parses as a number. Unity keeps the type and gives the default instead.
        /// </summary>
        public static int GetInt(string key)
        {
            int value;
            int.TryParse(Get(key), out value);
            return value;
        }

        public static float GetFloat(string key)
        {
            float value;
            float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
            return value;
        }

        public static void SetString(string key, string value) { Set(key, value); }

        public static void SetInt(string key, int value) { Set(key, value.ToString()); }

        public static void SetFloat(string key, float value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
    }
}
