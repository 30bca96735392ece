/*
 * Request for the channel view; it sets only the command code and carries no fields of its own.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 获取通道视图信息
    /// </summary>
    public class PacketGetChlView : PacketSendEx
    {
        public PacketGetChlView()
        {
            CmdEx = PacketCS.CMD_GET_CHLVIEW;
        }
    }
}
