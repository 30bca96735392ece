/*
 * Parses an ini file into case-insensitive dictionaries of sections and keys, and writes them back
 * in UTF-8 without a byte-order mark. Loading skips blank and comment lines, keys before the first
 * section and lines with no key before '='. Saving writes only "[section]" and "key=value" lines,
 * so comments do not survive a round trip. Locking and caching are left to ComSaveIni and
 * IniAttribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Common
{
    /// <summary>
    /// 一个ini文件的内容(节、键、值按文件中的顺序)
    /// 节名和键名不区分大小写, 与Windows的ini读写一致
    /// </summary>
    internal class IniDocument
    {
        /// <summary>
        /// Files are written without a BOM; File.ReadAllLines still honors a BOM when one is
        /// present.
        /// </summary>
        static readonly Encoding FileEncoding = new UTF8Encoding(false);

        /// <summary>
        /// 节名 -> (键 -> 值)
        /// </summary>
        public readonly Dictionary<string, Dictionary<string, string>> Sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// 读取文件; 文件不存在时返回空内容
        /// </summary>
        public static IniDocument Load(string path)
        {
            IniDocument doc = new IniDocument();
            if (!File.Exists(path))
            {
                return doc;
            }

            Dictionary<string, string> current = null;
            foreach (string raw in File.ReadAllLines(path, FileEncoding))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                {
                    continue;
                }
                if (line[0] == '[')
                {
                    int end = line.IndexOf(']');
                    // A header without ']' takes the rest of the line, so "[Main" gives section
                    // Main. A repeated header reopens the same section.
                    string name = (end > 0 ? line.Substring(1, end - 1) : line.Substring(1)).Trim();
                    current = doc.GetSection(name, true);
                    continue;
                }
                // 节之前的键被忽略
                int eq = line.IndexOf('=');
                // eq <= 0 skips lines with no '=' and lines starting with '=', which would have an
                // empty key.
                if (current == null || eq <= 0)
                {
                    continue;
                }
                string key = line.Substring(0, eq).Trim();
                string value = line.Substring(eq + 1).Trim();
                // 两端同为引号时去掉引号
                if (value.Length >= 2 && ((value[0] == '"' && value[value.Length - 1] == '"') || (value[0] == '\'' && value[value.Length - 1] == '\'')))
                {
                    value = value.Substring(1, value.Length - 2);
                }
                // The first occurrence of a duplicate key wins, also across repeated section
                // headers.
                if (!current.ContainsKey(key))
                {
                    current[key] = value;
                }
            }
            return doc;
        }

        public Dictionary<string, string> GetSection(string section, bool create)
        {
            Dictionary<string, string> keys;
            if (!Sections.TryGetValue(section, out keys) && create)
            {
                keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                Sections[section] = keys;
            }
            return keys;
        }

        public bool TryGetValue(string section, string key, out string value)
        {
            value = null;
            Dictionary<string, string> keys = GetSection(section, false);
            return keys != null && keys.TryGetValue(key, out value);
        }

        /// <summary>
        /// 写入一个键; value为null时删除该键
        /// </summary>
        public void SetValue(string section, string key, string value)
        {
            if (value == null)
            {
                Dictionary<string, string> keys = GetSection(section, false);
                if (keys != null)
                {
                    keys.Remove(key);
                }
                return;
            }
            // 值里的换行会破坏文件结构, 换成空格
            GetSection(section, true)[key] = value.Replace("\r", " ").Replace("\n", " ");
        }

        public void Save(string path)
        {
            string dir = Path.GetDirectoryName(path);
            // A bare file name has an empty directory part, so nothing is created and the file is
            // written relative to the current directory.
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, Dictionary<string, string>> section in Sections)
            {
                sb.Append('[').Append(section.Key).Append(']').AppendLine();
                foreach (KeyValuePair<string, string> kv in section.Value)
                {
                    sb.Append(kv.Key).Append('=').Append(kv.Value).AppendLine();
                }
            }
            // The whole file is rewritten and values are written without quotes, so a value with
            // leading or trailing spaces comes back trimmed on the next load.
            File.WriteAllText(path, sb.ToString(), FileEncoding);
        }
    }
}
