/*
 * Sends device commands and handles their replies for one part of the client: parallel setting,
 * firmware upgrade packets for two device levels, upgrade progress, reserve pause, device remark
 * info, DF flush, channel lighting and temperature-box or external-device mapping. Each Send
 * method builds a packet and either sends it at once with SendCmd or hands a command object to
 * SaveCmd keyed by device type and ID. Each OnResp handler decodes the reply and logs it; if
 * decoding fails it logs an error and returns before doing anything else. Handlers for saved
 * commands call SendNextCmd with the result and get back a CmdToSvr, which they check by type
 * before passing data to SendMsgToParent. Plus-type devices are routed to separate *Plus methods
 * by the public senders.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// 回应并联指令回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendParal(List<byte> data)
        {
            // A decode failure returns here, so SendNextCmd is not called and the parent hears
            // nothing for this reply.
            BTSCS.PacketSetParalResp pkt = new BTSCS.PacketSetParalResp();
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送并联指令回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送并联指令回应，{0}-{1}，result:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result));
            // The reply may match either a start-channel or a query-channel-status command; both
            // types go to SendNextCmd. The result is cast through CanParallel.Result before being
            // widened to uint.
            List<CmdToSvr.CmdType> listCmd = new List<CmdToSvr.CmdType> { CmdToSvr.CmdType.启动通道, CmdToSvr.CmdType.查询通道状态 };
            CmdToSvr sendCmd = SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, listCmd, (uint)(CanParallel.Result)pkt.Result);
            // Only failures raise an event here; a successful parallel reply just advances the
            // command handling through SendNextCmd above.
            if (!ResultSuccess((int)pkt.Result))
            {
                //发送启动停止通道失败
                SendMsgToParent(null, pkt, NetEvent.type.SetParal_Failed, pkt.Result, GetStartChl(sendCmd), 0);
            }
        }

        #region SendUpdateZwj-发送中位机数据包

        /// <summary>
        /// 发送中位机数据包-发开始命令
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="zwjBuf"></param>
        public void SendUpdateZwj(byte devType, ushort sDevID, byte[] zwjBuf)
        {
            // The command is not sent directly; it is stored with SaveCmd, and OnRespSendUpdateZwj
            // reports on it when replies arrive.
            CmdUpdateZwj cmd = new CmdUpdateZwj(this);
            cmd.DevType = devType;
            // The cast keeps only the low 8 bits of the ID in an unchecked context, e.g. sDevID
            // 300 (0x12C) gives DevID 44 (0x2C), while SaveCmd below still gets the full 300.
            cmd.DevID = (byte)sDevID;
            // The whole firmware buffer goes into the command. The PacketIndex and PacketCount
            // values read in the reply handler come from this command object.
            cmd.ListData.AddRange(zwjBuf);
            SaveCmd((DevType.type)devType, sDevID, cmd);
        }

        /// <summary>
        /// 回应发送中位机数据包命令
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendUpdateZwj(List<byte> data)
        {
            BTSCS.PacketUpdateZwjResp pkt = new BTSCS.PacketUpdateZwjResp();
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送升级中位机指令回应解包失败"));
                return;
            }
            // Only the start and end sub-commands get a hit-level log line; replies of any other
            // sub-command type are not logged here.
            if (pkt.UpdateCmdType == BTSCS.PacketUpdateZwj.type.开始 || pkt.UpdateCmdType == BTSCS.PacketUpdateZwj.type.结束)
            {
                LogHit(string.Format("发送升级中位机指令回应，{0}-{1}，result:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result));
            }
            // SendNextCmd is given the reply's device and the single upgrade type, and returns the
            // command that the reply belongs to.
            CmdToSvr sendCmd = SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, CmdToSvr.CmdType.升级中位机, (uint)pkt.Result);
            // Progress is forwarded only when the returned command is a CmdUpdateZwj; its packet
            // index and packet count become the two numeric arguments of the SendUpdateZwj event.
            if (sendCmd != null && sendCmd is CmdUpdateZwj)
            {
                CmdUpdateZwj cmdUpdateZwj = (CmdUpdateZwj)sendCmd;
                SendMsgToParent(sendCmd, pkt, NetEvent.type.SendUpdateZwj, pkt.Result, cmdUpdateZwj.PacketIndex, cmdUpdateZwj.PacketCount);
            }
        }
        #endregion

        #region SendUpdateXwj-发送下位机
        #region 发低版本下位机升级标准操作
        /// <summary>
        /// 发送下位机数据包
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="devID"></param>
        /// <param name="listXwjID"></param>
        /// <param name="zwjBuf"></param>
        public void SendUpdateXwj(byte devType, ushort devID, List<byte> listXwjID, byte[] zwjBuf, ChlType.type chlType)
        {
            // Plus devices take the newer upgrade path and return here, so the CmdUpdateXwj below
            // is built only for other device types.
            if (DevType.IsPlus(devType))
            {
                SendUpdateXwjPlus(devType, devID, listXwjID, zwjBuf, chlType);//调用发送新版本下位机升级程序函数
                return;
            }
            CmdUpdateXwj cmd = new CmdUpdateXwj(this);
            cmd.DevType = devType;
            // Same byte narrowing as in SendUpdateZwj: only the low 8 bits of devID are stored,
            // while SaveCmd receives the full value.
            cmd.DevID = (byte)devID;
            // The caller's list is assigned by reference, so later changes to listXwjID by the
            // caller show through cmd.XwjID.
            cmd.XwjID = listXwjID;
            cmd.ListData.AddRange(zwjBuf);
            SaveCmd((DevType.type)devType, devID, cmd);
        }

        /// <summary>
        /// 回应发送下位机指令
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendUpdateXwj(List<byte> data)//接收到数据进行解包动作
        {
            BTSCS.PacketUpdateXwjResp pkt = new BTSCS.PacketUpdateXwjResp();
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送升级下位机指令回应解包失败"));
                return;
            }
            // As with the mid-level upgrade, only start and end replies are logged at hit level.
            if (pkt.UpdateCmdType == BTSCS.PacketUpdateXwj.type.开始 || pkt.UpdateCmdType == BTSCS.PacketUpdateXwj.type.结束)
            {
                LogHit(string.Format("发送升级下位机指令回应，{0}-{1}，result:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result));
            }
            CmdToSvr sendCmd = SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, CmdToSvr.CmdType.升级下位机, (uint)pkt.Result);
            if (sendCmd != null && sendCmd is CmdUpdateXwj)
            {
                CmdUpdateXwj cmdUpdateXwj = (CmdUpdateXwj)sendCmd;
                // Unlike the mid-level handler, the result is cast to uint explicitly before being
                // passed on with the packet index and count.
                SendMsgToParent(sendCmd, pkt, NetEvent.type.SendUpdateXwj, (uint)pkt.Result, cmdUpdateXwj.PacketIndex, cmdUpdateXwj.PacketCount);
            }
        }
        #endregion
        #endregion 


        /// <summary>
        /// 回应下位机进度
        /// </summary>
        /// <param name="data"></param>
        private void OnRespUpdateXwjProgress(List<byte> data)
        {
            BTSCS.PacketUpdateXwjProgressResp pkt = new BTSCS.PacketUpdateXwjProgressResp();
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("升级下位机进度回应解包失败"));
                return;
            }
            // Progress replies do not touch the saved commands; the three numbers go straight to
            // the parent in the order count of units, current unit index, progress.
            SendMsgToParent(null, pkt, NetEvent.type.UpdateXwjProgress, (uint)pkt.XwjCount, (uint)pkt.CurrXwjIndex, (uint)pkt.Progress);
        }

        #region SendReservePause-预约暂停
        /// <summary>
        /// 发送预约暂停
        /// </summary>
        /// <param name="listChl"></param>
        /// <param name="reservePause"></param>
        /// <param name="action"></param>
        public void SendReservePause(List<Channel> listChl, ReservePause reservePause, ReservePause.Action action)
        {
            // An empty list is logged and nothing is sent.
            if (listChl.Count <= 0)
            {
                LogErr("预约暂停通道个数为0");
                return;
            }
            // SplitByDev yields one channel list per device; the code takes device type and ID
            // from the first channel of each group.
            foreach (List<Channel> listChlOneDev in SplitByDev(listChl))
            {
                //对plus设备处理
                if (DevType.IsPlus(listChlOneDev[0].DevType))
                {
                    SendReservePausePlus(listChlOneDev, reservePause, action);
                    continue;
                }
                // SplitByUnit groups this device's channels by unit. An empty result returns from
                // the whole method, not just this iteration, so any later device groups are not
                // sent.
                List<List<Channel>> listChlOneUnit = SplitByUnit(listChlOneDev);
                if (listChlOneUnit.Count <= 0)
                {
                    LogErr("预约暂停通道个数为0");
                    return;
                }
                // Protobuf command 210; the builder starts from the default instance and the built
                // message replaces packet.Proto before sending.
                BTSCS.PacketProto packet = new BTSCS.PacketProto(210, BTSCS.ProtocReserveStop82.DefaultInstance);
                BTSCS.ProtocReserveStop82.Builder builder = (packet.Proto as BTSCS.ProtocReserveStop82).ToBuilder() as BTSCS.ProtocReserveStop82.Builder;
                builder.DevType = (int)listChlOneDev[0].DevType;
                builder.DevID = (int)listChlOneDev[0].DevID;
                // Each device packet gets its own new GUID.
                builder.Guid = Google.ProtocolBuffers.ByteString.CopyFrom(Guid.NewGuid().ToByteArray());
                foreach (List<Channel> unitChl in listChlOneUnit)
                {
                    BTSCS.UnitChl64Info.Builder builderUnitChl = new BTSCS.UnitChl64Info.Builder();
                    builderUnitChl.UnitID = (int)unitChl[0].UnitID;
                    // GetStartChl with false produces the channel value for one unit; one
                    // UnitChl64Info entry is added per unit.
                    builderUnitChl.ChlID = GetStartChl(unitChl, false);
                    builder.AddUnitChl(builderUnitChl.Build());
                }
                // UnitCount mirrors the number of unit entries just added, e.g. channels in units
                // 1 and 3 give two entries and UnitCount 2.
                builder.UnitCount = builder.UnitChlCount;
                builder.ReserveStopOpType = (int)action;
                List<byte> listData = new List<byte>();
                // The pause settings are encoded into a byte list; its length and its bytes go
                // into two fields, so ReserveStopBufLen always equals the buffer's byte count.
                reservePause.Encode(listData);
                builder.ReserveStopBufLen = listData.Count;
                builder.ReserveStopBuf = Google.ProtocolBuffers.ByteString.CopyFrom(listData.ToArray());
                packet.Proto = builder.Build();
                // One log line is written per cycle-or-step entry; with no entries nothing is
                // logged, but the packet is still sent.
                foreach (ReservePause.ReservePauseStepOrCycle cycleOrStep in reservePause.ListReserveStepOrCycle)
                {
                    LogHit(string.Format("设备{0}-{1}发送预约暂停:{2}，暂停循环号:{3},暂停工步号:{4},超时时间:{5}",
                    listChlOneDev[0].DevType, listChlOneDev[0].DevID, action, cycleOrStep.CycleIDStr, cycleOrStep.StepIDStr, reservePause.TimeOut));
                }

                // Sent directly rather than through SaveCmd, which is why OnRespReservePause never
                // calls SendNextCmd.
                SendCmd(packet);
            }
        }
        /// <summary>
        /// 回应预约暂停
        /// </summary>
        /// <param name="data"></param>
        private void OnRespReservePause(List<byte> data)
        {
            // The response is created empty and the matching body parser is attached before Decode
            // is called; every protobuf reply handler in this file follows this order.
            BTSCS.PacketProtoResp pkt = new BTSCS.PacketProtoResp(0, null);
            pkt.ParseProto += BTSCS.ProtocReserveStop82Resp.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("预约暂停指令回应解包失败"));
                return;
            }
            LogDebug(string.Format("预约暂停指令回应，{0}-{1}，result:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result));
            // Only a failed result is reported; success is just logged.
            if (!ResultSuccess((int)pkt.Result))
            {
                //预约暂停失败
                SendMsgToParent(null, pkt, NetEvent.type.SendReservePause_Failed, pkt.Result, 0, 0);
            }
        }
        #endregion
        #region SendGetReservePause-获取预约暂停
        /// <summary>
        /// 发送获取预约暂停信息
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="parent"></param>
        public void SendGetReservePause(Channel chl, object parent = null)
        {
            // Plus channels use their own request; parent comes back with its answer.
            if (DevType.IsPlus(chl.DevType))
            {
                // The parent object is passed on to the Plus version as well, so both paths can
                // return it with the answer.
                SendGetReservePausePlus(chl, parent);
                return;
            }
            // This request is stored with SaveCmd, and Parent is kept on the command so
            // OnRespGetReservePause can hand it back with the reply.
            CmdGetReservePause cmd = new CmdGetReservePause(this);
            cmd.Parent = parent;
            // The builder is taken from the command's own proto template; the built message is
            // written back into cmd.Cmd.Proto before saving.
            BTSCS.ProtocGetReserveStop82.Builder builder = (cmd.Cmd.Proto as BTSCS.ProtocGetReserveStop82).ToBuilder() as BTSCS.ProtocGetReserveStop82.Builder;
            builder.DevType = (int)chl.DevType;
            builder.DevID = (int)chl.DevID;
            builder.UnitID = chl.UnitID;
            builder.ChannelID = chl.ChlID;
            // A fresh GUID is set for every request.
            builder.Guid = Google.ProtocolBuffers.ByteString.CopyFrom(Guid.NewGuid().ToByteArray());
            cmd.Cmd.Proto = builder.Build();
            SaveCmd(chl.DevType, chl.DevID, cmd);
        }
        /// <summary>
        /// 回应获取预约暂停返回
        /// </summary>
        /// <param name="data"></param>
        private void OnRespGetReservePause(List<byte> data)
        {
            BTSCS.PacketProtoResp pkt = new BTSCS.PacketProtoResp(0, null);
            pkt.ParseProto += BTSCS.ProtocGetReserveStop82Resp.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取预约暂停指令回应解包失败"));
                return;
            }
            LogDebug(string.Format("获取预约暂停指令回应，{0}-{1}，result:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result));
            // SendNextCmd matches the reply to the saved get-reserve-pause command and returns it.
            CmdToSvr sendCmd = SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, CmdToSvr.CmdType.获取预约暂停, (uint)pkt.Result);
            // The is check is false for null, so no event is raised when no matching
            // CmdGetReservePause comes back. On a match the stored Parent and the parsed reply
            // body are passed on, whatever the result.
            if (sendCmd is CmdGetReservePause)
            {
                SendMsgToParent(sendCmd, pkt, NetEvent.type.GetReservePause, pkt.Result, ((CmdGetReservePause)sendCmd).Parent, pkt.Proto);
            }
        }
        #endregion
        #region SendGetDevInfo-获取设备Device信息
        /// <summary>
        /// 发送获取设备device信息
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        private void SendGetDevInfo(DevType.type devType, ushort sDevID)
        {
            // All three device-info and flush senders return silently when AllowFlushDf is false;
            // nothing is logged or sent.
            if (!AllowFlushDf)
            {
                return;
            }
            // Protobuf command 225, sent directly, so its reply is handled without SendNextCmd.
            BTSCS.PacketProto packet = new BTSCS.PacketProto(225, BTSCS.ProtocGetDevInfo.DefaultInstance);
            BTSCS.ProtocGetDevInfo.Builder builder = (packet.Proto as BTSCS.ProtocGetDevInfo).ToBuilder() as BTSCS.ProtocGetDevInfo.Builder;
            builder.DevType = (int)devType;
            builder.DevID = (int)sDevID;
            packet.Proto = builder.Build();
            LogDebug(string.Format("设备{0}-{1}发送获取设备信息", devType, sDevID));
            SendCmd(packet);
        }
        /// <summary>
        /// 回应获取设备device信息
        /// </summary>
        /// <param name="data"></param>
        private void OnRespGetDevInfo(List<byte> data)
        {
            BTSCS.PacketProtoResp pkt = new BTSCS.PacketProtoResp(0, null);
            pkt.ParseProto += BTSCS.ProtocGetDevInfoResp.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取设备信息回应解包失败"));
                return;
            }
            BTSCS.ProtocGetDevInfoResp protocInfo = pkt.Proto as BTSCS.ProtocGetDevInfoResp;
            // The remark arrives as UTF-8 and is converted once here; the converted text is used
            // for both the log and the event.
            string strRemarkUnicode = StrChg.Utf8ToUnicode(protocInfo.Remark);
            LogDebug(string.Format("获取设备信息回应，{0}-{1}，result:{2}, remark:{3}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result, strRemarkUnicode));
            // The device's collection lists are replaced only when the device is found and is 4S
            // Normal. This happens before the result check, so it runs even when the result is not
            // a success.
            Device dev = LookForDev((DevType.type)pkt.DevType, pkt.DevID);
            if (dev != null && DevType.Is4SNormal(dev.DevType))//4S有常规收集设备
            {
                dev.ListWater = protocInfo.WaterDevIDList.ToList();
                dev.ListPressure = protocInfo.PressureDevIDList.ToList();
                dev.ListHeightGuage = protocInfo.HeightGuageDevIDList.ToList();
                dev.ListTempMode = protocInfo.TempDevIDList.ToList();
            }
            // The DevInfo event, carrying the converted remark, is raised only on success.
            if (ResultSuccess((int)pkt.Result))
            {
                SendMsgToParent(null, pkt, NetEvent.type.DevInfo, pkt.Result, strRemarkUnicode, 0);
            }
        }
        #endregion

        #region SendSetDevInfo-设置Device信息
        /// <summary>
        /// 发送设置设备device信息
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        public void SendSetDevInfo(DevType.type devType, ushort sDevID, string strRemark)
        {
            if (!AllowFlushDf)
            {
                return;
            }
            // Protobuf command 224, sent directly.
            BTSCS.PacketProto packet = new BTSCS.PacketProto(224, BTSCS.ProtocSetDevInfo.DefaultInstance);
            BTSCS.ProtocSetDevInfo.Builder builder = (packet.Proto as BTSCS.ProtocSetDevInfo).ToBuilder() as BTSCS.ProtocSetDevInfo.Builder;
            builder.DevType = (int)devType;
            builder.DevID = (int)sDevID;
            // The remark is converted to UTF-8 before sending, the reverse of the conversion in
            // OnRespGetDevInfo.
            builder.Remark = StrChg.UnicodeToUtf8Str(strRemark);
            packet.Proto = builder.Build();
            LogDebug(string.Format("设备{0}-{1}发送获取设备信息", devType, sDevID));
            SendCmd(packet);
        }
        /// <summary>
        /// 回应设置设备device信息
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSetDevInfo(List<byte> data)
        {
            BTSCS.PacketProtoResp pkt = new BTSCS.PacketProtoResp(0, null);
            pkt.ParseProto += BTSCS.ProtocSetDevInfoResp.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置设备信息回应解包失败"));
                return;
            }
            LogDebug(string.Format("设置设备信息回应，{0}-{1}，result:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result));
            // After a successful set, a fresh get is sent at once, so a DevInfo event follows if
            // AllowFlushDf is still true. On failure nothing is reported.
            if (ResultSuccess((int)pkt.Result))
            {
                //发送成后立刻获取
                SendGetDevInfo((DevType.type)pkt.DevType, pkt.DevID);
            }
        }
        #endregion
        #region SendFlushDf-分解保存数据
        /// <summary>
        /// 发送分解保存数据
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        public void SendFlushDf(DevType.type devType, ushort sDevID)
        {
            if (!AllowFlushDf)
            {
                return;
            }
            // Protobuf command 226, sent directly.
            BTSCS.PacketProto packet = new BTSCS.PacketProto(226, BTSCS.ProtocFlushDf.DefaultInstance);
            BTSCS.ProtocFlushDf.Builder builder = (packet.Proto as BTSCS.ProtocFlushDf).ToBuilder() as BTSCS.ProtocFlushDf.Builder;
            builder.DevType = (int)devType;
            builder.DevID = (int)sDevID;
            packet.Proto = builder.Build();
            LogDebug(string.Format("设备{0}-{1}发送DF缓存数据分解保存", devType, sDevID));
            SendCmd(packet);
        }
        /// <summary>
        /// 回应分解保存数据
        /// </summary>
        /// <param name="data"></param>
        private void OnRespFlushDf(List<byte> data)
        {
            BTSCS.PacketProtoResp pkt = new BTSCS.PacketProtoResp(0, null);
            pkt.ParseProto += BTSCS.ProtocFlushDfResp.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("DF缓存数据分解保存回应解包失败"));
                return;
            }
            // The flush reply is only logged; no event is raised.
            LogDebug(string.Format("DF缓存数据分解保存回应，{0}-{1}，result:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result));
        }
        #endregion

        #region SendLight-控制点灯
        /// <summary>
        /// 发送点灯命令
        /// </summary>
        /// <param name="listChl"></param>
        /// <param name="bLight"></param>
        public void SendLight(List<Channel> listChl, bool bLight)
        {
            foreach (List<Channel> listChlOneDev in SplitByDev(listChl))
            {
                // The numeric device type picks the protocol: for example type 23 goes to
                // SendLight76 and type 24 goes to SendLight82.
                if ((int)listChlOneDev[0].DevType >= 24)
                {
                    SendLight82(listChlOneDev, bLight);
                }
                else
                {
                    SendLight76(listChlOneDev, bLight);
                }
            }
        }

        private void SendLight76(List<Channel> listChl, bool bLight)
        {
            // An empty group sends nothing.
            if (listChl.Count <= 0)
            {
                return;
            }
            List<List<Channel>> listChlOneUnit = SplitByUnit(listChl);
            BTSCS.PacketLight pkt = new BTSCS.PacketLight();
            pkt.DevType = (byte)listChl[0].DevType;
            pkt.DevID = listChl[0].DevID;
            string strOut = string.Empty;
            foreach (List<Channel> unitChl in listChlOneUnit)
            {
                // One entry is added per unit: the unit ID paired with the value from GetLightChl,
                // called here with its last argument true.
                ulong chl = GetLightChl(unitChl, bLight,true);
                pkt.ListChls.Add(new Tuple<byte, ulong>(unitChl[0].UnitID, chl));
                // The log text collects unit-value pairs, e.g. unit 1 with value 3 gives "1-0x3,",
                // and the trailing comma is trimmed when logging.
                strOut += string.Format("{0}-0x{1:X},", unitChl[0].UnitID, chl);
            }
            LogHit(string.Format("发送点灯命令:{0},通道:{1}", bLight, strOut.TrimEnd(',')));
            // Sent directly; OnRespLight76 only logs the reply.
            SendCmd(pkt);
        }

        private void OnRespLight76(List<byte> data)
        {
            BTSCS.PacketLightResp pkt = new BTSCS.PacketLightResp();
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr("点灯回应解包失败");
                return;
            }
            LogDebug(string.Format("点灯回应，{0}-{1}，result:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result));

        }

        /// <summary>
        /// 发送扩展点灯命令
        /// </summary>
        /// <param name="listChl"></param>
        /// <param name="bLight"></param>
        private void SendLight82(List<Channel> listChl, bool bLight)
        {
            if (listChl.Count <= 0)
            { return; }
            // Plus devices within the extended range are diverted before any packet is built.
            if (DevType.IsPlus(listChl[0].DevType))
            {
                SendLightPlus(listChl, bLight);
                return;
            }
            List<List<Channel>> listChlOneUnit = SplitByUnit(listChl);
            // Protobuf command 199, with one LightenUnitChl entry per unit.
            BTSCS.PacketProto packet = new BTSCS.PacketProto(199, BTSCS.ProtocLighten81.DefaultInstance);
            BTSCS.ProtocLighten81.Builder builder = (packet.Proto as BTSCS.ProtocLighten81).ToBuilder() as BTSCS.ProtocLighten81.Builder;
            builder.DevType = (int)listChl[0].DevType;
            builder.DevID = (int)listChl[0].DevID;
            string strOut = string.Empty;
            foreach (List<Channel> unitChl in listChlOneUnit)
            {
                // Same per-unit value as the 76 path, but GetLightChl is called with its last
                // argument false.
                ulong chl = GetLightChl(unitChl, bLight,false);                
                BTSCS.LightenUnitChl.Builder builderUnitChl = new BTSCS.LightenUnitChl.Builder();
                builderUnitChl.UnitID = unitChl[0].UnitID;
                builderUnitChl.ChlID = chl;
                // ChlID always carries the computed value; Lighten repeats it when turning on and
                // is 0 when turning off.
                if (bLight)
                {
                    builderUnitChl.Lighten = chl;
                }
                else
                {
                    builderUnitChl.Lighten = 0;
                }
                builder.AddLightenInfo(builderUnitChl.Build());
                strOut += string.Format("{0}-0x{1:X},", unitChl[0].UnitID, chl);
            }
            LogHit(string.Format("发送扩展点灯命令:{0},通道:{1}", bLight, strOut.TrimEnd(',')));
            // The proto is built only after all unit entries are added, then the packet is sent
            // directly.
            packet.Proto = builder.Build();
            SendCmd(packet);
        }

        private void OnRespLight82(List<byte> data)
        {
            BTSCS.PacketProtoResp pkt = new BTSCS.PacketProtoResp(0, null);
            pkt.ParseProto += BTSCS.ProtocLighten81Resp.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr("扩展点灯回应解包失败");
                return;
            }
            // The extended lighting reply is only logged.
            LogDebug(string.Format("扩展点灯回应，{0}-{1}，result:{2}", (DevType.type)pkt.DevType, pkt.DevID, pkt.Result));
        }
        #endregion

        #region SendTempMap-温箱映射
        /// <summary>
        /// 发送温箱映射信息
        /// </summary>
        /// <param name="btDevType"></param>
        /// <param name="sDevID"></param>
        /// <param name="listMap"></param>
        /// <param name="action"></param>
        public override void SendTempMap(byte btDevType, ushort sDevID, List<TempBoxMapItem> listMap, TempBoxMap.Action action, OtherDev.type otherDevType)
        {
            //对旧设备映射不支持处理
            if (btDevType < 24)
            {
                LogErr(string.Format(string.Format("中位机类型{0}不支持温箱映射", (DevType.type)btDevType)));
                return;
            }
            // Plus devices are handled by SendTempMapPlus; the code below covers only non-Plus
            // devices whose type is 24 or above.
            if (DevType.IsPlus(btDevType))
            {
                SendTempMapPlus(btDevType, sDevID, listMap, action, otherDevType);
                return;
            }
            BTSCS.PacketProto packet = new BTSCS.PacketProto(217, BTSCS.ProtocSetTempMap.DefaultInstance);
            BTSCS.ProtocSetTempMap.Builder builder = (packet.Proto as BTSCS.ProtocSetTempMap).ToBuilder() as BTSCS.ProtocSetTempMap.Builder;
            builder.DevType = btDevType;
            builder.DevID = (int)sDevID;
            // The action and the external device type are sent as integers; the reply handler
            // reads Type back to decide what to do next.
            builder.Type = (int)action;
            builder.OtherDevType = (int)otherDevType;
            string strChannels = string.Empty;
            // For thermostats the thermostat and floor IDs are set once for the whole packet from
            // the first item, and each item adds only its unit and channel. An empty list returns
            // here without sending.
            if (otherDevType == OtherDev.type.Thermostat)
            {
                if (listMap.Count <= 0)
                {
                    return;
                }
                builder.ThermostatID = listMap[0].ThermostatID;
                builder.FloorID = listMap[0].FloorID;
                foreach (TempBoxMapItem item in listMap)
                {
                    BTSCS.StartChlInfo.Builder tmp = new BTSCS.StartChlInfo.Builder();
                    tmp.UnitID = item.UnitID;
                    tmp.ChlID = item.ChlID;
                    builder.AddChlMaps(tmp.Build());
                    strChannels += string.Format("{0}-{1} ", item.UnitID, item.ChlID);
                }
                LogHit(string.Format("{0}-{1}发送温箱映射信息，命令类型:{2}，温箱号:{3},温箱层号:{4},通道:{5}",
                    (DevType.type)btDevType, sDevID, action, listMap[0].ThermostatID, listMap[0].FloorID, strChannels));
            }
            else
            {
                // For other external devices the header IDs are zeroed and each item carries its
                // own thermostat ID, floor ID and device type. An empty list still sends a packet
                // with no map entries.
                builder.ThermostatID = 0;
                builder.FloorID = 0;
                foreach (TempBoxMapItem item in listMap)
                {
                    BTSCS.OtherDevMap.Builder tmp = new BTSCS.OtherDevMap.Builder();
                    tmp.UnitID = item.UnitID;
                    tmp.ChlID = item.ChlID;
                    tmp.ThermostatID = item.ThermostatID;
                    tmp.FloorID = item.FloorID;
                    tmp.ThermostatType = (int)otherDevType;
                    builder.AddOtherMaps(tmp.Build());
                    strChannels += string.Format("{0}-{1}-{2}-{3} ", item.UnitID, item.ChlID, item.ThermostatID, item.FloorID);
                }
                LogHit(string.Format("{0}-{1}发送外接设备映射信息，命令类型:{2}，外接设备类型:{3},通道:{4}",
    (DevType.type)btDevType, sDevID, action, otherDevType, strChannels));
            }
            packet.Proto = builder.Build();
            SendCmd(packet);
        }
        /// <summary>
        /// 处理映射回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendTempMap(List<byte> data)
        {
            BTSCS.PacketProtoResp pkt = new BTSCS.PacketProtoResp(0, null);
            pkt.ParseProto += BTSCS.ProtocSetTempMapResp.ParseFrom;
            if (pkt.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送温箱映射信息解包失败"));
                return;
            }
            // The action comes back in the reply's Type field and decides what happens next.
            BTSCS.ProtocSetTempMapResp protoHead = pkt.Proto as BTSCS.ProtocSetTempMapResp;
            TempBoxMap.Action action = (TempBoxMap.Action)protoHead.Type;
            LogDebug(string.Format("发送设置温箱映射信息回应，{0}-{1}，result:{2},type:{3},devType:{4}",
                (DevType.type)pkt.DevType, pkt.DevID, pkt.Result, action,(OtherDev.type)protoHead.OtherDevType));
            CmdToSvr sendCmd = null;
            // Only a New action advances the saved commands, matching a start-channel or
            // query-status command. Any other action requests the current map again, and sendCmd
            // stays null.
            if (action == TempBoxMap.Action.New)
            {
                List<CmdToSvr.CmdType> listCmd = new List<CmdToSvr.CmdType> { CmdToSvr.CmdType.启动通道, CmdToSvr.CmdType.查询通道状态 };
                sendCmd = SendNextCmd((DevType.type)pkt.DevType, pkt.DevID, listCmd, (uint)(TempBoxMap.Result)pkt.Result);
            }
            else
            {
                SendGetTempMap(pkt.DevType, pkt.DevID);
            }
            // On failure the event is chosen by external device type. The four types below each
            // have their own event; any other type gets no failure event.
            if (!ResultSuccess((int)pkt.Result))
            {
                if (protoHead.OtherDevType == (int)OtherDev.type.Thermostat)
                {
                    SendMsgToParent(sendCmd, pkt, NetEvent.type.SetTempMap_Failed, pkt.Result, GetStartChl(sendCmd), 0);
                }
                else if (protoHead.OtherDevType == (int)OtherDev.type.WaterCooling)
                {
                    SendMsgToParent(sendCmd, pkt, NetEvent.type.SendWaterMapFailed, pkt.Result, GetStartChl(sendCmd), 0);
                }
                else if (protoHead.OtherDevType == (int)OtherDev.type.Presure)
                {
                    SendMsgToParent(sendCmd, pkt, NetEvent.type.SendPressureMapFailed, pkt.Result, GetStartChl(sendCmd), 0);
                }
                else if (protoHead.OtherDevType == (int)OtherDev.type.HeightGuage)
                {
                    SendMsgToParent(sendCmd, pkt, NetEvent.type.SendHeightGaugeMapFailed, pkt.Result, GetStartChl(sendCmd), 0);
                }

            }
            // SetTempBoxResult is raised for every decoded reply, success or failure, with the
            // parsed reply body attached.
            SendMsgToParent(sendCmd, pkt, NetEvent.type.SetTempBoxResult, (uint)pkt.Result, protoHead);
        }
        #endregion
    }
}
