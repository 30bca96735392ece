/*
 * Response to the delete-channel-mapping command; it carries no body beyond the shared head and
 * tail.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 删除原有映射回应
    /// </summary>
    public class PacketDelChlMapResp : PacketRespEx
    {
        public PacketDelChlMapResp()
        {
            CmdEx = PacketCS.RESP_DEL_CHLMAP;
        }
    }
}
