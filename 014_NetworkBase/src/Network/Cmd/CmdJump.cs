/*
 * Sends PacketJump through CmdPacket and expects its reply under CmdType.cmdJump.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 跳转到工步 StepID，回应 PacketJumpResp
    /// </summary>
    public class CmdJump : CmdPacket<PacketJump>
    {
        public CmdJump(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.cmdJump;
        }
    }
}
