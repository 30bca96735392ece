/*
 * Shows a red, centred error message in a top-most window; callers change the text through
 * Message, which reads and writes the label directly.
 */
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 气瓶压力异常提示(SBD): 非模态, 再次出现时只更新文字
    /// </summary>
    public class CylinderAbnormalDisplayWnd : Form
    {
        private readonly Label _lblMsg = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, ForeColor = System.Drawing.Color.Red };

        public string Message
        {
            get { return _lblMsg.Text; }
            set { _lblMsg.Text = value; }
        }

        public CylinderAbnormalDisplayWnd()
        {
            this.Text = Common.Resource.Resource.error;
            this.Size = new System.Drawing.Size(420, 160);
            this.StartPosition = FormStartPosition.CenterScreen;
            // TopMost keeps the warning above the main window while it stays non-modal.
            this.TopMost = true;
            this.Controls.Add(_lblMsg);
        }
    }
}
