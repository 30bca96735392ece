namespace Common.Ndc
{
    /// <summary>
    /// 测试数据文件里各类数据的键: 0为主数据, 日志等其它数据各有一个非0的键
    /// </summary>
    public static class AuxKey
    {
        /// <summary>日志数据的键</summary>
        public static long GetLogKey()
        {
            return 1L << 32;
        }
    }
}
