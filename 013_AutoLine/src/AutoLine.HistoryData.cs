using System.Collections.Generic;
using Common;

namespace AutoLine
{
    /// <summary>
    /// 导出历史数据: 夹具记下的测试已不是通道当前的测试 (通道已开始新测试) 时, 数据要按配方名到历史表里找
    /// </summary>
    public partial class AutoLine
    {
        // 夹具号 -> 本次导出是否为历史数据
        private readonly Dictionary<int, bool> _dicExportHistoryData = new Dictionary<int, bool>();

        /// <summary>
        /// 导出前判断本次导出是否为历史数据并记下 (IsExportHistoryData 读取)
        /// </summary>
        private void HistoryData(FixtureStatus fix)
        {
            // "history": some channel's current test on the server is no longer the test recorded for the fixture at start (fix.DicTestID)
            bool bHistory = false;
            foreach (FixtureConfig item in _config.GetChlConfig(fix.FixtureID - 1))
            {
                uint nTestID;
                if (!fix.DicTestID.TryGetValue(item.Index, out nTestID) || nTestID == 0)
                {
                    continue;
                }
                Channel chl = LookForChl(fix.FixtureID, item, false);
                if (chl == null)
                {
                    continue;
                }
                uint nCurrTestID = MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                if (nCurrTestID != 0 && nCurrTestID != nTestID)
                {
                    bHistory = true;
                    break;
                }
            }
            lock (_dicExportHistoryData)
            {
                _dicExportHistoryData[fix.FixtureID] = bHistory;
            }
            if (bHistory)
            {
                LogFile.LogHit(string.Format("夹具{0} 导出历史数据 {1}", fix.FixtureID, fix.FormationName));
            }
        }

        /// <summary>
        /// 本次导出是否为历史数据 (HistoryData 判断的结果; 未判断过为 false)
        /// </summary>
        public bool IsExportHistoryData(FixtureStatus fix)
        {
            lock (_dicExportHistoryData)
            {
                bool bHistory;
                return _dicExportHistoryData.TryGetValue(fix.FixtureID, out bHistory) && bHistory;
            }
        }
    }
}
