/*
 * Decodes channel-info, auxiliary-channel and combined-device (CombMap) responses into the shared
 * channel and mapping collections, and keeps one command queue per device in which only the head
 * command is in flight. Requests go out through SendCmd or SaveCmd. Each OnResp* handler decodes
 * its packet, updates the stored channels or maps, and reports to the parent through
 * SendMsgToParent. SendNextCmd advances a queue when a matching response arrives, and ResendCmd
 * retries or drops a head that has timed out. A successful connect sends the login at once; a
 * disconnect marks every channel offline and empties all queues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Timers;
using BTSCS;
using Proto;
using static Common.Log;

using Leaver = Common.Log.Leaver;
using Common;

namespace Network
{
    public partial class Client : OnLineEx, IClient
    {
        /// <summary>
        /// Copies the current, voltage and step ranges from a channel-info response onto the
        /// matching stored channels. Channels that LookForChl cannot find are skipped, but the
        /// whole decoded response is still forwarded to the parent at the end.
        /// </summary>
        void OnRespGetChlInfo(List<byte> data)
        {
            PacketGetChlInfo70Resp infoResp = new PacketGetChlInfo70Resp();
            // A negative Decode result means the payload could not be parsed; nothing is updated
            // or reported in that case.
            if (infoResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取通道列表回应解包失败"));
                return;
            }

            foreach (PacketGetChlInfo70Resp.ChlInfo item in infoResp.ListChlInfo)
            {
                // Device type and device ID come from the response header, while sub-device and
                // channel IDs come from each entry.
                Common.Channel chl = LookForChl((Common.DevType.type)infoResp.DevType, infoResp.DevID, item.SubDevID, item.ChlID);

                if (null != item && null != chl)
                {
                    // A charge range of zero leaves all three stored ranges (charge, discharge,
                    // voltage) unchanged; the step-range list below is replaced either way.
                    if (item.ChgRange == 0)
                    {
                        this.LogDebug(String.Format("通道{0}电流量程为0", chl.ToString()));
                    }
                    else
                    {
                        chl.ChgCurrRange = item.ChgRange;
                        chl.DchgCurrRange = item.DChgRange;
                        chl.VoltRange = item.VoltRange;
                    }

                    // The step-range list is rebuilt from the response rather than merged. If
                    // CurrStepRangeCount is 0, the channel ends up with an empty list.
                    chl.ListStepRange.Clear();
                    for (int i = 0; i < item.CurrStepRangeCount; i++)
                    {
                        chl.ListStepRange.Add(item.CurrStepRange[i]);
                    }
                }
            }

            // Reported once per response, after all found channels have been updated.
            base.SendMsgToParent(null, infoResp, NetEvent.type.GetChlInfo);
        }
        #region 辅助通道信息
        /// <summary>
        /// 获取关键值
        /// </summary>
        uint MakeKey(byte btDevType, UInt16 sDevID, byte btSubDevID)
        {
            // Packs the three IDs into one uint: type in bits 24–31, device ID in bits 8–23,
            // sub-device in bits 0–7. Example: type 3, device 0x0102, sub-device 5 gives
            // 0x03000000 + 0x00010200 + 5 = 0x03010205.
            return (uint)(btDevType << 24) + ((uint)sDevID << 8) + btSubDevID;
        }

        /// <summary>
        /// 获取辅助通道列表回应
        /// </summary>
        /// <param name="data"></param>
        void OnRespGetAuxChlInfo(List<byte> data)
        {
            // Aux-channel info arrives over several frames, which are collected in _dicAuxBuf
            // under the MakeKey of device type, device ID and unit ID. The collected bytes are
            // decoded only when the last frame arrives.
            PacketGetAuxChlInfoResp auxInfoResp = new PacketGetAuxChlInfoResp();

            if (auxInfoResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取通道列表回应解包失败"));
                return;
            }

            uint uKey = MakeKey(auxInfoResp.DevType, auxInfoResp.DevID, auxInfoResp.UnitID);
            // Frame 1 always starts a fresh buffer, so any partial data left from an earlier
            // sequence for the same key is dropped.
            if (auxInfoResp.FrameIndex == 1)
            {
                _dicAuxBuf[uKey] = new List<byte>();
            }
            else
            {
                // A later frame with no buffer started (its frame 1 was never seen) is logged and
                // discarded.
                if (!_dicAuxBuf.ContainsKey(uKey))
                {
                    LogErr(string.Format("{0}设备号{1}Buf为null", (Common.DevType.type)auxInfoResp.DevType, auxInfoResp.DevID));
                    return;
                }
            }

            _dicAuxBuf[uKey].AddRange(auxInfoResp.ListBuf);
            // EndFlag 2 marks the last frame. The whole concatenated buffer is decoded and each
            // aux channel's ranges are applied. Other EndFlag values only append.
            if (auxInfoResp.EndFlag == 2)
            {
                List<PacketGetAuxChlInfoResp.AuxChlInfo> findList = auxInfoResp.DecodeAuxChl(_dicAuxBuf[uKey].ToArray());
                for (int i = 0; i < findList.Count; i++)
                {
                    SetAuxChlRange(findList[i]);
                }
            }
        }

        /// <summary>
        /// 设置辅助通道的量程
        /// </summary>
        /// <param name="auxChl"></param>
        void SetAuxChlRange(PacketGetAuxChlInfoResp.AuxChlInfo auxChl)
        {
            // The lookup uses ChlType null_type and 0 for the last argument. Aux channels that are
            // not found are ignored silently.
            AuxChl retChl = LookForAuxChl(
                (Common.DevType.type)auxChl.DevType,
                auxChl.DevID,
                auxChl.SubDevID,
                auxChl.ChlID,
                auxChl.AuxChlID,
                ChlType.type.null_type,
                0);
            if (null == retChl)
            {
                return;
            }

            retChl.VoltRange = auxChl.VoltRange;
            retChl.TempRange = auxChl.TempRange;
            retChl.IrRange = auxChl.IrRange;
        }
        #endregion

        #region 超级映射处理
        /// <summary>
        /// Starts the combined-device discovery chain. Its response is handled by
        /// OnRespGetVirDevList, which then requests the mapping of each combined device it lists.
        /// </summary>
        void SendGetVirDevList(byte btDevType)
        {
            PacketGetAllCombDev getVirListReq = new PacketGetAllCombDev();

            getVirListReq.DevType = btDevType;
            LogDebug(string.Format("获取设备类型{0}对应的超级映射设备列表", (Common.DevType.type)btDevType));

            SendCmd(getVirListReq);
        }

        /// <summary>
        /// 获取超级映射列表回应
        /// </summary>
        /// <param name="data"></param>
        void OnRespGetVirDevList(List<byte> data)
        {
            PacketGetAllCombDevResp getVirListResp = new PacketGetAllCombDevResp();
            if (getVirListResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取超级映射设备列表回应解包失败"));
                return;
            }

            #region 汇报超级映射设备
            string strMsg = string.Empty;
            #endregion

            #region 增加虚拟设备ID
            // Every returned device ID is registered with AddCombID and reported to the parent as
            // a status update (unit 255) before any mapping is requested.
            foreach (byte item in getVirListResp.ListDevID)
            {
                AddCombID(item);
                strMsg += item.ToString() + " ";
                SendMsgToParent(NetEvent.type.UpdateDevStatus, (byte)255, item, 0, true, getVirListResp.DevType, 0);
            }
            // The summary is logged only when at least one combined device came back.
            if (getVirListResp.ListDevID.Count > 0)
            {
                LogHit(string.Format("获取超级映射设备列表回应,原始设备类型:{0}, 设备号:{1}", (Common.DevType.type)getVirListResp.DevType, strMsg));
            }
            
            #endregion

            // 继续获取每个超级设备的映射关系
            foreach (byte item in getVirListResp.ListDevID)
            {
                // Runs as a separate pass, so all combined IDs are registered and reported before
                // the first mapping request goes out.
                SendGetCombMap(getVirListResp.DevType, item);
            }
        }

        void SendGetCombMap(byte btRealDevType, ushort sCombDevID)
        {
            PacketGetCombMap getCombMapReq = new PacketGetCombMap();

            getCombMapReq.DevID = (ushort)sCombDevID;
            getCombMapReq.DevType = btRealDevType;
            // ListDevID holds a byte, so only the low byte of the ushort ID goes into the list,
            // while DevID carries the full value.
            getCombMapReq.ListDevID.Add((byte)sCombDevID);
            LogDebug(string.Format("获取真实设备类型{0},设备号{1}对应的超级映射设备列表", (Common.DevType.type)btRealDevType, sCombDevID));

            SendCmd(getCombMapReq);
        }

        void OnRespGetCombMap(List<byte> data)
        {
            PacketGetCombMapResp getCombMapResp = new PacketGetCombMapResp();
            if (getCombMapResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("获取超级映射回应解包失败"));
                return;
            }

            // Stores the returned mapping under the combined device's ID. The parent is then told
            // with UpdateChlMap so it can refresh channel maps.
            SetCombMap(getCombMapResp.DevID, getCombMapResp.ListCombMap);

            LogHit(string.Format("获取超级映射个数:{0}, 设备类型:{1}", getCombMapResp.ListCombMap.Count, getCombMapResp.DevType));
            // 上报映射信息
            SendMsgToParent(NetEvent.type.UpdateChlMap, 255, getCombMapResp.DevID, 0, getCombMapResp.DevType, 0, 0);
        }

        /// <summary>
        /// 设置超级映射
        /// </summary>
        public void SendSetCombMap(int nCombDevID, List<CombMap> listCombMap)
        {
            PacketSetCombMap setCombMap = new PacketSetCombMap();
            // The list must hold at least one entry, because the packet's DevType is taken from
            // the first mapping. The list itself is handed to the packet as is.
            setCombMap.DevType = listCombMap[0].DevType;
            setCombMap.DevID = (ushort)nCombDevID;
            setCombMap.ListCombMap = listCombMap;

            LogHit(string.Format("设置超级映射，设备类型{0},超级设备号{1}", (Common.DevType.type)listCombMap[0].DevType, nCombDevID));
            SendCmd(setCombMap);
        }

        void OnRespSetCombMap(List<byte> data)
        {
            PacketSetCombMapResp setCombMapResp = new PacketSetCombMapResp();
            if (setCombMapResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("设置超级映射回应解包失败"));
                return;
            }

            LogHit(string.Format("设置超级映射回应:{0},设备号：{1}，设备类型：{2}", setCombMapResp.Result, setCombMapResp.DevID, setCombMapResp.DevType));
            // After a set, the device status is reported and the mapping is requested again. The
            // stored map is therefore refreshed from the server's response rather than from the
            // list that was sent.
            SendMsgToParent(NetEvent.type.UpdateDevStatus, (byte)255, setCombMapResp.DevID, 0, true, setCombMapResp.DevType, 0);

            // 重新获取该设备的超级映射信息
            SendGetCombMap(setCombMapResp.DevType, setCombMapResp.DevID);
        }

        /// <summary>
        /// 删除超级映射
        /// </summary>
        public void SendDelCombMap(int nCombID)
        {
            List<CombMap> listCombMap = LookForCombMap(nCombID);
            // With no stored mapping for this ID, no delete is sent and nothing is reported.
            if (listCombMap.Count <= 0)
            {
                LogHit(string.Format("超级映射设备{0}通道个数为0，不需发送删除命令", nCombID));
                return;
            }

            PacketDelCombMap setCombMap = new PacketDelCombMap();
            setCombMap.DevType = listCombMap[0].DevType;
            setCombMap.DevID = (ushort)nCombID;
            foreach (CombMap item in listCombMap)
            {
                // The packet gets clones of the stored entries, so the packet does not share entry
                // objects with _dicCombMap.
                setCombMap.ListCombMap.Add(item.Clone());
            }
            LogHit(string.Format("删除超级映射，设备类型{0},超级设备号{1}", (Common.DevType.type)listCombMap[0].DevType, nCombID));

            SendCmd(setCombMap);
        }

        /// <summary>
        /// 删除超级映射回应
        /// </summary>
        void OnRespDelCombMap(List<byte> data)
        {
            PacketDelCombMapResp delCombMapResp = new PacketDelCombMapResp();
            if (delCombMapResp.Decode(data.ToArray()) < 0)
            {
                LogErr(string.Format("删除超级映射回应解包失败"));
                return;
            }

            LogHit(string.Format("删除超级映射回应:{0},设备号：{1}，设备类型：{2}", delCombMapResp.Result, delCombMapResp.DevID, delCombMapResp.DevType));
            SendMsgToParent(NetEvent.type.DelCombMap, (byte)255, delCombMapResp.DevID, 0, true, delCombMapResp.DevType, 0);

            // The local mapping is removed only when the delete response arrives, and only after
            // the parent has been notified. The Result value is logged but does not decide the
            // removal.
            if (_dicCombMap.ContainsKey(delCombMapResp.DevID))
            {
                _dicCombMap.Remove(delCombMapResp.DevID);
            }
        }
        #endregion

        #region 属性
        public List<Common.Channel> ListAllChl
        {
            get { return _listChl; }
        }

        public Dictionary<uint, bool> dicCailTool
        {
            get { return _dicCailTool; }
        }

        /// <summary>
        /// 发送队列中的命令总数
        /// </summary>
        public int CmdCount
        {
            get
            {
                // Counts every queued command across all devices, including the head command of
                // each queue that is awaiting its response.
                int nCount = 0;
                foreach (KeyValuePair<uint, List<CmdToSvr>> item in _dicSendCmdList)
                {
                    nCount += item.Value.Count;
                }
                return nCount;
            }
        }

        public int RtCurveTime
        {
            get { return _rtCurveTime; }
            set { _rtCurveTime = value; }
        }

        public PacketGetPopedomResp.UGroupInfo UserGroup
        {
            get { return _currUserGroup; }
        }

        public PacketGetPopedomResp.UserInfo UserInfo
        {
            get { return _currUserInfo; }
        }

        public string CurrUserName
        {
            get { return UserInfo.UserStr; }
        }

        public bool IsUserLogin
        {
            get { return _isUserLogin; }
        }

        /// <summary>
        /// Hides the base member with new and simply forwards to base.Connected.
        /// </summary>
        public new bool Connected
        {
            get { return base.Connected; }
        }

        public Common.Version.ClientVersion Version
        {
            get { return (Common.Version.ClientVersion)_version; }
        }

        public string ClientVer
        {
            get { return _clientVer; }
        }
        #endregion

        public Client(string strIP, object parent, Common.Version.ClientVersion ver = Common.Version.ClientVersion.V513, bool bStart = true)
            : base(strIP, Common.DevType.type.Client, parent, (ushort)ver, bStart)
        {
            _version = (ushort)ver;
            _clientVer = Common.BTS.ClientVersion;
            // In the debug or simulation modes checked here, the client starts already marked as
            // logged in with an administrator user group, so no login response is needed.
            if (Common.TestSimuIni.IsBTSClientDebug() || Common.TestSimuIni.IsDeBugMode())
            {
                _isUserLogin = true;
                _currUserGroup.IsAdmin = true;
                _currUserGroup.UserGroup = Common.StrChg.StrToByte("admin");
                _currUserInfo.User = Common.StrChg.StrToByte("admin");
                _currUserInfo.Pwd = Common.StrChg.StrToByte("<password>");
                _currUserInfo.UserGroup = Common.StrChg.StrToByte("admin");
            }
            _svrStatus = new Common.ServerStatus();
        }

        #region 字段
        Dictionary<uint, Dictionary<int, Common.NewCali.CaliChannel>> _dicRealCailChl = new Dictionary<uint, Dictionary<int, Common.NewCali.CaliChannel>>();
        Dictionary<uint, Dictionary<int, Common.NewCali.CaliXwjBox>> _dicCailXwjBox = new Dictionary<uint, Dictionary<int, Common.NewCali.CaliXwjBox>>();
        Dictionary<uint, Dictionary<int, List<CmdToSvr>>> _dicSendCaliCmdList = new Dictionary<uint, Dictionary<int, List<CmdToSvr>>>();
        Dictionary<uint, Dictionary<int, Common.Cail.CaliChannel>> _dicChlRealCail = new Dictionary<uint, Dictionary<int, Common.Cail.CaliChannel>>();
        Dictionary<uint, Dictionary<int, Common.Cail.CailBox>> _dicXwjCailBox = new Dictionary<uint, Dictionary<int, Common.Cail.CailBox>>();
        Dictionary<uint, List<byte>> _dicAuxBuf = new Dictionary<uint, List<byte>>();
        object _lockListChl = new object();
        List<Common.Channel> _listChl = new List<Common.Channel>();
        protected Dictionary<uint, Common.Device> _dicDev = new Dictionary<uint, Common.Device>();
        protected Dictionary<string, Common.Device> _dicAdapterZwj = new Dictionary<string, Common.Device>();
        Dictionary<uint, List<Common.Channel>> _dicChlInDev = new Dictionary<uint, List<Common.Channel>>();
        Dictionary<uint, Dictionary<uint, Common.Channel>> _dicChls = new Dictionary<uint, Dictionary<uint, Common.Channel>>();
        Dictionary<uint, Dictionary<int, Common.ChlBase>> _dicChlReal = new Dictionary<uint, Dictionary<int, Common.ChlBase>>();
        Dictionary<int, List<CombMap>> _dicCombMap = new Dictionary<int, List<CombMap>>();
        Dictionary<uint, bool> _dicCailTool = new Dictionary<uint, bool>();
        Dictionary<uint, List<CmdToSvr>> _dicSendCmdList = new Dictionary<uint, List<CmdToSvr>>();
        DateTime _timeUserLogin = DateTime.Now;
        PacketGetPopedomResp.UGroupInfo _currUserGroup = new PacketGetPopedomResp.UGroupInfo();
        PacketGetPopedomResp.UserInfo _currUserInfo = new PacketGetPopedomResp.UserInfo();
        string _clientVer = string.Empty;
        public Common.SysConfigParam sysConfig = new Common.SysConfigParam();
        Common.ServerStatus _svrStatus = new Common.ServerStatus();
        List<Tuple<int, DateTime>> _svrFreeDisk = new List<Tuple<int, DateTime>>();
        Dictionary<string, List<byte>> _dicPlusSubBuf = new Dictionary<string, List<byte>>();
        #endregion

        #region 命令队列
        /// <summary>
        /// A result code of 0 means success, and any other value is a failure. Two overloads accept
        /// uint and int codes.
        /// </summary>
        public static bool ResultSuccess(uint iResult)
        {
            return iResult == 0;
        }

        public static bool ResultSuccess(int iResult)
        {
            return iResult == 0;
        }

        /// <summary>
        /// 命令加入设备发送队列，队列中只有该命令时立即发送
        /// </summary>
        protected void SaveCmd(Common.DevType.type devType, int nDevID, CmdToSvr cmd)
        {
            // A null command is logged and never queued, so queues never receive a null entry
            // through this method.
            if (null == cmd)
            {
                LogErr("发送命令为空");
                return;
            }

            // Queues are keyed per device by MakeDevUid of type and ID, so commands to different
            // devices run independently.
            uint uDevUid = Common.ValueValidate.MakeDevUid((byte)devType, nDevID);
            if (!_dicSendCmdList.ContainsKey(uDevUid))
            {
                _dicSendCmdList.Add(uDevUid, new List<CmdToSvr>());
            }

            _dicSendCmdList[uDevUid].Add(cmd);
            // Sends only when the new command is the sole entry. Otherwise it waits until
            // SendNextCmd or ResendCmd removes the commands ahead of it and sends it as the new
            // head.
            if (_dicSendCmdList[uDevUid].Count == 1)
            {
                _dicSendCmdList[uDevUid][0].SendCmd();
            }
        }

        /// <summary>
        /// Called when a response arrives. Returns the queue head if its CurrCmdType is in
        /// listCmdType, and null if the queue is missing, empty or has a different head type.
        /// </summary>
        CmdToSvr SendNextCmd(Common.DevType.type devType, ushort sDevID, List<CmdToSvr.CmdType> listCmdType, uint iResult)
        {
            CmdToSvr retCmd = null;
            uint uDevUid = Common.ValueValidate.MakeDevUid((byte)devType, sDevID);
            if (!_dicSendCmdList.ContainsKey(uDevUid))
            {
                return retCmd;
            }

            List<CmdToSvr> listCmd = _dicSendCmdList[uDevUid];
            if (listCmd.Count <= 0)
            {
                return retCmd;
            }

            // A null head is removed and null is returned.
            if (null == listCmd[0])
            {
                LogErr(string.Format("设备{0}-{1}发送队列中首条命令为null", devType, sDevID));
                listCmd.RemoveAt(0);
                return retCmd;
            }

            if (listCmdType.Contains(listCmd[0].CurrCmdType))
            {
                retCmd = listCmd[0];
                // On a successful result, the head's own SendNextCmd decides whether it has more
                // parts to send. If it does, the head stays in place and is still returned.
                if (ResultSuccess(iResult) && listCmd[0].SendNextCmd())
                {
                    return retCmd;
                }

                // On a failed result or a finished command, the head is dropped and the next
                // queued command, if any, is sent. Example: with queue [A, B], a matching response
                // for A that fails removes A and sends B.
                listCmd.RemoveAt(0);
                if (listCmd.Count > 0)
                {
                    listCmd[0].SendCmd();
                }
            }

            return retCmd;
        }

        /// <summary>
        /// Single-type convenience overload that wraps cmdType in a one-element list.
        /// </summary>
        protected CmdToSvr SendNextCmd(Common.DevType.type devType, ushort sDevID, CmdToSvr.CmdType cmdType, uint iResult)
        {
            List<CmdToSvr.CmdType> listCmdType = new List<CmdToSvr.CmdType>();
            listCmdType.Add(cmdType);
            return SendNextCmd(devType, sDevID, listCmdType, iResult);
        }

        /// <summary>
        /// 超时重发，超过重发次数则上报超时并发送下一条命令
        /// </summary>
        protected override void ResendCmd()
        {
            // Scans every device queue for a timed-out head. Each such head is resent while
            // AllowResend permits; otherwise its timeout is reported by command type and its queue
            // is marked for advancing.
            bool bDisconnect = false;
            try
            {
                // Queues whose head must be dropped are collected during the scan and advanced
                // afterwards.
                List<List<CmdToSvr>> listTimeOut = null;
                foreach (KeyValuePair<uint, List<CmdToSvr>> item in _dicSendCmdList)
                {
                    List<CmdToSvr> listCmd = item.Value;
                    if (listCmd.Count <= 0)
                    {
                        continue;
                    }

                    CmdToSvr cmd = listCmd[0];
                    // A null head is collected like a timed-out one, so the cleanup loop below
                    // removes it.
                    if (null == cmd)
                    {
                        LogErr(string.Format("{0}首条命令为null", item.Key));
                        if (null == listTimeOut)
                        {
                            listTimeOut = new List<List<CmdToSvr>>();
                        }
                        listTimeOut.Add(listCmd);
                        continue;
                    }

                    // Only the head is checked, because it is the only command that has been sent.
                    if (!cmd.IsTimeOut(100))
                    {
                        continue;
                    }

                    // A resend keeps the command at the head and leaves the queue in place; only
                    // when no resend is allowed is the timeout reported and the head dropped.
                    if (cmd.AllowResend(1))
                    {
                        cmd.ResendCmd();
                        LogErr(cmd.AllowResendLog(item.Key));
                        continue;
                    }

                    LogErr(cmd.TimeOutLog(item.Key));
                    // A login timeout disconnects instead of moving to the next command.
                    if (cmd.CurrCmdType == CmdToSvr.CmdType.Login)
                    {
                        LogErr(string.Format("登录包未收到回应，网络断开重连"));
                        Disconnect();
                        bDisconnect = true;
                        // This return still runs the finally block. With bDisconnect set, every
                        // queue is cleared and ResendCaliCmd receives true.
                        return;
                    }

                    if (cmd.CurrCmdType == CmdToSvr.CmdType.UpdateZwj)
                    {
                        CmdUpdateZwj updateZwj = cmd as CmdUpdateZwj;
                        if (null != updateZwj)
                        {
                            SendMsgToParent(NetEvent.type.UpdateZwjTimeOut, updateZwj.DevType, (ushort)updateZwj.DevID, 0);
                        }
                    }
                    else if (cmd.CurrCmdType == CmdToSvr.CmdType.UpdateXwj)
                    {
                        CmdUpdateXwj updateXwj = cmd as CmdUpdateXwj;
                        CmdUpdateXwjPlus updateXwjPlus = cmd as CmdUpdateXwjPlus;
                        if (null != updateXwj)
                        {
                            SendMsgToParent(NetEvent.type.UpdateXwjTimeOut, updateXwj.DevType, (ushort)updateXwj.DevID, 0);
                        }
                        if (null != updateXwjPlus)
                        {
                            SendMsgToParent(NetEvent.type.UpdateXwjTimeOut, updateXwjPlus.DevType, updateXwjPlus.DevID, 0);
                        }
                    }
                    else if (cmd.CurrCmdType == CmdToSvr.CmdType.Start)
                    {
                        // For CmdStart80 to CmdStart83, the event passes the command's unit ID;
                        // CmdStart85 below passes 0. Other start command types get no timeout
                        // event, though their head is still dropped.
                        if (cmd is CmdStart80 || cmd is CmdStart81 || cmd is CmdStart82 || cmd is CmdStart83)
                        {
                            CmdStart76 startCmd = (CmdStart76)cmd;
                            SendMsgToParent(NetEvent.type.StartTestTimeOut, startCmd.DevType, (ushort)startCmd.DevID, startCmd.UnitID, cmd, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd));
                        }
                        else if (cmd is CmdStart85)
                        {
                            CmdStart85 startPlus = (CmdStart85)cmd;
                            SendMsgToParent(NetEvent.type.StartTestTimeOut, startPlus.DevType, startPlus.DevID, 0, cmd, GetStartChl(cmd), GetStartStep(cmd), GetStartParent(cmd));
                        }
                    }
                    else if (cmd.CurrCmdType == CmdToSvr.CmdType.UpgradeMove)
                    {
                        CmdUpgradeMovePlus upgradeMove = cmd as CmdUpgradeMovePlus;
                        if (null != upgradeMove)
                        {
                            SendMsgToParent(NetEvent.type.UpgradeMoveTimeOut, upgradeMove.DevType, upgradeMove.DevID, 0, 0, upgradeMove.MoveToChl.ChlID, upgradeMove.ChlIndex);
                        }
                    }
                    else if (cmd.CurrCmdType == CmdToSvr.CmdType.SearchBmsId)
                    {
                        if (cmd is PacketSearchBmsId)
                        {
                            base.SendMsgToParent(cmd, null, NetEvent.type.SearchBmsIdFail);
                        }
                    }
                    else if (cmd.CurrCmdType == CmdToSvr.CmdType.HisContinue)
                    {
                        if (cmd is CmdHisContinue83 || cmd is CmdHisContinue)
                        {
                            base.SendMsgToParent(cmd, null, NetEvent.type.HistContinueTimeout);
                        }
                    }

                    // Every command that ends its retries reaches this point, whether or not a
                    // timeout event was sent.
                    if (null == listTimeOut)
                    {
                        listTimeOut = new List<List<CmdToSvr>>();
                    }
                    listTimeOut.Add(listCmd);
                }

                if (null != listTimeOut)
                {
                    foreach (List<CmdToSvr> listCmd in listTimeOut)
                    {
                        if (listCmd.Count > 0)
                        {
                            // CaliRemoveInfo is given the head before it is removed; then the next
                            // command, if any, becomes the head and is sent.
                            CaliRemoveInfo(listCmd[0]);
                            listCmd.RemoveAt(0);
                        }
                        if (listCmd.Count > 0)
                        {
                            listCmd[0].SendCmd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogErr(string.Format("重发数据异常:{0}", ex.ToString()));
            }
            finally
            {
                try
                {
                    // Runs even after an exception in the scan. The calibration resend step
                    // therefore always runs, and it is told whether a disconnect happened.
                    if (bDisconnect)
                    {
                        _dicSendCmdList.Clear();
                    }
                    ResendCaliCmd(bDisconnect);
                }
                catch (Exception exClear)
                {
                    LogErr(string.Format("清除命令异常:{0}", exClear.ToString()));
                }
            }
        }

        /// <summary>
        /// Returns the head of the device's queue, which is the command currently in flight.
        /// Returns null when the device has no queue or the queue is empty.
        /// </summary>
        protected CmdToSvr GetLastCmd(Common.DevType.type devType, ushort sDevID)
        {
            uint uDevUid = Common.ValueValidate.MakeDevUid((byte)devType, sDevID);
            if (!_dicSendCmdList.ContainsKey(uDevUid))
            {
                return null;
            }

            List<CmdToSvr> listCmd = _dicSendCmdList[uDevUid];
            if (listCmd.Count <= 0)
            {
                return null;
            }

            return listCmd[0];
        }
        #endregion

        #region 连接处理
        protected override void OnTimer()
        {
            base.OnTimer();
        }

        protected override void OnConnectSuccess()
        {
            // The error-packet counter is reset on each new connection, and the login is sent
            // right away.
            _errPacketCount = 0;
            LogHit("连接成功");
            SendLogin();
        }

        protected override void OnDisconnet()
        {
            // Each cleanup step has its own try, so a failure while marking channels offline does
            // not stop the queue clear or the SvrOffline report.
            try
            {
                LogNetWork(Leaver.Hit, string.Format("断开连接"));
                try
                {
                    foreach (Common.Channel chl in _listChl)
                    {
                        chl.IsOnline = false;
                    }
                }
                catch (Exception exChl)
                {
                    LogErr(string.Format("Client.OnDisconnet 断开连接设置通道离线异常:{0}", exChl.ToString()));
                }

                try
                {
                    _dicSendCmdList.Clear();
                }
                catch (Exception exCmd)
                {
                    LogErr(string.Format("Client.OnDisconnet 断开连接清空发送队列异常:{0}", exCmd.ToString()));
                }

                // The parent is told the server went offline before base cleanup runs, and the
                // client passes itself as the last argument.
                SendMsgToParent(NetEvent.type.SvrOffline, 0, 0, 0, this);
                base.OnDisconnet();
            }
            catch (Exception ex)
            {
                LogErr(string.Format("Client.OnDisconnet 断开连接异常:{0}", ex.ToString()));
            }
        }

        protected override void OnResp(byte btCmd, List<byte> listRecBuf)
        {
            // Only command 0x80 (login response) is dispatched here; any other command byte is
            // logged as unknown.
            if (btCmd == 0x80)
            {
                OnRespSendLogin(listRecBuf);
            }
            else
            {
                LogErr(string.Format("不识别命令：0x{0:x}", btCmd));
            }

            // The handled message is removed from the front of the receive buffer by its own
            // length, whether or not it was recognised, so the next message starts at index 0.
            ushort sMsgLen = Packet.GetMsgLenFromData(listRecBuf);
            if (sMsgLen <= listRecBuf.Count)
            {
                listRecBuf.RemoveRange(0, sMsgLen);
            }
            else
            {
                // If the stated length is longer than the data held, the whole buffer is discarded
                // rather than left partly consumed.
                listRecBuf.Clear();
            }
        }
        #endregion
    }
}
