namespace AutoLine
{
    /// <summary>
    /// L52 产能汇总表一行的附加信息: 托盘码, 结束时间, 通道 NG 原因与备注 (SaveToOutputSingle_2 写入)
    /// </summary>
    public class SaveToOutputSingleInfo
    {
        public string TrayCode { get; set; } = string.Empty;
        public string strEndTime { get; set; } = string.Empty;
        public string strChlNgReason { get; set; } = string.Empty;
        public string strChlRemarks { get; set; } = string.Empty;
    }
}
