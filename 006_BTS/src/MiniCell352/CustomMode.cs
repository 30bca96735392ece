/*
 * Dialog for choosing the fixture mode from FixtureStatus.DefaultMode. Combo index i always stands
 * for DefaultMode[i], and CurrMode reads and writes through that index. Enable = false locks the
 * combo and OK, while Cancel stays usable so the dialog can still be closed.
 */
using System;
using System.Windows.Forms;
using AutoLine;
using Common;
using Network;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 产线模式: 选择生产/调试; 没有修改权限(Enable 为 false)时只能查看
    /// </summary>
    public class CustomMode : Form
    {
        private readonly SysConfigParam _sysConfig;
        private readonly ComboBox _cmbMode = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly Button _btnOK = new Button();

        public Client Client { get; set; }

        public FixtureStatus.Mode CurrMode
        {
            // Max(0, …) maps an empty selection (-1) to DefaultMode[0] instead of indexing with
            // -1.
            get { return FixtureStatus.DefaultMode[Math.Max(0, _cmbMode.SelectedIndex)]; }
            // A mode not in DefaultMode gives IndexOf -1, which clears the selection; the getter
            // then reports DefaultMode[0].
            set { _cmbMode.SelectedIndex = Array.IndexOf(FixtureStatus.DefaultMode, value); }
        }

        public bool Enable
        {
            set
            {
                _cmbMode.Enabled = value;
                _btnOK.Enabled = value;
            }
        }

        public CustomMode(SysConfigParam sysConfig)
        {
            _sysConfig = sysConfig;
            this.Text = Common.Resource.Resource.Produce + "/" + Common.Resource.Resource.Debug;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(300, 90);
            // Items are added in DefaultMode order, which the index mapping in CurrMode relies on.
            foreach (FixtureStatus.Mode m in FixtureStatus.DefaultMode)
            {
                _cmbMode.Items.Add(FixtureStatus.Text(m));
            }
            // Requires DefaultMode to have at least one entry.
            _cmbMode.SelectedIndex = 0;
            _btnOK.Text = Common.Resource.Resource.ok;
            _btnOK.DialogResult = DialogResult.OK;
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.Add(_cmbMode);
            panel.Controls.Add(_btnOK);
            panel.Controls.Add(btnCancel);
            this.AcceptButton = _btnOK;
            this.CancelButton = btnCancel;
            this.Controls.Add(panel);
        }
    }
}
