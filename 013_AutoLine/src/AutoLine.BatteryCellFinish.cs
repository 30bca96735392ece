/*
 * Checks that a channel's test has finished: it finds the channel, looks the test up in the finish
 * table by server, device, unit, channel and test ID, and only then fetches the barcode.
 */
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 通道本次测试 (nTestID) 已在中位机写入结束标志, 并取其电池条码; 通道找不到、测试号为 0
        /// 或未结束时 false
        /// </summary>
        private bool GetBatteryCellFinish(int nFixID, FixtureConfig cfg, uint nTestID, ref string strBarcode)
        {
            Channel chl = LookForChl(nFixID, cfg, false);
            if (chl == null || nTestID == 0)
            {
                return false;
            }
            if (!MySql.CheckFinishTable(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, chl.UnitID, chl.ChlID, nTestID))
            {
                return false;
            }
            // On any false return strBarcode keeps the caller's value.
            strBarcode = GetBarcode(chl, nTestID);
            return true;
        }
    }
}
