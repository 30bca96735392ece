/*
 * Finds the step-file folder for a fixture's cell model by searching the CSV root for a directory
 * named from the barcode prefix. It also loads an XML step file and reports a failed load through
 * fix.Errorr and a tip.
 */
using System;
using System.IO;
using System.Linq;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 在 csv 工步根目录下找本工装电池型号的工步目录 "MI-" + 条码前 3 位 (根目录本身或其下任一层);
        /// 找到时 strCsvFolder 改为该目录
        /// </summary>
        private bool AutoFindStepFolder(ref string strCsvFolder, FixtureStatus fix)
        {
            try
            {
                // Only barcodes of at least three characters count, so Substring(0, 3) below
                // cannot throw, and the first such barcode names the folder for the whole fixture.
                BarcodeDefine first = fix.ListBarcode.FirstOrDefault(b => !string.IsNullOrWhiteSpace(b.Barcode) && b.Barcode.Length >= 3);
                if (first == null || string.IsNullOrWhiteSpace(strCsvFolder) || !Directory.Exists(strCsvFolder))
                {
                    return false;
                }
                string strName = "MI-" + first.Barcode.Substring(0, 3);
                // Trailing slashes are trimmed so that a root given as ...\MI-ABC\ matches its own
                // name without a search.
                if (string.Equals(Path.GetFileName(strCsvFolder.TrimEnd('\\', '/')), strName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
                // The search is recursive, and the first match in enumeration order wins when
                // several subfolders share the name; strCsvFolder stays unchanged when nothing
                // matches.
                string strFound = Directory.GetDirectories(strCsvFolder, strName, SearchOption.AllDirectories).FirstOrDefault();
                if (strFound == null)
                {
                    return false;
                }
                strCsvFolder = strFound;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("AutoFindStepFolder()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 加载转换好的 xml 工步文件; 失败时 fix.Errorr 记原因、提示并返回 null
        /// </summary>
        // public: the GARRIVAN barcode start window (006) loads its step through this and shows fix.Errorr
        public Step GetStepInFolder(FixtureStatus fix, string strXmlPath)
        {
            Step step = XmlStep.LoadStepFile(strXmlPath, _sysConfig.sysSet.ByteCodePath);
            if (step == null)
            {
                fix.Errorr = XmlStep.ErrCode;
                SendTip(fix.FixtureID, Log.Leaver.ERROR, string.Format("{0}: {1}", strXmlPath, XmlStep.ErrCode));
            }
            return step;
        }
    }
}
