/*
 * Controls the press beds of an automated line: it sends bed open/close commands to a PLC through
 * _client, fetches start capacity per barcode from a MES web service, checks temperature spread,
 * and runs background threads for pressure protection and a stop-line-needle cycle. For each call,
 * OpenBed and CloseBed pick one bed variant by the configured start mode, and each variant reads
 * PLC status bits before it sends a command. SetStartCap calls GetCapStartValue first, then builds
 * one step per barcode into fix.DicStepList. ChlStatusChangedPreeePrt fills listChlStatus from
 * channel events, and the RunPressPrt loop drains it every two seconds. The fix.bStopLineNeedl and
 * fix.bStopLineNeedling flags link StopLineNeedleCnd, RunStopLineNeedle and CheckStopLineNeedle.
 */
namespace AutoLine
{
    using Common;
    using Resource = Common.Resource;
    using Network;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    public partial class AutoLine
    {
        /// <summary>
        /// 异常通知PLC1状态
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="listFixtureConfig"></param>
        private void SendBedOpenDisConnect(FixtureStatus fix, List<FixtureConfig> listFixtureConfig)
        {
            try
            {
                // Fixture IDs start at 1 and are grouped per device. For example, with
                // FixCountEachDev = 4 and FixtureID = 6, the device index is 5 / 4 + 1 = 2 and the
                // bed index is 5 % 4 = 1, so bed number 2 is sent.
                int ndevIndex = (fix.FixtureID - 1)/Config.FixCountEachDev + 1;
                int nBedID = (fix.FixtureID - 1) % _config.FixCountEachDev;
                // Only bed indexes 0 to 2 can receive the open command here. A fixture in position
                // 3 or higher of its device returns without doing anything.
                if ( nBedID >= 3)
                {
                    return;
                }
                // The loop looks for the first configured channel that meets every condition. Once
                // the stop and open commands are sent, the break keeps it to one stop and one open
                // per call.
                foreach (FixtureConfig fCfg in listFixtureConfig)
                {
                    // A configured channel that cannot be found is skipped.
                    Channel cfgChl = LookForChl(fix.FixtureID, fCfg, false);
                    if (cfgChl == null)
                    {
                        continue;
                    }
                    //判断工步类型
                    if (cfgChl.WorkTypee != WorkType.type.PsuV && cfgChl.WorkTypee != WorkType.type.PsuC && cfgChl.WorkTypee != WorkType.type.UpgradeFirmware)
                    { 
                        continue; 
                    }
                    // Only protection codes 199 and 430 lead to the stop-and-open sequence. Any
                    // other code leaves this channel alone.
                    if (cfgChl.PrtCode != 199 && cfgChl.PrtCode != 430)
                    {
                        continue;//暂时这个通道可能没取到数据,这样处理有点不太完美，正常应该放在psu或通道异常中处理
                    }            
                    // Every channel of the fixture is stopped, not only the matching one. The
                    // AllowStopWhenPause setting is passed through to the stop request.
                    List<Channel> listStopChl = GetFixChl(fix);
                    _client.SendStop(listStopChl, _sysConfig.sysSet.AllowStopWhenPause);
                    LogAction.WriteLine(LogAction.LogType.NWdxcsleanBed, _client.UserInfo.UserStr, " ", listStopChl);
                    // The 500 ms pause separates the stop request from the open command sent to
                    // the PLC.
                    System.Threading.Thread.Sleep(500);
                    //通知PLC1开线体
                    _client.SendBedOpenClose(DeviceType, (byte)ndevIndex, (byte)(nBedID + 1), true);
                    SendTip(fix.FixtureID, Log.Leaver.Debug, Resource.Resource.sendOpenBed); 
                    break;
                }
            }          
            catch(Exception ep)
            {
                // Exceptions are reported as an error tip that names this method. They are not
                // rethrown, so the caller sees no failure.
                SendTip(fix.FixtureID, Log.Leaver.Error, "SendBedOpenDisConnect()" + ep.ToString());
            }  
        }
        /// <summary>
        /// 获取电池起点容量
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="mesRequestInfo"></param>
        /// <param name="dicValue"></param>
        /// <returns></returns>
        private bool GetCapStartValue(FixtureStatus fix, MesRequestInfo mesRequestInfo, ref Dictionary<string, double> dicValue)
        {
            // For each non-blank barcode, one getParametricValue request for parameter "ALLC" goes
            // to MES, and the result is stored in dicValue under that barcode. The method returns
            // false at the first non-zero return code or exception, and entries added before that
            // point stay in dicValue. It returns true once all barcodes are done, and also when
            // there are none.
            try
            {
                foreach (BarcodeDefine b in fix.ListBarcode)
                {
                    if (string.IsNullOrWhiteSpace(b.Barcode))
                    {
                        continue;
                    }

                    // A new service proxy and response object are created for each barcode.
                    WebReference_GetParametricValue.GetParametricValueServiceService gpv = new WebReference_GetParametricValue.GetParametricValueServiceService();
                    WebReference_GetParametricValue.getParametricValueResponse gpvp = new WebReference_GetParametricValue.getParametricValueResponse();
                    gpv.Url = mesRequestInfo.URL;
                    // MesTimeOut is a string. If it is not numeric, int.Parse throws, the catch
                    // runs, and the method returns false.
                    gpv.Timeout = int.Parse(mesRequestInfo.MesTimeOut);
                    gpv.Credentials = new System.Net.NetworkCredential(mesRequestInfo.MesUserName, mesRequestInfo.MesPasswd);
                    gpv.PreAuthenticate = true;
                    WebReference_GetParametricValue.GetParametricValueRequestData[] gpvrd = new WebReference_GetParametricValue.GetParametricValueRequestData[1];
                    WebReference_GetParametricValue.getParametricValue getPvData = new WebReference_GetParametricValue.getParametricValue();
                    getPvData.GetParametricValueRequest = new WebReference_GetParametricValue.GetParametricValueRequest();
                    getPvData.GetParametricValueRequest.site = mesRequestInfo.Site;
                    // The request user is read from _config.MesUserName, not from mesRequestInfo.
                    // SetStartCap fills both from the same setting.
                    getPvData.GetParametricValueRequest.user = _config.MesUserName;
                    getPvData.GetParametricValueRequest.sfc = b.Barcode;
                    gpvrd[0] = new WebReference_GetParametricValue.GetParametricValueRequestData();
                    gpvrd[0].parameter = "ALLC";
                    getPvData.GetParametricValueRequest.parametricDataArray = gpvrd;


                    // In DebugMode no network call is made. A response with code 0 and the single
                    // value "5000" is built locally, so each barcode gets 5000.
                    if (_config.DebugMode)
                    {
                        gpvp.@return = new WebReference_GetParametricValue.GetParametricValueResponse();
                        gpvp.@return.code = 0;
                        WebReference_GetParametricValue.GetParametricValueData[] pvd = new WebReference_GetParametricValue.GetParametricValueData[1];
                        pvd[0] = new WebReference_GetParametricValue.GetParametricValueData();
                        pvd[0].value = "5000";
                        gpvp.@return.parametricDataArray = pvd;
                    }
                    else
                    {
                        gpvp = gpv.getParametricValue(getPvData);
                    }
                    // A return code of 0 is the only success case. Any other code is logged along
                    // with the MES message, and the method stops.
                    int returnCode = gpvp.@return.code;
                    string code = gpvp.@return.message;
                    if (returnCode == 0)
                    {
                        LogMESHit(fix.FixtureID, Log.Leaver.User, SystemSet.InterfaceType.catlCellCheckData, string.Format(Common.Resource.Resource1.catlCellCheckInterfaceCallTip1, returnCode));
                    }
                    else
                    {
                        LogMESHit(fix.FixtureID, Log.Leaver.Error, SystemSet.InterfaceType.catlCellCheckData, string.Format(Common.Resource.Resource2.catlCellCheckInterfaceCallTip1, returnCode, code));
                        return false;
                    }
                    // Only the first element of the returned data array is read.
                    string value = gpvp.@return.parametricDataArray[0].value;
                    // Any other value must parse as a double. If parsing fails, the catch returns
                    // false and the remaining barcodes are not queried.
                    if (value != "22652")
                    {
                        // Assigning through the indexer means a repeated barcode overwrites the
                        // earlier value instead of throwing.
                        dicValue[b.Barcode] = double.Parse(value);
                    }            
                }

                return true;
            }
            catch(Exception ep)
            {
                // Errors go to a fixture tip and produce false. SetStartCap then returns without
                // adding any steps.
                SendTip(fix.FixtureID, Log.Leaver.Error, ep.ToString());
                return false;
            }
        }
        /// <summary>
        /// 设置起点容量
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="step"></param>
        private void SetStartCap(FixtureStatus fix, Step step)
        {
            // The steps run in order: check the switch and device type, build the MES request from
            // config, resolve the resource name, log the request, fetch the values, then add one
            // StepDefine per barcode that has a value. Each early return leaves fix.DicStepList
            // unchanged.
            try
            {
                if (!_config.GetStartCap)
                {
                    return;
                }
                // This compares enum values, so any device type ordered before this one is
                // rejected with the noStartCap tip.
                if (_devType < Common.DevType.type.BTS8000constantTemperatureHumidityExperimental_KB)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Resource.noStartCap);
                    return;
                }
                Dictionary<string, double> dicStartValue = new Dictionary<string, double>();
                MesRequestInfo mesRequestInfo = new MesRequestInfo();
                // All four MES settings must be non-blank. If any is missing, fix.Errorr is set to
                // the IFactory0Send32 text and no request is made.
                if (!string.IsNullOrWhiteSpace(_config.MesUserName) && !string.IsNullOrWhiteSpace(_config.MesPasswd)
                    && !string.IsNullOrWhiteSpace(_config.MesURL) && !string.IsNullOrWhiteSpace(_config.MesTimeout))
                {
                    mesRequestInfo.MesUserName = _config.MesUserName;
                    mesRequestInfo.MesPasswd = _config.MesPasswd;
                    mesRequestInfo.MesTimeOut = _config.MesTimeout;
                    string mesSite = "";
                    // If no site can be found, the error is recorded on the fixture and reported,
                    // and no URL or request follows.
                    if (!GetSite(fix, _config, out mesSite))
                    {
                        fix.Errorr = Common.Resource.Resource.mesConfigFailed;
                        SendTip(fix.FixtureID, Log.Leaver.Error, fix.Errorr);
                        return;
                    }
                    mesRequestInfo.Site = mesSite;
                    string mesUrl = "";
                    // The URL depends on the start mode and on the getParametricValue URL type.
                    if (!GetMesUrl(fix, _config, StartModee, MesUrlType.getParametricValue, out mesUrl))
                    {
                        fix.Errorr = Common.Resource.Resource.mesUrlErr;
                        SendTip(fix.FixtureID, Log.Leaver.Error, fix.Errorr);
                        return;
                    }
                    mesRequestInfo.URL = mesUrl;
                }
                else
                {
                    fix.Errorr = string.Format(Resource.Resource.IFactory0Send32);
                    SendTip(fix.FixtureID, Log.Leaver.Error, fix.Errorr);
                    return;
                }

                SendTip(fix.FixtureID, Log.Leaver.User, Resource.Resource.getStartCap);
           
                string l_str = string.Empty;
                l_str = string.Format(Resource.Resource1.getBatteryStartCap, FixtureStatus.Text(fix.Modee));
                LogMESHit(fix.FixtureID, Log.Leaver.User, SystemSet.InterfaceType.catlCellCheckData, l_str);

                string resourceName = string.Empty;
                int deviceIndex = 0;
                // If the resource lookup fails, the error text includes whatever deviceIndex the
                // lookup left in place. It is 0 if the lookup did not set it.
                if (!GetResource_ToFixID(fix.FixtureID, ref resourceName, ref deviceIndex))
                {
                    fix.Errorr = Resource.Resource.device + "：" + deviceIndex.ToString() + "，" + Resource.Resource.ExportN20Send4;
                    SendTip(fix.FixtureID, Log.Leaver.Error, fix.Errorr);
                    return;
                }
                mesRequestInfo.Resource = resourceName;
                l_str = string.Format(Resource.Resource1.getMesStartCap, resourceName);
                LogMESHit(fix.FixtureID, Log.Leaver.User, SystemSet.InterfaceType.catlCellCheckData, l_str);

                // The password is logged only after passing through MesPasswdEncryptedString, not
                // as stored in config.
                l_str = string.Format(Resource.ResourceN.getParametricValue, mesRequestInfo.Site, mesRequestInfo.MesUserName, MesPasswdEncryptedString(mesRequestInfo.MesPasswd), mesRequestInfo.Resource, mesRequestInfo.URL);
                LogMESHit(fix.FixtureID, Log.Leaver.User, SystemSet.InterfaceType.catlCellCheckData, l_str);

                //向Mes取起点容量
                if (!GetCapStartValue(fix, mesRequestInfo, ref dicStartValue))
                {
                    // GetCapStartValue has already logged the failure. No steps are added, even
                    // for barcodes fetched before the failure.
                    return;
                }

                foreach (BarcodeDefine b in fix.ListBarcode)
                {
                    if (string.IsNullOrWhiteSpace(b.Barcode))
                    {
                        continue;
                    }

                    // Serializing and deserializing with Json.NET makes an independent copy of the
                    // step for each barcode. Without it, every StepDefine would share one Limit
                    // object, and the last capacity written would apply to all of them.
                    Step tempStep = Newtonsoft.Json.JsonConvert.DeserializeObject<Step>(Newtonsoft.Json.JsonConvert.SerializeObject(step));
                    tempStep.ListStep[0].Limit.CapEngStartValue = new CapEngStart();
                    // The start capacity is multiplied by 3600, which converts per-hour units to
                    // per-second units. A MES value of 5000 becomes 18,000,000. A barcode skipped
                    // in GetCapStartValue (value "22652") has no key here, so it gets no step and
                    // the remaining barcodes carry on.
                    if (!dicStartValue.ContainsKey(b.Barcode))
                    {
                        continue;
                    }
                    tempStep.ListStep[0].Limit.CapEngStartValue.Cap = dicStartValue[b.Barcode] * 3600; ;
                    // Only capacity comes from MES. Energy start and the clear value are set to
                    // zero.
                    tempStep.ListStep[0].Limit.CapEngStartValue.Eng = 0;
                    tempStep.ListStep[0].Limit.CapEngStartValue.ClearValue = 0;

                    // The StepDefine ties the copied step to the barcode's device, unit and
                    // channel. SetChlInfo is called only after all these fields are set.
                    StepDefine StepDefine = new StepDefine();
                    StepDefine.ChlStep = tempStep;
                    StepDefine.ChlID = b.ChlID;
                    StepDefine.DevID = b.DevID;
                    StepDefine.UnitID = b.UnitID;
                    StepDefine.DevType = (byte)DeviceType;
                    StepDefine.SetChlInfo();

                    // A list is created for a DevID the first time it is needed. Later steps are
                    // appended, so calling this method again adds a second set of entries.
                    if (!fix.DicStepList.ContainsKey(b.DevID))
                    {
                        fix.DicStepList[b.DevID] = new List<StepDefine>();
                    }
                    fix.DicStepList[b.DevID].Add(StepDefine);
                }

            }
            catch (Exception ep)
            {
                // Exceptions here are only written to the log file, and fix.Errorr is not changed.
                LogFile.LogErr("SetStartCap()" + ep.ToString());
            }
        }
        /// <summary>
        /// 温差保护功能
        /// </summary>
        public void JudgeTempOKCatl(FixtureStatus fix)
        {
            // This check only raises an error tip. It does not stop channels or change progress.
            try
            {
                if (!_config.bDiffTempValue) //判断开关（温差值取消）
                {
                    return;
                }

                // The config list is indexed from zero, so the fixture ID is reduced by one.
                List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
                if (listFixtureConfig.Count <= 0)
                {
                    return;
                }
                // This uses the same device grouping as SendBedOpenDisConnect. With 4 fixtures per
                // device, fixture 5 maps to device 2.
                ushort devID = (ushort)((fix.FixtureID - 1) / Config.FixCountEachDev + 1);

                // The progress condition comes from the first configured channel's DevID.
                // Temperatures are compared only when that condition reports bClose.
                ProgressCnd cnd = GetProgressCnd(fix, listFixtureConfig[0].DevID);
                if (cnd == null) { return; }

                if (cnd.bClose)
                {
                    List<double> listTemp = new List<double>();
                    foreach (FixtureConfig fixconfig in listFixtureConfig)
                    {

                        Channel cfgChl = Client.LookForChl(DeviceType, (int)devID, (int)fixconfig.UnitID, fixconfig.ChlID);
                        if (cfgChl != null)
                        {
                            // A channel counts only if its aux is online and it has at least one
                            // aux channel. The first aux temperature is converted to a display
                            // value in degrees C.
                            if (cfgChl.IsAuxOnline && cfgChl.ListAuxChl.Count > 0)
                            {
                                double dDisplayValue = SystemUnit.ToDisplayValue((float)cfgChl.ListAuxChl[0].Temp, Unit.UnitIndex.Unit_C);
                                listTemp.Add(dDisplayValue);
                            }
                        }
                    }
                    // The spread is the maximum minus the minimum. For example, readings of 25.0,
                    // 27.5 and 26.0 give 2.5. With a configured limit of "2", 2.5 > 2 and the tip
                    // is sent.
                    double MaxMinTemp = listTemp.Max() - listTemp.Min();
                    if (_config.listDiffTempValue.Count >= fix.FixtureID)//情况：程序更新后，之前老的界面也会出现该控件 ，但是其参数为""
                    {
                        // Limits are stored per fixture as strings and parsed on every check,
                        // indexed by FixtureID - 1. A value that is not numeric throws, and the
                        // catch logs it.
                        double dDiffTemp = double.Parse(_config.listDiffTempValue[fix.FixtureID - 1]);
                        if (MaxMinTemp > dDiffTemp)
                        {
                            string Errs = string.Format(Common.Resource.ResourceN.DiffTemp, MaxMinTemp, dDiffTemp, listTemp.Max(), listTemp.Min());
                            SendTip(fix.FixtureID, Log.Leaver.Error, Errs);
                        }
                    }

                }
            }
            catch (Exception ep)
            {
                // Exceptions are only logged, so one bad fixture does not stop checks for the
                // others.
                LogFile.LogErr("JudgeTempOKCatl()" + ep.ToString());
            }
        }
        /// <summary>
        /// 气压保护
        /// </summary>
        private void PressPrtLockFix()
        {
            // A new thread is started only when there is none or the previous one has ended, so
            // repeated calls never run two monitors at once. As a background thread, it does not
            // keep the process alive.
            if (ThreadPressPrt == null || ThreadPressPrt.IsAlive == false)
            {
                ThreadPressPrt = new Thread(RunPressPrt);
                ThreadPressPrt.IsBackground = true;
                ThreadPressPrt.Start();
            }
        }
        /// <summary>
        /// This waits for the client, subscribes the protection handler to the online BTS4000
        /// channels, then checks collected protection events every two seconds without end.
        /// </summary>
        private void RunPressPrt()
        {
            try
            {
                BTS.RefreshLanguage(_sysConfig.Language);
                // The client is polled every 2 s, and the loop keeps waiting for as long as
                // _client is null.
                while (true)
                {
                    if (_client != null)
                    {
                        break;
                    }
                    Thread.Sleep(2000);
                }
                // Only BTS4000 channels are looked up. A null list ends the thread without any
                // subscription.
                List<Channel> listDevID = _client.LookForAllChls(Common.DevType.type.BTS4000);
                if (listDevID == null)
                {
                    return;
                }
                // Grouping by DevUid only changes the visiting order. Every channel in every group
                // is still considered.
                var queryDevID = from newDevs in listDevID
                                 group newDevs by newDevs.DevUid into newTable
                                 select newTable;
                foreach (var newTable in queryDevID)
                {
                    if (newTable.Count() < 1) continue;
                    foreach (var newDevGroup in newTable)
                    {
                        // A channel that is offline at this moment is never subscribed, because
                        // this pass runs once per thread start.
                        if (newDevGroup.IsOnline)
                        {
                            // Removing the handler before adding it leaves exactly one
                            // subscription per channel, even when a restarted thread runs this
                            // pass again.
                            newDevGroup.WorkTypeChange -= ChlStatusChangedPreeePrt;
                            newDevGroup.WorkTypeChange += ChlStatusChangedPreeePrt;
                        }
                    }
                }
                while (true)
                {
                    // While the switch is off, listChlStatus is not cleared, so events collected
                    // meanwhile are all processed once it is turned on.
                    if (_config.IsPressPrtLock) //启动启动 
                    {
                        foreach (Channel chl in listChlStatus)
                        {
                            //判断是否为夹具气压并气压保护
                            if (IsfsVacuumPrt(chl.PrtCode))
                            {
                                // The lock threshold is parsed again for each matching channel. A
                                // value that is not numeric throws and ends the thread through the
                                // catch.
                                int nPressPrtLockCount = int.Parse(_config.PressPrtLockCount);
                                // The fixture is found from the channel's device and unit IDs. If
                                // no fixture status matches, the event is dropped.
                                int nFixIndex = _FactoryFireAlarmTcp.GetFixID(chl.DevID, chl.UnitID);
                                var query = from fix in _listFistureStatus where fix.FixtureID == nFixIndex select fix;
                                FixtureStatus fixStatus = query.FirstOrDefault();
                                if (fixStatus != null)
                                {
                                    // The counter goes up once for each recorded protection event
                                    // and is not reset here. The fixture is locked only when it is
                                    // unlocked and the count exceeds the limit. For example, with
                                    // a limit of "3", the fourth event locks it.
                                    fixStatus.PerssPrtLockFixNum++;
                                    if (fixStatus.StorageLockStatus == eLockStatus.None)
                                    {
                                        if (fixStatus.PerssPrtLockFixNum > nPressPrtLockCount)
                                        {
                                            RunSetLocationLock(fixStatus, eLockStatus.inLock, Resource.Resource.leskLock);
                                        }
                                    }
                                }
                            }
                        }
                        // The collected events are cleared after each pass, so each event adds to
                        // a fixture's count once.
                        listChlStatus.Clear();
                    }
                    System.Threading.Thread.Sleep(2000);
                }
            }
            catch (Exception ep)
            {
                // Any exception ends this thread. A later PressPrtLockFix call can start a new one
                // because IsAlive is then false.
                LogFile.LogErr("检测气压保护出错" + ep.ToString());
            }
        }
        /// <summary>
        /// 监听通道的状态
        /// </summary>
        /// <param name="chl"></param>
        /// <param name="Status"></param>
        private void ChlStatusChangedPreeePrt(Channel chl, string Status)
        {
            try
            {
                // Only the status string "保护" is recorded. A channel that raises it twice is added
                // twice and is counted twice by RunPressPrt.
                if (chl != null)
                {
                    if (Status.Equals("保护"))
                    {
                        listChlStatus.Add(chl);
                    }
                }
            }
            catch (Exception ep)
            {
                LogFile.LogErr("Site PressPrtLock " + ep.ToString());
            }
        }
        /// <summary>
        /// 扎钉机停机逻辑
        /// </summary>
        private void StopLineNeedleCnd(FixtureStatus fix  )
        {
            // The flag is reset at every call. It becomes true right away when the feature is off,
            // when no stop time is stored, or when too few days have passed. Otherwise it stays
            // false until RunStopLineNeedle sets it.
            fix.bStopLineNeedl = false;
            if (!_config.bStopLineNeedle)
            {
                fix.bStopLineNeedl = true;
                return;
            }
            // The stop time is read from the ini key for this fixture. If the stored or default
            // value parses to DateTime.MinValue, the fixture counts as having no recorded stop and
            // proceeds. StopLineNeedleTime is parsed as a whole number of days.
            string str = ReadIniStr(string.Format("StopLineNeedlTime{0}", fix.FixtureID), "0001.01.01 00:00:00");
            int nDays = int.Parse(_config.StopLineNeedleTime);
            fix.StopLineTime = DateTime.Parse(str);
            if (fix.StopLineTime == DateTime.MinValue)
            {
                fix.bStopLineNeedl = true;
                return;
            }
            // TimeSpan.Days counts whole days only. With a limit of 7, a gap of 7 days 20 hours
            // gives 7, which is not greater than 7, so the fixture proceeds. A gap of 8 days
            // starts the stop cycle.
            if ((DateTime.Now - fix.StopLineTime).Days > nDays)
            {
                // All thread slots are scanned, but bStopLineNeedling is set as soon as one thread
                // starts. Later free slots then skip this fixture, so each fixture gets at most
                // one running stop thread.
                for (int i = _threadStopLineNeedle.Length, j = 0; j < i; j++)
                {
                    if (_threadStopLineNeedle[j] == null || _threadStopLineNeedle[j].IsAlive == false)
                    {
                        if (fix.bStopLineNeedl == false && fix.bStopLineNeedling == false)
                        {
                            fix.bStopLineNeedling = true;
                            _threadStopLineNeedle[j] = new Thread(RunStopLineNeedle);
                            _threadStopLineNeedle[j].IsBackground = true;
                            // The fixture is passed as the thread argument and cast back in
                            // RunStopLineNeedle.
                            _threadStopLineNeedle[j].Start(fix);
                        }
                    }
                }
            }
            else
                fix.bStopLineNeedl = true;
        }
        /// <summary>
        /// 执行扎钉机停机动作 DW005改动
        /// </summary>
        /// <param name="obj"></param>
        private void RunStopLineNeedle(Object obj)
        {
            // This loops once per second. In each pass it calls OpenBed when the PLC condition has
            // held past the configured time, and CloseBed when it does not hold. The loop ends
            // when the close count runs out or the fixture enters debug mode.
            FixtureStatus fix = obj as FixtureStatus;
            try
            {
                // Outside CATL start modes, this returns with bStopLineNeedl still false. The
                // finally block clears only bStopLineNeedling.
                if (!SystemSet.IsCATL(StartModee))
                {
                    return;
                }

                List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
                if (listFixtureConfig == null || listFixtureConfig.Count < 1)
                {
                    return;
                }
                // The PLC device ID is derived from the fixture and the DevID of its first
                // configured channel.
                ushort nPlcIndex = GetZwjDevID(fix.FixtureID, listFixtureConfig[0].DevID);
                //从设备列表中找到对应的PlcStatus
                Device dev = _client.LookForDev(DeviceType, nPlcIndex);
                if (dev == null)
                {
                    return;
                }
                SendTip(fix.FixtureID, Log.Leaver.Debug, Resource.Resource.begin + Resource.Resource.StopLineNeedle);
                var pcsStatusPrg = new PlcStatusProgressCnd(true);//开线体状态
                //开线体
                DateTime lastOpenTime = DateTime.Now;
                // Both settings are parsed as integers, one in seconds and one as a count. A value
                // that is not numeric throws, and the catch logs it.
                int mSetTime = int.Parse(_config.StopLineNeedleCloseTime);
                int closeCount = int.Parse(_config.StopLineNeedleCloseCount);
                // The counter starts at 1 and is incremented before it is compared. With a close
                // count of 3, OpenBed is sent twice, and the third time the time limit is passed
                // ends the loop.
                int currentCloseCount = 1;
                while (true)
                {

                    // Switching the fixture to debug mode ends the cycle at once and marks the
                    // stop as complete.
                    if (fix.Modee == FixtureStatus.Mode.debug)
                    {
                        fix.bStopLineNeedling = false;
                        fix.bStopLineNeedl = true;
                        break;
                    }
                    if (JudgePlcStatusProgressCnd(fix, dev, pcsStatusPrg))
                    {   //开线体成功并且时间够长

                        // lastOpenTime is reset only when the condition fails. While the condition
                        // keeps holding, each pass after the limit is passed increments the
                        // counter again.
                        if ((DateTime.Now - lastOpenTime).TotalSeconds > mSetTime)
                        {
                            currentCloseCount++;
                            if (currentCloseCount > closeCount) break;//退出停线体流程
                            OpenBed(fix, dev);
                            Thread.Sleep(1000);
                        }


                    }
                    // The status is read again after the first branch. Each pass in which the
                    // condition fails restarts the timer and sends CloseBed again.
                    if (!JudgePlcStatusProgressCnd(fix, dev, pcsStatusPrg))
                    {
                        lastOpenTime = DateTime.Now;
                        CloseBed(fix, dev);
                    }
                    Thread.Sleep(1000);
                }
                SendTip(fix.FixtureID, Log.Leaver.Debug, Resource.Resource.StopLineNeedle + Resource.Resource.finish);
                // Completion is flagged only on a normal exit from the loop. An exception leaves
                // bStopLineNeedl false.
                fix.bStopLineNeedl = true;
                return;
            }
            catch(Exception ep)
            {
                LogFile.LogErr("RunStopLineNeedle()" + ep.ToString());
                return;
            }
            finally
            {
                fix.bStopLineNeedling = false;//只有停线体流程执行完成后才退出(fix.bStopLineNeedl = true)
            }
        }

        /// <summary>
        /// 开线体
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="dev"></param>
        private void OpenBed(FixtureStatus fix, Device dev)
        {
            // The start mode selects one of three bed variants. Any start mode not listed here
            // sends nothing.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ZwjProj || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                      || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee)
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SOHUMSL2pumpProj || SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
            {
                OpenN2Bed(fix, dev);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.EliPumpProj || _sysConfig.sysSet.StartModee == SystemSet.StartMode.THTFEProj)
            {
                OpenCloseTFEBed(fix, dev, true);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Logan3PTProj || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LongYJlbsProj)
            {
                Open3PTBed(fix, dev);
            }
        }
        /// <summary>
        /// 关线体
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="dev"></param>
        private void CloseBed(FixtureStatus fix, Device dev)
        {
            // This mirrors OpenBed. The TFE variant is called with false, and unlisted start modes
            // do nothing.
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ZwjProj || SystemSet.IsL52AutoProject(_sysConfig.sysSet.StartModee)
                      || SystemSet.IsC2AutoProject(_sysConfig.sysSet.StartModee) 
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SOHUMSL2pumpProj || SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee))
            {
                CloseN2Bed(fix, dev);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.EliPumpProj || _sysConfig.sysSet.StartModee == SystemSet.StartMode.THTFEProj)
            {
                OpenCloseTFEBed(fix, dev, false);
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Logan3PTProj || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LongYJlbsProj)
            {
                Close3PTBed(fix, dev);
            }
        }
        private void OpenN2Bed(FixtureStatus fix, Device dev)
        {
            // Only bed indexes 0 to 3 are handled. Status bits are read at offsets 4 + n and 8 +
            // n. For bed index 2 these are bits 6 and 10.
            int nBedID = (fix.FixtureID - 1) % _config.FixCountEachDev;
            if (nBedID >= 4)
            {
                return;
            }
            // The open command is sent only when bit 4 + n is set and bit 8 + n is clear. The
            // opposite combination, and the case where both bits match, each produce their own
            // debug tip instead.
            if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)(4 + nBedID)) == true && dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)(8 + nBedID)) == false)
            {
                SendTip(fix.FixtureID, Log.Leaver.User, string.Format(Resource.Resource1.SdOpPressCom, nBedID + 1));
                _client.SendBedOpenClose(DeviceType, dev.DevID, (byte)(nBedID + 1), true);
            }
            else if (!dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)(4 + nBedID)) && dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)(8 + nBedID)))
            {
                SendTip(fix.FixtureID, Log.Leaver.Debug, string.Format(Resource.Resource.OpenNoSendOpCommand));
            }
            else
            {
                SendTip(fix.FixtureID, Log.Leaver.Debug, string.Format(Resource.Resource.StartNoSendOpCommand));
            }
        }
        private void CloseN2Bed(FixtureStatus fix, Device dev)
        {
            int nBedID = (fix.FixtureID - 1) % _config.FixCountEachDev;
            if (nBedID >= 4)
            {
                return;
            }
            // A close is considered only when bit 4 + n is clear and bit 8 + n is set. It is sent
            // only if bit 48 + n and bit 0 + n are both set, and each missing bit gives its own
            // tip. For bed index 1, the bits checked are 5, 9, 49 and 1.
            if (!dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)(4 + nBedID)) && dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)(8 + nBedID)))
            {
                if (!dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)(48 + nBedID)))
                {
                    SendTip(fix.FixtureID, Log.Leaver.User, string.Format(Resource.Resource1.SendClsPressNoTray, nBedID + 1));
                }
                else if (!dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)(0 + nBedID)))
                {
                    SendTip(fix.FixtureID, Log.Leaver.User, string.Format(Resource.Resource1.SendClsPressNoPlace, nBedID + 1));
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.User, string.Format(Resource.Resource1.SendMaClsPreCmd, nBedID + 1));
                    _client.SendBedOpenClose(DeviceType, dev.DevID, (byte)(nBedID + 1), false);
                }
            }
            else if (dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)(4 + nBedID)) && !dev.PlcStatusN2.GetStatus((Device.PlcStatus24Ch.StatusType)(8 + nBedID)))
            {
                SendTip(fix.FixtureID, Log.Leaver.Debug, string.Format(Resource.Resource.CloseNoSendClsCmd));
            }
            else
            {
                SendTip(fix.FixtureID, Log.Leaver.Debug, string.Format(Resource.Resource.StartNoSendClsCmd));
            }
        }
        private void OpenCloseTFEBed(FixtureStatus fix, Device dev, bool bOpen)
        {
            int nBedID = (fix.FixtureID - 1) % _config.FixCountEachDev;
          
            // This handles bed indexes 0 to 2 and sends the command with no PLC status check,
            // followed by a tip.
            if (nBedID >= 3)
            {
                return;
            }
            if (bOpen)
            {
                _client.SendBedOpenClose(DeviceType, dev.DevID, (byte)(nBedID + 1), true);
                SendTip(fix.FixtureID, Log.Leaver.User, string.Format(Resource.Resource1.SdOpPressCom, nBedID + 1));
            }
            else
            {
                _client.SendBedOpenClose(DeviceType, dev.DevID, (byte)(nBedID + 1), false);
                SendTip(fix.FixtureID, Log.Leaver.User, string.Format(Resource.Resource1.SdOpPressCom, nBedID + 1));
            }
        }
        /// <summary>
        /// 三层塔灯箱子模式开线体
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="dev"></param>
        private void Open3PTBed(FixtureStatus fix, Device dev)
        {
            // The tray index comes from the fixture's position within the device. An index beyond
            // the PLC status list returns without a command.
            int Tray3PTIndex = Get3PTTrayIndexInDev(fix.FixtureID, dev.DevID);
            if (Tray3PTIndex >= dev.Plc3PT.ListStatus.Count)
            {
                return;
            }
            // The open command is sent only when PressPW is enabled and SendOpenMachinePW is not.
            // The tip shows Tray3PTIndex / 2 + 1, while the command uses Tray3PTIndex + 1. For
            // index 3, the tip shows 2 and the command uses 4.
            if (dev.Plc3PT.ListStatus[Tray3PTIndex].Enable(Device.PlcLY3PTItem.type.PressPW) &&
                !dev.Plc3PT.ListStatus[Tray3PTIndex].Enable(Device.PlcLY3PTItem.type.SendOpenMachinePW))
            {
                SendTip(fix.FixtureID, Log.Leaver.User, string.Format(Resource.Resource1.SdOpPressCom, Tray3PTIndex / 2 + 1));
                _client.SendBedOpenClose(DeviceType, dev.DevID, (byte)(Tray3PTIndex + 1), true);
            }
            else if (!dev.Plc3PT.ListStatus[Tray3PTIndex].Enable(Device.PlcLY3PTItem.type.PressPW) &&
                dev.Plc3PT.ListStatus[Tray3PTIndex].Enable(Device.PlcLY3PTItem.type.SendOpenMachinePW))
            {
                SendTip(fix.FixtureID, Log.Leaver.Debug, string.Format(Resource.Resource.OpenNoSendOpCommand));
            }
            else
            {
                SendTip(fix.FixtureID, Log.Leaver.Debug, string.Format(Resource.Resource.StartNoSendOpCommand));
            }
        }

        /// <summary>
        /// 三成塔箱子模式关线体
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="dev"></param>
        private void Close3PTBed(FixtureStatus fix, Device dev)
        {
            int Tray3PTIndex = Get3PTTrayIndexInDev(fix.FixtureID, dev.DevID);;
            if (Tray3PTIndex >= dev.Plc3PT.ListStatus.Count)
            {
                return;
            }
            // A close is considered when PressPW is disabled and SendOpenMachinePW is enabled.
            if (!dev.Plc3PT.ListStatus[Tray3PTIndex].Enable(Device.PlcLY3PTItem.type.PressPW) &&
                dev.Plc3PT.ListStatus[Tray3PTIndex].Enable(Device.PlcLY3PTItem.type.SendOpenMachinePW))
            {
                // In LY3Pt start modes, NoTray and TrayExistHardware must both be enabled, and
                // then TrayArrived and SoftwareExit must both be enabled. Otherwise a tip is sent
                // and no close command goes out.
                if (SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
                {
                    if (!dev.Plc3PT.ListStatus[Tray3PTIndex].Enable(Device.PlcLY3PTItem.type.NoTray) ||
                         !dev.Plc3PT.ListStatus[Tray3PTIndex].Enable(Device.PlcLY3PTItem.type.TrayExistHardware))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.User, string.Format(Resource.Resource1.Notraysendclosefail, (Tray3PTIndex / 2 + 1)));
                        return;
                    }
                    else if (!dev.Plc3PT.ListStatus[Tray3PTIndex].Enable(Device.PlcLY3PTItem.type.TrayArrived) ||
                         !dev.Plc3PT.ListStatus[Tray3PTIndex].Enable(Device.PlcLY3PTItem.type.SoftwareExit))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.User, string.Format(Resource.Resource1.NoArrsendclosefail, (Tray3PTIndex / 2 + 1)));
                        return;
                    }
                }
                SendTip(fix.FixtureID, Log.Leaver.User, string.Format(Resource.Resource1.SendMaClsPreCmd, (Tray3PTIndex / 2 + 1)));
                _client.SendBedOpenClose(DeviceType, dev.DevID, (byte)(Tray3PTIndex + 1), false);
            }
            else if (dev.Plc3PT.ListStatus[Tray3PTIndex].Enable(Device.PlcLY3PTItem.type.PressPW) &&
                !dev.Plc3PT.ListStatus[Tray3PTIndex].Enable(Device.PlcLY3PTItem.type.SendOpenMachinePW))
            {
                SendTip(fix.FixtureID, Log.Leaver.Debug, string.Format(Resource.Resource.CloseNoSendClsCmd));
            }
            else
            {
                SendTip(fix.FixtureID, Log.Leaver.Debug, string.Format(Resource.Resource.StartNoSendClsCmd));
            }
        }

        private bool CheckStopLineNeedle(FixtureStatus fix, ProgressCnd cnd, ref bool bChanged)
        {
            // This acts only in the StopLineNeedle progress state, after the stop cycle has
            // flagged completion. THTFE and TianNeng move on to GetMesBarInfo and return true.
            // Other modes move on to GetBarcode and set bChanged, but still return false.
            if (fix.Progres == FixtureStatus.Progress.StopLineNeedle && fix.bStopLineNeedl)
            {
                if (StartModee == SystemSet.StartMode.THTFEProj
                 || StartModee == SystemSet.StartMode.TianNengProj)
                {
                    SaveProgress(fix, FixtureStatus.Progress.GetMesBarInfo, true);
                    bChanged = true;
                    return true;
                }
                else
                {
                    SaveProgress(fix, FixtureStatus.Progress.GetBarcode, true);
                    bChanged = true;
                }
            }
            return false;
        }
        /// <summary>
        /// 长时间停机赋真空
        /// </summary>
        private void StopLineAutoVaccumTiming()
        {
            try
            {
                // As with the pressure thread, a new vacuum thread starts only when none exists or
                // the last one has ended.
                if (_thradAutoVacuum == null || _thradAutoVacuum.IsAlive == false)
                {
                    _thradAutoVacuum = new Thread(RunStopLineAutoVaccum);
                    _thradAutoVacuum.IsBackground = true;
                    _thradAutoVacuum.Start();
                }
            }
            catch (Exception ep)
            {
                LogFile.LogErr(ep.ToString());
            }
        }
    }
}
