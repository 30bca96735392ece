/*
 * Checks barcode loading and the MQTT client against real files and a real socket. The barcode
 * tests write files into a fresh temp folder from NewDir and always delete that folder in finally.
 * One barcode case reads a fixture's start backup CSV when no typed file exists, and the other
 * reads a typed text file. The MQTT test runs a minimal broker on a background thread: it answers
 * CONNECT with CONNACK, captures one PUBLISH and pushes one back. Meanwhile the main thread waits
 * on the client's connection and subscription events.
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

namespace BTS.Tests
{
    public class AutoLineBarcodeMqttTests
    {
        private static string NewDir()
        {
            // A GUID in "N" format gives each call a folder of its own, so files from one test
            // never meet another's.
            string dir = Path.Combine(Path.GetTempPath(), "AutoLineBarcode_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void LoadBarcode_ReadsStartBackupCsv_WhenNoTypedFile()
        {
            string dir = NewDir();
            try
            {
                // 启动前备份的格式 (Serial_Num,Barcode,Retest,Dev,Unit,Chl)
                CsvStreamWriter csv = new CsvStreamWriter(Path.Combine(dir, "Fixture3.csv"));
                // Row 1 is the header; the two data rows follow in the backup's column order.
                csv[1, 1] = "Serial_Num"; csv[1, 2] = "Barcode"; csv[1, 3] = "Retest"; csv[1, 4] = "Dev"; csv[1, 5] = "Unit"; csv[1, 6] = "Chl";
                csv[2, 1] = "1"; csv[2, 2] = "CELL-A"; csv[2, 3] = "1"; csv[2, 4] = "2"; csv[2, 5] = "1"; csv[2, 6] = "5";
                // The second row has an empty barcode; it is kept by the first load and dropped by
                // the filtered load below.
                csv[3, 1] = "2"; csv[3, 2] = ""; csv[3, 3] = "0"; csv[3, 4] = "2"; csv[3, 5] = "1"; csv[3, 6] = "6";
                csv.Save(false);

                // There is no Fixture3.Ini, so the loader falls back to Fixture3.csv and returns
                // both rows, the empty one included.
                List<BarcodeDefine> list = BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.Ini, dir, "Fixture3", 8, false);

                Assert.Equal(2, list.Count);
                Assert.Equal("CELL-A", list[0].Barcode);
                Assert.True(list[0].Retest);
                Assert.Equal(2, list[0].DevID);
                Assert.Equal(5, list[0].ChlID);
                Assert.Equal("", list[1].Barcode);
                Assert.Equal(6, list[1].ChlID);
                // With the last argument true, the empty-barcode row is left out, so only CELL-A
                // remains.
                Assert.Single(BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.Ini, dir, "Fixture3", 8, true));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void LoadBarcode_TypedTextFile_SkipsSectionAndNumbersUnits()
        {
            string dir = NewDir();
            try
            {
                // The section header and the trailing blank line must not become barcodes; only
                // the three key=value lines count.
                File.WriteAllLines(Path.Combine(dir, "Tray1.Ini"), new[] { "[Barcode]", "1=B1", "2=B2", "3=B3", "" });

                List<BarcodeDefine> list = BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.Ini, dir, "Tray1", 2);

                Assert.Equal(new[] { "B1", "B2", "B3" }, list.ConvertAll(b => b.Barcode).ToArray());
                // With 2 channels per unit, the third barcode (index 2) lands in unit 2/2+1 = 2 at
                // channel 2%2+1 = 1.
                Assert.Equal(2, list[2].UnitID);
                Assert.Equal(1, list[2].ChlID);
                // A missing file yields an empty list rather than an exception.
                Assert.Empty(BarcodeFile.LoadBarcode(SystemSet.BarcodeFileType.txt, dir, "Missing", 2));
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void MqttHelper_ConnectsPublishesAndReceives()
        {
            // Port 0 lets the OS pick a free port, read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            byte[] published = null;
            Thread broker = new Thread(() =>
            {
                using (TcpClient c = listener.AcceptTcpClient())
                {
                    NetworkStream s = c.GetStream();
                    ReadPacket(s);                                        // CONNECT
                    s.Write(new byte[] { 0x20, 0x02, 0x00, 0x00 }, 0, 4); // CONNACK ok
                    published = ReadPacket(s);                            // PUBLISH qos 0
                    byte[] topic = Encoding.UTF8.GetBytes("t/in");
                    // Fixed header 0x30 is a QoS 0 PUBLISH. The remaining length is 2 (topic
                    // length prefix) + 4 ("t/in") + 2 ("hi") = 8. There is no packet identifier at
                    // QoS 0.
                    List<byte> pub = new List<byte> { 0x30, (byte)(2 + topic.Length + 2), 0, (byte)topic.Length };
                    pub.AddRange(topic);
                    pub.AddRange(Encoding.UTF8.GetBytes("hi"));
                    s.Write(pub.ToArray(), 0, pub.Count);
                    // Keeps the socket open so the client can read the PUBLISH before the
                    // connection closes.
                    Thread.Sleep(500);
                }
            });
            broker.Start();
            MQTTHelper mqtt = new MQTTHelper("127.0.0.1", port, "c1", null, null, false);
            ManualResetEvent connected = new ManualResetEvent(false);
            ManualResetEvent received = new ManualResetEvent(false);
            string message = null;
            mqtt.MqttClientConnectionChanged += (o, e) => { if (e.IsConnected) connected.Set(); };
            mqtt.MqttSubscriptionEvent += (o, e) => { message = e.Topic + ":" + e.Message; received.Set(); };
            try
            {
                mqtt.Connect();
                Assert.True(connected.WaitOne(5000));
                // The expected PUBLISH body below is the two-byte topic length 5, then "t/out",
                // then the payload "{}".
                Assert.True(mqtt.SendMeesage("t/out", "{}", MqttSendMode.Topic, false, 0));
                Assert.True(received.WaitOne(5000));
                Assert.Equal("t/in:hi", message);
                // Joining before reading published makes sure the broker thread has finished
                // writing it.
                broker.Join(5000);
                Assert.Equal(new byte[] { 0, 5, (byte)'t', (byte)'/', (byte)'o', (byte)'u', (byte)'t', (byte)'{', (byte)'}' }, published);
            }
            finally
            {
                // Disconnect and Stop run even when an assertion fails, so the port and thread are
                // released.
                mqtt.Disconnect();
                listener.Stop();
            }
        }

        /// <summary>
        /// Skips the fixed-header byte and reads a single remaining-length byte, so it handles only
        /// packets whose body is under 128 bytes. It loops because Read may return fewer bytes than
        /// asked.
        /// </summary>
        private static byte[] ReadPacket(NetworkStream s)
        {
            s.ReadByte();
            int length = s.ReadByte();
            byte[] body = new byte[length];
            int read = 0;
            while (read < length)
            {
                read += s.Read(body, read, length - read);
            }
            return body;
        }
    }
}
