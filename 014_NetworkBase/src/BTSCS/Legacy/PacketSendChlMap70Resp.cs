/*
 * Response to the channel-map send; it sets only its command code.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 发送进度视图(通道映射)回应
    /// </summary>
    public class PacketSendChlMap70Resp : PacketRespEx
    {
        public PacketSendChlMap70Resp()
        {
            CmdEx = PacketCS.RESP_SEND_CHLMAP70;
        }
    }
}
