/*
 * Builds and sends protobuf-based commands to devices and handles their replies: thermostat and
 * other-device mapping, deleting offline devices, selecting a device, resetting voice/light
 * alarms, setting the RTC, BMS data and BMS ID search, and reading adapter configuration. Each
 * sender creates a PacketPlus from a command code and a default proto, sets the header DevType and
 * DevID, fills a builder, puts the built message back into pkt.Proto and calls SendCmd. BMS
 * senders queue their command objects with SaveCmd instead, and their reply handlers call
 * SendNextCmd so that device's queue moves on. Each reply handler attaches the matching ParseFrom
 * to ParseProto before Decode, logs and returns when Decode is negative, then updates device state
 * or raises events through SendMsgToParent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;


using Network;
using SELNEVEX;
using Google.ProtocolBuffers;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {

        //温箱相关
        private void SendTempMapPlus(byte btDevType, UInt16 sDevID, List<TempBoxMapItem> listMap, TempBoxMap.Action action, OtherDev.type otherDevType)
        {
            // The packet starts with the default instance so the next line has a message to call
            // ToBuilder on; the built message later replaces it.
            PacketPlus pkt = new PacketPlus((UInt16)Cmd.TCP_CMD_SendThermostatMap, TPacketThermostat.DefaultInstance);
            TPacketThermostat.Builder builder = (pkt.Proto as TPacketThermostat).ToBuilder();
            pkt.DevType = btDevType;
            pkt.DevID = sDevID;
            builder.DevType = (uint)otherDevType;
            // Any action other than add is sent as operation 2, so every non-add value counts as a
            // release.
            if (action == TempBoxMap.Action.add)
            {
                builder.Operation = 1; //1是设置
                LogHit(string.Format("{0}-{1}设置温箱，温箱类型{2}", btDevType, sDevID, otherDevType));
            }
            else
            {
                builder.Operation = 2; //2是释放
                LogHit(string.Format("{0}-{1}解除温箱，温箱类型{2}", btDevType, sDevID, otherDevType));
            }
            //数据之前传过来的ChlID是一个数组，但是其中只有一个元素，因为多个通道设置一个温箱时，每个通道都进行一次设置
            //现在一次就设置多个通道了，所以要把所有通道ID放在ChlID这个数组里面
            if (otherDevType == OtherDev.type.none)
            {
                // An empty list sends nothing for a plain thermostat. The grouped branches below
                // have no such check and would send a packet with an empty device list.
                if (listMap.Count <= 0)
                {
                    return;
                }

                // All channels go into one map. ThermostatID and FloorID come from the first item
                // only. Example: items for channels 1, 2 and 3 become a single map with ChsList
                // [1, 2, 3] under the first item's thermostat and floor.
                TThermostatMap.Builder otherBuilder = TThermostatMap.CreateBuilder();
                otherBuilder.ThermostatID = (uint)listMap[0].ThermostatID;
                otherBuilder.FloorID = (uint)listMap[0].FloorID;
                otherBuilder.DevType = 0;
                string strChl = string.Empty;
                foreach (var item in listMap)
                {
                    strChl += item.ToString() + "、";
                    otherBuilder.ChsList.Add((uint)item.ChlID);
                }
                builder.Thermostat = otherBuilder.Build();
                pkt.Proto = builder.Build();
            }
            else if (otherDevType == OtherDev.type.waterGauge)
            {
                // For water gauges FloorID holds the gauge ID. Items are grouped by it and each
                // group becomes one map with one device ID and all its channels. Example: (FloorID
                // 5, ch 1), (5, ch 2), (7, ch 3) become {dev 5: ch 1, 2} and {dev 7: ch 3}.
                List<IGrouping<int, TempBoxMapItem>> listOtherDevs = listMap.GroupBy(table => table.FloorID).Select(newTable => newTable).ToList();
                foreach (var item in listOtherDevs)
                {
                    List<TempBoxMapItem> listChl = item.ToList();
                    TThermostatMap.Builder otherBuilder = TThermostatMap.CreateBuilder();
                    otherBuilder.DevType = (uint)otherDevType;
                    otherBuilder.DevIDsList.Add((uint)listChl[0].FloorID);
                    foreach (var chl in listChl)
                    {
                        otherBuilder.ChsList.Add((uint)chl.ChlID);
                    }
                    builder.DevsList.Add(otherBuilder.Build());
                }
                pkt.Proto = builder.Build() as ProtoInterface;
            }
            else
            {
                // Every other device type is grouped by channel instead. Each map holds one
                // channel and every device ID mapped to it. Example: (dev 5, ch 1), (dev 7, ch 1),
                // (dev 5, ch 2) become {ch 1: dev 5, 7} and {ch 2: dev 5}.
                List<IGrouping<int, TempBoxMapItem>> listOtherDevs = listMap.GroupBy(table => table.ChlID).Select(newTable => newTable).ToList();
                foreach (var item in listOtherDevs)
                {
                    List<TempBoxMapItem> listChl = item.ToList();
                    TThermostatMap.Builder otherBuilder = TThermostatMap.CreateBuilder();
                    otherBuilder.DevType = (uint)otherDevType;
                    foreach (var chl in listChl)
                    {
                        otherBuilder.DevIDsList.Add((uint)chl.FloorID);
                    }
                    otherBuilder.ChsList.Add((uint)listChl[0].ChlID);
                    builder.DevsList.Add(otherBuilder.Build());
                }
                pkt.Proto = builder.Build() as ProtoInterface;
            }
            // This is reached for all three branches. Only the empty plain-thermostat case
            // returned earlier.
            SendCmd(pkt);
        }

        /// <summary>
        /// Applies a mapping reply to the local device and tells the parent the outcome. On failure
        /// the event is chosen by which payload is present: a Thermostat field, or else the DevType
        /// of the first DevsList entry.
        /// </summary>
        private void OnRespSendTempMapPlus(List<byte> data)
        {
            // The header fields and proto are filled in by Decode. ParseProto must be attached
            // first, or the payload cannot be parsed as TRespThermostat.
            PacketPlusResp pkt = new PacketPlusResp(0, null);
            pkt.ParseProto += TRespThermostat.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("温箱回应解包失败"));
                return;
            }
            var proto = (TRespThermostat)pkt.Proto;
            if (!ResultSuccess(pkt.ResultEx))
            {
                LogErr(string.Format("温箱回应失败，{0}-{1}，result:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.ResultStr));
                // A failure whose first device entry has a type not listed below raises no
                // specific failure event. Only the SetTempBoxResult at the end can still be sent
                // for it.
                if (proto.HasThermostat)
                {
                    SendMsgToParent(null, pkt, NetEvent.type.SetTempMap_Failed, pkt.Result);
                }
                else if (proto.DevsList.Count > 0)
                {
                    if (proto.DevsList[0].DevType == (uint)OtherDev.type.waterGauge)
                    {
                        SendMsgToParent(null, pkt, NetEvent.type.SendWaterMapFailed, pkt.Result);
                    }
                    else if (proto.DevsList[0].DevType == (uint)OtherDev.type.pressure)
                    {
                        SendMsgToParent(null, pkt, NetEvent.type.SendPressureMapFailed, pkt.Result);
                    }
                    else if (proto.DevsList[0].DevType == (uint)OtherDev.type.heightGauge)
                    {
                        SendMsgToParent(null, pkt, NetEvent.type.SendHeightGaugeMapFailed, pkt.Result);
                    }
                    else if (proto.DevsList[0].DevType == (uint)OtherDev.type.adapter)
                    {
                        SendMsgToParent(null, pkt, NetEvent.type.SendAdapterMapFailed, pkt.Result);
                    }
                }
            }
            else
            {
                LogHit(string.Format("温箱回应，{0}-{1}，动作:{2}", (DevType.type)pkt.DevType, pkt.DevID, proto.Operation));
                // When the device is not known locally the method returns here, so neither
                // UpdateTempBoxMap nor SetTempBoxResult is sent.
                var dev = LookForDev((DevType.type)pkt.DevType, pkt.DevID);
                if (dev == null)
                {
                    return;
                }

                else if (proto.DevType == (uint)OtherDev.type.none)
                {
                    // Existing entries for this thermostat and floor are deleted first. A release
                    // (2) therefore only removes them, and a set (1) replaces them with the
                    // channels in the reply.
                    dev.TempMap.DelMap((int)proto.Thermostat.ThermostatID, (int)proto.Thermostat.FloorID);
                    if (proto.Operation == 1)   //1是设置
                    {
                        foreach (var item in proto.Thermostat.ChsList)
                        {
                            TempBoxMapItem mapItem = new TempBoxMapItem();
                            mapItem.DevType = (DevType.type)pkt.DevType;
                            mapItem.DevID = (ushort)pkt.DevID;
                            mapItem.ChlID = (int)item;
                            mapItem.ThermostatID = (int)proto.Thermostat.ThermostatID;
                            mapItem.FloorID = (int)proto.Thermostat.FloorID;
                            mapItem.OtherDevType = OtherDev.type.none;
                            dev.TempMap.AddMap(mapItem);
                        }
                    }
                    else if (proto.Operation == 2) //2是释放
                    {
                    }
                }
                else if (proto.DevType == (uint)OtherDev.type.adapter)
                {
                    // Adapter replies return early, so they never reach the UpdateTempBoxMap or
                    // SetTempBoxResult events below.
                    LogHit(string.Format("外部设备转换器映射回应，{0}-{1}", (DevType.type)pkt.DevType, pkt.DevID));
                    this.SendMsgToParent(null, pkt, NetEvent.type.SendAdapterMapSuccess, pkt.Result);
                    return;
                }
                else
                {
                    // The list for this device type is cleared, or created if missing. The reply
                    // then replaces all earlier mappings of that type rather than adding to them.
                    OtherDev.type type = (OtherDev.type)proto.DevType;
                    if (dev.DicOtherDevMap.ContainsKey(type))
                    {
                        dev.DicOtherDevMap[type].Clear();
                    }
                    else
                    {
                        dev.DicOtherDevMap[type] = new List<TempBoxMapItem>();
                    }

                    foreach (var item in proto.DevsList)
                    {
                        //如果一个对象的通道数大于1，而设备数等于1，则记录通道映射
                        if (item.ChsList.Count > 1)
                        {
                            // An entry with several channels records one item per channel, all
                            // with the entry's first device ID. Example: dev [5], ch [1, 2] gives
                            // (5, 1) and (5, 2).
                            foreach (var chlItem in item.ChsList)
                            {
                                TempBoxMapItem mapItem = new TempBoxMapItem();
                                mapItem.DevType = (DevType.type)pkt.DevType;
                                mapItem.FloorID = (int)item.DevIDsList[0];
                                mapItem.ChlID = (int)chlItem;
                                mapItem.OtherDevType = type;
                                dev.DicOtherDevMap[type].Add(mapItem);
                            }
                        }
                        //否则记录设备映射
                        else
                        {
                            // Otherwise one item is recorded per device ID, all with the entry's
                            // single channel. Example: dev [5, 7], ch [1] gives (5, 1) and (7, 1).
                            // An entry with no channel would throw here.
                            foreach (var idItem in item.DevIDsList)
                            {
                                TempBoxMapItem mapItem = new TempBoxMapItem();
                                mapItem.DevType = (DevType.type)pkt.DevType;
                                mapItem.FloorID = (int)idItem;
                                mapItem.ChlID = (int)item.ChsList[0];
                                mapItem.OtherDevType = type;
                                dev.DicOtherDevMap[type].Add(mapItem);
                            }
                        }
                    }
                }
                // Adapter replies have already returned, so in practice this test only depends on
                // whether DevType was present.
                if (proto.HasDevType && proto.DevType != (uint)OtherDev.type.adapter)
                {
                    this.SendMsgToParent(null, pkt, NetEvent.type.UpdateTempBoxMap);
                }
            }
            //设置温箱类型不为空才需给前端回应
            if (proto.HasDevType && proto.DevType != (uint)OtherDev.type.adapter)
            {
                // This runs on both the failure and success paths, carrying ResultEx and the reply
                // so the front end gets a result either way.
                this.SendMsgToParent(null, pkt, NetEvent.type.SetTempBoxResult, pkt.ResultEx, proto);
            }
        }

        /// <summary>
        /// 返回设备异常状态
        /// </summary>
        private void OnRespAlnormalDevStatus(List<byte> data)
        {
            // A status change is forwarded only when the result is a success. Failed results and
            // decode errors produce no event.
            PacketPlusResp pkt = new PacketPlusResp(0, null);
            pkt.ParseProto += TRespAbnormalDevStatus.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("温箱回应解包失败"));
                return;
            }
            var proto = (TRespAbnormalDevStatus)pkt.Proto;
            if (ResultSuccess(pkt.ResultEx))
            {
                // The header's device type and ID are packed with the reported status into one
                // TAbnormalDevStatus for the parent.
                SendMsgToParent(null, pkt, NetEvent.type.OnUploadStatusChange, new TAbnormalDevStatus { DevType = pkt.DevType, DevID = pkt.DevID, Status = proto.Status });
            }
        }

        /// <summary>
        /// 更新设备状态
        /// </summary>
        private void OnRespUpdateDevStatusPlus(List<byte> data)
        {
            PacketPlusResp pkt = new PacketPlusResp(0, null);
            pkt.ParseProto += TRespUpdateDevStatus.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("更新设备状态回应解包失败"));
                return;
            }
            var proto = (TRespUpdateDevStatus)pkt.Proto;
            if (ResultSuccess(pkt.ResultEx))
            {
                // The local device record is updated before the parent is notified, so handlers of
                // UpDevStatus see the new status.
                UpdateDevice(pkt.DevType, pkt.DevID, 0, (byte)proto.Status, false);
                SendMsgToParent(null, pkt, NetEvent.type.UpDevStatus, (byte)proto.Status);
            }
        }


        //删除脱机设备
        private void SendDelOfflineDevPlus(DevType.type devType, UInt16 sDevID)
        {
            // The request body carries no fields. The device to delete is named only by the header
            // DevType and DevID.
            PacketPlus pkt = new PacketPlus((UInt16)Cmd.TCP_CMD_DeleteOfflineDev, TPacketDeleteOfflineDev.DefaultInstance);
            TPacketDeleteOfflineDev.Builder builder = (pkt.Proto as TPacketDeleteOfflineDev).ToBuilder();
            pkt.DevType = (byte)devType;
            pkt.DevID = sDevID;
            pkt.Proto = builder.Build() as ProtoInterface;

            SendCmd(pkt);
        }

        private void OnRespDelOfflineDevPlus(List<byte> data)
        {
            PacketPlusResp pkt = new PacketPlusResp(0, null);
            pkt.ParseProto += TRespDeleteOfflineDev.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("删除脱机设备回应解包失败"));
                return;
            }
            var proto = (TRespDeleteOfflineDev)pkt.Proto;
            LogDebug(string.Format("删除脱机设备{0}-{1}回应:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result));
            // The local offline device is removed and the event raised whatever pkt.Result is. The
            // result is only logged.
            RemoveOfflineDev((DevType.type)pkt.DevType, pkt.DevID);
            SendMsgToParent(null, pkt, NetEvent.type.DelOfflineDev);
        }

        //选中设备
        private void SendSelectDevPlus(DevType.type devType, UInt16 sDevID)
        {
            PacketPlus pkt = new PacketPlus((UInt16)Cmd.TCP_CMD_SelectDev, TPacketSelectDev.DefaultInstance);
            TPacketSelectDev.Builder builder = (pkt.Proto as TPacketSelectDev).ToBuilder();
            pkt.DevType = (byte)devType;
            pkt.DevID = sDevID;
            pkt.Proto = builder.Build() as ProtoInterface;

            SendCmd(pkt);
        }

        /// <summary>
        /// The select reply is only logged, and nothing else reacts to it.
        /// </summary>
        private void OnRespSelectDevPlus(List<byte> data)
        {
            PacketPlusResp pkt = new PacketPlusResp(0, null);
            pkt.ParseProto += TRespSelectDev.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("选中设备回应解包失败"));
                return;
            }
            var proto = (TRespSelectDev)pkt.Proto;
            LogDebug(string.Format("选中设备{0}-{1}回应:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result));
        }
             

        //声光报警复位
        public void SendSetAlarmPlus(List<Channel> listChl)
        {
            // Only channels with a nonzero VoiceLightState are kept. The reassignment builds a new
            // list, so the caller's list is not changed.
            listChl = listChl.Where(table => table.VoiceLightState != 0).ToList();
            if (listChl.Count <= 0)
            {
                LogHit("允许声光报警复位的通道数量为0");
                return;
            }

            PacketPlus pkt = new PacketPlus((UInt16)Cmd.TCP_CMD_VoiceWarmReset, TPacketVoiceWarmReset.DefaultInstance);
            TPacketVoiceWarmReset.Builder builder = (pkt.Proto as TPacketVoiceWarmReset).ToBuilder();
            // The header uses the first remaining channel's device. Every kept channel is added
            // with State 0.
            pkt.DevType = (byte)listChl[0].DevType;
            pkt.DevID = listChl[0].DevID;
            foreach (var chl in listChl)
            {

                TProtoVWResetOne.Builder later = TProtoVWResetOne.CreateBuilder();
                later.ChNo = (uint)chl.ChlID;
                later.State = 0;
                builder.VWSetList.Add(later.Build());
            }


            pkt.Proto = builder.Build() as ProtoInterface;

            SendCmd(pkt);
        }

        /// <summary>
        /// The alarm-reset reply is only logged, whatever its result.
        /// </summary>
        private void OnRespSetAlarmPlus(List<byte> data)
        {
            PacketPlusResp pkt = new PacketPlusResp(0, null);
            pkt.ParseProto += TRespVoiceWarmReset.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("声光报警复位回应解包失败"));
                return;
            }
            var proto = (TRespVoiceWarmReset)pkt.Proto;
            LogDebug(string.Format("声光报警复位{0}-{1}回应:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result));

        }

        //设置RTC
        private void SendSetRtcPlus(DevType.type devType, UInt16 sDevID)
        {
            PacketPlus pkt = new PacketPlus((UInt16)Cmd.TCP_CMD_Rtc, TPacketRtc.DefaultInstance);
            TPacketRtc.Builder builder = (pkt.Proto as TPacketRtc).ToBuilder();
            pkt.DevType = (byte)devType;
            pkt.DevID = sDevID;
            builder.ProcessType = 2;
            // Seconds are counted from 1970-01-01 using the local clock. The local zone goes in
            // TimeZone alongside it.
            builder.TimeStamp = (UInt32)(DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds;
            builder.RtcType = 0;
            builder.TimeZone = (int)Common.ValueValidate.GetCurrTimeZone();
            pkt.Proto = builder.Build() as ProtoInterface;

            SendCmd(pkt);
        }

        /// <summary>
        /// The RTC reply is only logged.
        /// </summary>
        private void OnRespSendSetRtcPlus(List<byte> data)
        {
            PacketPlusResp pkt = new PacketPlusResp(0, null);
            pkt.ParseProto += TRespRtc.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置RTC回应解包失败"));
                return;
            }
            var proto = (TRespRtc)pkt.Proto;
            LogDebug(string.Format("{0}-{1}设置RTC回应:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result));
        }
        //BMS相关
        public void SendBmsDataPlus(List<Channel> listChl, List<DBC> listdbc, SMBUS smbus = null)
        {
            // An empty listChl throws on listChl[0]. The catch turns it, and any constructor
            // failure, into a logged error with nothing queued.
            try
            {
                CmdSendDBCPlus pkt = new CmdSendDBCPlus(this, listChl, listdbc, smbus, SvrIP, (byte)listChl[0].DevType,
                    listChl[0].DevID);
                LogHit(string.Format("设备{0}-{1}发送BMS数据帧命令", listChl[0].DevType, listChl[0].DevID));
                // The command is queued for the first channel's device rather than sent directly.
                // Its reply handler releases the next queued command.
                SaveCmd(listChl[0].DevType, listChl[0].DevID, pkt);
            }
            catch (System.Exception e)
            {
                LogErr(e.ToString());
            }
        }
        public void StopSendBmsPlus(List<Channel> listChl, CmdSendDBC.StopType t)
        {
            try
            {
                CmdSendDBCPlus pkt = new CmdSendDBCPlus(this, listChl, t, (byte)listChl[0].DevType,
                    listChl[0].DevID);
                LogHit(string.Format("设备{0}-{1}发送停止发送BMS数据帧命令", listChl[0].DevType, listChl[0].DevID));
                SaveCmd(listChl[0].DevType, listChl[0].DevID, pkt);
            }
            catch (System.Exception e)
            {
                LogErr(e.ToString());
            }
        }

        private void OnPlusRespSendDBC(List<byte> data)
        {
            PacketPlusResp pkt = new PacketPlusResp(0, null);
            pkt.ParseProto += TRespSetDbc.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取发送DBC回应解包失败"));
                return;
            }
            var proto = (TRespSetDbc)pkt.Proto;
            // Only the log depends on the result. SendNextCmd runs in every case after a
            // successful decode, so the queue keeps moving after a failed write.
            if (ResultSuccess(pkt.Result))
            {
                LogDebug(string.Format("写入发送DBC信息回应，{0}-{1}-{2},result:{3}",
                    (DevType.type)pkt.DevType, pkt.DevID, pkt.UnitID, pkt.Result));

            }
            SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, CmdToSvr.CmdType.setDBC, pkt.ResultEx);
        }


        //BMS ID检索命令
        public void SendSearchBmsIdPlus(List<Channel> listChl, List<SearchBmsID> listItem)
        {
            // As with BMS data, the search is queued per device, and an empty channel list ends in
            // the catch block.
            try
            {
                PacketSearchBmsId pkt = new PacketSearchBmsId(this, listChl, listItem, (byte)listChl[0].DevType,
                    listChl[0].DevID);
                SaveCmd(listChl[0].DevType, listChl[0].DevID, pkt);
            }
            catch (System.Exception e)
            {
                LogErr(e.ToString());
            }
        }

        private void OnPlusRespSearchBms(List<byte> data)
        {
            PacketPlusResp pkt = new PacketPlusResp(0, null);
            pkt.ParseProto += TRespGetBmsSearch.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取发送BMS的ID检索命令回应解包失败"));
                return;
            }
            var proto = (TRespGetBmsSearch)pkt.Proto;
            if (ResultSuccess(pkt.Result))
            {
                LogDebug(string.Format("发送BMS的ID检索命令回应，{0}-{1}-{2},result:{3},检索指令类型:{4}",
                    (DevType.type)pkt.DevType, pkt.DevID, pkt.UnitID, pkt.Result, proto.SearchType));
            }
            else
            {
                // Failure paths also move the queue on, so a failed search does not hold up later
                // commands.
                this.SendMsgToParent(null, pkt, NetEvent.type.SearchBmsIdFail);
                SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, CmdToSvr.CmdType.BmsIdSearch, pkt.ResultEx);
                return;
            }
            // The reply proto is decoded again into a search-result packet for the parent. Each of
            // the three exits raises one success or failure event and calls SendNextCmd once.
            PacketSearchBmsIdResp idpkt = new PacketSearchBmsIdResp((DevType.type)pkt.DevType, pkt.DevID, pkt.UnitID);
            if (!idpkt.DecodeProbuf(proto))
            {
                LogErr("解包probuf失败!");
                this.SendMsgToParent(null, pkt, NetEvent.type.SearchBmsIdFail);
                SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, CmdToSvr.CmdType.BmsIdSearch, pkt.ResultEx);
                return;
            }
            this.SendMsgToParent(null, pkt, NetEvent.type.SearchBmsIdSuccess, idpkt);
            SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, CmdToSvr.CmdType.BmsIdSearch, pkt.ResultEx);
        }

        //获取链接转换器相应的配置
        public void SendGetZwjAdapter(List<Channel> listChl)
        {
            // An empty list is logged and skipped. Otherwise the request, with an empty body, goes
            // to the first channel's device only.
            if (listChl.Count <= 0)
            {
                LogHit("客户端启动前向中位机获取链接转换器的配置的通道数量为0");
                return;
            }

            PacketPlus pkt = new PacketPlus((UInt16)Cmd.TCP_CMD_GetAdapterConfig, TPacketGetAdapterConfig.DefaultInstance);
            TPacketGetAdapterConfig.Builder builder = (pkt.Proto as TPacketGetAdapterConfig).ToBuilder();
            pkt.DevType = (byte)listChl[0].DevType;
            pkt.DevID = listChl[0].DevID;
            pkt.Proto = builder.Build() as ProtoInterface;
            SendCmd(pkt);
        }
    }
}
