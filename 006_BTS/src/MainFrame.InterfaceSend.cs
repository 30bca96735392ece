using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using System.Text;
using Network;
using Common;
using MySql.Data.MySqlClient;
using System.IO;
using Newtonsoft.Json;
using AutoLine;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;

namespace BTS
{
    public partial class MainFrame : CommonCtrl.NotifyIconForm
    {
        #region 接口发送

        /// <summary>
        /// Builds the start-of-test JSON for one device. Every online channel whose DevID equals
        /// devid and whose work type passes IsGetTestID becomes one chlInfo, filled from the
        /// server's MySQL records: start time, barcode and current step. WINCC carries strIP.
        /// Returns "" when the channel list is null or anything throws, including a null step
        /// remark. Otherwise it returns the serialized BeginTest, whose parameters list is empty
        /// when no channel matches.
        /// </summary>
        private string GetBeginTest(ushort devid, string strIP)
        {
            try
            {
                BeginTest beginTest = new BeginTest();
                // The list has to exist before the loop because matching channels are appended to
                // it, and a device with no match still serializes an empty list rather than null.
                beginTest.parameters = new List<chlInfo>();
                string strFilePath = string.Empty;
                List<Channel> chls = _currentClient.LookForAllChls();
                if (chls == null)
                {
                    return "";
                }
                beginTest.WINCC = strIP;
                // Grouping by DevUid only orders the walk device by device; the devid filter below
                // decides what is included.
                foreach (var newTable in (from f in chls group f by f.DevUid into Table select Table)) //设备表遍历
                {
                    if (newTable.Count() >= 1)
                    {
                        foreach (Channel chl in newTable)  //通道表遍历
                        {
                            if (chl.IsOnline)
                            {
                                if (devid == chl.DevID && IsGetTestID((uint)chl.WorkType))
                                {
                                    chlInfo info = new chlInfo();
                                    string strStartTime = Common.MySql.GetStartTime(_currentClient.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                                    string strCode = Common.MySql.GetBarcode(_currentClient.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, chl.TestID);
                                    Common.Step stepi = Common.MySql.GetStepChlInfo(_currentClient.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                                    // The remark comes in one of two shapes: a list separated by
                                    // '、', from which the file name is the third item, or a "name
                                    // #UP# ..." form, from which it is the text before the marker.
                                    string[] sRemark = stepi.Remark.Split(new char[] { '、' });
                                    // Example: "a、b、c.xml、d" has four parts and gives "c.xml".
                                    // "c.xml #UP# x" has fewer parts but CheckLgApp accepts it, so
                                    // it also gives "c.xml". A remark with neither shape is logged
                                    // and used whole.
                                    if (sRemark.Count() < 4)
                                    {
                                        if (CheckLgApp(stepi.Remark))
                                        {
                                            int nStart = stepi.Remark.ToUpper().IndexOf("#UP#");
                                            // nStart is non-negative here because CheckLgApp
                                            // already found the marker; ToUpper lets "#up#" in any
                                            // letter case match.
                                            strFilePath = stepi.Remark.Substring(0, nStart).Trim();
                                        }
                                        else
                                        {
                                            LogFile.LogErr(string.Format("设备{0}-{1}备注信息格式不符合标准{2}", chl.DevID, chl.ChlID, stepi.Remark));
                                            strFilePath = stepi.Remark;
                                        }
                                    }
                                    else
                                    {
                                        strFilePath = sRemark[2];
                                    }
                                    // USER is a single field on the payload, so when several
                                    // channels match, the last one's step creator is kept.
                                    beginTest.USER = stepi.Creator;
                                    // Both identifiers come from this machine's host name.
                                    // DEVICEID also appends DevUid, so the same device number on
                                    // different hosts gives different values.
                                    info.TESTID = Dns.GetHostName();
                                    info.DEVICEID = Dns.GetHostName() + "_" + chl.DevUid;//唯一标识
                                    info.CODE = strCode;
                                    info.FILENAME = strFilePath;
                                    info.UNIT = chl.UnitID.ToString();
                                    info.PASSAGE = chl.ChlID.ToString();
                                    // For a "#UP#" remark, REMARK gets only the file-name prefix.
                                    // In every other case, including the four-part list, it gets
                                    // the full remark.
                                    if (CheckLgApp(stepi.Remark))
                                    {
                                        info.REMARK = strFilePath;
                                    }
                                    else
                                    {
                                        info.REMARK = stepi.Remark;
                                    }
                                   
                                    info.STIME = strStartTime;
                                    beginTest.parameters.Add(info);
                                }
                            }

                        }

                    }
                }
                return JsonConvert.SerializeObject(beginTest);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetBeginTest()" + ex.ToString());
                return "";

            }
        }
        /// <summary>
        /// For every online channel, works out the current test ID, the task ID, the state text,
        /// and whether the channel's record data should be uploaded. It collects UpDateInfo entries
        /// keyed by devUnitChl_ID_ToString and sends them through UpDataChlData, which reads NDC
        /// records past the offset in chlStatus1.DicSeek. The returned string is empty on every
        /// path, including a null channel list and a logged exception.
        /// </summary>
        public string RunTimmeSendDataSH()
        {
            try
            {
                string strResult = string.Empty;
                string strState = string.Empty;
                string strHostIP = string.Empty;
                string strNdcPath = string.Empty;
                string strPoint = string.Empty;
                Common.Step stepcur = new Common.Step();
                stepcur.WholePrt = new StepPrtItem();

                // Holds at most one pending upload per channel key; a later assignment for the
                // same channel overwrites the earlier one.
                Dictionary<string, UpDateInfo> dicupDateInfo = new Dictionary<string, UpDateInfo>();
                List<Device> devs = _currentClient.LookForAllDev();
                List<Channel> chls = _currentClient.LookForAllChls();
                if (chls == null)
                {
                    return "";
                }
                // With more than one address, strHostIP ends up as the last IPv4 entry in the
                // list. With exactly one address, the loopback address is used whatever that
                // address is. strHostIP is passed to GetTestID below.
                IPAddress[] AddressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                if (AddressList.Count() > 1)
                {
                    for (int i = 0; i < AddressList.Count(); i++)
                    {
                        if (AddressList[i].AddressFamily == AddressFamily.InterNetwork)//IP V4
                        {
                            strHostIP = AddressList[i].ToString();
                        }
                    }

                }
                else
                {
                    strHostIP = "127.0.0.1";
                }

                // 遍历分类报文
                foreach (var newTable in (from f in chls group f by f.DevUid into Table select Table)) //设备表遍历
                {
                    if (newTable.Count() >= 1)
                    {
                        foreach (var chl in newTable)  //通道表遍历
                        {
                            if (chl.IsOnline)
                            {
                                SendData info = new SendData();
                                string strProjectName = string.Empty;
                                string strTestName = string.Empty;
                                uint ntestID = 0;
                                string strCode = Common.MySql.GetBarcode(_currentClient.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, chl.TestID);
                                stepcur = Common.MySql.GetStepChlInfo(_currentClient.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                                // STATE carries the file name taken from the remark. A blank
                                // remark gives "". A remark with fewer than four '、' parts gives
                                // the text before "#UP#", or "" when that form is absent. A remark
                                // with four or more parts gives its third part.
                                if (string.IsNullOrWhiteSpace(stepcur.Remark))
                                {
                                    info.STATE = string.Empty;
                                }
                                else if (stepcur.Remark.Split(new char[] { '、' }).Count() < 4)
                                {
                                    if (!CheckLgApp(stepcur.Remark))
                                    {
                                        info.STATE = string.Empty;
                                    }
                                    else if (CheckLgApp(stepcur.Remark))
                                    {
                                        int nStart = stepcur.Remark.ToUpper().IndexOf("#UP#");
                                        info.STATE = stepcur.Remark.Substring(0, nStart).Trim();
                                    }
                                    else
                                    {
                                        info.STATE = stepcur.Remark;
                                    }
                                }
                                else
                                {
                                    info.STATE = stepcur.Remark.Split(new char[] { '、' })[2];
                                }
                                GetProjectAndTestName(stepcur.Remark, ref strProjectName, ref strTestName);
                                // A task ID is requested only under all of these conditions: the
                                // device has no entry in StepEdit.DicTestID yet, bTest is set (it
                                // is cleared after the channel loop), the work type passes
                                // IsGetTestID, and _config.nTestID is 1. A failure is logged, and
                                // the channel carries on with an empty TASKID.
                                if (Steps.StepEdit.DicTestID != null && (Steps.StepEdit.DicTestID.Count == 0 || !Steps.StepEdit.DicTestID.ContainsKey((int)chl.DevID)))
                                {
                                    if (bTest && IsGetTestID((uint)chl.WorkType) && _config.nTestID == 1 && !GetTestID(chl.DevID, strHostIP))
                                    {
                                        LogFile.LogErr(string.Format("设备{0}-{1}获取任务编号失败", chl.DevID, chl.ChlID));
                                    }
                                }
                                info.STEPTYPE = GetStepType(chl.StepType);
                                // Task IDs are stored per device and then per "unit-chl" key; for
                                // example, unit 2 channel 5 gives "2-5".
                                string strKey = chl.UnitID.ToString() + "-" + chl.ChlID.ToString();
                                if (Steps.StepEdit.DicTestID.Count == 0 || !Steps.StepEdit.DicTestID.ContainsKey((int)chl.DevID) || !Steps.StepEdit.DicTestID[(int)chl.DevID].ContainsKey(strKey))
                                {
                                    info.TASKID = "";
                                }
                                else
                                {
                                    info.TASKID = Steps.StepEdit.DicTestID[(int)chl.DevID][strKey];
                                }
                                bool bWorkType = false;
                                string strChl_id = chl.devUnitChl_ID_ToString();
                                // Record data is queued only when task IDs are disabled (nTestID
                                // 0), or when they are enabled but this channel has none yet.
                                // Channels that already hold a task ID under nTestID 1 are not
                                // queued.
                                if (_config.nTestID == 0 ||(_config.nTestID == 1 && string.IsNullOrWhiteSpace(info.TASKID)))
                                {
                                    
                                    // Throttle: a channel uploaded within the last
                                    // _config.nUpDataTime minutes is skipped. For example, with a
                                    // setting of 5 and an upload 3 minutes ago, nothing is queued.
                                    // UpDataChlData stamps DicChlUpTime as it reads records.
                                    if (chlStatus1.DicChlUpTime.ContainsKey(chl.devUnitChl_ID_ToString()))
                                    {
                                        if ((DateTime.Now - chlStatus1.DicChlUpTime[strChl_id]).TotalMinutes <= _config.nUpDataTime)
                                        {
                                            continue;
                                        }
                                    }
                                    // The test ID is read from the database, not from chl.TestID.
                                    // It decides below whether the offset remembered in DicSeek
                                    // still refers to the same test.
                                    ntestID = Common.MySql.GetCurrTestID(_currentClient.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
                                    // DicSeek values are (test ID, records already sent, finished
                                    // flag), as written by UpDataChlData.
                                    if (chlStatus1.DicSeek != null && chlStatus1.DicSeek.ContainsKey(strChl_id))
                                    {
                                        if (ntestID == chlStatus1.DicSeek[strChl_id].Item1)
                                        {
                                            // If the same test is still in progress, an unfinished
                                            // upload is queued. If the same test has ended, one
                                            // final upload is queued only when it is not yet
                                            // flagged finished, so a completed test is not sent
                                            // again.
                                            if (WorkType.ToType(chl.WorkType) == WorkType.type.BTS_WORKTYPE_END)
                                            {
                                                if (!chlStatus1.DicSeek[strChl_id].Item3)
                                                {
                                                    dicupDateInfo[strChl_id] = GetUpDateInfo(chl, ntestID, strCode, info.TASKID, info.STATE, true);
                                                }
                                            }
                                            else
                                            {
                                                dicupDateInfo[strChl_id] = GetUpDateInfo(chl, ntestID, strCode, info.TASKID, info.STATE, false);
                                            }
                                        }
                                        else
                                        {
                                            // A different test ID means a new test started. If the
                                            // previous test was not flagged finished, it is closed
                                            // out with its own barcode as a finished upload. That
                                            // upload is flushed at once because its entry is
                                            // replaced right after, and the flush sends every
                                            // entry queued so far, not only this channel's.
                                            if (!chlStatus1.DicSeek[strChl_id].Item3)
                                            {
                                                string barCode = Common.MySql.GetBarcode(_currentClient.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, chlStatus1.DicSeek[strChl_id].Item1);
                                                dicupDateInfo[strChl_id] = GetUpDateInfo(chl, chlStatus1.DicSeek[strChl_id].Item1, barCode, info.TASKID, info.STATE, true);
                                                UpDataChlData(dicupDateInfo);

                                            }
                                            // The offset restarts at 0 so the new test's records
                                            // are read from the beginning.
                                            chlStatus1.DicSeek[strChl_id] = new Tuple<uint, uint, bool>(ntestID, 0, false);
                                            dicupDateInfo[strChl_id] = GetUpDateInfo(chl, ntestID, strCode, info.TASKID, info.STATE, false);

                                        }

                                    }
                                    else if (chlStatus1.DicSeek == null || !chlStatus1.DicSeek.ContainsKey(strChl_id))
                                    {
                                        // For a channel seen for the first time, the upload is
                                        // marked finished if the channel already reports the end
                                        // work type.
                                        bWorkType = false;
                                        if (WorkType.ToType(chl.WorkType) == WorkType.type.BTS_WORKTYPE_END)
                                        {
                                            bWorkType = true;
                                        }
                                        dicupDateInfo[strChl_id] = GetUpDateInfo(chl, ntestID, strCode, info.TASKID, info.STATE, bWorkType);
                                    }
                                }
                            }
                        }

                        strPoint = string.Empty;
                        strResult = string.Empty;


                    }
                }
                // Clearing bTest confines task ID requests to the first pass after the flag was
                // set.
                bTest = false;
                // The dictionary is always created above; an empty one means nothing is sent.
                if (dicupDateInfo != null && dicupDateInfo.Count != 0)
                {
                    UpDataChlData(dicupDateInfo);
                }
                return strResult;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("RunTimmeSendDataSH()" + ex.ToString());
                return "";
            }

        }
        /// <summary>
        /// Returns the IPv4 unicast address of the adapter whose Name matches exactly. If that
        /// adapter has several IPv4 addresses, the last one is returned. It returns an empty string
        /// when no adapter or IPv4 address matches.
        /// </summary>
        private static string GetIPv4AddressByAdapterName(string adapterName)
        {
            string ipStr = string.Empty;
            NetworkInterface[] n = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface n1 in n)
            {
                if (n1.Name == adapterName)
                {
                    var ip = n1.GetIPProperties().UnicastAddresses;
                    foreach (var item in ip)
                    {
                        if (item.Address.AddressFamily == AddressFamily.InterNetwork)
                        {
                            ipStr = item.Address.ToString();
                        }
                    }
                }
            }
            return ipStr;
        }
        /// <summary>
        /// For every online channel, builds a DevStatus with a state label, and posts it only when
        /// that label differs from the one remembered in DicWorkType. Status messages are posted
        /// per device group as JSON objects joined by "$". It also queues per-channel UpDateInfo
        /// entries, each carrying a ProgessConfig parsed from the remark, and hands them to
        /// UploadProjectAndTestName. Tests are tracked through chlStatus1.DicCyc the way
        /// RunTimmeSendDataSH uses DicSeek. The return value is always an empty string.
        /// </summary>
        public string RunSendStatus()
        {
            try
            {
                string strResult = string.Empty;
                string strChlStatus = string.Empty;
                string strHostIP = string.Empty;
                string strNewIP = string.Empty;
                string strPoint = string.Empty;
                Dictionary<string, UpDateInfo> dicupDateInfo = new Dictionary<string, UpDateInfo>();
                List<Device> devs = _currentClient.LookForAllDev();
                List<Channel> chls = _currentClient.LookForAllChls();
                if (chls == null)
                {
                    return "";
                }
                // The host IP is chosen as in RunTimmeSendDataSH: the last IPv4 entry when there
                // are several addresses, loopback otherwise. It becomes the WINCC field of every
                // status.
                IPAddress[] AddressList = Dns.GetHostEntry(Dns.GetHostName()).AddressList;
                if (AddressList.Count() > 1)
                {
                    for (int i = 0; i < AddressList.Count(); i++)
                    {
                        if (AddressList[i].AddressFamily == AddressFamily.InterNetwork)//IP V4
                        {
                            strHostIP = AddressList[i].ToString();

                        }
                    }

                }
                else
                {
                    strHostIP = "127.0.0.1";
                }
                // The adapter is looked up by a fixed name. The result is "" when no adapter has
                // that name, and this value goes into every queued UpDateInfo.
                strNewIP = GetIPv4AddressByAdapterName("以太网1");

                // 遍历分类报文
                foreach (var newTable in (from f in chls group f by f.DevUid into Table select Table)) //设备表遍历
                {
                    if (newTable.Count() >= 1)
                    {
                        foreach (var chl in newTable)  //通道表遍历
                        {
                            if (chl.IsOnline)
                            {
                                DevStatus info = new DevStatus();
                                uint nTestID = 0;
                                string strChl_id = chl.devUnitChl_ID_ToString();
                                string strCode = Common.MySql.GetBarcode(_currentClient.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, chl.TestID);
                                // The output remark is preferred. Only when it is blank is the
                                // stored remark read and converted according to the server
                                // version.
                                string remark = Common.MySql.GetOutRemark(chl);
                                if (string.IsNullOrWhiteSpace(remark))
                                {
                                    Common.Version.ServerVersion svrVer = Common.MySql.GetSvrVersion(_currentClient.SvrIP, false);
                                    remark = Common.MySql.Utf8ToUnicode(Common.MySql.GetRemark(chl, 0), svrVer);
                                }
                                ProgessConfig progessConfig = AnalyzeRemark(remark);
                                info.NO = Dns.GetHostName() + "_" + chl.DevUid;
                                info.WINCC = strHostIP;
                                info.UNIT = chl.UnitID.ToString();
                                info.CHANNEL = chl.ChlID.ToString();
                                // Example: a channel in the step work type on a charge step gets
                                // the charge label, and a finished channel gets the completion
                                // label; see GetChlStatusNow.
                                info.STATE = GetChlStatusNow(chl.StepType, (uint)chl.WorkType);
                                info.ETIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                
                                // Posting only on change stops repeated calls from resending an
                                // unchanged status. A channel not yet in DicWorkType always posts
                                // once.
                                if (!DicWorkType.ContainsKey(strChl_id) || DicWorkType[strChl_id] != info.STATE)
                                {
                                    strChlStatus += JsonConvert.SerializeObject(info);
                                    strChlStatus += "$";
                                }
                                // DicWorkType is updated after the comparison, so the next call
                                // compares against this call's state.
                                if (!DicWorkType.ContainsKey(strChl_id))
                                {
                                    DicWorkType.Add(strChl_id, info.STATE);
                                }
                                else
                                {
                                    DicWorkType[strChl_id] = info.STATE;
                                }
                                 // chl.TestID is used when it is non-zero; 0 falls back to the
                                 // current test ID from the database.
                                 nTestID = chl.TestID;
                                bool bWorkType = false;
                                if (nTestID == 0)
                                {

                                    nTestID = Common.MySql.GetCurrTestID(_currentClient.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
                                }

                                if (chlStatus1.DicCyc != null && chlStatus1.DicCyc.ContainsKey(strChl_id))
                                {
                                    // The rules mirror DicSeek in RunTimmeSendDataSH. The same
                                    // test in progress queues an unfinished upload; the same test
                                    // ended queues one only if it is not yet flagged finished.
                                    if (nTestID == chlStatus1.DicCyc[strChl_id].Item1)
                                    {
                                        if (WorkType.ToType(chl.WorkType) == WorkType.type.BTS_WORKTYPE_END)
                                        {
                                            if (!chlStatus1.DicCyc[strChl_id].Item3)
                                            {
                                                dicupDateInfo[strChl_id] = GetUpDateInfo(chl, nTestID, strCode, strNewIP, progessConfig, true);
                                            }
                                        }
                                        else
                                        {
                                            dicupDateInfo[strChl_id] = GetUpDateInfo(chl, nTestID, strCode, strNewIP, progessConfig, false);
                                        }
                                    }
                                    else
                                    {
                                        // On a different test ID, the previous test is sent as
                                        // finished with its own barcode and progress, without
                                        // checking its finished flag. Its entry is then reset to
                                        // (new test, 0, false), and the new test is queued. The
                                        // flush sends every entry queued so far.
                                        string barCode = Common.MySql.GetBarcode(_currentClient.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, chlStatus1.DicCyc[strChl_id].Item1);
                                        ProgessConfig progessConfig1 = GetProgess(_currentClient.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, chlStatus1.DicCyc[strChl_id].Item1);
                                        dicupDateInfo[strChl_id] = GetUpDateInfo(chl, chlStatus1.DicCyc[strChl_id].Item1, barCode, strNewIP, progessConfig1, true);

                                        UploadProjectAndTestName(dicupDateInfo);
                                        chlStatus1.DicCyc[strChl_id] = new Tuple<uint, uint, bool>(nTestID, 0, false);
                                        dicupDateInfo[strChl_id] = GetUpDateInfo(chl, nTestID, strCode, strNewIP, progessConfig, false);

                                    }

                                }
                                else if (chlStatus1.DicCyc == null || !chlStatus1.DicCyc.ContainsKey(strChl_id))
                                {
                                    // For a channel seen for the first time, the upload is marked
                                    // finished if the channel already reports the end work type.
                                    bWorkType = false;
                                    if (WorkType.ToType(chl.WorkType) == WorkType.type.BTS_WORKTYPE_END)
                                    {
                                        bWorkType = true;
                                    }
                                    dicupDateInfo[strChl_id] = GetUpDateInfo(chl, nTestID, strCode, strNewIP, progessConfig, bWorkType);

                                }

                            }
                        }
                      
                        // Statuses are posted once per device group, with the trailing "$" removed
                        // first; two changed channels give "{...}${...}".
                        if (!string.IsNullOrWhiteSpace(strChlStatus))
                        {
                            strChlStatus = strChlStatus.Substring(0, strChlStatus.Length - 1);
                            PostChlStatus(strChlStatus);
                        }
                        strChlStatus = string.Empty;
                        strPoint = string.Empty;
                        strResult = string.Empty;
                    }
                }
                // After all groups, the queued entries for every channel go out in one call.
                if (dicupDateInfo != null && dicupDateInfo.Count != 0)
                {
                    UploadProjectAndTestName(dicupDateInfo);
                }
                return strResult;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("RunSendStatus()" + ex.ToString());
                return "";
            }

        }

        /// <summary>
        /// Formats a millisecond duration as days plus clock time. It adds the duration to
        /// DateTime's zero value and takes the day of the month minus one. Example: 90,061,001 ms
        /// becomes 0001-01-02 01:01:01.001, giving "1d 01:01: 01.001"; the format puts a space
        /// after the second colon. The day figure therefore covers durations under 31 days. Values
        /// beyond DateTime's range throw, and the method returns "".
        /// </summary>
        private string GetAbsTime(ulong lTime)
        {
            try
            {
                string strDiffTime = string.Empty;
                DateTime zero = new DateTime();
                double unlongtime = 0;
                DateTime nowTime = new DateTime();
                nowTime = zero.AddMilliseconds(lTime);
                unlongtime = nowTime.Day - 1;
                return (unlongtime.ToString() + "d " + nowTime.ToString("HH:mm: ss.fff"));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetAbsTime" + ex.ToString());
                return "";

            }


        }

        /// <summary>
        /// Reduces a step type to the one-letter code sent upstream. "C" covers charge steps. "D"
        /// covers discharge steps and also the cycle, end and limit control steps. "R" covers rest
        /// and the current auxiliary source. Anything else gives "ERROR". UpDataChlData replaces
        /// the code with "Y" on the final record of a finished test.
        /// </summary>
        private string GetStepType(Common.StepType.type t)
        {
            string strType = string.Empty;
            switch (t)
            {
                case StepType.type.BTS_STEP_CC_CHARGE://恒流充电
                case StepType.type.BTS_STEP_CV_CHARGE://恒流恒压充电
                case StepType.type.BTS_STEP_CP_CHARGE://恒功率充电
                case StepType.type.BTS_STEP_SCI_CHARGE://工步内电流中断
                case StepType.type.BTS_STEP_PWR_OFF_CHARGE:
                case StepType.type.BTS_STEP_CHARGE_LIMIT:
                case StepType.type.BTS_STEP_CHARGE_PUL:
                    strType = "C";
                    break;
                case StepType.type.BTS_STEP_CC_DISCHARGE://恒流放电
                case StepType.type.BTS_STEP_CP_DISCHARGE://恒功率放电
                case StepType.type.BTS_STEP_CYCLE://循环
                case StepType.type.BTS_STEP_END://结束
                case StepType.type.BTS_STEP_LIMIT://限制
                case StepType.type.BTS_STEP_CYCLE_P://子步骤循环
                case StepType.type.BTS_STEP_CYCLE_END://循环结束
                    strType = "D";
                    break;
                case StepType.type.BTS_STEP_STANDBY://搁置
                case StepType.type.BTS_STEP_CUR_BASE://电流辅助源
                    strType = "R";
                    break;
                default:
                    strType = "ERROR";
                    break;

            }
            return strType;
        }
        /// <summary>
        /// Returns a channel's status label. In the step work type, the step's code chooses the
        /// charge, discharge or rest label, and an "ERROR" code is also reported as rest. For other
        /// work types, the work type alone chooses completion, stop, alarm (paused on error or
        /// error) or pause (paused or pause cancelled). Any other work type gets the stop label.
        /// </summary>
        private string GetChlStatusNow(Common.StepType.type t, uint uType)
        {
            string strgetType = string.Empty;
            if (WorkType.ToType(uType) == WorkType.type.BTS_WORKTYPE_STEP)//工作状态
            {
                strgetType = GetStepType(t);
                if (strgetType == "C")
                {
                    strgetType = "充电";
                }
                else if (strgetType == "D")
                {
                    strgetType = "放电";
                }
                else if (strgetType == "R")
                {
                    strgetType = "搁置";
                }
                else
                {
                    strgetType = "搁置";
                }
            }
            else if (WorkType.ToType(uType) == WorkType.type.BTS_WORKTYPE_END)//完成
            {
                strgetType = "完成";
            }
            else if (WorkType.ToType(uType) == WorkType.type.BTS_WORKTYPE_STOP)//停止
            {
                strgetType = "停止";
            }
            else if (WorkType.ToType(uType) == WorkType.type.BTS_WORKTYPE_PAUSE_ERR || WorkType.ToType(uType) == WorkType.type.BTS_WORKTYPE_ERROR)//报警
            {
                strgetType = "报警";
            }
            else if (WorkType.ToType(uType) == WorkType.type.BTS_WORKTYPE_PAUSE || WorkType.ToType(uType) == WorkType.type.BTS_WORKTYPE_CANCEL_PAUSE)//暂停
            {
                strgetType = "暂停";
            }
            else
            {
                strgetType = "停止";
            }

            return strgetType;
        }

        /// <summary>
        /// Appends a payload that could not be posted to the local SendFailData table. A null
        /// payload is stored as an empty string, and the text is escaped with
        /// MySqlHelper.EscapeString before it goes into the SQL literal. Failures are only logged,
        /// so the payload is then lost.
        /// </summary>
        private void SaveFailData(string strInfo)
        {
            try
            {

                string sql = "insert into SendFailData (test_data) values ('" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(strInfo ?? string.Empty) + "')";
                Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", sql);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SaveFailData()" + ex.ToString());
            }
        }

        /// <summary>
        /// Creates the local retry table if it does not exist, and it has to run before
        /// SaveFailData or SendFailData. table_id auto-increments and sets the replay order. upd_dt
        /// is set by the database on insert and update. test_data is a BLOB that SendFailData
        /// decodes as UTF-8. Exceptions are not caught here.
        /// </summary>
        private void CreateData()
        {
            string sql = "CREATE TABLE IF NOT EXISTS SendFailData ( `test_data` BLOB(1024) ,`upd_dt` timestamp NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP , `table_id` int(11) NOT NULL auto_increment ,KEY `table_id` (`table_id`)) ENGINE = InnoDB;";
            Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", sql);
        }
        /// <summary>
        /// Replays saved payloads oldest first, at most 1000 per call. A row is deleted only after
        /// PostData succeeds, and blank rows are deleted without sending. The first failed post
        /// stops the batch, so the remaining rows keep their order for the next call. Exceptions
        /// are logged.
        /// </summary>
        private void SendFailData()
        {
            try
            {
                string sql = "select * from SendFailData ORDER BY table_id ASC LIMIT 1000";
                DataView dataView = Common.MySqlHelper.Execute("127.0.0.1", sql);
                if (dataView.Count > 0)
                {
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        // The column is a BLOB, so the value comes back as raw bytes and is
                        // decoded as UTF-8.
                        string strDataInfo = Encoding.UTF8.GetString((byte[])dataView[i]["test_data"]);
                        string strTime = (string.Format("{0}", Common.Sql.ParseStr(dataView, i, "upd_dt")));
                        int nID = (int)Common.Sql.ParseInt32(dataView, i, "table_id");
                        if (string.IsNullOrWhiteSpace(strDataInfo))
                        {
                            // The delete matches both the timestamp and the id of the row just
                            // read.
                            sql = string.Format("delete FROM sendfaildata WHERE upd_dt = '{0} ' and table_id = {1}", strTime, nID);
                            Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", sql);
                            continue;
                        }

                        if (PostData(strDataInfo))
                        {
                            sql = string.Format("delete FROM sendfaildata WHERE upd_dt = '{0} ' and table_id = {1}", strTime, nID);
                            Common.MySqlHelper.ExecuteNonQuery("127.0.0.1", sql);
                        }
                        else
                        {
                            // The logged number is the count of rows fetched in this batch, not
                            // the count still unsent.
                            LogFile.LogHit(string.Format("导出历史数据失败数据条数{0}", dataView.Count));
                            break;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SendFailData()" + ex.ToString());
            }
        }

        /// <summary>
        /// Posts one payload up to three times in total. ErrConnt counts failures and is reset to 0
        /// on any success, so it reaches 3 only when every attempt failed, and only then is the
        /// payload saved for SendFailData to replay. ErrConnt is a field, left at 0 after a success
        /// and 3 after a save.
        /// </summary>
        private void SendTestData(string strData)
        {
            ErrConnt = 0;

            //发送数据
            if (!PostData(strData))
            {
                ErrConnt++;
                for (int k = 0; k < 2; k++)
                {
                    if (!PostData(strData))
                    {
                        ErrConnt++;
                    }
                    else
                    {
                        ErrConnt = 0;
                        break;
                    }
                }
                if (ErrConnt == 3)
                {
                    SaveFailData(strData);
                }
            }
        }

        /// <summary>
        /// Accepts a remark of the form "name #UP# ...": the marker is found in any letter case,
        /// and there has to be non-blank text before it. For example, "c.xml #up# 1" gives true,
        /// while "#UP#c.xml" and "c.xml" give false. str must not be null because ToUpper is called
        /// on it.
        /// </summary>
        private bool CheckLgApp(string str)
        {
            int nStart = str.ToUpper().IndexOf("#UP#");
            if (nStart < 0)
            {
                return false;
            }
            if (string.IsNullOrWhiteSpace(str.Substring(0, nStart).Trim()))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True for the step, pause, stop and cancel-pause work types. End, error and every other
        /// type give false, so those channels get neither a start-test entry nor a task ID request.
        /// </summary>
        private bool IsGetTestID(uint t)
        {
            if (WorkType.ToType(t) == WorkType.type.BTS_WORKTYPE_STEP ||
                WorkType.ToType(t) == WorkType.type.BTS_WORKTYPE_PAUSE ||
                WorkType.ToType(t) == WorkType.type.BTS_WORKTYPE_STOP ||
                WorkType.ToType(t) == WorkType.type.BTS_WORKTYPE_CANCEL_PAUSE
                )
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// For each queued channel, opens its NDC file and reads the records not yet sent. Each
        /// record becomes a SendData JSON object, and the batch is sent joined by "$" through
        /// SendTestData, which retries and falls back to the local retry table. Progress is written
        /// to chlStatus1 as records are read: DicSeek gets (test ID, record count, finished flag)
        /// and DicChlUpTime gets the time. RunTimmeSendDataSH uses both to skip or resume. An
        /// exception ends the whole batch and is logged.
        /// </summary>
        private void UpDataChlData(Dictionary<string, UpDateInfo> dicupDataInfo)
        {
            try
            {
                // Fills strNdcPath for every entry with a matching h_test row; an entry without a
                // row keeps whatever path it already had.
                GetNdcPath(ref dicupDataInfo);
                foreach (var _dicdateInfo in dicupDataInfo)
                {
                    // Reading starts at record 1 for a new test, or one past the count already
                    // sent; with 120 records sent before, it begins at 121.
                    uint strNdcSeek = 1;
                    if (chlStatus1.DicSeek != null && chlStatus1.DicSeek.ContainsKey(_dicdateInfo.Key) && chlStatus1.DicSeek[_dicdateInfo.Key].Item2 > 0)
                    {
                        strNdcSeek = chlStatus1.DicSeek[_dicdateInfo.Key].Item2 + 1;
                    }
                    SendData info = new SendData();
                    info.STATE = _dicdateInfo.Value.strRemark;
                    info.TASKID = _dicdateInfo.Value.strTestID;
                    info.CODE = _dicdateInfo.Value.strBarCode;
                    Common.Ndc.NdcFile _ndcFile = new Common.Ndc.NdcFile();
                    _ndcFile.FilePathMain = _dicdateInfo.Value.strNdcPath;
                    // A file that fails to open is skipped without CloseFile, and its offset is
                    // not advanced, so it is tried again on a later call.
                    if (!_ndcFile.OpenFile(true))
                    {
                        Common.LogFile.LogErr("打开NDC文件失败");
                        continue;
                    }

                    if (_ndcFile.DataCount() > 0)
                    {
                        string strMessage = string.Empty;
                        UInt32 preStepID = 0;
                        AutoLine.AutoLine.ChargeType nChargeType = AutoLine.AutoLine.ChargeType.CHARGE_NORMAL;
                        AutoLine.AutoLine.ChargeType nEngineType = AutoLine.AutoLine.ChargeType.CHARGE_NORMAL;
                        // AddCapacity and nRealTimeTemp are passed by ref to GetAddCap and
                        // GetAddEng for the current step. AddCapacitytemp and nEngineTemp1 collect
                        // those values each time the step changes.
                        double AddCapacity = 0, AddCapacitytemp = 0;
                        long AddEngine = 0;
                        long AddRealtimeTime = 0;
                        double nRealTimeTemp = 0;
                        double nEngineTemp1 = 0;
                        bool isFinish = false;
                        // The loop runs DataCount() times from the start offset; a record is used
                        // only when IsOK reports that the seek succeeded.
                        for (int ndc_Count = 0; ndc_Count < _ndcFile.DataCount(); ndc_Count++)
                        {

                            _ndcFile.Seek(0, (uint)ndc_Count + strNdcSeek);
                            if (_ndcFile.IsOK())
                            {
                                float nRange = _ndcFile.CurStepRangeF();
                                // On a step change, the previous step's values are folded into the
                                // collected totals before the new step's values are computed.
                                if (preStepID != _ndcFile.StepID())
                                {
                                    AddCapacitytemp += AddCapacity;
                                    AddRealtimeTime += AddEngine;
                                    nEngineTemp1 += nRealTimeTemp;
                                }
                                preStepID = _ndcFile.StepID();
                                Common.StepType.type t = (Common.StepType.type)_ndcFile.StepType();
                                info.CYCLE = _ndcFile.CycleID().ToString();
                                info.STEP = _ndcFile.StepID().ToString();
                                info.CAPACITY = GetAddCap(_ndcFile, t, ref nChargeType, ref AddCapacitytemp, ref AddCapacity, nRange).ToString("0.00");
                                info.ENERGY = GetAddEng(_ndcFile, t, ref nEngineType, ref nEngineTemp1, ref nRealTimeTemp, nRange).ToString("0.00");
                                info.CURRENT = ToDisplayValue(_ndcFile.Curr(), Unit.type.BTS_UNIT_MA, nRange);
                                info.VOLTAGE = ToDisplayValue(_ndcFile.Volt(), Unit.type.BTS_UNIT_MV, nRange);
                                info.STEPTYPE = GetStepType(( StepType.type)_ndcFile.StepType());
                                // The last record of a finished test is flagged. With a start
                                // offset of 121 and 150 records, ndc_Count 29 reaches 150, and
                                // that record's STEPTYPE and COMPLETE become "Y".
                                if (_dicdateInfo.Value.bTestFinish && ndc_Count + strNdcSeek == _ndcFile.DataCount())
                                {
                                    isFinish = true;
                                    info.STEPTYPE = "Y";
                                    info.COMPLETE = "Y";
                                }
                                else
                                {
                                    info.COMPLETE = "N";

                                }
                                info.SUMSTEPTIME = GetAbsTime(_ndcFile.TestTime());
                                info.SUMTIME = GetAbsTime(_ndcFile.TotalTime());
                                // info is reused for every record, but each record is serialized
                                // at once, so every message keeps its own values.
                                strMessage += JsonConvert.SerializeObject(info);
                                strMessage += "$";
                                // The stored count is the file's full DataCount, so the next call
                                // starts past every record the file holds now. The finished flag
                                // becomes true only once the last record of a finished test has
                                // been reached.
                                chlStatus1.DicSeek[_dicdateInfo.Key] = new Tuple<uint, uint, bool>(_dicdateInfo.Value.uTestID, _ndcFile.DataCount(), isFinish);
                                chlStatus1.DicChlUpTime[_dicdateInfo.Value.dev_uint_chl] = DateTime.Now;
                            }

                        }

                        // The table update runs while _lockSerializer is held, and receives this
                        // channel's finished flag and record count.
                        lock (_lockSerializer)
                        {
                            UpdateSh_priralor_tdmsTable(_dicdateInfo.Value, _dicdateInfo.Value.bTestFinish, _ndcFile.DataCount(), DateTime.Now);
                        }

                        // The trailing "$" is removed before sending; nothing is sent when no
                        // record passed IsOK.
                        if (!string.IsNullOrWhiteSpace(strMessage))
                        {
                            strMessage = strMessage.Substring(0, strMessage.Length - 1);
                            SendTestData(strMessage);
                        }
                    }
                    _ndcFile.CloseFile();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("UpDataChlData()" + ex.ToString());
            }
        }
        /// <summary>
        /// Looks up the NDC file path for every queued entry with a single query on the local
        /// h_test table. It ORs together one (test, device uid, unit, channel) condition per entry
        /// and writes each found path into its entry. Results reach the caller through the ref
        /// dictionary. Errors are logged and leave the paths as they were.
        /// </summary>
        private List<string> GetNdcPath(ref Dictionary<string, UpDateInfo> dicupDateInfo, bool bProject = false)
        {
            List<string> listNdcFile = new List<string>();
            try
            {
                string sNdCSql = string.Empty;
                bool bFalg = true;
                sNdCSql = "select test_id,dev_uid,unit_id,chl_id,ndc_path from h_test where ";
                foreach (var d in dicupDateInfo)
                {
                    // bFalg is true only before the first condition, so " or " goes between
                    // conditions and never in front of the first one.
                    if (!bFalg)
                    {
                        sNdCSql += " or ";
                    }
                    sNdCSql += string.Format("(test_id = {0} and dev_uid = {1} and unit_id = {2} and chl_id = {3})",
                        d.Value.uTestID, d.Value.uDevUid, d.Value.uNint, d.Value.nChl);
                    bFalg = false;
                }
                DataView dataView = Common.MySqlHelper.Execute("127.0.0.1", sNdCSql);
                if (dataView.Count > 0)
                {
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        UpDateInfo updateInfo = new UpDateInfo();
                        string strNdcPath = Common.Sql.ParseStr(dataView, i, "ndc_path");
                        string strTestID = Common.Sql.ParseStr(dataView, i, "test_id");
                        string strDevUid = Common.Sql.ParseStr(dataView, i, "dev_uid");
                        string strUnitid = Common.Sql.ParseStr(dataView, i, "unit_id");
                        string strChlid = Common.Sql.ParseStr(dataView, i, "chl_id");
                        // Rows are matched back through a "device-unit-channel" key whose device
                        // part is dev_uid modulo 10000. For example, dev_uid 1000123, unit 2 and
                        // channel 5 give "123-2-5". The key has to equal the ones callers use, and
                        // rows with no matching key are ignored.
                        string strKey = (int.Parse(strDevUid) % 10000).ToString() + "-" + strUnitid + "-" + strChlid;
                        if (dicupDateInfo.ContainsKey(strKey))
                        {
                            // The entry is read, changed and stored back, which keeps the new path
                            // whether UpDateInfo is a class or a struct.
                            updateInfo = dicupDateInfo[strKey];
                            updateInfo.strNdcPath = strNdcPath;
                            dicupDateInfo[strKey] = updateInfo;
                            continue;

                        }

                    }
                }
                return listNdcFile;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetNdcPath()" + ex.ToString());
                return listNdcFile;
            }
        }
        /// <summary>
        /// Restores the saved ChlHisStatus from BRIROREN_SPathFile, so the DicSeek, DicCyc and
        /// DicChlUpTime state used above, and with it the upload offsets, carries over. A missing
        /// or empty file leaves chlStatus1 unchanged. chlStatus1 is replaced with a new instance
        /// before deserializing, so a failing read leaves that new instance in place and only logs
        /// the error.
        /// </summary>
        private void SHBY_fnLoadConfigInfo()
        {
            try
            {
                System.IO.FileInfo f = new System.IO.FileInfo(BRIROREN_SPathFile);
                if (f.Exists && f.Length > 0)
                {
                    chlStatus1 = new ChlHisStatus();
                    chlStatus1 = Serializer.DeserializeBinary<ChlHisStatus>(BRIROREN_SPathFile, Encoding.UTF8, "SHBY_fnLoadConfigInfo");
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("SHBY_fnLoadConfigInfo()" + ex.ToString());
            }
        }



        #endregion
    }
}
