/*
 * Builds and sends command packets to devices and decodes their responses. It covers
 * temperature-box maps, TFTP upgrade files, BMS data frames, RTC setting, last-DF-time queries,
 * external device control and PLC JSON config. Most send methods first check DevType.IsPlus and
 * hand Plus devices to a separate *Plus method; the others fill a protobuf builder or a Cmd object
 * and pass it to SendCmd. Response handlers decode the bytes with PacketProtoResp, log the result
 * and forward it as a NetEvent through SendMsgToParent. The SendEvent* helpers build move,
 * history-continue and reset-step events and append them to _listMsgToParent under
 * _lockMsgToParent. The Allow* properties gate features on the server version or date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using BTSCS;
using Common;
using Google.ProtocolBuffers;

namespace Network
{
    /// <summary>
    /// AC箱客户端类,redis有变化,和中位机是同样版本
    /// </summary>
    public partial class Client : OnLineEx, IClient
    {
        #region 发送

        /// <summary>
        /// 获取温箱映射
        /// </summary>
        private void SendGetTempMap(byte btDevType, ushort sDevID)
        {
            // Any type numerically below DevType.type.temp is rejected before a packet is built,
            // so only temp and higher enum values can request a map.
            if (btDevType < (byte)DevType.type.temp)
            {
                LogDebug("获取温箱基表设备类型错误:" + btDevType);
                return;
            }
            // The packet starts with the default message instance; the real message is built
            // separately and assigned to startPack.Proto before SendCmd.
            BTSCS.PacketProto startPack = new BTSCS.PacketProto((ushort)Cmd.CmdType.GetTempMap, ProtocGetTempMap.DefaultInstance);
            // ToBuilder on the default instance gives a builder with all fields at their defaults,
            // so only DevType and DevID carry data in the request.
            ProtocGetTempMap.Builder newProto = ((ProtocGetTempMap)startPack.Proto).ToBuilder();
            newProto.DevType = btDevType;
            newProto.DevID = sDevID;
            LogDebug(string.Format("{0}-{1}发送获取温箱映射", (DevType.type)btDevType, sDevID));
            startPack.Proto = newProto.Build();
            SendCmd(startPack);
        }
        /// <summary>
        /// 获取温箱映射
        /// </summary>
        private void OnRespGetTempMap(List<byte> data)
        {
            PacketProtoResp pk = new PacketProtoResp();

            // ParseProto must be hooked before Decode so the payload is parsed as a
            // ProtocGetTempMapResp; pk.Proto is then cast to that type below.
            pk.ParseProto += ProtocGetTempMapResp.ParseFrom;

            // A negative Decode result means the bytes could not be unpacked, and the device's map
            // is left untouched.
            if (pk.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取温箱映射信息解包失败"));
                return;
            }

            ProtocGetTempMapResp proto = pk.Proto as ProtocGetTempMapResp;
            LogDebug(string.Format("获取温箱映射信息回应，{0}-{1}，result:{2}", (DevType.type)pk.DevType, pk.DevID, pk.Result));

            // The device is found from the type and ID echoed in the response header, not from
            // anything remembered from the request.
            Device dev = LookForDev((DevType.type)pk.DevType, pk.DevID);
            // Records whether the device had any box mappings before this response, so a response
            // that empties a non-empty map can still be forwarded.
            bool bCompare = dev.TempMap.DicMap.Count > 0;
            // The old map is replaced, not merged, so channels missing from this response do not
            // survive from earlier ones.
            dev.TempMap = new TempBoxMap();
            // Each channel map entry becomes one TempBoxMapItem tagged OtherDev.type.Box and
            // stamped with the responding device's type.
            foreach (var item in proto.ChlMapsList)
            {
                TempBoxMapItem newItem = new TempBoxMapItem();
                newItem.DevType = (DevType.type)pk.DevType;
                newItem.ThermostatID = item.ThermostatID;
                newItem.FloorID = item.FloorID;
                newItem.UnitID = item.UnitID;
                newItem.ChlID = item.ChlID;
                newItem.OtherDevType = OtherDev.type.Box;
                dev.TempMap.AddMap(newItem);
            }

            // External-device maps are rebuilt from scratch on each response, so a thermostat type
            // absent from this response loses its entry.
            dev.DicOtherDevMap.Clear();
            // Entries are grouped by ThermostatType; for example entries of types 2, 2 and 3 give
            // two keys with lists of two and one items.
            var dicOtherDevMap = proto.OtherMapsList.GroupBy(table => table.ThermostatType).Select(newTable => newTable);
            foreach (var group in dicOtherDevMap)
            {
                // Each thermostat type gets a fresh list; the grouping ensures a key is created
                // once per response.
                dev.DicOtherDevMap[(OtherDev.type)group.Key] = new List<TempBoxMapItem>();
                foreach (OtherDevMap item in group)
                {
                    TempBoxMapItem newItem = new TempBoxMapItem();
                    newItem.DevType = (DevType.type)pk.DevType;
                    newItem.ThermostatID = item.ThermostatID;
                    newItem.FloorID = item.FloorID;
                    newItem.UnitID = item.UnitID;
                    newItem.ChlID = item.ChlID;
                    newItem.OtherDevType = (OtherDev.type)group.Key;

                    dev.DicOtherDevMap[(OtherDev.type)group.Key].Add(newItem);
                }
            }

            //为空则可能解包出错，则暂时忽略相应的包
            if (bCompare || dev.TempMap.DicMap.Count > 0)
            {
                // The event is forwarded in three cases: old empty and new non-empty, old
                // non-empty and new empty, or both non-empty. Only an empty-to-empty update is
                // dropped.
                SendMsgToParent(null, pk, NetEvent.type.UpdateTempBoxMap, null);
            }
        }

        #endregion

        #region 发送

        /// <summary>
        /// 发送升级同步文件
        /// </summary>
        public void SendSetTftp(DevType.type devType, ushort sDevID, FtpUpgradeType.UpgradeType tftpUpgradeType, string strFileName, int nPort)
        {
            // Plus devices use their own TFTP path and never reach the SetSvrTftp packet below.
            if (DevType.IsPlus(devType))
            {
                SendTftpPlus(devType, sDevID, tftpUpgradeType, strFileName, nPort);
                return;
            }

            BTSCS.PacketProto startPack = new BTSCS.PacketProto((ushort)Cmd.CmdType.SetSvrTftp, ProtocTFTPFile.DefaultInstance);
            ProtocTFTPFile.Builder newTftp = ((ProtocTFTPFile)startPack.Proto).ToBuilder();
            newTftp.DevType = (int)devType;
            newTftp.DevID = sDevID;
            newTftp.Type = (int)tftpUpgradeType;
            // The file name goes out as bytes from Encoding.Default, so the device receives the
            // platform default encoding of the path, not a fixed UTF-8 form.
            byte[] data = System.Text.Encoding.Default.GetBytes(strFileName);
            newTftp.FileName = ByteString.CopyFrom(data);
            newTftp.Port = nPort;
            startPack.Proto = newTftp.Build();

            LogHit(string.Format("设备{0}-{1}发送TFTP指令,type:{2}({3}),port:{4},tftpPath:{5}",
                devType, sDevID, tftpUpgradeType, (int)tftpUpgradeType, nPort, strFileName));
            SendCmd(startPack);
        }
        /// <summary>
        /// 发送升级同步文件回应，通知客户端显示
        /// </summary>
        private void OnRespSetTftp(List<byte> data)
        {
            PacketProtoResp pk = new PacketProtoResp();
            pk.ParseProto += ProtocTFTPFileResp.ParseFrom;

            if (pk.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送TFTP指令回应解包失败"));
                return;
            }

            ProtocTFTPFileResp proto = pk.Proto as ProtocTFTPFileResp;
            LogDebug(string.Format("发送TFTP指令回应，{0}-{1}，result:{2},type:{3}", (DevType.type)pk.DevType, pk.DevID, pk.Result, proto.Type));

            // Only responses whose Type is 1, 2 or 3 reach the parent as a SetTftp event carrying
            // the result code; other types are only logged.
            if (proto.Type == 1 || proto.Type == 2 || proto.Type == 3)
            {
                SendMsgToParent(null, pk, NetEvent.type.SetTftp, (uint)pk.Result);
            }
        }
        #endregion

        #region 发送

        /// <summary>
        /// 发送BMS数据给中位机
        /// </summary>
        public void SendBmsData(List<Channel> listChl, List<DBC> listdbc, SMBUS smbus = null)
        {
            try
            {
                // The first channel decides the Plus/non-Plus route for the whole list; an empty
                // list throws here and ends in the catch below.
                if (DevType.IsPlus(listChl[0].DevType))
                {
                    SendBmsDataPlus(listChl, listdbc, smbus);
                    return;
                }

                // CmdSendDBC turns the channels, DBC list, optional SMBUS data and server IP into
                // one or more packets held in ListCmd.
                CmdSendDBC cmd = new CmdSendDBC(listChl, listdbc, smbus, SvrIP);
                // Frames go out in list order, and each log line numbers its frame from 1.
                for (int i = 0; i < cmd.ListCmd.Count; i++)
                {
                    SendCmd(cmd.ListCmd[i]);
                    LogHit(string.Format("设备{0}-{1}发送BMS数据帧命令{2}", listChl[0].DevType, listChl[0].DevID, i + 1));
                }
            }
            catch (Exception ee)
            {
                LogErr(ee.ToString());
            }
        }

        /// <summary>
        /// 发送停止发送BMS数据给中位机
        /// </summary>
        public void StopSendBms(List<Channel> listChl)
        {
            // 停止全部: CAN, RS485, SMBUS 各发一次
            foreach (CmdSendDBC.StopType t in Enum.GetValues(typeof(CmdSendDBC.StopType)))
            {
                // Each StopType value leads to its own call, and each call repeats the Plus check
                // and builds its own stop command.
                StopSendBms(listChl, t);
            }
        }

        /// <summary>
        /// Sends a stop for one BMS channel kind; like SendBmsData, the first channel picks the
        /// route and an empty list is caught and logged.
        /// </summary>
        public void StopSendBms(List<Channel> listChl, CmdSendDBC.StopType t)
        {
            try
            {
                // Plus devices get their stop through StopSendBmsPlus with the same stop type.
                if (DevType.IsPlus(listChl[0].DevType))
                {
                    StopSendBmsPlus(listChl, t);
                    return;
                }

                // This CmdSendDBC constructor builds stop frames for the given type instead of
                // data frames, and they are sent in list order.
                CmdSendDBC cmd = new CmdSendDBC(listChl, t);
                for (int i = 0; i < cmd.ListCmd.Count; i++)
                {
                    SendCmd(cmd.ListCmd[i]);
                    LogHit(string.Format("设备{0}-{1}发送停止发送BMS数据帧命令{2}", listChl[0].DevType, listChl[0].DevID, i + 1));
                }
            }
            catch (Exception ee)
            {
                LogErr(ee.ToString());
            }
        }

        /// <summary>
        /// 服务器发送BMS数据给中位机回应
        /// </summary>
        private void OnRespSendDBC(List<byte> data)
        {
            PacketProtoResp pk = new PacketProtoResp();

            pk.ParseProto += ProtocSendDBCResp.ParseFrom;

            if (pk.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取发送DBC回应解包失败"));
                return;
            }

            ProtocSendDBCResp resp = pk.Proto as ProtocSendDBCResp;
            // Only successful results are logged; a failed result produces no log line or event
            // here.
            if (ResultSuccess((int)pk.Result))
            {
                LogDebug(string.Format("写入发送DBC信息回应，{0}-{1}-{2},result:{3}", (DevType.type)pk.DevType, pk.DevID, pk.UnitID, pk.Result));
            }
        }

        #endregion

        #region 发送

        /// <summary>
        /// 设置RTC
        /// </summary>
        public void SendSetRtc(DevType.type devType, ushort sDevID)
        {
            // Logged before the Plus branch, so both routes record the request.
            LogHit(string.Format("中位机{0}-{1}设置RTC", devType, sDevID));

            if (DevType.IsPlus(devType))
            {
                SendSetRtcPlus(devType, sDevID);
                return;
            }

            // Non-Plus devices use a fixed-layout PacketSetRtc rather than a protobuf packet; only
            // the type and ID are filled in.
            PacketSetRtc cmd = new PacketSetRtc();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;

            SendCmd(cmd);
        }
        /// <summary>
        /// 设置RTC回应
        /// </summary>
        private void OnRespSetRtc(List<byte> data)
        {
            PacketSetRtcResp pk = new PacketSetRtcResp();
            if (pk.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置RTC回应解包失败"));
                return;
            }

            LogDebug(string.Format("中位机{0}-{1}设置RTC回应:{2}", (DevType.type)pk.DevType, pk.DevID, pk.Result));
        }
        #endregion

        /// <summary>
        /// 获取中位机最后接收DF文件的时间
        /// </summary>
        public void SendGetLastRecDfTime()
        {
            try
            {
                // When the feature flag is off, nothing is sent and no error is logged.
                if (!AllowGetLastDfTime)
                {
                    return;
                }

                // The devices returned for DevType.type.undefine are filtered to those online, so
                // offline devices are never queried.
                List<Device> listDev = LookForAllDev(DevType.type.undefine);
                listDev = listDev.Where(table => table.IsOnline).ToList();
                // With no online device the request is skipped entirely rather than sent with an
                // empty list.
                if (listDev.Count <= 0)
                {
                    return;
                }

                BTSCS.PacketProto startPack = new BTSCS.PacketProto((ushort)Cmd.CmdType.GetLastDfTime, ProtocLastRecDf.DefaultInstance);
                // The header device fields are placeholders; the devices to query travel as items
                // in DevsList.
                ProtocLastRecDf.Builder newProto = ProtocLastRecDf.CreateBuilder();

                // 这两个参数不需要赋值
                newProto.DevType = (int)DevType.type.undefine;
                newProto.DevID = 0;

                foreach (Device dev in listDev)
                {
                    SELNEVEX.TZwjLastDfTime.Builder itemProto = SELNEVEX.TZwjLastDfTime.CreateBuilder();
                    itemProto.DevType = (int)dev.DevType;
                    itemProto.DevID = dev.DevID;
                    // Time is sent as 0 in each request item; the server's answer comes back in
                    // the response.
                    itemProto.Time = 0;
                    newProto.DevsList.Add(itemProto.Build());
                }

                startPack.Proto = newProto.Build();
                SendCmd(startPack);
            }
            catch (Exception e)
            {
                LogErr(e.ToString());
            }
        }

        /// <summary>
        /// 获取中位机最后接收DF文件的时间
        /// </summary>
        private void OnRespGetLastRecDfTime(List<byte> data)
        {
            PacketProtoResp pk = new PacketProtoResp();
            pk.ParseProto += ProtocLastRecDfResp.ParseFrom;

            if (pk.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取服务器接收中位机DF数据的最后时间回应解包失败"));
                return;
            }

            ProtocLastRecDfResp resp = pk.Proto as ProtocLastRecDfResp;
            // Only on success is the whole decoded response passed to the parent as the
            // GetLastDfTime event payload; failures are dropped silently.
            if (ResultSuccess((int)pk.Result))
            {
                SendMsgToParent(null, pk, NetEvent.type.GetLastDfTime, resp);
            }
        }

        /// <summary>
        /// 发送外接设备控制命令
        /// </summary>
        public void SendOtherDevCtrl(DevType.type devType, ushort sDevID, List<int> listOtherDevs, OtherDev.type otherDevType, OtherDev.ctrlType ctrlType)
        {
            try
            {
                BTSCS.PacketProto startPack = new BTSCS.PacketProto((ushort)Cmd.CmdType.SetOtherDevCtrl, ProtocSetOtherDevCtrl.DefaultInstance);
                ProtocSetOtherDevCtrl.Builder newProto = ProtocSetOtherDevCtrl.CreateBuilder();

                newProto.DevType = (int)devType;
                newProto.DevID = sDevID;
                newProto.OtherDevType = (int)otherDevType;
                newProto.CtrlType = (int)ctrlType;

                // Collects the IDs into a space-separated string for the log only; for example [3,
                // 5] gives "3 5 ".
                string strIds = string.Empty;
                foreach (int item in listOtherDevs)
                {
                    newProto.OtherDevIDsList.Add(item);
                    strIds += item.ToString() + " ";
                }

                startPack.Proto = newProto.Build();
                LogDebug(string.Format("外接设备控制命令，设备{0}-{1},外接设备号{2},外接设备类型:{3},控制命令:{4}", devType, sDevID, strIds, otherDevType, ctrlType));

                SendCmd(startPack);
            }
            catch (Exception ee)
            {
                LogErr(ee.ToString());
            }
        }

        /// <summary>
        /// 发送外接设备控制命令
        /// </summary>
        private void OnRespSendOtherDevCtrl(List<byte> data)
        {
            PacketProtoResp pk = new PacketProtoResp();

            pk.ParseProto += ProtocSetOtherDevCtrlResp.ParseFrom;

            if (pk.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取服务器接收中位机DF数据的最后时间回应解包失败"));
                return;
            }

            ProtocSetOtherDevCtrlResp resp = pk.Proto as ProtocSetOtherDevCtrlResp;
            LogDebug(string.Format("外接设备控制回应:{0}, 外接类型:{1}", pk.Result, resp.OtherDevType));
            // The response is logged first; failures are also reported as typed events so the
            // parent can show which kind of external control failed.
            if (!ResultSuccess((int)pk.Result))
            {
                LogErr(string.Format("外接设备控制失败:{0}, 外接类型:{1}", pk.Result, resp.OtherDevType));
                // Box, Water and Pressure each map to their own failure event; a failure for any
                // other external type is only logged.
                if (resp.OtherDevType == (int)OtherDev.type.Box)
                {
                    SendMsgToParent(null, pk, NetEvent.type.TempBoxCtrlFailed, pk.Result, 0, 0);
                }
                else if (resp.OtherDevType == (int)OtherDev.type.Water)
                {
                    SendMsgToParent(null, pk, NetEvent.type.WaterCtrlFailed, pk.Result, 0, 0);
                }
                else if (resp.OtherDevType == (int)OtherDev.type.Pressure)
                {
                    SendMsgToParent(null, pk, NetEvent.type.PressureCtrlFailed, pk.Result, 0, 0);
                }
            }
        }

        /// <summary>
        /// 发送所有PLC配置Json
        /// </summary>
        public void SendAllPlcConfigJson(DevType.type devType, ushort devID, string strJson, List<byte> listdapterGuid)
        {
            try
            {
                // Plus devices take a separate route that is given only the type, ID and JSON; the
                // adapter GUID bytes are used on the non-Plus path alone.
                if (DevType.IsPlus(devType))
                {
                    SendSendAllPlcConfigJsonPlus((byte)devType, devID, strJson);
                    return;
                }

                // The non-Plus command is handed to SaveCmd keyed by device type and ID rather
                // than sent directly with SendCmd.
                CmdSendAllPlcConfigJson cmd = new CmdSendAllPlcConfigJson(this, (byte)devType, devID, strJson, listdapterGuid);
                SaveCmd(devType, devID, cmd);
            }
            catch (Exception ee)
            {
                LogErr(ee.ToString());
            }
        }

        /// <summary>
        /// 是否允许发送Json配置文件
        /// </summary>
        public bool AllowSendJsonConfFile(DevType.type devType, ushort devID, AdapterInfo allPlc, AdapterDeployItem deployItem)
        {
            try
            {
                // A device with no known channels puts no limit on the config push, so the method
                // returns true.
                List<Channel> listChl = LookForChls(devType, devID);
                if (listChl == null || listChl.Count <= 0)
                {
                    return true;
                }

                // Adapter map rows for all the device's channels are loaded in one query and
                // matched per channel below by DevUid, UnitID and ChlID.
                List<AdapterMapItem> listMap = Common.MySql.GetListAdapterMapItem(SvrIP, listChl);
                foreach (Channel chl in listChl)
                {
                    // Running channels and channels whose work type allows continuing are both
                    // checked; any other channel never blocks the send.
                    if (chl.IsRunning)
                    {
                        // While any channel is running, a deploy item flagged IsSendZwj blocks the
                        // send regardless of map contents.
                        if (deployItem.IsSendZwj)
                        {
                            return false;
                        }

                        AdapterMapItem mapItem = listMap.Find(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                        // A channel blocks the send only if it has a map row, the row has a value,
                        // and JudgeMapSigChange reports a difference from the new PLC info.
                        if (mapItem != null && mapItem.HasValue() && mapItem.JudgeMapSigChange(allPlc))
                        {
                            return false;
                        }
                    }
                    else if (WorkType.AllowContinue(chl.WorkTypee))
                    {
                        // Same map check as for running channels, applied to stopped channels
                        // whose work type can still continue.
                        AdapterMapItem mapItem = listMap.Find(p => p.DevUid == chl.DevUid && p.UnitID == chl.UnitID && p.ChlID == chl.ChlID);
                        if (mapItem != null && mapItem.HasValue() && mapItem.JudgeMapSigChange(allPlc))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            catch (Exception ee)
            {
                LogErr(ee.ToString());
                // Any exception, including a null deployItem reached for a running channel, makes
                // the answer false so the config is not sent.
                return false;
            }
        }

        /// <summary>
        /// 复位到指定步骤
        /// </summary>
        private void SendEventResetStep(object parent, byte btDevType, ushort sDevID, byte btUnitID, ulong nChlID, uint nResult, Step step = null, StepStartXmlInfo xmlInfo = null)
        {
            try
            {
                // nChlID is a bitmask of up to 64 channels: bit i stands for channel i+1, so a
                // mask of 5 (bits 0 and 2) raises events for channels 1 and 3.
                ulong nFilter = 0x1;
                for (int i = 0; i < 64; i++)
                {
                    if ((nChlID & (nFilter << i)) != 0)
                    {
                        // i + 1 is an int, so this call resolves to the int overload below and
                        // does not recurse into the ulong mask version.
                        SendEventResetStep(parent, btDevType, sDevID, btUnitID, i + 1, nResult, step,xmlInfo);
                    }
                }
            }
            catch (ObjectDisposedException oe)
            {
                LogDebug(oe.ToString());
            }
            catch (Exception e)
            {
                LogErr(string.Format("SendMsgToParent4:{0}", e.ToString()));
            }
        }
        private void SendEventResetStep(object parent, byte btDevType, ushort sDevID, byte btUnitID, int nChlID, uint nResult, Step step = null, StepStartXmlInfo xmlInfo = null)
        {
            try
            {
                // Builds one reset-step event for a single channel; it is queued, not dispatched,
                // so delivery happens wherever _listMsgToParent is drained.
                NetEventResetStep ev = new NetEventResetStep();
                ev.Client = this;
                ev.Parent = parent;
                ev.SvrIP = SvrIP;
                ev.DevType = btDevType;
                ev.DevID = sDevID;
                ev.UnitID = btUnitID;
                ev.ChlID = nChlID;
                ev.Result = nResult;
                // The result is stored in both Result and Msg1, with the step in Msg4 and the XML
                // start info in Msg5.
                ev.Msg1 = nResult;
                ev.MsgType = NetEvent.type.ResetStepResult;
                ev.Msg5 = xmlInfo;
                ev.Msg4 = step;
                // The queue is shared with other producers, so every append takes
                // _lockMsgToParent.
                lock (_lockMsgToParent)
                {
                    _listMsgToParent.Add(ev);
                }
            }
            catch (ObjectDisposedException oe)
            {
                LogDebug(oe.ToString());
            }
            catch (Exception e)
            {
                LogErr(string.Format("SendEventResetStep:{0}", e.ToString()));
            }
        }
        /// <summary>
        /// Queues a Move_Success event carrying source and target channel addresses and the
        /// command's XmlInfo in Msg1; the other three overloads fill the same fields from their own
        /// command types.
        /// </summary>
        private void SendEventMove(CmdMove cmd)
        {
            try
            {
                NetEventMove ev = new NetEventMove();
                ev.Client = this;
                ev.SvrIP = SvrIP;
                ev.MoveFromDevTypee = cmd.MoveFromChl.DevType;
                ev.MoveFromDevID = cmd.MoveFromChl.DevID;
                ev.MoveFromUnitID = cmd.MoveFromChl.UnitID;
                ev.MoveFromChlID = cmd.MoveFromChl.ChlID;
                ev.DevTypee = cmd.MoveToChl.DevType;
                ev.DevID = cmd.MoveToChl.DevID;
                ev.UnitID = cmd.MoveToChl.UnitID;
                ev.ChlID = cmd.MoveToChl.ChlID;
                ev.MsgType = NetEvent.type.Move_Success;
                ev.Msg1 = cmd.XmlInfo;
                lock (_lockMsgToParent)
                {
                    _listMsgToParent.Add(ev);
                }
            }
            catch (ObjectDisposedException oe)
            {
                LogDebug(oe.ToString());
            }
            catch (Exception e)
            {
                LogErr(string.Format("SendEventMove:{0}", e.ToString()));
            }
        }
        /// <summary>
        /// Same event layout as the CmdMove overload, filled from a CmdUpgradeMove83 command.
        /// </summary>
        private void SendEventMove(CmdUpgradeMove83 cmd)
        {
            try
            {
                NetEventMove ev = new NetEventMove();
                ev.Client = this;
                ev.SvrIP = SvrIP;
                ev.MoveFromDevTypee = cmd.MoveFromChl.DevType;
                ev.MoveFromDevID = cmd.MoveFromChl.DevID;
                ev.MoveFromUnitID = cmd.MoveFromChl.UnitID;
                ev.MoveFromChlID = cmd.MoveFromChl.ChlID;
                ev.DevTypee = cmd.MoveToChl.DevType;
                ev.DevID = cmd.MoveToChl.DevID;
                ev.UnitID = cmd.MoveToChl.UnitID;
                ev.ChlID = cmd.MoveToChl.ChlID;
                ev.MsgType = NetEvent.type.Move_Success;
                ev.Msg1 = cmd.XmlInfo;
                lock (_lockMsgToParent)
                {
                    _listMsgToParent.Add(ev);
                }
            }
            catch (ObjectDisposedException oe)
            {
                LogDebug(oe.ToString());
            }
            catch (Exception e)
            {
                LogErr(string.Format("SendEventMove:{0}", e.ToString()));
            }
        }
        /// <summary>
        /// Same event layout as the CmdMove overload, filled from a CmdMovePlus command.
        /// </summary>
        private void SendEventMove(CmdMovePlus cmd)
        {
            try
            {
                NetEventMove ev = new NetEventMove();
                ev.Client = this;
                ev.SvrIP = SvrIP;
                ev.MoveFromDevTypee = cmd.MoveFromChl.DevType;
                ev.MoveFromDevID = cmd.MoveFromChl.DevID;
                ev.MoveFromUnitID = cmd.MoveFromChl.UnitID;
                ev.MoveFromChlID = cmd.MoveFromChl.ChlID;
                ev.DevTypee = cmd.MoveToChl.DevType;
                ev.DevID = cmd.MoveToChl.DevID;
                ev.UnitID = cmd.MoveToChl.UnitID;
                ev.ChlID = cmd.MoveToChl.ChlID;
                ev.MsgType = NetEvent.type.Move_Success;
                ev.Msg1 = cmd.XmlInfo;
                lock (_lockMsgToParent)
                {
                    _listMsgToParent.Add(ev);
                }
            }
            catch (ObjectDisposedException oe)
            {
                LogDebug(oe.ToString());
            }
            catch (Exception e)
            {
                LogErr(string.Format("SendEventMove:{0}c", e.ToString()));
            }
        }
        /// <summary>
        /// Same event layout as the CmdMove overload, filled from a CmdUpgradeMovePlus command.
        /// </summary>
        private void SendEventMove(CmdUpgradeMovePlus cmd)
        {
            try
            {
                NetEventMove ev = new NetEventMove();
                ev.Client = this;
                ev.SvrIP = SvrIP;
                ev.MoveFromDevTypee = cmd.MoveFromChl.DevType;
                ev.MoveFromDevID = cmd.MoveFromChl.DevID;
                ev.MoveFromUnitID = cmd.MoveFromChl.UnitID;
                ev.MoveFromChlID = cmd.MoveFromChl.ChlID;
                ev.DevTypee = cmd.MoveToChl.DevType;
                ev.DevID = cmd.MoveToChl.DevID;
                ev.UnitID = cmd.MoveToChl.UnitID;
                ev.ChlID = cmd.MoveToChl.ChlID;
                ev.MsgType = NetEvent.type.Move_Success;
                ev.Msg1 = cmd.XmlInfo;
                lock (_lockMsgToParent)
                {
                    _listMsgToParent.Add(ev);
                }
            }
            catch (ObjectDisposedException oe)
            {
                LogDebug(oe.ToString());
            }
            catch (Exception e)
            {
                LogErr(string.Format("SendEventMove:{0}c", e.ToString()));
            }
        }
        /// <summary>
        /// Queues a HisContinue_Success event with the history channel as source and its TestID,
        /// the target channel, XmlInfo in Msg1 and the backup task in Msg2.
        /// </summary>
        private void SendEventHisConginue(CmdHisContinue83 cmd)
        {
            try
            {
                NetEventHisContinue ev = new NetEventHisContinue();
                ev.Client = this;
                ev.SvrIP = SvrIP;
                ev.MoveFromDevTypee = cmd.ChlHis.DevType;
                ev.MoveFromDevID = cmd.ChlHis.DevID;
                ev.MoveFromUnitID = cmd.ChlHis.UnitID;
                ev.MoveFromChlID = cmd.ChlHis.ChlID;
                ev.HisTestID = cmd.ChlHis.TestID;
                ev.DevTypee = cmd.Chl.DevType;
                ev.DevID = cmd.Chl.DevID;
                ev.UnitID = cmd.Chl.UnitID;
                ev.ChlID = cmd.Chl.ChlID;
                ev.MsgType = NetEvent.type.HisContinue_Success;
                ev.Msg1 = cmd.XmlInfo;
                ev.Msg2 = cmd.BackupTask;
                lock (_lockMsgToParent)
                {
                    _listMsgToParent.Add(ev);
                }
            }
            catch (ObjectDisposedException oe)
            {
                LogDebug(oe.ToString());
            }
            catch (Exception e)
            {
                LogErr(string.Format("SendEventHisConginue:{0}", e.ToString()));
            }
        }
        /// <summary>
        /// The target here comes from the command's own DevType, DevID and ChlID fields; UnitID is
        /// not assigned in this overload.
        /// </summary>
        private void SendEventHisConginue(CmdHisContinue cmd)
        {
            try
            {
                NetEventHisContinue ev = new NetEventHisContinue();
                ev.Client = this;
                ev.SvrIP = SvrIP;
                ev.MoveFromDevTypee = cmd.HisContinueChl.DevType;
                ev.MoveFromDevID = cmd.HisContinueChl.DevID;
                ev.MoveFromUnitID = cmd.HisContinueChl.UnitID;
                ev.MoveFromChlID = cmd.HisContinueChl.ChlID;
                // The history test ID comes from a field on the command rather than from the
                // history channel object.
                ev.HisTestID = cmd.HisContinueTestID;
                ev.DevType = cmd.DevType;
                ev.DevID = cmd.DevID;
                // The command's ChlID is narrowed to int to fit the event's channel field.
                ev.ChlID = (int)cmd.ChlID;
                ev.MsgType = NetEvent.type.HisContinue_Success;
                ev.Msg1 = cmd.XmlInfo;
                ev.Msg2 = cmd.BackupTask;
                lock (_lockMsgToParent)
                {
                    _listMsgToParent.Add(ev);
                }
            }
            catch (ObjectDisposedException oe)
            {
                LogDebug(oe.ToString());
            }
            catch (Exception e)
            {
                LogErr(string.Format("SendEventHisConginue:{0}", e.ToString()));
            }
        }

        /// <summary>
        /// 是否启用并联独立统计
        /// </summary>
        public bool AllowParalAlll
        {
            get
            {
                try
                {
                    DateTime ll = new DateTime(2022, 11, 17);
                    // True when the server's SvrData is on or after a fixed cutoff date; any
                    // exception while reading or comparing gives false.
                    if ((SvrData - ll).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否启用82接口
        /// </summary>
        public bool AllowStartConfirm82
        {
            get
            {
                // A server version above the fixed threshold enables the feature without looking
                // at the date.
                if ((int)this.SvrVersion > 1888)
                {
                    return true;
                }
                try
                {
                    DateTime ll = new DateTime(2020, 1, 1);
                    // Older versions fall back to the date check: SvrData on or after the cutoff
                    // enables it, and an exception disables it.
                    if ((SvrData - ll).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否启用映射扩展版
        /// </summary>
        public bool AllowMapEx
        {
            get
            {
                if ((int)this.SvrVersion > 1888)
                {
                    return true;
                }
                try
                {
                    DateTime ll = new DateTime(2018, 4, 8);
                    // Same rule as AllowStartConfirm82: version above the threshold, or else
                    // SvrData on or after this property's own cutoff date.
                    if ((SvrData - ll).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 是否启用FLushDF指令
        /// </summary>
        private bool AllowFlushDf
        {
            get
            {
                // A version above the threshold enables DF flushing at once; otherwise the date
                // comparison below decides.
                if ((int)this.SvrVersion > 1888)
                {
                    return true;
                }
                try
                {
                    DateTime ll = new DateTime(2018, 9, 18);
                    // A zero or positive day difference counts as allowed, so the cutoff day
                    // itself is included.
                    if ((SvrData - ll).TotalDays >= 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
