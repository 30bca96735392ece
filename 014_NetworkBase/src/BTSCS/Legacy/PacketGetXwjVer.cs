/*
 * Sets only the command code; encoding and decoding are inherited from PacketSendEx.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取下位机版本，UnitID为下位机号
    /// </summary>
    public class PacketGetXwjVer : PacketSendEx
    {
        public PacketGetXwjVer()
        {
            CmdEx = PacketCS.CMD_GET_XWJ_VER;
        }
    }
}
