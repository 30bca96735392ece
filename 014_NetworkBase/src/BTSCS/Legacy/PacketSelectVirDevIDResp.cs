/*
 * Response to virtual-device selection with no body fields of its own; only the command code is
 * assigned.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 选择虚拟设备回应
    /// </summary>
    public class PacketSelectVirDevIDResp : PacketRespEx
    {
        public PacketSelectVirDevIDResp()
        {
            CmdEx = PacketCS.RESP_SELECT_VIR_DEVICE;
        }
    }
}
