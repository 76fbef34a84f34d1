// Stand-in for Unity's PlayerPrefs (namespace UnityEngine), not Unity itself: Save writes the values
// to a text file, one "key=value" a line, so progress survives a restart. The file is PlayerPrefs.txt in
// the working folder unless the PLAYERPREFS_FILE setting names another.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        public static string Path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";

        static Dictionary<string, string> values;
        static string loadedPath;

        static Dictionary<string, string> Values()
        {
            if (loadedPath != Path)
            {
                loadedPath = Path;
                values = File.Exists(Path)
                    ? File.ReadAllLines(Path).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
                    : new Dictionary<string, string>();
            }
            return values;
        }

        public static void SetInt(string key, int value) => Values()[key] = value.ToString();

        public static int GetInt(string key, int defaultValue = 0) =>
            Values().TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;

        /// <summary>Writes the values to the file, as Unity does at Save.</summary>
        public static void Save() => File.WriteAllLines(Path, Values().Select(p => p.Key + "=" + p.Value));
    }
}
