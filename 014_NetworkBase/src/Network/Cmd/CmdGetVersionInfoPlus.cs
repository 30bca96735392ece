/*
 * Sends the Plus-protocol version query. Every send and resend rebuilds a PacketPlus from the
 * current Cmd message and device fields, so edits made between retries go out on the next attempt.
 */
using SELNEVEX;

namespace Network
{
    /// <summary>
    /// 道半协议获取版本信息(0x20C，TPacketGetVersionInfo：通道、测试ID)，回应 TRespGetVersionInfo
    /// </summary>
    public class CmdGetVersionInfoPlus : CmdToSvrPlus
    {
        public const ushort CMD_GET_VERSION_INFO = 0x020C;

        /// <summary>请求消息</summary>
        public TPacketGetVersionInfo Cmd { get; set; } = TPacketGetVersionInfo.DefaultInstance;
        /// <summary>设备类型</summary>
        public Common.DevType.type DeviceType { get { return (Common.DevType.type)DevType; } set { DevType = (byte)value; } }
        /// <summary>发送命令的对象，回应时带回</summary>
        public object Parent { get; set; }

        public CmdGetVersionInfoPlus(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetVersionInfo;
        }

        public override void SendCmd()
        {
            SetCmdPlus();
            base.SendCmd();
        }

        public override void ResendCmd()
        {
            SetCmdPlus();
            base.ResendCmd();
        }

        private void SetCmdPlus()
        {
            // A new frame replaces CmdPlus each time instead of reusing the previous one; only
            // DevType and DevID are copied into its header.
            PacketPlus packet = new PacketPlus(CMD_GET_VERSION_INFO, Cmd);
            packet.DevType = DevType;
            packet.DevID = DevID;
            CmdPlus = packet;
        }
    }
}
