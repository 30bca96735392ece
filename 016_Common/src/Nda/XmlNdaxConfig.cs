/*
 * Reads only the IsReseted flag from a configuration XML file. The flag is true when the root's
 * IsReseted child, trimmed, equals "true" in any letter case.
 */
using System;
using System.Xml;

namespace Common.Nda
{
    /// <summary>
    /// 数据文件目录下的 NdaxConfig.xml: 根元素下 &lt;IsReseted&gt; 为 true 时表示配置已被重置(按没有配置处理)
    /// </summary>
    public class XmlNdaxConfig
    {
        public bool IsReseted { get; private set; }

        /// <summary>读配置文件; 文件不存在或不是XML时返回false</summary>
        public bool LoadFile(string path)
        {
            // Cleared first, so a missing, unreadable or malformed file leaves IsReseted false.
            IsReseted = false;
            try
            {
                if (!System.IO.File.Exists(path))
                {
                    return false;
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                XmlNode node = doc.DocumentElement?.SelectSingleNode("IsReseted");
                IsReseted = node != null && string.Equals(node.InnerText.Trim(), "true", StringComparison.OrdinalIgnoreCase);
                return doc.DocumentElement != null;
            }
            catch (Exception ex) when (ex is XmlException || ex is System.IO.IOException || ex is UnauthorizedAccessException)
            {
                // XML, IO and access errors return false, and any other exception reaches the
                // caller.
                return false;
            }
        }
    }
}
