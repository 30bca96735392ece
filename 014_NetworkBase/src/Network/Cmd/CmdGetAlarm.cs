/*
 * Sends PacketGetAlarm through CmdPacket with reply type GetAlarm. IsClearAllAlarm and ListChl are
 * only stored here for whoever handles the reply, and ListChl starts empty rather than null.
 */
using System.Collections.Generic;
using BTSCS;

namespace Network
{
    /// <summary>
    /// 获取声光报警设置，回应 PacketGetAlarmResp 后按 IsClearAllAlarm 清除报警
    /// </summary>
    public class CmdGetAlarm : CmdPacket<PacketGetAlarm>
    {
        /// <summary>清除设备下所有通道的报警，否则只清除 ListChl 中的通道</summary>
        public bool IsClearAllAlarm { get; set; }
        /// <summary>要清除报警的通道</summary>
        public List<Common.Channel> ListChl { get; set; } = new List<Common.Channel>();

        public CmdGetAlarm(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.GetAlarm;
        }
    }
}
