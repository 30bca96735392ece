/*
 * Handles start-up of the standalone calibration window. A background version check may warn and
 * close the window. A named-pipe listener lets a second launch bring this window to the front, and
 * the pipe name carries the user name so only one user's instances meet. PipeListen serves one
 * connection at a time on a background thread until _isClosing is set. StopPipeListen sets that
 * flag and then connects once itself, so the blocked WaitForConnection returns and the loop can
 * exit.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;
using Common;
using SoftwareVersionUpdate;

namespace NwCaliUI
{
    /// <summary>
    /// 窗口打开时: 校准版本检查; 校准程序 BTSCali 的单实例管道 "BTSCali8.0"+用户名
    /// </summary>
    public partial class NwCaliUI
    {
        /// <summary>
        /// Volatile because the UI thread writes it while the pipe thread's loop reads it.
        /// </summary>
        private volatile bool _isClosing;
        private Thread _pipeThread;

        private static string PipeName
        {
            get { return "BTSCali8.0" + Environment.UserName; }
        }

        /// <summary>
        /// 校准版本检查 (更新服务器上有更新的 BTSCali 版本时不允许校准; 连不上更新服务器时允许).
        /// 检查可能等待服务器, 在后台线程进行; 不允许时提示并关闭窗口
        /// </summary>
        private void StartCheckCaliVersion()
        {
            Thread thread = new Thread(() =>
            {
                string strErr = UpdateProcess.CheckCaliVersion(TestSimuIni.IsBTSClientDebug());
                // An empty result means calibration is allowed; a window that is disposed or has
                // no handle cannot be invoked, so the warning is dropped.
                if (string.IsNullOrEmpty(strErr) || IsDisposed || !IsHandleCreated)
                {
                    return;
                }
                // The message box and Close must run on the UI thread.
                BeginInvoke(new Action(() =>
                {
                    MessageBox.Show(this, strErr, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Close();
                }));
            });
            thread.IsBackground = true;
            thread.Start();
        }

        private void StartPipeListen()
        {
            _pipeThread = new Thread(PipeListen);
            _pipeThread.IsBackground = true;
            _pipeThread.Start();
        }

        /// <summary>
        /// 结束监听: 自己连一次管道, 让等待连接的线程醒来退出
        /// </summary>
        private void StopPipeListen()
        {
            _isClosing = true;
            if (_pipeThread == null || !_pipeThread.IsAlive)
            {
                return;
            }
            try
            {
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", PipeName, PipeDirection.InOut))
                {
                    // Connect waits up to 100 ms, and a failure such as no listener is ignored;
                    // the join below still limits the total wait.
                    pipe.Connect(100);
                }
            }
            catch (Exception)
            {
            }
            // Waits at most one second; because it is a background thread, a listener still
            // running does not keep the process alive.
            _pipeThread.Join(1000);
        }

        /// <summary>
        /// BTSCali 再次启动时通过管道发 "show": 本窗口置顶
        /// </summary>
        private void PipeListen()
        {
            while (!_isClosing)
            {
                NamedPipeServerStream pipe = null;
                try
                {
                    // With at most one server instance, creating a second listener under the same
                    // name throws and takes the logged retry path.
                    pipe = new NamedPipeServerStream(PipeName, PipeDirection.InOut, 1);
                    pipe.WaitForConnection();
                    // Reads one line; anything other than "show" is ignored, including the wake-up
                    // connect from StopPipeListen, which sends nothing.
                    string line = new StreamReader(pipe).ReadLine();
                    if (line == "show" && !_isClosing && !IsDisposed && IsHandleCreated)
                    {
                        BeginInvoke(new Action(ShowFromOtherInstance));
                    }
                }
                catch (Exception ex)
                {
                    if (_isClosing)
                    {
                        return;
                    }
                    LogFile.LogErr(string.Format("BTSCali PipeListen {0}", ex.Message));
                    // Pauses before recreating the pipe, so a lasting error does not spin the
                    // loop.
                    Thread.Sleep(1000);
                }
                finally
                {
                    if (pipe != null)
                    {
                        // Disposed on every pass; each connection gets a new server stream.
                        pipe.Dispose();
                    }
                }
            }
        }

        private void ShowFromOtherInstance()
        {
            Show();
            if (WindowState == FormWindowState.Minimized)
            {
                // A minimized window is restored before it is raised.
                WindowState = FormWindowState.Normal;
            }
            // 没有窗口管理器时(Xvfb) Activate 不改变层次, BringToFront 把窗口放到最上
            BringToFront();
            Activate();
        }
    }
}
