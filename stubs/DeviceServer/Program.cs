// Stand-in for the middle-machine (中位机) device server: the console program.
// Usage: mono DeviceServer.exe [--port N] [--ini path]   (settings: DeviceServer.ini beside the program)
using System;
using System.Collections.Generic;
using System.Threading;

namespace DeviceServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Settings settings = Settings.FromArgs(args);
            var server = new Server(settings);
            server.Start();
            Console.WriteLine("DeviceServer listening on 127.0.0.1:{0}, {1} device(s)", server.Port, server.Devices.Count);
            var instruments = new List<InstrumentServer>();
            var ports = new Dictionary<InstrumentServer, int>
            {
                { new Dmm(server), settings.DmmPort },
                { new TempCalibrator(server), settings.TempCalibratorPort },
                { new IgbtTool(server), settings.IgbtToolPort },
                { new Dlb1000D(server), settings.DlbPort },
            };
            foreach (var kv in ports)
            {
                if (kv.Value <= 0)
                    continue;
                kv.Key.Start(kv.Value);
                instruments.Add(kv.Key);
                Console.WriteLine("{0} listening on 127.0.0.1:{1}", kv.Key.GetType().Name, kv.Key.Port);
            }
            // the middle units' network configuration (Tools > 中位机列表) on the client's fixed UDP port
            var search = new ZwjSearch(server);
            try
            {
                if (settings.SearchPort > 0)
                {
                    search.Start(settings.SearchPort);
                    Console.WriteLine("middle-unit search listening on UDP {0}", settings.SearchPort);
                }
            }
            catch (System.Net.Sockets.SocketException ex) { Console.WriteLine("middle-unit search on UDP {0}: {1}", settings.SearchPort, ex.Message); }
            var quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            quit.WaitOne();
            instruments.ForEach(i => i.Stop());
            search.Stop();
            server.Stop();
            return 0;
        }
    }
}
