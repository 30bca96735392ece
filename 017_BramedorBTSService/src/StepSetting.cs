using System;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    /// <summary>
    /// Every parameter after StepType is nullable, so a step can leave any of them unset, and
    /// readers must handle null. StepNo and StepType are plain value types. When omitted they
    /// become 0 and the StepType member with value 0. StepNo is stored independently of list
    /// position in TestSetting.StepSettings.
    /// </summary>
    [DataContract()]
    public class StepSetting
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
        /// 电流
        /// </summary>
        [DataMember()]
        public Int32? Current { get; set; }
        /// <summary>
        /// 电压
        /// </summary>
        [DataMember()]
        public Int32? Voltage { get; set; }
        /// <summary>
        /// 功率
        /// </summary>
        [DataMember()]
        public Int32? Power { get; set; }
        /// <summary>
        /// 阻抗
        /// </summary>
        [DataMember()]
        public Int32? Resistance { get; set; }
        /// <summary>
        /// 工步时间
        /// </summary>
        [DataMember()]
        public Decimal? Duration { get; set; }
        /// <summary>
        /// 最大工步时间
        /// </summary>
        [DataMember()]
        public Decimal? MaxDuration { get; set; }
        /// <summary>
        /// 停止电流
        /// </summary>
        [DataMember()]
        public Int32? StopCurrent { get; set; }

        /// <summary>
        /// 停止电压
        /// </summary>
        [DataMember()]
        public Int32? StopVoltage { get; set; }

        /// <summary>
        /// 停止容量
        /// </summary>
        [DataMember()]
        public Int32? StopCapacity { get; set; }
        /// <summary>
        /// SOC
        /// </summary>
        [DataMember()]
        public Decimal? SOC { get; set; }

        /// <summary>
        /// 正向电压变化值
        /// </summary>
        [DataMember()]
        public Int32? PlusDeltaV { get; set; }

        /// <summary>
        /// 负向电压变化值
        /// </summary>
        [DataMember()]
        public Int32? MinusDeltaV { get; set; }

        /// <summary>
        /// 正向电流变化值
        /// </summary>
        [DataMember()]
        public Int32? PlusDeltaA { get; set; }

        /// <summary>
        /// 负向电流变化值
        /// </summary>
        [DataMember()]
        public Int32? MinusDeltaA { get; set; }

        /// <summary>
        /// 直流内阻温度
        /// </summary>
        [DataMember()]
        public Decimal? DcirTemp { get; set; }

        /// <summary>
        /// 直流内阻阻值校正系数
        /// </summary>
        [DataMember()]
        public Decimal? DcirResistanceRate { get; set; }

        /// <summary>
        /// 直流内阻测试均值下限
        /// </summary>
        [DataMember()]
        public Decimal? DcirResistanceMin { get; set; }
        /// <summary>
        /// 直流内阻测试均值上限
        /// </summary>
        [DataMember()]
        public Decimal? DcirResistanceMax { get; set; }
    }
}
