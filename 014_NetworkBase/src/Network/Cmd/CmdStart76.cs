/*
 * Assembles and sends an old-protocol start sequence. Callers fill the public properties and call
 * SetStep, and optionally SetBarcodeCmd and SetSmbusAndDBC; on the first SendCmd, the other-device
 * maps go out straight through SendNetWork and BuildCmds queues the barcode, channel map, DBC,
 * step chunks and start packet. Step data is encoded by borrowing CmdStart85's protobuf step
 * encoder and cut into 1024-byte chunks. Virtual hooks let subclasses replace the step and start
 * packets, and BTS80-style helpers are provided for them.
 */
using System;
using System.Collections.Generic;
using BTSCS;
using Common;
using GARRAVEX.Net;
using DBCItem = SELNEVEX.DBCItem;
using SmbusItem = SELNEVEX.SmbusItem;

namespace Network
{
    /// <summary>
    /// 旧协议(BTS76)启动：条码(PacketSendBarcode) → 通道映射(PacketSendChlMap70) → 工步(PacketSendStep76)
    /// → 启动(PacketSendStart70)。各包在第一次发送时生成，温箱和其他设备映射同时下发。
    /// 工步数据用与道半协议相同的 TPacketStepData 编码，按 StepBufLen 字节分包。
    /// 条码、映射、工步的回应按 STEP_76 匹配，启动按 CMDType81 匹配。
    /// 派生类(78..83、重置工步、接续、迁移)替换工步包和启动包。
    /// </summary>
    public class CmdStart76 : CmdToSvrList
    {
        /// <summary>工步为空</summary>
        public const int ErrStepEmpty = 1;
        /// <summary>工步数超过设备允许的数量</summary>
        public const int ErrStepCount = 2;
        /// <summary>每个工步包的工步数据字节数</summary>
        public const int StepBufLen = 1024;

        /// <summary>
        /// Set by SetBarcodeCmd; the barcode packet is queued only when this is true and
        /// ListBarcode is non-empty.
        /// </summary>
        private bool _setBarcode;
        /// <summary>
        /// Makes SendCmd build packets and send maps only once, on the first call; property changes
        /// made after that are not picked up.
        /// </summary>
        private bool _cmdsBuilt;
        /// <summary>
        /// Encoded data filled by SetSmbusAndDBC and read by AddDbcCmd.
        /// </summary>
        private List<DBCItem> _listCanDbc = new List<DBCItem>();
        private List<DBCItem> _listRs485Dbc = new List<DBCItem>();
        private List<SmbusItem> _listSmbus = new List<SmbusItem>();
        private string _smbusPath;
        /// <summary>按通道设置的工步(启动工步组)</summary>
        protected Dictionary<Channel, Step> _dicChlStep = new Dictionary<Channel, Step>();

        /// <summary>
        /// Unit written into every packet from NewPacket and into the DBC packet.
        /// </summary>
        public byte UnitID { get; set; }
        /// <summary>启动通道位</summary>
        public ulong ChannelID { get; set; }
        /// <summary>启动Guid</summary>
        public byte[] Guid { get; set; } = new byte[16];
        /// <summary>并联量程</summary>
        public float CurrRange { get; set; }
        /// <summary>SetStep 失败的原因</summary>
        public int ErrCode { get; set; }
        /// <summary>
        /// Normally set through SetStep, which validates it; a null Step at build time is encoded
        /// as an empty new Step().
        /// </summary>
        public Step Step { get; set; }
        public StepStartXmlInfo XmlInfo { get; set; }
        public string StepFileName { get; set; }
        public string TestName { get; set; }
        public string SN { get; set; }
        public List<BarcodeDefine> ListBarcode { get; set; } = new List<BarcodeDefine>();
        public List<Channel> ListChl { get; set; } = new List<Channel>();
        /// <summary>并联通道组，每组第一个为主通道</summary>
        public List<List<Channel>> ListParalChl { get; set; } = new List<List<Channel>>();
        /// <summary>
        /// The map packet is skipped when this list is null or empty.
        /// </summary>
        public List<PacketSendChlMap70.ChlMap> ListMap { get; set; } = new List<PacketSendChlMap70.ChlMap>();
        /// <summary>各单元的启动通道</summary>
        public List<PacketSendStep80.StartChl> ListStartChl { get; set; } = new List<PacketSendStep80.StartChl>();
        /// <summary>温箱映射，每组一个温箱</summary>
        public List<List<TempBoxMapItem>> ListTempBoxMap { get; set; } = new List<List<TempBoxMapItem>>();
        /// <summary>
        /// Each of these lists is sent as one map through SendTempMap when non-empty, before any
        /// packet is built.
        /// </summary>
        public List<TempBoxMapItem> ListWaterMap { get; set; } = new List<TempBoxMapItem>();
        public List<TempBoxMapItem> ListPressureMap { get; set; } = new List<TempBoxMapItem>();
        public List<TempBoxMapItem> ListTempModeMap { get; set; } = new List<TempBoxMapItem>();
        public List<TempBoxMapItem> ListHeightGuageMap { get; set; } = new List<TempBoxMapItem>();

        public CmdStart76(OnLineInterface netWork)
            : base(netWork)
        {
            // Overall type Start; each queued packet gets its own type from AddCmd's second
            // argument.
            _currCmdType = CmdType.Start;
        }

        /// <summary>
        /// 设置工步，工步为空或超过设备允许的工步数时返回 false，ErrCode 为原因
        /// </summary>
        public bool SetStep(Step step, Device dev)
        {
            // A null step, a null ListStep and an empty list all fail with ErrStepEmpty and leave
            // Step unchanged.
            if (null == step || null == step.ListStep || step.ListStep.Count == 0)
            {
                ErrCode = ErrStepEmpty;
                return false;
            }
            // The limit check is skipped when dev is null; the test is strict, so with a limit of
            // 100, exactly 100 steps pass and 101 fail with ErrStepCount.
            if (null != dev && step.ListStep.Count > Step.MaxStepCount(dev.DevType))
            {
                ErrCode = ErrStepCount;
                return false;
            }
            Step = step;
            return true;
        }

        /// <summary>
        /// 启动工步组：设置公共工步
        /// </summary>
        public bool SetStepDefSetting(Step step, Device dev)
        {
            // Identical to SetStep; this shared step is what AddStep80Cmds uses when no
            // per-channel step was set.
            return SetStep(step, dev);
        }

        /// <summary>
        /// 启动工步组：设置一个通道自己的工步
        /// </summary>
        public void SetChlStep(Step step, Channel chl, Device dev)
        {
            // A null step or channel is ignored; setting the same channel again replaces its step,
            // with keys matched by Channel's equality.
            if (null != step && null != chl)
            {
                _dicChlStep[chl] = step;
            }
        }

        /// <summary>
        /// 启动时先下发条码
        /// </summary>
        public void SetBarcodeCmd()
        {
            _setBarcode = true;
        }

        /// <summary>
        /// 编码工步中的 CAN、RS485 DBC 和 SMBUS，启动时在工步前下发
        /// </summary>
        public void SetSmbusAndDBC(Step step)
        {
            // Clearing first makes each call replace earlier encodings; a null step leaves all
            // three lists empty, so AddDbcCmd queues nothing.
            _listCanDbc.Clear();
            _listRs485Dbc.Clear();
            _listSmbus.Clear();
            if (null == step)
            {
                return;
            }
            // One running size shared by ref across every Encode call for this step.
            uint nBufSize = 0;
            if (null != step.ListDbc)
            {
                foreach (DBC dbc in step.ListDbc)
                {
                    // Only rs485, can and collineMCU definitions are encoded; any other sendType
                    // is skipped. The number passed is the list count plus one, so each bus counts
                    // from 1.
                    if (dbc.sendType == DBC.Type.rs485)
                    {
                        DBCEncodePlus.Encode(dbc, _listRs485Dbc, _listRs485Dbc.Count + 1, ref nBufSize);
                    }
                    else if (dbc.sendType == DBC.Type.can || dbc.sendType == DBC.Type.collineMCU)
                    {
                        DBCEncodePlus.Encode(dbc, _listCanDbc, _listCanDbc.Count + 1, ref nBufSize);
                    }
                }
            }
            // SMBUS is encoded, and its Path taken, only when it has at least one entry.
            if (null != step.Smbus && step.Smbus.GetAllCount() > 0)
            {
                SmbusEncodePlus.Encode(step.Smbus, _listSmbus, ref nBufSize);
                _smbusPath = step.Smbus.Path;
            }
        }

        public override void SendCmd()
        {
            // On the first send only, maps go out immediately and the packets are queued, before
            // the base SendCmd runs.
            if (!_cmdsBuilt)
            {
                _cmdsBuilt = true;
                SendOtherDevMap();
                BuildCmds();
            }
            base.SendCmd();
        }

        /// <summary>
        /// 生成各包：条码、映射、DBC、工步、启动
        /// </summary>
        protected virtual void BuildCmds()
        {
            // Needs both the SetBarcodeCmd flag and at least one barcode.
            if (_setBarcode && ListBarcode.Count > 0)
            {
                PacketSendBarcode barcode = NewPacket<PacketSendBarcode>();
                barcode.ChannelID = ChannelID;
                barcode.Guid = Guid;
                barcode.ListBarcode = ListBarcode;
                AddCmd(barcode, CmdType.STEP_76);
            }
            if (null != ListMap && ListMap.Count > 0)
            {
                PacketSendChlMap70 map = NewPacket<PacketSendChlMap70>();
                map.ListChlMap = ListMap;
                AddCmd(map, CmdType.STEP_76);
            }
            // The queue order is barcode, map, DBC, step chunks, start; subclasses change the last
            // two through AddStepCmds and AddStartCmds.
            AddDbcCmd();
            AddStepCmds();
            AddStartCmds();
        }

        /// <summary>
        /// DBC包，回应按 CMDType82 匹配
        /// </summary>
        protected void AddDbcCmd()
        {
            // Nothing is queued when SetSmbusAndDBC found no data or was never called.
            if (_listCanDbc.Count == 0 && _listRs485Dbc.Count == 0 && _listSmbus.Count == 0)
            {
                return;
            }
            ProtocSetDBC.Builder build = ProtocSetDBC.CreateBuilder();
            build.CanDbcCount = (uint)_listCanDbc.Count;
            build.Rs485DbcCount = (uint)_listRs485Dbc.Count;
            // A blank path leaves SmbusPath unset.
            if (!string.IsNullOrWhiteSpace(_smbusPath))
            {
                build.SmbusPath = _smbusPath;
            }
            build.AddRangeDBCData(_listCanDbc);
            build.AddRangeDBC485Data(_listRs485Dbc);
            build.AddRangeSmbusData(_listSmbus);
            // Addressed the same way as NewPacket's packets: device type, device ID and unit.
            PacketProto packet = new PacketProto(PacketCS.CMD_SET_DBC_PACK, build.Build());
            packet.DevType = DevType;
            packet.DevID = DevID;
            packet.UnitID = UnitID;
            AddCmd(packet, CmdType.CMDType82);
        }

        /// <summary>
        /// 工步包
        /// </summary>
        protected virtual void AddStepCmds()
        {
            List<byte[]> listBuf = GetStepBufs(Step);
            for (int i = 0; i < listBuf.Count; i++)
            {
                PacketSendStep76 packet = NewPacket<PacketSendStep76>();
                packet.ChannelID = ChannelID;
                packet.Guid = Guid;
                // Chunk position from 0; every chunk carries the same ChannelID and Guid.
                packet.Index = (ushort)i;
                packet.StepBuf = listBuf[i];
                AddCmd(packet, CmdType.STEP_76);
            }
        }

        /// <summary>
        /// 工步数据(与道半协议相同的 TPacketStepData 编码)，按 StepBufLen 字节分包
        /// </summary>
        protected List<byte[]> GetStepBufs(Step step)
        {
            // A throwaway CmdStart85 subclass for this device does the encoding, given this
            // command's sysConfig and Guid.
            StepEncoder encoder = new StepEncoder(SendNetWork, DevType, DevID);
            encoder.sysConfig = sysConfig;
            // A null step is encoded as an empty Step instead of failing.
            byte[] buf = encoder.Encode(step ?? new Step(), Guid);
            List<byte[]> listBuf = new List<byte[]>();
            // The i == 0 term forces one chunk even for an empty encoding; otherwise it loops
            // while the chunk start lies inside the buffer. For example, 2048 bytes give chunks at
            // 0 and 1024 only, since 2048 is not below 2048, and 2049 bytes add a third chunk of 1
            // byte.
            for (int i = 0; i == 0 || i * StepBufLen < buf.Length; i++)
            {
                // Max keeps the length at 0 for the forced first chunk of an empty buffer.
                int nLen = Math.Max(0, Math.Min(StepBufLen, buf.Length - i * StepBufLen));
                byte[] one = new byte[nLen];
                Array.Copy(buf, i * StepBufLen, one, 0, nLen);
                listBuf.Add(one);
            }
            return listBuf;
        }

        /// <summary>
        /// 借用道半协议启动命令的工步编码
        /// </summary>
        private class StepEncoder : CmdStart85
        {
            public StepEncoder(OnLineInterface netWork, byte btDevType, ushort sDevID)
                : base(netWork, btDevType, sDevID)
            {
            }

            public byte[] Encode(Step step, byte[] guid)
            {
                // Sets the inherited Guid first, then serializes the proto returned by
                // GetStepToProto to bytes.
                Guid = guid;
                return GetStepToProto(step).ToByteArray();
            }
        }

        /// <summary>
        /// 启动包
        /// </summary>
        protected virtual void AddStartCmds()
        {
            PacketSendStart70 packet = NewPacket<PacketSendStart70>();
            // Queued last, with the same ChannelID and Guid as the step chunks.
            packet.ChannelID = ChannelID;
            packet.Guid = Guid;
            AddCmd(packet, CmdType.CMDType81);
        }

        /// <summary>
        /// 按 BTS80 格式(各单元启动通道)的工步包：启动工步组时每个通道一包，否则一包
        /// </summary>
        protected void AddStep80Cmds()
        {
            // Without per-channel steps, one set of chunks covers the whole ListStartChl with the
            // shared Step.
            if (_dicChlStep.Count == 0)
            {
                AddStep80(ListStartChl, Step);
                return;
            }
            foreach (KeyValuePair<Channel, Step> item in _dicChlStep)
            {
                PacketSendStep80.StartChl startChl = new PacketSendStep80.StartChl();
                startChl.btUnitID = item.Key.UnitID;
                // Bit for a 1-based ChlID within a 32-bit mask: ChlID 1 gives 1, ChlID 5 gives 1
                // << 4 = 16, and ChlID 33 wraps to (32 % 32) = bit 0 again.
                startChl.nChlID = 1u << ((item.Key.ChlID - 1) % 32);
                AddStep80(new List<PacketSendStep80.StartChl> { startChl }, item.Value);
            }
        }

        private void AddStep80(List<PacketSendStep80.StartChl> listStartChl, Step step)
        {
            List<byte[]> listBuf = GetStepBufs(step);
            // Chunk indexes restart at 0 on every call, so each channel's step set counts from 0.
            for (int i = 0; i < listBuf.Count; i++)
            {
                PacketSendStep80 packet = NewPacket<PacketSendStep80>();
                packet.ListStartChl = listStartChl;
                packet.Index = (ushort)i;
                packet.StepBuf = listBuf[i];
                AddCmd(packet, CmdType.STEP_76);
            }
        }

        /// <summary>
        /// 按 BTS80 格式的启动包
        /// </summary>
        protected void AddStart80Cmd()
        {
            PacketSendStart80 packet = NewPacket<PacketSendStart80>();
            // Starts every unit and channel listed in ListStartChl in one packet, with the command
            // Guid.
            packet.ListStartChl = ListStartChl;
            packet.Guid = Guid;
            AddCmd(packet, CmdType.CMDType81);
        }

        /// <summary>
        /// 发往本设备本单元的包
        /// </summary>
        protected T NewPacket<T>() where T : Packet, new()
        {
            // Addresses the packet to this command's DevType, DevID and UnitID; callers then set
            // the packet-specific fields.
            T packet = new T();
            packet.DevType = DevType;
            packet.DevID = DevID;
            packet.UnitID = UnitID;
            return packet;
        }

        /// <summary>
        /// 下发温箱和其他设备映射
        /// </summary>
        private void SendOtherDevMap()
        {
            // With no network the maps are skipped, while packets are still built and the base
            // send still runs.
            if (null == SendNetWork)
            {
                return;
            }
            // One SendTempMap call per temperature-box group, then one each for the water,
            // pressure, temperature-mode and height-gauge lists.
            foreach (List<TempBoxMapItem> group in ListTempBoxMap)
            {
                SendMap(group, OtherDev.type.TempBox);
            }
            SendMap(ListWaterMap, OtherDev.type.WATER);
            SendMap(ListPressureMap, OtherDev.type.PRESSURE);
            SendMap(ListTempModeMap, OtherDev.type.TEMP_MODEL);
            SendMap(ListHeightGuageMap, OtherDev.type.HEIGHT_GUAGE);
        }

        private void SendMap(List<TempBoxMapItem> list, OtherDev.type t)
        {
            // A null or empty list sends nothing; every list is sent with the set action.
            if (null != list && list.Count > 0)
            {
                SendNetWork.SendTempMap(DevType, DevID, list, TempBoxMap.Action.设置, t);
            }
        }
    }
}
