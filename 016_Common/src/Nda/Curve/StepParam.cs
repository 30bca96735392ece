using System;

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
        /// <summary>工步各记录电压的平均值</summary>
        public double AvgVolt;
        /// <summary>结束温度; 本数据格式不记温度, 为 NaN</summary>
        public double EndTemp = double.NaN;

        /// <summary>工步的记录数</summary>
        public int DataCount { get { return EndSeqID >= StartSeqID && StartSeqID > 0 ? (int)(EndSeqID - StartSeqID + 1) : 0; } }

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

        /// <summary>工步的能量: 放电工步为放电能量, 其余为充电能量</summary>
        public double Eng { get { return StepType.IsDisCharge(StepTypee) ? DEng : CEng; } }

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
                case AxisType.Volt: return EndVolt;
                case AxisType.Curr: return EndCurr;
                case AxisType.Pow: return EndPow;
                case AxisType.Cap: return Cap;
                case AxisType.Eng: return Eng;
                case AxisType.CCap: case AxisType.ChgCap: return CCap;
                case AxisType.DCap: case AxisType.DChgCap: return DCap;
                case AxisType.CEng: case AxisType.ChgEng: return CEng;
                case AxisType.DEng: case AxisType.DChgEng: return DEng;
                default: return double.NaN;
            }
        }

        /// <summary>某数据轴的值按系统的显示单位写成文字, bUnit 时带单位; 编号类(循环号、工步号)直接写数</summary>
        public string ToDisplayValueStr(AxisType t, SystemUnit sysUnit, bool bUnit)
        {
            double value = Value(t);
            Unit.type ut = Curve.UnitType(t, RateTypee);
            if (ut == Unit.type.None)
            {
                return value.ToString();
            }
            return sysUnit.ToDisplayValueStr(value, ut, 0, !bUnit, 0);
        }
    }
}
