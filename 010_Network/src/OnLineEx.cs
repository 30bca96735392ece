/*
 * Keeps one TCP link to a mid-level unit alive and moves frames between it and a derived protocol
 * class. A 100 ms timer drives the link: while disconnected it starts a connect attempt at most
 * every 3 s, and while connected it calls OnTimer for resends and a 5 s heartbeat. Each successful
 * connect starts a receive thread that cuts frames out of a byte buffer and passes them to OnResp
 * or OnRespEx. Events are queued and raised in order on a dispatch thread through OnLineMsg.
 * _lockSocket guards the socket fields, and _lockWork keeps every derived-class callback from
 * overlapping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

using Common;
using Common.Version;

namespace Network
{
    /// <summary>
    /// 与中位机的 TCP 联机：连接与断线重连、按帧长切帧的接收循环、定时器(命令超时重发、心跳)、
    /// 发送，以及把消息排队后经 OnLineMsg 事件交给上层。协议内容由派生类(Client)处理。
    /// </summary>
    public abstract class OnLineEx : OnLineInterface
    {
        #region 常量
        /// <summary>未配置端口时使用的中位机端口</summary>
        public const int DefaultPort = 8001;
        /// <summary>客户端联机配置文件(配置目录下)</summary>
        public const string IniFileName = "Network.ini";
        /// <summary>定时器周期(毫秒)</summary>
        private const int TimerInterval = 100;
        /// <summary>心跳周期(毫秒)</summary>
        private const int HeartBeatInterval = 5000;
        /// <summary>断线后重连间隔(毫秒)</summary>
        private const int ReconnectInterval = 3000;
        /// <summary>连接超时(毫秒)</summary>
        private const int ConnectTimeout = 3000;
        #endregion

        #region 字段
        private readonly string _svrIP;
        private readonly string _port;
        private readonly DevType.type _localType;
        private object _parent;
        protected ushort _version;
        private ServerVersion _svrVersion;
        private string _svrVerStr = string.Empty;

        /// <summary>
        /// Guards _tcp, _stream and _connected as one unit, so a write never runs on a stream that
        /// is being closed or swapped.
        /// </summary>
        private readonly object _lockSocket = new object();
        private TcpClient _tcp;
        private NetworkStream _stream;
        private volatile bool _connected;
        private volatile bool _disposed;
        private volatile bool _running;
        /// <summary>
        /// 0 or 1, flipped with Interlocked.Exchange so at most one connect attempt is in flight;
        /// cleared in Connect's finally block.
        /// </summary>
        private int _connecting;
        /// <summary>
        /// Raised atomically per failed attempt and set to 0 on success, so it counts consecutive
        /// failures.
        /// </summary>
        private int _connectCount;
        private DateTime _lastConnectTry = DateTime.MinValue;
        /// <summary>
        /// Reset when a connection succeeds, so the first heartbeat goes out 5 s after connecting
        /// rather than on the first tick.
        /// </summary>
        private DateTime _lastHeartBeat = DateTime.MinValue;

        /// <summary>接收处理与定时器处理互斥，派生类的命令队列只在其中一个线程里被改动</summary>
        protected readonly object _lockWork = new object();
        private Timer _timer;
        /// <summary>
        /// Re-entrancy flag: a tick that starts while the previous one is still running returns
        /// immediately, so OnTimer never overlaps itself.
        /// </summary>
        private int _inTimer;
        private Thread _threadMsg;
        /// <summary>
        /// Set by PostMsg and Dispose to wake MsgLoop early; without a signal MsgLoop still polls
        /// every 20 ms.
        /// </summary>
        private readonly AutoResetEvent _eventMsg = new AutoResetEvent(false);

        /// <summary>待送给上层的消息(派生类可直接加入)</summary>
        protected readonly object _lockMsgToParent = new object();
        /// <summary>
        /// MsgLoop takes this whole list and swaps in a new one under _lockMsgToParent, so code
        /// adding to it must hold that lock or its message can be lost.
        /// </summary>
        protected List<NetEvent> _listMsgToParent = new List<NetEvent>();
        #endregion

        /// <summary>
        /// 联机消息
        /// </summary>
        public event NetMsg OnLineMsg;

        /// <summary>
        /// strIP 为中位机IP，也可写成 "IP:端口"；不带端口时端口取配置目录下 Network.ini 的 [Server] Port(默认8001)。
        /// bStart 为 true 时立即开始连接。
        /// </summary>
        protected OnLineEx(string strIP, DevType.type localType, object parent, ushort ver, bool bStart)
        {
            // Splits an optional port off after the last colon: "host:9000" gives IP "host" and
            // port "9000"; "host" or "host:" leaves the port empty and ReadPort supplies it. A
            // colon at index 0 is not split off.
            string ip = (strIP ?? string.Empty).Trim();
            string port = null;
            int nPos = ip.LastIndexOf(':');
            if (nPos > 0)
            {
                port = ip.Substring(nPos + 1).Trim();
                ip = ip.Substring(0, nPos).Trim();
            }
            _svrIP = ip;
            // The port stays a string and is parsed on each connect attempt, so a non-numeric port
            // makes every attempt throw and count as a failure.
            _port = string.IsNullOrEmpty(port) ? ReadPort().ToString() : port;
            _localType = localType;
            _parent = parent;
            _version = ver;
            if (bStart)
            {
                Start();
            }
        }

        /// <summary>
        /// 中位机端口：配置目录 Network.ini 的 [Server] Port
        /// </summary>
        public static int ReadPort()
        {
            string file = Path.Combine(Common.BTS.ConfigDir(), IniFileName);
            int nPort = IniFile.ReadInt(file, "Server", "Port", DefaultPort.ToString());
            // Values outside 1..65535, such as 0 or 70000, fall back to 8001.
            return (nPort > 0 && nPort <= 65535) ? nPort : DefaultPort;
        }

        #region 属性
        public string SvrIP { get { return _svrIP; } }

        public string Port { get { return _port; } }

        public bool Connected { get { return _connected; } }

        /// <summary>连续连接失败的次数，连接成功时清0</summary>
        public int ConnectCount { get { return _connectCount; } }

        public object Parent { get { return _parent; } set { _parent = value; } }

        /// <summary>中位机版本，登录后由中位机推送(0x81)</summary>
        public ServerVersion SvrVersion { get { return _svrVersion; } set { _svrVersion = value; } }

        /// <summary>中位机版本字符串，如 "x.y.z(YYYY.MM.DD)"</summary>
        public string SvrVerStr { get { return _svrVerStr; } set { _svrVerStr = value ?? string.Empty; } }

        /// <summary>本端类型(终端机为 DevType.type.Client)</summary>
        public DevType.type LocalType { get { return _localType; } }

        /// <summary>
        /// 消息分发线程 (OnLineMsg 事件在此线程上发出; Start 之前为 null)
        /// </summary>
        public Thread RecThread { get { return _threadMsg; } }
        #endregion

        #region 启动与停止
        /// <summary>
        /// 开始联机：启动定时器(连接、重连、重发、心跳)和消息分发线程
        /// </summary>
        public void Start()
        {
            // A second Start is ignored, and once Dispose has run the link cannot be restarted.
            if (_disposed || _running)
            {
                return;
            }
            _running = true;
            _threadMsg = new Thread(MsgLoop);
            _threadMsg.IsBackground = true;
            _threadMsg.Name = "OnLineMsg " + _svrIP;
            _threadMsg.Start();
            // Due time 0 fires the first tick at once; since _lastConnectTry starts at MinValue,
            // that tick begins connecting immediately.
            _timer = new Timer(OnTimerCallback, null, 0, TimerInterval);
        }

        /// <summary>
        /// 断开并停止联机(不再重连)
        /// </summary>
        public virtual void Dispose()
        {
            if (_disposed)
            {
                return;
            }
            _disposed = true;
            _running = false;
            // Clearing _running first keeps any tick that still fires from reconnecting;
            // Disconnect then closes the socket, which ends the receive thread's blocking read,
            // and setting the event lets MsgLoop notice _disposed without waiting out its 20 ms
            // timeout.
            Timer timer = _timer;
            _timer = null;
            if (timer != null)
            {
                timer.Dispose();
            }
            Disconnect();
            _eventMsg.Set();
        }

        /// <summary>
        /// 断开当前连接；联机未停止时定时器稍后重连
        /// </summary>
        public void Disconnect()
        {
            bool bWasConnected;
            lock (_lockSocket)
            {
                // Reading and clearing _connected inside the socket lock lets only the caller that
                // saw it true run OnDisconnet, so a send failure and a receive failure hitting
                // together report one disconnect.
                bWasConnected = _connected;
                _connected = false;
                CloseSocket();
            }
            // _lockWork is never taken while _lockSocket is held: sends made from OnResp or
            // OnTimer take them in the opposite order, so calling OnDisconnet inside the socket
            // lock could deadlock.
            if (bWasConnected)
            {
                lock (_lockWork)
                {
                    OnDisconnet();
                }
            }
        }

        private void CloseSocket()
        {
            try
            {
                if (_stream != null)
                {
                    _stream.Close();
                }
                if (_tcp != null)
                {
                    _tcp.Close();
                }
            }
            catch (Exception ex)
            {
                LogDebug(ex.Message);
            }
            // Both fields are nulled even if closing threw; RecvLoop relies on _tcp no longer
            // matching its socket to stop and to skip a second Disconnect.
            _stream = null;
            _tcp = null;
        }

        private void Connect()
        {
            // Returns at once if an attempt is already running; the attempt itself runs on a
            // thread-pool thread so the timer tick is not blocked.
            if (Interlocked.Exchange(ref _connecting, 1) == 1)
            {
                return;
            }
            ThreadPool.QueueUserWorkItem(delegate
            {
                try
                {
                    int nPort = int.Parse(_port);
                    TcpClient tcp = new TcpClient();
                    IAsyncResult ar = tcp.BeginConnect(_svrIP, nPort, null, null);
                    // Waits at most 3 s; on timeout the client is closed and one failure is
                    // counted. Because _lastConnectTry is stamped when an attempt begins, the next
                    // attempt can start on the first tick after a timed-out one.
                    if (!ar.AsyncWaitHandle.WaitOne(ConnectTimeout) || !tcp.Connected)
                    {
                        tcp.Close();
                        LogDebug(string.Format("连接{0}:{1}失败", _svrIP, _port));
                        ConnectFailed();
                        return;
                    }
                    tcp.EndConnect(ar);
                    tcp.NoDelay = true;
                    // Publishing under _lockSocket with a _disposed check means a Dispose that ran
                    // during the connect wins and the new socket is closed.
                    lock (_lockSocket)
                    {
                        if (_disposed)
                        {
                            tcp.Close();
                            return;
                        }
                        _tcp = tcp;
                        _stream = tcp.GetStream();
                        _connected = true;
                        _connectCount = 0;
                    }
                    // The receive thread is started before OnConnectSuccess so replies to anything
                    // sent from there are read; it gets this TcpClient so it can tell when a later
                    // connection replaces it.
                    Thread threadRecv = new Thread(RecvLoop);
                    threadRecv.IsBackground = true;
                    threadRecv.Name = "OnLineRecv " + _svrIP;
                    threadRecv.Start(tcp);
                    _lastHeartBeat = DateTime.Now;
                    lock (_lockWork)
                    {
                        OnConnectSuccess();
                    }
                }
                catch (Exception ex)
                {
                    LogDebug(string.Format("连接{0}:{1}异常:{2}", _svrIP, _port, ex.Message));
                    ConnectFailed();
                }
                finally
                {
                    Interlocked.Exchange(ref _connecting, 0);
                }
            });
        }

        private void ConnectFailed()
        {
            // Counted even after Dispose, but OnConnectFailed is then not called.
            Interlocked.Increment(ref _connectCount);
            if (_disposed)
            {
                return;
            }
            lock (_lockWork)
            {
                OnConnectFailed();
            }
        }
        #endregion

        #region 接收
        /// <summary>
        /// 接收循环：数据追加到缓冲，按帧头的16位长度切出完整帧，逐帧交给 OnResp(1字节命令)或 OnRespEx(2字节命令)
        /// </summary>
        private void RecvLoop(object state)
        {
            TcpClient tcp = (TcpClient)state;
            List<byte> listRecBuf = new List<byte>();
            byte[] buf = new byte[8192];
            try
            {
                NetworkStream stream = tcp.GetStream();
                // Runs while this socket is still the live one; a zero-byte read means the peer
                // closed the connection.
                while (_connected && _tcp == tcp)
                {
                    int nRead = stream.Read(buf, 0, buf.Length);
                    if (nRead <= 0)
                    {
                        break;
                    }
                    for (int i = 0; i < nRead; i++)
                    {
                        listRecBuf.Add(buf[i]);
                    }
                    ProcessRecBuf(listRecBuf);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only while this socket is still live, so a read that fails
                // because Disconnect closed the stream leaves no log.
                if (_connected && _tcp == tcp)
                {
                    LogDebug(string.Format("接收异常:{0}", ex.Message));
                }
            }
            // Only the thread whose socket is still current disconnects; a thread ending after
            // _tcp was replaced or cleared exits quietly.
            if (_tcp == tcp)
            {
                Disconnect();
            }
        }

        /// <summary>
        /// 取出缓冲中所有完整帧并处理；不完整的帧留在缓冲中等待后续数据，错误的数据丢弃到下一个帧头
        /// </summary>
        protected void ProcessRecBuf(List<byte> listRecBuf)
        {
            while (listRecBuf.Count > 0)
            {
                // 0 means a complete valid frame starts the buffer; -1 and -4 are handled as too
                // little data yet, and every other value as bad data.
                int nCheck = Packet.CheckPacket(listRecBuf);
                if (nCheck == -1 || nCheck == -4)
                {
                    //数据不足一帧，等后续数据
                    return;
                }
                if (nCheck != 0)
                {
                    //帧头、长度或校验错误：丢弃1字节重新找帧
                    LogErr(string.Format("收到错误数据({0})，丢弃:{1:X2}", nCheck, listRecBuf[0]));
                    // Dropping one byte and rescanning resyncs after garbage: two stray bytes
                    // before a frame header cost two logged passes before the frame is parsed.
                    listRecBuf.RemoveAt(0);
                    continue;
                }

                // The length in the header is the whole frame's size, so exactly that many bytes
                // are cut off; bytes after it stay for the next pass, which may find a second
                // complete frame.
                ushort sLen = Packet.GetMsgLenFromData(listRecBuf);
                List<byte> listFrame = listRecBuf.GetRange(0, sLen);
                listRecBuf.RemoveRange(0, sLen);
                byte btHead = Packet.GetHeadFromData(listFrame);
                ushort sCmd = Packet.GetCmdExFromData(listFrame);
                // Handlers run under _lockWork so they never overlap OnTimer or the connect
                // callbacks; a handler that throws is logged and the loop moves on to the next
                // frame.
                lock (_lockWork)
                {
                    try
                    {
                        // For HEAD_CMD frames the 16-bit command is narrowed to its low byte;
                        // every other header goes to OnRespEx with the full value.
                        if (btHead == Packet.HEAD_CMD)
                        {
                            OnResp((byte)sCmd, listFrame);
                        }
                        else
                        {
                            OnRespEx(sCmd, listFrame);
                        }
                    }
                    catch (Exception ex)
                    {
                        LogErr(string.Format("处理命令0x{0:X}异常:{1}", sCmd, ex.ToString()));
                    }
                }
            }
        }

        /// <summary>
        /// 收到1字节命令的帧(如登录回应 0x80)；listRecBuf 以该帧开头
        /// </summary>
        protected abstract void OnResp(byte btCmd, List<byte> listRecBuf);

        /// <summary>
        /// 收到2字节命令的帧；listRecBuf 以该帧开头
        /// </summary>
        protected abstract void OnRespEx(ushort sCmd, List<byte> listRecBuf);
        #endregion

        #region 发送
        /// <summary>
        /// 编码并发送一帧，未连接或发送失败返回 false
        /// </summary>
        public virtual bool SendCmd(Packet packet)
        {
            if (packet == null)
            {
                return false;
            }
            // An encoding failure is logged with the command code and returns false without
            // touching the connection.
            List<byte> data = new List<byte>();
            try
            {
                packet.Encode(data);
            }
            catch (Exception ex)
            {
                LogErr(string.Format("命令0x{0:X}编码失败:{1}", packet.CmdEx, ex.ToString()));
                return false;
            }
            return SendData(data.ToArray());
        }

        /// <summary>
        /// 发送原始数据
        /// </summary>
        protected bool SendData(byte[] data)
        {
            // Writing under _lockSocket keeps frames sent from different threads from interleaving
            // on the stream.
            lock (_lockSocket)
            {
                if (!_connected || _stream == null)
                {
                    return false;
                }
                try
                {
                    _stream.Write(data, 0, data.Length);
                    return true;
                }
                catch (Exception ex)
                {
                    LogErr(string.Format("发送失败:{0}", ex.Message));
                }
            }
            // Reached only after a write threw; the lock is released first, then the link is
            // dropped and the timer reconnects if still running.
            Disconnect();
            return false;
        }
        #endregion

        #region 定时器
        private void OnTimerCallback(object state)
        {
            if (Interlocked.Exchange(ref _inTimer, 1) == 1)
            {
                return;
            }
            try
            {
                // Dispose clears _running, so ticks already queued when the timer was disposed do
                // nothing.
                if (!_running)
                {
                    return;
                }
                if (!_connected)
                {
                    // With 100 ms ticks and a 3000 ms interval, a new attempt starts about every 3
                    // s; Connect itself skips the call while one is still in progress.
                    if ((DateTime.Now - _lastConnectTry).TotalMilliseconds >= ReconnectInterval)
                    {
                        _lastConnectTry = DateTime.Now;
                        Connect();
                    }
                    return;
                }
                lock (_lockWork)
                {
                    OnTimer();
                }
            }
            catch (Exception ex)
            {
                LogErr(ex.ToString());
            }
            finally
            {
                Interlocked.Exchange(ref _inTimer, 0);
            }
        }

        /// <summary>
        /// 连接期间每100毫秒执行：检查命令超时重发，每5秒发一次心跳
        /// </summary>
        protected virtual void OnTimer()
        {
            ResendCmd();
            if ((DateTime.Now - _lastHeartBeat).TotalMilliseconds >= HeartBeatInterval)
            {
                _lastHeartBeat = DateTime.Now;
                SendCmdHeartBeat();
            }
        }

        /// <summary>检查发送队列，超时的命令重发</summary>
        protected virtual void ResendCmd()
        {
        }

        /// <summary>发送心跳</summary>
        protected virtual void SendCmdHeartBeat()
        {
        }

        /// <summary>连接成功(派生类在此登录)</summary>
        protected virtual void OnConnectSuccess()
        {
        }

        /// <summary>连接断开</summary>
        protected virtual void OnDisconnet()
        {
        }

        /// <summary>一次连接失败(ConnectCount 已加1)</summary>
        protected virtual void OnConnectFailed()
        {
        }
        #endregion

        #region OnLineInterface
        public abstract void SendStop(List<Channel> listChl, bool bAllowStopWhenPause);
        public abstract void UpdateDevice(byte btDevType, ushort sDevID);
        public abstract void SendTempMap(byte btDevType, ushort sDevID, List<TempBoxMapItem> listMap, TempBoxMap.Action action, OtherDev.type otherDevType);
        public abstract bool AllowSimRealUnit();
        public abstract void SendClearFlag(List<Channel> listChl);
        #endregion

        #region 消息
        /// <summary>
        /// 回应结果 0 为成功
        /// </summary>
        public static bool ResultSuccess(uint iResult)
        {
            return iResult == 0;
        }

        public static bool ResultSuccess(int iResult)
        {
            return iResult == 0;
        }

        /// <summary>
        /// Copies up to five positional arguments into Msg1..Msg5; extras are ignored and missing
        /// ones leave their Msg fields unset. Client is null unless the runtime object implements
        /// IClient.
        /// </summary>
        private NetEvent NewEvent(NetEvent.type type, object[] msgs)
        {
            NetEvent ev = new NetEvent();
            ev.MsgType = type;
            ev.Client = this as IClient;
            ev.SvrIP = _svrIP;
            if (msgs != null)
            {
                if (msgs.Length > 0) ev.Msg1 = msgs[0];
                if (msgs.Length > 1) ev.Msg2 = msgs[1];
                if (msgs.Length > 2) ev.Msg3 = msgs[2];
                if (msgs.Length > 3) ev.Msg4 = msgs[3];
                if (msgs.Length > 4) ev.Msg5 = msgs[4];
            }
            return ev;
        }

        /// <summary>
        /// 由回应帧(没有时由命令)取设备，生成消息排队送给上层；msgs 依次为 Msg1..Msg5
        /// </summary>
        protected void SendMsgToParent(CmdToSvr cmd, Packet resp, NetEvent.type type, params object[] msgs)
        {
            NetEvent ev = NewEvent(type, msgs);
            // A reply supplies device type, ID, unit, channel and result; with only a command,
            // just device type and ID are set; with neither, the event carries no device.
            if (resp != null)
            {
                ev.DevType = resp.DevType;
                ev.DevID = resp.DevID;
                ev.UnitID = resp.UnitID;
                ev.ChlID = resp.ChlID;
                ev.Result = resp.ResultEx;
            }
            else if (cmd != null)
            {
                ev.DevType = cmd.DevType;
                ev.DevID = cmd.DevID;
            }
            PostMsg(ev);
        }

        /// <summary>
        /// 指定设备的消息，排队送给上层；msgs 依次为 Msg1..Msg5
        /// </summary>
        protected void SendMsgToParent(NetEvent.type type, byte btDevType, ushort sDevID, byte btUnitID, params object[] msgs)
        {
            NetEvent ev = NewEvent(type, msgs);
            ev.DevType = btDevType;
            ev.DevID = sDevID;
            ev.UnitID = btUnitID;
            PostMsg(ev);
        }

        protected void SendMsgToParent(NetEvent.type type)
        {
            PostMsg(NewEvent(type, null));
        }

        /// <summary>
        /// 不排队，在当前线程立即送给上层
        /// </summary>
        protected void SendMsgToParent_Fastest(NetEvent.type type, byte btDevType, ushort sDevID, byte btUnitID, params object[] msgs)
        {
            // Raised synchronously on the calling thread, so it can reach handlers before messages
            // still waiting in the queue.
            NetEvent ev = NewEvent(type, msgs);
            ev.DevType = btDevType;
            ev.DevID = sDevID;
            ev.UnitID = btUnitID;
            RaiseMsg(ev);
        }

        private void PostMsg(NetEvent ev)
        {
            lock (_lockMsgToParent)
            {
                _listMsgToParent.Add(ev);
            }
            _eventMsg.Set();
        }

        private void RaiseMsg(NetEvent ev)
        {
            // The delegate is copied so an unsubscribe racing with this call cannot null it
            // between check and invoke; with no subscriber, ToParentMsg is skipped and the message
            // is dropped.
            NetMsg handler = OnLineMsg;
            if (handler == null)
            {
                return;
            }
            // Exceptions from ToParentMsg or a handler are only logged, so one failing handler
            // doesn't stop dispatch of the rest.
            try
            {
                ev = ToParentMsg(ev);
                handler(ev);
            }
            catch (Exception ex)
            {
                LogErr(string.Format("处理消息{0}异常:{1}", ev.MsgType, ex.ToString()));
            }
        }

        /// <summary>
        /// 消息送出前的最后一步(在分发线程上)：派生类可改写消息的类型与内容
        /// </summary>
        protected virtual NetEvent ToParentMsg(NetEvent ev)
        {
            return ev;
        }

        /// <summary>
        /// 消息分发线程：按加入顺序把排队的消息交给 OnLineMsg
        /// </summary>
        private void MsgLoop()
        {
            // Ends once _disposed is set; messages not yet taken at that point are never raised.
            while (!_disposed)
            {
                // Waits at most 20 ms, then swaps the queue for an empty list under the lock, so
                // posting threads aren't blocked while handlers run.
                _eventMsg.WaitOne(20);
                List<NetEvent> listMsg = null;
                lock (_lockMsgToParent)
                {
                    if (_listMsgToParent.Count > 0)
                    {
                        listMsg = _listMsgToParent;
                        _listMsgToParent = new List<NetEvent>();
                    }
                }
                if (listMsg == null)
                {
                    continue;
                }
                foreach (NetEvent ev in listMsg)
                {
                    RaiseMsg(ev);
                }
            }
        }
        #endregion

        #region 日志
        private string LogText(string strMsg)
        {
            // Every log line is prefixed with this link, e.g. "[host:8001] message".
            return string.Format("[{0}:{1}] {2}", _svrIP, _port, strMsg);
        }

        protected void LogErr(string strMsg)
        {
            LogFile.GetInstance().WriteLine(Log.Leaver.Error, LogText(strMsg));
        }

        protected void LogHit(string strMsg)
        {
            LogFile.GetInstance().WriteLine(Log.Leaver.Hit, LogText(strMsg));
        }

        protected void LogDebug(string strMsg)
        {
            LogFile.GetInstance().WriteLine(Log.Leaver.Debug, LogText(strMsg));
        }

        protected void LogNetWork(Log.Leaver leaver, string strMsg)
        {
            LogFile.GetInstance().WriteLine(leaver, LogText(strMsg));
        }
        #endregion
    }
}
