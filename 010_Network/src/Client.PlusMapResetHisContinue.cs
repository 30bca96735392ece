/*
 * Handles the "plus" protocol traffic of the networked client: responses for version info,
 * auxiliary channel mapping, file transfer, step reset, history-data continuation and channel
 * moves, plus lower-unit update progress and heartbeats. Each response handler follows the same
 * path: it builds a PacketPlusResp, attaches the matching protobuf ParseFrom, decodes, and returns
 * early on a negative result. It then calls SendNextCmd with the device type, device ID and result
 * so the per-device command queue moves on, and reports outcomes through SendMsgToParent. The send
 * methods either build a command object, fill it, call SetCmds and queue it with SaveCmd, or push
 * a ready packet straight out with SendPlusCmd.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Windows;
using System.Runtime.InteropServices;
using System.Collections.Concurrent;
using System.Linq;

using Google.ProtocolBuffers;
using System.Net.NetworkInformation;
using Newtonsoft.Json;

using Common;
using Common.Nda;

using SELNEVEX;

namespace Network
{
    // 联网客户端
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Decodes a version-info response, moves the command queue on, and turns the protobuf
        /// reply into three structures (version info, main-unit serial data, lower-unit serial
        /// list), which are posted as three events in a fixed order.
        /// </summary>
        private void OnPlusRespGetVersionInfo(List<byte> data)
        {
            // Command 0 and a null proto are placeholders; the ParseProto delegate added next
            // tells Decode which protobuf type to build from the payload.
            PacketPlusResp respVerInfo = new PacketPlusResp(0, null);
            respVerInfo.ParseProto += SELNEVEX.TRespGetVersionInfo.ParseFrom;
            // A negative Decode result means the packet could not be unpacked; returning here
            // skips SendNextCmd, so no queued command is released by this packet.
            if (respVerInfo.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送获取版本信息解包失败"));
                return;
            }

            SELNEVEX.TRespGetVersionInfo respInfo = (SELNEVEX.TRespGetVersionInfo)respVerInfo.Proto;
            LogDebug(string.Format("发送获取版本信息回应，{0}-{1}-{2}-{3}，result:{4}",
                (Common.DevType.type)respVerInfo.DevType, respVerInfo.DevID, respInfo.ChlID, respInfo.TestID, respVerInfo.ResultStr));
            // 先处理发送
            var curCmd = SendNextCmd((Common.DevType.type)respVerInfo.DevType, respVerInfo.DevID, CmdToSvr.CmdType.GetVersionInfo, respVerInfo.ResultEx);

            // Each byte field goes through NdaDefine.ToArray with a fixed length per field: 50 for
            // the two server versions, 30 for unit versions and 32 for the serial.
            var verInfo = new NdaDefine.NdaVersionInfo();
            verInfo.btServerVer = NdaDefine.ToArray(respInfo.ServerVer.ToArray(), 50);
            verInfo.btCurServerVer = NdaDefine.ToArray(respInfo.CurServerVer.ToArray(), 50);
            verInfo.btZwjVer = NdaDefine.ToArray(respInfo.ZwjVer.ToArray(), 30);
            verInfo.btZwjSN = NdaDefine.ToArray(respInfo.ZwjSn.ToArray(), 32);
            verInfo.btMainXwjVer = NdaDefine.ToArray(respInfo.MainXwjInfo.SoftVersion.ToArray(), 30);
            // The aux version array is always allocated with 32 entries, whatever the reply holds.
            verInfo.auxXwjVer = new NdaDefine.NdaAuxXwjVer[32];
            // Capping at 32 keeps the byte cast from wrapping and the loop inside the array; with
            // 40 aux entries in the reply, btAuxXwjCount is 32 and entries 32 to 39 are dropped
            // here.
            verInfo.btAuxXwjCount = (byte)Math.Min(respInfo.AuxXwjInfoList.Count, 32);
            for (int i = 0; i < verInfo.btAuxXwjCount; ++i)
            {
                verInfo.auxXwjVer[i].btXwjID = (byte)respInfo.AuxXwjInfoList[i].XwjNo;
                verInfo.auxXwjVer[i].btXwjVer = NdaDefine.ToArray(respInfo.AuxXwjInfoList[i].SoftVersion.ToArray(), 30);
            }

            var zwjSNEx = new NdaDefine.NdaZwjSn();
            zwjSNEx.btGuid = NdaDefine.ToArray(respInfo.GuidNo.ToArray(), 16);
            zwjSNEx.stGuidTime = NdaDefine.ToSystemTime(respInfo.GuidTime.ToStringUtf8());
            // Unlike btZwjSN above, btSN takes the raw serial bytes without a fixed length.
            zwjSNEx.btSN = respInfo.ZwjSn.ToArray();
            zwjSNEx.stProductionTime = NdaDefine.ToSystemTime(respInfo.FactoryTime.ToStringUtf8());
            zwjSNEx.dwCnp = respInfo.CopyCounter;
            zwjSNEx.stCpnTime = NdaDefine.ToSystemTime(respInfo.CNPTime.ToStringUtf8());
            zwjSNEx.btCpnLanguate = (byte)respInfo.CNPLanguage;
            zwjSNEx.btCompatibility = (byte)respInfo.CNPCompatib;


            // The list holds the main unit first, then every aux entry from the reply with no 32
            // cap; 40 aux entries give 41 list items.
            List<NdaDefine.NdaXwjSn> listXwjSN = new List<NdaDefine.NdaXwjSn>();
            var mainXwjSN = new NdaDefine.NdaXwjSn();
            mainXwjSN.btXwjID = (byte)respInfo.MainXwjInfo.XwjNo;
            mainXwjSN.btGuid = NdaDefine.ToArray(respInfo.MainXwjInfo.GuidNo.ToArray(), 16);
            mainXwjSN.stGuidTime = NdaDefine.ToSystemTime(respInfo.MainXwjInfo.GuidTime.ToStringUtf8());
            mainXwjSN.btSN = NdaDefine.ToArray(respInfo.MainXwjInfo.FactorySN.ToArray(), 13);
            mainXwjSN.stProductionTime = NdaDefine.ToSystemTime(respInfo.MainXwjInfo.FactoryTime.ToStringUtf8());
            // The Language field of the reply is stored in dwXwjFuncTion, for the main unit here
            // and for each aux unit below.
            mainXwjSN.dwXwjFuncTion = respInfo.MainXwjInfo.Language;
            listXwjSN.Add(mainXwjSN);

            foreach (var index in respInfo.AuxXwjInfoList)
            {
                var auxXwjSN = new NdaDefine.NdaXwjSn();
                auxXwjSN.btXwjID = (byte)index.XwjNo;
                auxXwjSN.btGuid = NdaDefine.ToArray(index.GuidNo.ToArray(), 16);
                auxXwjSN.stGuidTime = NdaDefine.ToSystemTime(index.GuidTime.ToStringUtf8());
                auxXwjSN.btSN = NdaDefine.ToArray(index.FactorySN.ToArray(), 13);
                auxXwjSN.stProductionTime = NdaDefine.ToSystemTime(index.FactoryTime.ToStringUtf8());
                auxXwjSN.dwXwjFuncTion = index.Language;
                listXwjSN.Add(auxXwjSN);
            }

            // 获取占位机版本回应
            if (curCmd is CmdGetVersionInfoPlus cmdGetVer)
            {
                // When the finished command is a CmdGetVersionInfoPlus, its Parent is attached to
                // all three events; only the version event carries the channel ID.
                SendMsgToParent(curCmd, respVerInfo, NetEvent.type.GetZwjSnEx, zwjSNEx, cmdGetVer.Parent);
                SendMsgToParent(curCmd, respVerInfo, NetEvent.type.GetXwjSn, listXwjSN, cmdGetVer.Parent);
                SendMsgToParent(curCmd, respVerInfo, NetEvent.type.GetVersion, verInfo, cmdGetVer.Parent, (int)respInfo.ChlID);

            }
            else
            {
                // Without such a command (curCmd may also be null), the same three events go out
                // with no parent.
                SendMsgToParent(curCmd, respVerInfo, NetEvent.type.GetZwjSnEx, zwjSNEx);
                SendMsgToParent(curCmd, respVerInfo, NetEvent.type.GetXwjSn, listXwjSN);
                SendMsgToParent(curCmd, respVerInfo, NetEvent.type.GetVersion, verInfo, null, (int)respInfo.ChlID);
            }
        }

        // 发送设置映射plus协议
        public void SendSetMapPlus(Common.DevType.type devType, UInt16 sDevID, SELNEVEX.TPacketSetAuxMap proto)
        {
            // The caller supplies the mapping proto; the packet is sent at once via SendPlusCmd
            // rather than queued with SaveCmd.
            PacketPlus packet = new PacketPlus((ushort)CmdUID.CMD_SET_AUX_MAP, (ProtoInterface)proto);
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            LogHit(string.Format("设备{0}-{1}发送设置辅助通道映射", devType, sDevID));
            SendPlusCmd(packet);
        }


        // OnXXX仅收到数据时处理
        // SendCmdXXX用于用户发送命令
        private void OnPlusRespSetMap(List<byte> data)
        {
            // Handles the set-aux-map response; only packets flagged as a response are acted on.
            PacketPlusResp respSetMap = new PacketPlusResp(0, null);
            respSetMap.ParseProto += SELNEVEX.TRespSetAuxMap.ParseFrom;
            if (respSetMap.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送设置辅助通道映射回应解包失败"));
                return;
            }

            // Packets with any other sub flag are ignored, including the queue advance.
            if (respSetMap.SubFlagg == PacketPlus.SubFlag.res)
            {
                SELNEVEX.TRespSetAuxMap respMap = (SELNEVEX.TRespSetAuxMap)respSetMap.Proto;
                LogHit(string.Format("设置{0}-{1}辅助通道映射回应，result:{2}",
                              (Common.DevType.type)respSetMap.DevType, respSetMap.DevID, respSetMap.ResultStr));
                var curCmd = SendNextCmd((Common.DevType.type)respSetMap.DevType, respSetMap.DevID, CmdToSvr.CmdType.SetMap, respSetMap.ResultEx);
                if (!ResultSuccess(respSetMap.ResultEx))
                {
                    SendMsgToParent(curCmd, respSetMap, NetEvent.type.SendMap_Failed);
                }
                else
                {
                    // On success with no further queued command, device info is requested again.
                    if (curCmd == null)
                    {
                        SendGetPlusDevInfo((Common.DevType.type)respSetMap.DevType, respSetMap.DevID);
                    }
                }

                // The success event is posted after that request; a failed result gets only
                // SendMap_Failed.
                if (ResultSuccess(respSetMap.ResultEx))
                {
                    SendMsgToParent(curCmd, respSetMap, NetEvent.type.SendMapSuccess);
                }
            }
        }

        // 发送文件回应
        private void OnRespPutFile(List<byte> data)
        {
            // Handles a file-block response, which may belong to a step file, reset, move,
            // lower-unit update, history continuation or adapter JSON transfer.
            PacketPlusResp respPutFile = new PacketPlusResp(0, null);
            respPutFile.ParseProto += TRespPutFile.ParseFrom;
            if (respPutFile.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("发送文件信息回应解包失败"));
                return;
            }

            // All command types that send files are passed to SendNextCmd together.
            List<CmdToSvr.CmdType> ignoreCmds = new List<CmdToSvr.CmdType>
            { CmdToSvr.CmdType.PutFile, CmdToSvr.CmdType.StepReset, CmdToSvr.CmdType.MoveEx,
              CmdToSvr.CmdType.UpdateXwjEx, CmdToSvr.CmdType.HisContinueEx, CmdToSvr.CmdType.PutAdapterJson };
            var curCmd = SendNextCmd((Common.DevType.type)respPutFile.DevType, respPutFile.DevID, ignoreCmds, respPutFile.ResultEx);
            // On failure, lower-unit update commands get no failure event; adapter JSON gets
            // SendAdapterJsonConfFail; anything else gets SendStep_Failed, and a move command also
            // gets UpgradeMove_Failed. The return stops any progress event.
            if (!ResultSuccess(respPutFile.ResultEx))
            {
                LogErr(string.Format("{0}-{1}发送文件数据回应:{2}", (Common.DevType.type)respPutFile.DevType, respPutFile.DevID, respPutFile.ResultStr));
                // 下位机升级失败不按工步文件失败处理
                if (curCmd == null || curCmd.CurrCmdType != CmdToSvr.CmdType.UpdateXwjEx)
                {
                    // 适配器升级文件,回应失败
                    if (curCmd != null && curCmd.CurrCmdType == CmdToSvr.CmdType.PutAdapterJson)
                    {
                        // The start channel, step and parent are looked up from curCmd, which may
                        // be null here.
                        SendMsgToParent(curCmd, respPutFile, NetEvent.type.SendAdapterJsonConfFail, respPutFile.ResultEx, GetStartChl(curCmd),
                            GetStartStep(curCmd), GetStartParent(curCmd));
                    }
                    else
                    {
                        // 发送文件失败，不一定是工步文件
                        SendMsgToParent(curCmd, respPutFile, NetEvent.type.SendStep_Failed, respPutFile.ResultEx, GetStartChl(curCmd), GetStartStep(curCmd), GetStartParent(curCmd));

                        // For a move, the failure event carries the destination channel ID and the
                        // channel index taken from the command.
                        if (curCmd != null && curCmd.CurrCmdType == CmdToSvr.CmdType.MoveEx)
                        {
                            // 迁移失败的时候会发送工步文件
                            SendMsgToParent(curCmd, respPutFile, NetEvent.type.UpgradeMove_Failed, respPutFile.ResultEx,
                                (ulong)((CmdUpgradeMovePlus)curCmd).MoveToChl.ChlID,
                            ((CmdUpgradeMovePlus)curCmd).ChlIndex);
                        }
                    }
                }

                return;
            }
            else
            {
                // An adapter file counts as done only when the block index equals the block count;
                // with BlockCount 5, index 5 posts success and index 3 posts nothing.
                var respInfo = (SELNEVEX.TRespPutFile)respPutFile.Proto;
                if (respInfo != null && respInfo.FileType == (uint)ConstantC.FileType.ADAPTER_FILE && respInfo.BlockCount == respInfo.BlockIndex)
                {
                    // 最后一帧没问题，成功
                    SendMsgToParent(curCmd, respPutFile, NetEvent.type.SendAdapterJsonConfSuccess, respPutFile.ResultEx);
                }
            }

            // 下位机升级
            if (curCmd != null && curCmd.CurrCmdType == CmdToSvr.CmdType.UpdateXwjEx && curCmd is CmdUpdateXwjPlus cmdUpdateXwj)
            {
                // Every successful block of a lower-unit update reports its packet index and total
                // packet count as progress.
                SendMsgToParent(curCmd, respPutFile, NetEvent.type.SendUpdateXwj, respPutFile.ResultEx, cmdUpdateXwj.PacketIndex, cmdUpdateXwj.PacketCount);
            }
        }

        // 发送下位机升级文件
        private void SendUpdateXwjPlus(byte devType, UInt16 devID, List<byte> listXwjID, byte[] zwjBuf, Common.ChlType.type chlType)
        {
            // listXwjID is a bit mask: bit j of byte i selects unit ID i*8+j. For bytes 0x05,
            // 0x02, bits 0 and 2 of byte 0 give IDs 0 and 2, and bit 1 of byte 1 gives 9.
            CmdUpdateXwjPlus cmd = new CmdUpdateXwjPlus(this, devType, devID);
            for (int i = 0; i < listXwjID.Count; ++i)
            {
                for (int j = 0; j < 8; ++j)
                {
                    if ((listXwjID[i] & (1 << j)) != 0)
                    {
                        cmd.ListXwjID.Add((uint)(i * 8 + j));
                    }
                }
            }
            // The file buffer is set before the command is queued, so the queued command already
            // carries its data.
            cmd.SetBuf(zwjBuf, chlType);
            SaveCmd((Common.DevType.type)devType, devID, cmd);
        }

        // 接收下位机升级进度
        private void OnCmdUpdateXwjProgress(List<byte> data)
        {
            // Progress arrives as a plain PacketPlus, not a response, and SendNextCmd is not
            // called, so the command queue is left as is.
            PacketPlus packet = new PacketPlus(0, null);
            packet.ParseProto += TPacketXwjUpdateState.ParseFrom;

            if (packet.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("下位机升级进度解包失败"));
                return;
            }

            // The event is posted with no command, using the unit count, current unit index and
            // percentage straight from the packet.
            var proto = (TPacketXwjUpdateState)packet.Proto;
            // 下位机升级直接发提示到UI
            SendMsgToParent(null, packet, NetEvent.type.UpdateXwjProgress, proto.XwjCount, proto.CurrXwjIndex, proto.ProcessPercent);
        }

        // 发送重置命令，根据重置工步id找开始工步，然后开始步，开始步的全局序号24(时间)，设置成上次循环结束的步全局序号24
        private void SendResetStep85(Common.Channel chl, Step srcStep, object parent, bool bIsBusIndexMap = false)
        {
            // Any exception while building the reset command is logged and swallowed, so nothing
            // is queued for that attempt.
            try
            {
                Step step;
                // If ConvertResetStep returns false, no reset is sent and nothing is logged here.
                if (!ConvertResetStep(chl, srcStep, bIsBusIndexMap, out step))
                {
                    return;
                }

                // A fresh GUID is created for each reset command and is logged in hex below.
                Guid guid = Guid.NewGuid();
                // 根据guid转换新step
                CmdResetStep85 cmd = new CmdResetStep85(this, (byte)chl.DevType, chl.DevID);
                cmd.Parent = parent;
                // 配方信息赋值(编辑器里建的工步没有, 由工步生成, 同启动)
                cmd.XmlInfo = step.XmlInfo ?? Common.XmlStep.GetStepStartXmlInfo(step);
                cmd.ChlID = chl.ChlID;
                cmd.Guid = guid.ToByteArray();
                cmd.Step = step;
                cmd.sysConfig = this.sysConfig;

                // SetCmds runs after every field is assigned and before SaveCmd queues the
                // command.
                cmd.SetCmds();

                SaveCmd(chl.DevType, chl.DevID, cmd);

                LogHit(String.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}", chl.ToString(), step.StartStepID, StrChg.BufToStr16(cmd.Guid, false)));
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
        }

        // 收到重置回应
        private void OnPlusRespResetStep(List<byte> data)
        {
            // Handles the reset-step response; on success it only moves the queue on.
            PacketPlusResp respReset = new PacketPlusResp(0, null);
            respReset.ParseProto += SELNEVEX.TRespStepReset.ParseFrom;
            if (respReset.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("重置工步回应解包失败"));
                return;
            }

            List<CmdToSvr.CmdType> ignoreCmds = new List<CmdToSvr.CmdType> {
                CmdToSvr.CmdType.StepReset
            };

            // Only the StepReset command type is passed to SendNextCmd.
            var cmdResp = SendNextCmd((Common.DevType.type)respReset.DevType, respReset.DevID, ignoreCmds, respReset.ResultEx);
            if (!ResultSuccess(respReset.ResultEx))
            {
                LogErr(string.Format("{0}-{1}重置工步回应:{2}", (Common.DevType.type)respReset.DevType, respReset.DevID, respReset.ResultStr));
                // 发送重置工步失败，校准存在重置工步失败可以忽略
                SendEventResetStep(GetResetParent(cmdResp), respReset.DevType, respReset.DevID, respReset.UnitID, (int)((cmdResp as CmdResetStep85)?.ChlID ?? 0), respReset.ResultEx);
                return;
            }
        }

        // 返回表格指针用来设置工步表格迁移字段

        public uint SendHisContinue(Channel chl, UInt32 nTestID, Channel hisChl, UInt32 nHisTestID, byte[] esBuf, Common.Ndc.NdcFile ndcLastDf,
            Step step, uint nMaxSeqID, bool bResumeWorking, bool bTestRecover, UInt32 nLogCount, UInt32 nFreeCount, UInt32 nRunIndex, StepStartXmlInfo stepStartXmlInfo = null,
            BackupParam backupTask = null)
        {
            // 新数据序号复制到新数据
            step?.HisContinueMergeN2Group();

            // 4S normal devices take the separate SendHisContinue83 path and its return value; the
            // merge of the step above already ran for them.
            if (DevType.Is4SNormal(chl.DevType))
            {
                return SendHisContinue83(chl, nTestID, hisChl, nHisTestID, esBuf, ndcLastDf,
                    step, nMaxSeqID, bResumeWorking, bTestRecover, nLogCount, nFreeCount, nRunIndex, stepStartXmlInfo, backupTask);
            }

            // If the device is not found, 0 is returned and nothing is queued.
            var dev = LookForDev(chl.DevType, chl.DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendHisContinue 查找设备{0}-{1}失败", chl.DevType, chl.DevID));
                return 0;
            }

            // lastDf always gets RunInfo and TestInfo; MainData is set only when a last data frame
            // is given, and without one RunInfo is built empty.
            TProtoOneDf.Builder lastDf = TProtoOneDf.CreateBuilder();
            TProtoMainData.Builder mainData = TProtoMainData.CreateBuilder();
            TProtoRunInfo.Builder runInfo = TProtoRunInfo.CreateBuilder();
            if (ndcLastDf != null)
            {
                // Each value is read in a fixed unit (volt, current, capacity, energy) before
                // being copied into the protobuf fields.
                mainData.Voltage = (float)ndcLastDf.Volt(Unit.UnitIndex.Volt_U18); ;
                mainData.Current = (float)ndcLastDf.Curr(Unit.UnitIndex.Curr_U34);
                mainData.ChgCap = (ndcLastDf.CCap(Unit.UnitIndex.Cap_U50));
                mainData.DchgCap = (ndcLastDf.DCap(Unit.UnitIndex.Cap_U50));
                mainData.ChgEnergy = (ndcLastDf.CEng(Unit.UnitIndex.Eng_U66));
                mainData.DchgEnergy = (ndcLastDf.DEng(Unit.UnitIndex.Eng_U66));
                mainData.TotalCap = (ndcLastDf.TotalCap(Unit.UnitIndex.Cap_U50));
                mainData.TotalEng = (ndcLastDf.TotalEng(Unit.UnitIndex.Eng_U66));
                mainData.StatusSwitchNum = nRunIndex;//状态序号

                lastDf.MainData = mainData.Build();
                runInfo.StepSwitchNum = (uint)ndcLastDf.StepChgCount();
                runInfo.AllRunTime = ndcLastDf.TotalTime();
                // RealTime is whole seconds since 1970-01-01 of the frame time; 1970-01-02 00:00
                // gives 86400.
                var timespan = (ndcLastDf.ATime() - new DateTime(1970, 1, 1, 0, 0, 0, 0));
                runInfo.RealTime = Common.BTS.ToUInt32(timespan.TotalSeconds);
                runInfo.CycleNo = (uint)ndcLastDf.CycleID();
                runInfo.RunStepCnt = (uint)ndcLastDf.StepIndex();
                // Sub-step IDs are copied until the first zero; IDs 3, 7, 0, 9 give the list 3, 7.
                for (int i = 0; i < ndcLastDf.SubStepCount(); ++i)
                {
                    uint stepID = ndcLastDf.SubStepID(i);
                    // 让步号结束
                    if (stepID == 0)
                    {
                        break;
                    }
                    runInfo.StepNoList.Add(stepID);
                }
                runInfo.StepType = (SELNEVEX.TStepType)ndcLastDf.StepType();
                runInfo.StepRunTime = ndcLastDf.TestTime();
            }
            lastDf.RunInfo = runInfo.Build();

            TProtoTestInfo.Builder testInfo = TProtoTestInfo.CreateBuilder();
            // The next data serial is the highest sequence number supplied by the caller.
            testInfo.DataSerial = nMaxSeqID;
            lastDf.TestInfo = testInfo.Build();
            // 日志
            if (bTestRecover && nLogCount != 0)
            {
                // Log and idle-data serials are added only for a test recovery and only when
                // non-zero.
                TProtoLogData.Builder logData = TProtoLogData.CreateBuilder();
                logData.LogSerial = nLogCount;
                lastDf.LogDataList.Add(logData.Build());
            }

            // 闲时数据
            if (bTestRecover && nFreeCount != 0)
            {
                TProtoFreeData.Builder freeData = TProtoFreeData.CreateBuilder();
                freeData.DataSerial = nFreeCount;
                lastDf.FreeDataList.Add(freeData.Build());
            }

            Guid guid = Guid.NewGuid();
            // 根据guid转换新step
            CmdHisContinue cmd = new CmdHisContinue(this, (byte)chl.DevType, chl.DevID);

            // Outside recovery, a channel whose work type is not cycle gets the clear flag.
            if (!bTestRecover)
            {
                if (chl.WorkTypee != Common.WorkType.type.Work_Cycle)
                {
                    // 设置成恢复暂停非循环和标志位置0一样
                    cmd.SetClearFlag();
                }
            }

            // 配置是否接续暂停还是恢复工作
            if (!dev.EnableHisContinueCustom)
            {
                LogHit("中位机版本历史数据接续不支持配置状态是恢复还是停止");
            }
            else if (!AllowHisContinueCustom)
            {
                LogHit("服务器版本历史数据接续不支持配置状态是恢复还是停止");
            }
            else if (bTestRecover)
            {
                LogHit("恢复测试接续");
                cmd.ContinueType = TResumType.resum_resume;
            }
            else if (bResumeWorking)
            {
                // 在暂停导致的停止下接续的暂停按之前状态恢复
                LogHit("历史数据接续后通道恢复原来的工作状态");
                cmd.ContinueType = TResumType.resum_recover;
            }
            else
            {
                // 用户手动暂停导致的接续默认暂停
                LogHit("历史数据接续后通道状态恢复停止");
                cmd.ContinueType = TResumType.resum_pause;
            }

            cmd.XmlInfo = stepStartXmlInfo;
            cmd.BackupTask = backupTask;
            cmd.ChlID = chl.ChlID;
            cmd.HisContinueChl = hisChl;
            cmd.HisContinueTestID = nHisTestID;
            cmd.Guid = guid.ToByteArray();
            cmd.Step = step;
            cmd.EsBuf = esBuf;
            cmd.LastDf = lastDf;
            cmd.TestID = nTestID;
            cmd.sysConfig = this.sysConfig;

            // SetCmds runs after every field is filled and before the command is queued.
            cmd.SetCmds();
            if (ndcLastDf != null)
            {
                LogHit(string.Format("开始历史数据接续，{0}, 测试ID:{1},GUID:{2},数据序号:{3},工步序号:{4},状态序号:{5},日志序号{6},闲时数据序号:{7}",
                    chl.ToString(), nTestID, StrChg.BufToStr16(cmd.Guid, false), ndcLastDf.SeqID(true), ndcLastDf.StepIndex(), nRunIndex, nLogCount, nFreeCount));
            }
            else
            {
                LogHit(string.Format("开始历史数据接续，{0}, 测试ID:{1},GUID:{2},状态序号:{3},日志序号{4},闲时数据序号:{5}",
                 chl.ToString(), nTestID, StrChg.BufToStr16(cmd.Guid, false), nRunIndex, nLogCount, nFreeCount));
            }

            SaveCmd(chl.DevType, chl.DevID, cmd);
            // The command's global packet index is returned after queuing; callers store it in the
            // step table.
            return cmd.GlobalPacketIndex;
        }

        /// <summary>
        /// Handles the history-continuation response; on success it only moves the queue on.
        /// </summary>
        private void OnPlusRespHisConginue(List<byte> data)
        {
            PacketPlusResp respHis = new PacketPlusResp(0, null);
            respHis.ParseProto += SELNEVEX.TRespESFileInfo.ParseFrom;
            if (respHis.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("历史数据接续回应解包失败"));
                return;
            }
            List<CmdToSvr.CmdType> ignoreCmds = new List<CmdToSvr.CmdType> { CmdToSvr.CmdType.HisContinueEx };

            // Only HisContinueEx is passed to SendNextCmd.
            var cmdResp = SendNextCmd((Common.DevType.type)respHis.DevType, respHis.DevID, ignoreCmds, respHis.ResultEx);
            if (!ResultSuccess(respHis.ResultEx))
            {
                LogErr(string.Format("{0}-{1}历史数据接续回应:{2}", (Common.DevType.type)respHis.DevType, respHis.DevID, respHis.ResultStr));
                SendMsgToParent(cmdResp, respHis, NetEvent.type.HisContinue_Failed);
                return;
            }
        }

        // 迁移通道
        private void SendMoveChlPlus(Channel chlMoveFrom, Channel chlMoveTo, bool bMoveAux)
        {
            // The move command is addressed and queued to the destination channel's device.
            CmdMovePlus cmd = new CmdMovePlus(this, chlMoveFrom, chlMoveTo, (byte)chlMoveTo.DevType, chlMoveTo.DevID);
            // The XML info is read from the database with the source channel's server IP, device,
            // unit and channel.
            cmd.XmlInfo = Common.MySql.GetXmlInfoFromSql(chlMoveFrom.SvrIP, (byte)chlMoveFrom.DevType, chlMoveFrom.DevID,chlMoveFrom.UnitID, chlMoveFrom.ChlID, 0, -1);
            cmd.IsMoveAux = bMoveAux;
            Guid guid = Guid.NewGuid();
            cmd.Guid = guid.ToByteArray();
            cmd.sysConfig = this.sysConfig;
            SaveCmd(chlMoveTo.DevType, chlMoveTo.DevID, cmd);
        }

        private void OnPlusRespMove(List<byte> data)
        {
            PacketPlusResp respMove = new PacketPlusResp(0, null);
            respMove.ParseProto += SELNEVEX.TRespMove.ParseFrom;
            if (respMove.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("迁移回应解包失败"));
                return;
            }

            // Both SetMap and MoveEx are passed to SendNextCmd.
            List<CmdToSvr.CmdType> ignoreCmds = new List<CmdToSvr.CmdType> { CmdToSvr.CmdType.SetMap, CmdToSvr.CmdType.MoveEx };

            var cmdResp = SendNextCmd((Common.DevType.type)respMove.DevType, respMove.DevID, ignoreCmds, respMove.ResultEx);
            if (!ResultSuccess(respMove.ResultEx))
            {
                LogErr(string.Format("{0}-{1}迁移回应:{2}", (Common.DevType.type)respMove.DevType, respMove.DevID, respMove.ResultStr));
                // A move failure adds UpgradeMove_Failed only when the finished command is MoveEx,
                // with the destination channel ID and channel index.
                if (cmdResp != null && cmdResp.CurrCmdType == CmdToSvr.CmdType.MoveEx)
                {
                    // 迁移失败的时候会发送工步文件
                    SendMsgToParent(cmdResp, respMove, NetEvent.type.UpgradeMove_Failed, respMove.ResultEx,
                        (ulong)((CmdUpgradeMovePlus)cmdResp).MoveToChl.ChlID, ((CmdUpgradeMovePlus)cmdResp).ChlIndex);
                }

                return;
            }
        }

        private void SendCmdHeartBeatPlus()
        {
            // The default heartbeat message is turned into a builder to set the counter, then
            // rebuilt and put back into the packet.
            PacketPlus packet = new PacketPlus((ushort)CmdUID.CMD_CLIENT_HEART, (ProtoInterface)SELNEVEX.TPacketClientHeart.DefaultInstance);
            SELNEVEX.TPacketClientHeart.Builder pkt = ((SELNEVEX.TPacketClientHeart)packet.Proto).ToBuilder();
            // The counter uses post-increment: each heartbeat carries the current _heartIndex,
            // then the field goes up by one.
            pkt.Counter = _heartIndex++;
            packet.Proto = (ProtoInterface)pkt.Build();
            // The heartbeat is sent at once, outside the command queue.
            SendPlusCmd(packet);
        }
    }
}
