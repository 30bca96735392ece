/*
 * Builds a per-step summary of a channel's data file for BTS automatic judging and checks one
 * step's capacity against configured limits. GetBarStepData numbers every step across all cycles.
 * EliminationControlStep drops control steps without renumbering the rest. JudgeCapResult then
 * looks up the step named in the judge options by that number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using JudgType = Common.BTSJudgOKNG.BTSJudgOKNG.type;

namespace AutoLine
{
    /// <summary>
    /// BTS 自动判定用的每个工步数据. 字典的键为工步序号 (从 1 起, 跨循环连续计数, 文本),
    /// 值为 "工步类型,截止电压(mV),容量(mAh),能量(mWh)" (GetStepDataValue 按下标取).
    /// 判定条件 BTSjudg[类型] 为 [下限, 上限, 工步序号].
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// These are positions in the comma-separated step value: 0 is the step type code and 2 is
        /// the capacity.
        /// </summary>
        private const int StepDataTypeIndex = 0;
        private const int StepDataCapIndex = 2;

        /// <summary>
        /// 读通道数据文件的工步统计, 得到每个工步的数据; 数据文件打不开时 false
        /// </summary>
        private bool GetBarStepData(FixtureStatus fix, FixtureConfig cfg, out Dictionary<string, string> dicStepData)
        {
            dicStepData = new Dictionary<string, string>();
            try
            {
                using (NdcFile ndc = new NdcFile())
                {
                    if (!NdcOpen(fix, cfg.Index, ndc))
                    {
                        return false;
                    }
                    // Rewinds to the start so the statistics cover the file from its first record.
                    ndc.Seek(0, 0);
                    NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                    // Charge, discharge and rest steps are all counted, auxiliary data is skipped,
                    // and the cycle mode is left unknown.
                    cnd.CycleMode.CycleMode = CycleMode.Unknow;
                    cnd.CCStep = true;
                    cnd.DCStep = true;
                    cnd.RestStep = true;
                    cnd.Aux = false;
                    int nStep = 0;
                    foreach (CycleParam cycle in ndc.CycleStatisticsEx(cnd))
                    {
                        foreach (StepParam p in cycle.ListStep)
                        {
                            // nStep is never reset per cycle, so with two cycles of three steps
                            // each, the second cycle's steps get keys 4, 5 and 6.
                            nStep++;
                            // Discharge steps report their discharge capacity and energy, and all
                            // other steps their charge values, so each entry holds one capacity
                            // and one energy.
                            double dCap = StepType.IsDisCharge(p.StepTypee) ? p.DCap : p.CCap;
                            double dEng = StepType.IsDisCharge(p.StepTypee) ? p.DEng : p.CEng;
                            dicStepData[nStep.ToString()] = string.Join(",",
                                ((int)p.StepTypee).ToString(),
                                p.EndVolt.ToDisplayValue(Unit.UnitIndex.常用电压单位_毫伏_mV).ToString("0.####"),
                                dCap.ToDisplayValue(Unit.UnitIndex.常用容量单位_毫安时_mAh).ToString("0.####"),
                                dEng.ToDisplayValue(Unit.UnitIndex.电能单位_毫瓦时_mWh).ToString("0.####"));
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetBarStepData()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 工步数据的第 nIndex 项; 没有时为空串
        /// </summary>
        private string GetStepDataValue(string strStepData, int nIndex)
        {
            string[] items = (strStepData ?? string.Empty).Split(',');
            return nIndex >= 0 && nIndex < items.Length ? items[nIndex] : string.Empty;
        }

        /// <summary>
        /// 去掉控制工步 (不计入工步总数)
        /// </summary>
        private void EliminationControlStep(ref Dictionary<string, string> dicStepData)
        {
            string strCtrl = ((int)StepType.type.ctrl).ToString();
            // Keys are collected with ToList first because removing entries while enumerating the
            // dictionary would throw.
            foreach (string key in dicStepData.Where(kv => GetStepDataValue(kv.Value, StepDataTypeIndex) == strCtrl).Select(kv => kv.Key).ToList())
            {
                dicStepData.Remove(key);
            }
        }

        /// <summary>
        /// 容量判定: 指定工步的容量在 [下限, 上限] 内为 "OK", 否则或工步不存在为 "NG"; dValue 为该容量
        /// </summary>
        private void JudgeCapResult(JudgType type, Dictionary<string, string> dicStepData, ref string strResult, ref double dValue)
        {
            string[] opt = _config.BTSjudg[type];
            string strStepKey = opt[2];
            // Keys are not renumbered after control steps are removed, so the option must name the
            // step's original sequence number.
            if (!dicStepData.ContainsKey(strStepKey))
            {
                LogFile.LogErr(string.Format("{0}-指定工步:{1}，不存在", type, strStepKey));
                strResult = "NG";
                return;
            }
            string strCap = GetStepDataValue(dicStepData[strStepKey], StepDataCapIndex);
            // An empty capacity field counts as 0, and both bounds are inclusive: with limits 2800
            // and 3200, a capacity of 2800 passes and 3201 fails. When the step is missing, dValue
            // is left unchanged.
            dValue = string.IsNullOrWhiteSpace(strCap) ? 0 : Convert.ToDouble(strCap);
            strResult = (dValue < Convert.ToDouble(opt[0]) || dValue > Convert.ToDouble(opt[1])) ? "NG" : "OK";
        }
    }
}
