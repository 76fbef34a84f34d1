// Stand-in for Unity's PlayerPrefs (namespace UnityEngine), not Unity itself: the values live in a
// text file, one "key=value" a line, so progress survives a restart. The file is PlayerPrefs.txt in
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

        static Dictionary<string, string> Read() =>
            File.Exists(Path)
                ? File.ReadAllLines(Path).Select(l => l.Split('=', 2)).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
                : new Dictionary<string, string>();

        public static void SetInt(string key, int value)
        {
            Dictionary<string, string> values = Read();
            values[key] = value.ToString();
            File.WriteAllLines(Path, values.Select(p => p.Key + "=" + p.Value));
        }

        public static int GetInt(string key, int defaultValue = 0) =>
            Read().TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;

        public static void Save() { }
    }
}
