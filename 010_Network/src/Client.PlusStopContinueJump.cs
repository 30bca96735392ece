/*
 * Builds protobuf-based command packets for one device's channels (stop, resume, jump, clear flag,
 * version query) and handles the matching response packets. Each handler registers a protobuf
 * parser on a PacketPlusResp, decodes the raw bytes, and logs the result. Some handlers then
 * advance the device's command queue through SendNextCmd and report to the parent through
 * SendMsgToParent or the SendEvent helpers. The resume response does the most follow-up work: for
 * reset-step, move, upgrade-move and history-continue commands it also writes XML configuration to
 * the database. Send methods take device type and ID from the first channel, so every listed
 * channel is addressed to that channel's device.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using Common;
using NetworkBase;
using SELNEVEX;
using Google.ProtocolBuffers;
using Network;

namespace Network
{
    /// <summary>
    /// 设备在线类
    /// </summary>
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Handles the global-protection response. It decodes the packet and advances the queue for
        /// any of four command types, then reports failure, or on success stores a new SysGlobalPrt
        /// on the device.
        /// </summary>
        private void OnPlusRespSendGlobalPrt(List<byte> data)
        {
            PacketPlusResp pkt = new PacketPlusResp();
            // The parser must be attached before Decode so the payload becomes a TRespGlobalPrt;
            // pkt.Proto is cast to that type further down.
            pkt.ParseProto += SELNEVEX.TRespGlobalPrt.ParseFrom;
            // A negative Decode result means the bytes could not be parsed; the method returns
            // before SendNextCmd, so the queue is not advanced.
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送全局保护解包失败"));
                return;
            }
            if (pkt.SubFlagg == PacketPlus.SubFlag.resp)
            {
                LogDebug(string.Format("发送全局保护回应:{0}", pkt.ResultStr));
            }
            // Command types that may be waiting on this response. The command SendNextCmd returns
            // supplies the channel, step and parent passed to the parent in both the failure and
            // success events.
            List<CmdToSvr.CmdType> lstCmdType = new List<CmdToSvr.CmdType> {
                    CmdToSvr.CmdType.START, 
                    CmdToSvr.CmdType.RESET_STEP, 
                    CmdToSvr.CmdType.UPGRADE_UPDATE, 
                    CmdToSvr.CmdType.HISTORY_CONTINUE };
            // Called before the result check, so the queue advances on both success and failure.
            CmdToSvr cmdSend = SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, lstCmdType, pkt.ResultEx);
            if (!OnLineEx.ResultSuccess(pkt.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送全局保护回应:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.ResultStr));
                // Failure is reported as SendStep_Failed, carrying the start channel, step and
                // parent taken from the returned command.
                base.SendMsgToParent(cmdSend, pkt, NetEvent.type.SendStep_Failed, pkt.ResultEx, GetStartChl(cmdSend), GetStartStep(cmdSend), GetStartParent(cmdSend));
                return;
            }
            // If the device is not found, neither the protection values nor the success event are
            // produced.
            Device dev = this.LookForDev((DevType.type)pkt.DevType, pkt.DevID);
            if (dev == null)
            {
                return;
            }
            SysGlobalPrt sysGlobPrt = new SysGlobalPrt();
            TRespGlobalPrt proto = (TRespGlobalPrt)pkt.Proto;
            // Only ProcessType 1 is handled; any other value leaves dev.GlobPrt unchanged and
            // sends no event.
            if (proto.RespGlobalPrt.ProcessType.Value == 1)
            {
                if (proto.RespGlobalPrt.HasFireTempUpper)
                {
                    // Each optional field is copied only when its Has flag is set.
                    // SystemUnit.ToBaseValue converts it from the named unit (here Celsius), and
                    // the result is stored as a string.
                    sysGlobPrt.FireTempH = SystemUnit.ToBaseValue(proto.RespGlobalPrt.FireTempUpper.Value, Unit.UnitIndex.C).ToString();
                }
                if (proto.RespGlobalPrt.HasFireTempLower)
                {
                    sysGlobPrt.FireTempL = SystemUnit.ToBaseValue(proto.RespGlobalPrt.FireTempLower.Value, Unit.UnitIndex.C).ToString();
                }
                if (proto.RespGlobalPrt.HasFixErrVoltUpper)
                {
                    sysGlobPrt.FixErrVoltH = SystemUnit.ToBaseValue(proto.RespGlobalPrt.FixErrVoltUpper.Value, Unit.UnitIndex.V).ToString();
                }
                if (proto.RespGlobalPrt.HasFixErrVoltLower)
                {
                    sysGlobPrt.FixErrVoltL = SystemUnit.ToBaseValue(proto.RespGlobalPrt.FixErrVoltLower.Value, Unit.UnitIndex.V).ToString();
                }
                if (proto.RespGlobalPrt.HasReleaseAirPressureTimeOut)
                {
                    // The release-pressure timeout group is set as a whole: two pressures given in
                    // kPa and two times given in minutes.
                    sysGlobPrt.ReleaseP1 = SystemUnit.ToBaseValue(proto.RespGlobalPrt.ReleaseAirPressureTimeOut.P1, Unit.UnitIndex.KPA).ToString();
                    sysGlobPrt.ReleaseP2 = SystemUnit.ToBaseValue(proto.RespGlobalPrt.ReleaseAirPressureTimeOut.P2, Unit.UnitIndex.KPA).ToString();
                    sysGlobPrt.ReleaseT1 = SystemUnit.ToBaseValue(proto.RespGlobalPrt.ReleaseAirPressureTimeOut.T1, Unit.UnitIndex.Min).ToString();
                    sysGlobPrt.ReleaseT2 = SystemUnit.ToBaseValue(proto.RespGlobalPrt.ReleaseAirPressureTimeOut.T2, Unit.UnitIndex.Min).ToString();
                }
                if (proto.RespGlobalPrt.HasFixErrAuxVoltUpper)
                {
                    sysGlobPrt.FixErrAuxVoltH = SystemUnit.ToBaseValue(proto.RespGlobalPrt.FixErrAuxVoltUpper.Value, Unit.UnitIndex.V).ToString();
                }
                if (proto.RespGlobalPrt.HasFixErrAuxVoltLower)
                {
                    sysGlobPrt.FixErrAuxVoltL = SystemUnit.ToBaseValue(proto.RespGlobalPrt.FixErrAuxVoltLower.Value, Unit.UnitIndex.V).ToString();
                }
                if (proto.RespGlobalPrt.HasIdleVoltPress)
                {
                    // IdleVoltPress fills two settings at once: the pressure condition in Pascal
                    // and the low voltage in volts.
                    sysGlobPrt.PressCheckCnd = SystemUnit.ToBaseValue(proto.RespGlobalPrt.IdleVoltPress.Press, Unit.UnitIndex.Pascal).ToString();
                    sysGlobPrt.PressCheckVoltL = SystemUnit.ToBaseValue(proto.RespGlobalPrt.IdleVoltPress.Volt, Unit.UnitIndex.V).ToString();
                }
                if (proto.RespGlobalPrt.HasFanCtrl)
                {
                    sysGlobPrt.FanOpenTime = SystemUnit.ToBaseValue(proto.RespGlobalPrt.FanCtrl.OpenTime, Unit.UnitIndex.MilliSecond).ToString();
                    sysGlobPrt.FanCloseTime = SystemUnit.ToBaseValue(proto.RespGlobalPrt.FanCtrl.CloseTime, Unit.UnitIndex.MilliSecond).ToString();
                }
                if (proto.RespGlobalPrt.HasCommAbnormalTimeout)
                {
                    sysGlobPrt.CommunicateErrTime = SystemUnit.ToBaseValue(proto.RespGlobalPrt.CommAbnormalTimeout.Value, Unit.UnitIndex.S).ToString();
                }
                if (proto.RespGlobalPrt.HasStepSwitchProtWhenFanAbor)
                {
                    // Flag values go through ToString and byte.Parse, so each must lie within 0 to
                    // 255 or byte.Parse throws an OverflowException.
                    sysGlobPrt.PrtWhenPanErr = byte.Parse(proto.RespGlobalPrt.StepSwitchProtWhenFanAbor.Value.ToString());
                }
                if (proto.RespGlobalPrt.HasRecordZeroTime)
                {
                    sysGlobPrt.ZeroRecord = byte.Parse(proto.RespGlobalPrt.RecordZeroTime.Value.ToString());
                }
                if (proto.RespGlobalPrt.HasStepSwitchCountTimeWhenRecvXwjData)
                {
                    // Only a value of 1 gives true; 0 or any other value gives false.
                    sysGlobPrt.IsRevDataAddTime = byte.Parse(proto.RespGlobalPrt.StepSwitchCountTimeWhenRecvXwjData.Value.ToString()) == 1;
                }
                if (proto.RespGlobalPrt.HasCCDelaySampling)
                {
                    // Normalised to 1 when the value is 1 and to 0 otherwise; for example, 2
                    // becomes 0.
                    sysGlobPrt.IsCCDelaySampling = (byte)(byte.Parse(proto.RespGlobalPrt.CCDelaySampling.Value.ToString()) == 1 ? 1 : 0);
                }
                // Replaces the device's whole protection object, so a field absent from this
                // response takes the SysGlobalPrt default rather than keeping an earlier value.
                dev.GlobPrt = sysGlobPrt;
                base.SendMsgToParent(cmdSend, pkt, NetEvent.type.SendGlobalPrtSuccess, pkt.ResultEx, GetStartChl(cmdSend), GetStartStep(cmdSend), GetStartParent(cmdSend));
            }
        }
        /// <summary>
        /// Sends STOP for the channels that WorkType.AllowStop accepts under bAllowStopWhenPause
        /// and whose IsCaling is false. An empty list returns before any packet is built.
        /// </summary>
        private void SendPlusStop(List<Channel> listChl, bool bAllowStopWhenPause)
        {
            if (listChl.Count <= 0)
            {
                return;
            }
            // The packet starts from the default TPacketStop. The builder collects channel
            // numbers, and the built message replaces pkt.Proto before sending.
            PacketPlus pkt = new PacketPlus((ushort)(PacketHead.Type.STOP), TPacketStop.DefaultInstance);
            TPacketStop.Builder builder = (pkt.Proto as TPacketStop).ToBuilder();
            pkt.DevType = (byte)listChl[0].DevType;
            pkt.DevID = listChl[0].DevID;
            string Str = string.Empty;
            // Unlike SendPlusContinue, the packet is sent even when no channel passes the filter,
            // with an empty channel list.
            foreach (Channel chl in listChl)
            {
                if (WorkType.AllowStop(chl.WorkTypee, chl.DevType, bAllowStopWhenPause) && !chl.IsCaling)
                {
                    builder.ChNoList.Add((uint)chl.ChlID);
                    // Str only feeds the log line; for example, channels 1 and 3 give "1、3、".
                    Str += (chl.ChlID.ToString() + "、");
                }
            }
            pkt.Proto = builder.Build();
            LogHit(string.Format("设备{0}-{1}发送停止测试，通道:{2}", listChl[0].DevType, listChl[0].DevID, Str));
            this.SendPlusCmd(pkt);
        }
        /// <summary>
        /// Handles the stop response. It only acts further when the device's last command is a
        /// CmdMovePlus; in that case it advances the MOVE queue and reports Move_Failed on a failed
        /// result.
        /// </summary>
        private void OnPlusRespStop(List<byte> data)
        {
            PacketPlusResp pkt = new PacketPlusResp();
            pkt.ParseProto += SELNEVEX.TRespStop.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送停止测试解包失败"));
                return;
            }
            if (pkt.SubFlagg == PacketPlus.SubFlag.resp)
            {
				LogHit(string.Format("停止测试回应:{0}", pkt.ResultStr));
			}
			// GetLastCmd's result must be a CmdToSvrPlus or null for this cast to succeed; a null
			// result passes the cast and then fails the is test.
			CmdToSvrPlus cmd = (CmdToSvrPlus)GetLastCmd((DevType.type)pkt.DevType, pkt.DevID);
			if(cmd is CmdMovePlus)
			{
				// The queue advances before the result is checked, so a move continues to be
				// dequeued even when the stop failed.
				CmdToSvr cmdSend = SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, CmdToSvr.CmdType.MOVE, pkt.ResultEx);
				if (!OnLineEx.ResultSuccess(pkt.ResultEx))
				{
					SendMsgToParent(null, pkt, NetEvent.type.Move_Failed);
				}
			}
		}
        /// <summary>
        /// Sends RESUME for channels not marked ForbidResume, accepted by WorkType.AllowContinue,
        /// and whose IsCaling is false.
        /// </summary>
        private void SendPlusContinue(List<Channel> listChl)
        {
            if (listChl.Count <= 0)
            {
                return;
            }
            PacketPlus pkt = new PacketPlus((ushort)(PacketHead.Type.RESUME), TPacketResume.DefaultInstance);
            TPacketResume.Builder builder = (pkt.Proto as TPacketResume).ToBuilder();
            pkt.DevType = (byte)listChl[0].DevType;
            pkt.DevID = listChl[0].DevID;
            string Str = string.Empty;
            foreach (Channel chl in listChl)
            {
                if (!chl.ForbidResume&&WorkType.AllowContinue(chl.WorkTypee) && !chl.IsCaling)
                {
                    builder.ChNoList.Add((uint)chl.ChlID);
                    Str += (chl.ChlID.ToString() + "、");
                }
            }
            // Logged before the empty check, so a resume with no eligible channels logs an empty
            // channel list followed by the zero-count message.
            LogHit(string.Format("设备{0}-{1}发送接续测试，通道:{2}", listChl[0].DevType, listChl[0].DevID, Str));
            // Returns without sending and without notifying the parent when no channel qualified.
            if (builder.ChNoList.Count <= 0)
            {
                LogHit("要接续的通道数量为0");
                return;
            }
            pkt.Proto = builder.Build();
            this.SendPlusCmd(pkt);
            // The parent receives the Continue event with the full listChl, including channels the
            // filter left out of the packet.
            base.SendMsgToParent(null, pkt, NetEvent.type.Continue, listChl);
        }
        /// <summary>
        /// Handles the resume response. On success it branches on the dequeued command's type to
        /// notify the parent, update database XML info, fire move or history events, and set up
        /// virtual aux channels. On failure it reports a failure event specific to that type.
        /// </summary>
        private void OnPlusRespContinue(List<byte> data)
        {
            PacketPlusResp pkt = new PacketPlusResp();
            pkt.ParseProto += SELNEVEX.TRespResume.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送接续测试解包失败"));
                return;
            }
            List<CmdToSvr.CmdType> lstCmdType = new List<CmdToSvr.CmdType> {
                    CmdToSvr.CmdType.RESET_STEP, 
                    CmdToSvr.CmdType.MOVE, 
                    CmdToSvr.CmdType.UPGRADE_UPDATE, 
                    CmdToSvr.CmdType.HISTORY_CONTINUE };
            // The result is cast to CmdToSvrPlus and may be null; both the success and failure
            // paths check for null before using it.
            CmdToSvrPlus cmdSend = (CmdToSvrPlus)SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, lstCmdType, pkt.ResultEx);
            // Success work only runs for resp sub-flag packets, while the failure block below runs
            // whatever the sub-flag is.
            if (pkt.SubFlagg == PacketPlus.SubFlag.resp)
            {
                LogHit(string.Format("接续测试回应:{0}", pkt.ResultStr));
                if(OnLineEx.ResultSuccess(pkt.ResultEx)&&cmdSend!=null)
                {
                    // chlId stays 0 when no branch applies, which skips InitVirtualAuxChl at the
                    // end.
                    int chlId = 0;
                    if(cmdSend.CurrCmdType==CmdToSvr.CmdType.RESET_STEP)
                    {
                        // RESET_STEP: reports the reset result with the step start info. When XML
                        // info exists, it also reads the device's external adapter config string
                        // for this server and writes both strings for the channel.
                        StepStartXmlInfo xmlinfo = GetStepStartXmlInfo(cmdSend);
                        SendEventResetStep(GetResetParent(cmdSend), pkt.DevType, pkt.DevID, pkt.UnitID, ((CmdResetStep85)cmdSend).ChlID, pkt.ResultEx, GetStartStep(cmdSend), xmlinfo as StepStartXmlInfo);
                        chlId = ((CmdResetStep85)cmdSend).ChlID;
                        if(xmlinfo!=null)
                        {
                            String buffridge=MySql.GetZwjExternalAdapterConfigXmlStr(SvrIP, pkt.DevType, pkt.DevID);
                            String buffxml=xmlinfo.AdapterMapXmlInfo;
                            MySql.UpdateXmlInfo(xmlinfo, buffridge, buffxml, SvrIP, pkt.DevType, pkt.DevID, pkt.UnitID, chlId);
                        }
                    }
                    else if(cmdSend.CurrCmdType==CmdToSvr.CmdType.MOVE)
                    {
                        // MOVE: the parent gets SpecialContinue for the destination channel. The
                        // XML info is then written with the destination's device, unit and test ID
                        // into the table name looked up for the source channel.
                        base.SendMsgToParent(cmdSend, pkt, NetEvent.type.SpecialContinue, pkt.ResultEx, ((CmdMovePlus)cmdSend).MoveToChl.ChlID);
                        chlId = ((CmdMovePlus)cmdSend).MoveToChl.ChlID;
                        CmdMovePlus cmd = (CmdMovePlus)cmdSend;
                        StepStartXmlInfo xmlInfo = cmd.XmlInfo;
                        if (xmlInfo != null)
                        {
                            // The destination channel's current test ID is read first, so the
                            // single ListChlTestID entry below refers to the test now running
                            // there.
                            uint testID = MySql.GetCurrTestID(SvrIP, (byte)cmd.MoveToChl.DevType,
                                                              cmd.MoveToChl.DevID, cmd.MoveToChl.UnitID,
                                                              cmd.MoveToChl.ChlID);
                            String buffxml = xmlInfo.AdapterXmlInfo;
                            String buffMap = xmlInfo.AdapterMapXmlInfo;
                            // ListChlTestID is replaced with one tuple of device UID, unit,
                            // channel and test ID, discarding any earlier entries.
                            xmlInfo.ListChlTestID=new List<Tuple<uint, uint, int, uint>>();
                            xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(cmd.MoveToChl.DevUid, (uint)cmd.MoveToChl.UnitID, cmd.MoveToChl.ChlID, testID));
                            String tableName = MySql.GetXmlInfoTableNameFromSql(SvrIP, (byte)cmd.MoveFromChl.DevType, cmd.MoveFromChl.DevID, cmd.MoveFromChl.UnitID, cmd.MoveFromChl.ChlID, 0, -1);
                            MySql.UpdateXmlInfo(xmlInfo, buffxml, buffMap, SvrIP, (byte)cmd.MoveToChl.DevType, cmd.MoveToChl.DevID, cmd.MoveToChl.UnitID, tableName, 0);
                        }
                        
                    }
                    else if (cmdSend.CurrCmdType == CmdToSvr.CmdType.HISTORY_CONTINUE)
                    {
                        // HISTORY_CONTINUE: works like MOVE, but source and destination are the
                        // same channel, taken from the packet's device and unit. The device UID is
                        // built with MakeDevUid from the command's DevType and DevID.
                        base.SendMsgToParent(cmdSend, pkt, NetEvent.type.SpecialContinue, pkt.ResultEx, ((CmdHisContinue)cmdSend).ChlID);
                        chlId = ((CmdHisContinue)cmdSend).ChlID;
                        CmdHisContinue cmd=(CmdHisContinue)cmdSend;
                        StepStartXmlInfo xmlInfo = cmd.XmlInfo;
                        if (xmlInfo != null)
                        {
                            uint testID = MySql.GetCurrTestID(SvrIP, pkt.DevType,
                                                              pkt.DevID, pkt.UnitID,
                                                              cmd.ChlID);
                            String buffxml = xmlInfo.AdapterXmlInfo;
                            String buffMap = xmlInfo.AdapterMapXmlInfo;
                            xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                            xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(Common.ValueValidate.MakeDevUid(cmd.DevType,cmd.DevID), (uint)pkt.UnitID, cmd.ChlID, testID));
                            String tableName = MySql.GetXmlInfoTableNameFromSql(SvrIP, pkt.DevType, pkt.DevID, pkt.UnitID, cmd.ChlID, 0, -1);
                            MySql.UpdateXmlInfo(xmlInfo, buffxml, buffMap, SvrIP, (byte)pkt.DevType, pkt.DevID, pkt.UnitID, tableName, 0);
                        }
                    }
                    else if (cmdSend.CurrCmdType == CmdToSvr.CmdType.UPGRADE_UPDATE)
                    {
                        // UPGRADE_UPDATE: as with MOVE, but the parent event also carries the
                        // channel index, start step and step start XML info.
                        base.SendMsgToParent(cmdSend, pkt, NetEvent.type.SpecialContinue, pkt.ResultEx, ((CmdUpgradeMovePlus)cmdSend).MoveToChl.ChlID, ((CmdUpgradeMovePlus)cmdSend).ChlIndex, GetStartStep(cmdSend), GetStepStartXmlInfo(cmdSend));
                        chlId = ((CmdUpgradeMovePlus)cmdSend).MoveToChl.ChlID;
                        CmdUpgradeMovePlus cmd = (CmdUpgradeMovePlus)cmdSend;
                        StepStartXmlInfo xmlInfo = cmd.XmlInfo;
                        if (xmlInfo != null)
                        {
                            uint testID = MySql.GetCurrTestID(SvrIP, (byte)cmd.MoveToChl.DevType,
                                                              cmd.MoveToChl.DevID, cmd.MoveToChl.UnitID,
                                                              cmd.MoveToChl.ChlID);
                            String buffxml = xmlInfo.AdapterXmlInfo;
                            String buffMap = xmlInfo.AdapterMapXmlInfo;
                            xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                            xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(cmd.MoveToChl.DevUid, (uint)cmd.MoveToChl.UnitID, cmd.MoveToChl.ChlID, testID));
                            String tableName = MySql.GetXmlInfoTableNameFromSql(SvrIP, (byte)cmd.MoveFromChl.DevType, cmd.MoveFromChl.DevID, cmd.MoveFromChl.UnitID, cmd.MoveFromChl.ChlID, 0, -1);
                            MySql.UpdateXmlInfo(xmlInfo, buffxml, buffMap, SvrIP, (byte)cmd.MoveToChl.DevType, cmd.MoveToChl.DevID, cmd.MoveToChl.UnitID, tableName, 0);
                        }
                    }
                    // Move and history events fire only after the database writes above.
                    // RESET_STEP has no entry here because SendEventResetStep already ran in its
                    // branch.
                    if (cmdSend.CurrCmdType == CmdToSvr.CmdType.MOVE)
                    {
                        SendEventMove((CmdMovePlus)cmdSend);
                    }
                    else if (cmdSend.CurrCmdType == CmdToSvr.CmdType.UPGRADE_UPDATE)
                    {
                        SendEventMove((CmdUpgradeMovePlus)cmdSend);
                    }
                    else if (cmdSend.CurrCmdType == CmdToSvr.CmdType.HISTORY_CONTINUE)
                    {
                        SendEventHisConginue((CmdHisContinue)cmdSend);
                    }
                    // Only Plus device types with a positive chlId reach this step; for example, a
                    // reset on channel 5 looks up channel 5 on the packet's unit and initialises
                    // its virtual aux channels.
                    if (DevType.IsPlus((DevType.type)pkt.DevType) && chlId > 0)
                    {
                        Channel chl = this.LookForChl((DevType.type)pkt.DevType, pkt.DevID, pkt.UnitID, chlId);
                        if (chl != null)
                        {
                            this.InitVirtualAuxChl(chl);
                        }
                    }
                }
            }
            // On failure, RESET_STEP is reported through SendEventResetStep with null step and XML
            // info, and the other three types through their own failure events. When cmdSend is
            // null, nothing is reported.
            if (!OnLineEx.ResultSuccess(pkt.ResultEx))
            {
                if (cmdSend != null && cmdSend.CurrCmdType == CmdToSvr.CmdType.RESET_STEP)
                {
                    SendEventResetStep(GetResetParent(cmdSend), pkt.DevType, pkt.DevID, pkt.UnitID, ((CmdResetStep85)cmdSend).ChlID, pkt.ResultEx, null, null);
                }
                else if (cmdSend != null && cmdSend.CurrCmdType == CmdToSvr.CmdType.MOVE)
                {
                    base.SendMsgToParent(cmdSend, pkt, NetEvent.type.Move_Failed);
                }
                else if (cmdSend != null && cmdSend.CurrCmdType == CmdToSvr.CmdType.HISTORY_CONTINUE)
                {
                    base.SendMsgToParent(cmdSend, pkt, NetEvent.type.HisContinue_Failed);
                }
                else if (cmdSend != null && cmdSend.CurrCmdType == CmdToSvr.CmdType.UPGRADE_UPDATE)
                {
                    base.SendMsgToParent(cmdSend, pkt, NetEvent.type.UpgradeMove_Failed, pkt.ResultEx, ((CmdUpgradeMovePlus)cmdSend).MoveToChl.ChlID, ((CmdUpgradeMovePlus)cmdSend).ChlIndex);
                }
            }
        }
        /// <summary>
        /// Sends JUMP for the channels WorkType.AllowJump accepts and whose IsCaling is false.
        /// Every entry of listSubStep is added as a step number, and the packet is sent even when
        /// no channel qualifies.
        /// </summary>
        private void SendPlusJump(List<Channel> listChl, List<int> listSubStep)
        {
            if (listChl.Count <= 0)
            {
                return;
            }
            PacketPlus pkt = new PacketPlus((ushort)(PacketHead.Type.JUMP), TPacketJump.DefaultInstance);
            TPacketJump.Builder builder = (pkt.Proto as TPacketJump).ToBuilder();
            pkt.DevType = (byte)listChl[0].DevType;
            pkt.DevID = listChl[0].DevID;
            string chSTR = string.Empty;
            foreach (Channel chl in listChl)
            {
                if(WorkType.AllowJump(chl.WorkTypee) && !chl.IsCaling)
                {
                    builder.ChNoList.Add((uint)chl.ChlID);
                    chSTR += (chl.ChlID.ToString() + "、");
                }
            }
            String strListSubStep = string.Empty;
            for (int i=0;i<listSubStep.Count;i++)
            {
                builder.StepNoList.Add((uint)listSubStep[i]);

                // The underscore goes before every entry except the first; for example, steps [2,
                // 5, 7] log as "2_5_7".
                if (i != 0)
                {
                    strListSubStep += "_";
                }
                strListSubStep += listSubStep[i].ToString();
            }
            
            pkt.Proto = builder.Build();
            LogHit(string.Format("设备{0}-{1}发送跳转测试，通道:{2},跳转工步号:{3}", listChl[0].DevType, listChl[0].DevID, chSTR, strListSubStep));
            this.SendPlusCmd(pkt);
        }
        /// <summary>
        /// Handles the jump response with decoding and logging only; the command queue is not
        /// advanced and the parent is not notified.
        /// </summary>
        private void OnPlusRespJump(List<byte> data)
        {
            PacketPlusResp pkt = new PacketPlusResp();
            pkt.ParseProto += SELNEVEX.TRespJump.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送跳转测试解包失败"));
                return;
            }
            if (pkt.SubFlagg == PacketPlus.SubFlag.resp)
            {
                LogHit(string.Format("跳转测试回应:{0}", pkt.ResultStr));
            }
        }
        /// <summary>
        /// Sends RESET_FLAG with every listed channel, unfiltered, then notifies the parent with
        /// the ClearFlag event and the list.
        /// </summary>
        private void SendPlusClear(List<Channel> listChl)
        {
            if (listChl.Count <= 0)
            {
                return;
            }
            PacketPlus pkt = new PacketPlus((ushort)(PacketHead.Type.RESET_FLAG), TPacketClear.DefaultInstance);
            TPacketClear.Builder builder = (pkt.Proto as TPacketClear).ToBuilder();
            pkt.DevType = (byte)listChl[0].DevType;
            pkt.DevID = listChl[0].DevID;
            string Str = string.Empty;
            foreach (Channel chl in listChl)
            {
                builder.ChNoList.Add((uint)chl.ChlID);
                Str += (chl.ChlID.ToString() + "、");
            }
            pkt.Proto = builder.Build();
            LogHit(string.Format("设备{0}-{1}发送清除标记，通道:{2}", listChl[0].DevType, listChl[0].DevID, Str));
            this.SendPlusCmd(pkt);
            base.SendMsgToParent(null, pkt, NetEvent.type.ClearFlag, listChl);
        }
        /// <summary>
        /// Handles the clear-flag response. After logging, it advances the HISTORY_CONTINUE queue
        /// with the result code and does not check for success itself.
        /// </summary>
        private void OnPlusRespClear(List<byte> data)
        {
            PacketPlusResp pkt = new PacketPlusResp();
            pkt.ParseProto += SELNEVEX.TRespClear.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送清除标记回应解包失败"));
                return;
            }
            if (pkt.SubFlagg == PacketPlus.SubFlag.resp)
            {
                LogHit(string.Format("清除标记回应:{0}", pkt.ResultStr));
            }
            CmdToSvr cmdSend = SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, CmdToSvr.CmdType.HISTORY_CONTINUE, pkt.ResultEx);
        }

        /// <summary>
        /// Builds a version-info command for one channel and test ID and hands it to SaveCmd; this
        /// method does not call SendPlusCmd.
        /// </summary>
        private void SendGetVersionInfoPlus(Common.DevType.type devType, ushort sDevID, byte btUnitID, int nChlID, uint nTestID, object objParent)
        {

            CmdGetVersionInfoPlus cmdSend = new CmdGetVersionInfoPlus(this);
            cmdSend.DeviceType = devType;
            cmdSend.DevID = sDevID;
            cmdSend.Parent = objParent;

            // The protobuf message is immutable, so ChlID and TestID are set through a builder and
            // the rebuilt message is assigned back to cmdSend.Cmd.
            var Builder = cmdSend.Cmd.ToBuilder();
            Builder.ChlID = (uint)nChlID;
            Builder.TestID = nTestID;
            cmdSend.Cmd = Builder.Build();

            LogDebug(string.Format("发送获取版本信息命令，{0}-{1}-{2}-{3}", devType, sDevID, nChlID, nTestID));
            SaveCmd(devType, sDevID, cmdSend);

        }


    }
}
