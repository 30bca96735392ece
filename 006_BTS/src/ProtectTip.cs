/*
 * Shows a channel protection message in red, read-only text with a vertical scroll bar, and closes
 * when the operator presses OK. TopMost keeps it above the main window until the operator
 * confirms.
 */
using System.Windows.Forms;

namespace BTS
{
    /// <summary>
    /// 通道保护提示(自动线的通道告警方式): 显示保护通道的信息, 操作员确认后关闭
    /// </summary>
    public class ProtectTip : Form
    {
        private readonly TextBox _txtMsg = new TextBox();

        public string StrProtectMsg
        {
            get { return _txtMsg.Text; }
            // Null is stored as empty text, so the getter never returns null.
            set { _txtMsg.Text = value ?? string.Empty; }
        }

        public ProtectTip()
        {
            Text = Common.Resource.Resource.tip;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(420, 260);
            _txtMsg.Multiline = true;
            _txtMsg.ReadOnly = true;
            _txtMsg.ScrollBars = ScrollBars.Vertical;
            _txtMsg.ForeColor = System.Drawing.Color.Red;
            // The text box fills the width inside 12-pixel margins (12 + 396 + 12 = 420), with OK
            // below it.
            _txtMsg.SetBounds(12, 12, 396, 200);
            Button btnOK = new Button { Text = Common.Resource.Resource.ok, DialogResult = DialogResult.OK };
            btnOK.SetBounds(333, 224, 75, 25);
            Controls.Add(_txtMsg);
            Controls.Add(btnOK);
            AcceptButton = btnOK;
        }
    }
}
