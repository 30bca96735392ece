/*
 * Holds one layer of peripheral control: the PLC index, the level as text, the protocol type, and
 * both lists of messages, which start empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// 外设控制的一层: PLC 序号, 层级(从1开始), 协议类型及其报文
    /// </summary>
    public class AdapterCtrlCustomItem
    {
        public int PlcIndex;
        public string LevelIndex;
        public AdapterEnum.ProtocolTypes ProtoType;
        public List<AdapterCtrlCustomMsg> ListCtrlCustomMsg = new List<AdapterCtrlCustomMsg>();
        public List<AdapterCtrlSpecifyMsg> ListCtrlSpecifyMsg = new List<AdapterCtrlSpecifyMsg>();
    }
}
