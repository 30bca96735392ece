// Stand-in for the middle-machine (中位机) device server: the middle units' network configuration over
// UDP 9999 that the client's Tools > 中位机列表 (ZwjListWnd, com2net) uses. A search (0x0100) is answered
// by every device with its address, MAC, device ID and type and the server it connects to (0x0200,
// the field order com2net decodes), sent from the device's own address when this machine has it; a
// write (0x0300) to a device's MAC sets that device's address and server address (only the simulated
// device's: this machine's addresses stay as they are).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Network;

namespace DeviceServer
{
    public class ZwjSearch
    {
        public const int Port = 9999;
        const ushort CmdSearch = 0x0100, CmdSearchAck = 0x0200, CmdWrite = 0x0300;

        readonly Server _server;
        readonly Dictionary<SimDevice, IPAddress> _serverIP = new Dictionary<SimDevice, IPAddress>();
        UdpClient _udp;

        public ZwjSearch(Server server)
        {
            _server = server;
        }

        public void Start(int port = Port)
        {
            _udp = new UdpClient(new IPEndPoint(IPAddress.Any, port)) { EnableBroadcast = true };
            new Thread(Listen) { IsBackground = true, Name = "DeviceServer.ZwjSearch" }.Start();
        }

        public void Stop()
        {
            if (_udp != null) _udp.Close();
        }

        /// <summary>the device's MAC, made from its type and ID</summary>
        public static byte[] Mac(SimDevice dev)
        {
            return new byte[] { 0x02, 0x00, dev.DevType, 0x00, (byte)(dev.DevID >> 8), (byte)dev.DevID };
        }

        void Listen()
        {
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                byte[] msg;
                try { msg = _udp.Receive(ref from); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { return; }
                if (msg.Length < 2)
                    continue;
                ushort cmd = 0;
                Packet.DecodeValue(msg, 0, ref cmd, false);
                lock (_server.Lock)
                {
                    if (cmd == CmdSearch)
                        foreach (SimDevice dev in _server.Devices)
                            Answer(dev, from);
                    else if (cmd == CmdWrite && msg.Length >= 32)
                        Write(msg);
                }
            }
        }

        IPAddress ServerIP(SimDevice dev)
        {
            IPAddress ip;
            return _serverIP.TryGetValue(dev, out ip) ? ip : IPAddress.Loopback;
        }

        void Answer(SimDevice dev, IPEndPoint to)
        {
            var data = new List<byte>();
            Packet.EncodeValue(data, CmdSearchAck, false);
            Packet.EncodeValue(data, new byte[6]);                       // destination MAC
            Packet.EncodeValue(data, new byte[] { 0x55, 0xAA });         // sync
            Packet.EncodeValue(data, Mac(dev));
            Packet.EncodeValue(data, IPAddress.Parse(dev.IP).GetAddressBytes());
            Packet.EncodeValue(data, new byte[] { 255, 0, 0, 0 });       // mask
            Packet.EncodeValue(data, new byte[4]);                       // gateway
            Packet.EncodeValue(data, ServerIP(dev).GetAddressBytes());
            Packet.EncodeValue(data, (ushort)_server.Settings.Port, false);   // local port
            Packet.EncodeValue(data, (ushort)_server.Settings.Port, false);   // server port
            data.AddRange(new byte[] { 7, 1, 0, (byte)dev.DevID });      // baud rate, TCP, client, device ID
            data.AddRange(new byte[] { 0, 0, 0, 0, 0 });                 // no DHCP, extended ID
            data.AddRange(new byte[] { dev.DevType, 0, 0, 0, 0, 0, 0, 0, 0 });  // device type, GPIB settings
            byte[] buf = data.ToArray();
            UdpClient own = null;
            try { own = new UdpClient(new IPEndPoint(IPAddress.Parse(dev.IP), 0)); }
            catch (SocketException) { }                                   // not an address of this machine
            try { (own ?? _udp).Send(buf, buf.Length, to); }
            catch (SocketException ex) { Console.WriteLine("search answer of device {0}: {1}", dev.DevID, ex.Message); }
            if (own != null) own.Close();
        }

        void Write(byte[] msg)
        {
            byte[] mac = msg.Skip(2).Take(6).ToArray();
            SimDevice dev = _server.Devices.FirstOrDefault(d => Mac(d).SequenceEqual(mac));
            if (dev == null)
                return;
            dev.IP = new IPAddress(msg.Skip(16).Take(4).ToArray()).ToString();
            _serverIP[dev] = new IPAddress(msg.Skip(28).Take(4).ToArray());
            Console.WriteLine("device {0}-{1}: address {2}, server {3}", dev.DevType, dev.DevID, dev.IP, _serverIP[dev]);
        }
    }
}
