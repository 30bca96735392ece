/*
 * Shows a splash form on the calling thread and lets any thread update its status text or close
 * it. The static fields are shared with the form. Show must come first; Status and Close then
 * reach the form's thread through Run. The form's Load handler reads the status and closed flag
 * again, so updates made before its handle existed are not lost.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Common;

namespace Steps.StartInterface
{
    /// <summary>
    /// 启动界面：客户端启动时显示程序图片和当前启动步骤。
    /// Show 在调用线程（随后创建主界面的线程）上显示启动窗口：libgdiplus 的文字排版不能在两个线程上同时进行，
    /// 启动窗口若在自己的线程上绘制，会与创建中的主界面同时排版而破坏其字体缓存；设置 Status 时启动窗口立即重绘。
    /// Status 和 Close 可以从任何线程调用，Close 之后的调用不起作用。
    /// </summary>
    public static class StartInterface
    {
        /// <summary>
        /// This is null before Show and after Close. Close clears it, so a later Show can create a
        /// new window.
        /// </summary>
        private static StartInterfaceWnd _wnd;
        /// <summary>
        /// Both flags are volatile because they are written from any thread and read on the
        /// window's thread.
        /// </summary>
        private static volatile string _status = string.Empty;
        private static volatile bool _closed;

        /// <summary>
        /// 显示启动界面；已显示时再次调用不起作用
        /// </summary>
        public static void Show()
        {
            if (_wnd != null)
                return;
            _closed = false;
            _status = string.Empty;
            // Mono 把每个 WindowsFormsSynchronizationContext 的 await 后续都投递到首先建立它的线程：在调用线程（主界面的线程）上建立
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                _wnd = new StartInterfaceWnd();
                _wnd.Show();
                _wnd.Refresh();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("启动界面" + ex.ToString());
            }
        }

        /// <summary>
        /// 启动界面上显示的当前启动步骤
        /// </summary>
        public static string Status
        {
            get { return _status; }
            set
            {
                // The value is stored even when there is no window, so that Load can show it
                // later.
                _status = value ?? string.Empty;
                // A local copy is used because Close on another thread may set _wnd to null in the
                // meantime.
                StartInterfaceWnd wnd = _wnd;
                if (_closed || wnd == null)
                    return;
                Run(wnd, () => wnd.ShowStatus(_status));
            }
        }

        /// <summary>
        /// 关闭启动界面；可以多次调用
        /// </summary>
        public static void Close()
        {
            StartInterfaceWnd wnd = _wnd;
            if (wnd == null || _closed)
                return;
            // The flag is set before the close is posted, so Status calls racing with it return
            // early.
            _closed = true;
            _wnd = null;
            Run(wnd, wnd.Close);
        }

        internal static bool Closed { get { return _closed; } }

        /// <summary>
        /// 在窗口的线程上直接执行；从其他线程投递到窗口的线程
        /// </summary>
        private static void Run(Form wnd, Action action)
        {
            try
            {
                // Without a handle, the form has not been loaded yet; its Load handler then picks
                // up the current status and closed flag.
                if (wnd.IsDisposed || !wnd.IsHandleCreated)
                    return;
                // BeginInvoke does not wait, so a worker thread is not blocked while the window's
                // thread is busy.
                if (wnd.InvokeRequired)
                    wnd.BeginInvoke(action);
                else
                    action();
            }
            catch (Exception)
            {
                // 窗口正在关闭：不再需要更新
            }
        }
    }

    /// <summary>
    /// 启动窗口：无边框、居中、置顶，背景为 ProgramImage.Image，底部显示启动步骤
    /// </summary>
    public partial class StartInterfaceWnd : Form
    {
        public StartInterfaceWnd()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            Image image = ProgramImage.Image;
            if (image != null)
            {
                BackgroundImage = image;
                // The label is docked at the bottom, so its height is added to keep the whole
                // image visible.
                ClientSize = new Size(image.Width, image.Height + lblStatus.Height);
            }
        }

        internal void ShowStatus(string status)
        {
            lblStatus.Text = status;
            // 窗口的线程正忙于创建主界面，不处理消息：立即重绘
            lblStatus.Refresh();
        }

        private void StartInterfaceWnd_Load(object sender, EventArgs e)
        {
            // Shows any status that was set before the handle existed.
            ShowStatus(StartInterface.Status);
            // If Close ran before the handle existed, Run skipped it, so the close is posted here
            // to run after Load finishes.
            if (StartInterface.Closed)
                BeginInvoke(new Action(Close));
        }
    }
}
