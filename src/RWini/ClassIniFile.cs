/*
 * Reads and writes INI keys by reloading the whole file as lines on every call and searching them
 * with FindKey. A write then rewrites the whole file. Reads return the default when the file,
 * section or key is absent. A write replaces an existing key line, inserts after the section's
 * last non-blank line, or appends a new section at the end. The file is always read and written as
 * GB18030.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace RWini
{
    /// <summary>
    /// INI 文件读写（规则同 Win32 的 GetPrivateProfileString/WritePrivateProfileString：
    /// 节名、键名不分大小写，值去首尾空格，键不存在时返回默认值，写入时自动建文件和节）
    /// </summary>
    public class ClassIniFile
    {
        private static readonly Encoding IniEncoding = Encoding.GetEncoding("GB18030");
        private string FileName;

        public ClassIniFile(string fileName)
        {
            // Turns Windows separators into the platform's own, so paths built with "\\" also
            // resolve on Unix-like systems.
            FileName = fileName.Replace('\\', Path.DirectorySeparatorChar);
        }

        public string GetString(string section, string key, string def)
        {
            List<string> lines = ReadLines();
            int end;
            int i = FindKey(lines, section, key, out end);
            if (i < 0) return def;
            // The value is everything after the first '=', so "a=b=c" yields "b=c".
            return lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public int GetInt(string section, string key, int def)
        {
            int value;
            // A missing key yields "", which fails to parse, so absent and non-numeric values both
            // return def.
            return int.TryParse(GetString(section, key, ""), out value) ? value : def;
        }

        public void WriteString(string section, string key, string value)
        {
            List<string> lines = ReadLines();
            // Line breaks are stripped so a value cannot spill onto extra lines of the file.
            string line = key + "=" + value.Replace("\r", "").Replace("\n", "");
            int end;
            int i = FindKey(lines, section, key, out end);
            if (i >= 0)
                lines[i] = line;
            else if (end >= 0)
                lines.Insert(end, line);
            else
            {
                lines.Add("[" + section + "]");
                lines.Add(line);
            }
            File.WriteAllLines(FileName, lines.ToArray(), IniEncoding);
        }

        public void WriteInt(string section, string key, int value)
        {
            WriteString(section, key, value.ToString());
        }

        private List<string> ReadLines()
        {
            if (!File.Exists(FileName)) return new List<string>();
            return new List<string>(File.ReadAllLines(FileName, IniEncoding));
        }

        /// <summary>
        /// 找键所在行；end 为该节最后一个非空行之后的位置（节不存在时为 -1）
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int end)
        {
            end = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string s = lines[i].Trim();
                if (s.StartsWith("["))
                {
                    // Reaching the next header after the wanted section ends the search, so keys
                    // under a later section with the same name are never seen.
                    if (inSection) return -1;
                    inSection = s.TrimEnd(']').Substring(1).Trim().Equals(section, StringComparison.OrdinalIgnoreCase);
                    // end starts just below the header, so a key added to an empty section lands
                    // right after it.
                    if (inSection) end = i + 1;
                    continue;
                }
                if (!inSection) continue;
                // Blank lines do not move end. For "[S]", "A=1", "", "[T]", end finishes at 2, so
                // a new key is inserted after "A=1" and ahead of the blank line.
                if (s != "") end = i + 1;
                int eq = s.IndexOf('=');
                if (eq > 0 && s.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase)) return i;
            }
            return -1;
        }
    }
}
