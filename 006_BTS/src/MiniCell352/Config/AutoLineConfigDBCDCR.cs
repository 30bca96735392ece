/*
 * Lets the user edit DCIR settings for each process. Every value is stored in dictionaries on
 * SysConfigParam.sysSet, keyed by the process name in the grid's current row. SetConfig fills the
 * grid from ListProcessName. Selecting a row runs CheckNull to clear the panel and then copies
 * that process's stored values into the controls. Mouse-up and key-up handlers write each edit
 * straight back under the same name. GetConfig later rebuilds ListProcessName from the grid and
 * turns each process's stored mode, number and step into DcrCndParam entries for V1 and V2, while
 * OnApply stores the enable flag and checks only the values shown for the current row.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Resource;
using static Common.SysSet;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigDBCDCR : AutoLineConfigForm
    {
        public AutoLineConfigDBCDCR()
        {
            InitializeComponent();
            // This call must follow InitializeComponent, because RefreshLanguage assigns captions
            // to controls that only exist once the designer code has created them.
            RefreshLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with Resource strings. Each seq or time option is
        /// laid out as a radio button caption, a text box and a trailing label. So Resource.The and
        /// Resource.TRec or Rec supply the words around the number the user types, and
        /// Resource.step and Resource.The do the same around each step box.
        /// </summary>
        private void RefreshLanguage()
        {
            //DCIR
            rbV1FirstRecord.Text = Resource.FirstRecord;
            rbV1Seq.Text = Resource.The;
            lblV1Seq.Text = Resource.TRec;
            rbV1Time.Text = Resource.The;
            // Only the word after the unit comes from resources; the ms unit is a literal, so it
            // reads the same in every language.
            lblV1Time.Text = "ms" + Resource.Rec;
            rbV1LastRecord.Text = Resource.LastRecord;

            rbV2FirstRecord.Text = Resource.FirstRecord;
            rbV2Seq.Text = Resource.The;
            lblV2Seq.Text = Resource.TRec;
            rbV2Time.Text = Resource.The;
            lblV2Time.Text = "ms" + Resource.Rec;
            rbV2LastRecord.Text = Resource.LastRecord;
            label3.Text = Resource.step;
            label4.Text = Resource.The;
            rbV2Curr.Text = Resource.setCurr;

            lblDcrV1Step.Text = Resource.step;
            lblDcrV1StepFrom.Text = Resource.The;
            toolStripMenuItemDelete.Text = Resource.delete;
            label1.Text = Resource.DCIRH;
            label2.Text = Resource.DCIRL;

            rbV1Curr.Text = Resource.setCurr;

            groupPanelDCIR.Text = Resource.dcirVal;
            groupPanel2.Text = Resource.progressAndDcirConf;
            groupPanel3.Text = Resource.dcirVoltValSource;
            label7.Text = Resource.bmsVoltSignName;
            rbGetMainChlVolt.Text = Resource.mainChlVolt;
            rbGetBMSVolt.Text = Resource.bmsVolt;

            grpstepfile_DALRONO_Shorting.Text = Resource.dcirCurrValSource;
            rbGetBMSCurr.Text = Resource.bmsCurr;
            lblStepName.Text = Resource.bmsCurrSignName;
            rbGetMainChlCurr.Text = Resource.mainChlCurr;

            groupPanel1.Text = Resource.dcirJudge;
            // The checkbox caption is the only place the user is told what turning DCIR off means;
            // OnApply itself just skips all checks when it is off.
            ckbDCIREffective.Text = Resource.dcirConfDescript;

            //流程
            this.dataGridViewTextBoxColMode.HeaderText = Resource.ProcessName;
        }

        /// <summary>
        /// Returns false to keep the page from being accepted when a shown value is blank. The
        /// checks run in a fixed order, and the first blank field raises its message and stops the
        /// rest. The controls hold only the process selected in the grid, so only that process is
        /// checked. Values are tested for blankness only, not parsed, and limits are not compared
        /// with each other.
        /// </summary>
        public override bool OnApply()
        {
            try
            {
                // The flag is written before any validation, so it is kept even when a later check
                // fails and the method returns false.
                _sysConfig.IsDCIREffect = ckbDCIREffective.Checked;

                // With DCIR disabled no field is checked at all and the method returns true at
                // once, whatever the boxes hold.
                if (_sysConfig.IsDCIREffect)
                {
                    // A mode text box is required only while its radio button is checked.
                    // First-record and last-record modes need no number, so they pass without any
                    // text check.
                    if (rbV1Seq.Checked && string.IsNullOrWhiteSpace(txtV1Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParV1I1RecordNoEmpty);
                        return false;
                    }

                    if (rbV1Time.Checked && string.IsNullOrWhiteSpace(txtV1Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParV1I1TimeNoEmpty);
                        return false;
                    }

                    if (rbV1Curr.Checked && string.IsNullOrWhiteSpace(txtV1Curr.Text))
                    {
                        MessageBox.Show(Resource.DCRParV1I1CurrNoEmpty);
                        return false;
                    }

                    if (rbV2Seq.Checked && string.IsNullOrWhiteSpace(txtV2Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParV2I2RecordNoEmpty);
                        return false;
                    }

                    if (rbV2Time.Checked && string.IsNullOrWhiteSpace(txtV2Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParV2I2TimeNoEmpty);
                        return false;
                    }

                    if (rbV2Curr.Checked && string.IsNullOrWhiteSpace(txtV2Curr.Text))
                    {
                        MessageBox.Show(Resource.DCRParV2I2CurrNoEmpty);
                        return false;
                    }

                    // Both limits are required whenever DCIR is on, in every mode; they are
                    // checked for blankness here only, and txtDCIRMax is checked before
                    // txtDCIRMin.
                    if (string.IsNullOrWhiteSpace(txtDCIRMax.Text))
                    {
                        MessageBox.Show(Resource.dcirHCantNull);
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(txtDCIRMin.Text))
                    {
                        MessageBox.Show(Resource.dcirLCantNull);
                        return false;
                    }

                    // A BMS signal name is needed only when the BMS source is chosen for current
                    // or voltage; with the main channel picked, an empty or stale name passes.
                    if (rbGetBMSCurr.Checked && string.IsNullOrWhiteSpace(txtBMSCurr.Text))
                    {
                        MessageBox.Show(Resource.currBmsSignNameCantNull);
                        return false;
                    }

                    if (rbGetBMSVolt.Checked && string.IsNullOrWhiteSpace(txtBMSVol.Text))
                    {
                        MessageBox.Show(Resource.currBmsSignNameCantNull);
                        return false;
                    }


                    // Both step boxes must be non-blank whatever mode is chosen. GetConfig later
                    // skips any process whose step text does not parse as an integer, and this
                    // blank check alone does not rule that out.
                    if (string.IsNullOrWhiteSpace(TextBoxStepV1.Text))
                    {
                        MessageBox.Show(Resource.DCRParV1StepNoEmpty);
                        return false;
                    }

                    if (string.IsNullOrWhiteSpace(TextBoxStepV2.Text))
                    {
                        MessageBox.Show(Resource.DCRParV2StepNoEmpty);
                        return false;
                    }
                }
                // Reached either with DCIR disabled or after every check above has passed for the
                // currently shown process.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged with its full text, shown to the user as its message,
                // and treated as a failed apply by returning false.
                LogFile.LogErr(string.Format("OnApply() {0}", ex.ToString()));
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies the grid back into sysSet. The process list is rebuilt from the rows in grid
        /// order. For each named row, the V1 and V2 DcrCndParam entries are created or replaced
        /// from the mode, number and step dictionaries that the edit handlers fill. Rows removed
        /// from the grid lose their list entry but keep all their dictionary entries.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                // The list is cleared first so deleted rows drop out. If an exception stops the
                // loop below, the list is left holding only the rows reached before it.
                SysConfigParam.sysSet.ListProcessName.Clear();

                foreach (DataGridViewRow row in dataGridViewProcessSet.Rows)
                {
                    // Skips the grid's empty new row, whose cell is null, and any row with a blank
                    // name. A name that appears in two rows is added twice to the list but shares
                    // one set of dictionary entries, since every dictionary is keyed by the name.
                    if (row != null && row.Cells[0].Value != null && !string.IsNullOrWhiteSpace(row.Cells[0].Value.ToString()))
                    {
                        string processname = row.Cells[0].Value.ToString();
                        SysConfigParam.sysSet.ListProcessName.Add(processname);


                        // A V1 parameter is built only when the mode, its number and a numeric step
                        // exist; seq and time modes get a number only after the text box has been
                        // typed in.
                        int stepId;
                        if (SysConfigParam.sysSet.DicProcessV1_type.ContainsKey(processname) && SysConfigParam.sysSet.DicProcessV1_num.ContainsKey(processname)
                            && SysConfigParam.sysSet.DicStepV1_DCIR.ContainsKey(processname) && int.TryParse(SysConfigParam.sysSet.DicStepV1_DCIR[processname], out stepId)) //V1模式存在
                        {
                            // T and N are copied from the dictionaries as they are. So a curr mode
                            // carries the value already scaled by one million by the curr key
                            // handler: 12.5 typed in the box arrives here as 12500000. First and
                            // last modes carry the fixed 1 their radio handlers stored.
                            DcrCndParam param = new DcrCndParam();
                            param.T = SysConfigParam.sysSet.DicProcessV1_type[processname];
                            param.N = SysConfigParam.sysSet.DicProcessV1_num[processname];
                            // A process whose step text is missing or not a number gets no
                            // parameter, and the remaining rows are still processed.
                            param.StepID = stepId;

                            // Add-or-replace keeps exactly one V1 parameter per process name. When
                            // the conditions above fail, any earlier parameter under this name is
                            // left as it was, not removed.
                            if (!SysConfigParam.sysSet.DicProcessV1_DCIR.ContainsKey(processname))
                            {
                                SysConfigParam.sysSet.DicProcessV1_DCIR.Add(processname, param);
                            }
                            else
                            {
                                SysConfigParam.sysSet.DicProcessV1_DCIR[processname] = param;
                            }
                        }

                        // Same rule as V1: a V2 entry needs its mode, its number and a numeric step.
                        if (SysConfigParam.sysSet.DicProcessV2_type.ContainsKey(processname) && SysConfigParam.sysSet.DicProcessV2_num.ContainsKey(processname)
                            && SysConfigParam.sysSet.DicStepV2_DCIR.ContainsKey(processname) && int.TryParse(SysConfigParam.sysSet.DicStepV2_DCIR[processname], out stepId)) //V2模式存在
                        {
                            DcrCndParam param = new DcrCndParam();
                            param.T = SysConfigParam.sysSet.DicProcessV2_type[processname];
                            param.N = SysConfigParam.sysSet.DicProcessV2_num[processname];
                            param.StepID = stepId;

                            // As for V1, an earlier V2 parameter stays in place when this process
                            // now fails the conditions, for instance after its V2 step text was
                            // cleared.
                            if (!SysConfigParam.sysSet.DicProcessV2_DCIR.ContainsKey(processname))
                            {
                                SysConfigParam.sysSet.DicProcessV2_DCIR.Add(processname, param);
                            }
                            else
                            {
                                SysConfigParam.sysSet.DicProcessV2_DCIR[processname] = param;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged. Entries written before the exception stay, and the
                // caller is not told that the copy stopped part way.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Loads the stored enable flag and refills the grid with one row per saved process name,
        /// in list order. Per-process values reach the controls only later, when a row becomes
        /// current and the cell-changed handler runs.
        /// </summary>
        public override void SetConfig()
        {
            _loading = true;
            try
            {
                ckbDCIREffective.Checked = _sysConfig.IsDCIREffect;

                //流程

                dataGridViewProcessSet.Rows.Clear();
                // Each name becomes the single cell of a new row. Rows were cleared just before,
                // so repeated calls do not stack duplicate rows.
                for (int i = 0; i < SysConfigParam.sysSet.ListProcessName.Count; i++)
                {
                    dataGridViewProcessSet.Rows.Add(SysConfigParam.sysSet.ListProcessName[i]);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            // Reset outside the try block, so the flag drops back to false even when the refill
            // throws and the exception is only logged.
            _loading = false;
        }

        /// <summary>
        /// Enables the V1 seq number box only while its radio button is checked. CheckedChanged
        /// fires for code as well as clicks, so CheckNull and the row loader flip the box too.
        /// </summary>
        private void rbV1Seq_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbV1Seq.Checked)
                {
                    txtV1Seq.Enabled = true;
                }
                else
                {
                    txtV1Seq.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("rbV1Seq_CheckedChanged {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Same pattern for the V1 time box: it is enabled exactly while time mode is checked,
        /// including when CheckNull or the row loader changes the button.
        /// </summary>
        private void rbV1Time_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbV1Time.Checked)
                {
                    txtV1Time.Enabled = true;
                }
                else
                {
                    txtV1Time.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("rbV1Time_CheckedChanged {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Same pattern for the V2 seq box; unchecking in CheckNull leaves it disabled until a mode
        /// is loaded or clicked.
        /// </summary>
        private void rbV2Seq_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbV2Seq.Checked)
                {
                    txtV2Seq.Enabled = true;
                }
                else
                {
                    txtV2Seq.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("rbV2Seq_CheckedChanged {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Same pattern for the V2 time box.
        /// </summary>
        private void rbV2Time_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbV2Time.Checked)
                {
                    txtV2Time.Enabled = true;
                }
                else
                {
                    txtV2Time.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("rbV2Time_CheckedChanged {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Same pattern for the V1 current box; the box stays disabled, and so cannot be typed
        /// into, unless curr mode is checked.
        /// </summary>
        private void rbV1Curr_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbV1Curr.Checked)
                {
                    txtV1Curr.Enabled = true;
                }
                else
                {
                    txtV1Curr.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("rbV1Curr_CheckedChanged {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Same pattern for the V2 current box.
        /// </summary>
        private void rbV2Curr_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbV2Curr.Checked)
                {
                    txtV2Curr.Enabled = true;
                }
                else
                {
                    txtV2Curr.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("rbV2Curr_CheckedChanged {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Enables the BMS current signal box only while the BMS current source is checked. Picking
        /// the main channel unchecks this button within the shared group, which in turn disables
        /// the box.
        /// </summary>
        private void rbGetBMSCurr_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbGetBMSCurr.Checked)
                {
                    txtBMSCurr.Enabled = true;
                }
                else
                {
                    txtBMSCurr.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("rbGetBMSCurr_CheckedChanged {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Enables the BMS voltage signal box only while the BMS voltage source is checked,
        /// mirroring the current source handler for the voltage group.
        /// </summary>
        private void rbGetBMSVolt_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rbGetBMSVolt.Checked)
                {
                    txtBMSVol.Enabled = true;
                }
                else
                {
                    txtBMSVol.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("rbGetBMSVolt_CheckedChanged {0}", ex.ToString()));
            }
        }
        //---------------------------流程控制---------------------

        private void dataGridViewProcessSet_CurrentCellChanged(object sender, EventArgs e)
        {
            // Runs whenever the grid's current cell moves and shows the settings stored for that
            // row's process. CheckNull clears every field first, then each value that has a
            // dictionary entry is copied into its control. Setting Text or Checked from code
            // raises no KeyUp or MouseUp, so loading writes nothing back into the dictionaries.
            try
            {
                // CurrentCell is null when the grid has no current cell, for example while its
                // rows are being cleared, and then there is nothing to show.
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;
                // Clearing happens before the null-name test. So moving onto the empty new row
                // leaves a blank panel with every mode box disabled, rather than the previous
                // process's values.
                CheckNull();

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();

                // A process with no source entry keeps both source buttons unchecked, as CheckNull
                // left them. Checking one from code unchecks its partner in the same group.
                if (SysConfigParam.sysSet.DicIsMainCurr_Process.ContainsKey(processname))
                {
                    if (SysConfigParam.sysSet.DicIsMainCurr_Process[processname])
                    {
                        rbGetMainChlCurr.Checked = true;
                    }
                    else
                    {
                        rbGetBMSCurr.Checked = true;
                    }
                }

                if (SysConfigParam.sysSet.DicIsMainVolt_Process.ContainsKey(processname))
                {
                    if (SysConfigParam.sysSet.DicIsMainVolt_Process[processname])
                    {
                        rbGetMainChlVolt.Checked = true;
                    }
                    else
                    {
                        rbGetBMSVolt.Checked = true;
                    }
                }


                // Step texts are stored as the raw strings typed, so they come back exactly as
                // entered, even when they are not numbers.
                if (SysConfigParam.sysSet.DicStepV1_DCIR.ContainsKey(processname))
                {
                    TextBoxStepV1.Text = SysConfigParam.sysSet.DicStepV1_DCIR[processname];
                }

                if (SysConfigParam.sysSet.DicStepV2_DCIR.ContainsKey(processname))
                {
                    TextBoxStepV2.Text = SysConfigParam.sysSet.DicStepV2_DCIR[processname];
                }

                // Limits are stored as doubles and shown via ToString, so text typed as 1.50 comes
                // back as 1.5 when the row is selected again.
                if (SysConfigParam.sysSet.DicProcessDCIR_min.ContainsKey(processname))
                {
                    txtDCIRMin.Text = SysConfigParam.sysSet.DicProcessDCIR_min[processname].ToString();
                }

                if (SysConfigParam.sysSet.DicProcessDCIR_max.ContainsKey(processname))
                {
                    txtDCIRMax.Text = SysConfigParam.sysSet.DicProcessDCIR_max[processname].ToString();
                }

                if (SysConfigParam.sysSet.DicBMSCurr_Process.ContainsKey(processname))
                {
                    txtBMSCurr.Text = SysConfigParam.sysSet.DicBMSCurr_Process[processname];
                }

                if (SysConfigParam.sysSet.DicBMSVolt_Process.ContainsKey(processname))
                {
                    txtBMSVol.Text = SysConfigParam.sysSet.DicBMSVolt_Process[processname];
                }

                // Checking the mode's radio button fires its CheckedChanged handler, which enables
                // the matching text box before the stored number is written into it.
                if (SysConfigParam.sysSet.DicProcessV1_type.ContainsKey(processname))
                {
                    switch (SysConfigParam.sysSet.DicProcessV1_type[processname])
                    {
                        case DcrCndParam.type.first:
                            rbV1FirstRecord.Checked = true;
                            break;
                        case DcrCndParam.type.seq:
                            rbV1Seq.Checked = true;
                            // Seq and time numbers are shown as stored. A missing number, left by
                            // a mode switch made while the box was empty, leaves the box blank.
                            if (SysConfigParam.sysSet.DicProcessV1_num.ContainsKey(processname))
                            {
                                txtV1Seq.Text = SysConfigParam.sysSet.DicProcessV1_num[processname].ToString();
                            }
                            break;
                        case DcrCndParam.type.time:
                            rbV1Time.Checked = true;
                            if (SysConfigParam.sysSet.DicProcessV1_num.ContainsKey(processname))
                            {
                                txtV1Time.Text = SysConfigParam.sysSet.DicProcessV1_num[processname].ToString();
                            }
                            break;
                        case DcrCndParam.type.curr:
                            rbV1Curr.Checked = true;
                            if (SysConfigParam.sysSet.DicProcessV1_num.ContainsKey(processname))
                            {
                                // Current is stored in millionths, so it is divided back for
                                // display. A stored 12500000 shows as 12.5, and a stored 1 shows
                                // as 1E-06, which the curr key handler can parse again.
                                txtV1Curr.Text = ((double)SysConfigParam.sysSet.DicProcessV1_num[processname] / 1000000).ToString();
                            }
                            break;
                        case DcrCndParam.type.last:
                            rbV1LastRecord.Checked = true;
                            break;
                        default:
                            break;
                    }
                }

                // The V2 buttons and boxes are filled with the same mode mapping as V1, and curr
                // values get the same division by one million.
                if (SysConfigParam.sysSet.DicProcessV2_type.ContainsKey(processname))
                {
                    switch (SysConfigParam.sysSet.DicProcessV2_type[processname])
                    {
                        case DcrCndParam.type.first:
                            rbV2FirstRecord.Checked = true;
                            break;
                        case DcrCndParam.type.seq:
                            rbV2Seq.Checked = true;
                            txtV2Seq.Text = SysConfigParam.sysSet.DicProcessV2_num[processname].ToString();
                            break;
                        case DcrCndParam.type.time:
                            rbV2Time.Checked = true;
                            txtV2Time.Text = SysConfigParam.sysSet.DicProcessV2_num[processname].ToString();
                            break;
                        case DcrCndParam.type.curr:
                            rbV2Curr.Checked = true;
                            txtV2Curr.Text = ((double)SysConfigParam.sysSet.DicProcessV2_num[processname] / 1000000).ToString();
                            break;
                        case DcrCndParam.type.last:
                            rbV2LastRecord.Checked = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("dataGridViewProcessSet_CurrentCellChanged {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Resets every per-process field to blank and unchecks every radio button, while leaving
        /// all dictionaries untouched; it checks no value. Unchecking fires the CheckedChanged
        /// handlers, so every mode and BMS text box ends up disabled.
        /// </summary>
        private void CheckNull()
        {
            TextBoxStepV1.Text = "";
            TextBoxStepV2.Text = "";
            // All four source buttons are unchecked. A process with no source entry is therefore
            // shown with no source chosen, instead of inheriting the previous row's choice.
            rbGetBMSCurr.Checked = false;
            rbGetBMSVolt.Checked = false;
            rbGetMainChlCurr.Checked = false;
            rbGetMainChlVolt.Checked = false;
            txtDCIRMin.Text = "";
            txtDCIRMax.Text = "";
            txtBMSVol.Text = "";
            txtBMSCurr.Text = "";
            // Unchecking all five buttons of each group leaves the group with nothing selected,
            // which is how a process with no stored mode is displayed.
            rbV1FirstRecord.Checked = false;
            rbV1Seq.Checked = false;
            rbV1Time.Checked = false;
            rbV1Curr.Checked = false;
            rbV1LastRecord.Checked = false;
            rbV2FirstRecord.Checked = false;
            rbV2Seq.Checked = false;
            rbV2Time.Checked = false;
            rbV2Curr.Checked = false;
            rbV2LastRecord.Checked = false;
            // The number boxes are cleared last, after their buttons are unchecked and the boxes
            // disabled. Setting their text from code raises no KeyUp, so the stored numbers
            // survive.
            txtV1Seq.Text = "";
            txtV2Seq.Text = "";
            txtV1Time.Text = "";
            txtV2Time.Text = "";
            txtV1Curr.Text = "";
            txtV2Curr.Text = "";
        }

        /// <summary>
        /// Stores the V1 step text under the current row's process name on every key release. The
        /// text is kept as typed, even when blank or not a number; GetConfig parses it later and
        /// skips the process if it is not an integer.
        /// </summary>
        private void TextBoxStepV1_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();

                // A blank process name is never used as a key, so typing while an unnamed row is
                // current changes no dictionary.
                if (!string.IsNullOrWhiteSpace(processname))
                {
                    if (!SysConfigParam.sysSet.DicStepV1_DCIR.ContainsKey(processname))
                    {
                        SysConfigParam.sysSet.DicStepV1_DCIR.Add(processname, TextBoxStepV1.Text);
                    }
                    else
                    {
                        SysConfigParam.sysSet.DicStepV1_DCIR[processname] = TextBoxStepV1.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("TextBoxStepV1_KeyUp " + ex.ToString());
            }
        }


        /// <summary>
        /// Same as the V1 step handler but writes to DicStepV2_DCIR, so V1 and V2 may point at
        /// different steps of one process.
        /// </summary>
        private void TextBoxStepV2_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();

                if (!string.IsNullOrWhiteSpace(processname))
                {
                    if (!SysConfigParam.sysSet.DicStepV2_DCIR.ContainsKey(processname))
                    {
                        SysConfigParam.sysSet.DicStepV2_DCIR.Add(processname, TextBoxStepV2.Text);
                    }
                    else
                    {
                        SysConfigParam.sysSet.DicStepV2_DCIR[processname] = TextBoxStepV2.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("TextBoxStepV2_KeyUp " + ex.ToString());
            }
        }


        /// <summary>
        /// Records first-record mode for the current process when the button is checked after a
        /// mouse release. Only mouse input reaches this handler, so the row loader's checks from
        /// code do not write here.
        /// </summary>
        private void rbV1FirstRecord_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                if (rbV1FirstRecord.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicProcessV1_type.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV1_type.Add(processname, DcrCndParam.type.first);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV1_type[processname] = DcrCndParam.type.first;
                        }

                        // First and last modes store a fixed number of 1. GetConfig requires a
                        // number entry for every mode, so this lets it build a parameter for these
                        // modes too.
                        if (!SysConfigParam.sysSet.DicProcessV1_num.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV1_num.Add(processname, 1);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV1_num[processname] = 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbV1FirstRecord_MouseUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Switches the current process's V1 mode to seq. Clicking an already checked seq button
        /// runs the same steps again and reloads the number from the box.
        /// </summary>
        private void rbV1Seq_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                // Seq, time and curr modes drop the old mode's number (first and last store 1); the
                // number is stored again from the mode's text box when it holds one, else once it
                // is typed in.
                if (rbV1Seq.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicProcessV1_type.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV1_type.Add(processname, DcrCndParam.type.seq);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV1_type[processname] = DcrCndParam.type.seq;
                        }
                        SysConfigParam.sysSet.DicProcessV1_num.Remove(processname);
                        if (!string.IsNullOrWhiteSpace(txtV1Seq.Text))
                        {
                            // The key handler ignores its event arguments, so it is reused here
                            // with null to store the number already in the box. For example, a box
                            // still holding 3 makes 3 the stored number at once.
                            txtV1Seq_KeyUp(sender, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbV1Seq_MouseUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Same flow as seq mode: the type becomes time, the stored number is dropped, and it is
        /// then restored from the time box when that box is not blank.
        /// </summary>
        private void rbV1Time_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                if (rbV1Time.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicProcessV1_type.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV1_type.Add(processname, DcrCndParam.type.time);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV1_type[processname] = DcrCndParam.type.time;
                        }
                        SysConfigParam.sysSet.DicProcessV1_num.Remove(processname);
                        if (!string.IsNullOrWhiteSpace(txtV1Time.Text))
                        {
                            txtV1Time_KeyUp(sender, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbV1Time_MouseUp " + ex.ToString());
            }
        }

        /// <summary>
        /// As for seq mode, except the number is restored through the curr key handler, which
        /// scales the text by one million before storing it.
        /// </summary>
        private void rbV1Curr_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                if (rbV1Curr.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicProcessV1_type.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV1_type.Add(processname, DcrCndParam.type.curr);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV1_type[processname] = DcrCndParam.type.curr;
                        }
                        SysConfigParam.sysSet.DicProcessV1_num.Remove(processname);
                        if (!string.IsNullOrWhiteSpace(txtV1Curr.Text))
                        {
                            txtV1Curr_KeyUp(sender, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbV1Curr_MouseUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Like first-record mode, this sets last mode with the fixed number 1, replacing any seq,
        /// time or curr number stored before.
        /// </summary>
        private void rbV1LastRecord_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                if (rbV1LastRecord.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicProcessV1_type.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV1_type.Add(processname, DcrCndParam.type.last);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV1_type[processname] = DcrCndParam.type.last;
                        }

                        if (!SysConfigParam.sysSet.DicProcessV1_num.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV1_num.Add(processname, 1);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV1_num[processname] = 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbV1LastRecord_MouseUp " + ex.ToString());
            }
        }


        /// <summary>
        /// V2 counterpart of the first-record handler, writing the first type and the number 1 into
        /// the V2 dictionaries.
        /// </summary>
        private void rbV2FirstRecord_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                if (rbV2FirstRecord.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicProcessV2_type.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV2_type.Add(processname, DcrCndParam.type.first);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV2_type[processname] = DcrCndParam.type.first;
                        }

                        if (!SysConfigParam.sysSet.DicProcessV2_num.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV2_num.Add(processname, 1);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV2_num[processname] = 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbV2FirstRecord_MouseUp " + ex.ToString());
            }
        }

        /// <summary>
        /// V2 counterpart of the seq handler: it sets the type, drops the V2 number, and reloads it
        /// from txtV2Seq when that box has text.
        /// </summary>
        private void rbV2Seq_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                if (rbV2Seq.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicProcessV2_type.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV2_type.Add(processname, DcrCndParam.type.seq);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV2_type[processname] = DcrCndParam.type.seq;
                        }
                        SysConfigParam.sysSet.DicProcessV2_num.Remove(processname);
                        if (!string.IsNullOrWhiteSpace(txtV2Seq.Text))
                        {
                            txtV2Seq_KeyUp(sender, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbV2Seq_MouseUp " + ex.ToString());
            }
        }

        /// <summary>
        /// V2 counterpart of the time handler, with the number restored from txtV2Time when it is
        /// not blank.
        /// </summary>
        private void rbV2Time_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                if (rbV2Time.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicProcessV2_type.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV2_type.Add(processname, DcrCndParam.type.time);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV2_type[processname] = DcrCndParam.type.time;
                        }
                        SysConfigParam.sysSet.DicProcessV2_num.Remove(processname);
                        if (!string.IsNullOrWhiteSpace(txtV2Time.Text))
                        {
                            txtV2Time_KeyUp(sender, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbV2Time_MouseUp " + ex.ToString());
            }
        }

        /// <summary>
        /// V2 counterpart of the curr handler; the restored number passes through the million-fold
        /// scaling in txtV2Curr_KeyUp.
        /// </summary>
        private void rbV2Curr_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                if (rbV2Curr.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicProcessV2_type.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV2_type.Add(processname, DcrCndParam.type.curr);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV2_type[processname] = DcrCndParam.type.curr;
                        }
                        SysConfigParam.sysSet.DicProcessV2_num.Remove(processname);
                        if (!string.IsNullOrWhiteSpace(txtV2Curr.Text))
                        {
                            txtV2Curr_KeyUp(sender, null);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbV2Curr_MouseUp " + ex.ToString());
            }
        }

        /// <summary>
        /// V2 counterpart of the last-record handler, storing last mode with the fixed number 1.
        /// </summary>
        private void rbV2LastRecord_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                if (rbV2LastRecord.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicProcessV2_type.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV2_type.Add(processname, DcrCndParam.type.last);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV2_type[processname] = DcrCndParam.type.last;
                        }

                        if (!SysConfigParam.sysSet.DicProcessV2_num.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicProcessV2_num.Add(processname, 1);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicProcessV2_num[processname] = 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbV2LastRecord_MouseUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Parses the seq box as an unsigned integer and stores it as the current process's V1
        /// number on every key release. Empty text makes uint.Parse throw, and the catch only logs
        /// it. So erasing 12 stores 1 after the first backspace, and the 1 then stays after the
        /// second.
        /// </summary>
        private void txtV1Seq_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                if (!string.IsNullOrWhiteSpace(processname))
                {
                    if (!SysConfigParam.sysSet.DicProcessV1_num.ContainsKey(processname))
                    {
                        SysConfigParam.sysSet.DicProcessV1_num.Add(processname, uint.Parse(txtV1Seq.Text));
                    }
                    else
                    {
                        SysConfigParam.sysSet.DicProcessV1_num[processname] = uint.Parse(txtV1Seq.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("txtV1Seq_KeyUp " + ex.ToString());
            }
        }


        /// <summary>
        /// Same as the seq box, for the time value the label marks in milliseconds: typing 250
        /// stores 250. Blank text leaves the previous number stored.
        /// </summary>
        private void txtV1Time_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                if (!string.IsNullOrWhiteSpace(processname))
                {
                    if (!SysConfigParam.sysSet.DicProcessV1_num.ContainsKey(processname))
                    {
                        SysConfigParam.sysSet.DicProcessV1_num.Add(processname, uint.Parse(txtV1Time.Text));
                    }
                    else
                    {
                        SysConfigParam.sysSet.DicProcessV1_num[processname] = uint.Parse(txtV1Time.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("txtV1Time_KeyUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Stores the curr box value scaled by one million, with the uint cast truncating toward
        /// zero: 12.5 becomes 12500000, and 0.0000015 becomes 1. Text that double.Parse rejects,
        /// such as an empty box, is logged and leaves the earlier number in place.
        /// </summary>
        private void txtV1Curr_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                if (!string.IsNullOrWhiteSpace(processname))
                {
                    if (!SysConfigParam.sysSet.DicProcessV1_num.ContainsKey(processname))
                    {
                        SysConfigParam.sysSet.DicProcessV1_num.Add(processname, (uint)(double.Parse(txtV1Curr.Text) * 1000000));
                    }
                    else
                    {
                        SysConfigParam.sysSet.DicProcessV1_num[processname] = (uint)(double.Parse(txtV1Curr.Text) * 1000000);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("txtV1Curr_KeyUp " + ex.ToString());
            }
        }

        /// <summary>
        /// V2 copy of the seq handler, writing DicProcessV2_num; as with V1, erasing the box keeps
        /// the last value that parsed.
        /// </summary>
        private void txtV2Seq_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                if (!string.IsNullOrWhiteSpace(processname))
                {
                    if (!SysConfigParam.sysSet.DicProcessV2_num.ContainsKey(processname))
                    {
                        SysConfigParam.sysSet.DicProcessV2_num.Add(processname, uint.Parse(txtV2Seq.Text));
                    }
                    else
                    {
                        SysConfigParam.sysSet.DicProcessV2_num[processname] = uint.Parse(txtV2Seq.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("txtV2Seq_KeyUp " + ex.ToString());
            }
        }

        /// <summary>
        /// V2 copy of the time handler, storing the typed integer unchanged.
        /// </summary>
        private void txtV2Time_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                if (!string.IsNullOrWhiteSpace(processname))
                {
                    if (!SysConfigParam.sysSet.DicProcessV2_num.ContainsKey(processname))
                    {
                        SysConfigParam.sysSet.DicProcessV2_num.Add(processname, uint.Parse(txtV2Time.Text));
                    }
                    else
                    {
                        SysConfigParam.sysSet.DicProcessV2_num[processname] = uint.Parse(txtV2Time.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("txtV2Time_KeyUp " + ex.ToString());
            }
        }

        /// <summary>
        /// V2 copy of the curr handler, with the same million-fold scaling and truncation: 0.5 is
        /// stored as 500000.
        /// </summary>
        private void txtV2Curr_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                if (!string.IsNullOrWhiteSpace(processname))
                {
                    if (!SysConfigParam.sysSet.DicProcessV2_num.ContainsKey(processname))
                    {
                        SysConfigParam.sysSet.DicProcessV2_num.Add(processname, (uint)(double.Parse(txtV2Curr.Text) * 1000000));
                    }
                    else
                    {
                        SysConfigParam.sysSet.DicProcessV2_num[processname] = (uint)(double.Parse(txtV2Curr.Text) * 1000000);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("txtV2Curr_KeyUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Marks the current process as taking current from the main channel by storing true. The
        /// BMS handler stores false under the same key, so the last source clicked decides the
        /// value.
        /// </summary>
        private void rbGetMainChlCurr_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                if (rbGetMainChlCurr.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicIsMainCurr_Process.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicIsMainCurr_Process.Add(processname, true);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicIsMainCurr_Process[processname] = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbGetMainChlCurr_MouseUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Stores false for the current source, meaning BMS. The signal name itself is written
        /// separately by txtBMSCurr_KeyUp.
        /// </summary>
        private void rbGetBMSCurr_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                if (rbGetBMSCurr.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicIsMainCurr_Process.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicIsMainCurr_Process.Add(processname, false);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicIsMainCurr_Process[processname] = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbGetBMSCurr_MouseUp " + ex.ToString());
            }
        }
        /// <summary>
        /// Voltage counterpart of the main-channel current handler, storing true in
        /// DicIsMainVolt_Process.
        /// </summary>
        private void rbGetMainChlVolt_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                if (rbGetMainChlVolt.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicIsMainVolt_Process.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicIsMainVolt_Process.Add(processname, true);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicIsMainVolt_Process[processname] = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbGetMainChlVolt_MouseUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Stores false in DicIsMainVolt_Process for the current process, selecting BMS as its
        /// voltage source.
        /// </summary>
        private void rbGetBMSVolt_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                if (rbGetBMSVolt.Checked)
                {
                    string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                    if (!string.IsNullOrWhiteSpace(processname))
                    {
                        if (!SysConfigParam.sysSet.DicIsMainVolt_Process.ContainsKey(processname))
                        {
                            SysConfigParam.sysSet.DicIsMainVolt_Process.Add(processname, false);
                        }
                        else
                        {
                            SysConfigParam.sysSet.DicIsMainVolt_Process[processname] = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("rbGetBMSVolt_MouseUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Stores the BMS current signal name exactly as typed, blank included. Switching back to
        /// the main channel leaves the name stored, and OnApply requires it only while BMS is
        /// chosen.
        /// </summary>
        private void txtBMSCurr_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                if (!string.IsNullOrWhiteSpace(processname))
                {
                    if (!SysConfigParam.sysSet.DicBMSCurr_Process.ContainsKey(processname))
                    {
                        SysConfigParam.sysSet.DicBMSCurr_Process.Add(processname, txtBMSCurr.Text);
                    }
                    else
                    {
                        SysConfigParam.sysSet.DicBMSCurr_Process[processname] = txtBMSCurr.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("txtBMSCurr_KeyUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Stores the BMS voltage signal name as typed, under the same rules as the current signal
        /// name.
        /// </summary>
        private void txtBMSVol_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                if (!string.IsNullOrWhiteSpace(processname))
                {
                    if (!SysConfigParam.sysSet.DicBMSVolt_Process.ContainsKey(processname))
                    {
                        SysConfigParam.sysSet.DicBMSVolt_Process.Add(processname, txtBMSVol.Text);
                    }
                    else
                    {
                        SysConfigParam.sysSet.DicBMSVolt_Process[processname] = txtBMSVol.Text;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("txtBMSVol_KeyUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Parses the upper limit as a double on each key release. Text that fails to parse, such
        /// as a lone minus sign or an empty box, throws; the exception is logged and the earlier
        /// limit is kept.
        /// </summary>
        private void txtDCIRMax_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                if (!string.IsNullOrWhiteSpace(processname))
                {
                    if (!SysConfigParam.sysSet.DicProcessDCIR_max.ContainsKey(processname))
                    {
                        SysConfigParam.sysSet.DicProcessDCIR_max.Add(processname, double.Parse(txtDCIRMax.Text));
                    }
                    else
                    {
                        SysConfigParam.sysSet.DicProcessDCIR_max[processname] = double.Parse(txtDCIRMax.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("txtDCIRMax_KeyUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Lower-limit twin of the upper-limit handler; a failed parse keeps the previous minimum
        /// in DicProcessDCIR_min.
        /// </summary>
        private void txtDCIRMin_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (dataGridViewProcessSet.CurrentCell == null)
                {
                    return;
                }

                int index = dataGridViewProcessSet.CurrentCell.RowIndex;

                if (dataGridViewProcessSet.Rows[index].Cells[0].Value == null)
                {
                    return;
                }

                string processname = dataGridViewProcessSet.Rows[index].Cells[0].Value.ToString();
                if (!string.IsNullOrWhiteSpace(processname))
                {
                    if (!SysConfigParam.sysSet.DicProcessDCIR_min.ContainsKey(processname))
                    {
                        SysConfigParam.sysSet.DicProcessDCIR_min.Add(processname, double.Parse(txtDCIRMin.Text));
                    }
                    else
                    {
                        SysConfigParam.sysSet.DicProcessDCIR_min[processname] = double.Parse(txtDCIRMin.Text);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("txtDCIRMin_KeyUp " + ex.ToString());
            }
        }

        /// <summary>
        /// Removes the selected rows from the grid only. The process's dictionary entries stay, and
        /// ListProcessName changes only on the next GetConfig.
        /// </summary>
        private void toolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                int count = dataGridViewProcessSet.SelectedRows.Count;
                if (count > 0)
                {
                    // Walks from the last selected row down, reading each row's index just before
                    // removing it. With MultiSelect off and full-row selection, this is at most
                    // one row.
                    for (int i = count; i >= 1; i--)
                    {
                        // Removing the grid's uncommitted new row throws
                        // InvalidOperationException, which the catch below logs without removing
                        // anything.
                        dataGridViewProcessSet.Rows.RemoveAt(dataGridViewProcessSet.SelectedRows[i - 1].Index);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("toolStripMenuItemDelete_Click " + ex.ToString());
            }
        }
    }
}
