/*
 * Builds the DBCItem records that DBCDecode later unpacks. Encode makes one item for each signal
 * of each message of one DBC, and EncodeCustomVar makes one item for each custom variable group;
 * SignalType tells the two kinds apart. Both methods append to the caller's list rather than
 * replacing it. Through nBufSize they report the summed serialized size of only the items they
 * added in that call.
 */
using System.Collections.Generic;
using Common;
using Google.ProtocolBuffers;
using DBCItem = SELNEVEX.DBCItem;

namespace GARRAVEX.Net
{
    /// <summary>
    /// 启动时把通道的 DBC、自定义变量组编码为 DBCItem(TPacketSetStepDBC)，与 DBCDecode 的解包相对
    /// </summary>
    public class DBCEncodePlus
    {
        /// <summary>
        /// 一个 DBC 的每个报文信号一项，nDbcIndex 从1开始；nBufSize 为编码后的字节数
        /// </summary>
        public static void Encode(DBC dbc, List<DBCItem> listItem, int nDbcIndex, ref uint nBufSize)
        {
            // The size is reset here, so it covers this call only; a caller encoding several DBCs
            // into one list has to add the sizes up itself.
            nBufSize = 0;
            // Items are produced per signal, so a message with no signals adds nothing, and every
            // item repeats the DBC-level and message-level fields.
            foreach (DBCMessage msg in dbc.messages)
            {
                foreach (DBCSignal sig in msg.vSignals)
                {
                    DBCItem.Builder b = DBCItem.CreateBuilder();
                    b.DbcIndex = (uint)nDbcIndex;
                    b.SignalType = (uint)SignalType.Media;
                    // The protobuf builder's string setters do not take null, so a null string is
                    // left unset in the item.
                    if (dbc.DBCFilePath != null)
                        b.Path = dbc.DBCFilePath;
                    //RS485 收包ID比发包大8
                    b.InterfaceID = dbc.sendType == DBC.Type.RS485 ? dbc.CanID + 8 : dbc.CanID;
                    if (dbc.CommBaud != null)
                        b.CommParam = dbc.CommBaud;
                    b.IsAuxChl = dbc.IsAuxChl ? 1u : 0u;
                    // RS485 items carry only the adjacent interval, while every other send type
                    // carries the CAN FD flag, message channel and comm box.
                    if (dbc.sendType == DBC.Type.RS485)
                    {
                        if (dbc.AdjacentInterval != null)
                            b.AdjacentInterval = dbc.AdjacentInterval;
                    }
                    else
                    {
                        b.IsCanFD = dbc.CanFD;
                        b.MessageChannel = (uint)dbc.MsgChl;
                        b.CommBox = dbc.CommBoxType;
                    }
                    b.MessageID = msg.nMessage_Id;
                    if (msg.Name != null)
                        b.MsgName = msg.Name;
                    if (msg.MsgComment != null)
                        b.MsgComment = msg.MsgComment;
                    b.MessageType = msg.nFrame;

                    b.Scale = sig.dFactor;
                    b.Offset = sig.dOffset;
                    b.StartPos = (uint)sig.iStartBit;
                    b.Length = (uint)sig.iLength;
                    b.MaxValue = (double)sig.dMaxinum;
                    b.MinValue = (double)sig.dMininum;
                    b.IsSigned = sig.IsSigned;
                    //bit0 字节序，bit1-4 数据格式
                    b.ByteFormat = (uint)((sig.Order & 0x01) | ((sig.DataFormat & 0x0F) << 1));
                    b.GlobalVariable = sig.GlobalVariable;
                    b.DataPos = (uint)sig.DataPos;
                    b.AuxID = (uint)sig.AuxID;
                    if (sig.strComment != null)
                        b.SignalComment = sig.strComment;
                    if (sig.Unit != null)
                        b.Unit = sig.Unit;
                    if (sig.strName != null)
                        b.SignalName = sig.strName;
                    b.SignalDataType = sig.DataType;
                    b.CtrlSignalType = (uint)sig.CtrlType;
                    DBCItem item = b.Build();
                    // SerializedSize is the item's own encoded length without any length prefix,
                    // added once for each item appended.
                    nBufSize += (uint)item.SerializedSize;
                    listItem.Add(item);
                }
            }
        }

        /// <summary>
        /// 自定义变量组，每组一项；ParamGroup 为组内信号的全局变量号(每个4字节，低字节在前)
        /// </summary>
        public static void EncodeCustomVar(Grouping cusVarGroups, List<DBCItem> listItem, ref uint nBufSize)
        {
            // Reset per call, as in Encode, so the result counts only the group items added here.
            nBufSize = 0;
            foreach (CustomVar cusVar in cusVarGroups.ListCusGroup)
            {
                DBCItem.Builder b = DBCItem.CreateBuilder();
                // Group items get no DbcIndex, and they get no message or signal fields other than
                // those set below.
                b.SignalType = (uint)SignalType.CusGroup;
                if (cusVar.Name != null)
                    b.GroupsName = cusVar.Name;
                b.CalculateType = cusVar.CusType;
                if (cusVar.Unit != null)
                    b.Unit = cusVar.Unit;
                b.DataPos = cusVar.DataPos;
                b.AuxID = cusVar.AuxID;
                b.GlobalVariable = cusVar.GlobalVar;
                List<byte> buf = new List<byte>();
                // Worked example: globals 5 and 258 give the bytes 05 00 00 00 02 01 00 00 on a
                // little-endian machine, because BitConverter follows the machine's byte order; an
                // empty group gives an empty ByteString.
                foreach (uint nGlobal in cusVar.ListSignalGlobal)
                    buf.AddRange(System.BitConverter.GetBytes(nGlobal));
                b.ParamGroup = ByteString.CopyFrom(buf.ToArray());
                DBCItem item = b.Build();
                nBufSize += (uint)item.SerializedSize;
                listItem.Add(item);
            }
        }
    }
}
