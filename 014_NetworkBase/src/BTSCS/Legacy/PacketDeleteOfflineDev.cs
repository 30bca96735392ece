/*
 * Send packet that asks for offline devices to be deleted; it has no body beyond the shared head
 * and tail.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 删除脱机设备
    /// </summary>
    public class PacketDeleteOfflineDev : PacketSendEx
    {
        public PacketDeleteOfflineDev()
        {
            CmdEx = PacketCS.CMD_DEL_OFFLINE_DEV;
        }
    }
}
