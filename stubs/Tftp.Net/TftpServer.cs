// Stand-in for Tftp.Net's TftpServer: a read-only TFTP server (RFC 1350). Each read request is
// handed to OnReadRequest; the handler starts the transfer with a stream or cancels it with an error.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Tftp.Net
{
    public delegate void TftpServerEventHandler(ITftpTransfer transfer, EndPoint client);

    /// <summary>
    /// TFTP 错误包(操作码 5)
    /// </summary>
    public class TftpErrorPacket
    {
        public static readonly TftpErrorPacket FileNotFound = new TftpErrorPacket(1, "File not found");

        public TftpErrorPacket(ushort errorCode, string errorMessage)
        {
            ErrorCode = errorCode;
            ErrorMessage = errorMessage;
        }

        public ushort ErrorCode { get; }
        public string ErrorMessage { get; }
    }

    /// <summary>
    /// 一次文件传输
    /// </summary>
    public interface ITftpTransfer
    {
        string Filename { get; }
        void Start(Stream data);
        void Cancel(TftpErrorPacket reason);
    }

    public class TftpServer : IDisposable
    {
        public const int DefaultServerPort = 69;
        const int BlockSize = 512;
        const int Retries = 5;
        readonly int _port;
        UdpClient _socket;
        volatile bool _running;

        public TftpServer() : this(DefaultServerPort) { }

        public TftpServer(int port)
        {
            _port = port;
        }

        public event TftpServerEventHandler OnReadRequest;

        /// <summary>
        /// 开始在端口上接收读请求
        /// </summary>
        public void Start()
        {
            _socket = new UdpClient(new IPEndPoint(IPAddress.Any, _port));
            _running = true;
            Thread thread = new Thread(Listen) { IsBackground = true, Name = "TftpServer" };
            thread.Start();
        }

        void Listen()
        {
            while (_running)
            {
                try
                {
                    IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    byte[] packet = _socket.Receive(ref remote);
                    // RRQ: 0x0001 文件名 0 模式 0
                    if (packet.Length < 4 || packet[0] != 0 || packet[1] != 1)
                    {
                        continue;
                    }
                    int end = Array.IndexOf(packet, (byte)0, 2);
                    if (end < 0)
                    {
                        continue;
                    }
                    Transfer transfer = new Transfer(Encoding.ASCII.GetString(packet, 2, end - 2), remote);
                    OnReadRequest?.Invoke(transfer, remote);
                }
                catch (SocketException)
                {
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
            }
        }

        public void Dispose()
        {
            _running = false;
            _socket?.Close();
        }

        /// <summary>
        /// 从一个新端口按块发送文件, 每块等对方确认, 超时重发
        /// </summary>
        class Transfer : ITftpTransfer
        {
            readonly IPEndPoint _remote;

            public Transfer(string filename, IPEndPoint remote)
            {
                Filename = filename;
                _remote = remote;
            }

            public string Filename { get; }

            public void Start(Stream data)
            {
                Thread thread = new Thread(() => Send(data)) { IsBackground = true };
                thread.Start();
            }

            public void Cancel(TftpErrorPacket reason)
            {
                using (UdpClient udp = new UdpClient(0))
                {
                    byte[] msg = Encoding.ASCII.GetBytes(reason.ErrorMessage);
                    byte[] packet = new byte[5 + msg.Length];
                    packet[1] = 5;
                    packet[2] = (byte)(reason.ErrorCode >> 8);
                    packet[3] = (byte)reason.ErrorCode;
                    Array.Copy(msg, 0, packet, 4, msg.Length);
                    udp.Send(packet, packet.Length, _remote);
                }
            }

            /// <summary>
            /// No progress, finished or error event is raised here, so the handler never learns
            /// whether the send completed, whereas Tftp.Net transfers raise OnProgress, OnFinished
            /// and OnError.
            /// </summary>
            void Send(Stream data)
            {
                using (data)
                using (UdpClient udp = new UdpClient(0))
                {
                    udp.Client.ReceiveTimeout = 2000;
                    byte[] buf = new byte[BlockSize];
                    ushort block = 1;
                    while (true)
                    {
                        int n = 0, r;
                        while (n < BlockSize && (r = data.Read(buf, n, BlockSize - n)) > 0)
                        {
                            n += r;
                        }
                        byte[] packet = new byte[4 + n];
                        packet[1] = 3;
                        packet[2] = (byte)(block >> 8);
                        packet[3] = (byte)block;
                        Array.Copy(buf, 0, packet, 4, n);
                        if (!SendBlock(udp, packet, block))
                        {
                            return;
                        }
                        if (n < BlockSize)
                        {
                            return;
                        }
                        block++;
                    }
                }
            }

            bool SendBlock(UdpClient udp, byte[] packet, ushort block)
            {
                for (int i = 0; i < Retries; i++)
                {
                    udp.Send(packet, packet.Length, _remote);
                    try
                    {
                        IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                        byte[] ack = udp.Receive(ref from);
                        // ACK: 0x0004 块号
                        if (ack.Length >= 4 && ack[1] == 4 && ((ack[2] << 8) | ack[3]) == block)
                        {
                            return true;
                        }
                    }
                    catch (SocketException)
                    {
                    }
                }
                return false;
            }
        }
    }
}
