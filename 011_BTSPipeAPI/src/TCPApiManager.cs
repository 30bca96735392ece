/*
 * Runs a TCP command server for the shared CommonInterface handlers. Start reads port and log
 * settings from an ini file whose name depends on service mode, builds the CommonInterface, and
 * starts a background thread that opens a PPTcpServer and subscribes OnReceive. OnReceive appends
 * incoming text to a per-IP buffer, cuts it at each "#\r\n" terminator and passes every complete
 * frame to Decode. Decode dispatches on the packet's Cmd to the matching CommonInterface handler
 * and sends the reply back through Write, which appends the same terminator. Start must run before
 * any data arrives, because Decode and Write use _baseFun and _tcpServer without null checks.
 */
namespace BTS.PipeAPI
{
    using BTS.PipeAPI;
    using Common;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Threading;

    /// <summary>
    /// One instance owns one listener; its ini file, ini section, port and log level are all fixed
    /// when Start runs.
    /// </summary>
    public class TCPApiManager
    {
        /// <summary>
        /// Default port 0x1f6, which is 502; it stays in effect when ReadIniConfig fails before the
        /// Port value is parsed, even in service mode.
        /// </summary>
        private int _nPort = 0x1f6;
        /// <summary>
        /// Thread that creates and starts the TCP server; it ends as soon as RunMutexConnectThread
        /// returns.
        /// </summary>
        private Thread _threadTCPListen;
        /// <summary>
        /// Serves both as the ini file's base name and as its section name; Start replaces it in
        /// service mode, so the two modes keep separate settings files.
        /// </summary>
        private string _TcpName = "BramedorBtsTCP";
        /// <summary>
        /// Handlers that turn each decoded packet into a reply string; created in Start and shared
        /// by every connection.
        /// </summary>
        private CommonInterface _baseFun;
        /// <summary>
        /// Received text that has no terminator yet, keyed by client IP address; every access locks
        /// the dictionary itself.
        /// </summary>
        private Dictionary<string, string> _dicMsg = new Dictionary<string, string>();
        /// <summary>
        /// Created on the listener thread; Stop and Write use it.
        /// </summary>
        private PPTcpServer _tcpServer;
        /// <summary>
        /// Frame terminator; OnReceive splits on it, and Write appends the same three characters to
        /// every reply.
        /// </summary>
        private string strEnd = "#\r\n";
        /// <summary>
        /// True only when the ini PrintLog value is exactly "1"; it raises the receive and send
        /// logs for most commands from Debug to Hit.
        /// </summary>
        private bool _isPrintLog;
        /// <summary>
        /// Order matters here: the name switch must come before ReadIniConfig because the ini path
        /// is built from _TcpName, and _baseFun must exist before the thread starts so that
        /// received frames have handlers. Exceptions are logged and not rethrown, so the caller
        /// cannot tell a failed start from a good one.
        /// </summary>
        public void Start(Dictionary<string, Network.Client> dicClient, Common.SysConfigParam sysConfig, bool bWinService = false)
        {
            try
            {
                if (bWinService)
                {
                    this._TcpName = "BramedorBtsAPIServer";
                }
                this.ReadIniConfig(bWinService);
                this._baseFun = new CommonInterface(dicClient, sysConfig, bWinService);
                this._threadTCPListen = new Thread(new ThreadStart(this.RunMutexConnectThread));
                this._threadTCPListen.IsBackground = true;
                this._threadTCPListen.Start();
            }
            catch (Exception exception)
            {
                LogFile.LogErr(string.Format("TcpApiManager.Start:{0}", exception.ToString()));
            }
        }

        /// <summary>
        /// Body of the listener thread: it refreshes the language setting, creates the server with
        /// an empty ServerIp and the configured port, starts it, and then subscribes OnReceive. An
        /// exception is logged and ends the thread, which can leave _tcpServer null or
        /// unsubscribed.
        /// </summary>
        private void RunMutexConnectThread()
        {
            try
            {
                Common.BTS.RefreshLanguage(Common.BTS.Language, null, false);
                this._tcpServer = new PPTcpServer();
                this._tcpServer.ServerIp = "";
                this._tcpServer.ServerPort = this._nPort;
                this._tcpServer.Start();
                this._tcpServer.OnRecevice += new EventHandler<TcpServerReceviceaEventArgs>(this.OnReceive);
            }
            catch (Exception exception)
            {
                LogFile.LogErr("RunMutexConnectThreads_TCP()" + exception.ToString());
            }
        }

        /// <summary>
        /// The listener thread ends once setup finishes, so the abort applies only while setup is
        /// still running. The server is then stopped if it was ever created, and errors from either
        /// step are logged and swallowed.
        /// </summary>
        public void Stop()
        {
            try
            {
                if ((this._threadTCPListen != null) && this._threadTCPListen.IsAlive)
                {
                    this._threadTCPListen.Abort();
                }
                if (this._tcpServer != null)
                {
                    this._tcpServer.Stop();
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Handles one frame with its terminator already removed. The frame is parsed into a
        /// PacketBase, then wrapped in the command's own packet type, whose Decode reads the
        /// command's fields before the handler sees it. Each reply is sent back to the same client
        /// through Write. A new WCFStremManager is created for every frame and passed only to the
        /// start, reset and getpause handlers.
        /// </summary>
        public void Decode(Common.TClient client, string str)
        {
            try
            {
                PacketBase packet = new PacketBase();
                packet.Decode(str);
                WCFApiManager.WCFStremManager wcf = new WCFApiManager.WCFStremManager();
                string cmd = packet.Cmd;
                // For every command from connect through clearflag, the receive log is Hit when
                // _isPrintLog is set and Debug otherwise. The send log always follows _isPrintLog,
                // because every Write call passes it.
                switch (cmd)
                {
                    case "connect":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketConnect connect = new PacketConnect(packet);
                        connect.Decode();
                        // Each handler returns the complete reply text, and Write adds only the
                        // terminator.
                        this.Write(this._baseFun.OnConnect(connect), this._isPrintLog, client);
                        break;

                    case "getdevinfo":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketGetDevInfo devInfo = new PacketGetDevInfo(packet);
                        devInfo.Decode();
                        this.Write(this._baseFun.OnGetDevInfo(devInfo), this._isPrintLog, client);
                        break;

                    case "light":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketLight light = new PacketLight(packet);
                        light.Decode();
                        this.Write(this._baseFun.OnLight(light), this._isPrintLog, client);
                        break;

                    case "start":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketStart start = new PacketStart(packet);
                        start.Decode();
                        this.Write(this._baseFun.OnStart(wcf, start), this._isPrintLog, client);
                        break;

                    case "getchlstatus":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketGetChlStatus chlStatus = new PacketGetChlStatus(packet);
                        chlStatus.Decode();
                        this.Write(this._baseFun.OnGetChlStatus(chlStatus), this._isPrintLog, client);
                        break;

                    case "stop":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketStop stop = new PacketStop(packet);
                        stop.Decode();
                        this.Write(this._baseFun.OnStop(stop), this._isPrintLog, client);
                        break;

                    case "download":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketDownload download = new PacketDownload(packet);
                        download.Decode();
                        this.Write(this._baseFun.OnDownload(download), this._isPrintLog, client);
                        break;

                    case "downloadsteplayer":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketDownloadStepLayer stepLayer = new PacketDownloadStepLayer(packet);
                        stepLayer.Decode();
                        this.Write(this._baseFun.OnDownloadStepLayer(stepLayer), this._isPrintLog, client);
                        break;

                    case "inquire":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketInquire inquire = new PacketInquire(packet);
                        inquire.Decode();
                        this.Write(this._baseFun.OnInquire(inquire), this._isPrintLog, client);
                        break;

                    case "broadcaststop":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketBroadCastStop stop2 = new PacketBroadCastStop(packet);
                        stop2.Decode();
                        this.Write(this._baseFun.OnBroadCastStop(stop2), this._isPrintLog, client);
                        break;

                    case "continue":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketContinue continue2 = new PacketContinue(packet);
                        continue2.Decode();
                        this.Write(this._baseFun.OnContinue(continue2), this._isPrintLog, client);
                        break;

                    case "chl_ctrl":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketChlCtrl ctrl = new PacketChlCtrl(packet);
                        ctrl.Decode();
                        this.Write(this._baseFun.OnChlCtrl(ctrl), this._isPrintLog, client);
                        break;

                    // The command name goto maps to PacketJump and OnJump.
                    case "goto":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketJump jump = new PacketJump(packet);
                        jump.Decode();
                        this.Write(this._baseFun.OnJump(jump), this._isPrintLog, client);
                        break;

                    case "inquiredf":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketInquiredf df = new PacketInquiredf(packet);
                        df.Decode();
                        this.Write(this._baseFun.OnInquireDf(df), this._isPrintLog, client);
                        break;

                    case "downloadlog":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketDownloadLog log = new PacketDownloadLog(packet);
                        log.Decode();
                        this.Write(this._baseFun.OnDownloadLog(log), this._isPrintLog, client);
                        break;

                    case "parallel":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketParallel parallel = new PacketParallel(packet);
                        parallel.Decode();
                        this.Write(this._baseFun.OnParallel(parallel), this._isPrintLog, client);
                        break;

                    case "getparallel":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketGetParallel parallel2 = new PacketGetParallel(packet);
                        parallel2.Decode();
                        this.Write(this._baseFun.OnGetParallel(parallel2), this._isPrintLog, client);
                        break;

                    case "resetalarm":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketResetAlarm alarm = new PacketResetAlarm(packet);
                        alarm.Decode();
                        this.Write(this._baseFun.OnResetAlarm(alarm), this._isPrintLog, client);
                        break;

                    case "clearflag":
                        if (this._isPrintLog)
                        {
                            LogFile.LogHit(string.Format("收到消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("收到消息:{0}", str));
                        }
                        PacketClearFlag flag = new PacketClearFlag(packet);
                        flag.Decode();
                        this.Write(this._baseFun.OnClearFlag(flag), this._isPrintLog, client);
                        break;

                    // The receive log here is always Hit, whatever the PrintLog setting, although
                    // the reply log still follows _isPrintLog.
                    case "reset":
                        LogFile.LogHit(string.Format("收到消息:{0}", str));
                        PacketReset reset = new PacketReset(packet);
                        reset.Decode();
                        this.Write(this._baseFun.OnReset(wcf, reset), this._isPrintLog, client);
                        break;

                    case "setpause":
                        LogFile.LogHit(string.Format("收到消息:{0}", str));
                        PacketSetPause pause = new PacketSetPause(packet);
                        pause.Decode();
                        // The same false argument goes to all three pause handlers, as on the WCF
                        // path.
                        this.Write(this._baseFun.OnSetReservePause(pause, false), this._isPrintLog, client);
                        break;

                    case "cancelpause":
                        LogFile.LogHit(string.Format("收到消息:{0}", str));
                        PacketCancelPause pause2 = new PacketCancelPause(packet);
                        pause2.Decode();
                        this.Write(this._baseFun.OnCancelReservePause(pause2, false), this._isPrintLog, client);
                        break;

                    case "getpause":
                        LogFile.LogHit(string.Format("收到消息:{0}", str));
                        PacketGetPause pause3 = new PacketGetPause(packet);
                        pause3.Decode();
                        this.Write(this._baseFun.OnGetReservePause(pause3, wcf, false), this._isPrintLog, client);
                        break;

                    // An unknown command gets no reply, so the client receives nothing for that
                    // frame.
                    default:
                        LogFile.LogErr(string.Format("收到不支持命令:{0}", packet.Cmd));
                        break;
                }
            }
            catch (Exception exception)
            {
                // Any failure in parsing, handling or sending is logged together with the raw
                // frame and then swallowed, so OnReceive carries on with the next buffered frame.
                LogFile.LogErr(string.Format("TCP解压失败:{0} {1}", str, exception.ToString()));
            }
        }

        /// <summary>
        /// Logs str at Hit when bLog is true and at Debug otherwise.
        /// </summary>
        public void Write(string str, bool bLog)
        {
            byte[] bytes;
            if (bLog)
            {
                LogFile.LogHit(string.Format("发送消息:{0}", str));
            }
            else
            {
                LogFile.LogDebug(string.Format("发送消息:{0}", str));
            }
            bytes = Encoding.Default.GetBytes(str + "#\r\n");
        }

        /// <summary>
        /// Appends the terminator, encodes the text with Encoding.Default and sends it to the given
        /// client. If the server was never created this throws, and the exception is caught in
        /// Decode.
        /// </summary>
        public void Write(string str, bool bLog, Common.TClient client)
        {
            if (bLog)
            {
                LogFile.LogHit(string.Format("发送消息:{0}", str));
            }
            else
            {
                LogFile.LogDebug(string.Format("发送消息:{0}", str));
            }
            byte[] data = Encoding.Default.GetBytes(str + "#\r\n");
            this._tcpServer.SendData(client, data);
        }
        /// <summary>
        /// On first run this creates the ini with defaults (PrintLog 0, Port 9502 in service mode
        /// or 502 otherwise) and then reads both values back. For example, with Port=abc the
        /// int.Parse call throws; the exception is logged, _isPrintLog has already been set, and
        /// _nPort keeps its earlier value, which is 502 from the field default even in service
        /// mode.
        /// </summary>
        private void ReadIniConfig(bool bWinService)
        {
            try
            {
                string fileName = Common.BTS.ConfigDir() + @"\" + this._TcpName + ".ini";
                if (!System.IO.File.Exists(fileName))
                {
                    WriteIni(_TcpName, "PrintLog", "0");
                    if (bWinService)
                    {
                        WriteIni(_TcpName, "Port", 9502.ToString());
                    }
                    else
                    {
                        WriteIni(_TcpName, "Port", 502.ToString());
                    }
                }
                // Any value other than "1", such as "true", leaves logging at Debug.
                this._isPrintLog = ReadIniStr("PrintLog", "0").Equals("1");
                if (bWinService)
                {
                    this._nPort = int.Parse(this.ReadIniStr("Port", 9502.ToString()));
                }
                else
                {
                    this._nPort = int.Parse(this.ReadIniStr("Port", 502.ToString()));
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Reads a key from the _TcpName section of this instance's ini file and passes strDefault
        /// as the fallback.
        /// </summary>
        private string ReadIniStr(string strKey, string strDefault)
        {
            return IniFile.Read(Common.BTS.ConfigDir() + @"\" + this._TcpName + ".ini", this._TcpName, strKey, strDefault, 0x400);
        }

        /// <summary>
        /// The section is strNode; ReadIniConfig passes _TcpName so that the values land where
        /// ReadIniStr looks for them.
        /// </summary>
        private void WriteIni(string strNode, string strKey, string strValue)
        {
            IniFile.Write(Common.BTS.ConfigDir() + @"\" + this._TcpName + ".ini", strNode, strKey, strValue);
        }
        
        /// <summary>
        /// Rebuilds frames from chunks of any size. For example, a saved buffer "AB" plus the chunk
        /// "C#\r\nD#\r\nE" gives "ABC#\r\nD#\r\nE"; the loop decodes "ABC", then "D", and stores
        /// "E" to wait for the next chunk. The dictionary lock is held only while a buffer is read
        /// or written, never during Decode.
        /// </summary>
        private void OnReceive(object sender, TcpServerReceviceaEventArgs eventArgs)
        {
            try
            {
                // The chunk is decoded as UTF-8 before it is joined to any saved text.
                string str = Encoding.UTF8.GetString(eventArgs.Data);
                Common.TClient tClient = eventArgs.TClient;
                lock (this._dicMsg)
                {
                    if (this._dicMsg.ContainsKey(tClient.Ip))
                    {
                        str = this._dicMsg[tClient.Ip] + str;
                    }
                    // The joined text is stored before any frame is cut, so a chunk without a
                    // terminator is kept whole.
                    this._dicMsg[tClient.Ip] = str;
                }
                // The IsNullOrWhiteSpace check stops the loop on an empty buffer, but a bare
                // "#\r\n" still enters the loop and reaches Decode as an empty string.
                while ((!string.IsNullOrWhiteSpace(str) && str.Contains(this.strEnd)))
                {
                    int endIndex = str.IndexOf(this.strEnd);
                    string strFrame = str.Substring(0, endIndex);
                    this.Decode(tClient, strFrame);
                    string strRest = str.Remove(0, endIndex + this.strEnd.Length);
                    // A remainder made only of whitespace, such as a stray "\r\n", is dropped
                    // instead of being kept as the start of the next frame.
                    str = !string.IsNullOrWhiteSpace(strRest) ? strRest : string.Empty;
                    lock (this._dicMsg)
                    {
                        // The buffer is stored after every frame, so the saved text always matches
                        // what is still left to parse.
                        this._dicMsg[tClient.Ip] = str;
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }
    }
}
