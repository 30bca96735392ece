/*
 * Serves a named-pipe request/response API: a background listener thread accepts up to ten
 * concurrent clients and gives each connection its own receive thread. Each request is read as
 * UTF-8 text up to the closing `</bts>` tag, decoded into a packet and dispatched on its command
 * name. Most commands pass to the shared CommonInterface, whose returned string becomes the reply.
 * The start and reset commands are handled here: they build per-channel result and finished
 * dictionaries, attach them to the pipe, send the command through the owning Client, and poll for
 * completion before replying. A connection strictly alternates between one read and one write, and
 * any failure ends it.
 */
using Common;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Network;

namespace BTS.PipeAPI
{
    // the namespace MySql of MySql.Data would hide the class Common.MySql that this file calls as MySql.X
    using MySql = Common.MySql;
    /// <summary>
    /// API管道管理,只有机台管理软件和前置软件才侦听该管理
    /// </summary>
    public class PipeApiManager
    {
        /// <summary>
        /// Per-connection state for one accepted pipe client. Status enforces one reply per
        /// request: a read followed by NextStatus moves it to Write, a successful Write flips it
        /// back to Read, and Failed makes RunMutexRecThread leave its loop and close the
        /// connection. The DicActionResult and DicActionFinished that OnStart and OnReset assign
        /// come from the ApiManagerBase base type.
        /// </summary>
        public class PipeStremManager : ApiManagerBase
        {
            /// <summary>
            /// Read means the connection is waiting for a request, Write means exactly one reply is
            /// owed, and Failed means the connection must be dropped.
            /// </summary>
            public enum Status
            {
                Read,
                Write,
                Failed
            }

            /// <summary>
            /// Read is the first enum member, so the default value of this field is Read. A fresh
            /// connection therefore begins by reading without any explicit setup.
            /// </summary>
            private Status _currStatus;

            public Status CurrStatus
            {
                get
                {
                    return _currStatus;
                }

                set
                {
                    _currStatus = value;
                }
            }

            /// <summary>
            /// Taken from the manager's running counter when the connection is accepted. In this
            /// code it is used only to tell connections apart in log messages.
            /// </summary>
            private int _pipeIndex;

            public int PipeIndex
            {
                get { return _pipeIndex; }
                set { _pipeIndex = value; }
            }

            /// <summary>
            /// Close sets this to null, so a second Close, such as Stop followed by the receive
            /// thread's own cleanup, skips the close call.
            /// </summary>
            private NamedPipeServerStream _pipeServer;

            public NamedPipeServerStream PipeServer
            {
                get
                {
                    return _pipeServer;
                }

                set
                {
                    _pipeServer = value;
                }
            }

            /// <summary>
            /// Wraps PipeServer and must be set before the first Read or Write, because both go
            /// straight through it.
            /// </summary>
            private StreamString _reader;

            public StreamString Stream
            {
                get
                {
                    return _reader;
                }

                set
                {
                    _reader = value;
                }
            }

            /// <summary>
            /// 已经登录的标志
            /// </summary>
            private bool _isLogined = false;

            public bool IsLogined
            {
                get { return _isLogined; }
                set { _isLogined = value; }
            }

            /// <summary>
            /// 收到的管道数据包需要做转义拆分,请求超长时,会分为多次接收
            /// 存储2个连续命令之间的字符串
            /// </summary>
            private string _readMsg = string.Empty;

            /// <summary>
            /// Logs any half-received request and closes the server stream. Exceptions are logged
            /// rather than thrown, so both Stop and the receive thread's cleanup can call it
            /// without guarding.
            /// </summary>
            public void Close()
            {
                try
                {
                    //不能断开断开连接,WaitForConnection会抛出异常,只能close
                    if (!string.IsNullOrWhiteSpace(_readMsg))
                    {
                        LogFile.LogErr(string.Format("管道{0}关闭前读取到不完整的数据包:{1}",
                            PipeIndex, _readMsg));
                    }

                    // The null check makes repeated calls harmless: only the first call closes the
                    // stream.
                    if (_pipeServer != null)
                    {
                        _pipeServer.Close();
                        _pipeServer = null;
                    }
                }
                catch (Exception exp)
                {
                    LogFile.LogErr(string.Format("PipeStremManager.Close:{0}", exp.ToString()));
                }
            }

            /// <summary>
            /// Only Read moves to Write. Write and Failed both move to Read, so calling this on a
            /// failed pipe would make it readable again.
            /// </summary>
            public void NextStatus()
            {
                if (_currStatus == Status.Read)
                    _currStatus = Status.Write;
                else
                    _currStatus = Status.Read;
            }

            /// <returns> null,对方断开了管道,可以关闭本端
            /// 非null,对方正常通信
            /// </returns>
            public string Read()
            {
                try
                {
                    // ReadString blocks until a whole packet has arrived or the peer closes. If
                    // the peer closes before sending anything, it returns an empty string, which
                    // the receive loop treats as a disconnect, the same as null.
                    _readMsg = Stream.ReadString();
                    //此处换行符没有去掉，发送的时候不需要添加换行符了
                    string msg = _readMsg;
                    // The buffered text is cleared once handed back, so Close only logs text from
                    // a read that never completed.
                    _readMsg = "";
                    return msg;
                }
                catch (ObjectDisposedException)
                {
                    // A stream already closed, for example by Stop, is the normal way for this
                    // thread to be told to quit, so it is not logged.
                    return null;
                }
                catch (Exception exp)
                {
                    // Any other read error is logged, with the partial text when some was kept.
                    // Returning null then ends the connection.
                    if (string.IsNullOrWhiteSpace(_readMsg))
                    {
                        LogFile.LogErr(string.Format("API管道{0}读异常:{1}", PipeIndex, exp.ToString()));
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("API管道{0}读异常:{1},已读取字符{2}",
                            PipeIndex, exp.ToString(), _readMsg));
                    }
                    _readMsg = "";
                    return null;
                }
            }

            /// <summary>
            /// Sends a reply only when the pipe owes one. bLog picks Hit-level logging over
            /// Debug-level for the outgoing text. A successful send flips the state back to Read;
            /// in any other state nothing is sent and the state is left as it was.
            /// </summary>
            public void Write(string str, bool bLog)
            {
                Common.FuncTime time = new Common.FuncTime(str);
                try
                {
                    StreamWriter sw = new StreamWriter(_pipeServer);
                    if (CurrStatus == Status.Write)
                    {
                        if (bLog)
                        {
                            LogFile.LogHit(string.Format("发送管道消息:{0}", str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("发送管道消息:{0}", str));
                        }
                        // No terminator or length prefix is added. The text goes out exactly as
                        // the handler built it.
                        Stream.WriteString(str);
                        NextStatus();
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("管道{0}当前状态为{1},不允许写", PipeIndex, CurrStatus));
                    }
                }
                catch (Exception exp)
                {
                    LogFile.LogErr(string.Format("API管道{0}写异常:{1}", PipeIndex, exp.ToString()));
                    // Failed is what makes the receive loop stop and close this connection after a
                    // broken write.
                    _currStatus = Status.Failed;
                }
            }
        }

        /// <summary>
        /// Moves text over a stream as UTF-8. Reads gather bytes until a complete root element has
        /// arrived, and writes send the encoded bytes and flush immediately.
        /// </summary>
        public class StreamString
        {
            private Stream ioStream;

            private UTF8Encoding streamEncoding;

            /// <summary>
            /// Reused by every read on this instance. Each connection gets its own StreamString, so
            /// receive threads never share the buffer. Each Read call asks for up to 409600 bytes.
            /// </summary>
            private byte[] _inBuffer = new byte[409600];

            /// <summary>
            /// UTF8Encoding with default settings emits no byte-order mark from GetBytes, and it
            /// replaces invalid byte sequences instead of throwing on decode.
            /// </summary>
            public StreamString(Stream ioStream)
            {
                this.ioStream = ioStream;
                streamEncoding = new UTF8Encoding();
            }

            public string ReadString()
            {
                // A long request comes in several reads: its bytes are gathered up to the end of the
                // "bts" root and decoded once, so a character split between two reads stays whole.
                MemoryStream msg = new MemoryStream();
                int len;
                // The loop ends in two cases: Read returns 0 because the peer closed, or the bytes
                // gathered so far decode to text that ends with `</bts>` after trailing whitespace
                // is trimmed. For example, a 500000-byte request may arrive as 409600 bytes and
                // then 90400 bytes. The first decode lacks the closing tag, so the loop reads
                // again and stops after the second chunk.
                do
                {
                    len = ioStream.Read(_inBuffer, 0, 409600);
                    // A zero-length Read still writes nothing here, so a peer close mid-packet
                    // returns whatever partial text was gathered.
                    msg.Write(_inBuffer, 0, len);
                } while (len > 0 && !streamEncoding.GetString(msg.ToArray()).TrimEnd().EndsWith("</bts>"));
                // The whole accumulated text is returned, including any trailing newline the
                // sender added. Replies are therefore written without adding one.
                return streamEncoding.GetString(msg.ToArray());
            }

            /// <summary>
            /// Encodes the whole string at once, writes it and flushes so the client can read the
            /// reply immediately. The returned byte count is ignored by Write.
            /// </summary>
            public int WriteString(string outString)
            {
                byte[] outBuffer = streamEncoding.GetBytes(outString);
                int len = outBuffer.Length;
                ioStream.Write(outBuffer, 0, len);
                ioStream.Flush();
                return outBuffer.Length;
            }
        }

        /// <summary>
        /// Running connection number shared by all receive threads. It is reset to 0 by Stop.
        /// </summary>
        private int _pipeIndex = 0;

        /// <summary>
        /// Background listener that accepts connections. Stop aborts it.
        /// </summary>
        private Thread _threadPipeListen;

        /// <summary>
        /// Does the work for almost every command and returns the reply text that is written back
        /// to the pipe.
        /// </summary>
        private CommonInterface _baseFun;

        /// <summary>
        /// Server IP to Client map supplied by the caller. Start and reset requests are routed to a
        /// Client through LookForClient by each channel's server IP.
        /// </summary>
        private Dictionary<string, Client> _dicClient = null;

        /// <summary>
        /// Live connections. Receive threads add and remove themselves under _lockPipeList, and the
        /// listener stops accepting while ten are present.
        /// </summary>
        private List<PipeStremManager> _listPipeServer = new List<PipeStremManager>();

        private Object _lockPipeList = new object();

        private SysConfigParam _sysConfig;

        /// <summary>
        /// Serves as the pipe name, as the base name of the ini file and as the section name inside
        /// that file.
        /// </summary>
        private string _pipeName = "BramedorBtsAPI";

        /// <summary>
        /// When true, routine commands log requests and replies at Hit level instead of Debug.
        /// Commands that change channel state always log at Hit level.
        /// </summary>
        private bool _isPrintLog;

        /// <summary>
        /// Stores the shared state and reads the ini switch before the listener thread starts. This
        /// order ensures the first connection already sees the configured logging level. Exceptions
        /// are logged, not rethrown.
        /// </summary>
        public void Start(Dictionary<string, Client> dicClient, SysConfigParam sysConfig, string strPipeName = "BramedorBtsAPI")
        {
            try
            {
                _dicClient = dicClient;
                _sysConfig = sysConfig;
                _pipeName = strPipeName;
                ReadIniConfig();
                // The final flag is true only when the pipe name equals the server-side pipe name.
                // Any other name, including the default, passes false.
                _baseFun = new CommonInterface(dicClient, sysConfig, strPipeName.Equals("BramedorBtsAPIServer"));
                _threadPipeListen = new Thread(RunMutexConnectThread);
                _threadPipeListen.IsBackground = true;
                _threadPipeListen.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("PipeApiManager.Start:{0}", ex.ToString()));
            }
        }

        /// <summary>
        /// 读取配置参数文件
        /// </summary>
        private void ReadIniConfig()
        {
            try
            {
                // The file is `<ConfigDir>\<pipeName>.ini`. When it is missing it is created with
                // PrintLog=0 under a section named after the pipe, so later edits have a key to
                // change.
                if (!File.Exists(Common.BTS.ConfigDir() + "\\" + this._pipeName + ".ini"))
                {
                    WriteIni(this._pipeName, "PrintLog", "0");
                }

                // Only the exact text "1" turns printing on. Any other value, or a missing key,
                // leaves it off.
                _isPrintLog = ReadIniStr("PrintLog", "0").Equals("1");
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }
        /// <summary>
        /// 读字符串
        /// </summary>
        private string ReadIniStr(string strKey, string strDefault)
        {
            // Reads from the section named after the pipe, returning strDefault when the key is
            // absent, with a 1024-character read buffer.
            return Common.IniFile.Read(Common.BTS.ConfigDir() + "\\" + this._pipeName + ".ini",
                this._pipeName, strKey, strDefault, 1024);
        }
        /// <summary>
        /// 写配置文件函数
        /// </summary>
        private void WriteIni(string strNode, string strKey, string strValue)
        {
            Common.IniFile.Write(Common.BTS.ConfigDir() + "\\" + this._pipeName + ".ini", strNode, strKey, strValue);
        }

        /// <summary>
        /// Returns null when no Client is registered for the IP. Callers log this and mark the
        /// affected channels as not started.
        /// </summary>
        public Client LookForClient(string strIP)
        {
            if (_dicClient.ContainsKey(strIP))
            {
                return _dicClient[strIP];
            }
            return null;
        }
        /// <summary>
        /// 互斥锁操作,只能有1个线程访问
        /// </summary>
        private void RunMutexConnectThread()
        {
            try
            {
                // Both thread methods set the configured language on entry before logging
                // anything.
                Common.BTS.RefreshLanguage(_sysConfig.Language);
                LogFile.LogHit(string.Format("启动API管道", new object[0]));
                while (true)
                {
                    // With ten connections open, no new server instance is created. The thread
                    // polls every 100 ms until a receive thread removes its pipe.
                    if (_listPipeServer.Count >= 10)
                    {
                        Thread.Sleep(100);
                        continue;
                    }

                    // A fresh server instance is created for every client. The instance limit of
                    // 10 matches the cap checked above.
                    NamedPipeServerStream pipeServer =
                        new NamedPipeServerStream(_pipeName,
                            PipeDirection.InOut, 10);
                    // Blocks until a client connects, so at most one instance is waiting at any
                    // time. Only the connected stream is handed to a receive thread.
                    pipeServer.WaitForConnection();
                    Thread thr = new Thread(RunMutexRecThread);
                    thr.IsBackground = true;
                    thr.Start(pipeServer);
                }
            }
            catch (ThreadAbortException)
            {
                // Stop aborts this thread while it is blocked or sleeping, which ends up here as a
                // normal exit.
                LogFile.LogHit(string.Format("退出API管道", new object[0]));
            }
            catch (Exception exp)
            {
                LogFile.LogErr(string.Format("API管道异常:{0}",exp.ToString()));
            }
        }

        /// <summary>
        /// 多管道接收,使用互斥锁时有可能会造成堵塞
        /// </summary>
        private void RunMutexRecThread(object obj)
        {
            Common.BTS.RefreshLanguage(_sysConfig.Language);
            // The thread argument must be the connected server stream. Anything else is logged and
            // the thread returns without touching the list.
            NamedPipeServerStream pipeServer = obj as NamedPipeServerStream;
            if (pipeServer == null)
            {
                LogFile.LogErr("pipeServer = null");
                return;
            }
            PipeStremManager pipe = new PipeStremManager();
            try
            {
                // Numbers connections 1, 2, 3 and so on for logging, counting from the last Stop.
                pipe.PipeIndex = ++_pipeIndex;
                pipe.PipeServer = pipeServer;
                pipe.Stream = new StreamString(pipeServer);
                // Registering under the lock lets Stop find and close this connection, and counts
                // it against the ten-connection cap.
                lock (_lockPipeList)
                {
                    _listPipeServer.Add(pipe);
                }
                while (true)
                {
                    if (pipe.CurrStatus == PipeStremManager.Status.Read)
                    {
                        string str = pipe.Read();
                        // Null means a read error or a closed stream, and an empty or whitespace
                        // string means the peer closed. Either way the connection ends.
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            LogFile.LogDebug(string.Format("管道{0},连接断开",pipe.PipeIndex));
                            break;
                        }
                        // Moving to Write before Decode is what permits the handler's pipe.Write.
                        // Without it, every reply would be refused and logged as a state error.
                        pipe.NextStatus();
                        Decode(pipe, str);
                    }
                    else if (pipe.CurrStatus == PipeStremManager.Status.Failed)
                    {
                        //异常
                        break;
                    }
                    else
                    {
                        // Reached only while a reply is still owed after Decode returned. The loop
                        // waits in 100 ms steps instead of reading the next request.
                        Thread.Sleep(100);
                    }
                }
            }
            catch (Exception exp)
            {
                // An unexpected error still falls through to the cleanup below, so the pipe is
                // always closed and unregistered.
                LogFile.LogErr(string.Format("PipeApiManager.RunMutexRecThread:{0}", exp.ToString()));
            }
            //移除,不能使用pipeName,名字可能相同
            try
            {
                //必须在此处,close,到这里才标识完成连接
                pipe.Close();
                // If Stop has already removed this pipe, Remove finds nothing and returns false.
                // Close above is likewise a no-op the second time.
                lock (_lockPipeList)
                {
                    _listPipeServer.Remove(pipe);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(string.Format("PipeApiManager.RunMutexRecThread 2:{0}", exp.ToString()));
            }
        }

        /// <summary>
        /// 停止管道,中止互斥接收线程
        /// 断开所有客户端
        /// </summary>
        public void Stop()
        {
            // Aborts the listener first so no new connection is added while the list is emptied.
            // It then closes every open connection, which makes each receive thread's blocked read
            // fail and end its loop.
            try
            {
                if ((_threadPipeListen != null) && (_threadPipeListen.IsAlive))
                    _threadPipeListen.Abort();
                if ((_listPipeServer != null) && (_listPipeServer.Count > 0))
                {
                    lock (_lockPipeList)
                    {
                        // Closes and removes from the front until the list is empty, all under the
                        // same lock the receive threads use to add and remove.
                        while (_listPipeServer.Count > 0)
                        {
                            _listPipeServer[0].Close();
                            _listPipeServer.RemoveAt(0);
                        }

                    }
                }
                // The next connection after a restart is numbered 1 again.
                _pipeIndex = 0;
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Runs on the connection's receive thread with the pipe in Write state. Each handler must
        /// write exactly one reply, because the loop reads again only once the state is back to
        /// Read.
        /// </summary>
        private void Decode(PipeStremManager pipe, string str)
        {
            try
            {
                //因为没有login单独拆分
                PacketBase pktRcv = new PacketBase();
                // The base packet only parses out the command name. Each case then builds its
                // typed packet from pktRcv and decodes the rest.
                pktRcv.Decode(str);

                switch (pktRcv.Cmd)//判断是哪个类型
                {
                    // Connect is accepted before any login, like every other command here, since
                    // no case checks IsLogined.
                    case "connect":
                        //登录不需要登录
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketConnect packConnectRecv = new PacketConnect(pktRcv);
                        packConnectRecv.Decode();
                        pipe.Write(_baseFun.OnConnect(packConnectRecv), _isPrintLog);
                        break;
                    case "getdevinfo":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketGetDevInfo packGetDevInfo = new PacketGetDevInfo(pktRcv);
                        packGetDevInfo.Decode();
                        pipe.Write(_baseFun.OnGetDevInfo(packGetDevInfo), _isPrintLog);
                        break;
                    // Commands that change channel state, such as light, start, stop, continue,
                    // chl_ctrl, goto and reset, always log the request and reply at Hit level,
                    // whatever the ini switch says.
                    case "light":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketLight packLight = new PacketLight(pktRcv);
                        packLight.Decode();
                        pipe.Write(_baseFun.OnLight(packLight), true);
                        break;
                    // OnStart writes its own reply, and only after waiting for the channels, which
                    // can take up to about 120 seconds. This connection reads nothing else until
                    // then.
                    case "start":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketStart packStart = new PacketStart(pktRcv);
                        packStart.Decode();
                        OnStart(pipe, packStart);                        
                        break;
                    case "getchlstatus":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketGetChlStatus packGetChlStatus = new PacketGetChlStatus(pktRcv);
                        packGetChlStatus.Decode();
                        pipe.Write(_baseFun.OnGetChlStatus(packGetChlStatus), _isPrintLog);
                        break;
                    case "stop":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketStop packStop = new PacketStop(pktRcv);
                        packStop.Decode();
                        pipe.Write(_baseFun.OnStop(packStop), true);
                        break;
                    case "download":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketDownload packReq = new PacketDownload(pktRcv);
                        packReq.Decode();
                        pipe.Write(_baseFun.OnDownload(packReq), _isPrintLog);
                        break;
                    case "downloadsteplayer":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketDownloadStepLayer packDownloadStepLayer = new PacketDownloadStepLayer(pktRcv);
                        packDownloadStepLayer.Decode();
                        pipe.Write(_baseFun.OnDownloadStepLayer(packDownloadStepLayer), _isPrintLog);
                        break;
                    case "inquire":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketInquire packInquire = new PacketInquire(pktRcv);
                        packInquire.Decode();
                        pipe.Write(_baseFun.OnInquire(packInquire), _isPrintLog);
                        break;
                    case "broadcaststop":
                        //广播暂停/停止/继续
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketBroadCastStop packBroadCastStop = new PacketBroadCastStop(pktRcv);
                        packBroadCastStop.Decode();
                        pipe.Write(_baseFun.OnBroadCastStop(packBroadCastStop), true);
                        break;
                    case "continue":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketContinue packContinue = new PacketContinue(pktRcv);
                        packContinue.Decode();
                        pipe.Write(_baseFun.OnContinue(packContinue), true);
                        break;
                    case "chl_ctrl":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketChlCtrl packChlCtrl = new PacketChlCtrl(pktRcv);
                        packChlCtrl.Decode();
                        pipe.Write(_baseFun.OnChlCtrl(packChlCtrl), true);
                        break;
                    case "goto":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketJump packJump = new PacketJump(pktRcv);
                        packJump.Decode();
                        pipe.Write(_baseFun.OnJump(packJump), true);
                        break;
                    case "inquiredf":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketInquiredf packInquiredf = new PacketInquiredf(pktRcv);
                        packInquiredf.Decode();
                        pipe.Write(_baseFun.OnInquireDf(packInquiredf), _isPrintLog);
                        break;
                    case "downloadlog":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketDownloadLog packDownloadLog = new PacketDownloadLog(pktRcv);
                        packDownloadLog.Decode();
                        pipe.Write(_baseFun.OnDownloadLog(packDownloadLog), _isPrintLog);
                        break;
                    case "parallel":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketParallel packParallel = new PacketParallel(pktRcv);
                        packParallel.Decode();
                        pipe.Write(_baseFun.OnParallel(packParallel), _isPrintLog);
                        break;
                    case "getparallel":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketGetParallel packGetParallel = new PacketGetParallel(pktRcv);
                        packGetParallel.Decode();
                        pipe.Write(_baseFun.OnGetParallel(packGetParallel), _isPrintLog);
                        break;
                    case "resetalarm":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketResetAlarm packResetAlarm = new PacketResetAlarm(pktRcv);
                        packResetAlarm.Decode();
                        pipe.Write(_baseFun.OnResetAlarm(packResetAlarm), _isPrintLog);
                        break;
                    case "clearflag":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketClearFlag packClearFlag = new PacketClearFlag(pktRcv);
                        packClearFlag.Decode();
                        pipe.Write(_baseFun.OnClearFlag(packClearFlag), _isPrintLog);
                        break;
                    // Like start, reset writes its own reply after waiting on the channel.
                    case "reset":
                        LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        PacketReset packReset = new PacketReset(pktRcv);
                        packReset.Decode();
                        OnReset(pipe, packReset);
                        break;
                    case "setpause":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketSetPause packSetPause = new PacketSetPause(pktRcv);
                        packSetPause.Decode();
                        pipe.Write(_baseFun.OnSetReservePause(packSetPause,false), _isPrintLog);
                        break;
                    case "cancelpause":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketCancelPause packCancelPause = new PacketCancelPause(pktRcv);
                        packCancelPause.Decode();
                        pipe.Write(_baseFun.OnCancelReservePause(packCancelPause,false), _isPrintLog);
                        break;  
                    case "getpause":
                        if (_isPrintLog)
                        {
                            LogFile.LogHit(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        else
                        {
                            LogFile.LogDebug(string.Format("管道{0}收到消息:{1}", pipe.PipeIndex, str));
                        }
                        PacketGetPause packGetPause = new PacketGetPause(pktRcv);
                        packGetPause.Decode();
                        // Unlike the other handlers, getpause also receives the pipe itself.
                        pipe.Write(_baseFun.OnGetReservePause(packGetPause, pipe,false), _isPrintLog);
                        break;                      
                    // An unknown command gets no reply at all. Failed makes the receive loop close
                    // the connection.
                    default:
                        LogFile.LogErr(string.Format("管道{0}收到不支持命令:{1}",
                            pipe.PipeIndex, pktRcv.Cmd));
                        pipe.CurrStatus = PipeStremManager.Status.Failed;
                        break;
                }
            }
            catch (Exception exp)
            {
                // The raw request text is logged together with the error so the failing packet can
                // be seen.
                LogFile.LogErr(string.Format("API管道{0}解压失败:{1} {2}", pipe.PipeIndex, str, exp.ToString()));
                // Failed is set only if the reply was not yet sent. If the handler threw after
                // writing, the state is already Read and the connection keeps serving requests.
                if (pipe.CurrStatus == PipeStremManager.Status.Write)
                {
                    pipe.CurrStatus = PipeStremManager.Status.Failed;
                }
            }
        }

        /// <summary>
        /// 启动道生产
        /// </summary>
        private void OnStart(PipeStremManager pipe, PacketStart pack)
        {
            // Reference channel passed to GetStartChl. It starts as null and becomes the most
            // recently accepted channel after each accepted one, so every channel after the first
            // is checked against the one before it.
            Channel refChl = null;//支持参考通道
            //工步回调集合
            Dictionary<string, bool> dicActionResult = new Dictionary<string, bool>();
            //停止测试的标志
            Dictionary<string, bool> dicActionFinished = new Dictionary<string, bool>();

            //key IP+类型+ID+Name
            Dictionary<string, Tuple<Client, List<Channel>, string>> dicStartChl = new Dictionary<string, Tuple<Client, List<Channel>, string>>();
            // Each requested entry pairs a channel with the step file to run on it.
            foreach (var chlPath in pack.ListChl)
            {
                bool bAddChl = false;
                // Requests for an unknown server IP are logged and fall through to the bookkeeping
                // below. That channel gets no wait entry and answers false.
                Client client = LookForClient(chlPath.Item1.SvrIP);
                if (client != null)
                {
                    // Returns null when the channel cannot be started. That channel is then left
                    // out of its group and answered false.
                    Channel chlStart = _baseFun.GetStartChl(client, chlPath, refChl);
                    if (chlStart != null)
                    {
                        //如果接收到的参考通道,则使用; 否则使用第1个启动的通道
                        string key = client.SvrIP + chlPath.Item1.DevType.ToString() + chlPath.Item1.DevID.ToString() + chlPath.Item2;
                        // Channels on the same server, device type, device ID and step file share
                        // one group. The whole group is then started with a single SendStartStep
                        // call.
                        if (!dicStartChl.ContainsKey(key))
                        {
                            dicStartChl[key] = new Tuple<Client, List<Channel>, string>(client, new List<Channel>(), chlPath.Item2);
                        }
                        bAddChl = true;
                        // The barcode from the request is set on the live channel for the start
                        // command and cleared again after the wait below.
                        chlStart.Barcode = chlPath.Item1.Barcode;
                        dicStartChl[key].Item2.Add(chlStart);
                        refChl = chlStart;
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}不存在", chlPath.Item1.SvrIP));
                }

                //填写工步回调
                string keyChl = chlPath.Item1.SvrIP + chlPath.Item1.ToString();
                // Every requested channel begins as not started, keyed by server IP plus the
                // channel's text form. The same key is used to build the reply.
                dicActionResult[keyChl] = false;
                if (bAddChl)
                {
                    // Only channels actually sent a start command are waited for. The others are
                    // marked finished now so WaitStartFinish does not hang on them.
                    dicActionFinished[keyChl] = false;
                }
                else
                {
                    //没有开始的通道不需要等待
                    dicActionFinished[keyChl] = true;
                }
            }

            // Built once and shared by every group in this request. Null means no backup was
            // requested or the backup folder was unusable.
            BackupParam backup = GetBackupInfo(pack);
            // Both dictionaries are attached to the pipe before any start command goes out, and
            // the same pipe is passed to SendStartStep. This method only reads them afterwards.
            pipe.DicActionResult = dicActionResult;
            pipe.DicActionFinished = dicActionFinished;

            //key IP+类型+ID+Name
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>, string>> chlPathS in dicStartChl)
            {
                // A group is created only when a channel is added, so this count is at least one.
                // Item2[0] below is therefore always present.
                if (chlPathS.Value.Item2.Count > 0)//有通道可以开始
                {
                    // The step file is loaded once per group and used for all of its channels.
                    // Every failure below marks the whole group finished through SetStartFinished
                    // and moves to the next group.
                    Step stepCur = XmlStep.LoadStepFile(chlPathS.Value.Item3,
                        _sysConfig.sysSet.ByteCodePath);
                    if (stepCur == null)
                    {
                        _baseFun.SetStartFinished(chlPathS.Value, dicActionFinished, string.Format("加载工步{0}失败",
                            chlPathS.Value.Item3));
                        continue;
                    }
                    // The step limit depends on the device type of the group's first channel.
                    int maxStepCount = Step.MaxStepCount(chlPathS.Value.Item2[0].DevType);
                    if (stepCur.ListStep.Count > maxStepCount)
                    {
                        _baseFun.SetStartFinished(chlPathS.Value, dicActionFinished, string.Format("工步数量超过{0}",
                            maxStepCount));
                        continue;
                    }
                    //处理SteelCaseDiff
                    string err = SimFile.LoadSimFile(stepCur);
                    // LoadSimFile reports problems as a non-empty string rather than an exception.
                    if (!string.IsNullOrWhiteSpace(err))
                    {
                        _baseFun.SetStartFinished(chlPathS.Value, dicActionFinished, string.Format("加载SIM文件失败:{0}", err));
                        continue;
                    }
                    // Only the file name, without the folder, is stored on the step.
                    stepCur.StepFileName = Path.GetFileName(chlPathS.Value.Item3);
                    bool bUseAdapter = false;
                    AdapterInfo adapterInfo = null;
                    // A step file carrying its own adapter settings always fetches the database
                    // configuration for the group's server and device.
                    if ((stepCur.Adapter != null) && stepCur.Adapter.HasValue())
                    {
                        adapterInfo = MySql.GetZwjExternalAdapterConfig(chlPathS.Value.Item1.SvrIP,
                        (byte)chlPathS.Value.Item2[0].DevType, (int)chlPathS.Value.Item2[0].DevID);
                        bUseAdapter = true;
                    }
                    if (!bUseAdapter)
                    {
                        //检查转接板出入端口配置
                        List<AdapterMapItem> adapterMapItems = MySql.GetListAdapterMapItem(chlPathS.Value.Item1.SvrIP, chlPathS.Value.Item2);
                        // Without adapter settings in the step, the database configuration is
                        // fetched only when at least one channel has a populated adapter mapping.
                        // FindIndex returns -1 when none has.
                        if (adapterMapItems.FindIndex(p => p.HasValue()) != -1)
                        {
                            adapterInfo = MySql.GetZwjExternalAdapterConfig(chlPathS.Value.Item1.SvrIP, 
                                (byte)chlPathS.Value.Item2[0].DevType, (int)chlPathS.Value.Item2[0].DevID);
                        }
                    }
                    //加载数据库外设配置
                    if (adapterInfo != null)
                    {
                        string adapterErr = adapterInfo.GetElement();
                        {
                            AdapterConfigInfo adapterConfigInfo = new AdapterConfigInfo();
                            adapterConfigInfo.SetValue(adapterInfo, false, "");
                            bool bUpdateAdapter = false;
                            bool bAddAdapter = false;
                            // A populated database configuration either fills in a step that has
                            // no adapter, or replaces one whose GUID differs. With matching GUIDs
                            // the step's own adapter is kept.
                            if (adapterConfigInfo.HasValue())
                            {
                                if ((stepCur.Adapter == null) || (!stepCur.Adapter.HasValue()))
                                {
                                    bAddAdapter = true;
                                }
                                else if (!stepCur.Adapter.GUID.Equals(adapterConfigInfo.GUID))
                                {
                                    bUpdateAdapter = true;
                                }
                            }
                            List<Tuple<string, string>> listAdapterErr = new List<Tuple<string, string>>();
                            // Only a replacement is checked against the step parameters. Every
                            // mismatch is collected as a pair of step number and message.
                            if (bUpdateAdapter)
                            {
                                stepCur.CheckAdapterParam(adapterConfigInfo, _sysConfig.sysSet.HideCtrlStepID, ref listAdapterErr);
                            }
                            string strChlUid = string.Format("{0}-{1}", chlPathS.Value.Item1.SvrIP,
                                chlPathS.Value.Item2[0].DevUid);
                            // Any mismatch blocks the whole group, and the log lists every
                            // mismatched step, joined with semicolons.
                            if (listAdapterErr.Count > 0)
                            {
                                LogFile.LogErr(string.Format("{0}启动测试,自动导入的外部设备转换器配置与工步文件({1})中的工步参数不匹配:{2}",
                                    strChlUid, stepCur.StepFileName,
                                    string.Join(";", listAdapterErr.Select(p => string.Format("工步号{0},{1}",
                                    p.Item1, p.Item2)))));
                                _baseFun.SetStartFinished(chlPathS.Value, dicActionFinished, "自动导入的外部设备转换器配置与工步参数不匹配");
                                continue;
                            }
                            if ((bUpdateAdapter) || (bAddAdapter))
                            {
                                if (bAddAdapter || bUpdateAdapter)
                                {
                                    if (bUpdateAdapter)
                                    {
                                        LogFile.LogHit(string.Format("{0}启动测试,自动导入的外部设备转换器配置与工步参数匹配,但是GUID发生变化",
                                            strChlUid));
                                    }
                                    else
                                    {
                                        LogFile.LogHit(string.Format("{0}启动测试,自动导入外部设备转换器配置参数",
                                            strChlUid));
                                    }
                                }

                                // The step takes the database configuration and refreshes the
                                // element information that depends on it.
                                stepCur.Adapter = adapterConfigInfo;
                                stepCur.RefreshElementInfo();
                            }
                            // Read functions always come from the database configuration, even
                            // when the GUIDs matched and the step kept its own adapter.
                            if (stepCur.IsUseAdapterReadFun())
                            {
                                if (stepCur.StepGlobalPrt == null)
                                {
                                    stepCur.StepGlobalPrt = new StepGlobalPrt();
                                }
                                stepCur.StepGlobalPrt.ReadFuns = adapterConfigInfo.ReadFuns;
                            }
                        }
                    }
                    StepTelletiaPrt atl = null;
                    // The protection parameters are loaded for the group's first channel only.
                    bool bLoadAtl = _baseFun.LoadTelletiaPrt(chlPathS.Value.Item2[0], ref atl);
                    // On failure the group is marked finished now. It is skipped only after the
                    // next check, which does nothing when atl is null.
                    if (!bLoadAtl)
                    {
                        _baseFun.SetStartFinished(chlPathS.Value, dicActionFinished, "加载高级保护参数失败");
                    }

                    // Outside the start mode accepted by IsALDETOR, the N2 group list from the
                    // loaded parameters is emptied before the step check.
                    if ((atl != null) && !SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                    {
                        //非catl，屏蔽AdvOnline2，用配置文件中的
                        atl.Telletia.Safe.ListN2Group.Clear();
                    }
                    if (!bLoadAtl)
                    {
                        continue;
                    }
                    // Start checks include the backup settings and pass false as the last
                    // argument. Reset passes null and true instead.
                    string strErr = _baseFun.CheckStep(stepCur, atl, chlPathS.Value.Item1, chlPathS.Value.Item2[0],
                        backup, false);
                    if (!string.IsNullOrWhiteSpace(strErr))
                    {
                        _baseFun.SetStartFinished(chlPathS.Value, dicActionFinished, string.Format("启动工步失败:{0}", strErr));
                        continue;
                    }
                    //发送启动命令
                    //消息参数:工步文件,通道号列表,ActionResult,backup
                    chlPathS.Value.Item1.SendStartStep(chlPathS.Value.Item2, stepCur, _sysConfig,
                        pipe, _sysConfig.sysSet.IsBusIndexMap);
                }
            }

            //等待设置成功
            WaitStartFinish(dicActionFinished, pipe);
            // Runs after the wait, so the barcodes stay on the channels for the whole start
            // attempt. A failure here is logged and does not stop the reply.
            try
            {
                foreach (var item in dicStartChl)
                {
                    foreach (Channel chl in item.Value.Item2)
                    {
                        chl.Barcode = string.Empty;
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("OnStart " + e.ToString());
            }
            // The reply lists the channels in request order. A channel counts as started only if
            // its result entry exists and holds true.
            PacketStartResp packResp = new PacketStartResp();
            foreach (var chlPath in pack.ListChl)
            {
                string key = chlPath.Item1.SvrIP + chlPath.Item1.ToString();
                bool bStart = false;
                if (dicActionResult.ContainsKey(key))
                {
                    bStart = dicActionResult[key];
                }
                packResp.ListChl.Add(new Tuple<Channel, bool>(chlPath.Item1, bStart));
            }
            // This single write is the one reply owed for the start request, and it flips the pipe
            // back to Read.
            pipe.Write(packResp.Encode(), true);
        }

        /// <summary>
        /// Polls every 100 ms for up to 1200 rounds, about 120 seconds, until every entry is true.
        /// An empty dictionary, or one already all true, returns after the first 100 ms sleep.
        /// </summary>
        private void WaitStartFinish(Dictionary<string, bool> dicStartFinished, PipeStremManager pipe)
        {
            int iCount = 0;
            do
            {
                System.Threading.Thread.Sleep(100);
                bool bAllFinished = true;
                // One entry still false is enough to keep waiting.
                foreach (var item in dicStartFinished)
                {
                    if (item.Value == false)
                    {
                        bAllFinished = false;
                        break;
                    }
                }
                if (bAllFinished)
                    break;
            } while (++iCount < 1200);
            // iCount reaches 1200 only when the last round still found an unfinished entry. A
            // success breaks out before the increment, so it never logs a timeout.
            if (iCount >= 1200)
            {
                LogFile.LogErr(string.Format("管道{0}启动测试超时", pipe.PipeIndex));
            }
        }

        /// <summary>
        /// 工步重置
        /// </summary>
        private void OnReset(PipeStremManager pipe, PacketReset pack)
        {
            //工步回调集合
            Dictionary<string, bool> dicActionResult = new Dictionary<string, bool>();
            //停止测试的标志
            Dictionary<string, bool> dicActionFinished = new Dictionary<string, bool>();

            //key IP+类型+ID+Name
            Dictionary<string, Tuple<Client, List<Channel>, string>> dicResetChl = new Dictionary<string, Tuple<Client, List<Channel>, string>>();

            // A missing server is logged but not returned from here. The entry is still created,
            // so the reply reports the channel as not reset.
            Client client = LookForClient(pack.Chl.Item1.SvrIP);
            if (client == null)
            {
                LogFile.LogErr(string.Format("服务器{0}不存在", pack.Chl.Item1.SvrIP));
            }

            // Uses the same key format as OnStart: server IP plus the channel's text form.
            string key = pack.Chl.Item1.SvrIP + pack.Chl.Item1.ToString();
            dicActionResult[key] = false;
            dicActionFinished[key] = false;
            // Always created, even with a null client. The loop below skips it because its channel
            // list stays empty.
            dicResetChl[key] = new Tuple<Client, List<Channel>, string>(client, new List<Channel>(), pack.Chl.Item2);

            // With no client, or no matching device, unit and channel, the lookup yields null and
            // the entry is marked finished without sending anything.
            Channel chlStart = (client == null) ? null : client.LookForChl(pack.Chl.Item1.DevType,
                (int)pack.Chl.Item1.DevID, (int)pack.Chl.Item1.UnitID, pack.Chl.Item1.ChlID);
            if (chlStart == null)
            {
                dicActionFinished[key] = true;
                LogFile.LogErr("通道不存在");
            }
            else
            {
                #region 检查是否可以重置工步
                bool bAllow = false;
                // The checks run in order: channel online, auxiliary channel online, not locked,
                // and a work state that allows reset. The first one that fails is logged and the
                // reset is refused.
                if (!chlStart.IsOnline)
                {
                    LogFile.LogErr("通道离线,不允许重置");
                }
                else if (!chlStart.IsAuxOnline)
                {
                    LogFile.LogErr("辅助通道离线，不允许重置");
                }
                else if (chlStart.Locked)
                {
                    LogFile.LogErr("通道被锁定，不允许重置");
                }
                else if (WorkType.AllowResetStep(chlStart.WorkTypee))
                {
                    // Only this branch puts the channel into the reset group. Every refusal marks
                    // it finished straight away so the wait does not block.
                    bAllow = true;
                }
                else
                {
                    LogFile.LogErr(string.Format("服务器{0}通道{1}工作状态为{2},不允许重置",
                        chlStart.SvrIP, chlStart.ToString(), chlStart.WorkTypee));
                }
                if (bAllow)
                {
                    dicResetChl[key].Item2.Add(chlStart);
                }
                else
                {
                    dicActionFinished[key] = true;
                }
                #endregion
            }

            #region 发起重置
            // The pipe receives the dictionaries before the reset is sent, the same way as in
            // OnStart.
            pipe.DicActionResult = dicActionResult;
            pipe.DicActionFinished = dicActionFinished;

            //key IP+类型+ID+Name
            foreach (KeyValuePair<string, Tuple<Client, List<Channel>, string>> chlPathS in dicResetChl)
            {
                // At most one group with one channel exists here, so Item2[0] is the channel being
                // reset.
                if (chlPathS.Value.Item2.Count > 0)//有通道可以开始
                {
                    Step stepCur = XmlStep.LoadStepFile(chlPathS.Value.Item3,
                        _sysConfig.sysSet.ByteCodePath);
                    if (stepCur == null)
                    {
                        _baseFun.SetStartFinished(chlPathS.Value, dicActionFinished, string.Format("加载工步{0}失败",
                            chlPathS.Value.Item3));
                        continue;
                    }
                    int maxStepCount = Step.MaxStepCount(chlPathS.Value.Item2[0].DevType);
                    if (stepCur.ListStep.Count > maxStepCount)
                    {
                        _baseFun.SetStartFinished(chlPathS.Value, dicActionFinished, string.Format("工步数量超过{0}",
                            maxStepCount));
                        continue;
                    }
                    //处理SteelCaseDiff
                    string err = SimFile.LoadSimFile(stepCur);
                    if (!string.IsNullOrWhiteSpace(err))
                    {
                        _baseFun.SetStartFinished(chlPathS.Value, dicActionFinished, string.Format("加载SIM文件失败:{0}", err));
                        continue;
                    }
                    stepCur.StepFileName = Path.GetFileName(chlPathS.Value.Item3);
                    //重置工步时，重新下发一次CAN参数检查
                    Step stepStart = null;
                    // Bus or auxiliary DBC settings, or an adapter configuration, trigger a
                    // comparison with the step the channel currently holds. Parameters that cannot
                    // change on reset are reported as errors.
                    if (((_sysConfig.sysSet.IsBusIndexMap && stepCur.HasNormalDBC()) || stepCur.HasAuxChlDBC()) || (stepCur.HaveAdapterConfig()))
                    {
                        // The channel's current step is fetched with the channel's full address
                        // plus the fixed arguments 0 and -1.
                        stepStart = CommonInterface.GetXmlStep(chlPathS.Value.Item1.SvrIP,
                    (byte)chlPathS.Value.Item2[0].DevType, chlPathS.Value.Item2[0].DevID,
                    chlPathS.Value.Item2[0].UnitID, chlPathS.Value.Item2[0].ChlID, 0, -1);
                        string resetErr = string.Empty;
                        // A reported change fills resetErr, which becomes the failure reason for
                        // the channel.
                        if (stepCur.HasResetStepNonsupportParamChangeErr(stepStart, ref resetErr))
                        {
                            _baseFun.SetStartFinished(chlPathS.Value, dicActionFinished, resetErr);
                            continue;
                        }
                    }

                    bool bUseAdapter = false;
                    AdapterInfo adapterInfo = null;
                    if ((stepCur.Adapter != null) && stepCur.Adapter.HasValue())
                    {
                        adapterInfo = MySql.GetZwjExternalAdapterConfig(chlPathS.Value.Item1.SvrIP,
                        (byte)chlPathS.Value.Item2[0].DevType, (int)chlPathS.Value.Item2[0].DevID);
                        bUseAdapter = true;
                    }
                    if (!bUseAdapter)
                    {
                        //检查转接板出入端口配置
                        List<AdapterMapItem> adapterMapItems = MySql.GetListAdapterMapItem(chlPathS.Value.Item1.SvrIP, chlPathS.Value.Item2);
                        if (adapterMapItems.FindIndex(p => p.HasValue()) != -1)
                        {
                            adapterInfo = MySql.GetZwjExternalAdapterConfig(chlPathS.Value.Item1.SvrIP,
                                (byte)chlPathS.Value.Item2[0].DevType, (int)chlPathS.Value.Item2[0].DevID);
                        }
                    }
                    //加载数据库外设配置
                    if (adapterInfo != null)
                    {
                        string adapterErr = adapterInfo.GetElement();
                        {
                            AdapterConfigInfo adapterConfigInfo = new AdapterConfigInfo();
                            adapterConfigInfo.SetValue(adapterInfo, false, "");
                            bool bUpdateAdapter = false;
                            bool bAddAdapter = false;
                            if (adapterConfigInfo.HasValue())
                            {
                                if ((stepCur.Adapter == null) || (!stepCur.Adapter.HasValue()))
                                {
                                    bAddAdapter = true;
                                }
                                else if (!stepCur.Adapter.GUID.Equals(adapterConfigInfo.GUID))
                                {
                                    bUpdateAdapter = true;
                                }
                            }
                            List<Tuple<string, string>> listAdapterErr = new List<Tuple<string, string>>();
                            if (bUpdateAdapter)
                            {
                                stepCur.CheckAdapterParam(adapterConfigInfo, _sysConfig.sysSet.HideCtrlStepID, ref listAdapterErr);
                            }
                            string strChlUid = string.Format("{0}-{1}", chlPathS.Value.Item1.SvrIP,
                                chlPathS.Value.Item2[0].DevUid);
                            if (listAdapterErr.Count > 0)
                            {
                                LogFile.LogErr(string.Format("{0}重置工步,自动导入的外部设备转换器配置与工步文件({1})中的工步参数不匹配:{2}",
                                    strChlUid, stepCur.StepFileName,
                                    string.Join(";", listAdapterErr.Select(p => string.Format("工步号{0},{1}",
                                    p.Item1, p.Item2)))));
                                _baseFun.SetStartFinished(chlPathS.Value, dicActionFinished, "自动导入的外部设备转换器配置与工步参数不匹配");
                                continue;
                            }
                            if ((bUpdateAdapter) || (bAddAdapter))
                            {
                                if (bAddAdapter || bUpdateAdapter)
                                {
                                    if (bUpdateAdapter)
                                    {
                                        LogFile.LogHit(string.Format("{0}重置工步,自动导入的外部设备转换器配置与工步参数匹配,但是GUID发生变化",
                                            strChlUid));
                                    }
                                    else
                                    {
                                        LogFile.LogHit(string.Format("{0}重置工步,自动导入外部设备转换器配置参数",
                                            strChlUid));
                                    }
                                }
                                stepCur.Adapter = adapterConfigInfo;
                                stepCur.RefreshElementInfo();
                            }
                            if (stepCur.IsUseAdapterReadFun())
                            {
                                if (stepCur.StepGlobalPrt == null)
                                {
                                    stepCur.StepGlobalPrt = new StepGlobalPrt();
                                }
                                stepCur.StepGlobalPrt.ReadFuns = adapterConfigInfo.ReadFuns;
                            }
                        }
                    }
                    StepTelletiaPrt atl = null;
                    bool bLoadAtl = _baseFun.LoadTelletiaPrt(chlPathS.Value.Item2[0], ref atl);
                    if (!bLoadAtl)
                    {
                        _baseFun.SetStartFinished(chlPathS.Value, dicActionFinished, "加载高级保护参数失败");
                    }

                    if ((atl != null) && !SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                    {
                        //非catl，屏蔽AdvOnline2，用配置文件中的
                        atl.Telletia.Safe.ListN2Group.Clear();
                    }
                    if (!bLoadAtl)
                    {
                        continue;
                    }
                    // Reset checks pass no backup settings and true as the last argument.
                    string strErr = _baseFun.CheckStep(stepCur, atl, chlPathS.Value.Item1, chlPathS.Value.Item2[0], null, true);
                    if (!string.IsNullOrWhiteSpace(strErr))
                    {
                        _baseFun.SetStartFinished(chlPathS.Value, dicActionFinished, string.Format("重置工步失败:{0}", strErr));
                        continue;
                    }
                    // The reset step is sent with its start step set to 0.
                    stepCur.StartStepID = 0;
                    //发送启动命令
                    //消息参数:工步文件,通道号列表,ActionResult,backup
                    chlPathS.Value.Item1.SendResetStep(chlPathS.Value.Item2[0], stepCur, _sysConfig,
                        pipe, _sysConfig.sysSet.IsBusIndexMap);
                }
            }

            //等待设置成功
            WaitStartFinish(dicActionFinished, pipe);


            PacketResetResp packResp = new PacketResetResp();
            // The result dictionary holds exactly one entry, so First() is this channel's result.
            // It stays false unless the channel's result entry was set to true.
            packResp.Chl = new Tuple<Channel, bool>(pack.Chl.Item1, dicActionResult.Values.First());
            pipe.Write(packResp.Encode(), true);
            #endregion
        }

        /// <summary>
        /// Turns the request's backup section into backup settings. It returns null when no backup
        /// was requested, the folder is blank, or the folder cannot be created.
        /// </summary>
        private BackupParam GetBackupInfo(PacketStart pack)
        {
            if (pack.Backup == null)
            {
                return null;
            }
            if (string.IsNullOrWhiteSpace(pack.Backup.BackupDir))
            {
                LogFile.LogErr("API启动，备份路径为空");
                return null;
            }
            BackupParam backup = new BackupParam();
            //检查路径是否存在
            DirectoryInfo di = new DirectoryInfo(pack.Backup.BackupDir);
            // Create does nothing if the folder already exists, so the Exists check passes for
            // both new and existing folders.
            di.Create();
            if (!di.Exists)
            {
                LogFile.LogErr(string.Format("API启动，创建备份路径{0}失败", pack.Backup.BackupDir));
                return null;
            }
            backup.BackupDir = pack.Backup.BackupDir;
            backup.RemoteDir = pack.Backup.RemoteDir;

            // The number from the request is cast to the enum without validation. The range check
            // below catches values outside WorkID up to, but not including, Count.
            backup.FileNameTypee = (BackupParam.FileNameType)pack.Backup.FileNameType;
            // For example, a value equal to Count, or one below WorkID, falls back to device
            // project plus time.
            if ((backup.FileNameTypee < BackupParam.FileNameType.WorkID) ||
                (backup.FileNameTypee >= BackupParam.FileNameType.Count))
            {
                //API配置错误,使用测试项+时间
                backup.FileNameTypee = BackupParam.FileNameType.DevProj_Time;
            }
            // The custom file name from the request goes through TrimPath before it is stored.
            backup.CustomFileName = StrChg.TrimPath(pack.Backup.CustomFileName);
            backup.AddTimeWhenRepeat = pack.Backup.AddTimeWhenRepeat;
            backup.CreateDirByDate = pack.Backup.CreateDirByDate;
            backup.CreateDirByRemark = pack.Backup.CreateDirByRemark;
            backup.FileTypee = (BackupParam.FileType)pack.Backup.FileType;
            // Only the Neda and Xls file types copy a clone of the configured custom report.
            if ((backup.FileTypee == BackupParam.FileType.Neda) ||
                (backup.FileTypee == BackupParam.FileType.Xls))
            {
                if (_sysConfig != null)
                {
                    backup.CustomReport = _sysConfig.SysDA.CustomReport.Clone();
                }
            }

            // End-of-step backup is always on, and the request flags add more. For example,
            // BackupOnTime true with BackupFree false gives EndStepFile | OnTime.
            backup.BackupTypee = BackupParam.BackupType.EndStepFile;
            if (pack.Backup.BackupOnTime)
            {
                backup.BackupTypee |= BackupParam.BackupType.OnTime;
            }
            if (pack.Backup.BackupFree)
            {
                backup.BackupTypee |= BackupParam.BackupType.Free;
            }
            backup.OnTimeInterval = pack.Backup.BackupOnTimeInterval;

            // Init runs for every file type, not only for the two that copied a report.
            backup.CustomReport.Init();
            return backup;

        }
    }
}
