/*
 * Shows one enable check box with a group of numeric settings, a local port and a folder path, and
 * moves their values between the inherited _sysConfig object and the form's controls. SetConfig
 * fills every control from _sysConfig and then syncs which controls are enabled. OnApply rejects
 * blank fields, but only while the check box is ticked. GetConfig parses the text back into
 * _sysConfig. The check box's CheckedChanged handler and SetConfig both go through EnabledCtrol,
 * which enables or disables every non-label sibling in the group box.
 */
using BTS.MiniCell352.Config;
using Common;
using Common.Resource;
using System;
using System.Windows.Forms;

namespace BTS.CalveBex.Config
{
    public class AutoLineConfigToolClean : AutoLineConfigForm
    {
        /// <summary>
        /// Designer component container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Each time setting has a caption label, a LimitTextBox set to float input, and a unit
        /// label reading "s". EnableCtrol skips labels, so both labels stay enabled when the group
        /// is disabled.
        /// </summary>
        private System.Windows.Forms.Label lblResidueTimeUnit;
        private CommonCtrl.LimitTextBox txtResidueTime;
        private System.Windows.Forms.Label lblResidueTime;

        private System.Windows.Forms.Label lblCleanUnit;
        private CommonCtrl.LimitTextBox txtCleanTime;
        private System.Windows.Forms.Label lblCleanTime;

        private System.Windows.Forms.Label lblDryingTimeUnit;
        private CommonCtrl.LimitTextBox txtDryingTime;
        private System.Windows.Forms.Label lblDryingTime;

        private System.Windows.Forms.Label lblCoolWaitTimeUnit;
        private CommonCtrl.LimitTextBox txtCoolWaitTime;
        private System.Windows.Forms.Label lblCoolWaitTime;

        private CommonCtrl.LimitTextBox txtAirTightValue;
        private System.Windows.Forms.Label lblAirTightValue;
        private CommonCtrl.LimitTextBox txtHumidity;
        private System.Windows.Forms.Label lblHumidity;
        private CommonCtrl.LimitTextBox txtDEC;
        private System.Windows.Forms.Label lblDEC;
        private CommonCtrl.LimitTextBox txtFlowValue;
        private System.Windows.Forms.Label lblFlowValue;
        private CommonCtrl.LimitTextBox txtWorkCount;
        private System.Windows.Forms.Label lblWorkCount;
        /// <summary>
        /// Holds every setting control and the enable check box. EnabledCtrol needs the check box's
        /// Parent to be this box, so moving either control out of it stops the toggling.
        /// </summary>
        private CommonCtrl.GroupBoxExBorder gpboxConfig;
        private System.Windows.Forms.CheckBox checkBoxCoolClean;
        private System.Windows.Forms.Button btnFRSavePath;
        private System.Windows.Forms.Label lblFRSavePath;
        /// <summary>
        /// A read-only TextBox, so its text changes only through SetConfig or the folder dialog in
        /// btnFRSavePath_Click.
        /// </summary>
        private System.Windows.Forms.TextBox txtFRSavePath;
        private System.Windows.Forms.Label lblPort;
        private CommonCtrl.LimitTextBox txtPort;


        /// <summary>
        /// The second and third segments follow the first segment's caption, box and unit pattern,
        /// and SetConfig and GetConfig handle them next to it.
        /// </summary>
        private System.Windows.Forms.Label lblResidueTime3;
        private CommonCtrl.LimitTextBox txtResidueTime3;
        private System.Windows.Forms.Label lblResidueTimeUnit3;

        private System.Windows.Forms.Label lblResidueTime2;
        private CommonCtrl.LimitTextBox txtResidueTime2;
        private System.Windows.Forms.Label lblResidueTimeUnit2;
        private System.Windows.Forms.Label lblClearBack;
        private CommonCtrl.LimitTextBox txtClearBack;

        public AutoLineConfigToolClean()
        {
            // Must run first: RefreshLanguage writes to labels that are null until the designer
            // code creates them.
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Replaces the designer's fixed captions with the current resource strings. The "s" unit
        /// labels and the "..." button text are left as designed. Calling it again reapplies
        /// whatever the resource strings now return.
        /// </summary>
        public void RefreshLanguage()
        {
            this.lblCleanTime.Text = Common.Resource.Resource.cleanTime;
            this.lblDryingTime.Text = Common.Resource.Resource.hotDryTime;
            this.lblCoolWaitTime.Text = Common.Resource.Resource.cdTime;

            this.lblAirTightValue.Text = Common.Resource.Resource.tightnessVal;
            this.lblHumidity.Text = Common.Resource.Resource.humidityVal;
            this.lblDEC.Text = Common.Resource.Resource.decVal;
            this.lblFlowValue.Text = Common.Resource.Resource.singleNozzleLoopFlowVal;
            this.lblWorkCount.Text = Common.Resource.Resource.workCountVal;
            this.lblResidueTime.Text = Common.Resource.Resource.residualLiquidCircuitOpen1;
            this.lblResidueTime3.Text = Common.Resource.Resource.residualLiquidCircuitOpen3;
            this.lblResidueTime2.Text = Common.Resource.Resource.residualLiquidCircuitOpen2;

            this.lblPort.Text = Common.Resource.Resource.localPort;

            lblFRSavePath.Text = Common.Resource.Resource.cleanSavePath;
            checkBoxCoolClean.Text = Common.Resource.Resource.cleanConf;
            lblClearBack.Text = Common.Resource.Resource.celanCircuitVal;
        }

        /// <summary>
        /// While the check box is ticked, any of the fourteen fields being empty or whitespace
        /// shows one error box and returns false. With the box unticked it returns true without
        /// looking at the fields. Only blankness is tested, not whether the text is a number.
        /// Example: ticked with txtPort holding "  " gives the toolingClean/paramEmpty message and
        /// false.
        /// </summary>
        public override bool OnApply()
        {
            if (checkBoxCoolClean.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtAirTightValue.Text) ||
                    string.IsNullOrWhiteSpace(txtWorkCount.Text) ||
                    string.IsNullOrWhiteSpace(txtHumidity.Text) ||
                    string.IsNullOrWhiteSpace(txtCleanTime.Text) ||
                    string.IsNullOrWhiteSpace(txtDEC.Text) ||
                    string.IsNullOrWhiteSpace(txtDryingTime.Text) ||
                    string.IsNullOrWhiteSpace(txtFlowValue.Text) ||
                    string.IsNullOrWhiteSpace(txtCoolWaitTime.Text) ||
                    string.IsNullOrWhiteSpace(txtResidueTime.Text) ||
                    string.IsNullOrWhiteSpace(txtResidueTime2.Text) ||
                    string.IsNullOrWhiteSpace(txtResidueTime3.Text) ||
                    string.IsNullOrWhiteSpace(txtClearBack.Text) ||
                    string.IsNullOrWhiteSpace(txtPort.Text)
                    || string.IsNullOrWhiteSpace(txtFRSavePath.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.toolingClean + ":  " + Common.Resource.Resource.paramEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        public override void SetConfig()
        {
            // Setting Checked raises CheckedChanged only when the value actually changes. The
            // EnabledCtrol call at the end of this method is what syncs the enabled state when the
            // stored flag equals the current one.
            checkBoxCoolClean.Checked = _sysConfig.IsCoolClean;
            txtAirTightValue.Text = _sysConfig.AirTightValue.ToString();
            txtWorkCount.Text = _sysConfig.WorkCount.ToString();
            txtHumidity.Text = _sysConfig.Humidity.ToString();
            txtCleanTime.Text = _sysConfig.CleanTime.ToString();
            txtDEC.Text = _sysConfig.DECValue.ToString();
            this.txtDryingTime.Text = _sysConfig.DryingTime.ToString();
            txtFlowValue.Text = _sysConfig.FlowValue.ToString();
            this.txtCoolWaitTime.Text = _sysConfig.CoolWaitTime.ToString();
            this.txtResidueTime.Text = _sysConfig.ResidueTime.ToString();
            this.txtResidueTime2.Text = _sysConfig.ResidueTime2.ToString();
            this.txtResidueTime3.Text = _sysConfig.ResidueTime3.ToString();

            this.txtFRSavePath.Text = _sysConfig.ToolCleanBackPath;
            this.txtPort.Text = _sysConfig.UdpPort.ToString();

            this.txtClearBack.Text = _sysConfig.ClearBack.ToString();
            //机台清洗
            EnabledCtrol(checkBoxCoolClean);
        }

        /// <summary>
        /// Writes each field back in the same order SetConfig reads them. double.Parse and
        /// int.Parse throw FormatException on blank or non-numeric text, and nothing here catches
        /// it. A field that fails therefore leaves the fields before it already written to
        /// _sysConfig.
        /// </summary>
        public override void GetConfig()
        {
            // The flag is stored as is. Disabled boxes still hold their text and are still parsed
            // below.
            _sysConfig.IsCoolClean = checkBoxCoolClean.Checked;
            _sysConfig.AirTightValue = double.Parse(txtAirTightValue.Text);
            _sysConfig.WorkCount = double.Parse(txtWorkCount.Text);
            _sysConfig.Humidity = double.Parse(txtHumidity.Text);
            _sysConfig.CleanTime = double.Parse(txtCleanTime.Text);
            _sysConfig.DECValue = double.Parse(txtDEC.Text);
            _sysConfig.DryingTime = double.Parse(this.txtDryingTime.Text);
            _sysConfig.FlowValue = double.Parse(txtFlowValue.Text);
            _sysConfig.CoolWaitTime = double.Parse(this.txtCoolWaitTime.Text);
            _sysConfig.ResidueTime = double.Parse(this.txtResidueTime.Text);
            _sysConfig.ResidueTime2 = double.Parse(this.txtResidueTime2.Text);
            _sysConfig.ResidueTime3 = double.Parse(this.txtResidueTime3.Text);
            _sysConfig.ToolCleanBackPath = this.txtFRSavePath.Text;
            _sysConfig.UdpPort = int.Parse(txtPort.Text);

            _sysConfig.ClearBack = double.Parse(this.txtClearBack.Text);
        }


        /// <summary>
        /// Runs on user clicks and also when SetConfig assigns a different Checked value.
        /// Exceptions are logged rather than shown.
        /// </summary>
        private void checkBoxCoolClean_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                EnabledCtrol(sender);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Does nothing unless sender is a CheckBox whose direct Parent is a GroupBoxExBorder; for
        /// checkBoxCoolClean that parent is gpboxConfig. Because it works from the sender rather
        /// than a fixed field, the same routine fits any check box placed directly in such a group
        /// box.
        /// </summary>
        private void EnabledCtrol(object sender)
        {
            try
            {
                //得到父控件组
                CheckBox checkBox = sender as CheckBox;
                if (checkBox == null)
                {
                    return;
                }
                CommonCtrl.GroupBoxExBorder gpb = checkBox.Parent as CommonCtrl.GroupBoxExBorder;

                if (gpb == null)
                {
                    return;
                }
                EnableCtrol(gpb, checkBox);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sets Enabled on each direct child of the group box to the check box's state. It skips
        /// the check box itself and any Label or LabelX, so captions and units stay readable.
        /// Example: unticking disables the thirteen LimitTextBoxes, txtFRSavePath and the "..."
        /// button, while every label stays enabled.
        /// </summary>
        private void EnableCtrol(CommonCtrl.GroupBoxExBorder gro, CheckBox checkBoxItem)
        {
            try
            {
                bool blFlag = checkBoxItem.Checked;
                foreach (Control ctl in gro.Controls)
                {
                    // The is test guards the as cast. Reference equality with checkBoxItem keeps
                    // the toggle itself enabled, so it can be ticked again.
                    if (ctl is CheckBox && ctl as CheckBox == checkBoxItem)
                    {
                        continue;
                    }
                    if (ctl is System.Windows.Forms.Label || ctl is DevComponents.DotNetBar.LabelX)
                    {
                        continue;
                    }
                    // The panel's own Enabled is set to the flag once for each child that is not a
                    // check box or label. A panel holding only such children keeps its current
                    // state. Either way the loop then moves to the next group-box child.
                    if (ctl is Panel)
                    {
                        foreach (Control panelCtl in ctl.Controls)
                        {
                            if (panelCtl is CheckBox || panelCtl is System.Windows.Forms.Label || panelCtl is DevComponents.DotNetBar.LabelX)
                            {
                                continue;
                            }
                            ctl.Enabled = blFlag;
                        }
                        continue;
                    }
                    ctl.Enabled = blFlag;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Opens a folder picker, starting at the current path unless the text is empty. Only an OK
        /// result replaces the text, so cancelling keeps the old path. Errors are logged with the
        /// exception message through a resource format string.
        /// </summary>
        private void btnFRSavePath_Click(object sender, EventArgs e)
        {
            try
            {
                string curPath = this.txtFRSavePath.Text;
                System.Windows.Forms.FolderBrowserDialog openFileD = new System.Windows.Forms.FolderBrowserDialog();
                if (curPath != "")
                {
                    openFileD.SelectedPath = curPath;
                }
                if (openFileD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.txtFRSavePath.Text = openFileD.SelectedPath;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Resource1.NegativePressLogfile1, ex.Message));
            }
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigToolClean));
            this.lblCleanTime = new System.Windows.Forms.Label();
            this.txtCleanTime = new CommonCtrl.LimitTextBox();
            this.lblCleanUnit = new System.Windows.Forms.Label();
            this.lblResidueTimeUnit = new System.Windows.Forms.Label();
            this.txtResidueTime = new CommonCtrl.LimitTextBox();
            this.lblResidueTime = new System.Windows.Forms.Label();
            this.lblDryingTimeUnit = new System.Windows.Forms.Label();
            this.txtDryingTime = new CommonCtrl.LimitTextBox();
            this.lblDryingTime = new System.Windows.Forms.Label();
            this.lblCoolWaitTimeUnit = new System.Windows.Forms.Label();
            this.txtCoolWaitTime = new CommonCtrl.LimitTextBox();
            this.lblCoolWaitTime = new System.Windows.Forms.Label();
            this.txtAirTightValue = new CommonCtrl.LimitTextBox();
            this.lblAirTightValue = new System.Windows.Forms.Label();
            this.txtHumidity = new CommonCtrl.LimitTextBox();
            this.lblHumidity = new System.Windows.Forms.Label();
            this.txtDEC = new CommonCtrl.LimitTextBox();
            this.lblDEC = new System.Windows.Forms.Label();
            this.txtFlowValue = new CommonCtrl.LimitTextBox();
            this.lblFlowValue = new System.Windows.Forms.Label();
            this.txtWorkCount = new CommonCtrl.LimitTextBox();
            this.lblWorkCount = new System.Windows.Forms.Label();
            this.gpboxConfig = new CommonCtrl.GroupBoxExBorder();
            this.lblResidueTime3 = new System.Windows.Forms.Label();
            this.txtResidueTime3 = new CommonCtrl.LimitTextBox();
            this.lblResidueTimeUnit3 = new System.Windows.Forms.Label();
            this.lblResidueTime2 = new System.Windows.Forms.Label();
            this.txtResidueTime2 = new CommonCtrl.LimitTextBox();
            this.lblResidueTimeUnit2 = new System.Windows.Forms.Label();
            this.lblPort = new System.Windows.Forms.Label();
            this.txtPort = new CommonCtrl.LimitTextBox();
            this.btnFRSavePath = new System.Windows.Forms.Button();
            this.lblFRSavePath = new System.Windows.Forms.Label();
            this.txtFRSavePath = new System.Windows.Forms.TextBox();
            this.checkBoxCoolClean = new System.Windows.Forms.CheckBox();
            this.lblClearBack = new System.Windows.Forms.Label();
            this.txtClearBack = new CommonCtrl.LimitTextBox();
            this.gpboxConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCleanTime
            // 
            this.lblCleanTime.AutoSize = true;
            this.lblCleanTime.Location = new System.Drawing.Point(222, 56);
            this.lblCleanTime.Name = "lblCleanTime";
            this.lblCleanTime.Size = new System.Drawing.Size(56, 17);
            this.lblCleanTime.TabIndex = 0;
            this.lblCleanTime.Text = "清洗时间";
            // 
            // txtCleanTime
            // 
            this.txtCleanTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCleanTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCleanTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCleanTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCleanTime.Location = new System.Drawing.Point(309, 54);
            this.txtCleanTime.Name = "txtCleanTime";
            this.txtCleanTime.Size = new System.Drawing.Size(64, 23);
            this.txtCleanTime.TabIndex = 1;
            this.txtCleanTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCleanTime.TextEncode")));
            this.txtCleanTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblCleanUnit
            // 
            this.lblCleanUnit.AutoSize = true;
            this.lblCleanUnit.Location = new System.Drawing.Point(388, 56);
            this.lblCleanUnit.Name = "lblCleanUnit";
            this.lblCleanUnit.Size = new System.Drawing.Size(14, 17);
            this.lblCleanUnit.TabIndex = 2;
            this.lblCleanUnit.Text = "s";
            // 
            // lblResidueTimeUnit
            // 
            this.lblResidueTimeUnit.AutoSize = true;
            this.lblResidueTimeUnit.Location = new System.Drawing.Point(222, 200);
            this.lblResidueTimeUnit.Name = "lblResidueTimeUnit";
            this.lblResidueTimeUnit.Size = new System.Drawing.Size(14, 17);
            this.lblResidueTimeUnit.TabIndex = 5;
            this.lblResidueTimeUnit.Text = "s";
            // 
            // txtResidueTime
            // 
            this.txtResidueTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtResidueTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResidueTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtResidueTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtResidueTime.Location = new System.Drawing.Point(140, 198);
            this.txtResidueTime.Name = "txtResidueTime";
            this.txtResidueTime.Size = new System.Drawing.Size(64, 23);
            this.txtResidueTime.TabIndex = 4;
            this.txtResidueTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtResidueTime.TextEncode")));
            this.txtResidueTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblResidueTime
            // 
            this.lblResidueTime.AutoSize = true;
            this.lblResidueTime.Location = new System.Drawing.Point(18, 200);
            this.lblResidueTime.Name = "lblResidueTime";
            this.lblResidueTime.Size = new System.Drawing.Size(123, 17);
            this.lblResidueTime.TabIndex = 3;
            this.lblResidueTime.Text = "残液回路开启时间1段";
            // 
            // lblDryingTimeUnit
            // 
            this.lblDryingTimeUnit.AutoSize = true;
            this.lblDryingTimeUnit.Location = new System.Drawing.Point(388, 90);
            this.lblDryingTimeUnit.Name = "lblDryingTimeUnit";
            this.lblDryingTimeUnit.Size = new System.Drawing.Size(14, 17);
            this.lblDryingTimeUnit.TabIndex = 8;
            this.lblDryingTimeUnit.Text = "s";
            // 
            // txtDryingTime
            // 
            this.txtDryingTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDryingTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDryingTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDryingTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDryingTime.Location = new System.Drawing.Point(309, 88);
            this.txtDryingTime.Name = "txtDryingTime";
            this.txtDryingTime.Size = new System.Drawing.Size(64, 23);
            this.txtDryingTime.TabIndex = 7;
            this.txtDryingTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDryingTime.TextEncode")));
            this.txtDryingTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblDryingTime
            // 
            this.lblDryingTime.AutoSize = true;
            this.lblDryingTime.Location = new System.Drawing.Point(222, 90);
            this.lblDryingTime.Name = "lblDryingTime";
            this.lblDryingTime.Size = new System.Drawing.Size(80, 17);
            this.lblDryingTime.TabIndex = 6;
            this.lblDryingTime.Text = "热风干燥时间";
            // 
            // lblCoolWaitTimeUnit
            // 
            this.lblCoolWaitTimeUnit.AutoSize = true;
            this.lblCoolWaitTimeUnit.Location = new System.Drawing.Point(222, 162);
            this.lblCoolWaitTimeUnit.Name = "lblCoolWaitTimeUnit";
            this.lblCoolWaitTimeUnit.Size = new System.Drawing.Size(14, 17);
            this.lblCoolWaitTimeUnit.TabIndex = 11;
            this.lblCoolWaitTimeUnit.Text = "s";
            // 
            // txtCoolWaitTime
            // 
            this.txtCoolWaitTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCoolWaitTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCoolWaitTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCoolWaitTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCoolWaitTime.Location = new System.Drawing.Point(140, 160);
            this.txtCoolWaitTime.Name = "txtCoolWaitTime";
            this.txtCoolWaitTime.Size = new System.Drawing.Size(64, 23);
            this.txtCoolWaitTime.TabIndex = 10;
            this.txtCoolWaitTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCoolWaitTime.TextEncode")));
            this.txtCoolWaitTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblCoolWaitTime
            // 
            this.lblCoolWaitTime.AutoSize = true;
            this.lblCoolWaitTime.Location = new System.Drawing.Point(18, 162);
            this.lblCoolWaitTime.Name = "lblCoolWaitTime";
            this.lblCoolWaitTime.Size = new System.Drawing.Size(116, 17);
            this.lblCoolWaitTime.TabIndex = 9;
            this.lblCoolWaitTime.Text = "加热棒冷却等待时间";
            // 
            // txtAirTightValue
            // 
            this.txtAirTightValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtAirTightValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAirTightValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtAirTightValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtAirTightValue.Location = new System.Drawing.Point(140, 22);
            this.txtAirTightValue.Name = "txtAirTightValue";
            this.txtAirTightValue.Size = new System.Drawing.Size(64, 23);
            this.txtAirTightValue.TabIndex = 13;
            this.txtAirTightValue.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtAirTightValue.TextEncode")));
            this.txtAirTightValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblAirTightValue
            // 
            this.lblAirTightValue.AutoSize = true;
            this.lblAirTightValue.Location = new System.Drawing.Point(18, 24);
            this.lblAirTightValue.Name = "lblAirTightValue";
            this.lblAirTightValue.Size = new System.Drawing.Size(68, 17);
            this.lblAirTightValue.TabIndex = 12;
            this.lblAirTightValue.Text = "气密性阈值";
            // 
            // txtHumidity
            // 
            this.txtHumidity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtHumidity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHumidity.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtHumidity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtHumidity.Location = new System.Drawing.Point(140, 56);
            this.txtHumidity.Name = "txtHumidity";
            this.txtHumidity.Size = new System.Drawing.Size(64, 23);
            this.txtHumidity.TabIndex = 15;
            this.txtHumidity.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtHumidity.TextEncode")));
            this.txtHumidity.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblHumidity
            // 
            this.lblHumidity.AutoSize = true;
            this.lblHumidity.Location = new System.Drawing.Point(20, 58);
            this.lblHumidity.Name = "lblHumidity";
            this.lblHumidity.Size = new System.Drawing.Size(56, 17);
            this.lblHumidity.TabIndex = 14;
            this.lblHumidity.Text = "湿度阈值";
            // 
            // txtDEC
            // 
            this.txtDEC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDEC.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDEC.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDEC.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDEC.Location = new System.Drawing.Point(140, 87);
            this.txtDEC.Name = "txtDEC";
            this.txtDEC.Size = new System.Drawing.Size(64, 23);
            this.txtDEC.TabIndex = 17;
            this.txtDEC.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDEC.TextEncode")));
            this.txtDEC.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblDEC
            // 
            this.lblDEC.AutoSize = true;
            this.lblDEC.Location = new System.Drawing.Point(18, 89);
            this.lblDEC.Name = "lblDEC";
            this.lblDEC.Size = new System.Drawing.Size(80, 17);
            this.lblDEC.TabIndex = 16;
            this.lblDEC.Text = "DEC浓度阈值";
            // 
            // txtFlowValue
            // 
            this.txtFlowValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFlowValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFlowValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFlowValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFlowValue.Location = new System.Drawing.Point(140, 125);
            this.txtFlowValue.Name = "txtFlowValue";
            this.txtFlowValue.Size = new System.Drawing.Size(64, 23);
            this.txtFlowValue.TabIndex = 19;
            this.txtFlowValue.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFlowValue.TextEncode")));
            this.txtFlowValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblFlowValue
            // 
            this.lblFlowValue.AutoSize = true;
            this.lblFlowValue.Location = new System.Drawing.Point(18, 127);
            this.lblFlowValue.Name = "lblFlowValue";
            this.lblFlowValue.Size = new System.Drawing.Size(116, 17);
            this.lblFlowValue.TabIndex = 18;
            this.lblFlowValue.Text = "单喷头回路流量阈值";
            // 
            // txtWorkCount
            // 
            this.txtWorkCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWorkCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWorkCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWorkCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWorkCount.Location = new System.Drawing.Point(309, 18);
            this.txtWorkCount.Name = "txtWorkCount";
            this.txtWorkCount.Size = new System.Drawing.Size(64, 23);
            this.txtWorkCount.TabIndex = 21;
            this.txtWorkCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWorkCount.TextEncode")));
            this.txtWorkCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblWorkCount
            // 
            this.lblWorkCount.AutoSize = true;
            this.lblWorkCount.Location = new System.Drawing.Point(222, 22);
            this.lblWorkCount.Name = "lblWorkCount";
            this.lblWorkCount.Size = new System.Drawing.Size(80, 17);
            this.lblWorkCount.TabIndex = 20;
            this.lblWorkCount.Text = "工作次数阈值";
            // 
            // gpboxConfig
            // 
            this.gpboxConfig.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.gpboxConfig.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.gpboxConfig.Controls.Add(this.lblClearBack);
            this.gpboxConfig.Controls.Add(this.txtClearBack);
            this.gpboxConfig.Controls.Add(this.lblResidueTime3);
            this.gpboxConfig.Controls.Add(this.txtResidueTime3);
            this.gpboxConfig.Controls.Add(this.lblResidueTimeUnit3);
            this.gpboxConfig.Controls.Add(this.lblResidueTime2);
            this.gpboxConfig.Controls.Add(this.txtResidueTime2);
            this.gpboxConfig.Controls.Add(this.lblResidueTimeUnit2);
            this.gpboxConfig.Controls.Add(this.lblPort);
            this.gpboxConfig.Controls.Add(this.txtPort);
            this.gpboxConfig.Controls.Add(this.btnFRSavePath);
            this.gpboxConfig.Controls.Add(this.lblFRSavePath);
            this.gpboxConfig.Controls.Add(this.txtFRSavePath);
            this.gpboxConfig.Controls.Add(this.txtWorkCount);
            this.gpboxConfig.Controls.Add(this.checkBoxCoolClean);
            this.gpboxConfig.Controls.Add(this.lblWorkCount);
            this.gpboxConfig.Controls.Add(this.lblAirTightValue);
            this.gpboxConfig.Controls.Add(this.txtFlowValue);
            this.gpboxConfig.Controls.Add(this.lblCleanTime);
            this.gpboxConfig.Controls.Add(this.lblFlowValue);
            this.gpboxConfig.Controls.Add(this.txtCleanTime);
            this.gpboxConfig.Controls.Add(this.txtDEC);
            this.gpboxConfig.Controls.Add(this.lblCleanUnit);
            this.gpboxConfig.Controls.Add(this.lblDEC);
            this.gpboxConfig.Controls.Add(this.lblResidueTime);
            this.gpboxConfig.Controls.Add(this.txtHumidity);
            this.gpboxConfig.Controls.Add(this.txtResidueTime);
            this.gpboxConfig.Controls.Add(this.lblHumidity);
            this.gpboxConfig.Controls.Add(this.lblResidueTimeUnit);
            this.gpboxConfig.Controls.Add(this.txtAirTightValue);
            this.gpboxConfig.Controls.Add(this.lblDryingTime);
            this.gpboxConfig.Controls.Add(this.txtDryingTime);
            this.gpboxConfig.Controls.Add(this.lblCoolWaitTimeUnit);
            this.gpboxConfig.Controls.Add(this.lblDryingTimeUnit);
            this.gpboxConfig.Controls.Add(this.txtCoolWaitTime);
            this.gpboxConfig.Controls.Add(this.lblCoolWaitTime);
            this.gpboxConfig.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.gpboxConfig.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gpboxConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.gpboxConfig.Location = new System.Drawing.Point(12, 12);
            this.gpboxConfig.Name = "gpboxConfig";
            this.gpboxConfig.Size = new System.Drawing.Size(404, 371);
            this.gpboxConfig.TabIndex = 75;
            this.gpboxConfig.TabStop = false;
            // 
            // lblResidueTime3
            // 
            this.lblResidueTime3.AutoSize = true;
            this.lblResidueTime3.Location = new System.Drawing.Point(20, 270);
            this.lblResidueTime3.Name = "lblResidueTime3";
            this.lblResidueTime3.Size = new System.Drawing.Size(123, 17);
            this.lblResidueTime3.TabIndex = 84;
            this.lblResidueTime3.Text = "残液回路开启时间3段";
            // 
            // txtResidueTime3
            // 
            this.txtResidueTime3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtResidueTime3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResidueTime3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtResidueTime3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtResidueTime3.Location = new System.Drawing.Point(142, 268);
            this.txtResidueTime3.Name = "txtResidueTime3";
            this.txtResidueTime3.Size = new System.Drawing.Size(64, 23);
            this.txtResidueTime3.TabIndex = 85;
            this.txtResidueTime3.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtResidueTime3.TextEncode")));
            this.txtResidueTime3.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblResidueTimeUnit3
            // 
            this.lblResidueTimeUnit3.AutoSize = true;
            this.lblResidueTimeUnit3.Location = new System.Drawing.Point(224, 270);
            this.lblResidueTimeUnit3.Name = "lblResidueTimeUnit3";
            this.lblResidueTimeUnit3.Size = new System.Drawing.Size(14, 17);
            this.lblResidueTimeUnit3.TabIndex = 86;
            this.lblResidueTimeUnit3.Text = "s";
            // 
            // lblResidueTime2
            // 
            this.lblResidueTime2.AutoSize = true;
            this.lblResidueTime2.Location = new System.Drawing.Point(20, 236);
            this.lblResidueTime2.Name = "lblResidueTime2";
            this.lblResidueTime2.Size = new System.Drawing.Size(123, 17);
            this.lblResidueTime2.TabIndex = 81;
            this.lblResidueTime2.Text = "残液回路开启时间2段";
            // 
            // txtResidueTime2
            // 
            this.txtResidueTime2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtResidueTime2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResidueTime2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtResidueTime2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtResidueTime2.Location = new System.Drawing.Point(142, 234);
            this.txtResidueTime2.Name = "txtResidueTime2";
            this.txtResidueTime2.Size = new System.Drawing.Size(64, 23);
            this.txtResidueTime2.TabIndex = 82;
            this.txtResidueTime2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtResidueTime2.TextEncode")));
            this.txtResidueTime2.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblResidueTimeUnit2
            // 
            this.lblResidueTimeUnit2.AutoSize = true;
            this.lblResidueTimeUnit2.Location = new System.Drawing.Point(224, 236);
            this.lblResidueTimeUnit2.Name = "lblResidueTimeUnit2";
            this.lblResidueTimeUnit2.Size = new System.Drawing.Size(14, 17);
            this.lblResidueTimeUnit2.TabIndex = 83;
            this.lblResidueTimeUnit2.Text = "s";
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(222, 129);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(56, 17);
            this.lblPort.TabIndex = 79;
            this.lblPort.Text = "本机端口";
            // 
            // txtPort
            // 
            this.txtPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPort.Location = new System.Drawing.Point(309, 127);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(64, 23);
            this.txtPort.TabIndex = 80;
            this.txtPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPort.TextEncode")));
            this.txtPort.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // btnFRSavePath
            // 
            this.btnFRSavePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFRSavePath.Location = new System.Drawing.Point(357, 338);
            this.btnFRSavePath.Name = "btnFRSavePath";
            this.btnFRSavePath.Size = new System.Drawing.Size(32, 21);
            this.btnFRSavePath.TabIndex = 76;
            this.btnFRSavePath.Text = "...";
            this.btnFRSavePath.Click += new System.EventHandler(this.btnFRSavePath_Click);
            // 
            // lblFRSavePath
            // 
            this.lblFRSavePath.AutoEllipsis = true;
            this.lblFRSavePath.Location = new System.Drawing.Point(18, 341);
            this.lblFRSavePath.Name = "lblFRSavePath";
            this.lblFRSavePath.Size = new System.Drawing.Size(116, 17);
            this.lblFRSavePath.TabIndex = 78;
            this.lblFRSavePath.Text = "工装清洗保存路径：";
            // 
            // txtFRSavePath
            // 
            this.txtFRSavePath.Location = new System.Drawing.Point(134, 338);
            this.txtFRSavePath.Name = "txtFRSavePath";
            this.txtFRSavePath.ReadOnly = true;
            this.txtFRSavePath.Size = new System.Drawing.Size(219, 23);
            this.txtFRSavePath.TabIndex = 77;
            this.txtFRSavePath.Text = "D:\\工装清洗";
            // 
            // checkBoxCoolClean
            // 
            this.checkBoxCoolClean.AutoSize = true;
            this.checkBoxCoolClean.Location = new System.Drawing.Point(6, 0);
            this.checkBoxCoolClean.Name = "checkBoxCoolClean";
            this.checkBoxCoolClean.Size = new System.Drawing.Size(99, 21);
            this.checkBoxCoolClean.TabIndex = 75;
            this.checkBoxCoolClean.Text = "工装清洗配置";
            this.checkBoxCoolClean.UseVisualStyleBackColor = true;
            this.checkBoxCoolClean.CheckedChanged += new System.EventHandler(this.checkBoxCoolClean_CheckedChanged);
            // 
            // lblClearBack
            // 
            this.lblClearBack.AutoSize = true;
            this.lblClearBack.Location = new System.Drawing.Point(20, 305);
            this.lblClearBack.Name = "lblClearBack";
            this.lblClearBack.Size = new System.Drawing.Size(116, 17);
            this.lblClearBack.TabIndex = 87;
            this.lblClearBack.Text = "清洗回路气密性阈值";
            // 
            // txtClearBack
            // 
            this.txtClearBack.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtClearBack.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClearBack.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtClearBack.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtClearBack.Location = new System.Drawing.Point(142, 303);
            this.txtClearBack.Name = "txtClearBack";
            this.txtClearBack.Size = new System.Drawing.Size(64, 23);
            this.txtClearBack.TabIndex = 88;
            this.txtClearBack.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtClearBack.TextEncode")));
            this.txtClearBack.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // AutoLineConfigToolClean
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 556);
            this.Controls.Add(this.gpboxConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigToolClean";
            this.Text = "AutoLineConfigToolClean";
            this.gpboxConfig.ResumeLayout(false);
            this.gpboxConfig.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
