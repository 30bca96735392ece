namespace AutoLine
{
    /// <summary>
    /// 数据文件中记录的类别 (Seek 的第一个参数): 0 为主通道运行记录, 辅助通道从 1 起
    /// </summary>
    public enum RecordType : uint
    {
        Run = 0,
    }
}
