namespace AutoLine
{
    /// <summary>
    /// 无锡 (WX) 预测流程的通道失败状态 (存于 ini PreReverseVolNG/PreResultVolNG)
    /// </summary>
    // Bad channel (AutoLine.TSCIndeedAndWXPretest sets BadChannel), reverse voltage NG, result voltage NG
    public enum WxStatusType
    {
        Normal = 0,
        BadChannel = 1,
        ReverseVolNG = 2,
        ResultVolNG = 3,
    }
}
