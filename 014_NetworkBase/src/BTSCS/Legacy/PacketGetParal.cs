/*
 * Request for the parallel conditions; only the command code is set, and no body follows.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取设备的并联条件
    /// </summary>
    public class PacketGetParal : PacketSendEx
    {
        public PacketGetParal()
        {
            CmdEx = PacketCS.CMD_GET_PARAL;
        }
    }
}
