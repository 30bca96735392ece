using Common;

namespace AutoLine
{
    /// <summary>
    /// 扎钉机停机 (bStopLineNeedle) 的设置: 数字以文本保存, 使用时解析
    /// </summary>
    public partial class AutoLineSysConfig
    {
        /// <summary>距上次停机超过的天数后执行停机流程</summary>
        [IniConventionalAttributes]
        public string StopLineNeedleTime { get; set; } = "0";

        /// <summary>开线体保持的秒数</summary>
        [IniConventionalAttributes]
        public string StopLineNeedleCloseTime { get; set; } = "0";

        /// <summary>开/关线体的次数</summary>
        [IniConventionalAttributes]
        public string StopLineNeedleCloseCount { get; set; } = "0";
    }
}
