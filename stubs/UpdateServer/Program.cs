// Stand-in for the vendor's update server: the console start. It reads ServerIp and Port from the
// client's UpdateConfig.iconf (config folder, or --config) and serves the folder given by --folder.
using System;
using System.IO;

namespace UpdateServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdateFiles");
            string config = Path.Combine(Common.BTS.ConfigDir(), "UpdateConfig.iconf");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--folder")
                    folder = args[i + 1];
                else if (args[i] == "--config")
                    config = args[i + 1];
            }
            Server server = Server.FromConfig(config, folder);
            if (server == null)
            {
                Console.Error.WriteLine("UpdateServer: no [UpdateConfig] Port in " + config);
                return 1;
            }
            Directory.CreateDirectory(folder);
            server.Start();
            Console.WriteLine("UpdateServer: serving {0} at {1}", Path.GetFullPath(folder), server.Prefix);
            Console.WriteLine("Press Enter to stop.");
            if (Console.ReadLine() == null)
            {
                // 没有控制台输入(后台运行): 一直服务到进程被结束
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            server.Stop();
            return 0;
        }
    }
}
