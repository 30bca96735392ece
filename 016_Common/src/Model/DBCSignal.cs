using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class DBCSignal
    {
        public uint AuxID;
        public string strName;
        public string strComment;
        public DBC.CtrlSignalType CtrlType;
        public DBC.ReadWrite ReadWrite;
        public double nRawValue;
        public uint DataPos;
        /// <summary>信号长度(位)</summary>
        public uint GetLength() { return iLength; }
        public double dValue;
        public double dFactor;
        public double dOffset;
        public bool IsSigned;
        public uint iLength;
        public byte DataType;
        public byte DataFormat;
        public string Unit;
        public List<string> DicMultiplexorValue = new List<string>();
        public uint iStartBit;
        public double dMaxinum;
        public double dMininum;
        public byte Order;
        public uint GlobalVariable;
        public List<object> Receiver = new List<object>();
        public int ValueType;
        public int EndianType;
        public double CycleTime;
        public int StepLength;
        public List<object> ListCustomVar = new List<object>();
        public string GetIfStr(string p0) { return default(string); } // TODO: behaviour not shown by the callers
    }
}
