/*
 * Reuses the 76 fragment layout and only changes the command code to 79.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送工步文件(79)，工步数据分包发送；帧体同 PacketSendStep76
    /// </summary>
    public class PacketSendStep79 : PacketSendStep76
    {
        public PacketSendStep79()
        {
            CmdEx = PacketCS.CMD_SEND_STEP79;
        }
    }
}
