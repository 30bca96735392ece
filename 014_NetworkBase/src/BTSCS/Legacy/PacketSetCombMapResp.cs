/*
 * Response to the combined-mapping request; it only assigns its command code.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 设置超级映射回应，DevID为超级设备号
    /// </summary>
    public class PacketSetCombMapResp : PacketRespEx
    {
        public PacketSetCombMapResp()
        {
            CmdEx = PacketCS.RESP_SET_COMBMAP;
        }
    }
}
