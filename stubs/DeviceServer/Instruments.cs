// Stand-ins for the calibration instruments wired to the stand-in device server's channels, on 127.0.0.1:
//  - Dmm: a Keysight 34461A-like DMM speaking SCPI text lines over TCP (the code's 34461A drivers use raw TCP and
//    VISA TCPIP): *IDN?, *RST, CONF:VOLT:DC / CONF:CURR:DC, FUNC DCV|DCI, NPLC, READ?, TRIG SGL, SYST:ERR?.
//    A reading is what the probed channel (Calibration.Probed: the last channel given a calibration step)
//    really outputs, voltage or current by the configured function.
//  - TempCalibrator: a JY-951 temperature calibrator taking the code's 10-byte frames
//    (board, 0x03, output type, probe, value*100 as int32 in the byte order the driver encodes it: little-endian, zero padding); the output temperature
//    reaches the boards' aux temperature inputs (Calibration.AuxTemperature).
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
}
