using BatMes.Enums;
using System;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Dcir
{
    /// <summary>
    /// Internal resistance test result for one battery, together with the temperature at test and
    /// the overall outcome in Result.
    /// </summary>
    [DataContract]
    public class BatteryDcirResult
    {
        /// <summary>
        /// 电池编码
        /// </summary>
        [DataMember]
        public string BatteryCode { get; set; }
        /// <summary>
        /// 交流内阻
        /// </summary>
        [DataMember]
        public decimal Dcir { get; set; }
        /// <summary>
        /// 内阻结果
        /// </summary>
        [DataMember]
        public BatteryResult DcirResult { get; set; }
        /// <summary>
        /// 交流内阻测试温度
        /// </summary>
        [DataMember]
        public decimal Temp { get; set; }
        /// <summary>
        /// 温度结果
        /// </summary>
        [DataMember]
        public BatteryResult TempResult { get; set; }
        /// <summary>
        /// 交流内阻结果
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
