// CommonCtrl: the project's own control library, written from its callers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// A tip window in the lower right of the screen listing ListTip, one line each; it closes
    /// itself after Timer milliseconds (0: stays until closed).
    /// </summary>
    public class TipRange : Form
    {
        private readonly ListBox _list = new ListBox();
        private readonly Timer _timer = new Timer();

        public List<string> ListTip { get; } = new List<string>();

        /// <summary>Milliseconds until the window closes itself.</summary>
        public int Timer { get; set; }

        public TipRange()
        {
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(420, 220);
            _list.Dock = DockStyle.Fill;
            _list.HorizontalScrollbar = true;
            Controls.Add(_list);
            _timer.Tick += (s, e) => Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            _list.Items.AddRange(ListTip.ToArray());
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width, area.Bottom - Height);
            if (Timer > 0)
            {
                _timer.Interval = Timer;
                _timer.Start();
            }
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
