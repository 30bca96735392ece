// Stand-in for Ivi.Visa.Interop (the VISA COM interop library): resource manager, message-based
// session and the 488.2 formatted I/O object. A "TCPIP[n]::host[::port::SOCKET|::name]::INSTR" resource
// opens a TCP socket to host (port 5025, the SCPI socket port, unless the resource names one) and
// carries SCPI text lines; other interfaces (GPIB, USB, ASRL) have no driver here and fail to open.
using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace Ivi.Visa.Interop
{
    public enum AccessMode { NO_LOCK = 0, EXCLUSIVE_LOCK = 1, SHARED_LOCK = 2, LOAD_CONFIG = 4 }

    public enum IEEEASCIIType { ASCIIType_I2 = 2, ASCIIType_I4 = 3, ASCIIType_R4 = 4, ASCIIType_R8 = 5, ASCIIType_BSTR = 8, ASCIIType_Any = 12, ASCIIType_UI1 = 17 }

    public interface IMessage
    {
        int Timeout { get; set; }
        void Clear();
        void Close();
        void WriteString(string data);
        string ReadString(int count);
    }

    public class ResourceManager
    {
        /// <summary>
        /// The mode argument is ignored and no lock is ever taken, whereas VISA locks the resource
        /// for EXCLUSIVE_LOCK or SHARED_LOCK.
        /// </summary>
        public object Open(string ResourceName, AccessMode mode = AccessMode.NO_LOCK, int openTimeout = 2000, string OptionString = "")
        {
            string[] parts = ResourceName.Split(new[] { "::" }, StringSplitOptions.None);
            if (parts.Length < 2 || !parts[0].StartsWith("TCPIP", StringComparison.OrdinalIgnoreCase))
                throw new IOException("VISA: no driver for resource " + ResourceName);
            int port = 5025;
            if (parts.Length >= 4 && parts[parts.Length - 1].Equals("SOCKET", StringComparison.OrdinalIgnoreCase))
                port = int.Parse(parts[2]);
            return new TcpipSession(parts[1], port, openTimeout, OptionString);
        }
    }

    class TcpipSession : IMessage
    {
        TcpClient _client;
        NetworkStream _stream;
        char _term = '\n';

        public TcpipSession(string host, int port, int openTimeout, string options)
        {
            _client = new TcpClient();
            if (!_client.ConnectAsync(host, port).Wait(openTimeout <= 0 ? 2000 : openTimeout))
            {
                _client.Close();
                throw new IOException("VISA: open timeout " + host + ":" + port);
            }
            _stream = _client.GetStream();
            // "TerminationCharacter = 13 ; TerminationCharacterEnabled = TRUE"
            foreach (string opt in (options ?? "").Split(';'))
            {
                string[] kv = opt.Split('=');
                if (kv.Length == 2 && kv[0].Trim() == "TerminationCharacter")
                    _term = (char)int.Parse(kv[1].Trim());
            }
            Timeout = 2000;
        }

        public int Timeout
        {
            get { return _client.ReceiveTimeout; }
            set { _client.ReceiveTimeout = value; _client.SendTimeout = value; }
        }

        public void Clear()
        {
            while (_client.Available > 0) _stream.ReadByte();
        }

        public void Close()
        {
            _client.Close();
        }

        public void WriteString(string data)
        {
            byte[] b = Encoding.ASCII.GetBytes(data);
            _stream.Write(b, 0, b.Length);
        }

        public string ReadString(int count)
        {
            StringBuilder sb = new StringBuilder();
            while (sb.Length < count)
            {
                int c = _stream.ReadByte();
                if (c < 0) throw new IOException("VISA: connection closed");
                sb.Append((char)c);
                // A read stops at a line feed or at the configured character even when the option
                // string has no "TerminationCharacterEnabled = TRUE". VISA ends a read on the
                // termination character only while that setting is enabled.
                if (c == '\n' || c == _term) break;
            }
            return sb.ToString();
        }
    }

    public class FormattedIO488
    {
        public IMessage IO { get; set; }

        public void WriteString(string data, bool flushAndEND = true)
        {
            IO.WriteString(flushAndEND && !data.EndsWith("\n") ? data + "\n" : data);
        }

        public string ReadString()
        {
            return IO.ReadString(65536);
        }

        public dynamic ReadNumber(IEEEASCIIType type = IEEEASCIIType.ASCIIType_Any, bool flushToEND = true)
        {
            string s = ReadString().Trim().Split(',')[0];
            double d = double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
            switch (type)
            {
                case IEEEASCIIType.ASCIIType_R4: return (float)d;
                case IEEEASCIIType.ASCIIType_I2: return (short)d;
                case IEEEASCIIType.ASCIIType_I4: return (int)d;
                default: return d;
            }
        }
    }
}
