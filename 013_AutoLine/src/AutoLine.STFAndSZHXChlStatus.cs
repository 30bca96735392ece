/*
 * Partial AutoLine members for three areas: reading device and product settings over MQTT, writing
 * STF test results and guarding the fetching of results, and a background export of channel status
 * to a SQL table. GetProduceDeviceInfo fetches a result, either over MQTT or built locally in
 * debug mode. MqttGetFieldStartup copies that result's fields into the shared
 * _dictMqttFileDataConfigText, and the local step file then overrides the product number.
 * SZHX_InitExportChlStatus must run before any channel status is exported, since it starts the
 * thread that loops through RunThreadExportChlStatusSZHX and ExportChlStatusSZHX. Each public or
 * private entry point catches its own exceptions and logs them instead of rethrowing.
 */
using Common;
using Network;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using AutoLineLogistics;
using System.Net;
using Kel.IFactory.Mqtt.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using BTSDALib;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region OCV
        /// <summary>
        /// Runs only in the Batch, LineBatch, Docimasy and Module start modes; in any other mode it
        /// does nothing. Any exception is logged by the catch at the end and is not passed to the
        /// caller.
        /// </summary>
        private void GetProduceDeviceInfo(FixtureStatus fix, ref MqttIFactory mqtt)
        {
            try
            {
                if (StartModee == Common.SystemSet.StartMode.Batch
                    || StartModee == Common.SystemSet.StartMode.LineBatch
                    || StartModee == Common.SystemSet.StartMode.Docimasy
                    || StartModee == Common.SystemSet.StartMode.Module)
                {
                    Kel.IFactory.Mqtt.Client.BaseResult result = null;
                    Kel.IFactory.Mqtt.Client.RequestResultPair pair = null;
                    DeviceConfigGet requestData = new DeviceConfigGet();
                    // A DeviceGroupDID already held in the shared dictionary takes precedence over
                    // the DeviceGroupDIDText setting.
                    if(_dictMqttFileDataConfigText.ContainsKey("DeviceGroupDID")){
                        requestData.DeviceGroupDID = _dictMqttFileDataConfigText["DeviceGroupDID"];
                     }else{
                        requestData.DeviceGroupDID = DeviceGroupDIDText;
                    }
                    string requestdata = JsonConvert.SerializeObject(requestData);
                  

                    LogFile.LogHit("<==MqttIFactoryTscGet() MqttIFactoryTscGet start");
                    // In debug mode no MQTT call is made: a successful result is built locally,
                    // with code 0 and its data field holding a serialized Startup, so
                    // MqttGetFieldStartup can be exercised offline.
                    if (Config.DebugMode)  //是否是调试模式
                    {
                        Startup startup = new Startup();
                        startup.AssetsNO = "P9-2724";
                        startup.ProductLineNO = "M5-3F-S-STF01";
                        startup.DeviceGroupDID = requestData.DeviceGroupDID;
                        startup.ProductNO = "M90";
                        startup.EndProductNO = "GC-SDC-333993-010H";
                        // Takes the text before the first "#", so "A#1" gives "A"; if there is no
                        // "#", IndexOf returns -1, Substring throws, and the catch below logs it.
                        startup.CraftDID = DeviceGroupDIDText.Substring(0, DeviceGroupDIDText.IndexOf("#"));
                        startup.Process = "最终目检";
                        startup.FactoryID = "1030 ";
                        startup.ShopID = "021 ";
                        startup.Segment = "后工序";
                        startup.StaffID = "00012878";
                        startup.MACHINEID = "9627";
                        startup.MACNAME = "TEST";

                        result = new Kel.IFactory.Mqtt.Client.BaseResult();
                        result.code = 0;
                        result.msg = "success";
                        result.data = JsonConvert.SerializeObject(startup);
                        LogFile.LogHit("模拟 IFactory接口MqttIFactoryIsGroupByILV数据返回值");
                    }
                    else
                    {

                        result = mqtt.MqttIFactoryTscGet(requestdata, true, out pair);
                        // A non-zero code is only logged here; whether the fields get merged is
                        // decided by IsSuccess further down.
                        if (result.code != 0)
                        {
                            LogFile.LogErr(string.Format("错误代码:{0},错误消息:{1}", result.code, result.msg));
                            LogDplHit(0, Log.Leaver.Err, string.Format(Common.Resource.Resource2.Minicell2LogDPT1, result.code, result.msg));
                        }
                        LogFile.LogHit("<==MqttIFactoryTscGet() MqttIFactoryTscGet End");
                    }
                    
                    if (_config.IsPrintJson)
                    {
                        LogFile.LogHit("<==GetProduceDeviceInfo() 调用MqttIFactoryTscGet从IFactory返回的信息为:" + result?.ToString());
                    }

                    if (result.IsSuccess)
                    {
                        MqttGetFieldStartup(result, "data");
                    }
                    // The product number from the local step file always wins over the one just
                    // merged in, and MiPackageNO is then set to the same value.
                    if (_dictMqttFileDataConfigText.ContainsKey("MiPackageNO") && _dictMqttFileDataConfigText.ContainsKey("ProductNO"))
                    {
                        // Reads the three characters after the last '-' in the step file name, so
                        // "Step-M90.stp" gives "M90"; fewer than three characters there makes
                        // Substring throw, and the exception goes to the catch.
                        string productStep = fix.StepFile.Substring(fix.StepFile.LastIndexOf("-") + 1, 3);
                        if (productStep != _dictMqttFileDataConfigText["ProductNO"])
                        {
                            LogFile.LogHit(string.Format("从IFactory获取的产品型号{0}与本地流程型号{1}不一致，以本地流程信号为准", _dictMqttFileDataConfigText["ProductNO"], productStep));
                            _dictMqttFileDataConfigText["ProductNO"] = productStep;
                        }
                        _dictMqttFileDataConfigText["MiPackageNO"] = _dictMqttFileDataConfigText["ProductNO"];

                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("GetProduceDeviceInfo异常消息：{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 解析IFactory返回的命令，根据IFactory上传的内容，更换原有的配置文件信息
        /// </summary>
        /// <param name="baseresult"></param>
        /// <param name="strFieldText"></param>
        private void MqttGetFieldStartup(Kel.IFactory.Mqtt.Client.BaseResult baseresult, string strFieldText = "data")
        {
            // The result is round-tripped through JSON so its data member can be read by name
            // (strFieldText); that member is itself JSON text, so it is parsed a second time into
            // the object whose keys are read.
            string jsonstring = JsonConvert.SerializeObject(baseresult);
            LogFile.LogHit("MqttGetFieldStartup() sJsonText:" + jsonstring);
            try
            {
                Newtonsoft.Json.Linq.JObject json = (JObject)JsonConvert.DeserializeObject(jsonstring);
                string datajsonstring = json[strFieldText].ToString();
                json = (JObject)JsonConvert.DeserializeObject(datajsonstring);
                if (_config.IsPrintJson)
                {
                    LogFile.LogHit(string.Format("处理MqttIFactoryTscGet获取的data数据:{0}", datajsonstring));
                }

                // Matches are gathered into a separate dictionary first, because assigning into
                // _dictMqttFileDataConfigText while the foreach is enumerating it would throw an
                // InvalidOperationException.
                Dictionary<string, string> dicbaseresult = new Dictionary<string, string>();
                // Only keys that already exist in the configuration dictionary are taken from the
                // returned JSON; extra JSON fields are ignored, and keys missing from the JSON
                // keep their current values.
                foreach (KeyValuePair<string, string> kp in _dictMqttFileDataConfigText)
                {
                    if (json[kp.Key] != null && !dicbaseresult.ContainsKey(kp.Key))
                    {
                        dicbaseresult.Add(kp.Key, json[kp.Key].ToString());
                    }
                }

                foreach (var item in dicbaseresult)
                {
                    // A DeviceGroupDID that differs from the local one is logged and skipped, so
                    // the client-side value is kept; every other matched key is overwritten.
                    if (item.Key.Equals("DeviceGroupDID") && !item.Value.Equals(_dictMqttFileDataConfigText[item.Key]))
                    {
                        LogFile.LogHit(string.Format("从IFactory获取的DeviceGroupDID为:{0},客户端配置的为{1},使用客户端配置", item.Value, _dictMqttFileDataConfigText[item.Key]));
                        continue;
                    }
                    _dictMqttFileDataConfigText[item.Key] = item.Value;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MqttGetFieldStartup异常消息：{0}", ex.ToString()));
            }
        }

        #endregion
        #region STF

        /// <summary>
        /// 向数据库发数据
        /// </summary>
        /// <param name="fix"></param>
        public void STFSendResultToSQL(FixtureStatus fix)
        {
            try
            {
                string times = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Backslashes are doubled and single quotes are doubled, because the tray code is
                // placed inside a quoted SQL literal.
                string trayCode = (Convert.ToString(fix.TrayCode) ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");
                string strTempIcResult = string.Empty;
                // Joins every result with a trailing comma, so results 1 and 0 become "1,0,".
                for (int iPoint = 0; iPoint < fix.Result.Count(); iPoint++)
                {
                    strTempIcResult = strTempIcResult + fix.Result[iPoint].ToString() + ",";
                }
                string sqlevents = string.Empty;
                // Only FormOrCap values 1 and 2 produce a statement.
                if (fix.FormOrCap == 1)
                {
                    sqlevents = string.Format(@"UPDATE sc_barcode_table SET ICTestResult = '{0}' WHERE TrayBarCode = '{1}'", strTempIcResult, trayCode);
                }
                else if (fix.FormOrCap == 2)
                {

                    sqlevents = string.Format(@"UPDATE sc_barcode_table SET AGTestResult = '{0}' WHERE TrayBarCode = '{1}'", strTempIcResult, trayCode);
                }
                Common.MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sqlevents);

                if (fix.FormOrCap == 1)
                {

                    sqlevents = string.Format(@"UPDATE sc_barcode_table SET ICEndTime = '{0}' WHERE TrayBarCode = '{1}'", times, trayCode);
                }
                else if (fix.FormOrCap == 2)
                {
                    sqlevents = string.Format(@"UPDATE sc_barcode_table SET AGEndTime = '{0}' WHERE TrayBarCode = '{1}'", times, trayCode);
                }
                Common.MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sqlevents);
                LogFile.LogHit(Common.Resource.Resource.Thread0Send31);

            }
            catch (Exception ex)
            {
                LogFile.LogHit(Common.Resource.Resource.Updatedatabase + string.Format("{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Returns true at once in Batch mode unless FormOrCap is 2, because results are not
        /// fetched actively there. Otherwise the fetch must succeed, return a non-empty list, and
        /// return at least TotalChlCountEachFix entries. For example, with 24 channels per fixture,
        /// 20 results fail. On each failure the reason is stored in fix.Errorr and sent as a tip.
        /// </summary>
        public bool GetFormResult(FixtureStatus fix, ref List<string> listFormResult)
        {
            //mes改造->批次  模式 支持主动获取结果，从线取由plc主动发送，不支持主动获取结果
            if (StartModee == SystemSet.StartMode.Batch && fix.FormOrCap != 2)
            {
                return true;
            }

            if (!_iFactory.GetFormResultSTF(fix, ref listFormResult))
            {
                fix.Errorr = Common.Resource.Resource.getFormResultFailed;
                SendTip(fix.FixtureID, Log.Leaver.Err, fix.Errorr);
                return false;
            }
            if (listFormResult.Count == 0)
            {
                fix.Errorr = string.Format(Common.Resource.Resource.Thread0Send25);
                SendTip(fix.FixtureID, Log.Leaver.Err, fix.Errorr);
                return false;
            }
            if (listFormResult.Count < _config.TotalChlCountEachFix)
            {
                fix.Errorr = string.Format(Common.Resource.Resource1.Thread1Send20, listFormResult.Count);
                SendTip(fix.FixtureID, Log.Leaver.Err, fix.Errorr);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 发送获取夹具简化状态命令时，获取阻塞
        /// </summary>
        public bool GetFixStatus()
        {
            // Returns false only in Batch mode with IsMesReform off, and only while some fixture
            // among the first TotalFixCount is in the GetResult stage; in every other case it
            // returns true.
            if (StartModee == SystemSet.StartMode.Batch && !_config.IsMesReform)
            {
                for (int iFixtureID = 0; iFixtureID < _config.TotalFixCount; iFixtureID++)
                {
                    FixtureStatus fix = _listFistureStatus[iFixtureID];
                    //遍历每个夹具状态，如果有一个夹具状态是正在做测试，就返回false
                    if (fix.Progres == FixtureStatus.Progress.GetResult)
                    {
                        LogFile.LogHit(string.Format("夹具{0}正在执行获取结果", fix.FixtureID));
                        return false;
                    }
                }
            }
            else
            {
                return true;
            }
            return true;

        }

        /// <summary>
        /// 检查通道状态，如果异常就锁通道，发送锁通道命令，把信息写到文件
        /// </summary>
        /// <param name="fix"></param>
        private void LockTempErr(FixtureStatus fix)
        {
            try
            {
                // Only Batch mode checks channels; other modes return without doing anything.
                if (StartModee != Common.SystemSet.StartMode.Batch)
                {
                    return;
                }
                List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
                // Maps the 1-based fixture number to a 1-based device number; with FixCountEachDev
                // 4, fixture 5 gives (4/4)+1 = 2.
                UInt16 DeviceID = (byte)(((fix.FixtureID - 1) / Config.FixCountEachDev) + 1);
                for (int index = 0; index < listFixtureConfig.Count; index++)
                {
                    byte UnitID = listFixtureConfig[index].UnitID;
                    int ChlID = listFixtureConfig[index].ChlID;
                    Channel channel = Client.LookForChl(DeviceType, DeviceID, UnitID, ChlID);
                    // Channels that are missing, offline or have no auxiliary channel are skipped
                    // without any action.
                    if (channel == null || !channel.IsOnline)
                    {
                        continue;
                    }
                    if (channel.ListAuxChl.Count <= 0)
                    {
                        continue;
                    }
                    // Takes the upper 16 bits of the first auxiliary channel's CCap; a value of 1
                    // (for example CCap 0x00010000) records the lock reason in the action log and
                    // saves a lock entry to the CSV.
                    if ((short)(channel.ListAuxChl[0].CCap >> 16 & 0xffff) == 1)
                    {
                        string strMsg = Common.Resource.Resource.NetWorkMsg0Send25;
                        if (channel != null)
                        {
                            channel.ChlLockReason = strMsg;
                            LogAction.WriteLine(Common.LogAction.LogType.LockChannel, "Auto", channel.ChlLockReason, new List<Channel>() { channel });
                        }
                        ChlLock.SaveLockCSV(_client, _client.SvrIP, DeviceType, DeviceID, UnitID, ChlID, strMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("LockTempErr()" + ex.ToString());
            }
        }
        #endregion
        #region SZHX
        /// <summary>
        /// Fills the host name and local IP only if they are still blank, then starts the export
        /// loop on a background thread, so that thread does not keep the process alive on exit.
        /// </summary>
        public void SZHX_InitExportChlStatus()
        {
            if (string.IsNullOrWhiteSpace(_strHostName))
                _strHostName = Dns.GetHostName();
            if (string.IsNullOrWhiteSpace(_strLocalIP))
                _strLocalIP = GetLocalIp();

            ThreadStart ts = new ThreadStart(RunThreadExportChlStatusSZHX);
            Thread runThread = new Thread(ts) { IsBackground = true};
            runThread.Start();
        }

        /// <summary>
        /// Each pass starts with a fixed delay, then repeats forever. If export is off, it polls
        /// every 5 s. If the table check fails, it waits 60 s and sets online, so the start tip is
        /// sent again once the check next passes. If no BTS channels are found, it retries after 1
        /// s.
        /// </summary>
        private void RunThreadExportChlStatusSZHX()
        {
            //设置线程语言
            BTS.RefreshLanguage(_sysConfig.Language, null, true);

            try
            {
                bool online = false;

                Thread.Sleep(10000);
                // The interval is in seconds; for example, 30 gives 30000 ms.
                int sleeptime = (int)_config.ChlStatusExportInterval * 1000; //秒转换成毫秒
                SendTip(0, Log.Leaver.Info, Common.Resource.Resource.startExportChlStatusThread);
                while (true)
                {
                    //没有开启相关功能则跳过
                    if (!_config.IsExportSql)
                    {
                        Thread.Sleep(5000);
                        continue;
                    }
                    if (!this.CheckSqlTableGALDADOR(ExportLayerTypeGALDADOR.ChlStatus))
                    {
                        online = true;
                        Thread.Sleep(60 * 1000);
                        continue;
                    }
                    if (online)
                    {
                        online = false;
                        //如果刚刚上线，给一个通知
                        SendTip(0, Log.Leaver.Info, Common.Resource.Resource.startExportChlStatusThread);
                    }

                    DateTime dtStart = DateTime.Now;

                    //查找所有通道
                    List<Channel> listChls = _client?.LookForAllChls(Common.DevType.type.BTS);
                    if (listChls == null || listChls.Count == 0)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    this.ExportChlStatusSZHX(listChls);

                    // Only the rest of the interval is slept, so with 30000 ms and a pass that
                    // took 1200 ms the thread sleeps 28800 ms; a pass longer than the interval
                    // starts the next one at once.
                    int runtime = (int)((TimeSpan)(DateTime.Now - dtStart)).TotalMilliseconds;
                    if (runtime < sleeptime)
                    {
                        Thread.Sleep(sleeptime - runtime);
                    }

                }
            }
            catch (ThreadAbortException)
            {
                LogFile.LogErr(Common.Resource.Resource.endExportChlStatusthread);
                SendTip(0, Log.Leaver.Info, Common.Resource.Resource.endExportChlStatusthread);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// Builds the SQL header once, then one data row per channel, dropping blank rows. An
        /// upload is attempted only if at least one row exists, so an empty batch returns true. A
        /// failed upload sends an error tip and returns false.
        /// </summary>
        private bool ExportChlStatusSZHX(List<Channel> listChl)
        {
            try
            {
                string sqlHead = GetSqlHead(_exportChlStatusFieldGALDADOR.ToList(), _chlStatusTableNameGALDADOR, ExportLayerTypeGALDADOR.ChlStatus);
                List<string> sqlDataList = new List<string>();
                foreach (var chl in listChl)
                {
                    var dicData = GetDicValueChlStatusData(chl);
                    string sqlData = GetSqlData(ExportLayerTypeGALDADOR.ChlStatus, dicData);
                    if (!string.IsNullOrWhiteSpace(sqlData))
                    {
                        sqlDataList.Add(sqlData);
                    }
                }
                if (sqlDataList.Count > 0 && !UploadDataToSqlGALDADOR(sqlHead, sqlDataList))
                {
                    SendTip(0, Log.Leaver.Err, $"{GetExportLayerTypeText(ExportLayerTypeGALDADOR.ChlStatus)} {Common.Resource.Resource.upDatabaseFailed}");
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
        /// Returns true at once when SQL export is off. Otherwise the fixture must pass CheckFinsh,
        /// and SZHXExportSqlData must succeed. It returns true only if the fixture's progress is
        /// still Export after the upload, and only then resets ExportErrCnt to 0. A successful
        /// upload in any other stage sends an error tip and returns false.
        /// </summary>
        private bool ExportToSqlSZHX(FixtureStatus fix)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(_strHostName))
                    _strHostName = Dns.GetHostName();

                //如果没有开转数功能则直接退出
                if (!_config.IsExportSql)
                    return true;

                List<FixtureConfig> listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                if (!CheckFinsh(fix, listFixtureConfig))
                {
                    return false;
                }
                if (!SZHXExportSqlData(fix))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Err, Common.Resource.Resource.dataUploadFailed);
                    return false;
                }
                else if (fix.Progres != FixtureStatus.Progress.Export)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Err, string.Format(Common.Resource.Resource1.Export1Send3, FixtureStatus.Text(fix.Progres)));
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.Hit, Common.Resource.Resource.Export0Send2);
                    fix.ExportErrCnt = 0;
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        #endregion

    }
}
