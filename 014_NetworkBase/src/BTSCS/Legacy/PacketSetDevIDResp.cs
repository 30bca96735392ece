/*
 * Response to the device-number change; it only assigns its command code.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 修改设备号回应
    /// </summary>
    public class PacketSetDevIDResp : PacketRespEx
    {
        public PacketSetDevIDResp()
        {
            CmdEx = PacketCS.RESP_SET_DEV_ID;
        }
    }
}
