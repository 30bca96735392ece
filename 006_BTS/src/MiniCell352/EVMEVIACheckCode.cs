/*
 * Modal check dialog for one fixture. The user types a job number, a check code and a tray code.
 * OK passes them, with the device and fixture numbers, to the caller's funcCheck, and only
 * funcCheck decides whether the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 校验码核对(zenvator): 输入工号、校验码和托盘码, 交给产线的校验函数; 通过才关闭
    /// </summary>
    public class EVMEVIACheckCode : Form
    {
        private readonly int _nDevID;
        private readonly int _nFixID;
        private readonly Func<int, int, string, string, string, bool> _funcCheck;
        private readonly TextBox _txtUser = new TextBox { Width = 220 };
        private readonly TextBox _txtCheckCode = new TextBox { Width = 220 };
        private readonly TextBox _txtTrayCode = new TextBox { Width = 220 };

        /// <param name="nDevID">设备号</param>
        /// <param name="nFixID">夹具号</param>
        /// <param name="funcCheck">校验(设备号, 夹具号, 工号, 校验码, 托盘码)</param>
        public EVMEVIACheckCode(int nDevID, int nFixID, Func<int, int, string, string, string, bool> funcCheck)
        {
            _nDevID = nDevID;
            _nFixID = nFixID;
            _funcCheck = funcCheck;
            this.Text = string.Format("{0}{1}", Common.Resource.Resource.fixture, nFixID);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(340, 140);
            // With two columns, each label and text box pair fills one row in turn, and OK and
            // Cancel share the last row.
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            table.Controls.Add(new Label { Text = "工号", AutoSize = true });
            table.Controls.Add(_txtUser);
            table.Controls.Add(new Label { Text = "校验码", AutoSize = true });
            table.Controls.Add(_txtCheckCode);
            table.Controls.Add(new Label { Text = "托盘码", AutoSize = true });
            table.Controls.Add(_txtTrayCode);
            // OK has no DialogResult of its own, so neither clicking it nor pressing Enter closes
            // the dialog until the check passes.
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
            // All three inputs are trimmed before the check and passed in the order user, check
            // code, tray code.
            if (_funcCheck(_nDevID, _nFixID, _txtUser.Text.Trim(), _txtCheckCode.Text.Trim(), _txtTrayCode.Text.Trim()))
            {
                // Setting DialogResult closes the modal dialog with OK.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // On failure a generic error box is shown and the fields keep their text, so the
                // user can correct them and retry.
                MessageBox.Show(Common.Resource.Resource.error, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
