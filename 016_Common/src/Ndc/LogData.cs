/*
 * Plain holder for one device log entry, with public fields and no logic. Callers fill the value
 * fields that suit the file version and leave the rest at zero.
 */
using System;

namespace Common.Ndc
{
    /// <summary>
    /// 测试数据里的一条设备日志: 日志序号、日志码、所在主记录序号、时间,
    /// Plus 文件的五个原始值(Value1~5), 其它文件的充放电能量与电压电流
    /// </summary>
    public class LogData
    {
        /// <summary>日志序号, 从1开始</summary>
        public uint LogIndex;
        public uint LogCode;
        /// <summary>日志所属主数据记录的序号</summary>
        public uint SeqID;
        /// <summary>SMBUS日志的真实编号</summary>
        public uint RealID;
        public DateTime Time;
        public ushort NdcVersion;
        public float Value1;
        public float Value2;
        public float Value3;
        public float Value4;
        public float Value5;
        public ulong CEng;
        public ulong DEng;
        public int Volt;
        public int Curr;
    }
}
