/*
 * Connects the local test system's devices and channels to a QMS host over Solace queues. It opens
 * up to two sessions from a comma-separated host list, listens on a reply queue filtered by the
 * configured device name, and routes each received message by its command field to a handler that
 * decodes it, stores the reply under its sequence number, or answers it. A timer and three
 * background threads drive the outgoing side: one thread reports channel and device state changes,
 * one reads cycle statistics from NDC files and uploads each new cycle before waiting for its
 * reply, and one resends queued failed uploads. Requests and replies are matched through static
 * dictionaries keyed by 1-based channel number or packet sequence number. Upload progress is kept
 * in BTS.ini keys such as LastCycleSeq_n and LastTestID_n so it carries over between runs. Start
 * needs a Client from the constructor, and Dispose aborts the threads and tears the sessions down.
 */
using BTS;
using Common;
using Network;
using NetworkBase;
using SolaceSystems.Solclient.Messaging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;


namespace BTS.PipeAPI
{
    // the namespace MySql of MySql.Data would hide the class Common.MySql that this file calls as MySql.X
    using MySql = Common.MySql;
    /// <summary>
    /// Holds some state per instance: the two status caches, the timer and two thread handles. The
    /// Solace objects, reply tables and upload progress are static, so every instance and every
    /// static handler shares them, and constructing a second instance replaces the shared client.
    /// </summary>
    public class LGQMSManager
    {
        /// <summary>
        /// Mirrors the Win32 SYSTEMTIME layout: eight 16-bit fields in this exact order with
        /// sequential layout, because SetLocalTime and GetLocalTime read and write it by reference
        /// as raw memory. Reordering or retyping a field would shift every later value the OS sees.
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
            /// Copies each DateTime part into the matching field. DayOfWeek casts directly because
            /// .NET numbers Sunday as 0, as Win32 does, and every part fits a ushort since years
            /// stop at 9999 and milliseconds at 999.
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
            /// Builds a DateTime from the fields and ignores wDayOfWeek. A default struct, with
            /// zero year, month and day, makes the DateTime constructor throw
            /// ArgumentOutOfRangeException.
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
        /// Device states reported in ESER. The value is cast to byte and sent as text, so Trouble
        /// goes out as "4" and Power_Off as "0", next to the name from DevStatusToText.
        /// </summary>
        public enum DevStatus
        {
            Power_Off = 0,
            Run = 1,
            Wait = 2,
            Trouble = 4,
            User_Stop = 8
        }

        /// <summary>
        /// Channel states reported in ECSR and EWPD. Each is sent as its byte value, so stop gives
        /// "8", plus the text from ChnlStatusToText, which labels finish as "Wait" and protect as
        /// "Trouble".
        /// </summary>
        public enum ChnlStatus
        {
            /// <summary>
            /// 运行
            /// </summary>
            run = 1,
            /// <summary>
            /// 完成
            /// </summary>
            finish = 2,
            /// <summary>
            /// 保护
            /// </summary>
            protect = 4,
            /// <summary>
            /// 停止
            /// </summary>
            stop = 8,
        }

        /// <summary>
        /// Sets the Windows local clock from the struct and returns false when the call fails, for
        /// example when the process lacks the right to change system time. ResponseOfEDNT logs that
        /// case and then skips the device clock sync.
        /// </summary>
        [DllImport("Kernel32.dll")]
        public static extern bool SetLocalTime(ref SYSTEMTIME Time);

        [DllImport("Kernel32.dll")]
        public static extern void GetLocalTime(ref SYSTEMTIME Time);

        /// <summary>
        /// Static so the static message handlers can reach the devices. Each constructor call
        /// overwrites it, and a null value makes Start return without connecting.
        /// </summary>
        private static Client _client = null;
        /// <summary>
        /// Public and static, so the IsAlive check in Start covers every instance; Dispose aborts
        /// it.
        /// </summary>
        public static System.Threading.Thread _threadUploadCycleData = null;
        /// <summary>
        /// Last device state sent, keyed by the configured device name. The status thread sends
        /// ESER only when a new state differs from this entry, and SendMessage_ESER reads the value
        /// to send from here, so the entry must be written before that call.
        /// </summary>
        Dictionary<string, DevStatus> _dicDevStatus = new Dictionary<string, DevStatus>();
        /// <summary>
        /// Last channel state sent, keyed by the device-unit-channel string and touched only inside
        /// lockChlStatus. A change triggers an end ECSR for the old state and a start ECSR for the
        /// new one.
        /// </summary>
        Dictionary<string, ChnlStatus> _dicChlStatus = new Dictionary<string, ChnlStatus>();
        private object lockChlStatus = new object();
        /// <summary>
        /// Periodic EWPD timer created by OntimeUploadChlStatus and stopped and disposed by
        /// Dispose.
        /// </summary>
        private System.Timers.Timer tmr;
        private System.Threading.Thread _threadUpdateDevAndChlStatus;
        private System.Threading.Thread _threadUploadQMSFailedData;
        /// <summary>
        /// Flow, context and session for the first host in IPAddr_LGAPI; the three fields ending in
        /// 2 serve the second host. A null session is skipped both when flows are created and when
        /// messages are sent.
        /// </summary>
        public static IFlow flow = null;
        private static IContext context = null;
        private static ISession session = null;
        public static IFlow flow2 = null;
        private static IContext context2 = null;
        private static ISession session2 = null;
        /// <summary>
        /// Set true by ConnectSolaceServer when at least one session connected. StopSolaceServer,
        /// send timeouts and failed sends clear it. Every sender except SendMessage_ELNK checks it
        /// and runs a full Stop, Connect and CreateFlow cycle when it is false.
        /// </summary>
        static bool IsSolaceConnected = false;
        /// <summary>
        /// Accepted EIIR reply data per 1-based channel number string such as "3". Senders take
        /// MCLASSCODE, INSPNO and LOTID from here first and fall back to the LG_*_n keys in
        /// BTS.ini, which ResponseOfEIIR_R and SendMessage_CCMR also write.
        /// </summary>
        public static Dictionary<string, Data_EIIR_R> _dicChlInfoEIIR_R = new Dictionary<string, Data_EIIR_R>();

        /// <summary>
        /// Reply tables keyed by packet Sequence_No. The receive handlers fill them on Solace
        /// callback threads and the waiting loops poll them. No entry is removed in this class, and
        /// only the EAPD table is guarded by a lock.
        /// </summary>
        public static Dictionary<int, Data_EIIR_R> _dicEIIRSeqRes = new Dictionary<int, Data_EIIR_R>();
        public static Dictionary<int, Data_EISR_R> _dicEISRSeqRes = new Dictionary<int, Data_EISR_R>();
        public static Dictionary<int, Data_CCMR_R> _dicCCMRSeqRes = new Dictionary<int, Data_CCMR_R>();
        public static Dictionary<int, Data_EAPD_R> _dicEAPDSeqRes = new Dictionary<int, Data_EAPD_R>();
        private static object _lockEAPDSeqRes = new object();
        /// <summary>
        /// Map a 1-based channel number to the Sequence_No of the latest request of each type, so a
        /// waiter knows which reply key to poll. Each send overwrites the earlier value for that
        /// channel.
        /// </summary>
        public static Dictionary<int, int> _dicEIIRChlSeq = new Dictionary<int, int>();
        public static Dictionary<int, int> _dicEISRChlSeq = new Dictionary<int, int>();
        public static Dictionary<int, int> _dicCCMRChlSeq = new Dictionary<int, int>();
        public static Dictionary<int, int> _dicEAPDChlSeq = new Dictionary<int, int>();
        /// <summary>
        /// Counts failed retries per EAPD Sequence_No for RunThreadUploadQMSFailedData, which drops
        /// an item once its count reaches 3.
        /// </summary>
        public static Dictionary<int, int> _dicEAPDChlRetryTimes = new Dictionary<int, int>();
        /// <summary>
        /// Upload flag per 1-based channel number. When the flag is true, the sender skips reading
        /// UploadLGQMS_n from BTS.ini; otherwise that key must read exactly "true" for the channel
        /// to be sent.
        /// </summary>
        public static Dictionary<int, bool> _dicChlIsUploadQMS = new Dictionary<int, bool>();

        #region 状态定义

        /// <summary>
        /// Test ID and finish flag per channel for the cycle upload thread. IsFinsh is cleared when
        /// the channel's test ID changes, and once it is set, IsExportCycle lets the last cycle of
        /// the test through.
        /// </summary>
        private static Dictionary<string, ExportChlStatusInfo> _dicTestDataChlInfo = new Dictionary<string, ExportChlStatusInfo>();
        /// <summary>
        /// In-memory copy of the last uploaded cycle ID per channel for the current test, mirroring
        /// LastCycleSeq_n in BTS.ini. CycleSeq is reset to 0 when the test ID changes, which makes
        /// GetCycleSeq fall back to the ini values.
        /// </summary>
        public static Dictionary<string, ExportCycleSeqInfo> _dicExportChlCycleId = new Dictionary<string, ExportCycleSeqInfo>();
        /// <summary>
        /// Pending moved-channel entries keyed by target channel number string. The upload thread
        /// consumes each entry once and takes its CycleID as the last cycle already uploaded for
        /// that channel.
        /// </summary>
        public static Dictionary<string, MoveChlTestIDInfo> _dicMoveFromAndToChlID = new Dictionary<string, MoveChlTestIDInfo>();
        /// <summary>
        /// Baseline test ID per channel number, set after a move or after an upload pass that
        /// handled cycles. While an entry exists, the upload thread skips any smaller test ID.
        /// </summary>
        public static Dictionary<int, uint> _dicChlCurrTestID = new Dictionary<int, uint>();

        /// <summary>
        /// EAPD重传机制
        /// </summary>
        private static List<EAPDUpFailedInfo> _listUpFailedEAPDData = new List<EAPDUpFailedInfo>();
        /// <summary>
        /// Guards the failed-EAPD list: the cycle upload thread appends to it, and the retry thread
        /// both drains it and refills it.
        /// </summary>
        private static object _lockUpFailedEAPDData = new object();

        /// <summary>
        /// Records which test the upload thread last processed on a channel and whether that test's
        /// data has been confirmed complete.
        /// </summary>
        public class ExportChlStatusInfo
        {
            public uint WorkType { get; set; }
            public bool IsFinsh { get; set; }
            public uint TestID { get; set; }

            public ExportChlStatusInfo()
            {
                WorkType = 0;
                IsFinsh = false;
            }

            public ExportChlStatusInfo(uint nWorkType, uint nTestId, bool bFinsh)
            {
                this.TestID = nTestId;
                this.WorkType = nWorkType;
                this.IsFinsh = bFinsh;
            }
        }
        /// <summary>
        /// A CycleSeq of 0 means no cycle is recorded yet, and GetCycleSeq then reads BTS.ini
        /// instead.
        /// </summary>
        public class ExportCycleSeqInfo
        {
            public uint CycleSeq { get; set; }
            public uint TestID { get; set; }

            public ExportCycleSeqInfo()
            {
                CycleSeq = 0;
                TestID = 0;
            }
        }

        /// <summary>
        /// One queued EAPD resend. EAPDData is the encoded message text from the packet's SendMsg,
        /// which the retry thread turns back into bytes with Encoding.Unicode. Sequence_No is the
        /// key under which its reply and retry count are stored.
        /// </summary>
        public class EAPDUpFailedInfo
        {
            public int Sequence_No { get; set; }
            public string EAPDData { get; set; }
            public EAPDUpFailedInfo() { }
        }
        /// <summary>
        /// Move record for a channel: CycleID is taken as the last uploaded cycle, and strChlID
        /// names the source channel.
        /// </summary>
        public class MoveChlTestIDInfo
        {
            public uint TestID { get; set; }
            public uint CycleID { get; set; }
            public string strChlID { get; set; }

            public MoveChlTestIDInfo()
            {
                TestID = 0;
                this.CycleID = 0;
            }
        }
        #endregion

        /// <summary>
        /// Stores the client only when it is a Client. Any other IClient implementation leaves the
        /// shared field null, and Start then returns at once.
        /// </summary>
        public LGQMSManager(IClient _currentClient)
        {
            _client = _currentClient as Client;

        }

        /// <summary>
        /// Aborts the three worker threads; each catches ThreadAbortException and returns. It then
        /// tears down the Solace objects and the status timer.
        /// </summary>
        public void Dispose()
        {
            _threadUpdateDevAndChlStatus?.Abort();
            _threadUploadCycleData?.Abort();
            _threadUploadQMSFailedData?.Abort();
            StopSolaceServer();
            tmr?.Stop();
            tmr?.Dispose();       
        }

        /// <summary>
        /// Connects first so that the status thread's first ECSR and ESER find live sessions, then
        /// starts the EWPD timer and the three background threads. A thread is created only when
        /// its handle is null or no longer alive, so repeated calls do not run a second copy of a
        /// live thread.
        /// </summary>
        public void Start()
        {
            try
            {
                LogFile.LogHit(string.Format("启动LGQMS-API"));
                if (_client == null)
                {       
                    return;
                }

                ConnectAndReceiveLGSolace();

                OntimeUploadChlStatus();

                if (_threadUpdateDevAndChlStatus == null || !_threadUpdateDevAndChlStatus.IsAlive)
                {
                    _threadUpdateDevAndChlStatus = new Thread(RunUpdateDevAndChlStatusThread);
                    // Background threads do not keep the process alive when the main program
                    // exits.
                    _threadUpdateDevAndChlStatus.IsBackground = true;
                    _threadUpdateDevAndChlStatus.Start();
                }

                if (_threadUploadCycleData == null || (_threadUploadCycleData != null && !_threadUploadCycleData.IsAlive))
                {
                    _threadUploadCycleData = new Thread(RunUploadCycleDataThread);
                    _threadUploadCycleData.IsBackground = true;
                    _threadUploadCycleData.Start();
                }

                if (_threadUploadQMSFailedData == null || (_threadUploadQMSFailedData != null && !_threadUploadQMSFailedData.IsAlive))
                {
                    _threadUploadQMSFailedData = new Thread(RunThreadUploadQMSFailedData);
                    _threadUploadQMSFailedData.IsBackground = true;
                    _threadUploadQMSFailedData.Start();
                }
             
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("LGQMSManager.Start:{0}", ex.ToString()));
            }
        }

        //更新设备和通道运行状态
        private void RunUpdateDevAndChlStatusThread()
        {
            try
            {
                // Every two seconds, maps each online channel's work type to a ChnlStatus and
                // ranks the device by its most active channel: working 4, user stop 3, protect 2,
                // finish 1. One working channel and one protected channel give 4 and so
                // DevStatus.Run; a stopped channel plus a finished one give 3 and User_Stop.
                // Messages go out only when a state differs from its cached value.
                while (true)
                {
                    Thread.Sleep(2000);

                    // The loop exits quietly once the client is gone; only a later Start call
                    // restarts it.
                    if (_client == null)
                    {
                        return;
                    }

                    // Read on every pass, so a changed DevName_LGAPI takes effect without a
                    // restart. All devices share this one name and therefore one entry in
                    // _dicDevStatus.
                    string devName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DevName_LGAPI", "", 1024);

                    List<Device> listDev = _client.LookForAllDev(DevType.type.device);
                    #region 机台状态
                    // Stays true when there are no devices or all of them are offline, which leads
                    // to the Power_Off report below. One online device clears it even if that
                    // device has no channels.
                    bool isAllChlOffLine = true;
                    // Highest rank seen across all channels of all online devices. A value of 0
                    // means no channel had a handled work type, and then no rank-based ESER is
                    // sent.
                    uint maxProDevStatus = 0;
                    foreach (Device dev in listDev)
                    {
                        string strDevUid_ID = dev.DevUid.ToString();
                        if (!dev.IsOnline)
                        {
                            continue;
                        }
                        isAllChlOffLine = false;
                        List<Channel> listChl = _client.LookForChls(dev.DevType, dev.DevID);

                        foreach (Channel _chl in listChl)
                        {
                            // The key combines device UID, unit and channel, so it is unique
                            // across devices, unlike the 1-based RealChlID+1 numbers used in the
                            // messages.
                            string strKey = _chl.devUidUnitChl_ID_ToString();
                            lock (lockChlStatus)
                            {
                                if (_chl.WorkTypee == WorkType.type.working)
                                {
                                    maxProDevStatus = 4;                               
                                    // A first sighting or a change sends ECSR twice: an end record
                                    // (IsStart false) for the previous state when one is cached,
                                    // then a start record for the new state. An unchanged state
                                    // sends nothing.
                                    if (!_dicChlStatus.ContainsKey(strKey) || (_dicChlStatus.ContainsKey(strKey) && _dicChlStatus[strKey] != ChnlStatus.run))
                                    {
                                        if (_dicChlStatus.ContainsKey(strKey))
                                        {
                                            ChnlStatus oldChlStatus = _dicChlStatus[strKey];
                                            SendMessage_ECSR(_chl, devName, oldChlStatus, false);
                                        }
                                        _dicChlStatus[strKey] = ChnlStatus.run;
                                        SendMessage_ECSR(_chl, devName, ChnlStatus.run);
                                    }
                                }
                                else if (_chl.WorkTypee == WorkType.type.userStop)
                                {
                                    // The <= guard keeps a higher rank from an earlier channel, so
                                    // a working channel seen before this one still leaves the
                                    // device at 4.
                                    if (maxProDevStatus <= 3)
                                    {
                                        maxProDevStatus = 3;
                                    }
                                    if (!_dicChlStatus.ContainsKey(strKey) || (_dicChlStatus.ContainsKey(strKey) && _dicChlStatus[strKey] != ChnlStatus.stop))
                                    {
                                        if (_dicChlStatus.ContainsKey(strKey))
                                        {
                                            ChnlStatus oldChlStatus = _dicChlStatus[strKey];
                                            SendMessage_ECSR(_chl, devName, oldChlStatus, false);
                                        }
                                        _dicChlStatus[strKey] = ChnlStatus.stop;
                                        SendMessage_ECSR(_chl, devName, ChnlStatus.stop);
                                    }

                                }
                                else if (_chl.WorkTypee == WorkType.type.protect || _chl.WorkTypee == WorkType.type.protectType2)
                                {
                                    if (maxProDevStatus <= 2)
                                    {
                                        maxProDevStatus = 2;
                                    }
                                    if (!_dicChlStatus.ContainsKey(strKey) || (_dicChlStatus.ContainsKey(strKey) && _dicChlStatus[strKey] != ChnlStatus.protect))
                                    {
                                        if (_dicChlStatus.ContainsKey(strKey))
                                        {
                                            ChnlStatus oldChlStatus = _dicChlStatus[strKey];
                                            SendMessage_ECSR(_chl, devName, oldChlStatus, false);
                                        }
                                        _dicChlStatus[strKey] = ChnlStatus.protect;
                                        SendMessage_ECSR(_chl, devName, ChnlStatus.protect);
                                    }
                                        
                                }
                                else if (_chl.WorkTypee == WorkType.type.finish)
                                {
                                    if (maxProDevStatus <= 1)
                                    {
                                        maxProDevStatus = 1;
                                    }
                                    // Finish works differently from the other states. On first
                                    // sighting it is only cached, with no message; on a change,
                                    // both the end record of the old state and a start record for
                                    // finish are sent.
                                    if (!_dicChlStatus.ContainsKey(strKey) || (_dicChlStatus.ContainsKey(strKey) && _dicChlStatus[strKey] != ChnlStatus.finish))
                                    {
                                        if (_dicChlStatus.ContainsKey(strKey))
                                        {
                                            ChnlStatus oldChlStatus = _dicChlStatus[strKey];
                                            SendMessage_ECSR(_chl, devName, oldChlStatus, false);                                         
                                            SendMessage_ECSR(_chl, devName, ChnlStatus.finish, true);                                            
                                        }
                                        _dicChlStatus[strKey] = ChnlStatus.finish;
                                        
                                    }
                                        
                                }
                            }
                        }
                    }

                    // The device report uses the same change test: ESER goes out only when the
                    // ranked state differs from the cached one. The cache is written before the
                    // call because SendMessage_ESER reads the new value back from _dicDevStatus.
                    if (maxProDevStatus == 4)
                    {
                        if (!_dicDevStatus.ContainsKey(devName) || (_dicDevStatus.ContainsKey(devName) && _dicDevStatus[devName] != DevStatus.Run))
                        {
                            _dicDevStatus[devName] = DevStatus.Run;
                            SendMessage_ESER(devName);
                        }
                    }
                    else if (maxProDevStatus == 3)
                    {
                        if (!_dicDevStatus.ContainsKey(devName) || (_dicDevStatus.ContainsKey(devName) && _dicDevStatus[devName] != DevStatus.User_Stop))
                        {
                            _dicDevStatus[devName] = DevStatus.User_Stop;
                            SendMessage_ESER(devName);
                        }
                    }
                    else if (maxProDevStatus == 2)
                    {
                        if (!_dicDevStatus.ContainsKey(devName) || (_dicDevStatus.ContainsKey(devName) && _dicDevStatus[devName] != DevStatus.Trouble))
                        {
                            _dicDevStatus[devName] = DevStatus.Trouble;
                            SendMessage_ESER(devName);
                        }
                    }
                    else if (maxProDevStatus == 1)
                    {
                        if (!_dicDevStatus.ContainsKey(devName) || (_dicDevStatus.ContainsKey(devName) && _dicDevStatus[devName] != DevStatus.Wait))
                        {
                            _dicDevStatus[devName] = DevStatus.Wait;
                            SendMessage_ESER(devName);
                        }
                    }

                    // When this is true, no channel was visited, so the rank is 0. The rank
                    // branches above and this branch therefore never both fire in one pass.
                    if (isAllChlOffLine)
                    {
                        if (!_dicDevStatus.ContainsKey(devName) || (_dicDevStatus.ContainsKey(devName) && _dicDevStatus[devName] != DevStatus.Power_Off))
                        {
                            _dicDevStatus[devName] = DevStatus.Power_Off;
                            SendMessage_ESER(devName);
                        }
                    }                 
                    #endregion                   
                }
            }
            catch (ThreadAbortException)
            {
                return;
            }
            catch (System.Exception ex)
            {
                // Any exception other than an abort ends the loop after logging. Only a later
                // Start call recreates the thread, because its IsAlive check then finds it dead.
                LogFile.LogErr("RunUpdateDevAndChlStatusThread()" + ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the Solace link only when the connected flag is false. Disposing first clears
        /// any half-open sessions, and the receive flows can only be created once sessions exist,
        /// so the three calls must stay in this order.
        /// </summary>
        private void ConnectAndReceiveLGSolace()
        {
            try
            {
                //刷新 语言设置
                Common.BTS.RefreshLanguage(Common.BTS.Language, null, false);

                if (!IsSolaceConnected)
                {
                    StopSolaceServer();
                    ConnectSolaceServer();
                    CreateFlowReceiveLGSolace();
                }
            }
            catch (ThreadAbortException)
            {

            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("ConnectAndReceiveLGSolace()" + ex.ToString());
            }
        }

        /// <summary>
        /// Binds a client-acknowledged flow on each connected session to the QMStoORT_LGAPI queue,
        /// the same queue that SendSolaceMessage names as ReplyTo. The selector keeps only messages
        /// whose CorrelationId equals the configured device name, for example CorrelationId='EQ01'
        /// for device EQ01, which matches the CorrelationId set on outgoing messages. With
        /// ClientAck, each message stays on the queue until its handler calls Ack. With
        /// BindBlocking false, CreateFlow returns without waiting for the bind to complete.
        /// </summary>
        static void CreateFlowReceiveLGSolace()
        {
            string QMStoORTName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "QMStoORT_LGAPI", "", 1024);
            string strDevName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DevName_LGAPI", "", 1024);

            IQueue queue = ContextFactory.Instance.CreateQueue(QMStoORTName);

            FlowProperties flowProperties = new FlowProperties();
            flowProperties.AckMode = MessageAckMode.ClientAck;
            flowProperties.BindBlocking = false;
            string selector = string.Format("CorrelationId='{0}'", strDevName);
            flowProperties.Selector = selector;
            //创建监控Flow
            if (session != null)
            {
                flow = session.CreateFlow(flowProperties, queue, null, HandleMessageEvent, HandleFlowEvent);
            }

            if (session2 != null)
            {
                flow2 = session2.CreateFlow(flowProperties, queue, null, HandleMessageEvent2, HandleFlowEvent2);
            }
            
        }

        /// <summary>
        ///  连接Solace服务器
        /// </summary>
        /// <returns></returns>
        public static bool ConnectSolaceServer()
        {
            try
            {
                // The connection settings are read from BTS.ini on every call, so edits apply at
                // the next reconnect.
                string IPAddr = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "IPAddr_LGAPI", "", 1024);
                string UserName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "UserName_LGAPI", "", 1024);
                string Password = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "Password_LGAPI", "", 1024);
                string VPNName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "VPNName_LGAPI", "", 1024);
                string ClientName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ClientName_LGAPI", "", 1024);
                string strDevName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DevName_LGAPI", "", 1024);

                // Only the first two comma-separated hosts get a session: index 0 fills context
                // and session, and index 1 fills context2 and session2. A third host builds
                // properties that are never used. A single host leaves session2 null, and every
                // later send skips it.
                string[] IPArray = IPAddr.Split(',');
                var contextFactoryProperties = new ContextFactoryProperties
                {
                    SolClientLogLevel = SolLogLevel.Notice                   
                };
                // Solace client logging goes to the console error stream at Notice level.
                contextFactoryProperties.LogToConsoleError();

                // This Init pairs with the Cleanup in StopSolaceServer, which is why every
                // reconnect runs StopSolaceServer first.
                ContextFactory.Instance.Init(contextFactoryProperties);

                LogFile.LogHit("SolaceMessage initializing…");

                bool ret = false;
                for (int i=0;i< IPArray.Count();i++)
                {
                    ContextProperties contextProperties = new ContextProperties();
                   
                    // ConnectRetries and ReconnectRetries of -1 let the API keep retrying without
                    // limit, so Connect may not return for a long time. The one-second task wait
                    // below keeps this thread from blocking on it.
                    SessionProperties sessionProperties = new SessionProperties
                    {
                        Host = IPArray[i],
                        VPNName = VPNName,
                        UserName = UserName,
                        Password = Password,
                        ClientName = ClientName,
                        ConnectRetries = -1,
                        ReconnectRetries = -1,
                        ReconnectRetriesWaitInMsecs = 1000,
                        ConnectRetriesPerHost =5,
                    };
                    if (i == 0)
                    {                       
                        context = ContextFactory.Instance.CreateContext(contextProperties, null);

                        // HandlePublishSessionEvent is empty, so session state changes are not
                        // tracked. IsSolaceConnected is cleared only by send timeouts, send
                        // failures and StopSolaceServer.
                        session = context.CreateSession(sessionProperties, null, HandlePublishSessionEvent);
                        bool isFinish = false;
                        // isFinish is set only after Connect returns; the lambda returns null
                        // because only its completion matters. Wait(1000) gives up after one
                        // second without stopping the task.
                        Func<System.Threading.Tasks.Task> fun = () =>
                        {
                            session.Connect();
                            isFinish = true;
                            return null;
                        };
                        TaskFactory tf = new TaskFactory();
                        tf.StartNew(fun).Wait(1000);
                        // On timeout the session field is set to null so that sends and CreateFlow
                        // skip it. The other host can still succeed and set ret.
                        if (isFinish == false)
                        {
                            LogFile.LogErr("Solace session Connect TimeOut");
                            session = null;
                        }
                        else
                        {
                            ret = true;

                        }
                    }
                    else if (i == 1)
                    {
                        context2 = ContextFactory.Instance.CreateContext(contextProperties, null);

                        session2 = context2.CreateSession(sessionProperties, null, HandlePublishSessionEvent2);
                        bool isFinish = false;
                        Func<Task> fun = () =>
                        {
                            session2.Connect();
                            isFinish = true;
                            return null;
                        };
                        TaskFactory tf = new TaskFactory();
                        tf.StartNew(fun).Wait(1000);
                        if (isFinish == false)
                        {
                            LogFile.LogErr("Solace session2 Connect TimeOut");
                            session2 = null;
                        }
                        else
                        {
                            ret = true;

                        }
                    }
                }
                
                // ELNK is sent on whichever sessions connected, before IsSolaceConnected is
                // updated. SendMessage_ELNK does not check that flag, so sending here triggers no
                // nested reconnect.
                if (!SendMessage_ELNK(strDevName))
                {
                    LogFile.LogErr("SendMessage_ELNK Failed");
                }

                LogFile.LogHit("Solace Connected.");
                // The return value only reports whether an exception occurred. Whether any session
                // connected is carried by IsSolaceConnected, so callers that need a live link must
                // check the flag.
                if(ret)
                {
                    IsSolaceConnected = true;
                }
                else
                {
                    IsSolaceConnected = false;
                }
                Thread.Sleep(100);
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("ConnectSolaceServer Exception:" + ex.ToString());
                IsSolaceConnected = false;
                return false;               
            }
        }

        /// <summary>
        /// 释放Solace服务器连接
        /// </summary>
        public static void StopSolaceServer()
        {
            try
            {
                // The flag is cleared first so that any sender sees the link as down and
                // reconnects. The sessions, contexts and flows are then disposed, the flow and
                // session fields set to null, and Cleanup undoes the factory Init so the next
                // ConnectSolaceServer can initialise it again.
                IsSolaceConnected = false;
                session?.Dispose();
                context?.Dispose();
                session2?.Dispose();
                context2?.Dispose();                
                flow?.Dispose();
                flow2?.Dispose();
                flow = null;
                flow2 = null;
                session = null;
                session2 = null;
                ContextFactory.Instance.Cleanup();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("StopSolaceServer() Exception:" + ex.ToString());
            }
        }


        /// <summary>
        /// 上传通道运行状态 II_N定时器
        /// </summary>
        public void OntimeUploadChlStatus()
        {
            try
            {
                // Creates a new auto-resetting timer whose Elapsed handler runs on a thread-pool
                // thread. The interval is UpChlStatusInterval_LGAPI in minutes: "0.5" gives 30000
                // ms and "5" gives 300000 ms. An empty or non-numeric value makes double.Parse
                // throw; that is logged, the timer is never started, and no EWPD is sent.
                tmr = new System.Timers.Timer();
                tmr.Elapsed += OnTmrUploadChlStatus;
                double dInterval = double.Parse(IniFile.ReadDocuments("BTS.ini", "DefaultDir", "UpChlStatusInterval_LGAPI", "", 1024));
                tmr.Interval = dInterval * 60 * 1000;
                tmr.AutoReset = true;
                tmr.Enabled = true;
                tmr.Start();
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("OntimeUploadChlStatus() Exception:" + ex.ToString());
            }
        }

        public static void HandlePublishSessionEvent(object sender, SessionEventArgs args)
        {
        }

        /// <summary>
        /// Runs on a Solace callback thread for each message on the first flow. The attachment is
        /// decoded as UTF-16; the first 33 characters are kept as they are, and newlines, tabs and
        /// carriage returns are stripped from the rest before dispatch. An attachment shorter than
        /// 33 characters makes Substring throw. Ack comes only after DealSocketMessage returns, so
        /// a handler that blocks, such as a message box, delays the acknowledgement, and an
        /// exception escaping dispatch leaves the message unacknowledged.
        /// </summary>
        public static void HandleMessageEvent(object source, MessageEventArgs args)
        {
            IMessage message = args.Message;
            string strData = Encoding.Unicode.GetString(message.BinaryAttachment);
            string strHead = strData.Substring(0, 33);
            string strBody = strData.Substring(33).Replace("\n", "").Replace("\t", "").Replace("\r", "");
            strData = strHead + strBody;
            LogFile.LogHit("Receive flow SolaceMessage : " + strData);
            DealSocketMessage(strData);
            flow.Ack(message.ADMessageId);
            message.Dispose();
        }

        public static void HandleFlowEvent(object sender, FlowEventArgs args)
        {
        }

        public static void HandlePublishSessionEvent2(object sender, SessionEventArgs args)
        {
        }

        /// <summary>
        /// Same handling for the second host's flow. The Ack goes through flow2 because a message
        /// is acknowledged on the flow that delivered it.
        /// </summary>
        public static void HandleMessageEvent2(object source, MessageEventArgs args)
        {
            IMessage message = args.Message;
            string strData = Encoding.Unicode.GetString(message.BinaryAttachment);
            string strHead = strData.Substring(0, 33);
            string strBody = strData.Substring(33).Replace("\n", "").Replace("\t", "").Replace("\r", "");
            strData = strHead + strBody;
            LogFile.LogHit("Receive flow2 SolaceMessage : " + strData);
            DealSocketMessage(strData);
            flow2.Ack(message.ADMessageId);
            message.Dispose();
        }

        public static void HandleFlowEvent2(object sender, FlowEventArgs args)
        {
        }

        /// <summary>
        /// 发送SolaceMessage
        /// </summary>
        /// <param name="data"></param>
        /// <param name="DevName"></param>        
        public static bool SendSolaceMessage(byte[] data, string DevName)
        {
            // Sends one persistent message whose CorrelationId is the device name, so the receive
            // flows' selector matches the replies, and whose ReplyTo names the QMStoORT queue. The
            // same message is sent on each non-null session, each send bounded by a one-second
            // wait. ret becomes true once either send block finishes without throwing, including
            // when its session is null or times out. False is returned only when both blocks throw
            // or building the message fails.
            bool ret = false;
            try
            {                        
                string ORTtoQMSName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "ORTtoQMS_LGAPI", "", 1024);
                string QMStoORTName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "QMStoORT_LGAPI", "", 1024);
                IMessage message = ContextFactory.Instance.CreateMessage();
                IQueue queue = ContextFactory.Instance.CreateQueue(ORTtoQMSName);
                message.Destination = queue;
                message.DeliveryMode = MessageDeliveryMode.Persistent;
                message.AckImmediately = true;//消息需要确认  MessageAckMode.ClientAck模式才有用
                message.CorrelationId = DevName;
                IQueue queueReplay = ContextFactory.Instance.CreateQueue(QMStoORTName);
                message.ReplyTo = queueReplay;//是否预留回复消息的Queue

                // Decoded only for the log line; the bytes themselves are sent unchanged.
                string strData = Encoding.Unicode.GetString(data);
                message.BinaryAttachment = data;
                LogFile.LogHit("SendSolaceMessage : " + strData);
                try
                {
                    if (session != null)
                    {
                        bool isFinish = false;
                        Func<Task> fun = () =>
                        {
                            session.Send(message);
                            isFinish = true;
                            return null;
                        };
                        TaskFactory tf = new TaskFactory();
                        tf.StartNew(fun).Wait(1000);
                        // A send that outlasts the wait sets the session to null and clears the
                        // connected flag, so the next sender triggers a full reconnect.
                        if (isFinish == false)
                        {
                            LogFile.LogErr("Solace session Send TimeOut");
                            session = null;
                            IsSolaceConnected = false;
                        }
                    }
                    ret = true;
                }
                catch (System.Exception ex)
                {
                    LogFile.LogErr("SendSolaceMessage session.Send Exception:" + ex.ToString());
                }
                

                try
                {
                    if (session2 != null)
                    {
                        bool isFinish = false;
                        Func<Task> fun = () =>
                        {
                            session2.Send(message);
                            isFinish = true;
                            return null;
                        };
                        TaskFactory tf = new TaskFactory();
                        tf.StartNew(fun).Wait(1000);
                        if (isFinish == false)
                        {
                            LogFile.LogErr("Solace session2 Send TimeOut");
                            session2 = null;
                            IsSolaceConnected = false;
                        }
                    }
                    ret = true;

                }
                catch (System.Exception ex)
                {
                    LogFile.LogErr("SendSolaceMessage session2.Send Exception:" + ex.ToString());
                }
                message.Dispose();

                if (ret)
                {
                    return true;
                }
                else
                {
                    IsSolaceConnected = false;
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("SendSolaceMessage() Exception:" + ex.ToString());
                IsSolaceConnected = false;
                return false;
            }
        }

        /// <summary>
        /// Waits for a channel's CCMR reply. ChlID must be the 1-based number that SendMessage_CCMR
        /// recorded: 5 maps through _dicCCMRChlSeq[5] to the sequence whose reply ReceiveCCMR_R
        /// stores, and if no CCMR was sent for that channel the lookup throws KeyNotFoundException.
        /// It polls every 50 ms until 10 s have passed. On timeout it sends ECTO and shows an error
        /// box; a reply with ACK other than "0" shows its HOSTMSG. MessageBox.Show blocks the
        /// calling thread until the box is closed.
        /// </summary>
        public static void CheckResTimeOut(string cmdType, string DevName, int ChlID)
        {
            DateTime begin = DateTime.Now;
            double timeinterval = 0.0;
            int nSeq = _dicCCMRChlSeq[ChlID];
            while (timeinterval < 10000)
            {
                if (_dicCCMRSeqRes.ContainsKey(nSeq))
                {
                    break;
                }
                
                DateTime end = DateTime.Now;
                TimeSpan spand = new TimeSpan(end.Ticks - begin.Ticks);
                timeinterval = spand.TotalMilliseconds;

                Thread.Sleep(50);
            }

            if (!_dicCCMRSeqRes.ContainsKey(nSeq))
            {
                string Err = string.Format("channal {0} {1}: Response TimeOut!", ChlID, cmdType);
                LogFile.LogErr(Err);
                SendMessage_ECTO(DevName, cmdType, nSeq);
                MessageBox.Show(Err, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Data_CCMR_R dataCCMR = _dicCCMRSeqRes[nSeq];
            if (dataCCMR.ACK != "0")
            {
                string Err = string.Format("channal {0} {1}: HOSTMSG = {2}", ChlID, cmdType, dataCCMR.HOSTMSG);
                LogFile.LogErr(Err);
                MessageBox.Show(Err, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);                
                return;
            }
        }

        /// <summary>
        /// Routes by the six characters at offset 23, which hold the command padded with trailing
        /// spaces, so "ELNK  " carries two spaces and must match exactly. Input shorter than 29
        /// characters throws ArgumentOutOfRangeException. ECSR_R, ESER_R and EWPD_R are accepted
        /// without action, and an incoming EUMR is shown to the user. Any other command string is
        /// answered with an EUMR whose ACK is "1".
        /// </summary>
        private static void DealSocketMessage(String data)
        {
            
            string repCmdType = data.Substring(23, 6);

            switch (repCmdType)
            {
                case "ELNK  ":
                    ResponseOfELNK(data);
                    break;
                case "ELNK_R":
                    ResponseOfELNK_R(data);
                    break;
                case "EERR  ":
                    ResponseOfEERR(data);
                    break;
                case "EDNT  ":
                    ResponseOfEDNT(data);
                    break;
                case "EIIR_R":
                    ResponseOfEIIR_R(data);
                    break;
                case "EISR_R":
                    ResponseOfEISR_R(data);
                    break;
                case "TMSV  ":
                    ResponseOfTMSV(data);
                    break;
                case "EUMR  ":
                    ReceiveEUMR(data);
                    break;
                case "CCMR_R":
                    ReceiveCCMR_R(data);
                    break;
                case "EAPD_R":
                    ReceiveEAPD_R(data);
                    break;
                case "ECSR_R":
                case "ESER_R":
                case "EWPD_R":
                    break;
                default:
                    ResponseOfEUMR(data);
                    break;
            }          

        }

        /// <summary>
        /// 响应通讯链接
        /// </summary>
        /// <param name="strReply"></param>  
        public static void ResponseOfELNK(string strReply)
        {
            try
            {
                // Each handler re-encodes the dispatched string with Encoding.Default before
                // Decode, so the packet classes receive bytes in the system code page rather than
                // the UTF-16 that arrived.
                Byte[] data = Encoding.Default.GetBytes(strReply);

                // The incoming ELNK is decoded, but none of its fields are used; the reply carries
                // only the padded object ID.
                PacketELNK packetELNK = new PacketELNK();
                packetELNK.Decode(data);

                string devName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DevName_LGAPI", "", 1024);
                // PadRight(20) widens the name to 20 characters, so "EQ01" gains 16 trailing
                // spaces. A longer name is left as it is, not cut.
                string strObjectID = devName.PadRight(20);

                PacketELNK_R packetELNK_R = new PacketELNK_R();
                packetELNK_R.Object_ID = strObjectID;
                List<byte> packet = new List<byte>();
                packetELNK_R.Encode(packet);
                byte[] bytes = packet.ToArray();

                // Reconnects before replying when the link is marked down. Every sender repeats
                // this Stop, Connect, CreateFlow sequence so each one can restore the link on its
                // own.
                if(!IsSolaceConnected)
                {
                    StopSolaceServer();
                    ConnectSolaceServer();
                    CreateFlowReceiveLGSolace();
                }

                SendSolaceMessage(bytes, devName);

            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("ResponseOfELNK_R Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// 响应通讯Reports
        /// </summary>
        /// <param name="strReply"></param>        
        public static void ResponseOfELNK_R(string strReply)
        {
            try
            {
                Byte[] data = Encoding.Default.GetBytes(strReply);
                PacketELNK_R packet = new PacketELNK_R();
                // Decoding only checks that the reply parses; the result is discarded, and
                // failures are only logged.
                packet.Decode(data);
   
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("ResponseOfELNK_R Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Stores every EIIR reply by Sequence_No, rejected ones included, so a waiter can see the
        /// ACK. Only an ACK of "0" updates the channel cache and writes LG_MCLASSCODE_n,
        /// LG_LOTID_n, LG_INSPNO_n and LG_INSPDESC_n to BTS.ini; for CHANNEL "3" one key is
        /// LG_LOTID_3. The ini copies let later sends fall back on these values after a restart,
        /// when the in-memory cache is empty.
        /// </summary>
        public static void ResponseOfEIIR_R(string strReply)
        {
            try
            {
                Byte[] data = Encoding.Default.GetBytes(strReply);
                PacketEIIR_R packet = new PacketEIIR_R();
                packet.Decode(data);

             
                Data_EIIR_R eiirdata_R = packet.LGRes_EIIR_R.EIIR_R;
                _dicEIIRSeqRes[packet.Sequence_No] = eiirdata_R;//保存回复报文
                if(eiirdata_R.ACK != "0")
                {
                    return;
                }
                _dicChlInfoEIIR_R[eiirdata_R.CHANNEL] = eiirdata_R;
                string strMCLASSCODE = string.Format("LG_MCLASSCODE_{0}", eiirdata_R.CHANNEL.ToString());
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", strMCLASSCODE, eiirdata_R.MCLASSCODE);
                string strLOTID = string.Format("LG_LOTID_{0}", eiirdata_R.CHANNEL.ToString());
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", strLOTID, eiirdata_R.LOTID);
                string strINSPNO = string.Format("LG_INSPNO_{0}", eiirdata_R.CHANNEL.ToString());
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", strINSPNO, eiirdata_R.INSPNO);
                string strINSPDESC = string.Format("LG_INSPDESC_{0}", eiirdata_R.CHANNEL.ToString());
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", strINSPDESC, eiirdata_R.INSPDESC);

            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("ResponseOfEIIR_R Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Only records the EISR reply by Sequence_No; no channel state changes here.
        /// </summary>
        public static void ResponseOfEISR_R(string strReply)
        {
            try
            {
                Byte[] data = Encoding.Default.GetBytes(strReply);
                PacketEISR_R packet = new PacketEISR_R();
                packet.Decode(data);


                Data_EISR_R eisr_R = packet.LGRes_EISR_R.EISR_R;
                _dicEISRSeqRes[packet.Sequence_No] = eisr_R;

            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("ResponseOfEISR_R Exception:" + ex.ToString());
            }
        }


        /// <summary>
        /// 响应状态变更报告(EERR)
        /// </summary>
        /// <param name="strReply"></param>        
        public static void ResponseOfEERR(string strReply)
        {
            try
            {
                Byte[] data = Encoding.Default.GetBytes(strReply);
                PacketEERR eerr = new PacketEERR();
                eerr.Decode(data);

                // Only CEID values 601, 602 and 603 are acknowledged with ACK "0". Any other CEID,
                // such as "604", gets "1" in the EERR_R reply.
                string CEID = eerr.LGUpload_EERR.EERR.CEID;
                string ACK = "0";
                if (CEID != "601" && CEID != "602" && CEID != "603")
                {
                    ACK = "1";
                }

                List<byte> packet = new List<byte>();
                PacketEERR_R eerr_R = new PacketEERR_R();
                PacketEERR_R.LGResp_EERR_R resp = new PacketEERR_R.LGResp_EERR_R();
                PacketEERR_R.Data_EERR_R eerrdata_R = new PacketEERR_R.Data_EERR_R();

                string strDevName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DevName_LGAPI", "", 1024);
                string strObjectID = strDevName.PadRight(20);
                eerr_R.Object_ID = strObjectID;
                eerrdata_R.EQPID = strDevName;
                eerrdata_R.ACK = ACK;
                resp.EERR_R = eerrdata_R;
                eerr_R.LGRes_EERR_R = resp;

                eerr_R.Encode(packet);
                byte[] bytes = packet.ToArray();

                if (!IsSolaceConnected)
                {
                    StopSolaceServer();
                    ConnectSolaceServer();
                    CreateFlowReceiveLGSolace();
                }
                SendSolaceMessage(bytes, strDevName);

            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("ResponseOfEERR Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// 时间同步(EDNT)
        /// </summary>
        /// <param name="strReply"></param>        
        public static void ResponseOfEDNT(string strReply)
        {
            try
            {
                Byte[] data = Encoding.Default.GetBytes(strReply);
                PacketEDNT packetEDNT = new PacketEDNT();
                packetEDNT.Decode(data);

                // TIME must match yyyyMMddHHmmss exactly, fourteen digits. Any other form makes
                // ParseExact throw; that is logged, and no EDNT_R reply is sent.
                DateTime dt = DateTime.ParseExact(packetEDNT.LGUpload_EDNT.EDNT.TIME, "yyyyMMddHHmmss", CultureInfo.CurrentCulture);

                SYSTEMTIME TS;
                TS = new SYSTEMTIME();
                TS.FromDateTime(dt);
                //上位机时间
                if (SetLocalTime(ref TS))
                {
                    List<Device> listDev = null;
                    // Runs only after the PC clock was set. A null client throws here, which also
                    // skips the reply. Devices are then resynced through SendSetRtc only when they
                    // are not online.
                    listDev = _client.LookForAllDev(DevType.type.device);

                    //同步子设备时间,设备断开时，需要同步设备时间
                    if (listDev != null)
                    {
                        foreach (Device dev in listDev)
                        {
                            if (!dev.IsOnline)
                            {
                                SetZwjTimeSync((DevType.type)dev.DevType, dev.DevID);
                            }

                        }
                    }
                }
                else
                {
                    LogFile.LogErr("ResponseOfEDNT:同步时间失败");
                }

                // The reply is sent whether or not setting the clock succeeded, and it carries
                // only the padded object ID.
                List<byte> packet = new List<byte>();
                PacketEDNT_R packetEDNT_R = new PacketEDNT_R();

                string strDevName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DevName_LGAPI", "", 1024);
                string strObjectID = strDevName.PadRight(20);
                packetEDNT_R.Object_ID = strObjectID;
                packetEDNT_R.Encode(packet);
                byte[] bytes = packet.ToArray();
                if (!IsSolaceConnected)
                {
                    StopSolaceServer();
                    ConnectSolaceServer();
                    CreateFlowReceiveLGSolace();
                }
                SendSolaceMessage(bytes, strDevName);

            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("ResponseOfEDNT Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// 显示通讯异常消息(TMSV)
        /// </summary>
        /// <param name="strReply"></param>        
        public static void ResponseOfTMSV(string strReply)
        {
            try
            {
                Byte[] data = Encoding.Default.GetBytes(strReply);
                PacketTMSV packetTMSV = new PacketTMSV();
                packetTMSV.Decode(data);
                // MessageBox.Show blocks the Solace callback thread until the user closes it, so
                // the Ack for this message waits for the user.
                MessageBox.Show(string.Format("TMSV Msg: {0}",packetTMSV.LGTMSVInfo.TMSV.MSG));
                
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("ResponseOfTMSV Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// 响应性能测试数据结果报告(EUMR)
        /// </summary>
        /// <param name="strReply"></param>        
        public static void ReceiveEUMR(string strReply)
        {
            try
            {
                byte[] data = Encoding.Default.GetBytes(strReply);
                PacketEUMR packetEUMR = new PacketEUMR();
                packetEUMR.Decode(data);

                string EQPID = packetEUMR.LGEUMRInfo.EUMR.EQPID;
                // Shows the device ID from an incoming EUMR in a blocking box; nothing is sent
                // back.
                MessageBox.Show(string.Format("EUMR: Unknown Message Report. EQPID:{0}", EQPID));

            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("ReceiveEUMR Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// 响应(CCMR_R)
        /// </summary>
        /// <param name="strReply"></param>        
        public static bool ReceiveCCMR_R(string strReply)
        {
            try
            {
                byte[] data = Encoding.Default.GetBytes(strReply);
                PacketCCMR_R packet = new PacketCCMR_R();
                packet.Decode(data);

                Data_CCMR_R dataRes = packet.LGRes_CCMR_R.CCMR_R;
                // Stored whatever the ACK, so CheckResTimeOut can show a rejection's HOSTMSG.
                // DealSocketMessage ignores the bool result.
                _dicCCMRSeqRes[packet.Sequence_No] = dataRes;

                if (dataRes.ACK != "0")
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("ReceiveCCMR Exception:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Locked reads of the EAPD reply table, which ReceiveEAPD_R writes on a Solace thread
        /// while the upload and retry threads poll it. GetEAPDRes throws KeyNotFoundException for a
        /// missing key, so callers check ContainsEAPDRes first.
        /// </summary>
        private static bool ContainsEAPDRes(int nSeq)
        {
            lock (_lockEAPDSeqRes)
            {
                return _dicEAPDSeqRes.ContainsKey(nSeq);
            }
        }

        private static Data_EAPD_R GetEAPDRes(int nSeq)
        {
            lock (_lockEAPDSeqRes)
            {
                return _dicEAPDSeqRes[nSeq];
            }
        }

        /// <summary>
        /// Stores the EAPD reply under its lock for both ACK outcomes, so the waiting loops can
        /// tell a rejection from a timeout.
        /// </summary>
        public static bool ReceiveEAPD_R(string strReply)
        {
            try
            {
                byte[] data = Encoding.Default.GetBytes(strReply);
                PacketEAPD_R packet = new PacketEAPD_R();
                packet.Decode(data);

                Data_EAPD_R dataRes = packet.LGRes_EAPD_R.EAPD_R;
                lock (_lockEAPDSeqRes)
                {
                    _dicEAPDSeqRes[packet.Sequence_No] = dataRes;
                }

                if (dataRes.ACK != "0")
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("ReceiveCCMR Exception:" + ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// 响应设备消息异常(EUMR)
        /// </summary>
        /// <param name="strReply"></param>        
        public static bool ResponseOfEUMR(string strReply)
        {
            try
            {
                byte[] data = Encoding.Default.GetBytes(strReply);

                List<byte> packet = new List<byte>();
                PacketEUMR eumr = new PacketEUMR();
                PacketEUMR.LGEUMR resp = new PacketEUMR.LGEUMR();
                PacketEUMR.Data_EUMR eumrdata = new PacketEUMR.Data_EUMR();

                string strDevName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DevName_LGAPI", "", 1024);
                string strObjectID = strDevName.PadRight(20);
                // The reply does not depend on the incoming message: it always names this device
                // and carries ACK "1".
                eumr.Object_ID = strObjectID;
                eumrdata.EQPID = strDevName;
                eumrdata.ACK = "1";
                resp.EUMR = eumrdata;
                eumr.LGEUMRInfo = resp;

                eumr.Encode(packet);
                byte[] bytes = packet.ToArray();

                if (!IsSolaceConnected)
                {
                    StopSolaceServer();
                    ConnectSolaceServer();
                    CreateFlowReceiveLGSolace();
                }
                if (!SendSolaceMessage(bytes, strDevName))
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("ResponseOfEUMR Exception:" + ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// Asks the client to set one device's clock. It uses the static client, so it throws
        /// NullReferenceException when no client was stored.
        /// </summary>
        public static void SetZwjTimeSync(DevType.type devType, UInt16 sDevID)//同步下端时间
        {
            _client.SendSetRtc(devType, sDevID);
        }

        /// <summary>
        /// Timer callback on a thread-pool thread. Each interval it sends an EWPD snapshot for
        /// every channel of every online device, whatever the channel's state, and leaves the
        /// per-channel upload check to SendMessage_EWPD. Exceptions are logged, so the timer keeps
        /// firing.
        /// </summary>
        private void OnTmrUploadChlStatus(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (_client == null)
                {
                    return;
                }

                List<Device> listDev = _client.LookForAllDev(DevType.type.device);
                string devName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DevName_LGAPI", "", 1024);
                foreach (Device dev in listDev)
                {
                    string strDevUid_ID = dev.DevUid.ToString();
                    if (!dev.IsOnline)
                    {
                        continue;
                    }

                    List<Channel> listChl = _client.LookForChls(dev.DevType, dev.DevID);
                    foreach (Channel _chl in listChl)
                    {
                        SendMessage_EWPD(_chl, devName);
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设备连接(ELNK)
        /// </summary>
        /// <param name="DevName"></param>
        public static bool SendMessage_ELNK(string DevName)
        {
            try
            {                
                PacketELNK packetELNK = new PacketELNK();

                string strObjectID = DevName.PadRight(20);
                packetELNK.Object_ID = strObjectID;

                List<byte> packet = new List<byte>();
                packetELNK.Encode(packet);
                byte[] bytes = packet.ToArray();

                // Unlike the other senders, this one does not check IsSolaceConnected.
                // ConnectSolaceServer calls it before setting that flag, so such a check would
                // start a reconnect from inside the connect.
                if (!SendSolaceMessage(bytes, DevName))
                {
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("SendMessage_ELNK Exception:" + ex.ToString());
                return false;
            }           
        }

        /// <summary>
        /// 发送上料时间(EIIR)给QMS
        /// </summary>
        public static bool SendMessage_EIIR(Channel chl,string DevName,int INSPSEQ)
        {
            // Built outside the try, and unlike the other per-channel senders there is no
            // UploadLGQMS_n check, so the request goes out for any channel.
            PacketEIIR eiirPacket = new PacketEIIR();

            string strObjectID = DevName.PadRight(20);
            eiirPacket.Object_ID = strObjectID;

            try
            {
                Data_EIIR eirData = new Data_EIIR();
                eirData.EQPID = DevName;
                eirData.CELLID = chl.Barcode;
                eirData.MODULE = "1";
                // Messages number channels from 1: RealChlID 0 is sent as CHANNEL "1", and the
                // same 1-based number keys every per-channel dictionary.
                string strCHANNAL = (chl.RealChlID + 1).ToString();
                eirData.CHANNEL = strCHANNAL;
                eirData.INSPSEQ = INSPSEQ.ToString();

                // Recorded before sending, so the sequence to wait for is known before any reply
                // can be stored.
                _dicEIIRChlSeq[chl.RealChlID + 1] = eiirPacket.Sequence_No;

                LGReq_EIIR lGReq_EIIR = new LGReq_EIIR();
                lGReq_EIIR.EIIR = eirData;
                eiirPacket.LGUpload_EIIR = lGReq_EIIR;

                List<byte> packet = new List<byte>();
                eiirPacket.Encode(packet);
                byte[] bytes = packet.ToArray();
                if (!IsSolaceConnected)
                {
                    StopSolaceServer();
                    ConnectSolaceServer();
                    CreateFlowReceiveLGSolace();
                }
                if (!SendSolaceMessage(bytes, DevName))
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("SendMessage_EIIR Exception:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 发送下料状态(EISR)给QMS
        /// </summary>
        public static bool SendMessage_EISR(Channel chl, string DevName, int INSPSEQ,string TestStatus,string TestName)
        {
            try
            {
                PacketEISR eisrPacket = new PacketEISR();

                string strObjectID = DevName.PadRight(20);
                eisrPacket.Object_ID = strObjectID;

                // The sequence is recorded before any check, so it changes even when the method
                // later returns false without sending.
                _dicEISRChlSeq[chl.RealChlID + 1] = eisrPacket.Sequence_No;

                Data_EISR eirData = new Data_EISR();
                eirData.EQPID = DevName;
                string strBarcode = chl.Barcode;
                // An empty live barcode falls back to the one MySql.GetBarcode finds for the
                // channel.
                if (string.IsNullOrEmpty(strBarcode))
                {
                    strBarcode = MySql.GetBarcode(chl);
                }
                eirData.CELLID = strBarcode;

                eirData.MODULE = "1";
                string strCHANNAL = (chl.RealChlID + 1).ToString();
                eirData.CHANNEL = strCHANNAL;
                eirData.INSPSTATE = TestStatus;
                eirData.INSPSEQ = INSPSEQ.ToString();

                // With cached EIIR data, the message is sent whatever UploadLGQMS_n says. Without
                // cached data, the channel must be enabled in BTS.ini; otherwise nothing is sent
                // and false is returned.
                if (_dicChlInfoEIIR_R.ContainsKey(strCHANNAL))
                {
                    eirData.MCLASSCODE = _dicChlInfoEIIR_R[strCHANNAL].MCLASSCODE;
                    eirData.INSPNO = _dicChlInfoEIIR_R[strCHANNAL].INSPNO;
                    eirData.LOTID = _dicChlInfoEIIR_R[strCHANNAL].LOTID;
                }
                else
                {
                    string strIsChlUploadQMS = string.Format("UploadLGQMS_{0}", (chl.RealChlID + 1).ToString());
                    if (IniFile.ReadDocuments("BTS.ini", "DefaultDir", strIsChlUploadQMS, "", 1024) != "true")
                    {
                        return false;
                    }
                    string strINSPNO = string.Format("LG_INSPNO_{0}", strCHANNAL);
                    eirData.INSPNO = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strINSPNO, "", 1024);
                    string strMCLASSCODE = string.Format("LG_MCLASSCODE_{0}", strCHANNAL);
                    eirData.MCLASSCODE = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strMCLASSCODE, "", 1024);
                    string strLOTID = string.Format("LG_LOTID_{0}", strCHANNAL);
                    eirData.LOTID = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strLOTID, "", 1024);
                }
                
                eirData.TESTNAME = TestName;
                LGReq_EISR lGReq_EISR = new LGReq_EISR();
                lGReq_EISR.EISR = eirData;
                eisrPacket.LGUpload_EISR = lGReq_EISR;
                List<byte> packet = new List<byte>();
                eisrPacket.Encode(packet);
                byte[] bytes = packet.ToArray();
                if (!IsSolaceConnected)
                {
                    StopSolaceServer();
                    ConnectSolaceServer();
                    CreateFlowReceiveLGSolace();
                }
                if (!SendSolaceMessage(bytes, DevName))
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("SendMessage_EISR Exception:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 报告无回复原因(ECTO)
        /// </summary>
        public static bool SendMessage_ECTO(string DevName,string MsgID,int SeqNo)
        {
            try
            {
                PacketECTO eCTOPacket = new PacketECTO();
                
                string strObjectID = DevName.PadRight(20);
                eCTOPacket.Object_ID = strObjectID;
                Data_ECTO eCTOdata = new Data_ECTO();
                eCTOdata.EQPID = DevName;
                // NONRVMSGID names the reply that did not arrive, such as "EAPD_R", and SDSQNO the
                // request sequence that was waited on, so 17 is sent as "17".
                eCTOdata.NONRVMSGID = MsgID;
                eCTOdata.SDSQNO = SeqNo.ToString();
                LGReq_ECTO lGUpload_ECTO = new LGReq_ECTO();
                lGUpload_ECTO.ECTO = eCTOdata;
                eCTOPacket.LGUpload_ECTO = lGUpload_ECTO;

                List<byte> packet = new List<byte>();
                eCTOPacket.Encode(packet);
                byte[] bytes = packet.ToArray();
                if (!IsSolaceConnected)
                {
                    StopSolaceServer();
                    ConnectSolaceServer();
                    CreateFlowReceiveLGSolace();
                }
                if (!SendSolaceMessage(bytes, DevName))
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("SendMessage_ECTO Exception:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 设备状态发送给QMS(ESER)
        /// </summary>
        /// <param name="DevName"></param>
        public bool SendMessage_ESER(string DevName)
        {
            try
            {
                PacketESER pacjetESER = new PacketESER();

                string strObjectID = DevName.PadRight(20);
                pacjetESER.Object_ID = strObjectID;

                Data_ESER eserData = new Data_ESER();
                eserData.EQPID = DevName;
                // Reads the state from _dicDevStatus, so the caller must store it first. A missing
                // entry throws KeyNotFoundException, which is logged, and false is returned.
                // Trouble is sent as EQPSTATE "4" with EQPSUBSTATE "Trouble".
                byte eqpState = (byte)_dicDevStatus[DevName];
                eserData.EQPSTATE = eqpState.ToString();
                eserData.EQPSUBSTATE = DevStatusToText(_dicDevStatus[DevName]);
                LGReq_ESER lGUpload_ESER = new LGReq_ESER();
                lGUpload_ESER.ESER = eserData;
                pacjetESER.LGUpload_ESER = lGUpload_ESER;

                List<byte> packet = new List<byte>();
                pacjetESER.Encode(packet);
                byte[] bytes = packet.ToArray();
                if (!IsSolaceConnected)
                {
                    StopSolaceServer();
                    ConnectSolaceServer();
                    CreateFlowReceiveLGSolace();
                }
                if (!SendSolaceMessage(bytes, DevName))
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("SendMessage_ESER Exception:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 通道状态变更报告(ECSR)
        /// </summary>
        public bool SendMessage_ECSR(Channel chl, string DevName,ChnlStatus chlStatus,bool IsStart = true)
        {
            try
            {
                int nRealID = chl.RealChlID + 1;
                // Sends only for a channel whose upload flag is set in memory or whose
                // UploadLGQMS_n reads "true" in BTS.ini. Otherwise it returns false without
                // sending; the status thread ignores that result and still caches the new state.
                if (!_dicChlIsUploadQMS.ContainsKey(nRealID) || !_dicChlIsUploadQMS[nRealID])
                {
                    string strKey = string.Format("UploadLGQMS_{0}", nRealID.ToString());
                    if (IniFile.ReadDocuments("BTS.ini", "DefaultDir", strKey, "", 1024) != "true")
                    {
                        return false;
                    }
                }

                PacketECSR ecsr = new PacketECSR();

                string strObjectID = DevName.PadRight(20);
                ecsr.Object_ID = strObjectID;
                Data_ECSR ecsrdata = new Data_ECSR();
                ecsrdata.EQPID = DevName;
                ecsrdata.MODULE = "1";
                string strCHANNAL = (chl.RealChlID + 1).ToString();
                ecsrdata.CHANNEL = strCHANNAL;

                // CHSTATE is the numeric enum value, so protect gives "4", and CHSUBSTATE starts
                // as the matching text.
                byte CHSTATE = (byte)chlStatus;
                ecsrdata.CHSTATE = CHSTATE.ToString();
                ecsrdata.CHSUBSTATE = ChnlStatusToText(chlStatus);
                // For a protected channel, the text is replaced by the device log entry for the
                // channel's protection code when DevLog has one; an unknown code keeps "Trouble".
                if (chlStatus == ChnlStatus.protect)
                {
                    if (DevLog.GetInstance(chl.DevType).DicLogs.ContainsKey(chl.PrtCode))
                    {
                        DevLogItem _devLogItem = DevLog.GetInstance(chl.DevType).DicLogs[chl.PrtCode];
                        ecsrdata.CHSUBSTATE = _devLogItem.PrtCh;
                    }
                }
                string StartTime = string.Empty;
                string EndTime = string.Empty;
                string CHJOBTYPE = string.Empty;

                // A start record fills STARTTIME and CHJOBTYPE "S"; an end record fills ENDTIME
                // and "E". The other time stays empty, and the time used is the moment of sending.
                if (IsStart)
                {
                    StartTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                    CHJOBTYPE = "S";
                }
                else
                {
                    EndTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                    CHJOBTYPE = "E";
                }
                
                ecsrdata.CHJOBTYPE = CHJOBTYPE;
                ecsrdata.STARTTIME = StartTime;
                ecsrdata.ENDTIME = EndTime;
                ecsrdata.CELLID = MySql.GetBarcode(chl);
                string INSPNO = string.Empty;
                string MCLASSCODE = string.Empty;
                string strChl = (chl.RealChlID + 1).ToString();
                if (_dicChlInfoEIIR_R.ContainsKey(strChl))
                {
                    MCLASSCODE = _dicChlInfoEIIR_R[strChl].MCLASSCODE;
                    INSPNO = _dicChlInfoEIIR_R[strChl].INSPNO;
                }
                else
                {
                    string strINSPNO = string.Format("LG_INSPNO_{0}", strChl);
                    INSPNO = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strINSPNO, "", 1024);
                    string strMCLASSCODE = string.Format("LG_MCLASSCODE_{0}", strChl);
                    MCLASSCODE = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strMCLASSCODE, "", 1024);
                }
                ecsrdata.INSPNO = INSPNO;
                ecsrdata.MCLASSCODE = MCLASSCODE;
                string INSPSTEP = string.Empty;
                // INSPSTEP is C for charge steps, D for discharge, R for rest and N for anything
                // else. The charge test comes first, so a step type that matches both helpers is
                // reported as C.
                if (StepType.IsCharge(chl.StepType))
                {
                    INSPSTEP = "C";
                }
                else if (StepType.IsDisCharge(chl.StepType))
                {
                    INSPSTEP = "D";
                }
                else if (chl.StepType == StepType.type.stepRest)
                {
                    INSPSTEP = "R";
                }
                else
                {
                    INSPSTEP = "N";
                }
                ecsrdata.INSPSTEP = INSPSTEP;

                LGReq_ECSR lGReq_ECSR = new LGReq_ECSR();
                lGReq_ECSR.ECSR = ecsrdata;
                ecsr.LGUpload_ECSR = lGReq_ECSR;

                List<byte> packet = new List<byte>();
                ecsr.Encode(packet);
                byte[] bytes = packet.ToArray();
                if (!IsSolaceConnected)
                {
                    StopSolaceServer();
                    ConnectSolaceServer();
                    CreateFlowReceiveLGSolace();
                }
                if (!SendSolaceMessage(bytes, DevName))
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("SendMessage_ECSR Exception:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 测试状态通知(EWPD)
        /// </summary>
        public bool SendMessage_EWPD(Channel chl, string DevName)
        {
            try
            {
                int nRealID = chl.RealChlID + 1;
                if (!_dicChlIsUploadQMS.ContainsKey(nRealID) || !_dicChlIsUploadQMS[nRealID])
                {
                    string strKey = string.Format("UploadLGQMS_{0}", nRealID.ToString());
                    if (IniFile.ReadDocuments("BTS.ini", "DefaultDir", strKey, "", 1024) != "true")
                    {
                        return false;
                    }
                }

                // A periodic snapshot rather than a change report: CHJOBTYPE is always "S",
                // ENDTIME stays empty, and STARTTIME comes from the test's start time in the
                // database.
                PacketEWPD ewpd = new PacketEWPD();
                string strObjectID = DevName.PadRight(20);
                ewpd.Object_ID = strObjectID;
                Data_EWPD ewpddata = new Data_EWPD();
                ewpddata.EQPID = DevName;
                ewpddata.MODULE = "1";
                string strCHANNAL = (chl.RealChlID + 1).ToString();
                ewpddata.CHANNEL = strCHANNAL;
                // Any work type not listed below, such as an idle state, is reported as finish.
                ChnlStatus chlStatus = ChnlStatus.finish;
                if (chl.WorkTypee == WorkType.type.working)
                {
                    chlStatus = ChnlStatus.run;
                }
                else if (chl.WorkTypee == WorkType.type.userStop)
                {
                    chlStatus = ChnlStatus.stop;
                }
                else if (chl.WorkTypee == WorkType.type.protect || chl.WorkTypee == WorkType.type.protectType2)
                {
                    chlStatus = ChnlStatus.protect;
                }
                else if (chl.WorkTypee == WorkType.type.finish)
                {
                    chlStatus = ChnlStatus.finish;
                }
                byte CHSTATE = (byte)chlStatus;
                ewpddata.CHSTATE = CHSTATE.ToString();
                ewpddata.CHSUBSTATE = ChnlStatusToText(chlStatus);
                if (chlStatus == ChnlStatus.protect)
                {
                    if(DevLog.GetInstance(chl.DevType).DicLogs.ContainsKey(chl.PrtCode))
                    {
                        DevLogItem _devLogItem = DevLog.GetInstance(chl.DevType).DicLogs[chl.PrtCode];
                        ewpddata.CHSUBSTATE = _devLogItem.PrtCh;
                    }
                }
                string CHJOBTYPE = "S";
                ewpddata.CHJOBTYPE = CHJOBTYPE;
                string StartTime = string.Empty;
                string EndTime = string.Empty;
                DateTime StartDateTime = MySql.GetStartDateTime(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0);
                // A missing start time comes back as DateTime.MinValue or a year-1 value and is
                // sent as an empty STARTTIME rather than as 00010101000000.
                if (StartDateTime == DateTime.MinValue || StartDateTime.Year == 1)
                {
                    StartTime = string.Empty;
                }
                else
                {
                    StartTime = StartDateTime.ToString("yyyyMMddHHmmss");
                }
                ewpddata.STARTTIME = StartTime;
                ewpddata.ENDTIME = EndTime;
                ewpddata.CELLID = MySql.GetBarcode(chl);
                string INSPNO = string.Empty;
                string MCLASSCODE = string.Empty;
                if(_dicChlInfoEIIR_R.ContainsKey(strCHANNAL))
                {
                    MCLASSCODE = _dicChlInfoEIIR_R[strCHANNAL].MCLASSCODE;
                   INSPNO = _dicChlInfoEIIR_R[strCHANNAL].INSPNO;                    
                }
                else
                {
                    string strINSPNO = string.Format("LG_INSPNO_{0}", strCHANNAL);
                    INSPNO = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strINSPNO, "", 1024);
                    string strMCLASSCODE = string.Format("LG_MCLASSCODE_{0}", strCHANNAL);
                    MCLASSCODE = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strMCLASSCODE, "", 1024);
                }
                ewpddata.INSPNO = INSPNO;
                ewpddata.MCLASSCODE = MCLASSCODE;
                string INSPSTEP = string.Empty;
                if (StepType.IsCharge(chl.StepType))
                {
                    INSPSTEP = "C";
                }
                else if (StepType.IsDisCharge(chl.StepType))
                {
                    INSPSTEP = "D";
                }
                else if(chl.StepType == StepType.type.stepRest)
                {
                    INSPSTEP = "R";
                }
                else
                {
                    INSPSTEP = "N";
                }

                ewpddata.INSPSTEP = INSPSTEP;

                LGReq_EWPD lGReq_EWPD = new LGReq_EWPD();
                lGReq_EWPD.EWPD = ewpddata;
                ewpd.LGUpload_EWPD = lGReq_EWPD;

                List<byte> packet = new List<byte>();
                ewpd.Encode(packet);
                byte[] bytes = packet.ToArray();
                if (!IsSolaceConnected)
                {
                    StopSolaceServer();
                    ConnectSolaceServer();
                    CreateFlowReceiveLGSolace();
                }
                if (!SendSolaceMessage(bytes, DevName))
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("SendMessage_EWPD Exception:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 发送CCMR通知命令
        /// </summary>
        public static bool SendMessage_CCMR(string DevName,Channel chl, string strCurrChlID)
        {
            // Reports that a channel's cell moved to the channel numbered strCurrChlID. The upload
            // gate is checked outside the try, so an exception there reaches the caller. The
            // source channel's MCLASSCODE, LOTID, INSPNO and INSPDESC are copied to the target in
            // BTS.ini and in _dicChlInfoEIIR_R, and so is its LGINSPSEQ value. Later EISR, ECSR,
            // EWPD and EAPD messages on the target then reuse the source's inspection data.
            int nRealID = chl.RealChlID + 1;
            if (!_dicChlIsUploadQMS.ContainsKey(nRealID) || !_dicChlIsUploadQMS[nRealID])
            {
                string strKey = string.Format("UploadLGQMS_{0}", nRealID.ToString());
                if (IniFile.ReadDocuments("BTS.ini", "DefaultDir", strKey, "", 1024) != "true")
                {
                    return false;
                }
            }
            PacketCCMR packet = new PacketCCMR();

            string strObjectID = DevName.PadRight(20);
            packet.Object_ID = strObjectID;

            try
            {
                // Recorded for CheckResTimeOut, which looks up this sequence by the same 1-based
                // channel number.
                _dicCCMRChlSeq[chl.RealChlID + 1] = packet.Sequence_No;
                Data_CCMR dataCCMR = new Data_CCMR();
                dataCCMR.EQPID = DevName;
                dataCCMR.CELLID = MySql.GetBarcode(chl);
                dataCCMR.MODULE = "1";
                string strChlID = (chl.RealChlID + 1).ToString();
                dataCCMR.CHANNEL = strChlID;
               
                string INSPNO = string.Empty;
                string MCLASSCODE = string.Empty;
                string LOTID = string.Empty;
                string INSPDESC = string.Empty;
                string strKey = string.Empty;
                string strLastINSPNO = string.Empty;


                if (_dicChlInfoEIIR_R.ContainsKey(strChlID))
                {
                    MCLASSCODE = _dicChlInfoEIIR_R[strChlID].MCLASSCODE;
                    INSPNO = _dicChlInfoEIIR_R[strChlID].INSPNO;
                    LOTID = _dicChlInfoEIIR_R[strChlID].LOTID;
                    INSPDESC = _dicChlInfoEIIR_R[strChlID].INSPDESC;
                }
                else
                {
                    strKey = string.Format("LG_MCLASSCODE_{0}", strChlID);
                    MCLASSCODE = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strKey, "", 1024);
                    strKey = string.Format("LG_LOTID_{0}", strChlID);
                    LOTID = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strKey, "", 1024);
                    strKey = string.Format("LG_INSPNO_{0}", strChlID);
                    INSPNO = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strKey, "", 1024);
                    strKey = string.Format("LG_INSPDESC_{0}", strChlID);
                    INSPDESC = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strKey, "", 1024);
                }
                dataCCMR.MCLASSCODE = MCLASSCODE;
                dataCCMR.LOTID = LOTID;
                dataCCMR.INSPNO = INSPNO;
                dataCCMR.INSPDESC = INSPDESC;

                // INSPSEQMOVE is the channel's cycle count plus one, so Cycle 4 gives "5".
                string INSPSEQ = (chl.Cycle + 1).ToString();

                dataCCMR.INSPSEQMOVE = INSPSEQ;
                dataCCMR.MODULEMOVE = "1";
                dataCCMR.CHANNELMOVE = strCurrChlID;

                //记录迁出通道迁入数据
                strKey = string.Format("LG_MCLASSCODE_{0}", strCurrChlID);
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", strKey, MCLASSCODE);
                strKey = string.Format("LG_LOTID_{0}", strCurrChlID);
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", strKey, LOTID);
                strKey = string.Format("LG_INSPNO_{0}", strCurrChlID);
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", strKey, INSPNO);
                strKey = string.Format("LG_INSPDESC_{0}", strCurrChlID);
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", strKey, INSPDESC);

                Data_EIIR_R eiirdataRes = new Data_EIIR_R();
                eiirdataRes.MCLASSCODE = MCLASSCODE;
                eiirdataRes.LOTID = LOTID;
                eiirdataRes.INSPNO = INSPNO;    
                eiirdataRes.INSPDESC = INSPDESC;    
                _dicChlInfoEIIR_R[strCurrChlID] = eiirdataRes;

                // Marks the source channel as enabled and copies its inspection sequence to the
                // target's key, so an empty source value also empties the target.
                strKey = string.Format("UploadLGQMS_{0}", (chl.RealChlID + 1).ToString());
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", strKey, "true");
                strKey = string.Format("LGINSPSEQ_{0}", strChlID);
                strLastINSPNO = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strKey, "", 1024);
                strKey = string.Format("LGINSPSEQ_{0}", strCurrChlID);
                IniFile.WriteDocuments("BTS.ini", "DefaultDir", strKey, strLastINSPNO);

                //同步测试ID
                uint nTestID = chl.TestID;
                // A live TestID of 0 falls back to the database's current test ID for the channel.
                if(nTestID == 0)
                {
                    nTestID = MySql.GetCurrTestID(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                }

                MoveChlTestIDInfo moveChl = new MoveChlTestIDInfo();
                moveChl.strChlID = strChlID;
                moveChl.TestID = nTestID;

                NetworkBase.LGReq_CCMR ccmrData = new LGReq_CCMR();
                ccmrData.CCMR = dataCCMR;
                packet.LGUpload_CCMR = ccmrData;

                List<byte> pakect = new List<byte>();
                packet.Encode(pakect);
                byte[] bytes = pakect.ToArray();

                if (!IsSolaceConnected)
                {
                    StopSolaceServer();
                    ConnectSolaceServer();
                    CreateFlowReceiveLGSolace();
                }
                if (!SendSolaceMessage(bytes, DevName))
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("SendMessage_CCMR Exception:" + ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// 发送工步通知命令
        /// </summary>
        public static bool SendMessage_EAPD(Channel chl, string DevName, Common.Nda.Curve.CycleParam cycleData, Common.Nda.Curve.StepParam stepData, out string strSendMsg)
        {
            // Cleared first so a caller can tell a message that was never built (empty) from one
            // that was built and then failed to send (filled). The upload thread drops the first
            // kind and queues the second for retry.
            strSendMsg = string.Empty;
            try
            {
                int nRealID = chl.RealChlID + 1;
                if (!_dicChlIsUploadQMS.ContainsKey(nRealID) || !_dicChlIsUploadQMS[nRealID])
                {
                    string strKey = string.Format("UploadLGQMS_{0}", nRealID.ToString());
                    if (IniFile.ReadDocuments("BTS.ini", "DefaultDir", strKey, "", 1024) != "true")
                    {
                        return false;
                    }
                }

                PacketEAPD packet = new PacketEAPD();

                string strObjectID = DevName.PadRight(20);
                packet.Object_ID = strObjectID;

                // Recorded before the INSPNO check, so even an early return moves the channel's
                // entry to this packet's sequence.
                _dicEAPDChlSeq[chl.RealChlID + 1] = packet.Sequence_No;
                Data_INSPINFO inspInfo = new Data_INSPINFO();
                inspInfo.CYCLENO = cycleData.CycleID.ToString();
                // Capacities and energies are converted to display units and formatted with two
                // decimals, so 2.5 becomes "2.50".
                string strDisCap = SystemUnit.ToDisplayValue(cycleData.DCap, Common.Unit.UnitIndex.Cap).ToString("f2");
                string strDisEng = SystemUnit.ToDisplayValue(cycleData.DEng, Common.Unit.UnitIndex.Eng).ToString("f2");
                string strCCap = SystemUnit.ToDisplayValue(cycleData.CCap, Common.Unit.UnitIndex.Cap).ToString("f2");
                string strCEng = SystemUnit.ToDisplayValue(cycleData.CEng, Common.Unit.UnitIndex.Eng).ToString("f2");
                inspInfo.DISCHARGECAPACITY = strDisCap;
                inspInfo.CHARGECAPACITY = strCCap;
                inspInfo.DISCHARGEENERGY = strDisEng;
                inspInfo.CHARGEENERGY = strCEng;
                double dVolt = SystemUnit.ToDisplayValue(stepData.EndVolt, Common.Unit.UnitIndex.Volt);
                double dCurr = SystemUnit.ToDisplayValue(stepData.EndCurr, Common.Unit.UnitIndex.Curr);
                double dCrate = SystemUnit.ToDisplayValue(stepData.EndCurr, Common.Unit.UnitIndex.Crate);
                // POWER is the displayed end voltage times the end current converted with the
                // Crate unit index, not the Curr index. Values of 3.7 and 0.5 give "1.85000", five
                // decimals, while VOLTAGE uses four decimals and CURRENT one.
                double dPower = dVolt * dCrate;

                inspInfo.VOLTAGE = dVolt.ToString("f4");//发送真实值
                inspInfo.CURRENT = dCurr.ToString("f1");
                inspInfo.POWER = dPower.ToString("f5");
                inspInfo.TIME = cycleData.EndATime.ToString("yyyyMMddHHmmss");
                string strTemp = SystemUnit.ToDisplayValue(cycleData.EndTemp, Common.Unit.UnitIndex.Temp).ToString("f1");
                inspInfo.TEMP = strTemp;

                //筛选重测次数
                string strSeqKey = string.Format("LGINSPSEQ_{0}", (chl.RealChlID + 1).ToString());
                // INSPSEQ comes from LGINSPSEQ_n in BTS.ini and is sent as read, even when it is
                // empty.
                String strINSPSEQ = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strSeqKey, "", 1024);

                inspInfo.INSPSEQ = strINSPSEQ ;

                Data_EAPD idapdData = new Data_EAPD();
                idapdData.EQPID = DevName;
                idapdData.CELLID = MySql.GetBarcode(chl);
                idapdData.MODULE = "1";
                string strCHANNAL = (chl.RealChlID + 1).ToString();
                idapdData.CHANNEL = strCHANNAL;
                string INSPNO = string.Empty;
                string MCLASSCODE = string.Empty;
                if (_dicChlInfoEIIR_R.ContainsKey(strCHANNAL))
                {
                    MCLASSCODE = _dicChlInfoEIIR_R[strCHANNAL].MCLASSCODE;
                    INSPNO = _dicChlInfoEIIR_R[strCHANNAL].INSPNO;
                }
                else
                {
                    string strINSPNO = string.Format("LG_INSPNO_{0}", strCHANNAL);
                    INSPNO = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strINSPNO, "", 1024);
                    string strMCLASSCODE = string.Format("LG_MCLASSCODE_{0}", strCHANNAL);
                    MCLASSCODE = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strMCLASSCODE, "", 1024);
                }

                // A blank INSPNO stops the upload before encoding, so strSendMsg stays empty and
                // the caller drops this cycle instead of queueing a retry.
                if(string.IsNullOrWhiteSpace(INSPNO) || string.IsNullOrWhiteSpace(INSPNO))
                {
                    LogFile.LogErr(string.Format("SendMessage_EAPD INSPNO is NULL!"));
                    return false;
                }

                idapdData.MCLASSCODE = MCLASSCODE;
                idapdData.INSPNO = INSPNO;

                idapdData.REPORTTYPE = "C";//工序数据都传C

                List<Data_INSPINFO> listINSP = new List<Data_INSPINFO>() { inspInfo };
                idapdData.INSPINFO = listINSP;

                LGReq_EAPD lGReq_EAPD = new LGReq_EAPD();
                lGReq_EAPD.EAPD = idapdData;
                packet.LGUpload_EAPD = lGReq_EAPD;

                List<byte> pakect = new List<byte>();
                packet.Encode(pakect);
                // SendMsg is captured right after Encode, so even a failed send hands the caller
                // the exact text to resend later.
                strSendMsg = packet.SendMsg;
                byte[] bytes = pakect.ToArray();
                if (!IsSolaceConnected)
                {
                    StopSolaceServer();
                    ConnectSolaceServer();
                    CreateFlowReceiveLGSolace();
                }
                if (!SendSolaceMessage(bytes, DevName))
                {
                    return false;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr("SendMessage_EAPD Exception:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the text for each defined state, and an empty string for any other value, such
        /// as an undefined number cast to the enum.
        /// </summary>
        public static string DevStatusToText(DevStatus t)
        {
            string strT = string.Empty;
            switch (t)
            {
                case DevStatus.Power_Off:
                    strT = "Power Off";
                    break;
                case DevStatus.Run:
                    strT = "Run";
                    break;
                case DevStatus.Wait:
                    strT = "Wait";
                    break;
                case DevStatus.Trouble:
                    strT = "Trouble";
                    break;
                case DevStatus.User_Stop:
                    strT = "User_Stop";
                    break;
            }
           
            return strT;
        }

        /// <summary>
        /// Uses the same words as DevStatusToText, so finish is labelled "Wait" and protect
        /// "Trouble"; an undefined value gives an empty string.
        /// </summary>
        public static string ChnlStatusToText(ChnlStatus t)
        {
            string strT = string.Empty;
            switch (t)
            {
                case ChnlStatus.run:
                    strT = "Run";
                    break;
                case ChnlStatus.finish:
                    strT = "Wait";
                    break;
                case ChnlStatus.protect:
                    strT = "Trouble";
                    break;
                case ChnlStatus.stop:
                    strT = "User_Stop";
                    break;
            }
          

            return strT;
        }

        /// <summary>
        /// Every five seconds, for each enabled channel on each online device, it uses test IDs to
        /// decide whether there is new data. It then opens the test's NDC file together with the
        /// files of channels the test moved through, collects per-cycle statistics, and uploads
        /// each new completed cycle with EAPD, waiting up to ten seconds for each reply. Progress
        /// is saved as LastCycleSeq_n and LastTestID_n in BTS.ini. A finished channel gets an EISR
        /// after each pass that handled cycles, and send or reply failures go to the retry queue.
        /// </summary>
        public static void RunUploadCycleDataThread()
        {
            String strPlaceCode = "";
            try
            {
                // Both tables start empty when the thread starts, so progress for a new run comes
                // from BTS.ini through GetCycleSeq.
                _dicTestDataChlInfo = new Dictionary<string, ExportChlStatusInfo>();
                _dicExportChlCycleId = new Dictionary<string, ExportCycleSeqInfo>();
                while (true)
                {
                    Thread.Sleep(5000);

                    string strDevName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DevName_LGAPI", "", 1024);

                    List<Device> listDev = _client.LookForAllDev(DevType.type.device);
                    foreach (Device dev in listDev)
                    {
                        string strDevUid_ID = dev.DevUid.ToString();
                        if (!dev.IsOnline)
                        {
                            continue;
                        }
                        List<Channel> listChl = _client.LookForChls(dev.DevType, dev.DevID);

                        foreach (Channel _chl in listChl)
                        {
                            int chlID = _chl.RealChlID + 1;
                            string strChlId_real = chlID.ToString();
                            if (!_dicChlIsUploadQMS.ContainsKey(chlID) || _dicChlIsUploadQMS[chlID] == false)
                            {
                                string strIsSendQMS = string.Format("UploadLGQMS_{0}", (_chl.RealChlID + 1).ToString());
                                if (IniFile.ReadDocuments("BTS.ini", "DefaultDir", strIsSendQMS, "", 1024) != "true")
                                {
                                    continue;
                                }
                            }
                            
                            uint nCurrTestID = _chl.TestID;//获取最新测试ID，兼容上位机断开不会变化的问题
                            if(nCurrTestID == 0)//兼容LGapi启动时上位机处于离线状态
                            {
                                nCurrTestID = MySql.GetCurrTestID(_chl.SvrIP, (byte)_chl.DevType, _chl.DevID, _chl.UnitID, _chl.ChlID);
                            }


                            string strMainNdcPath = string.Empty;
                            string strErrCode = string.Empty;
                            uint nLastSeq = 0;
                            // A pending move entry is used once. If the current test already
                            // equals LastTestID_n, the channel is skipped and the entry kept.
                            // Otherwise its CycleID becomes LastCycleSeq_n, so a CycleID of 12
                            // makes cycles 1 to 12 count as uploaded; the entry is removed and the
                            // current test becomes the channel's baseline.
                            if (_dicMoveFromAndToChlID.ContainsKey(strChlId_real))//判断是否是迁移通道数据，是的处理
                            {
                                //迁移通道的TestID
                                string strLastTestID_move = string.Format("LastTestID_{0}", strChlId_real);
                                uint nLastTestid_move = 0;
                                uint.TryParse(IniFile.ReadDocuments("BTS.ini", "DefaultDir", strLastTestID_move, "", 1024), out nLastTestid_move);
                                if (nCurrTestID == nLastTestid_move )
                                {
                                    continue;
                                }

                                strPlaceCode = _dicMoveFromAndToChlID[strChlId_real].strChlID;
                                nLastSeq = _dicMoveFromAndToChlID[strChlId_real].CycleID;
                                _dicTestDataChlInfo[strChlId_real] = new ExportChlStatusInfo();                              
                                
                                _dicMoveFromAndToChlID.Remove(strChlId_real);
                                
                               

                                string strLastCycleKey = string.Format("LastCycleSeq_{0}", strChlId_real);
                                IniFile.WriteDocuments("BTS.ini", "DefaultDir", strLastCycleKey, nLastSeq.ToString());
                                IniFile.WriteDocuments("BTS.ini", "DefaultDir", strLastTestID_move, nCurrTestID.ToString());
                                LogFile.LogHit(string.Format("迁移后通道 {0}  nLastCycleSeq={1} nLastTestID={2}", strChlId_real, nLastSeq, nCurrTestID));
                                _dicChlCurrTestID[chlID] = nCurrTestID;
                            }
                            else if (_dicChlCurrTestID.ContainsKey(chlID))//我们记住LGapi启动时候的TestID,再比这些值大就是当前测试的数据
                            {
                                // A baseline from this run accepts its own test ID and any larger
                                // one; a smaller ID is data from before the baseline and is
                                // skipped.
                                uint nStartTestId = _dicChlCurrTestID[chlID];
                                if (nCurrTestID < nStartTestId)//部分后面新增的通道更新快，上位机连接后由 _dicChlCurrTestID 判断相应通道TestID，不上传_dicChlCurrTestID之前保存的测试数据
                                {
                                    LogFile.LogErr(string.Format("通道 {0} 测试ID:{1} < QMS启动测试ID:{2},不上传该数据", _chl.ToString(), nCurrTestID,nStartTestId));
                                    continue;
                                }
                                else
                                {
                                    string.Format("通道 {0} 当前测试ID:{1}", _chl.ToString(), nCurrTestID);
                                }
                            }
                            else
                            {
                                // Without a baseline, LastTestID_n decides. A smaller current ID
                                // is skipped, an equal one on a finished channel is skipped once
                                // LastCycleSeq_n is above 0, and a larger one proceeds. For
                                // example, LastTestID_n of 40 lets test 41 through and skips test
                                // 39.
                                string strLastTestID = string.Format("LastTestID_{0}", strChlId_real);
                                string strLastTestID_str = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strLastTestID, "", 1024);
                                uint nLastTestid = 0;
                                if (uint.TryParse(strLastTestID_str, out nLastTestid))
                                {
                                    if (nCurrTestID < nLastTestid)
                                    {
                                        LogFile.LogErr(string.Format("通道 {0} 测试ID:{1} < QMS启动测试ID:{2},不上传该数据", _chl.ToString(), nCurrTestID, nLastTestid));
                                        continue;
                                    }
                                    else if (nCurrTestID == nLastTestid && _chl.WorkTypee == WorkType.type.finish)
                                    {
                                        string strKey = string.Format("LastCycleSeq_{0}", strChlId_real);
                                        string strLastCycleSeqVar = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strKey, "", 1024);
                                        uint.TryParse(strLastCycleSeqVar, out nLastSeq);                                       
                                        if (nLastSeq > 0)
                                        {
                                            string.Format("通道 {0} 测试ID:{1} 处于完成状态", _chl.ToString(), nCurrTestID);
                                            continue;
                                        }
                                    }
                                }
                                else
                                {
                                    string.Format("通道 {0} 上次测试ID为空, LastTestID={1}", _chl.ToString(), strLastTestID_str);
                                    // With no readable LastTestID_n, the channel is only
                                    // initialised, LastCycleSeq_n set to 0 and LastTestID_n to the
                                    // current test, and then skipped. On the next pass the IDs are
                                    // equal, so upload proceeds from cycle 0 unless the channel is
                                    // already finished.
                                    string strLastCycleKey = string.Format("LastCycleSeq_{0}", strChlId_real);
                                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", strLastCycleKey, "0");
                                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", strLastTestID, nCurrTestID.ToString());
                                    continue;
                                }
                            }

                            Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile();
                            string strMainNdcPath2 = "";
                            // The channel is skipped for this pass when the test's NDC path cannot
                            // be found or opened.
                            if (!GetNDCFilePath(_chl, nCurrTestID, ref strMainNdcPath2, ref strErrCode))
                            {
                                LogFile.LogErr(string.Format(Common.Resource.Resource1.getNdcPathErr, _chl.ToString()));
                                continue;
                            }
                            ndcFile.FilePathMain = strMainNdcPath2;

                            // A bare channel carrying only the server and identity fields is
                            // enough for GetMoveChl to find the channels this test moved through.
                            Channel chl = new Channel() { SvrIP = _chl.SvrIP};
                            ((ChlBase)chl).DevType = ((ChlBase)_chl).DevType;
                            ((ChlBase)chl).DevID = ((ChlBase)_chl).DevID;
                            ((ChlBase)chl).UnitID = ((ChlBase)_chl).UnitID;
                            ((ChlBase)chl).ChlID = ((ChlBase)_chl).ChlID;
                            var chllist = MySql.GetMoveChl(chl, nCurrTestID);
                            foreach (var item in chllist)
                            {
                                var movechl = item.Item1;
                                var movendc = new Common.Ndc.NdcFile();
                                // Only the loopback server's moved files get a path. Others are
                                // logged and still added with an empty path.
                                if (movechl.SvrIP == "127.0.0.1")
                                {
                                movendc.FilePathMain = MySql.GetNdcPath(movechl.SvrIP, (byte)movechl.DevType, movechl.DevID, movechl.UnitID, movechl.ChlID, movechl.TestID);
                                }
                                else
                                {                             
                                    LogFile.LogErr(string.Format("暂不支持非127.0.0.1服务器数据导出"));
                                }

                                if (string.IsNullOrWhiteSpace(movendc.FilePathMain))
                                {
                                    LogFile.LogErr(string.Format("{0}-{1}查找NDC文件失败", movechl, movechl.TestID));
                                }
                                movechl.ListAuxChl = MySql.GetAuxChls(movechl.SvrIP, movechl, movechl.TestID);
                                // Each moved file goes into the main file's ListMoveNdcFile
                                // together with the value GetMoveChl paired with it and the
                                // channel, including its aux channels.
                                ndcFile.ListMoveNdcFile.Add(new Tuple<Common.Ndc.NdcFile, uint, Common.Channel>(movendc, item.Item2, movechl));
                            }

                            // Nothing happens for a file that fails to open or has no records in
                            // its first data set.
                            if (ndcFile.OpenFile(true) && ndcFile.DataCount(0, 0) > 0)
                            {
                                // A new test on the channel clears IsFinsh, so the finish check
                                // runs again for it.
                                if (!_dicTestDataChlInfo.ContainsKey(strChlId_real))
                                {
                                    _dicTestDataChlInfo[strChlId_real] = new ExportChlStatusInfo();
                                }
                                else if (_dicTestDataChlInfo[strChlId_real].TestID != nCurrTestID)
                                {
                                    _dicTestDataChlInfo[strChlId_real].IsFinsh = false;
                                }
                                _dicTestDataChlInfo[strChlId_real].TestID = nCurrTestID;
                                bool bIsUploadFinsh = false;
                                // The completeness check runs only for a finished channel that is
                                // not yet marked. Its result is applied after this pass's cycles,
                                // so the final cycle is released on the next pass.
                                if (!_dicTestDataChlInfo[strChlId_real].IsFinsh && _chl.WorkTypee == WorkType.type.finish)
                                {                                
                                    string strLogCodeType = "log_code";
                                    bIsUploadFinsh = MySql.IsNdcUploadFinsh(ndcFile, strChlId_real, _chl.SvrIP, _chl.DevType, strLogCodeType);
                                }

                                if (!_dicTestDataChlInfo[strChlId_real].IsFinsh)
                                {
                                    // Sent on every pass until the test is marked finished.
                                    _client.SendFlushDf(_chl.DevType, _chl.DevID);
                                }
                                Common.Ndc.NdcFile.CycleStatisticsCnd get = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                                get.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.Cycle;
                                get.CCStep = true;
                                get.DCStep = true;
                                get.RestStep = true;
                                get.Aux = false;
                                get.EndTemp = true;
                                get.StatisticsTotalCapAndEng = false;

                                // Collects statistics per cycle over charge, discharge and rest
                                // steps with end temperature, but without aux data or totals. A
                                // null or empty result is logged and the channel skipped.
                                List<Common.Nda.Curve.CycleParam> listCollectedCycleData = ndcFile.CycleStatisticsEx(get);

                                if (listCollectedCycleData == null || (listCollectedCycleData != null && listCollectedCycleData.Count == 0))
                                {
                                    LogFile.LogErr(string.Format(Common.Resource.Resource1.channeldatafail, strChlId_real));
                                    continue;
                                }

                                // The same reset applies to the cycle cache: a new test ID sets
                                // CycleSeq to 0, so GetCycleSeq then consults BTS.ini.
                                if (!_dicExportChlCycleId.ContainsKey(strChlId_real))
                                {
                                    ExportCycleSeqInfo nData = new ExportCycleSeqInfo();
                                    _dicExportChlCycleId[strChlId_real] = nData;
                                }
                                else if (_dicExportChlCycleId[strChlId_real].TestID != nCurrTestID)
                                {
                                    _dicExportChlCycleId[strChlId_real].CycleSeq = 0;
                                }
                                _dicExportChlCycleId[strChlId_real].TestID = nCurrTestID;
                                // Last cycle ID already uploaded for this test; cycles at or below
                                // it are refused by IsExportCycle.
                                uint nCycleSeq = GetCycleSeq(_chl, strChlId_real, nCurrTestID);

                                int nCycleCount = listCollectedCycleData.Count;
                                bool bFinsh = false;
                                uint _nLastCycleSeq = 0;
                                if (_dicTestDataChlInfo.ContainsKey(strChlId_real))
                                {
                                    bFinsh = _dicTestDataChlInfo[strChlId_real].IsFinsh;
                                }
                                // Each pass removes the element it handled and steps i back, so i
                                // is always 0 while the count passed to IsExportCycle shrinks.
                                // With three cycles the calls see counts 3, 2 and 1. Only the last
                                // call meets nCycle == nCycleCount - 1, which holds that cycle
                                // back until the test is finished.
                                for (int i = 0; i < nCycleCount; i++)
                                {
                                    if (i >= listCollectedCycleData.Count)
                                    {
                                        break;
                                    }
                                    Common.Nda.Curve.CycleParam cycledata = listCollectedCycleData[i];

                                    //数据符合上传条件,上传数据
                                    if (IsExportCycle(nCycleSeq, cycledata, i, listCollectedCycleData.Count, bFinsh, strChlId_real))
                                    {
                                        string strSendMsg = string.Empty;
                                        int nStepCount = cycledata.ListStep.Count;
                                        Common.Nda.Curve.StepParam stepdata = null;
                                        // Takes the last discharge step, scanning backwards. If
                                        // there is none, stepdata ends on the first step; it is
                                        // null only when the cycle has no steps.
                                        for (int j = nStepCount - 1; j >= 0; j--)
                                        {
                                            stepdata = cycledata.ListStep[j];
                                            if (StepType.IsDisCharge(stepdata.StepTypee))
                                            {
                                                break;
                                            }
                                        }

                                        if (stepdata == null)
                                        {
                                            LogFile.LogErr(string.Format("{0} stepData is Null!", _chl.devUnitChl_ID_ToString()));
                                            continue;
                                        }

                                        // On a failed send of a built message, it is queued for retry, and
                                        // the reply is still awaited below under the same
                                        // sequence.
                                        if (!SendMessage_EAPD(_chl, strDevName,cycledata,stepdata, out strSendMsg))
                                        {
                                            LogFile.LogErr(string.Format("channal {0} EAPD:Send Message Failed!", _chl.devUnitChl_ID_ToString()));
                                            // An empty message means it was never built (channel
                                            // not enabled, blank INSPNO or an exception before
                                            // encoding). The cycle is then removed without waiting
                                            // or queueing and does not advance the saved cycle.
                                            if (string.IsNullOrEmpty(strSendMsg))
                                            {
                                                listCollectedCycleData.RemoveAt(i);
                                                i--;
                                                continue;
                                            }
                                            string strDevUidUnitID_ID = _chl.devUidUnitChl_ID_ToString();
                                            int nEAPDSeq = _dicEAPDChlSeq[_chl.RealChlID + 1];

                                            EAPDUpFailedInfo eapdFailed = new EAPDUpFailedInfo();
                                            eapdFailed.EAPDData = strSendMsg;
                                            eapdFailed.Sequence_No = nEAPDSeq;
                                            lock (_lockUpFailedEAPDData)
                                            {
                                                _listUpFailedEAPDData.Add(eapdFailed);
                                            }
                                        }

                                        // Waits up to ten seconds, polling every 50 ms, for the
                                        // reply stored under this sequence. The wait blocks the
                                        // whole thread, so each unanswered cycle delays every
                                        // other channel by about ten seconds.
                                        int nSeq = _dicEAPDChlSeq[_chl.RealChlID + 1];
                                        DateTime begin = DateTime.Now;
                                        double timeinterval = 0.0;
                                        while (timeinterval < 10000)
                                        {
                                            if (ContainsEAPDRes(nSeq))
                                            {
                                                break;
                                            }
                                            DateTime end = DateTime.Now;
                                            TimeSpan spand = new TimeSpan(end.Ticks - begin.Ticks);
                                            timeinterval = spand.TotalMilliseconds;

                                            Thread.Sleep(50);
                                        }

                                        // A timeout sends ECTO and queues the message, and a reply
                                        // with an ACK other than "0" is queued too;
                                        // RunThreadUploadQMSFailedData resends both.
                                        if (!ContainsEAPDRes(nSeq))
                                        {
                                            LogFile.LogErr(string.Format("channal {0} EAPD_R: Response TimeOut!", _chl.devUnitChl_ID_ToString()));
                                            SendMessage_ECTO(strDevName, "EAPD_R", nSeq);
                                            
                                            EAPDUpFailedInfo eapdFailed = new EAPDUpFailedInfo();
                                            eapdFailed.EAPDData = strSendMsg;
                                            eapdFailed.Sequence_No = nSeq;
                                            lock (_lockUpFailedEAPDData)
                                            {
                                                _listUpFailedEAPDData.Add(eapdFailed);
                                            }
                                        }
                                        else
                                        {
                                            Data_EAPD_R dataEAPD = GetEAPDRes(nSeq);
                                            if (dataEAPD.ACK != "0")
                                            {
                                                LogFile.LogErr(string.Format("channal {0} EAPD_R: HOSTMSG = {1}", _chl.devUnitChl_ID_ToString(), dataEAPD.HOSTMSG));
                                                EAPDUpFailedInfo eapdFailed = new EAPDUpFailedInfo();
                                                eapdFailed.EAPDData = strSendMsg;
                                                eapdFailed.Sequence_No = nSeq;
                                                lock (_lockUpFailedEAPDData)
                                                {
                                                    _listUpFailedEAPDData.Add(eapdFailed);
                                                }
                                            }
                                        }


                                        // The saved progress advances even when the reply failed,
                                        // because the retry queue now holds that cycle.
                                        _nLastCycleSeq = cycledata.CycleID;


                                    }

                                    listCollectedCycleData.RemoveAt(i);
                                    i--;
                                 }

                                // Progress is stored only when some cycle was handled:
                                // LastCycleSeq_n and LastTestID_n go to BTS.ini, and the test
                                // becomes the baseline. A finished channel then gets an EISR with
                                // state "E", its LGINSPSEQ_n value (0 when unparsable) and the
                                // text from GetOutRemark as TestName.
                                if (_nLastCycleSeq != 0)
                                {
                                    _dicExportChlCycleId[strChlId_real].CycleSeq = _nLastCycleSeq;
                                    string strKey = string.Format("LastCycleSeq_{0}", strChlId_real);
                                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", strKey, _nLastCycleSeq.ToString());

                                    string strKeyTestId = string.Format("LastTestID_{0}", strChlId_real);
                                    IniFile.WriteDocuments("BTS.ini", "DefaultDir", strKeyTestId, nCurrTestID.ToString());
                                    _dicChlCurrTestID[chlID] = nCurrTestID;
                                    if (_chl.WorkTypee == WorkType.type.finish)
                                    {
                                        string strKey1 = string.Format("LGINSPSEQ_{0}", strChlId_real);
                                        string strINSPNO_1 = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strKey1, "", 1024);

                                        int nINSPSEQ = 0;
                                        int.TryParse(strINSPNO_1, out nINSPSEQ);

                                        MySql.GetOutRemark(_chl.SvrIP, (byte)_chl.DevType, _chl.DevID, _chl.UnitID, _chl.ChlID, _chl.TestID, out strErrCode);
                                        SendMessage_EISR(_chl, strDevName, nINSPSEQ, "E", strErrCode);
                                    }
                                }

                                // Marked only after this pass's cycles, so on the next pass bFinsh
                                // lets IsExportCycle release the final cycle.
                                if (bIsUploadFinsh && _chl.WorkTypee == WorkType.type.finish)
                                {
                                    _dicTestDataChlInfo[strChlId_real].IsFinsh = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                return;
            }
            catch (System.Exception ex)
            {
                // Any exception other than an abort ends the thread after logging; Start recreates
                // it only when called again.
                LogFile.LogErr("RunUploadCycleDataThread()" + ex.ToString());
            }
           
        }

        /// <summary>
        /// Every ten seconds, moves the queued failed EAPD items to a local list, resends each as
        /// Encoding.Unicode bytes, and waits up to ten seconds for its reply. A failed send, a
        /// timeout or a rejected ACK raises the retry count for that sequence and requeues the
        /// item, until the count reaches 3. The first failure sets 1, the second 2, and the third
        /// reaches 3, so the item is dropped.
        /// </summary>
        public void RunThreadUploadQMSFailedData()
        {
            try
            {
                //刷新 语言设置
                Common.BTS.RefreshLanguage(Common.BTS.Language, null, false);

                List<EAPDUpFailedInfo> listTempEAPD = new List<EAPDUpFailedInfo>();

                while (true)
                {
                    // Items are moved inside the lock so the upload thread can keep adding while
                    // this round resends; anything added in the meantime waits for the next round.
                    if(_listUpFailedEAPDData.Count > 0)
                    {
                        lock(_lockUpFailedEAPDData)
                        {
                            listTempEAPD.AddRange(_listUpFailedEAPDData);
                            _listUpFailedEAPDData.Clear();
                        }
                    }

                    if (listTempEAPD.Count > 0)
                    {
                        foreach (EAPDUpFailedInfo eapd in listTempEAPD)
                        {
                            byte[] data = Encoding.Unicode.GetBytes(eapd.EAPDData);
                            // Reread for each item, so the resend uses the current DevName_LGAPI
                            // as CorrelationId.
                            string strDevName = IniFile.ReadDocuments("BTS.ini", "DefaultDir", "DevName_LGAPI", "", 1024);                           

                            int nSeq = eapd.Sequence_No;
                            // A failed resend counts toward the retry limit and requeues the item
                            // before the reply wait below.
                            if(!SendSolaceMessage(data, strDevName))
                            {
                                //发送失败3次就算了
                                if(_dicEAPDChlRetryTimes.ContainsKey(nSeq))
                                {
                                    _dicEAPDChlRetryTimes[nSeq]++;
                                    if (_dicEAPDChlRetryTimes[nSeq] >= 3)
                                    {
                                        LogFile.LogErr(string.Format("SendSolaceMessage Failed, Sequence_No {0} Retry 3 Times Failed, No Upload!", nSeq));
                                        continue;
                                    }
                                }
                                else
                                {
                                    _dicEAPDChlRetryTimes[nSeq] = 1;
                                }
                                
                                lock (_lockUpFailedEAPDData)
                                {
                                    _listUpFailedEAPDData.Add(eapd);
                                }
                            }

                            {
                                //等待响应
                                DateTime begin = DateTime.Now;
                                double timeinterval = 0.0;
                                while (timeinterval < 10000)
                                {
                                    if (ContainsEAPDRes(nSeq))
                                    {
                                        break;
                                    }
                                    DateTime end = DateTime.Now;
                                    TimeSpan spand = new TimeSpan(end.Ticks - begin.Ticks);
                                    timeinterval = spand.TotalMilliseconds;

                                    Thread.Sleep(50);
                                }

                                if (!ContainsEAPDRes(nSeq))
                                {
                                    LogFile.LogErr(string.Format("Sequence_No {0} EAPD_R: Response TimeOut!", nSeq));
                                    SendMessage_ECTO(strDevName, "EAPD_R", nSeq);

                                    //发送失败3次就算了
                                    if (_dicEAPDChlRetryTimes.ContainsKey(nSeq))
                                    {
                                        _dicEAPDChlRetryTimes[nSeq]++;
                                        if (_dicEAPDChlRetryTimes[nSeq] >= 3)
                                        {
                                            LogFile.LogErr(string.Format("EAPD_R: Response TimeOut, Sequence_No {0} Retry 3 Times Failed, No Upload!", nSeq));
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        _dicEAPDChlRetryTimes[nSeq] = 1;
                                    }
                                    lock (_lockUpFailedEAPDData)
                                    {
                                        _listUpFailedEAPDData.Add(eapd);
                                    }
                                }
                                else
                                {
                                    Data_EAPD_R dataEAPD = GetEAPDRes(nSeq);
                                    if (dataEAPD.ACK != "0")
                                    {
                                        string strErr = string.Format("Sequence_No {0} EAPD_R: HOSTMSG = {1}", nSeq, dataEAPD.HOSTMSG);
                                        LogFile.LogErr(strErr);

                                        //发送失败3次就算了
                                        if (_dicEAPDChlRetryTimes.ContainsKey(nSeq))
                                        {
                                            _dicEAPDChlRetryTimes[nSeq]++;
                                            if (_dicEAPDChlRetryTimes[nSeq] >= 3)
                                            {
                                                string.Format("EAPD_R ACK={0}, Sequence_No {1} Retry 3 Times Failed, No Upload!", dataEAPD.ACK, nSeq);
                                                LogFile.LogErr(strErr);
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            _dicEAPDChlRetryTimes[nSeq] = 1;
                                        }

                                        lock (_lockUpFailedEAPDData)
                                        {
                                            _listUpFailedEAPDData.Add(eapd);
                                        }
                                    }
                                }
                            }

                           
                        }
                        listTempEAPD.Clear();
                    }

                    // Ten seconds pass between rounds, even when the queue is empty.
                    Thread.Sleep(10 * 1000);
                }
            }
            catch (ThreadAbortException)
            {
                return;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(string.Format("RunThreadUploadQMSFailedData Exception:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Decides whether one cycle is uploaded. With nLastSeq 5, cycles 1 to 5 are refused, and
        /// an nLastSeq of 0 turns this first test off. Otherwise the last cycle in the list is
        /// refused until bFinsh is true, so the newest cycle of an unfinished test is held back.
        /// Every other cycle passes.
        /// </summary>
        public static bool IsExportCycle(uint nLastSeq, Common.Nda.Curve.CycleParam cycledata, int nCycle, int nCycleCount, bool bFinsh, string strChlID)
        {
            try
            {
                if (nLastSeq > 0 && cycledata.CycleID <= nLastSeq)
                {
                    string.Format("通道:{0} cycledata.CycleID:{1} <= nLastSeq:{2}", strChlID, cycledata.CycleID, nLastSeq);
                    return false;
                }
                else if (nCycle == nCycleCount - 1 && !bFinsh)
                {
                    string.Format("通道:{0} nCycle:{1}", strChlID, nCycle);
                    return false;
                }
                else
                {
                    string.Format("通道:{0} nLastSeq:{1} nCycle:{2}", strChlID, nLastSeq, nCycle);
                    return true;
                }
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the last uploaded cycle for this test. It uses the in-memory value when that
        /// value matches the test and is nonzero, then LastCycleSeq_n from BTS.ini when
        /// LastTestID_n equals the test, and otherwise 0. With LastTestID_n 41 and LastCycleSeq_n
        /// 7, test 41 gives 7 and test 42 gives 0, so every cycle of a new test is eligible.
        /// </summary>
        public static uint GetCycleSeq(Channel chl,String strChlID,uint nTestId)
        {
            uint nLastSeq = 0;
            if (_dicExportChlCycleId.ContainsKey(strChlID) && _dicExportChlCycleId[strChlID].TestID == nTestId &&_dicExportChlCycleId[strChlID].CycleSeq != 0)
            {
                nLastSeq = _dicExportChlCycleId[strChlID].CycleSeq;
                string.Format("_dicExportChlCycleId channal {0} nLastSeq={1}!", strChlID, nLastSeq);
            }
            else
            {
                string strKey = string.Format("LastCycleSeq_{0}", strChlID);
                string strLastCycleSeqVar = IniFile.ReadDocuments("BTS.ini", "DefaultDir", strKey, "", 1024);

                string strLastTestID = string.Format("LastTestID_{0}", strChlID);
                uint nLastTestid = 0;
                if (uint.TryParse(IniFile.ReadDocuments("BTS.ini", "DefaultDir", strLastTestID, "", 1024), out nLastTestid))
                {
                    uint seqValue;
                    if (nLastTestid == nTestId && uint.TryParse(strLastCycleSeqVar, out seqValue))
                    {
                        nLastSeq = seqValue;
                        string.Format("channal {0} nLastSeq={1}!", strChlID, nLastSeq);
                    }
                    else
                    {
                        string.Format("通道:{0} LastTestID:{1},uTestID:{2}", strChlID, nLastTestid, nTestId);
                    }
                }
            }

            return nLastSeq;
        }

        /// <summary>
        /// Finds the test's NDC path. When the server version value is at least 2048, a table-name
        /// suffix is looked up first, and a missing suffix fails the call; otherwise the suffix is
        /// empty and the query reads h_test directly. The first row's ndc_path is opened once to
        /// prove it is readable, and the file is then disposed. strMainNdcPath is filled even when
        /// opening fails, and strErrCode explains each failure.
        /// </summary>
        public static bool GetNDCFilePath(Channel chl, uint nTestID, ref string strMainNdcPath, ref string strErrCode)
        {
            string _strTableName = string.Empty;

            if ((int)MySql.GetSvrVersion(chl.SvrIP) >= 2048)
            {
                _strTableName = MySql.LookForTableName(chl.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, nTestID);
                if (string.IsNullOrWhiteSpace(_strTableName))
                {
                    LogFile.LogHit(string.Format("<=CheckSingleChlDataUpload() strTableName null "));
                    strErrCode = string.Format(Common.Resource.Resource1.Export1Send8, chl.ToString());
                    return false;
                }
            }

            // The device UID, unit, channel and test ID are joined into the SQL text, and limit 1
            // keeps only the first matching row.
            string strWhere = "select ndc_path from h_test" + _strTableName + " where dev_uid = " + Common.ValueValidate.MakeDevUid((byte)chl.DevType, chl.DevID) + " and unit_id = " + chl.UnitID + " and chl_id = " + chl.ChlID + " and test_id = " + nTestID + " limit 1";
            DataView dv = Common.MySqlHelper.Execute(chl.SvrIP, strWhere);
            if (dv.Count <= 0)
            {
                LogFile.LogHit(string.Format("<=CheckSingleChlDataUpload() strSql:{0} ", strWhere));
                strErrCode = string.Format(Common.Resource.Resource1.Export1Send8, chl.ToString());
                return false;
            }

            using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
            {
                ndc.FilePathMain = Common.Sql.ParseStr(dv, 0, "ndc_path");
                strMainNdcPath = ndc.FilePathMain;
                if (!ndc.OpenFile(true))
                {
                    strErrCode = string.Format("打开NDC文件失败:{0}，通道{1}打开数据失败", strMainNdcPath, chl.ToString());
                    return false;
                }
            }

            return true;
        }
    }
}
