/*
 * Offers the TCP server's command set through a WCF service. Start builds a CommonInterface and
 * starts a background thread that reads two service addresses from an ini file, writing defaults
 * first if the file is missing. The thread then opens the service through the WcfServiceNotify
 * singleton and subscribes GetStartData to its GetStart event. GetStartData parses each request
 * string, dispatches on its Cmd to the matching CommonInterface handler, logs the reply through
 * the nested WCFStremManager and returns the reply as the call's result. One WCFStremManager is
 * kept per manager and passed to the start, reset and getpause handlers.
 */
namespace BTS.PipeAPI
{
    using BTS.PipeAPI;
    using Common;
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.Threading;

    public class WCFApiManager
    {
        /// <summary>
        /// Thread that opens the service; it ends once the service is open and GetStartData is
        /// subscribed.
        /// </summary>
        private Thread _threadWCFListen;
        /// <summary>
        /// Kept for the manager's whole lifetime, whereas the TCP path creates one per frame, so
        /// the handlers that take it receive this same instance on every call.
        /// </summary>
        private WCFStremManager _wcf = new WCFStremManager();
        /// <summary>
        /// Created in Start; GetStartData uses it without a null check.
        /// </summary>
        private CommonInterface _baseFun;

        /// <summary>
        /// Always builds CommonInterface with service mode false. Exceptions here are logged and
        /// swallowed, and failures inside the thread appear only in the log.
        /// </summary>
        public void Start(System.Collections.Generic.Dictionary<string, Network.Client> dicClient, SysConfigParam sysConfig)
        {
            try
            {
                this._baseFun = new CommonInterface(dicClient, sysConfig, false);
                this._threadWCFListen = new Thread(new ThreadStart(this.RunMutexConnectThread));
                this._threadWCFListen.IsBackground = true;
                this._threadWCFListen.Start();
            }
            catch (Exception exception)
            {
                LogFile.LogErr(string.Format("PipeApiManager.Start:{0}", exception.ToString()));
            }
        }

        /// <summary>
        /// If the ini file is missing, both default addresses are written before they are read, so
        /// the reads return them and the file exists to be edited for the next start. GetStartData
        /// is attached only when OpenWcfService returns true; on failure this manager leaves
        /// GetStart without a handler.
        /// </summary>
        private void RunMutexConnectThread()
        {
            try
            {
                Common.BTS.RefreshLanguage(Common.BTS.Language, null, false);
                string fileName = Common.BTS.ConfigDir() + @"\BramedorBtsWCF.ini";
                if (!System.IO.File.Exists(fileName))
                {
                    IniFile.Write(fileName, "BTS", "BaseAddress", "http://localhost:9528/BTSService");
                    IniFile.Write(fileName, "BTS", "ServiceAddress", "net.tcp://localhost:9527/BTSService");
                }
                string WCFBatteryBaseAddress = IniFile.Read(fileName, "BTS", "BaseAddress", "http://localhost:9528/BTSService", 0x400);
                string WCFBatteryServiceAddress = IniFile.Read(fileName, "BTS", "ServiceAddress", "net.tcp://localhost:9527/BTSService", 0x400);
                // The first type is hosted as the service implementation and the second becomes
                // the endpoint contract; the null means no second endpoint is added, and the 0
                // selects buffered transfer.
                if (WcfServiceNotify.Instance.OpenWcfService(typeof(IBTSInterface), typeof(IGetAPIStart), null, WCFBatteryBaseAddress, WCFBatteryServiceAddress, 0))
                {
                    WcfServiceNotify.Instance.GetStart += new Func<string, string>(this.GetStartData);
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr("RunMutexConnectThread()" + exception.ToString());
            }
        }

        /// <summary>
        /// Runs on whichever thread raises GetStart. Unlike TCPApiManager.Decode, it has no
        /// try/catch, so a parse or handler exception propagates to whoever raised the event. The
        /// reply string is both logged and returned.
        /// </summary>
        public string GetStartData(string str)
        {
            PacketBase packet = new PacketBase();
            packet.Decode(str);
            string mesg = string.Empty;
            string cmd = packet.Cmd;
            // Receive logs are Debug except for light, start, stop, reset and the three pause
            // commands, which log at Hit. The reply log level is chosen separately for each
            // command: Hit for light, start, stop, broadcaststop, continue, chl_ctrl and goto, and
            // Debug for the rest.
            switch (cmd)
            {
                case "connect":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketConnect connect = new PacketConnect(packet);
                    connect.Decode();
                    mesg = this._baseFun.OnConnect(connect);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "getdevinfo":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketGetDevInfo devInfo = new PacketGetDevInfo(packet);
                    devInfo.Decode();
                    mesg = this._baseFun.OnGetDevInfo(devInfo);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "light":
                    LogFile.LogHit(string.Format("收到消息:{0}", str));
                    PacketLight light = new PacketLight(packet);
                    light.Decode();
                    mesg = this._baseFun.OnLight(light);
                    this._wcf.ShowLog(mesg, true);
                    break;

                case "start":
                    LogFile.LogHit(string.Format("收到消息:{0}", str));
                    PacketStart start = new PacketStart(packet);
                    start.Decode();
                    mesg = this._baseFun.OnStart(this._wcf, start);
                    this._wcf.ShowLog(mesg, true);
                    break;

                case "getchlstatus":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketGetChlStatus chlStatus = new PacketGetChlStatus(packet);
                    chlStatus.Decode();
                    mesg = this._baseFun.OnGetChlStatus(chlStatus);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "stop":
                    LogFile.LogHit(string.Format("收到消息:{0}", str));
                    PacketStop stop = new PacketStop(packet);
                    stop.Decode();
                    mesg = this._baseFun.OnStop(stop);
                    this._wcf.ShowLog(mesg, true);
                    break;

                case "download":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketDownload download = new PacketDownload(packet);
                    download.Decode();
                    mesg = this._baseFun.OnDownload(download);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "downloadsteplayer":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketDownloadStepLayer stepLayer = new PacketDownloadStepLayer(packet);
                    stepLayer.Decode();
                    mesg = this._baseFun.OnDownloadStepLayer(stepLayer);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "inquire":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketInquire inquire = new PacketInquire(packet);
                    inquire.Decode();
                    mesg = this._baseFun.OnInquire(inquire);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "broadcaststop":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketBroadCastStop stop2 = new PacketBroadCastStop(packet);
                    stop2.Decode();
                    mesg = this._baseFun.OnBroadCastStop(stop2);
                    this._wcf.ShowLog(mesg, true);
                    break;

                case "continue":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketContinue continue2 = new PacketContinue(packet);
                    continue2.Decode();
                    mesg = this._baseFun.OnContinue(continue2);
                    this._wcf.ShowLog(mesg, true);
                    break;

                case "chl_ctrl":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketChlCtrl ctrl = new PacketChlCtrl(packet);
                    ctrl.Decode();
                    mesg = this._baseFun.OnChlCtrl(ctrl);
                    this._wcf.ShowLog(mesg, true);
                    break;

                case "goto":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketJump jump = new PacketJump(packet);
                    jump.Decode();
                    mesg = this._baseFun.OnJump(jump);
                    this._wcf.ShowLog(mesg, true);
                    break;

                case "inquiredf":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketInquiredf df = new PacketInquiredf(packet);
                    df.Decode();
                    mesg = this._baseFun.OnInquireDf(df);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "downloadlog":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketDownloadLog log = new PacketDownloadLog(packet);
                    log.Decode();
                    mesg = this._baseFun.OnDownloadLog(log);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "parallel":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketParallel parallel = new PacketParallel(packet);
                    parallel.Decode();
                    mesg = this._baseFun.OnParallel(parallel);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "getparallel":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketGetParallel parallel2 = new PacketGetParallel(packet);
                    parallel2.Decode();
                    mesg = this._baseFun.OnGetParallel(parallel2);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "resetalarm":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketResetAlarm alarm = new PacketResetAlarm(packet);
                    alarm.Decode();
                    mesg = this._baseFun.OnResetAlarm(alarm);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "clearflag":
                    LogFile.LogDebug(string.Format("收到消息:{0}", str));
                    PacketClearFlag flag = new PacketClearFlag(packet);
                    flag.Decode();
                    mesg = this._baseFun.OnClearFlag(flag);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "reset":
                    LogFile.LogHit(string.Format("收到消息:{0}", str));
                    PacketReset reset = new PacketReset(packet);
                    reset.Decode();
                    mesg = this._baseFun.OnReset(this._wcf, reset);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "setpause":
                    LogFile.LogHit(string.Format("收到消息:{0}", str));
                    PacketSetPause pause = new PacketSetPause(packet);
                    pause.Decode();
                    mesg = this._baseFun.OnSetReservePause(pause, false);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "cancelpause":
                    LogFile.LogHit(string.Format("收到消息:{0}", str));
                    PacketCancelPause pause2 = new PacketCancelPause(packet);
                    pause2.Decode();
                    mesg = this._baseFun.OnCancelReservePause(pause2, false);
                    this._wcf.ShowLog(mesg, false);
                    break;

                case "getpause":
                    LogFile.LogHit(string.Format("收到消息:{0}", str));
                    PacketGetPause pause3 = new PacketGetPause(packet);
                    pause3.Decode();
                    mesg = this._baseFun.OnGetReservePause(pause3, this._wcf, false);
                    this._wcf.ShowLog(mesg, false);
                    break;

                // An unrecognised command returns its own name as the reply, after an error is
                // logged.
                default:
                    mesg = packet.Cmd;
                    LogFile.LogErr(string.Format("收到不支持命令:{0}", packet.Cmd));
                    break;
            }
            return mesg;
        }

        /// <summary>
        /// Nested ApiManagerBase subclass that logs replies; CommonInterface handlers that take one
        /// receive the instance passed in by the caller.
        /// </summary>
        public class WCFStremManager : ApiManagerBase
        {
            /// <summary>
            /// Creates a FuncTime from the reply and 2000.0 without keeping a reference to it, then
            /// logs the reply at Hit when bLog is true and at Debug otherwise.
            /// </summary>
            public void ShowLog(string str, bool bLog)
            {
                new FuncTime(str, 2000.0, true);
                if (bLog)
                {
                    LogFile.LogHit(string.Format("发送消息:{0}", str));
                }
                else
                {
                    LogFile.LogDebug(string.Format("发送消息:{0}", str));
                }
            }
        }
    }
}
