/*
 * A TCP client that connects once in its constructor, writes whole byte arrays under a lock and,
 * on request, reads on a background thread, passing each chunk read to ClientAppEvent.
 * IsTcpConnect is the shared health flag: a failed connect, send or read clears it. Nothing here
 * reconnects, so a new instance is needed after a failure. StopRecvThread closes the client, which
 * also ends the read loop.
 */
using System;
using System.Net.Sockets;
using System.Threading;

namespace Common
{
    /// <summary>
    /// TCP 客户端(负压/流量表、1230 消防、定时推送上级服务器): 构造时连接, StartRecv 开接收线程,
    /// 收到的每段数据由 ClientAppEvent 送出
    /// </summary>
    public class TcpNega
    {
        public delegate void appMsg(byte[] msg);

        /// <summary>
        /// 收到数据
        /// </summary>
        public event appMsg ClientAppEvent;

        private readonly string _ip;
        private readonly int _port;
        private TcpClient _client;
        private NetworkStream _stream;
        private Thread _recvThread;
        /// <summary>
        /// Volatile because the receive thread polls it while other threads clear it.
        /// </summary>
        private volatile bool _recv;
        private readonly object _lockSend = new object();

        /// <summary>
        /// 连接是否有效
        /// </summary>
        public bool IsTcpConnect { get; private set; }

        public TcpNega(string ip, int port)
        {
            _ip = ip;
            _port = port;
            try
            {
                _client = new TcpClient();
                // Connect blocks the calling thread until it succeeds or fails.
                _client.Connect(ip, port);
                _stream = _client.GetStream();
                IsTcpConnect = true;
            }
            catch (Exception ex)
            {
                IsTcpConnect = false;
                LogFile.LogErr(string.Format("TcpNega 连接 {0}:{1} 失败: {2}", ip, port, ex.Message));
            }
        }

        /// <summary>
        /// 发送; 失败时连接置为无效
        /// </summary>
        public bool Send(byte[] data)
        {
            if (!IsTcpConnect || data == null)
            {
                return false;
            }
            try
            {
                // The lock stops writes from several threads interleaving on the stream.
                lock (_lockSend)
                {
                    _stream.Write(data, 0, data.Length);
                }
                return true;
            }
            catch (Exception ex)
            {
                IsTcpConnect = false;
                LogFile.LogErr(string.Format("TcpNega 发送到 {0}:{1} 失败: {2}", _ip, _port, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// 开接收线程
        /// </summary>
        public void StartRecv()
        {
            // Does nothing when there is no connection or a reader is already running.
            if (!IsTcpConnect || _recv)
            {
                return;
            }
            _recv = true;
            _recvThread = new Thread(RecvThread);
            _recvThread.IsBackground = true;
            _recvThread.Start();
        }

        /// <summary>
        /// 停接收线程并断开
        /// </summary>
        public void StopRecvThread()
        {
            _recv = false;
            IsTcpConnect = false;
            try
            {
                if (_client != null)
                {
                    // Closing the client makes a blocked Read throw, and the loop treats that as a
                    // disconnect.
                    _client.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        private void RecvThread()
        {
            byte[] buf = new byte[4096];
            while (_recv)
            {
                int len;
                try
                {
                    // Read returns whatever has arrived, up to 4096 bytes. There is no framing, so
                    // one message may arrive split or several may arrive together.
                    len = _stream.Read(buf, 0, buf.Length);
                }
                catch (Exception)
                {
                    len = 0;
                }
                if (len <= 0)
                {
                    // 对端关闭或连接出错
                    IsTcpConnect = false;
                    _recv = false;
                    break;
                }
                // The bytes are copied out because buf is reused on the next pass.
                byte[] msg = new byte[len];
                Array.Copy(buf, msg, len);
                // Reading the event into a local avoids a race with a handler being removed;
                // handlers run on the receive thread.
                appMsg handler = ClientAppEvent;
                if (handler != null)
                {
                    handler(msg);
                }
            }
        }
    }
}
