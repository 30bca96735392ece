/*
 * Sends PacketGetPopedom through CmdPacket with reply type CT_GetPopedom. SendNextCmd decides from
 * RespEndFlag whether the command is finished.
 */
using System.Collections.Generic;
using BTSCS;

namespace Network
{
    /// <summary>
    /// 获取权限；回应可分多包，每包的数据加到 ListRespBuf，RespEndFlag 为结束时整体解码
    /// </summary>
    public class CmdGetPopedom : CmdPacket<PacketGetPopedom>
    {
        /// <summary>发送命令的窗口</summary>
        public object ParentWnd { get; set; }
        /// <summary>最后收到的回应包结束标识</summary>
        public PacketGetPopedomResp.endFlag RespEndFlag { get; set; }
        /// <summary>已收到的回应数据</summary>
        public List<byte> ListRespBuf { get; } = new List<byte>();

        public CmdGetPopedom(OnLineInterface netWork)
            : base(netWork)
        {
            _currCmdType = CmdType.CT_GetPopedom;
        }

        /// <summary>
        /// 每收到一包回应调用：未收到结束包前命令留在队首继续等待(不再发送)
        /// </summary>
        public override bool SendNextCmd()
        {
            // Only the end flag finishes the command; any other value, including the default,
            // keeps it waiting.
            if (RespEndFlag == PacketGetPopedomResp.endFlag.eEnd)
            {
                return false;
            }
            // Nothing is resent here; refreshing the time makes the wait restart from this partial
            // reply.
            LastSendTime = System.DateTime.Now;
            return true;
        }
    }
}
