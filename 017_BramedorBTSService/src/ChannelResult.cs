using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    /// <summary>
    /// Per-channel outcome with its step list. The same class name also exists in the TELLETIA
    /// namespace, so code importing both namespaces must qualify it. Deserialization runs no
    /// constructor, so omitted members stay at their defaults: 0 for numbers, DateTime.MinValue for
    /// times, null for strings and lists.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ChannelResult
    {
        /// <summary>
        /// 电池编码
        /// </summary>
        [DataMember()]
        public String BatteryCode { get; set; }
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
        public Int32 StopCap { get; set; }
        /// <summary>
        /// 起始电压
        /// </summary>
        [DataMember()]
        public Int32 StartVol { get; set; }
        /// <summary>
        /// 停止电压
        /// </summary>
        [DataMember()]
        public Int32 StopVol { get; set; }
        /// <summary>
        /// 充电电流电压比
        /// </summary>
        [DataMember()]
        public Decimal ChargeCurrentVolRate { get; set; }
        /// <summary>
        /// 停止电流
        /// </summary>
        [DataMember()]
        public Int32 StopCurrent { get; set; }
        /// <summary>
        /// 直流内阻
        /// </summary>
        [DataMember()]
        public Decimal Dcir { get; set; }
        /// <summary>
        /// DcirCom
        /// </summary>
        [DataMember()]
        public Decimal DcirCom { get; set; }
        /// <summary>
        /// V1
        /// </summary>
        [DataMember()]
        public Int32 V1 { get; set; }
        /// <summary>
        /// V2
        /// </summary>
        [DataMember()]
        public Int32 V2 { get; set; }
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
        /// 充电电流时间
        /// </summary>
        [DataMember()]
        public Int32 ChargeCurrentTime { get; set; }
        /// <summary>
        /// 充电电压时间
        /// </summary>
        [DataMember()]
        public Int32 ChargeVolTime { get; set; }
        /// <summary>
        /// 充电时间
        /// </summary>
        [DataMember()]
        public Int32 ChargeTime { get; set; }
        /// <summary>
        /// 放电时间
        /// </summary>
        [DataMember()]
        public Int32 DischargeTime { get; set; }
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
        /// 测试状态
        /// </summary>
        [DataMember()]
        public String Status { get; set; }
        /// <summary>
        /// Location has no doc comment; the shown code gives it no format.
        /// </summary>
        [DataMember()]
        public String Location { get; set; }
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
        /// <summary>
        /// Null when the sender omits it; check before iterating.
        /// </summary>
        [DataMember()]
        public List<StepResult> StepResult { get; set; }
    }
}
