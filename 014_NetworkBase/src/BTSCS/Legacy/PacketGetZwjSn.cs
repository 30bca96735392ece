/*
 * Sets only the command code; head, body and tail handling come from PacketSendEx.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取中位机序列号
    /// </summary>
    public class PacketGetZwjSn : PacketSendEx
    {
        public PacketGetZwjSn()
        {
            CmdEx = PacketCS.CMD_GET_ZWJ_SN;
        }
    }
}
