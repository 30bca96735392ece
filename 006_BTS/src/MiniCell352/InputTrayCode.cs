/*
 * Modal dialog that collects a tray code, an optional cell maker code and a retest flag. The
 * caller may preset TrayCode before showing and reads TrayCode, CellMakerCode and Retest after OK.
 */
using System;
using System.Windows.Forms;
using Common;
using Network;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 输入托盘条码: 托盘条码、电芯厂商代码和是否复测; 条码为空时不能确定
    /// </summary>
    public class InputTrayCode : Form
    {
        protected readonly SysConfigParam _sysConfig;
        private readonly TextBox _txtTrayCode = new TextBox { Width = 260 };
        private readonly TextBox _txtCellMakerCode = new TextBox { Width = 260 };
        private readonly CheckBox _chkRetest = new CheckBox { AutoSize = true };

        public Client Client { get; set; }

        /// <summary>
        /// The getter trims, so a value typed or preset with spaces comes back without them; the
        /// setter stores the text as given.
        /// </summary>
        public string TrayCode
        {
            get { return _txtTrayCode.Text.Trim(); }
            set { _txtTrayCode.Text = value; }
        }

        public string CellMakerCode
        {
            // Trimmed and never checked, so it may be empty after OK.
            get { return _txtCellMakerCode.Text.Trim(); }
        }

        public bool Retest
        {
            get { return _chkRetest.Checked; }
        }

        public InputTrayCode(SysConfigParam sysConfig)
        {
            _sysConfig = sysConfig;
            this.Text = "输入托盘条码";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(400, 150);
            // Two columns: each label and its control fill one row, and the buttons share the last
            // row.
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(new Label { Text = "托盘条码", AutoSize = true });
            table.Controls.Add(_txtTrayCode);
            table.Controls.Add(new Label { Text = "厂商代码", AutoSize = true });
            table.Controls.Add(_txtCellMakerCode);
            table.Controls.Add(new Label { Text = "复测", AutoSize = true });
            table.Controls.Add(_chkRetest);
            // OK has no DialogResult; BtnOK_Click sets it only once a tray code is present, so
            // Enter on an empty form does nothing.
            Button btnOK = new Button { Text = Common.Resource.Resource.ok };
            btnOK.Click += BtnOK_Click;
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            table.Controls.Add(btnOK);
            table.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.Add(table);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            // Uses the trimmed TrayCode, so whitespace-only input is rejected too and focus
            // returns to the tray box.
            if (string.IsNullOrEmpty(TrayCode))
            {
                _txtTrayCode.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
