/*
 * Reads Panasonic PLC registers with Mewtocol ASCII frames over TCP. ReadUShort parses the Address
 * and builds an RD command for Request, which connects on demand, adds the station header, BCC and
 * CR, sends the frame and reads one CR-terminated answer through ReadFrame. Request checks the
 * frame and its BCC and returns the text between the four-character header and the BCC. A lost or
 * silent connection is closed and reported as ERROR_PLC_COMMU, so the next call reconnects.
 * PlcNetExtensions lets callers that hold an IPlc reach ReadUShort.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using BatMes.Device.PLC.Panasonic.Mewtocol;

namespace BatMes.Device.PLC.Panasonic
{
    /// <summary>
    /// 松下 PLC 以太网通讯 (Mewtocol-COM 命令帧经 TCP): "%" + 站号 + "#" + 命令 + 数据 + BCC + CR,
    /// 正常应答 "%" + 站号 + "$" ..., 出错应答 "%" + 站号 + "!" + 错误码.
    /// 连不上或收发失败返回 ResultCode.ERROR_PLC_COMMU, PLC 报错返回 ResultCode.ERROR, 不抛异常.
    /// </summary>
    public class PlcNet : IPlc
    {
        private readonly string _ip;
        private readonly int _port;
        private TcpClient _tcp;
        private NetworkStream _stream;
        private readonly object _lock = new object();

        /// <summary>连接超时 (毫秒)</summary>
        public int ConnectTimeout { get; set; } = 3000;

        /// <summary>站号 (01..32, 以太网单元通常 01)</summary>
        public byte Station { get; set; } = 1;

        public PlcNet(string ip, int port)
        {
            _ip = ip;
            _port = port;
        }

        public bool IsOpen => _tcp != null && _tcp.Connected && _stream != null;

        public OperateResult<bool> Open()
        {
            lock (_lock)
            {
                Close();
                try
                {
                    _tcp = new TcpClient();
                    IAsyncResult ar = _tcp.BeginConnect(_ip, _port, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(ConnectTimeout) || !_tcp.Connected)
                    {
                        Close();
                        return Fail<bool>(ResultCode.ERROR_PLC_COMMU, string.Format("connect {0}:{1} timed out", _ip, _port));
                    }
                    _tcp.EndConnect(ar);
                    _stream = _tcp.GetStream();
                    // No handshake and no stream timeout are set; ReadFrame's polling deadline
                    // bounds how long a reply is awaited.
                    return new OperateResult<bool> { Data = true };
                }
                catch (Exception ex) when (ex is SocketException || ex is IOException || ex is ObjectDisposedException || ex is ArgumentException)
                {
                    Close();
                    return Fail<bool>(ResultCode.ERROR_PLC_COMMU, ex.Message);
                }
            }
        }

        public void Close()
        {
            try { _stream?.Close(); } catch (IOException) { }
            try { _tcp?.Close(); } catch (SocketException) { }
            _stream = null;
            _tcp = null;
        }

        /// <summary>
        /// 读一个字 (命令 RD): timeout 为等应答的毫秒数, interval 为等待中查看是否收到数据的间隔 (毫秒).
        /// 没连上时先连接.
        /// </summary>
        public OperateResult<ushort> ReadUShort(Address add, int timeout, int interval)
        {
            char area;
            int number;
            // Parse throws FormatException for text that is not D, L or F followed by a number, so
            // the address must be valid before this call.
            add.Parse(out area, out number);
            // For D8510 the command is "RDD0851008510": start and end register are the same
            // five-digit number, so exactly one word is read.
            OperateResult<string> r = Request(string.Format("RD{0}{1:D5}{1:D5}", area, number), timeout, interval);
            if (!r.IsSuccess)
            {
                return Fail<ushort>(r.Code, r.Message);
            }
            // 应答数据: 每字 4 个十六进制字符, 低字节在前
            string data = r.Data;
            if (!data.StartsWith("RD") || data.Length < 6)
            {
                return Fail<ushort>(ResultCode.ERROR, "bad RD answer: " + data);
            }
            // Example: data "RD3412" gives low byte 0x34 and high byte 0x12, so the value is
            // 0x1234.
            byte lo = Convert.ToByte(data.Substring(2, 2), 16);
            byte hi = Convert.ToByte(data.Substring(4, 2), 16);
            return new OperateResult<ushort> { Data = (ushort)(lo | (hi << 8)) };
        }

        /// <summary>帧的校验码: 前面所有字符的异或, 两位十六进制</summary>
        public static string Bcc(string text)
        {
            byte x = 0;
            foreach (byte b in Encoding.ASCII.GetBytes(text))
            {
                x ^= b;
            }
            // XOR keeps the result in one byte, so the check is always two characters from 00 to
            // FF.
            return x.ToString("X2");
        }

        /// <summary>发一条命令, 返回应答中 "$" 之后、BCC 之前的部分</summary>
        private OperateResult<string> Request(string command, int timeout, int interval)
        {
            lock (_lock)
            {
                // The lock is re-entrant, so calling Open while holding it is allowed, and
                // reconnecting here is what lets a call after a failure work again.
                if (!IsOpen)
                {
                    OperateResult<bool> open = Open();
                    if (!open.IsSuccess)
                    {
                        return Fail<string>(open.Code, open.Message);
                    }
                }
                // Station 1 gives "%01#"; the BCC covers this header and the command.
                string head = string.Format("%{0:D2}#", Station);
                string frame = head + command + Bcc(head + command) + "\r";
                try
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(frame);
                    _stream.Write(bytes, 0, bytes.Length);
                    string ans = ReadFrame(timeout, Math.Max(1, interval));
                    if (ans == null)
                    {
                        // On timeout the socket is closed, so the next request reconnects and a
                        // late answer is not taken as its reply.
                        Close();
                        return Fail<string>(ResultCode.ERROR_PLC_COMMU, "no answer from PLC within " + timeout + " ms");
                    }
                    // The last two characters must equal the BCC of everything before them; a
                    // malformed frame leaves the connection open.
                    if (ans.Length < 6 || ans[0] != '%' || Bcc(ans.Substring(0, ans.Length - 2)) != ans.Substring(ans.Length - 2))
                    {
                        return Fail<string>(ResultCode.ERROR_PLC_COMMU, "bad frame from PLC: " + ans);
                    }
                    // Character 3 follows "%" and the two station digits; '!' marks a PLC error
                    // reply, whose code goes into the message.
                    if (ans[3] == '!')
                    {
                        return Fail<string>(ResultCode.ERROR, "PLC error " + ans.Substring(4, ans.Length - 6));
                    }
                    // Skips the four header characters and drops the two BCC characters, so
                    // "%01$RD3412" plus its BCC yields "RD3412".
                    return new OperateResult<string> { Data = ans.Substring(4, ans.Length - 6) };
                }
                catch (Exception ex) when (ex is SocketException || ex is IOException || ex is ObjectDisposedException)
                {
                    Close();
                    return Fail<string>(ResultCode.ERROR_PLC_COMMU, ex.Message);
                }
            }
        }

        /// <summary>读到 CR 为止 (不含 CR); 超时返回 null</summary>
        private string ReadFrame(int timeout, int interval)
        {
            StringBuilder sb = new StringBuilder();
            DateTime end = DateTime.Now.AddMilliseconds(timeout);
            byte[] buf = new byte[256];
            while (true)
            {
                // Polls instead of blocking: with no data it sleeps interval ms and gives up once
                // timeout ms of wall-clock time have passed, so a timeout of 0 returns null unless
                // data is already waiting.
                if (_stream.DataAvailable)
                {
                    int n = _stream.Read(buf, 0, buf.Length);
                    if (n <= 0)
                    {
                        throw new IOException("PLC closed the connection");
                    }
                    sb.Append(Encoding.ASCII.GetString(buf, 0, n));
                    // Any text after the first CR in the same read is not kept.
                    int cr = sb.ToString().IndexOf('\r');
                    if (cr >= 0)
                    {
                        return sb.ToString(0, cr);
                    }
                }
                else if (DateTime.Now >= end)
                {
                    return null;
                }
                else
                {
                    System.Threading.Thread.Sleep(interval);
                }
            }
        }

        private static OperateResult<T> Fail<T>(ResultCode code, string message)
        {
            return new OperateResult<T> { Code = code, Message = message };
        }
    }

    /// <summary>
    /// 按 IPlc 声明的连接读松下地址 (连接须是 PlcNet)
    /// </summary>
    public static class PlcNetExtensions
    {
        /// <summary>
        /// Any IPlc other than a PlcNet, null included, gets an ERROR result instead of an
        /// exception.
        /// </summary>
        public static OperateResult<ushort> ReadUShort(this IPlc plc, Address add, int timeout, int interval)
        {
            PlcNet net = plc as PlcNet;
            if (net == null)
            {
                return new OperateResult<ushort> { Code = ResultCode.ERROR, Message = "not a Panasonic PLC connection" };
            }
            return net.ReadUShort(add, timeout, interval);
        }
    }
}
