/*
 * Single-packet command sending a ProtocPLCFormationResult; before each SendCmd the packet header
 * takes its device type and ID from the message.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 发送化成结果/放货完成(ProtocPLCFormationResult)，回应 ProtocPLCFormationResultResp
    /// </summary>
    public class CmdSendFormResult : CmdPacket<PacketProto>
    {
        public CmdSendFormResult(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.FormationResult;
            Cmd = new PacketProto(PacketCS.CMD_PLC_FORMATION_RESULT, ProtocPLCFormationResult.DefaultInstance);
        }

        /// <summary>
        /// 包头的设备取自消息中的设备
        /// </summary>
        public override void SendCmd()
        {
            // Another message type leaves the header as it was; ResendCmd is not overridden, so
            // resends reuse the header set here.
            ProtocPLCFormationResult proto = Cmd.Proto as ProtocPLCFormationResult;
            if (null != proto)
            {
                Cmd.DevType = (byte)proto.DevType;
                Cmd.DevID = (ushort)proto.DevID;
            }
            base.SendCmd();
        }
    }
}
