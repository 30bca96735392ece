/*
 * Sends a list of packets one at a time, each with its own response type. AddCmd fills two
 * parallel lists, and SendCmd and ResendCmd send the packet at _cmdIndex after setting the
 * response type. SendNextCmd moves to the next packet after each successful response until the
 * list is exhausted.
 */
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// 多包命令：按顺序发送 ListCmd 中的包，每包收到成功回应后发下一包。
    /// 每包带自己的命令类型，发送时设为 CurrCmdType，回应按它匹配队首命令。
    /// </summary>
    public class CmdToSvrList : CmdToSvr
    {
        private List<Packet> _listCmd = new List<Packet>();
        /// <summary>
        /// AddCmd and ClearCmd keep this list parallel to _listCmd, so entry i is the response type
        /// for packet i.
        /// </summary>
        private List<CmdType> _listCmdType = new List<CmdType>();
        private int _cmdIndex;

        /// <summary>发送命令的窗口/对象，回应时原样带回</summary>
        public object Parent { get; set; }

        public CmdToSvrList(OnLineInterface netWork)
            : base(netWork)
        {
        }

        public CmdToSvrList(OnLineInterface netWork, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
        }

        /// <summary>要发送的包</summary>
        public List<Packet> ListCmd { get { return _listCmd; } }
        /// <summary>当前包序号(已收到成功回应的包数)</summary>
        public int PacketIndex { get { return _cmdIndex; } }
        /// <summary>总包数</summary>
        public int PacketCount { get { return _listCmd.Count; } }

        /// <summary>
        /// 加入一包，回应按 cmdType 匹配
        /// </summary>
        protected void AddCmd(Packet packet, CmdType cmdType)
        {
            _listCmd.Add(packet);
            _listCmdType.Add(cmdType);
        }

        /// <summary>
        /// 清空已设置的包，从第一包重新开始
        /// </summary>
        protected void ClearCmd()
        {
            _listCmd.Clear();
            _listCmdType.Clear();
            _cmdIndex = 0;
        }

        private void SendCurrCmd()
        {
            // Past the last packet nothing is sent, but the base call in the caller still resets
            // the timers.
            if (_cmdIndex < _listCmd.Count)
            {
                _currCmdType = _listCmdType[_cmdIndex];
                if (null != SendNetWork)
                {
                    SendNetWork.SendCmd(_listCmd[_cmdIndex]);
                }
            }
        }

        public override void SendCmd()
        {
            SendCurrCmd();
            base.SendCmd();
        }

        public override void ResendCmd()
        {
            SendCurrCmd();
            base.ResendCmd();
        }

        public override bool SendNextCmd()
        {
            // For example, with 3 packets the response to index 2 makes _cmdIndex 3 and returns
            // false, which ends the command.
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
