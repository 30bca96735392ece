/*
 * One message of a DBC, held in public fields: its signals in vSignals, its name, id and comment,
 * the binary frame bytes, the expected response head, tail and length, its send mode and timing,
 * and its DataAdd auto-increment entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class DBCMessage
    {
        public List<DBCSignal> vSignals = new List<DBCSignal>();
        public string Name;
        public uint nMessage_Id;
        public string MsgComment;
        public byte nFrame;
        /// <summary>二进制发送数据(帧内容)</summary>
        public List<byte> ListBinData = new List<byte>();
        /// <summary>应答头</summary>
        public List<byte> ListResHead = new List<byte>();
        /// <summary>应答尾</summary>
        public List<byte> ListResTail = new List<byte>();
        public uint ResLen;
        public byte DataType;
        public byte InputType;
        public BmsEnum.TxRxModes SendReceiveMode;
        public uint Interval;
        public uint SendNum;
        public DBC.SendMode SendType;
        public List<DataAdd> ListDataAdd = new List<DataAdd>();
    }
}
