// Stand-in for UnityEngine.PlayerPrefs: kept in a plain text file (a line a key), written on each
// change, so progress survives a restart of the program. The host may point it at another file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static string _path;
        static Dictionary<string, string> _values;

        public static string path
        {
            get
            {
                return _path ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "NinjaVsGiant", "PlayerPrefs.txt");
            }
            set
            {
                _path = value;
                _values = null;
            }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (_values == null)
                    _values = File.Exists(path)
                        ? File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 2).ToDictionary(p => p[0], p => p[1])
                        : new Dictionary<string, string>();
                return _values;
            }
        }

        static void Set(string key, string value)
        {
            Values[key] = value;
            // The file is rewritten on every change; Unity keeps changes in memory and writes them
            // on Save or on quit.
            Save();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, Values.Select(p => p.Key + "\t" + p.Value));
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.TryGetValue(key, out var s) && int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        }

        public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }

        public static float GetFloat(string key, float defaultValue)
        {
            return Values.TryGetValue(key, out var s) && float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : defaultValue;
        }
    }
}
