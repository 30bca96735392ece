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
        public string ListBinData;
        public string ListResHead;
        public string ListResTail;
        public uint ResLen;
        public byte DataType;
        public byte InputType;
        public BmsEnum.TxRxModes SendReceiveMode;
        public uint Interval;
        public uint SendNum;
        public DBC.SendMode SendType;
        public List<object> ListDataAdd = new List<object>();
    }
}
