using Common;

namespace AutoLine
{
    /// <summary>
    /// 停线定时抽真空设置 (AutoLine.StopLineVaccumAndPlatform RunStopLineAutoVaccum / StopLineVaccum 读取)
    /// </summary>
    public partial class AutoLineSysConfig
    {
        /// <summary>
        /// 停线定时抽真空间隔; 单位为天, StopLineVaccumTimeIsMinute 为 true 时为分钟 (整数文本)
        /// </summary>
        [IniConventionalAttributes]
        public string StopLineVaccumTime { get; set; } = "1";

        /// <summary>
        /// 停线定时抽真空间隔的单位是否为分钟 (false 为天)
        /// </summary>
        [IniConventionalAttributes]
        public bool StopLineVaccumTimeIsMinute { get; set; }

        /// <summary>
        /// 停线定时抽真空保持时间, 单位分钟 (整数文本)
        /// </summary>
        [IniConventionalAttributes]
        public string StopLineAutoVaccumTime { get; set; } = "1";
    }
}
