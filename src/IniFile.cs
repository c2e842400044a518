using System;
using System.Collections.Generic;
using System.IO;

namespace RfLauncher
{
    /// <summary>
    /// Reads and writes an ini file in managed code, as the Windows private-profile functions do:
    /// sections and keys match without regard to case, a read that finds nothing returns the
    /// default, and a write keeps every other line of the file.
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        public string ReadString(string key, string section, int size)
        {
            return ReadString(key, section, size, "");
        }

        /// <summary>
        /// Returns at most size - 1 characters, as the buffer of GetPrivateProfileString holds
        /// its terminating null too.
        /// </summary>
        public string ReadString(string key, string section, int size, string defaultValue)
        {
            string value = Read(key, section) ?? defaultValue;
            return value.Length < size ? value : value.Substring(0, Math.Max(size - 1, 0));
        }

        public int ReadInt(string key, string section, int defaultValue)
        {
            int value;
            return int.TryParse(Read(key, section), out value) ? value : defaultValue;
        }

        public bool KeyExists(string key, string section)
        {
            return Read(key, section) != null;
        }

        /// <summary>
        /// Replaces the key's line in place, or adds the key after the last line of its section,
        /// and adds the section at the end of the file when it is missing.
        /// </summary>
        public void Write(string key, string value, string section)
        {
            List<string> lines = new List<string>(ReadLines());
            string line = key + "=" + value;
            int start = SectionLine(lines, section);
            int keyLine = KeyLine(lines, start, key);
            if (keyLine >= 0)
            {
                lines[keyLine] = line;
            }
            else if (start < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            else
            {
                int last = start;
                for (int i = start + 1; i < lines.Count && !IsSection(lines[i]); i++)
                {
                    if (lines[i].Trim().Length > 0)
                        last = i;
                }
                lines.Insert(last + 1, line);
            }
            File.WriteAllLines(path, lines);
        }

        private string Read(string key, string section)
        {
            string[] lines = ReadLines();
            int keyLine = KeyLine(lines, SectionLine(lines, section), key);
            return keyLine < 0 ? null : lines[keyLine].Substring(lines[keyLine].IndexOf('=') + 1).Trim();
        }

        private string[] ReadLines()
        {
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        private static bool IsSection(string line)
        {
            return line.TrimStart().StartsWith("[");
        }

        private static int SectionLine(IList<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                int end = line.IndexOf(']');
                if (IsSection(line) && end > 0 && string.Equals(line.Substring(1, end - 1).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static int KeyLine(IList<string> lines, int sectionLine, string key)
        {
            if (sectionLine < 0)
                return -1;
            for (int i = sectionLine + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                int equals = lines[i].IndexOf('=');
                if (equals > 0 && string.Equals(lines[i].Substring(0, equals).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
