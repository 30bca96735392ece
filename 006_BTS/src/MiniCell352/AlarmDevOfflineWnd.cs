using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 设备离线报警提示
    /// </summary>
    public class AlarmDevOfflineWnd : Form
    {
        private readonly Label _lblWarning = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, ForeColor = System.Drawing.Color.Red };

        public string WarningString
        {
            get { return _lblWarning.Text; }
            set { _lblWarning.Text = value; }
        }

        public AlarmDevOfflineWnd()
        {
            this.Text = Common.Resource.Resource.error;
            this.Size = new System.Drawing.Size(420, 200);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            Button btnOK = new Button { Text = Common.Resource.Resource.ok, Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            this.Controls.Add(_lblWarning);
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
        }
    }
}
