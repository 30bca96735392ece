using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using Common;

namespace Steps.StartInterface
{
    /// <summary>
    /// 启动界面：客户端启动时显示程序图片和当前启动步骤。
    /// Show 在自己的线程上运行启动窗口的消息循环，调用线程忙于创建主界面时它仍能刷新；
    /// Status 和 Close 可以从任何线程调用，Close 之后的调用不起作用。
    /// </summary>
    public static class StartInterface
    {
        private static StartInterfaceWnd _wnd;
        private static Thread _thread;
        private static volatile string _status = string.Empty;
        private static volatile bool _closed;

        /// <summary>
        /// 显示启动界面；已显示时再次调用不起作用
        /// </summary>
        public static void Show()
        {
            if (_thread != null)
                return;
            _closed = false;
            _status = string.Empty;
            // Mono 把每个 WindowsFormsSynchronizationContext 的 await 后续都投递到首先建立它的线程：
            // 先在调用线程（主界面的线程）上建立，而不是在结束后的启动界面线程上
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            _thread = new Thread(() =>
            {
                try
                {
                    _wnd = new StartInterfaceWnd();
                    Application.Run(_wnd);
                }
                catch (Exception ex)
                {
                    LogFile.LogErr("启动界面" + ex.ToString());
                }
            });
            _thread.Name = "StartInterface";
            // 后台线程：Close 没有被调用时也不会让进程继续存在
            _thread.IsBackground = true;
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
        }

        /// <summary>
        /// 启动界面上显示的当前启动步骤
        /// </summary>
        public static string Status
        {
            get { return _status; }
            set
            {
                _status = value ?? string.Empty;
                StartInterfaceWnd wnd = _wnd;
                if (_closed || wnd == null)
                    return;
                // 窗口句柄还没有建立时，窗口在 Load 中读取 _status
                Post(wnd, () => wnd.ShowStatus(_status));
            }
        }

        /// <summary>
        /// 关闭启动界面；可以多次调用
        /// </summary>
        public static void Close()
        {
            if (_thread == null || _closed)
                return;
            _closed = true;
            StartInterfaceWnd wnd = _wnd;
            // 窗口句柄还没有建立时，窗口在 Load 中看到 _closed 后自行关闭
            if (wnd != null)
                Post(wnd, () => wnd.Close());
            _thread = null;
            _wnd = null;
        }

        internal static bool Closed { get { return _closed; } }

        private static void Post(Form wnd, Action action)
        {
            try
            {
                if (!wnd.IsDisposed && wnd.IsHandleCreated)
                    wnd.BeginInvoke(action);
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
                ClientSize = new Size(image.Width, image.Height + lblStatus.Height);
            }
        }

        internal void ShowStatus(string status)
        {
            lblStatus.Text = status;
        }

        private void StartInterfaceWnd_Load(object sender, EventArgs e)
        {
            ShowStatus(StartInterface.Status);
            if (StartInterface.Closed)
                BeginInvoke(new Action(Close));
        }
    }
}
