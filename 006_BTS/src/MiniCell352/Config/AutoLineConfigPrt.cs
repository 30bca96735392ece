/*
 * A borderless Windows Forms panel, derived from AutoLineConfigForm, that edits the shared
 * _sysConfig settings: sync wait delay, pressure deviation, retest protection, the
 * sync-wait-all-steps flag, protection default values with start and end positions, and
 * temperature delay protection for FORM and CAP. SetConfig first picks which groups are visible
 * from _sysConfigParam.sysSet.StartModee, then copies the config into the controls and syncs their
 * enabled state. OnApply validates the inputs, and GetConfig writes the control values back into
 * _sysConfig. Each check box's CheckedChanged handler and SetConfig call the same enable helper,
 * so the dependent inputs follow their box. Clicking a grid row opens a SetPrtDefaultValue dialog
 * for that row.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Resource;
using CommonCtrl;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 自动连线
    /// </summary>
    public class AutoLineConfigPrt : AutoLineConfigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AutoLineConfigPrt()
        {
            // InitializeComponent must run first, because RefreshLanguage writes to controls that
            // are created there. RefreshLanguage then replaces the designer's fixed texts with
            // resource strings.
            InitializeComponent();
            RefreshLanguage();
        }

        #region Clean up

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose, so the designer container is released
            // only then. The base class is always given the call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigPrt));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxAdvancedProtect = new CommonCtrl.GroupBoxExBorder();
            this.checkBoxRetestUseRetestPrt = new System.Windows.Forms.CheckBox();
            this.groupBoxSynchronousWaitDelay = new CommonCtrl.GroupBoxExBorder();
            this.checkBoxIsSynchronousWaitDelay = new System.Windows.Forms.CheckBox();
            this.labelDelayTimeUnit = new System.Windows.Forms.Label();
            this.txtDelayTime = new CommonCtrl.LimitTextBox();
            this.labelDelayTime = new System.Windows.Forms.Label();
            this.groupBoxPressureDeviationSet = new CommonCtrl.GroupBoxExBorder();
            this.labPressPrtDelayTimeUnit = new System.Windows.Forms.Label();
            this.labelPressPrtDelayTime = new System.Windows.Forms.Label();
            this.txtPressPrtDelayTime = new CommonCtrl.LimitTextBox();
            this.checkBoxIsPressureDeviationSet = new System.Windows.Forms.CheckBox();
            this.labelDeviationUnit = new System.Windows.Forms.Label();
            this.txtDeviation = new CommonCtrl.LimitTextBox();
            this.labelDeviation = new System.Windows.Forms.Label();
            this.groupBoxSyncWaitSet = new CommonCtrl.GroupBoxExBorder();
            this.checkBoxSyncWaitSet = new System.Windows.Forms.CheckBox();
            this.groupBoxExBorder1 = new CommonCtrl.GroupBoxExBorder();
            this.lblMI = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblEndPoint = new System.Windows.Forms.Label();
            this.lblStartPoint = new System.Windows.Forms.Label();
            this.TextMatchEndPos = new CommonCtrl.LimitTextBox();
            this.TextMatchStartPos = new CommonCtrl.LimitTextBox();
            this.dGViewSelectParam = new CommonCtrl.DataGridViewNF();
            this.colProcessCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSetParam = new DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn();
            this.colData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkBoxSetPrt = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBoxExBorder2 = new CommonCtrl.GroupBoxExBorder();
            this.lblGL = new System.Windows.Forms.Label();
            this.txtTimeFromL = new CommonCtrl.LimitTextBox();
            this.lblTimeFromL = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTempFromL = new CommonCtrl.LimitTextBox();
            this.lblTempFromL = new System.Windows.Forms.Label();
            this.lblGS = new System.Windows.Forms.Label();
            this.txtTimeFromH = new CommonCtrl.LimitTextBox();
            this.lblTimeFromH = new System.Windows.Forms.Label();
            this.lblAnd = new System.Windows.Forms.Label();
            this.txtTempFromH = new CommonCtrl.LimitTextBox();
            this.lblFixTempFromH = new System.Windows.Forms.Label();
            this.ckTempPrt = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTimeCapL = new CommonCtrl.LimitTextBox();
            this.lblTimeCapL = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTempCapL = new CommonCtrl.LimitTextBox();
            this.lblTempCapL = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTimeCapH = new CommonCtrl.LimitTextBox();
            this.lblTimeCapH = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTempCapH = new CommonCtrl.LimitTextBox();
            this.lblFixTempCapH = new System.Windows.Forms.Label();
            this.groupBoxAdvancedProtect.SuspendLayout();
            this.groupBoxSynchronousWaitDelay.SuspendLayout();
            this.groupBoxPressureDeviationSet.SuspendLayout();
            this.groupBoxSyncWaitSet.SuspendLayout();
            this.groupBoxExBorder1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectParam)).BeginInit();
            this.groupBoxExBorder2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxAdvancedProtect
            // 
            this.groupBoxAdvancedProtect.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.groupBoxAdvancedProtect.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.groupBoxAdvancedProtect.Controls.Add(this.checkBoxRetestUseRetestPrt);
            this.groupBoxAdvancedProtect.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.groupBoxAdvancedProtect.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxAdvancedProtect.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.groupBoxAdvancedProtect.Location = new System.Drawing.Point(12, 94);
            this.groupBoxAdvancedProtect.Name = "groupBoxAdvancedProtect";
            this.groupBoxAdvancedProtect.Size = new System.Drawing.Size(421, 50);
            this.groupBoxAdvancedProtect.TabIndex = 71;
            this.groupBoxAdvancedProtect.TabStop = false;
            this.groupBoxAdvancedProtect.Text = "高级保护参数";
            // 
            // checkBoxRetestUseRetestPrt
            // 
            this.checkBoxRetestUseRetestPrt.AutoSize = true;
            this.checkBoxRetestUseRetestPrt.ForeColor = System.Drawing.Color.Black;
            this.checkBoxRetestUseRetestPrt.Location = new System.Drawing.Point(15, 24);
            this.checkBoxRetestUseRetestPrt.Name = "checkBoxRetestUseRetestPrt";
            this.checkBoxRetestUseRetestPrt.Size = new System.Drawing.Size(195, 21);
            this.checkBoxRetestUseRetestPrt.TabIndex = 30;
            this.checkBoxRetestUseRetestPrt.Text = "复测流程使用复测高级保护参数";
            this.checkBoxRetestUseRetestPrt.UseVisualStyleBackColor = true;
            // 
            // groupBoxSynchronousWaitDelay
            // 
            this.groupBoxSynchronousWaitDelay.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.groupBoxSynchronousWaitDelay.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.groupBoxSynchronousWaitDelay.Controls.Add(this.checkBoxIsSynchronousWaitDelay);
            this.groupBoxSynchronousWaitDelay.Controls.Add(this.labelDelayTimeUnit);
            this.groupBoxSynchronousWaitDelay.Controls.Add(this.txtDelayTime);
            this.groupBoxSynchronousWaitDelay.Controls.Add(this.labelDelayTime);
            this.groupBoxSynchronousWaitDelay.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.groupBoxSynchronousWaitDelay.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxSynchronousWaitDelay.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.groupBoxSynchronousWaitDelay.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSynchronousWaitDelay.Name = "groupBoxSynchronousWaitDelay";
            this.groupBoxSynchronousWaitDelay.Size = new System.Drawing.Size(195, 76);
            this.groupBoxSynchronousWaitDelay.TabIndex = 69;
            this.groupBoxSynchronousWaitDelay.TabStop = false;
            // 
            // checkBoxIsSynchronousWaitDelay
            // 
            this.checkBoxIsSynchronousWaitDelay.AutoSize = true;
            this.checkBoxIsSynchronousWaitDelay.ForeColor = System.Drawing.Color.Black;
            this.checkBoxIsSynchronousWaitDelay.Location = new System.Drawing.Point(6, 0);
            this.checkBoxIsSynchronousWaitDelay.Name = "checkBoxIsSynchronousWaitDelay";
            this.checkBoxIsSynchronousWaitDelay.Size = new System.Drawing.Size(99, 21);
            this.checkBoxIsSynchronousWaitDelay.TabIndex = 29;
            this.checkBoxIsSynchronousWaitDelay.Text = "同步等待延时";
            this.checkBoxIsSynchronousWaitDelay.UseVisualStyleBackColor = true;
            this.checkBoxIsSynchronousWaitDelay.CheckedChanged += new System.EventHandler(this.checkBoxIsSynchronousWaitDelay_CheckedChanged);
            // 
            // labelDelayTimeUnit
            // 
            this.labelDelayTimeUnit.AutoSize = true;
            this.labelDelayTimeUnit.Location = new System.Drawing.Point(175, 30);
            this.labelDelayTimeUnit.Name = "labelDelayTimeUnit";
            this.labelDelayTimeUnit.Size = new System.Drawing.Size(14, 17);
            this.labelDelayTimeUnit.TabIndex = 25;
            this.labelDelayTimeUnit.Text = "s";
            // 
            // txtDelayTime
            // 
            this.txtDelayTime.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtDelayTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelayTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDelayTime.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtDelayTime.Location = new System.Drawing.Point(93, 25);
            this.txtDelayTime.MaxLength = 10;
            this.txtDelayTime.Min = 1D;
            this.txtDelayTime.Name = "txtDelayTime";
            this.txtDelayTime.Size = new System.Drawing.Size(76, 23);
            this.txtDelayTime.TabIndex = 24;
            this.txtDelayTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDelayTime.TextEncode")));
            this.txtDelayTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Time;
            // 
            // labelDelayTime
            // 
            this.labelDelayTime.AutoEllipsis = true;
            this.labelDelayTime.Location = new System.Drawing.Point(13, 30);
            this.labelDelayTime.Name = "labelDelayTime";
            this.labelDelayTime.Size = new System.Drawing.Size(74, 14);
            this.labelDelayTime.TabIndex = 23;
            this.labelDelayTime.Text = "延时时间";
            // 
            // groupBoxPressureDeviationSet
            // 
            this.groupBoxPressureDeviationSet.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.groupBoxPressureDeviationSet.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.groupBoxPressureDeviationSet.Controls.Add(this.labPressPrtDelayTimeUnit);
            this.groupBoxPressureDeviationSet.Controls.Add(this.labelPressPrtDelayTime);
            this.groupBoxPressureDeviationSet.Controls.Add(this.txtPressPrtDelayTime);
            this.groupBoxPressureDeviationSet.Controls.Add(this.checkBoxIsPressureDeviationSet);
            this.groupBoxPressureDeviationSet.Controls.Add(this.labelDeviationUnit);
            this.groupBoxPressureDeviationSet.Controls.Add(this.txtDeviation);
            this.groupBoxPressureDeviationSet.Controls.Add(this.labelDeviation);
            this.groupBoxPressureDeviationSet.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.groupBoxPressureDeviationSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxPressureDeviationSet.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.groupBoxPressureDeviationSet.Location = new System.Drawing.Point(223, 12);
            this.groupBoxPressureDeviationSet.Name = "groupBoxPressureDeviationSet";
            this.groupBoxPressureDeviationSet.Size = new System.Drawing.Size(210, 76);
            this.groupBoxPressureDeviationSet.TabIndex = 70;
            this.groupBoxPressureDeviationSet.TabStop = false;
            // 
            // labPressPrtDelayTimeUnit
            // 
            this.labPressPrtDelayTimeUnit.AutoSize = true;
            this.labPressPrtDelayTimeUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labPressPrtDelayTimeUnit.Location = new System.Drawing.Point(185, 51);
            this.labPressPrtDelayTimeUnit.Name = "labPressPrtDelayTimeUnit";
            this.labPressPrtDelayTimeUnit.Size = new System.Drawing.Size(14, 17);
            this.labPressPrtDelayTimeUnit.TabIndex = 66;
            this.labPressPrtDelayTimeUnit.Text = "s";
            // 
            // labelPressPrtDelayTime
            // 
            this.labelPressPrtDelayTime.AutoEllipsis = true;
            this.labelPressPrtDelayTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelPressPrtDelayTime.Location = new System.Drawing.Point(13, 50);
            this.labelPressPrtDelayTime.Name = "labelPressPrtDelayTime";
            this.labelPressPrtDelayTime.Size = new System.Drawing.Size(87, 14);
            this.labelPressPrtDelayTime.TabIndex = 64;
            this.labelPressPrtDelayTime.Text = "持续时间";
            // 
            // txtPressPrtDelayTime
            // 
            this.txtPressPrtDelayTime.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtPressPrtDelayTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressPrtDelayTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressPrtDelayTime.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPressPrtDelayTime.Location = new System.Drawing.Point(106, 46);
            this.txtPressPrtDelayTime.Max = 999999D;
            this.txtPressPrtDelayTime.Min = 1D;
            this.txtPressPrtDelayTime.Name = "txtPressPrtDelayTime";
            this.txtPressPrtDelayTime.Size = new System.Drawing.Size(72, 23);
            this.txtPressPrtDelayTime.TabIndex = 65;
            this.txtPressPrtDelayTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressPrtDelayTime.TextEncode")));
            this.txtPressPrtDelayTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Time;
            // 
            // checkBoxIsPressureDeviationSet
            // 
            this.checkBoxIsPressureDeviationSet.AutoSize = true;
            this.checkBoxIsPressureDeviationSet.ForeColor = System.Drawing.Color.Black;
            this.checkBoxIsPressureDeviationSet.Location = new System.Drawing.Point(6, 0);
            this.checkBoxIsPressureDeviationSet.Name = "checkBoxIsPressureDeviationSet";
            this.checkBoxIsPressureDeviationSet.Size = new System.Drawing.Size(99, 21);
            this.checkBoxIsPressureDeviationSet.TabIndex = 30;
            this.checkBoxIsPressureDeviationSet.Text = "压力偏差设置";
            this.checkBoxIsPressureDeviationSet.UseVisualStyleBackColor = true;
            this.checkBoxIsPressureDeviationSet.CheckedChanged += new System.EventHandler(this.checkBoxIsPressureDeviationSet_CheckedChanged);
            // 
            // labelDeviationUnit
            // 
            this.labelDeviationUnit.AutoSize = true;
            this.labelDeviationUnit.Location = new System.Drawing.Point(184, 26);
            this.labelDeviationUnit.Name = "labelDeviationUnit";
            this.labelDeviationUnit.Size = new System.Drawing.Size(24, 17);
            this.labelDeviationUnit.TabIndex = 25;
            this.labelDeviationUnit.Text = "Kg";
            // 
            // txtDeviation
            // 
            this.txtDeviation.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtDeviation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDeviation.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDeviation.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtDeviation.Location = new System.Drawing.Point(106, 21);
            this.txtDeviation.MaxLength = 10;
            this.txtDeviation.Min = 1D;
            this.txtDeviation.Name = "txtDeviation";
            this.txtDeviation.Size = new System.Drawing.Size(72, 23);
            this.txtDeviation.TabIndex = 24;
            this.txtDeviation.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDeviation.TextEncode")));
            this.txtDeviation.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // labelDeviation
            // 
            this.labelDeviation.AutoEllipsis = true;
            this.labelDeviation.Location = new System.Drawing.Point(13, 26);
            this.labelDeviation.Name = "labelDeviation";
            this.labelDeviation.Size = new System.Drawing.Size(87, 14);
            this.labelDeviation.TabIndex = 23;
            this.labelDeviation.Text = "偏差值";
            // 
            // groupBoxSyncWaitSet
            // 
            this.groupBoxSyncWaitSet.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.groupBoxSyncWaitSet.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.groupBoxSyncWaitSet.Controls.Add(this.checkBoxSyncWaitSet);
            this.groupBoxSyncWaitSet.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.groupBoxSyncWaitSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxSyncWaitSet.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.groupBoxSyncWaitSet.Location = new System.Drawing.Point(12, 156);
            this.groupBoxSyncWaitSet.Name = "groupBoxSyncWaitSet";
            this.groupBoxSyncWaitSet.Size = new System.Drawing.Size(421, 50);
            this.groupBoxSyncWaitSet.TabIndex = 72;
            this.groupBoxSyncWaitSet.TabStop = false;
            this.groupBoxSyncWaitSet.Text = "同步等待设置";
            this.groupBoxSyncWaitSet.Visible = false;
            // 
            // checkBoxSyncWaitSet
            // 
            this.checkBoxSyncWaitSet.AutoSize = true;
            this.checkBoxSyncWaitSet.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSyncWaitSet.Location = new System.Drawing.Point(15, 24);
            this.checkBoxSyncWaitSet.Name = "checkBoxSyncWaitSet";
            this.checkBoxSyncWaitSet.Size = new System.Drawing.Size(195, 21);
            this.checkBoxSyncWaitSet.TabIndex = 30;
            this.checkBoxSyncWaitSet.Text = "所有工步全部加载同步等待工步";
            this.checkBoxSyncWaitSet.UseVisualStyleBackColor = true;
            // 
            // groupBoxExBorder1
            // 
            this.groupBoxExBorder1.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.groupBoxExBorder1.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.groupBoxExBorder1.Controls.Add(this.lblMI);
            this.groupBoxExBorder1.Controls.Add(this.label3);
            this.groupBoxExBorder1.Controls.Add(this.lblEndPoint);
            this.groupBoxExBorder1.Controls.Add(this.lblStartPoint);
            this.groupBoxExBorder1.Controls.Add(this.TextMatchEndPos);
            this.groupBoxExBorder1.Controls.Add(this.TextMatchStartPos);
            this.groupBoxExBorder1.Controls.Add(this.dGViewSelectParam);
            this.groupBoxExBorder1.Controls.Add(this.checkBoxSetPrt);
            this.groupBoxExBorder1.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.groupBoxExBorder1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorder1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.groupBoxExBorder1.Location = new System.Drawing.Point(12, 217);
            this.groupBoxExBorder1.Name = "groupBoxExBorder1";
            this.groupBoxExBorder1.Size = new System.Drawing.Size(419, 215);
            this.groupBoxExBorder1.TabIndex = 74;
            this.groupBoxExBorder1.TabStop = false;
            this.groupBoxExBorder1.Visible = false;
            // 
            // lblMI
            // 
            this.lblMI.AutoEllipsis = true;
            this.lblMI.Location = new System.Drawing.Point(7, 175);
            this.lblMI.Name = "lblMI";
            this.lblMI.Size = new System.Drawing.Size(136, 17);
            this.lblMI.TabIndex = 82;
            this.lblMI.Text = "转型电芯MI取值判断 （";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(304, 176);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(12, 17);
            this.label3.TabIndex = 81;
            this.label3.Text = ")";
            // 
            // lblEndPoint
            // 
            this.lblEndPoint.Location = new System.Drawing.Point(222, 176);
            this.lblEndPoint.Name = "lblEndPoint";
            this.lblEndPoint.Size = new System.Drawing.Size(42, 18);
            this.lblEndPoint.TabIndex = 80;
            this.lblEndPoint.Text = "终点";
            // 
            // lblStartPoint
            // 
            this.lblStartPoint.Location = new System.Drawing.Point(146, 176);
            this.lblStartPoint.Name = "lblStartPoint";
            this.lblStartPoint.Size = new System.Drawing.Size(45, 18);
            this.lblStartPoint.TabIndex = 79;
            this.lblStartPoint.Text = "起点";
            // 
            // TextMatchEndPos
            // 
            this.TextMatchEndPos.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.TextMatchEndPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMatchEndPos.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMatchEndPos.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.TextMatchEndPos.Location = new System.Drawing.Point(270, 172);
            this.TextMatchEndPos.Max = 100D;
            this.TextMatchEndPos.Min = 0D;
            this.TextMatchEndPos.Name = "TextMatchEndPos";
            this.TextMatchEndPos.Size = new System.Drawing.Size(25, 23);
            this.TextMatchEndPos.TabIndex = 78;
            this.TextMatchEndPos.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMatchEndPos.TextEncode")));
            this.TextMatchEndPos.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // TextMatchStartPos
            // 
            this.TextMatchStartPos.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.TextMatchStartPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextMatchStartPos.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextMatchStartPos.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.TextMatchStartPos.Location = new System.Drawing.Point(191, 173);
            this.TextMatchStartPos.Max = 100D;
            this.TextMatchStartPos.Min = 0D;
            this.TextMatchStartPos.Name = "TextMatchStartPos";
            this.TextMatchStartPos.Size = new System.Drawing.Size(25, 23);
            this.TextMatchStartPos.TabIndex = 77;
            this.TextMatchStartPos.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextMatchStartPos.TextEncode")));
            this.TextMatchStartPos.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // dGViewSelectParam
            // 
            this.dGViewSelectParam.AllowUserToAddRows = false;
            this.dGViewSelectParam.AllowUserToDeleteRows = false;
            this.dGViewSelectParam.AllowUserToResizeRows = false;
            this.dGViewSelectParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGViewSelectParam.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dGViewSelectParam.bIntervalColor = false;
            this.dGViewSelectParam.bNeedDisableGray = false;
            this.dGViewSelectParam.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dGViewSelectParam.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGViewSelectParam.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dGViewSelectParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGViewSelectParam.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colProcessCode,
            this.colSetParam,
            this.colData});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGViewSelectParam.DefaultCellStyle = dataGridViewCellStyle2;
            this.dGViewSelectParam.EnableCellValueChanged = true;
            this.dGViewSelectParam.EnableHeadersVisualStyles = false;
            this.dGViewSelectParam.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dGViewSelectParam.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dGViewSelectParam.Location = new System.Drawing.Point(6, 27);
            this.dGViewSelectParam.Name = "dGViewSelectParam";
            this.dGViewSelectParam.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dGViewSelectParam.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dGViewSelectParam.RowHeadersVisible = false;
            this.dGViewSelectParam.RowTemplate.Height = 23;
            this.dGViewSelectParam.Size = new System.Drawing.Size(407, 137);
            this.dGViewSelectParam.TabIndex = 75;
            this.dGViewSelectParam.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dGViewSelectParam_CellContentClick);
            // 
            // colProcessCode
            // 
            this.colProcessCode.HeaderText = "测试类型";
            this.colProcessCode.Name = "colProcessCode";
            this.colProcessCode.ReadOnly = true;
            this.colProcessCode.Width = 150;
            // 
            // colSetParam
            // 
            this.colSetParam.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSetParam.HeaderText = "参数设置";
            this.colSetParam.Name = "colSetParam";
            this.colSetParam.Text = "Setting";
            this.colSetParam.UseColumnTextForButtonValue = true;
            // 
            // colData
            // 
            this.colData.HeaderText = "colData";
            this.colData.MinimumWidth = 2;
            this.colData.Name = "colData";
            this.colData.ReadOnly = true;
            this.colData.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colData.Width = 2;
            // 
            // checkBoxSetPrt
            // 
            this.checkBoxSetPrt.AutoSize = true;
            this.checkBoxSetPrt.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSetPrt.Location = new System.Drawing.Point(6, 0);
            this.checkBoxSetPrt.Name = "checkBoxSetPrt";
            this.checkBoxSetPrt.Size = new System.Drawing.Size(111, 21);
            this.checkBoxSetPrt.TabIndex = 29;
            this.checkBoxSetPrt.Text = "保护参数缺省值";
            this.checkBoxSetPrt.UseVisualStyleBackColor = true;
            this.checkBoxSetPrt.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(153, 608);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 73;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // groupBoxExBorder2
            // 
            this.groupBoxExBorder2.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.groupBoxExBorder2.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.groupBoxExBorder2.Controls.Add(this.label1);
            this.groupBoxExBorder2.Controls.Add(this.txtTimeCapL);
            this.groupBoxExBorder2.Controls.Add(this.lblTimeCapL);
            this.groupBoxExBorder2.Controls.Add(this.label4);
            this.groupBoxExBorder2.Controls.Add(this.txtTempCapL);
            this.groupBoxExBorder2.Controls.Add(this.lblTempCapL);
            this.groupBoxExBorder2.Controls.Add(this.label7);
            this.groupBoxExBorder2.Controls.Add(this.txtTimeCapH);
            this.groupBoxExBorder2.Controls.Add(this.lblTimeCapH);
            this.groupBoxExBorder2.Controls.Add(this.label9);
            this.groupBoxExBorder2.Controls.Add(this.txtTempCapH);
            this.groupBoxExBorder2.Controls.Add(this.lblFixTempCapH);
            this.groupBoxExBorder2.Controls.Add(this.lblGL);
            this.groupBoxExBorder2.Controls.Add(this.txtTimeFromL);
            this.groupBoxExBorder2.Controls.Add(this.lblTimeFromL);
            this.groupBoxExBorder2.Controls.Add(this.label5);
            this.groupBoxExBorder2.Controls.Add(this.txtTempFromL);
            this.groupBoxExBorder2.Controls.Add(this.lblTempFromL);
            this.groupBoxExBorder2.Controls.Add(this.lblGS);
            this.groupBoxExBorder2.Controls.Add(this.txtTimeFromH);
            this.groupBoxExBorder2.Controls.Add(this.lblTimeFromH);
            this.groupBoxExBorder2.Controls.Add(this.lblAnd);
            this.groupBoxExBorder2.Controls.Add(this.txtTempFromH);
            this.groupBoxExBorder2.Controls.Add(this.lblFixTempFromH);
            this.groupBoxExBorder2.Controls.Add(this.ckTempPrt);
            this.groupBoxExBorder2.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.groupBoxExBorder2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorder2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.groupBoxExBorder2.Location = new System.Drawing.Point(12, 447);
            this.groupBoxExBorder2.Name = "groupBoxExBorder2";
            this.groupBoxExBorder2.Size = new System.Drawing.Size(419, 155);
            this.groupBoxExBorder2.TabIndex = 75;
            this.groupBoxExBorder2.TabStop = false;
            this.groupBoxExBorder2.Visible = false;
            // 
            // lblGL
            // 
            this.lblGL.AutoSize = true;
            this.lblGL.Location = new System.Drawing.Point(335, 60);
            this.lblGL.Name = "lblGL";
            this.lblGL.Size = new System.Drawing.Size(14, 17);
            this.lblGL.TabIndex = 93;
            this.lblGL.Text = "s";
            // 
            // txtTimeFromL
            // 
            this.txtTimeFromL.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTimeFromL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTimeFromL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTimeFromL.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTimeFromL.Location = new System.Drawing.Point(270, 56);
            this.txtTimeFromL.Max = 9999D;
            this.txtTimeFromL.Min = 0D;
            this.txtTimeFromL.Name = "txtTimeFromL";
            this.txtTimeFromL.Size = new System.Drawing.Size(51, 23);
            this.txtTimeFromL.TabIndex = 92;
            this.txtTimeFromL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTimeFromL.TextEncode")));
            this.txtTimeFromL.TextInputType = CommonCtrl.LimitTextBox.InputType.SignedFloat;
            // 
            // lblTimeFromL
            // 
            this.lblTimeFromL.AutoSize = true;
            this.lblTimeFromL.Location = new System.Drawing.Point(208, 62);
            this.lblTimeFromL.Name = "lblTimeFromL";
            this.lblTimeFromL.Size = new System.Drawing.Size(56, 17);
            this.lblTimeFromL.TabIndex = 91;
            this.lblTimeFromL.Text = "持续时间";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(176, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 17);
            this.label5.TabIndex = 90;
            this.label5.Text = "&&&&";
            // 
            // txtTempFromL
            // 
            this.txtTempFromL.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTempFromL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempFromL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempFromL.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTempFromL.Location = new System.Drawing.Point(107, 60);
            this.txtTempFromL.Max = 9999D;
            this.txtTempFromL.Min = -65535D;
            this.txtTempFromL.Name = "txtTempFromL";
            this.txtTempFromL.Size = new System.Drawing.Size(51, 23);
            this.txtTempFromL.TabIndex = 89;
            this.txtTempFromL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempFromL.TextEncode")));
            this.txtTempFromL.TextInputType = CommonCtrl.LimitTextBox.InputType.SignedFloat;
            // 
            // lblTempFromL
            // 
            this.lblTempFromL.AutoSize = true;
            this.lblTempFromL.Location = new System.Drawing.Point(7, 62);
            this.lblTempFromL.Name = "lblTempFromL";
            this.lblTempFromL.Size = new System.Drawing.Size(93, 17);
            this.lblTempFromL.TabIndex = 88;
            this.lblTempFromL.Text = "化成夹具温度 <";
            // 
            // lblGS
            // 
            this.lblGS.AutoSize = true;
            this.lblGS.Location = new System.Drawing.Point(335, 28);
            this.lblGS.Name = "lblGS";
            this.lblGS.Size = new System.Drawing.Size(14, 17);
            this.lblGS.TabIndex = 87;
            this.lblGS.Text = "s";
            // 
            // txtTimeFromH
            // 
            this.txtTimeFromH.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTimeFromH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTimeFromH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTimeFromH.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTimeFromH.Location = new System.Drawing.Point(270, 24);
            this.txtTimeFromH.Max = 9999D;
            this.txtTimeFromH.Min = 0D;
            this.txtTimeFromH.Name = "txtTimeFromH";
            this.txtTimeFromH.Size = new System.Drawing.Size(51, 23);
            this.txtTimeFromH.TabIndex = 86;
            this.txtTimeFromH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTimeFromH.TextEncode")));
            this.txtTimeFromH.TextInputType = CommonCtrl.LimitTextBox.InputType.SignedFloat;
            // 
            // lblTimeFromH
            // 
            this.lblTimeFromH.AutoSize = true;
            this.lblTimeFromH.Location = new System.Drawing.Point(208, 30);
            this.lblTimeFromH.Name = "lblTimeFromH";
            this.lblTimeFromH.Size = new System.Drawing.Size(56, 17);
            this.lblTimeFromH.TabIndex = 85;
            this.lblTimeFromH.Text = "持续时间";
            // 
            // lblAnd
            // 
            this.lblAnd.AutoSize = true;
            this.lblAnd.Location = new System.Drawing.Point(176, 30);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(28, 17);
            this.lblAnd.TabIndex = 84;
            this.lblAnd.Text = "&&&&";
            // 
            // txtTempFromH
            // 
            this.txtTempFromH.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTempFromH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempFromH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempFromH.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTempFromH.Location = new System.Drawing.Point(107, 28);
            this.txtTempFromH.Max = 9999D;
            this.txtTempFromH.Min = -65535D;
            this.txtTempFromH.Name = "txtTempFromH";
            this.txtTempFromH.Size = new System.Drawing.Size(51, 23);
            this.txtTempFromH.TabIndex = 83;
            this.txtTempFromH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempFromH.TextEncode")));
            this.txtTempFromH.TextInputType = CommonCtrl.LimitTextBox.InputType.SignedFloat;
            // 
            // lblFixTempFromH
            // 
            this.lblFixTempFromH.AutoSize = true;
            this.lblFixTempFromH.Location = new System.Drawing.Point(7, 30);
            this.lblFixTempFromH.Name = "lblFixTempFromH";
            this.lblFixTempFromH.Size = new System.Drawing.Size(93, 17);
            this.lblFixTempFromH.TabIndex = 30;
            this.lblFixTempFromH.Text = "化成夹具温度 >";
            // 
            // ckTempPrt
            // 
            this.ckTempPrt.AutoSize = true;
            this.ckTempPrt.ForeColor = System.Drawing.Color.Black;
            this.ckTempPrt.Location = new System.Drawing.Point(6, 0);
            this.ckTempPrt.Name = "ckTempPrt";
            this.ckTempPrt.Size = new System.Drawing.Size(99, 21);
            this.ckTempPrt.TabIndex = 29;
            this.ckTempPrt.Text = "温度保护延时";
            this.ckTempPrt.UseVisualStyleBackColor = true;
            this.ckTempPrt.CheckedChanged += new System.EventHandler(this.ckTempPrt_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(335, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(14, 17);
            this.label1.TabIndex = 105;
            this.label1.Text = "s";
            // 
            // txtTimeCapL
            // 
            this.txtTimeCapL.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTimeCapL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTimeCapL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTimeCapL.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTimeCapL.Location = new System.Drawing.Point(270, 116);
            this.txtTimeCapL.Max = 9999D;
            this.txtTimeCapL.Min = 0D;
            this.txtTimeCapL.Name = "txtTimeCapL";
            this.txtTimeCapL.Size = new System.Drawing.Size(51, 23);
            this.txtTimeCapL.TabIndex = 104;
            this.txtTimeCapL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTimeCapL.TextEncode")));
            this.txtTimeCapL.TextInputType = CommonCtrl.LimitTextBox.InputType.SignedFloat;
            // 
            // lblTimeCapL
            // 
            this.lblTimeCapL.AutoSize = true;
            this.lblTimeCapL.Location = new System.Drawing.Point(208, 122);
            this.lblTimeCapL.Name = "lblTimeCapL";
            this.lblTimeCapL.Size = new System.Drawing.Size(56, 17);
            this.lblTimeCapL.TabIndex = 103;
            this.lblTimeCapL.Text = "持续时间";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(176, 122);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 17);
            this.label4.TabIndex = 102;
            this.label4.Text = "&&&&";
            // 
            // txtTempCapL
            // 
            this.txtTempCapL.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTempCapL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempCapL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempCapL.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTempCapL.Location = new System.Drawing.Point(107, 120);
            this.txtTempCapL.Max = 9999D;
            this.txtTempCapL.Min = -65535D;
            this.txtTempCapL.Name = "txtTempCapL";
            this.txtTempCapL.Size = new System.Drawing.Size(51, 23);
            this.txtTempCapL.TabIndex = 101;
            this.txtTempCapL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempCapL.TextEncode")));
            this.txtTempCapL.TextInputType = CommonCtrl.LimitTextBox.InputType.SignedFloat;
            // 
            // lblTempCapL
            // 
            this.lblTempCapL.AutoSize = true;
            this.lblTempCapL.Location = new System.Drawing.Point(7, 122);
            this.lblTempCapL.Name = "lblTempCapL";
            this.lblTempCapL.Size = new System.Drawing.Size(93, 17);
            this.lblTempCapL.TabIndex = 100;
            this.lblTempCapL.Text = "容量夹具温度 <";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(335, 89);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 17);
            this.label7.TabIndex = 99;
            this.label7.Text = "s";
            // 
            // txtTimeCapH
            // 
            this.txtTimeCapH.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTimeCapH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTimeCapH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTimeCapH.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTimeCapH.Location = new System.Drawing.Point(270, 85);
            this.txtTimeCapH.Max = 9999D;
            this.txtTimeCapH.Min = 0D;
            this.txtTimeCapH.Name = "txtTimeCapH";
            this.txtTimeCapH.Size = new System.Drawing.Size(51, 23);
            this.txtTimeCapH.TabIndex = 98;
            this.txtTimeCapH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTimeCapH.TextEncode")));
            this.txtTimeCapH.TextInputType = CommonCtrl.LimitTextBox.InputType.SignedFloat;
            // 
            // lblTimeCapH
            // 
            this.lblTimeCapH.AutoSize = true;
            this.lblTimeCapH.Location = new System.Drawing.Point(208, 91);
            this.lblTimeCapH.Name = "lblTimeCapH";
            this.lblTimeCapH.Size = new System.Drawing.Size(56, 17);
            this.lblTimeCapH.TabIndex = 97;
            this.lblTimeCapH.Text = "持续时间";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(176, 91);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 17);
            this.label9.TabIndex = 96;
            this.label9.Text = "&&&&";
            // 
            // txtTempCapH
            // 
            this.txtTempCapH.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTempCapH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempCapH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempCapH.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTempCapH.Location = new System.Drawing.Point(107, 89);
            this.txtTempCapH.Max = 9999D;
            this.txtTempCapH.Min = -65535D;
            this.txtTempCapH.Name = "txtTempCapH";
            this.txtTempCapH.Size = new System.Drawing.Size(51, 23);
            this.txtTempCapH.TabIndex = 95;
            this.txtTempCapH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempCapH.TextEncode")));
            this.txtTempCapH.TextInputType = CommonCtrl.LimitTextBox.InputType.SignedFloat;
            // 
            // lblFixTempCapH
            // 
            this.lblFixTempCapH.AutoSize = true;
            this.lblFixTempCapH.Location = new System.Drawing.Point(7, 91);
            this.lblFixTempCapH.Name = "lblFixTempCapH";
            this.lblFixTempCapH.Size = new System.Drawing.Size(93, 17);
            this.lblFixTempCapH.TabIndex = 94;
            this.lblFixTempCapH.Text = "容量夹具温度 >";
            // 
            // AutoLineConfigPrt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(454, 670);
            this.Controls.Add(this.groupBoxExBorder2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.groupBoxExBorder1);
            this.Controls.Add(this.groupBoxAdvancedProtect);
            this.Controls.Add(this.groupBoxSynchronousWaitDelay);
            this.Controls.Add(this.groupBoxPressureDeviationSet);
            this.Controls.Add(this.groupBoxSyncWaitSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigPrt";
            this.Text = "AutoLineConfigPrt";
            this.groupBoxAdvancedProtect.ResumeLayout(false);
            this.groupBoxAdvancedProtect.PerformLayout();
            this.groupBoxSynchronousWaitDelay.ResumeLayout(false);
            this.groupBoxSynchronousWaitDelay.PerformLayout();
            this.groupBoxPressureDeviationSet.ResumeLayout(false);
            this.groupBoxPressureDeviationSet.PerformLayout();
            this.groupBoxSyncWaitSet.ResumeLayout(false);
            this.groupBoxSyncWaitSet.PerformLayout();
            this.groupBoxExBorder1.ResumeLayout(false);
            this.groupBoxExBorder1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGViewSelectParam)).EndInit();
            this.groupBoxExBorder2.ResumeLayout(false);
            this.groupBoxExBorder2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region AutoLineConfigForm成员
        /// <summary>
        /// 点击应用事件
        /// </summary>
        /// <returns></returns>
        public override bool OnApply()
        {
            // Checks run in a fixed order. The first failing one shows an error box and returns
            // false, and the rest are not checked. True is returned only when every check passes.
            if (checkBoxIsSynchronousWaitDelay.Checked && string.IsNullOrWhiteSpace(txtDelayTime.Text))
            {
                MessageBox.Show(Resource.NoSetDelayTime, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //同步等待延时
            if (checkBoxIsSynchronousWaitDelay.Checked && string.IsNullOrWhiteSpace(txtDelayTime.Text))
            {
                MessageBox.Show(Common.Resource.Resource.NoSetDelayTime, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //压力偏差设置
            if (checkBoxIsPressureDeviationSet.Checked)
            {
                // With pressure deviation on, both the deviation and the pressure delay time must
                // be filled in.
                if (string.IsNullOrWhiteSpace(txtDeviation.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.NoSetDeviation, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtPressPrtDelayTime.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.NoSetPressPrtDelayTime, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Pressure deviation is also refused unless sync wait delay is checked. For
                // example, deviation on with sync wait off fails here even when both text boxes
                // hold values.
                if (!checkBoxIsSynchronousWaitDelay.Checked)
                {
                    MessageBox.Show(Common.Resource.Resource.prtConfTip1, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            //同时等待设置
            if (checkBoxSyncWaitSet.Checked && !checkBoxIsSynchronousWaitDelay.Checked)
            {
                // The all-steps sync wait option likewise depends on sync wait delay being
                // checked.
                MessageBox.Show(Common.Resource.Resource.prtConfTip2, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            //温度延时保护
            if (ckTempPrt.Checked)
            {
                // All eight temperature and time boxes, for both FORM and CAP, must be non-blank
                // when temperature protection is on. When it is off they are not checked here.
                if (string.IsNullOrWhiteSpace(txtTempFromH.Text) ||
                    string.IsNullOrWhiteSpace(txtTimeFromH.Text) ||
                    string.IsNullOrWhiteSpace(txtTempFromL.Text) ||
                    string.IsNullOrWhiteSpace(txtTimeFromL.Text) ||
                    string.IsNullOrWhiteSpace(txtTempCapH.Text) ||
                    string.IsNullOrWhiteSpace(txtTimeCapH.Text) ||
                    string.IsNullOrWhiteSpace(txtTempCapL.Text) ||
                    string.IsNullOrWhiteSpace(txtTimeCapL.Text))
                {
                    MessageBox.Show(Resource.tempProtParamEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // Reaching this line means no rule above rejected the input.
            return true;
        }
        /// <summary>
        /// 从界面读取配置
        /// </summary>
        public override void GetConfig()
        {
            int Num = 0;
            // Each text is passed with its unit index to the inherited ToBaseValue. SetConfig uses
            // ToDisplayValue with the same index, so the two must stay paired. Values are read
            // even when their check box is off and the box is disabled.
            _sysConfig.CtrlDelayTime = ToBaseValue(txtDelayTime.Text, Unit.UnitIndex.TimeUnitIndex); ;//控制延时时间（秒）
            _sysConfig.CtrlDeviation = ToBaseValue(txtDeviation.Text, Unit.UnitIndex.PressureUnitIndex); ;//压力控量偏差，单位：Kg
            _sysConfig.PressPrtDelayTime = ToBaseValue(txtPressPrtDelayTime.Text, Unit.UnitIndex.TimeUnitIndex);  ;//压力保护延时时间（秒）
            _sysConfig.IsSynchronousWaitDelay = checkBoxIsSynchronousWaitDelay.Checked; // 是否选择同步等待延时
            _sysConfig.IsPreDeviationSet = checkBoxIsPressureDeviationSet.Checked; // 是否选择压力偏差设置
            _sysConfig.IsRetestUseRetestPrt = checkBoxRetestUseRetestPrt.Checked; // 是否选择复测流程使用复测高级保护参数
            _sysConfig.IsSyncWaitSet = checkBoxSyncWaitSet.Checked;
            _sysConfig.IsSetPrt = checkBoxSetPrt.Checked;    //保护参数缺省值
            
            //起终点
            if (int.TryParse(TextMatchStartPos.Text, out Num))//转行类型  
            {
                // A parsed start below 1 is stored as 1. For example, "0" gives nMIStart = 1. Text
                // that fails int.TryParse leaves the previous nMIStart unchanged.
                if (Num >= 1)
                {
                    _sysConfig.nMIStart = Num;
                }
                else
                {
                    _sysConfig.nMIStart = 1;
                }
            }
            // Num is reused for the end position; TryParse overwrites it before it is read.
            if (int.TryParse(TextMatchEndPos.Text, out Num))//转行类型  
            {
                if (Num >= 1)
                {
                    _sysConfig.nMIEnd = Num;
                }
                else
                {
                    // A parsed end below 1 becomes 3, not 1. For example, "0" gives nMIEnd = 3.
                    // Unparsable text keeps the previous nMIEnd.
                    _sysConfig.nMIEnd = 3;
                }
            }

            //温度保护
            _sysConfig.IsSetTempPrt = ckTempPrt.Checked;
            // A fresh TempPrt is built on every call, whatever the state of ckTempPrt.
            // double.Parse expects numeric text in all four FORM boxes; SetConfig fills them with
            // either stored or default values.
            var t = new AutoLine.TempPrt();
            t.nTempPrtH = double.Parse(txtTempFromH.Text);
            t.nTempPrtTimeH = double.Parse(txtTimeFromH.Text);
            t.nTempPrtL = double.Parse(txtTempFromL.Text);
            t.nTempPrtTimeL = double.Parse(txtTimeFromL.Text);
            // The dictionary indexer adds the FORM key or replaces its previous TempPrt.
            _sysConfig.DicTempPrtH[AutoLine.AutoLine.FORM_TYPE.FORM] = t;

            // A new object is needed, so the CAP entry does not share the FORM instance stored
            // just above.
            t = new AutoLine.TempPrt();
            t.nTempPrtH = double.Parse(txtTempCapH.Text);
            t.nTempPrtTimeH = double.Parse(txtTimeCapH.Text);
            t.nTempPrtL = double.Parse(txtTempCapL.Text);
            t.nTempPrtTimeL = double.Parse(txtTimeCapL.Text);
            _sysConfig.DicTempPrtH[AutoLine.AutoLine.FORM_TYPE.CAP] = t;
        }
        /// <summary>
        /// 将配置显示到界面
        /// </summary>
        public override void SetConfig()
        {
            // Visibility is decided from the start mode before any values are loaded.
            ControlHidingSettings();
            txtDelayTime.Text = ToDisplayValue(_sysConfig.CtrlDelayTime, Unit.UnitIndex.TimeUnitIndex);//控制延时时间（秒）
            txtDeviation.Text = ToDisplayValue(_sysConfig.CtrlDeviation, Unit.UnitIndex.PressureUnitIndex);//压力控量偏差，单位：Kg
            txtPressPrtDelayTime.Text = ToDisplayValue(_sysConfig.PressPrtDelayTime, Unit.UnitIndex.TimeUnitIndex);//压力保护延时时间（秒）;
            // Setting Checked raises CheckedChanged only when the value actually changes. The
            // explicit enable calls after loading cover the case where it does not.
            checkBoxIsSynchronousWaitDelay.Checked = _sysConfig.IsSynchronousWaitDelay; // 是否选择同步等待延时
            checkBoxIsPressureDeviationSet.Checked = _sysConfig.IsPreDeviationSet; // 是否选择压力偏差设置
            checkBoxRetestUseRetestPrt.Checked = _sysConfig.IsRetestUseRetestPrt; // 是否选择复测流程使用复测高级保护参数
            checkBoxSyncWaitSet.Checked = _sysConfig.IsSyncWaitSet;
            checkBoxSetPrt.Checked = _sysConfig.IsSetPrt;

            //起终点
            TextMatchStartPos.Text = _sysConfig.nMIStart.ToString();
            // These are written back as plain integers, so GetConfig can read them again with
            // int.TryParse.
            TextMatchEndPos.Text = _sysConfig.nMIEnd.ToString();

            //温度保护
            ckTempPrt.Checked = _sysConfig.IsSetTempPrt;
            // Rows are appended in a fixed order, and the row index (0 to 3) is what the click
            // handler passes to SetPrtDefaultValue. Reordering these lines changes which settings
            // each row opens. The third value fills colData, and the button column shows its own
            // column text.
            dGViewSelectParam.Rows.Add(Resource.formation, "", "Setting");
            dGViewSelectParam.Rows.Add(Resource.cap, "", "Setting");
            dGViewSelectParam.Rows.Add(Resource.formation + Resource.InputTrayText1, "", "Setting");
            dGViewSelectParam.Rows.Add(Resource.cap + Resource.InputTrayText1, "", "Setting");
            // A default-constructed TempPrt supplies the displayed values when the dictionary is
            // null or lacks a key. This keeps every temperature box numeric for GetConfig.
            var t = new AutoLine.TempPrt();
            if (_sysConfig.DicTempPrtH!=null && _sysConfig.DicTempPrtH.ContainsKey(AutoLine.AutoLine.FORM_TYPE.FORM))
            {
                txtTempFromH.Text = _sysConfig.DicTempPrtH[AutoLine.AutoLine.FORM_TYPE.FORM].nTempPrtH.ToString();
                txtTimeFromH.Text = _sysConfig.DicTempPrtH[AutoLine.AutoLine.FORM_TYPE.FORM].nTempPrtTimeH.ToString();
                txtTempFromL.Text = _sysConfig.DicTempPrtH[AutoLine.AutoLine.FORM_TYPE.FORM].nTempPrtL.ToString();
                txtTimeFromL.Text = _sysConfig.DicTempPrtH[AutoLine.AutoLine.FORM_TYPE.FORM].nTempPrtTimeL.ToString();
            }
            else
            {
                txtTempFromH.Text = t.nTempPrtH.ToString();
                txtTimeFromH.Text = t.nTempPrtTimeH.ToString();
                txtTempFromL.Text = t.nTempPrtL.ToString();
                txtTimeFromL.Text = t.nTempPrtTimeL.ToString();
            }            
            // The CAP boxes get the same treatment independently, so FORM can come from the config
            // while CAP falls back to defaults.
            if (_sysConfig.DicTempPrtH != null && _sysConfig.DicTempPrtH.ContainsKey(AutoLine.AutoLine.FORM_TYPE.CAP))
            {
                txtTempCapH.Text = _sysConfig.DicTempPrtH[AutoLine.AutoLine.FORM_TYPE.CAP].nTempPrtH.ToString();
                txtTimeCapH.Text = _sysConfig.DicTempPrtH[AutoLine.AutoLine.FORM_TYPE.CAP].nTempPrtTimeH.ToString();
                txtTempCapL.Text = _sysConfig.DicTempPrtH[AutoLine.AutoLine.FORM_TYPE.CAP].nTempPrtL.ToString();
                txtTimeCapL.Text = _sysConfig.DicTempPrtH[AutoLine.AutoLine.FORM_TYPE.CAP].nTempPrtTimeL.ToString();
            }
            else
            {
                txtTempCapH.Text = t.nTempPrtH.ToString();
                txtTimeCapH.Text = t.nTempPrtTimeH.ToString();
                txtTempCapL.Text = t.nTempPrtL.ToString();
                txtTimeCapL.Text = t.nTempPrtTimeL.ToString();
            }
            

            // These helpers align each input's enabled state with its check box after all values
            // are loaded.
            SynchronousWaitDelayEnabled();
            PressureDeviationSetEnabled();
            dGViewSelectParamEnabled();
            dTempPrtEnabled();

            //控制全体面板控件的显示
            InitHideAutomaticLayout(this);
        }
        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            // Designer texts are overwritten here, so visible wording comes from
            // Common.Resource.Resource.
            labelPressPrtDelayTime.Text = Common.Resource.Resource.delayTime;   //  延时;
            checkBoxIsSynchronousWaitDelay.Text = Common.Resource.Resource.SynchronousWaitDelay; //同步等待延时;
            checkBoxIsSynchronousWaitDelay.Text = Common.Resource.Resource.SynchronousWaitDelay; //同步等待延时;
            checkBoxIsPressureDeviationSet.Text = Common.Resource.Resource.PressureDeviationSet;// 压力偏差设置 ;
            labelDelayTime.Text = Common.Resource.Resource.delayTime1;//延时时间 ;
            labelDeviation.Text = Common.Resource.Resource.Deviation;//偏差值;
            groupBoxAdvancedProtect.Text = Common.Resource.Resource.AdvancedProtectionParameters;//高级保护参数;
            checkBoxRetestUseRetestPrt.Text = Common.Resource.Resource.RetestUseRetestPrt;//复测流程使用复测高级保护参数;
            groupBoxSyncWaitSet.Text = Common.Resource.Resource.syncWait + Common.Resource.Resource.set;//同步等待设置;
            // The check box caption joins two resource strings: the cap text followed by the
            // all-steps text.
            checkBoxSyncWaitSet.Text = Common.Resource.Resource.cap + Common.Resource.Resource.AllStepsLoadedSynchronouslyWait;//所有工步全部加载同步等待工步


            //连线信息
            colProcessCode.HeaderText = Common.Resource.Resource.TestType;//操作类型   
            // The click handler finds the button column by comparing HeaderText with
            // Resource.paramSet. This header and that comparison must use the same resource
            // string.
            colSetParam.HeaderText = Common.Resource.Resource.paramSet;  //参数设置                  

            //转型电芯MI取值起终点
            lblMI.Text = Common.Resource.Resource.BarCodeMI;
            // The start and end labels sit around TextMatchStartPos and TextMatchEndPos, which
            // accept integers from 0 to 100.
            lblStartPoint.Text = Common.Resource.Resource.StartPoint;                                     
            lblEndPoint.Text = Common.Resource.Resource.EndPoint;

            //温度延时保护
            lblTimeFromL.Text = Common.Resource.Resource.delayTime;
            // All four duration labels share one resource string. The rows differ only by position
            // and their temperature label.
            lblTimeFromH.Text = Common.Resource.Resource.delayTime;//持续时间
            lblTimeCapH.Text = Common.Resource.Resource.delayTime;
            lblTimeCapL.Text = Common.Resource.Resource.delayTime;
            // The low and high rows of each fixture get the same resource text, replacing the
            // separate "<" and ">" designer captions.
            lblTempFromL.Text = Common.Resource.Resource.formFixTemp;
            lblFixTempFromH.Text = Common.Resource.Resource.formFixTemp;
            lblTempCapL.Text = Common.Resource.Resource.capFixTemp;
            lblFixTempCapH.Text = Common.Resource.Resource.capFixTemp;
            checkBoxSetPrt.Text = Common.Resource.Resource.prtParamDefVal;//保护参数缺省值
            ckTempPrt.Text = Common.Resource.Resource.tempProtDelay;//温度保护延时
        }

        /// <summary>
        /// 控件的隐藏设置
        /// </summary>
        private void ControlHidingSettings()
        {
            // Disa, LineAndGroupIndep, LineAndGroupIndep1 and advanced all show the sync wait and
            // pressure groups. The nested checks then choose the remaining groups.
            if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Disa || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LineAndGroupIndep ||
                _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LineAndGroupIndep1 || _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.advanced)
            {
                this.groupBoxSynchronousWaitDelay.Visible = true;
                this.groupBoxPressureDeviationSet.Visible = true;

                // Advanced protection is shown for every mode in this branch except Disa.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LineAndGroupIndep || 
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LineAndGroupIndep1 ||
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.advanced)
                {
                    this.groupBoxAdvancedProtect.Visible = true;
                }
                else
                {
                    this.groupBoxAdvancedProtect.Visible = false;
                }
                // Only LineAndGroupIndep1 and advanced show the sync wait step group. Other modes
                // leave it as it was, hidden by the designer.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LineAndGroupIndep1 || 
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.advanced)
                {
                    this.groupBoxSyncWaitSet.Visible = true;//同步等待的工步设置
                }

                // The default parameter group appears for LineAndGroupIndep1, Disa and
                // LineAndGroupIndep, but not advanced. For example, advanced shows the sync,
                // pressure, advanced protect and sync wait step groups, and not this one.
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LineAndGroupIndep1 ||
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Disa ||
                    _sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.LineAndGroupIndep)
                {
                    this.groupBoxExBorder1.Visible = true;//参数设置
                }
            }
            else if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.withSpecialIO)
            {
                // withSpecialIO keeps only the advanced protection group visible of the four
                // groups it sets.
                groupBoxSynchronousWaitDelay.Visible = false;
                groupBoxPressureDeviationSet.Visible = false;
                groupBoxAdvancedProtect.Visible = true;
                groupBoxSyncWaitSet.Visible = false;
            }
            else
            {
                // Any other start mode hides all four groups. The default parameter group is not
                // touched in either of these branches.
                this.groupBoxSynchronousWaitDelay.Visible = false;
                this.groupBoxPressureDeviationSet.Visible = false;
                this.groupBoxAdvancedProtect.Visible = false;
                this.groupBoxSyncWaitSet.Visible = false;
            }
            // This check is independent of the branches above. It can only show the temperature
            // group; otherwise the group keeps its designer default of hidden.
            if (Common.SystemSet.IsAtl(_sysConfigParam.sysSet.StartModee))
            {
                this.groupBoxExBorder2.Visible = true;//温度延时保护
            }
        }

        /// <summary>
        /// 同步等待延时使能
        /// </summary>
        private void SynchronousWaitDelayEnabled()
        {
            // The delay time box is editable only while sync wait delay is checked. OnApply only
            // requires it in that case.
            if (checkBoxIsSynchronousWaitDelay.Checked)
            {
                txtDelayTime.Enabled = true;
            }
            else
            {
                txtDelayTime.Enabled = false;
            }
        }

        /// <summary>
        /// 压力偏差设置使能
        /// </summary>
        private void PressureDeviationSetEnabled()
        {
            // Both the deviation and pressure delay boxes follow the pressure deviation check box
            // together.
            if (checkBoxIsPressureDeviationSet.Checked)
            {
                txtDeviation.Enabled = true;
                txtPressPrtDelayTime.Enabled = true;
            }
            else
            {
                txtDeviation.Enabled = false;
                txtPressPrtDelayTime.Enabled = false;
            }
        }

        /// <summary>
        /// 设置参数缺省值
        /// </summary>
        private void dGViewSelectParamEnabled()
        {
            // checkBoxSetPrt gates the grid and both position boxes, so row dialogs cannot be
            // opened while it is unchecked.
            if (checkBoxSetPrt.Checked)
            {
                dGViewSelectParam.Enabled = true;
                this.TextMatchStartPos.Enabled = true;//起点
                this.TextMatchEndPos.Enabled = true;//终点
            }
            else
            {
                this.dGViewSelectParam.Enabled = false;
                this.TextMatchStartPos.Enabled = false;//起点
                this.TextMatchEndPos.Enabled = false;//终点
            }
        }

        private void dTempPrtEnabled()
        {
            // All eight FORM and CAP temperature and time boxes follow ckTempPrt as one block.
            if (ckTempPrt.Checked)
            {
                txtTempFromH.Enabled = true;
                txtTimeFromH.Enabled = true;
                txtTempFromL.Enabled = true;
                txtTimeFromL.Enabled = true;
                txtTempCapH.Enabled = true;
                txtTimeCapH.Enabled = true;
                txtTempCapL.Enabled = true;
                txtTimeCapL.Enabled = true;
            }
            else
            {
                txtTempFromH.Enabled = false;
                txtTimeFromH.Enabled = false;
                txtTempFromL.Enabled = false;
                txtTimeFromL.Enabled = false;
                txtTempCapH.Enabled = false;
                txtTimeCapH.Enabled = false;
                txtTempCapL.Enabled = false;
                txtTimeCapL.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// 同步等待延时复选框事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">消息</param>
        private void checkBoxIsSynchronousWaitDelay_CheckedChanged(object sender, EventArgs e)
        {
            // The enabled state is re-derived from Checked, so repeated events leave the same
            // result.
            SynchronousWaitDelayEnabled();
        }

        /// <summary>
        /// 压力偏差设置复选框事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">消息</param>
        private void checkBoxIsPressureDeviationSet_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the deviation inputs in step with the pressure deviation check box.
            PressureDeviationSetEnabled();
        }

        /// <summary>
        /// 设置参数缺省值的复选框事件
        /// </summary>
        /// <param name="sender">控件</param>
        /// <param name="e">消息</param>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Wired to checkBoxSetPrt in InitializeComponent, despite the handler's name.
            dGViewSelectParamEnabled();
        }

        /// <summary>
        /// 设置参数缺省值的单元格点击响应
        /// </summary>
        private void dGViewSelectParam_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks in columns other than the parameter button column are ignored.
                if (dGViewSelectParam.Columns[e.ColumnIndex].HeaderText == Resource.paramSet)
                {
                    // A RowIndex of -1 means the header was clicked, so no dialog is opened.
                    if (e.RowIndex >= 0)
                    {
                        // The dialog receives the row index and the same _sysConfig instance.
                        // ShowDialog blocks until it closes.
                        var f = new SetPrtDefaultValue(e.RowIndex, _sysConfig);
                        f.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged but not rethrown, so the panel stays open.
                MessageBox.Show(ex.Message);
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 温度保护延时复选框事件
        /// </summary>
        private void ckTempPrt_CheckedChanged(object sender, EventArgs e)
        {
            // Re-applies the enabled state of the temperature boxes after the check box changes.
            dTempPrtEnabled();
        }

        /// <summary>
        /// These control fields are assigned in InitializeComponent and read by the config and
        /// enable methods above.
        /// </summary>
        private CommonCtrl.GroupBoxExBorder groupBoxAdvancedProtect;
        private System.Windows.Forms.CheckBox checkBoxRetestUseRetestPrt;
        private CommonCtrl.GroupBoxExBorder groupBoxSynchronousWaitDelay;
        private System.Windows.Forms.CheckBox checkBoxIsSynchronousWaitDelay;
        private System.Windows.Forms.Label labelDelayTimeUnit;
        private CommonCtrl.LimitTextBox txtDelayTime;
        private System.Windows.Forms.Label labelDelayTime;
        private CommonCtrl.GroupBoxExBorder groupBoxPressureDeviationSet;
        private System.Windows.Forms.Label labPressPrtDelayTimeUnit;
        private System.Windows.Forms.Label labelPressPrtDelayTime;
        private CommonCtrl.LimitTextBox txtPressPrtDelayTime;
        private System.Windows.Forms.CheckBox checkBoxIsPressureDeviationSet;
        private System.Windows.Forms.Label labelDeviationUnit;
        private CommonCtrl.LimitTextBox txtDeviation;
        private System.Windows.Forms.Label labelDeviation;
        private CommonCtrl.GroupBoxExBorder groupBoxSyncWaitSet;
        private System.Windows.Forms.CheckBox checkBoxSyncWaitSet;
        private CommonCtrl.GroupBoxExBorder groupBoxExBorder1;
        private System.Windows.Forms.CheckBox checkBoxSetPrt;
        private System.Windows.Forms.Button button1;
        private CommonCtrl.DataGridViewNF dGViewSelectParam;
        private System.Windows.Forms.DataGridViewTextBoxColumn colProcessCode;
        private DevComponents.DotNetBar.Controls.DataGridViewButtonXColumn colSetParam;
        /// <summary>
        /// colData is two pixels wide and read-only. It holds the third value that SetConfig
        /// supplies for each row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colData;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblEndPoint;
        private System.Windows.Forms.Label lblStartPoint;
        private CommonCtrl.LimitTextBox TextMatchEndPos;
        private CommonCtrl.LimitTextBox TextMatchStartPos;
        private System.Windows.Forms.Label lblMI;
        private CommonCtrl.GroupBoxExBorder groupBoxExBorder2;
        private System.Windows.Forms.CheckBox ckTempPrt;
        private System.Windows.Forms.Label lblGL;
        private CommonCtrl.LimitTextBox txtTimeFromL;
        private System.Windows.Forms.Label lblTimeFromL;
        private System.Windows.Forms.Label label5;
        private CommonCtrl.LimitTextBox txtTempFromL;
        private System.Windows.Forms.Label lblTempFromL;
        private System.Windows.Forms.Label lblGS;
        private CommonCtrl.LimitTextBox txtTimeFromH;
        private System.Windows.Forms.Label lblTimeFromH;
        private System.Windows.Forms.Label lblAnd;
        private CommonCtrl.LimitTextBox txtTempFromH;
        private System.Windows.Forms.Label lblFixTempFromH;
        private System.Windows.Forms.Label label1;
        private CommonCtrl.LimitTextBox txtTimeCapL;
        private System.Windows.Forms.Label lblTimeCapL;
        private System.Windows.Forms.Label label4;
        private CommonCtrl.LimitTextBox txtTempCapL;
        private System.Windows.Forms.Label lblTempCapL;
        private System.Windows.Forms.Label label7;
        private CommonCtrl.LimitTextBox txtTimeCapH;
        private System.Windows.Forms.Label lblTimeCapH;
        private System.Windows.Forms.Label label9;
        private CommonCtrl.LimitTextBox txtTempCapH;
        private System.Windows.Forms.Label lblFixTempCapH;
    }
}
