/*
 * Request for the IP list; it sets the command code and sends no fields.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取中位机IP
    /// </summary>
    public class PacketGetIP : PacketSendEx
    {
        public PacketGetIP()
        {
            CmdEx = PacketCS.CMD_GET_IP;
        }
    }
}
