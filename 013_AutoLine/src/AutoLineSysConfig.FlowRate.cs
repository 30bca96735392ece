using Common;

namespace AutoLine
{
    public partial class AutoLineSysConfig
    {
        /// <summary>
        /// 流量测试工装地址 (空时用 127.0.0.1)
        /// </summary>
        [IniConventionalAttributes]
        public string FRFrockIP { get; set; }
    }
}
