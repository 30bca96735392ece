/*
 * Sends PacketGetZwjSn through CmdPacket and expects its reply under CmdType.GetZwjSn.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 获取中位机序列号，回应 PacketGetZwjSnResp
    /// </summary>
    public class CmdGetZwjSn : CmdPacket<PacketGetZwjSn>
    {
        public CmdGetZwjSn(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetZwjSn;
        }
    }
}
