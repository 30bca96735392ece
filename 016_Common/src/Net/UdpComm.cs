/*
 * Sends ASCII text over UDP to one remote address on the same port number. A background thread
 * raises ReceiveEvent with the text and sender address of each datagram received. The constructor
 * starts receiving at once. SetIPEndPoint must run before Send, and StopReceive ends the loop by
 * closing the client.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Common
{
    /// <summary>
    /// 文本UDP收发: 绑定本机端口, 向 SetIPEndPoint 设的IP(同一端口)发文本, 收到的文本经 ReceiveEvent 交出
    /// </summary>
    public class UdpComm
    {
        public delegate void ReceiveHandler(string strData, string strIp);
        public event ReceiveHandler ReceiveEvent;

        private readonly int _port;
        private UdpClient _udp;
        private IPEndPoint _remote;
        private Thread _threadRecv;
        private volatile bool _bRun;

        /// <summary>
        /// bAutoIP: 在所有本机地址上绑定该端口并马上开始接收
        /// </summary>
        public UdpComm(int port, bool bAutoIP)
        {
            _port = port;
            // With bAutoIP the client binds the given port on all local addresses; otherwise it is
            // created unbound.
            _udp = bAutoIP ? new UdpClient(port) : new UdpClient();
            _udp.EnableBroadcast = true;
            _bRun = true;
            _threadRecv = new Thread(Receive);
            _threadRecv.IsBackground = true;
            _threadRecv.Start();
        }

        public void SetIPEndPoint(string strIP)
        {
            // IPAddress.Parse throws on text that is not an IP address.
            _remote = new IPEndPoint(IPAddress.Parse(strIP), _port);
        }

        public void Send(string strData)
        {
            // Characters outside ASCII are sent as '?'.
            byte[] data = Encoding.ASCII.GetBytes(strData);
            _udp.Send(data, data.Length, _remote);
        }

        private void Receive()
        {
            while (_bRun)
            {
                try
                {
                    IPEndPoint ep = new IPEndPoint(IPAddress.Any, 0);
                    byte[] data = _udp.Receive(ref ep);
                    ReceiveHandler h = ReceiveEvent;
                    if (h != null)
                    {
                        h(Encoding.ASCII.GetString(data), ep.Address.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // Closing the client makes Receive throw; once stopped this is expected, so it
                    // is not logged.
                    if (_bRun)
                    {
                        LogFile.LogErr(ex.ToString());
                    }
                }
            }
        }

        public void StopReceive()
        {
            _bRun = false;
            _udp.Close();
        }
    }
}
