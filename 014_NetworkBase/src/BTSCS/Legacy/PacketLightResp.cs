/*
 * Reply to the lamp request with no payload, tagged RESP_LIGHT; the framing comes from
 * PacketRespEx.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 点灯回应
    /// </summary>
    public class PacketLightResp : PacketRespEx
    {
        public PacketLightResp()
        {
            CmdEx = PacketCS.RESP_LIGHT;
        }
    }
}
