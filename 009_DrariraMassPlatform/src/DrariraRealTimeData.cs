/*
 * Holds one channel's real-time values pushed to the platform as a serializable property bag.
 * Location, channel, step and status fields are ushort, measured values are int, and Tick is a
 * long. It contains no logic, so it neither checks ranges nor converts units.
 */
using System;

namespace Drarira.Mass.Platform
{
    /// <summary>
    /// 推送到平台的一条通道实时数据; 库位 (排/列/层) 与通道 (从 1 开始) 标识电池, 数值为显示单位取整
    /// </summary>
    [Serializable]
    public class DrariraRealTimeData
    {
        public ushort Row { get; set; }
        public ushort Col { get; set; }
        public ushort Tier { get; set; }
        public ushort Channel { get; set; }
        public ushort StepNo { get; set; }
        /// <summary>阶段类型</summary>
        public ushort Status { get; set; }
        public int BatteryVolt { get; set; }
        public int Current { get; set; }
        public int Capacity { get; set; }
        public int StepTime { get; set; }
        public int Energy { get; set; }
        public int Power { get; set; }
        /// <summary>开路电压</summary>
        public int PortVolt { get; set; }
        public int Temperature { get; set; }
        /// <summary>采集时刻 (DateTime.Ticks)</summary>
        public long Tick { get; set; }
    }
}
