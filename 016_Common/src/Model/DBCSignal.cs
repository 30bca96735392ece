/*
 * Describes one signal of a message: its start bit and length, and the factor, offset and sign
 * that DBC.GetValue and GetRawValue take as inputs. It also holds its latest raw and physical
 * values, limits, read/write and control kinds, multiplexor links and the custom variables that
 * refer to it.
 */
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
        /// <summary>子控制信号: 父信号名 → 选中本信号的父信号值</summary>
        public Dictionary<string, string> DicMultiplexorValue = new Dictionary<string, string>();
        public uint iStartBit;
        public double dMaxinum;
        public double dMininum;
        public byte Order;
        public uint GlobalVariable;
        public List<string> Receiver = new List<string>();
        public int ValueType;
        public int EndianType;
        public double CycleTime;
        public int StepLength;
        /// <summary>引用本信号的自定义变量名</summary>
        public List<string> ListCustomVar = new List<string>();
        /// <summary>
        /// 信号全名(条件、自定义变量里引用信号用): 来源_信号名, 来源为 DBC.GetPrefix()
        /// </summary>
        public string GetIfStr(string strPrefix)
        {
            // Prefix CAN2 with strName SOC gives CAN2_SOC.
            return string.Format("{0}_{1}", strPrefix, strName);
        }
    }
}
