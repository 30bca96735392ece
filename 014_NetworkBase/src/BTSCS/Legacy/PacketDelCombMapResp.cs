/*
 * Response to the delete-combined-mapping command; it carries no body beyond the shared head and
 * tail.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 删除超级映射回应，DevID为超级设备号
    /// </summary>
    public class PacketDelCombMapResp : PacketRespEx
    {
        public PacketDelCombMapResp()
        {
            CmdEx = PacketCS.RESP_DEL_COMBMAP;
        }
    }
}
