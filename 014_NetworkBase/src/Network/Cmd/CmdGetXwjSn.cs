/*
 * Sends PacketGetXwjSn through CmdPacket and expects its reply under CmdType.GetXwjSn.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 获取下位机序列号，回应 PacketGetXwjSnResp
    /// </summary>
    public class CmdGetXwjSn : CmdPacket<PacketGetXwjSn>
    {
        public CmdGetXwjSn(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetXwjSn;
        }
    }
}
