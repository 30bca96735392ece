/*
 * Sends PacketGetVersionInfo through CmdPacket and expects its reply under
 * CmdType.CT_GetVersionInfo.
 */
using BTSCS;

namespace Network
{
    /// <summary>
    /// 获取版本信息(TestID 为0时是设备信息)，回应 PacketGetVersionInfoResp
    /// </summary>
    public class CmdGetVersionInfo : CmdPacket<PacketGetVersionInfo>
    {
        public CmdGetVersionInfo(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.CT_GetVersionInfo;
        }
    }
}
