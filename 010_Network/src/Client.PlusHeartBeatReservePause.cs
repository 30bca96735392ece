/*
 * Builds protobuf command packets for devices and handles their replies, along with the server
 * heartbeat reply. The commands cover TFTP file transfer, channel paralleling, reserved pause set
 * and get, device ID change, restart, channel lighting, and a queued move command. Each send
 * method fills a PacketPlus with a fixed command number and with a device type and ID taken from
 * its arguments or its first channel, then hands it to SendCmd. Each reply handler gives a fresh
 * PacketPlusResp the matching ParseFrom, decodes, drops the reply with a log on a negative result,
 * and otherwise reports to the parent through SendMsgToParent. The heartbeat handler keeps a
 * history of falling free-disk readings to estimate the remaining run time, and reserved-pause
 * queries keep their requester in a dictionary until the reply arrives.
 */
using SELNEVEX;
using Common;
using Newtonsoft.Json;
using Proto;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace Network
{
    public partial class Client : OnLineEx
    {
        /// <summary>
        /// 磁盘可运行的时间
        /// </summary>
        private ulong _DiskEnableTime = 0;


        /// <summary>
        /// Applies one heartbeat reply to the shared server status. Each status flag is logged only
        /// when it differs from the stored value and is then stored, so a change is reported once.
        /// The stored disk and memory figures are overwritten only near the end, so every
        /// comparison above that point sees the previous heartbeat's values.
        /// </summary>
        private void OnPlusRespHeartBeat(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            // The body parser is attached before Decode is called, and every reply handler below
            // follows the same pattern with its own reply type.
            packet.ParseProto += TRespClientHeart.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            // A negative result means the reply could not be parsed, and the stored status is left
            // untouched.
            if (nResult < 0)
            {
                LogErr(string.Format("心跳回应解包失败"));
                return;
            }
            TRespClientHeart resp = (TRespClientHeart)packet.Proto;
            if (_svrStatus.SvrDiskStatus != resp.DiskStatus)
            {
                LogHit(string.Format("服务器磁盘空间不足状态:{0}", resp.DiskStatus));
            }
            _svrStatus.SvrDiskStatus = resp.DiskStatus;
            if (_svrStatus.SvrMemoryStatus != resp.MemoryStatus)
            {
                LogHit(string.Format("服务器内存不足状态:{0}", resp.MemoryStatus));
            }
            _svrStatus.SvrMemoryStatus = resp.MemoryStatus;
            if (_svrStatus.SvrThreadStatus != resp.ThreadStatus)
            {
                LogHit(string.Format("服务器繁忙状态:{0}", resp.ThreadStatus));
            }
            _svrStatus.SvrThreadStatus = resp.ThreadStatus;
            // The MySQL flag is compared here but stored only after the disk block, together with
            // the other disk and memory figures.
            if (_svrStatus.SvrMysqlStatus != resp.MysqlStatus)
            {
                LogHit(string.Format("服务器数据库异常状态:{0}", resp.MysqlStatus));
            }
            // Only a drop in NDC free space is added to the history, with the current time, so the
            // history describes a shrinking disk. A rise is handled below, and an equal reading
            // leaves the history unchanged.
            if (resp.NdcRootFreeDisk < _svrStatus.NdcFreeDisk)
            {
                LogHit(string.Format("服务器磁盘空闲大小:{1}M,减少{0}M", _svrStatus.NdcFreeDisk - resp.NdcRootFreeDisk, resp.NdcRootFreeDisk));
                _svrFreeDisk.Add(new Tuple<int, DateTime>(resp.NdcRootFreeDisk, DateTime.Now));
                // The target is free space minus 5% of the total, so the estimate is the time
                // until free space reaches that reserve. Example: free 1000 and total 10000 give a
                // target of 500, and a loss of 1 per second gives 500 seconds. When free space is
                // already below the reserve, the target is negative.
                double dEnable = GetEnableTime(_svrFreeDisk, resp.NdcRootFreeDisk - resp.NdcRootTotalDisk * 0.05);
                // An estimate that truncates to zero, from too few readings or no usable rate,
                // logs nothing. Otherwise the seconds are shown as seconds below one hour, as
                // hours below one day, and as days beyond that.
                if ((int)dEnable != 0)
                {
                    if (dEnable < 3600)
                    {
                        LogHit(string.Format("预计可运行{0:f0}秒", dEnable));
                    }
                    else if (dEnable < 86400)
                    {
                        LogHit(string.Format("预计可运行{0:f0}小时", dEnable / 3600));

                    }
                    else
                    {
                        LogHit(string.Format("预计可运行{0:f0}天", (dEnable / 3600) / 24));
                    }
                }
                // Estimates at or above 315360000 seconds and negative estimates are stored as 0,
                // the same value that is stored when there is no estimate.
                _DiskEnableTime = (ulong)dEnable;
                if (_DiskEnableTime >= 315360000 || dEnable < 0)
                {
                    _DiskEnableTime = 0;
                }
            }
            else if (resp.NdcRootFreeDisk > _svrStatus.NdcFreeDisk)
            {
                // A stored value of 0 is the state before any reading, so the first heartbeat's
                // rise from 0 is not logged.
                if (_svrStatus.NdcFreeDisk != 0)
                {
                    LogHit(string.Format("服务器磁盘释放部分空间,原空闲大小:{0}M,现空闲大小:{1}M", _svrStatus.NdcFreeDisk, resp.NdcRootFreeDisk));
                }

                // A rise of at least 100 (logged as M) discards the history, so the next estimate
                // uses only readings taken after the space was freed. Smaller rises keep the
                // history.
                if (resp.NdcRootFreeDisk - _svrStatus.NdcFreeDisk >= 100)
                {
                    _svrFreeDisk.Clear();
                }
            }
            _svrStatus.SvrMysqlStatus = resp.MysqlStatus;
            _svrStatus.DbRoot = resp.DbRoot;
            _svrStatus.DbFreeDisk = resp.DbRootFreeDisk;
            _svrStatus.DbTotalDisk = resp.DbRootTotalDisk;
            _svrStatus.NdcRoot = resp.NdcRoot;
            _svrStatus.NdcFreeDisk = resp.NdcRootFreeDisk;
            _svrStatus.NdcTotalDisk = resp.NdcRootTotalDisk;
            _svrStatus.MemoryTotal = resp.MemoryTotal;
            _svrStatus.MemoryFree = resp.MemoryFree;
            _svrStatus.VirMemoryTotal = resp.VirMemoryTotal;
            _svrStatus.VirMemoryFree = resp.VirMemoryFree;

            // The parent first receives the plain status event, and then the heartbeat event
            // carrying the packet and the decoded reply.
            SendMsgToParent(NetEvent.type.ServiceStatus);
            SendMsgToParent(null, packet, NetEvent.type.ClientHeartBeat, resp);
            // The history is trimmed from the front to the newest 50 readings, which bounds the
            // window that GetEnableTime compares.
            while (_svrFreeDisk.Count > 50)
            {
                _svrFreeDisk.RemoveAt(0);
            }
        }

        /// <summary>
        /// Needs at least 20 readings in time order, and returns 0 with fewer. Each of the first
        /// ten readings is paired with the reading ten places from the end; with 20 readings that
        /// gives 0 with 10, 1 with 11, and so on up to 9 with 19. A pair's free-space loss divided
        /// by its elapsed seconds gives a rate, and dTotal divided by that rate gives one estimate.
        /// Pairs whose free space grew are skipped, and the result is the mean of the remaining
        /// estimates, or 0 if none remain.
        /// </summary>
        private double GetEnableTime(List<Tuple<int, DateTime>> listFreeDisk, double dTotal)
        {
            if (listFreeDisk.Count < 20)
            {
                return 0;
            }
            List<double> listTime = new List<double>();
            for (int i = 0; i < 10; i++)
            {
                // Example: 1000 at time t and 900 at t plus 100 seconds give a rate of 1 per
                // second, so a dTotal of 500 yields 500 seconds for this pair.
                double dSub = (double)(listFreeDisk[i].Item1 - listFreeDisk[listFreeDisk.Count - 10 + i].Item1) / (double)(listFreeDisk[listFreeDisk.Count - 10 + i].Item2 - listFreeDisk[i].Item2).TotalSeconds;
                if (dSub < 0)
                {
                    continue;
                }
                double tmpTime = dTotal / dSub;
                listTime.Add(tmpTime);
            }
            if (listTime.Count > 0)
            {
                return listTime.Average();
            }
            return 0;
        }

        /// <summary>
        /// The file type is the upgrade-type enum value, the file name is sent as UTF-8 bytes, and
        /// the port is sent as given. The device type and ID travel in the packet header, not in
        /// the body.
        /// </summary>
        public void SendTftpPlus(DevType.type devType, ushort sDevID, FtpUpgradeType.UpgradeType tftpUpgradeType
            , string strFileName, int nPort)
        {
            PacketPlus packet = new PacketPlus(530, TPacketTftpFile.DefaultInstance);
            TPacketTftpFile.Builder tPack = ((TPacketTftpFile)packet.Proto).ToBuilder();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            tPack.FileType = (uint)tftpUpgradeType;
            tPack.FileName = Google.ProtocolBuffers.ByteString.CopyFromUtf8(strFileName);
            tPack.TftpPort = (uint)nPort;
            packet.Proto = tPack.Build();

            LogHit(string.Format("设备{0}-{1}发送TFTP指令,type:{2}({3}),port:{4},tftpPath:{5}", devType, sDevID
                , tftpUpgradeType, (int)tftpUpgradeType, nPort, strFileName));
            SendCmd(packet);
        }
        private void OnRespSendTftpPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespTftpFile.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if (nResult < 0)
            {
                LogErr(string.Format("发送TFTP指令回应解包失败"));
                return;
            }
            TRespTftpFile resp = (TRespTftpFile)packet.Proto;
            LogDebug(string.Format("发送TFTP指令回应，{0}-{1}，result:{2},type:{3}", (DevType.type)packet.DevType, packet.DevID, packet.ResultEx, resp.FileType));
            // Only replies with file type 1 or 2 reach the parent as SetTftp, and other types are
            // only logged. The result code is logged but is not checked before the reply is
            // forwarded.
            if (resp.FileType == 1 || resp.FileType == 2)
            {
                SendMsgToParent(null, packet, NetEvent.type.SetTftp);
            }
        }


        /// <summary>
        /// The first channel in the list becomes the main channel and the rest become its parallel
        /// channels, so the list must not be empty and its order matters. The device type and ID
        /// come from the first channel only. Operation 1 sets the group and 2 removes it. Example:
        /// channels 3, 4, 5 give main 3, parallel [4, 5], and the log text 3、4、5.
        /// </summary>
        private void OnSetParalDBPlus(List<Channel> listChl, bool bSet)
        {
            PacketPlus packet = new PacketPlus(531, TPacketParallel.DefaultInstance);
            TPacketParallel.Builder tPack = ((TPacketParallel)packet.Proto).ToBuilder();
            packet.DevType = (byte)listChl[0].DevType;
            packet.DevID = listChl[0].DevID;
            if (bSet)
            {
                tPack.Operation = 1;
            }
            else
            {
                tPack.Operation = 2;
            }
            TParallelMap.Builder tPackMap = TParallelMap.CreateBuilder();
            string strChlID = string.Empty;
            for (int i = 0; i < listChl.Count; i++)
            {
                Channel chl = listChl[i] as Channel;
                if (i == 0)
                {
                    tPackMap.MainCh = (uint)chl.ChlID;
                }
                else
                {
                    tPackMap.ParallelChList.Add((uint)chl.ChlID);
                }
                // The separator is added only once an ID is already in the text, so the text never
                // starts with one.
                if (!string.IsNullOrWhiteSpace(strChlID))
                {
                    strChlID += "、";
                }
                strChlID += chl.ChlID.ToString();
            }
            tPack.Parallel = tPackMap.Build();
            packet.Proto = tPack.Build();

            if (bSet)
            {
                LogHit(string.Format("设备{0}-{1}通道{2}设置并联", listChl[0].DevType, listChl[0].DevID, strChlID));
            }
            else
            {
                LogHit(string.Format("设备{0}-{1}通道{2}解除并联", listChl[0].DevType, listChl[0].DevID, strChlID));
            }
            SendCmd(packet);
        }
        /// <summary>
        /// On success, the in-memory links are rebuilt from the reply rather than from the request.
        /// The main channel's existing sub-channels are unlinked first, and then, for operation 1
        /// only, each listed sub-channel found on the device is linked in both directions. For
        /// operation 2 the links stay cleared.
        /// </summary>
        private void OnRespSetParalDbPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespParallel.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if (nResult < 0)
            {
                LogErr(string.Format("发送设置并联指令回应解包失败"));
                return;
            }
            TRespParallel resp = (TRespParallel)packet.Proto;

            if (ResultSuccess(packet.ResultEx))
            {
                string strChlID = string.Empty;

                // If the main channel is not found, no links change and the logged ID text stays
                // empty.
                Channel chl = LookForChl((DevType.type)packet.DevType, packet.DevID, 0, (int)resp.Parallel.MainCh);
                if (chl != null)
                {
                    foreach (Channel subChl in chl.ParallChls)
                    {
                        subChl.ParallMainChl = null;
                    }
                    chl.ParallChls.Clear();
                    strChlID += resp.Parallel.MainCh.ToString();

                    foreach (uint subChlID in resp.Parallel.ParallelChList)
                    {
                        strChlID += "、" + subChlID.ToString();
                        Channel subChl = LookForChl((DevType.type)packet.DevType, packet.DevID, 0, (int)subChlID);
                        if (subChl != null)
                        {
                            if (resp.Operation == 1)
                            {
                                subChl.ParallMainChl = chl;
                                chl.ParallChls.Add(subChl);
                            }
                        }
                    }
                }

                if (resp.Operation == 1)
                {
                    LogHit(string.Format("设备{0}-{1}通道{2}设置并联成功", packet.DevType, packet.DevID, strChlID));
                }
                else
                {
                    LogHit(string.Format("设备{0}-{1}通道{2}解除并联成功", packet.DevType, packet.DevID, strChlID));
                }
                SendMsgToParent(null, packet, NetEvent.type.SetParal);
            }
            else
            {
                LogErr(string.Format("发送设置并联指令回应失败:{0}", packet.ResultStr));
            }

            // The database event is sent whether or not the command succeeded. It carries ResultEx
            // and the main channel number so the receiver can decide what to do, while SetParal
            // above goes out only on success.
            if (resp.Operation == 1)
            {
                SendMsgToParent(null, packet, NetEvent.type.SetParalToDb, packet.ResultEx, 0, (int)resp.Parallel.MainCh);
            }
            else
            {
                SendMsgToParent(null, packet, NetEvent.type.DelParalToDb, packet.ResultEx, 0, (int)resp.Parallel.MainCh);
            }
        }




        /// <summary>
        /// Sends a set or cancel for every listed channel of one device, with the device type and
        /// ID taken from the first channel. Only the first step or cycle entry is sent, the timeout
        /// only when HaveTimeOut is set, and the preset-time flag only when PreTime is true. Any
        /// action other than the set action is sent as operation 2.
        /// </summary>
        private void SendReservePausePlus(List<Channel> listChl, ReservePause reservePause, ReservePause.Action action)
        {
            PacketPlus packet = new PacketPlus(532, TPacketReserveSet.DefaultInstance);
            TPacketReserveSet.Builder tPack = ((TPacketReserveSet)packet.Proto).ToBuilder();
            packet.DevType = (byte)listChl[0].DevType;
            packet.DevID = listChl[0].DevID;
            string strChl = string.Empty;
            foreach (Channel chl in listChl)
            {
                tPack.ChNoList.Add((uint)chl.ChlID);
                if (!string.IsNullOrWhiteSpace(strChl))
                {
                    strChl += ",";
                }
                strChl += chl.ChlID.ToString();
            }
            if (reservePause.ListReserveStepOrCycle.Count > 0)
            {
                ReservePause.ReservePauseStepOrCycle stepOrCycle = reservePause.ListReserveStepOrCycle[0] as ReservePause.ReservePauseStepOrCycle;
                TProtoStepReserve.Builder tStepReverse = TProtoStepReserve.CreateBuilder();
                tStepReverse.StepNo = stepOrCycle.StepID;
                tStepReverse.CycleNo = stepOrCycle.CycleID;
                tPack.StepReserve = tStepReverse.Build();
            }
            if (reservePause.HaveTimeOut)
            {
                tPack.TimeOut = reservePause.TimeOut;
            }
            if (reservePause.PreTime)
            {
                tPack.IsPresetTimeReserve = 1;
            }
            if (action == ReservePause.Action.设置预约暂停)
            {
                tPack.Operation = 1;
                LogHit(string.Format("通道{0}设置预约暂停", strChl));
            }
            else
            {
                tPack.Operation = 2;
                LogHit(string.Format("通道{0}取消预约暂停", strChl));
            }
            packet.Proto = tPack.Build();
            SendCmd(packet);
        }
        private void OnRespReservePausePlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespReserveSet.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if (nResult < 0)
            {
                LogErr(string.Format("发送预约暂停指令回应解包失败"));
                return;
            }
            TRespReserveSet resp = (TRespReserveSet)packet.Proto;
            LogDebug(string.Format("发送预约暂停指令回应，{0}-{1}，result:{2},Operation:{3}", (DevType.type)packet.DevType, packet.DevID, packet.ResultEx, resp.Operation));
            // A successful reply is only logged, and only failures reach the parent, as
            // SendReservePause_Failed.
            if (!ResultSuccess(packet.ResultEx))
            {
                SendMsgToParent(null, packet, NetEvent.type.SendReservePause_Failed);
            }
        }


        /// <summary>
        /// 获取预约暂停的请求者(如接口), 按设备-通道, 回应时带回
        /// </summary>
        private readonly ConcurrentDictionary<string, object> _dicGetReservePauseParent = new ConcurrentDictionary<string, object>();

        /// <summary>
        /// Records who asked, so the reply handler can hand the answer back to that requester.
        /// </summary>
        private void SendGetReservePausePlus(Channel chl, object parent)
        {
            PacketPlus packet = new PacketPlus(533, TPacketReserveGet.DefaultInstance);
            TPacketReserveGet.Builder tPack = ((TPacketReserveGet)packet.Proto).ToBuilder();
            packet.DevType = (byte)chl.DevType;
            packet.DevID = chl.DevID;
            tPack.ChNo = (uint)chl.ChlID;
            packet.Proto = tPack.Build();
            LogHit(string.Format("通道{0}获取预约暂停信息",chl.ToString()));
            // The key joins the numeric device type, the device ID and the channel number with
            // '-', the same fields the reply carries. A second query for the same channel before
            // its reply replaces the stored requester.
            _dicGetReservePauseParent[string.Format("{0}-{1}-{2}", packet.DevType, packet.DevID, tPack.ChNo)] = parent;
            SendCmd(packet);
        }
        /// <summary>
        /// TimeOut is copied from every successful reply, while a step or cycle point is added only
        /// when the reply carries one.
        /// </summary>
        private void OnRespGetReservePausePlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespReserveGet.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if (nResult < 0)
            {
                LogErr(string.Format("获取预约暂停指令回应解包失败"));
                return;
            }
            TRespReserveGet resp = (TRespReserveGet)packet.Proto;
            LogDebug(string.Format("获取预约暂停指令回应，{0}-{1}，result:{2}", (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
            // A failed reply returns before the requester is removed, so that entry stays until
            // the next query on the same channel overwrites it.
            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("获取预约暂停指令回应失败，{0}-{1}，result:{2}", (DevType.type)packet.DevType, packet.DevID, packet.ResultStr));
                return;
            }
            // 回应带回通道的预约暂停点(循环/工步)和超时时间: 通道按它标记, 连同请求者交给上层
            ReservePause reservePause = new ReservePause();
            reservePause.TimeOut = resp.TimeOut;
            if (resp.HasStepReserve)
            {
                reservePause.ListReserveStepOrCycle.Add(new ReservePause.ReservePauseStepOrCycle { CycleID = resp.StepReserve.CycleNo, StepID = resp.StepReserve.StepNo });
            }
            List<Channel> listChl = new List<Channel>();
            Channel chl = LookForChl((DevType.type)packet.DevType, packet.DevID, 0, (int)resp.ChNo);
            if (chl != null)
            {
                // HaveReservePause follows whether the reply carries a step reserve. When the
                // channel is not found, the list passed on stays empty.
                chl.HaveReservePause = resp.HasStepReserve;
                listChl.Add(chl);
            }
            object parent;
            // The requester is removed as it is read. If none was stored, parent is null and the
            // event is still sent.
            _dicGetReservePauseParent.TryRemove(string.Format("{0}-{1}-{2}", packet.DevType, packet.DevID, resp.ChNo), out parent);
            SendMsgToParent(null, packet, NetEvent.type.GetReservePausePlus, packet.ResultEx, parent, resp, listChl, reservePause);
        }


        /// <summary>
        /// The header carries the device's current ID and the body carries its new ID. The reply is
        /// only logged, so no local record of the ID changes here.
        /// </summary>
        private void SendSetDevIDPlus(DevType.type devType, ushort sDevID, ushort sNewDevID)
        {
            PacketPlus packet = new PacketPlus(534, TPacketSetDevID.DefaultInstance);
            TPacketSetDevID.Builder tPack = ((TPacketSetDevID)packet.Proto).ToBuilder();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            tPack.NewDevID = sNewDevID;
            packet.Proto = tPack.Build();
            SendCmd(packet);
        }
        private void OnRespSetDevIDPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespSetDevID.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if (nResult < 0)
            {
                LogErr(string.Format("修改中位机设备号回应解包失败"));
                return;
            }
            TRespSetDevID resp = (TRespSetDevID)packet.Proto;
            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("修改中位机设备号回应失败，{0}-{1}，result:{2}", (DevType.type)packet.DevType
                    , packet.DevID, packet.ResultStr));
                return;
            }
            LogHit(string.Format("修改中位机设备号回应，{0}-{1}", (DevType.type)packet.DevType, packet.DevID));
        }


        /// <summary>
        /// The restart type byte is passed through unchanged, and the reply is only logged.
        /// </summary>
        private void SendRestartZwjPlus(DevType.type devType, ushort sDevID, byte btRestartType)
        {
            PacketPlus packet = new PacketPlus(535, TPacketRestart.DefaultInstance);
            TPacketRestart.Builder tPack = ((TPacketRestart)packet.Proto).ToBuilder();
            packet.DevType = (byte)devType;
            packet.DevID = sDevID;
            tPack.StartType = btRestartType;
            packet.Proto = tPack.Build();
            SendCmd(packet);
        }
        private void OnRespRestartZwjPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespRestart.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if (nResult < 0)
            {
                LogErr(string.Format("重启中位机回应解包失败"));
                return;
            }
            TRespRestart resp = (TRespRestart)packet.Proto;
            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("重启中位机回应失败，{0}-{1}，result:{2}", (DevType.type)packet.DevType
                    , packet.DevID, packet.ResultStr));
                return;
            }
            LogHit(string.Format("重启中位机回应，{0}-{1}", (DevType.type)packet.DevType, packet.DevID));
        }



        /// <summary>
        /// Adds one entry per channel, with state 1 to light and 0 to turn off. The device comes
        /// from the first channel, so the list must not be empty.
        /// </summary>
        private void SendLightPlus(List<Channel> listChl, bool bLight)
        {
            PacketPlus packet = new PacketPlus(536, TPacketLighten.DefaultInstance);
            TPacketLighten.Builder tPack = ((TPacketLighten)packet.Proto).ToBuilder();
            packet.DevType = (byte)listChl[0].DevType;
            packet.DevID = listChl[0].DevID;
            foreach (Channel chl in listChl)
            {
                TProtoLightenOne.Builder tLight = TProtoLightenOne.CreateBuilder();
                tLight.ChNo = (uint)chl.ChlID;
                if (bLight)
                {
                    tLight.State = 1;
                }
                else
                {
                    tLight.State = 0;
                }
                tPack.LightList.Add(tLight.Build());
            }
            packet.Proto = tPack.Build();
            SendCmd(packet);
        }
        private void OnRespLightPlus(List<byte> data)
        {
            PacketPlusResp packet = new PacketPlusResp(0, null);
            packet.ParseProto += TRespLighten.ParseFrom;
            int nResult = packet.Decode(data.ToArray());
            if (nResult < 0)
            {
                LogErr(string.Format("点灯回应解包失败"));
                return;
            }
            TRespLighten resp = (TRespLighten)packet.Proto;
            if (!ResultSuccess(packet.ResultEx))
            {
                LogErr(string.Format("点灯回应失败，{0}-{1}，result:{2}", (DevType.type)packet.DevType
                    , packet.DevID, packet.ResultStr));
                return;
            }
            LogHit(string.Format("点灯回应，{0}-{1}", (DevType.type)packet.DevType, packet.DevID));
        }



        /// <summary>
        /// 调度
        /// </summary>
        /// <param name="chlMoveTo"></param>
        /// <param name="nChlIndex">chxxx ch0</param>
        public void SendUpgradeMovePlus(Channel chlMoveFrom, Channel chlMoveTo, Step step, int nChlIndex
            , StepStartXmlInfo xmlInfo = null)
        {
            // Nothing is sent here. The move command is built for the destination channel's device
            // and queued with SaveCmd under that device.
            CmdUpgradeMovePlus cmd = new CmdUpgradeMovePlus(this, chlMoveFrom, chlMoveTo
                    , (byte)chlMoveTo.DevType, chlMoveTo.DevID);
            // Each move command gets a new GUID as its 16-byte identifier.
            Guid gId = Guid.NewGuid();
            cmd.Guid = gId.ToByteArray();
            cmd.Step = step;
            cmd.XmlInfo = xmlInfo;
            cmd.ChlIndex = nChlIndex;
            cmd.sysConfig = sysConfig;
            // SetCmds runs only after every field above is assigned, and before the command is
            // queued.
            cmd.SetCmds();
            SaveCmd(chlMoveTo.DevType, chlMoveTo.DevID, cmd);
        }
    }
}
