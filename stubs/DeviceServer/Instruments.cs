// Stand-ins for the calibration instruments wired to the stand-in device server's channels, on 127.0.0.1:
//  - Dmm: a Keysight 34461A-like DMM speaking SCPI text lines over TCP (the code's 34461A drivers use raw TCP and
//    VISA TCPIP): *IDN?, *RST, CONF:VOLT:DC / CONF:CURR:DC, FUNC DCV|DCI, NPLC, READ?, TRIG SGL, SYST:ERR?.
//    A reading is what the probed channel (Calibration.Probed: the last channel given a calibration step)
//    really outputs, voltage or current by the configured function.
//  - TempCalibrator: a JY-951 temperature calibrator taking the code's 10-byte frames
//    (board, 0x03, output type, probe, value*100 as int32 in the byte order the driver encodes it: little-endian, zero padding); the output temperature
//    reaches the boards' aux temperature inputs (Calibration.AuxTemperature).
//  - IgbtTool: the IGBT calibration fixture, a Modbus-TCP slave (read input/holding registers, write single
//    register): input 30000 = software version, holding 40004 = split current (A); writes (40000 = channel
//    switched to, 0 = end) are kept.
//  - Dlb1000D: the DLB-1000D ammeter over TCP: 10-byte commands AA AB 05 cmd value 00 00 00 sum 55; a read (0xA2)
//    is answered with AA AB len A2 sign 8-ASCII-digit value unit(3 = A) sum 55, the probed channel's real current.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceServer
{
    /// <summary>a TCP listener on 127.0.0.1 that serves each connection on its own thread</summary>
    public abstract class InstrumentServer
    {
        TcpListener _listener;
        Thread _accept;
        volatile bool _stop;
        readonly List<TcpClient> _clients = new List<TcpClient>();
        protected readonly Server Server;

        protected InstrumentServer(Server server)
        {
            Server = server;
        }

        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public void Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            _accept = new Thread(() =>
            {
                while (!_stop)
                {
                    TcpClient c;
                    try { c = _listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    lock (_clients) _clients.Add(c);
                    new Thread(() => { try { Serve(c.GetStream()); } catch (Exception) { } finally { c.Close(); } }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true };
            _accept.Start();
        }

        public void Stop()
        {
            _stop = true;
            _listener.Stop();
            lock (_clients) foreach (TcpClient c in _clients) c.Close();
        }

        protected abstract void Serve(NetworkStream stream);
    }

    /// <summary>the DMM: SCPI lines in, replies as lines</summary>
    public class Dmm : InstrumentServer
    {
        public const string Idn = "Keysight Technologies,34461A,MY00000001,A.02.14";
        bool _current;

        public Dmm(Server server) : base(server)
        {
        }

        /// <summary>the reading (V or A) of the probed channel's real output; 0 when no channel is probed</summary>
        public double Read()
        {
            lock (Server.Lock)
            {
                ChlCali chl = Calibration.Probed;
                if (chl == null)
                    return 0;
                double v, i;
                chl.Actual(out v, out i);
                return _current ? i * ChlCali.CurrLsb : v * ChlCali.VoltLsb;
            }
        }

        protected override void Serve(NetworkStream stream)
        {
            var reader = new StreamReader(stream, Encoding.ASCII);
            var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\n", AutoFlush = true };
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                foreach (string part in line.Split(';'))
                {
                    string cmd = part.Trim().ToUpperInvariant();
                    if (cmd.Length == 0)
                        continue;
                    if (cmd == "*IDN?")
                        writer.WriteLine(Idn);
                    else if (cmd == "SYST:ERR?")
                        writer.WriteLine("+0,\"No error\"");
                    else if (cmd == "READ?" || cmd == "TRIG SGL")
                        writer.WriteLine(Read().ToString("+0.00000000E+00;-0.00000000E+00", CultureInfo.InvariantCulture));
                    else if (cmd.StartsWith("CONF:CURR") || cmd.StartsWith("FUNC DCI") || cmd.StartsWith("FUNC ACI"))
                        _current = true;
                    else if (cmd.StartsWith("CONF:VOLT") || cmd.StartsWith("FUNC DCV") || cmd.StartsWith("FUNC ACV") || cmd == "*RST" || cmd.StartsWith("PRESET"))
                        _current = false;
                }
            }
        }
    }

    /// <summary>the JY-951 temperature calibrator: frames of 10 bytes, no reply</summary>
    public class TempCalibrator : InstrumentServer
    {
        public TempCalibrator(Server server) : base(server)
        {
        }

        /// <summary>the last output: board, output type, probe</summary>
        public byte Board, OutputType;
        public int Probe;

        protected override void Serve(NetworkStream stream)
        {
            byte[] frame = new byte[10];
            while (true)
            {
                int got = 0;
                while (got < frame.Length)
                {
                    int n = stream.Read(frame, got, frame.Length - got);
                    if (n <= 0)
                        return;
                    got += n;
                }
                if (frame[1] != 0x03)
                    continue;
                int value = frame[4] | (frame[5] << 8) | (frame[6] << 16) | (frame[7] << 24);
                lock (Server.Lock)
                {
                    Board = frame[0];
                    OutputType = frame[2];
                    Probe = frame[3];
                    Calibration.AuxTemperature = value / 100.0;
                }
            }
        }
    }

    /// <summary>the IGBT fixture: a register bank served over Modbus TCP (unit id ignored)</summary>
    public class IgbtTool : InstrumentServer
    {
        /// <summary>registers by address (input and holding share the bank)</summary>
        public readonly Dictionary<int, ushort> Registers = new Dictionary<int, ushort> { { 30000, 0x0102 }, { 30001, 0 }, { 40004, 100 } };

        public IgbtTool(Server server) : base(server)
        {
        }

        protected override void Serve(NetworkStream stream)
        {
            byte[] head = new byte[7];
            while (ReadAll(stream, head))
            {
                byte[] pdu = new byte[((head[4] << 8) | head[5]) - 1];
                if (!ReadAll(stream, pdu))
                    return;
                int addr = (pdu[1] << 8) | pdu[2], count = (pdu[3] << 8) | pdu[4];
                var reply = new List<byte> { pdu[0] };
                lock (Registers)
                {
                    if (pdu[0] == 3 || pdu[0] == 4)
                    {
                        reply.Add((byte)(count * 2));
                        for (int i = 0; i < count; i++)
                        {
                            ushort v;
                            Registers.TryGetValue(addr + i, out v);
                            reply.Add((byte)(v >> 8));
                            reply.Add((byte)v);
                        }
                    }
                    else if (pdu[0] == 6)
                    {
                        Registers[addr] = (ushort)count;
                        reply.AddRange(new[] { pdu[1], pdu[2], pdu[3], pdu[4] });
                    }
                    else
                    {
                        reply = new List<byte> { (byte)(pdu[0] | 0x80), 1 };
                    }
                }
                var frame = new List<byte> { head[0], head[1], 0, 0, (byte)((reply.Count + 1) >> 8), (byte)(reply.Count + 1), head[6] };
                frame.AddRange(reply);
                stream.Write(frame.ToArray(), 0, frame.Count);
            }
        }

        static bool ReadAll(NetworkStream stream, byte[] buf)
        {
            int got = 0;
            while (got < buf.Length)
            {
                int n = stream.Read(buf, got, buf.Length - got);
                if (n <= 0)
                    return false;
                got += n;
            }
            return true;
        }
    }

    /// <summary>the DLB-1000D ammeter</summary>
    public class Dlb1000D : InstrumentServer
    {
        public Dlb1000D(Server server) : base(server)
        {
        }

        /// <summary>the probed channel's real current (A)</summary>
        public double Read()
        {
            lock (Server.Lock)
            {
                ChlCali chl = Calibration.Probed;
                if (chl == null)
                    return 0;
                double v, i;
                chl.Actual(out v, out i);
                return i * ChlCali.CurrLsb;
            }
        }

        protected override void Serve(NetworkStream stream)
        {
            byte[] cmd = new byte[10];
            while (true)
            {
                int got = 0;
                while (got < cmd.Length)
                {
                    int n = stream.Read(cmd, got, cmd.Length - got);
                    if (n <= 0)
                        return;
                    got += n;
                }
                byte[] reply;
                if (cmd[3] == 0xA2)
                {
                    double a = Read();
                    var r = new List<byte> { 0xAA, 0xAB, 13, 0xA2, (byte)(a < 0 ? '-' : '+') };
                    r.AddRange(Encoding.ASCII.GetBytes(Math.Abs(a).ToString("000.0000", CultureInfo.InvariantCulture).Substring(0, 8)));
                    r.Add(3);
                    byte sum = 0;
                    for (int i = 2; i < r.Count; i++) sum += r[i];
                    r.Add(sum);
                    r.Add(0x55);
                    reply = r.ToArray();
                }
                else
                {
                    reply = cmd;   // settings (DC/AC, range, rate) are acknowledged with the same frame
                }
                stream.Write(reply, 0, reply.Length);
            }
        }
    }
}
