using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// FTS 库位通道 MES 锁定状态应答
    /// </summary>
    public class FTSMesLockRet
    {
        public int statusCode { get; set; }
        public string statusMessage { get; set; }
        public List<ChannelLockStatus> channelStatus { get; set; }
    }
}
