/*
 * Send packet requesting the combined-device list for the device type given in the shared header;
 * it has no body.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取某设备类型对应的超级映射设备列表，DevType为原始设备类型
    /// </summary>
    public class PacketGetAllCombDev : PacketSendEx
    {
        public PacketGetAllCombDev()
        {
            CmdEx = PacketCS.CMD_GET_ALL_COMB_DEV;
        }
    }
}
