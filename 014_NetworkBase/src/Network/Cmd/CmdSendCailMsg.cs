/*
 * Sends one calibration frame per send or resend, picking by device type between an old-protocol
 * PacketProto and a Plus-protocol PacketPlus. The base class holds both frames and chooses between
 * them in Current each time it sends; the three subclasses only add fields carried with the
 * command, and the lower-board one also sets DevID and a 1-based XwjID.
 */
using BTSCS;
using SELNEVEX;

namespace Network
{
    /// <summary>
    /// 校准命令: 中位机校准包由 ProtocCali(旧协议 CMD_FORWARD_CALI)或 TPacketCali(道半协议 CMD_CALI)携带，
    /// 按设备类型发其中一个；回应由 SendNextCmd(SERVER_CMD_CALI) 匹配
    /// </summary>
    public class CmdSendCaliBase : CmdToSvr
    {
        /// <summary>
        /// Both frames start with empty default messages; callers replace them through Cmd or
        /// CmdPlus.
        /// </summary>
        private PacketProto _cmd = new PacketProto(PacketCS.CMD_FORWARD_CALI, ProtocCali.DefaultInstance);
        private PacketPlus _cmdPlus = new PacketPlus(BTSCS.PacketPlus.CMD_CALI, TPacketCali.DefaultInstance);

        public CmdSendCaliBase(OnLineInterface netWork, Common.DevType.type devType)
            : base(netWork, (byte)devType, 0)
        {
            _currCmdType = CmdType.SERVER_CMD_CALI;
        }

        /// <summary>旧协议帧</summary>
        public PacketProto Cmd { get { return _cmd; } set { _cmd = value; } }
        /// <summary>道半协议帧</summary>
        public PacketPlus CmdPlus { get { return _cmdPlus; } set { _cmdPlus = value; } }

        /// <summary>
        /// Plus devices get _cmdPlus as it is; otherwise the old frame's header is rewritten on
        /// every call from DevType and from the ProtocCali's DevID, so a replaced Cmd is still
        /// addressed correctly.
        /// </summary>
        private Packet Current
        {
            get
            {
                if (Common.DevType.IsPlus((Common.DevType.type)DevType))
                {
                    return _cmdPlus;
                }
                // 旧协议的设备号在 ProtocCali 里, 帧头也带上
                _cmd.DevType = DevType;
                // If the message is not a ProtocCali, DevID keeps its previous header value.
                ProtocCali proto = _cmd.Proto as ProtocCali;
                if (null != proto)
                {
                    _cmd.DevID = (ushort)proto.DevID;
                }
                return _cmd;
            }
        }

        public override void SendCmd()
        {
            if (null != SendNetWork)
            {
                SendNetWork.SendCmd(Current);
            }
            base.SendCmd();
        }

        public override void ResendCmd()
        {
            if (null != SendNetWork)
            {
                SendNetWork.SendCmd(Current);
            }
            base.ResendCmd();
        }
    }

    /// <summary>
    /// 校准命令(旧校准界面): 带 CailMessage
    /// </summary>
    public class CmdSendCailMsg : CmdSendCaliBase
    {
        public Common.Cail.CailMessage cailMessage;

        public CmdSendCailMsg(OnLineInterface netWork, Common.DevType.type devType)
            : base(netWork, devType)
        {
        }
    }

    /// <summary>
    /// 中位机校准命令(新校准界面): 带 CaliCmdReplyMsg
    /// </summary>
    public class CmdSendCaliZwjMsg : CmdSendCaliBase
    {
        public Common.NewCali.CaliCmdReplyMsg CaliCmdReply;

        public CmdSendCaliZwjMsg(OnLineInterface netWork, Common.DevType.type devType)
            : base(netWork, devType)
        {
        }
    }

    /// <summary>
    /// 下位机校准命令(新校准界面): 每块下位机一个命令队列
    /// </summary>
    public class CmdSendCaliXwjMsg : CmdSendCaliBase
    {
        public Common.NewCali.CaliCmdReplyMsg CaliCmdReply;
        /// <summary>下位机号, 从1开始</summary>
        public int XwjID;

        public CmdSendCaliXwjMsg(OnLineInterface netWork, Common.DevType.type devType, ushort sDevID, int nXwjID)
            : base(netWork, devType)
        {
            // The base constructor passes DevID 0, so the device is set here afterwards.
            DevID = sDevID;
            XwjID = nXwjID;
        }
    }
}
