/*
 * Empty reply to the restart request, tagged RESP_RESTART_ZWJ; PacketRespEx does all the framing.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 重启中位机回应
    /// </summary>
    public class PacketRestartZwjResp : PacketRespEx
    {
        public PacketRestartZwjResp()
        {
            CmdEx = PacketCS.RESP_RESTART_ZWJ;
        }
    }
}
