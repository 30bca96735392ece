/*
 * Describes one temperature-box protocol message and a group of message purposes. Both are plain
 * data holders, and the group's name and text are worked out from TempBoxMsgMode values through
 * TempBoxEnum.Text.
 */
using System.Collections.Generic;
using System.Linq;
using static BTS9.TempBoxEnum;

namespace BTS9
{
    /// <summary>
    /// 温箱协议的一条消息: 名称、用途、收发方式、发送间隔(毫秒)、发送和接收的格式
    /// </summary>
    public class TempBoxMsg
    {
        public string CmdName { get; set; } = string.Empty;
        public TempBoxMsgMode MsgMode { get; set; }
        public TempBoxSendReceiveType SendReceiveMode { get; set; }
        public uint TimeInterval { get; set; }
        public List<TempBoxSendReceiveSegment> SendSegmentList { get; set; } = new List<TempBoxSendReceiveSegment>();
        public List<TempBoxSendReceiveSegment> ReceiveSegmentList { get; set; } = new List<TempBoxSendReceiveSegment>();
    }

    /// <summary>
    /// 消息组: 一种用途(名称)下依次发送的各用途的消息
    /// </summary>
    public class TempBoxMsgGroup
    {
        public TempBoxMsgMode MsgGroupMode { get; set; }

        public string MsgGroupName
        {
            get { return Text(MsgGroupMode); }
        }

        public List<TempBoxMsgMode> MsgGroupList { get; set; } = new List<TempBoxMsgMode>();

        /// <summary>组内各消息用途的文本, 以逗号隔开</summary>
        public string MsgGroupStr()
        {
            // Each mode is turned into text with TempBoxEnum.Text, and the texts are joined in
            // list order. An empty list gives an empty string, and a duplicated mode appears
            // twice.
            return string.Join(",", MsgGroupList.Select(Text));
        }
    }
}
