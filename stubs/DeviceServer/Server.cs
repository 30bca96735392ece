// Stand-in for the middle-machine (中位机) device server: listens on 127.0.0.1, keeps the devices,
// runs their channels and pushes live data to every logged-in client.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SELNEVEX;

namespace DeviceServer
{
    public class Server
    {
        public readonly Settings Settings;
        public readonly List<SimDevice> Devices;
        /// <summary>guards the devices and channels</summary>
        public readonly object Lock = new object();
        readonly List<Session> _sessions = new List<Session>();
        TcpListener _listener;
        Timer _timer;
        DateTime _lastTick;
        // test IDs are unique in the database: one counter for every server in the process
        static uint s_lastTestID = (uint)(DateTime.Now - new DateTime(2020, 1, 1)).TotalSeconds;
        static readonly object s_testIDLock = new object();

        public readonly Db Db;
        public readonly Recorder Recorder;

        public Server(Settings settings)
        {
            Settings = settings;
            Db = new Db(settings);
            Recorder = new Recorder(settings, Db);
            Devices = settings.Devices.Select(d => new SimDevice(d)).ToList();
            // a new server's boards start uncalibrated and unoccupied
            Calibration.Reset();
        }

        /// <summary>the port listened on (the settings' port, or the one chosen when it is 0)</summary>
        public int Port { get { return ((IPEndPoint)_listener.LocalEndpoint).Port; } }

        public void Start()
        {
            try { Db.SetVersion(Settings.Version, Settings.SvrVer); }
            catch (Exception ex) { Console.WriteLine("database: {0}", ex.Message); }
            _listener = new TcpListener(IPAddress.Loopback, Settings.Port);
            _listener.Start();
            _lastTick = DateTime.Now;
            _timer = new Timer(_ => Tick(), null, Settings.RtInterval, Settings.RtInterval);
            new Thread(AcceptLoop) { IsBackground = true, Name = "DeviceServer.Accept" }.Start();
        }

        public void Stop()
        {
            if (_timer != null) _timer.Dispose();
            if (_listener != null) _listener.Stop();
            lock (_sessions)
            {
                foreach (var s in _sessions) s.Close();
                _sessions.Clear();
            }
        }

        void AcceptLoop()
        {
            while (true)
            {
                TcpClient tcp;
                try { tcp = _listener.AcceptTcpClient(); }
                catch (Exception) { return; }
                var session = new Session(this, tcp);
                lock (_sessions) _sessions.Add(session);
                Console.WriteLine("client connected: {0}", tcp.Client.RemoteEndPoint);
                session.Start();
            }
        }

        public void Remove(Session session)
        {
            lock (_sessions) _sessions.Remove(session);
        }

        public SimDevice Dev(byte devType, ushort devID)
        {
            return Devices.FirstOrDefault(d => d.DevType == devType && d.DevID == devID);
        }

        public uint NewTestID()
        {
            lock (s_testIDLock) return ++s_lastTestID;
        }

        /// <summary>runs every channel for the time since the last tick, then pushes live data (0x202) per device</summary>
        void Tick()
        {
            var frames = new List<PacketPlus>();
            lock (Lock)
            {
                DateTime now = DateTime.Now;
                double seconds = (now - _lastTick).TotalSeconds;
                _lastTick = now;
                foreach (var dev in Devices)
                {
                    var rt = TPacketRtData.CreateBuilder();
                    foreach (var chl in dev.Channels)
                    {
                        chl.Tick(seconds);
                        Recorder.Tick(dev, chl);
                        rt.RtDataList.Add(chl.ToRt());
                    }
                    var packet = new PacketPlus(BTSCS.PacketPlus.CMD_RT, rt.Build());
                    packet.DevType = dev.DevType;
                    packet.DevID = dev.DevID;
                    frames.Add(packet);
                    // the PLC's status goes with the live data (none from a silent PLC)
                    var plc = dev.Plc.StatusPacket(dev);
                    if (plc != null) frames.Add(plc);
                }
            }
            Session[] sessions;
            lock (_sessions) sessions = _sessions.Where(s => s.LoggedIn).ToArray();
            foreach (var s in sessions)
                foreach (var f in frames)
                    s.SendPlus(f);
        }
    }
}
