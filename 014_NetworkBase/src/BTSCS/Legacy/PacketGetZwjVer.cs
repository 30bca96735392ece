/*
 * Zwj version request with no payload; it only sets CmdEx to CMD_GET_ZWJ_VER for the PacketSendEx
 * framing.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取中位机版本
    /// </summary>
    public class PacketGetZwjVer : PacketSendEx
    {
        public PacketGetZwjVer()
        {
            CmdEx = PacketCS.CMD_GET_ZWJ_VER;
        }
    }
}
