/*
 * Builds and sends the device commands for jumping to a step, controlling a channel, clearing
 * channel flags, sending global protection parameters and resetting steps, and handles the
 * matching responses. Requests are grouped by device and then by unit. The device type picks the
 * route: Plus devices go to the Plus senders, and other devices either send a protobuf PacketProto
 * at once through SendCmd or wrap a command object and hand it to SaveCmd. Response handlers
 * decode the packet and log the result, returning early if decoding fails; some also call
 * SendNextCmd for that device and command type.
 */
using System;
using System.Collections.Generic;
using Common;
using BTSCS;
using System.Runtime.InteropServices;
using System.Linq;
using System.Data.SqlClient;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        #region 23 跳转支持
        /// <summary>
        /// Only the Plus path gets the whole sub-step list; every other path uses only
        /// listSubStep[0]. The empty check at the top keeps that index from throwing.
        /// </summary>
        public void SendJump(List<Channel> listChl, List<int> listSubStep)
        {
            if (listSubStep.Count <= 0)
            {
                LogErr("跳转工步为空");
                return;
            }
            foreach (List<Channel> listAdapter in SplitByDev(listChl))
            {
                // Each group from SplitByDev is routed by the type of its first channel, so the
                // whole group goes down one branch. Plus is tested first, so a Plus type never
                // reaches the BTS83 comparison below, whatever its enum value.
                if (DevType.IsPlus(listAdapter[0].DevType))
                {
                    SendPlusJump(listAdapter, listSubStep);
                }
                else if (listAdapter[0].DevType >= DevType.type.BTS83)
                {
                    SendJump83(listAdapter, listSubStep[0]);   //BTS83设置针对子工步0
                }
                else
                {
                    // For older devices each unit gets one combined channel value from GetJumpChl,
                    // which is logged in hex. A unit whose value is 0 has nothing to jump and
                    // sends no command.
                    foreach (List<Channel> listUnit in SplitByUnit(listAdapter))
                    {
                        ulong chlToJump = GetJumpChl(listUnit);
                        if (chlToJump != 0)
                        {
                            CmdJump cmd = new CmdJump(this) { Cmd = { DevType = (byte)listUnit[0].DevType, DevID = listUnit[0].DevID, UnitID = listUnit[0].UnitID, ChannelID = chlToJump, StepID = (ushort)listSubStep[0]} };//BTS82只支持跳转到第一个工步
                            // The command is stored through SaveCmd rather than sent with SendCmd.
                            // OnRespJump later calls SendNextCmd for cmdJump on the same device.
                            SaveCmd(listUnit[0].DevType, (int)listUnit[0].DevID, cmd);
                            LogHit(string.Format("发送跳转命令，{0}-{1}-{2}-0x{3:X},跳转工步号:{4}", listUnit[0].DevType, listUnit[0].DevID, listUnit[0].UnitID, chlToJump, listSubStep[0]));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds one protobuf jump packet per unit and sends it at once with SendCmd. Its response
        /// handler, OnRespJump83, only logs and does not call SendNextCmd.
        /// </summary>
        private void SendJump83(List<Channel> listChl, int nStepID)
        {
            foreach (List<Channel> listUnit in SplitByUnit(listChl))
            {
                ulong chlToJump = GetJumpChl(listUnit);
                if (chlToJump != 0)
                {
                    PacketProto packet = new PacketProto(PacketType.CMD_SEND_VALIDSTEP_JUMP, ProtocJump83.DefaultInstance);
                    // DefaultInstance cannot be edited, so it is turned into a builder. The fields
                    // are filled in, and Build's result is written back to packet.Proto; without
                    // that write-back the packet would still carry the empty default message.
                    ProtocJump83.Builder pb = ((ProtocJump83)packet.Proto).ToBuilder();
                    pb.DevType = (int)listUnit[0].DevType;
                    pb.DevID = (int)listUnit[0].DevID;
                    pb.UnitID = (int)listUnit[0].UnitID;
                    pb.Channel = (long)chlToJump;
                    pb.StepID = nStepID;
                    packet.Proto = pb.Build();

                    SendCmd(packet);
                    LogHit(string.Format("发送跳转命令，{0}-{1}-{2}-0x{3:X},跳转工步号:{4}", listUnit[0].DevType, listUnit[0].DevID, listUnit[0].UnitID, chlToJump, nStepID));
                }
            }
        }
        private void OnRespJump83(List<byte> data)
        {
            // The generic response decoder gets the message-specific parser through ParseProto. A
            // negative Decode result means the packet could not be unpacked.
            PacketProtoResp resp = new PacketProtoResp();
            resp.ParseProto += (byte[] datagram) => { return ProtocJump83Resp.ParseFrom(datagram); };
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS83跳转回应解包失败"));
                return;
            }
            ProtocJump83Resp proto = (ProtocJump83Resp)resp.Proto;
            LogDebug(string.Format("BTS83跳转回应，{0}-{1}-{2}-0x{3:X8}，result:{4}", (DevType.type)resp.DevType, resp.DevID, resp.UnitID, proto.Channel, resp.Result));
        }
        private void OnRespJump(List<byte> data)
        {
            PacketJumpResp resp = new PacketJumpResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("跳转测试回应解包失败"));
                return;
            }
            // The command queue for this device moves on with result 0, whatever value resp.Result
            // holds.
            LogDebug(string.Format("跳转测试回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Result));
            SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.cmdJump, 0);
        }
        #endregion 跳转支持

        #region 24 控制通道
        /// <summary>
        /// Sends a control code for one channel straight away. There is no device-type dispatch and
        /// no online check here.
        /// </summary>
        public void SendChlCtrl(Channel chl, int nCtrl)
        {
            PacketProto packet = new PacketProto(PacketType.CMD_SEND_CTRL_CHL, ProtocSendChlCtrl.DefaultInstance);
            ProtocSendChlCtrl.Builder pb = ((ProtocSendChlCtrl)packet.Proto).ToBuilder();
            pb.DevType = (int)chl.DevType;
            pb.DevID = (int)chl.DevID;
            pb.UnitID = (int)chl.UnitID;
            pb.ChlID = (int)chl.ChlID;
            pb.CtrlType = nCtrl;
            LogHit(string.Format("{0}发送通道控制:{1}", chl.ToString(), nCtrl)); 
            packet.Proto = pb.Build();

            SendCmd(packet);
        }
        private void OnRespChlCtrl(List<byte> data)
        {
            // The response is only logged; the control result does not feed any other state.
            PacketProtoResp resp = new PacketProtoResp();
            resp.ParseProto += (byte[] datagram) => { return ProtocSendChlCtrlResp.ParseFrom(datagram); };
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("通道控制回应解包失败"));
                return;
            }
            LogDebug(string.Format("通道控制回应，{0}-{1}-{2}，result:{3}", (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.Result));
        }
        #endregion 控制通道

        #region 25 标记为释放
        /// <summary>
        /// Devices that are missing or offline are skipped with a log line. Plus devices use
        /// SendPlusClear; other devices get one stored command per unit, and bAllow is passed to
        /// GetResetChlStatusChl to pick the channels.
        /// </summary>
        public void SendResetChlStatus(List<Channel> listChl, bool bAllow=true)
        {
            List<List<Channel>> data = SplitByDev(listChl);
            // An empty split only logs, after which the loop below does nothing.
            if (data.Count == 0)
            {
                LogHit(string.Format("按设备ID分割后数据为空"));
            }
            foreach (List<Channel> listAdapter in data)
            {
                Device device = LookForDev(listAdapter[0].DevType, listAdapter[0].DevID);
                if (device == null || !device.IsOnline)
                {
                    // When no Device was found, the message is built from the channel's type and
                    // ID, because device is null.
                    LogHit(string.Format("设备{0}离线，对应通道不能清除标记", device != null ? device.ToString() : string.Format("{0}-{1}", listAdapter[0].DevType, listAdapter[0].DevID)));
                    continue;
                }
                if (DevType.IsPlus(listAdapter[0].DevType))
                {
                    SendPlusClear(listAdapter);
                }
                else
                {
                    foreach (List<Channel> listUnit in SplitByUnit(listAdapter))
                    {
                        ulong chlToRelease = GetResetChlStatusChl(listUnit, bAllow);
                        if (chlToRelease == 0)
                        {
                            LogHit(string.Format("当前单元无可发送的通道，{0}-{1}", listUnit[0].DevID, listUnit[0].UnitID));
                            continue;
                        }

                        CmdResetChlStatus cmd = new CmdResetChlStatus(this) { Cmd = { DevType = (byte)listUnit[0].DevType, DevID = listUnit[0].DevID, UnitID = listUnit[0].UnitID, ChannelID = chlToRelease } };
                        SaveCmd(listUnit[0].DevType, (int)listUnit[0].DevID, cmd);
                        LogHit(string.Format("发送清除标记命令，{0}-{1}-{2}-0x{3:X}", listUnit[0].DevType, listUnit[0].DevID, listUnit[0].UnitID, chlToRelease));
                        // The parent receives the ClearFlag event with the unit's channels as soon
                        // as the command is stored, before any device response.
                        SendMsgToParent(NetEvent.type.ClearFlag, cmd.Cmd.DevType, cmd.Cmd.DevID, 0, listUnit);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the default bAllow of true.
        /// </summary>
        public override void SendClearFlag(List<Channel> listChl)
        {
            SendResetChlStatus(listChl);
        }
        private void OnRespResetChlStatus(List<byte> data)
        {
            PacketResetChlStatusResp resp = new PacketResetChlStatusResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("清除标记回应解包失败"));
                return;
            }
            LogDebug(string.Format("清除标记回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Result));
            // Either queued command type, cmdResetChlStatus or cmdSyncSafeSpeed, can be completed
            // by this response, which passes result 0. The returned command is then used to build
            // the parent message.
            CmdToSvr cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.cmdResetChlStatus, CmdToSvr.CmdType.cmdSyncSafeSpeed }, 0);
            if (ResultSuccess(resp.Result)) //标记释放之后可以切换状态  当设置了无切换工步的时候，这里无法获取是启动状态还是重置状态，而导致不会发送sendStart事件
            {
                // Only a successful result raises SendStartSuccess, carrying the channel value
                // from the response.
                SendMsgToParent(cmd, resp, NetEvent.type.SendStartSuccess, resp.ChannelID);            //保存状态
            }
        }
        #endregion 标记为释放

        #region 26 下发全局保护参数
        public void SendGlobalPrt(SysGlobalPrt prt, Device device, bool bSendAll)
        {
            // With bSendAll, every online device returned by LookForAllDev(DevType.type.NONE) is
            // sent the parameters; otherwise only the given device, which must not be null. Both
            // routes pass bSend as true.
            if (bSendAll)
            {
                foreach (Device dev in LookForAllDev(DevType.type.NONE))
                {
                    if (!dev.IsOnline)
                    {
                        continue;
                    }

                    SendGlobalPrtByDev(prt, dev, true);
                }
            }
            else
            {
                LogHit(string.Format("设备{0}-下发全局保护参数到指定设备", device.DevUid));
                SendGlobalPrtByDev(prt, device, true);
            }
        }
        public void SendGlobalPrtByDev(SysGlobalPrt prt, Device dev, bool bSend)
        {
            // Each capability check rejects the whole parameter set for this device, not just the
            // unsupported field. For example, a device whose type compares below BTS84 logs an
            // error and sends nothing when IsRevDataAddTime is set.
            if (prt.IsRevDataAddTime && dev.DevType < DevType.type.BTS84)
            {
                LogErr(string.Format("设备{0}不支持发送全局保护参数\"工步切换时未收到下位机数据不开始工步时间累计\"", dev.ToString()));
                return;
            }
            if (!string.IsNullOrWhiteSpace(prt.CommunicateErrTime) && !DevType.IsPlus(dev.DevType))
            {
                LogErr(string.Format("设备{0}不支持发送全局保护参数\"通讯异常超时时间\"", dev.ToString()));
                return;
            }
            // When a fan setting is present, only Plus devices are accepted.
            if ((!string.IsNullOrWhiteSpace(prt.FanOpenTime) || !string.IsNullOrWhiteSpace(prt.FanOpenTime)))
            {
                if (!DevType.IsPlus(dev.DevType))
                {
                    LogErr(string.Format("设备{0}不支持发送全局保护参数\"风扇设置\"", dev.ToString()));
                    return;
                }
            }
            // Offline devices, and non-Plus devices below BTS82, fall through both branches and
            // are not sent anything; no log line is written for them.
            if (dev.IsOnline && DevType.IsPlus(dev.DevType))
            {
                SendGlobalPrtPlus(dev, prt, bSend);
            }
            else if (dev.IsOnline && dev.DevType >= DevType.type.BTS82)
            {
                PacketProto packet = new PacketProto(PacketType.CMD_PRT_PARAM_GLOBAL, ProtocSetGrobalProtect82.DefaultInstance);
                ProtocSetGrobalProtect82.Builder pb = ((ProtocSetGrobalProtect82)packet.Proto).ToBuilder();
                pb.DevType = (int)dev.DevType;
                pb.DevID = (int)dev.DevID;

                var listRet = new List<byte>();
                // prt.Encode appends the device-specific bytes to listRet. These bytes are then
                // copied into the protobuf data buffer.
                prt.Encode(listRet, dev);

                pb.SetDataBuf(Google.ProtocolBuffers.ByteString.CopyFrom(listRet.ToArray()));
                packet.Proto = pb.Build();
                LogDebug(string.Format("设备{0}发送全局保护参数", dev.ToString()));
                SendCmd(packet);
            }
        }

        /// <summary>
        /// Changes the passed step in place. When the server address is not loopback and the step's
        /// protection does not have RemoteServer set, GlobalPrt is cleared, so only a local server
        /// connection or remote-enabled protection keeps it.
        /// </summary>
        public void SetGlobalPrt(Step step)  //局域网其他PC客户端 例如BF3客户端 保护停止将不发送给BTS
        {
            if ((SvrIP != "127.0.0.1") && step.GlobalPrt != null && (!step.GlobalPrt.RemoteServer))  //配置文件中没有勾选远程保护（此时是从服务器发送出去的）
            {
                step.GlobalPrt = null;
            }
        }

        void OnRespSendGlobalPrt(List<byte> data)
        {
            PacketProtoResp resp = new PacketProtoResp();
            resp.ParseProto += (byte[] datagram) => { return ProtocSetGrobalProtect82Resp.ParseFrom(datagram); };
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("全局保护参数回应解包失败"));
                return;
            }

            LogDebug(string.Format("设备{0}-{1}全局保护参数回应:{2}", (Common.DevType.type)resp.DevType, resp.DevID, resp.Result));
            // The queue for cmdSetGrobalProtect moves on with the real result before the failure
            // is logged, so a failed response still advances it.
            SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.cmdSetGrobalProtect, resp.Result);
            if (!ResultSuccess(resp.Result))
            {
                LogErr(string.Format("设备{0}-{1}全局保护参数回应失败:{2}", (Common.DevType.type)resp.DevType, resp.DevID, resp.Result));
            }
        }
        #endregion 下发全局保护参数

        #region 27 重置工步
        public void SendResetStep(Channel chl, Step step, SysConfigParam sysconfig, object parent = null, bool bIsBusIndexMap = false)
        {
            // A null sysconfig keeps the previously stored sysConfig field, which the
            // type-specific senders copy into their commands.
            if (sysconfig != null)
            {
                this.sysConfig = sysconfig;
            }
            
            LogHit(string.Format("通道{0}重置工步", chl.ToString()));
            // Dispatch uses exact type matches first: BTS83 and BTS84 share one sender, and Plus
            // is checked only after these.
            if (chl.DevType == DevType.type.BTS80)
            {
                SendResetStep80(chl, step, parent);
            }
            else if (chl.DevType == DevType.type.BTS81)
            {
                SendResetStep81(chl, step, parent);
            }
            else if (chl.DevType == DevType.type.BTS82)
            {
                SendResetStep82(chl, step, parent, bIsBusIndexMap);
            }
            else if (chl.DevType == DevType.type.BTS83 || chl.DevType == DevType.type.BTS84)
            {
                SendResetStep83(chl, step, parent, bIsBusIndexMap);
            }
            else if (DevType.IsPlus(chl.DevType))
            {
                SendResetStep85(chl, step, parent, bIsBusIndexMap);
            }
            else
            {
                LogErr(string.Format("暂不支持设备类型{0}", chl.DevType));
            }
            // The ResetStep event is sent on every call, even when the type is unsupported or the
            // chosen sender returned early.
            SendMsgToParent(NetEvent.type.ResetStep, (byte)chl.DevType, chl.DevID, (byte)0, chl);
        }
        private void SendResetStep80(Channel chl, Step step, object parent = null)
        {
            Device dev = LookForDev(chl.DevType, chl.DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendResetStep80 查找设备{0}-{1}失败", chl.DevType, chl.DevID));
                return;
            }

            // Each reset command gets a new GUID. It is logged in hex so it can be matched with
            // the GUID echoed in the device response.
            var g = Guid.NewGuid();
            CmdResetStep80 cmd = new CmdResetStep80(this) { Parent = parent, DevType = (byte)chl.DevType, DevID = (byte)chl.DevID, UnitID = chl.UnitID, ChlID = (byte)chl.ChlID, Guid = g.ToByteArray(), CurrRange = chl.ChgParalRange ,sysConfig = sysConfig};
            // If SetStep fails to encode the step, the parent receives EncodeStepFailed with the
            // command's ErrCode and nothing is stored.
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", chl.DevType, chl.DevID));
                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)chl.DevType, chl.DevID, (byte)0, cmd.ErrCode);
                return;
            }
            // The file and test names are set only after encoding succeeds, just before the
            // command is stored.
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            SaveCmd(chl.DevType, (int)chl.DevID, cmd);
            LogHit(string.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}", chl.ToString(), step.StartStepID, StrChg.BufToStr16(cmd.Guid, false)));
        }
        /// <summary>
        /// Follows the same flow as SendResetStep80, using CmdResetStep81.
        /// </summary>
        private void SendResetStep81(Channel chl, Step step, object parent = null)
        {
            Device dev = LookForDev(chl.DevType, chl.DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendResetStep81 查找设备{0}-{1}失败", chl.DevType, chl.DevID));
                return;
            }

            var g = Guid.NewGuid();
            CmdResetStep81 cmd = new CmdResetStep81(this) { Parent = parent, DevType = (byte)chl.DevType, DevID = (byte)chl.DevID, UnitID = chl.UnitID, ChlID = (byte)chl.ChlID, Guid = g.ToByteArray(), CurrRange = chl.ChgParalRange ,sysConfig = sysConfig};
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", chl.DevType, chl.DevID));
                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)chl.DevType, chl.DevID, (byte)0, cmd.ErrCode);
                return;
            }

            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            SaveCmd(chl.DevType, (int)chl.DevID, cmd);
            LogHit(string.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}", chl.ToString(), step.StartStepID, StrChg.BufToStr16(cmd.Guid, false)));
        }
        private void SendResetStep82(Channel chl, Step srcStep, object parent = null, bool bIsBusIndexMap = false)
        {
            try
            {
                Step step;
                // The step used from here on may be a converted clone. When no conversion is
                // needed it is srcStep itself, so the accuracy flags set below also change the
                // caller's step items.
                if (!ConvertResetStep(chl, srcStep, bIsBusIndexMap, out step))
                {
                    return;
                }

                Device dev = LookForDev(chl.DevType, chl.DevID);
                if (dev == null)
                {
                    LogErr(string.Format("SendResetStep82 查找设备{0}-{1}失败", chl.DevType, chl.DevID));
                    return;
                }

                var g = Guid.NewGuid();
                CmdResetStep82 cmd = new CmdResetStep82(this) { Parent = parent, XmlInfo = step.XmlInfo, DevType = (byte)chl.DevType, DevID = (byte)chl.DevID, UnitID = chl.UnitID, ChlID = (byte)chl.ChlID, Guid = g.ToByteArray(), CurrRange = chl.ChgParalRange, StepFileName = step.StepFileName, TestName = step.TestName };
                cmd.ListChl.Add(chl);
                cmd.sysConfig = sysConfig;

                //修改10000mA的精度问题(谨慎)
                BTSCS.PacketSendStep80.StartChl startChl;
                bool is10000 = chl.Is10000Accuracy;
                foreach (var stepItem in step.ListStep)
                {
                    stepItem.Limit.Is10000Accuracy = is10000;
                }
                // One StartChl entry is added for this unit. Its channel value comes from
                // GetModifyChl over the one-channel list.
                startChl = new BTSCS.PacketSendStep80.StartChl();
                startChl.btUnitID = chl.UnitID;
                startChl.nChlID = (uint)GetModifyChl(cmd.ListChl);
                cmd.ListStartChl.Add(startChl);

                if (!cmd.SetStep(step, dev))
                {
                    LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", chl.DevType, chl.DevID));
                    SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)chl.DevType, chl.DevID, (byte)0, cmd.ErrCode);
                    return;
                }

                // The extra bus and DBC data is added only after SetStep has succeeded.
                cmd.SetSmbusAndDBC(step);
                SaveCmd(chl.DevType, (int)chl.DevID, cmd);
                LogHit(string.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}", chl.ToString(), step.StartStepID, StrChg.BufToStr16(cmd.Guid, false)));
            }
            catch (Exception ex)
            {
                // An exception is logged and swallowed, and no EncodeStepFailed is sent.
                // SendResetStep still raises ResetStep afterwards.
                LogErr(ex.ToString()); 
            }
        }
        /// <summary>
        /// Works like SendResetStep82, but also attaches adapter map XML and takes CurrRange from
        /// ChgCurrRange rather than ChgParalRange.
        /// </summary>
        private void SendResetStep83(Channel chl, Step srcStep, object parent = null, bool bIsBusIndexMap = false)
        {
            try
            {
                Step step;
                if (!ConvertResetStep(chl, srcStep, bIsBusIndexMap, out step))
                {
                    return;
                }

                Device dev = LookForDev(chl.DevType, chl.DevID);
                if (dev == null)
                {
                    LogErr(string.Format("SendResetStep83 查找设备{0}-{1}失败", chl.DevType, chl.DevID));
                    return;
                }

                var g = Guid.NewGuid();

                // 更新 适配器map
                var adapterStr = XmlStep.GetStepAdapterRtDfXmlStr(step);
                StepStartXmlInfo xmlInfo = null;
                // An existing XmlInfo always has its adapter map overwritten, even with a blank
                // string; that object may be shared with srcStep. Without an XmlInfo, a new one is
                // created only when the adapter string is not blank; otherwise the command gets a
                // null XmlInfo.
                if (step.XmlInfo != null)
                {
                    xmlInfo = step.XmlInfo;
                    xmlInfo.AdapterMapXmlInfo = string.Empty;
                    xmlInfo.AdapterMapXmlInfo = adapterStr;
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(adapterStr))
                    {
                        xmlInfo = new StepStartXmlInfo();
                        xmlInfo.AdapterMapXmlInfo = adapterStr;
                    }
                }
                CmdResetStep83 cmd = new CmdResetStep83(this) { Parent = parent, XmlInfo = xmlInfo, DevType = (byte)chl.DevType, DevID = (byte)chl.DevID, UnitID = chl.UnitID, ChlID = (byte)chl.ChlID, Guid = g.ToByteArray(), CurrRange = (float)chl.ChgCurrRange, StepFileName = step.StepFileName, TestName = step.TestName };
                cmd.ListChl.Add(chl);
                cmd.sysConfig = sysConfig;

                //修改10000mA的精度问题(谨慎)
                BTSCS.PacketSendStep80.StartChl startChl;
                bool is10000 = chl.Is10000Accuracy;
                foreach (var stepItem in step.ListStep)
                {
                    stepItem.Limit.Is10000Accuracy = is10000;
                }
                startChl = new BTSCS.PacketSendStep80.StartChl();
                startChl.btUnitID = chl.UnitID;
                startChl.nChlID = (uint)GetModifyChl(cmd.ListChl);
                cmd.ListStartChl.Add(startChl);

                if (!cmd.SetStep(step, dev))
                {
                    LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", chl.DevType, chl.DevID));
                    SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)chl.DevType, chl.DevID, (byte)0, cmd.ErrCode);
                    return;
                }
                cmd.SetSmbusAndDBC(step);   //设置辅助通道和busIndex

                SaveCmd(chl.DevType, (int)chl.DevID, cmd);
                LogHit(string.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}", chl.ToString(), step.StartStepID, StrChg.BufToStr16(cmd.Guid, false)));
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// The out step defaults to the original. A copy is made only when some conversion is
        /// needed. For example, with bIsBusIndexMap true but no normal DBC, no aux-channel DBC and
        /// no adapter config, nothing is cloned and the method returns true with the original step.
        /// </summary>
        private bool ConvertResetStep(Channel chl, Step step, bool bIsBusIndexMap, out Step resetStep)
        {
            resetStep = step;
            try
            {
                bool bBusIndexMap = false;
                if (bIsBusIndexMap && step.HasNormalDBC())
                {
                    bBusIndexMap = true;
                }

                bool bAuxChl = step.HasAuxChlDBC();

                // 是否有适配器参数
                bool bAdapterMap = step.HaveAdapterConfig();

                string lastErrCode = "重置工步";

                // busIndex 转 busId
                if (bBusIndexMap || bAuxChl || bAdapterMap)
                {
                    // Conversions work on a clone so the caller's step stays unchanged. They run
                    // in a fixed order, aux channel, then bus index, then adapter, and each runs
                    // only if the previous one succeeded.
                    var newStep = step.Clone();

                    bool ret = true;
                    string errCode = string.Empty; 

                    if (ret && bAuxChl)
                    {
                        ret = AuxChlDbcConvert(chl, newStep, lastErrCode, out errCode);
                    }
                    if (ret && bBusIndexMap)
                    {
                        ret = BusIndexMapConvert(chl, newStep, lastErrCode, out errCode);
                    }
                    if (ret && bAdapterMap)
                    {
                        ret = AdapterMapConvert(chl, newStep, lastErrCode, out errCode);
                    }
                    // errCode comes from the last converter that ran. The parent is told only when
                    // that code is not blank, but false is returned either way so the caller sends
                    // nothing.
                    if (!ret)
                    {
                        if (!string.IsNullOrWhiteSpace(errCode))
                        {
                            SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)chl.DevType, chl.DevID, chl.UnitID, errCode);
                        }
                        return false;
                    }
                    resetStep = newStep;
                }

                return true;
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
                // An exception counts as a failed conversion, and the parent gets no
                // EncodeStepFailed message.
                return false;
            }
        }
        private void OnRespResetStep83(List<byte> data)
        {
            PacketProtoResp resp = new PacketProtoResp();
            resp.ParseProto += (byte[] datagram) => { return ProtocModify83Resp.ParseFrom(datagram); };
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("BTS83重置工步回应解包失败"));
                return;
            }
            ProtocModify83Resp proto = (ProtocModify83Resp)resp.Proto;
            LogDebug(string.Format("发送重置工步指令回应，{0}-{1}-{2}-{3} GUID:{4}，result:{5}", (DevType.type)resp.DevType, resp.DevID, resp.UnitID, proto.ChlID, StrChg.BufToStr16(proto.Guid.ToArray(), false), resp.Result));
            // The queue for cmdResetStep moves on with the real result. The returned command's
            // reset parent is used to report only a failed result, together with the channel from
            // the response.
            CmdToSvr cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.cmdResetStep, resp.Result);
            if (!ResultSuccess(resp.Result))
            {
                SendEventResetStep(GetResetParent(cmd), resp.DevType, resp.DevID, resp.UnitID, proto.ChlID, resp.Result);
            }
        }
        #endregion 重置工步
    }
}
