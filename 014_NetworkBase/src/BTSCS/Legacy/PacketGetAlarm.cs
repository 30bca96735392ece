/*
 * Send packet requesting the audible/visual alarm states; it has no body.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取声光报警
    /// </summary>
    public class PacketGetAlarm : PacketSendEx
    {
        public PacketGetAlarm()
        {
            CmdEx = PacketCS.CMD_GET_ALARM;
        }
    }
}
