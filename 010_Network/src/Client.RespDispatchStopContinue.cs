/*
 * Routes each server response to a handler chosen by its command code, then removes that packet
 * from the front of the shared receive buffer. It also builds and sends the client's requests for
 * heartbeat, clearing and selecting devices, channel view, channel mapping, stop and continue.
 * Some requests are sent at once with SendCmd. Others are stored per device with SaveCmd, and
 * their response handlers call SendNextCmd or GetLastCmd to pick the stored command and decide
 * which event to raise through SendMsgToParent. Most handlers log and return when decoding fails.
 * Exceptions thrown during dispatch are counted in _errPacketCount, and after 100 of them the
 * client disconnects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;

namespace Network
{
    /// <summary>
    /// 客户端联机模块，负责收发协议包
    /// </summary>
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// 收到回应协议包事件
        /// </summary>
        protected override void OnRespEx(ushort sCmd, List<byte> listRecBuf)
        {
            // Only the dispatch runs inside the try. Trimming the consumed bytes happens after it,
            // on the normal path or in the catch, so a throwing handler still leaves the buffer in
            // a state where the next packet can be read.
            try
            {
                // Each handler gets the whole receive list and decodes it with data.ToArray() from
                // offset 0. The packet being handled must therefore sit at the start of the
                // buffer, which the trimming after the switch keeps true.
                switch (sCmd)
                {
                    case 0x8012:
                        OnRespSendHeartBeat(listRecBuf);
                        break;
                    case 0x800C:
                        OnUpdateDevStatus(listRecBuf);
                        break;
                    case 0x805E:
                        OnRespGetDevList(listRecBuf);
                        break;
                    case 0x8062:
                        OnReapGetChlMap(listRecBuf);
                        break;
                    case 0x8002:
                        OnRespGetSubDevID(listRecBuf);
                        break;
                    case 0x8071:
                        OnRespGetChlInfo(listRecBuf);
                        break;
                    case 0x805F:
                        OnRespGetAuxChlInfo(listRecBuf);
                        break;
                    // Codes below 0x8000, such as 0x81, 0x9E and 0x9B, are dispatched here in the
                    // same way as the 0x80xx codes.
                    case 0x81:
                        OnGetSvrVersion(listRecBuf);
                        break;
                    case 0x8067:
                        OnRespGetVirDevList(listRecBuf);
                        break;
                    case 0x8065:
                        OnRespGetCombMap(listRecBuf);
                        break;
                    case 0x8064:
                        OnRespSetCombMap(listRecBuf);
                        break;
                    case 0x8066:
                        OnRespDelCombMap(listRecBuf);
                        break;
                    case 0x8004:
                        OnRespSelectDev(listRecBuf);
                        break;
                    case 0x8075:
                        OnRespSelectVirDev(listRecBuf);
                        break;
                    case 0x80D0:
                        OnRespDelSelectDev(listRecBuf);
                        break;
                    case 0x806E:
                        OnRespRtData70(listRecBuf);
                        break;
                    case 0x80A1:
                        OnRespRtData70Ex(listRecBuf);
                        break;
                    case 0x8083:
                        OnRespRtData76(listRecBuf);
                        break;
                    case 0x80A2:
                        OnRespRtData76Ex(listRecBuf);
                        break;
                    case 0x80A5:
                        OnRespRtData79(listRecBuf);
                        break;
                    case 0x80BE:
                        OnRespRtData80(listRecBuf);
                        break;
                    case 0x80D4:
                        OnRespRtData82(listRecBuf);
                        break;
                    case 0x80C5:
                        OnBonStatus81(listRecBuf);
                        break;
                    case 0x80CA:
                        OnPlcStatus(listRecBuf);
                        break;
                    case 0x80CB:
                        OnRespFormationResult(listRecBuf);
                        break;
                    case 0x807E:
                        OnRespBedOpenClose(listRecBuf);
                        break;
                    case 0x80C8:
                        OnRespBedCtrl(listRecBuf);
                        break;
                    case 0x9E:
                        OnBonStatus78(listRecBuf);
                        break;
                    case 0x8059:
                        OnRespGetChlView(listRecBuf);
                        break;
                    case 0x806A:
                        OnRespSetMapDb(listRecBuf);
                        break;
                    case 0x80DD:
                        this.OnRespSetMapDbEx(listRecBuf);
                        break;
                    case 0x800A:
                        OnRespStop(listRecBuf);
                        break;
                    case 0x800D:
                        OnRespContinue(listRecBuf);
                        break;
                    case 0x8055:
                        OnRespSendBarcode(listRecBuf);
                        break;
                    case 0x80D6:
                        OnRespSendBarcode760(listRecBuf);
                        break;
                    case 0x8076:
                        OnRespSendMap(listRecBuf);
                        break;
                    case 0x8005:
                        OnRespSendAux(listRecBuf);
                        break;
                    case 0x8084:
                        this.OnRespSendStep76(listRecBuf);
                        break;
                    case 0x80A0:
                        OnRespSendStep78(listRecBuf);
                        break;
                    case 0x80A4:
                        OnRespSendStep79(listRecBuf);
                        break;
                    case 0x80AB:
                        OnRespSendStep80(listRecBuf);
                        break;
                    case 0x80C4:
                        OnRespSendStep81(listRecBuf);
                        break;
                    case 0x80D1:
                        OnRespSendStep82(listRecBuf);
                        break;
                    case 0x806F:
                        OnRespStart70(listRecBuf);
                        break;
                    case 0x80BD:
                        OnRespStart80(listRecBuf);
                        break;
                    case 0x8079:
                        OnRespStartTestID(listRecBuf);
                        break;
                    case 0x80C1:
                        OnRespSendZwjFile(listRecBuf);
                        break;
                    case 0x80D7:
                        OnRespSendGlobalPrt(listRecBuf);
                        break;
                    case 0x80AD:
                        OnRespSendSimFile(listRecBuf);
                        break;
                    case 0x80E3:
                        OnRespStartConfirm(listRecBuf);
                        break;
                    case 0x806B:
                        OnRespDelMapDb(listRecBuf);
                        break;
                    case 0x8070:
                        OnRespJump(listRecBuf);
                        break;
                    case 0x80EC:
                        OnRespJump83(listRecBuf);
                        break;
                    case 0x8097:
                        OnRespResetChlStatus(listRecBuf);
                        break;
                    case 0x80B7:
                        OnRespResetStep(listRecBuf);
                        break;
                    case 0x80ED:
                        this.OnRespResetStep83(listRecBuf);
                        break;
                    case 0x80B3:
                        this.OnRespSpecialContinue(listRecBuf);
                        break;
                    case 0x80B0:
                        OnRespSendCopyMoveMap(listRecBuf);
                        break;
                    case 0x80B1:
                        OnRespSendDelMoveMap(listRecBuf);
                        break;
                    case 0x80B2:
                        OnRespSendMoveMap(listRecBuf);
                        break;
                    case 0x8074:
                        OnRespGetPopedom(listRecBuf);
                        break;
                    case 0x8073:
                        OnRespSetPopedom(listRecBuf);
                        break;
                    case 0x80B4:
                        OnRespGetVersionInfo(listRecBuf);
                        break;
                    case 0x80C2:
                        OnRespGetZwjSnEx(listRecBuf);
                        break;
                    case 0x80C3:
                        this.OnRespGetXwjSn(listRecBuf);
                        break;
                    case 0x800F:
                        OnRespDelOfflineDev(listRecBuf);
                        break;
                    case 0x8091:
                        OnRespRestartZwj(listRecBuf);
                        break;
                    case 0x8053:
                        OnRespGetZwjIP(listRecBuf);
                        break;
                    case 0x8010:
                        OnRespGetZwjSn(listRecBuf);
                        break;
                    case 0x8054:
                        OnRespGetZwjVer(listRecBuf);
                        break;
                    case 0x8085:
                        OnRespGetXwjVer(listRecBuf);
                        break;
                    case 0x80E8:
                        OnRespGetXwjVerEx(listRecBuf);
                        break;
                    case 0x8052:
                        OnRespSetDevID(listRecBuf);
                        break;
                    case 0x8077:
                        OnRespGetAlarm(listRecBuf);
                        break;
                    case 0x8078:
                        OnRespSetAlarm(listRecBuf);
                        break;
                    case 0x8087:
                        OnRespSendParal(listRecBuf);
                        break;
                    case 0x8086:
                        OnRespSetParalDB(listRecBuf);
                        break;
                    case 0x8089:
                        OnRespGetParal(listRecBuf);
                        break;
                    case 0x8088:
                        OnRespDelParalDB(listRecBuf);
                        break;
                    case 0x804E:
                        OnRespSendUpdateZwj(listRecBuf);
                        break;
                    case 0x8096:
                        OnRespSendUpdateXwj(listRecBuf);
                        break;
                    case 0x80C0:
                        OnRespUpdateXwjProgress(listRecBuf);
                        break;
                    case 0x9B:
                        OnDiskAlarm(listRecBuf);
                        break;
                    case 0x80D2:
                        this.OnRespReservePause(listRecBuf);
                        break;
                    case 0x80D3:
                        this.OnRespGetReservePause(listRecBuf);
                        break;
                    case 0x80E1:
                        this.OnRespGetDevInfo(listRecBuf);
                        break;
                    case 0x80E0:
                        this.OnRespSetDevInfo(listRecBuf);
                        break;
                    case 0x80E2:
                        this.OnRespFlushDf(listRecBuf);
                        break;
                    case 0x804A:
                        this.OnRespLight76(listRecBuf);
                        break;
                    case 0x80C7:
                        this.OnRespLight82(listRecBuf);
                        break;
                    case 0x80D9:
                        this.OnRespSendTempMap(listRecBuf);
                        break;
                    case 0x80DA:
                        this.OnRespGetTempMap(listRecBuf);
                        break;
                    case 0x80E4:
                        this.OnRespGetWholeMap(listRecBuf);
                        break;
                    case 0x80E5:
                        this.OnRespSetTftp(listRecBuf);
                        break;
                    case 0x80E6:
                        this.OnRespSetDBC(listRecBuf);
                        break;
                    case 0x80DC:
                        this.OnRespChlCtrl(listRecBuf);
                        break;
                    case 0x80F0:
                        this.OnRespSetStepGlobal(listRecBuf);
                        break;
                    case 0x80E7:
                        this.OnRespCailMsg(listRecBuf);
                        break;
                    case 0x8220:
                        this.OnRespCaliPlus(listRecBuf);
                        break;
                    case 0x80E9:
                        this.OnRespSendDBC(listRecBuf);
                        break;
                    case 0x80BC:
                        this.OnRespSetRtc(listRecBuf);
                        break;
                    case 0x80EA:
                        this.OnRespGetLastRecDfTime(listRecBuf);
                        break;
                    case 0x80EF:
                        this.OnRespSendOtherDevCtrl(listRecBuf);
                        break;
                    case 0x80EB:
                        this.OnRespStart83(listRecBuf);
                        break;
                    case 0x80EE:
                        this.OnRespHisContinue(listRecBuf);
                        break;
                    case 0x80C6:
                        this.OnRespSetRemark(listRecBuf);
                        break;
                    // These codes match a case that does nothing. Their packets are dropped by the
                    // trimming after the switch and never reach OnRespPlus.
                    case 0x7B:
                    case 0x7C:
                    case 0x7F:
                    case 0x80:
                    case 0x9C:
                    case 0x9D:
                    case 0x80BF:
                        break;
                    // Any code not listed above goes to OnRespPlus together with the code itself.
                    // That handler is then responsible for decoding the packet.
                    default:
                        OnRespPlus(sCmd, listRecBuf);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The log shows the code in hex, the exception text and the buffer as produced by
                // StrChg.BufToStr16, with 1024 passed as its second argument.
                LogErr(string.Format("解析回应包0x{0:x}异常:{1}, {2}", sCmd, ex.ToString(), StrChg.BufToStr16(listRecBuf, 1024)));
                // Clearing drops every buffered byte, including any further packets already
                // appended behind the one that failed.
                listRecBuf.Clear();
                // The failure counter is a field, so it persists across calls. In this code it is
                // reset only when it reaches the threshold below, not after a packet that parses
                // successfully.
                _errPacketCount += 1;

                // For example, the 100th failed response since the last reset logs the count,
                // resets the counter to 0 and disconnects. After that, another 100 failures are
                // needed before the next disconnect.
                if (_errPacketCount >= 100)
                {
                    LogErr(string.Format("本次联机解包失败次数{0},断开自动重连", _errPacketCount));
                    _errPacketCount = 0;
                    Disconnect();
                }

                ushort sClientLen = Packet.GetMsgLenFromData(listRecBuf);
                if (sClientLen <= listRecBuf.Count)
                {
                    listRecBuf.RemoveRange(0, sClientLen);
                }
                else
                {
                    listRecBuf.Clear();
                }

                // Returning here skips the normal trimming block below, because the buffer has
                // already been handled in this branch.
                return;
            }

            {
                // GetMsgLenFromData reads the packet length from the front of the buffer. If the
                // whole packet is present, exactly that many bytes are removed. For example, with
                // 30 bytes buffered and a length of 12, 18 bytes remain and the next packet starts
                // at offset 0. If the length is greater than the bytes held, the whole buffer is
                // discarded instead of being partly consumed.
                ushort sClientLen = Packet.GetMsgLenFromData(listRecBuf);
                if (sClientLen <= listRecBuf.Count)
                {
                    listRecBuf.RemoveRange(0, sClientLen);
                }
                else
                {
                    listRecBuf.Clear();
                }
            }
        }

        /// <summary>
        /// 发送心跳
        /// </summary>
        protected override void SendCmdHeartBeat()
        {
            // Heartbeats go out only after login. Before _isLogined is set, calling this sends
            // nothing.
            if (_isLogined)
            {
                //发送nbv/nwm新协议心跳
                if (SvrVersion >= Common.Version.ServerVersion.NX && AllowPlusHeartBeat)
                {
                    // A server at version NX or later, with AllowPlusHeartBeat set, gets the newer
                    // heartbeat. The return ensures that only one kind of heartbeat is sent per
                    // call.
                    SendCmdHeartBeatPlus();
                    return;
                }

                // Older servers, or a client with AllowPlusHeartBeat off, get the fixed-format
                // PacketHeartBeat.
                PacketHeartBeat cmd = new PacketHeartBeat();
                SendCmd(cmd);
            }
        }

        /// <summary>
        /// 收到心跳回应
        /// </summary>
        private void OnRespSendHeartBeat(List<byte> data)
        {
            // The heartbeat reply is only decoded to check it. A negative Decode result is logged,
            // and nothing from a successful reply is stored or forwarded.
            PacketHeartBeatResp resp = new PacketHeartBeatResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("心跳回应解包失败"));
                return;
            }
        }

        #region 清除选中设备

        /// <summary>
        /// 发送清除选中设备
        /// </summary>
        public void SendDelSelectDev()
        {
        }

        /// <summary>
        /// 发送清除选中设备
        /// </summary>
        private void DeleteSelectDev()
        {
            // Request code 0xD0 carries a ProtocDeleteSelectVirtualDevID message with count, type
            // and ID all set to zero. Its reply arrives under 0x80D0 and is handled by
            // OnRespDelSelectDev.
            PacketProto cmd = new PacketProto(0xD0, ProtocDeleteSelectVirtualDevID.DefaultInstance);
            // The message is edited through a builder taken from the default instance. The rebuilt
            // message must be assigned back to cmd.Proto before sending, or the zeroed fields
            // would not be carried.
            ProtocDeleteSelectVirtualDevID.Builder builder = ((ProtocDeleteSelectVirtualDevID)cmd.Proto).ToBuilder();
            builder.DevCount = 0;
            builder.DevType = 0;
            builder.DevID = 0;
            cmd.Proto = builder.Build();
            LogHit("清除选中设备");
            SendCmd(cmd);
        }

        /// <summary>
        /// 收到清除选中设备回应
        /// </summary>
        private void OnRespDelSelectDev(List<byte> data)
        {
            // The response is created without a body parser.
            // ProtocDeleteSelectVirtualDevIDResp.ParseFrom is attached to ParseProto before
            // Decode, so the subscription has to come first for the body to be parsed as that
            // type.
            PacketProtoResp resp = new PacketProtoResp(0, null);
            resp.ParseProto += ProtocDeleteSelectVirtualDevIDResp.ParseFrom;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("清除选中设备回应解包失败"));
                return;
            }

            // The result is only logged. No event is raised to the parent for this reply.
            LogDebug(string.Format("清除选中设备回应,result:{0}",resp.Result));
        }


        #endregion

        #region 选中设备
        /// <summary>
        /// 发送选择设备
        /// </summary>
        public void SendSelectDev(DevType.type devType, ushort sDevID)
        {
        }

        /// <summary>
        /// 发送选择设备
        /// </summary>
        private void SelectDev(DevType.type devType, ushort sDevID)
        {
            // When Allow256Zwj is set, the selection goes through SendSelectDevPlus and the older
            // packet below is not built.
            if (Allow256Zwj)
            {
                SendSelectDevPlus(devType, sDevID);
                return;
            }

            PacketSelectDevID cmd = new PacketSelectDevID();
            // DevID carries the full 16-bit ID, while DeviceID keeps only its low byte. For
            // example, ID 300 (0x12C) gives DeviceID 44 (0x2C).
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;
            cmd.DeviceID = (byte)sDevID;

            SendCmd(cmd);
        }

        /// <summary>
        /// 收到选择设备回应
        /// </summary>
        private void OnRespSelectDev(List<byte> data)
        {
            PacketSelectDevIDResp resp = new PacketSelectDevIDResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("选中设备回应解包失败"));
                return;
            }

            // The log uses the response's DeviceID field, which is the byte-sized ID, not the
            // 16-bit DevID.
            LogDebug(string.Format("选中设备{0}-{1}回应", (DevType.type)resp.DevType, resp.DeviceID));
        }

        /// <summary>
        /// 收到选择设备回应
        /// </summary>
        private void OnRespSelectVirDev(List<byte> data)
        {
            // The virtual-device selection reply is decoded and logged. Nothing from it is
            // forwarded.
            PacketSelectVirDevIDResp resp = new PacketSelectVirDevIDResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("选中虚拟设备回应解包失败"));
                return;
            }

            LogDebug(string.Format("选中虚拟设备"));
        }
        #endregion

        #region 磁盘告警
        /// <summary>
        /// 收到磁盘告警
        /// </summary>
        private void OnDiskAlarm(List<byte> data)
        {
            // The disk alarm is dispatched like a response, but it is handled without looking up
            // any stored command.
            PacketDiskAlarm resp = new PacketDiskAlarm();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("磁盘告警解包失败"));
                return;
            }

            LogHit(string.Format("磁盘空间不足，当前空闲磁盘大小{0}M，告警磁盘大小:{1}M",resp.CurrSpace,resp.AlarmSpace));
            // Null is passed as the command because no stored request is matched. AlarmSpace and
            // CurrSpace go out as the two numeric event arguments, in that order.
            SendMsgToParent(null, resp, NetEvent.type.DiskAlarm, resp.AlarmSpace, resp.CurrSpace, null, null, null);
        }
        #endregion

        #region 获取映射视图
        /// <summary>
        /// 获取全部通道
        /// </summary>
        public void SendGetChlView(DevType.type devType, ushort sDevID, object objParent)
        {
            // Devices for which DevType.IsPlus returns true get no channel-view request from this
            // method; it returns without storing anything.
            if (DevType.IsPlus(devType))
            {
                return;
            }

            // The command keeps objParent, and it is stored with SaveCmd instead of being sent
            // directly. When the reply arrives, OnRespGetChlView uses that Parent to choose
            // between handing the view back to the caller and refreshing the device's tool status.
            CmdGetChlView cmd = new CmdGetChlView(this, objParent);
            cmd.Cmd.DevType = (byte)devType;
            cmd.Cmd.DevID = sDevID;

            SaveCmd(devType, sDevID, cmd);
        }

        /// <summary>
        /// 收到获取视图
        /// </summary>
        private void OnRespGetChlView(List<byte> data)
        {
            PacketGetChlViewResp resp = new PacketGetChlViewResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取通道视图回应解包失败"));
                return;
            }

            LogDebug(string.Format("设备{0}-{1}获取通道视图回应:{2}", (DevType.type)resp.DevType, resp.DevID, resp.Result));

            // SendNextCmd is given the device key, the typeGetChlView type and the result, and it
            // returns a command object. Only a CmdGetChlView is acted on below.
            CmdToSvr cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.typeGetChlView, resp.Result);

            if ((cmd is CmdGetChlView))
            {
                CmdGetChlView cmdgetchlview = cmd as CmdGetChlView;

                // On a failed result, the failure event is raised only when a parent was supplied.
                // Without a parent, the failure ends here with no event.
                if (!ResultSuccess(resp.Result))
                {
                    if (cmdgetchlview.Parent != null)
                    {
                        SendMsgToParent(cmd, resp, NetEvent.type.GetChlViewFailed, resp.Result, 0, 0, null, null);
                    }

                    return;
                }
                else
                {
                    // With a parent, the view is handed back to the caller and the online-status
                    // and tool refresh below is skipped.
                    if (cmdgetchlview.Parent != null)
                    {
                        SendMsgToParent(cmd, resp, NetEvent.type.GetChlView, cmdgetchlview.Parent, resp.ChlView, 0, null, null);
                        return;
                    }

                    //查看是否有检具，并更新在线状态
                    #region 查看是否有检具，并更新在线状态
                    uint uiDevUid = ValueValidate.MakeDevUid(resp.DevType, resp.DevID);
                    // bCailOn becomes true if any view entry is CoulometricModule. It stays false
                    // when the device has no entry in _dicChlReal, because the scan is then
                    // skipped.
                    bool bCailOn = false;
                    // Only devices that are already keyed in _dicChlReal under MakeDevUid(type,
                    // ID) are scanned.
                    if (_dicChlReal.ContainsKey(uiDevUid))
                    {
                        // The index i is used as the real channel ID for LookForChlByRealChlID.
                        // Entry i of ChlView therefore describes real channel i.
                        for (int i = 0; i < resp.ChlView.Count(); i++)
                        {
                            // Each view entry is cast directly to ChlType.type.
                            ChlType.type chlType = (ChlType.type)resp.ChlView[i];
                            if (chlType == ChlType.type.CoulometricModule)
                            {
                                bCailOn = true;
                            }
                            
                            //ZWJ或ACIRCON检具
                            if (chlType == ChlType.type.LRUModule)
                            {
                                //查找设备上zwj的通道,把在线状态修改为true
                                ChlBase ch = LookForChlByRealChlID(resp.DevType, resp.DevID, i);
                                // An LRUModule entry marks the channel online only if the channel
                                // found is itself LRUModule. This code only ever sets IsXwjOnline
                                // to true; it never clears it.
                                if ((ch != null) && (ch.ChlType == ChlType.type.LRUModule))
                                {
                                    ch.IsXwjOnline = true;
                                }
                            }
                            //FengB检具
                            else if (chlType != ChlType.type.NonFengB)
                            {
                                //查找设备上联合板的通道,有一个fengb就把在线状态修改为true
                                ChlBase ch = LookForChlByRealChlID(resp.DevType, resp.DevID, i);
                                // Any entry other than LRUModule and NonFengB marks a found
                                // channel online, provided that channel is not LRUModule.
                                if ((ch != null)  &&  (ch.ChlType != ChlType.type.LRUModule))
                                {
                                    ch.IsXwjOnline = true;
                                }
                            }
                        }
                    }
                    
                    // The indexer adds or overwrites the value, so every successful parent-less
                    // reply records a value, false included, for this device.
                    _dicCailTool[uiDevUid] = bCailOn;
                    // The status event carries no numeric data; only the command and response
                    // objects are passed.
                    SendMsgToParent(cmd, resp, NetEvent.type.UpdateDevCailToolStatus, 0, 0, 0, null, null);
                    #endregion

                    //连续获取从片的版本信息
                    //用于laser tester分柜检具，等待32个子机上线
                    if ((Version == Common.Version.ClientVersion._ChangJia2) 
                         || (Version == Common.Version.ClientVersion._MULAN) 
                         || (Version == Common.Version.ClientVersion._DT) )
                    {
                        // For three specific client versions, up to 32 sub slots are checked, one
                        // every 8 view entries. Slot i is read at index i*8 and requested with sub
                        // ID i+1. For example, slot 3 reads index 24 and asks for sub 4. The Count
                        // guard stops short views from being indexed: a 100-entry view checks
                        // slots 0 to 12, since index 96 is in range and index 104 is not.
                        for (int i = 0; i < 32; i++)
                        {
                            //有从片
                            if ((resp.ChlView.Count() > i * 8) && (resp.ChlView[i * 8] != 0))
                            {
                                // The version request is made with a 1-based sub ID and a null
                                // parent, and only for slots whose entry is nonzero.
                                SendGetXwjVer((DevType.type)resp.DevType, resp.DevID, (byte)(i + 1), null);
                            }
                        }
                    }
                }
            }
            else
            {
                // If the returned command is not a CmdGetChlView, the reply is logged as a queue
                // error and nothing else is done.
                LogErr("消息队列异常");
                return;
            }
        }
        #endregion

        #region 保存映射
        /// <summary>
        ///  批量设置设备映射
        /// </summary>
        public void SendSetChlMapDb(DevType.type devType, ushort sDevID, List<PacketDelChlMap.ChlMap> listMapOld, List<PacketSetChlMapDb.ChlMap> listMapNew)
        {
            // One stored CmdSetMapToDb holds both the delete of listMapOld and the set of
            // listMapNew for the same device. Their replies are handled by OnRespDelMapDb and
            // OnRespSetMapDb.
            CmdSetMapToDb cmd = new CmdSetMapToDb(this);
            cmd.CmdDelMap.DevType = (byte)devType;
            cmd.CmdDelMap.DevID = sDevID;
            cmd.CmdDelMap.ListChlMap = listMapOld;
            cmd.CmdSetMap.DevType = (byte)devType;
            cmd.CmdSetMap.DevID = sDevID;
            cmd.CmdSetMap.ListChlMap = listMapNew;

            SaveCmd(devType, sDevID, cmd);
        }

        /// <summary>
        /// 收到删除原有映射回应
        /// </summary>
        private void OnRespDelMapDb(List<byte> data)
        {
            PacketDelChlMapResp resp = new PacketDelChlMapResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("删除原有映射回应解包失败"));
                return;
            }

            LogDebug(string.Format("设备{0}-{1}删除原有映射回应回应:{2}", (DevType.type)resp.DevType, resp.DevID, resp.Result));

            // The delete reply advances the stored command with type typeSet and result 0,
            // whatever resp.Result is. A failed delete is therefore only logged here and raises no
            // event.
            SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.typeSet, 0);
        }

        /// <summary>
        /// 收到生成映射表回应
        /// </summary>
        private void OnRespSetMapDb(List<byte> data)
        {
            PacketSetChlMapDbResp resp = new PacketSetChlMapDbResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("重置映射回应解包失败"));
                return;
            }

            LogDebug(string.Format("设备{0}-{1}重置映射回应回应:{2}", (DevType.type)resp.DevType, resp.DevID, resp.Result));
            // Unlike the delete reply, the set reply passes its real result to SendNextCmd. It
            // also raises either a success event or a failure event.
            CmdToSvr cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.typeSet, resp.Result);
            if (!ResultSuccess(resp.Result))
            {
                SendMsgToParent(cmd, resp, NetEvent.type.SetMapDb_Failed, resp.Result, 0, 0, null, null);
            }
            else
            {
                SendMsgToParent(cmd, resp, NetEvent.type.SetMapDb_Success, resp.Result, 0, 0, null, null);
            }

            // The device is refreshed after both success and failure.
            UpdateDevice(resp.DevType, resp.DevID);
        }
        #endregion

        #region 新协议
        /// <summary>
        /// 发送设备通道映射
        /// </summary>
        public void SendSetMapDbEx(DevType.type devType, ushort sDevID,List<ProtocSetMapToDBEx.Types.ChlMap> listChlMap)
        {
            // Request code 0xDD is sent directly with SendCmd and is not stored. Its reply arrives
            // under 0x80DD.
            PacketProto cmd = new PacketProto(0xDD, ProtocSetMapToDBEx.DefaultInstance);
            ProtocSetMapToDBEx.Builder builder = ((ProtocSetMapToDBEx)cmd.Proto).ToBuilder();

            builder.DevType = (int)devType;
            builder.DevID = sDevID;
            // All mappings go in one message. An empty list sends a message with no mapping
            // entries.
            builder.AddRangeChlMapInfo(listChlMap);

            cmd.Proto = builder.Build();

            LogHit("发送映射信息到数据库");
            SendCmd(cmd);
        }

        /// <summary>
        /// 收到生成映射表回应
        /// </summary>
        private void OnRespSetMapDbEx(List<byte> data)
        {
            PacketProtoResp resp = new PacketProtoResp(0, null);
            // The parser must be attached before Decode so that the reply body is read as
            // ProtocSetMapToDBExResp.
            resp.ParseProto += ProtocSetMapToDBExResp.ParseFrom;
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("重置映射回应解包失败"));
                return;
            }

            LogDebug(string.Format("设备{0}-{1}重置映射回应回应:{2}", (DevType.type)resp.DevType, resp.DevID, resp.Result));
            // Only failure raises an event, with a null command because nothing was stored for
            // this request. Success is logged, and the device is refreshed below.
            if (!ResultSuccess(resp.Result))
            {
                SendMsgToParent(null, resp, NetEvent.type.SetMapDb_Failed, resp.Result, 0, 0, null, null);
            }

            UpdateDevice(resp.DevType, resp.DevID);
        }
        #endregion

        #region 停止
        /// <summary>
        /// 发送停止
        /// </summary>
        public override void SendStop(List<Channel> listChl,bool bAllowStopWhenPause)
        {
            // Channels are grouped per device. The first channel in each group decides whether
            // that whole group uses the newer protocol.
            List<List<Channel>> listListChl = SplitByDev(listChl);

            foreach (List<Channel> listChlInDev in listListChl)
            {
                //新协议
                if (DevType.IsPlus(listChlInDev[0].DevType))
                {
                    // Newer-protocol devices are stopped by SendPlusStop, and continue skips the
                    // per-unit packets.
                    SendPlusStop(listChlInDev, bAllowStopWhenPause);
                    continue;
                }

                //分单元
                List<List<Channel>> listListChlInUnit = SplitByUnit(listChlInDev);
                // The older protocol sends one stop packet per unit, each built from that unit's
                // first channel.
                foreach (List<Channel> listChlInUnit in listListChlInUnit)
                {
                    // GetStopChl turns the unit's channels into a 64-bit channel value, which is
                    // logged in hex. A result of 0 sends nothing for that unit.
                    ulong ushStopID = GetStopChl(listChlInUnit, bAllowStopWhenPause);
                    if (ushStopID != 0)
                    {
                        PacketStop cmd = new PacketStop();
                        cmd.DevType = (byte)listChlInUnit[0].DevType;
                        cmd.DevID = listChlInUnit[0].DevID;
                        cmd.UnitID = listChlInUnit[0].UnitID;
                        cmd.ChannelID = ushStopID;

                        // The stop packet is sent at once and is not stored. OnRespStop therefore
                        // acts on the reply only when the device's last stored command is a
                        // CmdMove.
                        SendCmd(cmd);
                        LogHit(string.Format("发送停止命令，{0}-{1}-{2}-0x{3:X}", listChlInUnit[0].DevType, listChlInUnit[0].DevID, listChlInUnit[0].UnitID, ushStopID));
                    }
                }
            }
        }

        /// <summary>
        /// 发送整柜停止
        /// </summary>
        public void SendStopAll(DevType.type devType, ushort sDevID,bool bAllowStopWhenPause)
        {
            //新协议
            if (DevType.IsPlus(devType))
            {
                // For newer-protocol devices, the whole-device stop is rebuilt as a channel list.
                // It keeps only the channels that WorkType.AllowStop permits under the pause flag.
                List<Channel> listChl = LookForChls(devType, sDevID);
                List<Channel> listChlStop = new List<Channel>();
                foreach (Channel ch in listChl)
                {
                    if (WorkType.AllowStop(ch.WorkTypee,ch.DevType,bAllowStopWhenPause))
                    {
                        listChlStop.Add(ch);
                    }
                }

                // If no channel qualifies, nothing is sent; the method only logs and returns.
                if (listChlStop.Count <= 0)
                {
                    LogHit(string.Format("设备{0}-{1}无可停止的通道",devType, sDevID));
                    return;
                }

                SendPlusStop(listChlStop, bAllowStopWhenPause);
                return;
            }

            PacketStop cmd = new PacketStop();
            cmd.DevType = (byte)devType;
            cmd.DevID = sDevID;

            // In the older protocol, the unit field carries the choice: 253 when stopping paused
            // channels is not allowed, and 0 when it is. ChannelID stays 0 in both cases.
            if (!bAllowStopWhenPause)
            {
                cmd.UnitID = 253; //整柜
            }
            else
            {
                cmd.UnitID = 0;
            }
            cmd.ChannelID = 0;

            // The whole-device stop is sent directly and is not stored.
            SendCmd(cmd);
            LogHit(string.Format("发送整柜停止命令，{0}-{1}-{2}", devType, sDevID, cmd.UnitID));
        }

        /// <summary>
        /// 收到停止回应
        /// </summary>
        private void OnRespStop(List<byte> data)
        {
            PacketStopResp resp = new PacketStopResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("停止测试回应解包失败"));
                return;
            }

            LogDebug(string.Format("停止测试回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Result));
            // GetLastCmd looks up the device's last stored command. A stop reply changes the
            // stored commands only when that command is a CmdMove; otherwise the reply is only
            // logged.
            CmdToSvr cmd = GetLastCmd((DevType.type)resp.DevType, resp.DevID);

            //接续转换步
            if (cmd is CmdMove)
            {
                // The move advances with result 0, but a failed stop result is still reported as
                // Move_Failed, using the command that SendNextCmd returns.
                cmd = SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.typeMove, 0);
                if (!ResultSuccess(resp.Result))
                {
                    SendMsgToParent(cmd, resp, NetEvent.type.Move_Failed, resp.Result, 0, 0, null, null);
                }
            }
        }
        #endregion

        #region 接续
        /// <summary>
        /// 发送继续
        /// </summary>
        public void SendContinue(List<Channel> listChl)
        {
            // The grouping and protocol choice follow the same pattern as SendStop.
            List<List<Channel>> listListChl = SplitByDev(listChl);

            foreach (List<Channel> listChlInDev in listListChl)
            {
                //新协议
                if (DevType.IsPlus(listChlInDev[0].DevType))
                {
                    // Newer-protocol devices continue through SendPlusContinue. They still go
                    // through the guid update below.
                    SendPlusContinue(listChlInDev);
                }
                else
                {
                    //分单元
                    List<List<Channel>> listListChlInUnit = SplitByUnit(listChlInDev);
                    foreach (List<Channel> listChlInUnit in listListChlInUnit)
                    {
                        // GetContinueChl builds the unit's channel value. A result of 0 means
                        // nothing is stored or announced for that unit.
                        ulong ushContinueID = GetContinueChl(listChlInUnit);
                        if (ushContinueID != 0)
                        {
                            // Unlike stop, continue is stored with SaveCmd as a CmdContinue. Its
                            // reply is then used to advance the stored commands.
                            CmdContinue cmd = new CmdContinue(this);
                            cmd.Cmd.DevType = (byte)listChlInUnit[0].DevType;
                            cmd.Cmd.DevID = listChlInUnit[0].DevID;
                            cmd.Cmd.UnitID = listChlInUnit[0].UnitID;
                            cmd.Cmd.ChannelID = ushContinueID;
                            SaveCmd(listChlInUnit[0].DevType, listChlInUnit[0].DevID, cmd);
                            LogHit(string.Format("发送接续命令，{0}-{1}-{2}-0x{3:X}"
                                , listChlInUnit[0].DevType, listChlInUnit[0].DevID, listChlInUnit[0].UnitID, ushContinueID));

                            // The parent hears about the continue as soon as it is stored, before
                            // the server has replied, and receives the unit's channel list.
                            SendMsgToParent(NetEvent.type.Continue, cmd.Cmd.DevType, cmd.Cmd.DevID, 0, listChlInUnit, null, null, null, null);
                        }
                    }
                }

                //设置数据库里面的xwj_guid
                //1.设备信息先更新
                string strGuid = string.Empty;
                // The guid update runs for every device group, for both protocols, even when no
                // unit produced a continue value. A device that LookForDev cannot find is skipped.
                Device dev = LookForDev(listChlInDev[0].DevType, listChlInDev[0].DevID);
                if (dev != null)
                {
                    foreach (Channel ch in listChlInDev)
                    {
                        // Null entries in the group are skipped; the remaining channels are still
                        // updated.
                        if (ch == null)
                        {
                            continue;
                        }

                        // The guid is reset for each channel, so a channel without a matching
                        // entry does not inherit the previous channel's guid.
                        strGuid = string.Empty;
                        // DicXwjInfo is keyed by XwjID + 1. For example, a channel with XwjID 0
                        // reads key 1.
                        if (dev.DicXwjInfo.ContainsKey(ch.XwjID + 1))
                        {
                            strGuid = dev.DicXwjInfo[ch.XwjID + 1].Guid;
                        }

                        //然后设置到数据库
                        MySql.UpdateXwjGuidInfo(ch.SvrIP, (byte)ch.DevType, ch.DevID, ch.UnitID, ch.ChlID, ch.TestID, strGuid);
                    }
                }
            }
        }

        /// <summary>
        /// 收到继续回应
        /// </summary>
        private void OnRespContinue(List<byte> data)
        {
            PacketContinueResp resp = new PacketContinueResp();
            if (resp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("接续测试回应解包失败"));
                return;
            }

            // After logging, the reply advances the stored commands with type typeStart and result
            // 0, whatever resp.Result is. A failed continue is therefore only visible in this log.
            LogDebug(string.Format("接续测试回应，{0}-{1}-{2}-0x{3:X}，result:{4}", (DevType.type)resp.DevType, resp.DevID, resp.UnitID, resp.ChannelID, resp.Result));

            //暂停 变为 接续测试 后，再开始接续测试
            SendNextCmd((DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.typeStart, 0);
        }

        #endregion
    }
}
