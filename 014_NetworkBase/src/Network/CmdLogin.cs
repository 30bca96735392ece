/*
 * Sends one PacketLogin, which the caller fills through Cmd. Because SendNextCmd is not
 * overridden, the command completes on its first successful response.
 */
namespace Network
{
    /// <summary>
    /// 登录命令，回应 PacketConnectResp 后完成
    /// </summary>
    public class CmdLogin : CmdToSvr
    {
        private PacketLogin _cmd = new PacketLogin();

        public PacketLogin Cmd { get { return _cmd; } }

        public CmdLogin(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.Login;
            // The device type is set to All rather than to one specific type.
            _devType = (byte)Common.DevType.type.All;
        }

        public override void SendCmd()
        {
            SendNetWork.SendCmd(_cmd);
            base.SendCmd();
        }

        public override void ResendCmd()
        {
            SendNetWork.SendCmd(_cmd);
            base.ResendCmd();
        }
    }
}
