namespace AutoLine
{
    /// <summary>
    /// 限制同一条日志的打印次数 (最多 MaxCount 次)
    /// </summary>
    public class CPrintLogCount
    {
        public int MaxCount { get; private set; }

        public CPrintLogCount(int nMaxCount)
        {
            MaxCount = nMaxCount;
        }
    }
}
