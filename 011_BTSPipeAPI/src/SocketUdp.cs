/*
 * Sends datagrams over UDP to one fixed endpoint given at construction. After the client has been
 * disposed, SendMes does nothing. A send error disposes the client and then raises CloseSocket so
 * the owner can drop this instance. SocketUdp adds nothing to the base class.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Common;

namespace BTS.PipeAPI
{
    /// <summary>
    /// UDP 发送端基类：向一个地址发送数据报，出错时关闭并通知 CloseSocket
    /// </summary>
    public class SocketUdpBase : IDisposable
    {
        protected UdpClient _udp;
        protected IPEndPoint _remote;

        /// <summary>发送出错关闭</summary>
        public event Action<SocketUdpBase> CloseSocket;

        public string IP { get; private set; }

        public SocketUdpBase(string strIP, string strPort)
        {
            IP = strIP;
            // IPAddress.Parse and int.Parse throw on invalid text before any UdpClient is created.
            _remote = new IPEndPoint(IPAddress.Parse(strIP), int.Parse(strPort));
            _udp = new UdpClient();
        }

        public void SendMes(List<byte> data)
        {
            // The field is read once into a local, so a Dispose on another thread cannot turn it
            // null between the check and the send; a send on a client closed that way fails and is
            // caught below.
            UdpClient udp = _udp;
            if (udp == null)
                return;
            try
            {
                byte[] bytes = data.ToArray();
                udp.Send(bytes, bytes.Length, _remote);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SocketUdp.SendMes {0}:{1}", _remote, ex.Message));
                Dispose();
                // CloseSocket is raised only after the client has been closed, so handlers see an
                // instance that no longer sends.
                CloseSocket?.Invoke(this);
            }
        }

        public void Dispose()
        {
            UdpClient udp = _udp;
            // The field is cleared before Close, so later SendMes calls return at once, and a
            // second Dispose finds null and does nothing.
            _udp = null;
            udp?.Close();
        }
    }

    /// <summary>
    /// 向 API 客户端推送实时数据的 UDP 端口
    /// </summary>
    public class SocketUdp : SocketUdpBase
    {
        public SocketUdp(string strIP, string strPort) : base(strIP, strPort)
        {
        }
    }
}
