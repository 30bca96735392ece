/*
 * Runs a dialog that chooses which record of a step supplies a value: the first record, the last
 * record, the Nth record, or a record at a time given in ms. The constructor stores the caller's
 * DcrCndParam and applies localized captions, and on Load SetConfig copies that object into the
 * step box and radio buttons. OK calls OnApply to check the inputs, then GetConfig builds a new
 * DcrCndParam from the controls, which the caller reads through Param once DialogResult is OK.
 * Cancel closes without rebuilding it, so Param still holds what was passed in.
 */
using Common;
using Common.Resource;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public partial class SelectStepValueWnd : Form
    {
        /// <summary>
        /// Read after the dialog closes; after OK it is a fresh object built by GetConfig, not the
        /// one passed to the constructor.
        /// </summary>
        public Common.SysSet.DcrCndParam Param
        {
            get { return _param; }
            set { _param = value; }
        }
        /// <summary>
        /// This initial object is always replaced by the constructor argument before the form is
        /// shown.
        /// </summary>
        private Common.SysSet.DcrCndParam _param = new SysSet.DcrCndParam();
        public SelectStepValueWnd(Common.SysSet.DcrCndParam param)
        {
           
            InitializeComponent();

            // Null is allowed here; SetConfig substitutes a default object when the form loads.
            _param = param;

            this.Icon = Common.ProgramImage.Icon;
            // Replaces the designer's fixed captions with resource strings.
            RefreshLanguage();
           
        }
        private void RefreshLanguage()
        {
            Text = Resource.valueSetting;
            lblStepFrom.Text = Resource.The;
            lblStepID.Text = Resource.step;
            radioFirstRecord.Text = Resource.FirstRecord;
            radioLastRecord.Text = Resource.LastRecord;
            radioSeq.Text = Resource.The;
            lblSeq.Text = Resource.TRec;
            radioTime.Text = Resource.The;
            // The number typed in txtTime reads as milliseconds, so the unit is put before the
            // localized word.
            lblTime.Text = "ms " + Resource.Rec;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

     
        private void SelectStepValueWnd_Load(object sender, EventArgs e)
        {
            SetConfig();
        }

        private void SetConfig()
        {
            try
            {
                if (_param == null)
                {
                    _param = new SysSet.DcrCndParam();
                }

                // A StepID of zero or less leaves the box empty, so a new parameter starts blank
                // rather than showing 0.
                if (_param.StepID > 0)
                {
                    txtStepID.Text = _param.StepID.ToString();
                }
                // Checking a radio button fires OnRadioCheckedChanged, which enables the matching
                // text box. Any type other than the three listed falls back to the first-record
                // option.
                switch (_param.T)
                {
                    case SysSet.DcrCndParam.type.LastRecord:
                        radioLastRecord.Checked = true;
                        break;
                    case SysSet.DcrCndParam.type.Seq:
                        radioSeq.Checked = true;
                        break;
                    case SysSet.DcrCndParam.type.Time:
                        radioTime.Checked = true;
                        break;
                    default:
                        radioFirstRecord.Checked = true;
                        break;
                }

                // N is shared: it holds the record number for Seq and the time value for Time, so
                // it fills only the box that belongs to the current type.
                if (_param.T == SysSet.DcrCndParam.type.Seq)
                {
                    txtSeq.Text = _param.N.ToString();
                }
                else if (_param.T == SysSet.DcrCndParam.type.Time)
                {
                    txtTime.Text = _param.N.ToString();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void GetConfig()
        {
            try
            {
                // Starts from a new object, so N keeps its default unless Seq or Time is chosen.
                // If a parse throws, the exception is only logged and _param stays partly filled.
                _param = new SysSet.DcrCndParam();

                // OnApply has already checked that this text is a positive integer.
                _param.StepID = int.Parse(txtStepID.Text);
                
                if (radioLastRecord.Checked)
                {
                    _param.T = SysSet.DcrCndParam.type.LastRecord;
                }
                else if (radioSeq.Checked)
                {
                    _param.T = SysSet.DcrCndParam.type.Seq;
                    // A positive int accepted by OnApply also fits in uint, so this parse succeeds
                    // after validation.
                    _param.N = uint.Parse(txtSeq.Text);
                }
                else if (radioTime.Checked)
                {
                    _param.T = SysSet.DcrCndParam.type.Time;
                    _param.N = uint.Parse(txtTime.Text);
                }
                else
                {
                    _param.T = SysSet.DcrCndParam.type.FirstRecord;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Returns false after showing an error when the step box is empty or not a positive
        /// integer. Only the text box of the selected option is checked; for example, with radioSeq
        /// selected, "0" or "abc" in txtSeq fails, whatever is typed in txtTime.
        /// </summary>
        private bool OnApply()
        {
            try
            {
                if (String.IsNullOrWhiteSpace(txtStepID.Text))
                {
                    MessageBox.Show(String.Format(Resource1.empty, Resource.stepID), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                int stepID;
                if (!int.TryParse(txtStepID.Text, out stepID) || stepID <= 0)
                {
                    MessageBox.Show(String.Format(Resource1.formatError, Resource.stepID), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (radioSeq.Checked)
                {
                    if (String.IsNullOrWhiteSpace(txtSeq.Text))
                    {
                        MessageBox.Show(String.Format(Resource1.empty, Resource.recordID), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    int val;
                    if (!int.TryParse(txtSeq.Text, out val) || val <= 0)
                    {
                        MessageBox.Show(String.Format(Resource1.formatError, Resource.recordID), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                if (radioTime.Checked)
                {
                    if (String.IsNullOrWhiteSpace(txtTime.Text))
                    {
                        MessageBox.Show(String.Format(Resource1.empty, Resource.time), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    int val;
                    if (!int.TryParse(txtTime.Text, out val) || val <= 0)
                    {
                        MessageBox.Show(String.Format(Resource1.formatError, Resource.time), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Shared handler for all four radio buttons.
        /// </summary>
        private void OnRadioCheckedChanged(object sender, EventArgs e)
        {
            txtSeq.Enabled = radioSeq.Checked;
            txtTime.Enabled = radioTime.Checked;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!OnApply())
            {
                return;
            }
            // Validation must come first, because GetConfig logs parse errors instead of reporting
            // them to the user.
            GetConfig();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
