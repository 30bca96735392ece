using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    public class DBC
    {
        /// <summary>全部报文的信号个数</summary>
        public int GetAllCount()
        {
            return messages.Sum(m => m.vSignals.Count);
        }
        public List<DBCMessage> messages = new List<DBCMessage>();
        public enum ReadWrite
        {
            WRITE,
            W,
            all,
            readOnly,
        }
        public enum CtrlSignalType
        {
            Save,
            CAN_CTRL,
            M,
            ParentCtrl,
            ChildCtrl,
        }
        public static int GetRawValue(object p0, int p1, int p2, int p3 = default(int)) { return default(int); } // TODO: behaviour not shown by the callers
        public static double GetValue(int p0, object p1, int p2, object p3, int p4, ref string p5, object p6 = default(object), object p7 = default(object)) { return default(double); } // TODO: behaviour not shown by the callers
        public enum Type
        {
            can,
            collineMCU,
            rs485,
            RS485,
            CAN,
            CANBin,
            RS485Bin,
            Ext,
            Std,
            Rs485,
            SMBUS,
        }
        public enum Net
        {
            DBCEncodePlus,
            EncodeCustomVar,
        }
        public string DBCFilePath;
        public uint CanID;
        public string CommBaud;
        public bool IsAuxChl;
        public DBC.Type sendType;
        public uint AdjacentInterval;
        public byte CanFD;
        public sbyte MsgChl;
        public byte CommBoxType;
        public static string DefVector;
        public string GetPrefix() { return default(string); } // TODO: behaviour not shown by the callers
        public uint Interval;
        public uint SendNum;
        public DBC.CycleType CycleMode;
        public enum CycleType
        {
            Pack,
            Frame,
        }
        public DBC.SendMode PackSend;
        public enum SendMode
        {
            Cycle,
        }
        public string Remark;
        public static List<DBC.EscapeCharType> DefaultEscapeChar = new List<DBC.EscapeCharType>();
        public enum EscapeCharType
        {
        }
        public static string EscapeCharStr(DBC.EscapeCharType p0) { return default(string); } // TODO: behaviour not shown by the callers
        public static string EscapeCharCommentStr(DBC.EscapeCharType p0) { return default(string); } // TODO: behaviour not shown by the callers
        public int GetReadCount() { return default(int); } // TODO: behaviour not shown by the callers
    }
}
