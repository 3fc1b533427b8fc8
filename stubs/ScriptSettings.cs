// Stand-in for the game's script host (GTA.ScriptSettings): it really reads and writes INI files,
// since every purchase is kept through it. Sections and keys match whatever their case; numbers are
// written and read in the invariant culture.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace GTA
{
    public sealed class ScriptSettings
    {
        readonly string path;
        readonly Dictionary<string, Dictionary<string, string>> sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        ScriptSettings(string path)
        {
            this.path = path;
        }

        /// <summary>A missing file gives empty settings, which Save creates.</summary>
        public static ScriptSettings Load(string path)
        {
            var settings = new ScriptSettings(path);
            if (!File.Exists(path)) return settings;
            string section = "";
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                int equals = line.IndexOf('=');
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = line.Substring(1, line.Length - 2).Trim();
                }
                else if (equals > 0 && !line.StartsWith(";"))
                {
                    settings.Set(section, line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim());
                }
            }
            return settings;
        }

        public T GetValue<T>(string section, string key, T defaultValue)
        {
            Dictionary<string, string> keys;
            string value;
            if (!sections.TryGetValue(section, out keys) || !keys.TryGetValue(key, out value)) return defaultValue;
            try
            {
                if (typeof(T).IsEnum) return (T)Enum.Parse(typeof(T), value, true);
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException)
            {
                return defaultValue;
            }
        }

        public void SetValue<T>(string section, string key, T value)
        {
            Set(section, key, Convert.ToString(value, CultureInfo.InvariantCulture));
        }

        public void Save()
        {
            var text = new StringBuilder();
            foreach (var section in sections)
            {
                text.Append('[').Append(section.Key).Append(']').AppendLine();
                foreach (var key in section.Value) text.Append(key.Key).Append(" = ").Append(key.Value).AppendLine();
                text.AppendLine();
            }
            File.WriteAllText(path, text.ToString());
        }

        void Set(string section, string key, string value)
        {
            Dictionary<string, string> keys;
            if (!sections.TryGetValue(section, out keys))
            {
                sections[section] = keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            }
            keys[key] = value;
        }
    }
}
