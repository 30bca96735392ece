/*
 * Row type for the monthly protection-log statistics table, one row per logged protection.
 * DevType, DevID, UnitID and ChlID locate the hardware channel, while FixID and FixChlId locate it
 * in the fixture. String properties start empty rather than null.
 */
namespace AutoLine
{
    /// <summary>
    /// 通道不良日志统计: PrtStatistics_yyyyMM 表的一行
    /// </summary>
    public class PrtStatistics
    {
        public uint TestId { get; set; }
        public string TestName { get; set; } = string.Empty;
        /// <summary>保护日志码</summary>
        public uint PrtCode { get; set; }
        /// <summary>日志对应的记录序号</summary>
        public uint SeqID { get; set; }
        public int FixID { get; set; }
        /// <summary>工装内通道号, 从 1 开始</summary>
        public int FixChlId { get; set; }
        public byte DevType { get; set; }
        public ushort DevID { get; set; }
        public byte UnitID { get; set; }
        public int ChlID { get; set; }
        public int StepID { get; set; }
        public string BarCode { get; set; } = string.Empty;
        public double Volt { get; set; }
        public double Current { get; set; }
        /// <summary>保护时间</summary>
        public string TestTime { get; set; } = string.Empty;
        /// <summary>保护原因</summary>
        public string PrtReason { get; set; } = string.Empty;
    }
}
