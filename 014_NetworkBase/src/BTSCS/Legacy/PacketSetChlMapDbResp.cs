/*
 * Response to saving channel mappings; it only assigns its command code.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 保存映射回应
    /// </summary>
    public class PacketSetChlMapDbResp : PacketRespEx
    {
        public PacketSetChlMapDbResp()
        {
            CmdEx = PacketCS.RESP_SET_CHLMAP_DB;
        }
    }
}
