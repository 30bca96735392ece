/*
 * Shows query progress messages in a read-only, non-wrapping text box beside the log query window.
 * WndPrint and WndPrintClear can be called from any thread, because each re-posts itself to the UI
 * thread with BeginInvoke. When the user closes the window it is only hidden, so its text is kept
 * and it can be shown again, and hideEvent tells the owner that it went away.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCell352.LineAllLog
{
    /// <summary>
    /// 日志查询窗口旁的输出窗口: 显示查询过程中的提示. 关闭时只隐藏并发出 hideEvent
    /// </summary>
    public class ShowPrintWnd : Form
    {
        public delegate void hideDelegate();

        /// <summary>
        /// 用户关闭(隐藏)了窗口
        /// </summary>
        public event hideDelegate hideEvent;

        private TextBox txtPrint;

        /// <param name="nHeight">与日志查询窗口同高</param>
        public ShowPrintWnd(int nHeight)
        {
            this.txtPrint = new TextBox();
            this.SuspendLayout();
            this.txtPrint.Dock = DockStyle.Fill;
            this.txtPrint.Multiline = true;
            this.txtPrint.ReadOnly = true;
            this.txtPrint.ScrollBars = ScrollBars.Both;
            this.txtPrint.WordWrap = false;
            this.txtPrint.BackColor = SystemColors.Window;
            this.Controls.Add(this.txtPrint);
            // ClientSize sets the width to 360 and a provisional height, and the Height assignment
            // after ResumeLayout replaces that height, so the outer window ends up exactly nHeight
            // tall.
            this.ClientSize = new Size(360, nHeight);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.ShowInTaskbar = false;
            // With Manual start the window opens at whatever Location it is given, not at a
            // position the system chooses.
            this.StartPosition = FormStartPosition.Manual;
            this.Text = Common.Resource.Resource.log;
            this.FormClosing += ShowPrintWnd_FormClosing;
            this.ResumeLayout(false);
            this.Height = nHeight;
        }

        /// <summary>
        /// 追加一行
        /// </summary>
        public void WndPrint(string msg)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call without waiting, so a background caller is never
                // blocked by the UI thread.
                this.BeginInvoke(new Action<string>(WndPrint), msg);
                return;
            }
            this.txtPrint.AppendText(msg + Environment.NewLine);
        }

        /// <summary>
        /// 清空输出
        /// </summary>
        public void WndPrintClear()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(WndPrintClear));
                return;
            }
            this.txtPrint.Clear();
        }

        private void ShowPrintWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Only a user close is cancelled; closes for other reasons, such as application
                // exit, still dispose the form.
                e.Cancel = true;
                this.Hide();
                hideEvent?.Invoke();
            }
        }
    }
}
