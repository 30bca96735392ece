using Common;
using System;
using System.Collections.Generic;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// N2 基础数据导出: 记下各已启动通道的结束时间 (键: 通道配置序号), 再按 DBF 基础数据文件导出
        /// </summary>
        // The base data is exported as the DBF files (ExportMiniBaseDataSTF); dicEndTime is the fallback end time
        // that UpdateEndTime reads per channel index, taken from the server's test record
        private bool ExportN2BaseData(FixtureStatus fix, ref Dictionary<int, string> dicEndTime)
        {
            try
            {
                foreach (FixtureConfig cfg in _config.GetChlConfig(fix.FixtureID - 1))
                {
                    if (!EliminationNoStartChl(fix, cfg))
                    {
                        continue;
                    }
                    Channel chl = LookForChl(fix.FixtureID, cfg, false);
                    uint nTestID = GetTestID(fix, cfg);
                    if (chl == null || nTestID == 0)
                    {
                        continue;
                    }
                    string strEnd = Common.MySql.GetEndTime(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID, false);
                    if (!string.IsNullOrWhiteSpace(strEnd))
                    {
                        dicEndTime[cfg.Index] = strEnd;
                    }
                }
                return ExportMiniBaseDataSTF(fix);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ExportN2BaseData()" + ex.ToString());
                return false;
            }
        }
    }
}
