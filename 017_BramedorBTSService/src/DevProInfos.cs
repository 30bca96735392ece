using System;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    /// <summary>
    /// Property names are lower camel case and go on the wire exactly as written. Switching them to
    /// PascalCase would change the contract, and peers would no longer fill them.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DevProInfos
    {
        /// <summary>
        /// 工装编码
        /// </summary>
        [DataMember()]
        public String clampNo { get; set; }
        /// <summary>
        /// 温度设置值
        /// </summary>
        [DataMember()]
        public Decimal temperatureSetting { get; set; }
        /// <summary>
        /// 压力设置值
        /// </summary>
        [DataMember()]
        public Decimal pressureSetting { get; set; }
        /// <summary>
        /// 冷却压力设置值
        /// </summary>
        [DataMember()]
        public Decimal coolingPressureSetting { get; set; }

        /// <summary>
        /// 当前温度值
        /// </summary>
        [DataMember()]
        public Decimal temperatureNow { get; set; }
        /// <summary>
        /// 当前压力值
        /// </summary>
        [DataMember()]
        public Decimal pressureNow { get; set; }

        /// <summary>
        /// 当前冷却压力值
        /// </summary>
        [DataMember()]
        public Decimal coolingPressureNow { get; set; }
    }
}
