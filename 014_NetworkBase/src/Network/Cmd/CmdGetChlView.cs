/*
 * Wraps PacketGetChlView with reply type typeGetChlView. objParent is stored as Parent without a
 * check, so passing null is allowed.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 获取通道视图，回应 PacketGetChlViewResp；Parent 为空时用回应刷新检具和从机在线状态
    /// </summary>
    public class CmdGetChlView : CmdPacket<PacketGetChlView>
    {
        public CmdGetChlView(OnLineInterface netWork, object objParent)
            : base(netWork)
        {
            _currCmdType = CmdType.typeGetChlView;
            Parent = objParent;
        }
    }
}
