/*
 * Heartbeat request with no payload; only CmdEx is set, so all encoding and decoding is left to
 * PacketSendEx.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 终端机向服务器发送心跳包
    /// </summary>
    public class PacketHeartBeat : PacketSendEx
    {
        public PacketHeartBeat()
        {
            CmdEx = PacketCS.CMD_HEART_BEAT;
        }
    }
}
