/*
 * Walks the file's main data records in order and groups them into steps and cycles for cycle
 * statistics. CycleStatisticsEx seeks each record by position and starts a new StepParam whenever
 * the step change count, step index or cycle number differs from the previous record. Each later
 * record of the same step overwrites that step's end values. Running totals from finished steps
 * are carried into every new step. IsCounted uses the CycleStatisticsCnd to decide whether a step
 * is placed in a cycle. The method moves the file's read position through Seek.
 */
using System;
using System.Collections.Generic;
using Common.Nda.Curve;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// 循环统计的条件: 统计方式, 统计哪些工步(充电/放电/静置), 以及调用方带上的量程等.
        /// 本格式没有辅助通道与温度, Aux、EndTemp 等只是记下
        /// </summary>
        public class CycleStatisticsCnd
        {
            public SysCycleMode CycleMode { get; set; } = new SysCycleMode();
            /// <summary>统计充电工步</summary>
            public bool CCStep { get; set; } = true;
            /// <summary>统计放电工步</summary>
            public bool DCStep { get; set; } = true;
            /// <summary>统计静置等不充不放的工步</summary>
            public bool RestStep { get; set; } = true;
            /// <summary>统计控制工步 (默认统计, 随 RestStep); 置 false 时控制工步不计入</summary>
            public bool ctrlStep { get; set; } = true;
            public bool Aux { get; set; }
            public bool EndTemp { get; set; }
            public bool AutolineAccStepCap { get; set; }
            public bool StatisticsTotalCap { get; set; }
            public bool StatisticsTotalCapAndEng { get; set; }
            /// <summary>1: 累计统计</summary>
            public byte IsCumnlate { get; set; }
            public double VoltRange { get; set; }
            public double CurrRange { get; set; }
        }

        /// <summary>读数据时的进度回调</summary>
        public interface LoadDataProgress
        {
            void UpdateProgress(double dPos, double dTotal);
        }

        /// <summary>
        /// 循环统计: 逐条读主数据, 工步切换(工步号、工步切换次数或循环号变化)处分出工步, 按记录里的
        /// 循环号归成循环(本格式记有设备的循环号, 各统计方式都按它分). 不在条件里的工步不统计;
        /// 工步与循环的序号范围是记录的位置(从1开始). 读完后游标停在最后一条记录.
        /// </summary>
        public List<CycleParam> CycleStatisticsEx(CycleStatisticsCnd cnd)
        {
            List<CycleParam> listCycle = new List<CycleParam>();
            StepParam curr = null;
            // These are compared only once curr is non-null, so their zero start values never hide
            // the first step.
            uint lastChg = 0, lastStep = 0, lastCycle = 0;
            int stepIndex = 0;
            uint count = DataCount();
            // These hold sums over finished steps only. The current step's own values are added on
            // each record, so a record's CCap, DCap, CEng and DEng are taken as that step's
            // amounts so far.
            double totalCCap = 0, totalDCap = 0, totalCEng = 0, totalDEng = 0, lastTotalTime = 0;
            // 同类工步(充电/放电)的 Cap/Eng 之和, 到上一工步为止
            double accChgCap = 0, accChgEng = 0, accDChgCap = 0, accDChgEng = 0, accCap = 0, accEng = 0;
            // Positions are 1-based. A failed Seek stops the scan and returns the cycles built up
            // to that point.
            for (uint seq = 1; seq <= count; seq++)
            {
                if (!Seek(0, seq))
                {
                    break;
                }
                uint chg = StepChgCount(), step = StepIndex(), cycle = CycleID();
                if (curr == null || chg != lastChg || step != lastStep || cycle != lastCycle)
                {
                    // Before the next step starts, the finished step's final values are folded
                    // into the running totals and the per-type accumulators.
                    if (curr != null)
                    {
                        totalCCap += curr.CCap;
                        totalDCap += curr.DCap;
                        totalCEng += curr.CEng;
                        totalDEng += curr.DEng;
                        lastTotalTime = curr.TotalTime;
                        if (Common.StepType.IsCharge(curr.StepTypee))
                        {
                            accChgCap += curr.Cap;
                            accChgEng += curr.Eng;
                        }
                        else if (Common.StepType.IsDisCharge(curr.StepTypee))
                        {
                            accDChgCap += curr.Cap;
                            accDChgEng += curr.Eng;
                        }
                    }
                    stepIndex++;
                    curr = new StepParam
                    {
                        CycleID = cycle + 1,
                        StepID = (int)step,
                        StepIndex = stepIndex,
                        StepTypee = (Common.StepType.type)StepType(),
                        StartSeqID = seq,
                        StartATime = ATime(),
                        StartVolt = Volt(),
                        StartCurr = Curr(),
                        LastStepTotalTime = lastTotalTime,
                    };
                    // With AutolineAccStepCap, a charge step starts from the summed Cap/Eng of all
                    // earlier charge steps, and a discharge step from earlier discharge steps. Any
                    // other step starts from 0.
                    bool acc = cnd != null && cnd.AutolineAccStepCap;
                    accCap = !acc ? 0 : (Common.StepType.IsCharge(curr.StepTypee) ? accChgCap : (Common.StepType.IsDisCharge(curr.StepTypee) ? accDChgCap : 0));
                    accEng = !acc ? 0 : (Common.StepType.IsCharge(curr.StepTypee) ? accChgEng : (Common.StepType.IsDisCharge(curr.StepTypee) ? accDChgEng : 0));
                    for (int i = 0; i < SubStepCount(); i++)
                    {
                        curr.ListSubStepID.Add(SubStepID(i));
                    }
                    // Steps that are not counted are still built, and their values still enter the
                    // totals. They are only left out of listCycle.
                    if (IsCounted(curr.StepTypee, cnd))
                    {
                        // Only the last cycle in the list is checked. If a cycle number appears
                        // again after a different one, it gets a second CycleParam.
                        CycleParam cp = listCycle.Count > 0 ? listCycle[listCycle.Count - 1] : null;
                        if (cp == null || cp.CycleID != curr.CycleID)
                        {
                            cp = new CycleParam { CycleID = curr.CycleID };
                            listCycle.Add(cp);
                        }
                        cp.ListStep.Add(curr);
                    }
                    lastChg = chg;
                    lastStep = step;
                    lastCycle = cycle;
                }
                // These are overwritten on every record, so after a step's last record they hold
                // its end state.
                curr.EndSeqID = seq;
                curr.EndATime = ATime();
                curr.EndVolt = Volt();
                curr.EndCurr = Curr();
                curr.EndPow = curr.EndVolt * curr.EndCurr;
                curr.CCap = CCap();
                curr.DCap = DCap();
                curr.CEng = CEng();
                curr.DEng = DEng();
                // Both times are divided by 1000, so a record value of 5000 becomes 5.0.
                curr.TestTime = TestTime() / 1000.0;
                curr.TotalTime = TotalTime() / 1000.0;
                curr.AutolineAccStepCap = accCap + curr.Cap;
                curr.AutolineAccStepEng = accEng + curr.Eng;
                curr.TotalCCap = totalCCap + curr.CCap;
                curr.TotalDCap = totalDCap + curr.DCap;
                curr.TotalCEng = totalCEng + curr.CEng;
                curr.TotalDEng = totalDEng + curr.DEng;
                // This is a running mean of EndVolt over the step's records. For example, records
                // of 3.6 and 3.8 give AvgVolt 3.7.
                curr.TotalVolt += curr.EndVolt;
                curr.VoltDataCount++;
                curr.AvgVolt = curr.TotalVolt / curr.VoltDataCount;
            }
            return listCycle;
        }

        /// <summary>
        /// A null condition counts every step type.
        /// </summary>
        private static bool IsCounted(Common.StepType.type t, CycleStatisticsCnd cnd)
        {
            if (cnd == null)
            {
                return true;
            }
            if (Common.StepType.IsCharge(t))
            {
                return cnd.CCStep;
            }
            if (Common.StepType.IsDisCharge(t))
            {
                return cnd.DCStep;
            }
            // A ctrl step needs both ctrlStep and RestStep. With ctrlStep true and RestStep false
            // it is excluded.
            if (t == Common.StepType.type.ctrl)
            {
                return cnd.ctrlStep && cnd.RestStep;
            }
            return cnd.RestStep;
        }
    }
}
