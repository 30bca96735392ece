/*
 * Sends PacketGetIP through CmdPacket and expects its reply under CmdType.GetZwjIP.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 获取中位机IP，回应 PacketGetIPResp
    /// </summary>
    public class CmdGetIP : CmdPacket<PacketGetIP>
    {
        public CmdGetIP(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetZwjIP;
        }
    }
}
