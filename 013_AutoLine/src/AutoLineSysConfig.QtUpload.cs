using System.Collections.Generic;
using Common;

namespace AutoLine
{
    /// <summary>
    /// 乾泰 (WcfUpgrade) 上传的设置
    /// </summary>
    public partial class AutoLineSysConfig
    {
        /// <summary>用户填写的表头字段: 键为 QtUploadData.Text(参数), 值为上传值</summary>
        [IniJsonSerializeAttributes]
        public Dictionary<string, string> CustomUploadSettings { get; set; } = new Dictionary<string, string>();

        /// <summary>化成名 -> 工单号</summary>
        [IniJsonSerializeAttributes]
        public Dictionary<string, string> QT_FormOrderDic { get; set; } = new Dictionary<string, string>();

        /// <summary>BMS 单体电压的 DBC 信号名 (多个以分隔符隔开)</summary>
        [IniConventionalAttributes]
        public string BmsSingleVoltSignName { get; set; } = string.Empty;

        /// <summary>BMS 电压极差的 DBC 信号名 (多个以分隔符隔开)</summary>
        [IniConventionalAttributes]
        public string BmsSingleVoltRangeSignName { get; set; } = string.Empty;

        /// <summary>上传所用的 RabbitMQ 连接</summary>
        [IniJsonSerializeAttributes]
        public RabbitMqConfig RabbitMqCfg { get; set; } = new RabbitMqConfig();
    }
}
