/*
 * Decodes real-time and start-related response packets of the plus protocol and turns them into
 * updates of the locally cached devices and channels and into events for the parent. OnPlusCmdRt
 * copies each channel's main values into the cached Channel objects after converting them to base
 * units. It also updates or creates aux channels, refreshes virtual aux buffers, fan and system
 * status, and then raises events through SendMsgToParent. SendStart85 splits a start request into
 * CmdStart85 commands and queues each with SaveCmd. Each response handler decodes its packet,
 * calls SendNextCmd with the command types it answers, and on failure reports an event carrying
 * the start channels, step and parent of the returned command.
 */
using Proto;
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using Exception = System.Exception;

namespace Network
{
    //---------------------------------------------
    //-- 客户端:
    //-- 1. CommandTor 维护发送命令队列
    //-- 2. LocalData  本地数据
    //-- 3. 实现具体协议, 向上层发消息
    //--
    //---------------------------------------------
    public partial class Client : OnLineEx, IClient
    {
        //-- 收实时数据
        private void OnPlusCmdRt(List<byte> data)
        {
            // The packet is created empty and filled by Decode. Hooking ParseProto to
            // TPacketRtData.ParseFrom is what lets packet.Proto be cast to TPacketRtData below. A
            // negative Decode result drops the whole packet with only an error log and no event.
            SELNEVEX.PacketPlus packet = new SELNEVEX.PacketPlus(0, null);
            packet.ParseProto += SELNEVEX.TPacketRtData.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("RT数据解包失败"));
                return;
            }

            SELNEVEX.TPacketRtData rtData = (SELNEVEX.TPacketRtData)packet.Proto;

			// One timestamp is taken for the whole packet, so every channel, aux channel and curve
			// point updated from it carries the same DtRecTime.
			DateTime now = DateTime.Now;
            // listPrt gathers channels for which CheckChlPrtected returns true and is sent with
            // PrtStateChange. listChlData gathers channels whose main data was refreshed and is
            // sent with RecRtData, together with listAuxChl.
            List<Common.Channel> listPrt = new List<Common.Channel>();
            List<Common.Channel> listChlData = new List<Common.Channel>();
            List<Common.AuxChl> listAuxChl = new List<Common.AuxChl>();
            foreach (SELNEVEX.TProtoOneRt rt in rtData.RtDataList)
            {
                // The lookup uses unit 0 and the channel number. A channel missing from the cache
                // is logged at debug level and skipped, together with all its aux, DBC and SMBus
                // entries.
                Common.Channel chl = LookForChl((Common.DevType.type)packet.DevType, packet.DevID, 0, (int)rt.ChNo);
                if (chl == null)
                {
                    LogDebug(string.Format("找不到通道:{0}", rt.ChNo));
                    continue;
                }
				 
                //-- 主数据
                if (rt.HasMainRt)
                {
                    SELNEVEX.TProtoMainRt main = rt.MainRt;
                    // This check runs before WorkType and PrtCode are overwritten below, so the
                    // channel object still holds the values from the previous packet while it
                    // runs.
                    if (CheckChlPrtected(chl, (uint)main.ChStatus, main.LogInfo))
                        listPrt.Add(chl);
                    chl.Cycle = main.CycleNo;
                    // The first entry of StepNoList becomes the main step id, and the whole list
                    // goes to SubStepID. An empty list gives StepID 0 and an empty SubStepID
                    // array.
                    if (main.StepNoList.Count > 0)
                        chl.StepID = main.StepNoList[0];
                    else
                        chl.StepID = 0;
                    chl.SubStepID = main.StepNoList.ToArray();
                    chl.StepType = (Common.StepType.type)(uint)main.StepType;
                    chl.WorkType = (int)main.ChStatus;
                    chl.TestTime = (ulong)main.StepRunTime;
                    // Raw device numbers are scaled by SystemUnit.ToBaseValue using the unit index
                    // of each quantity. Charge and discharge values share the Cap and Eng indexes.
                    chl.Volt = Common.SystemUnit.ToBaseValue(main.Voltage, Common.Unit.UnitIndex.Volt);
                    chl.Curr = Common.SystemUnit.ToBaseValue(main.Current, Common.Unit.UnitIndex.Curr);
                    chl.CCap = Common.SystemUnit.ToBaseValue(main.ChgCap, Common.Unit.UnitIndex.Cap);
                    chl.DCap = Common.SystemUnit.ToBaseValue(main.DchgCap, Common.Unit.UnitIndex.Cap);
                    chl.CEng = Common.SystemUnit.ToBaseValue(main.ChgEnergy, Common.Unit.UnitIndex.Eng);
                    chl.DEng = Common.SystemUnit.ToBaseValue(main.DchgEEnergy, Common.Unit.UnitIndex.Eng);
                    chl.CurrStepRange = (int)main.CurRange;
                    chl.PrtCode = main.LogInfo;
                    chl.PrtValue = main.LogValueList.ToArray();
                    chl.TotalTime = (long)main.TotolRunTime;
                    chl.ReservePauseStep = main.ReserveStepNo;
                    chl.ReservePauseCycle = main.ReserveCycle;
                    // 0xFF is stored as 0, so SetReservePauseFlags sees no bits set. Kept as is,
                    // 0xFF would have turned on both flags. Any other value is stored unchanged.
                    if (main.ReserveType == 0xFF)
                    {
                        chl.ReservePauseType = 0;
                    }
                    else
                    {
                        chl.ReservePauseType = main.ReserveType;
                    }
                    chl.ReservePauseTime = main.ReserveTime;
                    chl.ReservePauseTimeOut = main.ReserveTimeOut;
                    // Must follow the assignments of ReservePauseType and ReservePauseTimeOut,
                    // because the flags are derived from those two fields.
                    SetReservePauseFlags(chl);
                    chl.VoiceLightState = main.VoiceLightState;
					chl.ForbidResume = main.ForbidResume != 0;
                    chl.IsCaling = main.IsCali != 0;
                    // These three fields are optional in the message. When a field is absent, the
                    // channel keeps its previous value instead of being reset.
                    if (main.HasTotalCap)
                    {
                        chl.TotalCap = Common.SystemUnit.ToBaseValue(main.TotalCap, Common.Unit.UnitIndex.Cap);
                    }
                    if (main.HasTotalEng)
                    {
                        chl.TotalEng = Common.SystemUnit.ToBaseValue(main.TotalEng, Common.Unit.UnitIndex.Eng);
                    }
                    if (main.HasCapRetentionRate)
                    {
                        chl.CapRetentionRate = main.CapRetentionRate;
                    }
                    // The timestamp and the curve point are set only inside the main-data branch.
                    // A channel that sends only aux data is therefore neither stamped nor added to
                    // listChlData.
                    chl.DtRecTime = now;
                    listChlData.Add(chl);

                    // Called after every main field above is assigned, so the curve point is built
                    // from this packet's values.
                    AddCurveData(chl, now);
                }

                //-- 辅通道数据
                foreach (SELNEVEX.TProtoAuxRt item in rt.AuxRtList)
                {
                    // Aux data types are shifted by 100 into the ChlType range; for example,
                    // DataType 5 becomes ChlType 105.
                    Common.ChlType.type type = (Common.ChlType.type)((int)item.DataType + 100);
                    // A match needs the aux number, the shifted type and TypeID. A matched aux
                    // channel only gets the new value and timestamp.
                    Common.AuxChl auxChl = LookForAuxChl((Common.DevType.type)packet.DevType, packet.DevID, 0, (int)rt.ChNo, (int)item.AuxChNo, type, item.TypeID);
                    if (auxChl != null)
                    {
                        auxChl.Value = item.Value;
                        auxChl.DtRecTime = now;
                    }
					else
					{
						// An unmatched aux entry is created on the fly only when the shifted type
						// is above 1100, that is, when DataType is above 1000. Other unmatched
						// entries are dropped without a log.
						if ((int)type > 1100)
						{
							auxChl = new Common.AuxChl();
							auxChl.DevType = (Common.DevType.type)packet.DevType;
							auxChl.DevID = packet.DevID;
							auxChl.UnitID = 0;
							auxChl.ChlID = (int)rt.ChNo;
							auxChl.AuxID = (int)item.AuxChNo;
							auxChl.RealChlID = (int)item.AuxChNo;
							auxChl.ChlType = type;
							auxChl.TypeID = item.TypeID;
							auxChl.Value = item.Value;
							auxChl.DtRecTime = now;
							// The count is taken before the new aux channel is added, so numbering
							// starts at 1. With two existing aux channels of this type, PlusAuxMap
							// becomes 3.
							IEnumerable<Common.AuxChl> auxChlItrator =chl.ListAuxChl.Where(table => table.ChlType == type);
							auxChl.PlusAuxMap = auxChlItrator.Count() + 1;
							uint devUId = Common.ValueValidate.MakeDevUid(packet.DevType, (int)packet.DevID);
							uint chlUId = Common.ValueValidate.MakeUnitChl(0, rt.ChNo);
							// The channel is reached in _dicChls through a device uid and a
							// unit/channel uid built from unit 0 and ChNo. The new aux channel
							// goes both into ListAuxChl and into DicAuxChlPlus.
							_dicChls[devUId][chlUId].ListAuxChl.Add(auxChl);
							// The key joins AuxID, the string form of the ChlType enum and TypeID
							// with dashes. Assigning by key replaces any entry already stored
							// under the same key.
							string key = string.Format("{0}-{1}-{2}", auxChl.AuxID, auxChl.ChlType, auxChl.TypeID);
							_dicChls[devUId][chlUId].DicAuxChlPlus[key] = auxChl;
						}
					}
                }

                foreach (var dbcRt in rt.DbcRtList)
                {
                    // Each DBC entry replaces the whole ListData of its virtual aux channel with
                    // the received buffer. Entries that have no matching virtual aux channel are
                    // ignored.
                    Common.VirtualAuxChl auxChl = LookForVirtualAuxChl((Common.DevType.type)packet.DevType, (byte)packet.DevID, packet.UnitID, (int)rt.ChNo, (int)dbcRt.AuxChlNo);
                    if (auxChl != null)
                    {
                        auxChl.ListData = dbcRt.DbcBuf.ToList();
                    }
                }


                // SMBus entries are handled in the same way as DBC entries, and their payload is
                // also read from DbcBuf.
                foreach (var smbusRt in rt.SmbusRtList)
                {
                    Common.VirtualAuxChl auxChl = LookForVirtualAuxChl((Common.DevType.type)packet.DevType, (byte)packet.DevID, packet.UnitID, (int)rt.ChNo, (int)smbusRt.AuxChlNo);
                    if (auxChl != null)
                    {
                        auxChl.ListData = smbusRt.DbcBuf.ToList();
                    }
                }

            }
            bool bPanStatusException = false;
            Common.Device tmpDev = LookForDev((Common.DevType.type)packet.DevType, packet.DevID);
            // Fan data is processed only when the device is cached and WholeMachineRt is not null.
            if (tmpDev != null&&rtData.WholeMachineRt!=null)
            {
                // A fan counts as an exception only when it reports 2 and that is new: the stored
                // array is null, too short to hold index i, or held another value there. A fan
                // that stays at 2 over several packets raises nothing further.
                for (int i = 0; i < rtData.WholeMachineRt.FanStatusList.Count; i++)
                {
                    if (rtData.WholeMachineRt.FanStatusList[i] == 2)
                    {
                        if (tmpDev.PlcWholeStatus.PanStatuss == null || tmpDev.PlcWholeStatus.PanStatuss.Count() <= i || tmpDev.PlcWholeStatus.PanStatuss[i] != rtData.WholeMachineRt.FanStatusList[i])
                        {
                            bPanStatusException = true;
                        }
                    }
                }
                // The stored arrays are replaced only after the comparison, so the next packet is
                // compared against this one.
                tmpDev.PlcWholeStatus.PanStatuss = rtData.WholeMachineRt.FanStatusList.ToArray();
                tmpDev.PlcWholeStatus.PlcBlowerStatus = rtData.WholeMachineRt.DraughtFanList.ToArray();
            }
            // When system info is present, CPU rate, memory and battery status are overwritten and
            // the disk list is rebuilt from scratch. DownStatusChanged is raised only in that
            // case.
            if (tmpDev != null && rtData.HasZwjSysInfo)
            {
                tmpDev.ZwjStatuss.CpuInfoo.Rate = rtData.ZwjSysInfo.CupRate;
                tmpDev.ZwjStatuss.MemoryInfoo.Total = rtData.ZwjSysInfo.TotalMemory;
                tmpDev.ZwjStatuss.MemoryInfoo.Used = rtData.ZwjSysInfo.UsedMemory;
                var listDiskInfo = new List<Common.ZwjStatus.DiskInfo>();
                // Each DiskInfoList entry becomes a new DiskInfo holding its total and used
                // values, in the received order.
                for (int i = 0; i < rtData.ZwjSysInfo.DiskInfoList.Count;i++ )
                {
                    var diskInfo = new Common.ZwjStatus.DiskInfo();
                    diskInfo.Total = rtData.ZwjSysInfo.DiskInfoList[i].TotalDisk;
                    diskInfo.Used = rtData.ZwjSysInfo.DiskInfoList[i].UsedDisk;
                    listDiskInfo.Add(diskInfo);
                }
                tmpDev.ZwjStatuss.ListDiskInfo = listDiskInfo;
                tmpDev.ZwjStatuss.BatteryStatus = (Common.ZwjStatus.BatteryStatusType)rtData.ZwjSysInfo.BatteryStatus;
                SendMsgToParent(null, packet, NetEvent.type.DownStatusChanged);
            }
            // RecRtData is raised for every decoded packet, even one in which no channel matched.
            // It is followed by PrtStateChange if any channel was flagged, and Pan_Exception comes
            // last.
            SendMsgToParent(null, packet, NetEvent.type.RecRtData, listChlData, listAuxChl);

            if (listPrt.Count > 0)
                SendMsgToParent(null, packet, NetEvent.type.PrtStateChange, listPrt);
            if(bPanStatusException)
            {
                SendMsgToParent(null, packet, NetEvent.type.Pan_Exception,0);
            }
		
        }

        /// <summary>
        /// 由设备报告的预约暂停设置通道的标记: 预约类型(0xFF已存为0)位0为有未到的预约暂停点(循环/工步),
        /// 位1为预设时间暂停; 超时时间大于0为暂停正在计时
        /// </summary>
        private static void SetReservePauseFlags(Common.Channel chl)
        {
            // Worked values: a type of 3 sets both flags, a type of 2 sets only
            // HaveReservePausePreTime, and the 0 stored for 0xFF sets neither. A
            // ReservePauseTimeOut of 0 clears IsReservePauseTimeOut.
            chl.HaveReservePause = (chl.ReservePauseType & 1) != 0;
            chl.HaveReservePausePreTime = (chl.ReservePauseType & 2) != 0;
            chl.IsReservePauseTimeOut = chl.ReservePauseTimeOut > 0;
        }

        //-- 发送启动命令
        private void SendStart85(List<Common.Channel> listChlSrc,
                            Common.Step stepSrc,
                            List<Common.BarcodeDefine> listBarcodeSrc,
                            List<Common.StepDefine> stepList = null,
                            object parent = null,
                            bool bIsBusIndexMap = false)
        {
            // An exception logs and ends the loop, so later batches are not built. Batches already
            // passed to SaveCmd stay queued.
            try
            {
                List<Tuple<List<Common.Channel>, Common.Step, List<Common.BarcodeDefine>>> lot;
                // SplitSendStart fills lot with tuples of channel list, step and barcode list.
                // Each tuple becomes one CmdStart85 addressed to the device of its first channel,
                // so each channel list is read through index 0.
                SplitSendStart(listChlSrc, stepSrc, listBarcodeSrc, stepList, bIsBusIndexMap, out lot);
                foreach (var item in lot)
                {
                    var listChl = item.Item1;
                    var step = item.Item2;
                    var listBarcode = item.Item3;
                    var cmd = new CmdStart85(this, (byte)listChl[0].DevType, listChl[0].DevID);
                    // With AllowGlobalPrtPlus off, the batch step's GlobalPrt is set to null
                    // before the step is attached to the command.
                    if(!AllowGlobalPrtPlus)
                    {
                        step.GlobalPrt = null;
                    }
                    cmd.Step = step;
                    // Uses the XmlInfo already held by the step when there is one; otherwise
                    // XmlStep builds it from the step.
                    cmd.XmlInfo = step.XmlInfo ?? Common.XmlStep.GetStepStartXmlInfo(step);
                    cmd.Parent = parent;
                    cmd.ListBarcode = listBarcode;
                    cmd.sysConfig = sysConfig;
                    // Barcodes are keyed by ChlID, so a later entry for the same channel
                    // overwrites an earlier one.
                    Dictionary<int, string> dicBarcode = new Dictionary<int, string>();
                    foreach (var barcode in listBarcode)
                    {
                        dicBarcode[barcode.ChlID] = barcode.Barcode;
                    }
                    var tmpStep = SELNEVEX.TStartChlStep.CreateBuilder();
                    // The step GUID's bytes identify the step in the message, and every channel of
                    // this batch shares that one step entry.
                    tmpStep.StepGuid = Google.ProtocolBuffers.ByteString.CopyFrom(step.GUID.ToByteArray());

                    foreach (var chl in listChl)
                    {
                        // Channels whose WorkTypee does not allow a start, or that are
                        // calibrating, are left out of the message. They still decide the target
                        // device and the log line. A barcode is attached only to channels that
                        // have one, as UTF-8 bytes.
                        if (Common.WorkType.AllowStart(chl.WorkTypee) && !chl.IsCaling)
                        {
                            var tmpChl = SELNEVEX.TStartChl.CreateBuilder();
                            tmpChl.ChNo = (uint)chl.ChlID;
                            if (dicBarcode.ContainsKey(chl.ChlID))
                            {
                                tmpChl.Barcode = Google.ProtocolBuffers.ByteString.CopyFrom(Common.StrChg.UnicodeToUtf8(dicBarcode[chl.ChlID]));
                            }
                            tmpStep.ChsList.Add(tmpChl.Build());
                        }
                    }
                    // Protocol buffer messages are immutable, so StartInfo is turned into a
                    // builder, the step entry is appended to its existing ChAndStepList, and the
                    // message is rebuilt.
                    var info = cmd.StartInfo.ToBuilder();
                    info.ChAndStepList.Add(tmpStep.Build());
                    cmd.StartInfo = info.Build();

                    // SetCmds runs only after StartInfo, Step, XmlInfo and the barcodes are in
                    // place. The command is then stored for its device through SaveCmd.
                    cmd.SetCmds();
                    LogHit(string.Format("发送启动测试命令，{0}-{1}, 起始工步号:{2},GUID:{3}",
                        listChl[0].DevType,
                        listChl[0].DevID,
                        step.StartStepID,
                        Common.StrChg.BufToStr16(cmd.Guid)));
                    SaveCmd(listChl[0].DevType, listChl[0].DevID, cmd);
                }
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
        }

        //-- 收启动通道信息响应
        private void OnPlusRespStartInfo(List<byte> data)
        {
            SELNEVEX.PacketPlusResp packet = new SELNEVEX.PacketPlusResp(0, null);
            packet.ParseProto += SELNEVEX.TRespStartInfo.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送启动通道信息解包失败"));

                return;
            }
            // These are the command types this response is matched against when SendNextCmd
            // advances the device's command flow.
            var listCmdType = new List<Network.CmdToSvr.CmdType>() { CmdToSvr.CmdType.sendStartInfo, CmdToSvr.CmdType.sendStartInfoPlus };
            var oldCmd = GetLastCmd((Common.DevType.type)packet.DevType, packet.DevID);
            // Only a PlusFollowup response to a device whose last command is a CmdStart85 is
            // inspected. The raw ProtoBuf is parsed again, and IsStepExistInZwj is set when the
            // result succeeds and the first entry has a nonzero IsExist. It is never set back to
            // false here.
            if (oldCmd is CmdStart85 && packet.SubFlagg == SELNEVEX.PacketPlus.SubFlag.PlusFollowup)
            {
                var resp = SELNEVEX.TRespStartInfo.ParseFrom(packet.ProtoBuf);
                var cmdPlus = (CmdStart85)oldCmd;
                if (ResultSuccess(packet.ResultEx) && resp.ChAndStepList.Count > 0 && resp.ChAndStepList[0].IsExist != 0)
                {
                    cmdPlus.IsStepExistInZwj = true;
                }
            }
            // The step-exists flag is written before SendNextCmd runs, so the command already
            // carries it when the queue moves on.
            var cmd = SendNextCmd((Common.DevType.type)packet.DevType, packet.DevID, listCmdType, packet.ResultEx);

            // On failure, SendChlInfo_Failed carries the result code plus the start channels, step
            // and parent taken from the returned command. A successful response raises no event
            // here.
            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送启动通道信息回应:{2}", (Common.DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                SendMsgToParent(cmd, packet, NetEvent.type.SendChlInfo_Failed, packet.ResultEx, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd));
                return;
            }
        }

        //-- 收发送启动备注信息响应
        private void OnPlusRespSendStartRemarkInfo(List<byte> data)
        {
            SELNEVEX.PacketPlusResp packet = new SELNEVEX.PacketPlusResp(0, null);
            packet.ParseProto += SELNEVEX.TRespRemarkInfo.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送启动备注信息解包失败"));

                return;
            }

            // This response is matched against four command types, including sendStepSnPlus and
            // upgradeMovePlus. A failure is reported with the same SendChlInfo_Failed event as the
            // start info response.
            var listCmdType = new List<Network.CmdToSvr.CmdType>() { CmdToSvr.CmdType.sendStartInfo, CmdToSvr.CmdType.sendStartInfoPlus, CmdToSvr.CmdType.sendStepSnPlus, CmdToSvr.CmdType.upgradeMovePlus };
            var cmd = SendNextCmd((Common.DevType.type)packet.DevType, packet.DevID, listCmdType, packet.ResultEx);

            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送启动备注信息回应:{2}", (Common.DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                SendMsgToParent(cmd, packet, NetEvent.type.SendChlInfo_Failed, packet.ResultEx, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd));
                return;
            }
        }

        //-- 收发送工步信息响应
        private void OnPlusRespSendStep(List<byte> data)
        {
            SELNEVEX.PacketPlusResp packet = new SELNEVEX.PacketPlusResp(0, null);
            packet.ParseProto += SELNEVEX.TRespStepData.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送工步信息解包失败"));

                return;
            }

            // Step responses use the same four command types as remark responses, and a failure is
            // reported as SendStep_Failed.
            var listCmdType = new List<Network.CmdToSvr.CmdType>() { CmdToSvr.CmdType.sendStartInfo, CmdToSvr.CmdType.sendStartInfoPlus, CmdToSvr.CmdType.sendStepSnPlus, CmdToSvr.CmdType.upgradeMovePlus };
            var cmd = SendNextCmd((Common.DevType.type)packet.DevType, packet.DevID, listCmdType, packet.ResultEx);

            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送工步信息回应:{2}", (Common.DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                SendMsgToParent(cmd, packet, NetEvent.type.SendStep_Failed, packet.ResultEx, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd));
                // An upgradeMovePlus command also gets UpgradeMove_Failed, carrying its target
                // channel id as ulong and its ChlIndex. The cast depends on that command type
                // being a CmdUpgradeMovePlus.
                if (cmd != null && cmd.CurrCmdType == CmdToSvr.CmdType.upgradeMovePlus)
                {
                    SendMsgToParent(cmd, packet, NetEvent.type.UpgradeMove_Failed, packet.ResultEx, (ulong)((CmdUpgradeMovePlus)cmd).MoveToChl.ChlID, ((CmdUpgradeMovePlus)cmd).ChlIndex);
                }
                return;
            }
        }

        /// <summary>
        /// 收到DBC
        /// </summary>
        /// <param name="data"></param>
        private void OnPlusRespSetStepDBC(List<byte> data)
        {
            SELNEVEX.PacketPlusResp packet = new SELNEVEX.PacketPlusResp(0, null);
            packet.ParseProto += SELNEVEX.TRespSetStepDBC.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送工步DBC解包失败"));

                return;
            }

            // The DBC response follows the same path as the step response, with the same command
            // types, the same SendStep_Failed event and the same extra UpgradeMove_Failed.
            var listCmdType = new List<Network.CmdToSvr.CmdType>() { CmdToSvr.CmdType.sendStartInfo, CmdToSvr.CmdType.sendStartInfoPlus, CmdToSvr.CmdType.sendStepSnPlus, CmdToSvr.CmdType.upgradeMovePlus };
            var cmd = SendNextCmd((Common.DevType.type)packet.DevType, packet.DevID, listCmdType, packet.ResultEx);

            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送工步DBC回应:{2}", (Common.DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                SendMsgToParent(cmd, packet, NetEvent.type.SendStep_Failed, packet.ResultEx, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd));
                if (cmd != null && cmd.CurrCmdType == CmdToSvr.CmdType.upgradeMovePlus)
                {
                    SendMsgToParent(cmd, packet, NetEvent.type.UpgradeMove_Failed, packet.ResultEx, (ulong)((CmdUpgradeMovePlus)cmd).MoveToChl.ChlID, ((CmdUpgradeMovePlus)cmd).ChlIndex);
                }
                return;
            }
        }
        //-- 收发送启动信息响应
        private void OnPlusRespSendStart(List<byte> data)
        {
            SELNEVEX.PacketPlusResp packet = new SELNEVEX.PacketPlusResp(0, null);
            packet.ParseProto += SELNEVEX.TRespStart.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送启动信息解包失败"));

                return;
            }

            // The success work is done only when the device's last command is a CmdStart85. It
            // runs before SendNextCmd, so it works on that command while it is still the last one.
            var oldCmd = GetLastCmd((Common.DevType.type)packet.DevType, packet.DevID);
            if (oldCmd is CmdStart85)
            {
                var resp = (SELNEVEX.TRespStart)packet.Proto;
                var startCmd = (CmdStart85)oldCmd;
                if (ResultSuccess(packet.ResultEx))
                {
                    bool bHaveBarcode = false;
                    // The test id returned by the device is kept on the command as ConfirmTestID.
                    startCmd.ConfirmTestID = resp.TestId;
                    foreach (var startChl in GetStartChl(startCmd))
                    {
                        var chl = LookForChl(startChl.DevType, startChl.DevID, startChl.UnitID, startChl.ChlID);
                        if (chl != null)
                        {
                            // The check is made before the fields are cleared, so it records
                            // whether any start channel held a barcode, remark or BDMS barcode.
                            // Every cached start channel then has these fields and TestID reset.
                            if (!string.IsNullOrWhiteSpace(chl.Barcode) || !string.IsNullOrWhiteSpace(chl.StartRemark) || !string.IsNullOrWhiteSpace(chl.BdmsBarcode))
                            {
                                bHaveBarcode = true;
                            }
                            chl.Barcode = string.Empty;
                            chl.StartRemark = string.Empty;
                            chl.StartLongRemark = string.Empty;
                            chl.BdmsBarcode = string.Empty;
                            chl.TestID = 0;
                        }
                    }
                    if (bHaveBarcode)
                    {
                        // When any barcode text existed, a barcode entry is built for every
                        // channel of the device, not only the started ones, with ChlID truncated
                        // to a byte. The list is saved through SaveTempBarcode under SvrIP.
                        var listChl = LookForChls((Common.DevType.type)packet.DevType, packet.DevID);
                        var listBarcode = new List<Common.BarcodeDefine>();
                        for (int i = 0; i < listChl.Count; i++)
                        {
                            var barcode = new Common.BarcodeDefine();
                            barcode.DevType = packet.DevType;
                            barcode.DevID = packet.DevID;
                            barcode.UnitID = listChl[i].UnitID;
                            barcode.ChlID = (byte)listChl[i].ChlID;
                            barcode.Barcode = listChl[i].Barcode;
                            listBarcode.Add(barcode);
                        }
                        Common.BarcodeFile.SaveTempBarcode(SvrIP, listBarcode);

                    }

                }
            }
            // A failure of the start response is reported as SendStart_Failed, using the command
            // returned by SendNextCmd.
            var listCmdType = new List<Network.CmdToSvr.CmdType>() { CmdToSvr.CmdType.sendStartInfo, CmdToSvr.CmdType.sendStartInfoPlus };
            var cmd = SendNextCmd((Common.DevType.type)packet.DevType, packet.DevID, listCmdType, packet.ResultEx);

            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送启动信息回应:{2}", (Common.DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                SendMsgToParent(cmd, packet, NetEvent.type.SendStart_Failed, packet.ResultEx, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd));
                return;
            }
        }

        //-- O85设备收启动确认响应
        private void OnPlusRespStartConfirm(List<byte> data)
        {
            SELNEVEX.PacketPlusResp packet = new SELNEVEX.PacketPlusResp(0, null);
            packet.ParseProto += SELNEVEX.TRespStartConfirm.ParseFrom;
            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送启动确认解包失败"));

                return;
            }
            var listCmdType = new List<Network.CmdToSvr.CmdType>() { CmdToSvr.CmdType.sendStartInfo, CmdToSvr.CmdType.sendStartInfoPlus };
            var cmd = SendNextCmd((Common.DevType.type)packet.DevType, packet.DevID, listCmdType, packet.ResultEx);
            // The response body is read only after SendNextCmd, and it is used only on the success
            // path.
            var resp = (SELNEVEX.TRespStartConfirm)packet.Proto;
            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送启动确认回应:{2}", (Common.DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                SendMsgToParent(cmd, packet, NetEvent.type.StartConfirm_Failed, packet.ResultEx, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd));
                return;
            }

            // On success, ListChlTestID is replaced by a new list with one tuple per start
            // channel: device uid, unit id, channel id and TestId. All channels of one
            // confirmation share the same test id.
            var tmpXmlInfo = GetStepStartXmlInfo(cmd);
            var tmpChls = GetStartChl(cmd);
            if (tmpXmlInfo != null)
            {
                tmpXmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                if (tmpChls != null)
                {
                    foreach (var chl in tmpChls)
                    {
                        tmpXmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(Common.ValueValidate.MakeDevUid(packet.DevType, (int)packet.DevID), (uint)packet.UnitID, chl.ChlID, resp.TestId));
                    }
                }
                // The external adapter config already stored for this device is read and passed to
                // UpdateXmlInfo together with the XML info's own AdapterMapXmlInfo. This database
                // step is skipped when the command has no XML info.
                var oldAdapterMapInfo = Common.MySql.GetZwjExternalAdapterConfigXmlStr(SvrIP, packet.DevType, (int)packet.DevID);
                var adapterMapInfo = tmpXmlInfo.AdapterMapXmlInfo;
                //回应启动成功时，把适配通道映射格式更新非最新的外部适配器映射格式			
                Common.MySql.UpdateXmlInfo(tmpXmlInfo, oldAdapterMapInfo, adapterMapInfo, SvrIP, packet.DevType, packet.DevID, packet.UnitID);
            }
            // The started channels' virtual aux data is initialised before SendStartSuccess is
            // raised. The event carries the test id, channels, step, parent and XML info, and the
            // XML info may be null.
            InitListChlVirtualAux(tmpChls, true);
            SendMsgToParent(cmd, packet, NetEvent.type.SendStartSuccess, resp.TestId, tmpChls, GetStartStep(cmd), GetStartParent(cmd), tmpXmlInfo);
        }
        /// <summary>
        /// Does nothing when AllowGlobalPrtPlus is off. Otherwise dev.GlobPrt is cleared, the
        /// protection is packed by CmdStart85.PackGlobalPrt together with the bSend flag, and the
        /// buffer goes straight to SendPlusCmd without being queued through SaveCmd.
        /// </summary>
        private void SendGlobalPrtPlus(Common.Device dev, Common.SysGlobalPrt prt, bool bSend = false)
        {
            if (!AllowGlobalPrtPlus)
            {
                return;
            }
            dev.GlobPrt = null;
            var sendBuf = CmdStart85.PackGlobalPrt(prt, (byte)dev.DevType, dev.DevID, bSend);
            LogDebug(string.Format("设备发送全局保护", dev.ToString()));
            SendPlusCmd(sendBuf);
        }
    }
}
