/*
 * Builds, without sending, one old-protocol CMD_SEND_DBC frame per channel around a single
 * ProtocSendDBC message. The first constructor encodes DBC and SMBUS definitions into that
 * message, the second builds a stop message naming only the bus; SetCmds then stamps each
 * channel's device, unit and channel into its frame.
 */
using System.Collections.Generic;
using BTSCS;
using Common;
using GARRAVEX.Net;
using SELNEVEX;
using DBCItem = SELNEVEX.DBCItem;

namespace Network
{
    /// <summary>
    /// 旧协议发送/停止发送BMS数据：每个通道一帧 ProtocSendDBC(CMD_SEND_DBC)，由调用方直接发送 ListCmd。
    /// 发送时带编码后的 CAN、RS485、SMBUS 数据；停止时只带要停止的总线类型(SnedType)，数据为空。
    /// </summary>
    public class CmdSendDBC
    {
        /// <summary>停止发送的总线</summary>
        public enum StopType
        {
            Can,
            Rs485,
            Smbus,
        }

        private List<Packet> _listCmd = new List<Packet>();

        /// <summary>要发送的帧</summary>
        public List<Packet> ListCmd { get { return _listCmd; } }

        /// <summary>
        /// 发送BMS数据
        /// </summary>
        public CmdSendDBC(List<Channel> listChl, List<DBC> listDbc, SMBUS smbus, string strSvrIP)
        {
            ProtocSendDBC.Builder build = ProtocSendDBC.CreateBuilder();
            // A send always uses the can type here, whatever buses carry data.
            build.SnedType = (int)DBC.Type.can;
            // nBufSize goes by ref through every Encode call and is shared by CAN, RS485 and
            // SMBUS.
            uint nBufSize = 0;
            uint nCan = 0;
            uint nRs485 = 0;
            List<DBCItem> listCan = new List<DBCItem>();
            List<DBCItem> listRs485 = new List<DBCItem>();
            // A null list counts as empty. Anything not rs485 is encoded as CAN, and each bus is
            // numbered from 1: definitions CAN, RS485, CAN get CAN 1, RS485 1, CAN 2.
            foreach (DBC dbc in listDbc ?? new List<DBC>())
            {
                if (dbc.sendType == DBC.Type.rs485)
                {
                    DBCEncodePlus.Encode(dbc, listRs485, (int)++nRs485, ref nBufSize);
                }
                else
                {
                    DBCEncodePlus.Encode(dbc, listCan, (int)++nCan, ref nBufSize);
                }
            }
            build.CanDbcCount = nCan;
            build.Rs485DbcCount = nRs485;
            build.AddRangeDBCData(listCan);
            build.AddRangeRs485BinData(listRs485);
            // SMBUS data is added only when GetAllCount reports at least one entry.
            if (null != smbus && smbus.GetAllCount() > 0)
            {
                List<SmbusItem> listSmbus = new List<SmbusItem>();
                SmbusEncodePlus.Encode(smbus, listSmbus, ref nBufSize);
                build.AddRangeSmbusBin(listSmbus);
            }
            SetCmds(listChl, build.Build());
        }

        /// <summary>
        /// 停止发送BMS数据
        /// </summary>
        public CmdSendDBC(List<Channel> listChl, StopType t)
        {
            ProtocSendDBC.Builder build = ProtocSendDBC.CreateBuilder();
            build.SnedType = (int)ToDbcType(t);
            SetCmds(listChl, build.Build());
        }

        /// <summary>停止的总线对应的 DBC 类型</summary>
        public static DBC.Type ToDbcType(StopType t)
        {
            // Any StopType other than Rs485 or Smbus, that is Can, maps to can.
            if (t == StopType.Rs485)
            {
                return DBC.Type.rs485;
            }
            if (t == StopType.Smbus)
            {
                return DBC.Type.SMBUS;
            }
            return DBC.Type.can;
        }

        /// <summary>
        /// Every frame wraps the same message instance; a null listChl throws.
        /// </summary>
        private void SetCmds(List<Channel> listChl, ProtocSendDBC proto)
        {
            foreach (Channel chl in listChl)
            {
                PacketProto packet = new PacketProto(PacketCS.CMD_SEND_DBC, proto);
                packet.DevType = (byte)chl.DevType;
                packet.DevID = chl.DevID;
                packet.UnitID = chl.UnitID;
                packet.ChlID = (ushort)chl.ChlID;
                _listCmd.Add(packet);
            }
        }
    }
}
