/*
 * Starts the client. It exits early when the debug check fails, when the calibration tool is
 * running, or, unless launched with an "Updated" argument, when the updater is running. Otherwise
 * it shows a splash screen and runs MainFrameStart, which keeps one client per user. If another
 * client answers on the per-user named pipe, or if another BTS process can be brought to the
 * foreground, the new launch exits. If not, it builds a MainFrame and either kills the other
 * process (auto-line projects) or retries up to four times before running that frame.
 */
using System;
using System.IO;
using System.Linq;
using System.Management;
using System.Security.Principal;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO.Pipes;
using System.Runtime.InteropServices; //使用DLLImport特性所需的名称空间
using System.Text;  
using Common.Resource;
using Common;

namespace BTS
{
    static class Program
    {
        [DllImport("User32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
        // 第 1 个参数是查找的窗口句柄，第 2 个参数是保存窗口标题的对象，第 3 个参数是保存的长度
        public static extern int GetWindowText(System.IntPtr hWnd, StringBuilder text, int nMaxCount);//通过句柄获取窗体Title
        [DllImport("User32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int cmdShow);

        [DllImport("User32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Show-command values for ShowWindowAsync; HandleRunningInstance passes the maximized one.
        /// </summary>
        private const int SW_SHOWNOMAL = 1;
        const int SW_SHOWMAXIMIZED = 3;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // True when the first argument contains "Updated"; it skips the updater check and
                // turns off the version check passed to MainFrame.
                bool isAutoUpdated = args.Any() && args.First().Contains("Updated"); //是否升级后启动
                // A false result ends startup without any message.
                if (!TestSimuIni.DebugVersion())
                    return;
                if (RuningInstance_BTSCali()!=null)
                {
                    MessageBox.Show(Resource.TheBTSCalibrationSoftwareHasBeenOpenedAndTheBTSClientMustNotBeStarted, Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (!isAutoUpdated)
                {
                    // If the updater is running, its window is brought forward and a balloon tip
                    // is shown from the tray, then startup ends.
                    Process updatePro = GetProcessByName("BTSUpdater");
                    if (updatePro != null)
                    {
                        SetForegroundWindow(updatePro.MainWindowHandle);

                        NotifyIcon ntfyIcon = new NotifyIcon();
                        ntfyIcon.BalloonTipText = "检测到BTS更新程序正在运行中";
                        ntfyIcon.Icon = Common.ProgramImage.Icon;
                        ntfyIcon.Text = "BTSClient";
                        ntfyIcon.Visible = true;
                        ntfyIcon.ShowBalloonTip(3000);
                        return;
                    }
                }
                ProgramImage.Icon = Resource.bramedor_icon;
                ProgramImage.Image = Resource.bramedor_image;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Steps.StartInterface.StartInterface.Show();
                Steps.StartInterface.StartInterface.Status = "开始启动客户端";
                // The version check runs only on a normal launch, not on a restart after an
                // auto-update.
                MainFrameStart(!isAutoUpdated);
                Steps.StartInterface.StartInterface.Close();
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        static void MainFrameStart(bool isCheckVersion)
        {
            try
            {
                Common.LogFile.GetInstance().InitLog("BTSClient", false);
                LogFile.LogHit(string.Format("启动客户端 BTS Client {0}(R3) ({1})", "2023.10.31", IntPtr.Size == 4 ? "32" : "64"));
                System.Threading.Thread.Sleep(100);
                // Attempt counter; with the check at 4 the loop tries four times, with three 500
                // ms waits, before breaking out.
                int nTry = 1;
                MainFrame mainFrame = null;
                while (true)
                {
                    Process instance = RuningInstance();
                    if (instance == null)
                    {
                        // Even with no other BTS process, a listener answering on the pipe means
                        // another client will show itself, so this launch exits.
                        if (RunPipe())
                            return;
                        
                        Steps.StartInterface.StartInterface.Status = "开始创建客户端界面";
                        Application.Run(new MainFrame(false, isCheckVersion));
                        return;
                    }
                    Steps.StartInterface.StartInterface.Status = "客户端已启动，将现有客户端置顶";
                    LogFile.LogHit("客户端已启动，将现有客户端置顶");
                    if (HandleRunningInstance(instance))
                        return;

                    // This frame is built before the decision, using isAutoLineProj to choose
                    // between killing the other process and retrying; after a kill, the loop runs
                    // again to start a fresh frame.
                    mainFrame = new MainFrame(true, false);
                    if (mainFrame.isAutoLineProj)
                    {
                        LogFile.LogHit(Resource.HaveOtherProgHasClosed);
                        System.Windows.Forms.MessageBox.Show(Resource.HaveOtherProgHasClosed);
                        instance.Kill();
                    }
                    else
                    {
                        LogFile.LogErr(Resource.HaveOtherProg);
                        if (nTry >= 4)
                            break;
                        nTry++;
                        System.Threading.Thread.Sleep(500);
                    }
                }
                // Reached only after the retries are used up; it runs the frame built on the last
                // attempt.
                Application.Run(mainFrame);
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr("启动客户端时" + ex.ToString());
            }
            finally
            {
                // Flushes the log on every exit path, including early returns and logged
                // exceptions.
                LogFile.GetInstance().Flush();
            }
        }


        /// <summary>
        /// Maximizes the other client's window, then calls SetForegroundWindow up to six times with
        /// 500 ms pauses. If all fail, it falls back to the pipe. It returns true when either
        /// method reached the other client.
        /// </summary>
        static bool HandleRunningInstance(Process instance)
        {
            ShowWindowAsync(instance.MainWindowHandle, SW_SHOWMAXIMIZED);
            int nTry = 0;
            while (!SetForegroundWindow(instance.MainWindowHandle))
            {
                nTry++;
                if (nTry >= 6)
                {
                    LogFile.LogErr("通过Windows消息置顶现有客户端失败");
                    return RunPipe(); 
                }

                System.Threading.Thread.Sleep(500);
            }
            LogFile.LogHit("通过Windows消息置顶现有客户端成功");
            return true;
        }

        /// <summary>
        /// Connects to the local pipe named "BTSClient8.0" followed by the Windows user name, so
        /// each user has a separate channel. It waits 100 ms and sends the line "show". A timeout
        /// or any other error returns false.
        /// </summary>
        static bool RunPipe()
        {
            try
            {
                NamedPipeClientStream obPipeLine = new NamedPipeClientStream(".", "BTSClient8.0" + Environment.UserName,
                PipeDirection.InOut, PipeOptions.None,
                TokenImpersonationLevel.Impersonation);
                Steps.StartInterface.StartInterface.Status = "管道超时等待";
                obPipeLine.Connect(100);

                StreamWriter obWriter = new System.IO.StreamWriter(obPipeLine);
                obWriter.WriteLine("show");
                obWriter.Flush();
                LogFile.LogHit("通知现有客户端置顶");
                return true;
            }
            catch (TimeoutException )
            {
                LogFile.LogHit("打开互斥管道超时");
                return false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the first process named "BTS" other than this one, or null when there is none.
        /// </summary>
        public static Process RuningInstance()
        {
            Process current = Process.GetCurrentProcess();
            // Look for another process with the same name that is not this process
            foreach (Process process in Process.GetProcessesByName("BTS"))
            {
                if (process.Id != current.Id)
                {
                    return process;
                }
            }
            return null;
        }
        /// <summary>
        /// Same search for "BTSCali" through ProcessByName. Errors are logged and give null, so a
        /// failed lookup lets startup continue.
        /// </summary>
        public static Process RuningInstance_BTSCali()
        {
            try
            {
                Process current = Process.GetCurrentProcess();
                foreach (Process process in ProcessByName.GetProcessesByName("BTSCali"))
                {
                    if (process.Id != current.Id)
                    {
                        return process;
                    }
                }
                return null;
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns the first process with the given name, which may be the current process, or null
        /// when there is none.
        /// </summary>
        public static Process GetProcessByName(string processName)
        {
            Process[] processes = Process.GetProcessesByName(processName);

            return processes.Length > 0 ? processes.FirstOrDefault() : null;
        }
    }


}
