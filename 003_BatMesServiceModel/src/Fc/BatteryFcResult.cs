using BatMes.Enums;
using System;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Fc
{
    /// <summary>
    /// 电池化成结果
    /// </summary>
    [DataContract]
    public class BatteryFcResult
    {
        /// <summary>
        /// 电池编码
        /// </summary>
        [DataMember]
        public string BatteryCode { get; set; }

        /// <summary>
        /// 放电容量
        /// </summary>
        [DataMember]
        public decimal Cap { get; set; }
        /// <summary>
        /// 放电容量结果
        /// </summary>
        [DataMember]
        public BatteryResult CapResult { get; set; }

        /// <summary>
        /// 充电容量
        /// </summary>
        [DataMember]
        public decimal Cape { get; set; }
        /// <summary>
        /// 充电容量结果
        /// </summary>
        [DataMember]
        public BatteryResult CapeResult { get; set; }
        /// <summary>
        /// 容量内阻
        /// </summary>
        [DataMember]
        public decimal Vol { get; set; }
        /// <summary>
        /// 容量内阻结果
        /// </summary>
        [DataMember]
        public BatteryResult VolResult { get; set; }

        /// <summary>
        /// 化成OCV
        /// </summary>
        [DataMember]
        public decimal Ocv { get; set; }
        /// <summary>
        /// 化成OCV结果
        /// </summary>
        [DataMember]
        public BatteryResult OcvResult { get; set; }

        /// <summary>
        /// DCIR（离线内阻）
        /// </summary>
        [DataMember]
        public decimal Dcir { get; set; }
        /// <summary>
        /// DCIR结果
        /// </summary>
        [DataMember]
        public BatteryResult DcirResult { get; set; }

        /// <summary>
        /// 指定容量 
        /// </summary>

        [DataMember]
        public decimal AppointCap { get; set; }

        /// <summary>
        /// 指定容量结果
        /// </summary>
        [DataMember]
        public BatteryResult AppointCapResult { get; set; }
        /// <summary>
        /// 放电倍率连续性
        /// </summary>
        [DataMember]
        public decimal CurrRate { get; set; }

        /// <summary>
        /// 放电倍率连续性结果
        /// </summary>
        [DataMember]
        public BatteryResult CurrRateResult { get; set; }

        /// <summary>
        /// 化成结果
        /// </summary>
        [DataMember]
        public BatteryResult Result { get; set; }

        /// <summary>
        /// 结果时间
        /// </summary>
        [DataMember]
        public DateTime ResultTime { get; set; }


    }
}
