/*
 * Handles replies from the lower-level device to start and history-continue commands, builds and
 * queues history-continue and upgrade-move commands, and keeps calibration box and channel caches
 * along with a per-box calibration command queue. The Send methods fill a command object, encode
 * its step data with SetStep and then hand it to SaveCmd, which queues it per device. Each
 * response handler decodes a PacketProtoResp, checks the result code and the last queued command,
 * advances the queue with SendNextCmd and then reports events to the parent through
 * SendMsgToParent. The calibration lookups share dictionaries keyed by MakeDevUid of device type
 * and ID. Entries are created on first lookup and stay until ClearCaliBoxChlInfo empties the
 * caches.
 */
using BTSCS;
using Common;
using Common.NewCali;
using Network;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace Network
{
    /// <summary>
    /// 客户端
    /// </summary>
    public partial class Client : OnLineEx,IClient
    {
        /// <summary>
        /// Decodes the start reply and advances the device queue. On failure it reports
        /// SendStart_Failed, plus UpgradeMove_Failed when the finished command is an upgrade move.
        /// On success it clears each started channel's start metadata, writes the adapter XML info
        /// and initialises the virtual aux channels. It then reports TestStarted, saves barcodes
        /// when any start field was set, and reports SendStartTest_Id last.
        /// </summary>
        private void OnRespStart83(List<byte> data)
        {
            PacketProtoResp recvp = new PacketProtoResp(0, null);
            // The parser must be attached before Decode so that recvp.Proto is built as a
            // ProtocStart83Resp; the cast below depends on it.
            recvp.ParseProto += ProtocStart83Resp.ParseFrom;
            // A negative Decode result means the packet could not be parsed. The handler then
            // returns without advancing the queue or raising any event.
            if (recvp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("启动指令回应解包失败"));

                return ;
            }

            ProtocStart83Resp respProc = (ProtocStart83Resp)recvp.Proto;
            LogHit(string.Format("发送启动指令回应，{0}-{1} GUID:{2}，result:{3}",
                        (DevType.type)recvp.DevType, recvp.DevID,
                        StrChg.BufToStr16(respProc.Guid.ToArray()), recvp.Result));

            if (ResultSuccess(recvp.Result))
            {
                CmdToSvr lastCddc = GetLastCmd((DevType.type)recvp.DevType, recvp.DevID);
                if (lastCddc is CmdStart83)        //因为有可能中间接续的单点启动83命令，回应达到之后需要检查上一条命令是不是启动命令
                {
                    CmdStart83 cdds83 = (CmdStart83)lastCddc;
                    foreach (UnitChlStartInfo val in respProc.StartChlInfoList)
                    {
                        // Each confirmed entry is stored as (unit ID, channel ID, test ID), taken
                        // straight from the reply's channel list.
                        cdds83.ListConfirmTest.Add(new Tuple<int, int, uint>(val.UnitID, val.ChlID, (uint)val.TestID));
                    }
                }
            }

            // Called on both success and failure. The returned command is the one this reply
            // finishes and feeds every event below; it can be null, which is why the upgrade-move
            // branch checks it first.
            CmdToSvr cddcFinish = SendNextCmd((DevType.type)recvp.DevType, recvp.DevID, CmdToSvr.CmdType.CT_StartStep, recvp.Result);
            if (!ResultSuccess(recvp.Result))
            {
                //向父级发送此事件
                SendMsgToParent(cddcFinish, recvp, NetEvent.type.SendStart_Failed, recvp.Result,
                    GetStartChl(cddcFinish), GetStartStep(cddcFinish), GetStartParent(cddcFinish), null);

                //启动命令之后的全部设置为失败
                if (cddcFinish!=null && cddcFinish.CurrCmdType == CmdToSvr.CmdType.CT_UpgradeMove)
                {
                    SendMsgToParent(cddcFinish, recvp, NetEvent.type.UpgradeMove_Failed, recvp.Result,
                        (ulong)((CmdUpgradeMove83)cddcFinish).MoveToChl.ChlID, ((CmdUpgradeMove83)cddcFinish).ChlIndex, null, null);
                }
            }
            else
            {
                // May be null; in that case the XML database update below is skipped, and
                // TestStarted is sent with a null info object.
                StepStartXmlInfo ssi = GetStepStartXmlInfo(cddcFinish);
                bool bPrintLog = false;
                string strLogString = string.Empty;
                // Collects (device UID, unit ID, channel ID, test ID) for each started channel
                // that exists locally. It later becomes the channel-to-test list of the start XML
                // info.
                List<Tuple<uint, UInt32, int, uint>> listShitTestID = new List<Tuple<uint, uint, int, uint>>();
                foreach (UnitChlStartInfo val in respProc.StartChlInfoList)
                {
                    // A channel that cannot be found locally is neither cleared nor added to the
                    // test ID list. It still appears in the log string.
                    Channel chl = LookForChl((DevType.type)recvp.DevType, recvp.DevID, val.UnitID, val.ChlID);
                    if (chl != null)
                    {
                        //如果开始时存储本次开始时使用的条码到本地

                        if (!string.IsNullOrWhiteSpace(chl.Barcode) || !string.IsNullOrWhiteSpace(chl.StartRemark)
                            || !string.IsNullOrWhiteSpace(chl.StartLongRemark) || !string.IsNullOrWhiteSpace(chl.BatteryMass)
                            || !string.IsNullOrWhiteSpace(chl.BdmsBarcode))
                        {
                            bPrintLog = true;
                        }

                        // Start metadata is cleared only after the device confirms the start, so
                        // these values apply to this one start. The channel's TestID is reset to
                        // 0, and the new test ID travels in the list instead.
                        chl.Barcode = string.Empty;
                        chl.StartRemark = string.Empty;
                        chl.StartLongRemark = string.Empty;
                        chl.BdmsBarcode = string.Empty;
                        chl.BatteryMass = string.Empty;
                        chl.TestID = 0;
                        listShitTestID.Add(new Tuple<uint, uint, int, uint>(chl.DevUid, (uint)val.UnitID, val.ChlID, (uint)val.TestID));
                    }
                    // Builds entries of the form unit-channel-testID. For example, unit 1, channel
                    // 3 and test 1024 add "1-3-1024  " to the debug log.
                    strLogString += string.Format("{0}-{1}-{2}  ", val.UnitID, val.ChlID, val.TestID);
                }

                if (ssi != null)
                {
                    ssi.ListChlTestID = listShitTestID;
                    // The adapter configuration is read per server IP and device. It is written
                    // together with the command's adapter map and the channel/test list into the
                    // XML record.
                    string _zwjCfg = Common.MySql.GetZwjExternalAdapterConfigXmlStr(SvrIP, recvp.DevType, recvp.DevID);
                    string _zwjMap = ssi.AdapterMapXmlInfo;
                    Common.MySql.UpdateXmlInfo(ssi, _zwjCfg, _zwjMap, SvrIP, recvp.DevType, recvp.DevID, recvp.UnitID, "", 0);
                }

                //最终发送向客户端回应时，所有的信息
                InitListChlVirtualAux(GetStartChl(cddcFinish), true);   //开始成功前，先初始化这个辅助通道才算

                //发消息给父级，启动成功
                SendMsgToParent(cddcFinish, recvp, NetEvent.type.TestStarted, recvp.Result,
                    GetStartChl(cddcFinish), GetStartStep(cddcFinish), GetStartParent(cddcFinish), ssi);

                //开始如果使用了条码之后就自动保存，这样重启后条码就能保留了
                if (bPrintLog)
                {
                    // Writes one BarcodeDefine for every local channel of the device, not only the
                    // started ones, using each channel's Barcode value at this point. The list is
                    // saved as a temporary barcode file keyed by server IP.
                    List<Channel> lll = LookForChls((DevType.type)recvp.DevType, recvp.DevID);
                    List<Common.BarcodeDefine> lll2 = new List<BarcodeDefine>();
                    for (int i = 0; i < lll.Count; ++i)
                    {
                        Common.BarcodeDefine b = new BarcodeDefine();
                        b.DevType = recvp.DevType;
                        b.DevID = recvp.DevID;
                        b.UnitID = lll[i].UnitID;
                        b.ChlID = (byte)lll[i].ChlID;
                        b.Barcode = lll[i].Barcode;
                        lll2.Add(b);
                    }

                    Common.BarcodeFile.SaveTempBarcode(SvrIP, lll2);
                }

                LogDebug(string.Format("发送启动测试回应，{0}-{1}-{2} GUID:{3}，result:{4}, Chl-TestID:{5}",
                        (DevType.type)recvp.DevType, recvp.DevID, recvp.UnitID,
                        StrChg.BufToStr16(respProc.Guid.ToArray()), recvp.Result, strLogString));

                //通知设备管理器刷新界面
                SendMsgToParent(cddcFinish, recvp, NetEvent.type.SendStartTest_Id, respProc, 0, 0, null, null);
            }
        }

        /// <summary>
        /// Builds a history-data continue command for one channel and queues it. Returns the
        /// command's GlobalPacketIndex, or 0 when the device is not found or step encoding fails;
        /// in both of those cases nothing is queued.
        /// </summary>
        public uint SendHisContinue83(Channel chl, uint nTestID, Channel hisChl, uint nHisTestID,
                                    byte[] esBuf, Common.Ndc.NdcFile ndcLastDf,
                                    Step step, uint nMaxSeqID, bool bResumeWorking, bool bTestRecover,
                                    uint nLogCount, uint nFreeCount, uint nRunIndex,
            StepStartXmlInfo stepStartXmlInfo = null, BackupParam backupTask = null)
        {
            Device dev = LookForDev(chl.DevType, chl.DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendHisContinue83 查找设备{0}-{1}失败", chl.DevType, chl.DevID));
                return 0;
            }

            // The history channel's TestID is set before the command is constructed from it.
            hisChl.TestID = nHisTestID;
            CmdHisContinue83 cmd = new CmdHisContinue83(this, chl, hisChl, ndcLastDf, nMaxSeqID);
            // A channel status reset is sent only for a normal continue on a channel whose work
            // type is not 无. A recovery skips it.
            if (!bTestRecover && chl.WorkTypee != WorkType.type.无)
            {
                //恢复测试那种情况下不判断是否是启动命令，因为已经有接续命令了
                SendResetChlStatus(new List<Channel> { chl }, true);
            }


            // ContinueType is set only when both the device and this server allow a custom
            // post-continue state. Otherwise it keeps the value given by the CmdHisContinue83
            // constructor.
            if (!dev.EnableHisContinueCustom)
            {
                LogHit("中位机版本历史数据接续不支持配置状态是恢复还是停止");
            }
            else if (!AllowHisContinueCustom)
            {
                LogHit("服务器版本历史数据接续不支持配置状态是恢复还是停止");
            }
            else
            {
                // The priority is recovery, then resume, then stop. Only recovery also carries the
                // run index, log count and free-data count taken from the caller.
                if (bTestRecover)
                {
                    cmd.RunIndex = nRunIndex;
                    cmd.LogCount = nLogCount;
                    cmd.FreeCount = nFreeCount;
                    cmd.ContinueType = PacketSpecialContinue.Type.SpecialContinue_IgnoreChannelMode;
                    LogHit("恢复测试接续");
                }
                else if (bResumeWorking)
                {
                    cmd.ContinueType = PacketSpecialContinue.Type.SpecialContinue_ChannelResumeWork;
                    LogHit("历史数据接续后通道恢复原来的工作状态");
                }
                else
                {
                    cmd.ContinueType = PacketSpecialContinue.Type.SpecialContinue_ChannelStop;
                    LogHit("历史数据接续后通道状态恢复停止");
                }
            }


            // Every continue command gets a fresh GUID, which later reports use to match results
            // to this command.
            Guid gu76 = Guid.NewGuid();
            cmd.DevType = (byte)chl.DevType;
            cmd.DevID = (byte)chl.DevID;
            cmd.UnitID = chl.UnitID;
            cmd.ChannelID = GetStartChl(new List<Channel> { chl }, true);
            cmd.Guid = gu76.ToByteArray();
            cmd.CurrRange = (int)chl.ChgCurrRange;
            cmd.XmlInfo = stepStartXmlInfo;
            cmd.BackupTask = backupTask;

            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            // Copies the channel's 10000-accuracy flag into every step item's limit. This changes
            // the caller's Step object in place.
            bool bAcc = chl.Is10000Accuracy;
            foreach (StepItem sss in step.ListStep)
            {
                sss.Limit.Is10000Accuracy = bAcc;
            }

            cmd.SN = step.SN;
            //先把GUID发下去,后续的报告都需要用到这个GUID
            //和工步的序号，这个是发回结果必定要用到的，否则别的进程会不知道这是发谁的结果

            cmd.ListChl.Add(chl);
            
            // Recomputed after the channel is added to ListChl; the value goes into the single
            // start-channel entry, truncated to UInt32.
            ulong ulgChannelID = GetStartChl(cmd.ListChl, true);

            PacketSendStep80.StartChl val = new PacketSendStep80.StartChl();
            val.btUnitID = chl.UnitID;
            val.nChlID = (UInt32)ulgChannelID;
            cmd.ListStartChl.Add(val);

            cmd.sysConfig = sysConfig;
            // If encoding fails, EncodeStepFailed is raised with the command's ErrCode and 0 is
            // returned, so the command is never queued.
            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", chl.DevType, chl.DevID));

                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)chl.DevType, chl.DevID, 0, cmd.ErrCode, null, null, null, null);

                return 0;
            }

            cmd.SetEsFile(esBuf);

            // A parallel group is stored with the main channel first, followed by its parallel
            // channels.
            if (chl.ParallChls.Count > 0)
            {
                List<Channel> chls = new List<Channel>(); chls.Add(chl);
                chls.AddRange(chl.ParallChls);

                cmd.ListParalChl.Add(chls);
            }

            //设置温度控制
            SetStartTempMap(cmd, dev, cmd.ListChl);
            cmd.SetBarcodeCmd();
            cmd.SetSmbusAndDBC(step);


            // The data sequence and step index can be logged only when a last history data file
            // was supplied.
            if (ndcLastDf != null)
            {
                LogHit(string.Format("开始历史数据接续，{0}, 测试ID:{1},GUID:{2},数据序号:{3},工步序号:{4},状态序号:{5},日志序号{6},闲时数据序号:{7}",
                                chl.ToString(), nTestID,
                                StrChg.BufToStr16(cmd.Guid), ndcLastDf.SeqID(), ndcLastDf.StepIndex(),
                                nRunIndex, nLogCount, nFreeCount));
            }
            else
            {
                LogHit(string.Format("开始历史数据接续，{0}, 测试ID:{1},GUID:{2},状态序号:{3},日志序号{4},闲时数据序号:{5}",
                                chl.ToString(), nTestID,
                                StrChg.BufToStr16(cmd.Guid), nRunIndex, nLogCount, nFreeCount));
            }


            // The command is queued only after it is fully built. It may be sent at once if the
            // device queue was empty.
            SaveCmd(chl.DevType, chl.DevID, cmd);

            return cmd.GlobalPacketIndex;
        }


        /// <summary>
        /// Decodes the history-continue reply. On success it stores the returned test ID on the
        /// pending continue command, clears that channel's start metadata and saves barcodes if any
        /// had been set. On failure it reports HisContinue_Failed. Either way it advances the
        /// device queue.
        /// </summary>
        private void OnRespHisContinue(List<byte> data)
        {
            PacketProtoResp recvp = new PacketProtoResp(0, null);
            recvp.ParseProto += ProtocHisContinueMapResp.ParseFrom;
            if (recvp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("启动指令回应解包失败"));

                return;
            }
            ProtocHisContinueMapResp respProc = (ProtocHisContinueMapResp)recvp.Proto;
            LogHit(string.Format("发送历史数据接续指令回应，{0}-{1} TestID:{2}，result:{3}",
                        (DevType.type)recvp.DevType, recvp.DevID, respProc.TestID, recvp.Result));

            // Read before the queue advances, so it is still the command this reply answers.
            CmdToSvr lastCddc = GetLastCmd((DevType.type)recvp.DevType, recvp.DevID);

            if (ResultSuccess(recvp.Result))
            {
                if (lastCddc is CmdHisContinue83)        //因为有可能中间接续的单点启动83命令，回应达到之后需要检查上一条命令是不是启动命令
                {
                    bool bPrintLog = false;
                    CmdHisContinue83 cmd = (CmdHisContinue83)lastCddc;
                    // The test ID assigned by the device replaces whatever the command held.
                    cmd.TestID = (uint)respProc.TestID;
                    //如果开始时存储本次开始时使用的条码到本地

                    Channel sssww = LookForChl(cmd.Chl.DevType, cmd.Chl.DevID, cmd.Chl.UnitID, cmd.Chl.ChlID);
                    if (!string.IsNullOrWhiteSpace(sssww.Barcode) || !string.IsNullOrWhiteSpace(sssww.StartRemark)
                        || !string.IsNullOrWhiteSpace(sssww.StartLongRemark) || !string.IsNullOrWhiteSpace(sssww.BatteryMass)
                        || !string.IsNullOrWhiteSpace(sssww.BdmsBarcode))
                    {
                        bPrintLog = true;
                    }

                    // The same clearing as after a start: start metadata is dropped and TestID
                    // goes back to 0 once the continue is confirmed.
                    sssww.Barcode = string.Empty;
                    sssww.StartRemark = string.Empty;
                    sssww.StartLongRemark = string.Empty;
                    sssww.BdmsBarcode = string.Empty;
                    sssww.BatteryMass = string.Empty;
                    sssww.TestID = 0;

                    if (bPrintLog)
                    {
                        // Saves one barcode entry for every channel of the device, as in the start
                        // reply handler.
                        List<Channel> lll = LookForChls((DevType.type)recvp.DevType, recvp.DevID);
                        List<Common.BarcodeDefine> lll2 = new List<BarcodeDefine>();
                        for (int i = 0; i < lll.Count; ++i)
                        {
                            Common.BarcodeDefine b = new BarcodeDefine();
                            b.DevType = recvp.DevType;
                            b.DevID = recvp.DevID;
                            b.UnitID = lll[i].UnitID;
                            b.ChlID = (byte)lll[i].ChlID;
                            b.Barcode = lll[i].Barcode;
                            lll2.Add(b);
                        }

                        Common.BarcodeFile.SaveTempBarcode(SvrIP, lll2);
                    }
                }
            }
            else
            {
                // The failure event is raised only when the pending command is a history continue.
                // Otherwise the reply only advances the queue.
                if (lastCddc is CmdHisContinue83)        //因为有可能中间接续的单点启动83命令，回应达到之后需要检查上一条命令是不是启动命令
                {
                    //向父级发送此事件
                    SendMsgToParent(lastCddc, recvp, NetEvent.type.HisContinue_Failed, null, null, null, null, null);
                }
            }

            // Runs after the success or failure handling. The command type passed in determines
            // which queue head this reply may finish.
            SendNextCmd((DevType.type)recvp.DevType, recvp.DevID, CmdToSvr.CmdType.CT_HisContinue, recvp.Result);
        }

        /// <summary>
        /// Plus devices are passed to SendUpgradeMovePlus. For the others, a CmdUpgradeMove83 is
        /// built that targets chlMoveTo, while the current range and accuracy flag come from
        /// chlMoveFrom. ChannelID is fixed at 0. If the target device is missing or step encoding
        /// fails, the method returns without queueing anything.
        /// </summary>
        public void SendUpgradeMove(Channel chlMoveFrom, Channel chlMoveTo, Step step, int nChlIndex,byte[] guid, StepStartXmlInfo xmlInfo = null)
        {
            if (DevType.IsPlus(chlMoveTo.DevType))
            {
                SendUpgradeMovePlus(chlMoveFrom, chlMoveTo, step, nChlIndex);
                return;
            }

            CmdUpgradeMove83 cmd = new CmdUpgradeMove83(this, chlMoveFrom, chlMoveTo);
            cmd.Guid = guid;
            cmd.XmlInfo = xmlInfo;
            cmd.ChlIndex = nChlIndex;

            cmd.sysConfig = sysConfig;
            cmd.DevType = (byte)chlMoveTo.DevType;
            cmd.DevID = (byte)chlMoveTo.DevID;
            cmd.UnitID = chlMoveTo.UnitID;
            cmd.ChannelID = 0;
            cmd.CurrRange = (int)chlMoveFrom.ChgCurrRange;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;

            // As with history continue, the accuracy flag is written into every step item of the
            // caller's Step.
            bool bAcc = chlMoveFrom.Is10000Accuracy;
            foreach (StepItem sss in step.ListStep)
            {
                sss.Limit.Is10000Accuracy = bAcc;
            }

            // The device lookup comes after the command fields are filled, so a missing device
            // only discards the partly built command.
            Device dev = LookForDev(chlMoveTo.DevType, chlMoveTo.DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendStart82 查找设备{0}-{1}失败", chlMoveTo.DevType, chlMoveTo.DevID));
                return;
            }

            cmd.SN = step.SN;
            cmd.StepFileName = step.StepFileName;
            cmd.TestName = step.TestName;
            //先把GUID发下去,后续的报告都需要用到这个GUID
            //和工步的序号，这个是发回结果必定要用到的，否则别的进程会不知道这是发谁的结果
            cmd.ListChl = new List<Channel> { chlMoveTo };
            // The barcode entry takes its remark from step.Remark and its BDMS barcode from
            // step.Creator, and its barcode and battery mass from the target channel.
            BarcodeDefine barcode = new BarcodeDefine();
            barcode.UnitID = chlMoveTo.UnitID;
            barcode.ChlID = chlMoveTo.ChlID;
            barcode.Barcode = chlMoveTo.Barcode;
            barcode.Remark = step.Remark;
            barcode.BatteryMass = chlMoveTo.BatteryMass;
            barcode.BdmsBarcode = step.Creator;
            cmd.ListBarcode.Add(barcode);

            // Here the start channel is computed with false, whereas the history continue passes
            // true.
            ulong ulgChannelID = GetStartChl(cmd.ListChl, false);

            PacketSendStep80.StartChl val = new PacketSendStep80.StartChl();
            val.btUnitID = chlMoveTo.UnitID;
            val.nChlID = (UInt32)ulgChannelID;
            cmd.ListStartChl.Add(val);

            if (!cmd.SetStep(step, dev))
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败", chlMoveTo.DevType, chlMoveTo.DevID));

                SendMsgToParent(NetEvent.type.EncodeStepFailed, (byte)chlMoveTo.DevType, chlMoveTo.DevID, 0, cmd.ErrCode, null, null, null, null);
                return;
            }

            // The channel map is computed from ListChl, so it covers only the target channel.
            cmd.ListMap = GetStartMap(cmd.ListChl);
            cmd.SetBarcodeCmd();
            cmd.SetSmbusAndDBC(step);


            LogHit(string.Format("发送升级迁移命令，{0}-{1}, 起始工步号:{2},GUID:{3}",
                            chlMoveTo.DevType, chlMoveTo.DevID,
                            step.StartStepID, StrChg.BufToStr16(cmd.Guid)));

            SaveCmd(chlMoveTo.DevType, chlMoveTo.DevID, cmd);
        }


        #region 客户端以下指令用于中位机校准
        /// <summary>
        /// Empties both calibration caches. The next lookup rebuilds box and channel objects from
        /// the current devices.
        /// </summary>
        public void ClearCaliBoxChlInfo()
        {
            _dicRealCailChl.Clear();
            _dicCailXwjBox.Clear();
        }

        /// <summary>
        /// 查找/自动添加搜索校准下位机，如果搜索结果里面没有该下位机，返回空
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="nXwjID"></param>
        /// <returns></returns>
        public CaliXwjBox LookForCaliXwjBox(DevType.type devType, UInt16 sDevID, int nXwjID)
        {
            try
            {
                // The outer key merges device type and device ID, so the same ID under another
                // type gets a separate cache.
                uint sTemp = ValueValidate.MakeDevUid((byte)devType, (int) sDevID);
                if (!_dicCailXwjBox.ContainsKey(sTemp))
                {
                    // The inner dictionary is created even if the device later turns out to be
                    // missing, so a failed lookup still leaves an empty entry.
                    _dicCailXwjBox[sTemp] = new Dictionary<int, CaliXwjBox>();
                }

                if (!_dicCailXwjBox[sTemp].ContainsKey(nXwjID))
                {
                    Device dev = LookForDev(devType, sDevID);
                    if (dev == null)
                    {
                        return null;
                    }

                    // Box IDs start at 1 and box indexes start at 0; ID 3 gives a box built with
                    // index 2.
                    _dicCailXwjBox[sTemp][nXwjID] = new CaliXwjBox(dev, nXwjID - 1);
                }

                return _dicCailXwjBox[sTemp][nXwjID];
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 查找通道实例，如果没有，则还是允许添加
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="nChlRealIndex"></param>
        /// <returns></returns>
        public CaliChannel LookForCaliChl(DevType.type devType, UInt16 sDevID, int nChlRealIndex)
        {
            try
            {
                uint sTemp = ValueValidate.MakeDevUid((byte)devType, (int) sDevID);
                if (!_dicRealCailChl.ContainsKey(sTemp))
                {
                    _dicRealCailChl[sTemp] = new Dictionary<int, CaliChannel>();
                }

                if (!_dicRealCailChl[sTemp].ContainsKey(nChlRealIndex))
                {
                    // Eight channels per box. For example, real index 19 looks up box key 19 / 8 +
                    // 1 = 3, whose index is 2.
                    CaliXwjBox xw = LookForCaliXwjBox(devType, sDevID, nChlRealIndex / 8 + 1);
                    // If the box cannot be created, no channel is cached and null is returned, so
                    // the next call tries again.
                    if (xw == null)
                    {
                        return null;
                    }

                    _dicRealCailChl[sTemp][nChlRealIndex] = new CaliChannel(xw, nChlRealIndex);
                }

                return _dicRealCailChl[sTemp][nChlRealIndex];
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Looks up a channel by its position inside a known box, without checking the device. Real
        /// index = XwjIndex * 8 + nChlIndex. XwjIndex 2 and channel 3 give 19, the same key the
        /// other overload maps back to box ID 3.
        /// </summary>
        public CaliChannel LookForCaliChl(CaliXwjBox box, int nChlIndex)
        {
            try
            {
                uint sTemp = ValueValidate.MakeDevUid((byte)box.DevType, (int)box.DevID);
                if (!_dicRealCailChl.ContainsKey(sTemp))
                {
                    _dicRealCailChl[sTemp] = new Dictionary<int, CaliChannel>();
                }

                int nRealChlIndex = box.XwjIndex * 8 + nChlIndex;

                if (!_dicRealCailChl[sTemp].ContainsKey(nRealChlIndex))
                {
                    _dicRealCailChl[sTemp][nRealChlIndex] = new CaliChannel(box, nRealChlIndex);
                }

                return _dicRealCailChl[sTemp][nRealChlIndex];
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
                return null;
            }
        }


        /// <summary>
        /// 查找指定设备下所有的校准下位机
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <returns></returns>
        public List<CaliXwjBox> LookForAllXwjBox(DevType.type devType, UInt16 sDevID)
        {
            try
            {
                // Always returns a new list, which is empty when the device has no cached boxes or
                // when an exception occurs.
                List<CaliXwjBox> lll = new List<CaliXwjBox>();
                uint sTemp = ValueValidate.MakeDevUid((byte)devType, (int) sDevID);
                if (! _dicCailXwjBox.ContainsKey(sTemp))
                {
                    return lll;
                }

                // Boxes are returned sorted by XwjID, whatever order they were added to the cache
                // in.
                List<CaliXwjBox> lll2 = _dicCailXwjBox[sTemp].Values.ToList().OrderBy(p => p.XwjID).ToList();
                if (lll2 != null && lll2.Count > 0)
                {
                    lll.AddRange(lll2);
                }

                return lll;
            }
            catch (Exception ex)
            {
                LogNC.LogErr(string.Format("查找所有下位机箱异常:{0}", ex.ToString()));
                return new List<CaliXwjBox>();
            }
        }

        /// <summary>
        /// 查找所有校准通道
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <returns></returns>
        public List<CaliChannel> LookForAllCaliChl(DevType.type devType, UInt16 sDevID, int nXwjID)
        {
            // Returns every cached channel of the device, sorted by XwjID and then ChlID, or an
            // empty list. It creates an empty inner dictionary for a device that has none yet.
            try
            {
                uint sTemp = ValueValidate.MakeDevUid((byte)devType, (int) sDevID);
                if (!_dicRealCailChl.ContainsKey(sTemp))
                {
                    _dicRealCailChl[sTemp] = new Dictionary<int, CaliChannel>();
                }

                var logRealChls = _dicRealCailChl[sTemp];
                if (logRealChls.Count <= 0)
                {
                    return new List<CaliChannel>();
                }

                return logRealChls.Values.OrderBy(p => p.XwjID).ThenBy(q => q.ChlID).ToList();
            }
            catch (Exception ex)
            {
                LogNC.LogErr(string.Format("查找所有校准通道异常:{0}", ex.ToString()));
                return new List<CaliChannel>();
            }
        }
        #endregion

        #region 客户端发送指令规则
        /// <summary>
        /// 一条命令控制一台下位机，所以命令列表也需要分开为每台下位机
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="nDevID"></param>
        /// <param name="cmd"></param>
        protected void SaveCmd(DevType.type devType, int nDevID, int nXwjID, CmdToSvr cmd)
        {
            try
            {
                if (cmd == null)
                {
                    LogNC.LogErr("发送命令为空");
                    return;
                }

                // Queues are nested first by device UID and then by box ID, so different boxes on
                // one device run independently.
                uint sTemp = ValueValidate.MakeDevUid((byte)devType, nDevID);
                if (!_dicSendCaliCmdList.ContainsKey(sTemp))
                {
                    _dicSendCaliCmdList[sTemp] = new Dictionary<int, List<CmdToSvr>>();
                }

                if (!_dicSendCaliCmdList[sTemp].ContainsKey(nXwjID))
                {
                    _dicSendCaliCmdList[sTemp][nXwjID] = new List<CmdToSvr>();

                }

                _dicSendCaliCmdList[sTemp][nXwjID].Add(cmd);
                if (_dicSendCaliCmdList[sTemp][nXwjID].Count == 1)
                {
                    //如果只有一条命令，立刻开始发送，队列的意义是要是上一条命令发送不成功，不发送下一条命令
                    //所以要立刻开始发送
                    _dicSendCaliCmdList[sTemp][nXwjID][0].SendCmd();
                }
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 客户端完成校准命令之后，发送下一条命令，如果返回值为null，说明命令都发完了
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="listCmdType"></param>
        /// <returns></returns>
        private CmdToSvr SendNextCmd(DevType.type devType, UInt16 sDevID, int nXwjID, List<CmdToSvr.CmdType> listCmdType, uint iResult)
        {
            try
            {
                CmdToSvr cddcRet = null;
                uint sTemp = ValueValidate.MakeDevUid((byte)devType, (int) sDevID);
                if (!_dicSendCaliCmdList.ContainsKey(sTemp))
                {
                    return cddcRet;
                }

                if (!_dicSendCaliCmdList[sTemp].ContainsKey(nXwjID))
                {
                    return cddcRet;
                }

                List<CmdToSvr> lll = _dicSendCaliCmdList[sTemp][nXwjID];
                if (lll.Count <= 0)
                {
                    return cddcRet;
                }

                // A null head is removed, but the next command is not sent; the queue stays idle
                // until another command is added or advanced.
                if (lll[0] == null)
                {
                    LogNC.LogErr(string.Format("设备{0}-{1}-{2}发送队列中首条命令为null", devType, sDevID, nXwjID));
                    lll.RemoveAt(0);
                    return cddcRet;
                }

                // If the head's type does not match, the reply is ignored: the queue is unchanged
                // and null is returned. For example, a CT_HisContinue reply cannot finish a
                // CT_StartStep head.
                if (listCmdType.Contains(lll[0].CurrCmdType))
                {
                    cddcRet = lll[0];
                    if (ResultSuccess(iResult))
                    {
                        // A true result means the command sent another part of itself and stays at
                        // the head until the reply for that part.
                        if (!lll[0].SendNextCmd())
                        {
                            lll.RemoveAt(0);
                            if (lll.Count > 0)
                            {
                                lll[0].SendCmd();
                            }
                        }
                    }
                    else
                    {
                        lll.RemoveAt(0);
                        if (lll.Count > 0)
                        {
                            lll[0].SendCmd();
                        }
                    }
                }

                return cddcRet;
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Wraps a single command type in a list so that one reply type can be matched against the
        /// queue head.
        /// </summary>
        protected CmdToSvr SendNextCmd(DevType.type devType, UInt16 sDevID, int nXwjID, CmdToSvr.CmdType cmdType, uint iResult)
        {
            List<CmdToSvr.CmdType> lll = new List<CmdToSvr.CmdType>();
            lll.Add(cmdType);
            return SendNextCmd(devType, sDevID, nXwjID, lll, iResult);
        }
        #endregion
    }
}
