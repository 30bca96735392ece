namespace AutoLine
{
    /// <summary>
    /// 一个通道的锁定状态: channel 为通道号(从 1 起, 文本), status "0" 为未锁定, 其它为锁定
    /// </summary>
    public class ChannelLockStatus
    {
        public string channel { get; set; }
        public string status { get; set; }
    }
}
