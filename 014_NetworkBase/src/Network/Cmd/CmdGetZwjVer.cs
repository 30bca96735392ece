/*
 * Sends PacketGetZwjVer through CmdPacket and expects its reply under CmdType.GetZwjVer.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 获取中位机版本，回应 PacketGetZwjVerResp
    /// </summary>
    public class CmdGetZwjVer : CmdPacket<PacketGetZwjVer>
    {
        public CmdGetZwjVer(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetZwjVer;
        }
    }
}
