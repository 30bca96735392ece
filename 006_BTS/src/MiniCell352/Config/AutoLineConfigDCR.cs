/*
 * A settings page that edits DCR test parameters and, on apply, refuses to accept them while a
 * required text box is blank. OnApply first reads _sysConfig.DcrSelectMode. It then reads
 * _sysConfigParam.sysSet.StartModee to decide which current, voltage, record, time and offset
 * fields must be filled. Every check shows one localized message from Resource and returns false
 * at the first blank field, so the user fixes fields one at a time and sees them in code order.
 * The constructor builds the controls and then applies language text. All other fields are the
 * controls the checks read.
 */
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;
using DevComponents.DotNetBar.Controls;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigDCR : AutoLineConfigForm
    {
        /// <summary>
        /// Starts false and is not read by OnApply, which goes by _sysConfig.DcrSelectMode instead.
        /// </summary>
        private bool SelectInput = false;
        private System.ComponentModel.IContainer components;
        private GroupPanel groupDcrI2;
        private RadioButton radioILastRecord2;
        private RadioButton radioIFirstRecord2;
        private Label lblDcrIStep2;
        /// <summary>
        /// Step box for the second current. It is required only in the ten-mode start list and in
        /// the IsTJ_Space / GXReducedResistanceNoDev branch of OnApply.
        /// </summary>
        private LimitTextBox TextBoxCurrent2;
        private Label lblDcrIStepFrom2;
        private GroupPanel groupPanelTemp;
        private RadioButton radioBtnCal2;
        private RadioButton radioBtnCal1;
        private Label label11;
        private Label label10;
        private CheckBox chkUseTempCompen;
        private Label label7;
        private Label label5;
        private Label label9;
        private Label label3;
        /// <summary>
        /// OnApply never checks the four coefficient boxes lmtxtAValue, lmtxtKValue, lmtxtBValue
        /// and lmtxtCValue, so blank values here pass validation.
        /// </summary>
        private LimitTextBox lmtxtCValue;
        private LimitTextBox lmtxtBValue;
        private LimitTextBox lmtxtKValue;
        private LimitTextBox lmtxtAValue;
        private GroupPanel groupDcrI;
        private RadioButton radioILastRecord;
        private RadioButton radioIFirstRecord;
        private Label lblDcrIStep;
        /// <summary>
        /// Step box for the first current. OnApply requires it in every start-mode branch except
        /// dcrThreeVolHX4, and skips it entirely when DcrSelectMode is 1.
        /// </summary>
        private LimitTextBox TextBoxCurrent;
        private Label lblDcrIStepFrom;
        private GroupPanel groupDcrV2;
        private RadioButton radioV2LastRecord;
        private RadioButton radioV2FirstRecord;
        private Label lblDcrV2Step;
        /// <summary>
        /// Required whenever DcrSelectMode is not 1, whatever the start mode.
        /// </summary>
        private LimitTextBox TextBoxStepV2;
        private Label lblDcrV2StepFrom;
        private GroupPanel groupDcrV1;
        private RadioButton radioV1LastRecord;
        private RadioButton radioV1FirstRecord;
        private Label lblDcrV1Step;
        /// <summary>
        /// Like TextBoxStepV2, required whenever DcrSelectMode is not 1. It is the first field
        /// checked on that path.
        /// </summary>
        private LimitTextBox TextBoxStepV1;
        private Label lblDcrV1StepFrom;
        private Label lblI2Time;
        /// <summary>
        /// Checked only while radioI2Time is selected, and only in the branches that also check
        /// TextBoxCurrent2.
        /// </summary>
        private LimitTextBox txtI2Time;
        private RadioButton radioI2Time;
        private Label lblI2Seq;
        private LimitTextBox txtI2Seq;
        private RadioButton radioI2Seq;
        private Label lblI1Time;
        /// <summary>
        /// Checked only while selected. The dcrThreeVolHX4 and GXReducedResistance branches ignore
        /// it, so its time box is never required there.
        /// </summary>
        private LimitTextBox txtI1Time;
        private RadioButton radioI1Time;
        private Label lblI1Seq;
        /// <summary>
        /// Required when radioI1Seq is checked in every start-mode branch except dcrThreeVolHX4.
        /// </summary>
        private LimitTextBox txtI1Seq;
        private RadioButton radioI1Seq;
        private Label lblV2Time;
        private LimitTextBox txtV2Time;
        private RadioButton radioV2Time;
        private Label lblV2Seq;
        private LimitTextBox txtV2Seq;
        private RadioButton radioV2Seq;
        private Label lblV1Time;
        private LimitTextBox txtV1Time;
        private RadioButton radioV1Time;
        private Label lblV1Seq;
        /// <summary>
        /// Required only while radioV1Seq is checked. Otherwise a blank value passes.
        /// </summary>
        private LimitTextBox txtV1Seq;
        private RadioButton radioV1Seq;
        private Label lblDcrICycle;
        /// <summary>
        /// The cycle boxes (TextBoxCycle1 to TextBoxCycle4 and TextBoxCycleV1 to TextBoxCycleV4)
        /// are not validated by OnApply.
        /// </summary>
        private LimitTextBox TextBoxCycle1;
        private Label lblDcrICycleFrom;
        private Label lblDcrV2Cycle;
        private LimitTextBox TextBoxCycleV2;
        private Label lblDcrV2CycleFrom;
        private Label lblDcrV1Cycle;
        private LimitTextBox TextBoxCycleV1;
        private Label lblDcrV1CycleFrom;
        private GroupPanel groupInputV;
        private Label lblDcrICycle2;
        private LimitTextBox TextBoxCycle2;
        private Label lblDcrICycleFrom2;
        /// <summary>
        /// The manual-input boxes TextBoxDcrStartV, TextBoxDcrEndV, TextBoxDcrinputCycle and
        /// TextBoxDcrinputstep are required only when DcrSelectMode is 1.
        /// </summary>
        private LimitTextBox TextBoxDcrEndV;
        private Label lblDcrInputEndV;
        private Label lblDcrInputStartV;
        private LimitTextBox TextBoxDcrStartV;
        private RadioButton radioISelectInput;
        private Label lblDcrInputCycle;
        private LimitTextBox TextBoxDcrinputCycle;
        private Label lblDcrInputCycleFrom;
        private Label lblDcrInputStep;
        private LimitTextBox TextBoxDcrinputstep;
        private Label lblDcrInputStepFrom;
        private GroupPanel groupIntputI;
        private GroupPanel groupDcrV3;
        private Label lblDcrV3Cycle;
        private LimitTextBox TextBoxCycleV3;
        private Label lblDcrV3CycleFrom;
        private Label lblV3Time;
        /// <summary>
        /// Required while radioV3Time is checked, but only in the dcrThreeVolHX4 and IsTJ_Space /
        /// GXReducedResistanceNoDev branches. GXReducedResistance checks only the V3 sequence box.
        /// </summary>
        private LimitTextBox txtV3Time;
        private RadioButton radioV3Time;
        private Label lblV3Seq;
        private LimitTextBox txtV3Seq;
        private RadioButton radioV3Seq;
        private RadioButton radioV3LastRecord;
        private RadioButton radioV3FirstRecord;
        private Label lblDcrV3Step;
        /// <summary>
        /// Required in the dcrThreeVolHX4, GXReducedResistance and IsTJ_Space /
        /// GXReducedResistanceNoDev branches.
        /// </summary>
        private LimitTextBox TextBoxStepV3;
        private Label lblDcrV3StepFrom;
        private Label lblDCRInputI2From;
        private Label lblCapInputI1From;
        /// <summary>
        /// TextBoxDCRI2 and TextBoxCapI1 are required only in the dcrThreeVolHX4 branch.
        /// </summary>
        private LimitTextBox TextBoxDCRI2;
        private LimitTextBox TextBoxCapI1;
        private Label lblDCRI2Intput;
        private Label lblCapI1Intput;
        private ToolTip toolTip1;
        private GroupPanel groupDcrV4;
        private Label lblDcrV4Cycle;
        private LimitTextBox TextBoxCycleV4;
        private Label lblDcrV4CycleFrom;
        private Label lblV4Time;
        private LimitTextBox txtV4Time;
        private RadioButton radioV4Time;
        private Label lblV4Seq;
        private LimitTextBox txtV4Seq;
        private RadioButton radioV4Seq;
        private RadioButton radioV4LastRecord;
        private RadioButton radioV4FirstRecord;
        private Label lblDcrV4Step;
        /// <summary>
        /// Required in the dcrThreeVolHX4 and IsTJ_Space / GXReducedResistanceNoDev branches only.
        /// </summary>
        private LimitTextBox TextBoxStepV4;
        private Label lblDcrV4StepFrom;
        private GroupBoxExBorder grpDcirOffset;
        private Panel pnlWCF;
        /// <summary>
        /// The offset-file checks that depend on this box run only in the GXReducedResistance
        /// branch. In any other start mode, checking it enforces nothing.
        /// </summary>
        private CheckBox ckbIsUseDcirOffset;
        private Label labelDcirOffsetFilePath;
        private Button btnSelDcirOffsetFilePath;
        /// <summary>
        /// Must be non-blank whenever ckbIsUseDcirOffset is checked in the GXReducedResistance
        /// branch.
        /// </summary>
        private LimitTextBox TextBoxDcirOffsetFilePath;
        private Label labelDcirOffsetFileChange;
        /// <summary>
        /// Required only when offset is in use and checkBoxFileMatchesBarcode is unchecked.
        /// </summary>
        private ComboBox comboBoxDcirOffsetFileChange;
        private Label labelPlace;
        /// <summary>
        /// Required whenever checkBoxFileMatchesBarcode is checked in the GXReducedResistance
        /// branch, even if ckbIsUseDcirOffset is unchecked.
        /// </summary>
        private LimitTextBox limitTextBoxNumber;
        private Label labelPre;
        private CheckBox checkBoxFileMatchesBarcode;
        private RadioButton radioBtnCal3;
        private Label label12;
        private Label label2;
        /// <summary>
        /// lmtxtKValueHX4 and lmtxtAValueHX4 are not checked by OnApply.
        /// </summary>
        private LimitTextBox lmtxtKValueHX4;
        private Label label1;
        private LimitTextBox lmtxtAValueHX4;
        private PanelExBorder panelExBorder2;
        private GroupPanel groupDcrI3;
        private Label lblDcrICycle3;
        private LimitTextBox TextBoxCycle3;
        private Label lblDcrICycleFrom3;
        private Label lblI3Time;
        private LimitTextBox txtI3Time;
        private RadioButton radioI3Time;
        private Label lblI3Seq;
        private LimitTextBox txtI3Seq;
        private RadioButton radioI3Seq;
        private RadioButton radioILastRecord3;
        private RadioButton radioIFirstRecord3;
        private Label lblDcrIStep3;
        /// <summary>
        /// TextBoxCurrent3 and TextBoxCurrent4 are required only in the IsTJ_Space /
        /// GXReducedResistanceNoDev branch.
        /// </summary>
        private LimitTextBox TextBoxCurrent3;
        private Label lblDcrIStepFrom3;
        private GroupPanel groupDcrI4;
        private Label lblDcrICycle4;
        private LimitTextBox TextBoxCycle4;
        private Label lblDcrICycleFrom4;
        private Label lblI4Time;
        private LimitTextBox txtI4Time;
        private RadioButton radioI4Time;
        private Label lblI4Seq;
        private LimitTextBox txtI4Seq;
        private RadioButton radioI4Seq;
        private RadioButton radioILastRecord4;
        private RadioButton radioIFirstRecord4;
        private Label lblDcrIStep4;
        private LimitTextBox TextBoxCurrent4;
        private Label lblDcrIStepFrom4;
        private GroupBoxExBorder groupBoxHLTemp;
        private Panel panel1;
        /// <summary>
        /// Gates the final check in OnApply, which requires all four of txtK1, txtK2, txtA and
        /// txtB. That check is reached only when DcrSelectMode is not 1 and every branch check
        /// passed.
        /// </summary>
        private CheckBox ckbIsUseDcirOffsetTemp;
        private Label lblA;
        /// <summary>
        /// One of the four coefficient boxes tested together. A blank in any of them gives the same
        /// offsetEmpty message.
        /// </summary>
        private LimitTextBox txtA;
        private Label lblB;
        private LimitTextBox txtB;
        private Label lblOffsetTempL;
        private Label lblK2;
        private LimitTextBox txtK2;
        private Label lblOffsetTempH;
        private Label lblK1;
        private LimitTextBox txtK1;

        /// <summary>
        /// Builds the controls first and then calls RefreshLanguage. That order ensures that
        /// RefreshLanguage runs after InitializeComponent has created and assigned the control
        /// fields.
        /// </summary>
        public AutoLineConfigDCR()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Returns true when the page may be applied. Returns false after showing exactly one
        /// message box naming the first blank required field. Checks run in a fixed order: the
        /// manual-input path, then V1/V2, then one start-mode branch, then the temperature offset.
        /// All tests use string.IsNullOrWhiteSpace, so a box holding only spaces counts as empty.
        /// Only blankness is checked here, not numeric range or format.
        /// </summary>
        public override bool OnApply()
        {
            // When DcrSelectMode is 1, only the four manual-input boxes are checked and the method
            // returns true right after them. V1/V2, every start-mode branch and the temperature
            // offset are skipped. For example, mode 1 with TextBoxStepV1 blank still returns true.
            if (_sysConfig.DcrSelectMode == 1)
            {
                // Order here is step, cycle, start, end. If both step and cycle are blank, only
                // DCRParaManualEmpty is shown and the cycle message waits for the next apply.
                if (string.IsNullOrWhiteSpace(TextBoxDcrinputstep.Text))
                {
                    MessageBox.Show(Resource.DCRParaManualEmpty);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(TextBoxDcrinputCycle.Text))
                {
                    MessageBox.Show(Resource.DCRParaCyclelEmpty);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(TextBoxDcrStartV.Text))
                {
                    MessageBox.Show(Resource.DCRParaStaCaplEmpty);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(TextBoxDcrEndV.Text))
                {
                    MessageBox.Show(Resource.DCRParaEndCaplEmpty);
                    return false;
                }

                return true;
            }

            // Reached for any DcrSelectMode other than 1. V1 and V2 step boxes are required for
            // every start mode.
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

            // Record and time boxes are conditional: each is required only while its own radio
            // button is selected. A blank txtV1Seq with radioV1Time selected passes this check.
            if (radioV1Seq.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtV1Seq.Text))
                {
                    MessageBox.Show(Resource.DCRParV1RecordNoEmpty);
                    return false;
                }
            }

            if (radioV1Time.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtV1Time.Text))
                {
                    MessageBox.Show(Resource.DCRParV1TimeNoEmpty);
                    return false;
                }
            }

            if (radioV2Seq.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtV2Seq.Text))
                {
                    MessageBox.Show(Resource.DCRParV2RecordNoEmpty);
                    return false;
                }
            }

            if (radioV2Time.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtV2Time.Text))
                {
                    MessageBox.Show(Resource.DCRParV2TimeNoEmpty);
                    return false;
                }
            }

            // Ten start modes share the two-current rule. Both TextBoxCurrent and TextBoxCurrent2
            // must be filled, plus the I1/I2 record or time box that matches each selected radio.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LiquidesSecondaryPro ||
            _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LiquidTechnologyLIM48 ||
            _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LiquidSecondGrade ||
            _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.INR18650LM32 ||
            _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.SingleStepWorkStepNoDev ||
            _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ChemicalMachineProcess ||
            _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LithiumPolymerLpd ||
            _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LithiumPolymerWM8QMC24H ||
            _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LinaModel || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LithiumPolymerLpdLongStop)
            {
                // TextBoxCurrent is checked before TextBoxCurrent2, so with both blank only the I1
                // message appears.
                if (string.IsNullOrWhiteSpace(TextBoxCurrent.Text))
                {
                    MessageBox.Show(Resource.DCRParI1StepNoEmpty);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(TextBoxCurrent2.Text))
                {
                    MessageBox.Show(Resource.DCRParI2StepNoEmpty);
                    return false;
                }

                if (radioI1Seq.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI1Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParI1RecordNoEmpty);
                        return false;
                    }
                }

                if (radioI1Time.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI1Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParI1TimeNoEmpty);
                        return false;
                    }
                }

                if (radioI2Seq.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI2Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParI2RecordNoEmpty);
                        return false;
                    }
                }

                if (radioI2Time.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI2Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParI2TimeNoEmpty);
                        return false;
                    }
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.dcrThreeVolHX4)
            {
                if (string.IsNullOrWhiteSpace(TextBoxStepV3.Text))
                {
                    MessageBox.Show(Resource.dcrV3StepNotEmpty);
                    return false;
                }

                if (radioV3Seq.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtV3Seq.Text))
                    {
                        MessageBox.Show(Resource.dcrV3RecordNotEmpty);
                        return false;
                    }
                }

                if (radioV3Time.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtV3Time.Text))
                    {
                        MessageBox.Show(Resource.dcrV3TimeNotEmpty);
                        return false;
                    }
                }

                // Checked only after the V3 step, record and time checks pass, so a blank V3 step
                // is reported first.
                if (string.IsNullOrWhiteSpace(TextBoxCapI1.Text))
                {
                    MessageBox.Show(Resource.capI1CurNotEmpty);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(TextBoxDCRI2.Text))
                {
                    MessageBox.Show(Resource.dcrI2CurNotEmpty);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(TextBoxStepV4.Text))
                {
                    MessageBox.Show(Resource.dcrV4StepNotEmpty);
                    return false;
                }

                if (radioV4Seq.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtV4Seq.Text))
                    {
                        MessageBox.Show(Resource.dcrV4RecordNotEmpty);
                        return false;
                    }
                }

                if (radioV4Time.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtV4Time.Text))
                    {
                        MessageBox.Show(Resource.dcrV4TimeNotEmpty);
                        return false;
                    }
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.GXReducedResistance)
            {
                // Uses the single-current messages (DCRParIStepNoEmpty, DCRParIRecordNoEmpty), the
                // same ones as the final else branch.
                if (string.IsNullOrWhiteSpace(TextBoxCurrent.Text))
                {
                    MessageBox.Show(Resource.DCRParIStepNoEmpty);
                    return false;
                }

                if (radioI1Seq.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI1Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParIRecordNoEmpty);
                        return false;
                    }
                }

                if (string.IsNullOrWhiteSpace(TextBoxStepV3.Text))
                {
                    MessageBox.Show(Resource.dcrV3StepNotEmpty);
                    return false;
                }

                if (radioV3Seq.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtV3Seq.Text))
                    {
                        MessageBox.Show(Resource.dcrV3RecordNotEmpty);
                        return false;
                    }
                }

                //dcir偏移
                if (ckbIsUseDcirOffset.Checked && string.IsNullOrWhiteSpace(TextBoxDcirOffsetFilePath.Text))
                {
                    MessageBox.Show(Resource.OffsetFilePathNotEmpty);
                    return false;
                }
                // The changeover choice can be left blank when files are matched by barcode. For
                // example, offset checked with barcode matching checked needs no combo value.
                if (ckbIsUseDcirOffset.Checked && !checkBoxFileMatchesBarcode.Checked && string.IsNullOrWhiteSpace(comboBoxDcirOffsetFileChange.Text))
                {
                    MessageBox.Show(Resource.OffsetFileChangeNotEmpty);
                    return false;
                }
                // This test does not look at ckbIsUseDcirOffset. With offset unchecked but barcode
                // matching checked and the number box blank, the method still returns false.
                if (checkBoxFileMatchesBarcode.Checked && string.IsNullOrWhiteSpace(limitTextBoxNumber.Text))
                {
                    MessageBox.Show(Resource.OffsetFileMatchesBarcodeNumNotEmpty);
                    return false;
                }

            }
            else if (SystemSet.IsTJ_Space(_sysConfigParam.sysSet.StartModee) || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.GXReducedResistanceNoDev)
            {
                if (string.IsNullOrWhiteSpace(TextBoxCurrent.Text))
                {
                    MessageBox.Show(Resource.DCRParI1StepNoEmpty);
                    return false;
                }

                if (string.IsNullOrWhiteSpace(TextBoxCurrent2.Text))
                {
                    MessageBox.Show(Resource.DCRParI2StepNoEmpty);
                    return false;
                }

                if (radioI1Seq.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI1Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParI1RecordNoEmpty);
                        return false;
                    }
                }

                if (radioI1Time.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI1Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParI1TimeNoEmpty);
                        return false;
                    }
                }

                if (radioI2Seq.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI2Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParI2RecordNoEmpty);
                        return false;
                    }
                }

                if (radioI2Time.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI2Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParI2TimeNoEmpty);
                        return false;
                    }
                }
                // The third and fourth currents follow the same pattern as the first two: step box
                // first, then the sequence or time box chosen by the radio.
                if (string.IsNullOrWhiteSpace(TextBoxCurrent3.Text))
                {
                    MessageBox.Show(Resource.DCRParI3StepNoEmpty);
                    return false;
                }

                if (radioI3Seq.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI3Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParI3RecordNoEmpty);
                        return false;
                    }
                }

                if (radioI3Time.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI3Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParI3TimeNoEmpty);
                        return false;
                    }
                }

                if (string.IsNullOrWhiteSpace(TextBoxCurrent4.Text))
                {
                    MessageBox.Show(Resource.DCRParI4StepNoEmpty);
                    return false;
                }

                if (radioI4Seq.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI4Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParI4RecordNoEmpty);
                        return false;
                    }
                }

                if (radioI4Time.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI4Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParI4TimeNoEmpty);
                        return false;
                    }
                }

                // V3 and V4 are checked only after all four currents pass. A blank V3 step is
                // reported only once I1 through I4 are complete.
                if (string.IsNullOrWhiteSpace(TextBoxStepV3.Text))
                {
                    MessageBox.Show(Resource.dcrV3StepNotEmpty);
                    return false;
                }

                if (radioV3Seq.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtV3Seq.Text))
                    {
                        MessageBox.Show(Resource.dcrV3RecordNotEmpty);
                        return false;
                    }
                }

                if (radioV3Time.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtV3Time.Text))
                    {
                        MessageBox.Show(Resource.dcrV3TimeNotEmpty);
                        return false;
                    }
                }

                if (string.IsNullOrWhiteSpace(TextBoxStepV4.Text))
                {
                    MessageBox.Show(Resource.dcrV4StepNotEmpty);
                    return false;
                }

                if (radioV4Seq.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtV4Seq.Text))
                    {
                        MessageBox.Show(Resource.dcrV4RecordNotEmpty);
                        return false;
                    }
                }

                if (radioV4Time.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtV4Time.Text))
                    {
                        MessageBox.Show(Resource.dcrV4TimeNotEmpty);
                        return false;
                    }
                }
            }
            else
            {
                if (string.IsNullOrWhiteSpace(TextBoxCurrent.Text))
                {
                    MessageBox.Show(Resource.DCRParIStepNoEmpty);
                    return false;
                }

                if (radioI1Seq.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI1Seq.Text))
                    {
                        MessageBox.Show(Resource.DCRParIRecordNoEmpty);
                        return false;
                    }
                }
                if (radioI1Time.Checked)
                {
                    if (string.IsNullOrWhiteSpace(txtI1Time.Text))
                    {
                        MessageBox.Show(Resource.DCRParITimeNoEmpty);
                        return false;
                    }
                }
            }

            // Runs after whichever start-mode branch passed. Since any earlier failure returns
            // first, at most one message is ever shown per apply.
            if (ckbIsUseDcirOffsetTemp.Checked)
            {
                // A single blank among the four coefficient boxes fails the check. There is no
                // separate message per box.
                if (string.IsNullOrWhiteSpace(txtK1.Text) || string.IsNullOrWhiteSpace(txtK2.Text) || string.IsNullOrWhiteSpace(txtA.Text) || string.IsNullOrWhiteSpace(txtB.Text))
                {
                    MessageBox.Show(Resource.offsetEmpty);
                    return false;
                }
            }
            // Reached only when every applicable check found a non-blank value.
            return true;
        }
    }
}
