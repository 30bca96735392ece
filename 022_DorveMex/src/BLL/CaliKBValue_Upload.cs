/*
 * Queues calibration KB results in memory, sends them once a second to the remote sample_kb
 * endpoint, and keeps failed requests on disk so a second thread can resend them. AddUploadKBValue
 * adds items to a shared static queue. RunThreadUploadKBValue drains that queue under its lock and
 * hands the batch to KBValue_Upload, which builds one JSON request per device group. Each failed
 * payload goes through SaveCaliUpFailedKBData into a static list, which is written to a file named
 * after the KBValueTime key in GetCaliTaskID.ini. RunThreadUpFailedKBData resends the files whose
 * name differs from the current stamp, so a successful upload, which rewrites KBValueTime, is what
 * makes earlier files eligible for retry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using RestSharp;
using Newtonsoft.Json;
using Common;
using static Common.Log;
using Common.Cail;
using Common.Cail.Calculate;


namespace DorveMex.BLL
{
    /// <summary>
    ///     上传KB值
    /// </summary>
    public class CaliKBValue_Upload
    {
        /// <summary>
        /// Used without a null check in every method that reports, so a null sink turns each report
        /// into a NullReferenceException.
        /// </summary>
        private ITipLog _logInfo;
        /// <summary>
        /// Static, so every instance of the class feeds and drains the same pending queue and takes
        /// the same lock.
        /// </summary>
        private static object _lockUploadKBValue = new object();
        private static List<KBValue> _listUploadKBValue = new List<KBValue>();

        /// <summary>
        /// Taken only by RunThreadUpFailedKBData, so two scans of the failed-data folder cannot
        /// overlap.
        /// </summary>
        private static object _lockUploadFailedKBData = new object();
        /// <summary>
        /// Guards _listUpFailedKBData together with the file rewrite; the upload path and the retry
        /// thread both take it.
        /// </summary>
        private static object _lockSaveFailedKBData = new object();
        private static string CaliKBDataDir = BTS.ConfigDir() + "//CaliUpFailedKBValue";
        /// <summary>
        /// Holds every payload that failed and has not yet been resent successfully; each save
        /// writes the whole list, not just the new item, into the current-stamp file.
        /// </summary>
        private static List<string> _listUpFailedKBData = new List<string>();
        public CaliKBValue_Upload(ITipLog logInfo)
        {
            _logInfo = logInfo;
        }
        #region 上传KB值
        /// <summary>
        /// Consumer loop meant for its own thread: it polls once a second, moves everything queued
        /// into the local batch, and uploads it. The batch is not cleared here because
        /// KBValue_Upload empties the list it receives in its finally block. A thread abort is
        /// logged; any other exception is logged too, and both end the loop for good.
        /// </summary>
        public void RunThreadUploadKBValue()
        {
            try
            {
                BTS.RefreshLanguage(BTS.Language, null, false);
                List<KBValue> list数据 = new List<KBValue>();
                while (true)
                {
                    if (_listUploadKBValue.Count > 0)
                    {
                        lock (_lockUploadKBValue)
                        {
                            // Copy and Clear happen inside one lock, so an item added by
                            // AddUploadKBValue in between can be neither lost nor sent twice.
                            list数据.AddRange(_listUploadKBValue);
                            _listUploadKBValue.Clear();
                        }
                    }
                    if (list数据.Count > 0)
                    {
                        //上传数据
                        KBValue_Upload(list数据);
                    }
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                LogNC.LogErr(string.Format("RunThreadUploadKBValue 线程异常"));
            }
            catch (System.Exception ex)
            {
                LogNC.LogErr(string.Format("RunThreadUploadKBValue {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Uploads one request per device (grouped by Devid) to sample_kb. A failed group is saved
        /// for offline retry and the loop goes on with the next group in the same batch. The
        /// return value is false only when an exception escapes the per-group handling.
        /// </summary>
        public bool KBValue_Upload(List<Common.Cail.Calculate.KBValue> listOutPutData)
        {
            try
            {
                //不同设备上传
                var groups = listOutPutData.GroupBy(f => f.Devid.ToString());
                foreach (var group in groups)
                {
                    List<Common.Cail.Calculate.KBValue> listDevKBValue = group.ToList();
                    GetKBValueUpload getKBValueUpload = new GetKBValueUpload();
                    //从字典中获取任务ID
                    string strKey = string.Format("{0}_{1}", listDevKBValue[0].ZwjIP, listDevKBValue[0].Devid);
                    long task_id = 0;
                    if (listDevKBValue[0].dicCaliTaskID.ContainsKey(strKey))
                    {
                        task_id = listDevKBValue[0].dicCaliTaskID[strKey];
                    }
                    // A missing ID is only reported: the request is still built and sent with
                    // task_id 0.
                    if (task_id == 0)
                    {
                        string err = string.Format("上传KB值失败:获取的校准任务ID为0");
                        _logInfo.SendTip(Leaver.Error, err);
                    }
                    getKBValueUpload.task_id = task_id; //校准任务ID
                    //填充data
                    List<KBData> listKBData = new List<KBData>();
                    foreach (var item in group)
                    {
                        KBData kBData = new KBData();
                        // Each record gets a fresh hyphenated GUID, and the payload is stored as
                        // finished JSON, so a resent payload keeps the GUIDs it was first
                        // serialized with.
                        string guid = Guid.NewGuid().ToString("D");
                        kBData.guid = guid;
                        kBData.cail_count = 1;//默认1。 1为校准第一次 2为校准第二次。如果RangError=2，就说明设备AD第一次采样不符合要求(要么高于设定值要么低于设定值),系统就会启动二次采样，此时cail_count=2
                        //从字典中获取任务子ID
                        string strSubKey = string.Format("{0}_{1}_{2}", item.ZwjIP, item.Devid, item.Chlid);
                        long task_sub_id = 0;
                        if (item.dicCaliTaskID.ContainsKey(strSubKey))
                        {
                            task_sub_id = item.dicCaliTaskID[strSubKey];
                        }
                        if (task_sub_id == 0)
                        {
                            string err = string.Format("上传KB值失败:获取的校准任务ID为0");
                            _logInfo.SendTip(Leaver.Error, err);
                        }
                        kBData.task_sub_id = task_sub_id;
                        // Unmapped type bytes reach the server as state 0; see GetCaliType.
                        byte state = CaliKBValue_Upload.GetCaliType(item.byCaliType);//校准状态
                        kBData.state = state;
                        kBData.range = Common.Cail.CaliType.byCaliTypeDisplayValue(item.byCaliType, item.rangeVal);//量程
                        kBData.segment_id = item.segment_id;//段id
                        kBData.lowpoint_value = Common.Cail.CaliType.byCaliTypeDisplayValue(item.byCaliType, item.lowSetValue);//低点setV
                        kBData.highpoint_value = Common.Cail.CaliType.byCaliTypeDisplayValue(item.byCaliType, item.highSetValue);//高点setV
                        kBData.AD_B_value = item.lAD_B;//AD_B
                        kBData.AD_K_value = item.lAD_K;//AD_K
                        kBData.DA_B_value = item.lDA_B;//DA_B
                        kBData.DA_K_value = item.lDA_K;//DA_K
                        kBData.conclusion = (byte)(item.bError == true ? 2 : 1);//校准结论 1 pass 2 fail
                        kBData.err_code = item.err_code;//错误码
                        // Sent as milliseconds since the Unix epoch; see ConvertDateTimeToUTC.
                        kBData.upd_dt = CaliKBValue_Upload.ConvertDateTimeToUTC(item.StartTime);//校准时间
                        listKBData.Add(kBData);
                    }
                    getKBValueUpload.data = listKBData;
                    // This JSON string is the unit stored for offline retry, so a failed group is
                    // later resent as the same text, while the token header is read again at
                    // resend time.
                    string strUploadJson = JsonConvert.SerializeObject(getKBValueUpload);
                    string url = "https://api.calibration.example/calibration/api/Calibration/sample_kb";
                    LogNC.LogHit(string.Format("上传KB值接口:{0}\n上传参数为:{1}", url, strUploadJson));
                    try
                    {
                        //设置SSL的版本是TLS1.2,下面的设置保证能正常通信，否则会报没有权限的错误。
                        System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                        var client = new RestClient(url);
                        client.Timeout = 3000;      //设置网络请求时间3s，避免软件卡顿
                        var request = new RestRequest(Method.POST);
                        // Token is read from GetCaliTaskID.ini on every request, so a token
                        // written by GetToken_login is used from the next request on.
                        string strToken = ReadIni_GetCaliTaskID("Token", "");
                        request.AddHeader("X-Token", strToken);
                        request.AddParameter("application/json", strUploadJson, ParameterType.RequestBody);
                        // The body is deserialized before the status code is checked, so a body
                        // that is not JSON, including a non-JSON 401 body, throws into the catch
                        // below and the group is saved for retry.
                        IRestResponse response = client.Execute(request);
                        //反序列化json字符串
                        GetKBValueRes getKBValueRes = JsonConvert.DeserializeObject<GetKBValueRes>(response.Content.ToString());
                        // On a 401 the token is renewed and this group is saved for the offline
                        // retry, which sends it again with the new token.
                        if (response.StatusCode == HttpStatusCode.Unauthorized)//状态码401
                        {
                            // The login result decides only which tip is shown: both branches save
                            // the payload, and the success branch then reaches the end of the loop
                            // body just as continue would.
                            if (GetToken_login() == false)
                            {
                                string err = string.Format(Common.Resource.Resource.getTokenFailErpLoginFail);
                                _logInfo.SendTip(Leaver.Error, err);
                                SaveCaliUpFailedKBData(strUploadJson);
                                continue;
                            }
                            else
                            {
                                //获取成功
                                //从新上传
                                SaveCaliUpFailedKBData(strUploadJson);
                            }
                        }
                        else
                        {
                            // A null result means the body deserialized to nothing, for example an
                            // empty body, and is treated as a failure.
                            if (getKBValueRes != null)
                            {
                                if (getKBValueRes.success)
                                {
                                    // On success the KBValueTime stamp is rewritten below, so
                                    // later failures go to a new file and the retry thread may
                                    // pick up the file named after the old stamp. The stamp is
                                    // written with DateTime.Now.ToString() and read back with
                                    // Convert.ToDateTime, so both depend on the current culture.
                                    string strLog = string.Format(Common.Resource.Resource1.caliCmdTipFormat8, task_id);
                                    _logInfo.SendTip(Leaver.Info, strLog);
                                    ////保存所有文件时间
                                    WriteIni_GetCaliTaskID("KBValueTime", DateTime.Now.ToString());
                                }
                                else
                                {
                                    string strLog = string.Format(Common.Resource.Resource1.caliCmdTipFormat9, getKBValueRes.message);
                                    _logInfo.SendTip(Leaver.Error, strLog);
                                    SaveCaliUpFailedKBData(strUploadJson);
                                    continue;
                                }
                            }
                            else
                            {
                                string err = string.Format(Common.Resource.Resource1.caliCmdTipFormat10 ,response.StatusCode);
                                _logInfo.SendTip(Leaver.Error, err);
                                SaveCaliUpFailedKBData(strUploadJson);
                                continue;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in building, sending or parsing this group's request saves
                        // its payload and moves on to the next group.
                        string err = string.Format(Common.Resource.Resource1.caliCmdTipFormat11, ex.ToString());
                        _logInfo.SendTip(Leaver.Error, err);
                        SaveCaliUpFailedKBData(strUploadJson);
                        continue;
                    }
                }
                // Returned even when some groups failed, because their failures were handled and
                // saved above.
                return true;
            }
            catch (Exception ex)
            {
                // Reached only by exceptions outside the per-group try, such as a null
                // dicCaliTaskID on the first item. The groups not yet processed are neither sent
                // nor saved, because the finally block still clears the list.
                string err = string.Format(Common.Resource.Resource1.caliCmdTipFormat11, ex.ToString());
                _logInfo.SendTip(Leaver.Error, err);
                return false;
            }
            finally
            {
                // Clears the caller's list, which is the batch RunThreadUploadKBValue keeps
                // reusing; without this the same items would be sent again every second.
                listOutPutData.Clear();
            }
        }
        #endregion
        #region 登录获取token
        /// <summary>
        /// Logs in with the account and password stored in GetCaliTaskID.ini and, when the reply
        /// code is 200, stores the new token and the login time there. Returns false for any other
        /// code, for a null parse result, and for any exception.
        /// </summary>
        public bool GetToken_login()
        {
            try
            {
                //请求json
                string strUploadJson = JsonConvert.SerializeObject(new NsapLoginType() { account = ReadIni_GetCaliTaskID("account", ""), password = ReadIni_GetCaliTaskID("password", ""), appKey = "YOUR_APP_KEY" });
                string url = "https://gateway.erp.example/api/Check/Login";
                LogNC.LogHit(string.Format("ERP登录接口:{0}", url));
                var client = new RestSharp.RestClient(url);
                client.Timeout = 3000;      //设置网络请求时间3s，避免软件卡顿
                var request = new RestRequest(Method.POST);
                request.AddHeader("Content-Type", "application/json");
                request.AddParameter("application/json", strUploadJson, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                //反序列化json字符串
                NsaapResponeType nsaapResponeType = JsonConvert.DeserializeObject<NsaapResponeType>(response.Content.ToString());
                // code is a string, and the int.Parse below throws on null or non-numeric text,
                // which the catch turns into false.
                if (nsaapResponeType != null)
                {
                    //返回码:成功200 失败500
                    if (int.Parse(nsaapResponeType.code) == 200)
                    {
                        LogNC.LogHit(string.Format("ERP" + Common.Resource.Resource.login + Common.Resource.Resource.success + "," + Common.Resource.Resource.ReturnMessage + ":{0}", nsaapResponeType.message));
                        // The token stored here is the one that every KB and task-finished upload
                        // reads for its X-Token header.
                        WriteIni_GetCaliTaskID("Token", nsaapResponeType.token);
                        WriteIni_GetCaliTaskID("StartTime", DateTime.Now.ToString());
                    }
                    else
                    {
                        string strInfo = string.Format("ERP" + Common.Resource.Resource.login + Common.Resource.Resource.failed + "," + Common.Resource.Resource.ReturnMessage + ":{0}", nsaapResponeType.message);
                        _logInfo.SendTip(Common.Log.Leaver.Error, strInfo);
                        return false;
                    }
                }
                else
                {
                    string strInfo = string.Format(Common.Resource.Resource1.erpLoginFail, response.StatusCode);
                    _logInfo.SendTip(Common.Log.Leaver.Error, strInfo);
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                _logInfo.SendTip(Common.Log.Leaver.Error, ex.ToString());
                return false;
            }
        }

        #endregion
        #region 上传离线数据
        /// <summary>
        /// Adds the payload to the shared failed list and rewrites the file for the current
        /// KBValueTime stamp. If KBValueTime is missing, the current time is stored there first. If
        /// it is unparsable, Convert.ToDateTime throws, only the log entry is written, and the
        /// payload is not saved.
        /// </summary>
        public static void SaveCaliUpFailedKBData(string calidata)
        {
            try
            {
                // The list and the file are changed under this lock. RunThreadUpFailedKBData calls
                // this method while already holding it, which works because C# locks are
                // re-entrant on the same thread.
                lock (_lockSaveFailedKBData)
                {
                    //保存文件

                    if (Directory.Exists(CaliKBDataDir) == false)
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(CaliKBDataDir);
                        directoryInfo.Create();
                    }
                    string strTime = CaliKBValue_Upload.ReadIni_GetCaliTaskID("KBValueTime", "");
                    if (string.IsNullOrEmpty(strTime))
                    {
                        strTime = DateTime.Now.ToString();
                        WriteIni_GetCaliTaskID("KBValueTime", strTime);
                    }
                    DateTime time = Convert.ToDateTime(strTime);
                    // The stamp is formatted to whole seconds, e.g. a stamp of 14:05:09 gives
                    // CaliKBData, the date digits, 140509 and .ini, so every failure under one
                    // stamp rewrites the same file.
                    string strFileName = CaliKBDataDir + string.Format(@"\CaliKBData{0}.ini", time.ToString("yyyyMMddHHmmss"));
                    // The item is added before the write, so if serialization throws it stays in
                    // memory and is included in the next file written.
                    _listUpFailedKBData.Add(calidata);
                    // Writes the entire list, so the first file under a new stamp starts as a copy
                    // of every payload not yet resent.
                    Serializer.SerializeBinary<List<string>>(_listUpFailedKBData, strFileName, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Retry loop for its own thread. Once a second it lists the folder, skips the file named
        /// after the current KBValueTime stamp because failures may still be written into it, and
        /// resends each payload of every other file. Success removes the payload from the in-memory
        /// list; any failure removes it and saves it again under the current stamp. The file is
        /// deleted after its loop, so its failures survive only in the current-stamp file. An
        /// exception outside the per-item try, such as an unparsable stamp, ends the thread.
        /// </summary>
        public void RunThreadUpFailedKBData()
        {
            try
            {
                BTS.RefreshLanguage(BTS.Language, null, false);
                while (true)
                {
                    lock (_lockUploadFailedKBData)
                    {
                        //获取文件所有文件
                        if (Directory.Exists(CaliKBDataDir) == true)
                        {
                            DirectoryInfo directoryInfo = new DirectoryInfo(CaliKBDataDir);
                            FileInfo[] files = directoryInfo.GetFiles();
                            //检查文件
                            foreach (FileInfo f in files)
                            {
                                List<string> listOfflineData = new List<string>();
                                //获取前一个文件保存的时间
                                DateTime time = Convert.ToDateTime(CaliKBValue_Upload.ReadIni_GetCaliTaskID("KBValueTime", ""));
                                string strFileName = string.Format("CaliKBData{0}.ini", time.ToString("yyyyMMddHHmmss"));
                                if (f.Name != strFileName)
                                {
                                    listOfflineData = Serializer.DeserializeBinary<List<string>>(CaliKBDataDir + @"\" + f.Name, Encoding.UTF8, "CaliRTData_Upload.RunThreadUpFailedKBData");
                                    // Items are sent in stored order. This path never logs in
                                    // again, so a rejected token only re-saves items until
                                    // KBValue_Upload renews the token.
                                    foreach (var item in listOfflineData)
                                    {
                                        string url = "https://api.calibration.example/calibration/api/Calibration/sample_kb";
                                        LogNC.LogHit(string.Format("上传离线KB值接口:{0}\n上传参数为:{1}", url, item));
                                        try
                                        {
                                            //设置SSL的版本是TLS1.2,下面的设置保证能正常通信，否则会报没有权限的错误。
                                            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                                            var client = new RestClient(url);
                                            client.Timeout = 3000;      //设置网络请求时间3s，避免软件卡顿
                                            var request = new RestRequest(Method.POST);
                                            string strToken = CaliKBValue_Upload.ReadIni_GetCaliTaskID("Token", "");
                                            request.AddHeader("X-Token", strToken);
                                            request.AddParameter("application/json", item, ParameterType.RequestBody);
                                            IRestResponse response = client.Execute(request);
                                            //反序列化json字符串
                                            GetKBValueRes getKBValueRes = JsonConvert.DeserializeObject<GetKBValueRes>(response.Content.ToString());
                                            if (getKBValueRes != null)
                                            {
                                                if (getKBValueRes.success)
                                                {
                                                    string strLog = string.Format(Common.Resource.Resource.upOfflineKbValSuccess);
                                                    _logInfo.SendTip(Common.Log.Leaver.Info, strLog);
                                                    // Removal matches by string value, and List.Remove
                                                    // drops only the first equal entry, so duplicate
                                                    // payloads each need their own success.
                                                    lock (_lockSaveFailedKBData)
                                                    {
                                                        _listUpFailedKBData.Remove(item);
                                                    }
                                                }
                                                else
                                                {
                                                    string strLog = String.Format(Common.Resource.Resource1.caliCmdTipFormat12, getKBValueRes.message);
                                                    _logInfo.SendTip(Common.Log.Leaver.Error, strLog);
                                                    // The payload is saved again into the current file,
                                                    // without a second copy in memory.
                                                    lock (_lockSaveFailedKBData)
                                                    {
                                                        _listUpFailedKBData.Remove(item);
                                                        SaveCaliUpFailedKBData(item);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                string strLog = string.Format(Common.Resource.Resource1.caliCmdTipFormat13, response.StatusCode);
                                                _logInfo.SendTip(Leaver.Error, strLog);
                                                lock (_lockSaveFailedKBData)
                                                {
                                                    _listUpFailedKBData.Remove(item);
                                                    SaveCaliUpFailedKBData(item);
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            string strLog = string.Format(Common.Resource.Resource1.caliCmdTipFormat14, ex.ToString());
                                            _logInfo.SendTip(Common.Log.Leaver.Error, strLog);
                                            lock (_lockSaveFailedKBData)
                                            {
                                                // Exceptions such as a non-JSON body are handled per
                                                // item, so the remaining items of the file are still
                                                // tried.
                                                _listUpFailedKBData.Remove(item);
                                                SaveCaliUpFailedKBData(item);
                                            }
                                        }
                                    }
                                    //上传完成删除文件
                                    f.Delete();
                                }
                            }
                        }
                    }
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                string strLog = string.Format(Common.Resource.Resource1.caliCmdTipFormat14, ex.ToString());
                _logInfo.SendTip(Common.Log.Leaver.Error, strLog);
            }
        }
        #endregion
        #region 添加待上传KB值数据
        /// <summary>
        /// Producer side: appends one result under the queue lock. While RunThreadUploadKBValue
        /// runs, the next pass picks it up, about a second later at most.
        /// </summary>
        public void AddUploadKBValue(Common.Cail.Calculate.KBValue listOutPutData)
        {
            try
            {
                lock (_lockUploadKBValue)
                {
                    _listUploadKBValue.Add(listOutPutData);
                }
            }
            catch (Exception ex)
            {
                LogNC.LogErr(string.Format("AddUploadKBValue {0}", ex.ToString()));
            }
        }
        #endregion
        #region 数据转化
        /// <summary>
        /// Translates the raw type byte into the state codes listed below, e.g. 18 gives 3 and 52
        /// gives 7; any byte not in the switch, such as 0, gives 0.
        /// </summary>
        public static byte GetCaliType(byte calitype)
        {
            //0：Unknown; 
            //1：WayA would be 15C current range; 
            //2：WayB would be 15C current range;
            //3：WayA would be 150C current range; 
            //4：WayB would be 150C current range; 
            //5：WayA would be Voltage range; 
            //6：WayC would be current reverse range; 
            //7：WayC would be current forward range; 
            switch (calitype)
            {
                case 17:
                    return 1;
                case 19:
                    return 2;
                case 33:
                    return 5;
                case 51:
                    return 6;
                case 52:
                    return 7;
                case 18:
                    return 3;
                case 20:
                    return 4;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// 将DateTime类型时间转换为毫秒时间戳
        /// </summary>
        /// <param name="time">本地时间</param>
        /// <returns>毫秒时间戳</returns>
        public static Int64 ConvertDateTimeToUTC(DateTime time)
        {
            // TimeZone.ToLocalTime treats the unspecified epoch value as UTC, so the difference is
            // milliseconds since the Unix epoch for a local time; e.g. a local time 2.5 seconds
            // after the converted epoch returns 2500. Convert.ToInt64 rounds the double
            // TotalMilliseconds to the nearest whole number.
            return Convert.ToInt64((time - TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1, 0, 0, 0, 0))).TotalMilliseconds);
        }

        #endregion
        #region 线路记录文件
        /// <summary>
        /// 读取配置文件
        /// </summary>
        /// <param name="strKey">KEY值</param>
        /// <param name="strDefault">默认值</param>
        /// <returns></returns>
        public static string ReadIni_GetCaliTaskID(string strKey, string strDefault)
        {
            // Token, login data and the KBValueTime stamp all live in section BTS of
            // GetCaliTaskID.ini in the config directory, the same file and section that
            // CaliTaskFinished_Up uses.
            return IniFile.Read(Common.BTS.ConfigDir() + @"\GetCaliTaskID.ini", "BTS", strKey, strDefault,1024);
        }

        /// <summary>
        /// 写入配置文件
        /// </summary>
        /// <param name="strKey">KEY值</param>
        /// <param name="strValue">value值</param>
        public static void WriteIni_GetCaliTaskID(string strKey, string strValue)
        {
            // Writes into the same file and section that ReadIni_GetCaliTaskID reads, so a written
            // value is visible to the next read on any thread.
            IniFile.Write(Common.BTS.ConfigDir() + @"\GetCaliTaskID.ini", "BTS", strKey, strValue);
        }
        #endregion
    }
}
