using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    /// <summary>
    /// Carries the same header fields as TestSetting, plus file path members. It has no step,
    /// contact or protect settings. Reference members such as BatteryCodes, Channels and
    /// CalibrationInfo are null when the peer omits them.
    /// </summary>
    [DataContract()]
    public class FileSetting
    {
        /// <summary>
        /// 流程名称
        /// </summary>
        [DataMember]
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
        /// Cell has no doc comment here; its TestSetting counterpart is documented as the batch,
        /// empty when codes come from the tray.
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
        /// 文件路径类型
        /// </summary>
        [DataMember()]
        public FilePathType FilePathType { get; set; }

        /// <summary>
        /// 文件存储路径
        /// </summary>
        [DataMember()]
        public String FilePath { get; set; }

        /// <summary>
        /// 是否重测
        /// </summary>
        [DataMember()]
        public Boolean IsRetest { get; set; }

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
        /// 校准类型
        /// </summary>
        [DataMember()]
        public CalibrationInfo CalibrationInfo { get; set; }
    }
}
