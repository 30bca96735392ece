using System.Linq;
using Common;

namespace AutoLine
{
    /// <summary>
    /// MES 异常提示: 登记在 MesAbnormalStorage 里的夹具要等界面上 "异常排除" 后才继续处理
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 夹具没有待排除的 MES 异常时为 true; 有时提示异常内容并返回 false (本轮不导出/不取结果)
        /// </summary>
        private bool AbnormalHints(FixtureStatus fix)
        {
            FixtureStatus.MesAbnormalType type;
            lock (_mesAbnormalStorage)
            {
                if (!_mesAbnormalStorage.TryGetValue(fix.FixtureID, out type))
                {
                    return true;
                }
            }
            SendTip(fix.FixtureID, Log.Leaver.MES, FixtureStatus.MesAbnormalTypeToText(type));
            return false;
        }

        /// <summary>
        /// 取到的测试结果是否合法: 有结果, 且每个有条码的通道都有结果; 否则提示并返回 false
        /// </summary>
        private bool AbnormalIsMeet(FixtureStatus fix)
        {
            // "合法": every channel with a barcode got a result row; the other checks are done by each result source
            if (fix.ListTestResult == null || fix.ListTestResult.Count == 0)
            {
                fix.Errorr = FixtureStatus.MesAbnormalTypeToText(FixtureStatus.MesAbnormalType.GetResultOvertime);
                SendTip(fix.FixtureID, Log.Leaver.ERR, fix.Errorr);
                return false;
            }
            foreach (BarcodeDefine bar in fix.ListBarcode.Where(p => p != null && !string.IsNullOrWhiteSpace(p.Barcode)))
            {
                if (!fix.ListTestResult.Any(r => r.strBarcode == bar.Barcode))
                {
                    fix.Errorr = string.Format("{0}: {1}", FixtureStatus.MesAbnormalTypeToText(FixtureStatus.MesAbnormalType.GetResultOvertime), bar.Barcode);
                    SendTip(fix.FixtureID, Log.Leaver.ERR, fix.Errorr);
                    return false;
                }
            }
            return true;
        }
    }
}
