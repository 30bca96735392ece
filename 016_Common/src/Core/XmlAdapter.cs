/*
 * Turns adapter configuration and map signal lists into XML text and back, using XmlSerializer on
 * the runtime type. Serialising omits the XML declaration and returns the writer's string. Loading
 * a map deserialises into a new list of the same type as item.ListSignalItem and then copies its
 * entries into the existing list, so references held to that list stay valid.
 */
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Common
{
    /// <summary>
    /// 外部设备转换器配置和映射的XML文本(存在数据库的 adapter_info / map_info 列)
    /// </summary>
    public static class XmlAdapter
    {
        /// <summary>
        /// 映射的信号列表写成XML
        /// </summary>
        public static string SaveMapInfoXmlStr(AdapterMapItem item)
        {
            return Serialize(item.ListSignalItem);
        }

        /// <summary>
        /// 从XML读入映射的信号列表, 替换item中原有的信号
        /// </summary>
        public static void LoadMapInfoFromXmlStr(string strXml, AdapterMapItem item)
        {
            IList list = item.ListSignalItem;
            // Deserialising before Clear means malformed XML throws and leaves the item's signals
            // untouched.
            IList loaded = (IList)Deserialize(strXml, list.GetType());
            list.Clear();
            foreach (object signal in loaded)
            {
                list.Add(signal);
            }
        }

        public static string GetAdapterInfoXmlStr(AdapterInfo info)
        {
            return Serialize(info);
        }

        public static AdapterInfo GetAdapterInfoFromXmlStr(string strXml)
        {
            return (AdapterInfo)Deserialize(strXml, typeof(AdapterInfo));
        }

        static string Serialize(object obj)
        {
            XmlSerializer serializer = new XmlSerializer(obj.GetType());
            using (StringWriter sw = new StringWriter())
            using (XmlWriter writer = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true, Encoding = Encoding.UTF8 }))
            {
                serializer.Serialize(writer, obj);
                writer.Flush();
                return sw.ToString();
            }
        }

        static object Deserialize(string strXml, System.Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (StringReader sr = new StringReader(strXml))
            {
                // strXml must not be null, because the StringReader constructor throws on null.
                return serializer.Deserialize(sr);
            }
        }
    }
}
