/*
 * Starts the calibration tool and keeps it to one window. Main applies the saved language and
 * checks the debug-version flag and for a running BTS client before BTSCaliFrameStart opens the
 * UI. Each attempt searches for another BTSCali process. If none is found, it tries to reach an
 * existing window over a per-user named pipe and otherwise opens a new form. If one is found, it
 * tries to bring that process's window to the front. After four failed attempts it opens its own
 * form anyway.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BTSCali.Properties;
using Common;
using Common.Resource;
using NwCaliUI;

namespace BTSCali
{
    static class Program
    {
        /// <summary>
        /// Show-command value for ShowWindowAsync: 1 displays a minimized or hidden window at its
        /// normal size and position.
        /// </summary>
        const int SW_SHOWNOMAL = 1;
        const int SW_SHOWMAXIMIZED = 3;
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        ///     找到 BTSCali 进程,只允许一个 BTSCali 进程,如果已经存在则返回 null
        /// </summary>
        /// <returns>如果已经存在则返回其现有的进程, 不存在返回 null</returns>
        public static Process RuningInstance()
        {
            // The search by name also returns this process, so its Id is compared to skip itself,
            // and the first other match is returned.
            var current = Process.GetCurrentProcess();// BTSCali进程自身
            Process[] processes = Process.GetProcessesByName("BTSCali"); //获取指定的进程名   
            foreach (Process process in processes) //判断此进程是否是正在运行的进程   
            {
                if (process.Id != current.Id)
                {
                    //如果程序已经在运行，就不运行该程序的新实例了
                    return process;
                }
            }
            return null;
        }

        public static Process RuningInstance_BTS()
        {
            var current = Process.GetCurrentProcess();// 当前进程自身
            // This is the same search as RuningInstance but for the BTS client, using the
            // ProcessByName helper; any match other than this process stops Main from opening the
            // calibration UI.
            Process[] processes = ProcessByName.GetProcessesByName("BTS"); //获取指定的进程名 (Mono 下 BTS.exe 的进程名是 mono-sgen)   
            foreach (Process process in processes) //判断此进程是否是正在运行的进程   
            {
                if (process.Id != current.Id)
                {
                    //如果BTS客户端已经在运行，就不运行本程序
                    return process;
                }
            }
            return null;
        }

        [STAThread]
        static void Main()
        {
            try
            {
                // The stored language index, defaulting to 0, is applied before any message box or
                // form is created.
                int i = IniFile.ReadDocumentsInt("SysConfigParam.iconf", "SysConfigParam", "language", "0");
                BTS.Language = (SysConfigParam.Language_Tpye)i;
                BTS.RefreshLanguage((SysConfigParam.Language_Tpye)i);


                // Startup continues only when DebugVersion returns true; otherwise Main returns
                // without showing anything.
                if (TestSimuIni.DebugVersion())
                {
                    if (RuningInstance_BTS() != null)
                    {
                        MessageBox.Show(Resource.BTSClientHasBeenOpenedBTSCalibrationSoftwareCannotBeStarted, Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    // The embedded icon and a bitmap made from it go into ProgramImage's static
                    // properties before any form is built.
                    ProgramImage.Icon = Resources.BtsCali;
                    ProgramImage.Image = Image.FromHbitmap(Resources.BtsCali.ToBitmap().GetHbitmap());
                    BTSCaliFrameStart();
                }
            }
            catch (Exception ex)
            {
                // Any startup exception is logged and flushed, and the process then ends because
                // Main returns.
                LogFile.LogErr(ex.ToString());
                LogFile.GetInstance().Flush();
            }
        }

        /// <summary>
        ///     启动 BTSCali 界面
        /// </summary>
        static void BTSCaliFrameStart()
        {
            try
            {
                //等待100毫秒，开启BtsCali客户端
                Thread.Sleep(100);
                // cnt counts attempts: after the fourth failure the loop breaks, so there are at
                // most four attempts with three 500 ms waits between them.
                int cnt = 1;
                while (true)
                {
                    // 单实例.
                    Process instance = RuningInstance();
                    if (instance == null)
                    {
                        //新开的Client收到命令后不能执行命令， 否则有两个命令窗口，利用.RunPipe()返回值跳过创建新窗口。
                        if (RunPipe()) return;

                        //这里每检查一次并且新开一个客户端
                        NwCaliUI.NwCaliUI frmMain = new NwCaliUI.NwCaliUI();
                        //是否允许关闭窗体资源
                        frmMain.AllowDispose = true;
                        // Application.Run blocks until the form closes, and the return then ends
                        // startup.
                        Application.Run(frmMain);
                        return;
                    }
                    else
                    {
                        LogFile.LogHit("BTSCali客户端已启动，将现有BTSCali客户端置顶");
                        // When neither foregrounding nor the pipe fallback succeeds, control falls
                        // through to log the failure and retry.
                        if (HandleRunningInstance(instance)) return;
                    }
                    LogFile.LogErr(Resource.HaveOtherProg);
                    if (4 <= cnt) break;
                    ++cnt;
                    Thread.Sleep(500);
                }
                // Reached only after four failed attempts; this form's title is also recorded as
                // BTS.ClientVersion.
                NwCaliUI.NwCaliUI frmLast = new NwCaliUI.NwCaliUI();
                BTS.ClientVersion = frmLast.Text;
                frmLast.AllowDispose = true;
                Application.Run(frmLast);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("启动BTSCali客户端时" + ex);
            }
            finally
            {
                // The flush runs on every exit path, including the early returns.
                LogFile.GetInstance().Flush();
            }
        }

        /// <summary>
        ///     处理已经存在的进程,成功置顶返回 true, 不成功返回 false
        /// </summary>
        static bool HandleRunningInstance(Process instance)
        {
            ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNOMAL);
            int cnt = 0;
            // Each failed call raises cnt; the sixth failure reaches 6, so there are six calls and
            // five 500 ms sleeps before the pipe fallback.
            while (!SetForegroundWindow(instance.MainWindowHandle))
            {
                ++cnt;
                if (6 <= cnt)
                {
                    LogFile.LogErr("通过Windows消息置顶现有BTSCali客户端失败");
                    return RunPipe();
                }
                Thread.Sleep(500);
            }
            LogFile.LogHit("通过Windows消息置顶现有BTSCali客户端成功");
            return true;
        }

        /// <summary>
        ///     运行命名管道
        /// </summary>
        /// <returns></returns>
        static bool RunPipe()
        {
            try
            {
                // The pipe name joins a fixed prefix with the Windows user name, so each user's
                // instance has its own pipe, and "." means the local machine.
                var pipe = new NamedPipeClientStream(".", "BTSCali8.0" + Environment.UserName, PipeDirection.InOut, PipeOptions.None, System.Security.Principal.TokenImpersonationLevel.Impersonation);
                // Connect throws TimeoutException if no server accepts within 100 ms, and that
                // becomes a false return.
                pipe.Connect(100);
                StreamWriter sw = new StreamWriter(pipe);
                sw.WriteLine("show");
                sw.Flush();
                LogFile.LogHit("通知现有BTSCali客户端置顶");
                // True means the line was written and flushed, not that the other side acted on
                // it.
                return true;
            }
            catch (TimeoutException)
            {
                LogFile.LogHit("BTSCali打开互斥管道超时");
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
