/*
 * Connects the local test server client to an external HTTP service in both directions. Two
 * background loops poll every channel through _currentClient every five seconds and post
 * channel-state changes and device alarms as JSON. An HttpListener accepts step-check and
 * step-start requests on URLs read from HC.ini. Start requests are grouped by action type and
 * passed to SendStart, SendContinue, SendStop or SendRetest, which all append per-item results to
 * one shared response list. Successful starts become INSERT statements in listSaveHCStartInfo,
 * which a writer thread runs against MySQL every half second. Init must run before the listener or
 * the status posts can work, because GetConfig fills the prefixes and URLs they use.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices;
using Network;
using static BTS.Manual.HC.UpChlStatus;
using static Common.MySqlHelper;

namespace BTS.Manual.HC
{
    /// <summary>
    /// 定时推送通道状态和设备报警
    /// </summary>
    internal partial class UpChlStatus
    {


        /// <summary>
        /// Holds DicDevRemark, whose keys have the form "SvrIP_DevType_DevID" and whose values are
        /// the equipment codes exchanged with the HTTP service. The status loops look it up by key,
        /// and the command handlers search it by value. sysSet.AllowStopWhenPause is passed into
        /// stop commands.
        /// </summary>
        public SysConfigParam _sysConfig = new SysConfigParam();

       


        /// <summary>
        /// Every poll and device command goes through this client. While it is null, both status
        /// loops return at once without posting anything.
        /// </summary>
        public IClient _currentClient = null;

        /// <summary>
        /// Handles of the two polling loops that HCStatusThread starts; both run as background
        /// threads.
        /// </summary>
        Thread threadStatus = null;
        Thread threadAlarm = null;

        /// <summary>
        /// Reused for every BeginGetContext call so that each accept completes in acceptCallback.
        /// </summary>
        AsyncCallback callback = null;
        HttpListener httpListenner = null;
        /// <summary>
        /// Context of the request being handled. acceptCallback writes it and uses it straight
        /// away; the accept loop keeps only one request in flight at a time.
        /// </summary>
        HttpListenerContext context = null;
        /// <summary>
        /// Paces the accept loop. http_Listen waits on this event after each BeginGetContext, and
        /// acceptCallback sets it once a request has been answered or the accept has failed. As a
        /// result, requests are served one after another.
        /// </summary>
        AutoResetEvent autoConnectEvent = new AutoResetEvent(false);


        /// <summary>
        /// Maps each listener URL (with a trailing slash) to the kind of request it serves.
        /// GetConfig fills it. http_Listen registers its keys as prefixes, and
        /// HttpListen_RecvAndSend uses it to route each request.
        /// </summary>
        private Dictionary<string, StepInfo> dicStepInfo = new Dictionary<string, StepInfo>();
        /// <summary>
        /// Step parser shared by stepCheck and SendStart. Each Load call also returns an error
        /// object through its out parameter.
        /// </summary>
        JsonStepHC stepHC = new JsonStepHC();
        #region 通道、设备状态
        /// <summary>
        /// Last state posted for each channel, keyed "DevID_UnitID_ChlID". RunChlStatus posts a
        /// channel only when its mapped state differs from this entry, so each change is sent once.
        /// </summary>
        Dictionary<string, ChlType> dicChlStatus = new Dictionary<string, ChlType>();
        /// <summary>
        /// Online flag per channel key. It is set true when a poll sees the channel online, and
        /// false once an offline alarm has been built. An offline channel therefore raises a single
        /// alarm until it is seen online again.
        /// </summary>
        Dictionary<string, bool> dicDevOnline = new Dictionary<string, bool>();
        /// <summary>
        /// Channels waiting for an alarm post. The poll loop fills it, and so does ChlStatusChanged
        /// from WorkTypeChange events. Every access locks the list itself because the handler and
        /// the loop share it.
        /// </summary>
        List<Channel> listAlarmChl = new List<Channel>();
        /// <summary>
        /// Post targets for the two status loops. They stay empty until GetConfig reads HC.ini.
        /// </summary>
        string urlChlStatus = string.Empty;
        string urlDevAlarm = string.Empty;
        /// <summary>
        /// 启动定时推通道状态和设备报警线程
        /// </summary>
        public void HCStatusThread()
        {
            if (threadStatus == null || threadStatus.IsAlive)
            {
                threadStatus = new Thread(RunHCStatusThread);
                // Background threads do not keep the process alive when it exits.
                threadStatus.IsBackground = true;
                threadStatus.Start();
            }

            if (threadAlarm == null || threadAlarm.IsAlive)
            {
                threadAlarm = new Thread(RunHCDevStatus);
                threadAlarm.IsBackground = true;
                threadAlarm.Start();
            }
        }
        /// <summary>
        /// 定时推通道状态报文
        /// </summary>
        private void RunHCStatusThread()
        {
            // RunChlStatus catches its own exceptions, so one failed pass does not end the loop.
            // Only an exception raised outside it lands in this catch, which stops the thread for
            // good.
            try
            {
                while (true)
                {
                    RunChlStatus();
                    Thread.Sleep(5000);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"HC定时推通道状态送线程：{ex.ToString()}");
            }
        }
        /// <summary>
        /// 定时推设备报警线程
        /// </summary>
        private void RunHCDevStatus()
        {
            // Same pattern as the channel-state loop. RunDevStatus handles its own errors, so this
            // catch ends the alarm thread only on a failure outside a pass.
            try
            {
                while (true)
                {
                    RunDevStatus();
                    Thread.Sleep(5000);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"HC定时推送设备报警线程：{ex.ToString()}");
            }
        }
        /// <summary>
        /// Reads the four endpoint URLs from HC.ini in the config directory, first writing a
        /// default file if none exists. The two listener URLs become dicStepInfo keys; the two post
        /// URLs are kept for the status loops. The fallbacks given to Read match the defaults that
        /// InitHCConfig writes.
        /// </summary>
        public void GetConfig()
        {
            string strIniPath = Common.BTS.ConfigDir() + "\\HC.ini";
            if (!File.Exists(strIniPath))
            {
                // Creates the file with every key, so the reads below and any later hand edits
                // find all entries.
                InitHCConfig(strIniPath);
            }
            string strAddr_Step_Check = Common.IniFile.Read(strIniPath, "BTS", "StepCheck", "http://127.0.0.1:12344/POST/StepCheck/");
            string strAddr_Step_Start = Common.IniFile.Read(strIniPath, "BTS", "StepStart", "http://127.0.0.1:12344/POST/StepStart/");
            urlChlStatus = Common.IniFile.Read(strIniPath, "BTS", "ChlStatus", "http://127.0.0.1:12344/POST/ChlStatus/");
            urlDevAlarm = Common.IniFile.Read(strIniPath, "BTS", "DevAlarm", "http://127.0.0.1:12344/POST/DevAlarm/");

            // Indexer assignment lets a repeated call overwrite entries instead of throwing. If
            // both keys hold the same URL, the second assignment wins and only StepStart is routed
            // there.
            dicStepInfo[strAddr_Step_Check] = StepInfo.StepCheck;
            dicStepInfo[strAddr_Step_Start] = StepInfo.StepStart;

        }
        /// <summary>
        /// Writes the default HC.ini: the four endpoint URLs, plus database connection,
        /// id-generator and upload-interval settings.
        /// </summary>
        public static void InitHCConfig(string strIniPath)
        {
            Common.IniFile.Write(strIniPath, "BTS", "StepCheck", "http://127.0.0.1:12344/POST/StepCheck/");
            Common.IniFile.Write(strIniPath, "BTS", "StepStart", "http://127.0.0.1:12344/POST/StepStart/");
            Common.IniFile.Write(strIniPath, "BTS", "ChlStatus", "http://127.0.0.1:12344/POST/ChlStatus/");
            Common.IniFile.Write(strIniPath, "BTS", "DevAlarm", "http://127.0.0.1:12344/POST/DevAlarm/");

            Common.IniFile.Write(strIniPath, "BTS", "OracleSvr", "172.25.63.238");
            Common.IniFile.Write(strIniPath, "BTS", "OraclePort", "1521");
            Common.IniFile.Write(strIniPath, "BTS", "OracleUser", "lims_duser1");
            Common.IniFile.Write(strIniPath, "BTS", "OraclePwd", "YOUR_ORACLE_PASSWORD");
            Common.IniFile.Write(strIniPath, "BTS", "OracleServiceName", "limis2");
            Common.IniFile.Write(strIniPath, "BTS", "OracleDbName", "LIMS2");

            Common.IniFile.Write(strIniPath, "BTS", "SnowFlakeWorkID", "1");
            Common.IniFile.Write(strIniPath, "BTS", "UploadInterval", "30");
        }
        /// <summary>
        /// 运行通道状态推送
        /// </summary>
        private void RunChlStatus()
        {
            try
            {
                if (_currentClient == null)
                    return;

                // Takes a fresh snapshot of every channel of every device type on each pass. A
                // null snapshot means there is nothing to report this time.
                List<Channel> listChl = _currentClient.LookForAllChls(DevType.type.AllTypes);
                if (listChl == null)
                    return;

                // 根据ListA中的Id分组，将分组后的结果toList到newList中
                var list = listChl.GroupBy(f => f.DevUid).Select(newTable => newTable).ToList();

                // Declared outside the loop. A channel whose device has no DicDevRemark entry
                // therefore carries the equipment code of the previous matched channel, or an
                // empty code if none matched yet.
                string strDevRemark = string.Empty;
                // The states known before this pass; a failed post puts them back, so the changes are sent again.
                Dictionary<string, ChlType> dicSentStatus = new Dictionary<string, ChlType>(dicChlStatus);
                ChlRunStatus chlRunStatus = new ChlRunStatus();
                chlRunStatus.equipmentChannelStatusList = new List<ChlStatus>();
                foreach (IGrouping<uint, Channel> item in list)
                {
                    if (item.Count() >= 1)
                    {
                        foreach (Channel chl in item)
                        {
                            // devKey has the same shape as the DicDevRemark keys. chlKey
                            // identifies the channel across passes for change detection.
                            string devKey = $"{chl.SvrIP}_{chl.DevType}_{chl.DevID}";
                            string chlKey = $"{chl.DevID}_{chl.UnitID}_{chl.ChlID}";
                            if (_sysConfig.DicDevRemark.ContainsKey(devKey))
                            {
                                strDevRemark = _sysConfig.DicDevRemark[devKey];
                            }
                            ChlType chlType;
                            string strReson = string.Empty;

                            ChlStatus chlStatus = new ChlStatus();
                            chlStatus.equipmentCode = strDevRemark;
                            chlStatus.manufacturer = "zalretia";
                            chlStatus.statusTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            // channelNumber uses the "UnitID-ChlID" form, the same form the
                            // service sends back as alleyway in start requests.
                            chlStatus.channelNumber = chl.UnitID.ToString() + "-" + chl.ChlID.ToString();
                            // An offline channel is mapped through MUST_CALI, which reports
                            // ChlType.Online with the fault text. An online channel is mapped from
                            // its current work type.
                            if (!chl.IsOnline)
                            {
                                chlType = GetChlStatus(WorkType.type.MUST_CALI, out strReson);
                            }
                            else
                            {
                                chlType = GetChlStatus(chl.WorkTypee, out strReson);
                            }

                            // Adds a channel only when it is new or its mapped state changed.
                            // Example: a channel stored as Runing that now reports PAUSE maps to
                            // Stop, differs from Runing, and is added to the batch.
                            if (dicChlStatus == null ||
                                dicChlStatus.Count == 0 ||
                                !dicChlStatus.ContainsKey(chlKey) ||
                                dicChlStatus[chlKey] != chlType)
                            {
                                chlStatus.status = ((int)chlType).ToString();
                                chlStatus.statusDesc = strReson;
                                chlRunStatus.equipmentChannelStatusList.Add(chlStatus);
                                Guid guid;
                                // A sequential GUID from rpcrt4 becomes the batch number. It is
                                // reassigned for every added channel, so the posted batch carries
                                // the last one.
                                UuidCreateSequential(out guid);
                                chlRunStatus.busNo = guid.ToString();
                                // The stored state is updated at once. If the post fails, the
                                // snapshot in dicSentStatus replaces the whole dictionary, undoing
                                // every change made in this pass.
                                dicChlStatus[chlKey] = chlType;
                            }
                        }
                    }
                }

                // When no channel changed, nothing is posted, so an idle system sends no traffic.
                if (chlRunStatus != null && chlRunStatus.equipmentChannelStatusList.Count > 0)
                {
                    string strMsg = Newtonsoft.Json.JsonConvert.SerializeObject(chlRunStatus);
                    LogFile.LogHit($"{urlChlStatus}上抛通道状态{strMsg}");
                    // HttpPostToJsWeb returns null on any exception or non-success status; that
                    // null triggers the rollback so the same changes are detected again after five
                    // seconds.
                    if (HttpPostToJsWeb(urlChlStatus, strMsg) == null) dicChlStatus = dicSentStatus;
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr($"HCRunDevStopStatus：{ex.ToString()}");
            }
        }
        /// <summary>
        /// 运行设备状态
        /// </summary>
        public void RunDevStatus()
        {
            try
            {
                if (_currentClient == null)
                    return;

                // Same snapshot as the channel-state loop, taken independently every five seconds
                // by the alarm thread.
                List<Channel> listChl = _currentClient.LookForAllChls(DevType.type.AllTypes);
                if (listChl == null)
                    return;

                // 根据ListA中的Id分组，将分组后的结果toList到newList中
                var list = listChl.GroupBy(f => f.DevUid).Select(newTable => newTable).ToList();

                string strDevRemark = string.Empty;
                DevAlarm devAlarm = new DevAlarm();
                devAlarm.equipmentWarningStatusList = new List<DevStatus>();
                foreach (IGrouping<uint, Channel> item in list)
                {
                    if (item.Count() >= 1)
                    {
                        foreach (Channel chl in item)
                        {
                            string devKey = $"{chl.DevID}_{chl.UnitID}_{chl.ChlID}";
                            if (!chl.IsOnline)
                            {
                                if (dicDevOnline == null || dicDevOnline.Count == 0)
                                {
                                    lock (listAlarmChl) listAlarmChl.Add(chl);
                                }
                                else if (!dicDevOnline.ContainsKey(devKey) || dicDevOnline[devKey])
                                {
                                    lock (listAlarmChl) listAlarmChl.Add(chl);
                                }
                            }
                            else
                            {
                                // Seeing the channel online sets its flag back to true, which
                                // allows a new offline alarm later.
                                dicDevOnline[devKey] = true;
                                // Removing the handler before adding it keeps exactly one
                                // ChlStatusChanged subscription per channel, even though this code
                                // runs every five seconds. Removing a handler that is not
                                // subscribed does nothing.
                                chl.WorkTypeChange -= ChlStatusChanged;
                                chl.WorkTypeChange += ChlStatusChanged;
                            }
                        }
                    }
                }
                List<Channel> listAlarm;
                lock (listAlarmChl)
                {
                    // Copies the queue under the lock so the alarm is built and posted without
                    // holding it. The event handler can keep appending in the meantime.
                    listAlarm = new List<Channel>(listAlarmChl);
                }
                foreach (Channel chl in listAlarm)
                {
                    string chlKey = $"{chl.DevID}_{chl.UnitID}_{chl.ChlID}";
                    string devKey = $"{chl.SvrIP}_{chl.DevType}_{chl.DevID}";
                    // As in RunChlStatus, strDevRemark persists across iterations. A device
                    // without a remark reuses the previous code.
                    if (_sysConfig.DicDevRemark.ContainsKey(devKey))
                    {
                        strDevRemark = _sysConfig.DicDevRemark[devKey];
                    }
                    string strAlarmMsg = string.Empty;
                    // The alarm text comes from the device-log entry for the channel's PrtCode. An
                    // unknown code leaves the text empty.
                    if (DevLog.GetInstance().DicLogs.ContainsKey(chl.PrtCode))
                    {
                        strAlarmMsg = DevLog.GetInstance().DicLogs[chl.PrtCode].PrtCh;
                    }
                    DevStatus devStatus = new DevStatus();
                    devStatus.equipmentCode = strDevRemark;
                    devStatus.warningEvent = strAlarmMsg;
                    devStatus.manufacturer = "zalretia";
                    devStatus.warningTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // A channel queued while online, by a protection event, gets its code from
                    // GetDevType. One that is still offline gets warning type 80, and its flag
                    // turns false so the poll does not queue it again.
                    if (chl.IsOnline)
                    {
                        devStatus.warningType = GetDevType(chl.PrtCode);
                    }
                    else
                    {
                        dicDevOnline[chlKey] = false;
                        devStatus.warningType = 80;
                    }
                    devStatus.channelNumber = chl.UnitID.ToString() + "-" + chl.ChlID.ToString();
                    devAlarm.equipmentWarningStatusList.Add(devStatus);
                    Guid guid;
                    UuidCreateSequential(out guid);
                    devAlarm.busNo = guid.ToString();
                }

                if (devAlarm != null && devAlarm.equipmentWarningStatusList.Count > 0)
                {
                    string strMsg = Newtonsoft.Json.JsonConvert.SerializeObject(devAlarm);
                    LogFile.LogHit($"{urlDevAlarm}上抛设备报警{strMsg}");
                    // A failed post keeps the alarms in the list, so they are sent again on the next pass.
                    if (HttpPostToJsWeb(urlDevAlarm, strMsg) == null) return;
                }

                // Removes only as many entries from the front as the snapshot held. Channels the
                // event handler appended after the copy stay queued for the next pass. This works
                // because entries are only ever appended at the end.
                lock (listAlarmChl) listAlarmChl.RemoveRange(0, listAlarm.Count);

            }
            catch (Exception ex)
            {
                LogFile.LogErr($"HCRunDevStopStatus：{ex.ToString()}");
            }
        }


        /// <summary>
        /// 通道状态变化 IGT运行报警通道状态
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="Status"></param>
        private void ChlStatusChanged(Channel chl, string Status)
        {
            // Only the status text "保护" queues the channel for an alarm. Other transitions are
            // ignored here and reach the service only through the five-second state poll.
            try
            {
                if (chl != null)
                {
                    if (Status.Equals("保护"))
                    {
                        lock (listAlarmChl) listAlarmChl.Add(chl);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("HC ChlStatusChanged " + ex.ToString());
            }
        }


        /// <summary>
        /// 获取通道状态
        /// </summary>
        /// <param name="type"></param>
        /// <param name="strReson"></param>
        /// <returns></returns>
        private ChlType GetChlStatus(WorkType.type type, out string strReson)
        {
            // Defaults to Finish with an empty reason. WorkType NULL and any work type not listed
            // below are therefore reported as finished with no description.
            ChlType chlStatus = ChlType.Finish;
            strReson = string.Empty;
            switch (type)
            {
                case WorkType.type.COMPLETE:
                    chlStatus = ChlType.Finish;
                    strReson = "测试完成";
                    break;
                case WorkType.type.MUST_CALI:
                    chlStatus = ChlType.Online;
                    strReson = "故障";
                    break;
                case WorkType.type.CYCLE:
                    chlStatus = ChlType.Runing;
                    strReson = "运行";
                    break;
                case WorkType.type.PREVENT:
                case WorkType.type.PREVENT_IV:
                case WorkType.type.PREVENT_IR:
                    chlStatus = ChlType.protect;
                    strReson = "报警";
                    break;
                case WorkType.type.PAUSE:
                case WorkType.type.PAUSE_RESERVE:
                case WorkType.type.PAUSE_RESERVE_CHECK:
                    chlStatus = ChlType.Stop;
                    strReson = "暂停";
                    break;
                case WorkType.type.NULL:
                    break;
                default:
                    break;
            }
            return chlStatus;
        }
        /// <summary>
        /// 获取设备报警类型
        /// </summary>
        /// <param name="uPrt"></param>
        /// <returns></returns>
        private int GetDevType(uint uPrt)
        {
            // Returns the device-log entry's HCErrorCode as an int, or 160 when the PrtCode is
            // unknown or its HCErrorCode is empty. int.Parse throws on a non-numeric code, and
            // RunDevStatus's catch then drops that whole pass.
            if (DevLog.GetInstance().DicLogs.ContainsKey(uPrt))
            {
                DevLogItem devLogItem = DevLog.GetInstance().DicLogs[uPrt];
                if (!string.IsNullOrEmpty(devLogItem.HCErrorCode))
                {
                    return int.Parse(devLogItem.HCErrorCode);
                }
                else
                {
                    return 160;
                }
            }
            else
            {
                return 160;
            }
        }
        /// <summary>
        /// Windows RPC function that fills a GUID; callers ignore its status return.
        /// </summary>
        [DllImport("rpcrt4.dll", SetLastError = true)]
        private static extern int UuidCreateSequential(out Guid guid);


        /// <summary>
        /// Posts postData as application/json and blocks until the reply arrives. Returns the
        /// response body on a success status, and null on any other status or on an exception.
        /// Callers use the null to detect failure.
        /// </summary>
        public string HttpPostToJsWeb(string url, string postData)
        {
            try
            {
                string result = string.Empty;
                if (url.StartsWith("https"))
                {
                    // For https URLs, adds TLS 1.0 to 1.2 to the process-wide protocol flags. The
                    // |= keeps any protocol that is already enabled.
                    System.Net.ServicePointManager.SecurityProtocol |= System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls;
                }
                HttpContent httpContent = new StringContent(postData);
                httpContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
                // A new HttpClient is created for each call. .Result blocks the calling polling
                // thread until the server answers or the request fails.
                HttpClient httpClient = new HttpClient();
                HttpResponseMessage response = httpClient.PostAsync(url, httpContent).Result;
                if (response.IsSuccessStatusCode)
                {
                    // The status loops only test for null, so an empty body from a successful
                    // status still counts as delivered.
                    result = response.Content.ReadAsStringAsync().Result;
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // null tells the caller that the post failed (unreachable, or refused by the server).
                LogFile.LogErr("HttpPostToJsWeb()" + ex.ToString());
                return null;
            }

        }
        #endregion




        #region Http监听
        public delegate void RecvAndSendHandler(HttpListenerContext s);
        /// <summary>
        /// Raised by acceptCallback with each accepted request; Init attaches
        /// HttpListen_RecvAndSend as its handler.
        /// </summary>
        public event RecvAndSendHandler RecvAndSend;
        /// <summary>
        /// Loads the config so dicStepInfo holds the listener prefixes, attaches the request
        /// handler, then starts the accept loop on a pool thread. The status loops also rely on
        /// this call, because GetConfig sets their post URLs.
        /// </summary>
        public void Init()
        {
            GetConfig();

            RecvAndSend += new RecvAndSendHandler(HttpListen_RecvAndSend);

            ThreadPool.QueueUserWorkItem(new WaitCallback(http_Listen));
        }

        private void http_Listen(object ob)
        {
            callback = new AsyncCallback(acceptCallback);
            httpListenner = new HttpListener();
            httpListenner.AuthenticationSchemes = AuthenticationSchemes.Anonymous;
            foreach (var item in dicStepInfo)
            {
                // HttpListener requires each prefix to end with "/". The defaults do, and
                // HttpListen_RecvAndSend adds one to request URLs so they match these same keys.
                httpListenner.Prefixes.Add(item.Key);
            }

            httpListenner.Start();
            // Accept loop: it posts one BeginGetContext, then blocks until acceptCallback signals.
            // Exceptions are swallowed, and the 10 ms sleep keeps a failing loop from spinning at
            // full speed.
            while (true)
            {
                try
                {
                    httpListenner.BeginGetContext(callback, httpListenner);
                    //阻塞主线程
                    autoConnectEvent.WaitOne();
                }
                catch (Exception ex)
                {
                }
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Runs when an accept completes. It handles the request synchronously before signalling,
        /// so the next accept is posted only after this response has been written.
        /// </summary>
        private void acceptCallback(IAsyncResult ar)
        {
            try
            {
                context = httpListenner.EndGetContext(ar);
            }
            catch (Exception e)
            {
                // A failed accept releases the loop so it can post a new BeginGetContext.
                autoConnectEvent.Set();
            }

            if (context != null)
            {
                RecvAndSend(context);
                autoConnectEvent.Set();
            }
        }
        /// <summary>
        /// Reads the whole body using the request's declared encoding. A request with an empty body
        /// has no response written to it.
        /// </summary>
        private void HttpListen_RecvAndSend(HttpListenerContext cont)
        {
            try
            {
                string Json = "";
                string Res = "";
                HttpListenerRequest httpRequest = cont.Request;
                using (System.IO.Stream stream = httpRequest.InputStream)
                {
                    using (System.IO.StreamReader streamReader = new System.IO.StreamReader(stream, httpRequest.ContentEncoding))
                    {
                        Json = streamReader.ReadToEnd();
                        if (Json != "")
                        {
                            LogFile.LogHit("绝对地址" + httpRequest.Url.AbsoluteUri);
                            // The full request URL, normalised to end with "/", is the routing
                            // key. It must equal a configured prefix exactly, including host and
                            // port. An unmatched URL gets an empty reply body.
                            string strKey = httpRequest.Url.ToString();
                            if (!strKey.EndsWith("/"))
                            {
                                strKey += "/";
                            }
                            LogFile.LogHit($"{strKey}接收到Lims消息：{Json}");
                            if (dicStepInfo.ContainsKey(strKey))
                            {
                                Res = stepCheck(Json, dicStepInfo[strKey]);
                            }

                            // The reply is the UTF-8 bytes of the JSON that stepCheck returned.
                            // Closing the response sends it and ends the request.
                            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(Res);
                            using (HttpListenerResponse response = cont.Response)
                            {
                                LogFile.LogHit("返回Limis消息：" + Res);
                                response.OutputStream.Write(buffer, 0, buffer.Length);
                                response.Close();
                            }
                        }
                        streamReader.Close();
                    }
                    stream.Close();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("HttpListen_RecvAndSend()" + ex.ToString());
            }
        }
        /// <summary>
        /// Deserialises the start request, groups its items by actType and passes each group to the
        /// matching Send method, which appends one Res per item to lstStartInfo. The results and
        /// the request busNo are returned inside a ResInfo_HCJson envelope.
        /// </summary>
        private string AnalysisSignal(string strJson)
        {
            string strRes = string.Empty;
            ResInfo_HCJson res_ErrorInfo = new ResInfo_HCJson();
            try
            {

                ReqInfo reqInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<ReqInfo>(strJson);
                // A missing equipmentControlList makes GroupBy throw, and the catch answers with
                // the exception text.
                var list = reqInfo.equipmentControlList.GroupBy(f => f.actType).Select(newtable => newtable).ToList();

                ResInfo resInfo = new ResInfo();
                resInfo.equipmentControlList = new List<Res>();
                List<Res> lstStartInfo = new List<Res>();
                foreach (var item in list)
                {
                    // actType must be numeric, or int.Parse throws into the catch. Values other
                    // than 11, 20, 30 and 40 are skipped and produce no result entry.
                    int nKey = int.Parse(item.Key);
                    if (nKey == (int)StartInfo.Start)
                    {
                        if (reqInfo.equipmentControlList == null || reqInfo.equipmentControlList.Count == 0)
                        {
                            return strRes;
                        }
                        SendStart(item, reqInfo.busNo, lstStartInfo);
                    }
                    else if (nKey == (int)StartInfo.Continue)
                    {
                        SendContinue(item, reqInfo.busNo, lstStartInfo);
                    }
                    else if (nKey == (int)StartInfo.Stop)
                    {
                        SendStop(item, reqInfo.busNo, lstStartInfo);
                    }
                    else if (nKey == (int)StartInfo.ReTest)
                    {
                        SendRetest(item, reqInfo.busNo, lstStartInfo);
                    }
                }
                // The groups run one after another, so results appear grouped by action, in the
                // order the groups first appear in the request.
                resInfo.equipmentControlList = lstStartInfo;
                resInfo.busNo = reqInfo.busNo;
                res_ErrorInfo.data = resInfo;
                strRes = Newtonsoft.Json.JsonConvert.SerializeObject(res_ErrorInfo);
                return strRes;
            }
            catch (Exception ex)
            {
                // Errors still report code 200 and leave data null; the exception text goes into
                // msg.
                res_ErrorInfo.msg = ex.ToString();
                strRes = Newtonsoft.Json.JsonConvert.SerializeObject(res_ErrorInfo);
                LogFile.LogErr("AnalysisSignal()" + ex.ToString());
                return strRes;
            }
        }

        /// <summary>
        /// Shape of the incoming start request. Newtonsoft maps the JSON keys onto these field
        /// names.
        /// </summary>
        private class ReqInfo
        {
            public List<Info> equipmentControlList = new List<Info>();
            public string busNo = string.Empty;
        }
        /// <summary>
        /// One control item. alleyway holds "UnitID-ChlID", eleEquipmentCode is matched against
        /// DicDevRemark values, and stepInfoJson holds the steps to load for a start.
        /// </summary>
        private class Info
        {
            public long applyId;
            public long itemId;
            public long flowNo;
            public long subId;
            public long billId;
            public string eleEquipmentCode = string.Empty;
            public string actType = string.Empty;
            public string manufacturer = string.Empty;
            public string actTime = string.Empty;
            public string actDesc = string.Empty;
            public string alleyway = string.Empty;
            public string barcode = string.Empty;
            public string equipmentCode = string.Empty;
            public string stepInfoJson = string.Empty;
            public string baseInfoId = string.Empty;
            public string testDataFilePath = string.Empty;
        }

        /// <summary>
        /// Reply envelope. code and msg default to 200 and the success text, so callers set only
        /// data unless something fails.
        /// </summary>
        public class ResInfo_HCJson
        {
            public object data { get; set;}
            public int code { get; set; } = 200;
            public string msg { get; set; } = "成功";
        }

        public class ResInfo
        {
            public List<Res> equipmentControlList = new List<Res>();
            public string busNo = string.Empty;
        }

        /// <summary>
        /// Result for one item. It echoes the request fields, and flag with failMsg tell the
        /// service whether that channel accepted the action.
        /// </summary>
        public class Res
        {
            public long applyId;
            public long itemId;
            public long flowNo;
            public long subId;
            public long billId;
            public string eleEquipmentCode= string.Empty;
            public string actType = string.Empty;
            public string manufacturer = string.Empty;
            public string actTime = string.Empty;
            public string actDesc = string.Empty;
            public string alleyway = string.Empty;
            public string barcode = string.Empty;
            public string equipmentCode = string.Empty;
            public string stepInfoJson = string.Empty;
            public string baseInfoId = string.Empty;
            public string testDataFilePath = string.Empty;
            public bool flag = true;
            public string failMsg = string.Empty;
        }

        /// <summary>
        /// actType codes that AnalysisSignal recognises, after parsing the request text as an int.
        /// </summary>
        private enum StartInfo
        {
            /// <summary>
            /// 开始
            /// </summary>
            Start = 11,
            /// <summary>
            /// 停止
            /// </summary>
            Stop = 20,
            /// <summary>
            /// 继续
            /// </summary>
            Continue = 30,
            /// <summary>
            /// 重测
            /// </summary>
            ReTest = 40
        }

        /// <summary>
        /// Data for one started channel, turned into an hc_Start INSERT by GetHCSql. devuid
        /// combines device type and id.
        /// </summary>
        public class SaveInfo
        {
            public uint devuid;
            public byte unitid;
            public int chlid;

            public string eleEquipmentCode;
            public string actTime;
            public long applyId;
            public string barcode;
            public long itemId;
            public string equipmentCode;
            public string baseInfoId = string.Empty;
            public string testDataFilePath = string.Empty;
            public string busNo;
            public long flowNo;
            public long subId;
            public long billId;
        }
        /// <summary>
        /// Resolves each item's equipment code to a device on this client and checks the target
        /// channel. It then sends one start command for every accepted channel, waits for each to
        /// run, reports the outcome and queues the running ones for the database.
        /// </summary>
        private void SendStart(IGrouping<string, Info> infos, string busNo, List<Res> lstStartInfo)
        {
            try
            {
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();

                List<StepDefine> listChlInfo = new List<StepDefine>();

                Step stepInfo = null;
                List<SaveInfo> list = new List<SaveInfo>();
                JsonStepHC.ErrorInfo_HCJson res_ErrorInfo = new JsonStepHC.ErrorInfo_HCJson();

                //当前仪器支持的所有设备
                List<Device> listAllDev = _currentClient.LookForAllDev(DevType.type.AllTypes);

                string strDevRemark = string.Empty;
                foreach (Info item in infos)
                {
                    // Reverse lookup: several remark keys can share one equipment code, so every
                    // key with that value is collected.
                    var dicRemark = _sysConfig.DicDevRemark.Where(p => p.Value == item.eleEquipmentCode).Select(p => p.Key).ToList();
                    if (dicRemark == null || dicRemark.Count == 0)
                    {
                        LogFile.LogErr($"没有设置对应的设备备注{item.eleEquipmentCode}无法启动该通道{item.alleyway}");
                        // An item with no remark at all gets only a log line and no result entry.
                        continue;
                    }

                    strDevRemark = string.Empty;
                    // Key segments are split on '_': index 1 is the device type and index 2 the
                    // DevID. The first key whose device exists on this client wins; otherwise the
                    // item is rejected with a result below.
                    foreach (var remark in dicRemark)
                    {
                        ushort dev = ushort.Parse(remark.Split('_')[2]);
                        DevType.type devType = DevType.TextToType(remark.Split('_')[1]);

                        var listAllItem = listAllDev.Where(f => f.DevID == dev && f.DevType == devType);
                        if (listAllItem != null && listAllItem.Count() != 0)
                        {
                            strDevRemark = remark;
                            break;
                        }
                    }
                    if (string.IsNullOrWhiteSpace(strDevRemark))
                    {
                        lstStartInfo.Add(GetResInfo(item, "没有设备对应的备注信息", false));
                        LogFile.LogErr($"没有设备对应的备注信息");
                        continue;
                    }

                    // Enum.Parse reads the same segment that TextToType read above, and throws if
                    // the text is not a name or number of the enum.
                    DevType.type devType1 = (DevType.type)Enum.Parse(typeof(DevType.type), strDevRemark.Split('_')[1]);
                    // Steps are loaded per item, but only the last loaded stepInfo is later passed
                    // to SendStartStep as the shared step. Each StepDefine keeps its own through
                    // ChlStep.
                    stepInfo = stepHC.Load(item.stepInfoJson, out res_ErrorInfo, _sysConfig);
                    BarcodeDefine barcode = new BarcodeDefine();
                    StepDefine chlInfo = new StepDefine();
                    SaveInfo saveInfo = new SaveInfo();

                    barcode.Barcode = item.barcode;
                    barcode.DevID = ushort.Parse(strDevRemark.Split('_')[2]);
                    barcode.DevType = (byte)devType1;
                    // An alleyway of "2-5" gives UnitID 2 and ChlID 5. A missing dash or a value
                    // above 255 throws, and the catch then ends the whole start batch.
                    barcode.UnitID = byte.Parse(item.alleyway.Split('-')[0]);
                    barcode.ChlID = byte.Parse(item.alleyway.Split('-')[1]);

                    chlInfo.DevID = barcode.DevID;
                    chlInfo.DevType = barcode.DevType;
                    chlInfo.UnitID = barcode.UnitID;
                    chlInfo.ChlID= barcode.ChlID;
                    // A missing, running, offline or locked channel is reported with that reason
                    // and left out of the start.
                    string strRes = CheckChlStart(devType1, barcode.DevID, barcode.UnitID, barcode.ChlID);
                    if (!string.IsNullOrWhiteSpace(strRes))
                    {
                        lstStartInfo.Add(GetResInfo(item, strRes, false));
                        continue;
                    }
                    listBarcode.Add(barcode);
                    chlInfo.ChlStep = stepInfo;
                    chlInfo.SetChlInfo();
                    listChlInfo.Add(chlInfo);

                    saveInfo.eleEquipmentCode = item.eleEquipmentCode;
                    saveInfo.actTime = item.actTime;
                    saveInfo.applyId = item.applyId;
                    saveInfo.barcode = item.barcode;
                    saveInfo.itemId = item.itemId;
                    saveInfo.equipmentCode = item.equipmentCode;
                    saveInfo.flowNo = item.flowNo;
                    saveInfo.baseInfoId = item.baseInfoId;
                    saveInfo.testDataFilePath = item.testDataFilePath;
                    saveInfo.subId = item.subId;
                    saveInfo.billId = item.billId;
                    saveInfo.unitid = chlInfo.UnitID;
                    saveInfo.chlid = chlInfo.ChlID;
                    // Packs type and id into one number: type 3 with id 12 gives 30012. SetTestID
                    // later matches rows by Channel.DevUid, so its updates find these rows only
                    // where DevUid is built the same way.
                    saveInfo.devuid = chlInfo.DevType * 10000U + chlInfo.DevID;
                    saveInfo.busNo = busNo;
                    list.Add(saveInfo);

                }
                Client newcli = _currentClient as Client;
                if (newcli != null)
                {
                    // One command covers all accepted channels and is addressed by the first
                    // barcode's device type and id. If no channel was accepted, listBarcode[0]
                    // throws and nothing is saved.
                    newcli.SendStartStep((DevType.type)listBarcode[0].DevType, listBarcode[0].DevID, stepInfo, listBarcode, null, listChlInfo);

                }
                foreach (BarcodeDefine item in listBarcode)
                {
                    // Results are matched back to items by barcode. With duplicate barcodes in one
                    // request, the first matching item is used for both.
                    var data = infos.Where(p => p.barcode == item.Barcode).ToList();
                    bool bRunning = false;
                    // Polls up to 100 times at 500 ms intervals, so each channel can hold this
                    // request for about 50 seconds. Because this runs inside the listener
                    // callback, no other request is served meanwhile.
                    for (int i = 0; i < 100; i++)
                    {
                        if (_currentClient.LookForChl((DevType.type)item.DevType, item.DevID, item.UnitID, item.ChlID).IsRunning)
                        {
                            bRunning = true;
                            break;
                        }
                        Thread.Sleep(500);
                    }
                    if (bRunning)
                    {
                        lstStartInfo.Add(GetResInfo(data[0], "成功", true));
                    }
                    else
                    {
                        lstStartInfo.Add(GetResInfo(data[0], "通道启动失败", false));
                        var listInfo = list.Where(p => p.barcode == item.Barcode).ToList();
                        // A channel that never started is removed from the save list, so only
                        // running channels are written to hc_Start.
                        list.Remove(listInfo[0]);
                    }
                }
                SaveHCStartInfo(list);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SendStart()" + ex.ToString());
            }
        }

        /// <summary>
        /// Picks the remark whose device has channels here, as SendStart matches it; else the first.
        /// </summary>
        private static string MatchRemark(List<string> dicRemark, List<Channel> listChl)
        {
            // Each key is split on '_' and compared by DevID and type with the channels on this
            // client. The fallback dicRemark[0] needs a non-empty list, which every caller checks
            // first.
            return dicRemark.FirstOrDefault(r => listChl.Any(p => p.DevID == ushort.Parse(r.Split('_')[2]) && p.DevType == DevType.TextToType(r.Split('_')[1]))) ?? dicRemark[0];
        }

        /// <summary>
        /// Resolves each item to the channels with the matching DevID, UnitID and ChlID, then sends
        /// one continue command for all of them. Matching ignores device type. Success is recorded
        /// per item before the command is sent, even when no channel matched.
        /// </summary>
        private void SendContinue(IGrouping<string, Info> infos, string busNo, List<Res> lstStartInfo)
        {
            try
            {
                List<Channel> listChlTemp = _currentClient.LookForAllChls(DevType.type.AllTypes);
                List<Channel> listChl = new List<Channel>();
                foreach (Info item in infos)
                {
                    var dicRemark = _sysConfig.DicDevRemark.Where(p => p.Value == item.eleEquipmentCode).Select(p => p.Key).ToList();
                    if (dicRemark == null || dicRemark.Count == 0)
                    {
                        LogFile.LogErr($"没有设置对应的设备备注{item.eleEquipmentCode}无法接续该通道{item.alleyway}");
                        lstStartInfo.Add(GetResInfo(item, "没有对应的备注", false));
                        continue;
                    }
                    // Picks the device the same way SendStart does, so all actions address the
                    // same device when one equipment code maps to several remarks.
                    string strRemark = MatchRemark(dicRemark, listChlTemp);
                    ushort dev = ushort.Parse(strRemark.Split('_')[2]);
                    byte unitID = byte.Parse(item.alleyway.Split('-')[0]);
                    int chlID = int.Parse(item.alleyway.Split('-')[1]);
                    listChl.AddRange(listChlTemp.Where(p => p.DevID == dev && p.UnitID == unitID && p.ChlID == chlID).ToList());
                    lstStartInfo.Add(GetResInfo(item, "", true));
                }

                _currentClient.SendContinue(listChl);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SendContinue()" + ex.ToString());
            }
        }
        /// <summary>
        /// Resolves channels the same way as SendContinue, then splits them. Channels whose current
        /// step type is CN get a plain stop; all others get a reserved-pause ABORT.
        /// </summary>
        private void SendStop(IGrouping<string, Info> infos, string busNo, List<Res> lstStartInfo)
        {
            try
            {
                List<Channel> listChlTemp = _currentClient.LookForAllChls(DevType.type.AllTypes);
                List<Channel> listChl = new List<Channel>();
                List<Channel> listAbort = new List<Channel>();
                List<Channel> listPause = new List<Channel>();
                Client newcli = _currentClient as Client;
                // Without a concrete Client instance, nothing is stopped and no results are added
                // for this group.
                if (newcli == null)
                {
                    return;
                }

                foreach (Info item in infos)
                {
                    var dicRemark = _sysConfig.DicDevRemark.Where(p => p.Value == item.eleEquipmentCode).Select(p => p.Key).ToList();

                    if (dicRemark == null || dicRemark.Count == 0)
                    {
                        LogFile.LogErr($"没有设置对应的设备备注{item.eleEquipmentCode}无法停止该通道{item.alleyway}");
                        lstStartInfo.Add(GetResInfo(item, "没有对应的备注", false));
                        continue;
                    }

                    string strRemark = MatchRemark(dicRemark, listChlTemp);
                    ushort dev = ushort.Parse(strRemark.Split('_')[2]);
                    byte unitID = byte.Parse(item.alleyway.Split('-')[0]);
                    int chlID = int.Parse(item.alleyway.Split('-')[1]);
                    listChl.AddRange(listChlTemp.Where(p => p.DevID == dev && p.UnitID == unitID && p.ChlID == chlID).ToList());

                    // Success is reported per item as soon as it is resolved, before either stop
                    // command has been sent.
                    lstStartInfo.Add(GetResInfo(item, "", true));
                }
                foreach (Channel _chl in listChl)
                {
                    if (_chl.StepType == StepType.type.CN)
                    {
                        listPause.Add(_chl);
                    }
                    else
                    {
                        listAbort.Add(_chl);
                    }
                }
                if (listPause != null && listPause.Count > 0)
                {
                    newcli.SendStop(listPause, _sysConfig.sysSet.AllowStopWhenPause);
                }
                if (listAbort != null && listAbort.Count > 0)
                {
                    ReservePause reservePause = new ReservePause();
                    reservePause.PreTime = true;
                    newcli.SendReservePause(listAbort, reservePause, ReservePause.Action.ABORT);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SendStop()" + ex.ToString());
            }
        }
        /// <summary>
        /// Stops the resolved channels, waits one second, then runs the same items through
        /// SendStart, which adds their results. If a channel is still running after that second,
        /// CheckChlStart rejects it as running.
        /// </summary>
        private void SendRetest(IGrouping<string, Info> infos, string busNo, List<Res> lstStartInfo)
        {
            try
            {
                List<Channel> listChlTemp = _currentClient.LookForAllChls(DevType.type.AllTypes);
                List<Channel> listChl = new List<Channel>();

                foreach (Info item in infos)
                {
                    var dicRemark = _sysConfig.DicDevRemark.Where(p => p.Value == item.eleEquipmentCode).Select(p => p.Key).ToList();

                    if (dicRemark == null || dicRemark.Count == 0)
                    {
                        LogFile.LogErr($"没有设置对应的设备备注{item.eleEquipmentCode}无法停止该通道{item.alleyway}");
                        // Items skipped here produce no result at this point; SendStart logs them
                        // again and likewise adds no entry.
                        continue;
                    }
                    string strRemark = MatchRemark(dicRemark, listChlTemp);
                    ushort dev = ushort.Parse(strRemark.Split('_')[2]);
                    byte unitID = byte.Parse(item.alleyway.Split('-')[0]);
                    int chlID = int.Parse(item.alleyway.Split('-')[1]);
                    listChl.AddRange(listChlTemp.Where(p => p.DevID == dev && p.UnitID == unitID && p.ChlID == chlID).ToList());

                }

                _currentClient.SendStop(listChl, _sysConfig.sysSet.AllowStopWhenPause);
                Thread.Sleep(1000);
                SendStart(infos, busNo, lstStartInfo);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SendRetest()" + ex.ToString());
            }
        }


        /// <summary>
        /// Dispatches by endpoint. StepCheck parses a JSON array of step strings and loads each one
        /// to validate it, StepStart is handed to AnalysisSignal, and any other value reports that
        /// no address matched.
        /// </summary>
        string stepCheck(string strJson, StepInfo stepInfo)
        {
            string strRes = string.Empty;
            try
            {
                int nCount = 0;

                JsonStepHC.ErrorInfo_HCJson res_ErrorInfo = new JsonStepHC.ErrorInfo_HCJson();
                res_ErrorInfo.code = 200;
                res_ErrorInfo.data = new JsonStepHC.ErrorData();
                res_ErrorInfo.msg = "成功";

                if (stepInfo == StepInfo.StepCheck)
                {
                    // A body of "null" deserialises to null. The foreach below then throws, and
                    // the catch answers with data false.
                    List<string> list = Newtonsoft.Json.JsonConvert.DeserializeObject<List<string>>(strJson);
                    if (list == null || list.Count == 0)
                    {
                        res_ErrorInfo.code = 200;
                        res_ErrorInfo.data = new JsonStepHC.ErrorData();
                        res_ErrorInfo.msg = "工步为空";
                    }
                    foreach (string item in list)
                    {
                        if (string.IsNullOrWhiteSpace(item))
                        {
                            continue;
                        }
                        nCount++;
                        // Each Load overwrites res_ErrorInfo, so the reply reflects only the last
                        // non-blank step. An empty array keeps the "工步为空" message instead.
                        Step step = stepHC.Load(item, out res_ErrorInfo, _sysConfig);
                    }
                }
                else if (stepInfo == StepInfo.StepStart)
                {
                    return AnalysisSignal(strJson);
                }
                else
                {
                    res_ErrorInfo.code = 200;
                    res_ErrorInfo.data = new JsonStepHC.ErrorData();
                    res_ErrorInfo.msg = "没有匹配的地址";
                }
                strRes = Newtonsoft.Json.JsonConvert.SerializeObject(res_ErrorInfo);
                return strRes;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("stepCheck()" + ex.ToString());
                // Exceptions also answer with code 200, with data false and the exception text in
                // msg.
                return Newtonsoft.Json.JsonConvert.SerializeObject(new { code = 200, data = false, msg = ex.ToString() });
            }
        }

        /// <summary>
        /// Returns an empty string when the channel can start. Otherwise it returns the first
        /// reason found, checking in order: missing, running, offline, locked.
        /// </summary>
        string CheckChlStart(Common.DevType.type devType, int nDevID, int nUnitID, int nChlID)
        {
            string strRes = string.Empty;
            Channel chl = _currentClient.LookForChl(devType, nDevID, nUnitID, nChlID);
            if (chl == null)
            {
                return "通道不存在";
            }
            if (chl.IsRunning)
            {
                strRes = "通道正在运行中";
            }
            else if (!chl.IsOnline)
            {
                strRes = "通道离线";
            }
            else if (chl.Locked)
            {
                strRes = "通道锁定";
            }
            return strRes;
        }
        /// <summary>
        /// 返回通道启动信息
        /// </summary>
        /// <param name="startInfo"></param>
        /// <param name="strRes"></param>
        /// <param name="bOK"></param>
        /// <returns></returns>
        private Res GetResInfo(Info startInfo, string strRes, bool bOK)
        {
            Res hcStart = new Res();
            hcStart.eleEquipmentCode = startInfo.eleEquipmentCode;
            hcStart.actType = startInfo.actType;
            hcStart.manufacturer = startInfo.manufacturer;
            hcStart.actTime = startInfo.actTime;
            hcStart.actDesc = startInfo.actDesc;
            hcStart.alleyway = startInfo.alleyway;
            hcStart.applyId = startInfo.applyId;
            hcStart.barcode = startInfo.barcode;
            hcStart.itemId = startInfo.itemId;
            hcStart.equipmentCode = startInfo.equipmentCode;
            hcStart.stepInfoJson = startInfo.stepInfoJson;
            hcStart.flowNo = startInfo.flowNo;
            hcStart.testDataFilePath = startInfo.testDataFilePath;
            hcStart.subId = startInfo.subId;
            hcStart.flag = bOK;
            if (!bOK)
            {

                hcStart.failMsg = strRes;
            }
            return hcStart;
        }
        #endregion

        #region 启动信息写数据库

        /// <summary>
        /// 建立上报记录表
        /// </summary>
        /// <param name="client"></param>
        /// <returns></returns>
        public static bool CreateUpRecordTable(IClient client)
        {
            try
            {
                StringBuilder sb = new StringBuilder("create table if not exists ");
                sb.Append("`hc_Start` (\r\n");
                // test_id starts at 0. SetTestID fills it later and updates only rows that are
                // still 0.
                sb.Append("`test_id` int(10) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`dev_uid` int(10) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`chl_id` tinyint(3) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`applyId` varchar(50),\r\n");
                sb.Append("`itemId` varchar(50),\r\n");
                sb.Append("`busNo` varchar(50),\r\n");
                sb.Append("`equipmentCode` varchar(50),\r\n");
                sb.Append("`barcode` varchar(50),\r\n");
                sb.Append("`eleEquipmentCode` varchar(50),\r\n");
                sb.Append("`flowNo` bigint(20) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`baseInfoId` varchar(200),\r\n");
                sb.Append("`testDataFilePath` varchar(200),\r\n");
                sb.Append("`subId` bigint(20) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`billId` bigint(20) unsigned NOT NULL DEFAULT '0',\r\n");
                // uploaded and upd_dt are left to their defaults by GetHCSql's INSERT.
                sb.Append("`uploaded` tinyint(1) unsigned NOT NULL DEFAULT '0',\r\n");
                sb.Append("`actTime` datetime DEFAULT NULL,\r\n");
                sb.Append("`upd_dt` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP");
                if ((int)client.SvrVersion >= 0x0800)
                    sb.Append($") ENGINE=InnoDB DEFAULT CHARSET=utf8");
                else
                    sb.Append($") ENGINE=InnoDB DEFAULT CHARSET=latin1");

                if (MySqlHelper.ExecuteNonQuery(client.SvrIP, sb.ToString()) == -1)
                {
                    LogFile.LogErr($"创建表hc_Start失败");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }


        /// <summary>
        /// SQL queue shared by SaveHCStartInfo, SetTestID and the writer thread;
        /// lockSaveHCStartInfo guards every change to it.
        /// </summary>
        List<string> listSaveHCStartInfo = new List<string>();
        object lockSaveHCStartInfo = new object();
        /// <summary>
        /// The writer thread is created on the first save and then reused for every later batch.
        /// </summary>
        Thread _threadSaveHCStartInfo = null;
        /// <summary>
        /// 保存HC启动信息
        /// </summary>
        /// <param name="listInfo"></param>
        private void SaveHCStartInfo(List<SaveInfo> listInfo)
        {
            try
            {
                CreateUpRecordTable(_currentClient);
                List<string> listSql = GetHCSql(listInfo);
                if (_threadSaveHCStartInfo == null)
                {
                    _threadSaveHCStartInfo = new Thread(RunThreadSaveHCStartInfoTable);
                    _threadSaveHCStartInfo.IsBackground = true;
                    _threadSaveHCStartInfo.Start();
                }
                lock (lockSaveHCStartInfo)
                {
                    listSaveHCStartInfo.AddRange(listSql);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SaveHCStartInfo()" + ex.ToString());
            }
        }
        /// <summary>
        /// Every 500 ms, moves all queued statements into a local list under the lock. It then runs
        /// them between START TRANSACTION and COMMIT on the client's server, so the database work
        /// happens outside the lock.
        /// </summary>
        private void RunThreadSaveHCStartInfoTable()
        {
            try
            {
                List<string> listSql = new List<string>();
                List<string> listSqlUpd = new List<string>();
                while (true)
                {
                    if (listSaveHCStartInfo.Count > 0)
                    {
                        lock (lockSaveHCStartInfo)
                        {
                            listSql.AddRange(listSaveHCStartInfo);
                            listSaveHCStartInfo.Clear();
                        }
                    }
                    if (listSql.Count > 0)
                    {
                        MySqlHelper.ExecuteNonQuery(_currentClient.SvrIP, "START TRANSACTION;");
                        foreach (string sql in listSql)
                        {
                            MySqlHelper.ExecuteNonQuery(_currentClient.SvrIP, sql);
                        }
                        MySqlHelper.ExecuteNonQuery(_currentClient.SvrIP, "COMMIT;");
                        // Cleared once the batch has run, so the same statements are not executed
                        // again.
                        listSql.Clear();
                    }
                    Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("RunThreadSaveOutPut {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// 转义SQL字符串值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            if (value == null)
            {
                return null;
            }
            return MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }
        /// <summary>
        /// Builds one INSERT per SaveInfo. Numeric columns are written bare; text values and the
        /// applyId and itemId numbers are quoted. A null field reached by .ToString() throws, and
        /// the catch returns the statements built so far.
        /// </summary>
        private List<string> GetHCSql(List<SaveInfo> listInfo)
        {
            List<string> list = new List<string>();
            try
            {
                string sql = string.Empty;
                foreach (SaveInfo info in listInfo)
                {
                    sql = "insert into hc_Start (dev_uid,unit_id,chl_id,applyId,itemId,busNo,equipmentCode,barcode,eleEquipmentCode,flowNo,baseInfoId,testDataFilePath,subId,billId,actTime) values ("
                        + info.devuid.ToString() + ","
                        + info.unitid.ToString() + ","
                        + info.chlid.ToString() + ",'"
                        + info.applyId.ToString() + "','"
                        + info.itemId.ToString() + "','"
                        + EscapeSql(info.busNo.ToString()) + "','"
                        + EscapeSql(info.equipmentCode.ToString()) + "','"
                        + EscapeSql(info.barcode) + "','"
                        + EscapeSql(info.eleEquipmentCode.ToString()) + "',"
                        + info.flowNo.ToString() + ",'"
                        + EscapeSql(info.baseInfoId.ToString()) + "','"
                        + EscapeSql(info.testDataFilePath.ToString()) + "',"
                        + info.subId.ToString() + ","
                        + info.billId.ToString() + ",'"
                        + EscapeSql(info.actTime.ToString()) + "')";
                    list.Add(sql);
                }
                return list;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetHCSql()" + ex.ToString());
                return list;
            }
        }
        /// <summary>
        /// Queues one UPDATE per channel that writes its RtTestID into the newest hc_Start row for
        /// that dev_uid, unit and channel whose test_id is still 0. The writer thread applies it in
        /// its next batch, after any INSERTs queued earlier.
        /// </summary>
        public void SetTestID(List<Channel> listChl)
        {
            string sql = string.Empty;
            List<string> list = new List<string>();
            foreach (Channel chl in listChl)
            {
                sql = string.Format("UPDATE hc_Start set test_id = {0} ", chl.RtTestID);
                sql += string.Format("where dev_uid = {0} and unit_id = {1} and chl_id = {2} and test_id = 0 order by actTime desc limit 1;", chl.DevUid, chl.UnitID, chl.ChlID);
                list.Add(sql);
            }
            lock (lockSaveHCStartInfo)
            {
                listSaveHCStartInfo.AddRange(list);
            }
        }
        #endregion
    }
}
