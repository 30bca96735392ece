/*
 * Sends PacketGetXwjVer through CmdPacket and expects its reply under CmdType.GetXwjVer.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 获取下位机版本(UnitID 为下位机号)，回应 PacketGetXwjVerResp
    /// </summary>
    public class CmdGetXwjVer : CmdPacket<PacketGetXwjVer>
    {
        public CmdGetXwjVer(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetXwjVer;
        }
    }
}
