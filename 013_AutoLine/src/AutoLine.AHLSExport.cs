/*
 * Runs one AHLS export pass for a fixture. It checks the formation name and the finish state, then
 * loads the channel data and writes the capacity CSV. Exported is set only when the fixture is in
 * an export stage, and thrown errors raise ExportErrCnt.
 */
using System;
using System.Collections.Generic;
using Common;
using static Common.Log;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// AHLS (HLXJ 等模式) 导出: 取夹具各通道的 AHLS 数据, 写容量 CSV 备份; 数据为空时导出失败,
        /// 成功且夹具在导出阶段时置 Exported
        /// </summary>
        private void ExportAHLSData(FixtureStatus fix)
        {
            // The export stage writes the AHLS capacity CSV (ExportAHLSCapData) from the same data list that AHLSAnalyticThrowSqlserver later uploads
            try
            {
                // If either check fails, the method returns without a tip and leaves Exported
                // untouched.
                if (!CheckFormationName(fix))
                {
                    return;
                }
                // FixtureID starts at 1 while the config list starts at 0: fixture 3 reads entry
                // 2.
                List<FixtureConfig> listFix = GetlistFixtureConfig(fix.FixtureID - 1);
                if (!CheckFinsh(fix, listFix))
                {
                    return;
                }
                List<AHLSDataSqlserver> listData = GetlistAHLSDataSqlserver(fix);
                if (listData == null || listData.Count == 0)
                {
                    SendTip(fix.FixtureID, Leaver.Error, string.Format("夹具{0} 没有AHLS数据", fix.FixtureID));
                    return;
                }
                // The CSV is written before the stage check, so a fixture outside an export stage
                // still gets its file.
                ExportAHLSCapData(fix, listData);
                if (fix.Progres == FixtureStatus.Progress.Export || fix.Progres == FixtureStatus.Progress.ExportDCR || fix.Progres == FixtureStatus.Progress.ExportSOC)
                {
                    SendTip(fix.FixtureID, Leaver.Info, Common.Resource.Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    fix.Exported = true;
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.Export1Send4, ex.Message);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                LogFile.LogErr("ExportAHLSData()" + ex.ToString());
                // The count only grows here and is only reset on success, so it counts failures
                // since the last good export.
                fix.ExportErrCnt++;
            }
        }
    }
}
