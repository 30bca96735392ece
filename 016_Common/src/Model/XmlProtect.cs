/*
 * Locates and reads the advanced-protection files kept under the configuration folder's
 * AdvancedProtect directory. PrtPath derives the file name from a base name, an optional device id
 * and a retest suffix; LoadFile<T> parses the XML and hands the root to XmlStep.FromXml; and the
 * public loaders copy the wanted members out of the resulting file object. The two LoadAtlPrt
 * overloads reset the static ErrCode first, while LoadTelletiaPrt reports through strErr and sets
 * ErrCode only on failure. The device-based loaders treat a missing file as success with null
 * results, and the explicit-path loader treats it as failure.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;

namespace Common
{
    /// <summary>
    /// 高级保护文件：配置目录 AdvancedProtect 下，全部设备共用 BramedorProtectFiles.xml，
    /// 单台设备 BramedorProtectFiles{设备UID}.xml，复测用的再加 "_R"(与高级保护窗口保存的路径相同)。
    /// 文件内容按工步文件的写法(XmlStep)保存一个 AtlPrtFile
    /// </summary>
    public partial class XmlProtect
    {
        /// <summary>最近一次加载失败的原因</summary>
        public static string ErrCode = string.Empty;

        private const string AtlFileName = "BramedorProtectFiles";
        private const string TelletiaFileName = "TelletiaProtectFiles";

        /// <summary>一个保护文件的内容：本设备(或共用)的保护及其全部参数版本</summary>
        public class AtlPrtFile
        {
            /// <summary>
            /// Any of the four may be null after loading, because XmlStep omits null members and a
            /// missing element leaves the field at null.
            /// </summary>
            public StepAtlPrt Prt;
            public StepAtlPrt PrtAll;
            public StepAtlPrt RetestPrt;
            public StepAtlPrt RetestPrtAll;
        }

        /// <summary>Telletia 保护文件的内容：基本保护与修改后的保护</summary>
        public class TelletiaPrtFile
        {
            public StepTelletiaPrt PrtBase;
            public StepTelletiaPrt PrtChg;
        }

        private static string PrtPath(string fileName, bool bApplyToAll, string devUid, bool bRetest)
        {
            string dir = Common.BTS.ConfigDir() + @"\AdvancedProtect";
            // Example: fileName X, devUid D7, not applied to all, retest gives
            // ConfigDir()\AdvancedProtect\XD7_R.xml; with bApplyToAll the id is dropped, giving
            // X.xml, and a null devUid concatenates as empty and also gives the shared name.
            return dir + @"\" + fileName + (bApplyToAll ? "" : devUid) + (bRetest ? "_R" : "") + ".xml";
        }

        private static T LoadFile<T>(string path) where T : class
        {
            XmlDocument doc = new XmlDocument();
            // Read and parse errors are not caught here; the public callers catch them.
            doc.Load(path);
            return XmlStep.FromXml<T>(doc.DocumentElement);
        }

        /// <summary>
        /// 加载高级保护：没有保护文件时成功、两个保护都为 null(未设置高级保护)；文件读不出时失败，原因在 ErrCode
        /// </summary>
        public static bool LoadAtlPrt(bool bApplyToAll, string devUid, out StepAtlPrt prt, out StepAtlPrt prtAll, out string path, bool bRetest = false)
        {
            prt = null;
            prtAll = null;
            ErrCode = string.Empty;
            // path is set before the existence check, so the caller learns the expected file even
            // when it is missing.
            path = PrtPath(AtlFileName, bApplyToAll, devUid, bRetest);
            if (!File.Exists(path))
                return true;
            try
            {
                AtlPrtFile file = LoadFile<AtlPrtFile>(path);
                // The file's retest members are ignored; a retest caller selects the _R file
                // through bRetest instead.
                prt = file.Prt;
                prtAll = file.PrtAll;
                return true;
            }
            catch (Exception ex)
            {
                ErrCode = ex.Message;
                LogFile.LogErr("XmlProtect.LoadAtlPrt " + path + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 从指定的保护文件加载高级保护 (自动线"指定路径"); 文件不存在或读不出时失败, 原因在 ErrCode
        /// </summary>
        public static bool LoadAtlPrt(out StepAtlPrt prt, out StepAtlPrt prtAll, string path)
        {
            prt = null;
            prtAll = null;
            ErrCode = string.Empty;
            // Unlike the device-based overload, a missing file fails here, and this message is not
            // logged.
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
            {
                ErrCode = "file not found: " + path;
                return false;
            }
            try
            {
                AtlPrtFile file = LoadFile<AtlPrtFile>(path);
                prt = file.Prt;
                prtAll = file.PrtAll;
                return true;
            }
            catch (Exception ex)
            {
                ErrCode = ex.Message;
                LogFile.LogErr("XmlProtect.LoadAtlPrt " + path + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 加载 Telletia 保护：没有保护文件时成功、两个保护都为 null；文件读不出时失败，strErr 为原因
        /// </summary>
        public static bool LoadTelletiaPrt(bool bApplyToAll, string devUid, out StepTelletiaPrt prtBase, out StepTelletiaPrt prtChg, out string strErr)
        {
            prtBase = null;
            prtChg = null;
            strErr = string.Empty;
            // Always the non-retest file.
            string path = PrtPath(TelletiaFileName, bApplyToAll, devUid, false);
            if (!File.Exists(path))
                return true;
            try
            {
                TelletiaPrtFile file = LoadFile<TelletiaPrtFile>(path);
                prtBase = file.PrtBase;
                prtChg = file.PrtChg;
                return true;
            }
            catch (Exception ex)
            {
                // Both outputs get the message, so a caller reading either one sees it.
                strErr = ErrCode = ex.Message;
                LogFile.LogErr("XmlProtect.LoadTelletiaPrt " + path + ": " + ex.Message);
                return false;
            }
        }
    }
}
