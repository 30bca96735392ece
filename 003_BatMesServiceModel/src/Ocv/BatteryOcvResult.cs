using BatMes.Enums;
using System;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Ocv
{
    /// <summary>
    /// Open-circuit test result for one battery. Each measured value has its own pass or fail
    /// result, and Result gives the overall outcome.
    /// </summary>
    [DataContract]
    public class BatteryOcvResult
    {
        /// <summary>
        /// 电芯编码
        /// </summary>
        [DataMember]
        public string BatteryCode { get; set; }
        /// <summary>
        /// 开路电压
        /// </summary>
        [DataMember]
        public decimal Ocv { get; set; }
        /// <summary>
        /// 开路电压结果
        /// </summary>
        [DataMember]
        public BatteryResult OcvResult { get; set; }
        /// <summary>
        /// 开路电阻
        /// </summary>
        [DataMember]
        public decimal Ir { get; set; }
        /// <summary>
        /// 开路电阻结果
        /// </summary>
        [DataMember]
        public BatteryResult IrResult { get; set; }
        /// <summary>
        /// 开路温度
        /// </summary>
        [DataMember]
        public decimal Temp { get; set; }
        /// <summary>
        /// 开路温度结果
        /// </summary>
        [DataMember]
        public BatteryResult TempResult { get; set; }
        /// <summary>
        /// K value measured for the battery. It is judged on its own by KvalResult.
        /// </summary>
        [DataMember]
        public decimal Kval { get; set; }
        /// <summary>
        /// 结果
        /// </summary>
        [DataMember]
        public BatteryResult KvalResult { get; set; }
        /// <summary>
        /// 测试结果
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
