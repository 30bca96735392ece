/*
 * Queues one 0x0225 TPacketSetStepDBC frame per channel, either carrying encoded CAN, RS485 and
 * SMBUS definitions or, to stop, a message with one field set. Both constructors build a single
 * message; SetCmds adds it once per channel and writes the unit and channel into the frames just
 * added.
 */
using System.Collections.Generic;
using Common;
using GARRAVEX.Net;
using Google.ProtocolBuffers;
using SELNEVEX;
using DBCItem = SELNEVEX.DBCItem;

namespace Network
{
    /// <summary>
    /// 道半协议发送/停止发送BMS数据(0x225)：每个通道一条 TPacketSetStepDBC，通道号在帧头 ChlID。
    /// 发送时带各总线的数量和编码数据；停止时只带要停止的总线的数量字段(值为0)。
    /// 每帧收到 TRespSetDbc 成功回应后发下一帧。
    /// </summary>
    public class CmdSendDBCPlus : CmdToSvrPlusList
    {
        public const ushort CMD_SEND_DBC = 0x0225;

        /// <summary>
        /// 发送BMS数据
        /// </summary>
        public CmdSendDBCPlus(OnLineInterface netWork, List<Channel> listChl, List<DBC> listDbc, SMBUS smbus, string strSvrIP, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            _currCmdType = CmdType.setDBC;
            TPacketSetStepDBC.Builder build = TPacketSetStepDBC.CreateBuilder();
            // Only the send message gets a fresh Guid; the stop message has none.
            build.Guid = ByteString.CopyFrom(System.Guid.NewGuid().ToByteArray());
            uint nBufSize = 0;
            List<DBCItem> listCan = new List<DBCItem>();
            List<DBCItem> listRs485 = new List<DBCItem>();
            List<DBC> dbcs = listDbc ?? new List<DBC>();
            foreach (DBC dbc in dbcs)
            {
                if (dbc.sendType == DBC.Type.rs485)
                {
                    // Each bus's number is its list's count plus one at the moment of encoding.
                    DBCEncodePlus.Encode(dbc, listRs485, listRs485.Count + 1, ref nBufSize);
                }
                else
                {
                    DBCEncodePlus.Encode(dbc, listCan, listCan.Count + 1, ref nBufSize);
                }
            }
            // Counts come from the input definitions, not the encoded lists; anything not rs485
            // counts as CAN, so three CAN and one RS485 definitions give 3 and 1.
            build.CanDbcCount = (uint)dbcs.FindAll(p => p.sendType != DBC.Type.rs485).Count;
            build.Rs485DbcCount = (uint)dbcs.FindAll(p => p.sendType == DBC.Type.rs485).Count;
            build.AddRangeDBCData(listCan);
            build.AddRangeDBC485Data(listRs485);
            if (null != smbus && smbus.GetAllCount() > 0)
            {
                List<SmbusItem> listSmbus = new List<SmbusItem>();
                SmbusEncodePlus.Encode(smbus, listSmbus, ref nBufSize);
                build.AddRangeSmbusData(listSmbus);
                // A null or blank path leaves SmbusPath unset.
                if (!string.IsNullOrWhiteSpace(smbus.Path))
                {
                    build.SmbusPath = smbus.Path;
                }
            }
            SetCmds(listChl, build.Build());
        }

        /// <summary>
        /// 停止发送BMS数据
        /// </summary>
        public CmdSendDBCPlus(OnLineInterface netWork, List<Channel> listChl, CmdSendDBC.StopType t, byte btDevType, ushort sDevID)
            : base(netWork, btDevType, sDevID)
        {
            _currCmdType = CmdType.setDBC;
            TPacketSetStepDBC.Builder build = TPacketSetStepDBC.CreateBuilder();
            // The stop message sets just one field: RS485 count 0, an empty SmbusPath for Smbus,
            // or CAN count 0 for anything else.
            if (t == CmdSendDBC.StopType.Rs485)
            {
                build.Rs485DbcCount = 0;
            }
            else if (t == CmdSendDBC.StopType.Smbus)
            {
                build.SmbusPath = string.Empty;
            }
            else
            {
                build.CanDbcCount = 0;
            }
            SetCmds(listChl, build.Build());
        }

        private void SetCmds(List<Channel> listChl, TPacketSetStepDBC proto)
        {
            foreach (Channel chl in listChl)
            {
                // The loop covers every frame this AddCmd call appended, so each one gets this
                // channel's unit and channel; a null listChl throws.
                int nFirst = ListCmd.Count;
                AddCmd(proto, CMD_SEND_DBC);
                for (int i = nFirst; i < ListCmd.Count; i++)
                {
                    ListCmd[i].UnitID = chl.UnitID;
                    ListCmd[i].ChlID = (ushort)chl.ChlID;
                }
            }
        }
    }
}
