/*
 * Holds one step's statistics as public fields filled in by a caller, plus derived values computed
 * from them on each read. Type-split properties return 0 when the step is not of that type, and
 * Cap and Eng pick the discharge or charge value by StepType. The constant-current and mid-voltage
 * methods seek an NdcFile through the step's inclusive StartSeqID..EndSeqID range and read values
 * from the record they stop on.
 */
using System;
using System.Collections.Generic;

namespace Common.Nda.Curve
{
    /// <summary>
    /// 一个工步的统计(NdcFile.CycleStatisticsEx 由连续的记录算出): 序号范围、时间、起止电压电流、
    /// 充放电容量能量. 数值为基本单位(V, A, Ah, Wh, W, 秒)
    /// </summary>
    public class StepParam
    {
        /// <summary>循环号, 从1开始</summary>
        public uint CycleID;
        /// <summary>工步号(工步列表里的编号)</summary>
        public int StepID;
        /// <summary>本测试里第几个运行的工步, 从1开始</summary>
        public int StepIndex;
        public StepType.type StepTypee;
        public Step.RateType RateTypee;
        /// <summary>
        /// Inclusive record range; DataCount treats a StartSeqID of 0 as no records, and 101..150
        /// gives 50.
        /// </summary>
        public uint StartSeqID;
        public uint EndSeqID;
        public DateTime StartATime;
        public DateTime EndATime;
        public double StartVolt;
        public double EndVolt;
        public double StartCurr;
        public double EndCurr;
        public double EndPow;
        public double CCap;
        public double DCap;
        public double CEng;
        public double DEng;
        /// <summary>工步运行时间, 秒</summary>
        public double TestTime;
        /// <summary>工步结束时的总运行时间, 秒</summary>
        public double TotalTime;
        /// <summary>上一工步结束时的总运行时间, 秒(第一个工步为0)</summary>
        public double LastStepTotalTime;
        /// <summary>测试开始到本工步结束累计的充电容量、放电容量、充电能量、放电能量</summary>
        public double TotalCCap;
        public double TotalDCap;
        public double TotalCEng;
        public double TotalDEng;
        /// <summary>
        /// 容量、能量的累计: 条件 AutolineAccStepCap 时为测试开始到本工步同类工步(充电或放电)的 Cap/Eng 之和,
        /// 否则同本工步的 Cap/Eng
        /// </summary>
        public double AutolineAccStepCap;
        public double AutolineAccStepEng;
        /// <summary>工步各记录电压的平均值</summary>
        public double AvgVolt;
        /// <summary>结束温度; 没有温度数据时为0(本数据格式不记温度)</summary>
        public double EndTemp;

        /// <summary>工步各记录电压之和(V)与记录数, 调用处相除得平均电压</summary>
        public double TotalVolt;
        /// <summary>
        /// Count paired with TotalVolt; e.g. 3700 V over 1000 records averages 3.7 V.
        /// </summary>
        public int VoltDataCount;
        /// <summary>工步开始时的子工步号</summary>
        public List<uint> ListSubStepID { get; } = new List<uint>();

        /// <summary>第 nIndex 个子工步号(从0开始), 没有时为0</summary>
        public uint GetSubStepID(int nIndex)
        {
            // Out-of-range or negative indices give 0 instead of throwing.
            return nIndex >= 0 && nIndex < ListSubStepID.Count ? ListSubStepID[nIndex] : 0;
        }

        /// <summary>工步的记录数</summary>
        public int DataCount { get { return EndSeqID >= StartSeqID && StartSeqID > 0 ? (int)(EndSeqID - StartSeqID + 1) : 0; } }

        /// <summary>
        /// Private shortcuts used by the type-split values and by the constant-current and
        /// mid-voltage methods.
        /// </summary>
        private bool IsChg { get { return StepType.IsCharge(StepTypee); } }
        private bool IsDChg { get { return StepType.IsDisCharge(StepTypee); } }

        // 按充电/放电分开的值: 本工步不是该类工步时为0
        public double ChgStartVolt { get { return IsChg ? StartVolt : 0; } }
        public double ChgEndVolt { get { return IsChg ? EndVolt : 0; } }
        public double ChgEndCurr { get { return IsChg ? EndCurr : 0; } }
        public double ChgAvgVolt { get { return IsChg ? AvgVolt : 0; } }
        public double ChgTime { get { return IsChg ? TestTime : 0; } }
        public double DChgStartVolt { get { return IsDChg ? StartVolt : 0; } }
        public double DChgEndVolt { get { return IsDChg ? EndVolt : 0; } }
        public double DChgEndCurr { get { return IsDChg ? EndCurr : 0; } }
        public double DisAvgVolt { get { return IsDChg ? AvgVolt : 0; } }
        public double DChgTime { get { return IsDChg ? TestTime : 0; } }

        /// <summary>工步的容量: 放电工步为放电容量, 其余为充电容量</summary>
        public double Cap { get { return StepType.IsDisCharge(StepTypee) ? DCap : CCap; } }

        /// <summary>净放电容量、能量: 放电减充电</summary>
        public double NetDCap { get { return DCap - CCap; } }
        /// <summary>
        /// Negative when the step charged more than it discharged.
        /// </summary>
        public double NetDEng { get { return DEng - CEng; } }

        /// <summary>工步的能量: 放电工步为放电能量, 其余为充电能量</summary>
        public double Eng { get { return StepType.IsDisCharge(StepTypee) ? DEng : CEng; } }

        /// <summary>
        /// 恒流段: 充电工步开头电流不低于首条记录电流 99% 的那些记录(转恒压后电流下降). 给出恒流段最后一条
        /// 记录的位置; 不是充电工步或没有记录时返回0. step、dVoltRange 为调用处带的工步与电压量程, 判断只看电流
        /// </summary>
        private uint LastCCSeq(Ndc.NdcFile ndc)
        {
            if (!IsChg || ndc == null || !ndc.Seek(0, StartSeqID))
            {
                return 0;
            }
            // The threshold is 99% of the first record's absolute current, e.g. 2 A gives 1.98 A;
            // the first record below it ends the constant-current part.
            double limit = Math.Abs(ndc.Curr()) * 0.99;
            // The first record always belongs to the constant-current part, so a one-record step
            // returns StartSeqID.
            uint last = StartSeqID;
            // The loop also stops when a Seek fails, keeping the last record already accepted.
            for (uint seq = StartSeqID + 1; seq <= EndSeqID && ndc.Seek(0, seq); seq++)
            {
                if (Math.Abs(ndc.Curr()) < limit)
                {
                    break;
                }
                last = seq;
            }
            // Re-seeks to the last accepted record because the loop may have moved past it;
            // GetCCCap and GetCCTime read that record.
            ndc.Seek(0, last);
            return last;
        }

        /// <summary>恒流段的充电容量(Ah)</summary>
        public double GetCCCap(Step step, Ndc.NdcFile ndc, double dVoltRange)
        {
            // 0 when LastCCSeq gives 0, otherwise the charge capacity on the last constant-current
            // record.
            return LastCCSeq(ndc) == 0 ? 0 : ndc.CCap();
        }

        /// <summary>恒流段的时间(秒)</summary>
        public double GetCCTime(Step step, Ndc.NdcFile ndc, double dVoltRange)
        {
            // The record's TestTime is divided by 1000 into seconds.
            return LastCCSeq(ndc) == 0 ? 0 : ndc.TestTime() / 1000.0;
        }

        /// <summary>恒流段容量占工步充电容量的比例(0~1); 没有充电容量时为0</summary>
        public double GetCCPercent(Step step, Ndc.NdcFile ndc, double dVoltRange)
        {
            // E.g. 1.6 Ah in the constant-current part of a 2 Ah step gives 0.8.
            return CCap == 0 ? 0 : GetCCCap(step, ndc, dVoltRange) / CCap;
        }

        /// <summary>中值电压: 容量到达工步容量一半的第一条记录的电压; 工步没有容量时为0</summary>
        public double GetMidVolt(Ndc.NdcFile ndc)
        {
            // Half of Cap, so a discharge step uses DCap; e.g. 2 Ah gives a 1 Ah target.
            double half = Cap / 2;
            if (ndc == null || half <= 0)
            {
                return 0;
            }
            for (uint seq = StartSeqID; seq <= EndSeqID && ndc.Seek(0, seq); seq++)
            {
                // Compares the record's Cap with half the step total and reads the first record
                // that reaches it.
                if (ndc.Cap() >= half)
                {
                    return ndc.Volt();
                }
            }
            // Also 0 when a Seek fails or no record reaches half.
            return 0;
        }

        /// <summary>放电中值电压: 放电工步的 GetMidVolt, 其它工步为0</summary>
        public double GetDChgMidVolt(Ndc.NdcFile ndc)
        {
            return IsDChg ? GetMidVolt(ndc) : 0;
        }

        /// <summary>某数据轴的值(基本单位); 工步没有的轴为 NaN</summary>
        public double Value(AxisType t)
        {
            switch (t)
            {
                case AxisType.CycleID: return CycleID;
                case AxisType.StepID: return StepID;
                case AxisType.StepIndex: return StepIndex;
                case AxisType.Time: return TestTime;
                case AxisType.TotalTime: return TotalTime;
                // Volt, Curr and Pow are the step's end values.
                case AxisType.Volt: return EndVolt;
                case AxisType.Curr: return EndCurr;
                case AxisType.Pow: return EndPow;
                case AxisType.Cap: return Cap;
                case AxisType.Eng: return Eng;
                case AxisType.CCap: case AxisType.ChgCap: return CCap;
                case AxisType.DCap: case AxisType.DChgCap: return DCap;
                case AxisType.CEng: case AxisType.ChgEng: return CEng;
                case AxisType.DEng: case AxisType.DChgEng: return DEng;
                // Axes with no step-level value, e.g. AuxTemp or SeqID, give NaN.
                default: return double.NaN;
            }
        }

        /// <summary>某数据轴的值按系统的显示单位写成文字(不带单位); 编号类(循环号、工步号)直接写数</summary>
        public string ToDisplayValueStr(AxisType t, SystemUnit sysUnit, bool bUnit)
        {
            double value = Value(t);
            // The unit type depends on the axis and on RateTypee; None marks plain numbers written
            // with ToString.
            Unit.type ut = Curve.UnitType(t, RateTypee);
            if (ut == Unit.type.None)
            {
                return value.ToString();
            }
            return sysUnit.ToDisplayValueStr(value, ut, 0, !bUnit, 0);
        }
    }
}
