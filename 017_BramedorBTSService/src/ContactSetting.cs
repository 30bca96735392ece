using System;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    /// <summary>
    /// 接触测试参数设置类
    /// </summary>
    [DataContract()]
    public class ContactSetting
    {
        /// <summary>
        /// 负脉冲个数
        /// </summary>
        [DataMember()]
        public Int32 NGNum { get; set; }

        /// <summary>
        /// 反向脉冲电压(mV)
        /// </summary>
        [DataMember()]
        public Int32 ReverseVoltage { get; set; }
        /// <summary>
        /// 充电电流（mA）
        /// </summary>
        [DataMember()]
        public Int32 ChargeCurrent { get; set; }
        /// <summary>
        /// 充电时间（秒）
        /// </summary>
        [DataMember()]
        public Decimal ChargeTime { get; set; }
        /// <summary>
        /// 判定电压最小值
        /// </summary>
        [DataMember()]
        public Int32 ResultVoltageMin { get; set; }
        /// <summary>
        /// 判定电压最大值
        /// </summary>
        [DataMember()]
        public Int32 ResultVoltageMax { get; set; }
    }
}
