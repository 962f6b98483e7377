// A plain stand-in for Unity's UnityEngine (PlayerPrefs), written for this project; Unity is not rebuilt.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    // Kept in a text file, one key a line: type<TAB>key<TAB>value (type int, float or string; tabs, newlines and
    // backslashes in keys and values written as \t, \n, \r and \\). Read when first needed, written on every Set
    // and Save.
    public static class PlayerPrefs
    {
        class Entry
        {
            public string type;
            public string value;
        }

        static string filePath;
        static Dictionary<string, Entry> entries;

        // Driver: the file; by default playerprefs.txt in Application.dataPath.
        public static string FilePath
        {
            // Unity keeps these values in platform storage, such as the registry on Windows or a
            // plist on macOS, not in a text file under Application.dataPath.
            get { return filePath ?? Path.Combine(Application.dataPath, "playerprefs.txt"); }
            set
            {
                filePath = value;
                entries = null;
            }
        }

        public static int GetInt(string key, int defaultValue)
        {
            Entry e = Find(key, "int");
            return e != null && int.TryParse(e.value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : defaultValue;
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static float GetFloat(string key, float defaultValue)
        {
            Entry e = Find(key, "float");
            return e != null && float.TryParse(e.value, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : defaultValue;
        }

        public static float GetFloat(string key)
        {
            return GetFloat(key, 0f);
        }

        public static string GetString(string key, string defaultValue)
        {
            Entry e = Find(key, "string");
            return e != null ? e.value : defaultValue;
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static void SetInt(string key, int value)
        {
            Set(key, "int", value.ToString(CultureInfo.InvariantCulture));
        }

        public static void SetFloat(string key, float value)
        {
            Set(key, "float", value.ToString("R", CultureInfo.InvariantCulture));
        }

        public static void SetString(string key, string value)
        {
            Set(key, "string", value ?? "");
        }

        public static bool HasKey(string key)
        {
            return Entries().ContainsKey(key);
        }

        public static void Save()
        {
            Write();
        }

        // Forgets what was read, so the file is read again when next needed (Engine.Reset).
        internal static void Unload()
        {
            entries = null;
        }

        // The entry, when it holds a value of that type.
        static Entry Find(string key, string type)
        {
            if (key != null && Entries().TryGetValue(key, out Entry e) && e.type == type) return e;
            return null;
        }

        static void Set(string key, string type, string value)
        {
            Entries()[key] = new Entry { type = type, value = value };
            // Every Set here rewrites the whole file at once, while Unity keeps changes in memory
            // and writes them on Save or when the application quits.
            Write();
        }

        static Dictionary<string, Entry> Entries()
        {
            if (entries != null) return entries;
            entries = new Dictionary<string, Entry>();
            string path = FilePath;
            if (!File.Exists(path)) return entries;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] parts = line.Split('\t');
                if (parts.Length != 3) continue;
                entries[Unescape(parts[1])] = new Entry { type = parts[0], value = Unescape(parts[2]) };
            }
            return entries;
        }

        static void Write()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, Entry> e in Entries())
            {
                sb.Append(e.Value.type).Append('\t').Append(Escape(e.Key)).Append('\t').Append(Escape(e.Value.value)).Append('\n');
            }
            string path = FilePath;
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            File.WriteAllText(path, sb.ToString(), new UTF8Encoding(false));
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    if (n == 't') sb.Append('\t');
                    else if (n == 'n') sb.Append('\n');
                    else if (n == 'r') sb.Append('\r');
                    else sb.Append(n);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
