/*
 * Exercises helpers from Common against local sockets and plain objects. TcpNega connects to a
 * TcpListener on a system-chosen loopback port. KafkaHelper talks to a broker thread that parses
 * one length-prefixed request and writes back a hand-built Produce reply. The remaining tests
 * check DBC signal decoding, a protection file round trip, real-time values picked by parameter
 * index, and channel colours by work state. Each listener is started, read for its port and
 * stopped within its own test, so tests share no state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Common;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Common pieces the client's main window and channel cells use: TCP push client, Kafka producer,
    /// DBC value decoding, protection file, 9-series real-time parameters
    /// </summary>
    public class ClientCommonTests
    {
        [Fact]
        public void TcpNega_ReceivesPushedBytesAndNoticesClose()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // TcpNega connects in its constructor, so IsTcpConnect is already true once the
            // listener accepts.
            TcpNega tcp = new TcpNega("127.0.0.1", port);
            using (TcpClient server = listener.AcceptTcpClient())
            {
                Assert.True(tcp.IsTcpConnect);
                byte[] got = null;
                ManualResetEvent received = new ManualResetEvent(false);
                // The handler is attached before StartRecv, so the first pushed bytes are not
                // missed. The ManualResetEvent hands them to the test thread.
                tcp.ClientAppEvent += msg => { got = msg; received.Set(); };
                tcp.StartRecv();
                server.GetStream().Write(new byte[] { 1, 2, 3 }, 0, 3);
                Assert.True(received.WaitOne(5000));
                Assert.Equal(new byte[] { 1, 2, 3 }, got);
                Assert.True(tcp.Send(new byte[] { 9 }));
                Assert.Equal(9, server.GetStream().ReadByte());
            }
            listener.Stop();
            // After the server side closes, this polls up to 50 times, 100 ms apart, about 5
            // seconds in all, for the client to notice. From then on Send returns false.
            for (int i = 0; i < 50 && tcp.IsTcpConnect; i++)
            {
                Thread.Sleep(100);
            }
            Assert.False(tcp.IsTcpConnect);
            Assert.False(tcp.Send(new byte[] { 1 }));
        }

        [Fact]
        public void TcpNega_NoServer_NotConnected()
        {
            // Starting and stopping a listener yields a loopback port with nothing listening, so
            // the constructor's connect fails without throwing.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            TcpNega tcp = new TcpNega("127.0.0.1", port);
            Assert.False(tcp.IsTcpConnect);
            Assert.False(tcp.Send(new byte[] { 1 }));
        }

        /// <summary>
        /// A broker that answers one Produce request with the given error code; returns the request
        /// </summary>
        private static byte[] FakeBroker(TcpListener listener, short errorCode)
        {
            // Reads a 4-byte big-endian length, then loops until exactly that many request bytes
            // have arrived, since one Read can return fewer.
            using (TcpClient c = listener.AcceptTcpClient())
            {
                NetworkStream s = c.GetStream();
                byte[] len = new byte[4];
                s.Read(len, 0, 4);
                // For example, length bytes 0, 0, 1, 2 give 258.
                int size = (len[0] << 24) | (len[1] << 16) | (len[2] << 8) | len[3];
                byte[] req = new byte[size];
                int read = 0;
                while (read < size)
                {
                    read += s.Read(req, read, size - read);
                }
                MemoryStream resp = new MemoryStream();
                byte[] topic = Encoding.UTF8.GetBytes("t1");
                // In a request header, the 2-byte api key and 2-byte version come first, so bytes
                // 4 to 7 hold the correlation id that the reply echoes back.
                resp.Write(req, 4, 4); // correlation id
                // One topic entry follows, with its name length as a 2-byte field.
                resp.Write(new byte[] { 0, 0, 0, 1, 0, (byte)topic.Length }, 0, 6);
                resp.Write(topic, 0, topic.Length);
                // One partition entry follows: partition 0, then the 2-byte error code, high byte
                // first.
                resp.Write(new byte[] { 0, 0, 0, 1, 0, 0, 0, 0, (byte)(errorCode >> 8), (byte)errorCode }, 0, 10);
                resp.Write(new byte[8], 0, 8); // offset
                byte[] body = resp.ToArray();
                // Only the low two bytes of the length are filled, which fits because this fixed
                // reply is far under 65536 bytes.
                s.Write(new byte[] { 0, 0, (byte)(body.Length >> 8), (byte)body.Length }, 0, 4);
                s.Write(body, 0, body.Length);
                return req;
            }
        }

        [Fact]
        public void KafkaHelper_SendMeesage_ProducesMessageAndReadsBrokerResult()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            KafkaHelper kafka = new KafkaHelper("127.0.0.1:" + port, true, false, false);
            byte[] req = null;
            // The broker runs on its own thread because SendMeesage waits for the reply.
            Thread broker = new Thread(() => req = FakeBroker(listener, 0));
            broker.Start();
            Assert.True(kafka.SendMeesage("t1", "{\"a\":1}"));
            broker.Join();
            // The first two request bytes are the api key; 0 is Produce.
            Assert.Equal(0, req[0] << 8 | req[1]); // api key Produce
            string text = Encoding.UTF8.GetString(req);
            Assert.Contains("t1", text);
            Assert.Contains("{\"a\":1}", text);

            // FakeBroker accepts a new connection, so this second send must connect again. Error
            // code 3 makes SendMeesage return false.
            broker = new Thread(() => FakeBroker(listener, 3));
            broker.Start();
            Assert.False(kafka.SendMeesage("t1", "x"));
            broker.Join();
            listener.Stop();
        }

        [Fact]
        public void KafkaHelper_BadUrl_ReturnsFalse()
        {
            // A URL without a port yields false rather than an exception.
            Assert.False(new KafkaHelper("no-port", true, false, false).SendMeesage("t", "m"));
        }

        [Fact]
        public void DBC_DecodesSignedIntelSignal()
        {
            List<byte> data = new List<byte> { 0x00, 0xFE, 0xFF };
            // Start bit 8, length 16 takes bytes 1 and 2, low byte first: 0xFE | 0xFF << 8 =
            // 0xFFFE.
            int raw = DBC.GetRawValue(data, 8, 16);
            Assert.Equal(0xFFFE, raw);
            // Read as a signed 16-bit value, 0xFFFE is -2, and -2 * 0.5 + 1.0 = 0. Read as
            // unsigned, it gives 65534 * 0.5 + 1.0 = 32768.
            Assert.Equal(0.0, DBC.GetValue(raw, 0.5, 1.0, true, 16, 0, 0), 6);
            Assert.Equal(0xFFFE * 0.5 + 1.0, DBC.GetValue(raw, 0.5, 1.0, false, 16, 0, 0), 6);
        }

        [Fact]
        public void XmlProtect_SaveFileThenLoadFile_KeepsValues()
        {
            // A unique temp name per run; finally deletes the file even when an assertion fails.
            string path = Path.Combine(Path.GetTempPath(), "atlprt_" + Guid.NewGuid().ToString("N") + ".xml");
            StepAtlPrt prt = new StepAtlPrt { Atl = new StepAtlPrtItem { Safe = new AtlPrtWhole { prtVoltL = "2.5" } } };
            try
            {
                // Only the first of the four protection sets is given; the others are null.
                Assert.True(new XmlProtect().SaveFile(path, prt, null, null, null));
                StepAtlPrt a = null, b = null, c = null, d = null;
                // LoadFile fills the ref arguments, and the set saved as null comes back null. A
                // missing file makes LoadFile return false.
                Assert.True(new XmlProtect().LoadFile(path, ref a, ref b, ref c, ref d));
                Assert.Equal("2.5", a.Atl.Safe.prtVoltL);
                Assert.Null(b);
                Assert.False(new XmlProtect().LoadFile(path + ".missing", ref a, ref b, ref c, ref d));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ChlRtParam9_ReadsValuesByParameterIndex()
        {
            // Index is the position in the value list: T1 at index 2 reads 25.5, and total time at
            // index 0 reads 5000.
            ChlRtParam9 param = new ChlRtParam9
            {
                new RtParam { Name = "T1", VarBuildInType = VarBuildIn.Type.BUILD_T, Index = 2 },
                new RtParam { Name = "TT", VarBuildInType = VarBuildIn.Type.BUILD_TOTAL_TIME, Index = 0 },
            };
            List<object> values = new List<object> { 5000.0, 1.0, 25.5 };
            // Only the BUILD_T entry counts as an auxiliary type; total time does not.
            List<Tuple<string, RtParam>> aux = param.GetAllAuxType();
            Assert.Single(aux);
            Assert.Equal(25.5, param.GetValueFloatBase(values, aux[0].Item2));
            Assert.Equal(5000UL, param.GetChlTotalTime(values));
            // No capacity parameter is defined, so GetCap gives 0.
            Assert.Equal(0, param.GetCap(values));
        }

        [Fact]
        public void ChlColor_ColoursChannelByWorkStateCategory()
        {
            ChlColor colors = new ChlColor();
            // There are six colour categories.
            Assert.Equal(6, colors.DicChlColor.Count);
            Channel running = new Channel { WorkTypee = WorkType.type.WorkTypeNormal };
            Channel paused = new Channel { WorkTypee = WorkType.type.Pause };
            // WorkTypeNormal falls in the Working category, whose black colour is the one
            // GetBlackColor returns.
            Assert.Equal(ChlColor.type.Working, ChlColor.GetType(running));
            Assert.Equal(colors.DicChlColor[ChlColor.type.Working].BlackColor, colors.GetBlackColor(running));
            Assert.Equal(ChlColor.type.Pause, ChlColor.GetType(paused));
            // Text and TextToType are inverses for Pause.
            Assert.Equal(ChlColor.type.Pause, ChlColor.TextToType(ChlColor.Text(ChlColor.type.Pause)));
        }
    }
}
