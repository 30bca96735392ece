/*
 * Builds outgoing protobuf-backed packets for adapter mapping, channel locking and barcode reset,
 * and decodes the matching replies and binary real-time data packets on the client side. Each On*
 * handler decodes the raw bytes into a packet object, checks the packet result, and then either
 * updates the shared Channel and AuxChl objects found through LookForChl, LookForChls and
 * LookForAuxChl, or raises an event to the parent through SendMsgToParent. Channel lock state
 * lives in each channel's LockInfo, where a non-null value means locked. That value is written by
 * lock replies, by lock-query replies and by the locally stored lock dictionary, and the last
 * writer wins. Senders stamp the target device type and ID on the packet header and pass it to
 * SendCmd.
 */
using SELNEVEX;
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BTSCS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Proto;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        private void OnRespGetZwjAdapter(List<byte> data)
        {
            // The ParseProto handler must be attached before Decode so that Decode can build the
            // TRespGetAdapterConfig body that is read from packet.Proto below.
            PacketPlusResp packet = new PacketPlusResp(0);
            packet.ParseProto += TRespGetAdapterConfig.ParseFrom;
            // A negative Decode result means the bytes could not be unpacked. The parent still
            // gets a GetZwjAdapterFail event, so a caller waiting on this reply is always
            // answered, whether the reply fails or succeeds.
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("客户端启动前向中位机获取链接转换器的配置回应解包失败"));
                SendMsgToParent(null, packet, NetEvent.type.GetZwjAdapterFail, null);
                return;
            }
            TRespGetAdapterConfig response = (TRespGetAdapterConfig) packet.Proto;
            if (ResultSuccess(packet.Result))
            {
                List<byte> listGuid = new List<byte>();
                // A reply without a Guid leaves listGuid empty, which falls through to the length
                // check below and is reported as a failure.
                if (response.HasGuid)
                {
                    listGuid = response.Guid.ToByteArray().ToList();
                }
                // System.Guid needs exactly 16 bytes. Any other length, including 0 from a missing
                // field, is logged with its length and reported as GetZwjAdapterFail instead of
                // throwing. On success the Guid is passed on in its default hyphenated string
                // form.
                if (listGuid.Count == 16)
                {
                    string strGuid = new Guid(listGuid.ToArray()).ToString();
                    LogHit(
                        string.Format("客户端启动前向中位机获取链接转换器的配置回应，{0}-{1}-{2},result:{3},guid:{4}", (DevType.type) packet.DevType,
                            packet.DevID, packet.UnitID, packet.Result, strGuid));
                    SendMsgToParent(null, packet, NetEvent.type.GetZwjAdapterSuccess, strGuid);
                }
                else
                {
                    LogHit(string.Format("客户端启动前向中位机获取链接转换器的配置回应，{0}-{1}-{2},result:{3},guid长度:{4}", (DevType.type) packet.DevType,
                        packet.DevID, packet.UnitID, packet.Result, listGuid.Count));
                    SendMsgToParent(null, packet, NetEvent.type.GetZwjAdapterFail, null);
                }
            }
            else
            {
                // A decoded reply with a non-success result takes this branch. It is logged at
                // debug level, although it reports the same fail event as the other failure paths.
                LogDebug(string.Format("客户端启动前向中位机获取链接转换器的配置回应解包失败{0}-{1}回应:{2}", (DevType.type) packet.DevType, packet.DevID,
                    packet.Result));
                SendMsgToParent(null, packet, NetEvent.type.GetZwjAdapterFail, null);
            }
        }

        /// <summary>
        /// Builds a command object carrying the JSON and registers it through SaveCmd under the
        /// device type and ID. No packet is sent directly from this method.
        /// </summary>
        private void SendSendAllPlcConfigJsonPlus(byte devType, ushort devID, string strJson)
        {
            CmdSendAllPlcConfigJsonPlus cmdSendAllPlcConfigJsonPlus = new CmdSendAllPlcConfigJsonPlus(this, devType, devID, strJson);
            SaveCmd((DevType.type)devType, devID, cmdSendAllPlcConfigJsonPlus);
        }

        /// <summary>
        /// Converts adapter map items into one thermostat-type packet for the device. Each map item
        /// becomes one external device entry, and each PLC index of that item becomes one PLC info
        /// entry with its level and signal lists.
        /// </summary>
        public void SendAdapterMapPlus(byte btDevType, ushort sDevID, List<AdapterMapItem> listMap)
        {
            // Device types that DevType.IsPlus rejects get nothing sent and nothing logged.
            if (!DevType.IsPlus(btDevType))
            {
                return;
            }
            PacketPlus packet = new PacketPlus((ushort)538,
                (TPacketThermostat)TPacketThermostat.DefaultInstance);
            TPacketThermostat.Builder builder = ((TPacketThermostat) packet.Proto).ToBuilder();
            packet.DevType = btDevType;
            packet.DevID = sDevID;

            // The body-level DevType and Operation, and the per-entry DevType and VirtualAuxId
            // below, are fixed constants for every entry. Only the channel, PLC, level and signal
            // data vary with the input.
            builder.DevType = 5;
            builder.Operation = 1;
            foreach (AdapterMapItem mapItem in listMap)
            {
                TExternalDevMapInfo.Builder builderExternal = TExternalDevMapInfo.CreateBuilder();
                builderExternal.DevType = 5;
                builderExternal.VirtualAuxId = 10001;
                builderExternal.Chl = (uint) mapItem.ChlID;
                // AdapterRtDf is built with the same 10001 value written into VirtualAuxId, and it
                // supplies the PLC, level and signal index lists read below.
                AdapterRtDf plcRtDf = new AdapterRtDf(10001u, mapItem);
                List<int> lPlcIndex = plcRtDf.GetAllPlcIndex();
                // j captures the PLC count once, before the loop. An item with no PLC indexes
                // produces an external entry with an empty PLC list.
                for (int j = lPlcIndex.Count, i = 0; i < j; i++)
                {
                    TExternalDevPlcInfo.Builder builderPlcInfo = TExternalDevPlcInfo.CreateBuilder();
                    builderPlcInfo.Index = (uint) lPlcIndex[i];
                    foreach (int levelIndex in plcRtDf.GetAllLevelIndex(lPlcIndex[i]))
                    {
                        // Levels are sent zero-based, and anything not above zero is clamped to 0.
                        // For example, level 3 is sent as 2, level 1 as 0, and level 0 or a
                        // negative level also as 0, so levels 0 and 1 become the same value on the
                        // wire.
                        if (levelIndex > 0)
                        {
                            builderPlcInfo.LevelList.Add((uint)(levelIndex - 1));
                        }
                        else
                        {
                            builderPlcInfo.LevelList.Add(0);
                        }
                    }
                    foreach (int signalIndex in plcRtDf.GetAllSignalGloIndex(lPlcIndex[i]))
                    {
                        builderPlcInfo.SignalList.Add((uint) signalIndex);
                    }
                    builderExternal.PlcInfoList.Add(builderPlcInfo.Build());
                }
                builder.ExternalDevMapInfoList.Add(builderExternal.Build());
            }
            packet.Proto = builder.Build();
            LogHit(string.Format("{0}-{1}发送外部设备转换器映射", btDevType, sDevID));
            SendCmd(packet);
        }

        /// <summary>
        /// Sends one channel lock or unlock packet for a batch of channels. Only the unit and
        /// channel IDs are taken from every element. Device type, device ID, lock flag, reason,
        /// user and time are all taken from the first element and apply to the whole batch.
        /// </summary>
        public void SendChlLock(List<ChlLockParam> listLockChl)
        {
            // When AllowChlLock is false the request is dropped and only a debug message is
            // written. An empty list is also dropped silently, which keeps listLockChl[0] below
            // from being read on an empty list.
            if (!AllowChlLock)
            {
                LogDebug(string.Format("当前服务器暂不支持通道锁定"));
                return;
            }
            if (listLockChl.Count <= 0)
            {
                return;
            }
            PacketPlus packet = new PacketPlus((ushort)556,
                (TPacketChlLock)TPacketChlLock.DefaultInstance);
            TPacketChlLock.Builder builder = ((TPacketChlLock)packet.Proto).ToBuilder();
            packet.DevType = (byte)listLockChl[0].DevType;
            packet.DevID = listLockChl[0].DevID;
            // The wire encoding is inverted relative to the Locked flag: Locked = true is sent as
            // LockType 0 and unlocked as 1. OnRespChlLock and InitChlLockReq read 0 as locked in
            // the same way.
            builder.LockType = !listLockChl[0].Locked ? 1 : 0;
            builder.Reasion = listLockChl[0].LockReason;
            builder.User = listLockChl[0].UserName;
            builder.LockedTime = listLockChl[0].LockTime;
            StringBuilder sb = new StringBuilder();
            foreach (ChlLockParam chlLockParam in listLockChl)
            {
                TProtoChlLockItem.Builder builderItem = TProtoChlLockItem.CreateBuilder();
                builderItem.UnitID = (uint)chlLockParam.UnitID;
                builderItem.ChlID = (uint)chlLockParam.ChlID;
                builder.LockedChlList.Add(builderItem.Build());
                // Each channel is appended as unit-channel followed by the separator '、'.
                // Trim('、') removes the trailing separator before logging, so channels (1,2) and
                // (1,3) log as "1-2、1-3".
                sb.AppendFormat("{0}-{1}、", chlLockParam.UnitID, chlLockParam.ChlID);
            }
            LogHit(string.Format("发送通道锁定命令，是否锁定:{0},锁定原因:{1},操作用户:{2},锁定时间:{3},通道:{4}",
                listLockChl[0].Locked, listLockChl[0].LockReason, listLockChl[0].UserName, listLockChl[0].LockTime, sb.ToString().Trim('、')));
            packet.Proto = builder.Build();
            SendCmd(packet);
        }

        /// <summary>
        /// Applies a lock reply to the local channel objects. The lock type, reason, user and time
        /// are taken from the response as a whole and copied onto every listed channel that exists
        /// locally.
        /// </summary>
        private void OnRespChlLock(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0);
            packet.ParseProto += TRespChlLock.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("通道锁定回应解包失败"));
                return;
            }
            TRespChlLock response = (TRespChlLock)packet.Proto;
            if (ResultSuccess(packet.Result))
            {
                StringBuilder sb = new StringBuilder();
                foreach (TProtoChlLockItem item in response.LockedChlList)
                {
                    // Channels that are not found locally are logged and skipped, and the
                    // remaining items are still applied.
                    Channel chl = LookForChl((DevType.type) packet.DevType, packet.DevID, (int) item.UnitID, (int) item.ChlID);
                    if (chl == null)
                    {
                        LogDebug(string.Format("通道{0}-{1}不存在", item.UnitID, item.ChlID));
                        continue;
                    }
                    // LockType 0 stores a new ChlLockParam with Locked = true. Any other value
                    // clears LockInfo to null. Only locked channels are added to the logged list,
                    // so an unlock reply logs an empty channel list.
                    if (response.LockType == 0)
                    {
                        chl.LockInfo = new ChlLockParam {DevType = (DevType.type) packet.DevType, DevID = packet.DevID, UnitID = (byte) item.UnitID, ChlID = (int) item.ChlID, Locked = true, LockReason = response.Reasion, LockTime = response.LockedTime, UserName = response.User};
                        sb.AppendFormat("{0}-{1}、", item.UnitID, item.ChlID);
                    }
                    else
                    {
                        chl.LockInfo = null;
                    }
                }
                LogHit(string.Format("通道锁定命令回应，是否锁定:{0},锁定原因:{1},操作用户:{2},锁定时间:{3},通道:{4}",
                    response.LockType == 0, response.Reasion, response.User, response.LockedTime, sb.ToString().Trim('、')));
            }
            else
            {
                LogErr(string.Format("通道锁定回应失败{0}-{1}回应:{2}", (DevType.type) packet.DevType, packet.DevID, packet.Result));
            }
        }

        /// <summary>
        /// Sends a lock-state query that carries only the device type and ID in the header and an
        /// empty body.
        /// </summary>
        public void SendChlLockReq(byte btDevType, ushort sDevID)
        {
            PacketPlus packet = new PacketPlus((ushort)557,
                (TPacketChlLockRepuest)TPacketChlLockRepuest.DefaultInstance);
            TPacketChlLockRepuest.Builder builder = ((TPacketChlLockRepuest) packet.Proto).ToBuilder();
            packet.DevType = btDevType;
            packet.DevID = sDevID;
            packet.Proto = builder.Build();
            SendCmd(packet);
        }

        /// <summary>
        /// Handles the lock-state query reply. The body is not read from packet.Proto but parsed
        /// from the bytes returned by OnSubResp.
        /// </summary>
        private void OnRespChlLockReq(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0);
            packet.ParseProto += TRespChlLockRepuest.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取通道锁定信息回应解包失败"));
                return;
            }
            List<byte> tempdata = OnSubResp(packet);
            TRespChlLockRepuest response = null;
            // Only packets flagged as Subpackage go on. Any other SubFlagg value returns without
            // logging, and the result check below is never reached for them, so response is never
            // null when it is used.
            if (packet.SubFlagg == PacketPlus.SubFlag.Subpackage)
            {
                response = TRespChlLockRepuest.ParseFrom(tempdata.ToArray());
            }
            else
            {
                return;
            }
            if (ResultSuccess(packet.Result))
            {
                // On success every listed item is applied through InitChlLockReq, so local
                // channels not named in the reply keep their current LockInfo.
                InitChlLockReq((DevType.type) packet.DevType, packet.DevID, response.LockedChlsList.ToList());
            }
            else
            {
                LogErr(string.Format("获取通道锁定信息回应失败{0}-{1}回应:{2}", (DevType.type) packet.DevType, packet.DevID, packet.Result));
                return;
            }
        }

        /// <summary>
        /// Restores lock state from the dictionary that ChlLock.LoadLockedDic loads for this server
        /// address and device. Each entry is matched to a channel by the key that
        /// ValueValidate.MakeUint32 builds from its unit ID and channel ID.
        /// </summary>
        private void LoadLocalChlLockInfo(byte btDevType, ushort sDevID)
        {
            Dictionary<uint, ChlLockParam> dicLocked = ChlLock.LoadLockedDic(SvrIP, btDevType, sDevID);
            foreach (Channel chl in LookForChls((DevType.type) btDevType, sDevID))
            {
                uint key = ValueValidate.MakeUint32(chl.UnitID, (ushort) chl.ChlID);
                // Channels with no matching key keep their current LockInfo and are not cleared.
                // This method can therefore only add or overwrite locks, never remove them.
                if (dicLocked.ContainsKey(key))
                {
                    chl.LockInfo = dicLocked[key];
                }
            }
        }

        /// <summary>
        /// Uses the same rule as OnRespChlLock, where lock type 0 means locked and any other value
        /// clears the lock. Here, though, the lock type, reason, user and time come from each item
        /// rather than from the response as a whole, and missing channels are skipped without
        /// logging.
        /// </summary>
        private void InitChlLockReq(DevType.type devType, ushort sDevID, List<TProtoChlLockRepuestItem> listItem)
        {
            foreach (TProtoChlLockRepuestItem item in listItem)
            {
                Channel chl = LookForChl(devType, sDevID, (int) item.UnitID, (int) item.ChlID);
                if (chl == null)
                {
                    continue;
                }
                if (item.LockType == 0)
                {
                    chl.LockInfo = new ChlLockParam
                    {
                        DevType = devType,
                        DevID = sDevID,
                        UnitID = (byte) item.UnitID,
                        ChlID = (int) item.ChlID,
                        Locked = true,
                        LockReason = item.Reasion,
                        LockTime = item.LockedTime,
                        UserName = item.User
                    };
                }
                else
                {
                    chl.LockInfo = null;
                }
            }
        }

        public void SendResetBarcode(List<BarcodeDefine> listBarcode)
        {
            // Groups the barcodes by DevUid so that exactly one reset packet is sent per device,
            // addressed by DevUid rather than by device type and ID. An empty list produces no
            // groups and sends nothing.
            var dicBarcode = from table in listBarcode
                group table by table.DevUid into newTable
                select newTable;
            foreach (var newTable in dicBarcode)
            {
                PacketPlus packet = new PacketPlus((ushort) 558,
                    (TPacketResetBarcode) TPacketResetBarcode.DefaultInstance);
                TPacketResetBarcode.Builder builder = ((TPacketResetBarcode) packet.Proto).ToBuilder();
                packet.DevUid = newTable.Key;
                List<BarcodeDefine> listDev = newTable.ToList();
                string strBarcode = "";
                for (int i = 0; i < listDev.Count; i++)
                {
                    TProtoResetBarcodeItem.Builder builderItem = TProtoResetBarcodeItem.CreateBuilder();
                    builderItem.UnitID = (uint) listDev[i].UnitID;
                    builderItem.ChlID = (uint) listDev[i].ChlID;
                    // FormResult must be a decimal unsigned integer string. Otherwise uint.Parse
                    // throws, so that group's packet and the packets of all later groups are not
                    // sent, while packets already sent for earlier groups stay sent.
                    builderItem.TestID = uint.Parse(listDev[i].FormResult);
                    builderItem.Barcode = listDev[i].Barcode;
                    builder.BarcodeList.Add(builderItem.Build());
                    // Builds one space-separated log entry per barcode in the form
                    // uid-unit-channel-testid-barcode.
                    strBarcode = strBarcode + newTable.Key + "-" + builderItem.UnitID + "-" + builderItem.ChlID + "-" + builderItem.TestID + "-" +
                                 builderItem.Barcode + " ";
                }
                packet.Proto = builder.Build();
                LogHit(string.Format("重置条码:{0}", strBarcode));
                SendCmd(packet);
            }
        }

        /// <summary>
        /// Logs the outcome of each barcode reset and forwards the whole response to the parent
        /// with the ResetBarcode event, but only when the packet result is a success. Failures are
        /// only logged.
        /// </summary>
        private void OnRespResetBarcode(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0);
            packet.ParseProto += TRespResetBarcode.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("重置条码回应解包失败"));
                return;
            }
            TRespResetBarcode response = (TRespResetBarcode) packet.Proto;
            if (ResultSuccess(packet.Result))
            {
                string s = "";
                foreach (TProtoResetBarcodeItem item in response.BarcodeList)
                {
                    s = s + packet.DevUid + "-" + item.UnitID + "-" + item.ChlID + "-";
                    // A TestID of 0 in a reply item is logged as a failure for that channel, and
                    // any non-zero TestID as a success.
                    if (item.TestID == 0)
                    {
                        s += "失败 ";
                    }
                    else
                    {
                        s += "成功 ";
                    }
                }
                LogHit(string.Format("重置条码回应:{0}", s));
                SendMsgToParent(null, packet, NetEvent.type.ResetBarcode, response);
            }
            else
            {
                LogErr(string.Format("重置条码失败"));
                return;
            }
        }

        /// <summary>
        /// Decodes the binary real-time packet and copies each record onto the live Channel or
        /// AuxChl object in place. The same object references are collected and passed to the
        /// parent in one RecRtData event.
        /// </summary>
        private void OnRespRtData70(List<byte> data)
        {
            PacketRtData70 packet = new PacketRtData70();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS70实时数据解包失败"));
                return;
            }
            List<Channel> listChl = new List<Channel>();
            List<AuxChl> listAux = new List<AuxChl>();
            DevType.type devTypeTemp = (DevType.type) packet.DevType;
            foreach (PacketRtData70.RtData rtData in packet.ListRtData)
            {
                // An AuxChlID of 0 marks a main-channel record. Any other value is looked up as an
                // auxiliary channel under the same unit and main channel ID.
                if (rtData.AuxChlID == 0)
                {
                    Channel chl = LookForChl(devTypeTemp, packet.DevID, packet.UnitID, rtData.ChlID);
                    // Records for channels that are not found locally are dropped without logging.
                    // The event is still sent, even if both lists end up empty.
                    if (chl != null)
                    {
                        chl.Cycle = rtData.Cycle;
                        chl.StepID = rtData.StepID;
                        chl.StepType = (Common.StepType.type) rtData.StepType;
                        chl.WorkType = rtData.WorkType;
                        chl.TestTime = rtData.TestTime;
                        chl.Volt = rtData.Volt;
                        chl.Curr = rtData.Curr;
                        chl.IR = rtData.IR;
                        chl.Temp = rtData.Temp;
                        // This packet carries a single Cap value, so CCap and DCap are both set
                        // from it.
                        chl.CCap = rtData.Cap;
                        chl.DCap = rtData.Cap;
                        chl.CurrStepRange = rtData.CurrStepRange;
                        chl.PrtCode = rtData.PrtCode;
                        listChl.Add(chl);
                    }
                }
                else
                {
                    AuxChl auxChl = LookForAuxChl(devTypeTemp, packet.DevID, packet.UnitID, rtData.ChlID, rtData.AuxChlID, ChlType.type.Null, 0);
                    if (auxChl != null)
                    {
                        // Auxiliary channels receive only the flag, voltage, current, temperature,
                        // range and protection code. The cycle, step, time and capacity fields of
                        // the record are ignored for them.
                        auxChl.DataFlag = rtData.DataFlag;
                        auxChl.Volt = rtData.Volt;
                        auxChl.Curr = rtData.Curr;
                        auxChl.Temp = rtData.Temp;
                        auxChl.CurrStepRange = rtData.CurrStepRange;
                        auxChl.PrtCode = rtData.PrtCode;
                        listAux.Add(auxChl);
                    }
                }
            }
            SendMsgToParent(null, packet, NetEvent.type.RecRtData, listChl, listAux);
        }

        /// <summary>
        /// Follows the same steps as OnRespRtData70 but decodes PacketRtData70Ex. CCap and DCap are
        /// again both set from the one Cap field.
        /// </summary>
        private void OnRespRtData70Ex(List<byte> data)
        {
            PacketRtData70Ex packet = new PacketRtData70Ex();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS70Ex实时数据解包失败"));
                return;
            }
            List<Channel> listChl = new List<Channel>();
            List<AuxChl> listAux = new List<AuxChl>();
            DevType.type devTypeTemp = (DevType.type) packet.DevType;
            foreach (PacketRtData70Ex.RtData rtData in packet.ListRtData)
            {
                if (rtData.AuxChlID == 0)
                {
                    Channel chl = LookForChl(devTypeTemp, packet.DevID, packet.UnitID, rtData.ChlID);
                    if (chl != null)
                    {
                        chl.Cycle = rtData.Cycle;
                        chl.StepID = rtData.StepID;
                        chl.StepType = (Common.StepType.type) rtData.StepType;
                        chl.WorkType = rtData.WorkType;
                        chl.TestTime = rtData.TestTime;
                        chl.Volt = rtData.Volt;
                        chl.Curr = rtData.Curr;
                        chl.IR = rtData.IR;
                        chl.Temp = rtData.Temp;
                        // Both capacity properties take the same single Cap value, as in the
                        // non-Ex handler.
                        chl.CCap = rtData.Cap;
                        chl.DCap = rtData.Cap;
                        chl.CurrStepRange = rtData.CurrStepRange;
                        chl.PrtCode = rtData.PrtCode;
                        listChl.Add(chl);
                    }
                }
                else
                {
                    AuxChl auxChl = LookForAuxChl(devTypeTemp, packet.DevID, packet.UnitID, rtData.ChlID, rtData.AuxChlID, ChlType.type.Null, 0);
                    if (auxChl != null)
                    {
                        auxChl.DataFlag = rtData.DataFlag;
                        auxChl.Volt = rtData.Volt;
                        auxChl.Temp = rtData.Temp;
                        auxChl.Curr = rtData.Curr;
                        auxChl.CurrStepRange = rtData.CurrStepRange;
                        auxChl.PrtCode = rtData.PrtCode;
                        listAux.Add(auxChl);
                    }
                }
            }
            SendMsgToParent(null, packet, NetEvent.type.RecRtData, listChl, listAux);
        }

        /// <summary>
        /// Follows the same record-dispatch flow as OnRespRtData70. The difference is that this
        /// packet carries separate charge and discharge capacities plus charge and discharge
        /// energies.
        /// </summary>
        private void OnRespRtData76(List<byte> data)
        {
            PacketRtData76 packet = new PacketRtData76();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS76实时数据解包失败"));
                return;
            }
            List<Channel> listChl = new List<Channel>();
            List<AuxChl> listAux = new List<AuxChl>();
            DevType.type devTypeTemp = (DevType.type) packet.DevType;
            foreach (PacketRtData76.RtData rtData in packet.ListRtData)
            {
                if (rtData.AuxChlID == 0)
                {
                    Channel chl = LookForChl(devTypeTemp, packet.DevID, packet.UnitID, rtData.ChlID);
                    if (chl != null)
                    {
                        chl.Cycle = rtData.Cycle;
                        chl.StepID = rtData.StepID;
                        chl.StepType = (Common.StepType.type) rtData.StepType;
                        chl.WorkType = rtData.WorkType;
                        chl.TestTime = rtData.TestTime;
                        chl.Volt = rtData.Volt;
                        chl.Curr = rtData.Curr;
                        chl.IR = rtData.IR;
                        chl.Temp = rtData.Temp;
                        // Unlike the BTS70 handlers, CCap and DCap come from separate fields, and
                        // CEng and DEng are also updated.
                        chl.CCap = rtData.CCap;
                        chl.DCap = rtData.DCap;
                        chl.CEng = rtData.CEng;
                        chl.DEng = rtData.DEng;
                        chl.CurrStepRange = rtData.CurrStepRange;
                        chl.PrtCode = rtData.PrtCode;
                        listChl.Add(chl);
                    }
                }
                else
                {
                    AuxChl auxChl = LookForAuxChl(devTypeTemp, packet.DevID, packet.UnitID, rtData.ChlID, rtData.AuxChlID, ChlType.type.Null, 0);
                    if (auxChl != null)
                    {
                        auxChl.DataFlag = rtData.DataFlag;
                        auxChl.Volt = rtData.Volt;
                        auxChl.Temp = rtData.Temp;
                        auxChl.Curr = rtData.Curr;
                        auxChl.CurrStepRange = rtData.CurrStepRange;
                        auxChl.PrtCode = rtData.PrtCode;
                        listAux.Add(auxChl);
                    }
                }
            }
            SendMsgToParent(null, packet, NetEvent.type.RecRtData, listChl, listAux);
        }

        /// <summary>
        /// Works the same way as OnRespRtData76 but decodes PacketRtData76Ex, updating the same
        /// channel fields including the separate capacities and energies.
        /// </summary>
        private void OnRespRtData76Ex(List<byte> data)
        {
            PacketRtData76Ex packet = new PacketRtData76Ex();
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS76Ex实时数据解包失败"));
                return;
            }
            List<Channel> listChl = new List<Channel>();
            List<AuxChl> listAux = new List<AuxChl>();
            DevType.type devTypeTemp = (DevType.type) packet.DevType;
            foreach (PacketRtData76Ex.RtData rtData in packet.ListRtData)
            {
                if (rtData.AuxChlID == 0)
                {
                    Channel chl = LookForChl(devTypeTemp, packet.DevID, packet.UnitID, rtData.ChlID);
                    if (chl != null)
                    {
                        chl.Cycle = rtData.Cycle;
                        chl.StepID = rtData.StepID;
                        chl.StepType = (Common.StepType.type) rtData.StepType;
                        chl.WorkType = rtData.WorkType;
                        chl.TestTime = rtData.TestTime;
                        chl.Volt = rtData.Volt;
                        chl.Curr = rtData.Curr;
                        chl.IR = rtData.IR;
                        chl.Temp = rtData.Temp;
                        chl.CCap = rtData.CCap;
                        chl.DCap = rtData.DCap;
                        chl.CEng = rtData.CEng;
                        chl.DEng = rtData.DEng;
                        chl.CurrStepRange = rtData.CurrStepRange;
                        chl.PrtCode = rtData.PrtCode;
                        listChl.Add(chl);
                    }
                }
                else
                {
                    // The auxiliary lookup passes ChlType.type.Null and 0, the same values used by
                    // the other real-time handlers in this file.
                    AuxChl auxChl = LookForAuxChl(devTypeTemp, packet.DevID, packet.UnitID, rtData.ChlID, rtData.AuxChlID, ChlType.type.Null, 0);
                    if (auxChl != null)
                    {
                        auxChl.DataFlag = rtData.DataFlag;
                        auxChl.Volt = rtData.Volt;
                        auxChl.Temp = rtData.Temp;
                        auxChl.Curr = rtData.Curr;
                        auxChl.CurrStepRange = rtData.CurrStepRange;
                        auxChl.PrtCode = rtData.PrtCode;
                        listAux.Add(auxChl);
                    }
                }
            }
            // One RecRtData event is raised per decoded packet, carrying the channels and
            // auxiliary channels updated from it.
            SendMsgToParent(null, packet, NetEvent.type.RecRtData, listChl, listAux);
        }
    }
}
