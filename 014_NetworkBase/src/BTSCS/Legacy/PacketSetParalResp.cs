/*
 * Response to the parallel on/off switch; it only assigns its command code.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 并联开关回应
    /// </summary>
    public class PacketSetParalResp : PacketRespEx
    {
        public PacketSetParalResp()
        {
            CmdEx = PacketCS.RESP_SET_PARAL;
        }
    }
}
