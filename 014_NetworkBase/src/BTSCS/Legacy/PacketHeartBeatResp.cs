/*
 * Heartbeat reply with an empty body tagged RESP_HEART_BEAT; all encoding and decoding come from
 * PacketRespEx.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 服务器回应心跳包
    /// </summary>
    public class PacketHeartBeatResp : PacketRespEx
    {
        public PacketHeartBeatResp()
        {
            CmdEx = PacketCS.RESP_HEART_BEAT;
        }
    }
}
