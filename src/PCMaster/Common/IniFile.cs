/*
 * Both methods scan the file line by line, trimming each line and tracking the most recent
 * [section] header. ReadValue returns the first matching key in the wanted section. WriteValue
 * either replaces that line in place, inserts a new entry after the section's last non-blank line,
 * or appends a new section at the end; it always rewrites the whole file. Both methods share one
 * lock and resolve the path the same way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PCMaster.Common
{
    // Reads and writes "key=value" entries of [section]s in an INI file, in managed code
    // (GetPrivateProfileString does not exist under Mono). Names compare case-insensitively;
    // a missing file, section or key reads as "".
    public static partial class IniFile
    {
        /// <summary>
        /// Serialises the read-modify-write in WriteValue against other calls within this process
        /// only.
        /// </summary>
        private static readonly object sync = new object();

        private static string FullPath(string file)
        {
            // Backslash paths are mapped to the platform separator; relative paths resolve against
            // the current directory.
            return Path.GetFullPath(file.Replace('\\', Path.DirectorySeparatorChar));
        }

        public static string ReadValue(string file, string section, string key)
        {
            lock (sync)
            {
                string path = FullPath(file);
                if (!File.Exists(path))
                    return "";
                string current = null;
                foreach (string raw in File.ReadAllLines(path, Encoding.Default))
                {
                    string line = raw.Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                        current = line.Substring(1, line.Length - 2).Trim();
                    else if (current != null && string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                    {
                        int eq = line.IndexOf('=');
                        // eq > 0 skips lines that begin with '='; the value is trimmed, so "Key =
                        // 5 " reads as "5".
                        if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                            return line.Substring(eq + 1).Trim();
                    }
                }
                return "";
            }
        }

        public static void WriteValue(string file, string section, string key, string value)
        {
            lock (sync)
            {
                string path = FullPath(file);
                List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.Default)) : new List<string>();
                string current = null;
                // Index where a new key is inserted; -1 means the section was not found.
                int sectionEnd = -1;
                for (int i = 0; i < lines.Count; i++)
                {
                    string line = lines[i].Trim();
                    if (line.StartsWith("[") && line.EndsWith("]"))
                    {
                        current = line.Substring(1, line.Length - 2).Trim();
                        // If the section header appears more than once, a new key goes into the
                        // last copy.
                        if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                            sectionEnd = i + 1;
                        continue;
                    }
                    if (current == null || !string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                        continue;
                    int eq = line.IndexOf('=');
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    {
                        // The replaced line uses the key's casing as passed in and drops any
                        // spacing around '='.
                        lines[i] = key + "=" + value;
                        File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
                        return;
                    }
                    // Blank lines do not advance sectionEnd, so a new key lands directly after the
                    // last entry and before any blank separator lines.
                    if (line.Length > 0)
                        sectionEnd = i + 1;
                }
                if (sectionEnd < 0)
                {
                    // A missing section is appended at the end of the file, and the key is placed
                    // right after it.
                    lines.Add("[" + section + "]");
                    sectionEnd = lines.Count;
                }
                // Example: for "[A]", "x=1", "", "[B]", writing A/y=2 gives sectionEnd 2, which
                // produces "[A]", "x=1", "y=2", "", "[B]".
                lines.Insert(sectionEnd, key + "=" + value);
                File.WriteAllLines(path, lines.ToArray(), Encoding.Default);
            }
        }
    }
}
