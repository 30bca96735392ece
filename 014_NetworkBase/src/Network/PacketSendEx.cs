/*
 * Marks a frame as a 2-byte-command request by selecting the extended head in its constructor.
 */
namespace Network
{
    /// <summary>
    /// 2字节命令帧：终端机向服务器发送的请求(帧格式见 Packet)
    /// </summary>
    public class PacketSendEx : Packet
    {
        public PacketSendEx()
        {
            _head = HEAD_CMD_EX;
        }
    }
}
