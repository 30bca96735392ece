// Stand-in for NModbus4's Modbus.Device.ModbusIpMaster: a Modbus-TCP master (MBAP header, unit 1)
// over a connected TcpClient, with read input/holding registers (FC 4/3) and write single register (FC 6).
// As in NModbus4, the register address given is sent as it is, and a Modbus exception reply throws.
using System;
using System.IO;
using System.Net.Sockets;

namespace Modbus.Device
{
    public class ModbusIpMaster : IDisposable
    {
        readonly TcpClient _client;
        ushort _transaction;
        readonly object _lock = new object();

        ModbusIpMaster(TcpClient client)
        {
            _client = client;
        }

        public static ModbusIpMaster CreateIp(TcpClient tcpClient)
        {
            return new ModbusIpMaster(tcpClient);
        }

        public ushort[] ReadInputRegisters(ushort startAddress, ushort numberOfPoints)
        {
            return ReadRegisters(4, startAddress, numberOfPoints);
        }

        public ushort[] ReadHoldingRegisters(ushort startAddress, ushort numberOfPoints)
        {
            return ReadRegisters(3, startAddress, numberOfPoints);
        }

        public void WriteSingleRegister(ushort registerAddress, ushort value)
        {
            Request(6, registerAddress, value);
        }

        ushort[] ReadRegisters(byte function, ushort start, ushort count)
        {
            byte[] pdu = Request(function, start, count);
            ushort[] regs = new ushort[pdu[1] / 2];
            for (int i = 0; i < regs.Length; i++)
                regs[i] = (ushort)((pdu[2 + i * 2] << 8) | pdu[3 + i * 2]);
            return regs;
        }

        /// <summary>sends function + two 16-bit words, returns the reply PDU (function code first)</summary>
        byte[] Request(byte function, ushort a, ushort b)
        {
            lock (_lock)
            {
                NetworkStream s = _client.GetStream();
                ushort id = ++_transaction;
                byte[] frame = { (byte)(id >> 8), (byte)id, 0, 0, 0, 6, 1, function, (byte)(a >> 8), (byte)a, (byte)(b >> 8), (byte)b };
                s.Write(frame, 0, frame.Length);
                byte[] head = ReadExactly(s, 7);
                int len = (head[4] << 8) | head[5];
                byte[] pdu = ReadExactly(s, len - 1);
                if ((pdu[0] & 0x80) != 0)
                    throw new IOException("Modbus exception " + pdu[1] + " for function " + function);
                return pdu;
            }
        }

        static byte[] ReadExactly(NetworkStream s, int n)
        {
            byte[] buf = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = s.Read(buf, got, n - got);
                if (r <= 0) throw new IOException("Modbus connection closed");
                got += r;
            }
            return buf;
        }

        public void Dispose()
        {
            _client.Close();
        }
    }
}
