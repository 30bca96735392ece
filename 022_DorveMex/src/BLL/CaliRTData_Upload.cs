/*
 * Queues calibration points from other threads, turns them into per-device sample records, and
 * posts each device's records as JSON to a calibration web service. Payloads whose post fails are
 * kept on disk for a second background loop to resend. AddUploadRTData feeds a shared static list.
 * RunThreadUploadRTData drains that list once a second and hands the batch to RTData_Upload, which
 * reads its X-Token from GetCaliTaskID.ini and calls GetToken_login after a 401 reply. Failed
 * payloads go through SaveCaliUpFailedData into a static list written to a file named after the
 * last successful upload time; RunThreadUpFailedData resends the other files in that folder.
 * SaveCaliRTData builds the same records keyed by channel ID and writes them locally instead of
 * posting them.
 */
using Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common.Cail;
using Common.Cail.Calculate;
using System.Threading;
using System.Linq;
using RestSharp;
using Common.Resource;
using static Common.Log;

namespace DorveMex.BLL
{
    /// <summary>
    /// 实时数据上传
    /// </summary>
    public class CaliRTData_Upload
    {
        /// <summary>
        /// Guards _listUploadRTData, which is written by AddUploadRTData callers and drained by the
        /// upload loop. Being static, one queue and one lock are shared by every instance of the
        /// class.
        /// </summary>
        private static object _lockUploadRTData = new object();
        /// <summary>
        /// Pending points waiting for the next pass of RunThreadUploadRTData. Items are added one
        /// at a time and removed all at once by that loop.
        /// </summary>
        private static List<CaliGridDate> _listUploadRTData = new List<CaliGridDate>();
        /// <summary>
        /// In this class only RunThreadUpFailedData takes this lock, and it holds it for a whole
        /// pass over the failed-data folder.
        /// </summary>
        private static object _lockUploadFailedData = new object();
        /// <summary>
        /// Serializes changes to _listUpFailedData and writes of its file. RunThreadUpFailedData
        /// takes it and then calls SaveCaliUpFailedData, which takes it again; that works because a
        /// C# lock can be re-entered by the thread that already holds it.
        /// </summary>
        private static object _lockSaveFailedData = new object();
        /// <summary>
        /// Folder for failed payload files. The path is built once, when the type is initialized,
        /// from BTS.ConfigDir().
        /// </summary>
        private static string CaliDataDir = BTS.ConfigDir() + "\\CaliUpFailedData";
        /// <summary>
        /// Folder for the local record files written by the two-argument SaveCaliRTData.
        /// </summary>
        private static string RTDataSaveFileDir = BTS.ConfigDir() + "\\CaliRTData";
        /// <summary>
        /// JSON payloads that failed to post and are not yet confirmed as resent. Each
        /// SaveCaliUpFailedData call writes the whole list to one file, so that file holds every
        /// entry still in memory, not just the newest one.
        /// </summary>
        private static List<string> _listUpFailedData = new List<string>();

        /// <summary>
        /// Receives the user-facing tips. The instance methods call SendTip on it directly, so it
        /// must be set before they run.
        /// </summary>
        private ITipLog _logInfo = null;
        public CaliRTData_Upload(ITipLog logInfo)
        {
            _logInfo = logInfo;
        }

        /// <summary>
        /// 上传实时数据线程
        /// </summary>
        public void RunThreadUploadRTData()
        {
            // Thread body that never returns on its own. Only a thread abort, which is swallowed,
            // or another exception, which is logged, ends it.
            try
            {
                BTS.RefreshLanguage(BTS.Language, null, false);
                // Reused on every pass. RTData_Upload clears it in its finally block, so each
                // batch is posted once whether or not the post succeeded.
                List<CaliGridDate> listNextHitData = new List<CaliGridDate>();
                // Lives for the whole thread, so seq_id per task_sub_id keeps rising across
                // batches. For example, three points of sub-task 7 in one batch get 1, 2 and 3,
                // and the next point of that sub-task in a later batch gets 4.
                Dictionary<long, short> dicSeqId = new Dictionary<long, short>();
                while (true)
                {
                    // Count is read without the lock only as a cheap pre-check. A point added just
                    // after this read is picked up on the next pass, a second later.
                    if (_listUploadRTData.Count > 0)
                    {
                        // The copy and clear happen under the lock, so a producer waits only for
                        // this copy, never for the network calls.
                        lock (_lockUploadRTData)
                        {
                            listNextHitData.AddRange(_listUploadRTData);
                            _listUploadRTData.Clear();
                        }
                    }

                    if (listNextHitData.Count > 0)
                    {
                        // The return value is ignored. Payloads that fail to post have already
                        // been saved for resend inside RTData_Upload.
                        RTData_Upload(listNextHitData, ref dicSeqId);
                    }

                    // One-second poll interval. Points queued while an upload is running wait for
                    // the next pass.
                    Thread.Sleep(1000);

                }
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                // After logging, the loop has ended and this method returns. Nothing here restarts
                // the thread.
                LogNC.LogErr(string.Format("RunThreadUploadRTData {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Posts the account and password from GetCaliTaskID.ini to the login endpoint. Only a
        /// reply whose code parses to 200 stores the returned token and the current local time and
        /// makes the method return true. Every other outcome, including exceptions, sends a tip
        /// through _logInfo and returns false, never throws.
        /// </summary>
        public bool GetToken_login()
        {
            try
            {
                // Missing ini keys give empty strings, and the request is still sent with them.
                NsapLoginType nplType = new NsapLoginType()
                {
                    account = ReadIni_GetCaliTaskID("account", ""),
                    password = ReadIni_GetCaliTaskID("password", ""),
                    appKey = "YOUR_APP_KEY"
                };

                string strPostData = Newtonsoft.Json.JsonConvert.SerializeObject(nplType);

                string strUrl = "https://erp-gateway.example/api/Check/Login";

                LogNC.LogHit(string.Format("ERP登录接口:{0}", strUrl));

                RestClient client = new RestClient(strUrl);
                // Three-second timeout. RestSharp's Execute reports transport failures in the
                // response rather than throwing, so a reply with no JSON body leaves result null
                // and reaches the status-code tip below.
                client.Timeout = 3000;
                var request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json", strPostData, ParameterType.RequestBody);

                IRestResponse response = client.Execute(request);

                NsaapResponeType result = Newtonsoft.Json.JsonConvert.DeserializeObject<NsaapResponeType>(response.Content);

                if (result != null)
                {
                    // int.Parse throws on a missing or non-numeric code; the catch turns that into
                    // a false return.
                    if (int.Parse(result.code) == 200)
                    {
                        LogNC.LogHit(string.Format("ERP" + Resource.login + Resource.success + "," + Resource.ReturnMessage + ":{0}", result.message));

                        // This token is what RTData_Upload and RunThreadUpFailedData read back for
                        // the X-Token header.
                        WriteIni_GetCaliTaskID("Token", result.token);
                        // Stored in the current culture's default DateTime format. No method in
                        // this class reads StartTime back.
                        WriteIni_GetCaliTaskID("StartTime", DateTime.Now.ToString());

                    }
                    else
                    {
                        string strLog = string.Format("ERP" + Resource.login + Resource.failed + "," + Resource.ReturnMessage + ":{0}", result.message);
                        _logInfo.SendTip(Leaver.获取ERP权限, strLog);
                        return false;
                    }
                }
                else
                {
                    string strLog = string.Format(Resource1.erpLoginFail, response.StatusCode);
                    _logInfo.SendTip(Leaver.获取ERP权限, strLog);
                    return false;
                }
            }
            catch (Exception ex)
            {
                _logInfo.SendTip(Leaver.获取ERP权限, ex.ToString());
                return false;
            }
            // Reached only through the code 200 branch, since every other path has already
            // returned false.
            return true;
        }

        /// <summary>
        /// Builds one payload per device group and posts each in turn. Groups whose post fails are
        /// saved through SaveCaliUpFailedData and skipped with continue, so later groups are still
        /// sent. Returns true once every group has been handled, false only when an exception
        /// escapes while building records. The caller's list is cleared in every case, and dicSeqId
        /// counters are advanced in place.
        /// </summary>
        public bool RTData_Upload(List<CaliGridDate> listOutPutData, ref Dictionary<long, short> dicSeqId)
        {
            try
            {
                //先按照设备类型分组
                var byEquipments = listOutPutData.GroupBy(a => a.Dev.ToString());
                // The token is read once per call and read again after a 401 and a fresh login.
                string strToken = ReadIni_GetCaliTaskID("Token", "");
                //先按照设备分开
                foreach (var equipment in byEquipments)
                {
                    // GroupBy never yields an empty group, so index 0 exists here.
                    List<CaliGridDate> listCaliPoint = equipment.ToList();
                    // The device-level task ID lookup after the loop uses only this first point's
                    // box.
                    CailBox Box = listCaliPoint[0].caliChl.Box;
                    List<RtSampleValue> listRT = new List<RtSampleValue>();
                    foreach (var onePoint in listCaliPoint)
                    {
                        // A point whose action is not SampleCheckGroup becomes one record. A
                        // SampleCheckGroup point becomes one record per entry in its
                        // listMeterValue.
                        if (onePoint.cali_action != (int)LakeOpType.LAKEOP_SampleCheckGroup)
                        {
                            RtSampleValue rt = new RtSampleValue();
                            // A new GUID per record. The serialized payload string is what gets
                            // saved on failure, so a later resend carries the same GUIDs.
                            rt.guid = Guid.NewGuid().ToString("D");
                            rt.cail_count = onePoint.cali_count;

                            // The channel-level key is IP_Dev_ChlID. The device-level key built
                            // after the loop is IP_Dev, looked up in the same dictionary.
                            string strKeyDev = string.Format("{0}_{1}_{2}", onePoint.IP, onePoint.Dev, onePoint.ChlID);
                            long lCaliTaskID = 0;
                            if (onePoint.caliChl.Box.dicCaliTaskID.ContainsKey(strKeyDev))
                            {
                                lCaliTaskID = onePoint.caliChl.Box.dicCaliTaskID[strKeyDev];
                            }
                            // A missing key leaves 0. A tip is sent, but the record is still built
                            // and posted with task_sub_id 0.
                            if (lCaliTaskID == 0)
                            {
                                string strLog = string.Format(Resource.uploadDataFailGetCaliTaskId0);
                                _logInfo.SendTip(Leaver.获取ERP权限, strLog);
                            }
                            rt.task_sub_id = lCaliTaskID;

                            // The first record of a sub-task gets seq_id 1, and each later one
                            // gets the next number. Sub-task 0 is counted like any other key.
                            if (!dicSeqId.ContainsKey(rt.task_sub_id))
                            {
                                dicSeqId.Add(rt.task_sub_id, 1);
                            }
                            else
                            {
                                dicSeqId[rt.task_sub_id]++;
                            }

                            rt.seq_id = dicSeqId[rt.task_sub_id];

                            rt.action = onePoint.cali_action;
                            // GetCaliType maps the command type to a code from 1 to 7, or 0 for
                            // any other type.
                            byte bytestate = GetCaliType(onePoint.byCaliType);
                            rt.state = bytestate;
                            rt.range = onePoint.dRangeVal;
                            // control_value, measured_value and sampling_value all go through the
                            // same type-dependent display conversion.
                            rt.control_value = CaliType.byCaliTypeDisplayValue(onePoint.byCaliType, onePoint.SetValue);
                            double measured_value = CaliType.byCaliTypeDisplayValue(onePoint.byCaliType, onePoint.MeterValue);
                            // NaN and both infinities are replaced by 0, so measured_value always
                            // carries a finite number.
                            if (measured_value == double.NegativeInfinity || double.IsNaN(measured_value) || double.IsInfinity(measured_value))
                            {
                                measured_value = 0;
                            }
                            rt.measured_value = measured_value;
                            rt.sampling_value = CaliType.byCaliTypeDisplayValue(onePoint.byCaliType, onePoint.ShowValue);
                            // Conclusion 1 means no error and 2 means error. err_code is sent as
                            // the point's code only for 2 and forced to 0 for 1.
                            rt.conclusion = (byte)(onePoint.bError ? 2 : 1);
                            if (rt.conclusion == (byte)1)
                            {
                                rt.err_code = 0;
                            }
                            else
                            {
                                rt.err_code = onePoint.err_code;
                            }
                            // Milliseconds since the Unix epoch, from ConvertDateTimeToUTC.
                            rt.upd_dt = ConvertDateTimeToUTC(onePoint.StartTime);
                            rt.temperature = (float)onePoint.Temperature;
                            rt.rh = (float)onePoint.Humidity;
                            // Only the non-multi-sampling case is set here. Otherwise rtt keeps
                            // whatever value a new RtSampleValue starts with.
                            if (!onePoint.IsMoreSampling)
                            {
                                rt.rtt = 0;
                            }                            
                            // cali_point is looked up by sub-task ID and left unset when the point
                            // has no entry for it.
                            if (onePoint.DicCaliTaskPoint.ContainsKey(rt.task_sub_id))
                            {
                                rt.cali_point = onePoint.DicCaliTaskPoint[rt.task_sub_id];
                            }
                            // Control value as a percentage of range, rounded to two places. For
                            // example, a control value of 2.5 on a range of 5 gives 50.
                            double cali_scale = Math.Round(rt.control_value * 100 / onePoint.dRangeVal, 2);
                            rt.cali_scale = cali_scale;
                            listRT.Add(rt);
                        }
                        else
                        {
                            // listshowValue is read with the same index, so it needs at least as
                            // many entries as listMeterValue.
                            for (int i = 0; i < onePoint.listMeterValue.Count(); i++)
                            {
                                RtSampleValue rt = new RtSampleValue();
                                rt.guid = Guid.NewGuid().ToString("D");
                                rt.cail_count = onePoint.cali_count;

                                // Same channel-level lookup as in the single-record branch,
                                // repeated once for each reading.
                                string strKeyDev = string.Format("{0}_{1}_{2}", onePoint.IP, onePoint.Dev, onePoint.ChlID);
                                long lCaliTaskID = 0;
                                if (onePoint.caliChl.Box.dicCaliTaskID.ContainsKey(strKeyDev))
                                {
                                    lCaliTaskID = onePoint.caliChl.Box.dicCaliTaskID[strKeyDev];
                                }
                                if (lCaliTaskID == 0)
                                {
                                    string strLog = string.Format(Resource.uploadDataFailGetCaliTaskId0);
                                    _logInfo.SendTip(Leaver.获取ERP权限, strLog);
                                }
                                rt.task_sub_id = lCaliTaskID;

                                // Each reading takes its own seq_id. Three readings of a new
                                // sub-task get 1, 2 and 3.
                                if (!dicSeqId.ContainsKey(rt.task_sub_id))
                                {
                                    dicSeqId.Add(rt.task_sub_id, 1);
                                }
                                else
                                {
                                    dicSeqId[rt.task_sub_id]++;
                                }

                                rt.seq_id = dicSeqId[rt.task_sub_id];

                                rt.action = onePoint.cali_action;
                                byte bytestate = GetCaliType(onePoint.byCaliType);
                                rt.state = bytestate;
                                rt.range = onePoint.dRangeVal;
                                rt.control_value = CaliType.byCaliTypeDisplayValue(onePoint.byCaliType, onePoint.SetValue);
                                // Only the measured and sampling values differ between readings.
                                // Setpoint, range, conclusion and time come from the point itself.
                                double measured_value = CaliType.byCaliTypeDisplayValue(onePoint.byCaliType, onePoint.listMeterValue[i]);
                                if (measured_value == double.NegativeInfinity || double.IsNaN(measured_value) || double.IsInfinity(measured_value))
                                {
                                    measured_value = 0;
                                }
                                rt.measured_value = measured_value;
                                rt.sampling_value = CaliType.byCaliTypeDisplayValue(onePoint.byCaliType, onePoint.listshowValue[i]);
                                rt.conclusion = (byte)(onePoint.bError ? 2 : 1);
                                if (rt.conclusion == (byte)1)
                                {
                                    rt.err_code = 0;
                                }
                                else
                                {
                                    rt.err_code = onePoint.err_code;
                                }
                                rt.upd_dt = ConvertDateTimeToUTC(onePoint.StartTime);
                                rt.temperature = (float)onePoint.Temperature;
                                rt.rh = (float)onePoint.Humidity;
                                if (!onePoint.IsMoreSampling)
                                {
                                    rt.rtt = 0;
                                }
                                else
                                {
                                    // rtt is the 1-based reading number: readings a, b and c get
                                    // rtt 1, 2 and 3.
                                    rt.rtt = (short)(i + 1);
                                }
                                if (onePoint.DicCaliTaskPoint.ContainsKey(rt.task_sub_id))
                                {
                                    rt.cali_point = onePoint.DicCaliTaskPoint[rt.task_sub_id];
                                }
                                double cali_scale = Math.Round(rt.control_value * 100 / onePoint.dRangeVal, 2);
                                rt.cali_scale = cali_scale;
                                listRT.Add(rt);
                            }
                        }

                        
                    }

                    GetRtSampleValueUpload upData = new GetRtSampleValueUpload();

                    upData.data = listRT;

                    // The task ID for the whole payload comes from the first point's IP and Dev. A
                    // missing key sends a tip and posts with task_id 0.
                    string strKeyDevice = string.Format("{0}_{1}", listCaliPoint[0].IP, listCaliPoint[0].Dev);
                    long lCaliTaskId = 0;
                    if (Box.dicCaliTaskID.ContainsKey(strKeyDevice))
                    {
                        lCaliTaskId = Box.dicCaliTaskID[strKeyDevice];
                    }
                    if (lCaliTaskId == 0)
                    {
                        string strLog = string.Format(Resource.uploadDataFailGetCaliTaskId0);
                        _logInfo.SendTip(Leaver.获取ERP权限, strLog);
                    }
                    upData.task_id = lCaliTaskId;

                    // Serialized once. This exact string is what gets saved on failure and resent
                    // later by RunThreadUpFailedData.
                    string strPostData = Newtonsoft.Json.JsonConvert.SerializeObject(upData);
                    string strUrl = "https://calibration.example/calibration/api/Calibration/v4/sample";

                    LogNC.LogHit(string.Format("上传实时数据接口:{0}\n上传参数为:{1}", strUrl, strPostData));

                    try
                    {
                        // Sets the process-wide ServicePointManager protocol list to TLS 1.0, 1.1
                        // and 1.2 before every request. This affects every other
                        // HttpWebRequest-based call in the process.
                        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls
                            | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

                        RestClient client = new RestClient(strUrl);
                        client.Timeout = 3000;                        
                        var request = new RestRequest(Method.POST);
                        // The token is either the one read at the start of this call or the one
                        // re-read after a successful login in an earlier group.
                        request.AddHeader("X-Token", strToken);
                        request.AddParameter("application/json", strPostData, ParameterType.RequestBody);

                        IRestResponse response = client.Execute(request);

                        // The body is deserialized before the status code is checked. A body that
                        // is not JSON throws into the catch below, which saves the payload.
                        GetRtSampleValueRes result = Newtonsoft.Json.JsonConvert.DeserializeObject<GetRtSampleValueRes>(response.Content);
                        if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                        {
                            // This device's payload is kept for later resend, and the remaining
                            // device groups are still sent.
                            if (GetToken_login() == false)
                            {
                                // strToken is left unchanged, so the remaining groups are posted
                                // with the token that just got the 401.
                                string strLog = string.Format(Resource.getTokenFailErpLoginFail);
                                _logInfo.SendTip(Leaver.获取ERP权限, strLog);
                                SaveCaliUpFailedData(strPostData);
                                continue;
                            }
                            else
                            {
                                // The offline retry resends this payload; the remaining device
                                // groups are sent with the new token.
                                strToken = ReadIni_GetCaliTaskID("Token", "");
                                SaveCaliUpFailedData(strPostData);
                                continue;
                            }
                        }
                        else if (result != null)
                        {
                            // The reply's success flag decides the outcome only when the status is
                            // not 401 and the body parsed.
                            if (result.success)
                            {
                                string strLog = string.Format(Resource1.caliCmdTipFormat1, upData.task_id);
                                _logInfo.SendTip(Leaver.用于定制结果信息处理程序, strLog);
                                // Moving RTDataTime changes the file name SaveCaliUpFailedData
                                // writes to next. The previous failed-data file then no longer
                                // matches and becomes eligible for resending by
                                // RunThreadUpFailedData.
                                WriteIni_GetCaliTaskID("RTDataTime", DateTime.Now.ToString());
                            }
                            else
                            {
                                string strLog = string.Format(Resource1.caliCmdTipFormat2, result.message);
                                _logInfo.SendTip(Leaver.获取ERP权限, strLog);
                                SaveCaliUpFailedData(strPostData);
                                continue;
                            }
                        }
                        else
                        {
                            // No JSON body came back, for example after a timeout, so only the
                            // HTTP status code can be reported.
                            string strLog = string.Format(Resource1.caliCmdTipFormat3, response.StatusCode);
                            _logInfo.SendTip(Leaver.获取ERP权限, strLog);
                            SaveCaliUpFailedData(strPostData);
                            continue;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the request or the deserialization is reported, and
                        // the payload is kept for resend.
                        string strLog = string.Format(Resource1.caliCmdTipFormat4, ex.ToString());
                        _logInfo.SendTip(Leaver.获取ERP权限, strLog);
                        SaveCaliUpFailedData(strPostData);
                        continue;
                    }
                }
                // True even when some device groups failed, since their payloads are already on
                // disk.
                return true;
            }
            catch (Exception ex)
            {
                // Only exceptions raised while building records reach this catch. No payload
                // exists yet at that point, so nothing is saved and the points are lost once the
                // list is cleared.
                string strLog = string.Format(Resource1.caliCmdTipFormat4, ex.ToString());
                _logInfo.SendTip(Leaver.获取ERP权限, strLog);
                return false;
            }
            finally
            {
                // Runs on every exit path. RunThreadUploadRTData relies on this to avoid posting
                // the same points again a second later.
                listOutPutData.Clear();
            }
        }

        /// <summary>
        /// 保存XWJ实时数据文件
        /// </summary>
        /// <param name="ListCaliGridData"></param>
        /// <param name="CaliTaskInfo"></param>
        public static void SaveCaliRTData(List<CaliGridDate> ListCaliGridData, XwjCaliTaskInfo CaliTaskInfo)
        {
            // Builds the same records as RTData_Upload, but uses the channel ID as task_sub_id and
            // starts a fresh seq counter for each call. It then writes them, with task and box
            // details, to one file per box and start time. All exceptions are logged, not thrown,
            // and an empty list ends up here as an index error with no file written.
            try
            {
                    // Local to this call, so seq_id restarts at 1 for each channel every time the
                    // method runs.
                    Dictionary<long, short> dicSeqId = new Dictionary<long, short>();
                    // The file name and every box-level field below come from the first point's
                    // box.
                    CailBox Box = ListCaliGridData[0].caliChl.Box;
                    List<RtSampleValue> listRT = new List<RtSampleValue>();
                    foreach (var onePoint in ListCaliGridData)
                    {
                        if (onePoint.cali_action != (int)LakeOpType.LAKEOP_SampleCheckGroup)
                        {
                            RtSampleValue rt = new RtSampleValue();
                            rt.guid = Guid.NewGuid().ToString("D");
                            rt.cail_count = onePoint.cali_count;

                            string strKeyDev = string.Format("{0}_{1}_{2}", onePoint.IP, onePoint.Dev, onePoint.ChlID);
                            // The channel ID stands in as the sub-task key, so seq numbering and
                            // the DicCaliTaskPoint lookup are per channel here.
                            long lCaliTaskID = onePoint.ChlID;
                            rt.task_sub_id = lCaliTaskID;

                            if (!dicSeqId.ContainsKey(rt.task_sub_id))
                            {
                                dicSeqId.Add(rt.task_sub_id, 1);
                            }
                            else
                            {
                                dicSeqId[rt.task_sub_id]++;
                            }

                            rt.seq_id = dicSeqId[rt.task_sub_id];

                            rt.action = onePoint.cali_action;
                            byte bytestate = GetCaliType(onePoint.byCaliType);
                            rt.state = bytestate;
                            rt.range = onePoint.dRangeVal;
                            rt.control_value = CaliType.byCaliTypeDisplayValue(onePoint.byCaliType, onePoint.SetValue);
                            double measured_value = CaliType.byCaliTypeDisplayValue(onePoint.byCaliType, onePoint.MeterValue);
                            if (measured_value == double.NegativeInfinity || double.IsNaN(measured_value) || double.IsInfinity(measured_value))
                            {
                                measured_value = 0;
                            }
                            rt.measured_value = measured_value;
                            rt.sampling_value = CaliType.byCaliTypeDisplayValue(onePoint.byCaliType, onePoint.ShowValue);
                            rt.conclusion = (byte)(onePoint.bError ? 2 : 1);
                            if (rt.conclusion == (byte)1)
                            {
                                rt.err_code = 0;
                            }
                            else
                            {
                                rt.err_code = onePoint.err_code;
                            }
                            rt.upd_dt = ConvertDateTimeToUTC(onePoint.StartTime);
                            rt.temperature = (float)onePoint.Temperature;
                            rt.rh = (float)onePoint.Humidity;
                            if (!onePoint.IsMoreSampling)
                            {
                                rt.rtt = 0;
                            }
                            if (onePoint.DicCaliTaskPoint.ContainsKey(rt.task_sub_id))
                            {
                                rt.cali_point = onePoint.DicCaliTaskPoint[rt.task_sub_id];
                            }
                            double cali_scale = Math.Round(rt.control_value * 100 / onePoint.dRangeVal, 2);
                            rt.cali_scale = cali_scale;
                            listRT.Add(rt);
                        }
                        else
                        {
                            // The group case works as in RTData_Upload: one record per reading,
                            // with rtt numbered from 1 when multi-sampling is on.
                            for (int i = 0; i < onePoint.listMeterValue.Count(); i++)
                            {
                                RtSampleValue rt = new RtSampleValue();
                                rt.guid = Guid.NewGuid().ToString("D");
                                rt.cail_count = onePoint.cali_count;

                                string strKeyDev = string.Format("{0}_{1}_{2}", onePoint.IP, onePoint.Dev, onePoint.ChlID);
                                long lCaliTaskID = onePoint.ChlID;
                                rt.task_sub_id = lCaliTaskID;

                                if (!dicSeqId.ContainsKey(rt.task_sub_id))
                                {
                                    dicSeqId.Add(rt.task_sub_id, 1);
                                }
                                else
                                {
                                    dicSeqId[rt.task_sub_id]++;
                                }

                                rt.seq_id = dicSeqId[rt.task_sub_id];

                                rt.action = onePoint.cali_action;
                                byte bytestate = GetCaliType(onePoint.byCaliType);
                                rt.state = bytestate;
                                rt.range = onePoint.dRangeVal;
                                rt.control_value = CaliType.byCaliTypeDisplayValue(onePoint.byCaliType, onePoint.SetValue);
                                double measured_value = CaliType.byCaliTypeDisplayValue(onePoint.byCaliType, onePoint.listMeterValue[i]);
                                if (measured_value == double.NegativeInfinity || double.IsNaN(measured_value) || double.IsInfinity(measured_value))
                                {
                                    measured_value = 0;
                                }
                                rt.measured_value = measured_value;
                                rt.sampling_value = CaliType.byCaliTypeDisplayValue(onePoint.byCaliType, onePoint.listshowValue[i]);
                                rt.conclusion = (byte)(onePoint.bError ? 2 : 1);
                                if (rt.conclusion == (byte)1)
                                {
                                    rt.err_code = 0;
                                }
                                else
                                {
                                    rt.err_code = onePoint.err_code;
                                }
                                rt.upd_dt = ConvertDateTimeToUTC(onePoint.StartTime);
                                rt.temperature = (float)onePoint.Temperature;
                                rt.rh = (float)onePoint.Humidity;
                                if (!onePoint.IsMoreSampling)
                                {
                                    rt.rtt = 0;
                                }
                                else
                                {
                                    rt.rtt = (short)(i + 1);
                                }
                                if (onePoint.DicCaliTaskPoint.ContainsKey(rt.task_sub_id))
                                {
                                    rt.cali_point = onePoint.DicCaliTaskPoint[rt.task_sub_id];
                                }
                                double cali_scale = Math.Round(rt.control_value * 100 / onePoint.dRangeVal, 2);
                                rt.cali_scale = cali_scale;
                                listRT.Add(rt);
                            }
                        }

                        
                    }

                    //保存文件
                    byte[] abyt2 = Box.UniqueGUID;
                    // The box GUID bytes become uppercase hex with the dashes removed, so bytes 0A
                    // and FF give "0AFF". A null array gives an empty string.
                    string strGuid = abyt2 == null ? "" : BitConverter.ToString(abyt2).Replace("-", "");
                    // Start time to the second as 14 digits. Together with the GUID it names the
                    // file, so a second save for the same box and start time overwrites the first.
                    string strGuid_date = CaliTaskInfo.CaliStartTime.ToString("yyyyMMddHHmmss");
                    string strGuidDate = string.Format("{0}_{1}", strGuid, strGuid_date);

                    // A new object gets only the listed task fields plus the box data below, and
                    // the caller's CaliTaskInfo is left unchanged.
                    XwjCaliTaskInfo xwjCaliTask = new XwjCaliTaskInfo();
                    xwjCaliTask.work_clothes_online_time = CaliTaskInfo.work_clothes_online_time;
                    xwjCaliTask.multimeter_online_time = CaliTaskInfo.multimeter_online_time;
                    xwjCaliTask.computer_name = CaliTaskInfo.computer_name;
                    xwjCaliTask.calibration_ver = CaliTaskInfo.calibration_ver;
                    xwjCaliTask.cali_point_set = CaliTaskInfo.cali_point_set;
                    xwjCaliTask.cali_point_detail = CaliTaskInfo.cali_point_detail;
                    xwjCaliTask.CaliStartTime = CaliTaskInfo.CaliStartTime;
                    xwjCaliTask.current_precis_range = CaliTaskInfo.current_precis_range;
                    xwjCaliTask.voltage_precis_range = CaliTaskInfo.voltage_precis_range;

                    xwjCaliTask.chlCounts = Box.btLogicChlNum;//通道数量
                    xwjCaliTask.unit_id = Box.xwjID;//主机ID
                    xwjCaliTask.production_code = Box.SerialNumber;//序列号
                    // The language tag stays "zh" unless DeviceLanguageIsChinese returns "EN".
                    xwjCaliTask.lang_set = "zh";
                    if (Box.DeviceLanguageIsChinese() == "EN")
                    {
                        xwjCaliTask.lang_set = "en";
                    }

                    // DeviceType joins the CV and CC range strings for channel -1 with no
                    // separator between them.
                    string strDefaultText = string.Format("{0}{1}",
                        BoxCalc.GetRangeValstr(Box, -1, (byte)CailEnum.CmdType.LAKE_CMD_CVVALUE)
                        , BoxCalc.GetRangeValstr(Box, -1, (byte)CailEnum.CmdType.LAKE_CMD_CCVALUE));//设备类型
                    xwjCaliTask.DeviceType = strDefaultText;
                    xwjCaliTask.mid_guid = Box.dev.ZwjGuid;//中位机guid
                    xwjCaliTask.mid_ver = Box.dev.ZwjVer;//中位机版本
                    xwjCaliTask.low_guid = strGuid;//底位机GUID
                    xwjCaliTask.low_ver = BoxCalc.GetBoxVersionName(Box);//底位机软件版本

                    // Upper current range values in display units, in the dictionary's enumeration
                    // order.
                    List<double> ListCurrRange = Box.CCRangeHigh.Select(q => SystemUnit.ToDisplayValue(q.Value, Common.Unit.UnitIndex.CC)).ToList();//通道范围

                    xwjCaliTask.ListCurrRange = ListCurrRange;
                    xwjCaliTask.ListSampleValues = listRT;

                    // Calls the overload, which writes CaliRTData_<guid>_<start time>.ini under
                    // RTDataSaveFileDir.
                    SaveCaliRTData(xwjCaliTask, strGuidDate);
            }
            catch (Exception ex)
            {
                // A failure here only logs. The caller gets no signal that the file was not
                // written.
                LogNC.LogErr(string.Format("保存实时数据文件失败:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 计算所有校准点经验误差校准点数
        /// </summary>
        /// <param name="Box"></param>
        /// <param name="configCali"></param>
        /// <returns></returns>
        public static int GetCaliPoints_CaliAccu(CailBox Box, CaliSystemConfig configCali, ref List<CaliPointDetail> listCaliPointDetail)
        {
            // Counts calibration points for every point type enabled in configCali for this box
            // and appends one CaliPointDetail per point to listCaliPointDetail, which is not
            // cleared first. CA boxes cover CV, DV, the selected current ranges for CC and DC, NCV
            // and NDV; CASA boxes cover only AuxDV; other box types give 0. On an exception it
            // returns 0, though details added before the exception stay in the list.
            try
            {
                int iCaliPointCount = 0;
                // One CaliPeriod is reused for every type queried below.
                CaliPeriod period = new CaliPeriod();
                List<double> l_dCaliPointValue = new List<double>();
                if (Box.boxType == CailEnum.BoxType.CA)
                {
                    if (configCali.PrecisDefault || configCali.PrecTypeSel.bCV)
                    {
                        // Each out call replaces l_dCaliPointValue, so the loop after each call
                        // sees only that type's points.
                        if (period.GetAdjustPrec(configCali, Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_CVVALUE, out l_dCaliPointValue))
                        {
                            iCaliPointCount += l_dCaliPointValue.Count;
                        }
                        foreach (double dCaliPointValue in l_dCaliPointValue)
                        {
                            CaliPointDetail detail = new CaliPointDetail();
                            // cali_mode codes are 1 CV, 2 DV, 3 CC, 4 DC and 5 AuxDV, with NCV
                            // reusing 1 and NDV reusing 2. These differ from GetCaliType, which
                            // gives NCV 6 and NDV 7.
                            detail.cali_mode = 1;
                            detail.cali_range = BoxCalc.GetRangeVal2(Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_CVVALUE);
                            // cali_range comes from GetRangeVal2, while the percentage divides by
                            // GetRangeVal. A point of 2.5 on a GetRangeVal of 5 gives cali_scale
                            // 50.
                            double cali_scale = Math.Round(dCaliPointValue * 100 / BoxCalc.GetRangeVal(Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_CVVALUE), 2);
                            detail.cali_scale = cali_scale;
                            listCaliPointDetail.Add(detail);
                        }
                    }
                    if (configCali.PrecisDefault || configCali.PrecTypeSel.bDV)
                    {
                        if (period.GetAdjustPrec(configCali, Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_DVVALUE, out l_dCaliPointValue))
                        {
                            iCaliPointCount += l_dCaliPointValue.Count;
                        }
                        foreach (double dCaliPointValue in l_dCaliPointValue)
                        {
                            CaliPointDetail detail = new CaliPointDetail();
                            detail.cali_mode = 2;
                            detail.cali_range = BoxCalc.GetRangeVal2(Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_DVVALUE);
                            double cali_scale = Math.Round(dCaliPointValue * 100 / BoxCalc.GetRangeVal(Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_DVVALUE), 2);
                            detail.cali_scale = cali_scale;
                            listCaliPointDetail.Add(detail);
                        }
                    }
                    // Walks every current range key of the box. Only ranges listed in
                    // listCaliAccuNeedCaliRange take part.
                    foreach (var oneRange in Box.CCRangeHigh)
                    {
                        int iRange = oneRange.Key;
                        // The config list is 1-based, so range key 0 is included when the list
                        // contains 1.
                        if (configCali.listCaliAccuNeedCaliRange.Contains(iRange + 1))
                        {
                            if (configCali.PrecisDefault || configCali.PrecTypeSel.bCC)
                            {
                                if (period.GetAdjustPrec(configCali, Box, iRange, (byte)CailEnum.CmdType.LAKE_CMD_CCVALUE, out l_dCaliPointValue))
                                {
                                    iCaliPointCount += l_dCaliPointValue.Count;
                                }
                                foreach (double dCaliPointValue in l_dCaliPointValue)
                                {
                                    CaliPointDetail detail = new CaliPointDetail();
                                    detail.cali_mode = 3;
                                    detail.cali_range = BoxCalc.GetRangeVal2(Box, iRange, (byte)CailEnum.CmdType.LAKE_CMD_CCVALUE);
                                    double cali_scale = Math.Round(dCaliPointValue * 100 / BoxCalc.GetRangeVal(Box, iRange, (byte)CailEnum.CmdType.LAKE_CMD_CCVALUE), 2);
                                    detail.cali_scale = cali_scale;
                                    listCaliPointDetail.Add(detail);
                                }
                            }
                            if (configCali.PrecisDefault || configCali.PrecTypeSel.bDC)
                            {
                                if (period.GetAdjustPrec(configCali, Box, iRange, (byte)CailEnum.CmdType.LAKE_CMD_DCVALUE, out l_dCaliPointValue))
                                {
                                    iCaliPointCount += l_dCaliPointValue.Count;
                                }
                                foreach (double dCaliPointValue in l_dCaliPointValue)
                                {
                                    CaliPointDetail detail = new CaliPointDetail();
                                    detail.cali_mode = 4;
                                    detail.cali_range = BoxCalc.GetRangeVal2(Box, iRange, (byte)CailEnum.CmdType.LAKE_CMD_DCVALUE);
                                    double cali_scale = Math.Round(dCaliPointValue * 100 / BoxCalc.GetRangeVal(Box, iRange, (byte)CailEnum.CmdType.LAKE_CMD_DCVALUE), 2);
                                    detail.cali_scale = cali_scale;
                                    listCaliPointDetail.Add(detail);
                                }
                            }
                        }
                    }
                    // NCV and NDV depend only on their own flags. PrecisDefault alone does not
                    // turn them on, unlike CV, DV, CC and DC.
                    if (configCali.PrecTypeSel.bNCV)
                    {
                        if (period.GetAdjustPrec(configCali, Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_NCVVALUE, out l_dCaliPointValue))
                        {
                            iCaliPointCount += l_dCaliPointValue.Count;
                        }
                        foreach (double dCaliPointValue in l_dCaliPointValue)
                        {
                            CaliPointDetail detail = new CaliPointDetail();
                            detail.cali_mode = 1;
                            detail.cali_range = BoxCalc.GetRangeVal2(Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_NCVVALUE);
                            double cali_scale = Math.Round(dCaliPointValue * 100 / BoxCalc.GetRangeVal(Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_NCVVALUE), 2);
                            detail.cali_scale = cali_scale;
                            listCaliPointDetail.Add(detail);
                        }
                    }
                    if (configCali.PrecTypeSel.bNDV)
                    {
                        if (period.GetAdjustPrec(configCali, Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_NDVVALUE, out l_dCaliPointValue))
                        {
                            iCaliPointCount += l_dCaliPointValue.Count;
                        }
                        foreach (double dCaliPointValue in l_dCaliPointValue)
                        {
                            CaliPointDetail detail = new CaliPointDetail();
                            detail.cali_mode = 2;
                            detail.cali_range = BoxCalc.GetRangeVal2(Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_NDVVALUE);
                            double cali_scale = Math.Round(dCaliPointValue * 100 / BoxCalc.GetRangeVal(Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_NDVVALUE), 2);
                            detail.cali_scale = cali_scale;
                            listCaliPointDetail.Add(detail);
                        }
                    }
                }
                else if (Box.boxType == CailEnum.BoxType.CASA)
                {
                    // CASA boxes have only the AuxDV type, checked on range 0.
                    if (configCali.PrecisDefault || configCali.PrecTypeSel.bAuxDV)
                    {
                        if (period.GetAdjustPrec(configCali, Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_AUXDVALUE, out l_dCaliPointValue))
                        {
                            iCaliPointCount += l_dCaliPointValue.Count;
                        }
                        foreach (double dCaliPointValue in l_dCaliPointValue)
                        {
                            CaliPointDetail detail = new CaliPointDetail();
                            detail.cali_mode = 5;
                            detail.cali_range = BoxCalc.GetRangeVal2(Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_AUXDVALUE);
                            double cali_scale = Math.Round(dCaliPointValue * 100 / BoxCalc.GetRangeVal(Box, 0, (byte)CailEnum.CmdType.LAKE_CMD_AUXDVALUE), 2);
                            detail.cali_scale = cali_scale;
                            listCaliPointDetail.Add(detail);
                        }
                    }
                }
                // Sum over the types whose GetAdjustPrec call returned true.
                return iCaliPointCount;
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Producer side of the upload queue, callable from any thread. The point is posted on the
        /// upload thread's next pass, within about a second. A failure only logs.
        /// </summary>
        public void AddUploadRTData(CaliGridDate listOutPutData)
        {
            try
            {
                lock (_lockUploadRTData)
                {
                    _listUploadRTData.Add(listOutPutData);
                }
            }
            catch (Exception ex)
            {
                LogNC.LogErr(string.Format("AddUploadRTData {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Maps a command type byte to the state code sent with each record. For example, CC gives
        /// 3 and NDV gives 7; any type not listed gives 0.
        /// </summary>
        public static byte GetCaliType(byte calitype)
        {
            switch (calitype)
            {
                case (byte)CailEnum.CmdType.LAKE_CMD_CVVALUE:
                    return 1;
                case (byte)CailEnum.CmdType.LAKE_CMD_DVVALUE:
                    return 2;
                case (byte)CailEnum.CmdType.LAKE_CMD_CCVALUE:
                    return 3;
                case (byte)CailEnum.CmdType.LAKE_CMD_DCVALUE:
                    return 4;
                case (byte)CailEnum.CmdType.LAKE_CMD_AUXDVALUE:
                    return 5;
                case (byte)CailEnum.CmdType.LAKE_CMD_NCVVALUE:
                    return 6;
                case (byte)CailEnum.CmdType.LAKE_CMD_NDVVALUE:
                    return 7;
            }
            return 0;
        }

        /// <summary>
        /// Returns milliseconds since the Unix epoch for a local time. The epoch is moved into
        /// local time with the zone offset that applies at that instant and then subtracted from
        /// the input, so at UTC+8 the epoch reads 08:00 local and a local time one second later
        /// gives 1000. Convert.ToInt64 rounds fractional milliseconds to the nearest whole number.
        /// </summary>
        public static long ConvertDateTimeToUTC(DateTime time)
        {
            return Convert.ToInt64((time - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1))).TotalMilliseconds);
        }

        /// <summary>
        /// Every key this class keeps goes into section "BTS" of GetCaliTaskID.ini under the config
        /// folder: Token, StartTime, RTDataTime, account and password. The path is rebuilt on each
        /// call.
        /// </summary>
        public static void WriteIni_GetCaliTaskID(string strKey, string strValue)
        {
            IniFile.Write(BTS.ConfigDir() + "\\GetCaliTaskID.ini", "BTS", strKey, strValue);
        }

        /// <summary>
        /// strDefault is passed straight through to IniFile.Read for a missing key.
        /// </summary>
        public static string ReadIni_GetCaliTaskID(string strKey, string strDefault)
        {
            return IniFile.Read(BTS.ConfigDir() + "\\GetCaliTaskID.ini", "BTS", strKey, strDefault);
        }

        /// <summary>
        /// Adds one payload to _listUpFailedData and rewrites the whole list as a binary file named
        /// after the last successful upload time. Callers may already hold _lockSaveFailedData; the
        /// lock is re-entrant on that thread. Errors are logged and swallowed, so a failed write
        /// loses the file copy but keeps the in-memory entry.
        /// </summary>
        public static void SaveCaliUpFailedData(string calidata)
        {
            try
            {
                lock (_lockSaveFailedData)
                {
                    // The folder is created on first use so the serializer has somewhere to write.
                    if (!Directory.Exists(CaliDataDir))
                    {
                        //不存在文件夹的情况下创建
                        DirectoryInfo dir = new DirectoryInfo(CaliDataDir);
                        dir.Create();
                    }

                    string strLastCaliTime = ReadIni_GetCaliTaskID("RTDataTime", "");
                    // If RTDataTime cannot be parsed, such as before the first successful upload,
                    // the minimum date names the file, so the payload is still kept.
                    DateTime dtLastCaliTime;
                    DateTime.TryParse(strLastCaliTime, out dtLastCaliTime);

                    // Produces "CaliRTData" plus 14 digits plus ".ini". Every failure between two
                    // successful uploads lands in the same file, because only a success moves
                    // RTDataTime.
                    string strFileName = CaliDataDir + string.Format("\\CaliRTData{0}.ini", dtLastCaliTime.ToString("yyyyMMddHHmmss"));

                    // The list only grows here. Entries leave it only when RunThreadUpFailedData
                    // removes them.
                    _listUpFailedData.Add(calidata);

                    // Overwrites the file with the full list each time, including entries written
                    // under an earlier file name and not yet removed.
                    Serializer.SerializeBinary<List<string>>(_listUpFailedData, strFileName, Encoding.UTF8);
                }

            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 保存XWJ实时校准数据文件
        /// </summary>
        /// <param name="xwjCaliTaskInfo"></param>
        /// <param name="strSaveFileName"></param>
        public static void SaveCaliRTData(XwjCaliTaskInfo xwjCaliTaskInfo, string strSaveFileName)
        {
            // Writes one XwjCaliTaskInfo as a binary file under RTDataSaveFileDir, creating the
            // folder first if needed. A file with the same name is overwritten, and errors are
            // only logged.
            try
            {
                if (!Directory.Exists(RTDataSaveFileDir))
                {
                    //不存在文件夹的情况下创建
                    DirectoryInfo dir = new DirectoryInfo(RTDataSaveFileDir);
                    dir.Create();
                }

                // strSaveFileName is the GUID_starttime string built by the other SaveCaliRTData
                // overload.
                string strFileName = RTDataSaveFileDir + string.Format("\\CaliRTData_{0}.ini", strSaveFileName);
                LogNC.LogHit(string.Format("保存实时数据文件路径:{0}", strFileName));
                Serializer.SerializeBinary<XwjCaliTaskInfo>(xwjCaliTaskInfo, strFileName, Encoding.UTF8);

            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 补充上传失败数据
        /// </summary>
        public void RunThreadUpFailedData()
        {
            // Thread body that scans the failed-data folder once a second and resends every
            // payload from every file except the one still being written. After a pass over a file
            // it deletes that file. Payloads that fail again are re-saved into the current file,
            // so they come back in a later pass.
            try
            {
                BTS.RefreshLanguage(BTS.Language, null, false);
                while (true)
                {
                    // The lock covers the whole pass, network calls included, and is released
                    // before the one-second sleep.
                    lock (_lockUploadFailedData)
                    {
                        if (Directory.Exists(CaliDataDir))
                        {
                            DirectoryInfo info1 = new DirectoryInfo(CaliDataDir);
                            foreach (FileInfo file in info1.GetFiles())
                            {
                                List<string> listUploadData = new List<string>();

                                // The name of the file SaveCaliUpFailedData currently writes to is
                                // recomputed for each file, so an RTDataTime change in mid-pass is
                                // seen right away.
                                string strCaliDataTime = ReadIni_GetCaliTaskID("RTDataTime", "");
                                DateTime dtLastCaliTime;
                                DateTime.TryParse(strCaliDataTime, out dtLastCaliTime);
                                string strCaliFileName = string.Format("CaliRTData{0}.ini", dtLastCaliTime.ToString("yyyyMMddHHmmss"));
                                // The current file is skipped because new failures are still being
                                // added to it. It becomes eligible once a successful upload moves
                                // RTDataTime.
                                if (file.Name != strCaliFileName)
                                {
                                    // The third argument is a caller tag passed as-is. An
                                    // exception from reading a file is not caught per payload and
                                    // ends the whole loop through the outer catch.
                                    listUploadData = Serializer.DeserializeBinary<List<string>>(CaliDataDir + "\\" + file.Name, Encoding.UTF8, "CaliRTData_Upload.RunThreadUpFailedData");

                                    // Iterates the list read from disk, so removing entries from
                                    // _listUpFailedData inside the loop does not disturb this
                                    // enumeration.
                                    foreach (string data in listUploadData)
                                    {
                                        string strPostData = data;
                                        string strUrl = "https://calibration.example/calibration/api/Calibration/v4/sample";

                                        LogNC.LogHit(string.Format(Resource2.caliCmdTipFormat1, strUrl, strPostData));

                                        try
                                        {
                                            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls
                                                | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;

                                            RestClient client = new RestClient(strUrl);
                                            client.Timeout = 3000;
                                            var request = new RestRequest(Method.POST);
                                            // The token is read again for every payload, so a
                                            // token refreshed by the upload thread's login is used
                                            // on the next post.
                                            string strToken = ReadIni_GetCaliTaskID("Token", "");
                                            request.AddHeader("X-Token", strToken);
                                            request.AddParameter("application/json", strPostData, ParameterType.RequestBody);

                                            IRestResponse response = client.Execute(request);

                                            GetRtSampleValueRes result = Newtonsoft.Json.JsonConvert.DeserializeObject<GetRtSampleValueRes>(response.Content);
                                            
                                            if (result != null)
                                            {
                                                if (result.success)
                                                {
                                                    string strLog = string.Format(Resource.upOfflineDataSuccess);
                                                    _logInfo.SendTip(Leaver.用于定制结果信息处理程序, strLog);
                                                    lock (_lockSaveFailedData)
                                                    {
                                                        // List.Remove drops the first equal string. When the
                                                        // payload is not in memory, as for a file left from
                                                        // before the list was filled, this does nothing.
                                                        _listUpFailedData.Remove(data);
                                                    }
                                                }
                                                else
                                                {
                                                    string strLog = string.Format(Resource1.caliCmdTipFormat5, result.message);
                                                    _logInfo.SendTip(Leaver.获取ERP权限, strLog);
                                                    // The payload is saved again into the current file,
                                                    // without a second copy in memory.
                                                    lock (_lockSaveFailedData)
                                                    {
                                                        // Removing before saving leaves one copy of the
                                                        // payload in the list, and SaveCaliUpFailedData
                                                        // writes it into the current file.
                                                        _listUpFailedData.Remove(data);
                                                        SaveCaliUpFailedData(data);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // No JSON body came back, so the status code is
                                                // reported and the payload is re-saved the same way.
                                                string strLog = string.Format(Resource1.caliCmdTipFormat6, response.StatusCode);
                                                _logInfo.SendTip(Leaver.获取ERP权限, strLog);
                                                lock (_lockSaveFailedData)
                                                {
                                                    _listUpFailedData.Remove(data);
                                                    SaveCaliUpFailedData(data);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            // Any exception during this one post is reported, and
                                            // the payload is re-saved. The loop then goes on to
                                            // the next entry.
                                            string strLog = string.Format(Resource1.caliCmdTipFormat7, ex.ToString());
                                            _logInfo.SendTip(Leaver.获取ERP权限, strLog);
                                            lock (_lockSaveFailedData)
                                            {
                                                _listUpFailedData.Remove(data);
                                                SaveCaliUpFailedData(data);
                                            }
                                        }

                                    }
                                    // The file is deleted after every entry has been tried.
                                    // Entries that failed have already been rewritten into the
                                    // current file.
                                    file.Delete();//删除文件
                                }
                            }
                        }
                    }
                    // The sleep runs outside the lock, so SaveCaliUpFailedData callers on other
                    // threads are not blocked between passes.
                    Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                // After this tip the loop has ended for good. Nothing in this class restarts it.
                string strLog = string.Format(Resource1.caliCmdTipFormat7, ex.ToString());
                _logInfo.SendTip(Leaver.获取ERP权限, strLog);
            }
        }
    }
}
