namespace Network
{
    /// <summary>
    /// 2字节命令帧：服务器向终端机的回应或推送，命令 = 请求命令 | 0x8000(帧格式见 Packet)
    /// </summary>
    public class PacketRespEx : Packet
    {
        public PacketRespEx()
        {
            _head = HEAD_CMD_EX;
        }
    }
}
