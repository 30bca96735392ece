/*
 * Lets the user pick the line's next status flow, and optionally ask to run it once, while the
 * caller reads back the choice. The caller builds the dialog with the current flow, the Plus
 * config and the client. After ShowDialog returns OK it reads AfterEditedProgress, RunOnce and
 * UserOperator, and sets IsDisable beforehand for view-only use.
 */
using System;
using System.Windows.Forms;
using Common;
using Network;
using static Common.AutoLinePlusConfig;

namespace BTS.MiniCellPlus.DateGridPopup
{
    /// <summary>
    /// 组合类产线切换夹具流程: 从配置的流程表中选新流程, 可勾选"立即执行一次"; IsDisable 时只能查看
    /// </summary>
    public class AutolinePlusStatusWnd : Form
    {
        private readonly Client _client;
        private readonly ComboBox _cmbProgress = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 220 };
        private readonly CheckBox _chkRunOnce = new CheckBox { Text = "RunOnce", AutoSize = true };
        private readonly Button _btnOK = new Button { Text = Common.Resource.Resource.ok, DialogResult = DialogResult.OK };

        /// <summary>
        /// Write-only. True disables the combo box, the check box and OK, so only Cancel can close
        /// the dialog.
        /// </summary>
        public bool IsDisable
        {
            set
            {
                _cmbProgress.Enabled = !value;
                _chkRunOnce.Enabled = !value;
                _btnOK.Enabled = !value;
            }
        }

        /// <summary>
        /// Never null after construction: the constructor always selects an item.
        /// </summary>
        public LineStatusProgress.alStatusProgress AfterEditedProgress
        {
            get { return (LineStatusProgress.alStatusProgress)_cmbProgress.SelectedItem; }
        }

        public bool RunOnce
        {
            get { return _chkRunOnce.Checked; }
        }

        /// <summary>
        /// 执行切换的用户
        /// </summary>
        public string UserOperator
        {
            get { return _client != null && _client.IsUserLogin ? _client.UserInfo.UserStr : string.Empty; }
        }

        public AutolinePlusStatusWnd(Client client, LineStatusProgress.alStatusProgress currProgress, AutoLineConfigPlus configPlus, SysConfigParam sysConfig)
        {
            _client = client;
            this.Text = LineStatusProgress.Text(currProgress);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(400, 70);
            // The flows configured in ConfigPlus are offered when there are any. A null config or
            // an empty list offers every value of the enum instead.
            if (configPlus != null && configPlus.listalStatusProgress.Count > 0)
            {
                foreach (LineStatusProgress.alStatusProgress p in configPlus.listalStatusProgress)
                {
                    _cmbProgress.Items.Add(p);
                }
            }
            else
            {
                foreach (LineStatusProgress.alStatusProgress p in Enum.GetValues(typeof(LineStatusProgress.alStatusProgress)))
                {
                    _cmbProgress.Items.Add(p);
                }
            }
            // The items are boxed enum values, so matching them by value finds the current flow.
            _cmbProgress.SelectedItem = currProgress;
            // If the current flow is not among the configured ones, nothing is selected. The first
            // item is then chosen, so the caller may get a flow other than the current one.
            if (_cmbProgress.SelectedIndex < 0)
            {
                _cmbProgress.SelectedIndex = 0;
            }
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.Add(_cmbProgress);
            panel.Controls.Add(_chkRunOnce);
            panel.Controls.Add(_btnOK);
            panel.Controls.Add(btnCancel);
            // Enter confirms and Esc cancels, through the buttons' DialogResult values.
            this.AcceptButton = _btnOK;
            this.CancelButton = btnCancel;
            this.Controls.Add(panel);
        }
    }
}
