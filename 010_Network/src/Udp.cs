/*
 * Wraps UDP sockets for sending and receiving datagrams across the machine's IPv4 interfaces. In
 * auto mode one UdpClient is bound to the given port on all addresses. Otherwise one is bound to
 * each IPv4 address of an Ethernet or Wi-Fi interface that is up, keyed by that address. Every
 * socket gets a background receive thread that raises ClientAppEvent with the payload and the
 * sender's address. Each Send first lets CheckLocalIP rebuild the socket set when a new address
 * has appeared, then starts a thread that sends the datagram through every socket; ClearClient,
 * also used by Dispose, closes the sockets and ends the receive threads.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using Common;

namespace Network
{
    public class Udp : IDisposable
    {
        /// <summary>
        /// Keys are the port string in auto mode and the local address string otherwise; _dicLock
        /// guards changes and the copy taken for sending.
        /// </summary>
        Dictionary<string, UdpClient> _dicClient = new Dictionary<string, UdpClient>();
        readonly object _dicLock = new object();
        /// <summary>
        /// Receive threads started by StartRec, kept so that ClearClient can join them.
        /// </summary>
        List<Thread> _listThreadRecv = new List<Thread>();
        public delegate void appMsg(byte[] msg, string strIp);
        public event appMsg ClientAppEvent;
        bool _AutoIP = true;
        /// <summary>
        /// Port bound on each address when _AutoIP is false.
        /// </summary>
        int _port = 0;
        public Udp(int port, bool bAutoIP = true)
        {
            try
            {
                // Auto mode leaves _AutoIP true, so CheckLocalIP never rebuilds this single
                // socket.
                if (bAutoIP)
                {
                    UdpClient uc = new UdpClient(port);
                    if (uc != null)
                    {
                        _dicClient[port.ToString()] = uc;
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("PORT{0}创建Client失败", port));
                    }
                    StartRec();
                }
                else
                {
                    _port = port;
                    _AutoIP = false;
                    List<string> listIP = GetAllIP();
                    InitAllIPClient(listIP);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("Udp构造初始化时，错误{0}", ex.Message));
            }
        }


        ///端口是随机端口，和任何端口都不冲突
        public Udp()
        {
            try
            {
                _AutoIP = false;
                List<string> listIP = GetAllIP();
                InitAllIPClient(listIP);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("Udp构造初始化时，错误{0}", ex.Message));
            }
        }

        /// <summary>
        /// An address that fails to bind is logged and skipped; receive threads start for whichever
        /// sockets were created.
        /// </summary>
        void InitAllIPClient(List<string> listIP)
        {
            foreach (string sIP in listIP)
            {
                try
                {
                    UdpClient uc = new UdpClient(new IPEndPoint(IPAddress.Parse(sIP), _port));
                    if (uc != null)
                    {
                        lock (_dicLock) { _dicClient[sIP] = uc; }
                    }
                    else
                    {
                        Common.LogFile.LogErr(string.Format("IP{0}创建Client失败", sIP));
                    }
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr(ex.ToString());
                }
            }
            //启动线程监测UDP端口的到来
            StartRec();
        }


        private List<string> GetAllIP()
        {
            List<string> listIP = new List<string>();
            NetworkInterface[] interFaces = NetworkInterface.GetAllNetworkInterfaces();
            foreach (NetworkInterface netI in interFaces)
            {
                if (netI.NetworkInterfaceType == NetworkInterfaceType.Ethernet ||
                netI.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
                {
                    if (netI.OperationalStatus == OperationalStatus.Up)
                    {
                        IPInterfaceProperties ip = netI.GetIPProperties();
                        foreach (var item in ip.UnicastAddresses)
                        {
                            if (item.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                listIP.Add(item.Address.ToString());
                            }
                        }
                    }
                }
            }
            return listIP;
        }


        //发到IP 广播地址255.255.255.255，端口为9999
        public void Send(byte[] msg)
        {
            CheckLocalIP();
            // Each send thread is given its own target, so overlapping Send calls keep their
            // targets.
            IPEndPoint ep = new IPEndPoint(IPAddress.Broadcast, 9999);
            Thread thrSend = new Thread(new ParameterizedThreadStart(SendMessage));
            thrSend.Start(new object[] { msg, ep });
        }
        /// <summary>
        /// Broadcast to a chosen port instead of 9999; like the overload above, the send thread is
        /// not a background thread.
        /// </summary>
        public void Send(byte[] msg, int nPort)
        {
            CheckLocalIP();
            IPEndPoint ep = new IPEndPoint(IPAddress.Broadcast, nPort);
            Thread thrSend = new Thread(new ParameterizedThreadStart(SendMessage));
            thrSend.Start(new object[] { msg, ep });
        }
        /// 发到指定的IP地址 端口为9999
        public void Send(byte[] msg, string _strIp)
        {
            CheckLocalIP();
            IPEndPoint ep = new IPEndPoint(IPAddress.Parse(_strIp), 9999);
            Thread thrSend = new Thread(new ParameterizedThreadStart(SendMessage));
            // Sends to a given address run on background threads, unlike the two broadcast
            // overloads.
            thrSend.IsBackground = true;
            thrSend.Start(new object[] { msg, ep });
        }
        //发到指定的IP地址 端口为指定端口
        public void Send(byte[] msg, string _strIp, int _nProt)
        {
            CheckLocalIP();
            IPEndPoint ep = new IPEndPoint(IPAddress.Parse(_strIp), _nProt);
            Thread thrSend = new Thread(new ParameterizedThreadStart(SendMessage));
            thrSend.IsBackground = true;
            thrSend.Start(new object[] { msg, ep });
        }
        /// <summary>
        /// Rebuilds only when a current address has no socket; an address that has disappeared does
        /// not by itself trigger a rebuild.
        /// </summary>
        void CheckLocalIP()
        {
            if (_AutoIP)
            {
                return;
            }
            List<string> listIP = GetAllIP();
            bool bHave = true;
            foreach (string str in listIP)
            {
                if (!_dicClient.ContainsKey(str))
                {
                    bHave = false;
                    break;
                }
            }
            if (!bHave)
            {
                //关闭关键UdpClient
                ClearClient();
                //重新初始化
                InitAllIPClient(listIP);
            }
        }

        //发送线程
        void SendMessage(object obj)
        {
            Common.BTS.RefreshLanguage(Common.BTS.Language);
            object[] args = (object[])obj;
            byte[] msg = (byte[])args[0];
            IPEndPoint ep = (IPEndPoint)args[1];
            List<UdpClient> clients;
            // Copying the values under the lock lets a concurrent rebuild clear the dictionary
            // without disturbing this loop; a socket closed in the meantime throws, and the
            // exception is logged.
            lock (_dicLock) { clients = new List<UdpClient>(_dicClient.Values); }
            foreach (var client in clients)
            {
                try
                {
                    // The same datagram leaves through every socket, so a broadcast reaches the
                    // network of each interface.
                    client.Send(msg, msg.Length, ep);
                }
                catch (SocketException ex)
                {
                    if (ex.HResult != -2147467259)
                    {
                        Common.LogFile.LogErr("发送UDP信息错误：" + ex.ToString());
                    }
                }
                catch (Exception ex)
                {
                    Common.LogFile.LogErr("发送UDP信息错误：" + ex.ToString());
                }
            }
        }
        //启动接收线程
        public void StartRec()
        {
            // Starts one thread for each socket currently in the dictionary.
            foreach (var item in _dicClient)
            {
                Thread thrRecv = new Thread(new ParameterizedThreadStart(ReceiveMessage));
                thrRecv.IsBackground = true;
                thrRecv.Start(item.Value);
                _listThreadRecv.Add(thrRecv);
            }
        }
        //接收线程
        void ReceiveMessage(object objClient)
        {
            Common.BTS.RefreshLanguage(Common.BTS.Language, null, false);
            UdpClient uc = (UdpClient)objClient;
            // Receive overwrites this endpoint with each sender's address, which is passed on as
            // strIp.
            IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                try
                {
                    // An emptied dictionary, as ClearClient leaves it, ends the loop at the next
                    // pass.
                    if (_dicClient.Count <= 0)
                    {
                        break;
                    }
                    byte[] recBytes = uc.Receive(ref RemoteIpEndPoint);
                    if (ClientAppEvent != null)
                    {
                        // Handlers run on this receive thread; an exception they throw that is not
                        // a SocketException is logged below, and receiving goes on unless the
                        // thread list is already empty.
                        ClientAppEvent(recBytes, RemoteIpEndPoint.Address.ToString());
                    }
                }
                catch (SocketException ex)
                {
                    if (ex.ErrorCode != 10004)
                    {
                        Common.LogFile.LogErr("发生套接字错误时引发的异常：" + ex.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // Ends the loop once ClearClient has emptied the thread list.
                    if (_listThreadRecv.Count <= 0)
                    {
                        break;
                    }
                    Common.LogFile.LogErr("接收数据错误：" + ex.ToString());
                }
            }
        }

        /// <summary>
        /// Closing each socket first makes blocked Receive calls throw, and with the dictionary empty
        /// each receive thread leaves its loop; the Abort then ends any thread still running a
        /// second later (under Mono, aborting a thread that is ending by itself ends the program).
        /// </summary>
        void ClearClient()
        {
            foreach (var item in _dicClient)
            {
                ///关闭UDP客户端
                item.Value.Close();
            }
            lock (_dicLock) { _dicClient.Clear(); }
            foreach (Thread thr in _listThreadRecv)
            {
                if (thr.IsAlive && !thr.Join(1000))
                {
                    thr.Abort();
                }
            }
            _listThreadRecv.Clear();
        }

        /// <summary>
        /// There is no finalizer, so Dispose(false) does nothing, and all cleanup happens through
        /// ClearClient.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                ClearClient();
            }
        }
    }
}
