/*
 * Serves a TCP command API and a UDP real-time feed for the test channels of the client registered
 * at 127.0.0.1. Each incoming TCP frame goes from DealSocketMessage to AnalysisCmd, which picks a
 * packet class by the leading 16-bit command, decodes the frame and queues it on the server
 * socket. The socket hands the packet back through DealResponse, whose handler checks the
 * channels, drives the client and encodes the reply onto the same socket. Each TCP peer gets a UDP
 * sender keyed by its IP, and a 4-second timer sends one real-time record per online channel that
 * has a flow GUID to all of them. Flow GUIDs and the last UDP peer are kept in memory and in an
 * INI file so they survive a restart, and Start must run before the handlers or the timer do any
 * work.
 */
using BTSCS;
using Common;
using Resource = Common.Resource;
using Network;
using NetworkBase;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace BTS.PipeAPI
{
    // the namespace MySql of MySql.Data would hide the class Common.MySql that this file calls as MySql.X
    using MySql = Common.MySql;
    using Ndc = Common.Ndc;
    using Nda = Common.Nda;
    /// <summary>
    /// Instance state here is shared by the timer thread, the socket callbacks and the client's
    /// event handler, so a change to one dictionary can affect all three paths.
    /// </summary>
    public class ServerManager
    {
        /// <summary>
        /// TCP command server created by Start. Every handler replies through it, so it must exist
        /// before any frame arrives.
        /// </summary>
        private ServerSocket _socket;
        /// <summary>
        /// Most recently created UDP sender. The feed itself sends through _dicIpToSocketUdp, which
        /// also holds this one.
        /// </summary>
        private SocketUdp _socketUdp;
        private Dictionary<string, Client> _dicClient;
        private SysConfigParam _sysConfig;
        /// <summary>
        /// Version string that GetSwjVer turns into four bytes for the device query reply.
        /// </summary>
        private string _ProductVersion;
        /// <summary>
        /// Local client found in Start. The timer returns at once while this is null.
        /// </summary>
        private Client _client;

        /// <summary>
        /// Win32 call used by SendTimeSyncResp to set the machine clock. A false return becomes
        /// reply code -1.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool SetLocalTime(ref SYSTEMTIME Time);

        /// <summary>
        /// Win32 counterpart that fills a SYSTEMTIME with the current local time.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern void GetLocalTime(ref SYSTEMTIME Time);

        /// <summary>
        /// Collects the ChnlMesStruct entries of start requests. The client reports start outcomes
        /// into it through OnActionResult, and TryStartChl polls it until every entry is Finished.
        /// </summary>
        private MesResult _mesRes = new MesResult();

        /// <summary>
        /// Flow GUID per channel, keyed by the channel's string form. A channel appears in the
        /// real-time feed only when it has an entry here, and entries are filled from the INI file
        /// and from start requests.
        /// </summary>
        private Dictionary<string, char[]> _dicFlowGuid = new Dictionary<string, char[]>();

        private Dictionary<Client, bool> _dicActionAddCheck = new Dictionary<Client, bool>();

        /// <summary>
        /// Start time string per Channel object, read via MySql.GetStartTime when a test ID starts.
        /// It is converted to Unix seconds in each real-time record, or sent as 0 when missing or
        /// blank.
        /// </summary>
        private Dictionary<Channel, string> _dicChnlStartTime = new Dictionary<Channel, string>();

        /// <summary>
        /// One UDP sender per peer IP. Every real-time packet is sent to all of them.
        /// </summary>
        private Dictionary<string, SocketUdp> _dicIpToSocketUdp = new Dictionary<string, SocketUdp>();

        /// <summary>
        /// Last parameter string sent per channel. In ExternalALDETOR mode it lets the timer log
        /// only the first string and later changes.
        /// </summary>
        private Dictionary<string, string> _dicChlThrowParam = new Dictionary<string, string>();

        /// <summary>
        /// First-capacity values per channel, keyed by parameter name. They are computed once from
        /// the NDC file and reused until the channel leaves Finish/Pause or goes offline.
        /// </summary>
        private Dictionary<string, Dictionary<string, float>> _dicChlFirstCapValue = new Dictionary<string, Dictionary<string, float>>();

        /// <summary>
        /// AldetorFirstEndCap entries per channel taken from the stored step info. This cache is
        /// filled and cleared together with _dicChlFirstCapValue.
        /// </summary>
        private Dictionary<string, List<AldetorFirstEndCap>> _dicChlFirstCapStep = new Dictionary<string, List<AldetorFirstEndCap>>();

        /// <summary>
        /// Fires OnTmrTrg on a thread-pool thread.
        /// </summary>
        private System.Timers.Timer tmr = new System.Timers.Timer();

        /// <summary>
        /// Guards _dicFlowGuid while the timer or OnRtData copy it and while TryStartChl writes new
        /// GUIDs.
        /// </summary>
        private object _mutexGuid = new object();

        /// <summary>
        /// Serializes every read and write of the Chnl2Guid INI file across the timer, socket and
        /// event threads.
        /// </summary>
        private object _mutexReadFile = new object();

        //保护码按顺序对应告警位
        private static readonly uint[] _prtCodeBitOrder =
        {
            52, 53, 54, 55, 56, 57, 58, 59,
            61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71, 72,
            74, 75, 76, 77, 78,
            81, 82,
            97, 98, 99,
            101, 102, 103, 104,
            25, 610, 628, 18, 546
        };

        /// <summary>
        /// Only configures the feed timer; sockets and clients are set up later by Start.
        /// </summary>
        public ServerManager()
        {
            tmr.Elapsed += OnTmrTrg;
            tmr.Interval = 4000;
            tmr.AutoReset = true;
            // Start() below sets Enabled back to true, so the timer ticks every 4000 ms from
            // construction and repeats because AutoReset is true. Ticks do nothing until Start
            // finds the local client.
            tmr.Enabled = false;
            tmr.Start();
        }

        /// <summary>
        /// Stops the TCP server and the feed timer. It expects Start to have created _socket.
        /// </summary>
        public void Dispose()
        {
            _socket.Dispose();
            tmr.Stop();
        }

        /// <summary>
        /// On every tick, builds and sends one real-time packet per online channel of the local
        /// client that has a flow GUID, to every registered UDP peer. Any exception ends the
        /// current tick and is logged, and the next tick starts over from the beginning.
        /// </summary>
        private void OnTmrTrg(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (_client == null)
                    return;
                var lstChls = _client.LookForAllChls(DevType.type.none);
                if (lstChls.Count > 0)
                {
                    // The GUID map is copied under the lock so the loop reads a stable snapshot
                    // while TryStartChl may be adding entries.
                    var lstGuid = new Dictionary<string, char[]>();
                    lock (_mutexGuid)
                    {
                        lstGuid = new Dictionary<string, char[]>(_dicFlowGuid);
                    }

                    Int16 nCnt = 0;
                    foreach (var chl in lstChls)
                    {
                        // An offline channel drops its first-capacity caches, so they are rebuilt
                        // from fresh data once it returns.
                        if (chl.IsOnline == false)
                        {
                            _dicChlFirstCapValue.Remove(chl + "");
                            _dicChlFirstCapStep.Remove(chl + "");
                            continue;
                        }
                        var packet = new PacketRealtimeData();
                        // The device IP string is converted to its integer form for the packet
                        // header.
                        packet.Ip = (int)Common.StrChg.GetIpFromStr(chl.Dev.IP);
                        if (lstGuid.ContainsKey(chl + ""))
                        {
                            // Divisor applied to current, capacity and energy, chosen from the
                            // channel's active current range (see GetCurrRange).
                            double val = 1;
                            val = Unit.GetCurrScale(GetCurrRange(chl), chl.DevType);
                            var dic = new Dictionary<string, float>();
                            string str = string.Empty;
                            var lstStr = new List<string>();
                            string strThrowParam = string.Empty;
                            // Parameters reported by each virtual aux channel are merged, and a
                            // later entry with the same key overwrites an earlier one.
                            foreach (var d in chl.ListCLabVirtualAuxChl)
                            {
                                if (d.ListData.Count() != 0)
                                    GetThrowParam(d.ListData, ref dic);
                            }
                            // In ExternalALDETOR mode a finished or paused channel also reports
                            // the capacity of selected steps, listed as AldetorFirstEndCap entries
                            // in its stored step.
                            if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.ExternalALDETOR)
                            {
                                if (chl.WorkTypee == WorkType.type.Finish || chl.WorkTypee == WorkType.type.Pause)
                                {
                                    List<AldetorFirstEndCap> cache = null;
                                    // The step list is read via MySql once per channel. When the
                                    // step info or step is missing nothing is cached, so the
                                    // lookup repeats on the next tick.
                                    if (!this._dicChlFirstCapStep.TryGetValue(chl + "", out cache))
                                    {
                                        var si = MySql.GetXmlInfoFromSql(chl.SvrIP,
                                            (Byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0, -1);
                                        Step stp = null;
                                        if (si != null)
                                        {
                                            stp = si.GetStep();
                                        }
                                        if (stp != null)
                                        {
                                            cache = new List<AldetorFirstEndCap>();
                                            if (stp.AldetorFirstEndCapStepList != null)
                                            {
                                                // A step with no entries caches an empty list, which
                                                // stops further reads and skips the capacity
                                                // calculation below.
                                                cache.AddRange(stp.AldetorFirstEndCapStepList);
                                            }
                                            this._dicChlFirstCapStep[chl + ""] = cache;
                                        }
                                    }
                                    // The capacity calculation runs only when at least one
                                    // AldetorFirstEndCap entry exists.
                                    if (cache != null && cache.Count > 0)
                                    {
                                        Dictionary<string, float> cache2 = null;
                                        // Capacities are computed once per channel. The result is
                                        // cached only after MySql.IsNdcUploadFinsh accepts the
                                        // file, so an unfinished or unreadable file is retried on
                                        // the next tick.
                                        if (!this._dicChlFirstCapValue.TryGetValue(chl + "", out cache2))
                                        {
                                            var path = MySql.GetNdcPath(chl, chl.TestID);
                                            var ndc = new Ndc.NdcFile();
                                            ndc.FilePathMain = path;
                                            // A file that fails to open or holds no data is logged
                                            // and left uncached.
                                            if (!ndc.OpenFile(true, false))
                                            {
                                                LogFile.LogErr("打开NDC文件失败：" + path);
                                            }
                                            else if (ndc.DataCount(0, 0) <= 0)
                                            {
                                                LogFile.LogErr("打开NDC文件失败：" + path);
                                            }
                                            else if (MySql.IsNdcUploadFinsh(ndc, chl.ToString(false), chl.SvrIP, chl.DevType))
                                            {
                                                cache2 = new Dictionary<string, float>();
                                                var finshStepID = new List<int>();
                                                // Statistics in step mode give one entry per step
                                                // inside each cycle.
                                                var cndCapEng = new Ndc.NdcFile.CycleStatisticsCnd();
                                                cndCapEng.Aux = false;
                                                cndCapEng.CycleMode = new SysCycleMode();
                                                cndCapEng.CycleMode.CycleMode = Nda.Curve.CycleMode.step;
                                                var curCapEng = ndc.CycleStatisticsEx(cndCapEng);
                                                foreach (var cycle in curCapEng)
                                                {
                                                    foreach (var curStepCapEng in cycle.ListStep)
                                                    {
                                                        // Only the first occurrence of each step ID across
                                                        // all cycles is used, so a repeated step contributes
                                                        // the capacity of its first run.
                                                        if (!finshStepID.Contains(curStepCapEng.StepID))
                                                        {
                                                            foreach (var first in cache)
                                                            {
                                                                if (first.StepID == curStepCapEng.StepID)
                                                                {
                                                                    double dbCap = curStepCapEng.Cap;
                                                                    // The capacity is converted to display units and
                                                                    // divided by the current scale, then stored under
                                                                    // the entry's ParaName. For example, a display
                                                                    // capacity of 2.5 with scale 1 stores 2.5.
                                                                    dbCap = SystemUnit.ToDisplayValue(dbCap,
                                                                        Unit.UnitIndex.Cap) / val;
                                                                    cache2[first.ParaName] = (float)dbCap;
                                                                }
                                                            }
                                                            finshStepID.Add(curStepCapEng.StepID);
                                                        }
                                                    }

                                                }
                                                this._dicChlFirstCapValue[chl + ""] = cache2;
                                            }
                                            // The file is closed whichever branch ran, including
                                            // after a failed open.
                                            ndc.CloseFile();
                                        }
                                        if (cache2 != null && cache2.Count > 0)
                                        {
                                            foreach (var pv in cache2)
                                            {
                                                // Capacity values replace aux-channel parameters
                                                // that share the same name.
                                                dic[pv.Key] = pv.Value;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Any other work state clears both caches so the next Finish
                                    // or Pause recomputes them.
                                    _dicChlFirstCapValue.Remove(chl + "");
                                    _dicChlFirstCapStep.Remove(chl + "");
                                }
                            }
                            // Parameters are formatted as {key:value,...}. For example, keys C3
                            // and DN with values 1.5 and 2 give {C3:1.5,DN:2}, and an empty set
                            // gives {}.
                            if (dic.Count() != 0)
                            {
                                foreach (var s in dic)
                                {
                                    str = string.Format("{0}:{1}", s.Key, s.Value);
                                    lstStr.Add(str);
                                }
                                strThrowParam = "{" + string.Join(",", lstStr) + "}";
                            }
                            else
                            {
                                strThrowParam = "{}";
                            }

                            if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.ExternalALDETOR)
                            {
                                // The channel's GUID from the snapshot, used here only in the log
                                // text.
                                var guid = new string(lstGuid[chl + ""]);
                                // The first string seen for a channel and any later change are
                                // logged and remembered. Unchanged strings are not logged by the
                                // timer.
                                if (!this._dicChlThrowParam.ContainsKey(chl + ""))
                                {
                                    LogFile.LogHit(string.Format("(首次上抛参数)通道{0}上抛参数:{1};FlowGuid:{2}", chl, strThrowParam, guid));
                                    this._dicChlThrowParam.Add(chl + "", strThrowParam);
                                }
                                else if (strThrowParam != this._dicChlThrowParam[chl + ""])
                                {
                                    LogFile.LogHit(string.Format("(上抛参数有变化)通道{0}上抛参数:{1};FlowGuid:{2}", chl, strThrowParam, guid));
                                    this._dicChlThrowParam[chl + ""] = strThrowParam;
                                }

                            }
                            var chnlIndex = new StructRealTimeData();
                            // The wire channel index is UnitID*1000 + ChlID. For example, unit 2
                            // channel 5 gives 2005.
                            chnlIndex.ChnlIndex = (Int16)(chl.ChlID + chl.UnitID * 1000);
                            chnlIndex.Status = WorkTypeChange(chl.WorkTypee, chl.StepType);
                            // The start time is sent as seconds since the Unix epoch: the stored
                            // local time minus the epoch converted to local time. Missing or blank
                            // values send 0.
                            if (_dicChnlStartTime.ContainsKey(chl) && !string.IsNullOrWhiteSpace(_dicChnlStartTime[chl]))
                            {
                                DateTime start = Convert.ToDateTime(_dicChnlStartTime[chl]);
                                chnlIndex.StartTime = (start - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970,
                                    1, 1))).TotalSeconds;
                            }
                            else
                            {
                                chnlIndex.StartTime = 0;
                            }
                            chnlIndex.TimeCost = (float)chl.TestTime;
                            // Negative total times are sent as 0.
                            chnlIndex.TotalTime = chl.TotalTime > 0 ? (float)chl.TotalTime : 0f;
                            chnlIndex.CircleIndex = (int)chl.Cycle;
                            chnlIndex.FlowIndex = 0;
                            chnlIndex.StepIndex = (int)chl.StepID;
                            chnlIndex.StepName = StepTypeChange(chl.StepType);
                            // Voltage and temperature go out in display units without the current
                            // scale, while current, capacity and energy are divided by it.
                            chnlIndex.FlowBatteriesVol = SystemUnit.ToDisplayValue(chl.Volt,
                            Unit.UnitIndex.Volt);
                            chnlIndex.Current = SystemUnit.ToDisplayValue(chl.Curr, Unit.UnitIndex.Curr) / val;
                            // Temperature comes from the first aux channel only. Without aux
                            // channels the field keeps its default.
                            if (chl.ListAuxChl.Count > 0)
                            {
                                chnlIndex.FlowBatteriesTem = SystemUnit.ToDisplayValue(chl.ListAuxChl[0].Temp,
                                    Unit.UnitIndex.Temp);
                            }

                            chnlIndex.Capacity = SystemUnit.ToDisplayValue(chl.Cap,
                                Unit.UnitIndex.Cap) / val;
                            chnlIndex.Energy = SystemUnit.ToDisplayValue(chl.Eng, Unit.UnitIndex.Eng) / val;
                            chnlIndex.InterResis = 0;
                            // Both warning fields are filled from the protection code and work
                            // state; see ProtectCodeInput.
                            ProtectCodeInput(chl.PrtCode, ref chnlIndex.ACWaring, ref chnlIndex.DCWaring, chl.WorkTypee);
                            chnlIndex.CircleChargeCap = 0;
                            chnlIndex.CircleChargeEnergy = 0;
                            chnlIndex.CircleDisChargeCap = 0;
                            chnlIndex.CircleDisChargeEnergy = 0;
                            // The flow GUID is sent as stored: 40 chars when read from the INI
                            // file, or the array received with the start request.
                            chnlIndex.FlowGuid = lstGuid[chl + ""];
                            // The parameter text is padded with spaces to 1024 characters before
                            // encoding.
                            chnlIndex.ParaList = strThrowParam.PadRight(1024).ToCharArray();
                            packet.ListRetMes.Add(chnlIndex);
                            nCnt++;
                            // Each packet carries exactly one channel record, so a device with
                            // several channels produces several packets per tick.
                            packet.ChnlNums = 1;
                            var lstForSend = new List<byte>();
                            packet.Encode(lstForSend);
                            // The same bytes go to every UDP peer, and a null entry is skipped.
                            foreach (var udp in this._dicIpToSocketUdp)
                            {
                                udp.Value?.SendMes(lstForSend);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Wires the TCP server callbacks, finds the local client, and restores persisted GUIDs and
        /// the UDP peer. Errors are logged, not thrown, so a failed Start leaves the later fields
        /// unset.
        /// </summary>
        public void Start(Dictionary<string, Client> dicClient, SysConfigParam sysConfig, string strProductVersion)
        {
            try
            {
                _dicClient = dicClient;
                _sysConfig = sysConfig;
                _ProductVersion = strProductVersion;
                // The TCP server listens on the configured port, passed as a string.
                var nPort = _sysConfig.sysSet.PortTCP;
                _socket = new ServerSocket(nPort + "");
                // Accepts create UDP senders, received bytes go to DealSocketMessage, closes
                // remove senders, and queued packets come back to DealResponse for a reply.
                _socket.NewAcceptMsg += NewConnectionFun;
                _socket.DealRevData += DealSocketMessage;
                _socket.CloseSocket += CloseSocketConnection;
                _socket.actionDealResp += DealResponse;
                LogFile.LogHit(string.Format("启动TCP-API"));

                _client = LookForClient("127.0.0.1");
                if (_client == null)
                {
                    return;
                }
                // Subscribes to the client events that refresh GUIDs and record start times.
                _client.OnLineMsg += _client_OnLineMsg;


                //从配置文件中获取历史分配给通道的FLOW_GUID，避免API重启以后FLOW_GUID变化导致更新失败
                var strGuid = string.Empty;
                var strFileName = Common.BTS.ConfigDir() + "\\CLabApi_Chnl2Guid.ini";
                foreach (var chl in _client.LookForAllChls(DevType.type.none).Select(p => p))
                {
                    lock (_mutexReadFile)
                    {
                        // Each channel's key is its ToString() text, and an empty result means no
                        // GUID was saved.
                        strGuid = Common.IniFile.Read(strFileName, "Chnl2Guid", chl.ToString(), "", 1024);
                    }
                    if (strGuid != "")
                    {
                        // Stored GUIDs are padded with spaces to 40 characters before use.
                        _dicFlowGuid[chl + ""] = strGuid.PadRight(40).ToCharArray();
                        LogFile.LogHit($"Start 通道{chl} FlowGuid:{new string(_dicFlowGuid[chl + ""])}");
                    }
                }
                lock (_mutexReadFile)
                {
                    // The UDP_IP key holds the peer last written by NewConnectionFun, so the feed
                    // resumes to it before any TCP peer reconnects.
                    strGuid = Common.IniFile.Read(strFileName, "Chnl2Guid", "UDP_IP", "", 1024);
                }
                if (!string.IsNullOrEmpty(strGuid))
                {
                    _socketUdp = new SocketUdp(strGuid, _sysConfig.sysSet.PortUDP + "");
                    _socketUdp.CloseSocket += CloseSocketConnectionUdp;
                    _dicIpToSocketUdp[strGuid] = _socketUdp;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr($"ServerManager.Start:{e.ToString()}");
            }

        }

        /// <summary>
        /// Returns the client registered under the IP string, or null. It requires Start to have
        /// set _dicClient.
        /// </summary>
        public Client LookForClient(string strIP)
        {
            if (_dicClient.ContainsKey(strIP) == true)
            {
                return _dicClient[strIP];
            }
            return null;
        }


        /// <summary>
        /// Answers a keep-alive by encoding the received packet unchanged and sending it back on
        /// the same socket.
        /// </summary>
        private void SendLifeFrame(PacketFC packet, System.Net.Sockets.Socket so)
        {
            var rsp = packet as PacketLifeFrmae;
            var lstForSend = new List<byte>();
            rsp.Encode(lstForSend);
            _socket.SendCmd(lstForSend, so);
        }


        /// <summary>
        /// Sets the local clock to the requested Unix time and replies with Code 0 on success or -1
        /// when SetLocalTime fails.
        /// </summary>
        private void SendTimeSyncResp(PacketFC packet, System.Net.Sockets.Socket so)
        {
            SYSTEMTIME systime; systime = new SYSTEMTIME();
            var rsp = packet as PacketTimeSync;
            // The epoch is treated as UTC and converted to local time, so adding rsp.Time seconds
            // gives local wall time. For example, 3600 gives 01:00 UTC expressed in local time.
            DateTime dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            DateTime is1970 = dtStart.AddSeconds(rsp.Time);
            systime.FromDateTime(is1970);
            if (SetLocalTime(ref systime) == true)
            {
                rsp.Code = 0;
                List<Device> DevList = null;
                foreach (var item in _dicClient)
                {
                    if (item.Value.Connected)
                    {
                        DevList = item.Value.LookForAllDev(DevType.type.none);
                    }
                }
                if (DevList != null)
                {
                    foreach (var dev in DevList)
                    {
                        if (!dev.IsOnline)
                        {
                            SetZwjTimeSync(dev.DevType, dev.DevID);
                        }
                    }
                }
            }
            else
            {
                rsp.Code = -1;
            }

            var lstForSend = new List<byte>();
            rsp.Encode(lstForSend);
            _socket.SendCmd(lstForSend, so);
        }

        /// <summary>
        /// Calls SendSetRtc for the given device on every registered client.
        /// </summary>
        public void SetZwjTimeSync(DevType.type devType, ushort sDevID)
        {
            foreach (var item in _dicClient)
            {
                item.Value.SendSetRtc(devType, sDevID);
            }
        }

        /// <summary>
        /// Answers a device query with entries for online devices on connected clients, their Xwj
        /// version strings, and the Swj version taken from _ProductVersion.
        /// </summary>
        private void SendDevInfoResp(PacketFC packet, System.Net.Sockets.Socket so)
        {
            var rsp = packet as PacketDevQuery;
            var lstZwjInfo = new List<ZWJinfoStruct>();
            int nZwjNums = 0;
            foreach (var item in _dicClient)
            {
                if (item.Value.Connected)
                {
                    var lstOnlineDevs = item.Value.LookForAllDev(DevType.type.none).Where(q => q.IsOnline == true);
                    foreach (var dev in lstOnlineDevs)
                    {
                        // ZwjNums counts each online device of a connected client.
                        nZwjNums++;
                        var nInfo = new ZWJinfoStruct();
                        nInfo.ZwjVer = new byte[4];
                        GetZwjVer(nInfo.ZwjVer, dev.ZwjVer);
                        uint ip = StrChg.GetIpFromStr(dev.IP);
                        nInfo.IpAddr = (int)ip;
                        // Devices with VoltRange above 5 report type 2, and all others report type
                        // 1.
                        if (dev.VoltRange > 5)
                        {
                            nInfo.DevType = 2;
                        }
                        else
                        {
                            nInfo.DevType = 1;
                        }
                        nInfo.Protocol = 1;
                        //获取在线通道的下位机版本信息
                        var listXwjVal = new List<char[]>();
                        var lstOnlineChls = item.Value.LookForChls(dev.DevType, dev.DevID).Where(p => p.IsOnline);
                        // Only devices with at least one online channel get an entry in
                        // ListzwjInfo and XwjVerAll.
                        if (lstOnlineChls.Count() >= 1)
                        {
                            nInfo.MainChnl = lstOnlineChls.Count();
                            // One 32-char slot is reserved per online channel; for example, three
                            // channels give 96 chars. Slot z holds channel z in lookup order.
                            var dicChlXwjInfoInfo = new char[nInfo.MainChnl * 32];
                            int z = 0;
                            foreach (var chl in lstOnlineChls)
                            {
                                // The version comes from the device's DicXwjInfo entry at XwjID +
                                // 1, cut to 32 chars. A shorter version leaves the rest of its
                                // slot as '\0'.
                                dev.DicXwjInfo[chl.XwjID + 1].Ver.Take(32).ToArray().CopyTo(dicChlXwjInfoInfo, z * 32);
                                z++;
                            }
                            listXwjVal.Add(dicChlXwjInfoInfo);
                            lstZwjInfo.Add(nInfo);
                            // XwjVerAll is keyed by the device's info struct and holds a single
                            // buffer with all of its channel versions.
                            rsp.XwjVerAll[nInfo] = listXwjVal;
                        }
                    }
                }
            }
            rsp.ZwjNums = nZwjNums;
            rsp.ListzwjInfo = lstZwjInfo;

            // Code becomes 0 only when at least one device entry was added. Otherwise it keeps the
            // value left by decoding.
            if (rsp.ListzwjInfo.Count > 0)
            {
                rsp.Code = 0;
            }

            string strSvrVer = _ProductVersion;
            // Fills the four SwjVer bytes in place from the dotted version string.
            GetSwjVer(rsp.SwjVer, strSvrVer);
            var lstForSend = new List<byte>();
            rsp.Encode(lstForSend);
            _socket.SendCmd(lstForSend, so);
        }

        /// <summary>
        /// Handles a start request: each listed channel is checked, valid ones are started together
        /// through TryStartChl, and the reply reports Finished and Result per channel. The entries
        /// are objects shared with _mesRes, so outcomes written by OnActionResult during the wait
        /// appear in this reply.
        /// </summary>
        private void SendDevStartResp(PacketFC packet, System.Net.Sockets.Socket so)
        {
            var lstStartChnl = new List<Channel>();
            var rsp = packet as DevStartPacket;
            // The request carries the device's IP in integer form, and the device is matched by
            // the IP string built from it.
            string zwjIp = StrChg.GetIpFromUint32((uint)rsp.Ip);
            var client = LookForClient("127.0.0.1");
            // The device is found by IP among all devices, online or not. When none matches, every
            // entry stays finished and failed but is still added to the shared results.
            var dev = client?.LookForAllDev(DevType.type.none).Find(q => q.IP == zwjIp);

            if (client != null)
            {
                foreach (var chnl in rsp.ListChnlmes)
                {
                    // Each entry starts as finished and failed. Only a channel that passes every
                    // check is set back to pending.
                    chnl.Finished = true;
                    chnl.Result = false;

                    if (dev != null)
                    {
                        // The incoming index is UnitID*1000 + zero-based channel. For example,
                        // 2004 gives unit 2 and channel 4, which is looked up as ChlID 5.
                        int nChannelTemp = chnl.ChnlIndex % 1000;
                        int nUnitTemp = chnl.ChnlIndex / 1000;
                        // A channel that cannot be found is logged and skipped, so it stays out of
                        // the shared result list.
                        var chl = client.LookForChl(dev.DevType, dev.DevID, nUnitTemp, nChannelTemp + 1);
                        if (chl == null)
                        {
                            LogFile.LogErr(Common.Resource.Resource.canotFindChlID);
                            continue;
                        }
                        // The main and aux channels must both be online, and the work state must
                        // allow a start.
                        if (chl.IsOnline && chl.IsAuxOnline)
                        {
                            if (WorkType.AllowStart(chl.WorkTypee))
                            {
                                // Barcode and remark arrive as fixed-size char fields padded with
                                // '\0', which is trimmed before use.
                                chl.Barcode = chnl.BatteryCode.Trim('\0');
                                chl.StartRemark = chnl.BatteryMark.Trim('\0');
                                lstStartChnl.Add(chl);
                                chnl.Finished = false;
                                LogFile.LogHit(string.Format("启动通道{0},条码:{1},备注:{2}", chl.ToString(), chnl.BatteryCode.Trim('\0'), chnl.BatteryMark.Trim('\0')));
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("通道{0}当前工作状态为{1},不允许启动", chl.ToString(),
                                    WorkType.Text(chl.WorkTypee)));
                            }
                        }
                        else
                        {
                            LogFile.LogErr($"通道{chl.ToString()}离线，不允许启动");
                        }
                    }

                    // Every entry that reaches here, accepted or rejected, joins the shared result
                    // list.
                    _mesRes.ListChnl.Add(chnl);
                }

                // When nothing is started or the start fails, every entry is marked finished so
                // nothing reports as pending. Result stays as already set.
                if (!TryStartChl(lstStartChnl, rsp, client))
                {
                    for (int i = 0; i < rsp.ListChnlmes.Count(); i++)
                    {
                        rsp.ListChnlmes[i].Finished = true;
                    }
                }
            }
            else
            {
                // Without the local client, every channel is reported finished and failed.
                foreach (var chnl in rsp.ListChnlmes)
                {
                    chnl.Result = false;
                    chnl.Finished = true;
                }
            }
            var lstForSend = new List<byte>();
            rsp.Encode(lstForSend);
            _socket.SendCmd(lstForSend, so);
        }

        /// <summary>
        /// Stops the listed channels whose main and aux channels are online. When the client or an
        /// online device with the IP is missing, every requested channel is returned as an error.
        /// </summary>
        private void SendDevStopResp(PacketFC packet, System.Net.Sockets.Socket so)
        {
            var rsp = packet as DevStopPacket;
            var lstDevStop = new List<Channel>();
            var client = LookForClient("127.0.0.1");
            string zwjIp = StrChg.GetIpFromUint32((uint)rsp.Ip);
            var lstChnl = rsp.ListErrChnl;
            var lstChnl2 = rsp.ListChnl;
            // iType 0 accepts any online channel regardless of its work state.
            if (!AllowActionCheck(client, lstDevStop, zwjIp, lstChnl2, lstChnl, 0))
            {
                foreach (var item in rsp.ListChnl)
                {
                    rsp.ListErrChnl.Add(item);
                }
            }
            else
            {
                // The stop honors AllowStopWhenPause, and then the channels' status is reset.
                client.SendStop(lstDevStop, _sysConfig.sysSet.AllowStopWhenPause);
                client.SendResetChlStatus(lstDevStop, false);
            }
            var lstForSend = new List<byte>();
            rsp.Encode(lstForSend);
            _socket.SendCmd(lstForSend, so);
        }

        /// <summary>
        /// Uses the same channel check as stop and sends the same SendStop call, but without the
        /// status reset that stop adds.
        /// </summary>
        private void SendDevPauseResp(PacketFC packet, System.Net.Sockets.Socket so)
        {
            var rsp = packet as DevPausePacket;
            var lstDevStop = new List<Channel>();
            var client = LookForClient("127.0.0.1");
            string zwjIp = StrChg.GetIpFromUint32((uint)rsp.Ip);
            var lstChnl = rsp.ListErrChnl;
            var lstChnl2 = rsp.ListChnl;
            if (!AllowActionCheck(client, lstDevStop, zwjIp, lstChnl2, lstChnl, 0))
            {
                foreach (var item in rsp.ListChnl)
                {
                    rsp.ListErrChnl.Add(item);
                }
            }
            else
            {
                client.SendStop(lstDevStop, _sysConfig.sysSet.AllowStopWhenPause);
            }
            var lstForSend = new List<byte>();
            rsp.Encode(lstForSend);
            _socket.SendCmd(lstForSend, so);
        }

        /// <summary>
        /// Jumps each accepted channel to the single StepIndex in the request. Channels that fail
        /// the check are listed as errors.
        /// </summary>
        private void SendDevJumpResp(PacketFC packet, System.Net.Sockets.Socket so)
        {

            var rsp = packet as DevJumpPacket;
            var lstDevStop = new List<Channel>();
            var zwjIp = StrChg.GetIpFromUint32((uint)rsp.Ip);
            var client = LookForClient("127.0.0.1");
            if (!JumpDevChnl(client, lstDevStop, zwjIp, rsp))
            {
                foreach (var item in rsp.ListChnl)
                {
                    rsp.ListErrChnl.Add(item);
                }
            }
            // One step index is added per accepted channel, and all of them equal rsp.StepIndex.
            var lstStepIndex = new List<int>();
            for (int i = 0; i < lstDevStop.Count; i++)
            {
                lstStepIndex.Add(rsp.StepIndex);
            }
            // This is sent even when no channel was accepted, in which case the list is empty.
            client?.SendJump(lstDevStop, lstStepIndex);
            var lstForSend = new List<byte>();
            rsp.Encode(lstForSend);
            _socket.SendCmd(lstForSend, so);
        }

        /// <summary>
        /// Clears alarms on the channels whose work state allows it (iType 2), using the device
        /// found by IP.
        /// </summary>
        private void SendAlarmClear(PacketFC packet, System.Net.Sockets.Socket so)
        {
            var rsp = packet as AlarmClearPacket;
            var lstDevStop = new List<Channel>();
            var client = LookForClient("127.0.0.1");
            string zwjIp = StrChg.GetIpFromUint32((uint)rsp.Ip);
            var dev = client?.LookForAllDev(DevType.type.none).Find(q => q.IP == zwjIp);
            var lstChnl = rsp.ListErrChnl;
            var lstChnl2 = rsp.ListChnl;
            if (!AllowActionCheck(client, lstDevStop, zwjIp, lstChnl2, lstChnl, 2))
            {
                foreach (var item in rsp.ListChnl)
                {
                    rsp.ListErrChnl.Add(item);
                }
            }
            else
            {
                // dev is non-null here because AllowActionCheck already found an online device
                // with the same IP.
                client.SendGetAlarm(dev.DevType, dev.DevID, false, lstDevStop);
            }
            var lstForSend = new List<byte>();
            rsp.Encode(lstForSend);
            _socket.SendCmd(lstForSend, so);
        }

        /// <summary>
        /// Continues the channels whose work state allows it (iType 1), and lists the rest as
        /// errors.
        /// </summary>
        private void SendDevContinueResp(PacketFC packet, System.Net.Sockets.Socket so)
        {
            var rsp = packet as DevContinuePacket;
            var lstDevStop = new List<Channel>();
            var client = LookForClient("127.0.0.1");
            string zwjIp = StrChg.GetIpFromUint32((uint)rsp.Ip);
            var lstChnl = rsp.ListErrChnl;
            var lstChnl2 = rsp.ListChnl;
            if (!AllowActionCheck(client, lstDevStop, zwjIp, lstChnl2, lstChnl, 1))
            {
                foreach (var item in rsp.ListChnl)
                {
                    rsp.ListErrChnl.Add(item);
                }
            }
            else
            {
                client.SendContinue(lstDevStop);
            }
            var lstForSend = new List<byte>();
            rsp.Encode(lstForSend);
            _socket.SendCmd(lstForSend, so);
        }

        /// <summary>
        /// Resolves request indexes to channels on the online device with the given IP. Returns
        /// false only when the client or device is missing; otherwise it returns true and adds
        /// failing channels to pk.ListErrChnl.
        /// </summary>
        private bool JumpDevChnl(Client client, List<Channel> listDevStop, string zwjIp, DevJumpPacket pk)
        {
            if (client != null)
            {
                var dev = client.LookForAllDev(DevType.type.none).Find(q => q.IP == zwjIp && q.IsOnline);
                if (dev == null)
                    return false;
                foreach (var chnl in pk.ListChnl)
                {
                    //发起跳过
                    int nChannel = chnl % 1000;
                    int nUnit = chnl / 1000;
                    var chl = client.LookForChl(dev.DevType, dev.DevID, nUnit, nChannel + 1);
                    // A channel is accepted only if it exists, its main and aux channels are
                    // online, and its work state allows a jump.
                    if (chl != null && chl.IsOnline && chl.IsAuxOnline && WorkType.AllowJump(chl.WorkTypee))
                    {
                        listDevStop.Add(chl);
                    }
                    else
                    {
                        pk.ListErrChnl.Add(chnl);
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Shared check for stop, pause, continue and alarm clear. It fills listDevStop with
        /// accepted channels and listErrChnl with rejected indexes, and returns false when the
        /// client is null or no online device has the IP, leaving both lists untouched.
        /// </summary>
        private bool AllowActionCheck(Client client, List<Channel> listDevStop, string zwjIp,
            List<short> listChnl, List<short> listErrChnl, int iType)
        {
            if (client != null)
            {
                // The device must be online, and channels are then looked up on it by unit and
                // ChlID.
                var dev = client.LookForAllDev(DevType.type.none).Find(q => q.IP == zwjIp && q.IsOnline);
                if (dev == null)
                    return false;
                foreach (var chnl in listChnl)
                {
                    // The index is split as in the start handler; for example, 1003 is unit 1,
                    // ChlID 4.
                    int nChannel = chnl % 1000;
                    int nUnit = chnl / 1000;
                    var chl = client.LookForChl(dev.DevType, dev.DevID, nUnit, nChannel + 1);
                    if (chl != null && chl.IsOnline && chl.IsAuxOnline)
                    {
                        // iType 0 needs no state check, 1 requires AllowContinue, and any other
                        // value requires AllowResetAlarm.
                        if (iType == 0)
                            listDevStop.Add(chl);
                        else if (iType == 1)
                        {
                            if (WorkType.AllowContinue(chl.WorkTypee))
                            {
                                listDevStop.Add(chl);
                            }
                            else
                            {
                                listErrChnl.Add(chnl);
                            }
                        }
                        else
                        {
                            if (WorkType.AllowResetAlarm(chl.WorkTypee))
                            {
                                listDevStop.Add(chl);
                            }
                            else
                            {
                                listErrChnl.Add(chnl);
                            }
                        }
                    }
                    else
                    {
                        listErrChnl.Add(chnl);
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Loads and validates the step file named in the request, merges protection settings,
        /// checks the step against the first channel's ranges and device, and sends one start for
        /// all channels. It then records the request's flow GUID per channel and blocks until every
        /// entry in _mesRes is finished. Returns false when there are no channels, the file is
        /// missing or invalid, the checks fail, or an exception is thrown.
        /// </summary>
        private bool TryStartChl(List<Channel> dicStart, DevStartPacket pk, Client client)
        {
            // With no accepted channel nothing is started, and the caller marks every entry
            // finished.
            if (dicStart.Count() < 1)
                return false;


            //判断工步文件是否存在
            string xmlFile = new string(pk.Path).Replace("\0", "");
            try
            {
                FileInfo fileInfo = new FileInfo(xmlFile);
                // Step ranges, device type and parallel ranges used below are taken from the first
                // channel only.
                var step = XmlStepCLab.Load(xmlFile, dicStart[0].ListStepRange, _sysConfig);
                if (!File.Exists(xmlFile))
                {
                    string str = $"文件{xmlFile}不存在";
                    Common.LogFile.LogErr(str);
                    // Message boxes appear only when TestSimuIni reports client debug. Otherwise
                    // failures are only logged.
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        MessageBox.Show(str, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                // Each start logs the file name, its timestamps, the step count and the remark.
                LogFile.LogHit($"启动工步文件:{xmlFile},文件创建时间:{fileInfo.CreationTime.ToString()},最后修改时间:{fileInfo.LastWriteTime.ToString()},工步数量:{step.ListStep.Count},备注:{step.Remark}");

                //判断启动文件是否有错误
                if (!string.IsNullOrWhiteSpace(XmlStepCLab._strErr))
                {
                    // Load errors are read from XmlStepCLab's static _strErr after the Load call.
                    string strLog = string.Format("启动工步文件:{0} 失败:{1}", xmlFile, XmlStepCLab._strErr);
                    Common.LogFile.LogErr(strLog);
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        MessageBox.Show(strLog, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                // The step count is limited by Step.MaxStepCount for the first channel's device
                // type.
                if (step == null || step.ListStep.Count > Step.MaxStepCount(dicStart[0].DevType))
                {
                    string strLog = string.Format("工步为空或工步数量超出最大值");
                    Common.LogFile.LogErr(strLog);
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        MessageBox.Show(strLog, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                // Loads simulation data referenced by the step. A non-empty return is an error
                // message.
                string errFileLocalCurve = SimFile.LoadSimFile(step);
                if (!string.IsNullOrWhiteSpace(errFileLocalCurve))
                {
                    string strLog = string.Format("启动工步文件:{0} 失败:工况文件加载出错:{1}", xmlFile, errFileLocalCurve);
                    Common.LogFile.LogErr(strLog);
                    if (TestSimuIni.IsBTSClientDebug())
                    {
                        MessageBox.Show(strLog, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    return false;
                }

                step.StepFileName = Path.GetFileName(xmlFile);

                bool bret = true;
                StepAtlPrt atlPrt = null;
                // When PrtWhenSingleStartt is set, advanced protection is loaded for the first
                // channel's DevUid, and the common or single set is picked by that same setting.
                if (_sysConfig.sysSet.PrtWhenSingleStartt != SystemSet.AdvancedType.Unknown)
                {
                    bool applyToAll = _sysConfig.AtlPrtApplyToAll;
                    StepAtlPrt singleAtlPrt;
                    StepAtlPrt commAtlPrt;
                    string strFileName;

                    var devUid = dicStart[0].DevUid;
                    if (!XmlProtect.LoadAtlPrt(applyToAll, devUid.ToString(), out singleAtlPrt, out commAtlPrt, out strFileName, false))
                    {
                        // Every pending result is marked finished, so the wait below ends at once
                        // when no start is sent.
                        foreach (var chnl in _mesRes.ListChnl)
                        {
                            chnl.Finished = true;
                        }
                        bret = false;
                        LogFile.LogErr($"API启动测试，设备{dicStart[0].DevID}加载高级保护参数失败");
                    }
                    else if (_sysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.CommonAdvPrt)
                        atlPrt = commAtlPrt;
                    else if (_sysConfig.sysSet.PrtWhenSingleStartt == SystemSet.AdvancedType.SingleAdvPrt)
                        atlPrt = singleAtlPrt;
                }
                if (atlPrt != null && !SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                {
                    // Outside ALDETOR start modes, the loaded protection drops its ListN2Group
                    // entries before merging.
                    atlPrt.Atl.Safe.ListN2Group.Clear();
                }
                if (bret)
                {
                    Channel chl = dicStart[0];

                    // Merge order: whole protection for 4S normal devices, CCCV ranges, the step's
                    // own AtlPrt with range 0, the loaded AtlPrt with the channel's ChgParalRange,
                    // and finally step-global protection.
                    if (DevType.Is4SNormal(dicStart[0].DevType))
                    {
                        step.MergeWholePrt(_sysConfig.sysSet, false);
                    }

                    step.SetCCCVRange(_sysConfig.sysSet, chl.ListParalRange);

                    if (step.AtlPrt != null)
                        step.MergeAtlPrt(step.AtlPrt, _sysConfig.sysSet, 0, false);


                    if (atlPrt != null)
                        step.MergeAtlPrt(atlPrt, _sysConfig.sysSet, chl.ChgParalRange, false);

                    step.MergeStepGlobalPrt();

                    var zwj = client.LookForDev(chl.DevType, chl.DevID);


                    bool bAdaptermode = false;
                    List<AdapterMapItem> listAdapMap = null;
                    // Adapter mode is on when the step has adapter settings and at least one
                    // channel has a mapped adapter entry read via MySql.
                    if (step.Adapter != null && step.Adapter.HasValue())
                    {
                        listAdapMap = MySql.GetAllListAdapterMapItem(client.SvrIP, dicStart);
                        int idx = listAdapMap.FindIndex(p => { return p.HasValue(); });
                        if (idx != -1)
                        {
                            bAdaptermode = true;
                        }
                    }

                    List<BusIndexMap> busMap = null;
                    // Bus index maps are read only for steps with normal DBC when IsBusIndexMap is
                    // set. Aux CAN maps are read whenever the step has aux DBC.
                    if (step.HasNormalDBC() && _sysConfig.sysSet.IsBusIndexMap)
                    {
                        busMap = MySql.GetAllListBusIndexMap(client.SvrIP, dicStart);
                    }

                    List<AuxCanIndexMap> busMap2 = null;
                    if (step.HasAuxChlDBC())
                    {
                        busMap2 = MySql.GetAllListAuxCANBusIndexMap(client.SvrIP, dicStart);
                    }

                    // Problems found by these checks are read from step.ListCheckErr afterwards.
                    step.CheckStep(new StepCheckCnd(chl.ListParalRange
                        , chl.ChgParalRange, (int)chl.VoltRange, false
                        , 0, 0, _sysConfig.sysSet, false, chl.DevType, zwj, listAdapMap, busMap, busMap2, true));

                    step.CheckZwjVer(zwj, _sysConfig.GlobalPrtApplyToAll);

                    // Adapter mode on a device whose EnableAdapterFun is false is added as an
                    // error.
                    if (bAdaptermode && zwj.EnableAdapterFun == false)
                    {
                        var err = new StepErr(true, SysStepLimit.type.ERR_AdapterNotSupport);
                        step.ListCheckErr.Add(err);
                    }
                    if (step.ListCheckErr.Count > 0)
                    {
                        var stb = string.Empty;
                        int i = 0;
                        // At most 30 errors are formatted; for example, 45 errors give 30 lines
                        // followed by "...". Step errors show step number and type, and whole-step
                        // errors show only the text.
                        foreach (var se in step.ListCheckErr)
                        {
                            if (i++ >= 30)
                            {
                                stb += "...";
                                break;
                            }
                            stb += "[" + Resource.Resource.error + "] ";
                            if (!string.IsNullOrWhiteSpace(se.StepID))
                            {
                                stb += "[" + Resource.Resource.singleCnd + "]";

                                stb += string.Format(Resource.Resource1.stepNo, se.StepID) + "("
                                    + StepType.Text(se.StepType) + "):" + se.Error + "\n";
                            }
                            else
                            {
                                stb += "[" + Resource.Resource.wholeCnd + "] ";
                                stb += string.Format("{0}\n", se.Error);
                            }
                        }

                        var strLog = string.Format("启动工步:{0} 失败:{1}", step.StepFileName, stb);
                        Common.LogFile.LogErr(strLog);
                        if (TestSimuIni.IsBTSClientDebug())
                        {
                            MessageBox.Show(strLog, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        // Pending results are closed before returning, matching how the caller
                        // handles false.
                        foreach (var chnl in _mesRes.ListChnl)
                        {
                            chnl.Finished = true;
                        }
                        return false;
                    }

                    // Outcomes arrive later through _mesRes.OnActionResult, and IsBusIndexMap is
                    // passed along to the client.
                    client.SendStartStep(dicStart, step, _sysConfig, _mesRes, _sysConfig.sysSet.IsBusIndexMap);

                }
            }
            catch (Exception ex)
            {
                // An exception while loading or checking is reported the same way as a validation
                // error.
                string strLog = string.Format("启动工步文件:{0} 失败:{1}", xmlFile, ex.ToString());
                Common.LogFile.LogErr(strLog);
                if (TestSimuIni.IsBTSClientDebug())
                {
                    MessageBox.Show(strLog, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }


            // GUIDs are recorded after the start is sent: in memory under _mutexGuid and in the
            // INI under the channel's ToString() key, so both the feed and a restart pick them up.
            foreach (var chnl in dicStart)
            {
                lock (_mutexGuid)
                {
                    _dicFlowGuid[chnl + ""] = pk.FlowGuid;
                    LogFile.LogHit($"TryStartChl 通道{chnl} FlowGuid:{new string(pk.FlowGuid)}");
                }

                //写入配置文件
                var strFileName = Common.BTS.ConfigDir() + "\\CLabApi_Chnl2Guid.ini";
                lock (_mutexReadFile)
                {
                    Common.IniFile.Write(strFileName, "Chnl2Guid", chnl.ToString(), new string(pk.FlowGuid));
                }
            }


            // Polls every 100 ms for at most 1200 rounds, about 120 s, until every entry in
            // _mesRes.ListChnl is finished. The method returns true either way.
            int nI = 0;
            do
            {
                Thread.Sleep(100);

                var finished = true;
                foreach (var chnl in _mesRes.ListChnl)
                {
                    if (chnl.Finished == false)
                    {
                        finished = false;
                        break;
                    }
                }

                if (finished)
                {
                    break;
                }
            } while (++nI < 1200);

            return true;
        }

        /// <summary>
        /// Handles only updateChlInfo and nt_testIdStart, each wrapped in FuncTime. Exceptions are
        /// logged so that later events are still handled.
        /// </summary>
        void _client_OnLineMsg(Network.NetEvent e)
        {
            switch (e.MsgType)
            {
                case NetEvent.type.updateChlInfo:
                case NetEvent.type.nt_testIdStart:
                    {
                        try
                        {
                            using (new Common.FuncTime($"ServerManager 处理网络消息:{e.MsgType}", 1000))
                            {
                                switch (e.MsgType)
                                {
                                    case NetEvent.type.updateChlInfo:
                                        OnUpdateChlInfo(e);
                                        break;
                                    case NetEvent.type.nt_testIdStart:
                                        OnTestIDStart(e);
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Common.LogFile.LogErr(ex.ToString());
                        }
                        break;

                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Reloads saved GUIDs for every channel of the event's client. Channels with no saved
        /// entry keep whatever is already in memory.
        /// </summary>
        private void OnUpdateChlInfo(NetEvent e)
        {
            var client = e.Client as Client;
            var lstChls = client.LookForAllChls(DevType.type.none).Select(p => p);
            var strFileName = Common.BTS.ConfigDir() + "\\CLabApi_Chnl2Guid.ini";
            foreach (var chl in lstChls)
            {
                var strGuid = string.Empty;
                lock (_mutexReadFile)
                {
                    // The default is the empty string, which means no entry.
                    strGuid = Common.IniFile.Read(strFileName, "Chnl2Guid", chl.ToString(), strGuid, 1024);
                }
                if (strGuid != "")
                {
                    _dicFlowGuid[chl + ""] = strGuid.PadRight(40).ToCharArray();
                    // The reload is logged only in ExternalALDETOR mode.
                    if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.ExternalALDETOR)
                    {
                        LogFile.LogHit($"OnUpdateChlInfo 通道{chl} FlowGuid:{new string(_dicFlowGuid[chl + ""])}");
                    }
                }
            }
        }

        /// <summary>
        /// Records each started channel's start time, read via MySql.GetStartTime. AC and AC_PUS
        /// devices report a ProtocStart83Resp whose items carry their own unit IDs, while other
        /// types report ChlTestID items that use the event's UnitID.
        /// </summary>
        private void OnTestIDStart(NetEvent e)
        {
            var client = e.Client as Client;
            if (e.DevType == (byte)DevType.type.AC || e.DevType == (byte)DevType.type.AC_PUS)
            {
                // A payload of any other type records nothing.
                var msg = e.Msg1 as ProtocStart83Resp;
                if (msg != null)
                {
                    foreach (var item in msg.StartChlInfoList)
                    {
                        var chl = client.LookForChl((DevType.type)e.DevType, (Int32)e.DevID, item.UnitID, item.ChlID);
                        // Keyed by the Channel object itself. The stored string is later parsed
                        // with Convert.ToDateTime.
                        _dicChnlStartTime[chl] = MySql.GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID
                            , (Byte)item.UnitID, item.ChlID, 0, false);
                    }
                }
            }
            else
            {
                var msg = e.Msg1 as List<PacketSendTestIDResp.ChlTestID>;
                if (msg != null)
                {
                    foreach (var item in msg)
                    {
                        var chl = client.LookForChl((DevType.type)e.DevType, (Int32)e.DevID, (Int32)e.UnitID,
                            item.ChlID);
                        _dicChnlStartTime[chl] = MySql.GetStartTime(chl.SvrIP, (byte)chl.DevType, chl.DevID
                            , chl.UnitID, chl.ChlID, 0, false);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the same per-channel real-time packets as the timer from a channel list carried
        /// in the event, but without the first-capacity values. In ExternalALDETOR mode it also
        /// logs unchanged parameter strings.
        /// </summary>
        private void OnRtData(NetEvent e)
        {
            try
            {
                // Events whose payload is not a List<Channel> are ignored.
                if (!(e.Msg1 is List<Channel>))
                    return;
                var lst = e.Msg1 as List<Channel>;
                if (lst.Count > 0)
                {
                    var lstGuid = new Dictionary<string, char[]>();
                    lock (_mutexGuid)
                    {
                        lstGuid = new Dictionary<string, char[]>(_dicFlowGuid);
                    }

                    Int16 nCnt = 0;
                    foreach (var chl in lst)
                    {
                        if (chl.IsOnline == false)
                            continue;
                        var packet = new PacketRealtimeData();
                        packet.Ip = (int)Common.StrChg.GetIpFromStr(chl.Dev.IP);
                        // Channels without a flow GUID are skipped, as in the timer.
                        if (lstGuid.ContainsKey(chl + ""))
                        {
                            //获取上抛参数
                            var dicThrowParam = new Dictionary<string, float>();
                            string str = string.Empty;
                            var lstStr = new List<string>();
                            string strThrowParam = string.Empty;
                            foreach (var item in chl.ListCLabVirtualAuxChl)
                            {
                                if (item.ListData.Count() != 0)
                                    GetThrowParam(item.ListData, ref dicThrowParam);
                            }
                            if (dicThrowParam.Count() != 0)
                            {
                                foreach (var item in dicThrowParam)
                                {
                                    str = string.Format("{0}:{1}", item.Key, item.Value);
                                    lstStr.Add(str);
                                }
                                strThrowParam = "{" + string.Join(",", lstStr) + "}";
                            }
                            else
                            {
                                strThrowParam = "{}";
                            }
                            if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.ExternalALDETOR)
                            {
                                var guid = new string(lstGuid[chl + ""]);
                                if (!this._dicChlThrowParam.ContainsKey(chl + ""))
                                {
                                    LogFile.LogHit(string.Format("(首次上抛参数)通道{0}上抛参数:{1};FlowGuid:{2}", chl, strThrowParam, guid));
                                    this._dicChlThrowParam.Add(chl + "", strThrowParam);
                                }
                                else if (strThrowParam != this._dicChlThrowParam[chl + ""])
                                {
                                    LogFile.LogHit(string.Format("(上抛参数有变化)通道{0}上抛参数:{1};FlowGuid:{2}", chl, strThrowParam, guid));
                                    this._dicChlThrowParam[chl + ""] = strThrowParam;
                                }
                                else
                                {
                                    LogFile.LogHit(string.Format("通道{0}上抛参数:{1};FlowGuid:{2}", chl, strThrowParam, guid));
                                }
                            }
                            var chnlIndex = new StructRealTimeData();
                            chnlIndex.ChnlIndex = (Int16)(chl.ChlID + chl.UnitID * 1000);
                            chnlIndex.Status = WorkTypeChange(chl.WorkTypee, chl.StepType);
                            if (_dicChnlStartTime.ContainsKey(chl) && !string.IsNullOrWhiteSpace(_dicChnlStartTime[chl]))
                            {
                                DateTime start = Convert.ToDateTime(_dicChnlStartTime[chl]);
                                chnlIndex.StartTime = (start - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970,
                                    1, 1))).TotalSeconds;
                            }
                            else
                            {
                                chnlIndex.StartTime = 0;
                            }

                            double val = 1;
                            // The scale divisor is chosen as in the timer.
                            val = Unit.GetCurrScale(GetCurrRange(chl), chl.DevType);
                            chnlIndex.TimeCost = (float)chl.TestTime;
                            chnlIndex.TotalTime = (float)chl.TotalTime;
                            chnlIndex.CircleIndex = (int)chl.Cycle;
                            chnlIndex.FlowIndex = 0;
                            chnlIndex.StepIndex = (int)chl.StepID;
                            chnlIndex.StepName = StepTypeChange(chl.StepType);
                            chnlIndex.FlowBatteriesVol = SystemUnit.ToDisplayValue(chl.Volt,
                            Unit.UnitIndex.Volt);
                            chnlIndex.Current = SystemUnit.ToDisplayValue(chl.Curr, Unit.UnitIndex.Curr) / val;
                            if (chl.ListAuxChl.Count > 0)
                            {
                                chnlIndex.FlowBatteriesTem = SystemUnit.ToDisplayValue(chl.ListAuxChl[0].Temp,
                                    Unit.UnitIndex.Temp);
                            }

                            chnlIndex.Capacity = SystemUnit.ToDisplayValue(chl.Cap,
                                Unit.UnitIndex.Cap) / val;
                            chnlIndex.Energy = SystemUnit.ToDisplayValue(chl.Eng, Unit.UnitIndex.Eng) / val;
                            chnlIndex.InterResis = 0;
                            ProtectCodeInput(chl.PrtCode, ref chnlIndex.ACWaring, ref chnlIndex.DCWaring, chl.WorkTypee);
                            chnlIndex.CircleChargeCap = 0;
                            chnlIndex.CircleChargeEnergy = 0;
                            chnlIndex.CircleDisChargeCap = 0;
                            chnlIndex.CircleDisChargeEnergy = 0;
                            chnlIndex.FlowGuid = lstGuid[chl + ""];
                            // Uses the same 1024-char padding and one-record packet as the timer.
                            chnlIndex.ParaList = strThrowParam.PadRight(1024).ToCharArray();
                            packet.ListRetMes.Add(chnlIndex);
                            nCnt++;
                            packet.ChnlNums = 1;

                            var lstForSend = new List<byte>();
                            packet.Encode(lstForSend);
                            foreach (var udp in this._dicIpToSocketUdp)
                            {
                                udp.Value?.SendMes(lstForSend);
                            }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ServerManager::OnRtData Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// Reads length bits, rounded up to whole bytes, starting at iDataStart, in little-endian
        /// order. For example, length 16 reads 2 bytes, and bytes 0x34,0x12 give 0x1234. Returns 0
        /// and logs when the range runs past the list.
        /// </summary>
        private ulong GetRawValue(List<byte> listData, int iDataStart, int length)
        {
            ulong result = 0;
            try
            {
                // The byte count is rounded up: 1 to 8 bits give 1 byte, 16 give 2, and 32 give 4.
                int len = ((length - 1) / 8) + 1;
                ulong temp = 0;
                if (iDataStart + len <= listData.Count)
                {
                    // Bytes are read from the highest index down, shifting left each time, so the
                    // first byte ends up least significant.
                    for (int iIndex = len; iIndex > 0; iIndex--)
                    {
                        temp <<= 8;
                        temp += (ulong)listData[iDataStart + iIndex - 1];
                    }
                    result = temp;
                }
                else
                {
                    LogFile.LogErr(string.Format("获取原始值有误,起始位{0}+ 长度{1}大于RT或DF数据长度{2}", iDataStart, len, listData.Count));
                }
                return result;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetRawValue() Exception:{0}", ex.ToString()));
                return result;
            }
        }

        /// <summary>
        /// Decodes 7-byte records into dicThrowParam. Each record is one flag character, a 2-byte
        /// little-endian step ID and a 4-byte float. The key is the flag plus the step ID (for
        /// example, 'C' with step 3 gives C3), or the flag plus N when the step ID is 0xFF.
        /// </summary>
        private void GetThrowParam(List<byte> listData, ref Dictionary<string, float> dicThrowParam)
        {
            try
            {
                UInt16 paramStepId = 0;
                float paramValue = 0;
                Char paramFlag = ' ';

                // Fewer than 7 bytes are read as one record at offset 0, and GetRawValue logs and
                // yields 0 for any part that does not fit. Trailing bytes after the last full
                // record are ignored.
                var number = listData.Count() / 7;
                if (number == 0)
                {
                    paramFlag = (char)listData[0];
                    paramStepId = (ushort)(GetRawValue(listData, 1, 16) & 0xFFFF);
                    // GetBytes yields the 8 bytes of the 64-bit value. On a little-endian host the
                    // first 4 hold the float's bits, which ToSingle reads below.
                    var temp = BitConverter.GetBytes(GetRawValue(listData, 3, 32));
                    string key = "";
                    if (paramStepId == 0xFF)
                    {
                        key = string.Format("{0}N", paramFlag);
                    }
                    else
                    {
                        key = string.Format("{0}{1}", paramFlag, paramStepId);
                    }
                    paramValue = BitConverter.ToSingle(temp, 0);
                    dicThrowParam[key] = paramValue;
                }
                else
                {
                    //每7个字节为一个参数
                    for (int i = 0; i < number; i++)
                    {
                        // Records with a zero flag byte are skipped, while the single-record path
                        // above does not skip them.
                        if (listData[7 * i] != 0)
                        {
                            paramFlag = (char)listData[7 * i];
                            paramStepId = (ushort)(GetRawValue(listData, 1 + 7 * i, 16) & 0xFFFF);
                            var temp = BitConverter.GetBytes(GetRawValue(listData, 3 + 7 * i, 32));
                            string key = "";
                            if (paramStepId == 0xFF)
                            {
                                key = string.Format("{0}N", paramFlag);
                            }
                            else
                            {
                                key = string.Format("{0}{1}", paramFlag, paramStepId);
                            }
                            paramValue = BitConverter.ToSingle(temp, 0);
                            dicThrowParam[key] = paramValue;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Outside Protect, SafeProtect and DevProtect, both warnings are 0. In those states a zero
        /// code also gives 0 and 0. Otherwise aCWaring is 1 and dCWaring has one bit set at the
        /// code's position in _prtCodeBitOrder; for example, code 61 sits at index 8 and gives 256.
        /// A code missing from the 39-entry table sets bit 39.
        /// </summary>
        private void ProtectCodeInput(UInt32 prtCode, ref Int64 aCWaring, ref Int64 dCWaring, WorkType.type workType)
        {
            if (workType != WorkType.type.Protect && workType != WorkType.type.SafeProtect && workType != WorkType.type.DevProtect)
            {
                aCWaring = 0;
                dCWaring = 0;
                return;
            }
            aCWaring = 1;
            if (prtCode == 0)
            {
                aCWaring = 0;
                dCWaring = 0;
                return;
            }
            //未知保护码使用最后一位
            int nBit = Array.IndexOf(_prtCodeBitOrder, prtCode);
            dCWaring = 1L << (nBit >= 0 ? nBit : _prtCodeBitOrder.Length);
        }

        /// <summary>
        /// Uses the step's current range when non-zero, otherwise the channel's ChgParalRange. The
        /// result selects the scale that divides current, capacity and energy.
        /// </summary>
        private float GetCurrRange(Channel chl)
        {
            if (chl.CurrStepRange != 0)
            {
                return chl.CurrStepRange;
            }
            else
            {
                return chl.ChgParalRange;
            }
        }

        /// <summary>
        /// Status codes sent in the real-time Status field. WorkTypeChange maps work states onto
        /// them.
        /// </summary>
        public enum ChnlStatus
        {
            offline = 0,
            charge = 1,
            discharge = 2,
            rest = 3,
            protect = 4,
            purse = 5,
            stop = 6,
            finish = 7,
        }
        /// <summary>
        /// Step codes sent in StepName. The values are not contiguous, and 0 marks step types that
        /// StepTypeChange does not map.
        /// </summary>
        public enum StepNames
        {
            cc_chg = 1,
            cv_chg = 2,
            cp_chg = 3,
            cccv_chg = 4,
            cc_dchg = 5,
            cv_dchg = 6,
            cp_dchg = 7,
            cccv_dchg = 8,
            slope = 14,
            sim = 16,
            rest = 11,
            pause = 21,
            end = 255,
            undefine = 0
        }

        /// <summary>
        /// CPCVChg shares the cccv_chg code, and CR, pulse, CCCP and any other unlisted step types
        /// map to 0.
        /// </summary>
        private int StepTypeChange(StepType.type stepType)
        {
            switch (stepType)
            {
                case StepType.type.CCChg:
                    return (int)StepNames.cc_chg;
                case StepType.type.CPChg:
                    return (int)StepNames.cp_chg;
                case StepType.type.CVChg:
                    return (int)StepNames.cv_chg;
                case StepType.type.CCCVChg:
                case StepType.type.CPCVChg:
                    return (int)StepNames.cccv_chg;
                case StepType.type.CCDChg:
                    return (int)StepNames.cc_dchg;
                case StepType.type.CPDChg:
                    return (int)StepNames.cp_dchg;
                case StepType.type.CVDChg:
                    return (int)StepNames.cv_dchg;
                case StepType.type.CCCVDChg:
                    return (int)StepNames.cccv_dchg;
                case StepType.type.Rest:
                    return (int)StepNames.rest;
                case StepType.type.Pause:
                    return (int)StepNames.pause;
                case StepType.type.Simulation:
                    return (int)StepNames.sim;
                case StepType.type.Slope:
                    return (int)StepNames.slope;
                case StepType.type.End:
                    return (int)StepNames.end;
                default:
                    return (int)StepNames.undefine;
            }
        }

        /// <summary>
        /// Working is split by step type: charge types give charge, discharge types give discharge,
        /// and anything else gives rest. Unlisted states give offline; for example, Working during
        /// CCCVDChg gives 2.
        /// </summary>
        private int WorkTypeChange(WorkType.type type, StepType.type stepType)
        {
            switch (type)
            {
                //结束
                case WorkType.type.Finish:
                case WorkType.type.Stop:
                case WorkType.type.UserStop:
                case WorkType.type.SysStop:
                case WorkType.type.CondStop:
                case WorkType.type.ForceStop:
                case WorkType.type.AbortStop:
                    return (int)ChnlStatus.finish;

                //保护
                case WorkType.type.Protect:
                case WorkType.type.DevProtect:
                case WorkType.type.AuxProtect:
                case WorkType.type.SafeProtect:
                    return (int)ChnlStatus.protect;

                //工作中，按工步类型区分
                case WorkType.type.Working:
                    if (stepType == StepType.type.CCCVChg
                        || stepType == StepType.type.CCCPChg
                        || stepType == StepType.type.CCChg
                        || stepType == StepType.type.CPCVChg
                        || stepType == StepType.type.CPChg
                        || stepType == StepType.type.CRChg
                        || stepType == StepType.type.PulseChg)
                        return (int)ChnlStatus.charge;
                    else if (stepType == StepType.type.CPDChg
                        || stepType == StepType.type.CVDChg
                        || stepType == StepType.type.CCCVDChg
                        || stepType == StepType.type.CCDChg
                        || stepType == StepType.type.CRDChg
                        || stepType == StepType.type.PulseDChg)
                        return (int)ChnlStatus.discharge;
                    else
                        return (int)ChnlStatus.rest;

                //静置
                case WorkType.type.Rest:
                    return (int)ChnlStatus.rest;

                //离线
                case WorkType.type.OffLine:
                case WorkType.type.Null:
                    return (int)ChnlStatus.offline;

                //暂停
                case WorkType.type.StepPause:
                case WorkType.type.LockMachine:
                case WorkType.type.Pause:
                    return (int)ChnlStatus.purse;

                default:
                    return (int)ChnlStatus.offline;
            }
        }

        private void GetSwjVer(byte[] swjVer, string swjver)
        {
            try
            {
                string[] search = swjver.Split('.');
                swjVer[0] = (byte)int.Parse(search[0]);
                swjVer[1] = (byte)int.Parse(search[1]);
                swjVer[2] = (byte)int.Parse(search[2]);
                int search4 = int.Parse(search[3]);
                if (search4 >= 256)
                {
                    search4 %= 256;
                }
                swjVer[3] = (byte)search4;
            }
            catch (Exception e)
            {
                LogFile.LogErr("ServerManager::GetSwjVer:" + e.ToString());
                swjVer = new byte[4];
            }
        }

        /// <summary>
        /// Parses the device version into four bytes in place. Part one gives the digits before 'S'
        /// times 10 plus the single character after '_', parts two and three are plain numbers, and
        /// part four gives the digits between 'S' and '-'. For example, "2S_1.3.4.S15-x" gives
        /// 21,3,4,15. A malformed string is logged, and the bytes written earlier stay.
        /// </summary>
        private void GetZwjVer(byte[] byZwjVer, string strZwjVer)
        {
            try
            {
                string[] search = strZwjVer.Split('.');
                int index = search[0].IndexOf('S');
                string strNumber = search[0].Substring(0, index);
                index = search[0].IndexOf('_');
                string strMinor = search[0].Substring(index + 1, 1);
                byZwjVer[0] = (byte)(int.Parse(strNumber) * 10 + int.Parse(strMinor));
                byZwjVer[1] = (byte)int.Parse(search[1]);
                byZwjVer[2] = (byte)int.Parse(search[2]);
                index = search[3].IndexOf('S');
                int index2 = search[3].IndexOf('-') - 1;
                strNumber = search[3].Substring(index + 1, index2 - index);
                byZwjVer[3] = (byte)int.Parse(strNumber);
            }
            catch (Exception e)
            {
                LogFile.LogErr("ServerManager::GetZwjVer:" + e.ToString());
                byZwjVer = new byte[4];
            }
        }

        /// <summary>
        /// Chooses the packet class from the command word, decodes the whole frame into it and
        /// queues it on the server socket, which later passes it with the same socket to
        /// DealResponse. Unknown commands are dropped with no reply.
        /// </summary>
        private void AnalysisCmd(UInt16 cmd, List<byte> data, System.Net.Sockets.Socket so)
        {
            PacketFC packet;
            switch (cmd)
            {

                case 0x0:
                    packet = new PacketLifeFrmae(); break;
                case 0x1:
                    packet = new PacketTimeSync(); break;
                case 0x0801:
                    packet = new PacketDevQuery(); break;
                case 0x0301:
                    packet = new DevStartPacket(); break;
                case 0x0302:
                    packet = new DevStopPacket(); break;
                case 0x0303:
                    packet = new DevPausePacket(); break;
                case 0x0304:
                    packet = new DevContinuePacket(); break;
                case 0x0305:
                    packet = new DevJumpPacket(); break;
                case 0x0310:
                    packet = new AlarmClearPacket(); break;
                default:
                    return;
            }
            packet.Decode(data);
            _socket.AddMesToListParent(packet, so);
        }

        /// <summary>
        /// Dispatches each queued packet to its handler using the same command codes that
        /// AnalysisCmd accepts. The handlers reuse the decoded request object as the reply.
        /// </summary>
        private void DealResponse(PacketFC packet, System.Net.Sockets.Socket so)
        {
            switch (packet.Cmd)
            {
                case 0x0:
                    SendLifeFrame(packet, so); break;
                case 0x1:
                    SendTimeSyncResp(packet, so); break;
                case 0x0801:
                    SendDevInfoResp(packet, so); break;
                case 0x0301:
                    SendDevStartResp(packet, so); break;
                case 0x0302:
                    SendDevStopResp(packet, so); break;
                case 0x0303:
                    SendDevPauseResp(packet, so); break;
                case 0x0304:
                    SendDevContinueResp(packet, so); break;
                case 0x0305:
                    SendDevJumpResp(packet, so); break;
                case 0x0310:
                    SendAlarmClear(packet, so); break;
                default:
                    break;
            }
        }

        /// <summary>
        /// When a TCP peer disconnects, its UDP sender is disposed and removed so the feed stops
        /// going to it. The UDP_IP entry in the INI file stays, so Start restores it after a
        /// restart.
        /// </summary>
        private void CloseSocketConnection(System.Net.Sockets.Socket so)
        {
            try
            {
                string ip = ((System.Net.IPEndPoint)so.RemoteEndPoint).Address.ToString();
                if (!_dicIpToSocketUdp.ContainsKey(ip))
                {
                    return;
                }
                // The null-conditional skips disposal of a null sender stored for the IP.
                _dicIpToSocketUdp[ip]?.Dispose();
                _dicIpToSocketUdp.Remove(ip);
            }
            catch (Exception e)
            {
                LogFile.LogErr("C_API CloseSocketConnection:" + e.ToString());
            }
        }

        /// <summary>
        /// Reads the leading 16-bit command from the frame and hands the full frame, command
        /// included, to AnalysisCmd.
        /// </summary>
        private void DealSocketMessage(List<byte> data, System.Net.Sockets.Socket so)
        {
            int index = 0;
            UInt16 cmd = Common.EncodeDecodeBase.DecodeUInt16(data, ref index, false);
            AnalysisCmd(cmd, data, so);
        }

        /// <summary>
        /// Creates one UDP sender per new peer IP on the configured UDP port and saves the IP as
        /// UDP_IP. A reconnect from a known IP reuses its sender, and the single INI key holds only
        /// the latest peer.
        /// </summary>
        private void NewConnectionFun(System.Net.Sockets.Socket so)
        {
            try
            {
                string strFileName = Common.BTS.ConfigDir() + "\\CLabApi_Chnl2Guid.ini";

                string strIP = ((System.Net.IPEndPoint)so.RemoteEndPoint).Address.ToString();
                if (!_dicIpToSocketUdp.ContainsKey(strIP))
                {
                    _socketUdp = new SocketUdp(strIP, _sysConfig.sysSet.PortUDP + "");
                    _socketUdp.CloseSocket += CloseSocketConnectionUdp;
                    _dicIpToSocketUdp[strIP] = _socketUdp;

                    lock (_mutexReadFile)
                    {
                        Common.IniFile.Write(strFileName, "Chnl2Guid", "UDP_IP", strIP);
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("C_API NewConnectionFun:" + e.ToString());
            }
        }

        /// <summary>
        /// Sequential layout of eight ushorts, matching the Win32 SYSTEMTIME passed to SetLocalTime
        /// and GetLocalTime.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SYSTEMTIME
        {
            public ushort wYear;
            public ushort wMonth;
            public ushort wDayOfWeek;
            public ushort wDay;
            public ushort wHour;
            public ushort wMinute;
            public ushort wSecond;
            public ushort wMilliseconds;

            /// <summary>
            /// Copies each DateTime part, with DayOfWeek stored as 0 for Sunday through 6.
            /// </summary>
            public void FromDateTime(DateTime time)
            {
                wYear = (ushort)time.Year;
                wMonth = (ushort)time.Month;
                wDayOfWeek = (ushort)time.DayOfWeek;
                wDay = (ushort)time.Day;
                wHour = (ushort)time.Hour;
                wMinute = (ushort)time.Minute;
                wSecond = (ushort)time.Second;
                wMilliseconds = (ushort)time.Millisecond;
            }

            /// <summary>
            /// Rebuilds a DateTime from the fields. wDayOfWeek is not used.
            /// </summary>
            public DateTime ToDateTime()
            {
                return new DateTime(wYear, wMonth, wDay, wHour, wMinute, wSecond, wMilliseconds);
            }

            public static DateTime ToDateTime(SYSTEMTIME time)
            {
                return time.ToDateTime();
            }
        }

        /// <summary>
        /// Handler for UDP close events. It does nothing, so the sender's entry stays in
        /// _dicIpToSocketUdp.
        /// </summary>
        void CloseSocketConnectionUdp(SocketUdpBase so)
        {

        }

        /// <summary>
        /// Receives start outcomes from the client and writes them into the shared ChnlMesStruct
        /// entries, which TryStartChl polls and the start reply encodes.
        /// </summary>
        public class MesResult : ApiManagerBase
        {
            private List<DevStartPacket.ChnlMesStruct> _listChnl = new List<DevStartPacket.ChnlMesStruct>();
            /// <summary>
            /// Entries are added by SendDevStartResp and read by both TryStartChl and the reply
            /// encoder.
            /// </summary>
            public List<DevStartPacket.ChnlMesStruct> ListChnl
            {
                get
                {
                    return _listChnl;
                }
                set
                {
                    _listChnl = value;
                }
            }

            /// <summary>
            /// Marks every entry whose request index equals the channel's UnitID*1000 + ChlID minus
            /// 1. For example, unit 2 ChlID 5 matches request index 2004, and every matching entry
            /// in the list gets the same Finished and Result.
            /// </summary>
            public override void OnActionResult(object objChl, bool bResult)
            {
                var lstChl = objChl as List<Channel>;
                if (lstChl == null)
                    return;
                foreach (var chl in lstChl)
                {
                    Int16 iChelIndex = (Int16)(chl.ChlID + chl.UnitID * 1000);
                    foreach (var chnl in _listChnl)
                    {
                        if (chnl.ChnlIndex == iChelIndex - 1)
                        {
                            chnl.Finished = true;
                            chnl.Result = bResult;
                        }
                    }
                }
            }

            /// <summary>
            /// Applies the same index match for a single channel given by its IDs.
            /// </summary>
            public override void OnActionResult(string strSvrIP, DevType.type devType, int nDevID, int nUnitID, int nChl, bool bResult)
            {
                Int16 iChelIndex = (Int16)(nChl + nUnitID * 1000);
                foreach (var chnl in _listChnl)
                {
                    if (chnl.ChnlIndex == iChelIndex - 1)
                    {
                        chnl.Finished = true;
                        chnl.Result = bResult;
                    }
                }
            }
        }
    }
}
