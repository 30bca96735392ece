/*
 * Converts a whole TempBoxConfig to and from UTF-8 XML text or files with one shared
 * XmlSerializer. Loading goes from file text to deserialize and then LinkVars, so segments get
 * their variable objects back. Saving stamps ClientVer first. Each entry point logs an exception
 * and reports it as null or false instead of throwing. SetConfigName chains a load and a save, so
 * it fails whenever either step fails.
 */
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

        /// <summary>读配置文件(XML), 读不出时返回null</summary>
        public static TempBoxConfig LoadFile(string path)
        {
            try
            {
                return GetTempBoxConfigFromXmlStr(File.ReadAllText(path, System.Text.Encoding.UTF8));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>存配置文件(XML); softwareVersion 记为 ClientVer; fileVersion 为文件格式版本(现只有 1: XML)</summary>
        public static bool SaveFile(TempBoxConfig config, string path, string softwareVersion, int fileVersion)
        {
            try
            {
                // ClientVer is written into the caller's object before the file write, so the
                // caller sees the new version even if the write then fails.
                config.ClientVer = softwareVersion;
                File.WriteAllText(path, GetTempBoxConfigXmlStr(config), System.Text.Encoding.UTF8);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>改配置文件里记的配置名称</summary>
        public static bool SetConfigName(string path, string name)
        {
            TempBoxConfig config = LoadFile(path);
            if (config == null)
            {
                return false;
            }
            config.ConfigName = name;
            // The ClientVer already stored in the file is passed back as the software version, so
            // renaming a config keeps its recorded client version.
            return SaveFile(config, path, config.ClientVer, 1);
        }

        /// <summary>由XML文本还原配置, 文本不对时返回null</summary>
        public static TempBoxConfig GetTempBoxConfigFromXmlStr(string strXml)
        {
            try
            {
                using (StringReader reader = new StringReader(strXml))
                {
                    TempBoxConfig config = _serializer.Deserialize(reader) as TempBoxConfig;
                    // Segments hold only VarIDs at this point, so LinkVars must run before the
                    // config is handed out. When the cast gives null, linking is skipped and null
                    // is returned.
                    config?.LinkVars();
                    return config;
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
