using System;
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// M2/JY 模式 (无 BTS 自动判定) 的导出: 配方名与完成标志检查后导出各通道的温度压力数据; 夹具在导出阶段时成功
        /// </summary>
        private bool ExportM2AuData(FixtureStatus fix)
        {
            // The same data export as ExportBTSjudgeBarData (ExportCdiskChlTemPressure, then the export-stage check), preceded by the formation/finish checks that the exports without a judge make (ExportKXData)
            try
            {
                if (!CheckFormationName(fix))
                {
                    return false;
                }
                List<FixtureConfig> listFix = GetlistFixtureConfig(fix.FixtureID - 1);
                if (!CheckFinsh(fix, listFix))
                {
                    return false;
                }
                if (!ExportCdiskChlTemPressure(fix))
                {
                    return false;
                }
                if (fix.Progres != FixtureStatus.Progress.Export && fix.Progres != FixtureStatus.Progress.ExportDCR && fix.Progres != FixtureStatus.Progress.ExportSOC)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.MES, string.Format(Common.Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                    return false;
                }
                SendTip(fix.FixtureID, Common.Log.Leaver.Software, Common.Resource.Resource.Export0Send2);
                fix.ExportErrCnt = 0;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ExportM2AuData()" + ex.ToString());
                return false;
            }
        }
    }
}
