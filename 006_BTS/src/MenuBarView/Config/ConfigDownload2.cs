/*
 * Shows and collects download and Excel export settings. SetConfigToDisplay fills the controls,
 * taking export mode, report type and start mode from the passed SystemSet and every other setting
 * from the SystemDA in _sysDa. GetConfigFromDisplay writes the controls back along the same split,
 * so afterwards the caller reads the second half through SysDa. The custom-report button can
 * replace _sysDa and set _isNewSysDa, which changes how the next GetConfigFromDisplay builds its
 * result. Clicks on the export panels, their labels and radio buttons, and the form itself are
 * forwarded through OnClicked.
 */
using System;
using System.Windows.Forms;
using CommonCtrl;
using Common.Nda.Curve;
using static Common.Unit;
using Common;
using Common.Resource;

namespace BTS.MenuBarView.Config
{
    public partial class ConfigDownload2 : Form
    {
        /// <summary>
        /// Holds the settings not kept in SystemSet. GetConfigFromDisplay (unless _isNewSysDa is
        /// set) and an accepted custom-report dialog both replace this instance, so a reference
        /// taken earlier through SysDa no longer sees later changes.
        /// </summary>
        private SystemDA _sysDa = new SystemDA();
        /// <summary>
        /// Set true only after the custom-report dialog returns OK. The shown code never sets it
        /// back, so from then on GetConfigFromDisplay updates that instance in place instead of
        /// rebuilding it.
        /// </summary>
        private bool _isNewSysDa = false;
        /// <summary>
        /// Lets the caller supply its own SystemDA before SetConfigToDisplay and read the result
        /// after GetConfigFromDisplay.
        /// </summary>
        public SystemDA SysDa
        {
            get { return _sysDa; }
            set { _sysDa = value; }
        }
        /// <summary>
        /// Copied from the SystemSet in SetConfigToDisplay and passed to the custom-report dialog.
        /// Until that call it holds the enum's default value.
        /// </summary>
        private SystemSet.StartMode _startMode;

        public ConfigDownload2()
        {
            InitializeComponent();
            RefreshLanguage();
            // Initialises the field's own instance, so the form has values to show even if the
            // caller never assigns SysDa.
            _sysDa.Init();
        }

        /// <summary>
        /// 当前类语言刷新
        /// </summary>
        private void RefreshLanguage()
        {
            // Replaces the designer captions with localized strings. It must run after
            // InitializeComponent, which creates the controls.
            lblDownloadAuxMode.Text = Resource.dataDownloadMode;
            checkBoxDownloadExportAux.Text = Resource.exportAuxData;
            checkBoxDownloadExportNoAux.Text = Resource.notExportAuxData;
            lblExportRPTType.Text = Resource.exportprttype;
            checkBoxMergeMainAux.Text = Resource.mainAuxMerge;
            checkBoxLayer.Text = Resource.layerRpt;
            checkBoxCustom.Text = Resource.customRpt;
            checkBoxGeneralReport.Text = Resource.exportGeneral;
            checkBoxFormReport.Text = Resource.exportForm;
            checkBoxSimReport.Text = Resource.exportSim;   
            btnCustomParamSet.Text = Resource.paramSet;
            lblCycle.Text = Resource.cycleCountType;
            cbCC_DC.Text = Resource.CC_DC;
            cbDC_CC.Text = Resource.DC_CC;
            cbStepDefault.Text = Resource.defaultStepType;
            cbStepRange.Text = Resource.startStep;
            lblStepCount.Text = Resource.stepCount;
            lblSupperCap.Text = Resource.SupperCapVoltRange;
            lblPlatVolt.Text = Resource.platVolt;
            cbPlatVolt1.Text = Resource.firstDCStepInCycle;
            cbPlatVolt2.Text = Resource.secondDCStepInCycle;
            lblAttRateCycleID.Text = Resource.AttRateCycleID;
            lblChgDchgEff.Text = Resource.chgDchgEff;
            checkBoxSingleStep.Text = Resource.singleStepTimeProgram;
            checkBoxCap.Text = Resource.enableCapAccumulation;
            lblExportThreadCount.Text = Resource.exportThreadCount;
            lblExcelMaxRow.Text = Resource.excelMaxRow;
            lblLayerReportAbsTime.Text = Resource.layerReportAbsTime;
            rbStepStartTime.Text = Resource.stepStartTime;
            rbStepEndTime.Text = Resource.stepEndTime;
            checkBoxSimAsDC.Text = Resource.simAsDC;
        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            _startMode = sysSet.StartModee;
            //excel
            if (sysSet.IsExportAux)
            {
                // Exactly one of the two export-mode buttons is set here. GetConfigFromDisplay
                // treats any state other than this button being checked as "no aux".
                checkBoxDownloadExportAux.Checked = true;
            }
            else
            {
                checkBoxDownloadExportNoAux.Checked = true;
            }

            checkBoxMergeMainAux.Checked = sysSet.IsMergeMainAux;

            // Any report type other than the four listed, Layer included, selects the
            // layered-report button.
            switch (sysSet.ReportType)
            {
                case SystemDA.ExportType.Custom:
                    checkBoxCustom.Checked = true;
                    break;
                case SystemDA.ExportType.General:
                    checkBoxGeneralReport.Checked = true;
                    break;
                case SystemDA.ExportType.FORM:
                    checkBoxFormReport.Checked = true;
                    break;
                case SystemDA.ExportType.Sim:
                    checkBoxSimReport.Checked = true;
                    break;
                default:
                    checkBoxLayer.Checked = true;
                    break;
            }

            // There is no default branch, so an unlisted mode leaves all four cycle buttons as
            // they were. Checking cbStepRange raises cbStepRange_CheckedChanged, which enables the
            // step start and count boxes.
            switch (_sysDa.CycleMode.CycleMode)
            {
                case CycleMode.CC_DC:
                    cbCC_DC.Checked = true;
                    break;
                case CycleMode.DC_CC:
                    cbDC_CC.Checked = true;
                    break;
                case CycleMode.Default:
                    cbStepDefault.Checked = true;
                    break;
                case CycleMode.Range:
                    cbStepRange.Checked = true;
                    break;
            }
            txtStepStart.Text = _sysDa.CycleMode.CycleModeStartStep.ToString();
            txtStepCount.Text = _sysDa.CycleMode.CycleModeStepRange.ToString();

            checkBoxSimAsDC.Checked = _sysDa.IsSimAsDC;

            // The voltage range is converted with UnitIndex.Voltage and the other three values
            // with UnitIndex.Power. GetConfigFromDisplay converts each one back with the same unit
            // index.
            txtSupperCapLower.Text = SystemUnit.ToDisplayValueStr(_sysDa.SupperCapL, UnitIndex.Power, 1000f, true, 0);
            txtSupperCapUpper.Text = SystemUnit.ToDisplayValueStr(_sysDa.SupperCapH, UnitIndex.Power, 1000f, true, 0);
            txtPlatVolt.Text = SystemUnit.ToDisplayValueStr(_sysDa.PlatVolt, UnitIndex.Power, 1000f, true, 0);
            txtPlatVoltRange.Text = SystemUnit.ToDisplayValueStr(_sysDa.PlatVoltRange, UnitIndex.Voltage, 1000f, true, 0);
                
            // Any step ID other than 1, such as 0 or 3, selects the second-discharge-step button,
            // and saving then stores 2.
            if (_sysDa.PlatVoltStepID == 1)
            {
                cbPlatVolt1.Checked = true;
            }
            else
            {
                cbPlatVolt2.Checked = true;
            }
            txtAttRateCycleID.Text = _sysDa.AttCycleID.ToString();

            // Items are cleared first so repeated calls do not add duplicates. The order matters:
            // on save, index 0 maps to IsChgDchgEff true and index 1 to false.
            comboBoxChgDchgEff.Items.Clear();
            comboBoxChgDchgEff.Items.Add(Resource.chgcapdchgcap);
            comboBoxChgDchgEff.Items.Add(Resource.dchgcapchgcap);

            if (_sysDa.IsChgDchgEff)
            {
                comboBoxChgDchgEff.SelectedIndex = 0;
            }
            else
            {
                comboBoxChgDchgEff.SelectedIndex = 1;
            }

            checkBoxSingleStep.Checked = _sysDa.IsDisplaySignelStepTime;
            checkBoxCap.Checked = _sysDa.EnableCapAccumulation;
            txtExcelMaxRow.Text = _sysDa.ExcelMaxRow.ToString();
            txtExportThreadCount.Text = _sysDa.ExcelThreadCount.ToString();

            if (_sysDa.StartTimeInLayerReport)
            {
                rbStepStartTime.Checked = true;
            }
            else
            {
                rbStepEndTime.Checked = true;
            }
        }

        /// <summary>
        /// Raised by ConfigDownload_Click with the original sender and arguments.
        /// </summary>
        public event EventHandler OnClicked;

        /// <summary>
        /// A blank text box leaves its target at its current value, which is the initial value
        /// after a rebuild. Numeric text goes through int.Parse, which throws on non-numeric or
        /// overflowing text. The boxes allow nine characters, and 999999999 still fits an int.
        /// </summary>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            //excel
            if (checkBoxDownloadExportAux.Checked)
            {
                sysSet.IsExportAux = true;
            }
            else
            {
                sysSet.IsExportAux = false;
            }

            sysSet.IsMergeMainAux = checkBoxMergeMainAux.Checked;

            // Buttons are tested in order, and with none checked the report type falls back to
            // Layer.
            if (checkBoxCustom.Checked)
            {
                sysSet.ReportType = SystemDA.ExportType.Custom;
            }
            else if (checkBoxGeneralReport.Checked)
            {
                sysSet.ReportType = SystemDA.ExportType.General;
            }
            else if (checkBoxFormReport.Checked)
            {
                sysSet.ReportType = SystemDA.ExportType.FORM;
            }
            else if (checkBoxSimReport.Checked)
            {
                sysSet.ReportType = SystemDA.ExportType.Sim;
            }
            else
            {
                sysSet.ReportType = SystemDA.ExportType.Layer;
            }

            //循环统计方式
            SysCycleMode sysCycleMode = new SysCycleMode();
            // cbStepDefault has no branch, so with it or nothing selected, the mode keeps whatever
            // value a new SysCycleMode starts with.
            if (cbCC_DC.Checked)
            {
                sysCycleMode.CycleMode = CycleMode.CC_DC;
            }
            else if (cbDC_CC.Checked)
            {
                sysCycleMode.CycleMode = CycleMode.DC_CC;
            }              
            else if (cbStepRange.Checked)
            {
                sysCycleMode.CycleMode = CycleMode.Range;
            }

            if (!String.IsNullOrWhiteSpace(txtStepStart.Text))
            {
                sysCycleMode.CycleModeStartStep = Int32.Parse(txtStepStart.Text);
            }

            if (!String.IsNullOrWhiteSpace(txtStepCount.Text))
            {
                sysCycleMode.CycleModeStepRange = Int32.Parse(txtStepCount.Text);
            }

            // Rebuilds _sysDa from Init defaults, carrying over only CustomReport, so any setting
            // not assigned below reverts to its Init value. After an accepted custom-report dialog
            // this step is skipped and the dialog's instance is updated instead.
            if (!_isNewSysDa) 
            {
                SystemDA oldSysDa = _sysDa;
                _sysDa = new SystemDA();
                _sysDa.Init();

                _sysDa.CustomReport = oldSysDa.CustomReport;
                
            }
            _sysDa.CycleMode = sysCycleMode;

            _sysDa.IsSimAsDC = checkBoxSimAsDC.Checked;

            if (!String.IsNullOrWhiteSpace(txtSupperCapUpper.Text))
            {
                _sysDa.SupperCapH = SystemUnit.ToBaseValue(txtSupperCapUpper.Text, UnitIndex.Power);
            }
                
            if (!String.IsNullOrWhiteSpace(txtSupperCapLower.Text))
            {
                _sysDa.SupperCapL = SystemUnit.ToBaseValue(txtSupperCapLower.Text, UnitIndex.Power);
            }
            
            if (!String.IsNullOrWhiteSpace(txtPlatVolt.Text))
            {
                _sysDa.PlatVolt = SystemUnit.ToBaseValue(txtPlatVolt.Text, UnitIndex.Power);
            }
            
            if (!String.IsNullOrWhiteSpace(txtPlatVoltRange.Text))
            {
                _sysDa.PlatVoltRange = SystemUnit.ToBaseValue(txtPlatVoltRange.Text, UnitIndex.Voltage);
            }

            if (cbPlatVolt1.Checked)
            {
                _sysDa.PlatVoltStepID = 1;
            }
            else
            {
                _sysDa.PlatVoltStepID = 2;
            }

            if(!String.IsNullOrWhiteSpace(txtAttRateCycleID.Text))
            {
                _sysDa.AttCycleID = int.Parse(txtAttRateCycleID.Text);
            }

            if (comboBoxChgDchgEff.SelectedIndex == 0)
            {
                _sysDa.IsChgDchgEff = true;
            }
            else
            {
                _sysDa.IsChgDchgEff = false;
            }

            _sysDa.IsDisplaySignelStepTime = (checkBoxSingleStep.Checked);
            _sysDa.EnableCapAccumulation = (checkBoxCap.Checked);

            if (!String.IsNullOrWhiteSpace(txtExcelMaxRow.Text))
            {
                _sysDa.ExcelMaxRow = int.Parse(txtExcelMaxRow.Text);
            }

            // Floors the row limit, so an entry of 500, or 0, is stored as 1000. The text box's
            // Max caps the top at 1048556.
            if (_sysDa.ExcelMaxRow < 1000)
            {
                _sysDa.ExcelMaxRow = 1000;
            }

            if (!String.IsNullOrWhiteSpace(txtExportThreadCount.Text))
            {
                _sysDa.ExcelThreadCount = int.Parse(txtExportThreadCount.Text);
            }

            // The text box allows 0 to 4. A stored value of 0 or less becomes 1, so at least one
            // export task runs.
            if (_sysDa.ExcelThreadCount <= 0)
            {
                _sysDa.ExcelThreadCount = 1;
            }

            // Becomes false when the end-time button is selected or when neither button is.
            _sysDa.StartTimeInLayerReport = rbStepStartTime.Checked;
        }

        private void ConfigDownload_Click(object sender, EventArgs e)
        {
            if (this.OnClicked != null)
            {
                this.OnClicked(sender, e);
            }
        }

        private void btnCustomParamSet_Click(object sender, EventArgs e)
        {
            // Raises OnClicked first, like the other clicks, then opens the dialog on the current
            // CustomReport. On OK, the dialog's CustomReport is replaced by a fresh initialised
            // CustomReportParam before SaveConfig, and a new Init-built SystemDA takes that object
            // as its CustomReport.
            ConfigDownload_Click(sender, e);
            ExportCustom exportCustom = new ExportCustom(_sysDa.CustomReport);
            exportCustom.StartPosition = FormStartPosition.CenterParent;
            exportCustom.StartMode = this._startMode;
            if (exportCustom.ShowDialog() == DialogResult.OK)
            {
                exportCustom.CustomReport = new CustomReportParam();
                exportCustom.CustomReport.Init();
                exportCustom.SaveConfig();

                _sysDa = new SystemDA();
                _sysDa.Init();

                _sysDa.CustomReport = exportCustom.CustomReport;
                _isNewSysDa = true;
            }
        }

        private void cbStepRange_CheckedChanged(object sender, EventArgs e)
        {
            // The start and count boxes are editable only in Range mode. The designer creates them
            // disabled, so they stay disabled until cbStepRange is checked.
            txtStepStart.Enabled = cbStepRange.Checked;
            txtStepCount.Enabled = cbStepRange.Checked;
        }

    }
}
