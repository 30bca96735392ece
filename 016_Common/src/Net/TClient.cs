/*
 * Wraps an accepted socket with a text form of its remote end point and closes it on request.
 */
using System.Net;
using System.Net.Sockets;

namespace Common
{
    /// <summary>
    /// TCP 服务端的一个已连接客户端：套接字及对端 IP
    /// </summary>
    public class TClient
    {
        public Socket Socket { get; private set; }

        public string Ip { get; private set; }

        public TClient(Socket so)
        {
            Socket = so;
            IPEndPoint ep = so.RemoteEndPoint as IPEndPoint;
            // IPEndPoint.ToString includes the port, so Ip holds address:port.
            Ip = ep != null ? ep.ToString() : string.Empty;
        }

        public void Close()
        {
            // Shutdown throws on an unconnected socket; the error is ignored so that Close still
            // runs.
            try { Socket.Shutdown(SocketShutdown.Both); } catch { }
            Socket.Close();
        }
    }
}
