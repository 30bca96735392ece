namespace AutoLine
{
    /// <summary>
    /// SendTip 的工装号参数中不属于某个工装的提示 (数据库导出等) 用的编号
    /// </summary>
    public static class ModuleIndex
    {
        /// <summary>不属于任何工装</summary>
        public const int None = 0;
    }
}
