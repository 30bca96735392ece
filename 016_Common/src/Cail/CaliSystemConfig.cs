namespace Common.Cail
{
    /// <summary>
    /// 校准系统配置 (校准窗口持有, 自动线按工位设置)
    /// </summary>
    public class CaliSystemConfig
    {
        /// <summary>
        /// 多工装模式 (无锡: 一个工位用多个工装)
        /// </summary>
        public bool MultiToolMode { get; set; }
    }
}
