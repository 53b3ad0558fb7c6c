// Stand-in for the SharpConfig library: INI configuration with sections and settings.
// Lines "[Section]", "Key=Value"; ';' or '#' at line start is a comment. A loaded file always holds
// a default section named "$SECTION" first (counted in SectionCount), which takes the settings before
// the first section. Indexers create what they do not find.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SharpConfig
{
    public class Configuration : IEnumerable<Section>
    {
        private readonly List<Section> sections = new List<Section>();

        public int SectionCount { get { return sections.Count; } }

        public Section this[string name]
        {
            get
            {
                Section s = sections.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (s == null)
                {
                    s = new Section(name);
                    sections.Add(s);
                }
                return s;
            }
        }

        public Section this[int index] { get { return sections[index]; } }

        public bool Contains(string sectionName)
        {
            return sections.Any(x => string.Equals(x.Name, sectionName, StringComparison.OrdinalIgnoreCase));
        }

        public void Add(Section section) { sections.Add(section); }

        public void Remove(string sectionName)
        {
            sections.RemoveAll(x => string.Equals(x.Name, sectionName, StringComparison.OrdinalIgnoreCase));
        }

        public static Configuration LoadFromFile(string filename)
        {
            return LoadFromString(File.ReadAllText(filename));
        }

        public static Configuration LoadFromFile(string filename, Encoding encoding)
        {
            return LoadFromString(File.ReadAllText(filename, encoding));
        }

        public static Configuration LoadFromString(string source)
        {
            Configuration cfg = new Configuration();
            Section cur = cfg[Section.DefaultSectionName];
            int lineNo = 0;
            foreach (string raw in source.Split('\n'))
            {
                lineNo++;
                string line = raw.Trim();
                // Comment lines are dropped, so SaveToFile writes none of them back, unlike
                // SharpConfig, which keeps comments with their sections and settings.
                if (line.Length == 0 || line[0] == ';' || line[0] == '#') continue;
                if (line[0] == '[')
                {
                    int end = line.IndexOf(']');
                    // This stub throws a plain Exception, where SharpConfig throws its
                    // ParserException.
                    if (end < 0) throw new Exception("Line " + lineNo + ": section is not closed");
                    cur = cfg[line.Substring(1, end - 1).Trim()];
                    continue;
                }
                int eq = line.IndexOf('=');
                // A plain Exception again, where SharpConfig throws ParserException.
                if (eq < 0) throw new Exception("Line " + lineNo + ": setting without '='");
                // Everything after the first '=' becomes the value, including a trailing ';' or
                // '#' comment, which SharpConfig would strip as an inline comment.
                cur[line.Substring(0, eq).Trim()].Value = line.Substring(eq + 1).Trim();
            }
            return cfg;
        }

        public void Save(string filename) { SaveToFile(filename); }

        public void SaveToFile(string filename)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Section s in sections)
            {
                if (s.Name == Section.DefaultSectionName && s.SettingCount == 0) continue;
                if (s.Name != Section.DefaultSectionName) sb.Append('[').Append(s.Name).Append("]\r\n");
                foreach (Setting st in s) sb.Append(st.Name).Append('=').Append(st.Value).Append("\r\n");
                sb.Append("\r\n");
            }
            File.WriteAllText(filename, sb.ToString(), new UTF8Encoding(false));
        }

        public IEnumerator<Section> GetEnumerator() { return sections.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Section : IEnumerable<Setting>
    {
        public const string DefaultSectionName = "$SECTION";
        private readonly List<Setting> settings = new List<Setting>();

        public Section(string name) { Name = name; }
        public string Name { get; set; }
        public int SettingCount { get { return settings.Count; } }

        public Setting this[string name]
        {
            get
            {
                Setting s = settings.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (s == null)
                {
                    s = new Setting(name);
                    settings.Add(s);
                }
                return s;
            }
        }

        public Setting this[int index] { get { return settings[index]; } }

        public bool Contains(string settingName)
        {
            return settings.Any(x => string.Equals(x.Name, settingName, StringComparison.OrdinalIgnoreCase));
        }

        public void Add(Setting setting) { settings.Add(setting); }

        public IEnumerator<Setting> GetEnumerator() { return settings.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Setting
    {
        public Setting(string name) : this(name, "") { }
        public Setting(string name, object value) { Name = name; Value = Convert.ToString(value, CultureInfo.InvariantCulture); }

        public string Name { get; set; }
        public string Value { get; set; }
        public string StringValue { get { return Value; } set { Value = value; } }
        public int IntValue { get { return GetValue<int>(); } set { Value = value.ToString(CultureInfo.InvariantCulture); } }
        public bool BoolValue { get { return GetValue<bool>(); } set { Value = value.ToString(); } }
        public bool IsEmpty { get { return string.IsNullOrEmpty(Value); } }

        /// <summary>Converts Value (invariant culture); bool also takes 1/0, yes/no, on/off.</summary>
        public T GetValue<T>()
        {
            string v = (Value ?? "").Trim();
            Type t = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (t == typeof(string)) return (T)(object)v;
            if (t == typeof(bool))
            {
                string l = v.ToLowerInvariant();
                if (l == "1" || l == "yes" || l == "on" || l == "true") return (T)(object)true;
                if (l == "0" || l == "no" || l == "off" || l == "false") return (T)(object)false;
                throw new FormatException("'" + v + "' is not a bool (setting " + Name + ")");
            }
            if (t.IsEnum) return (T)Enum.Parse(t, v, true);
            return (T)Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
        }

        public void SetValue<T>(T value) { Value = Convert.ToString(value, CultureInfo.InvariantCulture); }

        public override string ToString() { return Name + "=" + Value; }
    }
}
