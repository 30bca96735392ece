/*
 * Response to the delete-offline-device command; it carries no body beyond the shared head and
 * tail.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 删除脱机设备回应
    /// </summary>
    public class PacketDeleteOfflineDevResp : PacketRespEx
    {
        public PacketDeleteOfflineDevResp()
        {
            CmdEx = PacketCS.RESP_DEL_OFFLINE_DEV;
        }
    }
}
