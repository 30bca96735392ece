using Common;
using Common.Ndc;
using System;

namespace AutoLine
{
    /// <summary>
    /// iFactory (MQTT) 上传用的排程表和电芯起止电压
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// STF: 一层的排程表, 由该层第一个通道得出 (字段同 SetScheduleTable)
        /// </summary>
        // The STF upload takes the same schedule row as the DBF export, without its batch number and shared first time
        private bool SetScheduleTableSTF(FixtureStatus fix, FixtureConfig item, ref ScheduleTable scheduleTable)
        {
            string strBatchNo = string.Empty;
            string strFirstTime = string.Empty;
            return SetScheduleTable(fix, item, ref scheduleTable, ref strBatchNo, ref strFirstTime, 0);
        }

        /// <summary>
        /// 从通道数据文件取起始电压 (第一条记录)、结束电压和工步 (最后一条记录的工步号); 打不开时不改动
        /// </summary>
        // "WorkStep": the step number the test ended on (1-based), as the DBF rows carry STEP
        private void GetVolAndStepValueFromNDCFile(FixtureStatus fix, FixtureConfig item, ref double dStartVol, ref double dEndVol, ref string strWorkStep)
        {
            try
            {
                using (NdcFile ndc = new NdcFile())
                {
                    if (!NdcOpen(fix, item.Index, ndc))
                    {
                        return;
                    }
                    uint nCount = ndc.DataCount(0L, 0L);
                    if (nCount == 0)
                    {
                        return;
                    }
                    if (ndc.Seek(0L, 0) && ndc.IsOK())
                    {
                        dStartVol = ndc.Volt((Unit.UnitIndex)19);
                    }
                    if (ndc.Seek(0L, nCount - 1) && ndc.IsOK())
                    {
                        dEndVol = ndc.Volt((Unit.UnitIndex)19);
                        strWorkStep = (ndc.StepIndex() + 1).ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetVolAndStepValueFromNDCFile()" + ex.ToString());
            }
        }
    }
}
