/*
 * Single-packet command that sends a PacketResetChlStatus, tagged with the cmdResetChlStatus
 * command type.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 清空通道异常状态，回应 PacketResetChlStatusResp
    /// </summary>
    public class CmdResetChlStatus : CmdPacket<PacketResetChlStatus>
    {
        public CmdResetChlStatus(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.cmdResetChlStatus;
        }
    }
}
