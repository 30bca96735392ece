using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    /// <summary>
    /// Full test request: the header, the selected batteries and channels, and the contact, step
    /// and protect settings. StepSettings order and each StepNo are stored separately, so nothing
    /// here keeps them consistent. Reference members are null when omitted. SampleTime, ProtectTemp
    /// and FireTemp default to 0.
    /// </summary>
    [DataContract()]
    public class TestSetting
    {
        /// <summary>
        /// 流程
        /// </summary>
        [DataMember()]
        public String Proc { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        [DataMember()]
        public String Ops { get; set; }

        /// <summary>
        /// 设置的批次号
        /// </summary>
        [DataMember()]
        public String Batch { get; set; }

        /// <summary>
        /// 设置的电池型号
        /// </summary>
        [DataMember()]
        public String BatteryType { get; set; }

        /// <summary>
        /// 设置的batch号，若是取工装上的条码，则该字段为空
        /// </summary>
        [DataMember()]
        public String Cell { get; set; }

        /// <summary>
        /// 设置的工装编码
        /// </summary>
        [DataMember()]
        public String TrayCode { get; set; }

        /// <summary>
        /// 工装类型
        /// </summary>
        [DataMember()]
        public TrayType TrayType { get; set; }
        /// <summary>
        /// 选中的电池
        /// </summary>
        [DataMember()]
        public Dictionary<Int32, String> BatteryCodes { get; set; }

        /// <summary>
        /// 设备选中的通道
        /// </summary>
        [DataMember()]
        public Dictionary<Int32, ChannelStatus> Channels { get; set; }

        /// <summary>
        /// 接触参数
        /// </summary>
        [DataMember()]
        public ContactSetting ContactSetting { get; set; }

        /// <summary>
        /// 流程步序
        /// </summary>
        [DataMember()]
        public List<StepSetting> StepSettings { get; set; }
        /// <summary>
        /// 采样时间
        /// </summary>
        [DataMember()]
        public Decimal SampleTime { get; set; }

        /// <summary>
        /// 上下限流程设置
        /// </summary>
        [DataMember()]
        public ProtectSetting ProtectSetting { get; set; }

        /// <summary>
        /// 保护高温
        /// </summary>
        [DataMember()]
        public Decimal ProtectTemp { get; set; }
        /// <summary>
        /// 起火高温
        /// </summary>
        [DataMember()]
        public Decimal FireTemp { get; set; }

        /// <summary>
        /// 校准信息
        /// </summary>
        [DataMember()]
        public CalibrationInfo CalibrationInfo { get; set; }
    }
}
