/*
 * Starts, runs and stops the line controller's background threads, and maps fixture numbers to
 * device channels. StartThread picks threads and service hosts from the start mode and config.
 * StopThread aborts most of them and removes the event handlers StartThread added, so the mode
 * branches in the two methods have to stay matched. RunThread does one-time checks and setup, then
 * loops forever: it sleeps, calls OnTimer and increments _threadRunIndex, which OnTimer uses to
 * throttle repeated tips. Channels found through _client are cached per fixture in DicChls under
 * their config index, and the index-only lookup reads that cache.
 */
#region

using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Common;
using Leaver = Common.Log.Leaver;
using Resource = Common.Resource;
using Resource1 = Common.Resource.Resource1;
using Resource2 = Common.Resource.Resource2;
using ComATLPIEF = Com.ATL.PIEF.ComATLPIEF;
using MqttIFactory = Kel.IFactory.Mqtt.Client.MqttIFactory;
#endregion

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 线程部分

        /// <summary>
        /// PLC整体状态变化提示
        /// </summary>
        /// <param name="dev"></param>
        private void OnPlcWholeStatus(Device dev)
        {
            // Reports only fans and blowers whose status changed since the last call. Each index
            // is compared against PlcWholeStatusBackup, a text entry is built for each changed
            // unit, and the backup is then overwritten so the next call compares against this
            // snapshot.
            try
            {
                // With no current status the method returns before the backup is touched, so
                // changes are still reported once a status arrives.
                if (dev.PlcWholeStatus == null)
                {
                    return;
                }

                // Indexes are 0-based but shown 1-based. Example: fan index 2 changing to status 2
                // appends panStatus + "3-" + bad + " ".
                string tip = string.Empty;
                for (int i = 0; i < _config.FanFixCount; i++)
                {
                    if (!dev.PlcWholeStatusBackup.Equal(dev.PlcWholeStatus, i, Device.PLCWholeStatus.type.Fan))
                    {
                        tip = tip + Resource.Resource.panStatus + (i + 1).ToString() + "-";
                        // Only status values 0, 1 and 2 have text. Any other value leaves the
                        // entry ending in "-" followed by the trailing space.
                        var status = dev.PlcWholeStatus.GetPlcStatus(Device.PLCWholeStatus.type.Fan, i);
                        if (status == 0)
                        {
                            tip += Resource.Resource.undefine;
                        }
                        else if (status == 1)
                        {
                            tip += Resource.Resource.good;
                        }
                        else if (status == 2)
                        {
                            tip += Resource.Resource.bad;
                        }
                        tip += " ";
                    }
                }

                // Blowers are checked the same way as fans, after all fans, so fan entries always
                // come first in the tip.
                for (int i = 0; i < _config.BlowerCount; i++)
                {
                    if (!dev.PlcWholeStatusBackup.Equal(dev.PlcWholeStatus, i, Device.PLCWholeStatus.type.Blower))
                    {
                        tip = tip + Resource.Resource.BlowerState + (i + 1).ToString() + "-";
                        var status = dev.PlcWholeStatus.GetPlcStatus(Device.PLCWholeStatus.type.Blower, i);
                        if (status == 0)
                        {
                            tip += Resource.Resource.undefine;
                        }
                        else if (status == 1)
                        {
                            tip += Resource.Resource.good;
                        }
                        else if (status == 2)
                        {
                            tip += Resource.Resource.bad;
                        }
                        tip += " ";
                    }
                }

                // The tip stays empty when no fan or blower changed, so an unchanged status sends
                // nothing.
                if (!string.IsNullOrWhiteSpace(tip))
                {
                    SendTip(0, Leaver.Leaver1, string.Format(Resource2.NetWorkMsg2Send2, dev.DevID, tip));
                }
                // The backup is copied even when nothing changed. If an exception is thrown
                // earlier in the method, this copy is skipped and the same changes are reported
                // again on the next call.
                dev.PlcWholeStatusBackup.Clone(dev.PlcWholeStatus);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("OnPlcWholeStatus() Exception:" + ex.ToString());
            }
        }

        public TcpNega TCP1230
        {
            get { return _tcp1230; }
            set { _tcp1230 = value; }
        }

        private string CurrMonth { get; set; }

        private string LastMonth { get; set; }

        /// <summary>
        /// 默认压缩时间
        /// </summary>
        private string DefaultCompressTime
        {
            get
            {
                string time = string.Empty;
                // In client debug mode the time comes from the "CompressTime" app setting,
                // otherwise it is fixed at 23:59:55. JudgeCompressTime compares it as text with
                // the clock in "HH:mm:ss" form, so a configured value must use that exact format.
                // If the key is missing the value is null and never matches.
                if (TestSimuIni.IsBTSClientDebug())
                {
                    time = ConfigurationManager.AppSettings["CompressTime"];
                }
                else
                {
                    time = "23:59:55";
                }
                return time;
            }
        }

        public List<Form> ListUpgrade
        {
            get { return _listUpgrade; }
            set { _listUpgrade = value; }
        }

        /// <summary>
        /// 查询夹具是否有产品
        /// </summary>
        public void InitQueryChlMesLock()
        {
            // Only LY3Pt projects query fixture lock state. Each call starts a new background
            // thread, and no reference to it is kept.
            if (!SystemSet.IsLY3PtProj(StartModee))
            {
                return;
            }
            try
            {
                new Thread(RunQueryChlMesLock)
                {
                    IsBackground = true
                }.Start();
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.Message);
            }
        }

        /// <summary>
        /// 启动线程
        /// </summary>
        public void StartThread()
        {
            try
            {
                // If temperature/pressure upload is now switched off but an upload thread from an
                // earlier run still exists, it is aborted here. RunThread only creates that thread
                // while upload is enabled.
                if (!_config.IsUseTempPressUpload && _threadTempPress != null)
                {
                    _threadTempPress.Abort();
                    _threadTempPress = null;
                    SendTip(0, Leaver.Leaver2, Resource.Resource.Thread0Send1);
                }

                // The production loop is not started in AlarmPressure mode. The IsAlive check lets
                // StartThread be called again without starting a second RunThread.
                if (StartModee != SystemSet.StartMode.AlarmPressure)//启动生产线程
                {
                    if (_thread == null || !_thread.IsAlive)
                    {
                        _thread = new Thread(RunThread);
                        RefreshLanguage();
                        _thread.IsBackground = true;
                        _thread.Start();
                    }
                }

                SendTip(0, Leaver.Leaver1, Resource.Resource.Thread0Send2);

                // Only the first matching mode branch starts a service host. The three 3PT modes
                // share the Pief2_6_MES starter. The final branch also subscribes
                // Instance_OnTrayInDone, which StopThread later removes in its own final else
                // branch.
                if (_config.IsStartWCF)
                {
                    if (SystemSet.IsWX(StartModee)) //启动WCF无喜项目
                    {
                        StartWCFWX();
                    }
                    else if (StartModee == SystemSet.StartMode.Pief2_6_MES)
                    {
                        StartWCFpief2_6_MES();
                    }
                    else if (StartModee == SystemSet.StartMode.JMYW)
                    {
                        JMYW_fnStartWCF();
                    }
                    else if (StartModee == SystemSet.StartMode.HLNY)
                    {
                        HLNY_fnStartWCF();
                    }
                    else if (StartModee == SystemSet.StartMode.XJ_TN)
                    {
                        XJTN_fnStartWCF();
                    }
                    else if (StartModee == SystemSet.StartMode.HNSS || SystemSet.IsTJ_Space(StartModee))
                    {
                        HNSS_fnStartWCF();
                    }
                    else if (StartModee == SystemSet.StartMode._3PTWST || StartModee == SystemSet.StartMode._3PTWSS || StartModee == SystemSet.StartMode._3PTWSSNOStart) //启动WCF 3PT生管介面2.0/Towing进料站
                    {
                        StartWCFpief2_6_MES();
                    }
                    else if (StartModee == SystemSet.StartMode.JS_WLD)
                    {
                        StartWCFpiefJS_WLD();
                    }
                    else
                    {
                        //启动WCF搬送机专用
                        StartWCFM2AU();
                        //到位
                        WCFManager.MiddleNotify.Instance.OnTrayInDone += Instance_OnTrayInDone;
                    }
                }
                if (StartModee == SystemSet.StartMode.ScanTCPNew)
                {
                    StartScancode();
                }

                // The channel-status thread runs only for pief2_6 and BXT. Like the other threads,
                // it is skipped while an earlier instance is still alive.
                if (StartModee == SystemSet.StartMode.pief2_6 || StartModee == SystemSet.StartMode.BXT)
                {
                    if (_threadPIEFChannlStatus == null || !_threadPIEFChannlStatus.IsAlive)
                    {
                        _threadPIEFChannlStatus = new Thread(UpDataChannelStatus);
                        RefreshLanguage();
                        _threadPIEFChannlStatus.IsBackground = true;
                        _threadPIEFChannlStatus.Start();
                    }
                }

                // LY3Pt projects set up and feed the platform. SZHX channel export is only
                // reachable when the mode is not an LY3Pt project.
                if (SystemSet.IsLY3PtProj(StartModee))
                {
                    InitDrariraMassPlatform();
                    RunSendDataToPlatForm();
                }
                //通道数据导入 
                else
                {
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SZHX)
                    {
                        SZHX_InitExportChlStatus();
                    }
                }

                //自动抽真空
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.BmeVacuumAutomatic)
                {
                    StopLineAutoVaccumTiming();
                }

                /////TG自动走料 电压检测线程启动
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.TGAutoVoltCheck)
                {
                    AutoVoltCheckThread();
                }

                // The MQTT upload thread is started for both BmeVacuumAutomatic and
                // TGIFactoryTransform.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.BmeVacuumAutomatic || _sysConfig.sysSet.StartModee == SystemSet.StartMode.TGIFactoryTransform)
                {
                    //开启MQTT上报线程
                    MqttUploadThread();
                }

                // 调度数据库/LYH 接口 (SetSysLive 等使用)
                _iFactory = new IFactory.IFactoryDb(_config, _listFistureStatus);
                // This runs after _iFactory is replaced, because the comment above notes that
                // SetSysLive uses it. Marking the system not live here is later reversed by
                // OnTimer, which calls SetSysLive(true) on every tick.
                SetSysLive(false);
                // A MySQL connection is expected when configured. The warning only reports that
                // the flag is not set yet and does not connect.
                if (_config.HasMysql && !_isDplConnected)
                {
                    SendTip(0, Leaver.Leaver3, Resource.Resource.Thread0Send3);
                }
            }
            catch (Exception e)
            {
                // An exception stops the remaining start steps, but threads already started keep
                // running.
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Starts up to two FTS heartbeat threads for LY3Pt projects, each with its own config flag
        /// and an IsAlive check against duplicates. There is no try/catch here, so a failure to
        /// start a thread reaches the caller.
        /// </summary>
        public void Init3PTFTSThread()
        {
            //启动与FTS连接状态的Check线程
            if (SystemSet.IsLY3PtProj(StartModee))
            {
                if (_config.UseFTSHeartBeat)
                {
                    if (_threadLY3PTHeartBeat == null || !_threadLY3PTHeartBeat.IsAlive)
                    {
                        _threadLY3PTHeartBeat = new Thread(RunFTSHeartBeatThread);
                        RefreshLanguage();
                        _threadLY3PTHeartBeat.IsBackground = true;
                        _threadLY3PTHeartBeat.Start();
                    }
                }
                if (_config.UseFTSHeartBeatLocStatus)
                {
                    if (_threadLY3PTHeartBeatLocStatus == null || !_threadLY3PTHeartBeatLocStatus.IsAlive)
                    {
                        _threadLY3PTHeartBeatLocStatus = new Thread(RunFTSHeartBeatLocStatusThread);
                        RefreshLanguage();
                        _threadLY3PTHeartBeatLocStatus.IsBackground = true;
                        _threadLY3PTHeartBeatLocStatus.Start();
                    }
                }
            }
        }

        public void InitProFreeNoticeFTSLocNoErr()
        {
            try
            {
                // No start-mode check is made here; the thread starts whenever this is called and
                // no earlier instance is alive.
                if (_threadLY3PTProFreeLocNoErr == null || !_threadLY3PTProFreeLocNoErr.IsAlive)
                {
                    _threadLY3PTProFreeLocNoErr = new Thread(RunProFreeNoticeFTSLocNoErrThread);
                    RefreshLanguage();
                    _threadLY3PTProFreeLocNoErr.IsBackground = true;
                    _threadLY3PTProFreeLocNoErr.Start();
                }
            }

            catch (Exception e)
            {
                LogFile.LogErr(e.Message);
            }
        }

        /// <summary>
        /// 结束线程
        /// </summary>
        public void StopThread()
        {
            // The temperature/pressure thread is only aborted together with the production thread,
            // and only in the four IFactory/Scott modes. Resetting _threadRunIndex restarts the
            // every-10th-tick throttling from 0.
            if (_thread != null)
            {
                _thread.Abort();
                _thread = null;
                if (StartModee == SystemSet.StartMode.IFactoryTemp || StartModee == SystemSet.StartMode.IFactoryTempPress || StartModee == SystemSet.StartMode.IFactoryPress || StartModee == SystemSet.StartMode.ScottCellRun)
                {
                    if (_threadTempPress != null)
                    {
                        _threadTempPress.Abort();
                        _threadTempPress = null;
                    }
                }
                _threadRunIndex = 0;
            }

            //关闭请求条码线程
            if (!_config.IsBarcodeCustom)
            {
                // The barcode query thread is left running when custom barcode handling is
                // enabled.
                if (_threadQuery != null)
                {
                    _threadQuery.Abort();
                    _threadQuery = null;
                }
            }

            //关闭MYSQl
            if (_isDplConnected)
            {
                // Only the flag is cleared here; no database call is made.
                _isDplConnected = false;
            }

            if (_config.IsStartWCF)
            {
                {
                    // WX and Pief2_6_MES close through MiddleNotify and clear IsWCFStartServer
                    // only if the close reports success. Every other mode, including the 3PT modes
                    // that StartThread starts with the Pief2_6_MES starter, goes through ColseWCF.
                    if (SystemSet.IsWX(StartModee) || StartModee == SystemSet.StartMode.Pief2_6_MES)
                    {
                        if (WCFManager.MiddleNotify.Instance.ColseWCFService())
                        {
                            IsWCFStartServer = false;
                        }
                    }
                    else
                    {
                        ColseWCF();
                    }

                }
                // Handler removal follows the same mode order as StartThread. Modes not named here
                // fall into the final else branch and remove Instance_OnTrayInDone.
                if (SystemSet.IsWX(StartModee))
                {
                    WCFManager.MiddleNotify.Instance.GetStartTestInfo -= AnalysisInterface;
                    WCFManager.MiddleNotify.Instance.GetActScanTempInfo -= WxGetTempInfo;
                }
                else if (StartModee == SystemSet.StartMode.Pief2_6_MES)
                {
                    WCFManager.MiddleNotify.Instance.GetActScanReslut -= AnalysisReslut;
                    WCFManager.MiddleNotify.Instance.GetActScanHeartBeat -= RespHeartBeat;
                }
                else if (StartModee == SystemSet.StartMode.JMYW)
                {
                    WCFManager.MiddleNotify.Instance.GetStartTestInfo -= JMYW_fnAnalysisStartChlInfo;
                }
                else if (StartModee == SystemSet.StartMode.HLNY)
                {
                    WCFManager.MiddleNotify.Instance.GetStartTestInfo -= HLNY_fnAnalysisStartChlInfo;
                }
                else if (StartModee == SystemSet.StartMode.XJ_TN)
                {
                    WCFManager.MiddleNotify.Instance.GetStartTestInfo -= XJTNGetStartTestInfo;
                }
                else if (StartModee == SystemSet.StartMode.HNSS || SystemSet.IsTJ_Space(StartModee))
                {
                    WCFManager.MiddleNotify.Instance.GetStartTestInfo -= HNSSY_fnAnalysisStartChlInfo;
                    WCFManager.MiddleNotify.Instance.GetActScanHeartBeat -= RespHeartBeat;
                }
                else
                {
                    WCFManager.MiddleNotify.Instance.OnTrayInDone -= Instance_OnTrayInDone;
                }
            }
            if (StartModee == SystemSet.StartMode.ScanTCPNew)
            {
                StopScancode();
            }

            // The volt-check and vacuum threads are aborted only when the current mode is the one
            // that started them, so a mode change between start and stop would leave them running.
            if (StartModee == SystemSet.StartMode.TGAutoVoltCheck)
            {
                if (_threadAtuoVoltCheck != null)
                {
                    _threadAtuoVoltCheck.Abort();
                    _threadAtuoVoltCheck = null;
                }
            }
            //抽真空线程关闭
            if (StartModee == SystemSet.StartMode.BmeVacuumAutomatic)
            {
                if (_thradAutoVacuum != null)
                {
                    _thradAutoVacuum.Abort();
                    _thradAutoVacuum = null;
                }
            }
            // The stop tip is sent whether or not any thread existed.
            SendTip(0, Leaver.Leaver2, Resource.Resource.Thread0Send5);
        }

        #region RunThread

        /// <summary>
        /// Body of the production thread. It validates the process bitness, does one-time setup for
        /// each mode, then runs OnTimer in an endless loop until the thread is aborted.
        /// </summary>
        private void RunThread()
        {
            try
            {
                BTS.RefreshLanguage(_sysConfig.Language, null, true);

                // ATL modes need a 32-bit process (IntPtr.Size 4) and CATL modes a 64-bit one. On
                // a mismatch a tip is sent and the thread ends before the loop; the finally block
                // still runs.
                if (SystemSet.IsAtl(StartModee))
                {
                    if (IntPtr.Size != 4)
                    {
                        SendTip(0, Leaver.Leaver3, Resource.Resource.nonsupport64);
                        return;
                    }
                }
                else if (SystemSet.IsCATL(StartModee))
                {
                    if (IntPtr.Size == 4)
                    {
                        SendTip(0, Leaver.Leaver3, Resource.Resource.nonsupport32);
                        return;
                    }
                }

                LogFile.LogHit("启动线程");

                //前置显示夹具状态
                foreach (FixtureStatus fix in _listFistureStatus)
                {
                    // Before the first tick, each fixture's current progress is shown so the
                    // display matches the restored state.
                    SendTip(fix.FixtureID, Leaver.Leaver1,
                        string.Format(Resource1.Thread1Send3, FixtureStatus.Text(fix.Progres)));
                }

                //省公司MYSQL
                if ((StartModee == SystemSet.StartMode.ZY)
                    || (StartModee == SystemSet.StartMode.ZYNew)
                    || (StartModee == SystemSet.StartMode.BXT)
                    || (StartModee == SystemSet.StartMode.Lir)
                    || (StartModee == SystemSet.StartMode.pief2_6)
                    || (StartModee == SystemSet.StartMode.NewWx)
                    || (StartModee == SystemSet.StartMode.Rio)
                    || (StartModee == SystemSet.StartMode.LYF)
                    || (StartModee == SystemSet.StartMode.LYFNEW2)
                    || (StartModee == SystemSet.StartMode.LYFNEW)
                    || (StartModee == SystemSet.StartMode.HFGY)
                    || (StartModee == SystemSet.StartMode.HFGYNew)
                    || (StartModee == SystemSet.StartMode.HnLgXs)
                    || (StartModee == SystemSet.StartMode.HnLgXsNew))
                {
                    // The DBF reader thread runs only for the listed modes and is not restarted
                    // while it is alive.
                    if (_thReadDBF == null || !_thReadDBF.IsAlive)
                    {
                        _thReadDBF = new Thread(ReadTableFromDBF);
                        RefreshLanguage();
                        _thReadDBF.IsBackground = true;
                        _thReadDBF.Start();
                    }
                }

                // For ATL projects the version file is written first. Bis projects, apart from the
                // four excluded modes, then get the COM interface, and IFactory projects get the
                // MQTT client. Neither object is created in DebugMode. The null checks mean an
                // instance made on the first run is reused after a stop and restart.
                if (SystemSet.IsAtl(StartModee))
                {
                    //写false的版本文件
                    WriteVersionFile();

                    if (SystemSet.IsBisProj(StartModee)
                        && StartModee != SystemSet.StartMode.ZYNew
                        && StartModee != SystemSet.StartMode.HnLgXs
                        && StartModee != SystemSet.StartMode.LYFNEW2
                        && StartModee != SystemSet.StartMode.HnLgXsNew)
                    {
                        if (!_config.DebugMode)
                            if (m_BisIPIEF == null)
                                m_BisIPIEF = new ComATLPIEF();
                    }
                    //条码请求线程 Mqtt
                    else if (SystemSet.IsIfactoryProj(StartModee))
                    {
                        // The connect text must be set before the MQTT client is constructed with
                        // MqttConnectText.
                        SetMqttConfigInfo();//设置MqttConnect text connectid
                        if (!_config.DebugMode)
                            if (mqttIFactory == null)
                                mqttIFactory = new MqttIFactory(MqttConnectText);

                        //温度上报线程： 使用内部下发的 mqtt client 上报
                        if (_config.IsUseTempPressUpload)
                        {
                            // The temperature/pressure thread is created only here, and only while
                            // upload is enabled; StartThread aborts it when upload is turned off.
                            if (_threadTempPress == null || !_threadTempPress.IsAlive)
                            {
                                _threadTempPress = new Thread(RunTempPressThread);
                                RefreshLanguage();
                                _threadTempPress.IsBackground = true;
                                _threadTempPress.Start();
                            }
                        }
                    }

                }
                if (StartModee == SystemSet.StartMode.DSN)
                {
                    // DSN calls kbinit and fetches the configuration on every start.
                    kbinit();
                    //每次启动都会去调用接口去取
                    GetConfiguration();
                }
                else if (StartModee == SystemSet.StartMode.SheetMetal
                    || StartModee == SystemSet.StartMode.XJ_TN)
                {

                }
                else if (SystemSet.IsWX(StartModee))
                {

                }
                else if (StartModee == SystemSet.StartMode.HnLg)
                {
                    if (_threadFireAlarm == null || !_threadFireAlarm.IsAlive)
                    {
                        _threadFireAlarm = new Thread(RunDALRONOFireAlarmTip);
                        _threadFireAlarm.IsBackground = true;
                        _threadFireAlarm.Start();
                    }
                }

                if (StartModee == SystemSet.StartMode.BmeVacuumAutomatic)
                {
                    PressPrtLockFix();
                }

                // The loop only ends through an exception, normally the ThreadAbortException
                // raised by StopThread's Abort. At 500 ms per sleep plus the OnTimer time there
                // are at most 2 ticks a second, so every 10th tick is about 5 seconds or more;
                // HLNY modes tick at most every 20 ms.
                while (true)
                {
                    if (StartModee == SystemSet.StartMode.HLNY || StartModee == SystemSet.StartMode.HLNYNew)
                    {
                        Thread.Sleep(20);
                    }
                    else
                    {
                        Thread.Sleep(500);
                    }

                    using (new FuncTime("AutoLine.RunThread"))
                    {
                        OnTimer();
                    }

                    _threadRunIndex++;

                }


            }
            catch (ThreadAbortException)
            {
                // Abort is the normal way out, so it is logged as an exit, not as an error.
                LogFile.LogHit("退出线程");
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
            finally
            {
                // The CSV writer is closed on every exit path, including the early bitness return.
                // The reader fields are cleared with it so a later run starts without them.
                if (_swPriralor8Ch != null)
                {
                    _swPriralor8Ch.Close();
                    _swPriralor8Ch = null;
                    _csvPriralor8Ch = null;
                }
            }

        }

        #endregion RunThread

        /// <summary>
        /// Handles the tray-in-done event subscribed in StartThread's final service branch. It
        /// stores the tray data on the fixture and moves a waiting fixture on to barcode reading.
        /// </summary>
        private void Instance_OnTrayInDone(int FixID, string trayCode, int opsID, int times)
        {
            // Convert.ToInt32 throws if WorkProcedureID is not numeric, and this handler has no
            // catch.
            int opsConfig = Convert.ToInt32(_config.WorkProcedureID);
            if (opsID != opsConfig)
            {
                SendTip(0, Leaver.Leaver3, string.Format(Resource1.Thread1Send1, opsID, opsConfig));
                return;
            }
            // FixID is 1-based. Values outside 1..TotalFixCount are ignored without a tip.
            // Example: with 8 fixtures, FixID 8 maps to list index 7.
            if (FixID > 0 && FixID <= _config.TotalFixCount)
            {
                _listFistureStatus[FixID - 1].opsID = opsID;
                _listFistureStatus[FixID - 1].times = times;
                _listFistureStatus[FixID - 1].TrayCode = trayCode;
                SendTip(FixID, Leaver.Leaver1, string.Format(Resource1.Thread1Send2, trayCode));
                // The values are written to the INI file under keys suffixed with the fixture
                // number, e.g. TrayCode3, opsID3, times3.
                WriteIni($"TrayCode{FixID}", trayCode);
                WriteIni($"opsID{FixID}", opsID.ToString());
                WriteIni($"times{FixID}", times.ToString());
                FixtureStatus fix = _listFistureStatus[FixID - 1];
                // Only a fixture in WaitStart moves to GetBarcode. In any other state the tray
                // data above is still stored, but a warning tip is sent.
                if (fix.Progres == FixtureStatus.Progress.WaitStart)
                {
                    SaveProgress(fix, FixtureStatus.Progress.GetBarcode);
                }
                else
                {
                    SendTip(0, Leaver.Leaver3, string.Format(Resource.Resource.Thread0Send4));
                }
            }
        }

        /// <summary>
        /// 判断是否到达压缩时间
        /// </summary>
        /// <returns></returns>
        private bool JudgeCompressTime()
        {
            bool isTime = false;
            // Matching is exact to the second. With 500 ms ticks the matching second is usually
            // seen once or twice, and with 20 ms ticks many times; each match starts a new thread
            // in OnTimer. If a delayed tick skips the whole second, nothing happens that day.
            if (DateTime.Now.ToString("HH:mm:ss") == DefaultCompressTime)
            {
                isTime = true;
            }
            return isTime;
        }

        /// <summary>
        /// 定时进程
        /// </summary>
        private void OnTimer()
        {
            try
            {
                // Marks the system live on every tick, reversing the SetSysLive(false) call in
                // StartThread.
                SetSysLive(true);
                GetUserRemark();

                //通道配置个数
                List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(0);

                // The per-tick processing chain needs a connected client. The daily compression
                // check below runs even while disconnected.
                if (_client != null && _client.Connected)
                {
                    // The channel count is taken from the first fixture's config (index 0). On a
                    // mismatch the warning is throttled to ticks 0, 10, 20 and so on, unless the
                    // mode configures channels for the whole fixture.
                    if (listFixtureConfig.Count != _config.TotalChlCountEachFix && !SystemSet.IsAutoLineChlConfigWholeFixture(_sysConfig.sysSet.StartModee))
                    {
                        if (_threadRunIndex % 10 == 0)
                        {
                            SendTip(0, Leaver.Leaver3, string.Format(Resource1.Thread1Send4, listFixtureConfig.Count));
                        }
                    }
                    else
                    {
                        // These steps run in this fixed order on this thread every tick, so each
                        // one sees the fixture state left by the step before it.
                        using (new FuncTime("AutoLine.OnTimerStatus"))
                        {
                            OnTimerStatus();
                        }

                        using (new FuncTime("AutoLine.OnTimerWarning"))
                        {
                            OnTimerWarning();
                        }


                        using (new FuncTime("AutoLine.OnTimerRunProcess"))
                        {
                            OnTimerRunProcess();
                        }
                        using (new FuncTime("AutoLine.OnTimeN2DplSqlProcess"))
                        {
                            OnTimeN2DplSqlProcess();
                        }
                        //用于运行过程需要存储
                        using (new FuncTime("AutoLine.OnTimerCoolData"))
                        {
                            OnTimerCoolData();
                        }

                        using (new FuncTime("AutoLine.CheckTimeOut"))
                        {
                            CheckTimeOut();
                        }

                        using (new FuncTime("AutoLine.OnTimerCellCheck"))
                        {
                            OnTimerCellCheck();
                        }
                    }
                }
                //压缩
                if (_dateTimeLastCompress.Date.Year != DateTime.Now.Year ||
                    _dateTimeLastCompress.Date.Month != DateTime.Now.Month ||
                    _dateTimeLastCompress.Date.Day != DateTime.Now.Day)
                {
                    // This check compares only the date with _dateTimeLastCompress. That value
                    // changes only when a new compress thread starts, so while an earlier one is
                    // still alive the CATL reset repeats on every tick until it can start.
                    RestCAtlTestTime();
                    if (_threadCompress == null || !_threadCompress.IsAlive)
                    {
                        _dateTimeLastCompress = DateTime.Now;

                        //压缩单线程
                        _threadCompress = new Thread(CompressThread);
                        RefreshLanguage();
                        _threadCompress.IsBackground = true;
                        _threadCompress.Start();
                    }
                }

                if (SystemSet.IsAtl(StartModee) && JudgeCompressTime() == true)
                {
                    // These one-off threads are foreground threads, the default for new Thread, so
                    // they can hold the process open until they finish. Each matching tick in the
                    // compress second starts another one.
                    new Thread(() =>
                    {
                        string datebasePathTemp = CompressFilePath + CompressFileName;
                        if (Directory.Exists(datebasePathTemp))
                        {
                            CompressBaseData(datebasePathTemp);
                        }
                    }).Start();
                }

                if (StartModee == SystemSet.StartMode.DzDsForm && JudgeCompressTime() == true)
                {
                    new Thread(() =>
                    {
                        ExportDevUtilizationRate(DateTime.Now);
                    }).Start();
                }
            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception e)
            {
                // A ThreadAbortException is caught by the earlier clause, which re-raises it
                // automatically at its end, so the abort still reaches RunThread. Any other
                // exception is logged and the loop continues on the next tick.
                LogFile.LogErr(e.ToString());
            }

        }

        private void RestCAtlTestTime()
        {
            // Runs once per new day from OnTimer, and only for CATL modes.
            if (!SystemSet.IsCATL(StartModee))
            {
                return;
            }
            if (_listFistureStatus == null)
            {
                return;
            }

            foreach (var fix in _listFistureStatus)
            {
                if (fix.DicBadChlPrtTime != null)
                {
                    // Only keys 0..Count-1 are reset to false. Example: keys {0, 1, 5} give Count
                    // 3, so 0 and 1 are reset and 5 keeps its value. Setting existing keys inside
                    // a for loop is allowed, because the dictionary is not being enumerated.
                    for (int i = 0; i < fix.DicBadChlPrtTime.Count; i++)
                    {
                        if (fix.DicBadChlPrtTime.ContainsKey(i))
                        {
                            fix.DicBadChlPrtTime[i] = false;
                        }
                    }
                }

                if (fix.DicOpenCurrentTime != null)
                {
                    for (int i = 0; i < fix.DicOpenCurrentTime.Count; i++)
                    {
                        if (fix.DicOpenCurrentTime.ContainsKey(i))
                        {
                            fix.DicOpenCurrentTime[i] = false;
                        }
                    }
                }

            }
        }



        #endregion 线程部分

        #region 类成员

        #region 静态成员访问

        /// <summary>
        /// Resolves a configured channel to a Channel object. The fixture's cache is used first;
        /// otherwise the device ID is worked out and the connected client is asked.
        /// </summary>
        public Channel LookForChl(int nFixID, FixtureConfig fixChl, bool bUpdateDicChls = false)
        {
            if (_client == null || !_client.Connected)
            {
                return null;
            }
            // nFixID is 1-based and not range-checked here, so 0 or a value above the fixture
            // count throws from the list indexer.
            FixtureStatus fix = _listFistureStatus[nFixID - 1];

            // Passing bUpdateDicChls true skips the cached entry and queries the client again,
            // replacing the cache entry if a channel is found.
            if (fix.DicChls.ContainsKey(fixChl.Index) && !bUpdateDicChls)
            {
                return fix.DicChls[fixChl.Index];
            }

            // The device ID normally comes from the fixture layout in GetZwjDevID. XJ_TN instead
            // uses the configured DevID directly, and DzDsNegaForm recalculates it.
            ushort dev = GetZwjDevID(nFixID, fixChl.DevID);
            var unitID = fixChl.UnitID;
            int chlID = fixChl.ChlID;

            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.XJ_TN)
            {
                dev = fixChl.DevID;
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DzDsNegaForm)
            {
                dev = (ushort)CalcDevIdByFixIdOfDZDSNegaForm(nFixID, _config.FixCountEachDev, dev, false);
            }

            Channel chl = _client.LookForChl(DeviceType, dev, unitID, chlID);
            // A null result is not cached, so the next call asks the client again.
            if (chl != null)
            {
                fix.DicChls[fixChl.Index] = chl;
            }
            return chl;
        }
        /// <summary>
        /// Reads only the cache filled by the config-based overload and never queries the client,
        /// so it returns null until that overload has found the channel.
        /// </summary>
        public Channel LookForChl(int nFixID, int nIndex)
        {
            if (_client == null || !_client.Connected)
            {
                return null;
            }
            // Only IDs above the list count are rejected; 0 or a negative ID still reaches the
            // indexer and throws.
            if (nFixID > _listFistureStatus.Count)
            {
                return null;
            }
            FixtureStatus fix = _listFistureStatus[nFixID - 1];

            // Indexes from 0 to Count pass this check; the ContainsKey test below decides whether
            // anything is returned.
            if (nIndex > fix.DicChls.Count || nIndex < 0)
            {
                LogFile.LogHit(String.Format("夹具{0}查找通道失败，索引号为{1}", nFixID, nIndex));
                return null;
            }

            if (fix.DicChls.ContainsKey(nIndex))
            {
                return fix.DicChls[nIndex];
            }
            return null;
        }

        /// <summary>
        /// 查找通道
        /// </summary>
        /// <param name="nFixID"></param>
        /// <param name="nIndex"></param>
        /// <returns></returns>
        private Channel LookForChannel(int nFixID, int nIndex)
        {
            if (_client == null || !_client.Connected)
            {
                return null;
            }
            if (nFixID > _listFistureStatus.Count)
            {
                return null;
            }
            FixtureStatus fix = _listFistureStatus[nFixID - 1];
            // Looks up the fixture's config entry whose Index matches nIndex, limited to
            // GetFixConfigCount entries, then resolves it through the caching overload, which may
            // query the client.
            List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
            int cnt = GetFixConfigCount(listFixtureConfig);
            for (int j = 0; j < cnt; j++)
            {
                FixtureConfig config = listFixtureConfig[j];
                if (config.Index == nIndex)
                {
                    return LookForChl(nFixID, config);
                }
            }
            return null;
        }

        public byte GetZwjDevID(int nFixID, UInt16 sFirstDevID)
        {
            // When one device serves several fixtures, the ID is the 1-based group number and
            // sFirstDevID is ignored. Example: FixCountEachDev 4, fixture 6 gives 5/4+1 = 2.
            if (_config.OneZwjSomeFix)
            {
                byte devId = (byte)((nFixID - 1) / _config.FixCountEachDev + 1);

                //双制定制上位机的特殊处理
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.DzDsNegaForm)
                {
                    devId = (byte)CalcDevIdByFixIdOfDZDSNegaForm(nFixID, _config.FixCountEachDev, devId, false);
                }
                return devId;
            }
            else
            {
                if (_config.LastFixZwjCountInPlc == 0)
                {
                    // Each fixture otherwise uses DevCountEachFixture consecutive IDs starting
                    // from sFirstDevID. Example: fixture 3, 2 devices each, first ID 1 gives 2*2+1
                    // = 5.
                    return (byte)((nFixID - 1) * _config.DevCountEachFixture + sFirstDevID);
                }
                else
                {
                    // Adds a fixed offset for each completed PLC group. Example: FixCountEachPlc
                    // 4, LastFixZwjCountInPlc 3, DevCountEachFixture 2, fixture 6, first ID 1
                    // gives 5*2+1 + (5/4)*(3-2) = 12. The byte cast keeps results to 0–255, so
                    // layouts must not produce larger IDs.
                    return
                        (byte)
                            ((nFixID - 1) * _config.DevCountEachFixture + sFirstDevID +
                             ((nFixID - 1) / _config.FixCountEachPlc) * (_config.LastFixZwjCountInPlc - _config.DevCountEachFixture));
                }
            }


        }

        /// <summary>
        /// 获取夹具配置时，夹具相对应的起始通道的索引值
        /// </summary>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        public int GetFixIndexIndev(int nFixID)
        {
            if (_config.OneZwjSomeFix)
            {
                // Gives the 0-based position of the fixture on its shared device. Example:
                // FixCountEachDev 4, fixture 6 gives 5%4 = 1. Without shared devices every fixture
                // starts at 0.
                return (nFixID - 1) % _config.FixCountEachDev;
            }
            return 0;
        }
        #endregion 

        public void SendPutTrayFinishInfo(int FixtureID, ushort sDevID)
        {
            byte unitID = 1;
            if (_config.OneZwjSomeFix)
            {
                // The unit is the fixture's 1-based position on a shared device. Example: 4
                // fixtures per device, fixture 6 gives 5%4+1 = 2; otherwise it stays 1.
                unitID = (byte)((FixtureID - 1) % _config.FixCountEachDev + 1);
            }
            // Unlike the lookups above, this does not check _client, so it must only be called
            // while a client exists.
            _client.SendPutTrayStatus(DeviceType, sDevID, unitID, 255, true);
        }

        #endregion 类成员

    }
}
