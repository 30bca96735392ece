/*
 * Sends a list of protocol frames one at a time through CmdToSvrPlus, advancing on each successful
 * response. AddCmd splits a message into as many frames as it needs.
 */
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// 多包的道半协议命令：按顺序发送 ListCmd 中的帧，每帧收到成功回应后发下一帧
    /// </summary>
    public class CmdToSvrPlusList : CmdToSvrPlus
    {
        private List<PacketPlus> _listCmd = new List<PacketPlus>();
        private int _cmdIndex;

        public CmdToSvrPlusList(OnLineInterface netWork, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
        }

        /// <summary>要发送的帧</summary>
        public List<PacketPlus> ListCmd { get { return _listCmd; } }
        /// <summary>当前帧序号(已收到成功回应的帧数)</summary>
        public int PacketIndex { get { return _cmdIndex; } }
        /// <summary>总帧数</summary>
        public int PacketCount { get { return _listCmd.Count; } }

        /// <summary>
        /// 加入一条消息，超过一帧长度时分为多帧
        /// </summary>
        protected void AddCmd(SELNEVEX.ProtoInterface proto, ushort cmd)
        {
            // The frames of one message are appended in SubIndex order, so they go out one after
            // another.
            SetSubCmd(proto, cmd, _listCmd);
        }

        public override void SendCmd()
        {
            // The current frame is copied into CmdPlus, so the inherited ResendCmd resends this
            // same frame. Past the end, CmdPlus is null and nothing is sent.
            CmdPlus = _cmdIndex < _listCmd.Count ? _listCmd[_cmdIndex] : null;
            base.SendCmd();
        }

        public override bool SendNextCmd()
        {
            _cmdIndex++;
            if (_cmdIndex >= _listCmd.Count)
            {
                return false;
            }
            SendCmd();
            return true;
        }
    }
}
