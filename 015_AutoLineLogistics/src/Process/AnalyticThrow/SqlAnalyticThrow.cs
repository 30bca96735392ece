/*
 * Checks that every started channel of a fixture already has its test data in the BTS database.
 * Run walks the fixture's channel configs and skips channels that EliminationNoStartChl rejects.
 * For each remaining channel it requires, in turn, a resolved channel, a nonzero test ID, an NDC
 * file path and a nonblank barcode.
 */
using AutoLineLogistics.Offer.GetDevFixID;
using AutoLineLogistics.Static;
using Common;
using Common.Resource;
using static Common.AutoLinePlusConfig;
using static Common.Log;

namespace AutoLineLogistics.Process.AnalyticThrow
{
    /// <summary>
    /// 通过 SQL 上传进来解析: 测试数据已由中位机写入 BTS 数据库, 由上位系统从数据库取用。
    /// 这里只核对夹具每个启动通道本次测试的数据都已在库中 (测试号、NDC 数据文件路径、条码), 缺一个则整盘不过
    /// </summary>
    public class SqlAnalyticThrow
    {
        public bool Run(FixStatusPlus fix)
        {
            foreach (FixtureConfig item in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                if (!CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                {
                    continue;
                }
                Channel chl = GetChannel.LookForChl(fix, item, false);
                if (chl == null)
                {
                    // The first failing channel sends an error tip naming that channel's Remark
                    // and ends the check with false; later channels are not examined.
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.ThrowDataNotChl, item.Remark));
                    return false;
                }
                uint testID = GetTestIDClass.GetTestID(fix, item);
                if (testID == 0)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.ThrowDataChlNotTestId, item.Remark));
                    return false;
                }
                string strPath;
                if (!Offer.OfferSql.MysqlBts.GetNDCFilePath(chl, testID, out strPath))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format(Resource1.GetChlStepCantGetNdcFile, item.Remark));
                    return false;
                }
                if (string.IsNullOrWhiteSpace(Offer.OfferSql.MysqlBts.GetBarcode(chl, testID)))
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Leaver.Error, string.Format("通道{0}在数据库中没有条码", item.Remark));
                    return false;
                }
            }
            // A fixture with no channel configs, or with every channel skipped, also passes.
            return true;
        }
    }
}
