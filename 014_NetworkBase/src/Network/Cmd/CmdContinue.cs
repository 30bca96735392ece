/*
 * Sends a PacketContinue through CmdPacket; its reply is matched under CmdType.typeStart rather
 * than a type of its own.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 接续通道(ChannelID 为通道位)，回应 PacketContinueResp
    /// </summary>
    public class CmdContinue : CmdPacket<PacketContinue>
    {
        public CmdContinue(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.typeStart;
        }
    }
}
