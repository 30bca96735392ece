/*
 * Reads and writes single keys of INI-style files through IniDocument, loading the whole file on
 * every call and saving it back on writes. All document access goes through one static lock, so
 * each read or load-modify-save finishes before another call in the same process touches a file.
 * String reads fall back to the default and are cut to size-1 characters. Integer reads take the
 * leading digits of the value, or else of the default. The Documents and Local variants only
 * prepend BTS.ConfigDir() or BTS.ExePath() and then call the full-path methods.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Common
{
    /// <summary>
    /// ini文件读写 (托管实现, 不依赖kernel32)
    /// Read/Write: 给出完整路径
    /// ReadDocuments/WriteDocuments: 文件在配置目录 BTS.ConfigDir() 下
    /// ReadLocal/WriteLocal: 文件在程序目录 BTS.ExePath() 下
    /// </summary>
    public static class IniFile
    {
        /// <summary>
        /// 同一进程内的读写互斥
        /// </summary>
        static readonly object _lock = new object();

        #region 完整路径

        /// <summary>
        /// 读字符串; 文件、节或键不存在时返回默认值, 结果最长 size-1 个字符
        /// </summary>
        public static string Read(string path, string section, string key, string strDefault, int size = 1024)
        {
            string value;
            lock (_lock)
            {
                if (!IniDocument.Load(path).TryGetValue(section, key, out value))
                {
                    value = strDefault ?? string.Empty;
                }
            }
            // A size of zero or less turns the cut off, and ReadInt uses that to get the full
            // text; size 4 with value "abcdef" gives "abc".
            if (size > 0 && value.Length > size - 1)
            {
                value = value.Substring(0, size - 1);
            }
            return value;
        }

        /// <summary>
        /// 读整数; 取值开头的数字, 没有数字时取默认值的数字
        /// </summary>
        public static int ReadInt(string path, string section, string key, string strDefault)
        {
            string value = Read(path, section, key, strDefault, 0);
            int n;
            // The default is parsed only when the stored value has no leading integer: "x1" with
            // default "7" gives 7, "12abc" gives 12, and if neither parses the result is 0.
            if (ParseLeadingInt(value, out n) || ParseLeadingInt(strDefault, out n))
            {
                return n;
            }
            return 0;
        }

        /// <summary>
        /// 写一个键(文件和目录不存在时创建); value为null时删除该键
        /// </summary>
        public static bool Write(string path, string section, string key, string value)
        {
            try
            {
                // Load, SetValue and Save stay in one lock so two writers cannot both load the old
                // file and overwrite each other's change.
                lock (_lock)
                {
                    IniDocument doc = IniDocument.Load(path);
                    doc.SetValue(section, key, value);
                    doc.Save(path);
                }
                return true;
            }
            catch (Exception ex)
            {
                // Load and save failures are logged with file, section and key and reported as
                // false instead of thrown.
                LogFile.LogErr(string.Format("{0} [{1}] {2}: {3}", path, section, key, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 节下所有的键名(按文件中的顺序); 没有该节时为空
        /// </summary>
        public static List<string> ReadAllKeys(string path, string section)
        {
            lock (_lock)
            {
                Dictionary<string, string> keys = IniDocument.Load(path).GetSection(section, false);
                // A new list is returned in both cases, so callers never get null or the
                // document's own dictionary.
                return keys == null ? new List<string>() : new List<string>(keys.Keys);
            }
        }

        #endregion

        #region 配置目录

        public static string ReadDocuments(string file, string section, string key, string strDefault = "", int size = 1024)
        {
            return Read(DocumentsPath(file), section, key, strDefault, size);
        }

        public static int ReadDocumentsInt(string file, string section, string key, string strDefault)
        {
            return ReadInt(DocumentsPath(file), section, key, strDefault);
        }

        public static bool WriteDocuments(string file, string section, string key, string value)
        {
            return Write(DocumentsPath(file), section, key, value);
        }

        static string DocumentsPath(string file)
        {
            // Path.Combine returns file unchanged when it is already an absolute path.
            return Path.Combine(BTS.ConfigDir(), file);
        }

        #endregion

        #region 程序目录

        public static string ReadLocal(string file, string section, string key, string strDefault, int size = 1024)
        {
            return Read(LocalPath(file), section, key, strDefault, size);
        }

        public static int ReadLocalInt(string file, string section, string key, string strDefault)
        {
            return ReadInt(LocalPath(file), section, key, strDefault);
        }

        public static bool WriteLocal(string file, string section, string key, string value)
        {
            return Write(LocalPath(file), section, key, value);
        }

        static string LocalPath(string file)
        {
            return Path.Combine(BTS.ExePath(), file);
        }

        #endregion

        /// <summary>
        /// 取字符串开头的整数(可带符号), 例如 "12abc" 为 12
        /// </summary>
        static bool ParseLeadingInt(string s, out int n)
        {
            n = 0;
            if (s == null)
            {
                return false;
            }
            s = s.Trim();
            // One leading sign is skipped so "-12" and "+12" parse; a lone sign leaves end equal
            // to i and fails.
            int i = (s.Length > 0 && (s[0] == '-' || s[0] == '+')) ? 1 : 0;
            int end = i;
            while (end < s.Length && char.IsDigit(s[end]))
            {
                end++;
            }
            if (end == i)
            {
                return false;
            }
            long v;
            // TryParse fails for digit runs too long for a long and for characters that
            // char.IsDigit accepts but the parser rejects, such as non-ASCII digits.
            if (!long.TryParse(s.Substring(0, end), out v))
            {
                return false;
            }
            // Values outside the int range wrap instead of throwing: "4294967297" (2^32 + 1)
            // becomes 1.
            n = unchecked((int)v);
            return true;
        }
    }
}
