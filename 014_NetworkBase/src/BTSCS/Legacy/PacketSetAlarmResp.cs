/*
 * Response to the alarm request; it only assigns its command code.
 */
using Network;

namespace BTSCS
{
    /// <summary>
    /// 设置声光报警回应
    /// </summary>
    public class PacketSetAlarmResp : PacketRespEx
    {
        public PacketSetAlarmResp()
        {
            CmdEx = PacketCS.RESP_SET_ALARM;
        }
    }
}
