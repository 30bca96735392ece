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
        public List<object> ListSimData = new List<object>();
        public SimStepParam.ResourceType ResourceTypee;
        public enum ResourceType
        {
            PlottingExist,
            simPath,
            ByteCode,
        }
        public System.Guid GUID;
        public void SetTimeUnit(int p0) { } // TODO: behaviour not shown by the callers
        public void SetValueUnit(int p0) { } // TODO: behaviour not shown by the callers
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
        public int GetTimeUnit() { return default(int); } // TODO: behaviour not shown by the callers
        public Unit.UnitIndex TimeUnit;
        public int GetValueUnit() { return default(int); } // TODO: behaviour not shown by the callers
        public Unit.UnitIndex ValueUnit;
        public SimStepParam.type SimMode;
        public enum type
        {
        }
        public string LimitVoltH;
        public string LimitVoltL;
    }
}
