/*
 * Reads and writes single keys in an INI-style text file. Each call loads all lines, then uses
 * FindKey to locate the key inside its [section]. A write then rewrites the whole file as UTF-8.
 * Because every call rereads the file, edits made by others are seen, and a lock shared by all
 * instances makes calls in this process run one at a time.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GarbeLia
{
    /// <summary>
    /// INI文件读写
    /// </summary>
    public class IniReadorWrite
    {
        private readonly string path;
        /// <summary>
        /// Static, so instances bound to different files still wait on each other.
        /// </summary>
        private static readonly object lockObj = new object();

        public IniReadorWrite(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取值，没有时返回默认值
        /// </summary>
        public string ReadValue(string section, string key, string defaultValue)
        {
            lock (lockObj)
            {
                List<string> lines = ReadLines();
                int index = FindKey(lines, section, key, out _);
                // The value is everything after the first '=', trimmed; " Port = 6000 " yields
                // "6000".
                return index < 0 ? defaultValue : lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
            }
        }

        /// <summary>
        /// 写入值，其他节和键保持不变
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            lock (lockObj)
            {
                List<string> lines = ReadLines();
                int index = FindKey(lines, section, key, out int sectionEnd);
                if (index >= 0)
                {
                    lines[index] = key + "=" + value;
                }
                else if (sectionEnd >= 0)
                {
                    // sectionEnd points just past the section's last non-blank line, so a new key
                    // joins the end of its section; with no such section, both header and key are
                    // appended at file end.
                    lines.Insert(sectionEnd, key + "=" + value);
                }
                else
                {
                    lines.Add("[" + section + "]");
                    lines.Add(key + "=" + value);
                }
                File.WriteAllLines(path, lines, Encoding.UTF8);
            }
        }

        private List<string> ReadLines()
        {
            return File.Exists(path) ? new List<string>(File.ReadAllLines(path, Encoding.UTF8)) : new List<string>();
        }

        /// <summary>
        /// 查找键所在行，sectionEnd为该节最后一个键之后的行（没有该节时为-1）
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            // A header sets inSection by exact name after trimming. Another header ends the match,
            // but a section that appears twice is searched in both copies, with sectionEnd
            // following the last one.
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = line.Substring(1, line.Length - 2).Trim() == section;
                    if (inSection) sectionEnd = i + 1;
                    continue;
                }
                if (!inSection || line.Length == 0) continue;
                sectionEnd = i + 1;
                int eq = line.IndexOf('=');
                // eq > 0 skips lines without '=' or starting with it; the first matching key wins,
                // so later duplicates are never read or overwritten.
                if (eq > 0 && line.Substring(0, eq).Trim() == key) return i;
            }
            return -1;
        }
    }
}
