/*
 * Entry point that starts logging, records every argument, and hands the command line to RunCmd
 * only when there are exactly four arguments. Any other count is logged as a format error.
 */
using Common;
using System;
using System.Linq;
namespace BTSDAExReport
{
    class Program
    {
        static void Main(string[] args)
        {
            try
            {
                LogFile.GetInstance().InitLog("BTSDAExReport", true);
                LogFile.LogHit("启动BTSDAExReport");
                int i = 0;
                foreach (string str in args)
                {
                    // Arguments are logged and numbered from 1 before any validation, so rejected
                    // command lines are still recorded.
                    LogFile.LogHit(string.Format("{0} {1}", ++i, str));
                }
                // 只支持 ExReport export layer "1.ndax path" "save path ext:xlsx" 
                if (args.Count() == 4)
                {
                    RunCmd cmd = new RunCmd();
                    cmd.Run(args);
                }
                else
                {
                    LogFile.LogErr("命令格式不对");
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr("Main " + e.ToString());
            }
            finally
            {
                // Runs after success, rejection or exception alike, so log entries still pending
                // are flushed before the process exits.
                LogFile.GetInstance().Flush();
            }
        }
    }
}
