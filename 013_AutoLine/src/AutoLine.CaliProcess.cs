/*
 * Runs the calibration stage of each fixture's progress cycle. Check methods move a fixture's
 * saved progress from Caliing to CaliAnalyticThrow to CaliFinish and then onward. Per-cycle Run
 * methods do the work for the current stage, branching on the start mode and on _config.bNewCali.
 * Result uploads run on one shared background thread, tracked by _threadCaliAnalyticThrow and
 * _currCaliAnalyticThrowFixID; that thread sets the fixture's GetCaliAnalyticThrowFinished flag,
 * which the CaliAnalyticThrow check then waits for. A calibration-window callback moves fixtures
 * to CaliAnalyticThrow, and further helpers build channel results from a tray's database records
 * and resolve MES addresses.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Common;
using Common.FunctionalFormula;
using static Common.MiniCellConfig;
using static Common.SysSet;
using Interface.LeakRate;
using Bramedor.BTS.Service;
using NwCaliUI.TaskPage;
using WCFManager;

namespace AutoLine {
    public partial class AutoLine {

        /// <summary>
        /// 据料盘码查找机台数据库 并返回解析后的通道信息
        /// </summary>
        private bool GetdicChannelResultByTray(FixtureStatus fix, out Dictionary<int, ChannelResult> dicChannelResult, out string strFileName, int nCount)
        {
            // Both out values are set before the try, so every return path, including the catch,
            // leaves them defined: an empty dictionary and an empty file name.
            dicChannelResult = new Dictionary<int, ChannelResult>();
            strFileName = string.Empty;
            try
            {
                // Outside DMG and EGL this stays empty, so nothing reads DCIR data later.
                Dictionary<int, DcrParam> dcrParam = new Dictionary<int, DcrParam>();
                if (StartModee == Common.SystemSet.StartMode.DMG || StartModee == Common.SystemSet.StartMode.EGL)
                {
                    // Entries are looked up below by chl.Index + 1, the same key used for the
                    // result dictionary.
                    dcrParam = GeDCIRValue(fix);
                }
                //需要从此盘中获取结果的夹具通道范围
                List<FixtureConfig> listChl = _config.GetChlConfig(fix.FixtureID - 1);
                foreach (FixtureConfig chl in listChl)
                {
                    // Channels rejected by EliminationNoStartChl are skipped and get no entry in
                    // the result.
                    if (EliminationNoStartChl(fix, chl))
                    {
                        Common.Channel ch = LookForChl(fix.FixtureID, chl);
                        // One channel that cannot be found fails the whole call. Entries already
                        // added stay in the out dictionary, so callers must check the return value
                        // rather than the dictionary.
                        if (ch == null)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Fail,
                                string.Format(Common.Resource.Resource1.analyseNoChl, chl.Remark));
                            return false;
                        }

                        // nCount selects a window of 16 channel indexes, nCount*16 through
                        // nCount*16+15. For example, nCount = 1 keeps indexes 16..31, and index 32
                        // is skipped.
                        if (ch.Index > (nCount + 1) * 16 - 1 || ch.Index < nCount * 16)
                        {

                            continue;
                        }

                        ///获取单步信息
                        Common.Step step = Common.MySql.GetStepChlInfo(_client.SvrIP, (byte)ch.DevType, ch.DevID,
                            ch.UnitID, ch.ChlID, 0, -1);
                        // A channel with no step record stops the scan and returns false.
                        if (step == null)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Success, Common.Resource.Resource.getLocalStepEmpty);
                            return false;
                        }
                        // This is overwritten for each accepted channel, so the caller receives
                        // the step file name of the last channel processed.
                        strFileName = step.StepFileName;

                        //获取测试ID
                        uint testID = GetTestID(fix, chl);
                        // A test ID of 0 is treated as missing and fails the call.
                        if (testID == 0)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Fail,
                                string.Format(Common.Resource.Resource1.uploadeTestIDErr, chl.Remark));
                            return false;
                        }
                        ChannelResult channelResult = new ChannelResult();
                        //电池料盘码
                        channelResult.BatteryCode = GetBarcode(ch, testID);
                        //查询云端步次结果
                        if (!GetlistStepResult(fix, chl, ch, testID, step, ref channelResult))
                        {
                            return false;
                        }
                        if (StartModee == Common.SystemSet.StartMode.DMG)
                        {
                            DcrParam param = new DcrParam();
                            // If this channel has no DCIR entry, a fresh DcrParam is used, so V1,
                            // V2 and Dcir take its default values.
                            if (dcrParam.ContainsKey(chl.Index + 1))
                                param = dcrParam[chl.Index + 1];
                            channelResult.V1 = (int)param.V1;
                            channelResult.V2 = (int)param.V2;
                            channelResult.Dcir = (decimal)param.DCIR;
                        }
 
                        if (StartModee == Common.SystemSet.StartMode.EGL)
                        {
                            decimal DCR = 0;
                            DcrParam param = new DcrParam();
                            if (dcrParam.ContainsKey(chl.Index + 1))
                                param = dcrParam[chl.Index + 1];
                            // The value is parsed through its string form. When parsing fails,
                            // TryParse leaves DCR at 0, so Dcir becomes 0.
                            decimal.TryParse(param.DCIR.ToString(), out DCR);
                            channelResult.Dcir = DCR;
                        }

                        // The indexer assignment overwrites a repeated key instead of throwing, as
                        // Add would.
                        dicChannelResult[chl.Index + 1] = channelResult;

                    }
                }
                return true;
            }
            catch (Exception exc)
            {
                // Any exception is logged and reported as a plain false, in the same way as the
                // data failures above.
                LogFile.LogErr("GetdicChannelResult()" + exc.ToString());
                return false;
            }
        }

        public void StartWCFM2()
        {
            // The flag is set before the service start is requested, so it is true even if the
            // start call throws.
            IsWCFStartServer = true;
            MiddleNotify.Instance.StartWcfService(_config.WCFBatteryBaseAddress, _config.WCFBatteryServiceAddress, 0);
        }

        /// <summary>
        /// Returns true whenever the fixture is in Caliing, whether or not a transition happened.
        /// bChanged is only ever set to true here, never cleared.
        /// </summary>
        private bool CheckProCaliing(FixtureStatus fix, bool bClose, ref bool bChanged)
        {
            if (fix.Progres == FixtureStatus.Progress.Caliing)
            {
                if (Common.SystemSet.IsWX(StartModee) ||Common.SystemSet.IsLY3PtProj(StartModee))
                {
                    // With the old probe module, once WXCalied is set, the WX calibration flag is
                    // cleared and the fixture advances to result upload.
                    if (fix.WXCalied && !_config.bNewCali)
                    {
                        fix.WXCaliing = false;
                        SaveProgress(fix, FixtureStatus.Progress.CaliAnalyticThrow);
                        bChanged = true;
                    }
                }
                // This if/else is separate from the WX/3PT check above, so in WX and 3PT modes the
                // else branch also runs. When the fixture is not closed, CaliFinish is set only if
                // the progress was not already moved to CaliAnalyticThrow just above.
                if(StartModee == Common.SystemSet.StartMode.CC2_EGL)
                {
                    // A side counts as pending only if it was selected for calibration and has not
                    // finished. If neither side was selected, the fixture advances at once. With
                    // left selected but bLeftCaliFinish still false, it stays in Caliing.
                    bool IsCaliFinish = true;
                    if (fix.bLeftCali && !fix.bLeftCaliFinish)
                    {
                        IsCaliFinish = false;
                    }
                    if (fix.bRightCali && !fix.bRightCaliFinish)
                    {
                        IsCaliFinish = false;
                    }
                    if (IsCaliFinish)
                    {
                        SaveProgress(fix, FixtureStatus.Progress.CaliAnalyticThrow);
                        bChanged = true;
                    }
                }
                else
                {
                    if (!bClose && fix.Progres == FixtureStatus.Progress.Caliing)
                    {
                        SaveProgress(fix, FixtureStatus.Progress.CaliFinish);
                        bChanged = true;
                    }
                }
                return true;
            }
            return false;
        }
        private bool CheckProCaliAnalyticThrow(FixtureStatus fix, ref bool bChanged)
        {
            // Leaves CaliAnalyticThrow only after RunCaliAnalyticThrow, on the upload thread, has
            // set GetCaliAnalyticThrowFinished.
            if (fix.Progres == FixtureStatus.Progress.CaliAnalyticThrow)
            {
                if (fix.GetCaliAnalyticThrowFinished)
                {
                    SaveProgress(fix, FixtureStatus.Progress.CaliFinish);
                    bChanged = true;
                }
                return true;
            }
            return false;
        }
        private bool CheckProCaliFinish(FixtureStatus fix, ref bool bChanged)
        {
            if (fix.Progres == FixtureStatus.Progress.CaliFinish)
            {
                // Any calibration task still held by the window for this fixture is released,
                // through ControlInvoke on the window rather than by a direct call.
                if (_nwCaliUIWnd.QueryExistenceTask(fix.FixtureID))
                {
                    CrossThreadAccess.ControlInvoke(_nwCaliUIWnd, new System.Action(() =>
                    {
                        _nwCaliUIWnd.ReleaseFixTask(fix.FixtureID);
                    }));
                }
                if (StartModee == Common.SystemSet.StartMode.N2 ||
                       StartModee == Common.SystemSet.StartMode.HKS)
                {
                    // bChanged takes GetAutoCaliFromSql's result here, so unlike the other
                    // branches it can become false.
                    bChanged = GetAutoCaliFromSql(fix);
                }
                else if (Common.SystemSet.IsLY3PtProj(StartModee))
                {
                    // 3PT moves on to ApplyDisconnPress immediately after calibration finishes.
                    SaveProgress(fix, FixtureStatus.Progress.ApplyDisconnPress);
                    bChanged = true;
                }
                else if (Common.SystemSet.IsWX(StartModee))
                {
                    // In WX mode progress is not changed here. Only the old module calls
                    // CheckNeedClearCaliTask, and the new module does nothing in this branch.
                    if (!_config.bNewCali)
                    {
                        CheckNeedClearCaliTask(fix.FixtureID);
                    }
                }
                else if (StartModee == Common.SystemSet.StartMode.CC2_EGL)
                {
                    //清理缓存两轴运行校准参数
                    foreach (int DevID in fix.ListDevID)
                    {
                        // Each device of a CC2_EGL fixture has its own calibration task ID, so
                        // each one is released separately.
                        int EglFixID = GetCailFixID_CC2_EGL(fix.FixtureID, DevID);
                        if (_nwCaliUIWnd.QueryExistenceTask(EglFixID))
                        {
                            CrossThreadAccess.ControlInvoke(_nwCaliUIWnd, new System.Action(() =>
                            {
                                _nwCaliUIWnd.ReleaseFixTask(EglFixID);
                            }));
                        }
                    }
                    // The fixture returns to Free only if every device is reachable, has a PLC
                    // status object, and reports 0 for the insulation-test calibration result at
                    // this fixture's floor. A missing status stops the loop at once; a nonzero
                    // result clears bAll but the remaining devices are still checked.
                    bool bAll = true;
                    foreach (int DevID in fix.ListDevID)
                    {
                        Common.Device dev = null;
                        if (_client != null && _client.Connected)
                        {
                            // The (byte) cast keeps only the low 8 bits of DevID, so DevID 257
                            // becomes 1.
                            dev = _client.LookForDev(DeviceType, (ushort)(byte)DevID);
                        }
                        Common.Device.PlcStatusMTW plcStatusMTW = null;
                        if (dev != null)
                        {
                            plcStatusMTW = dev.PlcStatusMTWs;
                        }
                        if (plcStatusMTW == null)
                        {
                            bAll = false;
                            break;
                        }
                        int floor = 0;

                        floor = GetFixIndexinDev(fix.FixtureID, (ushort)DevID);
                        if (plcStatusMTW.GetStatus(Common.Device.PlcStatusMTW.type.FTS_InsulationTestCalibrationResult, (ushort)DevID, floor) != 0)
                        {
                            bAll = false;
                        }
                    }
                    if (bAll)
                    {
                        SaveProgress(fix, FixtureStatus.Progress.Free);
                        bChanged = true;
                    }

                }
                return true;
            }
            return false;
        }

        public void RunProWaitCali(FixtureStatus fix)
        {
            try
            {
                // GetProgressCnd returning null means nothing is done on this call.
                ProgressCnd cnd = GetProgressCnd(fix, 1);
                if (cnd == null)
                    return;
                if (StartModee == Common.SystemSet.StartMode.CC2_EGL)
                {
                    // CalibrationStatus index 0 belongs to the left side and index 1 to the right.
                    // A selected side whose entry is not 2 counts as still waiting. Once 5 minutes
                    // have passed since BeginPreCaliTime, the timeout error is set and logged
                    // again on each call.
                    if ((fix.bLeftCali && cnd.CalibrationStatus.Count > 0 && cnd.CalibrationStatus[0] != 2) ||
                        (fix.bRightCali && cnd.CalibrationStatus.Count > 1 && cnd.CalibrationStatus[1] != 2))
                    {
                        if ((DateTime.Now - fix.BeginPreCaliTime).TotalMinutes >= 5)//等待开盖接近超时报警
                        {
                            fix.Errorr = Common.Resource.Resource.waitToolTimeOut;
                            LogFile.LogErr(fix.Errorr);
                        }
                    }
                }
                else if (!cnd.bClose)
                {
                    // Everything in this branch runs only while cnd.bClose is false. With the old
                    // module, the shared caliPipe records which fixture is calibrating.
                    if (!_config.bNewCali)
                    {
                        caliPipe.CaliingFixId = fix.FixtureID;
                    }
                    if (StartModee == Common.SystemSet.StartMode.N2 ||
                        StartModee == Common.SystemSet.StartMode.HKS)
                    {
                        // The new module keeps a start status for each fixture, while the old call
                        // sets a single status.
                        if (_config.bNewCali)
                        {
                            SetCaliStatus_New(fix.FixtureID, N2Define.N2CaliStatus.Start);
                        }
                        else
                        {
                            SetCaliStatus(N2Define.N2CaliStatus.Start);
                        }
                        if ((DateTime.Now - fix.BeginPreCaliTime).TotalMinutes >= 5)//等待开盖接近超时报警
                        {
                            // For N2/HKS the timeout error is set without being logged.
                            fix.Errorr = Common.Resource.Resource.closeBedTimeout;

                        }
                    }
                    else if (Common.SystemSet.IsLY3PtProj(StartModee))
                    {
                        if ((DateTime.Now - fix.BeginPreCaliTime).TotalMinutes >= 5)//等待开盖接近超时报警
                        {
                            fix.Errorr = Common.Resource.Resource.closeBedTimeout;
                            LogFile.LogErr(fix.Errorr);
                        }
                    }
                    else if (Common.SystemSet.IsWX(StartModee))
                    {
                        if ((DateTime.Now - fix.BeginPreCaliTime).TotalMinutes >= 5)//等待开盖接近超时报警
                        {
                            fix.Errorr = Common.Resource.Resource.closeBedTimeout;
                            LogFile.LogErr(fix.Errorr);
                        }
                    }

                    // This tip is sent on every call while the bed is not closed, whatever the
                    // mode in this branch.
                    SendTip(fix.FixtureID, Common.Log.Leaver.Success,
                        string.Format(Common.Resource.Resource.AutoLineN20Send33));
                    // Maps the 1-based fixture to its 1-based device. With FixCountEachDev = 4,
                    // fixture 6 gives (5 / 4) + 1 = 2. A value of 0 would throw, and the catch
                    // below would log it.
                    int devID = (fix.FixtureID - 1) / _config.FixCountEachDev + 1;
                    if (Common.SystemSet.IsLY3PtProj(StartModee))
                    {
                        // A bed command is sent only for 3PT and N2/HKS; WX gets only the tip
                        // above. The tray index from Get3PTTrayIndexInDev is raised by 1 before it
                        // is sent.
                        _client.SendBedOpenClose(DeviceType, (ushort)(byte)devID, (byte)(Get3PTTrayIndexInDev(fix.FixtureID, devID) + 1), false);
                    }
                    else if (StartModee == Common.SystemSet.StartMode.N2 ||
                        StartModee == Common.SystemSet.StartMode.HKS)
                    {
                         _client.SendBedOpenClose(DeviceType, (ushort)(byte)devID, (byte)GetN2FloorID(fix), false);
                    }
                }
            }
            catch (System.Exception exc)
            {
                // Only the exception message is logged here, not the stack trace.
                LogFile.LogErr(exc.Message);
            }

        }

        public void RunProCaliRunning(FixtureStatus fix)
        {
            try
            {
                ///新/老探针模块分离
                if (_config.bNewCali == true)
                {
                    RunProCaliRunning_New(fix);
                }
                else
                {
                    RunProCaliRunning_Old(fix);
                }
            }
            catch (System.Exception exc)
            {
                LogFile.LogErr(exc.ToString());
            }
        }

        public void RunProCaliRunning_New(FixtureStatus fix)
        {
            // TNC runs with N2 and HKS here. Start modes not listed in this chain do nothing.
            if (StartModee == Common.SystemSet.StartMode.N2 || StartModee == Common.SystemSet.StartMode.TNC || StartModee == Common.SystemSet.StartMode.HKS)
            {
                RunProCaliRunningN2_New(fix);
            }
            else if (Common.SystemSet.IsLY3PtProj(StartModee))
            {
                RunProCaliRunning3PT_New(fix);
            }
            else if (Common.SystemSet.IsWX(StartModee))
            {
                RunProCaliRunningWX_New(fix);
            }
            else if (StartModee == Common.SystemSet.StartMode.CC2_EGL)
            {
                RunProCaliRunningCC2_EGL(fix);
            }
        }
        public void RunProCaliRunning_Old(FixtureStatus fix)
        {
            if (StartModee == Common.SystemSet.StartMode.N2 || StartModee == Common.SystemSet.StartMode.TNC || StartModee == Common.SystemSet.StartMode.HKS)
            {
                RunProCaliRunningN2(fix);
            }
            else if (Common.SystemSet.IsLY3PtProj(StartModee))
            {
                RunProCaliRunning3PT(fix);
            }
            else if (Common.SystemSet.IsWX(StartModee))
            {
                // WaitPowerOnTimes drops by one on each call, and a tip is sent at each multiple
                // of 5. The elapsed figure is (SendSingleStartCmdTimeOut - WaitPowerOnTimes) * 10;
                // with a timeout of 30 and 25 remaining, it shows 50.
                if (fix.WaitPowerOnTimes > 0)
                {
                    if (fix.WaitPowerOnTimes % 5 == 0)
                        SendTip(fix.FixtureID, Common.Log.Leaver.Success,
                            string.Format(Common.Resource.Resource2.waitCaliPowOn,
                            (SendSingleStartCmdTimeOut - fix.WaitPowerOnTimes) * 10,
                            FTSOutputTraySuccess));
                    fix.WaitPowerOnTimes--;
                    if (Config.DebugMode)
                    {
                        // In debug mode the whole timeout is subtracted as well. From 30 with a
                        // timeout of 30 this gives 29 - 30 = -1, so the next call skips the wait.
                        fix.WaitPowerOnTimes -= SendSingleStartCmdTimeOut;
                        SendTip(fix.FixtureID, Common.Log.Leaver.Info,
                           string.Format(Common.Resource.Resource.waitCaliPowOn));
                    }

                    return;
                }
                // WXCaliing prevents a second start while calibration is running. CheckProCaliing
                // clears it once WXCalied is set.
                if (!fix.WXCaliing)
                {
                    RunProCaliRunningWX(fix, true);
                }
            }

        }

        public void StartCaliAnalyticThrowThread(FixtureStatus fix)
        {
            // Only one upload thread exists for all fixtures. While it is busy, the request is
            // refused with a tip naming the fixture being uploaded, and the caller has to ask
            // again on a later cycle.
            if (_threadCaliAnalyticThrow != null && _threadCaliAnalyticThrow.IsAlive)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Fail, string.Format(Common.Resource.Resource1.CaliUploading, _currCaliAnalyticThrowFixID));
            }
            else
            {
                _threadCaliAnalyticThrow = new System.Threading.Thread((ParameterizedThreadStart)RunProCaliAnalyticThrow);
                // As a background thread it does not keep the process alive on exit.
                _threadCaliAnalyticThrow.IsBackground = true;
                _threadCaliAnalyticThrow.Start(fix);
            }
        }
        public void RunProCaliAnalyticThrow(object objFix)
        {
            try
            {
                // The language is refreshed on this new thread before it produces any resource
                // text for tips.
                Common.BTS.RefreshLanguage(_sysConfig.Language, null, true);
                FixtureStatus fix = objFix as FixtureStatus;
                if (fix != null)
                {
                    _currCaliAnalyticThrowFixID = fix.FixtureID;
                    RunCaliAnalyticThrow(fix);
                }
            }
            catch (System.Exception exc)
            {
                LogFile.LogErr(exc.ToString());
            }

            // The fixture ID is cleared after every run, including failed ones, so the busy tip
            // above shows 0 only between runs.
            _currCaliAnalyticThrowFixID = 0;
        }

        void RunCaliAnalyticThrow(FixtureStatus fix)
        {
            // The error count is raised at the start of each upload attempt, whether or not the
            // attempt succeeds.
            fix.FixErrorCount++;
            if (Common.SystemSet.IsWX(StartModee))
            {
                // A failed upload returns without setting the finished flag, so the fixture stays
                // in CaliAnalyticThrow.
                if (!WXUploadData_Cali(fix))
                    return;
            }
            else if (Common.SystemSet.IsLY3PtProj(StartModee))
            {
                if (!UploadData_Cali_3PT(fix))
                    return;
                // With only the left side calibrated, the finished flag is never set here; the
                // fixture goes back to WaitCali after a 2-second pause.
                if (fix.bLeftCali && !fix.bRightCali)
                {
                    System.Threading.Thread.Sleep(2000);
                    //读取完校准成功，伺服下电之后，仍需要继续从等待忙碌开始步骤，直到读到校准结果
                    SaveProgress(fix, FixtureStatus.Progress.WaitCali, true);
                    return;
                }
            }
            else if (StartModee == Common.SystemSet.StartMode.CC2_EGL)
            {
                if (!UploadData_Cali_CC2_EGL(fix))
                    return;
            }

            // Start modes not named above reach this line without any upload.
            fix.GetCaliAnalyticThrowFinished = true;

        }

        public void RunProCaliFinish(FixtureStatus fix)
        {
            try
            {
                if (_config.bNewCali == true)
                {
                    RunProCaliFinish_New(fix);
                }
                else
                {
                    // Only WX with M2DPL sends an outbound command. SendOutputTraySuccess works as
                    // a latch, so the command is not sent again after it succeeds.
                    if (Common.SystemSet.IsWX(StartModee) && _sysConfig.sysSet.IsM2DPL)
                    {
                        if (fix.SendOutputTraySuccess)
                        {
                            return;
                        }
                        // Both the fixture-to-cell mapping and the WX status for that cell are
                        // required. Without them, a failure tip is sent each time the method runs.
                        if (!_config.DicFixMapCellNew.ContainsKey(fix.FixtureID) || !WxStatusInfo.ContainsKey(_config.DicFixMapCellNew[fix.FixtureID]))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Fail, string.Format(Common.Resource.Resource.CaliFinishNoReq));
                            return;
                        }
                        string key = _config.DicFixMapCellNew[fix.FixtureID];

                        // A new IWCSInterface is created for each call, and the tray leaves
                        // through M2DPL using the cell and tray code recorded for this fixture.
                        bool Result = new IWCSInterface().SendOutPutCmdToM2DPL(WxStatusInfo[key].Cell, WxStatusInfo[key].TrayCode, _config.WCFDispatchServiceAddress, true);
                        //校准结束也走M2DPL出站
                        if (Result)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Success,
                          Common.Resource.Resource.M2DplOut);
                            fix.SendOutputTraySuccess = true;
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Fail, Common.Resource.Resource.M2DplOut);
                        }
                    }
                    else
                    {
                        // Every other mode marks the tray output as done at once, without sending
                        // anything.
                        fix.SendOutputTraySuccess = true;
                    }
                }
            }
            catch (System.Exception exc)
            {
                LogFile.LogErr(exc.ToString());
            }
        }
        void RunProCaliFinish_New(FixtureStatus fix)
        {
            // Same M2DPL outbound path as the old module, with the same latch on
            // SendOutputTraySuccess.
            if (Common.SystemSet.IsWX(StartModee) && _sysConfig.sysSet.IsM2DPL)
            {
                if (fix.SendOutputTraySuccess)
                {
                    return;
                }
                if (!_config.DicFixMapCellNew.ContainsKey(fix.FixtureID) || !WxStatusInfo.ContainsKey(_config.DicFixMapCellNew[fix.FixtureID]))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Fail, Common.Resource.Resource.CaliFinishNoReq);
                    return;
                }
                string key = _config.DicFixMapCellNew[fix.FixtureID];

                bool Result = new IWCSInterface().SendOutPutCmdToM2DPL(WxStatusInfo[key].Cell, WxStatusInfo[key].TrayCode, _config.WCFDispatchServiceAddress, true);
                //校准结束也走M2DPL出站
                if (Result)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Success,
                  Common.Resource.Resource.M2DplOut);
                    fix.SendOutputTraySuccess = true;
                }
                else
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Fail, Common.Resource.Resource.M2DplOut);
                }
            }
            else if (StartModee == Common.SystemSet.StartMode.CC2_EGL)
            {
                // ListDevID[0] is the left device and ListDevID[1] the right one. A read of the
                // calibration result is sent to each selected side. This branch has no latch, so
                // the read is sent on every call.
                if (fix.bLeftCali)
                {
                    this.SendContorOrder(MTWControlType.ReadCaliResult, new List<int>() { 0 }, fix, (ushort)fix.ListDevID[0]);
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.Info, Common.Resource.Resource.devID + fix.ListDevID[0].ToString() + Common.Resource.Resource.calied);
                }
                if (fix.bRightCali)
                {
                    this.SendContorOrder(MTWControlType.ReadCaliResult, new List<int>() { 0 }, fix, (ushort)fix.ListDevID[1]);
                    this.SendTip(fix.FixtureID, Common.Log.Leaver.Info, Common.Resource.Resource.devID + fix.ListDevID[1].ToString() + Common.Resource.Resource.calied);
                }
            }
        }

       

        /// <summary>
        /// Callback raised when the calibration window reports that auto calibration has ended. For
        /// N2/TNC/HKS, WX and 3PT, fixID is a 1-based fixture ID; for CC2_EGL, it is a calibration
        /// task ID that is mapped back below.
        /// </summary>
        private void _nwCaliUIWnd_actAutoLineEnd(int fixID)
        {
            try
            {
                if (StartModee == Common.SystemSet.StartMode.N2 || StartModee == Common.SystemSet.StartMode.TNC || StartModee == Common.SystemSet.StartMode.HKS)
                {
                    // fixID - 1 indexes the fixture list directly, so an ID out of range throws,
                    // and the catch below logs it.
                    FixtureStatus fix = _listFistureStatus[fixID - 1];
                    DorveMexTaskPage painet = _nwCaliUIWnd.GetCaliInfo(fixID);
                    if (painet != null)
                    {
                        // A Success status is sent whether or not the task page exists. Without a
                        // page, the fail-message calibration code and an empty export path are
                        // passed instead.
                        SetCaliStatus_New(fixID, N2Define.N2CaliStatus.Success, painet.AutoWnd.caliCode, painet.AutoWnd.autoCaliAccu.CaliAccuExportPath);
                    }
                    else
                    {
                        SetCaliStatus_New(fixID, N2Define.N2CaliStatus.Success, Common.Cail.CailEnum.autolineCaliCode.CaliFailMsg, "");
                    }

                    SaveProgress(fix, FixtureStatus.Progress.CaliAnalyticThrow);
                }
                else if (Common.SystemSet.IsWX(StartModee) || Common.SystemSet.IsLY3PtProj(StartModee))
                {
                    FixtureStatus fix = _listFistureStatus[fixID - 1];
                    SaveProgress(fix, FixtureStatus.Progress.CaliAnalyticThrow);
                }
                else if (StartModee == Common.SystemSet.StartMode.CC2_EGL)
                {
                    int DevID; int ChID;
                    // A negative DevID or ChID means the task ID could not be mapped. DevID is
                    // then used as a 1-based index into the fixture list, and ChID is matched
                    // against the fixture's device IDs.
                    GetFixDevIDByCailFixID(fixID, out DevID, out ChID);
                    if (DevID < 0 || ChID < 0)
                    {
                        LogFile.LogErr(string.Format("校准结束获取夹具号和通道号失败,{0},{1},{2}", fixID, DevID, ChID));
                        return;
                    }
                    FixtureStatus fix = _listFistureStatus[DevID - 1];
                    // A ChID that matches neither side changes no flag, but the completion check
                    // below still runs.
                    if (ChID == fix.ListDevID[0])///左侧通道校准结束
                        fix.bLeftCaliFinish = true;
                    else if (ChID == fix.ListDevID[1])///右侧通道校准结束
                        fix.bRightCaliFinish = true;

                    // Same rule as the CC2_EGL branch of CheckProCaliing. With both sides selected
                    // and only the left one finished, the result is false and progress is not
                    // changed.
                    bool IsEnsureCaliFinish = true;
                    if (fix.bLeftCali)
                    {
                        IsEnsureCaliFinish = IsEnsureCaliFinish & fix.bLeftCaliFinish;
                    }
                    if (fix.bRightCali)
                    {
                        IsEnsureCaliFinish = IsEnsureCaliFinish & fix.bRightCaliFinish;
                    }
                    if (IsEnsureCaliFinish)///判断是否确实校准结束
                    {
                        SaveProgress(fix, FixtureStatus.Progress.CaliAnalyticThrow);
                    }
                }
            }
            catch (System.Exception exc)
            {
                LogFile.LogErr("_nwCaliUIWnd_actAutoLineEnd()" + exc.ToString());
            }
        }

        public void RunNegaPressCali(FixtureStatus fix)
        {
            // CaliNeg and N2Neg share the N2 negative-pressure routine.
            if (StartModee == Common.SystemSet.StartMode.N2 ||
               StartModee == Common.SystemSet.StartMode.CaliNeg ||
               StartModee == Common.SystemSet.StartMode.HKS ||
               StartModee == Common.SystemSet.StartMode.N2Neg)
            {
                RunNegaPressCaliN2(fix);
            }
            else if (Common.SystemSet.IsLY3PtProj(StartModee))
            {
                RunNegaPressCali3PT(fix);
            }
            else if (StartModee == Common.SystemSet.StartMode.EVE_OCV)
            {
                // EVE_OCV replaces the shared caliPipe with a new CalibrationPipe on every call,
                // then runs the 3PT routine.
                caliPipe = new global::AutoLine.PowerCalibration.CalibrationPipe();
                RunNegaPressCali3PT(fix);
            }


        }

        private void CaliResult(bool bIsSuccess, string msg, int fixtureID = 0)
        {

        }

        void CaliFilePathRec(string filePath, int fixtureID)
        {
            try
            {
                FixtureStatus fix = null;
                // Fixtures are matched by FixtureID, not by position, and only the first
                // TotalFixCount entries are searched.
                for (int i = 0; i < _config.TotalFixCount; i++)
                {
                    if (_listFistureStatus[i].FixtureID == fixtureID)
                    {
                        fix = _listFistureStatus[i];
                        break;
                    }
                }
                if (fix != null)
                {
                    // The stored path is kept on the fixture for later steps; an unknown fixture
                    // ID is only logged.
                    fix.CaliExportFilePath = filePath;
                    SendTip(fix.FixtureID, Common.Log.Leaver.Success,
                        string.Format(Common.Resource.Resource1.GetCaliFileResp, filePath));
                }
                else
                {
                    LogFile.LogHit(string.Format("校准文件{0}回应找不到夹具{1}", filePath, fixtureID));
                }
            }
            catch (System.Exception exc)
            {
                LogFile.LogErr("CaliFilePathRec " + exc.ToString());
            }
        }

        private void CaliFinish(string msg)
        {

        }

        #region 漏率检测
        public void RunFlowRateTest(FixtureStatus fix)
        {
            // When no window exists yet, InitBlackLeakEvent is raised so a handler can create it.
            // The lines below use the window directly.
            if (fix.FlowRateTestWnd == null)
            {
                InitBlackLeakEvent?.Invoke(fix);
            }
            fix.FlowRateTestWnd.bFlowRate = true;
            fix.FlowRateTestWnd.Start(_config.FRFrockIP);
        }

        #endregion

        /// <summary>
        /// Gives the key used to look up detailed MES URLs in GetMesUrl. Most values map to their
        /// own enum name, but getOCVValue and getOCVTime map to different service names. Unlisted
        /// values give an empty key.
        /// </summary>
        public static string MesUrlTypeText(MesUrlType t)
        {
            switch (t)
            {
                case MesUrlType.CellTestIntegration:
                    return "CellTestIntegration";
                case MesUrlType.start:
                    return "start";
                case MesUrlType.postICResult:
                    return "postICResult";
                case MesUrlType.CompleteProcess:
                    return "CompleteProcess";
                case MesUrlType.CtiGetProcessFilePathAndStepByTrayId:
                    return "CtiGetProcessFilePathAndStepByTrayId";
                case MesUrlType.ctiGetSortingInfo:
                    return "ctiGetSortingInfo";
                case MesUrlType.miDataCollectForProcessLotForEach:
                    return "miDataCollectForProcessLotForEach";
                case MesUrlType.validate:
                    return "validate";
                case MesUrlType.MachineIntegration:
                    return "MachineIntegration";
                case MesUrlType.getCellListByTrayId:
                    return "getCellListByTrayId";
                case MesUrlType.getChannelStatus:
                    return "getChannelStatus";
                case MesUrlType.dataCollectForResource:
                    return "dataCollectForResource";
                case MesUrlType.getOCVValue:
                    return "MiBatchStartAndGetParameterServiceService";
                case MesUrlType.getOCVTime:
                    return "MiDGChargeServiceService";
                case MesUrlType.processLotStart:
                    return "processLotStart";
                case MesUrlType.getParametricValue:
                    return "getParametricValue";
                case MesUrlType.resourceChannelState:
                    return "resourceChannelState";
                default:
                    return string.Empty;
            }
        }

        public static string MesUrlTypeToolText(MesUrlType t)
        {
            // These are the display texts for the same enum values; resourceChannelState uses the
            // chlStatus resource.
            switch (t)
            {
                case MesUrlType.CellTestIntegration:
                    return Common.Resource.Resource.MesUrlTypeCellTestIntegration;
                case MesUrlType.start:
                    return Common.Resource.Resource.MesUrlTypestart;
                case MesUrlType.postICResult:
                    return Common.Resource.Resource.MesUrlTypepostICResult;
                case MesUrlType.CompleteProcess:
                    return Common.Resource.Resource.MesUrlTypeCompleteProcess;
                case MesUrlType.CtiGetProcessFilePathAndStepByTrayId:
                    return Common.Resource.Resource.MesUrlTypeCtiGetProcessFilePathAndStepByTrayId;
                case MesUrlType.ctiGetSortingInfo:
                    return Common.Resource.Resource.MesUrlTypectiGetSortingInfo;
                case MesUrlType.miDataCollectForProcessLotForEach:
                    return Common.Resource.Resource.MesUrlTypemiDataCollectForProcessLotForEach;
                case MesUrlType.validate:
                    return Common.Resource.Resource.MesUrlTypevalidate;
                case MesUrlType.MachineIntegration:
                    return Common.Resource.Resource.MesUrlTypeMachineIntegration;
                case MesUrlType.getCellListByTrayId:
                    return Common.Resource.Resource.MesUrlTypegetCellListByTrayId;
                case MesUrlType.getChannelStatus:
                    return Common.Resource.Resource.MesUrlTypegetChannelStatus;
                case MesUrlType.dataCollectForResource:
                    return Common.Resource.Resource.MesUrlTypedataCollectForResource;
                case MesUrlType.getOCVValue:
                    return Common.Resource.Resource.MesUrlTypegetOCVValue;
                case MesUrlType.getOCVTime:
                    return Common.Resource.Resource.MesUrlTypegetOCVTime;
                case MesUrlType.processLotStart:
                    return Common.Resource.Resource.MesUrlTypeprocessLotStart;
                case MesUrlType.getParametricValue:
                    return Common.Resource.Resource.MesUrlTypegetParametricValue;
                case MesUrlType.resourceChannelState:
                    return Common.Resource.Resource.chlStatus;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Picks the URL according to the configured style: a global prefix, a detailed global
        /// table, a per-region prefix or a per-region detailed table. The region styles use
        /// fix.MesRegionName as the key. Returns false with an empty string if the chosen style has
        /// no usable entry.
        /// </summary>
        public static bool GetMesUrl(FixtureStatus fix, AutoLineSysConfig config, Common.SystemSet.StartMode startMode, MesUrlType t, out string strMesUrl)
        {
            strMesUrl = "";
            if (config.selectMesUrlConfigType == MesUrlConfigType.urlPrefix)
            {
                // A blank or whitespace-only MesURL counts as not configured and returns false.
                if (!string.IsNullOrWhiteSpace(config.MesURL))
                {
                    strMesUrl = PrefixCompletion(config.MesURL, startMode, t);
                    return true;
                }
            }
            else if (config.selectMesUrlConfigType == MesUrlConfigType.urlDetailed)
            {
                string urlKey = MesUrlTypeText(t);
                // A null table is treated the same as a missing key.
                if (config.DirSelectMesUrl != null && config.DirSelectMesUrl.ContainsKey(urlKey))
                {
                    strMesUrl = config.DirSelectMesUrl[urlKey];
                    return true;
                }
            }
            else if (config.selectMesUrlConfigType == MesUrlConfigType.regionUrlPrefix)
            {
                if (config.DirRegionMesUrlregionUrlPrefixNow != null && config.DirRegionMesUrlregionUrlPrefixNow.ContainsKey(fix.MesRegionName))
                {
                    RegionalMes regionalMes = config.DirRegionMesUrlregionUrlPrefixNow[fix.MesRegionName];
                    // Prefix styles build the full address through PrefixCompletion from the
                    // prefix, the start mode and the URL type.
                    strMesUrl = PrefixCompletion(regionalMes.UrlPrefix, startMode, t);
                    return true;
                }
            }
            else if (config.selectMesUrlConfigType == MesUrlConfigType.regionUrlDetailed)
            {
                if (config.DirRegionMesUrlregionUrlDetailedNow != null && config.DirRegionMesUrlregionUrlDetailedNow.ContainsKey(fix.MesRegionName))
                {
                    RegionalMes regionalMes = config.DirRegionMesUrlregionUrlDetailedNow[fix.MesRegionName];
                    string urlKey = MesUrlTypeText(t);
                    // A detailed regional entry needs both the region and the URL key; if either
                    // is missing, the method returns false.
                    if (regionalMes.UrlDetailed != null && regionalMes.UrlDetailed.ContainsKey(urlKey))
                    {
                        strMesUrl = regionalMes.UrlDetailed[urlKey];
                        return true;
                    }
                }
            }
            // Also reached when selectMesUrlConfigType has none of the four handled values.
            return false;
        }
    }

}
