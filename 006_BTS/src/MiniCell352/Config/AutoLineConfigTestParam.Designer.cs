namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigTestParam
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigTestParam));
            this.groupPanelExportData = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblExportCoolIntervalUnit = new System.Windows.Forms.Label();
            this.txtExportCoolInterval = new CommonCtrl.LimitTextBox();
            this.checkBoxExportCoolData = new System.Windows.Forms.CheckBox();
            this.btnVersionFilePath = new System.Windows.Forms.Button();
            this.checkBoxVersionFilePath = new System.Windows.Forms.CheckBox();
            this.txtVersionFilePath = new System.Windows.Forms.TextBox();
            this.checkBoxDeleteHistoryData = new System.Windows.Forms.CheckBox();
            this.btnBackupDataDirectory = new System.Windows.Forms.Button();
            this.checkBoxBackupDataDirectory = new System.Windows.Forms.CheckBox();
            this.textBackupDataDirectory = new System.Windows.Forms.TextBox();
            this.checkBoxChannelState = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxCalculateVolPrt = new CommonCtrl.GroupBoxExBorder();
            this.txtRemoveCount = new CommonCtrl.LimitTextBox();
            this.lblRemoveCount = new System.Windows.Forms.Label();
            this.textBoxDelVolt = new System.Windows.Forms.TextBox();
            this.checkBoxDelVolt = new System.Windows.Forms.CheckBox();
            this.checkBoxLowerFormula = new System.Windows.Forms.CheckBox();
            this.checkBoxUpperFormula = new System.Windows.Forms.CheckBox();
            this.txtUpperLimit = new CommonCtrl.LimitTextBox();
            this.txtLowerLimit = new CommonCtrl.LimitTextBox();
            this.checkBoxIsCalculateVolPrt = new System.Windows.Forms.CheckBox();
            this.txtSampleCount = new CommonCtrl.LimitTextBox();
            this.labSampleCount = new System.Windows.Forms.Label();
            this.groupBoxCapScatterCalculat = new CommonCtrl.GroupBoxExBorder();
            this.labNoCalculate = new System.Windows.Forms.Label();
            this.txtTestCount = new CommonCtrl.LimitTextBox();
            this.labTestCount = new System.Windows.Forms.Label();
            this.checkBoxCapLowerFormula = new System.Windows.Forms.CheckBox();
            this.checkBoxCapUpperFormula = new System.Windows.Forms.CheckBox();
            this.txtCapUpperLimit = new CommonCtrl.LimitTextBox();
            this.txtCapLowerLimit = new CommonCtrl.LimitTextBox();
            this.checkBoxCapacityScatterCalculat = new System.Windows.Forms.CheckBox();
            this.txtCapStep = new CommonCtrl.LimitTextBox();
            this.labCapStep = new System.Windows.Forms.Label();
            this.groupBoxChannelStatus = new CommonCtrl.GroupBoxExBorder();
            this.lblms = new System.Windows.Forms.Label();
            this.lblData = new System.Windows.Forms.Label();
            this.txtTime = new CommonCtrl.LimitTextBox();
            this.checkBoxChannelStatus = new System.Windows.Forms.CheckBox();
            this.groupPrtCount = new CommonCtrl.GroupBoxExBorder();
            this.checkBoxsecondPrt = new System.Windows.Forms.CheckBox();
            this.checkBoxPrtCount = new System.Windows.Forms.CheckBox();
            this.lblPrtCountEx = new System.Windows.Forms.Label();
            this.textPrtCount = new CommonCtrl.LimitTextBox();
            this.checkBoxTip = new System.Windows.Forms.CheckBox();
            this.groupComputerName = new CommonCtrl.GroupBoxExBorder();
            this.lblComputerName = new System.Windows.Forms.Label();
            this.txtComputerName = new CommonCtrl.LimitTextBox();
            this.ckCustomComputerName = new System.Windows.Forms.CheckBox();
            this.grpOnOffTestProgess = new CommonCtrl.GroupBoxExBorder();
            this.btnOnOffpath = new System.Windows.Forms.Button();
            this.lblPath = new System.Windows.Forms.Label();
            this.txtPath = new CommonCtrl.LimitTextBox();
            this.ckOnOffTest = new System.Windows.Forms.CheckBox();
            this.groupPanelExportData.SuspendLayout();
            this.groupBoxCalculateVolPrt.SuspendLayout();
            this.groupBoxCapScatterCalculat.SuspendLayout();
            this.groupBoxChannelStatus.SuspendLayout();
            this.groupPrtCount.SuspendLayout();
            this.groupComputerName.SuspendLayout();
            this.grpOnOffTestProgess.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanelExportData
            // 
            this.groupPanelExportData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelExportData.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelExportData.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelExportData.Controls.Add(this.lblExportCoolIntervalUnit);
            this.groupPanelExportData.Controls.Add(this.txtExportCoolInterval);
            this.groupPanelExportData.Controls.Add(this.checkBoxExportCoolData);
            this.groupPanelExportData.Controls.Add(this.btnVersionFilePath);
            this.groupPanelExportData.Controls.Add(this.checkBoxVersionFilePath);
            this.groupPanelExportData.Controls.Add(this.txtVersionFilePath);
            this.groupPanelExportData.Controls.Add(this.checkBoxDeleteHistoryData);
            this.groupPanelExportData.Controls.Add(this.btnBackupDataDirectory);
            this.groupPanelExportData.Controls.Add(this.checkBoxBackupDataDirectory);
            this.groupPanelExportData.Controls.Add(this.textBackupDataDirectory);
            this.groupPanelExportData.Controls.Add(this.checkBoxChannelState);
            this.groupPanelExportData.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelExportData.DrawTitleBox = false;
            this.groupPanelExportData.Location = new System.Drawing.Point(12, 9);
            this.groupPanelExportData.Name = "groupPanelExportData";
            this.groupPanelExportData.Size = new System.Drawing.Size(409, 148);
            // 
            // 
            // 
            this.groupPanelExportData.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelExportData.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelExportData.Style.BackColorGradientAngle = 90;
            this.groupPanelExportData.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelExportData.Style.BorderBottomWidth = 1;
            this.groupPanelExportData.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.groupPanelExportData.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelExportData.Style.BorderLeftWidth = 1;
            this.groupPanelExportData.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelExportData.Style.BorderRightWidth = 1;
            this.groupPanelExportData.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelExportData.Style.BorderTopWidth = 1;
            this.groupPanelExportData.Style.CornerDiameter = 4;
            this.groupPanelExportData.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelExportData.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelExportData.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanelExportData.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanelExportData.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelExportData.TabIndex = 68;
            this.groupPanelExportData.Text = "导出数据";
            // 
            // lblExportCoolIntervalUnit
            // 
            this.lblExportCoolIntervalUnit.AutoSize = true;
            this.lblExportCoolIntervalUnit.Location = new System.Drawing.Point(228, 53);
            this.lblExportCoolIntervalUnit.Name = "lblExportCoolIntervalUnit";
            this.lblExportCoolIntervalUnit.Size = new System.Drawing.Size(17, 12);
            this.lblExportCoolIntervalUnit.TabIndex = 97;
            this.lblExportCoolIntervalUnit.Text = "s)";
            // 
            // txtExportCoolInterval
            // 
            this.txtExportCoolInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtExportCoolInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExportCoolInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtExportCoolInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtExportCoolInterval.Location = new System.Drawing.Point(169, 48);
            this.txtExportCoolInterval.MaxLength = 2;
            this.txtExportCoolInterval.Min = 0D;
            this.txtExportCoolInterval.Name = "txtExportCoolInterval";
            this.txtExportCoolInterval.Size = new System.Drawing.Size(54, 23);
            this.txtExportCoolInterval.TabIndex = 98;
            this.txtExportCoolInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtExportCoolInterval.TextEncode")));
            this.txtExportCoolInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // checkBoxExportCoolData
            // 
            this.checkBoxExportCoolData.AutoSize = true;
            this.checkBoxExportCoolData.Location = new System.Drawing.Point(12, 51);
            this.checkBoxExportCoolData.Name = "checkBoxExportCoolData";
            this.checkBoxExportCoolData.Size = new System.Drawing.Size(150, 16);
            this.checkBoxExportCoolData.TabIndex = 96;
            this.checkBoxExportCoolData.Text = "导出冷压数据(时间间隔";
            this.checkBoxExportCoolData.UseVisualStyleBackColor = true;
            this.checkBoxExportCoolData.Visible = false;
            this.checkBoxExportCoolData.CheckedChanged += new System.EventHandler(this.checkBoxExportCoolData_CheckedChanged);
            // 
            // btnVersionFilePath
            // 
            this.btnVersionFilePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnVersionFilePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVersionFilePath.Enabled = false;
            this.btnVersionFilePath.Location = new System.Drawing.Point(370, 91);
            this.btnVersionFilePath.Name = "btnVersionFilePath";
            this.btnVersionFilePath.Size = new System.Drawing.Size(28, 23);
            this.btnVersionFilePath.TabIndex = 92;
            this.btnVersionFilePath.Text = "...";
            this.btnVersionFilePath.Click += new System.EventHandler(this.btnVersionFilePath_Click);
            // 
            // checkBoxVersionFilePath
            // 
            this.checkBoxVersionFilePath.AutoSize = true;
            this.checkBoxVersionFilePath.Location = new System.Drawing.Point(12, 95);
            this.checkBoxVersionFilePath.Name = "checkBoxVersionFilePath";
            this.checkBoxVersionFilePath.Size = new System.Drawing.Size(120, 16);
            this.checkBoxVersionFilePath.TabIndex = 91;
            this.checkBoxVersionFilePath.Text = "版本信息文件路径";
            this.checkBoxVersionFilePath.UseVisualStyleBackColor = true;
            this.checkBoxVersionFilePath.CheckedChanged += new System.EventHandler(this.checkBoxVersionFilePath_CheckedChanged);
            // 
            // txtVersionFilePath
            // 
            this.txtVersionFilePath.Location = new System.Drawing.Point(216, 92);
            this.txtVersionFilePath.Name = "txtVersionFilePath";
            this.txtVersionFilePath.Size = new System.Drawing.Size(154, 21);
            this.txtVersionFilePath.TabIndex = 90;
            // 
            // checkBoxDeleteHistoryData
            // 
            this.checkBoxDeleteHistoryData.AutoSize = true;
            this.checkBoxDeleteHistoryData.Location = new System.Drawing.Point(12, 28);
            this.checkBoxDeleteHistoryData.Name = "checkBoxDeleteHistoryData";
            this.checkBoxDeleteHistoryData.Size = new System.Drawing.Size(120, 16);
            this.checkBoxDeleteHistoryData.TabIndex = 89;
            this.checkBoxDeleteHistoryData.Text = "定时删除历史数据";
            this.checkBoxDeleteHistoryData.UseVisualStyleBackColor = true;
            // 
            // btnBackupDataDirectory
            // 
            this.btnBackupDataDirectory.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBackupDataDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackupDataDirectory.Enabled = false;
            this.btnBackupDataDirectory.Location = new System.Drawing.Point(370, 2);
            this.btnBackupDataDirectory.Name = "btnBackupDataDirectory";
            this.btnBackupDataDirectory.Size = new System.Drawing.Size(28, 23);
            this.btnBackupDataDirectory.TabIndex = 88;
            this.btnBackupDataDirectory.Text = "...";
            this.btnBackupDataDirectory.Click += new System.EventHandler(this.btnBackupDataDirectory_Click);
            // 
            // checkBoxBackupDataDirectory
            // 
            this.checkBoxBackupDataDirectory.AutoSize = true;
            this.checkBoxBackupDataDirectory.Location = new System.Drawing.Point(12, 6);
            this.checkBoxBackupDataDirectory.Name = "checkBoxBackupDataDirectory";
            this.checkBoxBackupDataDirectory.Size = new System.Drawing.Size(96, 16);
            this.checkBoxBackupDataDirectory.TabIndex = 87;
            this.checkBoxBackupDataDirectory.Text = "备份数据目录";
            this.checkBoxBackupDataDirectory.UseVisualStyleBackColor = true;
            this.checkBoxBackupDataDirectory.CheckedChanged += new System.EventHandler(this.checkBoxBackupDataDirectory_CheckedChanged);
            // 
            // textBackupDataDirectory
            // 
            this.textBackupDataDirectory.Location = new System.Drawing.Point(216, 3);
            this.textBackupDataDirectory.Name = "textBackupDataDirectory";
            this.textBackupDataDirectory.Size = new System.Drawing.Size(154, 21);
            this.textBackupDataDirectory.TabIndex = 86;
            // 
            // checkBoxChannelState
            // 
            this.checkBoxChannelState.AutoSize = true;
            this.checkBoxChannelState.Location = new System.Drawing.Point(12, 72);
            this.checkBoxChannelState.Name = "checkBoxChannelState";
            this.checkBoxChannelState.Size = new System.Drawing.Size(144, 16);
            this.checkBoxChannelState.TabIndex = 79;
            this.checkBoxChannelState.Text = "导出ChannelState文件";
            this.checkBoxChannelState.UseVisualStyleBackColor = true;
            // 
            // groupBoxCalculateVolPrt
            // 
            this.groupBoxCalculateVolPrt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxCalculateVolPrt.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxCalculateVolPrt.Controls.Add(this.txtRemoveCount);
            this.groupBoxCalculateVolPrt.Controls.Add(this.lblRemoveCount);
            this.groupBoxCalculateVolPrt.Controls.Add(this.textBoxDelVolt);
            this.groupBoxCalculateVolPrt.Controls.Add(this.checkBoxDelVolt);
            this.groupBoxCalculateVolPrt.Controls.Add(this.checkBoxLowerFormula);
            this.groupBoxCalculateVolPrt.Controls.Add(this.checkBoxUpperFormula);
            this.groupBoxCalculateVolPrt.Controls.Add(this.txtUpperLimit);
            this.groupBoxCalculateVolPrt.Controls.Add(this.txtLowerLimit);
            this.groupBoxCalculateVolPrt.Controls.Add(this.checkBoxIsCalculateVolPrt);
            this.groupBoxCalculateVolPrt.Controls.Add(this.txtSampleCount);
            this.groupBoxCalculateVolPrt.Controls.Add(this.labSampleCount);
            this.groupBoxCalculateVolPrt.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxCalculateVolPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxCalculateVolPrt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxCalculateVolPrt.Location = new System.Drawing.Point(12, 168);
            this.groupBoxCalculateVolPrt.Name = "groupBoxCalculateVolPrt";
            this.groupBoxCalculateVolPrt.Size = new System.Drawing.Size(409, 146);
            this.groupBoxCalculateVolPrt.TabIndex = 69;
            this.groupBoxCalculateVolPrt.TabStop = false;
            this.groupBoxCalculateVolPrt.Visible = false;
            // 
            // txtRemoveCount
            // 
            this.txtRemoveCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRemoveCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemoveCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRemoveCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRemoveCount.Location = new System.Drawing.Point(268, 23);
            this.txtRemoveCount.MaxLength = 10;
            this.txtRemoveCount.Min = 1D;
            this.txtRemoveCount.Name = "txtRemoveCount";
            this.txtRemoveCount.Size = new System.Drawing.Size(59, 23);
            this.txtRemoveCount.TabIndex = 102;
            this.txtRemoveCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRemoveCount.TextEncode")));
            this.txtRemoveCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblRemoveCount
            // 
            this.lblRemoveCount.AutoEllipsis = true;
            this.lblRemoveCount.Location = new System.Drawing.Point(198, 28);
            this.lblRemoveCount.Name = "lblRemoveCount";
            this.lblRemoveCount.Size = new System.Drawing.Size(57, 18);
            this.lblRemoveCount.TabIndex = 101;
            this.lblRemoveCount.Text = "剔除数量";
            // 
            // textBoxDelVolt
            // 
            this.textBoxDelVolt.Location = new System.Drawing.Point(219, 111);
            this.textBoxDelVolt.Name = "textBoxDelVolt";
            this.textBoxDelVolt.Size = new System.Drawing.Size(154, 23);
            this.textBoxDelVolt.TabIndex = 99;
            // 
            // checkBoxDelVolt
            // 
            this.checkBoxDelVolt.AutoEllipsis = true;
            this.checkBoxDelVolt.Location = new System.Drawing.Point(12, 113);
            this.checkBoxDelVolt.Name = "checkBoxDelVolt";
            this.checkBoxDelVolt.Size = new System.Drawing.Size(180, 21);
            this.checkBoxDelVolt.TabIndex = 100;
            this.checkBoxDelVolt.Text = "剔除电压取值步次(2-5- ...)";
            this.checkBoxDelVolt.UseVisualStyleBackColor = true;
            this.checkBoxDelVolt.CheckedChanged += new System.EventHandler(this.checkBoxDelVolt_CheckedChanged);
            // 
            // checkBoxLowerFormula
            // 
            this.checkBoxLowerFormula.AutoEllipsis = true;
            this.checkBoxLowerFormula.Location = new System.Drawing.Point(12, 84);
            this.checkBoxLowerFormula.Name = "checkBoxLowerFormula";
            this.checkBoxLowerFormula.Size = new System.Drawing.Size(252, 21);
            this.checkBoxLowerFormula.TabIndex = 93;
            this.checkBoxLowerFormula.Text = "下限计算公式：下限(mean值) - Sigma  * ";
            this.checkBoxLowerFormula.UseVisualStyleBackColor = true;
            this.checkBoxLowerFormula.CheckedChanged += new System.EventHandler(this.checkBoxLowerFormula_CheckedChanged);
            // 
            // checkBoxUpperFormula
            // 
            this.checkBoxUpperFormula.AutoEllipsis = true;
            this.checkBoxUpperFormula.Location = new System.Drawing.Point(12, 55);
            this.checkBoxUpperFormula.Name = "checkBoxUpperFormula";
            this.checkBoxUpperFormula.Size = new System.Drawing.Size(252, 21);
            this.checkBoxUpperFormula.TabIndex = 92;
            this.checkBoxUpperFormula.Text = "上限计算公式：上限(mean值) + Sigma  * ";
            this.checkBoxUpperFormula.UseVisualStyleBackColor = true;
            this.checkBoxUpperFormula.CheckedChanged += new System.EventHandler(this.checkBoxUpperFormula_CheckedChanged);
            // 
            // txtUpperLimit
            // 
            this.txtUpperLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtUpperLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUpperLimit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUpperLimit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtUpperLimit.Location = new System.Drawing.Point(268, 53);
            this.txtUpperLimit.MaxLength = 10;
            this.txtUpperLimit.Min = 1D;
            this.txtUpperLimit.Name = "txtUpperLimit";
            this.txtUpperLimit.Size = new System.Drawing.Size(59, 23);
            this.txtUpperLimit.TabIndex = 32;
            this.txtUpperLimit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUpperLimit.TextEncode")));
            this.txtUpperLimit.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // txtLowerLimit
            // 
            this.txtLowerLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLowerLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLowerLimit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLowerLimit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLowerLimit.Location = new System.Drawing.Point(268, 82);
            this.txtLowerLimit.MaxLength = 10;
            this.txtLowerLimit.Min = 1D;
            this.txtLowerLimit.Name = "txtLowerLimit";
            this.txtLowerLimit.Size = new System.Drawing.Size(59, 23);
            this.txtLowerLimit.TabIndex = 30;
            this.txtLowerLimit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLowerLimit.TextEncode")));
            this.txtLowerLimit.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // checkBoxIsCalculateVolPrt
            // 
            this.checkBoxIsCalculateVolPrt.AutoSize = true;
            this.checkBoxIsCalculateVolPrt.ForeColor = System.Drawing.Color.Black;
            this.checkBoxIsCalculateVolPrt.Location = new System.Drawing.Point(6, 3);
            this.checkBoxIsCalculateVolPrt.Name = "checkBoxIsCalculateVolPrt";
            this.checkBoxIsCalculateVolPrt.Size = new System.Drawing.Size(147, 21);
            this.checkBoxIsCalculateVolPrt.TabIndex = 29;
            this.checkBoxIsCalculateVolPrt.Text = "启用动态计算电压保护";
            this.checkBoxIsCalculateVolPrt.UseVisualStyleBackColor = true;
            this.checkBoxIsCalculateVolPrt.CheckedChanged += new System.EventHandler(this.checkBoxIsCalculateVolPrt_CheckedChanged);
            // 
            // txtSampleCount
            // 
            this.txtSampleCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSampleCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSampleCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSampleCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSampleCount.Location = new System.Drawing.Point(108, 25);
            this.txtSampleCount.MaxLength = 10;
            this.txtSampleCount.Min = 1D;
            this.txtSampleCount.Name = "txtSampleCount";
            this.txtSampleCount.Size = new System.Drawing.Size(77, 23);
            this.txtSampleCount.TabIndex = 24;
            this.txtSampleCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSampleCount.TextEncode")));
            this.txtSampleCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // labSampleCount
            // 
            this.labSampleCount.AutoEllipsis = true;
            this.labSampleCount.Location = new System.Drawing.Point(12, 30);
            this.labSampleCount.Name = "labSampleCount";
            this.labSampleCount.Size = new System.Drawing.Size(69, 18);
            this.labSampleCount.TabIndex = 23;
            this.labSampleCount.Text = "样本数量";
            // 
            // groupBoxCapScatterCalculat
            // 
            this.groupBoxCapScatterCalculat.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxCapScatterCalculat.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxCapScatterCalculat.Controls.Add(this.labNoCalculate);
            this.groupBoxCapScatterCalculat.Controls.Add(this.txtTestCount);
            this.groupBoxCapScatterCalculat.Controls.Add(this.labTestCount);
            this.groupBoxCapScatterCalculat.Controls.Add(this.checkBoxCapLowerFormula);
            this.groupBoxCapScatterCalculat.Controls.Add(this.checkBoxCapUpperFormula);
            this.groupBoxCapScatterCalculat.Controls.Add(this.txtCapUpperLimit);
            this.groupBoxCapScatterCalculat.Controls.Add(this.txtCapLowerLimit);
            this.groupBoxCapScatterCalculat.Controls.Add(this.checkBoxCapacityScatterCalculat);
            this.groupBoxCapScatterCalculat.Controls.Add(this.txtCapStep);
            this.groupBoxCapScatterCalculat.Controls.Add(this.labCapStep);
            this.groupBoxCapScatterCalculat.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxCapScatterCalculat.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxCapScatterCalculat.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxCapScatterCalculat.Location = new System.Drawing.Point(12, 320);
            this.groupBoxCapScatterCalculat.Name = "groupBoxCapScatterCalculat";
            this.groupBoxCapScatterCalculat.Size = new System.Drawing.Size(409, 109);
            this.groupBoxCapScatterCalculat.TabIndex = 94;
            this.groupBoxCapScatterCalculat.TabStop = false;
            this.groupBoxCapScatterCalculat.Visible = false;
            // 
            // labNoCalculate
            // 
            this.labNoCalculate.AutoEllipsis = true;
            this.labNoCalculate.Location = new System.Drawing.Point(333, 27);
            this.labNoCalculate.Name = "labNoCalculate";
            this.labNoCalculate.Size = new System.Drawing.Size(70, 17);
            this.labNoCalculate.TabIndex = 96;
            this.labNoCalculate.Text = "不进行计算";
            // 
            // txtTestCount
            // 
            this.txtTestCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTestCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTestCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTestCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTestCount.Location = new System.Drawing.Point(269, 21);
            this.txtTestCount.MaxLength = 10;
            this.txtTestCount.Min = 1D;
            this.txtTestCount.Name = "txtTestCount";
            this.txtTestCount.Size = new System.Drawing.Size(58, 23);
            this.txtTestCount.TabIndex = 95;
            this.txtTestCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTestCount.TextEncode")));
            this.txtTestCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // labTestCount
            // 
            this.labTestCount.AutoEllipsis = true;
            this.labTestCount.Location = new System.Drawing.Point(191, 25);
            this.labTestCount.Name = "labTestCount";
            this.labTestCount.Size = new System.Drawing.Size(79, 18);
            this.labTestCount.TabIndex = 94;
            this.labTestCount.Text = "测试次数 <=";
            // 
            // checkBoxCapLowerFormula
            // 
            this.checkBoxCapLowerFormula.AutoEllipsis = true;
            this.checkBoxCapLowerFormula.Location = new System.Drawing.Point(12, 78);
            this.checkBoxCapLowerFormula.Name = "checkBoxCapLowerFormula";
            this.checkBoxCapLowerFormula.Size = new System.Drawing.Size(252, 21);
            this.checkBoxCapLowerFormula.TabIndex = 93;
            this.checkBoxCapLowerFormula.Text = "下限计算公式：下限(mean值) - Sigma  * ";
            this.checkBoxCapLowerFormula.UseVisualStyleBackColor = true;
            this.checkBoxCapLowerFormula.CheckedChanged += new System.EventHandler(this.checkBoxCapLowerFormula_CheckedChanged);
            // 
            // checkBoxCapUpperFormula
            // 
            this.checkBoxCapUpperFormula.AutoEllipsis = true;
            this.checkBoxCapUpperFormula.Location = new System.Drawing.Point(12, 52);
            this.checkBoxCapUpperFormula.Name = "checkBoxCapUpperFormula";
            this.checkBoxCapUpperFormula.Size = new System.Drawing.Size(252, 21);
            this.checkBoxCapUpperFormula.TabIndex = 92;
            this.checkBoxCapUpperFormula.Text = "上限计算公式：上限(mean值) + Sigma  * ";
            this.checkBoxCapUpperFormula.UseVisualStyleBackColor = true;
            this.checkBoxCapUpperFormula.CheckedChanged += new System.EventHandler(this.checkBoxCapUpperFormula_CheckedChanged);
            // 
            // txtCapUpperLimit
            // 
            this.txtCapUpperLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCapUpperLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCapUpperLimit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCapUpperLimit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCapUpperLimit.Location = new System.Drawing.Point(268, 50);
            this.txtCapUpperLimit.MaxLength = 10;
            this.txtCapUpperLimit.Min = 1D;
            this.txtCapUpperLimit.Name = "txtCapUpperLimit";
            this.txtCapUpperLimit.Size = new System.Drawing.Size(59, 23);
            this.txtCapUpperLimit.TabIndex = 32;
            this.txtCapUpperLimit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCapUpperLimit.TextEncode")));
            this.txtCapUpperLimit.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // txtCapLowerLimit
            // 
            this.txtCapLowerLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCapLowerLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCapLowerLimit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCapLowerLimit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCapLowerLimit.Location = new System.Drawing.Point(268, 76);
            this.txtCapLowerLimit.MaxLength = 10;
            this.txtCapLowerLimit.Min = 1D;
            this.txtCapLowerLimit.Name = "txtCapLowerLimit";
            this.txtCapLowerLimit.Size = new System.Drawing.Size(59, 23);
            this.txtCapLowerLimit.TabIndex = 30;
            this.txtCapLowerLimit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCapLowerLimit.TextEncode")));
            this.txtCapLowerLimit.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // checkBoxCapacityScatterCalculat
            // 
            this.checkBoxCapacityScatterCalculat.AutoSize = true;
            this.checkBoxCapacityScatterCalculat.ForeColor = System.Drawing.Color.Black;
            this.checkBoxCapacityScatterCalculat.Location = new System.Drawing.Point(6, 0);
            this.checkBoxCapacityScatterCalculat.Name = "checkBoxCapacityScatterCalculat";
            this.checkBoxCapacityScatterCalculat.Size = new System.Drawing.Size(123, 21);
            this.checkBoxCapacityScatterCalculat.TabIndex = 29;
            this.checkBoxCapacityScatterCalculat.Text = "启用容量散点计算";
            this.checkBoxCapacityScatterCalculat.UseVisualStyleBackColor = true;
            this.checkBoxCapacityScatterCalculat.CheckedChanged += new System.EventHandler(this.checkBoxCapacityScatterCalculat_CheckedChanged);
            // 
            // txtCapStep
            // 
            this.txtCapStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCapStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCapStep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCapStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCapStep.Location = new System.Drawing.Point(108, 23);
            this.txtCapStep.Max = 100D;
            this.txtCapStep.MaxLength = 10;
            this.txtCapStep.Min = 1D;
            this.txtCapStep.Name = "txtCapStep";
            this.txtCapStep.Size = new System.Drawing.Size(77, 23);
            this.txtCapStep.TabIndex = 24;
            this.txtCapStep.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCapStep.TextEncode")));
            this.txtCapStep.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // labCapStep
            // 
            this.labCapStep.AutoEllipsis = true;
            this.labCapStep.Location = new System.Drawing.Point(12, 27);
            this.labCapStep.Name = "labCapStep";
            this.labCapStep.Size = new System.Drawing.Size(81, 17);
            this.labCapStep.TabIndex = 23;
            this.labCapStep.Text = "容量取值步次";
            // 
            // groupBoxChannelStatus
            // 
            this.groupBoxChannelStatus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxChannelStatus.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxChannelStatus.Controls.Add(this.lblms);
            this.groupBoxChannelStatus.Controls.Add(this.lblData);
            this.groupBoxChannelStatus.Controls.Add(this.txtTime);
            this.groupBoxChannelStatus.Controls.Add(this.checkBoxChannelStatus);
            this.groupBoxChannelStatus.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxChannelStatus.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxChannelStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxChannelStatus.Location = new System.Drawing.Point(12, 435);
            this.groupBoxChannelStatus.Name = "groupBoxChannelStatus";
            this.groupBoxChannelStatus.Size = new System.Drawing.Size(409, 55);
            this.groupBoxChannelStatus.TabIndex = 97;
            this.groupBoxChannelStatus.TabStop = false;
            this.groupBoxChannelStatus.Visible = false;
            // 
            // lblms
            // 
            this.lblms.AutoSize = true;
            this.lblms.Location = new System.Drawing.Point(195, 27);
            this.lblms.Name = "lblms";
            this.lblms.Size = new System.Drawing.Size(25, 17);
            this.lblms.TabIndex = 97;
            this.lblms.Text = "ms";
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(13, 27);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(80, 17);
            this.lblData.TabIndex = 96;
            this.lblData.Text = "更新时间间隔";
            // 
            // txtTime
            // 
            this.txtTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTime.Location = new System.Drawing.Point(108, 22);
            this.txtTime.MaxLength = 10;
            this.txtTime.Min = 1D;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(77, 23);
            this.txtTime.TabIndex = 95;
            this.txtTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTime.TextEncode")));
            this.txtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // checkBoxChannelStatus
            // 
            this.checkBoxChannelStatus.AutoSize = true;
            this.checkBoxChannelStatus.ForeColor = System.Drawing.Color.Black;
            this.checkBoxChannelStatus.Location = new System.Drawing.Point(6, 0);
            this.checkBoxChannelStatus.Name = "checkBoxChannelStatus";
            this.checkBoxChannelStatus.Size = new System.Drawing.Size(75, 21);
            this.checkBoxChannelStatus.TabIndex = 29;
            this.checkBoxChannelStatus.Text = "通道状态";
            this.checkBoxChannelStatus.UseVisualStyleBackColor = true;
            this.checkBoxChannelStatus.CheckedChanged += new System.EventHandler(this.checkBoxChannelStatus_CheckedChanged);
            // 
            // groupPrtCount
            // 
            this.groupPrtCount.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupPrtCount.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupPrtCount.Controls.Add(this.checkBoxsecondPrt);
            this.groupPrtCount.Controls.Add(this.checkBoxPrtCount);
            this.groupPrtCount.Controls.Add(this.lblPrtCountEx);
            this.groupPrtCount.Controls.Add(this.textPrtCount);
            this.groupPrtCount.Controls.Add(this.checkBoxTip);
            this.groupPrtCount.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupPrtCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupPrtCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupPrtCount.Location = new System.Drawing.Point(12, 498);
            this.groupPrtCount.Name = "groupPrtCount";
            this.groupPrtCount.Size = new System.Drawing.Size(409, 74);
            this.groupPrtCount.TabIndex = 98;
            this.groupPrtCount.TabStop = false;
            this.groupPrtCount.Visible = false;
            // 
            // checkBoxsecondPrt
            // 
            this.checkBoxsecondPrt.AutoSize = true;
            this.checkBoxsecondPrt.Location = new System.Drawing.Point(9, 20);
            this.checkBoxsecondPrt.Name = "checkBoxsecondPrt";
            this.checkBoxsecondPrt.Size = new System.Drawing.Size(99, 21);
            this.checkBoxsecondPrt.TabIndex = 98;
            this.checkBoxsecondPrt.Text = "二次保护报警";
            this.checkBoxsecondPrt.UseVisualStyleBackColor = true;
            // 
            // checkBoxPrtCount
            // 
            this.checkBoxPrtCount.AutoSize = true;
            this.checkBoxPrtCount.Location = new System.Drawing.Point(8, 44);
            this.checkBoxPrtCount.Name = "checkBoxPrtCount";
            this.checkBoxPrtCount.Size = new System.Drawing.Size(112, 21);
            this.checkBoxPrtCount.TabIndex = 97;
            this.checkBoxPrtCount.Text = "保护通道个数 ≥";
            this.checkBoxPrtCount.UseVisualStyleBackColor = true;
            this.checkBoxPrtCount.CheckedChanged += new System.EventHandler(this.checkBoxPrtCount_CheckedChanged);
            // 
            // lblPrtCountEx
            // 
            this.lblPrtCountEx.AutoSize = true;
            this.lblPrtCountEx.Location = new System.Drawing.Point(266, 47);
            this.lblPrtCountEx.Name = "lblPrtCountEx";
            this.lblPrtCountEx.Size = new System.Drawing.Size(56, 17);
            this.lblPrtCountEx.TabIndex = 32;
            this.lblPrtCountEx.Text = "个时报警";
            // 
            // textPrtCount
            // 
            this.textPrtCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textPrtCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textPrtCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textPrtCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textPrtCount.Location = new System.Drawing.Point(219, 41);
            this.textPrtCount.Max = 100D;
            this.textPrtCount.Min = 0D;
            this.textPrtCount.Name = "textPrtCount";
            this.textPrtCount.Size = new System.Drawing.Size(36, 23);
            this.textPrtCount.TabIndex = 31;
            this.textPrtCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("textPrtCount.TextEncode")));
            this.textPrtCount.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // checkBoxTip
            // 
            this.checkBoxTip.AutoSize = true;
            this.checkBoxTip.ForeColor = System.Drawing.Color.Black;
            this.checkBoxTip.Location = new System.Drawing.Point(6, 0);
            this.checkBoxTip.Name = "checkBoxTip";
            this.checkBoxTip.Size = new System.Drawing.Size(99, 21);
            this.checkBoxTip.TabIndex = 29;
            this.checkBoxTip.Text = "通道保护报警";
            this.checkBoxTip.UseVisualStyleBackColor = true;
            this.checkBoxTip.CheckedChanged += new System.EventHandler(this.checkBoxTip_CheckedChanged);
            // 
            // groupComputerName
            // 
            this.groupComputerName.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupComputerName.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupComputerName.Controls.Add(this.lblComputerName);
            this.groupComputerName.Controls.Add(this.txtComputerName);
            this.groupComputerName.Controls.Add(this.ckCustomComputerName);
            this.groupComputerName.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupComputerName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupComputerName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupComputerName.Location = new System.Drawing.Point(12, 583);
            this.groupComputerName.Name = "groupComputerName";
            this.groupComputerName.Size = new System.Drawing.Size(409, 55);
            this.groupComputerName.TabIndex = 99;
            this.groupComputerName.TabStop = false;
            this.groupComputerName.Visible = false;
            // 
            // lblComputerName
            // 
            this.lblComputerName.AutoSize = true;
            this.lblComputerName.Location = new System.Drawing.Point(13, 27);
            this.lblComputerName.Name = "lblComputerName";
            this.lblComputerName.Size = new System.Drawing.Size(44, 17);
            this.lblComputerName.TabIndex = 96;
            this.lblComputerName.Text = "电脑名";
            // 
            // txtComputerName
            // 
            this.txtComputerName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtComputerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtComputerName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtComputerName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtComputerName.Location = new System.Drawing.Point(108, 22);
            this.txtComputerName.MaxLength = 10;
            this.txtComputerName.Min = 1D;
            this.txtComputerName.Name = "txtComputerName";
            this.txtComputerName.Size = new System.Drawing.Size(77, 23);
            this.txtComputerName.TabIndex = 95;
            this.txtComputerName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtComputerName.TextEncode")));
            // 
            // ckCustomComputerName
            // 
            this.ckCustomComputerName.AutoSize = true;
            this.ckCustomComputerName.ForeColor = System.Drawing.Color.Black;
            this.ckCustomComputerName.Location = new System.Drawing.Point(6, 0);
            this.ckCustomComputerName.Name = "ckCustomComputerName";
            this.ckCustomComputerName.Size = new System.Drawing.Size(99, 21);
            this.ckCustomComputerName.TabIndex = 29;
            this.ckCustomComputerName.Text = "自定义电脑名";
            this.ckCustomComputerName.UseVisualStyleBackColor = true;
            this.ckCustomComputerName.CheckedChanged += new System.EventHandler(this.ckCustomComputerName_CheckedChanged);
            // 
            // grpOnOffTestProgess
            // 
            this.grpOnOffTestProgess.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpOnOffTestProgess.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpOnOffTestProgess.Controls.Add(this.btnOnOffpath);
            this.grpOnOffTestProgess.Controls.Add(this.lblPath);
            this.grpOnOffTestProgess.Controls.Add(this.txtPath);
            this.grpOnOffTestProgess.Controls.Add(this.ckOnOffTest);
            this.grpOnOffTestProgess.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpOnOffTestProgess.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpOnOffTestProgess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpOnOffTestProgess.Location = new System.Drawing.Point(6, 644);
            this.grpOnOffTestProgess.Name = "grpOnOffTestProgess";
            this.grpOnOffTestProgess.Size = new System.Drawing.Size(409, 55);
            this.grpOnOffTestProgess.TabIndex = 100;
            this.grpOnOffTestProgess.TabStop = false;
            this.grpOnOffTestProgess.Visible = false;
            // 
            // btnOnOffpath
            // 
            this.btnOnOffpath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOnOffpath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOnOffpath.Location = new System.Drawing.Point(351, 25);
            this.btnOnOffpath.Name = "btnOnOffpath";
            this.btnOnOffpath.Size = new System.Drawing.Size(28, 23);
            this.btnOnOffpath.TabIndex = 103;
            this.btnOnOffpath.Text = "...";
            this.btnOnOffpath.Click += new System.EventHandler(this.btnOnOffpath_Click);
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(19, 26);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(56, 17);
            this.lblPath.TabIndex = 102;
            this.lblPath.Text = "流程路径";
            // 
            // txtPath
            // 
            this.txtPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPath.Location = new System.Drawing.Point(114, 23);
            this.txtPath.MaxLength = 10;
            this.txtPath.Min = 1D;
            this.txtPath.Name = "txtPath";
            this.txtPath.ReadOnly = true;
            this.txtPath.Size = new System.Drawing.Size(219, 23);
            this.txtPath.TabIndex = 101;
            this.txtPath.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPath.TextEncode")));
            // 
            // ckOnOffTest
            // 
            this.ckOnOffTest.AutoSize = true;
            this.ckOnOffTest.ForeColor = System.Drawing.Color.Black;
            this.ckOnOffTest.Location = new System.Drawing.Point(6, 0);
            this.ckOnOffTest.Name = "ckOnOffTest";
            this.ckOnOffTest.Size = new System.Drawing.Size(75, 21);
            this.ckOnOffTest.TabIndex = 29;
            this.ckOnOffTest.Text = "通断测试";
            this.ckOnOffTest.UseVisualStyleBackColor = true;
            this.ckOnOffTest.CheckedChanged += new System.EventHandler(this.ckOnOffTest_CheckedChanged);
            // 
            // AutoLineConfigTestParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(433, 710);
            this.Controls.Add(this.groupComputerName);
            this.Controls.Add(this.groupPrtCount);
            this.Controls.Add(this.groupBoxChannelStatus);
            this.Controls.Add(this.groupBoxCapScatterCalculat);
            this.Controls.Add(this.groupBoxCalculateVolPrt);
            this.Controls.Add(this.groupPanelExportData);
            this.Controls.Add(this.grpOnOffTestProgess);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigTestParam";
            this.Text = "AutoLineConfigTestParam";
            this.groupPanelExportData.ResumeLayout(false);
            this.groupPanelExportData.PerformLayout();
            this.groupBoxCalculateVolPrt.ResumeLayout(false);
            this.groupBoxCalculateVolPrt.PerformLayout();
            this.groupBoxCapScatterCalculat.ResumeLayout(false);
            this.groupBoxCapScatterCalculat.PerformLayout();
            this.groupBoxChannelStatus.ResumeLayout(false);
            this.groupBoxChannelStatus.PerformLayout();
            this.groupPrtCount.ResumeLayout(false);
            this.groupPrtCount.PerformLayout();
            this.groupComputerName.ResumeLayout(false);
            this.groupComputerName.PerformLayout();
            this.grpOnOffTestProgess.ResumeLayout(false);
            this.grpOnOffTestProgess.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelExportData;
        private System.Windows.Forms.CheckBox checkBoxChannelState;
        private System.Windows.Forms.Button btnBackupDataDirectory;
        private System.Windows.Forms.CheckBox checkBoxBackupDataDirectory;
        private System.Windows.Forms.TextBox textBackupDataDirectory;
        private System.Windows.Forms.Button btnVersionFilePath;
        private System.Windows.Forms.CheckBox checkBoxVersionFilePath;
        private System.Windows.Forms.TextBox txtVersionFilePath;
        private System.Windows.Forms.CheckBox checkBoxDeleteHistoryData;
        private System.Windows.Forms.Label lblExportCoolIntervalUnit;
        private CommonCtrl.LimitTextBox txtExportCoolInterval;
        private System.Windows.Forms.CheckBox checkBoxExportCoolData;
        private System.Windows.Forms.ToolTip toolTip1;
        private CommonCtrl.GroupBoxExBorder groupBoxCalculateVolPrt;
        private CommonCtrl.LimitTextBox txtUpperLimit;
        private CommonCtrl.LimitTextBox txtLowerLimit;
        private System.Windows.Forms.CheckBox checkBoxIsCalculateVolPrt;
        private CommonCtrl.LimitTextBox txtSampleCount;
        private System.Windows.Forms.Label labSampleCount;
        private System.Windows.Forms.CheckBox checkBoxLowerFormula;
        private System.Windows.Forms.CheckBox checkBoxUpperFormula;
        private CommonCtrl.GroupBoxExBorder groupBoxCapScatterCalculat;
        private System.Windows.Forms.Label labNoCalculate;
        private CommonCtrl.LimitTextBox txtTestCount;
        private System.Windows.Forms.CheckBox checkBoxCapLowerFormula;
        private System.Windows.Forms.CheckBox checkBoxCapUpperFormula;
        private CommonCtrl.LimitTextBox txtCapUpperLimit;
        private CommonCtrl.LimitTextBox txtCapLowerLimit;
        private System.Windows.Forms.CheckBox checkBoxCapacityScatterCalculat;
        private CommonCtrl.LimitTextBox txtCapStep;
        private System.Windows.Forms.Label labCapStep;
        private System.Windows.Forms.Label labTestCount;
        private CommonCtrl.GroupBoxExBorder groupBoxChannelStatus;
        private System.Windows.Forms.Label lblms;
        private System.Windows.Forms.Label lblData;
        private CommonCtrl.LimitTextBox txtTime;
        private System.Windows.Forms.CheckBox checkBoxChannelStatus;
        private CommonCtrl.GroupBoxExBorder groupPrtCount;
        private System.Windows.Forms.Label lblPrtCountEx;
        private CommonCtrl.LimitTextBox textPrtCount;
        private System.Windows.Forms.CheckBox checkBoxTip;
        private System.Windows.Forms.CheckBox checkBoxPrtCount;
        private System.Windows.Forms.CheckBox checkBoxsecondPrt;
        private System.Windows.Forms.CheckBox checkBoxDelVolt;
        private System.Windows.Forms.TextBox textBoxDelVolt;
        private CommonCtrl.LimitTextBox txtRemoveCount;
        private System.Windows.Forms.Label lblRemoveCount;
        private CommonCtrl.GroupBoxExBorder groupComputerName;
        private System.Windows.Forms.Label lblComputerName;
        private CommonCtrl.LimitTextBox txtComputerName;
        private System.Windows.Forms.CheckBox ckCustomComputerName;
        private CommonCtrl.GroupBoxExBorder grpOnOffTestProgess;
        private System.Windows.Forms.Button btnOnOffpath;
        private System.Windows.Forms.Label lblPath;
        private CommonCtrl.LimitTextBox txtPath;
        private System.Windows.Forms.CheckBox ckOnOffTest;
    }
}
