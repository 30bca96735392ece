/*
 * A small centred tool window that shows one message and hides itself after Timer milliseconds;
 * each time it becomes visible, the countdown restarts from the start.
 */
namespace Upgrade
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 提示窗：显示一段消息，Timer 毫秒后自动隐藏；再次 Show 时重新计时
    /// </summary>
    public class Tip : Form
    {
        private readonly Label _label = new Label();
        private readonly Timer _timer = new Timer();

        public Tip()
        {
            Size = new Size(360, 160);
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Icon = Common.ProgramImage.Icon;
            _label.Dock = DockStyle.Fill;
            _label.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(_label);
            // The timer is stopped before hiding, so the window hides once per showing rather than
            // on every later tick.
            _timer.Tick += (s, e) => { _timer.Stop(); Hide(); };
            VisibleChanged += (s, e) =>
            {
                if (Visible)
                {
                    _timer.Stop();
                    // Timer is read each time the window is shown, so a change applies to the next
                    // display. Values below 1 become 1 because a WinForms timer interval must be
                    // positive.
                    _timer.Interval = Math.Max(1, Timer);
                    _timer.Start();
                }
            };
        }

        public string TipMsg
        {
            get { return _label.Text; }
            set { _label.Text = value; }
        }

        /// <summary>显示多少毫秒后关闭</summary>
        public int Timer { get; set; } = 3000;

        public Color TipMsgColor
        {
            get { return _label.ForeColor; }
            set { _label.ForeColor = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _timer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
