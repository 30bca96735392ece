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
            if (settings.DmmPort > 0)
                instruments.Add(new Dmm(server));
            if (settings.TempCalibratorPort > 0)
                instruments.Add(new TempCalibrator(server));
            foreach (InstrumentServer inst in instruments)
            {
                inst.Start(inst is Dmm ? settings.DmmPort : settings.TempCalibratorPort);
                Console.WriteLine("{0} listening on 127.0.0.1:{1}", inst.GetType().Name, inst.Port);
            }
            var quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            quit.WaitOne();
            instruments.ForEach(i => i.Stop());
            server.Stop();
            return 0;
        }
    }
}
