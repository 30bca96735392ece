/*
 * Holds the latest state of one auxiliary channel on top of ChlBase: identifiers, a receive time
 * and a wide set of measured values. Several of these values are kept in more than one numeric
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class AuxChl : ChlBase
    {
        public int AuxID;
        public uint TypeID;
        /// <summary>最近一次收到数据的时间</summary>
        public DateTime DtRecTime;
        public int PlusAuxMap;
        /// <summary>
        /// The four custom data and type lists start empty rather than null, so callers can append
        /// to them directly.
        /// </summary>
        public List<int> ListCustomDataType = new List<int>();
        public List<int> ListCustomDDataType = new List<int>();
        public double Value;
        public float VoltF;
        public int CurrStepRange;
        public double CurrF;
        public short Temp;
        public ulong CCap;
        public ulong DEng;
        public ulong DCap;
        public ulong CEng;
        public List<short> ListCustomData = new List<short>();
        public List<double> ListCustomDData = new List<double>();
        public byte DataFlag;
        public double Volt;
        public double Curr;
        public int PrtCode;
        public double TotalTime;
        public long NewSeqID;
        public long CurrSeqID;
        public int CycleID;
        public byte StepID;
        public byte StepType;
        public int WorkType;
        public double TestTime;
        public short IR;
        /// <summary>
        /// These float capacity and energy fields sit beside the ulong CCap, DCap, CEng and DEng
        /// fields; nothing in this class keeps the two forms in step.
        /// </summary>
        public float CCapF;
        public float DCapF;
        public float CEngF;
        public float DEngF;
        public int CurrStepRangeF;
        public double TotalCap;
        public double TotalEng;
        public uint VoltRange;
        public uint TempRange;
        public uint IrRange;
        public int XwjID;
    }
}
