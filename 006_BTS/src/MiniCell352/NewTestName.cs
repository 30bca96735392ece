/*
 * A modal dialog that collects a test type (IC or AG), a flow name, and retest and experiment
 * flags. The caller reads them through the read-only properties after ShowDialog. The flow combo
 * is refilled from the list that matches the checked radio button each time the type changes, and
 * once at construction.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 新测试名: 选择化成(IC, FormOrCap=1)或分容(AG, FormOrCap=2)及其流程名, 是否复测、是否实验
    /// </summary>
    public class NewTestName : Form
    {
        /// <summary>
        /// A null list is replaced by an empty one, so FillFlow can always iterate.
        /// </summary>
        private readonly List<string> _listFormFlow;
        private readonly List<string> _listCapFlow;
        private readonly RadioButton _rdoForm = new RadioButton { Text = "IC", AutoSize = true, Checked = true };
        private readonly RadioButton _rdoCap = new RadioButton { Text = "AG", AutoSize = true };
        private readonly ComboBox _cmbFlow = new ComboBox { Width = 220 };
        private readonly CheckBox _chkRetest = new CheckBox { Text = "复测", AutoSize = true };
        private readonly CheckBox _chkExperiment = new CheckBox { Text = "实验", AutoSize = true };

        /// <summary>
        /// 1 = 化成(IC), 2 = 分容(AG)
        /// </summary>
        public int FormOrCapType
        {
            // Both radio buttons sit in the same panel, so exactly one is checked: AG gives 2 and
            // anything else gives 1.
            get { return _rdoCap.Checked ? 2 : 1; }
        }

        public string FormOrCapTypeName
        {
            // The combo uses the default editable style, so a typed name is accepted and trimmed.
            // Blank text falls back to the type label; for example, AG with an empty flow list
            // yields "AG".
            get { return string.IsNullOrWhiteSpace(_cmbFlow.Text) ? (_rdoCap.Checked ? "AG" : "IC") : _cmbFlow.Text.Trim(); }
        }

        public bool IsRetest
        {
            get { return _chkRetest.Checked; }
        }

        public bool IsExperiment
        {
            get { return _chkExperiment.Checked; }
        }

        /// <param name="nFixID">夹具号(标题显示)</param>
        /// <param name="listFormFlow">化成流程名</param>
        /// <param name="listCapFlow">分容流程名</param>
        /// <param name="strConfigFileName">产线配置名</param>
        public NewTestName(int nFixID, List<string> listFormFlow, List<string> listCapFlow, string strConfigFileName)
        {
            _listFormFlow = listFormFlow ?? new List<string>();
            _listCapFlow = listCapFlow ?? new List<string>();
            this.Text = string.Format("{0} {1}{2}", strConfigFileName, Common.Resource.Resource.fixture, nFixID);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(300, 130);
            // One handler is enough: toggling either radio button also changes _rdoForm's Checked
            // state, which fires this event.
            _rdoForm.CheckedChanged += (s, e) => FillFlow();
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.Add(_rdoForm);
            panel.Controls.Add(_rdoCap);
            panel.Controls.Add(_cmbFlow);
            panel.Controls.Add(_chkRetest);
            panel.Controls.Add(_chkExperiment);
            // Setting DialogResult on the buttons closes the dialog with that result, so no click
            // handlers are needed.
            Button btnOK = new Button { Text = Common.Resource.Resource.ok, DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnCancel);
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
            this.Controls.Add(panel);
            // This initial fill runs with IC checked, so the form flows are shown first.
            FillFlow();
        }

        private void FillFlow()
        {
            _cmbFlow.Items.Clear();
            foreach (string s in _rdoCap.Checked ? _listCapFlow : _listFormFlow)
            {
                _cmbFlow.Items.Add(s);
            }
            // The first flow is preselected, or the text is cleared when the list is empty, so the
            // previous type's name does not linger.
            _cmbFlow.Text = _cmbFlow.Items.Count > 0 ? _cmbFlow.Items[0].ToString() : string.Empty;
        }
    }
}
