/*
 * Accepts TCP connections on a background thread and keeps each one in a locked list. Every
 * connection gets its own background receive thread, which copies each received chunk into an
 * exact-length array and raises OnRecevice with it. Start must be called before anything is
 * accepted. Stop clears the run flag, stops the listener so the blocking accept call fails, and
 * closes every client taken out of the list. A receive thread ends when the peer closes, an
 * exception occurs or the flag is cleared, and it then removes and closes its own client. Chunks
 * are passed on as received and are never split or joined.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// 收到数据的事件参数：来自哪个客户端及收到的字节
    /// </summary>
    public class TcpServerReceviceaEventArgs : EventArgs
    {
        public TClient TClient { get; private set; }

        public byte[] Data { get; private set; }

        public TcpServerReceviceaEventArgs(TClient client, byte[] data)
        {
            TClient = client;
            Data = data;
        }
    }

    /// <summary>
    /// TCP-API 的服务端：ServerIp 为空时监听所有地址；每个客户端一个接收线程，收到的数据原样通过 OnRecevice 交出
    /// (分包由使用者按结束符处理)
    /// </summary>
    public class PPTcpServer
    {
        private TcpListener _listener;
        private readonly List<TClient> _listClient = new List<TClient>();
        private volatile bool _bRun;

        public string ServerIp { get; set; } = string.Empty;

        public int ServerPort { get; set; }

        public event EventHandler<TcpServerReceviceaEventArgs> OnRecevice;

        public void Start()
        {
            // An empty or whitespace ServerIp binds to every local address; any other text must
            // parse as an IP address, or IPAddress.Parse throws before a listener exists.
            IPAddress addr = string.IsNullOrWhiteSpace(ServerIp) ? IPAddress.Any : IPAddress.Parse(ServerIp);
            _listener = new TcpListener(addr, ServerPort);
            _listener.Start();
            _bRun = true;
            // The flag is set before the accept thread starts, so the thread's loop condition is
            // already true when it runs.
            new Thread(RunAccept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _bRun = false;
            // Stopping the listener makes the blocking AcceptSocket in RunAccept throw; because
            // _bRun is already false, that exception is not logged.
            try { _listener?.Stop(); } catch { }
            List<TClient> list;
            lock (_listClient)
            {
                // Clients are copied and the list is emptied under the lock, then closed outside
                // it, so receive threads finishing at the same moment can still take the lock.
                list = new List<TClient>(_listClient);
                _listClient.Clear();
            }
            foreach (TClient client in list)
                client.Close();
        }

        public void SendData(TClient client, byte[] data)
        {
            try
            {
                client.Socket.Send(data);
            }
            catch (Exception ex)
            {
                // A failed send is only logged; the client stays in the list until its receive
                // thread ends.
                LogFile.LogErr(string.Format("PPTcpServer.SendData {0}:{1}", client.Ip, ex.Message));
            }
        }

        private void RunAccept()
        {
            while (_bRun)
            {
                try
                {
                    Socket so = _listener.AcceptSocket();
                    TClient client = new TClient(so);
                    lock (_listClient)
                    {
                        _listClient.Add(client);
                    }
                    new Thread(() => RunReceive(client)) { IsBackground = true }.Start();
                }
                catch (Exception ex)
                {
                    if (_bRun)
                        LogFile.LogErr("PPTcpServer.RunAccept:" + ex.Message);
                }
            }
        }

        private void RunReceive(TClient client)
        {
            byte[] buffer = new byte[64 * 1024];
            try
            {
                while (_bRun)
                {
                    int nLen = client.Socket.Receive(buffer);
                    // A return of 0 means the peer closed the connection; the loop ends and the
                    // client is removed below.
                    if (nLen <= 0)
                        break;
                    // The 64 KiB buffer is reused by the next Receive, so each chunk gets its own
                    // array; e.g. 10 bytes received gives a 10-byte Data.
                    byte[] data = new byte[nLen];
                    Array.Copy(buffer, data, nLen);
                    // Handlers run on this receive thread; an exception thrown by a handler leaves
                    // the loop through the catch below and drops the connection.
                    OnRecevice?.Invoke(this, new TcpServerReceviceaEventArgs(client, data));
                }
            }
            catch (Exception ex)
            {
                if (_bRun)
                    LogFile.LogErr("PPTcpServer.RunReceive:" + ex.Message);
            }
            lock (_listClient)
            {
                _listClient.Remove(client);
            }
            client.Close();
        }
    }
}
