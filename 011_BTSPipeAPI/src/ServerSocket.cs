/*
 * Runs a TCP server on every local address at the given port, and it is live as soon as the
 * constructor returns, because listening and both threads start there. Each accepted socket gets a
 * background receive thread that copies every chunk into a List<byte> and passes it to
 * DealRevData. A DealRevData handler can parse the data and call AddMesToListParent, which queues
 * the packet with its socket and signals the deal thread. The deal thread drains the queue in
 * arrival order and hands each item to actionDealResp, so commands are answered one at a time on
 * that single thread. Close is the only place a socket is removed from the list, announced through
 * CloseSocket and shut down.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Common;
using NetworkBase;

namespace BTS.PipeAPI
{
    /// <summary>
    /// C-Lab API 的 TCP 服务端：监听端口，每个连接一个接收线程；收到的每一段数据交给 DealRevData 解析，
    /// 解析出的命令由 AddMesToListParent 排队，再由处理线程逐条交给 actionDealResp 应答
    /// </summary>
    public class ServerSocket : IDisposable
    {
        private readonly TcpListener _listener;
        private readonly Thread _threadAccept;
        private readonly Thread _threadDeal;
        private readonly List<Socket> _listSocket = new List<Socket>();
        /// <summary>
        /// Shared by the receive threads that enqueue and the deal thread that dequeues; every
        /// access is made under its lock.
        /// </summary>
        private readonly Queue<Tuple<PacketFC, Socket>> _queueMes = new Queue<Tuple<PacketFC, Socket>>();
        /// <summary>
        /// Auto-reset event: one Set wakes the waiting deal thread once and then resets itself.
        /// </summary>
        private readonly AutoResetEvent _eventMes = new AutoResetEvent(false);
        private volatile bool _bRun = true;

        /// <summary>新连接</summary>
        public event Action<Socket> NewAcceptMsg;

        /// <summary>收到数据</summary>
        public event Action<List<byte>, Socket> DealRevData;

        /// <summary>连接断开</summary>
        public event Action<Socket> CloseSocket;

        /// <summary>处理排队的命令</summary>
        public Action<PacketFC, Socket> actionDealResp;

        public ServerSocket(string strPort)
        {
            // int.Parse throws for a non-numeric port, and Start throws if the port cannot be
            // bound; either way no thread has been started yet.
            _listener = new TcpListener(IPAddress.Any, int.Parse(strPort));
            _listener.Start();
            _threadAccept = new Thread(RunAccept) { IsBackground = true };
            _threadAccept.Start();
            _threadDeal = new Thread(RunDeal) { IsBackground = true };
            _threadDeal.Start();
        }

        private void RunAccept()
        {
            while (_bRun)
            {
                try
                {
                    Socket so = _listener.AcceptSocket();
                    lock (_listSocket)
                    {
                        _listSocket.Add(so);
                    }
                    // NewAcceptMsg runs on the accept thread before the receive thread starts, so
                    // a handler sees the connection before any of its data. If it throws, the
                    // catch below logs the error, no receive thread is started, and the socket
                    // stays in the list.
                    NewAcceptMsg?.Invoke(so);
                    Thread th = new Thread(() => RunReceive(so)) { IsBackground = true };
                    th.Start();
                }
                catch (Exception ex)
                {
                    if (_bRun)
                        LogFile.LogErr("ServerSocket.RunAccept:" + ex.Message);
                }
            }
        }

        private void RunReceive(Socket so)
        {
            byte[] buffer = new byte[64 * 1024];
            try
            {
                while (_bRun)
                {
                    int nLen = so.Receive(buffer);
                    if (nLen <= 0)
                        break;
                    // The buffer is reused by the next Receive, so every chunk is copied into its
                    // own list of exactly nLen bytes.
                    List<byte> data = new List<byte>(nLen);
                    for (int i = 0; i < nLen; i++)
                        data.Add(buffer[i]);
                    try
                    {
                        // Handler exceptions are logged with their full text and the connection
                        // stays open for further data.
                        DealRevData?.Invoke(data, so);
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr("ServerSocket.DealRevData:" + ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                if (_bRun)
                    LogFile.LogErr("ServerSocket.RunReceive:" + ex.Message);
            }
            // Reached when the peer closes, when Receive throws, or after shutdown.
            Close(so);
        }

        private void Close(Socket so)
        {
            lock (_listSocket)
            {
                // If Remove returns false, another path (SendCmd, Dispose or this receive thread)
                // has already closed the socket, so each socket is announced and closed only once.
                if (!_listSocket.Remove(so))
                    return;
            }
            // 先通知(仍可取 RemoteEndPoint)，再关闭
            try { CloseSocket?.Invoke(so); } catch (Exception ex) { LogFile.LogErr("ServerSocket.CloseSocket:" + ex.Message); }
            // Shutdown can throw on a connection that is already broken; the error is ignored so
            // that Close still runs.
            try { so.Shutdown(SocketShutdown.Both); } catch { }
            so.Close();
        }

        private void RunDeal()
        {
            while (_bRun)
            {
                // The 500 ms timeout lets the loop recheck _bRun even without a signal; Dispose
                // also sets the event to end the wait at once.
                _eventMes.WaitOne(500);
                // After one wake-up the whole queue is drained, because several Set calls made
                // before the wait count as a single signal.
                while (true)
                {
                    Tuple<PacketFC, Socket> item;
                    // The lock is held only while dequeuing, so receive threads can keep
                    // enqueueing while a command is being answered.
                    lock (_queueMes)
                    {
                        if (_queueMes.Count == 0)
                            break;
                        item = _queueMes.Dequeue();
                    }
                    try
                    {
                        // actionDealResp is a plain field; while it is null, dequeued items are
                        // dropped.
                        actionDealResp?.Invoke(item.Item1, item.Item2);
                    }
                    catch (Exception ex)
                    {
                        LogFile.LogErr("ServerSocket.actionDealResp:" + ex.ToString());
                    }
                }
            }
        }

        /// <summary>命令排队，由处理线程应答</summary>
        public void AddMesToListParent(PacketFC packet, Socket so)
        {
            lock (_queueMes)
            {
                _queueMes.Enqueue(new Tuple<PacketFC, Socket>(packet, so));
            }
            // Set is called only after the item is in the queue, so the woken thread finds it
            // there.
            _eventMes.Set();
        }

        /// <summary>发送到指定连接；发送失败按断开处理</summary>
        public void SendCmd(List<byte> data, Socket so)
        {
            try
            {
                so.Send(data.ToArray());
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ServerSocket.SendCmd:" + ex.Message);
                // A failed send closes the socket, which also raises CloseSocket and removes the
                // socket from the list.
                Close(so);
            }
        }

        public void Dispose()
        {
            // Clearing _bRun first means the exceptions caused by stopping the listener and
            // closing sockets are not logged.
            _bRun = false;
            try { _listener.Stop(); } catch { }
            List<Socket> list;
            lock (_listSocket)
            {
                // The sockets are copied under the lock and closed outside it, because Close takes
                // the same lock for each socket.
                list = new List<Socket>(_listSocket);
            }
            foreach (Socket so in list)
                Close(so);
            // Wakes the deal thread so it sees _bRun cleared without waiting out the 500 ms
            // timeout.
            _eventMes.Set();
        }
    }
}
