/*
 * Sends PacketGetZwjSnEx through CmdPacket and expects its reply under CmdType.CT_GetZwjSn, not
 * GetZwjSn.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 获取中位机序列号(带测试ID)，回应 PacketGetZwjSnExResp
    /// </summary>
    public class CmdGetZwjSnEx : CmdPacket<PacketGetZwjSnEx>
    {
        public CmdGetZwjSnEx(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.CT_GetZwjSn;
        }
    }
}
