/*
 * Holds one TCP text connection to a code reader or PLC. Connect opens it with a timeout and
 * starts a background thread running ReceiveLoop. Send writes ASCII text on the caller's thread,
 * and Close tears the connection down. _tcp and _stream are read and replaced only under _lock, so
 * Send, Close and the receive thread can run concurrently. Both events are raised on the receive
 * thread or on the calling thread.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AutoLine
{
    public delegate void SocketTcpMsgHandle(string msg);

    /// <summary>
    /// 扫码枪 / PLC 的 TCP 文本连接 (基恩士读码器的 "LON\r" "LOFF\r" 命令): 连接、发送, 收到的文本由 ReceiveMsg 送出,
    /// 连接建立或断开时发 ConnectMsg.
    /// </summary>
    public class SockeTcpKeyencePlcHelper
    {
        private TcpClient _tcp;
        private NetworkStream _stream;
        private Thread _recvThread;
        private readonly object _lock = new object();

        /// <summary>连接状态变化 (消息为"连接"或断开原因)</summary>
        public event SocketTcpMsgHandle ConnectMsg;

        /// <summary>收到的文本</summary>
        public event SocketTcpMsgHandle ReceiveMsg;

        /// <summary>连接超时 (毫秒)</summary>
        public int ConnectTimeout { get; set; } = 3000;

        public bool IsConnected
        {
            // TcpClient.Connected reflects the last socket operation, so this can stay true after
            // the peer has gone until a read or write fails.
            get { lock (_lock) { return _tcp != null && _tcp.Connected && _stream != null; } }
        }

        public bool Connect(string strIP, int nPort, out string strError)
        {
            strError = string.Empty;
            // Any earlier connection is dropped first, without raising ConnectMsg.
            Close(false);
            try
            {
                TcpClient tcp = new TcpClient();
                IAsyncResult ar = tcp.BeginConnect(strIP, nPort, null, null);
                // The wait is bounded by ConnectTimeout (3000 ms by default). A timeout and a
                // finished but failed attempt both close the socket and report the same timed-out
                // text.
                if (!ar.AsyncWaitHandle.WaitOne(ConnectTimeout) || !tcp.Connected)
                {
                    tcp.Close();
                    strError = string.Format("connect {0}:{1} timed out", strIP, nPort);
                    ConnectMsg?.Invoke(strError);
                    return false;
                }
                tcp.EndConnect(ar);
                lock (_lock)
                {
                    _tcp = tcp;
                    _stream = tcp.GetStream();
                }
                // The thread is given its own TcpClient rather than reading the field, so a loop
                // left from an old connection can tell that it is stale.
                _recvThread = new Thread(() => ReceiveLoop(tcp)) { IsBackground = true };
                _recvThread.Start();
                ConnectMsg?.Invoke("连接");
                return true;
            }
            catch (SocketException ex)
            {
                strError = ex.Message;
                ConnectMsg?.Invoke(strError);
                return false;
            }
        }

        /// <summary>
        /// 发送文本 (ASCII); 失败时 strError 为原因
        /// </summary>
        public bool Send(string strMsg, out string strError)
        {
            strError = string.Empty;
            NetworkStream stream;
            lock (_lock)
            {
                // The stream is copied under the lock and written outside it, so a slow write does
                // not block Close or IsConnected.
                stream = _stream;
            }
            if (stream == null)
            {
                strError = "not connected";
                return false;
            }
            try
            {
                byte[] data = Encoding.ASCII.GetBytes(strMsg ?? string.Empty);
                stream.Write(data, 0, data.Length);
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                strError = ex.Message;
                Close(true);
                return false;
            }
        }

        /// <summary>
        /// 断开连接; bNotify 为 true 且原来连着时发 ConnectMsg
        /// </summary>
        public void Close(bool bNotify)
        {
            bool bWasOpen;
            lock (_lock)
            {
                // bWasOpen is taken before the fields are cleared, so only the first of two Close
                // calls notifies.
                bWasOpen = _tcp != null;
                try { _stream?.Close(); } catch (IOException) { }
                try { _tcp?.Close(); } catch (SocketException) { }
                _stream = null;
                _tcp = null;
            }
            if (bNotify && bWasOpen)
            {
                ConnectMsg?.Invoke("断开");
            }
        }

        private void ReceiveLoop(TcpClient tcp)
        {
            byte[] buf = new byte[4096];
            try
            {
                NetworkStream stream = tcp.GetStream();
                while (true)
                {
                    // Read blocks until data arrives, and 0 means the peer closed. Each chunk is
                    // raised as it arrives, so one message may be split across events, or several
                    // may share one.
                    int n = stream.Read(buf, 0, buf.Length);
                    if (n <= 0)
                    {
                        break;
                    }
                    ReceiveMsg?.Invoke(Encoding.ASCII.GetString(buf, 0, n));
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
            {
            }
            bool bCurrent;
            lock (_lock)
            {
                bCurrent = _tcp == tcp;
            }
            // 对方断开 (不是本端 Close): 清掉连接并通知
            if (bCurrent)
            {
                Close(true);
            }
        }
    }
}
