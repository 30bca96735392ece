namespace AutoLine
{
    /// <summary>
    /// 一个工步的工时 (time: 小时, 文本)
    /// </summary>
    public class SFCTimeInfo
    {
        public string step { get; set; }
        public string time { get; set; }
    }
}
