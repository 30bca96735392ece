using System;
using System.Windows.Forms;
using AutoLine;
using Common;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 产线请求托盘码时弹出: 输入夹具的托盘码; 有测试类型权限(TestTypeOperator)时还可选化成/分容
    /// </summary>
    public class AutoLineCodeWindows : Form
    {
        private readonly FixtureStatus _fix;
        private readonly TextBox _txtTrayCode = new TextBox { Width = 240 };
        private readonly ComboBox _cmbType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };

        public AutoLine.AutoLine autoLine { get; set; }
        public bool TestTypeOperator { get; set; }

        public AutoLineCodeWindows(FixtureStatus fix, SystemSet.StartMode mode)
        {
            _fix = fix;
            this.Text = string.Format("{0} {1}{2}", SystemSet.Text(mode), Common.Resource.Resource.fixture, fix.FixtureID);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(400, 80);
            _txtTrayCode.Text = fix.TrayCode;
            _cmbType.Items.AddRange(new object[] { "IC", "AG" });
            _cmbType.SelectedIndex = fix.FormOrCap == 2 ? 1 : 0;
            Button btnOK = new Button { Text = Common.Resource.Resource.ok };
            btnOK.Click += BtnOK_Click;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.Add(_txtTrayCode);
            panel.Controls.Add(_cmbType);
            panel.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
            this.Controls.Add(panel);
            this.Load += (s, e) => _cmbType.Enabled = TestTypeOperator;
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            string strTrayCode = _txtTrayCode.Text.Trim();
            if (strTrayCode.Length == 0)
            {
                _txtTrayCode.Focus();
                return;
            }
            _fix.TrayCode = strTrayCode;
            if (TestTypeOperator)
            {
                _fix.FormOrCap = _cmbType.SelectedIndex + 1;
                _fix.FormOrCapTypeName = _cmbType.Text;
            }
            autoLine?.SendTip(_fix.FixtureID, Log.Leaver.Client, strTrayCode);
            this.DialogResult = DialogResult.OK;
        }
    }
}
