namespace AutoLineLogistics.Process.Export.Customize
{
    #region 工步数据类型枚举
    /// <summary>
    /// Kind of per-step reading selected for a custom export column.
    /// </summary>
    public enum TestTempPress
    {
        /// <summary>
        /// 温度
        /// </summary>
        Temp,
        /// <summary>
        /// 压力
        /// </summary>
        Press,
        /// <summary>
        /// Voltage reading.
        /// </summary>
        Volt,
    }
    #endregion
}
