/*
 * Sends the old-protocol reserve-pause query as a PacketProto wrapped around a
 * ProtocGetReserveStop82, starting from the default message. SendCmd copies the device fields from
 * the message into the frame header before sending.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 获取预约暂停(旧 Protoc 协议，ProtocGetReserveStop82)，回应 ProtocGetReserveStop82Resp
    /// </summary>
    public class CmdGetReservePause : CmdPacket<PacketProto>
    {
        public CmdGetReservePause(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.获取预约暂停;
            Cmd = new PacketProto(PacketCS.CMD_GET_RESERVE_PAUSE, ProtocGetReserveStop82.DefaultInstance);
        }

        /// <summary>
        /// 包头的设备取自消息中的设备
        /// </summary>
        public override void SendCmd()
        {
            ProtocGetReserveStop82 proto = Cmd.Proto as ProtocGetReserveStop82;
            // If Proto has been replaced by another message type, the header is left unchanged.
            if (null != proto)
            {
                Cmd.DevType = (byte)proto.DevType;
                Cmd.DevID = (ushort)proto.DevID;
                Cmd.UnitID = (byte)proto.UnitID;
            }
            base.SendCmd();
        }
    }
}
