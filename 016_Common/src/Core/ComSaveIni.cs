/*
 * Stages ini writes in memory by file path, section and key, then merges them into the file in one
 * pass. SaveIni loads the file through IniDocument, removes stale list-element sections and
 * overlays the staged keys. It then writes the file, drops that path's staged entries and has
 * IniAttribute discard its cached copy. Both methods hold the lock that IniAttribute also uses for
 * its caches.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 先把要写的ini内容收集在内存里(WriteIniToDic), 再一次写入文件(SaveIni)
    /// 保存前调用方先清空 dicPathAndContent
    /// </summary>
    public static class ComSaveIni
    {
        /// <summary>
        /// 文件路径 -> 节 -> 键 -> 值 (按写入顺序)
        /// </summary>
        public static Dictionary<string, Dictionary<string, Dictionary<string, string>>> dicPathAndContent =
            new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();

        /// <summary>
        /// Shared with IniAttribute so staging, saving and cache reads for a file never interleave.
        /// </summary>
        internal static readonly object _lock = new object();

        /// <summary>
        /// 记下一个键, 同一节同一键后写的为准
        /// </summary>
        public static void WriteIniToDic(string path, string section, string key, string value)
        {
            lock (_lock)
            {
                Dictionary<string, Dictionary<string, string>> sections;
                if (!dicPathAndContent.TryGetValue(path, out sections))
                {
                    sections = new Dictionary<string, Dictionary<string, string>>();
                    dicPathAndContent[path] = sections;
                }
                Dictionary<string, string> keys;
                if (!sections.TryGetValue(section, out keys))
                {
                    keys = new Dictionary<string, string>();
                    sections[section] = keys;
                }
                // A null value is staged as an empty string, so the key is written as "key="
                // rather than deleted, since IniDocument.SetValue deletes on null.
                keys[key] = value ?? string.Empty;
            }
        }

        /// <summary>
        /// 把收集的内容写入文件: 文件里已有的其他节和键保留
        /// groups: 列表属性名; 文件里旧的 "名称_xx" 元素节若这次没有写, 则删除(列表变短时不留旧元素)
        /// </summary>
        public static void SaveIni(string path, List<string> groups = null)
        {
            lock (_lock)
            {
                Dictionary<string, Dictionary<string, string>> sections;
                if (!dicPathAndContent.TryGetValue(path, out sections))
                {
                    sections = new Dictionary<string, Dictionary<string, string>>();
                }

                IniDocument doc = IniDocument.Load(path);
                if (groups != null)
                {
                    foreach (string group in groups)
                    {
                        // The section names are copied first because removing entries from a
                        // dictionary while enumerating it throws.
                        foreach (string name in new List<string>(doc.Sections.Keys))
                        {
                            // Example: with group "Channel", file sections Channel_0 to Channel_3
                            // and only Channel_0 and Channel_1 staged, Channel_2 and Channel_3 are
                            // removed.
                            if (name.StartsWith(group + "_", System.StringComparison.OrdinalIgnoreCase) && !sections.ContainsKey(name))
                            {
                                doc.Sections.Remove(name);
                            }
                        }
                    }
                }
                foreach (KeyValuePair<string, Dictionary<string, string>> section in sections)
                {
                    doc.GetSection(section.Key, true);
                    foreach (KeyValuePair<string, string> kv in section.Value)
                    {
                        doc.SetValue(section.Key, kv.Key, kv.Value);
                    }
                }
                doc.Save(path);
                // After this a second SaveIni for the same path with no new writes only rewrites
                // the file as loaded.
                dicPathAndContent.Remove(path);
                IniAttribute.Forget(path);
            }
        }
    }
}
