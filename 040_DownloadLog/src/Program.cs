using System;
using System.Windows.Forms;
using Common;

namespace DownloadLog
{
    /// <summary>
    /// DownloadLog.exe -CloseWhenFinish [-IP 服务器] [-ENGLISH] (客户端 工具>下载日志 的启动参数): 打开下载日志窗口
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // The language is switched before any window is created; flags must match exactly,
            // including case.
            if (Array.IndexOf(args, "-ENGLISH") >= 0)
            {
                Common.BTS.RefreshLanguage(SysConfigParam.Language_Tpye.English, null, true);
            }
            int ip = Array.IndexOf(args, "-IP");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new BTS.MenuBarView.DownloadLogWnd(ip >= 0 && ip + 1 < args.Length ? args[ip + 1] : "127.0.0.1", Array.IndexOf(args, "-CloseWhenFinish") >= 0));
        }
    }
}
