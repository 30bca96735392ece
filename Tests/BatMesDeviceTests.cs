/*
 * Checks the S7 address parser and the PlcNetBinary client. Parsing is tested directly on strings.
 * The client is tested against a closed port and against a thread on a loopback socket that plays
 * the PLC. That peer thread and the test run in lockstep, so the peer's receive-then-send order
 * must match the client's Open followed by ReadBool. The captured request is inspected only after
 * the thread is joined.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BatMes.Device;
using BatMes.Device.PLC.Siemens.S7;
using Tools = BatMes.Device.PLC.Siemens.S7.Tools;
using Xunit;

namespace Tests
{
    public class BatMesDeviceTests
    {
        [Fact]
        public void AddressAnalysis_ReadsDbBitAndWordAddresses()
        {
            string msg;
            // The area, DB number, byte offset, bit offset and kind all come from one string, and
            // msg carries the reason when parsing fails.
            Address bit = Tools.AddressAnalysis("DB100,X10.3", out msg);
            Assert.Equal(Area.DB, bit.Area);
            Assert.Equal(100, bit.DbNumber);
            Assert.Equal(10, bit.ByteOffset);
            Assert.Equal(3, bit.BitOffset);
            Assert.Equal(DataKind.Bit, bit.Kind);

            Address word = Tools.AddressAnalysis("MW12", out msg);
            Assert.Equal(Area.M, word.Area);
            Assert.Equal(DataKind.Word, word.Kind);
            Assert.Equal(12, word.ByteOffset);
        }

        [Fact]
        public void AddressAnalysis_RejectsBitAbove7AndUnknownArea()
        {
            string msg;
            // Bit offsets run from 0 to 7, so X0.8 yields null with a non-empty message.
            Assert.Null(Tools.AddressAnalysis("DB1,X0.8", out msg));
            Assert.NotEmpty(msg);
            Assert.Null(Tools.AddressAnalysis("Z10", out msg));
        }

        [Fact]
        public void Open_FailsWhenNoPlcAnswers()
        {
            // Binding to port 0 lets the OS pick a free port, and stopping the listener at once
            // leaves nothing listening there, so the connect is refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            var plc = new PlcNetBinary("127.0.0.1", port) { Timeout = 1000 };
            OperateResult<bool> r = plc.Open();
            Assert.Equal(ResultCode.ERROR, r.Code);
            Assert.False(plc.IsOpen);
            string msg;
            // A read on a client that never opened returns an ERROR result rather than throwing.
            Assert.Equal(ResultCode.ERROR, plc.ReadBool(Tools.AddressAnalysis("DB1,X0.0", out msg)).Code);
        }

        /// <summary>
        /// A minimal S7 peer: accepts the COTP connect and the setup, then answers one read of
        /// DB5 byte 2 with the value 0x05 and checks that the request addressed that bit.
        /// </summary>
        [Fact]
        public void ReadBool_SendsTheS7ReadAndDecodesTheAnswer()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // The peer thread writes this, and the test reads it only after the Join below.
            byte[] request = null;
            var peer = new Thread(() =>
            {
                using (TcpClient c = listener.AcceptTcpClient())
                {
                    NetworkStream s = c.GetStream();
                    Receive(s);
                    Send(s, new byte[] { 3, 0, 0, 22, 0x11, 0xD0, 0, 1, 0, 1, 0, 0xC0, 1, 0x0A, 0xC1, 2, 1, 0, 0xC2, 2, 1, 1 });
                    Receive(s);
                    Send(s, new byte[] { 3, 0, 0, 27, 2, 0xF0, 0x80, 0x32, 3, 0, 0, 0, 0, 0, 8, 0, 0, 0, 0, 0xF0, 0, 0, 1, 0, 1, 0, 240 });
                    request = Receive(s);
                    Send(s, new byte[] { 3, 0, 0, 26, 2, 0xF0, 0x80, 0x32, 3, 0, 0, 0, 1, 0, 2, 0, 5, 0, 0, 4, 1, 0xFF, 3, 0, 1, 1 });
                }
            });
            peer.Start();

            var plc = new PlcNetBinary("127.0.0.1", port);
            Assert.True(plc.Open().IsSuccess);
            string msg;
            OperateResult<bool> r = plc.ReadBool(Tools.AddressAnalysis("DB5,X2.3", out msg));
            // The Join waits at most 5 s; if the peer has not received the read by then, request
            // stays null and the index checks below throw.
            peer.Join(5000);
            listener.Stop();

            Assert.Equal(ResultCode.Sucess, r.Code);
            Assert.True(r.Data);
            // read var, bit transport, DB 5, area DB, bit address 2*8+3
            Assert.Equal(0x04, request[17]);
            Assert.Equal(0x01, request[22]);
            Assert.Equal(5, request[26]);
            Assert.Equal(0x84, request[27]);
            // The bit address 19 fits in one byte, so only the last byte of the address field is
            // checked.
            Assert.Equal(19, request[30]);
        }

        private static void Send(NetworkStream s, byte[] b)
        {
            s.Write(b, 0, b.Length);
        }

        private static byte[] Receive(NetworkStream s)
        {
            byte[] head = new byte[4];
            int got = 0;
            while (got < 4) got += s.Read(head, got, 4 - got);
            // The length is big-endian in bytes 2 and 3 and counts the header too, so a header of
            // 03 00 00 1F gives a 31-byte message, of which 4 bytes are already read.
            int len = (head[2] << 8) | head[3];
            byte[] all = new byte[len];
            Array.Copy(head, all, 4);
            while (got < len) got += s.Read(all, got, len - got);
            return all;
        }
    }
}
