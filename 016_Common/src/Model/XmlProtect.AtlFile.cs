/*
 * Writes and reads all four advanced-protection entries of one file through XmlStep, as the
 * counterpart of the static loaders that return only two. Both methods clear the shared static
 * ErrCode, catch every exception, log it and report failure through the bool result.
 */
using System;
using System.IO;
using System.Xml;

namespace Common
{
    public partial class XmlProtect
    {
        /// <summary>
        /// 把一组高级保护(本设备/共用, 复测的两项可为 null)写入保护文件; 失败时原因在 ErrCode
        /// </summary>
        public bool SaveFile(string path, StepAtlPrt prt, StepAtlPrt prtAll, StepAtlPrt retestPrt, StepAtlPrt retestPrtAll)
        {
            ErrCode = string.Empty;
            try
            {
                // Null entries are omitted from the XML and read back as null.
                AtlPrtFile file = new AtlPrtFile { Prt = prt, PrtAll = prtAll, RetestPrt = retestPrt, RetestPrtAll = retestPrtAll };
                string dir = Path.GetDirectoryName(path);
                // Path.GetDirectoryName of a bare file name is empty, so no folder is created and
                // the relative path resolves against the current directory.
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                // Encoding.UTF8 writes a byte-order mark, which XmlDocument.Load accepts on
                // reading.
                File.WriteAllText(path, XmlStep.ToXmlStr(file, "AtlPrtFile"), System.Text.Encoding.UTF8);
                return true;
            }
            catch (Exception ex)
            {
                ErrCode = ex.Message;
                LogFile.LogErr("XmlProtect.SaveFile " + path + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 只写一组高级保护(本设备/共用), 没有复测保护
        /// </summary>
        public bool SaveFile(string path, StepAtlPrt prt, StepAtlPrt prtAll)
        {
            return SaveFile(path, prt, prtAll, null, null);
        }

        /// <summary>
        /// 读保护文件的四项保护(文件中没有的项为 null); 失败时原因在 ErrCode
        /// </summary>
        public bool LoadFile(string path, ref StepAtlPrt prt, ref StepAtlPrt prtAll, ref StepAtlPrt retestPrt, ref StepAtlPrt retestPrtAll)
        {
            ErrCode = string.Empty;
            try
            {
                // Unlike LoadAtlPrt with a device id, a missing file throws here and returns
                // false; on any failure the ref arguments keep the caller's values.
                AtlPrtFile file = LoadFile<AtlPrtFile>(path);
                prt = file.Prt;
                prtAll = file.PrtAll;
                retestPrt = file.RetestPrt;
                retestPrtAll = file.RetestPrtAll;
                return true;
            }
            catch (Exception ex)
            {
                ErrCode = ex.Message;
                LogFile.LogErr("XmlProtect.LoadFile " + path + ": " + ex.Message);
                return false;
            }
        }
    }
}
