using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 取结果前确认夹具有条码: 条码丢失 (例如重启后) 时从化成目录的夹具条码文件重新读取; 仍没有条码时返回 false
        /// </summary>
        // The same reload AutoLine.FTSProcess does after a restart (LoadBarcode Ini, DefaultFormPath + FormationName, "Fixture<ID>").
        private bool RepeatGetBarcode(ref FixtureStatus fix)
        {
            if (fix.ListBarcode == null || fix.ListBarcode.Count == 0)
            {
                List<BarcodeDefine> listBarcode = BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.Ini, DefaultFormPath + fix.FormationName,
                    "Fixture" + fix.FixtureID, (int)BarcodeCountEachUnit, false);
                fix.ListBarcode = listBarcode;
            }
            if (fix.ListBarcode.Count == 0)
            {
                fix.Errorr = Common.Resource.Resource.barcodeEmpty;
                SendTip(fix.FixtureID, Common.Log.Leaver.Err, fix.Errorr);
                return false;
            }
            return true;
        }
    }
}
