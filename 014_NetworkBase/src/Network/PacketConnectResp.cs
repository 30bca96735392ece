namespace Network
{
    /// <summary>
    /// 登录回应(1字节命令 0x80)，帧头的 DevType/DevID 为登录命令所在的队列(DevType.All, 0)
    /// </summary>
    public class PacketConnectResp : Packet
    {
        public const byte RESP_LOGIN = 0x80;

        public PacketConnectResp()
        {
            CmdEx = RESP_LOGIN;
        }
    }
}
