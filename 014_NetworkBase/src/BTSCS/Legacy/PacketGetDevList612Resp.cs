/*
 * Reuses the whole PacketGetDevListResp wire format and only swaps in a different reply command
 * code.
 */
namespace BTSCS
{
    /// <summary>
    /// 获取设备列表回应(6_12)，格式同 PacketGetDevListResp
    /// </summary>
    public class PacketGetDevList612Resp : PacketGetDevListResp
    {
        public PacketGetDevList612Resp()
        {
            CmdEx = PacketCS.RESP_GET_DEV_LIST612;
        }
    }
}
