/*
 * Settings page that moves auto-line test options between its on-screen controls and the shared
 * _sysConfig object. SetConfig fills the page in a fixed order: it localises captions, shows or
 * hides whole option groups according to _sysConfigParam.sysSet.StartModee, copies the stored
 * values into the controls, then re-derives every dependent control's Enabled state from those
 * values. While the user edits, the checkbox handlers keep the Enabled states in step. OnApply
 * runs the validators, each of which shows an error box and returns false on the first problem it
 * finds. GetConfig writes the control values back as raw strings and booleans and performs no
 * checks of its own, so values reach _sysConfig unvalidated unless OnApply has passed first.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.IO;
using System.Linq;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigTestParam : AutoLineConfigForm
    {
        /// <summary>
        /// Only builds the designer controls. No values are loaded here: that waits for SetConfig,
        /// which also needs _sysConfigParam to decide which groups to show.
        /// </summary>
        public AutoLineConfigTestParam()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs four validators in a fixed order and stops at the first failure, so each attempt
        /// shows at most one error box. The order is backup folder, version-file folder, the
        /// dynamic-limit and channel-status groups, then the eliminated-voltage step list. Returns
        /// true only when all four pass.
        /// </summary>
        public override bool OnApply()
        {
            if (!CheckBackupDataDir())
            {
                return false;
            }
            if (!CheckVersionFilePath())
            {
                return false;
            }
            if (!CheckCalculateVolPrt())
            {
                return false;
            }
            if (!CheckEliminateVoltStep())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies each control into its matching _sysConfig member. Numeric fields are stored as
        /// the typed text, not parsed, and a group that is hidden or unchecked still saves whatever
        /// its boxes hold. An exception is logged and swallowed, which leaves _sysConfig with only
        /// the members assigned before the failure updated.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                _sysConfig.IsBackupData = checkBoxBackupDataDirectory.Checked;
                _sysConfig.BackupDataDirectory = textBackupDataDirectory.Text.ToString();
                _sysConfig.IsTimerDelHistory = checkBoxDeleteHistoryData.Checked;

                _sysConfig.IsExportCoolData = checkBoxExportCoolData.Checked;
                _sysConfig.ExportCoolDataInterval = txtExportCoolInterval.Text.ToString();

                _sysConfig.IsChannelState = checkBoxChannelState.Checked;
                _sysConfig.IsWriteVerFile = checkBoxVersionFilePath.Checked;
                _sysConfig.VerFilePath = txtVersionFilePath.Text;


                _sysConfig.IsDynamicVolLimit = checkBoxIsCalculateVolPrt.Checked;
                _sysConfig.SampleCount = txtSampleCount.Text;
                _sysConfig.IsUpperFormula = checkBoxUpperFormula.Checked;
                _sysConfig.IsLowerFormula = checkBoxLowerFormula.Checked;
                _sysConfig.UpperFactor = txtUpperLimit.Text;
                _sysConfig.LowerFactor = txtLowerLimit.Text;

                _sysConfig.IsDynamicCapLimit = checkBoxCapacityScatterCalculat.Checked;
                _sysConfig.CapStep = txtCapStep.Text;
                _sysConfig.TestCount = txtTestCount.Text;
                _sysConfig.IsCapUpperFormula = checkBoxCapUpperFormula.Checked;
                _sysConfig.IsCapLowerFormula = checkBoxCapLowerFormula.Checked;
                _sysConfig.CapUpperFactor = txtCapUpperLimit.Text;
                _sysConfig.CapLowerFactor = txtCapLowerLimit.Text;

                _sysConfig.IsChannelStatus = checkBoxChannelStatus.Checked;
                _sysConfig.StrUpdataTime = txtTime.Text;

                _sysConfig.StrPrtCount = textPrtCount.Text;
                _sysConfig.IsChannelAlarm = checkBoxTip.Checked;
                _sysConfig.IsSecondPrtAlarm = checkBoxsecondPrt.Checked;
                _sysConfig.IsPrtCount = checkBoxPrtCount.Checked;

                _sysConfig.IsEliminateVoltStep = checkBoxDelVolt.Checked;
                _sysConfig.StrEliminateVoltStep = textBoxDelVolt.Text;
                _sysConfig.RemoveCount = txtRemoveCount.Text;

                _sysConfig.IsCustomComputerName = ckCustomComputerName.Checked;
                _sysConfig.ComputerName = txtComputerName.Text;

                // 通断测试 模式流程路径
                _sysConfig.OnOffPath = txtPath.Text;
                // txtPath is read-only, so its text can only come from SetConfig or from the file
                // dialog in btnOnOffpath_Click.
                _sysConfig.bOnOff = ckOnOffTest.Checked;

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Captions and group visibility are set before any values are loaded. Assigning Checked
        /// raises CheckedChanged when the value changes, so handlers can run while later controls
        /// still hold old values; for example CalculateVolPrtChecked reads checkBoxTip before
        /// checkBoxTip is assigned. ControlsCheckInit at the end recomputes all those Enabled
        /// states from the final values. InitHideAutomaticLayout receives the page only after every
        /// visibility change is done. An exception is logged and the rest of the load is skipped.
        /// </summary>
        public override void SetConfig()
        {
            try
            {
                RefreshLanguage();
                // This must run before the values are assigned, because every visibility decision
                // depends only on the start mode and not on the loaded settings.
                ControlsHiddenInit();
                checkBoxBackupDataDirectory.Checked = _sysConfig.IsBackupData;
                textBackupDataDirectory.Text = _sysConfig.BackupDataDirectory;
                checkBoxDeleteHistoryData.Checked = _sysConfig.IsTimerDelHistory;

                checkBoxExportCoolData.Checked = _sysConfig.IsExportCoolData;
                txtExportCoolInterval.Text = _sysConfig.ExportCoolDataInterval;

                checkBoxChannelState.Checked = _sysConfig.IsChannelState;
                checkBoxVersionFilePath.Checked = _sysConfig.IsWriteVerFile;
                txtVersionFilePath.Text = _sysConfig.VerFilePath;

                checkBoxIsCalculateVolPrt.Checked = _sysConfig.IsDynamicVolLimit;
                txtSampleCount.Text = _sysConfig.SampleCount;
                checkBoxUpperFormula.Checked = _sysConfig.IsUpperFormula;
                checkBoxLowerFormula.Checked = _sysConfig.IsLowerFormula;
                txtLowerLimit.Text = _sysConfig.LowerFactor;
                txtUpperLimit.Text = _sysConfig.UpperFactor;

                checkBoxCapacityScatterCalculat.Checked = _sysConfig.IsDynamicCapLimit;
                txtCapStep.Text = _sysConfig.CapStep;
                txtTestCount.Text = _sysConfig.TestCount;
                checkBoxCapUpperFormula.Checked = _sysConfig.IsCapUpperFormula;
                checkBoxCapLowerFormula.Checked = _sysConfig.IsCapLowerFormula;
                txtCapUpperLimit.Text = _sysConfig.CapUpperFactor;
                txtCapLowerLimit.Text = _sysConfig.CapLowerFactor;

                checkBoxChannelStatus.Checked = _sysConfig.IsChannelStatus;
                txtTime.Text = _sysConfig.StrUpdataTime;

                textPrtCount.Text = _sysConfig.StrPrtCount;
                checkBoxTip.Checked = _sysConfig.IsChannelAlarm;
                checkBoxsecondPrt.Checked = _sysConfig.IsSecondPrtAlarm;
                checkBoxPrtCount.Checked = _sysConfig.IsPrtCount;
                checkBoxDelVolt.Checked = _sysConfig.IsEliminateVoltStep;
                textBoxDelVolt.Text = _sysConfig.StrEliminateVoltStep;
                txtRemoveCount.Text = _sysConfig.RemoveCount;

                ckCustomComputerName.Checked = _sysConfig.IsCustomComputerName;
                txtComputerName.Text = _sysConfig.ComputerName;

                // 通断测试 模式流程路径
                txtPath.Text = _sysConfig.OnOffPath;
                ckOnOffTest.Checked = _sysConfig.bOnOff;

                // This re-applies every Enabled rule now that all checkboxes hold their stored
                // values, overriding anything the CheckedChanged handlers set during the partial
                // load above.
                ControlsCheckInit();
                InitHideAutomaticLayout(this);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the designer captions with resource strings for the current language. The
        /// voltage and capacity groups share the UpperFormula/LowerFormula captions and the
        /// UpperFactor/LowerFactor tooltips. The comparison signs and the '(2-5-...)' step-format
        /// hint are appended in code rather than taken from resources. toolTip1 carries the extra
        /// hints for the history-delete checkbox, the factor boxes and the step list.
        /// </summary>
        private void RefreshLanguage()
        {
            checkBoxBackupDataDirectory.Text = Common.Resource.Resource.BackupDataDirectory;
            checkBoxExportCoolData.Text = Common.Resource.Resource.ExportCoolData;
            checkBoxChannelState.Text = Common.Resource.Resource.ExportChannelState;
            checkBoxVersionFilePath.Text = Common.Resource.Resource.VersionFilePath;
            toolTip1.SetToolTip(checkBoxDeleteHistoryData, Common.Resource.Resource.DeleteHistoryInterval);
            labSampleCount.Text = Common.Resource.Resource.SampleCount;
            checkBoxIsCalculateVolPrt.Text = Common.Resource.Resource.IsCalculateVolPrt;
            checkBoxUpperFormula.Text = Common.Resource.Resource.UpperFormula;
            checkBoxLowerFormula.Text = Common.Resource.Resource.LowerFormula;
            toolTip1.SetToolTip(txtUpperLimit, Common.Resource.Resource.UpperFactor);
            toolTip1.SetToolTip(txtLowerLimit, Common.Resource.Resource.LowerFactor);
            checkBoxCapacityScatterCalculat.Text = Common.Resource.Resource.CapScatterPrt;

            // The capacity step caption is built by joining two resource strings, so its wording
            // depends on both entries.
            labCapStep.Text = Common.Resource.Resource.cap + Common.Resource.Resource.TimesTheValueOfStep;
            labTestCount.Text = Common.Resource.Resource.TestCount + " ≤"; 
            labNoCalculate.Text = Common.Resource.Resource.NoCalculate;
            checkBoxCapUpperFormula.Text = Common.Resource.Resource.UpperFormula;
            checkBoxCapLowerFormula.Text = Common.Resource.Resource.LowerFormula;

            checkBoxChannelStatus.Text = Common.Resource.Resource.chlStatus;
            lblData.Text = Common.Resource.Resource.UpdateInterval;
            groupPrtCount.Text = Common.Resource.Resource.PrtChlCount;
            checkBoxPrtCount.Text = Common.Resource.Resource.PrtChlCount + " ≥";
            lblPrtCountEx.Text = Common.Resource.Resource.ChlprtTip;
            checkBoxTip.Text = Common.Resource.Resource.chlPrt + Common.Resource.Resource.Alarm;
            checkBoxsecondPrt.Text = Common.Resource.Resource.secondPrt + Common.Resource.Resource.Alarm;

            toolTip1.SetToolTip(txtCapUpperLimit, Common.Resource.Resource.UpperFactor);
            toolTip1.SetToolTip(txtCapLowerLimit, Common.Resource.Resource.LowerFactor);
            checkBoxDeleteHistoryData.Text = Common.Resource.Resource.DeleteHistoryDat;
            groupPanelExportData.Text = Common.Resource.Resource.DataExport;

            checkBoxDelVolt.Text = Common.Resource.Resource.EliminateVoltageStep + "(2-5-...)";
            toolTip1.SetToolTip(textBoxDelVolt, Common.Resource.Resource.SeparateDiffSteps);
            lblRemoveCount.Text = Common.Resource.Resource.RemoveCount;
            lblComputerName.Text = Common.Resource.Resource.ComputerName;
            ckCustomComputerName.Text = Common.Resource.Resource.customComputerName;

            lblPath.Text = Common.Resource.Resource.FlowDir;
            ckOnOffTest.Text = Common.Resource.Resource.OnOffTest;
        }

        private void checkBoxBackupDataDirectory_CheckedChanged(object sender, EventArgs e)
        {
            BackupDataDirectoryChecked();
        }

        /// <summary>
        /// Folder picker. The chosen path is copied into the box only on OK, so cancelling keeps
        /// the previous text. Whether the folder exists is checked later by CheckBackupDataDir, not
        /// here.
        /// </summary>
        private void btnBackupDataDirectory_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog dlg = new CommonOpenFileDialog();
            dlg.IsFolderPicker = true;
            if (dlg.ShowDialog() == CommonFileDialogResult.Ok)
            {
                textBackupDataDirectory.Text = dlg.FileName;
            }
        }

        private void checkBoxExportCoolData_CheckedChanged(object sender, EventArgs e)
        {
            ExportCoolDataChecked();
        }

        private void checkBoxVersionFilePath_CheckedChanged(object sender, EventArgs e)
        {
            VersionFilePathChecked();
        }

        private void checkBoxIsCalculateVolPrt_CheckedChanged(object sender, EventArgs e)
        {
            CalculateVolPrtChecked();
        }

        private void checkBoxUpperFormula_CheckedChanged(object sender, EventArgs e)
        {
            UpperFormulaChecked();
        }

        private void checkBoxLowerFormula_CheckedChanged(object sender, EventArgs e)
        {
            LowerFormulaChecked();
        }

        /// <summary>
        /// Routes to CalculateVolPrtChecked, the same method the voltage checkbox uses. That method
        /// recomputes the voltage, capacity and alarm groups together, so toggling capacity also
        /// refreshes the other two.
        /// </summary>
        private void checkBoxCapacityScatterCalculat_CheckedChanged(object sender, EventArgs e)
        {
            CalculateVolPrtChecked();
        }

        private void checkBoxCapUpperFormula_CheckedChanged(object sender, EventArgs e)
        {
            CapUpperFormulaChecked();
        }

        private void checkBoxCapLowerFormula_CheckedChanged(object sender, EventArgs e)
        {
            CapLowerFormulaChecked();
        }

        /// <summary>
        /// txtTime is driven only by this handler; ControlsCheckInit does not touch it, so its
        /// Enabled state changes only when this event fires.
        /// </summary>
        private void checkBoxChannelStatus_CheckedChanged(object sender, EventArgs e)
        {
            txtTime.Enabled = checkBoxChannelStatus.Checked;
        }

        private void checkBoxDelVolt_CheckedChanged(object sender, EventArgs e)
        {
            EliminateVoltStep();
        }
        private void ckCustomComputerName_CheckedChanged(object sender, EventArgs e)
        {
            CustomComputerName();
        }

        private void ckOnOffTest_CheckedChanged(object sender, EventArgs e)
        {
            OnOffTest();
        }

        /// <summary>
        /// Turning the channel alarm on enables the count box directly, whatever checkBoxPrtCount
        /// holds. checkBoxPrtCount_CheckedChanged sets it again whenever that box is toggled.
        /// </summary>
        private void checkBoxTip_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxsecondPrt.Enabled = checkBoxTip.Checked;
            checkBoxPrtCount.Enabled = checkBoxTip.Checked;
            textPrtCount.Enabled = checkBoxTip.Checked;
        }

        private void checkBoxPrtCount_CheckedChanged(object sender, EventArgs e)
        {
            textPrtCount.Enabled = checkBoxPrtCount.Checked;
        }

        /// <summary>
        /// The version information location is chosen as a folder, which matches the
        /// Directory.Exists test in CheckVersionFilePath.
        /// </summary>
        private void btnVersionFilePath_Click(object sender, EventArgs e)
        {
            CommonOpenFileDialog dlg = new CommonOpenFileDialog();
            dlg.IsFolderPicker = true;
            if (dlg.ShowDialog() == CommonFileDialogResult.Ok)
            {
                txtVersionFilePath.Text = dlg.FileName;
            }
        }

        /// <summary>
        /// The text box and its browse button are enabled or disabled together with the checkbox.
        /// </summary>
        private void BackupDataDirectoryChecked()
        {
            if (checkBoxBackupDataDirectory.Checked)
            {
                textBackupDataDirectory.Enabled = true;
                btnBackupDataDirectory.Enabled = true;
            }
            else
            {
                textBackupDataDirectory.Enabled = false;
                btnBackupDataDirectory.Enabled = false;
            }
        }

        private void ExportCoolDataChecked()
        {
            if (checkBoxExportCoolData.Checked)
            {
                txtExportCoolInterval.Enabled = true;
            }
            else
            {
                txtExportCoolInterval.Enabled = false;
            }
        }

        private void VersionFilePathChecked()
        {
            if (checkBoxVersionFilePath.Checked)
            {
                txtVersionFilePath.Enabled = true;
                btnVersionFilePath.Enabled = true;
            }
            else
            {
                txtVersionFilePath.Enabled = false;
                btnVersionFilePath.Enabled = false;
            }
        }

        /// <summary>
        /// Recomputes Enabled states for three groups from their master checkboxes. When a master
        /// is on, each factor box follows its own formula checkbox through the helper methods; when
        /// it is off, those boxes are forced off. For example, voltage on with upper formula
        /// checked and lower unchecked gives txtUpperLimit enabled and txtLowerLimit disabled,
        /// while voltage off disables both.
        /// </summary>
        private void CalculateVolPrtChecked()
        {
            bool bChkDynamicVol = checkBoxIsCalculateVolPrt.Checked;
            bool bChkDynamicCap = checkBoxCapacityScatterCalculat.Checked;
            bool bChkPrtActive = checkBoxTip.Checked;

            //enable or disable VolStds
            txtSampleCount.Enabled = bChkDynamicVol;
            txtRemoveCount.Enabled = bChkDynamicVol;
            checkBoxUpperFormula.Enabled = bChkDynamicVol;
            checkBoxLowerFormula.Enabled = bChkDynamicVol;
            checkBoxDelVolt.Enabled = bChkDynamicVol;

            //enable or disable capacity
            txtCapStep.Enabled = bChkDynamicCap;
            txtTestCount.Enabled = bChkDynamicCap;
            checkBoxCapUpperFormula.Enabled = bChkDynamicCap;
            checkBoxCapLowerFormula.Enabled = bChkDynamicCap;

            //enable or disable protection alarm
            checkBoxsecondPrt.Enabled = bChkPrtActive;
            checkBoxPrtCount.Enabled = bChkPrtActive;

            // The helpers are used only when the group is on; otherwise the boxes are cleared
            // directly so they can't stay enabled under an unchecked master.
            if (bChkDynamicVol)
            {
                UpperFormulaChecked();
                LowerFormulaChecked();
                EliminateVoltStep();
            }
            else 
            {
                txtUpperLimit.Enabled = bChkDynamicVol;
                txtLowerLimit.Enabled = bChkDynamicVol;
                textBoxDelVolt.Enabled = bChkDynamicVol;
            }

            if (bChkDynamicCap)
            {
                CapUpperFormulaChecked();
                CapLowerFormulaChecked();
            }
            else
            {
                txtCapUpperLimit.Enabled = bChkDynamicCap;
                txtCapLowerLimit.Enabled = bChkDynamicCap;
            }

            // Both branches leave textPrtCount.Enabled equal to checkBoxTip.Checked: tip on with
            // count on gives true, tip on with count off gives true, and tip off gives false.
            if (bChkPrtActive && checkBoxPrtCount.Checked)
            {
                textPrtCount.Enabled = checkBoxPrtCount.Checked;
            }
            else 
            {
                textPrtCount.Enabled = bChkPrtActive;
            }

        }

        /// <summary>
        /// Each of these helpers sets a factor or path box from its own checkbox only; callers
        /// decide whether the master group is on.
        /// </summary>
        private void UpperFormulaChecked()
        {
            txtUpperLimit.Enabled = checkBoxUpperFormula.Checked;
        }

        private void LowerFormulaChecked()
        {
            txtLowerLimit.Enabled = checkBoxLowerFormula.Checked;
        }
        private void CapUpperFormulaChecked()
        {
            txtCapUpperLimit.Enabled = checkBoxCapUpperFormula.Checked;
        }

        private void CapLowerFormulaChecked()
        {
            txtCapLowerLimit.Enabled = checkBoxCapLowerFormula.Checked;
        }

        private void EliminateVoltStep()
        {
            textBoxDelVolt.Enabled = checkBoxDelVolt.Checked;
        }

        private void CustomComputerName()
        {
            txtComputerName.Enabled = ckCustomComputerName.Checked;
        }

        //通断测试
        private void OnOffTest()
        {
            // The path box and its browse button are enabled together.
            txtPath.Enabled = ckOnOffTest.Checked;
            btnOnOffpath.Enabled = ckOnOffTest.Checked;
        }


        /// <summary>
        /// Defaults to true. ControlsHiddenInit is the only caller shown and passes no argument, so
        /// the backup controls are shown every time the page loads.
        /// </summary>
        private void BackupDataDirectoryVisible(bool bVisible = true)
        {
            checkBoxBackupDataDirectory.Visible = bVisible;
            textBackupDataDirectory.Visible = bVisible;
            btnBackupDataDirectory.Visible = bVisible;
        }

        /// <summary>
        /// Shows or hides the cool-data checkbox, its interval box and its unit label as one unit,
        /// so the label never appears without its field.
        /// </summary>
        private void ExportCoolDataVisible(bool bVisible = true)
        {
            checkBoxExportCoolData.Visible = bVisible;
            txtExportCoolInterval.Visible = bVisible;
            lblExportCoolIntervalUnit.Visible = bVisible;
        }

        /// <summary>
        /// Each helper decides visibility from the start mode alone and runs before any values are
        /// loaded.
        /// </summary>
        private void ControlsHiddenInit()
        {
            BackupDataDirectoryVisible();
            ExportCoolDataVisibleInit();
            ChannelStateVisible();
            CalculateVolPrtVisible();
        }


        /// <summary>
        /// The controls are hidden first and then shown again only in the AgingGrade,
        /// FormationGrade and FormationAndCapaGrade start modes.
        /// </summary>
        private void ExportCoolDataVisibleInit()
        {
            ExportCoolDataVisible(false);
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.AgingGrade ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FormationGrade ||
                // 化成分容模式
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FormationAndCapaGrade)
            {
                ExportCoolDataVisible();
            }
        }

        /// <summary>
        /// Each block tests the start mode independently, so one mode can show several groups. For
        /// example, CusTimeGrade shows checkBoxChannelState, groupBoxChannelStatus, groupPrtCount
        /// and grpOnOffTestProgess, while IRTest shows only groupPrtCount.
        /// </summary>
        private void ChannelStateVisible()
        {
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CusTime ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CusTimeGrade ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.OnOffTest ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.AgingGrade)
            {
                checkBoxChannelState.Visible = true;
            }
            else
            {
                checkBoxChannelState.Visible = false;
            }
                 
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CusTime
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CusTimeGrade)
            {
                groupBoxChannelStatus.Visible = true;
            }
            else 
            {
                groupBoxChannelStatus.Visible = false;
            }

            
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CusTimeGrade
                || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.IRTest)
            {
                groupPrtCount.Visible = true;
            }
            else
            {
                groupPrtCount.Visible = false;
            }

            // This branch only hides; no branch here sets checkBoxsecondPrt visible.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.IRTest)
            {
                checkBoxsecondPrt.Visible = false;
            }

            // The on/off-test group is only ever made visible here. Its hidden state in other
            // modes comes from the designer setting Visible to false.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CusTimeGrade ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.OnOffTest)
            {
                grpOnOffTestProgess.Visible = true;
            }

        }

        /// <summary>
        /// The voltage and capacity limit groups share one condition and appear or disappear
        /// together. The computer-name group appears only in ContaminationGrade.
        /// </summary>
        private void CalculateVolPrtVisible()
        {
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.FormationGrade ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CusTime ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.CusTimeGrade ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.AgingGrade)
            {
                groupBoxCalculateVolPrt.Visible = true;
                groupBoxCapScatterCalculat.Visible = true;
            }
            else
            {
                groupBoxCalculateVolPrt.Visible = false;
                groupBoxCapScatterCalculat.Visible = false;
            }
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.ContaminationGrade)
            {
                groupComputerName.Visible = true;
            }
            else
            {
                groupComputerName.Visible = false;
            }  
        }

        /// <summary>
        /// Re-applies every Enabled rule from the loaded values. The formula and voltage-step
        /// helpers run again after CalculateVolPrtChecked, so each factor box ends up following its
        /// own checkbox even when its master group is off.
        /// </summary>
        private void ControlsCheckInit()
        {
            BackupDataDirectoryChecked();
            ExportCoolDataChecked();
            VersionFilePathChecked();
            CalculateVolPrtChecked();
            UpperFormulaChecked();
            LowerFormulaChecked();
            CapUpperFormulaChecked();
            CapLowerFormulaChecked();
            EliminateVoltStep();
            CustomComputerName();
            OnOffTest();
        }

        /// <summary>
        /// Tested only when backup is enabled. Blank or whitespace text fails first, then a path
        /// that is not an existing directory fails. The folder is never created here.
        /// </summary>
        private bool CheckBackupDataDir()
        {
            if (checkBoxBackupDataDirectory.Checked)
            {
                if (string.IsNullOrWhiteSpace(textBackupDataDirectory.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.BackupDataDirNull, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                if (!Directory.Exists(textBackupDataDirectory.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.BackupDataDirNotExists, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Applies the same two-step test as CheckBackupDataDir, blank text first and then a
        /// missing directory, to the version-file folder.
        /// </summary>
        private bool CheckVersionFilePath()
        {
            if (checkBoxVersionFilePath.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtVersionFilePath.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.VersionFilePathNull, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                if (!Directory.Exists(txtVersionFilePath.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.VersionFilePathNotExists, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Group rules: dynamic voltage needs a sample count and at least one of the upper or lower
        /// formulas; capacity scatter needs a step and at least one formula; channel status needs
        /// an update interval. Only emptiness is tested, and none of the texts are parsed as
        /// numbers here.
        /// </summary>
        private bool CheckCalculateVolPrt()
        {
            if (checkBoxIsCalculateVolPrt.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtSampleCount.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.SampleCountEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                if (!(checkBoxUpperFormula.Checked || checkBoxLowerFormula.Checked))
                {
                    MessageBox.Show(Common.Resource.Resource.UpperLowerNoChecck, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            if (checkBoxCapacityScatterCalculat.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtCapStep.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.stepID + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
                if (!(checkBoxCapUpperFormula.Checked || checkBoxCapLowerFormula.Checked))
                {
                    MessageBox.Show(Common.Resource.Resource.UpperLowerNoChecck, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            if (checkBoxChannelStatus.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtTime.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.Update+ Common.Resource.Resource.timeInterval + Common.Resource.Resource.cannotBeEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return false;
                }
            }
            // The factor checks run even when the master group is unchecked, because each one
            // looks only at its own formula checkbox. A checked formula with a blank factor
            // therefore fails even inside a disabled group.
            if (!CheckUpperFormula())
            {
                return false;
            }
            if (!CheckLowerFormula())
            {
                return false;
            }
            if (!CheckCapUpperFormula())
            {
                return false;
            }
            if (!CheckCapLowerFormula())
            {
                return false;
            }
            return true;
        }

        private bool CheckUpperFormula()
        {
            if (checkBoxUpperFormula.Checked&&string.IsNullOrWhiteSpace(txtUpperLimit.Text))
            {
                MessageBox.Show(Common.Resource.Resource.UpperFactorEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            return true;
        }

        private bool CheckLowerFormula()
        {
            if (checkBoxLowerFormula.Checked && string.IsNullOrWhiteSpace(txtLowerLimit.Text))
            {
                MessageBox.Show(Common.Resource.Resource.LowerFactorEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            return true;
        }
        private bool CheckCapUpperFormula()
        {
            if (checkBoxCapUpperFormula.Checked && string.IsNullOrWhiteSpace(txtCapUpperLimit.Text))
            {
                MessageBox.Show(Common.Resource.Resource.UpperFactorEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            return true;
        }

        private bool CheckCapLowerFormula()
        {
            if (checkBoxCapLowerFormula.Checked && string.IsNullOrWhiteSpace(txtCapLowerLimit.Text))
            {
                MessageBox.Show(Common.Resource.Resource.LowerFactorEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs only when both dynamic voltage and step elimination are checked. The text is split
        /// on '-' and every piece must be non-blank: '2-5-8' passes, while '2--5' and '2-5-' fail
        /// on an empty piece. An empty box fails too, as the single piece ''. The pieces are not
        /// checked to be numbers, so 'a-b' passes.
        /// </summary>
        private bool CheckEliminateVoltStep()
        {
            if (checkBoxIsCalculateVolPrt.Checked && checkBoxDelVolt.Checked)
            {
                string[] strVolt = textBoxDelVolt.Text.Split('-');
                for (int nIndex = 0;nIndex < strVolt.Count();nIndex ++)
                {
                    if (string.IsNullOrWhiteSpace(strVolt[nIndex]))
                    {
                        MessageBox.Show(Common.Resource.Resource.VoltStepIsNull, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return false;
                    }
                }
            }
            return true;
        }

        //通断测试路径
        private void btnOnOffpath_Click(object sender, EventArgs e)
        {
            // Picks an existing .xml flow file. CheckPathExists and CheckFileExists make the
            // dialog refuse a missing file before OK can be pressed, and txtPath is updated only
            // on OK.
            OpenFileDialog openFileDialogUpdataRep = new OpenFileDialog();
            openFileDialogUpdataRep.Filter = "*.xml|*.xml";
            openFileDialogUpdataRep.ValidateNames = true;
            openFileDialogUpdataRep.CheckPathExists = true;
            openFileDialogUpdataRep.CheckFileExists = true;
            if (System.Windows.Forms.DialogResult.OK == openFileDialogUpdataRep.ShowDialog())
            {
                txtPath.Text = openFileDialogUpdataRep.FileName;
            }
        }

    }
}
