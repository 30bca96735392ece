/*
 * Talks to a Siemens S7 PLC over one TCP connection. Open connects within Timeout, sends a COTP
 * connection request and an S7 setup, and keeps the PDU length the PLC grants. The public read and
 * write methods go through ReadRaw and WriteRaw, which split a transfer into PDU-sized pieces and
 * build one item per piece with Item. Request wraps each item in TPKT, COTP and S7 headers and
 * strips the reply down to its data part. _lock serialises Open and every Request, and any socket
 * failure closes the connection, so requests fail until Open is called again.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace BatMes.Device.PLC.Siemens.S7
{
    /// <summary>
    /// 连接方式: Rack_0_Slot_1 连 0 号机架 1 号槽并请求 240 字节 PDU; PDU 同一槽位, 请求 960 字节 PDU
    /// (读写按 PLC 回复的 PDU 长度分段)
    /// </summary>
    public enum Mode
    {
        /// <summary>
        /// In Open the two modes differ only in the PDU size they request; the connection request
        /// bytes are the same.
        /// </summary>
        Rack_0_Slot_1,
        PDU,
    }

    /// <summary>
    /// 西门子 S7 以太网通讯 (ISO-on-TCP, 端口通常 102): TPKT + COTP 连接, S7 通讯设置, 读写变量.
    /// 连接或应答失败时返回 ResultCode.ERROR 和原因, 不抛异常.
    /// </summary>
    public class PlcNetBinary : IPlc
    {
        private readonly string _ip;
        private readonly int _port;
        private readonly Mode _mode;
        private TcpClient _tcp;
        private NetworkStream _stream;
        /// <summary>
        /// Job sequence number, incremented before each Request and written into the S7 header; it
        /// wraps around after 65535.
        /// </summary>
        private ushort _seq;
        /// <summary>
        /// Stays 240 until Open replaces it with the length from the PLC's setup answer; ReadRaw
        /// and WriteRaw size their pieces from it.
        /// </summary>
        private int _pduLength = 240;
        private readonly object _lock = new object();

        /// <summary>收发超时 (毫秒)</summary>
        public int Timeout { get; set; } = 3000;

        public PlcNetBinary(string ip, int port) : this(ip, port, Mode.Rack_0_Slot_1)
        {
        }

        public PlcNetBinary(string ip, int port, Mode mode)
        {
            _ip = ip;
            _port = port;
            _mode = mode;
        }

        public bool IsOpen => _tcp != null && _tcp.Connected && _stream != null;

        public OperateResult<bool> Open()
        {
            lock (_lock)
            {
                // Closing first means that calling Open on a live connection drops it and starts
                // over, and the lock keeps a Request from using a half-built stream.
                Close();
                try
                {
                    _tcp = new TcpClient();
                    IAsyncResult ar = _tcp.BeginConnect(_ip, _port, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(Timeout) || !_tcp.Connected)
                    {
                        Close();
                        return Fail<bool>(string.Format("connect {0}:{1} timed out", _ip, _port));
                    }
                    _tcp.EndConnect(ar);
                    _stream = _tcp.GetStream();
                    // The same Timeout bounds the connect and every later send and receive; a
                    // stalled read throws IOException, which closes the connection.
                    _stream.ReadTimeout = Timeout;
                    _stream.WriteTimeout = Timeout;

                    // COTP connection request, local TSAP 0x0100, remote TSAP 0x0101 (rack 0, slot 1)
                    byte[] cr = { 0x03, 0x00, 0x00, 0x16, 0x11, 0xE0, 0x00, 0x00, 0x00, 0x01, 0x00,
                                  0xC0, 0x01, 0x0A, 0xC1, 0x02, 0x01, 0x00, 0xC2, 0x02, 0x01, 0x01 };
                    byte[] cc = Exchange(cr);
                    // The reply must be long enough and carry the expected confirm value at byte
                    // 5; otherwise the socket is closed and Open fails.
                    if (cc.Length < 6 || cc[5] != 0xD0)
                    {
                        Close();
                        return Fail<bool>("PLC refused the COTP connection");
                    }

                    // S7 setup communication
                    ushort wantPdu = (ushort)(_mode == Mode.PDU ? 960 : 240);
                    byte[] setup = { 0x03, 0x00, 0x00, 0x19, 0x02, 0xF0, 0x80, 0x32, 0x01, 0x00, 0x00, 0x00, 0x00, 0x00, 0x08, 0x00, 0x00,
                                     0xF0, 0x00, 0x00, 0x01, 0x00, 0x01, (byte)(wantPdu >> 8), (byte)wantPdu };
                    byte[] ack = Exchange(setup);
                    // Bytes 17 and 18 are the error bytes, as in Request, and bytes 25 and 26 hold
                    // the granted PDU length, which is used even if it differs from what was
                    // asked.
                    if (ack.Length < 27 || ack[8] != 0x03 || ack[17] != 0 || ack[18] != 0)
                    {
                        Close();
                        return Fail<bool>("PLC refused the S7 communication setup");
                    }
                    _pduLength = (ack[25] << 8) | ack[26];
                    return new OperateResult<bool> { Data = true };
                }
                catch (Exception ex) when (ex is SocketException || ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    Close();
                    return Fail<bool>(ex.Message);
                }
            }
        }

        public void Close()
        {
            // Errors while closing are swallowed and both fields are nulled, so Close can be
            // called repeatedly and IsOpen turns false.
            try { _stream?.Close(); } catch (IOException) { }
            try { _tcp?.Close(); } catch (SocketException) { }
            _stream = null;
            _tcp = null;
        }

        public OperateResult<bool> ReadBool(Address add)
        {
            OperateResult<byte[]> r = ReadRaw(add, 1, true);
            // The result is bit 0 of the single byte returned for a bit item.
            return r.IsSuccess ? new OperateResult<bool> { Data = r.Data.Length > 0 && (r.Data[0] & 1) != 0 } : Fail<bool>(r.Message);
        }

        /// <summary>从地址起读 length 个字节</summary>
        public OperateResult<byte[]> Read(Address add, ushort length)
        {
            return ReadRaw(add, length, false);
        }

        /// <summary>读 S7 字符串 (首字节最大长度, 次字节实际长度, 其后字符)</summary>
        public OperateResult<string> ReadString(Address add)
        {
            OperateResult<byte[]> head = ReadRaw(add, 2, false);
            if (!head.IsSuccess)
            {
                return Fail<string>(head.Message);
            }
            // Byte 0 (the maximum length) is ignored here; byte 1 is the current length, at most
            // 255.
            int len = head.Data[1];
            if (len == 0)
            {
                return new OperateResult<string> { Data = string.Empty };
            }
            // Example: "DB1,S20" with header bytes 20 and 5 reads 5 bytes from DB1 offset 22 and
            // decodes them as ASCII.
            OperateResult<byte[]> body = ReadRaw(Offset(add, 2), (ushort)len, false);
            return body.IsSuccess ? new OperateResult<string> { Data = Encoding.ASCII.GetString(body.Data) } : Fail<string>(body.Message);
        }

        public OperateResult WriteBool(Address add, bool value)
        {
            return WriteRaw(add, new[] { (byte)(value ? 1 : 0) }, true);
        }

        public OperateResult WriteByte(Address add, byte value)
        {
            return WriteRaw(add, new[] { value }, false);
        }

        public OperateResult WriteBytes(Address add, byte[] value)
        {
            return WriteRaw(add, value ?? new byte[0], false);
        }

        /// <summary>写 16 位整数 (高字节在前)</summary>
        public OperateResult WriteShort(Address add, short value)
        {
            // Big-endian: 0x1234 is sent as 0x12, 0x34, and -1 as 0xFF, 0xFF.
            return WriteRaw(add, new[] { (byte)(value >> 8), (byte)value }, false);
        }

        /// <summary>写 S7 字符串: 保留 PLC 中的最大长度字节, 写实际长度和字符 (超出最大长度时截断)</summary>
        public OperateResult WriteString(Address add, string value)
        {
            OperateResult<byte[]> head = ReadRaw(add, 1, false);
            if (!head.IsSuccess)
            {
                return head;
            }
            byte[] chars = Encoding.ASCII.GetBytes(value ?? string.Empty);
            // A maximum-length byte of 0 is treated as 254.
            int max = head.Data[0] == 0 ? 254 : head.Data[0];
            int len = Math.Min(chars.Length, max);
            byte[] data = new byte[len + 1];
            data[0] = (byte)len;
            Array.Copy(chars, 0, data, 1, len);
            // Example: with a maximum of 10 and the value "ABCDEFGHIJKL", the data is [10,
            // 'A'..'J'], written from offset+1, so the maximum-length byte stays untouched.
            return WriteRaw(Offset(add, 1), data, false);
        }

        #region 报文

        private static Address Offset(Address add, int bytes)
        {
            // Returns a byte-kind copy moved by the given number of bytes; BitOffset is dropped,
            // so the copy only serves byte-level reads and writes.
            return new Address { Area = add.Area, DbNumber = add.DbNumber, ByteOffset = add.ByteOffset + bytes, Kind = DataKind.Byte };
        }

        private OperateResult<byte[]> ReadRaw(Address add, ushort count, bool bit)
        {
            if (add == null)
            {
                throw new ArgumentNullException(nameof(add));
            }
            // Each piece is the PDU length minus 18: with 240 that is 222 bytes, so reading 500
            // bytes sends requests of 222, 222 and 56.
            int chunk = Math.Max(1, _pduLength - 18);
            byte[] all = new byte[count];
            for (int done = 0; done < count; done += chunk)
            {
                // A bit read asks for one element, and with count 1 the loop runs once.
                int n = bit ? 1 : Math.Min(chunk, count - done);
                byte[] param = Item(0x04, add, bit, add.ByteOffset + done, n);
                OperateResult<byte[]> r = Request(param, null);
                if (!r.IsSuccess)
                {
                    return r;
                }
                byte[] data = r.Data;   // data part: return code, transport size, length(2), values
                // Byte 0 of the data part is the item return code and must be 0xFF; the values
                // start after the four header bytes.
                if (data.Length < 4 || data[0] != 0xFF)
                {
                    return Fail<byte[]>(string.Format("PLC read {0} failed, return code 0x{1:X2}", add, data.Length > 0 ? data[0] : 0));
                }
                Array.Copy(data, 4, all, done, Math.Min(n, data.Length - 4));
            }
            return new OperateResult<byte[]> { Data = all };
        }

        private OperateResult WriteRaw(Address add, byte[] value, bool bit)
        {
            if (add == null)
            {
                throw new ArgumentNullException(nameof(add));
            }
            // Write pieces are the PDU length minus 28, which is 212 bytes for a 240-byte PDU; an
            // empty value sends nothing and returns success.
            int chunk = Math.Max(1, _pduLength - 28);
            for (int done = 0; done < value.Length; done += chunk)
            {
                int n = Math.Min(chunk, value.Length - done);
                byte[] param = Item(0x05, add, bit, add.ByteOffset + done, n);
                // The length field counts bits for byte writes (2 bytes give 16) and is 1 for a
                // bit write, and the transport-size byte below matches that choice.
                int bits = bit ? 1 : n * 8;
                byte[] data = new byte[4 + n];
                data[1] = (byte)(bit ? 0x03 : 0x04);
                data[2] = (byte)(bits >> 8);
                data[3] = (byte)bits;
                Array.Copy(value, done, data, 4, n);
                OperateResult<byte[]> r = Request(param, data);
                if (!r.IsSuccess)
                {
                    return r;
                }
                if (r.Data.Length < 1 || r.Data[0] != 0xFF)
                {
                    return Fail<byte[]>(string.Format("PLC write {0} failed, return code 0x{1:X2}", add, r.Data.Length > 0 ? r.Data[0] : 0));
                }
            }
            return new OperateResult();
        }

        /// <summary>读/写变量的参数 (功能码 + 一个 any-pointer 项)</summary>
        private static byte[] Item(byte function, Address add, bool bit, int byteOffset, int count)
        {
            // Address in bits: byte 12, bit 3 gives 12*8+3 = 99, written as the three bytes 0x00,
            // 0x00, 0x63; byte items use bit 0.
            int bitAddress = byteOffset * 8 + (bit ? add.BitOffset : 0);
            return new byte[]
            {
                function, 0x01, 0x12, 0x0A, 0x10, (byte)(bit ? 0x01 : 0x02),
                (byte)(count >> 8), (byte)count,
                (byte)(add.DbNumber >> 8), (byte)add.DbNumber,
                (byte)add.Area,
                (byte)(bitAddress >> 16), (byte)(bitAddress >> 8), (byte)bitAddress,
            };
        }

        /// <summary>发一个 S7 job, 返回应答的数据部分 (参数之后)</summary>
        private OperateResult<byte[]> Request(byte[] param, byte[] data)
        {
            lock (_lock)
            {
                if (!IsOpen)
                {
                    return Fail<byte[]>("PLC is not connected");
                }
                int dataLen = data == null ? 0 : data.Length;
                // The 17 header bytes are 4 of TPKT, 3 of COTP and 10 of S7 job header; bytes 2-3
                // hold the total length, 13-14 the parameter length and 15-16 the data length.
                int total = 17 + param.Length + dataLen;
                byte[] frame = new byte[total];
                frame[0] = 0x03; frame[2] = (byte)(total >> 8); frame[3] = (byte)total;
                frame[4] = 0x02; frame[5] = 0xF0; frame[6] = 0x80;
                frame[7] = 0x32; frame[8] = 0x01;
                _seq++;
                frame[11] = (byte)(_seq >> 8); frame[12] = (byte)_seq;
                frame[13] = (byte)(param.Length >> 8); frame[14] = (byte)param.Length;
                frame[15] = (byte)(dataLen >> 8); frame[16] = (byte)dataLen;
                Array.Copy(param, 0, frame, 17, param.Length);
                if (dataLen > 0)
                {
                    Array.Copy(data, 0, frame, 17 + param.Length, dataLen);
                }
                try
                {
                    byte[] ans = Exchange(frame);
                    // TPKT(4) COTP(3) S7 ack-data header(12): error class/code at 17/18
                    if (ans.Length < 19 || ans[7] != 0x32)
                    {
                        return Fail<byte[]>("PLC answered with a frame that is not S7");
                    }
                    if (ans[17] != 0 || ans[18] != 0)
                    {
                        return Fail<byte[]>(string.Format("PLC error class 0x{0:X2} code 0x{1:X2}", ans[17], ans[18]));
                    }
                    // The reply's parameter length is at bytes 13-14; the data part starts after
                    // the 19-byte header plus that many parameter bytes, and it may be empty.
                    int plen = (ans[13] << 8) | ans[14];
                    int start = 19 + plen;
                    byte[] result = new byte[Math.Max(0, ans.Length - start)];
                    Array.Copy(ans, start, result, 0, result.Length);
                    return new OperateResult<byte[]> { Data = result };
                }
                catch (Exception ex) when (ex is SocketException || ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    // After any I/O failure the socket is closed, so later requests return "PLC is
                    // not connected" until Open succeeds again.
                    Close();
                    return Fail<byte[]>(ex.Message);
                }
            }
        }

        /// <summary>发一帧 TPKT, 收一帧完整应答</summary>
        private byte[] Exchange(byte[] frame)
        {
            _stream.Write(frame, 0, frame.Length);
            byte[] head = ReadExact(4);
            // The TPKT length includes its own 4 header bytes, so a length below 4, or a first
            // byte other than 3, is treated as a broken stream.
            int len = (head[2] << 8) | head[3];
            if (head[0] != 0x03 || len < 4)
            {
                throw new IOException("bad TPKT header from PLC");
            }
            byte[] all = new byte[len];
            Array.Copy(head, all, 4);
            byte[] body = ReadExact(len - 4);
            Array.Copy(body, 0, all, 4, body.Length);
            return all;
        }

        private byte[] ReadExact(int n)
        {
            byte[] buf = new byte[n];
            int got = 0;
            while (got < n)
            {
                // One Read may return fewer bytes than asked, so the loop keeps reading; 0 means
                // the peer closed the socket.
                int r = _stream.Read(buf, got, n - got);
                if (r <= 0)
                {
                    throw new IOException("PLC closed the connection");
                }
                got += r;
            }
            return buf;
        }

        private static OperateResult<T> Fail<T>(string message)
        {
            return new OperateResult<T> { Code = ResultCode.ERROR, Message = message };
        }

        #endregion
    }
}
