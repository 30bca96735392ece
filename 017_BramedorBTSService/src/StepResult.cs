using System;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    /// <summary>
    /// Per-step measurements. Unlike StepSetting, every member is a non-nullable value type. A
    /// value that was never measured therefore reads as 0, and the times as DateTime.MinValue,
    /// rather than null. CCTime, CVTime and StopTime are Decimal, while the time fields of
    /// ChannelResult are Int32. Copying between them needs an explicit conversion, which truncates
    /// any fractional part.
    /// </summary>
    [Serializable]
    [DataContract()]
    public class StepResult
    {
        /// <summary>
        /// 步序
        /// </summary>
        [DataMember()]
        public Int32 StepNo { get; set; }
        /// <summary>
        /// 工步类型
        /// </summary>
        [DataMember()]
        public StepType StepType { get; set; }

        /// <summary>
        /// 恒流容量
        /// </summary>
        [DataMember()]
        public Int32 CCCapacity { get; set; }
        /// <summary>
        /// 恒压容量
        /// </summary>
        [DataMember()]
        public Int32 CVCapacity { get; set; }
        /// <summary>
        /// 充电容量
        /// </summary>
        [DataMember()]
        public Int32 ChargeCap { get; set; }

        /// <summary>
        /// 放电容量
        /// </summary>
        [DataMember()]
        public Int32 DischargeCap { get; set; }

        /// <summary>
        /// 停止容量
        /// </summary>
        [DataMember()]
        public Int32 StopCapacity { get; set; }
        /// <summary>
        /// OCV(mV)
        /// </summary>
        [DataMember()]
        public Int32 OCV { get; set; }
        /// <summary>
        /// 起始电压
        /// </summary>
        [DataMember()]
        public Int32 StartVoltage { get; set; }

        /// <summary>
        /// 停止电压
        /// </summary>
        [DataMember()]
        public Int32 StopVoltage { get; set; }

        /// <summary>
        /// 恒流恒压停止电压
        /// </summary>
        [DataMember()]
        public Int32 ChargeStopVol { get; set; }

        /// <summary>
        /// 停止电流
        /// </summary>
        [DataMember()]
        public Int32 StopCurrent { get; set; }
        /// <summary>
        /// 充电电流电压比
        /// </summary>
        [DataMember()]
        public Decimal ChargeCurrentVolRate { get; set; }
        /// <summary>
        /// 充电能量
        /// </summary>
        [DataMember()]
        public Int32 ChargeEnergy { get; set; }

        /// <summary>
        /// 放电能量
        /// </summary>
        [DataMember()]
        public Int32 DischargeEnergy { get; set; }
        /// <summary>
        /// 恒流时间
        /// </summary>
        [DataMember()]
        public Decimal CCTime { get; set; }
        /// <summary>
        /// 恒压时间
        /// </summary>
        [DataMember()]
        public Decimal CVTime { get; set; }

        /// <summary>
        /// 搁置时间
        /// </summary>
        [DataMember()]
        public Decimal StopTime { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember()]
        public DateTime StartTime { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMember()]
        public DateTime OverTime { get; set; }
        /// <summary>
        /// 温度
        /// </summary>
        [DataMember()]
        public Decimal Temp { get; set; }
        /// <summary>
        /// 压力值
        /// </summary>
        [DataMember()]
        public Int32 Pressure { get; set; }
    }
}
