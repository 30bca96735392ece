/*
 * Single-packet command sending a PacketSetPopedom under CT_SetPopedom; ParentWnd sits beside the
 * inherited Parent for the sender's window.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 设置权限，回应 PacketSetPopedomResp；事件中带回本命令，ParentWnd 区分发送窗口
    /// </summary>
    public class CmdSetPopedom : CmdPacket<PacketSetPopedom>
    {
        /// <summary>发送命令的窗口</summary>
        public object ParentWnd { get; set; }

        public CmdSetPopedom(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.CT_SetPopedom;
        }
    }
}
