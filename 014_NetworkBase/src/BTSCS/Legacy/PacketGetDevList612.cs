/*
 * Request for a device list; only the command code is set, and no body fields are added.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取某设备类型的设备列表(6_12)，DevType为设备类型
    /// </summary>
    public class PacketGetDevList612 : PacketSendEx
    {
        public PacketGetDevList612()
        {
            CmdEx = PacketCS.CMD_GET_DEV_LIST612;
        }
    }
}
