/*
 * A borderless page of step-editing settings that is filled from a SystemSet and writes its values
 * back to one. The constructor builds the controls and then replaces their designer texts with
 * localized resource strings. SetConfigToDisplay copies each setting into a control, and
 * GetConfigFromDisplay reverses that, including the inverted flags and the unit conversions.
 * Clicks on many of the page's controls, and on both folder buttons, are forwarded to the
 * OnClicked event. Set9sEnable locks the page so that only the simple edit mode checkbox stays
 * usable.
 */
using System;
using BTS;
using Common;
using Microsoft.WindowsAPICodePack.Dialogs;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// Config step form
    /// </summary>
    public partial class ConfigStep4 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the page with localized texts.
        /// </summary>
        public ConfigStep4()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because the controls it relabels are
            // created there and are null before that call.
            RefreshLanguage();
        }

        /// <summary>
        /// Refreshes the language
        /// </summary>
        private void RefreshLanguage()
        {
            checkBoxStepLoadAtlPrtInSingleStep.Text = Common.Resource.Resource.allowPrtInSingleStep;
            checkBoxStepHideCtrlStepID.Text = Common.Resource.Resource.hideCtrlStepID;
            lblSingleStartShowStepMode.Text = Common.Resource.Resource.singleStartShowMode;
            cbShowNone.Text = Common.Resource.Resource.singleStartShowNone;
            cbShowCurrChl.Text = Common.Resource.Resource.singleStartShowCurrChl;
            cbCurrComputer.Text = Common.Resource.Resource.singleStartShowCurrComputer;
            checkBoxStepPTN.Text = Common.Resource.Resource.stepManagerPTNPath;
            checkBoxCheckWhenSaveStep.Text = Common.Resource.Resource.checkStepWhenSave;
            cbSplitCCCV.Text = Common.Resource.Resource.SplitCCCV;
            cbCCCVRange.Text = Common.Resource.Resource.cccvRange;
            lblChgDchgStartVoltRate.Text = Common.Resource.Resource.ChgDchgStartVoltRate;
            // The tooltips are attached to the labels, not the text boxes, so hovering over an
            // input field shows nothing.
            toolTip1.SetToolTip(lblChgDchgStartVoltRate, Common.Resource.Resource.ChgDchgStartVoltRateTip);
            lblCurrHDelayPrtTime.Text = Common.Resource.Resource.CurrHDelayPrtTime;
            toolTip1.SetToolTip(lblCurrHDelayPrtTime, Common.Resource.Resource.CurrHDelayPrtTimeTip);
            lblVoltLDelayPrtTime.Text = Common.Resource.Resource.VoltLDelayPrtTime;
            toolTip1.SetToolTip(lblVoltLDelayPrtTime, Common.Resource.Resource.VoltLDelayPrtTimeTip);
            lblByteCodePath.Text = Common.Resource.Resource.byteCodePath;
            lblByteCodePathTip.Text = Common.Resource.Resource.byteCodePathTip;
            checkBoxAllowEidtXwDbc.Text = Common.Resource.Resource.AllowEidtXwDbc;
            checkBox9sSimpleEditMode.Text = Common.Resource.Resource.simpleStepEditMode;
        }

        /// <summary>
        /// Sets the sys set to display
        /// </summary>
        /// <param name="sysSet">The system set</param>
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            this.checkBoxStepLoadAtlPrtInSingleStep.Checked = sysSet.AllowAtlPrtInSingleStep;
            this.checkBoxStepHideCtrlStepID.Checked = sysSet.HideCtrlStepID;
            // Only one of the three radio-style boxes matches the stored mode. If the mode is none
            // of these three values, all of them stay unchecked.
            this.cbShowNone.Checked = sysSet.StepDisplayMode == SystemSet.StepDisplayType.NotDisplay;
            this.cbShowCurrChl.Checked = sysSet.StepDisplayMode == SystemSet.StepDisplayType.CurrChl;
            this.cbCurrComputer.Checked = sysSet.StepDisplayMode == SystemSet.StepDisplayType.CurrComputer;
            this.txtStepPTN.Text = sysSet.StepManagerDir;
            // The checkbox means "allow", while the setting stores "disable", so the value is
            // negated here and negated again in GetConfigFromDisplay, keeping a round trip
            // unchanged. The next line follows the same pattern.
            this.checkBoxStepPTN.Checked = !sysSet.DisableChgPTNInStepManager;
            this.checkBoxCheckWhenSaveStep.Checked = !sysSet.NotCheckStepWhenSave;
            this.cbSplitCCCV.Checked = sysSet.IsSplitCCCV;
            this.cbCCCVRange.Checked = sysSet.IsCCCVRange;
            // The three text boxes are integer-only LimitTextBox controls limited to six
            // characters. They show the stored values in mV or s, which ToBaseValue converts back
            // when the page is saved.
            this.txtChgDchgStartVoltRate.Text = Common.SystemUnit.ToDisplayValueStr(sysSet.ChgDchgStartVoltRateVolt, Common.Unit.UnitIndex.mV, 1000.0f, true, 0);
            this.txtCurrHDelayPrtTime.Text = Common.SystemUnit.ToDisplayValueStr(sysSet.CurrHDelayPrtTime, Common.Unit.UnitIndex.s, 1000.0f, true, 0);
            this.txtVoltLDelayPrtTime.Text = Common.SystemUnit.ToDisplayValueStr(sysSet.VoltLDelayPrtTime, Common.Unit.UnitIndex.s, 1000.0f, true, 0);
            // This code only ever hides the panel. Nothing in this class makes it visible again,
            // and its text boxes are still read back on save even when it is hidden.
            if (sysSet.StartModee != SystemSet.StartMode.Single)
            {
                this.panelMiriza.Visible = false;
            }
            this.txtByteCodePath.Text = sysSet.ByteCodePath;
            this.checkBoxAllowEidtXwDbc.Checked = sysSet.AllowEidtXWdbc;
            this.checkBox9sSimpleEditMode.Checked = sysSet.Is9sSimpleEditMode;
        }
        /// <summary>
        /// Gets the config from display using the specified sys set
        /// </summary>
        /// <param name="sysSet">The system set</param>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            sysSet.AllowAtlPrtInSingleStep = this.checkBoxStepLoadAtlPrtInSingleStep.Checked;
            sysSet.HideCtrlStepID = this.checkBoxStepHideCtrlStepID.Checked;
            // The checks run in this order, so if no box is checked, for example after a mode none
            // of them matched, the mode saved is CurrChl.
            if (cbShowNone.Checked)
                sysSet.StepDisplayMode = SystemSet.StepDisplayType.NotDisplay;
            else if (cbCurrComputer.Checked)
                sysSet.StepDisplayMode = SystemSet.StepDisplayType.CurrComputer;
            else
                sysSet.StepDisplayMode = SystemSet.StepDisplayType.CurrChl;
            // A blank or whitespace-only box leaves the existing setting untouched instead of
            // writing a zero. The same rule applies to the next two boxes.
            if (!string.IsNullOrWhiteSpace(this.txtChgDchgStartVoltRate.Text))
                sysSet.ChgDchgStartVoltRateVolt = Common.SystemUnit.ToBaseValue(this.txtChgDchgStartVoltRate.Text, Common.Unit.UnitIndex.mV);
            if (!string.IsNullOrWhiteSpace(this.txtCurrHDelayPrtTime.Text))
                sysSet.CurrHDelayPrtTime = Common.SystemUnit.ToBaseValue(this.txtCurrHDelayPrtTime.Text, Common.Unit.UnitIndex.s);
            if (!string.IsNullOrWhiteSpace(this.txtVoltLDelayPrtTime.Text))
                sysSet.VoltLDelayPrtTime = Common.SystemUnit.ToBaseValue(this.txtVoltLDelayPrtTime.Text, Common.Unit.UnitIndex.s);
            // Both path boxes are read-only, so their text comes only from SetConfigToDisplay or a
            // folder picker. They are copied as they are, and that includes an empty string.
            sysSet.ByteCodePath = this.txtByteCodePath.Text;
            sysSet.StepManagerDir = this.txtStepPTN.Text;
            sysSet.DisableChgPTNInStepManager = !this.checkBoxStepPTN.Checked;
            sysSet.NotCheckStepWhenSave = !this.checkBoxCheckWhenSaveStep.Checked;
            sysSet.IsSplitCCCV = this.cbSplitCCCV.Checked;
            sysSet.IsCCCVRange = this.cbCCCVRange.Checked;
            sysSet.AllowEidtXWdbc = this.checkBoxAllowEidtXwDbc.Checked;
            sysSet.Is9sSimpleEditMode = this.checkBox9sSimpleEditMode.Checked;
        }

        /// <summary>
        /// Occurs when configuration step4 is clicked
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event args</param>
        private void ConfigStep4_Click(object sender, EventArgs e)
        {
            // When no handler is subscribed, the null-conditional call does nothing.
            OnClicked?.Invoke(sender, e);
        }

        /// <summary>
        /// Occurs when the byte code button is clicked
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event args</param>
        private void btnByteCodePath_Click(object sender, EventArgs e)
        {
            // Raises OnClicked before the dialog opens, so listeners are notified even if the user
            // then cancels.
            ConfigStep4_Click(sender, e);
            var folderDialog = new CommonOpenFileDialog();
            folderDialog.IsFolderPicker = true;
            CommonFileDialogResult result = folderDialog.ShowDialog();
            // Any result other than Ok, such as a cancel, keeps the previous path. With
            // IsFolderPicker set, FileName holds the chosen folder.
            if (result == CommonFileDialogResult.Ok)
            {
                txtByteCodePath.Text = folderDialog.FileName;
            }
        }

        /// <summary>
        /// Raised for clicks on the form, on many of its labels, checkboxes and text boxes, and on
        /// both folder buttons, with the original sender passed along.
        /// </summary>
        public event EventHandler OnClicked;

        /// <summary>
        /// Occurs when the step PTN button is clicked
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event args</param>
        private void btnStepPTN_Click(object sender, EventArgs e)
        {
            // Works like the ByteCode path picker, but the chosen folder goes into the PTN path
            // box.
            ConfigStep4_Click(sender, e);
            var folderDialog = new CommonOpenFileDialog();
            folderDialog.IsFolderPicker = true;
            CommonFileDialogResult result = folderDialog.ShowDialog();
            if (result == CommonFileDialogResult.Ok)
            {
                txtStepPTN.Text = folderDialog.FileName;
            }
        }

        /// <summary>
        /// Disables all controls except the simple edit mode option
        /// </summary>
        public void Set9sEnable()
        {
            // Only the form's direct children are looped over. Controls inside the two panels stay
            // enabled themselves, but they become unusable because their parent panel is disabled.
            foreach (System.Windows.Forms.Control control in this.Controls)
            {
                control.Enabled = false;
            }
            // The simple mode checkbox is a direct child of the form, so this re-enables it after
            // the loop. No method in this class re-enables the other controls.
            this.checkBox9sSimpleEditMode.Enabled = true;
        }
    }
}
