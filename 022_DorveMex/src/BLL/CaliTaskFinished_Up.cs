/*
 * Collects finished calibration task IDs, sends them in batches to the remote completion endpoint,
 * and keeps failed batches on disk for a retry thread. AddUploadCaliTaskFinished queues IDs under
 * a lock. RunThreadUploadCaliTaskFinished drains them once a second and calls TaskFinished_Upload,
 * which posts all drained IDs as one JSON array. Failed arrays go through
 * SaveCaliUpFailedCaliFinished into a static list that is written to a file named after the
 * CaliTaskFinishedTime key. RunThreadUpFailedTaskFinished resends every file with another name, so
 * a successful upload, which rewrites that key, moves new failures to a new file and frees the old
 * one for retry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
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
    ///     上传校准任务结束标志
    /// </summary>
    public class CaliTaskFinished_Up
    {
        /// <summary>
        /// Checked for null only in the retry thread; TaskFinished_Upload and its thread use it
        /// directly.
        /// </summary>
        private ITipLog _logInfo;
        /// <summary>
        /// The lock is static but the queue below is per instance, so the producer and the draining
        /// thread must share one instance for IDs to be sent.
        /// </summary>
        private static object _lockUploadCaliFinished = new object();
        private List<long> _listUploadCaliFinished = new List<long>();

        private static object _lockUploadFailedCaliFinished = new object();
        /// <summary>
        /// Guards _listUpFailedCaliFinished together with the file rewrite; the upload path and the
        /// retry thread both take it.
        /// </summary>
        private static object _lockSaveFailedCaliFinished = new object();
        private static string CaliFinishedDir = BTS.ConfigDir() + "//CaliUpFailedTaskFinished";
        /// <summary>
        /// Holds the failed JSON arrays not yet resent; each save writes all of them into the
        /// current-stamp file.
        /// </summary>
        private static List<string> _listUpFailedCaliFinished = new List<string>();
        public CaliTaskFinished_Up(ITipLog logInfo)
        {
            _logInfo = logInfo;
        }
        #region 上传校准标志
        /// <summary>
        /// Consumer loop for its own thread: it moves queued IDs into a local batch under the lock,
        /// uploads them, and clears the batch itself, because TaskFinished_Upload leaves its
        /// argument untouched. The batch is cleared whatever the result, since a failure has by
        /// then been saved offline or, in TaskFinished_Upload's outer catch, only logged. A thread
        /// abort ends the loop silently; other exceptions are logged and also end it.
        /// </summary>
        public void RunThreadUploadCaliTaskFinished()
        {
            try
            {
                BTS.RefreshLanguage(BTS.Language, null, false);
                List<long> list数据 = new List<long>();
                while (true)
                {
                    if (_listUploadCaliFinished.Count > 0)
                    {
                        lock (_lockUploadCaliFinished)
                        {
                            // Copy and Clear share one lock, so an ID added in between is neither
                            // lost nor sent twice.
                            list数据.AddRange(_listUploadCaliFinished);
                            _listUploadCaliFinished.Clear();
                        }
                    }
                    if (list数据.Count > 0)
                    {
                        //上传数据
                        TaskFinished_Upload(list数据);
                        list数据.Clear();
                    }
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {

            }
            catch (System.Exception ex)
            {
                LogNC.LogErr(string.Format("RunThreadUploadCaliTaskFinished {0}", ex.ToString()));
            }
        }
        /// <summary>
        /// Sends all task IDs as one JSON array. On failure the whole array is stored as a single
        /// offline payload. A non-JSON body is logged and the batch is stored offline; other
        /// exceptions are only logged.
        /// </summary>
        public bool TaskFinished_Upload(List<long> listtaskid)
        {
            try
            {
                // Example: IDs 5 and 9 become a two-element array whose elements carry task_id 5
                // and task_id 9.
                List<CaliTaskFinishedReq> listReq = new List<CaliTaskFinishedReq>();
                foreach (var taskid in listtaskid)
                {
                    CaliTaskFinishedReq realUploadData = new CaliTaskFinishedReq();
                    realUploadData.task_id = taskid;
                    listReq.Add(realUploadData);
                }
                string strUploadJson = JsonConvert.SerializeObject(listReq);
                string url = "https://api.calibration.example/calibration/api/Calibration/complete_conclusion_betch";
                LogNC.LogHit(string.Format("校准任务完成接口:{0}\n上传参数为:{1}", url, strUploadJson));
                var client = new RestClient(url);
                client.Timeout = 3000;      //设置网络请求时间3s，避免软件卡顿
                var request = new RestRequest(Method.POST);
                // Token is read on every call, and this class never logs in, so a rejected token
                // leads to the failure branches and offline storage.
                string strToken = ReadIni_GetCaliTaskID("Token", "");
                request.AddHeader("X-Token", strToken);
                request.AddParameter("application/json", strUploadJson, ParameterType.RequestBody);
                IRestResponse response = client.Execute(request);
                //反序列化json字符串
                CaliTaskFinishedRes getKBValueRes = null;
                // Parse errors are caught here, so a non-JSON or null body reaches the null branch
                // and is saved; without this the outer catch would only log and the IDs would be
                // lost.
                try
                {
                    getKBValueRes = JsonConvert.DeserializeObject<CaliTaskFinishedRes>(response.Content.ToString());
                }
                catch (Exception ex)
                {
                    LogNC.LogErr("上传校准任务ID完成标志失败" + ex.ToString());
                }
                if (getKBValueRes != null)
                {
                    if (getKBValueRes.success)
                    {
                        // CaliTaskFinishedTime is written once per ID and only the last write
                        // stays. Moving the stamp sends later failures to a new file and lets the
                        // retry thread take the old one. One tip is sent per ID.
                        foreach (var taskid in listtaskid)
                        {
                            ////保存所有文件时间
                            WriteIni_GetCaliTaskID("CaliTaskFinishedTime", DateTime.Now.ToString());
                            string strLog = string.Format(Common.Resource.Resource1.caliCmdTipFormat15, taskid);
                            _logInfo.SendTip(Leaver.Info, strLog);
                        }
                        return true;
                    }
                    else
                    {
                        string err = string.Format(Common.Resource.Resource1.caliCmdTipFormat16, getKBValueRes.message);
                        _logInfo.SendTip(Leaver.Error, err);
                        SaveCaliUpFailedCaliFinished(strUploadJson);
                        return false;
                    }
                }
                else
                {
                    string strLog = string.Format(Common.Resource.Resource.upCaliTaskIdFinishFlagFail);
                    _logInfo.SendTip(Leaver.Error, strLog);
                    SaveCaliUpFailedCaliFinished(strUploadJson);
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Reached, for example, when _logInfo is null before the save call; nothing is
                // saved, so the IDs of this batch are dropped.
                LogNC.LogErr("上传校准任务ID完成标志失败" + ex.ToString());
                return false;
            }
        }
        #endregion
        #region 上传离线数据
        /// <summary>
        /// Same scheme as the KB failures: the whole failed list is rewritten into a file named by
        /// the CaliTaskFinishedTime stamp. If that key cannot be parsed, the earliest date is used
        /// as the stamp.
        /// </summary>
        public static void SaveCaliUpFailedCaliFinished(string calidata)
        {
            try
            {
                // The list and the file are changed under this lock. The retry thread calls this
                // method while already holding it, which works because C# locks are re-entrant on
                // the same thread.
                lock (_lockSaveFailedCaliFinished)
                {
                    //保存文件

                    if (Directory.Exists(CaliFinishedDir) == false)
                    {
                        DirectoryInfo directoryInfo = new DirectoryInfo(CaliFinishedDir);
                        directoryInfo.Create();
                    }
                    // A missing or unparsable stamp does not throw here: it becomes
                    // DateTime.MinValue, and failures go to the file named after that stamp until
                    // a success writes a real time.
                    DateTime time = ReadCaliTaskFinishedTime();
                    string strFileName = CaliFinishedDir + string.Format(@"\CaliTaskFinished{0}.ini", time.ToString("yyyyMMddHHmmss"));
                    // The item is added before the write, so if serialization throws it stays in
                    // memory and is included in the next file written.
                    _listUpFailedCaliFinished.Add(calidata);
                    Serializer.SerializeBinary<List<string>>(_listUpFailedCaliFinished, strFileName, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                LogNC.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Resends stored completion batches from every file except the current-stamp one, then
        /// deletes each file. A non-JSON reply re-saves the item; any other exception ends the
        /// whole loop for good.
        /// </summary>
        public void RunThreadUpFailedTaskFinished()
        {
            try
            {
                BTS.RefreshLanguage(BTS.Language, null, false);
                while (true)
                {
                    lock (_lockUploadFailedCaliFinished)
                    {
                        //获取文件所有文件
                        if (Directory.Exists(CaliFinishedDir) == true)
                        {
                            DirectoryInfo directoryInfo = new DirectoryInfo(CaliFinishedDir);
                            FileInfo[] files = directoryInfo.GetFiles();
                            //检查文件
                            foreach (FileInfo f in files)
                            {
                                List<string> listOfflineData = new List<string>();
                                //获取前一个文件保存的时间
                                DateTime time = ReadCaliTaskFinishedTime();
                                string strFileName = string.Format("CaliTaskFinished{0}.ini", time.ToString("yyyyMMddHHmmss"));
                                if (f.Name != strFileName)
                                {
                                    listOfflineData = Serializer.DeserializeBinary<List<string>>(CaliFinishedDir + @"\" + f.Name, Encoding.UTF8, "CaliTaskFinished_Upload.RunThreadUpFailedCaliFinished");
                                    foreach (var item in listOfflineData)
                                    {
                                        string url = "https://api.calibration.example/calibration/api/Calibration/complete_conclusion_betch";
                                        LogNC.LogHit(string.Format("上传离线校准任务完成标志接口:{0}\n上传参数为:{1}", url, item));
                                        var client = new RestClient(url);
                                        client.Timeout = 3000;      //设置网络请求时间3s，避免软件卡顿
                                        var request = new RestRequest(Method.POST);
                                        // Token is re-read for each item. This path never logs in
                                        // again, so an expired token keeps re-saving items until
                                        // KBValue_Upload renews it.
                                        string strToken = ReadIni_GetCaliTaskID("Token", "");
                                        request.AddHeader("X-Token", strToken);
                                        request.AddParameter("application/json", item, ParameterType.RequestBody);
                                        IRestResponse response = client.Execute(request);
                                        //反序列化json字符串
                                        CaliTaskFinishedRes getKBValueRes = null;
                                        // Parse errors here only leave the result null, so the
                                        // re-save branch handles them instead of the outer catch
                                        // ending the thread.
                                        try
                                        {
                                            getKBValueRes = JsonConvert.DeserializeObject<CaliTaskFinishedRes>(response.Content.ToString());
                                        }
                                        catch (Exception ex)
                                        {
                                            LogNC.LogErr(ex.ToString());
                                        }
                                        if (getKBValueRes != null)
                                        {
                                            if (getKBValueRes.success)
                                            {
                                                string strLog = string.Format(Common.Resource.Resource.upOfflineCaliTaskFlagSuccess);
                                                // Falls back to the file log when no tip sink was
                                                // given, so the retry thread can run with a null
                                                // _logInfo.
                                                if (_logInfo != null)
                                                {
                                                    _logInfo.SendTip(Leaver.Info, strLog);
                                                }
                                                else
                                                {
                                                    LogNC.LogHit(strLog);
                                                }


                                                lock (_lockSaveFailedCaliFinished)
                                                {
                                                    // Removal matches by string value, and List.Remove
                                                    // drops only the first equal entry, so duplicate
                                                    // arrays each need their own success.
                                                    _listUpFailedCaliFinished.Remove(item);
                                                }
                                            }
                                            else
                                            {
                                                string strLog = string.Format(Common.Resource.Resource1.caliCmdTipFormat18, getKBValueRes.message);
                                                if (_logInfo != null)
                                                {
                                                    _logInfo.SendTip(Leaver.Error, strLog);
                                                }
                                                else
                                                {
                                                    LogNC.LogErr(strLog);
                                                }


                                                // A failed item is re-saved into the current file,
                                                // without a second copy in memory. The file is
                                                // deleted right after the loop either way.
                                                lock (_lockSaveFailedCaliFinished)
                                                {
                                                    _listUpFailedCaliFinished.Remove(item);
                                                    SaveCaliUpFailedCaliFinished(item);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            string strLog = string.Format(Common.Resource.Resource1.caliCmdTipFormat19, response.StatusCode);
                                            if (_logInfo != null)
                                            {
                                                _logInfo.SendTip(Leaver.Error, strLog);
                                            }
                                            else
                                            {
                                                LogNC.LogErr(strLog);
                                            }

                                            lock (_lockSaveFailedCaliFinished)
                                            {
                                                _listUpFailedCaliFinished.Remove(item);
                                                SaveCaliUpFailedCaliFinished(item);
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
                string strLog = string.Format(Common.Resource.Resource1.caliCmdTipFormat20, ex.ToString());
                if (_logInfo != null)
                {
                    _logInfo.SendTip(Leaver.Error, strLog);
                }
                else
                {
                    LogNC.LogErr(strLog);
                }
            }
        }
        #endregion
        #region 添加待上传校准任务完成标志
        /// <summary>
        /// Producer side: appends one task ID under the queue lock. While
        /// RunThreadUploadCaliTaskFinished runs on the same instance, the next pass picks it up,
        /// about a second later at most.
        /// </summary>
        public void AddUploadCaliTaskFinished(long taskid)
        {
            try
            {
                lock (_lockUploadCaliFinished)
                {
                    _listUploadCaliFinished.Add(taskid);
                }
            }
            catch (Exception ex)
            {
                LogNC.LogErr(string.Format("AddUploadCaliTaskFinished {0}", ex.ToString()));
            }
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
            return IniFile.Read(Common.BTS.ConfigDir() + @"\GetCaliTaskID.ini", "BTS", strKey, strDefault,1024);
        }

        /// <summary>
        /// 写入配置文件
        /// </summary>
        /// <param name="strKey">KEY值</param>
        /// <param name="strValue">value值</param>
        public static void WriteIni_GetCaliTaskID(string strKey, string strValue)
        {
            IniFile.Write(Common.BTS.ConfigDir() + @"\GetCaliTaskID.ini", "BTS", strKey, strValue);
        }

        /// <summary>
        /// Returns the parsed CaliTaskFinishedTime, or DateTime.MinValue when the key is empty or
        /// is not a date the current culture can parse, so both callers always get a stamp for the
        /// file name.
        /// </summary>
        private static DateTime ReadCaliTaskFinishedTime()
        {
            DateTime time;
            if (!DateTime.TryParse(ReadIni_GetCaliTaskID("CaliTaskFinishedTime", ""), out time))
            {
                time = DateTime.MinValue;
            }
            return time;
        }
        #endregion
    }
}
