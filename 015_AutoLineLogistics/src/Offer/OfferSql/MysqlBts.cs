/*
 * Thin wrappers over the MySql helper that read a channel's test data. GetStartTime also combines
 * per-channel results into the earliest start time across a fixture's configured channels.
 */
using System;
using System.Globalization;
using AutoLineLogistics.Offer.GetDevFixID;
using AutoLineLogistics.Static;
using Common;
using static Common.AutoLinePlusConfig;

namespace AutoLineLogistics.Offer.OfferSql
{
    /// <summary>
    /// 从中位机数据库 (BTS MySQL) 取测试信息
    /// </summary>
    public static class MysqlBts
    {
        /// <summary>
        /// 通道某次测试的 NDC 数据文件路径
        /// </summary>
        public static bool GetNDCFilePath(Channel chl, uint nTestID, out string strPath)
        {
            // An empty or whitespace path counts as not found.
            strPath = MySql.GetNdcPath(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, chl.UnitID, chl.ChlID, nTestID);
            return !string.IsNullOrWhiteSpace(strPath);
        }

        /// <summary>
        /// 通道某次测试的电池条码
        /// </summary>
        public static string GetBarcode(Channel chl, uint nTestID)
        {
            return MySql.GetBarcode(chl, nTestID);
        }

        /// <summary>
        /// 通道当前测试的工步; bFirst 为 true 时取启动时的工步, 否则取最后一次修改后的工步
        /// </summary>
        public static Step GetStep(Channel chl, bool bFirst)
        {
            return MySql.GetStepChlInfo(chl, bFirst ? 0 : -1);
        }

        /// <summary>
        /// 夹具本次测试的开始时间: 各配置通道本次测试开始时间中最早的一个; 没有一个通道查到时返回 false
        /// </summary>
        public static bool GetStartTime(FixStatusPlus fix, out DateTime dtStart)
        {
            // MaxValue marks that nothing has been found yet: any parsed time is smaller, so the
            // first success replaces it.
            dtStart = DateTime.MaxValue;
            foreach (FixtureConfig item in ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1))
            {
                // Channels that cannot be resolved, have no test, or whose time does not parse are
                // skipped rather than failing the whole fixture.
                Channel chl = GetChannel.LookForChl(fix, item);
                if (chl == null)
                {
                    continue;
                }
                uint nTestID = GetTestIDClass.GetTestID(fix, item);
                if (nTestID == 0)
                {
                    continue;
                }
                DateTime dt;
                string strTime = MySql.GetStartTime(chl, nTestID);
                // Parsing uses the invariant culture, so the result does not depend on the
                // machine's regional settings.
                if (DateTime.TryParse(strTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt) && dt < dtStart)
                {
                    dtStart = dt;
                }
            }
            if (dtStart == DateTime.MaxValue)
            {
                // On failure dtStart is set to MinValue so callers never see the MaxValue marker.
                dtStart = DateTime.MinValue;
                return false;
            }
            return true;
        }
    }
}
