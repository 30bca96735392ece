// The 9-series temperature chamber protocol config that Client9 sends to a chamber controller
// (PacketTempBox 244, the config as XML): a fake middle machine answers the login and keeps the frame.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BTS9;
using Network;
using Packet = Network.Packet;
using Xunit;
using static BTS9.TempBoxEnum;

namespace BTS.Tests
{
    /// <summary>
    /// Each test starts a one-connection loopback server that answers the client's login and
    /// collects the temperature-box protocol frames it receives. The test then decodes the XML
    /// config carried in a frame and compares it with what was sent. A second test drives the
    /// config editor window directly.
    /// </summary>
    public class TempBox9sTests
    {
        /// <summary>
        /// Listens on port 0 so the OS picks a free port, which is returned to the caller. One
        /// background thread accepts a single client and appends every read to buf. It then cuts
        /// complete frames off the front while CheckPacket returns 0, leaving any partial frame for
        /// the next read. Login frames get a connect response that echoes their DevType and DevID;
        /// protocol-config frames are decoded and handed to received. The loop ends when Read
        /// returns 0.
        /// </summary>
        static int StartServer(BlockingCollection<PacketTempBox> received)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var thread = new Thread(() =>
            {
                using (TcpClient tcp = listener.AcceptTcpClient())
                {
                    // Listening stops after the first accept, so only this client is ever served.
                    listener.Stop();
                    NetworkStream stream = tcp.GetStream();
                    var buf = new List<byte>();
                    var read = new byte[4096];
                    int n;
                    while ((n = stream.Read(read, 0, read.Length)) > 0)
                    {
                        buf.AddRange(read.Take(n));
                        while (Packet.CheckPacket(buf) == 0)
                        {
                            // The frame length comes from the frame's own header; removing exactly
                            // that many bytes keeps a following frame intact.
                            int len = Packet.GetMsgLenFromData(buf);
                            byte[] frame = buf.GetRange(0, len).ToArray();
                            buf.RemoveRange(0, len);
                            if (frame[2] == Packet.HEAD_CMD)
                            {
                                var login = new PacketLogin();
                                login.Decode(frame);
                                var data = new List<byte>();
                                new PacketConnectResp { DevType = login.DevType, DevID = login.DevID }.Encode(data);
                                stream.Write(data.ToArray(), 0, data.Count);
                            }
                            else if (Packet.GetCmdExFromData(frame) == PacketTempBox.CMD_SET_TEMPBOX_PROTOCAL)
                            {
                                var p = new PacketTempBox();
                                Assert.True(p.Decode(frame) > 0);
                                received.Add(p);
                            }
                        }
                    }
                }
            });
            // As a background thread, it cannot keep the test host running if the client never
            // closes.
            thread.IsBackground = true;
            thread.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        [Fact]
        public void SendSetTempBoxProtocal_sends_the_config_that_the_controller_reads_back_with_its_segments_linked()
        {
            var head = new TempBoxVar { VarID = 1, VarName = "head", VarType = TempBoxVarType.constant, VarLen = 1, DefaultValue = "01" };
            // Bound to temperature area 1 with a KFactor of 0.1; the read-back later checks that
            // this float survives the XML.
            var temp = new TempBoxVar { VarID = 2, VarName = "temp", VarType = TempBoxVarType.value, VarLen = 2, KFactor = 0.1f, BindVarType = TempBoxVarBindType.SampTemperature, AreaID = 1 };
            var crc = new TempBoxVar { VarID = 3, VarName = "crc", VarType = TempBoxVarType.crc, VarLen = 2 };
            var config = new TempBoxConfig { ConfigName = "chamber" };
            config.ComCofig.IPPort = 502;
            config.ComCofig.CrcType = TempBoxCheckAlgorithmType.Crc16Modbus;
            config.VarList.AddRange(new[] { head, temp, crc });
            // A send-only message with three segments; the crc segment carries Bgn 0 and End 1,
            // which the read-back checks for.
            config.MsgList.Add(new TempBoxMsg
            {
                CmdName = "read",
                MsgMode = TempBoxMsgMode.TempBoxMsgRead,
                SendReceiveMode = TempBoxSendReceiveType.SendOnly,
                TimeInterval = 1000,
                SendSegmentList =
                {
                    new TempBoxSendReceiveSegment { Var = head, VarLen = 1 },
                    new TempBoxSendReceiveSegment { Var = temp, VarLen = 2 },
                    new TempBoxSendReceiveSegment { Var = crc, VarLen = 2, Bgn = 0, End = 1 },
                },
            });
            // The config is valid before sending, so any error found later comes from the
            // transfer.
            Assert.Empty(config.CheckError());

            var received = new BlockingCollection<PacketTempBox>();
            int port = StartServer(received);
            var online = new ManualResetEventSlim();
            var client = new Client9("127.0.0.1:" + port, null, false);
            try
            {
                // The handler is attached before Start so the online event cannot be missed; both
                // waits allow 20 s.
                client.OnLineMsg += e => { if (e.MsgType == NetEvent.type.OnSvrOnline) online.Set(); };
                client.Start();
                Assert.True(online.Wait(20000), "not online");
                // Controller 0x1A000001 and box index 2 must come back unchanged in the decoded
                // packet.
                client.SendSetTempBoxProtocal(0x1A000001, 2, config);

                Assert.True(received.TryTake(out PacketTempBox packet, 20000), "no config frame");
                Assert.Equal(0x1A000001u, packet.CtrlNuid);
                Assert.Equal(2, packet.TempBoxIndex);
                // The packet's Data is the config as UTF-8 XML text, which is parsed back into a
                // TempBoxConfig.
                TempBoxConfig back = XmlTempBox.GetTempBoxConfigFromXmlStr(Encoding.UTF8.GetString(packet.Data));
                Assert.Equal("chamber", back.ConfigName);
                Assert.Equal(502u, back.ComCofig.IPPort);
                Assert.Equal(new[] { "head", "temp", "crc" }, back.VarList.Select(v => v.VarName));
                TempBoxMsg msg = Assert.Single(back.MsgList);
                Assert.Equal(TempBoxSendReceiveType.SendOnly, msg.SendReceiveMode);
                // each segment points at the variable of the read-back list, so the editor's checks find it
                Assert.Equal(back.VarList, msg.SendSegmentList.Select(s => s.Var));
                Assert.Equal(1, msg.SendSegmentList[2].End);
                Assert.Equal(0.1f, back.VarList[1].KFactor);
                Assert.Empty(back.CheckError());
            }
            finally
            {
                // Disposing in finally closes the client's connection even when an assertion
                // fails.
                client.Dispose();
            }
        }

        [Fact]
        public void Editor_keeps_a_send_only_message_without_the_receive_rows_of_the_message_shown_before()
        {
            var v = new TempBoxVar { VarID = 1, VarName = "v", VarType = TempBoxVarType.value, VarLen = 2 };
            var config = new TempBoxConfig();
            config.VarList.Add(v);
            // The first message has both send and receive rows; the send-only message that follows
            // has none of its own receive rows.
            config.MsgList.Add(new TempBoxMsg
            {
                CmdName = "both",
                SendReceiveMode = TempBoxSendReceiveType.SendAndReceive,
                SendSegmentList = { new TempBoxSendReceiveSegment { Var = v, VarLen = 2 } },
                ReceiveSegmentList = { new TempBoxSendReceiveSegment { Var = v, VarLen = 2 } },
            });
            config.MsgList.Add(new TempBoxMsg
            {
                CmdName = "send",
                SendReceiveMode = TempBoxSendReceiveType.SendOnly,
                SendSegmentList = { new TempBoxSendReceiveSegment { Var = v, VarLen = 2 } },
            });
            // The window takes null and is shown before SetConfig; its grid is reached by its
            // private field name, so renaming that field breaks the test.
            using (var wnd = new BTS9s.TempBox9s.TempBoxConfigTabWnd9s(null))
            {
                wnd.Show();
                wnd.SetConfig(config);
                var grid = (System.Windows.Forms.DataGridView)typeof(BTS9s.TempBox9s.TempBoxConfigTabWnd9s)
                    .GetField("dataGridMsgConfig", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(wnd);
                // the user clicks the send-and-receive message, then the send-only one
                grid.CurrentCell = grid.Rows[0].Cells.Cast<System.Windows.Forms.DataGridViewCell>().First(c => c.Visible);
                // Moving the current cell from the first row to the second makes the editor switch
                // messages.
                grid.CurrentCell = grid.Rows[1].Cells.Cast<System.Windows.Forms.DataGridViewCell>().First(c => c.Visible);

                // GetConfig must give the send-only message its one send row and no receive rows
                // carried over from the message shown before it.
                TempBoxMsg send = wnd.GetConfig().MsgList.Single(m => m.CmdName == "send");
                Assert.Single(send.SendSegmentList);
                Assert.Empty(send.ReceiveSegmentList);
            }
        }
    }
}
