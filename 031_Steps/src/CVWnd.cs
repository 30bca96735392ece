/*
 * Lets the user view or edit one cyclic voltammetry step held in a CVStep object. The caller sets
 * ListCurrRange, VoltRange, CVStepp and EnableEdit before the form loads, because the Load handler
 * reads them to fill the drop-downs, set the voltage limits and copy the step into the controls.
 * On OK, OnApply checks the inputs and GetFromDisplay builds a new CVStep that replaces the stored
 * one, then DialogResult becomes OK. In read-only mode the inputs are disabled and OK just closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;

namespace Steps
{
    public partial class CVWnd : Form
    {
        /// <summary>
        /// Offered current ranges. The cbRange item at index i+1 maps to entry i, because index 0
        /// is "Auto".
        /// </summary>
        public List<float> ListCurrRange
        {
            get { return _listCurrRange; }
            set { _listCurrRange = value; }
        }
        List<float> _listCurrRange = new List<float>();

        /// <summary>
        /// Symmetric limit for the four voltage boxes: Max = VoltRange and Min = -VoltRange, so the
        /// default 5 allows -5 to 5. It is only read during Load, so later changes have no effect.
        /// </summary>
        public int VoltRange
        {
            get { return _voltRange; }
            set { _voltRange = value; }
        }
        int _voltRange = 5;

        /// <summary>
        /// The step shown on load. OK replaces it with a newly built object rather than changing it
        /// in place, so callers should read it back after DialogResult.OK.
        /// </summary>
        public CVStep CVStepp
        {
            get { return _cvStep; }
            set { _cvStep = value; }
        }
        CVStep _cvStep = new CVStep();

        /// <summary>
        /// When false, the inputs are disabled and OK closes the form without validating, so
        /// CVStepp is left untouched and DialogResult is not set to OK.
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }
        bool _enableEdit = true;

        public CVWnd()
        {
            InitializeComponent();

            this.Icon = ProgramImage.Icon;
            // Replaces the designer's fixed texts with resource strings. OnApply reuses these
            // label texts as field names in its messages.
            RefreshLanguage();
        }

        void RefreshLanguage()
        {
            this.Text = Resource.CyclicVoltammetry;
            lblStartVolt.Text = Resource.cvEi;
            lblSpeed.Text = Resource.cvSpeed;
            lblE1.Text = Resource.cvE1;
            lblE2.Text = Resource.cvE2;
            lblCycleCount.Text = Resource.cvCycleCount;
            lblRecord.Text = Resource.cvRecord;
            lblRange.Text = Resource.cvRange;
            checkEndVolt.Text = Resource.cvEndVolt;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        /// <summary>
        /// The drop-downs must be filled before SetToDisplay runs, because it selects items by
        /// their text.
        /// </summary>
        private void CVWnd_Load(object sender, EventArgs e)
        {
            InitVsComboBox(cbStartVolt);
            InitVsComboBox(cbE1);
            InitVsComboBox(cbE2);
            InitVsComboBox(cbEndVolt);

            // "Auto" takes index 0, which shifts every range by one; GetFromDisplay subtracts 1 to
            // undo this.
            cbRange.Items.Add("Auto");
            for (int i = 0; i < _listCurrRange.Count; ++i)
            {
                // SetToDisplay builds a saved range the same way, converted value plus "mA", so it
                // matches an existing item here.
                string item = Common.SystemUnit.ToDisplayValueStr(Unit.GetCurrRange(_listCurrRange[i]), Unit.UnitIndex.u_CurrRange);
                item += "mA";
                cbRange.Items.Add(item);
            }
            cbRange.SelectedIndex = 0;

            InitVoltRange(txtStartVolt);
            InitVoltRange(txtEndVolt);
            InitVoltRange(txtE1);
            InitVoltRange(txtE2);

            SetEnable();
            SetToDisplay();
        }

        void SetEnable()
        {
            // The OK and Cancel buttons are not in this list, so they still work when editing is
            // off.
            foreach(var ctrl in new List<Control>
                {
                    txtStartVolt, cbStartVolt,
                    txtSpeed,
                    txtE1, cbE1,
                    txtE2, cbE2,
                    txtCycleCount,
                    txtRecord,
                    cbRange,
                    checkEndVolt, txtEndVolt, cbEndVolt
                })
            {
                ctrl.Enabled = _enableEdit;
            }
        }

        /// <summary>
        /// Adds the first two names of CVStepItem.type in enum order, so GetFromDisplay can cast
        /// SelectedIndex straight back to the enum.
        /// </summary>
        void InitVsComboBox(ComboBox cb)
        {
            for (int i = 0; i < 2; ++i)
            {
                cb.Items.Add(((CVStepItem.type)i).ToString());
            }
            cb.SelectedIndex = 0;
        }

        void InitVoltRange(LimitTextBox txt)
        {
            txt.Max = VoltRange;
            txt.Min = -VoltRange;
        }

        void SetToDisplay()
        {
            // With no step, the controls keep the defaults set during Load.
            if (null == _cvStep)
            {
                return;
            }
            txtStartVolt.Text = Common.SystemUnit.ToDisplayValueStr(_cvStep.StartVolt.Value, Unit.UnitIndex.u_Volt, 1000.0f);
            cbStartVolt.Text = _cvStep.StartVolt.T.ToString();

            txtSpeed.Text = _cvStep.Speed;

            txtE1.Text = Common.SystemUnit.ToDisplayValueStr(_cvStep.E1.Value, Unit.UnitIndex.u_Volt, 1000.0f);
            cbE1.Text = _cvStep.E1.T.ToString();

            txtE2.Text = Common.SystemUnit.ToDisplayValueStr(_cvStep.E2.Value, Unit.UnitIndex.u_Volt, 1000.0f);
            cbE2.Text = _cvStep.E2.T.ToString();

            txtCycleCount.Text = _cvStep.CycleCount;
            txtRecord.Text = Common.SystemUnit.ToDisplayValueStr(_cvStep.Record, Unit.UnitIndex.u_Second, 1000.0f);

            // A saved range that is missing from the list is added so it can be shown. OnApply
            // then rejects it: with 3 ranges the valid indexes are 0 to 3, and the added item sits
            // at 4, which is not below 3 + 1.
            if (!string.IsNullOrWhiteSpace(_cvStep.CurrRange))
            {
                string cr = Common.SystemUnit.ToDisplayValueStr(_cvStep.CurrRange, Unit.UnitIndex.u_CurrRange);
                cr += "mA";

                if (!cbRange.Items.Contains(cr))
                {
                    cbRange.Items.Add(cr);
                }
                cbRange.Text = cr;
            }

            // A null EndVolt means no end voltage, so the box stays unchecked and gets "0" and the
            // second reference option as defaults.
            if (null != _cvStep.EndVolt)
            {
                checkEndVolt.Checked = true;

                txtEndVolt.Text = Common.SystemUnit.ToDisplayValueStr(_cvStep.EndVolt.Value, Unit.UnitIndex.u_Volt, 1000.0f);
                cbEndVolt.Text = _cvStep.EndVolt.T.ToString();
            }
            else
            {
                txtEndVolt.Text = "0";
                cbEndVolt.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Returns false after showing a message for the first failed check. Every field is
        /// required except the end voltage, which is required only while its box is checked.
        /// </summary>
        bool OnApply()
        {
            List<Tuple<string/*name*/, string/*value*/, bool/*necessary*/>> items = new List<Tuple<string, string, bool>>();
            //起始电压
            items.Add(new Tuple<string, string, bool>(lblStartVolt.Text, txtStartVolt.Text, true));
            //扫描速率
            items.Add(new Tuple<string, string, bool>(lblSpeed.Text, txtSpeed.Text, true));
            //顶点电压1
            items.Add(new Tuple<string, string, bool>(lblE1.Text, txtE1.Text, true));
            //顶点电压2
            items.Add(new Tuple<string, string, bool>(lblE2.Text, txtE2.Text, true));
            //循环次数
            items.Add(new Tuple<string, string, bool>(lblCycleCount.Text, txtCycleCount.Text, true));
            //记录间隔
            items.Add(new Tuple<string, string, bool>(lblRecord.Text, txtRecord.Text, true));
            //结束电压
            items.Add(new Tuple<string, string, bool>(checkEndVolt.Text, txtEndVolt.Text, checkEndVolt.Checked));

            foreach (var it in items)
            {
                if (it.Item3
                    && string.IsNullOrWhiteSpace(it.Item2))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.empty, it.Item1));
                    return false;
                }
            }

            if (cbRange.SelectedIndex >= (_listCurrRange.Count + 1)) 
            {
                MessageBox.Show(String.Format(Common.Resource.Resource1.rangeNotExit, cbRange.Text));
                return false;
            }

            // Uses double.Parse with the current culture. For example, a speed of "0.005" is
            // rejected. Text that cannot be parsed throws, and btnOK_Click catches it.
            if (!string.IsNullOrWhiteSpace(txtSpeed.Text)
                && double.Parse(txtSpeed.Text) < 0.01)
            {
                MessageBox.Show(String.Format(Common.Resource.Resource2.lessThan, lblSpeed.Text, 0.01));
                return false;
            }

            return true;
        }

        void GetFromDisplay()
        {
            // Building a fresh object means a cancelled or failed apply leaves _cvStep unchanged,
            // since the assignment happens only at the end.
            CVStep tmp = new CVStep();

            tmp.StartVolt.Value = Common.SystemUnit.ToBaseValueStr(txtStartVolt.Text, Unit.UnitIndex.u_Volt);
            tmp.StartVolt.T = (CVStepItem.type)cbStartVolt.SelectedIndex;

            tmp.Speed = txtSpeed.Text;

            tmp.E1.Value = Common.SystemUnit.ToBaseValueStr(txtE1.Text, Unit.UnitIndex.u_Volt);
            tmp.E1.T = (CVStepItem.type)cbE1.SelectedIndex;

            tmp.E2.Value = Common.SystemUnit.ToBaseValueStr(txtE2.Text, Unit.UnitIndex.u_Volt);
            tmp.E2.T = (CVStepItem.type)cbE2.SelectedIndex;

            tmp.CycleCount = txtCycleCount.Text;
            tmp.Record = Common.SystemUnit.ToBaseValueStr(txtRecord.Text, Unit.UnitIndex.u_Second);

            // "Auto" leaves CurrRange at the value a new CVStep starts with. For example, index 2
            // stores _listCurrRange[1].ToString(), which is the raw float and not the "mA" display
            // text.
            if (cbRange.SelectedIndex != 0)
            {
                tmp.CurrRange = _listCurrRange[cbRange.SelectedIndex - 1].ToString();
            }

            if (checkEndVolt.Checked)
            {
                tmp.EndVolt.Value = Common.SystemUnit.ToBaseValueStr(txtEndVolt.Text, Unit.UnitIndex.u_Volt);
                tmp.EndVolt.T = (CVStepItem.type)cbEndVolt.SelectedIndex;
            }
            else
            {
                // Null marks "no end voltage", the same test SetToDisplay uses when loading.
                tmp.EndVolt = null;
            }

            _cvStep = tmp;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any exception from validation or conversion is logged and shown, and the dialog
            // stays open.
            try
            {
                if (_enableEdit)
                {
                    if (!OnApply())
                    {
                        return;
                    }
                    GetFromDisplay();
                    DialogResult = DialogResult.OK;
                }
                // Also reached in read-only mode, where the form closes without DialogResult.OK.
                Close();
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
            
        }
    }
}
