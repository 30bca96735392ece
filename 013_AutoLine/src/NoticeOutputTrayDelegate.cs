namespace AutoLine
{
    /// <summary>
    /// 通知出料 (拷盘) 的异步调用
    /// </summary>
    public delegate void NoticeOutputTrayDelegate(FixtureStatus fix);
}
