/*
 * Summarizes one cycle from its StepParam list. Sequence and time ranges come from the first and
 * last steps, totals are sums over the steps, and charge or discharge figures come from the steps
 * that StepType classes as such. Each derived value is recomputed on every read, so it follows
 * later changes to ListStep. The Get methods walk records by seeking an NdcFile step by step,
 * which moves the file's current position.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.Nda.Curve
{
    /// <summary>
    /// 一个循环的统计(NdcFile.CycleStatisticsEx): 所含工步与其汇总. 数值为基本单位(V, A, Ah, Wh, 秒);
    /// 循环里没有某类工步时, ChgStepStartVolt、DchgStepStartVolt、DchgFirstVolt 为 NaN, 其余汇总为0
    /// </summary>
    public class CycleParam
    {
        /// <summary>循环号, 从1开始</summary>
        public uint CycleID;
        /// <summary>
        /// Steps in run order; the first and last elements drive the start and end values below.
        /// </summary>
        public List<StepParam> ListStep { get; } = new List<StepParam>();

        /// <summary>
        /// An empty cycle gives 0 for sequence ids and DateTime.MinValue for times instead of
        /// throwing.
        /// </summary>
        public uint StartSeqID { get { return ListStep.Count > 0 ? ListStep[0].StartSeqID : 0; } }
        public uint EndSeqID { get { return ListStep.Count > 0 ? ListStep[ListStep.Count - 1].EndSeqID : 0; } }
        public DateTime StartATime { get { return ListStep.Count > 0 ? ListStep[0].StartATime : DateTime.MinValue; } }
        public DateTime EndATime { get { return ListStep.Count > 0 ? ListStep[ListStep.Count - 1].EndATime : DateTime.MinValue; } }

        /// <summary>
        /// Sums over every step regardless of type.
        /// </summary>
        public double CCap { get { return ListStep.Sum(s => s.CCap); } }
        public double DCap { get { return ListStep.Sum(s => s.DCap); } }
        public double CEng { get { return ListStep.Sum(s => s.CEng); } }
        public double DEng { get { return ListStep.Sum(s => s.DEng); } }
        /// <summary>充电工步的运行时间之和, 秒</summary>
        public double ChgTime { get { return ChgSteps.Sum(s => s.TestTime); } }
        /// <summary>放电工步的运行时间之和, 秒</summary>
        public double DChgTime { get { return DChgSteps.Sum(s => s.TestTime); } }

        /// <summary>第一个工步的起始电压</summary>
        public double StartVolt { get { return ListStep.Count > 0 ? ListStep[0].StartVolt : 0; } }
        /// <summary>最后一个工步结束时的总运行时间, 秒</summary>
        public double TotalTime { get { return ListStep.Count > 0 ? ListStep[ListStep.Count - 1].TotalTime : 0; } }
        /// <summary>最后一个工步的结束温度</summary>
        public double EndTemp { get { return ListStep.Count > 0 ? ListStep[ListStep.Count - 1].EndTemp : 0; } }

        /// <summary>第一个充电工步的起始电压; 没有充电工步时为 NaN</summary>
        public double ChgStepStartVolt { get { return First(ChgSteps, s => s.StartVolt, double.NaN); } }

        // 以下汇总在循环里没有该类工步时为0
        /// <summary>第一个充电工步的起始电压</summary>
        public double ChgStartVolt { get { return First(ChgSteps, s => s.StartVolt, 0); } }
        /// <summary>最后一个充电工步的结束电压</summary>
        public double ChgEndVolt { get { return Last(ChgSteps, s => s.EndVolt); } }
        /// <summary>最后一个充电工步的结束电流</summary>
        public double ChgEndCurr { get { return Last(ChgSteps, s => s.EndCurr); } }
        /// <summary>充电工步各记录电压的平均值</summary>
        public double ChgAvgVolt { get { return AvgVolt(ChgSteps); } }
        /// <summary>第一个放电工步的起始电压</summary>
        public double DChgStartVolt { get { return First(DChgSteps, s => s.StartVolt, 0); } }
        /// <summary>第一个放电工步的起始电流</summary>
        public double DChgStartCurr { get { return First(DChgSteps, s => s.StartCurr, 0); } }
        /// <summary>最后一个放电工步的结束电压</summary>
        public double DChgEndVolt { get { return Last(DChgSteps, s => s.EndVolt); } }
        /// <summary>最后一个放电工步的结束电流</summary>
        public double DChgEndCurr { get { return Last(DChgSteps, s => s.EndCurr); } }
        /// <summary>放电工步各记录电压的平均值</summary>
        public double DisAvgVolt { get { return AvgVolt(DChgSteps); } }

        /// <summary>充放电容量差占充电容量的百分比: (充电容量 - 放电容量) / 充电容量 × 100; 没有充电时为0</summary>
        public double ChgDchgDff { get { double c = CCap; return c == 0 ? 0 : (c - DCap) / c * 100; } }

        /// <summary>第一个放电工步开始前(上一工步结束时)的电压; 放电是循环的第一个工步时为其起始电压</summary>
        public double DchgStepStartVolt
        {
            get
            {
                // E.g. steps rest, charge, discharge give i = 2, and the result is the charge
                // step's end voltage.
                int i = ListStep.FindIndex(s => StepType.IsDisCharge(s.StepTypee));
                if (i < 0)
                {
                    return double.NaN;
                }
                return i == 0 ? ListStep[0].StartVolt : ListStep[i - 1].EndVolt;
            }
        }

        /// <summary>第一个放电工步的第一条记录的电压; 没有放电工步时为 NaN</summary>
        public double DchgFirstVolt { get { return First(DChgSteps, s => s.StartVolt, double.NaN); } }

        /// <summary>
        /// Filtered lazily, so each use re-runs StepType.IsCharge over ListStep.
        /// </summary>
        private IEnumerable<StepParam> ChgSteps { get { return ListStep.Where(s => StepType.IsCharge(s.StepTypee)); } }
        private IEnumerable<StepParam> DChgSteps { get { return ListStep.Where(s => StepType.IsDisCharge(s.StepTypee)); } }

        private static double First(IEnumerable<StepParam> steps, Func<StepParam, double> f, double none)
        {
            StepParam s = steps.FirstOrDefault();
            // none lets callers choose NaN or 0 for a cycle lacking that type of step.
            return s == null ? none : f(s);
        }

        private static double Last(IEnumerable<StepParam> steps, Func<StepParam, double> f)
        {
            StepParam s = steps.LastOrDefault();
            // Last always falls back to 0.
            return s == null ? 0 : f(s);
        }

        private static double AvgVolt(IEnumerable<StepParam> steps)
        {
            int n = steps.Sum(s => s.DataCount);
            // Weighted by record count: 100 records at 3.6 V and 300 at 3.8 V give (360 + 1140) /
            // 400 = 3.75 V.
            return n == 0 ? 0 : steps.Sum(s => s.AvgVolt * s.DataCount) / n;
        }

        /// <summary>各充电工步恒流段的充电容量之和(Ah), 见 StepParam.GetCCCap</summary>
        public double GetCCCap(Step step, Ndc.NdcFile ndc, double dVoltRange)
        {
            // Each charge step's GetCCCap seeks ndc on its own, so the file ends up on the last
            // step's constant-current record.
            return ChgSteps.Sum(s => s.GetCCCap(step, ndc, dVoltRange));
        }

        /// <summary>充电容量到达本循环充电容量 40% 时的电压; 没有充电时为 NaN</summary>
        public double Get40VoltChg(Ndc.NdcFile ndc)
        {
            return VoltAtPercent(ndc, ChgSteps, CCap, r => r.CCap());
        }

        /// <summary>放电容量到达本循环放电容量 40% 时的电压; 没有放电时为 NaN</summary>
        public double Get40VoltDChg(Ndc.NdcFile ndc)
        {
            return VoltAtPercent(ndc, DChgSteps, DCap, r => r.DCap());
        }

        /// <summary>
        /// 放电平台: 本循环放电工步里电压第一次降到 dVolt + dTolerance(V)以下的记录. 找到时给出到该记录的
        /// 放电时间(秒, 从本循环第一个放电工步算起)
        /// </summary>
        public bool GetPlatPlatTimeNF(Ndc.NdcFile ndc, double dVolt, double dTolerance, ref double dTime)
        {
            // E.g. a first discharge step of 3600 s with no match, then a match on a record whose
            // TestTime is 120000, gives 3600 + 120 = 3720 s.
            double before = 0;
            foreach (StepParam s in DChgSteps)
            {
                // The threshold is dVolt + dTolerance; e.g. 3.0 + 0.05 finds the first record at
                // or below 3.05 V.
                if (FindPlatform(ndc, s, dVolt + dTolerance))
                {
                    // ndc is still on the matched record because FindPlatform returns right after
                    // its Seek.
                    dTime = before + ndc.TestTime() / 1000.0;
                    return true;
                }
                before += s.TestTime;
            }
            return false;
        }

        /// <summary>同 GetPlatPlatTimeNF, 给出到该记录的放电容量(Ah)</summary>
        public bool GetPlatCapNF(Ndc.NdcFile ndc, double dVolt, double dTolerance, ref double dCap)
        {
            double before = 0;
            foreach (StepParam s in DChgSteps)
            {
                if (FindPlatform(ndc, s, dVolt + dTolerance))
                {
                    // Same pattern with capacity: the earlier discharge steps' DCap plus the
                    // matched record's DCap.
                    dCap = before + ndc.DCap();
                    return true;
                }
                before += s.DCap;
            }
            return false;
        }

        /// <summary>本循环放电降到平台电压时, 给出本循环的循环号</summary>
        public bool GetPlatDCTimesNf(Ndc.NdcFile ndc, double dVolt, double dTolerance, ref int nCycle)
        {
            foreach (StepParam s in DChgSteps)
            {
                if (FindPlatform(ndc, s, dVolt + dTolerance))
                {
                    // Only whether some discharge record reaches the threshold matters; the result
                    // is this cycle's own id.
                    nCycle = (int)CycleID;
                    return true;
                }
            }
            return false;
        }

        /// <summary>定位到工步里电压第一次不高于 dLimit 的记录</summary>
        private static bool FindPlatform(Ndc.NdcFile ndc, StepParam s, double dLimit)
        {
            // Scans the step's inclusive StartSeqID..EndSeqID range and stops early, returning
            // false, if a Seek fails.
            for (uint seq = s.StartSeqID; seq <= s.EndSeqID && ndc.Seek(0, seq); seq++)
            {
                if (ndc.Volt() <= dLimit)
                {
                    return true;
                }
            }
            return false;
        }

        private static double VoltAtPercent(Ndc.NdcFile ndc, IEnumerable<StepParam> steps, double total, Func<Ndc.NdcFile, double> cap)
        {
            // A null file or no capacity of that kind gives NaN.
            if (ndc == null || total <= 0)
            {
                return double.NaN;
            }
            // The target is 40% of the cycle total; e.g. 2 Ah gives 0.8 Ah.
            double target = total * 0.4, done = 0;
            foreach (StepParam s in steps)
            {
                for (uint seq = s.StartSeqID; seq <= s.EndSeqID && ndc.Seek(0, seq); seq++)
                {
                    // done holds the capacity of whole earlier steps and cap(ndc) the record's
                    // value; e.g. after a 0.5 Ah first charge step, the second step matches at its
                    // first record reaching 0.3.
                    if (done + cap(ndc) >= target)
                    {
                        return ndc.Volt();
                    }
                }
                // Adds the step's full capacity after scanning it: DCap for discharge steps, CCap
                // otherwise.
                done += StepType.IsDisCharge(s.StepTypee) ? s.DCap : s.CCap;
            }
            // NaN when no record reaches the target, e.g. when a Seek fails early.
            return double.NaN;
        }
    }
}
