using System;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    /// <summary>
    /// Every limit is nullable, so an unset limit stays distinct from zero; callers must test
    /// HasValue before comparing. Units are mixed: voltages in mV, currents in mA, capacities in
    /// uAh, check intervals in ms as Decimal, and the DeltaA delay in seconds. For example, a 5
    /// second check interval is written as 5000, but a 5 second delay is written as 5. Capacities
    /// are Int32, so the largest value is 2,147,483,647 uAh, about 2147 Ah.
    /// </summary>
    [DataContract()]
    public class ProtectSetting
    {
        /// <summary>
        /// 充电截止电压最小值（单位：mV）
        /// </summary>
        [DataMember()]
        public Int32? ChargeVoltageMin { get; set; }

        /// <summary>
        /// 充电截止电压最大值（单位：mV）
        /// </summary>
        [DataMember()]
        public Int32? ChargeVoltageMax { get; set; }

        /// <summary>
        /// 充电截止电流最小值（单位：mA）
        /// </summary>
        [DataMember()]
        public Int32? ChargeCurrentMin { get; set; }

        /// <summary>
        /// 充电截止电流最大值（单位：mA）
        /// </summary>
        [DataMember()]
        public Int32? ChargeCurrentMax { get; set; }

        /// <summary>
        /// 充电容量最小值（单位：uAH）
        /// </summary>
        [DataMember()]
        public Int32? ChargeCapacityMin { get; set; }
        /// <summary>
        /// 充电容量最大值（单位：uAH）
        /// </summary>
        [DataMember()]
        public Int32? ChargeCapacityMax { get; set; }
        /// <summary>
        /// 充电放电电压最小值（单位：mV）
        /// </summary>
        [DataMember()]
        public Int32? DischargeVoltageMin { get; set; }
        /// <summary>
        /// 充电放电电压最大值（单位：mV）
        /// </summary>
        [DataMember()]
        public Int32? DischargeVoltageMax { get; set; }

        /// <summary>
        /// 充电放电电流最小值（单位：mA）
        /// </summary>
        [DataMember()]
        public Int32? DischargeCurrentMin { get; set; }

        /// <summary>
        /// 充电放电电流最大值（单位：mA）
        /// </summary>
        [DataMember()]
        public Int32? DischargeCurrentMax { get; set; }

        /// <summary>
        /// 充电放电容量最小值（单位：uAH）
        /// </summary>
        [DataMember()]
        public Int32? DischargeCapacityMin { get; set; }

        /// <summary>
        /// 充电放电容量最大值（单位：uAH）
        /// </summary>
        [DataMember()]
        public Int32? DischargeCapacityMax { get; set; }

        /// <summary>
        /// 恒流充电过程中检测电压上升值间隔时间（单位：ms）
        /// </summary>
        [DataMember()]
        public Decimal? ChargeVoltageCheckTime { get; set; }

        /// <summary>
        /// 恒流充电过程中电压最低（单位：mV）
        /// </summary>
        [DataMember()]
        public Int32? ChargeVoltageCheckMin { get; set; }
        /// <summary>
        /// 恒流充电过程中电压最高（单位：mV）
        /// </summary>
        [DataMember()]
        public Int32? ChargeVoltageCheckMax { get; set; }

        /// <summary>
        /// 恒流充电过程中检测电压上升值间隔时间（单位：ms）
        /// </summary>
        [DataMember()]
        public Decimal? ChargeConstantCurrentCheckTime { get; set; }
        /// <summary>
        /// 恒流充电过程中电压上升值上限（单位：mV）
        /// </summary>
        [DataMember()]
        public Int32? ChargeConstantCurrentCheckMax { get; set; }

        /// <summary>
        /// 恒流充电过程中与恒压过渡时电压变化上限（单位：mV）
        /// </summary>
        [DataMember()]
        public Int32? ChargeConstantCurrentDeltaV { get; set; }

        /// <summary>
        /// 恒压充电过程中检测电流下降值间隔时间（单位：ms）
        /// </summary>
        [DataMember()]
        public Decimal? ChargeConstantVoltageCheckTime { get; set; }

        /// <summary>
        /// 恒压充电过程中电流下降值上限（单位：mA）
        /// </summary>
        [DataMember()]
        public Int32? ChargeConstantVoltageCheckMax { get; set; }

        /// <summary>
        /// 恒压充电过程中与搁置过渡时电流变化上限（单位：mA）
        /// </summary>
        [DataMember()]
        public Int32? ChargeConstantVoltageDeltaA { get; set; }

        /// <summary>
        /// 恒压充电过程中与
        /// （单位：s）
        /// </summary>
        [DataMember()]
        public Int32? ChargeConstantVoltageDeltaADelay { get; set; }

        /// <summary>
        /// 首次OCV下限值
        /// </summary>
        [DataMember()]
        public Int32? FirstOcvMin { get; set; }
        /// <summary>
        /// 首次OCV上限值
        /// </summary>
        [DataMember()]
        public Int32? FirstOcvMax { get; set; }
    }
}
