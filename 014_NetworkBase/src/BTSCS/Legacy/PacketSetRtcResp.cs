/*
 * Response to the clock request; it only assigns its command code.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 设置RTC回应
    /// </summary>
    public class PacketSetRtcResp : PacketRespEx
    {
        public PacketSetRtcResp()
        {
            CmdEx = PacketCS.RESP_SET_RTC;
        }
    }
}
