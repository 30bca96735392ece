/*
 * Pre-checks on a fixture before its results are taken: finish state, step-file kind, barcodes and
 * step-file name. Each failing check writes its message into fix.Errorr, sends it as an Error tip
 * for the fixture, and returns false. Callers therefore only need the boolean, and the last
 * failure's text stays on the fixture. The step-file name is looked up in fix.DictStepFile under
 * FixtureID - 1.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using static Common.Log;

namespace AutoLine
{
    /// <summary>
    /// 取结果前对工装的检查: 化成/分容、条码、工步文件
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 数据都已上传完成, 可以导出 (同 CheckFinsh)
        /// </summary>
        private bool IsDataOk(FixtureStatus fix, List<FixtureConfig> listFix)
        {
            return CheckFinsh(fix, listFix);
        }

        /// <summary>
        /// 由工装的工步文件名前两个字符定 fix.FormOrCap: "Fm" 化成 (1), "Cp" 分容 (2)
        /// </summary>
        private bool CheckFormOrCap(FixtureStatus fix)
        {
            string strStepFile;
            // A missing entry and a blank name both fail with the same message as
            // CheckStepFileName.
            if (!fix.DictStepFile.TryGetValue(fix.FixtureID - 1, out strStepFile) || string.IsNullOrWhiteSpace(strStepFile))
            {
                fix.Errorr = Common.Resource.Resource.MinCell3520Send1;
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return false;
            }
            // The name is trimmed before the prefix test and the comparison ignores case, so "
            // fm_A" sets 1 and "CP_B" sets 2.
            string strPrefix = strStepFile.Trim();
            if (strPrefix.StartsWith("Fm", System.StringComparison.OrdinalIgnoreCase))
            {
                fix.FormOrCap = 1;
                return true;
            }
            if (strPrefix.StartsWith("Cp", System.StringComparison.OrdinalIgnoreCase))
            {
                fix.FormOrCap = 2;
                return true;
            }
            // Any other prefix fails, and the message carries the offending file name.
            fix.Errorr = string.Format("{0}: {1}", Common.Resource.Resource.MinCell3520Send1, strStepFile);
            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
            return false;
        }

        /// <summary>
        /// 工装至少有一个条码
        /// </summary>
        private bool CheckBarcode(FixtureStatus fix)
        {
            // Entries with blank barcodes are ignored; one non-blank barcode is enough to pass.
            if (fix.ListBarcode != null && fix.ListBarcode.Any(b => !string.IsNullOrWhiteSpace(b.Barcode)))
            {
                return true;
            }
            fix.Errorr = Common.Resource.Resource.barcodeEmpty;
            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
            return false;
        }

        /// <summary>
        /// 工装已有工步文件名
        /// </summary>
        private bool CheckStepFileName(FixtureStatus fix)
        {
            string strStepFile;
            if (fix.DictStepFile.TryGetValue(fix.FixtureID - 1, out strStepFile) && !string.IsNullOrWhiteSpace(strStepFile))
            {
                return true;
            }
            fix.Errorr = Common.Resource.Resource.MinCell3520Send1;
            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
            return false;
        }

        /// <summary>
        /// 工装的工步文件名 (fix.DictStepFile, 键为从 0 起的工装序号); 没有时 false
        /// </summary>
        private bool GetFixStepFileName(FixtureStatus fix, out string strStepName)
        {
            // This lookup does not check for a blank name and sends no tip, unlike
            // CheckStepFileName.
            return fix.DictStepFile.TryGetValue(fix.FixtureID - 1, out strStepName);
        }
    }
}
