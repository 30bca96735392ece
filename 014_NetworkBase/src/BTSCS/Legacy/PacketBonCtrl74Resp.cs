/*
 * Response to the press-bed open/close command; it carries no body beyond the shared head and
 * tail.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 压床打开或闭合回应
    /// </summary>
    public class PacketBonCtrl74Resp : PacketRespEx
    {
        public PacketBonCtrl74Resp()
        {
            CmdEx = PacketCS.RESP_BON_CTRL74;
        }
    }
}
