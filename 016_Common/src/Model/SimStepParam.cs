/*
 * Holds the settings of one simulation step: where its data comes from (a file path with a row and
 * column range, or ByteCode), the loaded points in ListSimData, and the time and value units. The
 * Set/Get unit pairs translate between small integer codes and Unit.UnitIndex values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class SimStepParam
    {
        public string SimPath;
        public int EndRow;
        public int TimeCol;
        public int ValueCol;
        public uint SimMult;
        public int StartRow;
        /// <summary>
        /// SimFile.LoadSimFile fills this with SimDataItem objects. It is left as it is when
        /// ResourceTypee is ByteCode.
        /// </summary>
        public List<object> ListSimData = new List<object>();
        public SimStepParam.ResourceType ResourceTypee;
        public enum ResourceType
        {
            PlottingExist,
            simPath,
            ByteCode,
        }
        public System.Guid GUID;
        /// <summary>
        /// 时间单位码(SIM 文件头第一行, 下发时加1作 TimeRealUnit): 0 s, 1 min, 2 h; 与 GetTimeUnit 相对
        /// </summary>
        public void SetTimeUnit(int nTimeUnit)
        {
            // Any code other than 1 or 2 maps to seconds. So SetTimeUnit(5) followed by
            // GetTimeUnit gives 0, not 5.
            TimeUnit = nTimeUnit == 2 ? Unit.UnitIndex.h : (nTimeUnit == 1 ? Unit.UnitIndex.Minute : Unit.UnitIndex.s);
        }
        /// <summary>
        /// 数值单位码(SIM 文件头第二行, 下发时加1作 ValueRealUnit): 1 为统一单位 VoltN(下发前换算到它后置1), 0 为 mV; 与 GetValueUnit 相对
        /// </summary>
        public void SetValueUnit(int nValueUnit)
        {
            // Every non-zero code maps to VoltN, so GetValueUnit gives 1 for any of them.
            ValueUnit = nValueUnit == 0 ? Unit.UnitIndex.mV : Unit.UnitIndex.VoltN;
        }
        public int IndexLenth;
        public int TimeLenth;
        public int ValueLenth;
        public string OldSimPath;
        public SimStepParam.TimeType TimeTypee;
        public enum TimeType
        {
        }
        public List<SimDataItem> listStartSimData = new List<SimDataItem>();
        public List<SimDataItem> listBackModeSimData = new List<SimDataItem>();
        /// <summary>时间单位码: 0 s(及统一单位), 1 min, 2 h</summary>
        public int GetTimeUnit()
        {
            return TimeUnit == Unit.UnitIndex.h ? 2 : (TimeUnit == Unit.UnitIndex.Minute ? 1 : 0);
        }
        public Unit.UnitIndex TimeUnit;
        /// <summary>数值单位码: 0 mV, 1 其他(V 同 VoltN)</summary>
        public int GetValueUnit()
        {
            return ValueUnit == Unit.UnitIndex.mV ? 0 : 1;
        }
        public Unit.UnitIndex ValueUnit;
        public SimStepParam.type SimMode;
        public enum type
        {
        }
        public string LimitVoltH;
        public string LimitVoltL;
    }
}
