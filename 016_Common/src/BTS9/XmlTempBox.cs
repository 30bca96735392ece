using System;
using System.IO;
using System.Xml.Serialization;
using Common;

namespace BTS9
{
    /// <summary>
    /// 温箱配置与XML文本的互换(数据库 tempbox_config_xml.config)
    /// </summary>
    public class XmlTempBox
    {
        private static readonly XmlSerializer _serializer = new XmlSerializer(typeof(TempBoxConfig));

        public static string GetTempBoxConfigXmlStr(TempBoxConfig config)
        {
            using (StringWriter writer = new StringWriter())
            {
                _serializer.Serialize(writer, config);
                return writer.ToString();
            }
        }

        /// <summary>由XML文本还原配置, 文本不对时返回null</summary>
        public static TempBoxConfig GetTempBoxConfigFromXmlStr(string strXml)
        {
            try
            {
                using (StringReader reader = new StringReader(strXml))
                {
                    return _serializer.Deserialize(reader) as TempBoxConfig;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }
    }
}
