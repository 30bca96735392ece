/*
 * Shows a borderless page of step defaults and bus settings, and moves values between a SystemSet
 * and its controls. SetConfigToDisplay fills the controls from a SystemSet, OnApply checks the
 * voltage, current and absolute-current inputs, and GetConfigFromDisplay writes the controls back
 * into a SystemSet. OnApply reads only the text boxes, so it gives the same answer whether it runs
 * before or after GetConfigFromDisplay. Each cut-off choice and the small-step-value choice is a
 * group of radio-style CheckBoxX buttons in its own panel. Clicks on the form and on most of its
 * controls are passed on through OnClicked.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Common;
using BTSDALib;
using Common.Resource;
using CommonCtrl;

namespace BTS.MenuBarView.Config
{
    public class ConfigStep2 : Form
    {
        /// <summary>
        /// Raised by ConfigStep2_Click with the sender of the original click, so a subscriber can
        /// tell which control was hit.
        /// </summary>
        public event EventHandler OnClicked;
        public ConfigStep2()
        {
            // InitializeComponent must run first, because RefreshLanguage writes to controls that
            // only exist after it; in the other order the first label assignment would throw
            // NullReferenceException.
            InitializeComponent();
            RefreshLanguage();
        }
        private void RefreshLanguage()
        {
            // Replaces the designer's built-in captions with Resource strings; some fields get a
            // unit suffix such as "(ms)", "(V)" or "(A)" added here.
            lblStepDefaultRecord.Text = Resource.defaultRecordTime + "(ms)";
            lblStepMinRecord.Text = Resource.minRecordTime + "(ms)";

            lblStepDefaultVoltH.Text = Resource.defaultVoltH + "(V)";
            lblStepDefaultVoltL.Text = Resource.defaultVoltL + "(V)";
            lblStepDefaultCurrH.Text = Resource.defaultCurrH + "(A)";
            lblStepDefaultCurrL.Text = Resource.defaultCurrL + "(A)";
            lblStepRangePercent.Text = Resource.prtRange;
            lblStepCurrAbsDefault.Text = Resource.currAbsDefalut;
            lblStepCCCVChg.Text = Resource.CCCVChg;
            checkBoxStepCCCVChgCutoffCurr.Text = Resource.mustSetCurrCutoff;

            checkBoxStepCCCVChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            lblStepCCCVDCChg.Text = Resource.CCCVDChg;
            checkBoxStepCCCVDCChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            checkBoxStepCCCVDCChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            lblStepCVChg.Text = Resource.CVChg;
            checkBoxStepCVChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            checkBoxStepCVChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            lblStepCVDChg.Text = Resource.CVDChg;
            checkBoxStepCVDChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            checkBoxStepCVDChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            lblStepPCCCVChg.Text = Resource.PCCCVChg;
            checkBoxStepPCCCVChgCutoffCurr.Text = Resource.mustSetCurrCutoff;
            checkBoxStepPCCCVChgNoCutoffCurr.Text = Resource.canNotSetCurrCutoff;
            lblStepRangeLimit.Text = Resource.stepValueTooSmall;
            checkBoxStepRangeLimitNoTip.Text = Resource.noAction;
            checkBoxStepRangeLimitTip.Text = Resource.tip;
            checkBoxStepRangeLimitForbit.Text = Resource.forbit;
            lblStepMinDuration.Text = Resource.StepMinDurationDef + "(ms)";
            labCanDbcCount.Text = Resource.CANBusNumber;
            labRs485Count.Text = Resource.RS485BusNumber;
            checkBoxBusIndexMap.Text = Resource.EnableBusNumberMap;
            checkBoxStartSearchBmsID.Text = Resource.StartSearchBmsID;
        }

        public void SetConfigToDisplay(SystemSet sysSet)
        {
            // Until this runs, the boxes show the designer defaults, for example "30000" for the
            // default record time and "100" for the minimum.
            this.txtStepDefaultRecord.Text = sysSet.DefaultRecordTime.ToString();
            this.txtStepMinRecord.Text = sysSet.MinRecordTime.ToString();
            // Voltage and current limits are plain strings and may be blank; OnApply skips its
            // ordering check when either side of a pair is blank.
            this.txtStepDefaultVoltH.Text = sysSet.DefaultVoltH;
            this.txtStepDefaultVoltL.Text = sysSet.DefaultVoltL;
            this.txtStepDefaultCurrH.Text = sysSet.DefaultCurrH;
            this.txtStepDefaultCurrL.Text = sysSet.DefaultCurrL;
            this.txtStepMinDuration.Text = sysSet.DefaultMinDuration;
            this.txtStepRangePercent.Text = sysSet.PrtRange.ToString();
            this.txtStepCurrAbsDefault.Text = sysSet.CurrAbsDefault;
            this.txtCanDbcCount.Text = sysSet.CanDbcCount.ToString();
            this.txtRs485Count.Text = sysSet.Rs485Count.ToString();
            this.checkBoxBusIndexMap.Checked = sysSet.IsBusIndexMap;
            this.checkBoxStartSearchBmsID.Checked = sysSet.IsStartSearchBmsID;

			// Only the button that matches the flag is set to true. The other button in the pair
			// shares the same panel and is not cleared here.
			if (sysSet.MustSetCutoffCurrWhenCCCVChg)
			{
				this.checkBoxStepCCCVChgCutoffCurr.Checked = true;
			}
			else
			{
				this.checkBoxStepCCCVChgNoCutoffCurr.Checked = true;
			}

			if (sysSet.MustSetCutoffCurrWhenCCCVDCChg)
			{
				this.checkBoxStepCCCVDCChgCutoffCurr.Checked = true;
			}
			else
			{
				this.checkBoxStepCCCVDCChgNoCutoffCurr.Checked = true;
			}

			if (sysSet.MustSeCutoffCurrWhenCVChg)
			{
				this.checkBoxStepCVChgCutoffCurr.Checked = true;
			}
			else
			{
				this.checkBoxStepCVChgNoCutoffCurr.Checked = true;
			}

			if (sysSet.MustSetCutoffCurrWhenCVDChg)
			{
				this.checkBoxStepCVDChgCutoffCurr.Checked = true;
			}
			else
			{
				this.checkBoxStepCVDChgNoCutoffCurr.Checked = true;
			}

			if (sysSet.MustSetCutoffCurrWhenPCCCV)
			{
				this.checkBoxStepPCCCVChgCutoffCurr.Checked = true;
			}
			else
			{
				this.checkBoxStepPCCCVChgNoCutoffCurr.Checked = true;
			}

			// A TipType value outside these three cases leaves all three buttons as they were.
			switch (sysSet.TipWhenStepValueLessThenThousand)
			{
				case SystemSet.TipType.NO_TIP:
					this.checkBoxStepRangeLimitNoTip.Checked = true;
					break;
				case SystemSet.TipType.TIP:
					this.checkBoxStepRangeLimitTip.Checked = true;
					break;
				case SystemSet.TipType.FORBID:
					this.checkBoxStepRangeLimitForbit.Checked = true;
					break;
			}
		}

        /// <summary>
        /// Writes the controls back into sysSet. Text fields are stored exactly as typed; the two
        /// record times are numbers and keep their previous value when the text does not parse.
        /// OnApply checks only the voltage pair, the current pair and the absolute-current
        /// percentage.
        /// </summary>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {

            // The one local is reused for both record times, and each TryParse overwrites it
            // before it is read.
            double recordTime;
            if (double.TryParse(this.txtStepDefaultRecord.Text, out recordTime)) sysSet.DefaultRecordTime = recordTime;
            sysSet.DefaultVoltH = this.txtStepDefaultVoltH.Text;
            sysSet.DefaultVoltL = this.txtStepDefaultVoltL.Text;
            sysSet.DefaultCurrH = this.txtStepDefaultCurrH.Text;
            sysSet.DefaultCurrL = this.txtStepDefaultCurrL.Text;
            sysSet.DefaultMinDuration = this.txtStepMinDuration.Text;
            if (double.TryParse(this.txtStepMinRecord.Text, out recordTime)) sysSet.MinRecordTime = recordTime;
            double doubleValue = 0;
            // Example: "98.5" stores 98.5 in PrtRange; "abc" fails to parse and leaves PrtRange
            // unchanged.
            if (double.TryParse(this.txtStepRangePercent.Text, out doubleValue))
            {
                sysSet.PrtRange = doubleValue;
            }
            sysSet.CurrAbsDefault = this.txtStepCurrAbsDefault.Text;

			// The flag depends only on the "must set" button. If neither button of a pair is
			// checked, the flag is stored as false.
			if (this.checkBoxStepCCCVChgCutoffCurr.Checked)
			{
				sysSet.MustSetCutoffCurrWhenCCCVChg = true;
			}
			else
			{
				sysSet.MustSetCutoffCurrWhenCCCVChg = false;
			}

			if (this.checkBoxStepCCCVDCChgCutoffCurr.Checked)
			{
				sysSet.MustSetCutoffCurrWhenCCCVDCChg = true;
			}
			else
			{
				sysSet.MustSetCutoffCurrWhenCCCVDCChg = false;
			}

			if (this.checkBoxStepCVChgCutoffCurr.Checked)
			{
				sysSet.MustSeCutoffCurrWhenCVChg = true;
			}
			else
			{
				sysSet.MustSeCutoffCurrWhenCVChg = false;
			}

			if (this.checkBoxStepCVDChgCutoffCurr.Checked)
			{
				sysSet.MustSetCutoffCurrWhenCVDChg = true;
			}
			else
			{
				sysSet.MustSetCutoffCurrWhenCVDChg = false;
			}

			if (this.checkBoxStepPCCCVChgCutoffCurr.Checked)
			{
				sysSet.MustSetCutoffCurrWhenPCCCV = true;
			}
			else
			{
				sysSet.MustSetCutoffCurrWhenPCCCV = false;
			}

			// Tested in order, so NoTip wins if more than one button is checked. If none is
			// checked, the stored TipType keeps its previous value.
			if (this.checkBoxStepRangeLimitNoTip.Checked)
			{
				sysSet.TipWhenStepValueLessThenThousand = SystemSet.TipType.NO_TIP;
			}
			else if (this.checkBoxStepRangeLimitTip.Checked)
			{
				sysSet.TipWhenStepValueLessThenThousand = SystemSet.TipType.TIP;
			}
			else if (this.checkBoxStepRangeLimitForbit.Checked)
			{
				sysSet.TipWhenStepValueLessThenThousand = SystemSet.TipType.FORBID;
			}

            // uint.TryParse sets the out value to 0 on failure. Empty, negative or non-numeric
            // text is therefore stored as 0, which differs from the record times. Example: "3"
            // gives 3, "" gives 0, "-1" gives 0.
            uint uintvalue = 0;
			uint.TryParse(this.txtCanDbcCount.Text, out uintvalue);
			sysSet.CanDbcCount = (int)uintvalue;
			uint.TryParse(this.txtRs485Count.Text, out uintvalue);
			sysSet.Rs485Count = (int)uintvalue;
            // Both flags are copied straight from their check boxes; this page applies no other
            // rule to them.
            sysSet.IsBusIndexMap = this.checkBoxBusIndexMap.Checked;
            sysSet.IsStartSearchBmsID = this.checkBoxStartSearchBmsID.Checked;
        }

        /// <summary>
        /// Handles Click for the form, each panel, the step labels and most of the step inputs. The
        /// bus-count boxes, the minimum-duration box and the two stand-alone check boxes are not
        /// wired to it.
        /// </summary>
        private void ConfigStep2_Click(object sender, EventArgs e)
        {
            // An event with no subscribers is null, so the check stops an invocation with no
            // handlers.
            if (this.OnClicked != null)
            {
                this.OnClicked(sender, e);
            }
        }

        /// <summary>
        /// Subscribed to Load and has an empty body, so loading changes none of the values.
        /// </summary>
        private void ConfigStep2_Load(object sender, EventArgs e)
        {

        }

        public bool OnApply()
        {

            // The check runs only when both boxes hold text. A single filled box passes, and so do
            // two blank boxes.
            if (!string.IsNullOrWhiteSpace(this.txtStepDefaultVoltH.Text) && !string.IsNullOrWhiteSpace(this.txtStepDefaultVoltL.Text))
            {
                double valueHigh = 0, valueLow = 0;

                // If the text fails to parse, TryParse leaves 0, so unparsable text takes part in
                // the comparison as 0.
                double.TryParse(this.txtStepDefaultVoltH.Text, out valueHigh);
                double.TryParse(this.txtStepDefaultVoltL.Text, out valueLow);
                // A low value equal to the high value is rejected as well. Example: H "4.2", L
                // "2.5" passes; H "3", L "3" shows the message and returns false.
                if (valueLow >= valueHigh)
                {
                    // Only the first failing check shows a message, because each failure returns
                    // at once.
                    System.Windows.Forms.MessageBox.Show(Resource.defaultVoltErr);
                    return false;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.txtStepDefaultCurrH.Text) && !string.IsNullOrWhiteSpace(this.txtStepDefaultCurrL.Text))
            {
                double valueHigh = 0, valueLow = 0;

                double.TryParse(this.txtStepDefaultCurrH.Text, out valueHigh);
                double.TryParse(this.txtStepDefaultCurrL.Text, out valueLow);
                // Same rule as the voltage pair. Example: H "10", L "-10" passes because -10 < 10.
                if (valueLow >= valueHigh)
                {
                    System.Windows.Forms.MessageBox.Show(Resource.defaultCurrErr);
                    return false;
                }
            }

            if (!string.IsNullOrWhiteSpace(this.txtStepCurrAbsDefault.Text))
            {
                double value = 0;

                double.TryParse(this.txtStepCurrAbsDefault.Text, out value);
                // Any value below 0.0001 fails, which includes "0" and text that does not parse.
                // Example: "5" passes, "0" fails.
                if (value < 0.0001)
                {
                    System.Windows.Forms.MessageBox.Show(Resource.AbsDefaultTip);
                    return false;
                }
            }

            // Reached only when every check that applied has passed. The record times, range
            // percent and bus counts are not checked here.
            return true;
        }


		#region Windows Form Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on an explicit Dispose call (disposing
			// true), and only when it exists. base.Dispose runs in both cases.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigStep2));
            this.panelStepCCCVDCChg = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepCCCVDCChgNoCutoffCurr = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepCCCVDCChgCutoffCurr = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStepCCCVDCChg = new DevComponents.DotNetBar.LabelX();
            this.lblStepCurrAbsDefaultUnit = new DevComponents.DotNetBar.LabelX();
            this.txtStepCurrAbsDefault = new CommonCtrl.LimitTextBox();
            this.lblStepCurrAbsDefault = new DevComponents.DotNetBar.LabelX();
            this.txtStepDefaultCurrL = new CommonCtrl.LimitTextBox();
            this.lblStepDefaultCurrL = new DevComponents.DotNetBar.LabelX();
            this.txtStepDefaultCurrH = new CommonCtrl.LimitTextBox();
            this.lblStepDefaultCurrH = new DevComponents.DotNetBar.LabelX();
            this.txtStepDefaultVoltL = new CommonCtrl.LimitTextBox();
            this.lblStepDefaultVoltL = new DevComponents.DotNetBar.LabelX();
            this.txtStepDefaultVoltH = new CommonCtrl.LimitTextBox();
            this.lblStepDefaultVoltH = new DevComponents.DotNetBar.LabelX();
            this.txtStepMinRecord = new CommonCtrl.LimitTextBox();
            this.lblStepMinRecord = new DevComponents.DotNetBar.LabelX();
            this.panelStepRangeLimit = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepRangeLimitForbit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepRangeLimitTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepRangeLimitNoTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStepRangeLimit = new DevComponents.DotNetBar.LabelX();
            this.txtStepRangePercent = new CommonCtrl.LimitTextBox();
            this.lblStepRangePercent = new DevComponents.DotNetBar.LabelX();
            this.panelStepPCCCVChg = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepPCCCVChgNoCutoffCurr = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepPCCCVChgCutoffCurr = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStepPCCCVChg = new DevComponents.DotNetBar.LabelX();
            this.panelStepCVDChg = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepCVDChgNoCutoffCurr = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepCVDChgCutoffCurr = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStepCVDChg = new DevComponents.DotNetBar.LabelX();
            this.panelStepCVChg = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepCVChgNoCutoffCurr = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepCVChgCutoffCurr = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStepCVChg = new DevComponents.DotNetBar.LabelX();
            this.panelStepCCCVChg = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxStepCCCVChgNoCutoffCurr = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepCCCVChgCutoffCurr = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblStepCCCVChg = new DevComponents.DotNetBar.LabelX();
            this.txtStepDefaultRecord = new CommonCtrl.LimitTextBox();
            this.lblStepDefaultRecord = new DevComponents.DotNetBar.LabelX();
            this.txtCanDbcCount = new CommonCtrl.LimitTextBox();
            this.labCanDbcCount = new DevComponents.DotNetBar.LabelX();
            this.txtRs485Count = new CommonCtrl.LimitTextBox();
            this.labRs485Count = new DevComponents.DotNetBar.LabelX();
            this.checkBoxBusIndexMap = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtStepMinDuration = new CommonCtrl.LimitTextBox();
            this.lblStepMinDuration = new DevComponents.DotNetBar.LabelX();
            this.checkBoxStartSearchBmsID = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelStepCCCVDCChg.SuspendLayout();
            this.panelStepRangeLimit.SuspendLayout();
            this.panelStepPCCCVChg.SuspendLayout();
            this.panelStepCVDChg.SuspendLayout();
            this.panelStepCVChg.SuspendLayout();
            this.panelStepCCCVChg.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelStepCCCVDCChg
            // 
            this.panelStepCCCVDCChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepCCCVDCChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelStepCCCVDCChg.Controls.Add(this.checkBoxStepCCCVDCChgNoCutoffCurr);
            this.panelStepCCCVDCChg.Controls.Add(this.checkBoxStepCCCVDCChgCutoffCurr);
            this.panelStepCCCVDCChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepCCCVDCChg.Location = new System.Drawing.Point(45, 440);
            this.panelStepCCCVDCChg.Name = "panelStepCCCVDCChg";
            this.panelStepCCCVDCChg.Size = new System.Drawing.Size(396, 49);
            this.panelStepCCCVDCChg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepCCCVDCChg.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCCVDCChg.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCCVDCChg.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepCCCVDCChg.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepCCCVDCChg.Style.GradientAngle = 90;
            this.panelStepCCCVDCChg.TabIndex = 142;
            this.panelStepCCCVDCChg.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // checkBoxStepCCCVDCChgNoCutoffCurr
            // 
            this.checkBoxStepCCCVDCChgNoCutoffCurr.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStepCCCVDCChgNoCutoffCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepCCCVDCChgNoCutoffCurr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Location = new System.Drawing.Point(19, 25);
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Name = "checkBoxStepCCCVDCChgNoCutoffCurr";
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Size = new System.Drawing.Size(138, 18);
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStepCCCVDCChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepCCCVDCChgNoCutoffCurr.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // checkBoxStepCCCVDCChgCutoffCurr
            // 
            this.checkBoxStepCCCVDCChgCutoffCurr.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStepCCCVDCChgCutoffCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepCCCVDCChgCutoffCurr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepCCCVDCChgCutoffCurr.Location = new System.Drawing.Point(19, 3);
            this.checkBoxStepCCCVDCChgCutoffCurr.Name = "checkBoxStepCCCVDCChgCutoffCurr";
            this.checkBoxStepCCCVDCChgCutoffCurr.Size = new System.Drawing.Size(125, 18);
            this.checkBoxStepCCCVDCChgCutoffCurr.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStepCCCVDCChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepCCCVDCChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepCCCVDCChgCutoffCurr.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepCCCVDCChg
            // 
            this.lblStepCCCVDCChg.AutoSize = true;
            // 
            // 
            // 
            this.lblStepCCCVDCChg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepCCCVDCChg.Location = new System.Drawing.Point(30, 422);
            this.lblStepCCCVDCChg.Name = "lblStepCCCVDCChg";
            this.lblStepCCCVDCChg.Size = new System.Drawing.Size(118, 18);
            this.lblStepCCCVDCChg.TabIndex = 141;
            this.lblStepCCCVDCChg.Text = "恒流恒压放电工步：";
            this.lblStepCCCVDCChg.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepCurrAbsDefaultUnit
            // 
            this.lblStepCurrAbsDefaultUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblStepCurrAbsDefaultUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepCurrAbsDefaultUnit.Location = new System.Drawing.Point(402, 200);
            this.lblStepCurrAbsDefaultUnit.Name = "lblStepCurrAbsDefaultUnit";
            this.lblStepCurrAbsDefaultUnit.Size = new System.Drawing.Size(13, 16);
            this.lblStepCurrAbsDefaultUnit.TabIndex = 140;
            this.lblStepCurrAbsDefaultUnit.Text = "%";
            this.lblStepCurrAbsDefaultUnit.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // txtStepCurrAbsDefault
            // 
            this.txtStepCurrAbsDefault.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepCurrAbsDefault.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepCurrAbsDefault.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepCurrAbsDefault.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepCurrAbsDefault.Location = new System.Drawing.Point(336, 223);
            this.txtStepCurrAbsDefault.Max = 100D;
            this.txtStepCurrAbsDefault.MaxLength = 40;
            this.txtStepCurrAbsDefault.Min = 0D;
            this.txtStepCurrAbsDefault.Name = "txtStepCurrAbsDefault";
            this.txtStepCurrAbsDefault.Size = new System.Drawing.Size(64, 23);
            this.txtStepCurrAbsDefault.TabIndex = 139;
            this.txtStepCurrAbsDefault.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepCurrAbsDefault.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepCurrAbsDefault.TextEncode")));
            this.txtStepCurrAbsDefault.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.txtStepCurrAbsDefault.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepCurrAbsDefault
            // 
            // 
            // 
            // 
            this.lblStepCurrAbsDefault.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepCurrAbsDefault.Location = new System.Drawing.Point(30, 220);
            this.lblStepCurrAbsDefault.Name = "lblStepCurrAbsDefault";
            this.lblStepCurrAbsDefault.Size = new System.Drawing.Size(300, 28);
            this.lblStepCurrAbsDefault.TabIndex = 138;
            this.lblStepCurrAbsDefault.Text = "电流超差保护绝对值默认为量程的";
            this.lblStepCurrAbsDefault.WordWrap = true;
            this.lblStepCurrAbsDefault.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // txtStepDefaultCurrL
            // 
            this.txtStepDefaultCurrL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepDefaultCurrL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDefaultCurrL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDefaultCurrL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDefaultCurrL.Location = new System.Drawing.Point(337, 143);
            this.txtStepDefaultCurrL.Max = 99999D;
            this.txtStepDefaultCurrL.MaxLength = 40;
            this.txtStepDefaultCurrL.Min = -99999D;
            this.txtStepDefaultCurrL.Name = "txtStepDefaultCurrL";
            this.txtStepDefaultCurrL.Size = new System.Drawing.Size(64, 23);
            this.txtStepDefaultCurrL.TabIndex = 137;
            this.txtStepDefaultCurrL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepDefaultCurrL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDefaultCurrL.TextEncode")));
            this.txtStepDefaultCurrL.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNegative;
            this.txtStepDefaultCurrL.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepDefaultCurrL
            // 
            this.lblStepDefaultCurrL.AutoSize = true;
            // 
            // 
            // 
            this.lblStepDefaultCurrL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepDefaultCurrL.Location = new System.Drawing.Point(30, 146);
            this.lblStepDefaultCurrL.Name = "lblStepDefaultCurrL";
            this.lblStepDefaultCurrL.Size = new System.Drawing.Size(149, 18);
            this.lblStepDefaultCurrL.TabIndex = 136;
            this.lblStepDefaultCurrL.Text = "电流下限保护默认值(A)：";
            this.lblStepDefaultCurrL.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // txtStepDefaultCurrH
            // 
            this.txtStepDefaultCurrH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepDefaultCurrH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDefaultCurrH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDefaultCurrH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDefaultCurrH.Location = new System.Drawing.Point(337, 115);
            this.txtStepDefaultCurrH.Max = 99999D;
            this.txtStepDefaultCurrH.MaxLength = 40;
            this.txtStepDefaultCurrH.Min = -99999D;
            this.txtStepDefaultCurrH.Name = "txtStepDefaultCurrH";
            this.txtStepDefaultCurrH.Size = new System.Drawing.Size(64, 23);
            this.txtStepDefaultCurrH.TabIndex = 135;
            this.txtStepDefaultCurrH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepDefaultCurrH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDefaultCurrH.TextEncode")));
            this.txtStepDefaultCurrH.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNegative;
            this.txtStepDefaultCurrH.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepDefaultCurrH
            // 
            this.lblStepDefaultCurrH.AutoSize = true;
            // 
            // 
            // 
            this.lblStepDefaultCurrH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepDefaultCurrH.Location = new System.Drawing.Point(30, 118);
            this.lblStepDefaultCurrH.Name = "lblStepDefaultCurrH";
            this.lblStepDefaultCurrH.Size = new System.Drawing.Size(149, 18);
            this.lblStepDefaultCurrH.TabIndex = 134;
            this.lblStepDefaultCurrH.Text = "电流上限保护默认值(A)：";
            this.lblStepDefaultCurrH.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // txtStepDefaultVoltL
            // 
            this.txtStepDefaultVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepDefaultVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDefaultVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDefaultVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDefaultVoltL.Location = new System.Drawing.Point(337, 87);
            this.txtStepDefaultVoltL.Max = 99999D;
            this.txtStepDefaultVoltL.MaxLength = 40;
            this.txtStepDefaultVoltL.Min = -99999D;
            this.txtStepDefaultVoltL.Name = "txtStepDefaultVoltL";
            this.txtStepDefaultVoltL.Size = new System.Drawing.Size(64, 23);
            this.txtStepDefaultVoltL.TabIndex = 133;
            this.txtStepDefaultVoltL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepDefaultVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDefaultVoltL.TextEncode")));
            this.txtStepDefaultVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNegative;
            this.txtStepDefaultVoltL.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepDefaultVoltL
            // 
            this.lblStepDefaultVoltL.AutoSize = true;
            // 
            // 
            // 
            this.lblStepDefaultVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepDefaultVoltL.Location = new System.Drawing.Point(30, 90);
            this.lblStepDefaultVoltL.Name = "lblStepDefaultVoltL";
            this.lblStepDefaultVoltL.Size = new System.Drawing.Size(149, 18);
            this.lblStepDefaultVoltL.TabIndex = 132;
            this.lblStepDefaultVoltL.Text = "电压下限保护默认值(V)：";
            this.lblStepDefaultVoltL.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // txtStepDefaultVoltH
            // 
            this.txtStepDefaultVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepDefaultVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDefaultVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDefaultVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDefaultVoltH.Location = new System.Drawing.Point(337, 59);
            this.txtStepDefaultVoltH.Max = 99999D;
            this.txtStepDefaultVoltH.MaxLength = 40;
            this.txtStepDefaultVoltH.Min = -99999D;
            this.txtStepDefaultVoltH.Name = "txtStepDefaultVoltH";
            this.txtStepDefaultVoltH.Size = new System.Drawing.Size(64, 23);
            this.txtStepDefaultVoltH.TabIndex = 131;
            this.txtStepDefaultVoltH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepDefaultVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDefaultVoltH.TextEncode")));
            this.txtStepDefaultVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNegative;
            this.txtStepDefaultVoltH.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepDefaultVoltH
            // 
            this.lblStepDefaultVoltH.AutoSize = true;
            // 
            // 
            // 
            this.lblStepDefaultVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepDefaultVoltH.Location = new System.Drawing.Point(30, 62);
            this.lblStepDefaultVoltH.Name = "lblStepDefaultVoltH";
            this.lblStepDefaultVoltH.Size = new System.Drawing.Size(149, 18);
            this.lblStepDefaultVoltH.TabIndex = 130;
            this.lblStepDefaultVoltH.Text = "电压上限保护默认值(V)：";
            this.lblStepDefaultVoltH.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // txtStepMinRecord
            // 
            this.txtStepMinRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepMinRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepMinRecord.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepMinRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepMinRecord.Location = new System.Drawing.Point(337, 31);
            this.txtStepMinRecord.MaxLength = 40;
            this.txtStepMinRecord.Min = 0D;
            this.txtStepMinRecord.Name = "txtStepMinRecord";
            this.txtStepMinRecord.Size = new System.Drawing.Size(64, 23);
            this.txtStepMinRecord.TabIndex = 127;
            this.txtStepMinRecord.Text = "100";
            this.txtStepMinRecord.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepMinRecord.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepMinRecord.TextEncode")));
            this.txtStepMinRecord.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.txtStepMinRecord.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepMinRecord
            // 
            this.lblStepMinRecord.AutoSize = true;
            // 
            // 
            // 
            this.lblStepMinRecord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepMinRecord.Location = new System.Drawing.Point(30, 34);
            this.lblStepMinRecord.Name = "lblStepMinRecord";
            this.lblStepMinRecord.Size = new System.Drawing.Size(161, 18);
            this.lblStepMinRecord.TabIndex = 126;
            this.lblStepMinRecord.Text = "工步时间间隔最小值（ms）:";
            this.lblStepMinRecord.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // panelStepRangeLimit
            // 
            this.panelStepRangeLimit.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepRangeLimit.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelStepRangeLimit.Controls.Add(this.checkBoxStepRangeLimitForbit);
            this.panelStepRangeLimit.Controls.Add(this.checkBoxStepRangeLimitTip);
            this.panelStepRangeLimit.Controls.Add(this.checkBoxStepRangeLimitNoTip);
            this.panelStepRangeLimit.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepRangeLimit.Location = new System.Drawing.Point(45, 720);
            this.panelStepRangeLimit.Name = "panelStepRangeLimit";
            this.panelStepRangeLimit.Size = new System.Drawing.Size(396, 67);
            this.panelStepRangeLimit.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepRangeLimit.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepRangeLimit.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepRangeLimit.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepRangeLimit.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepRangeLimit.Style.GradientAngle = 90;
            this.panelStepRangeLimit.TabIndex = 121;
            this.panelStepRangeLimit.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // checkBoxStepRangeLimitForbit
            // 
            this.checkBoxStepRangeLimitForbit.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStepRangeLimitForbit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepRangeLimitForbit.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepRangeLimitForbit.Location = new System.Drawing.Point(19, 46);
            this.checkBoxStepRangeLimitForbit.Name = "checkBoxStepRangeLimitForbit";
            this.checkBoxStepRangeLimitForbit.Size = new System.Drawing.Size(51, 18);
            this.checkBoxStepRangeLimitForbit.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStepRangeLimitForbit.TabIndex = 10;
            this.checkBoxStepRangeLimitForbit.Text = "禁止";
            this.checkBoxStepRangeLimitForbit.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // checkBoxStepRangeLimitTip
            // 
            this.checkBoxStepRangeLimitTip.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStepRangeLimitTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepRangeLimitTip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepRangeLimitTip.Location = new System.Drawing.Point(19, 25);
            this.checkBoxStepRangeLimitTip.Name = "checkBoxStepRangeLimitTip";
            this.checkBoxStepRangeLimitTip.Size = new System.Drawing.Size(51, 18);
            this.checkBoxStepRangeLimitTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStepRangeLimitTip.TabIndex = 9;
            this.checkBoxStepRangeLimitTip.Text = "提示";
            this.checkBoxStepRangeLimitTip.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // checkBoxStepRangeLimitNoTip
            // 
            this.checkBoxStepRangeLimitNoTip.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStepRangeLimitNoTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepRangeLimitNoTip.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepRangeLimitNoTip.Location = new System.Drawing.Point(19, 3);
            this.checkBoxStepRangeLimitNoTip.Name = "checkBoxStepRangeLimitNoTip";
            this.checkBoxStepRangeLimitNoTip.Size = new System.Drawing.Size(64, 18);
            this.checkBoxStepRangeLimitNoTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStepRangeLimitNoTip.TabIndex = 8;
            this.checkBoxStepRangeLimitNoTip.Text = "不处理";
            this.checkBoxStepRangeLimitNoTip.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepRangeLimit
            // 
            this.lblStepRangeLimit.AutoSize = true;
            // 
            // 
            // 
            this.lblStepRangeLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepRangeLimit.Location = new System.Drawing.Point(30, 702);
            this.lblStepRangeLimit.Name = "lblStepRangeLimit";
            this.lblStepRangeLimit.Size = new System.Drawing.Size(167, 18);
            this.lblStepRangeLimit.TabIndex = 120;
            this.lblStepRangeLimit.Text = "工步参数小于量程千分之二：";
            this.lblStepRangeLimit.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // txtStepRangePercent
            // 
            this.txtStepRangePercent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepRangePercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepRangePercent.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepRangePercent.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepRangePercent.Location = new System.Drawing.Point(336, 195);
            this.txtStepRangePercent.Max = 100.2D;
            this.txtStepRangePercent.MaxLength = 40;
            this.txtStepRangePercent.Min = 0D;
            this.txtStepRangePercent.Name = "txtStepRangePercent";
            this.txtStepRangePercent.Size = new System.Drawing.Size(64, 23);
            this.txtStepRangePercent.TabIndex = 118;
            this.txtStepRangePercent.Text = "100";
            this.txtStepRangePercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepRangePercent.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepRangePercent.TextEncode")));
            this.txtStepRangePercent.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNegative;
            this.txtStepRangePercent.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepRangePercent
            // 
            this.lblStepRangePercent.AntiAlias = false;
            this.lblStepRangePercent.AutoSize = true;
            // 
            // 
            // 
            this.lblStepRangePercent.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepRangePercent.Location = new System.Drawing.Point(30, 198);
            this.lblStepRangePercent.Name = "lblStepRangePercent";
            this.lblStepRangePercent.Size = new System.Drawing.Size(192, 18);
            this.lblStepRangePercent.TabIndex = 117;
            this.lblStepRangePercent.Text = "保护条件可设置的最大值为量程的";
            this.lblStepRangePercent.WordWrap = true;
            this.lblStepRangePercent.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // panelStepPCCCVChg
            // 
            this.panelStepPCCCVChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepPCCCVChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelStepPCCCVChg.Controls.Add(this.checkBoxStepPCCCVChgNoCutoffCurr);
            this.panelStepPCCCVChg.Controls.Add(this.checkBoxStepPCCCVChgCutoffCurr);
            this.panelStepPCCCVChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepPCCCVChg.Location = new System.Drawing.Point(45, 650);
            this.panelStepPCCCVChg.Name = "panelStepPCCCVChg";
            this.panelStepPCCCVChg.Size = new System.Drawing.Size(396, 49);
            this.panelStepPCCCVChg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepPCCCVChg.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepPCCCVChg.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepPCCCVChg.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepPCCCVChg.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepPCCCVChg.Style.GradientAngle = 90;
            this.panelStepPCCCVChg.TabIndex = 116;
            this.panelStepPCCCVChg.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // checkBoxStepPCCCVChgNoCutoffCurr
            // 
            this.checkBoxStepPCCCVChgNoCutoffCurr.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStepPCCCVChgNoCutoffCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepPCCCVChgNoCutoffCurr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepPCCCVChgNoCutoffCurr.Location = new System.Drawing.Point(19, 25);
            this.checkBoxStepPCCCVChgNoCutoffCurr.Name = "checkBoxStepPCCCVChgNoCutoffCurr";
            this.checkBoxStepPCCCVChgNoCutoffCurr.Size = new System.Drawing.Size(138, 18);
            this.checkBoxStepPCCCVChgNoCutoffCurr.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStepPCCCVChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepPCCCVChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepPCCCVChgNoCutoffCurr.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // checkBoxStepPCCCVChgCutoffCurr
            // 
            this.checkBoxStepPCCCVChgCutoffCurr.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStepPCCCVChgCutoffCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepPCCCVChgCutoffCurr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepPCCCVChgCutoffCurr.Location = new System.Drawing.Point(19, 3);
            this.checkBoxStepPCCCVChgCutoffCurr.Name = "checkBoxStepPCCCVChgCutoffCurr";
            this.checkBoxStepPCCCVChgCutoffCurr.Size = new System.Drawing.Size(125, 18);
            this.checkBoxStepPCCCVChgCutoffCurr.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStepPCCCVChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepPCCCVChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepPCCCVChgCutoffCurr.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepPCCCVChg
            // 
            this.lblStepPCCCVChg.AutoSize = true;
            // 
            // 
            // 
            this.lblStepPCCCVChg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepPCCCVChg.Location = new System.Drawing.Point(30, 632);
            this.lblStepPCCCVChg.Name = "lblStepPCCCVChg";
            this.lblStepPCCCVChg.Size = new System.Drawing.Size(155, 18);
            this.lblStepPCCCVChg.TabIndex = 115;
            this.lblStepPCCCVChg.Text = "电池组恒流恒压充电工步：";
            this.lblStepPCCCVChg.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // panelStepCVDChg
            // 
            this.panelStepCVDChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepCVDChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelStepCVDChg.Controls.Add(this.checkBoxStepCVDChgNoCutoffCurr);
            this.panelStepCVDChg.Controls.Add(this.checkBoxStepCVDChgCutoffCurr);
            this.panelStepCVDChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepCVDChg.Location = new System.Drawing.Point(45, 580);
            this.panelStepCVDChg.Name = "panelStepCVDChg";
            this.panelStepCVDChg.Size = new System.Drawing.Size(396, 49);
            this.panelStepCVDChg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepCVDChg.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepCVDChg.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepCVDChg.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepCVDChg.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepCVDChg.Style.GradientAngle = 90;
            this.panelStepCVDChg.TabIndex = 114;
            this.panelStepCVDChg.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // checkBoxStepCVDChgNoCutoffCurr
            // 
            this.checkBoxStepCVDChgNoCutoffCurr.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStepCVDChgNoCutoffCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepCVDChgNoCutoffCurr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepCVDChgNoCutoffCurr.Location = new System.Drawing.Point(19, 25);
            this.checkBoxStepCVDChgNoCutoffCurr.Name = "checkBoxStepCVDChgNoCutoffCurr";
            this.checkBoxStepCVDChgNoCutoffCurr.Size = new System.Drawing.Size(138, 18);
            this.checkBoxStepCVDChgNoCutoffCurr.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStepCVDChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepCVDChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepCVDChgNoCutoffCurr.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // checkBoxStepCVDChgCutoffCurr
            // 
            this.checkBoxStepCVDChgCutoffCurr.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStepCVDChgCutoffCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepCVDChgCutoffCurr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepCVDChgCutoffCurr.Location = new System.Drawing.Point(19, 3);
            this.checkBoxStepCVDChgCutoffCurr.Name = "checkBoxStepCVDChgCutoffCurr";
            this.checkBoxStepCVDChgCutoffCurr.Size = new System.Drawing.Size(125, 18);
            this.checkBoxStepCVDChgCutoffCurr.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStepCVDChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepCVDChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepCVDChgCutoffCurr.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepCVDChg
            // 
            this.lblStepCVDChg.AutoSize = true;
            // 
            // 
            // 
            this.lblStepCVDChg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepCVDChg.Location = new System.Drawing.Point(30, 562);
            this.lblStepCVDChg.Name = "lblStepCVDChg";
            this.lblStepCVDChg.Size = new System.Drawing.Size(93, 18);
            this.lblStepCVDChg.TabIndex = 113;
            this.lblStepCVDChg.Text = "恒压放电工步：";
            this.lblStepCVDChg.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // panelStepCVChg
            // 
            this.panelStepCVChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepCVChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelStepCVChg.Controls.Add(this.checkBoxStepCVChgNoCutoffCurr);
            this.panelStepCVChg.Controls.Add(this.checkBoxStepCVChgCutoffCurr);
            this.panelStepCVChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepCVChg.Location = new System.Drawing.Point(45, 510);
            this.panelStepCVChg.Name = "panelStepCVChg";
            this.panelStepCVChg.Size = new System.Drawing.Size(396, 49);
            this.panelStepCVChg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepCVChg.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepCVChg.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepCVChg.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepCVChg.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepCVChg.Style.GradientAngle = 90;
            this.panelStepCVChg.TabIndex = 112;
            this.panelStepCVChg.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // checkBoxStepCVChgNoCutoffCurr
            // 
            this.checkBoxStepCVChgNoCutoffCurr.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStepCVChgNoCutoffCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepCVChgNoCutoffCurr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepCVChgNoCutoffCurr.Location = new System.Drawing.Point(19, 25);
            this.checkBoxStepCVChgNoCutoffCurr.Name = "checkBoxStepCVChgNoCutoffCurr";
            this.checkBoxStepCVChgNoCutoffCurr.Size = new System.Drawing.Size(138, 18);
            this.checkBoxStepCVChgNoCutoffCurr.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStepCVChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepCVChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepCVChgNoCutoffCurr.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // checkBoxStepCVChgCutoffCurr
            // 
            this.checkBoxStepCVChgCutoffCurr.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStepCVChgCutoffCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepCVChgCutoffCurr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepCVChgCutoffCurr.Location = new System.Drawing.Point(19, 3);
            this.checkBoxStepCVChgCutoffCurr.Name = "checkBoxStepCVChgCutoffCurr";
            this.checkBoxStepCVChgCutoffCurr.Size = new System.Drawing.Size(125, 18);
            this.checkBoxStepCVChgCutoffCurr.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStepCVChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepCVChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepCVChgCutoffCurr.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepCVChg
            // 
            this.lblStepCVChg.AutoSize = true;
            // 
            // 
            // 
            this.lblStepCVChg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepCVChg.Location = new System.Drawing.Point(30, 492);
            this.lblStepCVChg.Name = "lblStepCVChg";
            this.lblStepCVChg.Size = new System.Drawing.Size(93, 18);
            this.lblStepCVChg.TabIndex = 111;
            this.lblStepCVChg.Text = "恒压充电工步：";
            this.lblStepCVChg.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // panelStepCCCVChg
            // 
            this.panelStepCCCVChg.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelStepCCCVChg.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelStepCCCVChg.Controls.Add(this.checkBoxStepCCCVChgNoCutoffCurr);
            this.panelStepCCCVChg.Controls.Add(this.checkBoxStepCCCVChgCutoffCurr);
            this.panelStepCCCVChg.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelStepCCCVChg.Location = new System.Drawing.Point(45, 370);
            this.panelStepCCCVChg.Name = "panelStepCCCVChg";
            this.panelStepCCCVChg.Size = new System.Drawing.Size(396, 49);
            this.panelStepCCCVChg.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelStepCCCVChg.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCCVChg.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelStepCCCVChg.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelStepCCCVChg.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelStepCCCVChg.Style.GradientAngle = 90;
            this.panelStepCCCVChg.TabIndex = 110;
            this.panelStepCCCVChg.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // checkBoxStepCCCVChgNoCutoffCurr
            // 
            this.checkBoxStepCCCVChgNoCutoffCurr.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStepCCCVChgNoCutoffCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepCCCVChgNoCutoffCurr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepCCCVChgNoCutoffCurr.Location = new System.Drawing.Point(19, 25);
            this.checkBoxStepCCCVChgNoCutoffCurr.Name = "checkBoxStepCCCVChgNoCutoffCurr";
            this.checkBoxStepCCCVChgNoCutoffCurr.Size = new System.Drawing.Size(138, 18);
            this.checkBoxStepCCCVChgNoCutoffCurr.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStepCCCVChgNoCutoffCurr.TabIndex = 9;
            this.checkBoxStepCCCVChgNoCutoffCurr.Text = "可以不设置截止电流";
            this.checkBoxStepCCCVChgNoCutoffCurr.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // checkBoxStepCCCVChgCutoffCurr
            // 
            this.checkBoxStepCCCVChgCutoffCurr.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStepCCCVChgCutoffCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepCCCVChgCutoffCurr.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxStepCCCVChgCutoffCurr.Location = new System.Drawing.Point(19, 3);
            this.checkBoxStepCCCVChgCutoffCurr.Name = "checkBoxStepCCCVChgCutoffCurr";
            this.checkBoxStepCCCVChgCutoffCurr.Size = new System.Drawing.Size(125, 18);
            this.checkBoxStepCCCVChgCutoffCurr.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStepCCCVChgCutoffCurr.TabIndex = 8;
            this.checkBoxStepCCCVChgCutoffCurr.Text = "必须设置截止电流";
            this.checkBoxStepCCCVChgCutoffCurr.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepCCCVChg
            // 
            this.lblStepCCCVChg.AutoSize = true;
            // 
            // 
            // 
            this.lblStepCCCVChg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepCCCVChg.Location = new System.Drawing.Point(30, 352);
            this.lblStepCCCVChg.Name = "lblStepCCCVChg";
            this.lblStepCCCVChg.Size = new System.Drawing.Size(118, 18);
            this.lblStepCCCVChg.TabIndex = 109;
            this.lblStepCCCVChg.Text = "恒流恒压充电工步：";
            this.lblStepCCCVChg.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // txtStepDefaultRecord
            // 
            this.txtStepDefaultRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepDefaultRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDefaultRecord.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDefaultRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDefaultRecord.Location = new System.Drawing.Point(337, 3);
            this.txtStepDefaultRecord.MaxLength = 40;
            this.txtStepDefaultRecord.Min = 0D;
            this.txtStepDefaultRecord.Name = "txtStepDefaultRecord";
            this.txtStepDefaultRecord.Size = new System.Drawing.Size(64, 23);
            this.txtStepDefaultRecord.TabIndex = 108;
            this.txtStepDefaultRecord.Text = "30000";
            this.txtStepDefaultRecord.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepDefaultRecord.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDefaultRecord.TextEncode")));
            this.txtStepDefaultRecord.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            this.txtStepDefaultRecord.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // lblStepDefaultRecord
            // 
            this.lblStepDefaultRecord.AutoSize = true;
            // 
            // 
            // 
            this.lblStepDefaultRecord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepDefaultRecord.Location = new System.Drawing.Point(30, 6);
            this.lblStepDefaultRecord.Name = "lblStepDefaultRecord";
            this.lblStepDefaultRecord.Size = new System.Drawing.Size(161, 18);
            this.lblStepDefaultRecord.TabIndex = 107;
            this.lblStepDefaultRecord.Text = "工步时间间隔默认值（ms）:";
            this.lblStepDefaultRecord.Click += new System.EventHandler(this.ConfigStep2_Click);
            // 
            // txtCanDbcCount
            // 
            this.txtCanDbcCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCanDbcCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCanDbcCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCanDbcCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCanDbcCount.Location = new System.Drawing.Point(336, 251);
            this.txtCanDbcCount.Max = 8D;
            this.txtCanDbcCount.MaxLength = 40;
            this.txtCanDbcCount.Min = 0D;
            this.txtCanDbcCount.Name = "txtCanDbcCount";
            this.txtCanDbcCount.Size = new System.Drawing.Size(64, 23);
            this.txtCanDbcCount.TabIndex = 145;
            this.txtCanDbcCount.Text = "1";
            this.txtCanDbcCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCanDbcCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCanDbcCount.TextEncode")));
            this.txtCanDbcCount.TextInputType = CommonCtrl.LimitTextBox.InputType.IntPositive;
            // 
            // labCanDbcCount
            // 
            this.labCanDbcCount.AutoSize = true;
            // 
            // 
            // 
            this.labCanDbcCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCanDbcCount.Location = new System.Drawing.Point(30, 253);
            this.labCanDbcCount.Name = "labCanDbcCount";
            this.labCanDbcCount.Size = new System.Drawing.Size(87, 18);
            this.labCanDbcCount.TabIndex = 144;
            this.labCanDbcCount.Text = "CAN总线个数：";
            // 
            // txtRs485Count
            // 
            this.txtRs485Count.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRs485Count.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRs485Count.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRs485Count.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRs485Count.Location = new System.Drawing.Point(336, 279);
            this.txtRs485Count.Max = 8D;
            this.txtRs485Count.MaxLength = 40;
            this.txtRs485Count.Min = 0D;
            this.txtRs485Count.Name = "txtRs485Count";
            this.txtRs485Count.Size = new System.Drawing.Size(64, 23);
            this.txtRs485Count.TabIndex = 147;
            this.txtRs485Count.Text = "0";
            this.txtRs485Count.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRs485Count.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRs485Count.TextEncode")));
            this.txtRs485Count.TextInputType = CommonCtrl.LimitTextBox.InputType.IntPositive;
            // 
            // labRs485Count
            // 
            this.labRs485Count.AutoSize = true;
            // 
            // 
            // 
            this.labRs485Count.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labRs485Count.Location = new System.Drawing.Point(30, 280);
            this.labRs485Count.Name = "labRs485Count";
            this.labRs485Count.Size = new System.Drawing.Size(99, 18);
            this.labRs485Count.TabIndex = 146;
            this.labRs485Count.Text = "RS485总线个数：";
            // 
            // checkBoxBusIndexMap
            // 
            this.checkBoxBusIndexMap.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxBusIndexMap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxBusIndexMap.Location = new System.Drawing.Point(30, 304);
            this.checkBoxBusIndexMap.Name = "checkBoxBusIndexMap";
            this.checkBoxBusIndexMap.Size = new System.Drawing.Size(125, 18);
            this.checkBoxBusIndexMap.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxBusIndexMap.TabIndex = 148;
            this.checkBoxBusIndexMap.Text = "启用总线序号映射";
            // 
            // txtStepMinDuration
            // 
            this.txtStepMinDuration.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepMinDuration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepMinDuration.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepMinDuration.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepMinDuration.Location = new System.Drawing.Point(337, 169);
            this.txtStepMinDuration.MaxLength = 11;
            this.txtStepMinDuration.Min = 0D;
            this.txtStepMinDuration.Name = "txtStepMinDuration";
            this.txtStepMinDuration.Size = new System.Drawing.Size(64, 23);
            this.txtStepMinDuration.TabIndex = 150;
            this.txtStepMinDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStepMinDuration.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepMinDuration.TextEncode")));
            this.txtStepMinDuration.TextInputType = CommonCtrl.LimitTextBox.InputType.Time;
            // 
            // lblStepMinDuration
            // 
            this.lblStepMinDuration.AutoSize = true;
            // 
            // 
            // 
            this.lblStepMinDuration.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepMinDuration.Location = new System.Drawing.Point(30, 172);
            this.lblStepMinDuration.Name = "lblStepMinDuration";
            this.lblStepMinDuration.Size = new System.Drawing.Size(180, 18);
            this.lblStepMinDuration.TabIndex = 149;
            this.lblStepMinDuration.Text = "工步最小执行时间默认值(ms)：";
            // 
            // checkBoxStartSearchBmsID
            // 
            this.checkBoxStartSearchBmsID.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStartSearchBmsID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStartSearchBmsID.Location = new System.Drawing.Point(30, 328);
            this.checkBoxStartSearchBmsID.Name = "checkBoxStartSearchBmsID";
            this.checkBoxStartSearchBmsID.Size = new System.Drawing.Size(150, 18);
            this.checkBoxStartSearchBmsID.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.checkBoxStartSearchBmsID.TabIndex = 151;
            this.checkBoxStartSearchBmsID.Text = "启动前增加BMS ID搜索";
            // 
            // ConfigStep2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 800);
            this.Controls.Add(this.checkBoxStartSearchBmsID);
            this.Controls.Add(this.txtStepMinDuration);
            this.Controls.Add(this.lblStepMinDuration);
            this.Controls.Add(this.checkBoxBusIndexMap);
            this.Controls.Add(this.txtRs485Count);
            this.Controls.Add(this.labRs485Count);
            this.Controls.Add(this.txtCanDbcCount);
            this.Controls.Add(this.labCanDbcCount);
            this.Controls.Add(this.panelStepCCCVDCChg);
            this.Controls.Add(this.lblStepCCCVDCChg);
            this.Controls.Add(this.lblStepCurrAbsDefaultUnit);
            this.Controls.Add(this.txtStepCurrAbsDefault);
            this.Controls.Add(this.lblStepCurrAbsDefault);
            this.Controls.Add(this.txtStepDefaultCurrL);
            this.Controls.Add(this.lblStepDefaultCurrL);
            this.Controls.Add(this.txtStepDefaultCurrH);
            this.Controls.Add(this.lblStepDefaultCurrH);
            this.Controls.Add(this.txtStepDefaultVoltL);
            this.Controls.Add(this.lblStepDefaultVoltL);
            this.Controls.Add(this.txtStepDefaultVoltH);
            this.Controls.Add(this.lblStepDefaultVoltH);
            this.Controls.Add(this.txtStepMinRecord);
            this.Controls.Add(this.lblStepMinRecord);
            this.Controls.Add(this.panelStepRangeLimit);
            this.Controls.Add(this.lblStepRangeLimit);
            this.Controls.Add(this.txtStepRangePercent);
            this.Controls.Add(this.lblStepRangePercent);
            this.Controls.Add(this.panelStepPCCCVChg);
            this.Controls.Add(this.lblStepPCCCVChg);
            this.Controls.Add(this.panelStepCVDChg);
            this.Controls.Add(this.lblStepCVDChg);
            this.Controls.Add(this.panelStepCVChg);
            this.Controls.Add(this.lblStepCVChg);
            this.Controls.Add(this.panelStepCCCVChg);
            this.Controls.Add(this.lblStepCCCVChg);
            this.Controls.Add(this.txtStepDefaultRecord);
            this.Controls.Add(this.lblStepDefaultRecord);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigStep2";
            this.Text = "ConfigStep2";
            this.Load += new System.EventHandler(this.ConfigStep2_Load);
            this.Click += new System.EventHandler(this.ConfigStep2_Click);
            this.panelStepCCCVDCChg.ResumeLayout(false);
            this.panelStepCCCVDCChg.PerformLayout();
            this.panelStepRangeLimit.ResumeLayout(false);
            this.panelStepRangeLimit.PerformLayout();
            this.panelStepPCCCVChg.ResumeLayout(false);
            this.panelStepPCCCVChg.PerformLayout();
            this.panelStepCVDChg.ResumeLayout(false);
            this.panelStepCVDChg.PerformLayout();
            this.panelStepCVChg.ResumeLayout(false);
            this.panelStepCVChg.PerformLayout();
            this.panelStepCCCVChg.ResumeLayout(false);
            this.panelStepCCCVChg.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

		/// <summary>
		/// Each Panel field holds the two radio-style buttons of one step type. The matching Lbl
		/// field is the caption placed just above the panel.
		/// </summary>
		private DevComponents.DotNetBar.PanelEx panelStepCCCVDCChg;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepCCCVDCChgNoCutoffCurr;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepCCCVDCChgCutoffCurr;
		private DevComponents.DotNetBar.LabelX lblStepCCCVDCChg;
		private DevComponents.DotNetBar.LabelX lblStepCurrAbsDefaultUnit;
		private CommonCtrl.LimitTextBox txtStepCurrAbsDefault;
		private DevComponents.DotNetBar.LabelX lblStepCurrAbsDefault;
		private CommonCtrl.LimitTextBox txtStepDefaultCurrL;
		private DevComponents.DotNetBar.LabelX lblStepDefaultCurrL;
		private CommonCtrl.LimitTextBox txtStepDefaultCurrH;
		private DevComponents.DotNetBar.LabelX lblStepDefaultCurrH;
		private CommonCtrl.LimitTextBox txtStepDefaultVoltL;
		private DevComponents.DotNetBar.LabelX lblStepDefaultVoltL;
		private CommonCtrl.LimitTextBox txtStepDefaultVoltH;
		private DevComponents.DotNetBar.LabelX lblStepDefaultVoltH;
		private CommonCtrl.LimitTextBox txtStepMinRecord;
		private DevComponents.DotNetBar.LabelX lblStepMinRecord;
		/// <summary>
		/// Holds three buttons that map to SystemSet.TipType NO_TIP, TIP and FORBID in both
		/// directions.
		/// </summary>
		private DevComponents.DotNetBar.PanelEx panelStepRangeLimit;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepRangeLimitForbit;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepRangeLimitTip;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepRangeLimitNoTip;
		private DevComponents.DotNetBar.LabelX lblStepRangeLimit;
		/// <summary>
		/// The designer sets a range of 0 to 100.2 and a starting text of "100";
		/// GetConfigFromDisplay stores the value as a double in PrtRange.
		/// </summary>
		private CommonCtrl.LimitTextBox txtStepRangePercent;
		private DevComponents.DotNetBar.LabelX lblStepRangePercent;
		private DevComponents.DotNetBar.PanelEx panelStepPCCCVChg;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepPCCCVChgNoCutoffCurr;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepPCCCVChgCutoffCurr;
		private DevComponents.DotNetBar.LabelX lblStepPCCCVChg;
		private DevComponents.DotNetBar.PanelEx panelStepCVDChg;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepCVDChgNoCutoffCurr;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepCVDChgCutoffCurr;
		private DevComponents.DotNetBar.LabelX lblStepCVDChg;
		private DevComponents.DotNetBar.PanelEx panelStepCVChg;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepCVChgNoCutoffCurr;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepCVChgCutoffCurr;
		private DevComponents.DotNetBar.LabelX lblStepCVChg;
		private DevComponents.DotNetBar.PanelEx panelStepCCCVChg;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepCCCVChgNoCutoffCurr;
		private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepCCCVChgCutoffCurr;
		private DevComponents.DotNetBar.LabelX lblStepCCCVChg;
		private CommonCtrl.LimitTextBox txtStepDefaultRecord;
		private DevComponents.DotNetBar.LabelX lblStepDefaultRecord;
        /// <summary>
        /// The designer limits both bus-count boxes to 0 through 8 with positive-integer input, and
        /// GetConfigFromDisplay reads them with uint.TryParse.
        /// </summary>
        private LimitTextBox txtCanDbcCount;
        private DevComponents.DotNetBar.LabelX labCanDbcCount;
        private LimitTextBox txtRs485Count;
        private DevComponents.DotNetBar.LabelX labRs485Count;
        /// <summary>
        /// Copied to and from SystemSet.IsBusIndexMap with no other effect on this page.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxBusIndexMap;
        /// <summary>
        /// The designer uses the Time input type and MaxLength 11; the text is stored unparsed in
        /// DefaultMinDuration.
        /// </summary>
        private LimitTextBox txtStepMinDuration;
        private DevComponents.DotNetBar.LabelX lblStepMinDuration;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStartSearchBmsID;
	}
}
