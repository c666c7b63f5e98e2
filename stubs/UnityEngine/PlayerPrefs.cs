// Stand-in for Unity's PlayerPrefs: ints and floats kept in PlayerPrefs.txt in the working folder,
// read at first use and written on each Set, so progress outlasts a run as on a device.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, object> values;

        static Dictionary<string, object> Values()
        {
            if (values == null)
            {
                values = new Dictionary<string, object>();
                if (File.Exists(file))
                {
                    foreach (string line in File.ReadAllLines(file))
                    {
                        string[] part = line.Split('\t');
                        if (part[1] == "int")
                        {
                            values[part[0]] = int.Parse(part[2], CultureInfo.InvariantCulture);
                        }
                        else
                        {
                            values[part[0]] = float.Parse(part[2], CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Private here, unlike Unity, where PlayerPrefs.Save is public and flushes pending changes
        /// to disk.
        /// </summary>
        static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> entry in Values())
            {
                lines.Add(entry.Key + (entry.Value is int ? "\tint\t" : "\tfloat\t") + string.Format(CultureInfo.InvariantCulture, "{0}", entry.Value));
            }
            File.WriteAllLines(file, lines);
        }

        /// <summary>
        /// Every key with its value, for the host's list; not a Unity API.
        /// </summary>
        public static Dictionary<string, object> Entries()
        {
            return new Dictionary<string, object>(Values());
        }

        public static int GetInt(string key)
        {
            object value;
            return Values().TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static float GetFloat(string key)
        {
            object value;
            return Values().TryGetValue(key, out value) && value is float ? (float)value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            Save();
        }

        public static void SetFloat(string key, float value)
        {
            Values()[key] = value;
            Save();
        }

        public static void DeleteAll()
        {
            Values().Clear();
            // Clearing also rewrites the file at once, leaving it empty, whereas Unity by default
            // writes preferences to disk on quit or when Save is called.
            Save();
        }
    }
}
