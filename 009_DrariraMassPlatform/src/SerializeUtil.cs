/*
 * Serializes any object to an XML string with an XmlSerializer built for its runtime type; a null
 * argument fails at obj.GetType().
 */
using System.IO;
using System.Xml.Serialization;

namespace Drarira.Mass.Platform
{
    public static class SerializeUtil
    {
        /// <summary>
        /// xml序列化
        /// </summary>
        public static string SerializeXml(object obj)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                return writer.ToString();
            }
        }
    }
}
