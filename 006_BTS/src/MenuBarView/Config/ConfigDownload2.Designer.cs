namespace BTS.MenuBarView.Config
{
    partial class ConfigDownload2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigDownload2));
            this.panelExportRptType = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxSimReport = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxFormReport = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxGeneralReport = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnCustomParamSet = new System.Windows.Forms.Button();
            this.checkBoxCustom = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxLayer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblExportRPTType = new DevComponents.DotNetBar.LabelX();
            this.panelDownloadExport = new DevComponents.DotNetBar.PanelEx();
            this.checkBoxMergeMainAux = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDownloadExportNoAux = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxDownloadExportAux = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblDownloadAuxMode = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.txtStepCount = new CommonCtrl.LimitTextBox();
            this.lblStepCount = new DevComponents.DotNetBar.LabelX();
            this.txtStepStart = new CommonCtrl.LimitTextBox();
            this.cbStepRange = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbStepDefault = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbDC_CC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbCC_DC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblCycle = new DevComponents.DotNetBar.LabelX();
            this.lblSupperCap = new DevComponents.DotNetBar.LabelX();
            this.label1 = new System.Windows.Forms.Label();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.cbPlatVolt2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbPlatVolt1 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.lblPlatVolt = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.lblAttRateCycleID = new DevComponents.DotNetBar.LabelX();
            this.lblChgDchgEff = new DevComponents.DotNetBar.LabelX();
            this.comboBoxChgDchgEff = new System.Windows.Forms.ComboBox();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.checkBoxSingleStep = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxCap = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblExcelMaxRow = new DevComponents.DotNetBar.LabelX();
            this.txtExcelMaxRow = new CommonCtrl.LimitTextBox();
            this.txtAttRateCycleID = new CommonCtrl.LimitTextBox();
            this.txtPlatVoltRange = new CommonCtrl.LimitTextBox();
            this.txtPlatVolt = new CommonCtrl.LimitTextBox();
            this.txtSupperCapUpper = new CommonCtrl.LimitTextBox();
            this.txtSupperCapLower = new CommonCtrl.LimitTextBox();
            this.lblExportThreadCount = new DevComponents.DotNetBar.LabelX();
            this.txtExportThreadCount = new CommonCtrl.LimitTextBox();
            this.lblLayerReportAbsTime = new DevComponents.DotNetBar.LabelX();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.rbStepEndTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rbStepStartTime = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxSimAsDC = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelExportRptType.SuspendLayout();
            this.panelDownloadExport.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelExportRptType
            // 
            this.panelExportRptType.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelExportRptType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelExportRptType.Controls.Add(this.checkBoxSimReport);
            this.panelExportRptType.Controls.Add(this.checkBoxFormReport);
            this.panelExportRptType.Controls.Add(this.checkBoxGeneralReport);
            this.panelExportRptType.Controls.Add(this.btnCustomParamSet);
            this.panelExportRptType.Controls.Add(this.checkBoxCustom);
            this.panelExportRptType.Controls.Add(this.checkBoxLayer);
            this.panelExportRptType.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelExportRptType.Location = new System.Drawing.Point(45, 120);
            this.panelExportRptType.Name = "panelExportRptType";
            this.panelExportRptType.Size = new System.Drawing.Size(396, 109);
            this.panelExportRptType.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelExportRptType.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelExportRptType.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelExportRptType.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelExportRptType.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelExportRptType.Style.GradientAngle = 90;
            this.panelExportRptType.TabIndex = 133;
            this.panelExportRptType.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxSimReport
            // 
            this.checkBoxSimReport.AutoSize = true;
            this.checkBoxSimReport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxSimReport.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxSimReport.Location = new System.Drawing.Point(3, 88);
            this.checkBoxSimReport.Name = "checkBoxSimReport";
            this.checkBoxSimReport.Size = new System.Drawing.Size(101, 18);
            this.checkBoxSimReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxSimReport.TabIndex = 83;
            this.checkBoxSimReport.Text = "工况模拟报表";
            this.checkBoxSimReport.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxFormReport
            // 
            this.checkBoxFormReport.AutoSize = true;
            this.checkBoxFormReport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxFormReport.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxFormReport.Location = new System.Drawing.Point(3, 67);
            this.checkBoxFormReport.Name = "checkBoxFormReport";
            this.checkBoxFormReport.Size = new System.Drawing.Size(76, 18);
            this.checkBoxFormReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxFormReport.TabIndex = 82;
            this.checkBoxFormReport.Text = "化成报表";
            this.checkBoxFormReport.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxGeneralReport
            // 
            this.checkBoxGeneralReport.AutoSize = true;
            this.checkBoxGeneralReport.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxGeneralReport.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxGeneralReport.Location = new System.Drawing.Point(3, 46);
            this.checkBoxGeneralReport.Name = "checkBoxGeneralReport";
            this.checkBoxGeneralReport.Size = new System.Drawing.Size(76, 18);
            this.checkBoxGeneralReport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxGeneralReport.TabIndex = 81;
            this.checkBoxGeneralReport.Text = "常规报表";
            this.checkBoxGeneralReport.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // btnCustomParamSet
            // 
            this.btnCustomParamSet.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(122)))));
            this.btnCustomParamSet.Location = new System.Drawing.Point(203, 3);
            this.btnCustomParamSet.Name = "btnCustomParamSet";
            this.btnCustomParamSet.Size = new System.Drawing.Size(76, 23);
            this.btnCustomParamSet.TabIndex = 80;
            this.btnCustomParamSet.Text = "参数设置";
            this.btnCustomParamSet.UseVisualStyleBackColor = true;
            this.btnCustomParamSet.Click += new System.EventHandler(this.btnCustomParamSet_Click);
            // 
            // checkBoxCustom
            // 
            this.checkBoxCustom.AutoSize = true;
            this.checkBoxCustom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCustom.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxCustom.Location = new System.Drawing.Point(3, 4);
            this.checkBoxCustom.Name = "checkBoxCustom";
            this.checkBoxCustom.Size = new System.Drawing.Size(88, 18);
            this.checkBoxCustom.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxCustom.TabIndex = 9;
            this.checkBoxCustom.Text = "自定义报表";
            this.checkBoxCustom.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxLayer
            // 
            this.checkBoxLayer.AutoSize = true;
            this.checkBoxLayer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxLayer.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxLayer.Location = new System.Drawing.Point(3, 25);
            this.checkBoxLayer.Name = "checkBoxLayer";
            this.checkBoxLayer.Size = new System.Drawing.Size(76, 18);
            this.checkBoxLayer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxLayer.TabIndex = 8;
            this.checkBoxLayer.Text = "分层报表";
            this.checkBoxLayer.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // lblExportRPTType
            // 
            this.lblExportRPTType.AutoSize = true;
            this.lblExportRPTType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExportRPTType.Location = new System.Drawing.Point(30, 100);
            this.lblExportRPTType.Name = "lblExportRPTType";
            this.lblExportRPTType.Size = new System.Drawing.Size(124, 18);
            this.lblExportRPTType.TabIndex = 132;
            this.lblExportRPTType.Text = "Excel导出报表类型：";
            this.lblExportRPTType.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // panelDownloadExport
            // 
            this.panelDownloadExport.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDownloadExport.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelDownloadExport.Controls.Add(this.checkBoxMergeMainAux);
            this.panelDownloadExport.Controls.Add(this.checkBoxDownloadExportNoAux);
            this.panelDownloadExport.Controls.Add(this.checkBoxDownloadExportAux);
            this.panelDownloadExport.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDownloadExport.Location = new System.Drawing.Point(45, 28);
            this.panelDownloadExport.Name = "panelDownloadExport";
            this.panelDownloadExport.Size = new System.Drawing.Size(396, 70);
            this.panelDownloadExport.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDownloadExport.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelDownloadExport.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelDownloadExport.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelDownloadExport.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDownloadExport.Style.GradientAngle = 90;
            this.panelDownloadExport.TabIndex = 131;
            this.panelDownloadExport.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxMergeMainAux
            // 
            this.checkBoxMergeMainAux.AutoSize = true;
            this.checkBoxMergeMainAux.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxMergeMainAux.Location = new System.Drawing.Point(3, 47);
            this.checkBoxMergeMainAux.Name = "checkBoxMergeMainAux";
            this.checkBoxMergeMainAux.Size = new System.Drawing.Size(101, 18);
            this.checkBoxMergeMainAux.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxMergeMainAux.TabIndex = 10;
            this.checkBoxMergeMainAux.Text = "主辅数据合并";
            this.checkBoxMergeMainAux.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxDownloadExportNoAux
            // 
            this.checkBoxDownloadExportNoAux.AutoSize = true;
            this.checkBoxDownloadExportNoAux.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDownloadExportNoAux.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxDownloadExportNoAux.Location = new System.Drawing.Point(3, 25);
            this.checkBoxDownloadExportNoAux.Name = "checkBoxDownloadExportNoAux";
            this.checkBoxDownloadExportNoAux.Size = new System.Drawing.Size(138, 18);
            this.checkBoxDownloadExportNoAux.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDownloadExportNoAux.TabIndex = 9;
            this.checkBoxDownloadExportNoAux.Text = "不导出辅助通道数据";
            this.checkBoxDownloadExportNoAux.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // checkBoxDownloadExportAux
            // 
            this.checkBoxDownloadExportAux.AutoSize = true;
            this.checkBoxDownloadExportAux.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDownloadExportAux.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxDownloadExportAux.Location = new System.Drawing.Point(3, 3);
            this.checkBoxDownloadExportAux.Name = "checkBoxDownloadExportAux";
            this.checkBoxDownloadExportAux.Size = new System.Drawing.Size(125, 18);
            this.checkBoxDownloadExportAux.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDownloadExportAux.TabIndex = 8;
            this.checkBoxDownloadExportAux.Text = "导出辅助通道数据";
            this.checkBoxDownloadExportAux.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // lblDownloadAuxMode
            // 
            this.lblDownloadAuxMode.AutoSize = true;
            this.lblDownloadAuxMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDownloadAuxMode.Location = new System.Drawing.Point(30, 6);
            this.lblDownloadAuxMode.Name = "lblDownloadAuxMode";
            this.lblDownloadAuxMode.Size = new System.Drawing.Size(93, 18);
            this.lblDownloadAuxMode.TabIndex = 130;
            this.lblDownloadAuxMode.Text = "数据导出模式：";
            this.lblDownloadAuxMode.Click += new System.EventHandler(this.ConfigDownload_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.checkBoxSimAsDC);
            this.panelEx1.Controls.Add(this.txtStepCount);
            this.panelEx1.Controls.Add(this.lblStepCount);
            this.panelEx1.Controls.Add(this.txtStepStart);
            this.panelEx1.Controls.Add(this.cbStepRange);
            this.panelEx1.Controls.Add(this.cbStepDefault);
            this.panelEx1.Controls.Add(this.cbDC_CC);
            this.panelEx1.Controls.Add(this.cbCC_DC);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Location = new System.Drawing.Point(45, 251);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(396, 113);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 135;
            // 
            // txtStepCount
            // 
            this.txtStepCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepCount.Enabled = false;
            this.txtStepCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepCount.Location = new System.Drawing.Point(282, 65);
            this.txtStepCount.MaxLength = 9;
            this.txtStepCount.Name = "txtStepCount";
            this.txtStepCount.Size = new System.Drawing.Size(63, 23);
            this.txtStepCount.TabIndex = 136;
            this.txtStepCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepCount.TextEncode")));
            this.txtStepCount.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // lblStepCount
            // 
            this.lblStepCount.AutoSize = true;
            this.lblStepCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepCount.Location = new System.Drawing.Point(190, 67);
            this.lblStepCount.Name = "lblStepCount";
            this.lblStepCount.Size = new System.Drawing.Size(56, 18);
            this.lblStepCount.TabIndex = 135;
            this.lblStepCount.Text = "工步个数";
            // 
            // txtStepStart
            // 
            this.txtStepStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepStart.Enabled = false;
            this.txtStepStart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepStart.Location = new System.Drawing.Point(117, 65);
            this.txtStepStart.MaxLength = 9;
            this.txtStepStart.Name = "txtStepStart";
            this.txtStepStart.Size = new System.Drawing.Size(63, 23);
            this.txtStepStart.TabIndex = 12;
            this.txtStepStart.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepStart.TextEncode")));
            this.txtStepStart.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // cbStepRange
            // 
            this.cbStepRange.AutoSize = true;
            this.cbStepRange.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbStepRange.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbStepRange.Location = new System.Drawing.Point(3, 66);
            this.cbStepRange.Name = "cbStepRange";
            this.cbStepRange.Size = new System.Drawing.Size(76, 18);
            this.cbStepRange.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbStepRange.TabIndex = 11;
            this.cbStepRange.Text = "起始工步";
            this.cbStepRange.CheckedChanged += new System.EventHandler(this.cbStepRange_CheckedChanged);
            // 
            // cbStepDefault
            // 
            this.cbStepDefault.AutoSize = true;
            this.cbStepDefault.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbStepDefault.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbStepDefault.Location = new System.Drawing.Point(3, 45);
            this.cbStepDefault.Name = "cbStepDefault";
            this.cbStepDefault.Size = new System.Drawing.Size(101, 18);
            this.cbStepDefault.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbStepDefault.TabIndex = 10;
            this.cbStepDefault.Text = "工步默认方式";
            // 
            // cbDC_CC
            // 
            this.cbDC_CC.AutoSize = true;
            this.cbDC_CC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDC_CC.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbDC_CC.Location = new System.Drawing.Point(3, 24);
            this.cbDC_CC.Name = "cbDC_CC";
            this.cbDC_CC.Size = new System.Drawing.Size(101, 18);
            this.cbDC_CC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbDC_CC.TabIndex = 9;
            this.cbDC_CC.Text = "先放电后充电";
            // 
            // cbCC_DC
            // 
            this.cbCC_DC.AutoSize = true;
            this.cbCC_DC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbCC_DC.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbCC_DC.Location = new System.Drawing.Point(3, 3);
            this.cbCC_DC.Name = "cbCC_DC";
            this.cbCC_DC.Size = new System.Drawing.Size(101, 18);
            this.cbCC_DC.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbCC_DC.TabIndex = 8;
            this.cbCC_DC.Text = "先充电后放电";
            // 
            // lblCycle
            // 
            this.lblCycle.AutoSize = true;
            this.lblCycle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCycle.Location = new System.Drawing.Point(30, 230);
            this.lblCycle.Name = "lblCycle";
            this.lblCycle.Size = new System.Drawing.Size(93, 18);
            this.lblCycle.TabIndex = 134;
            this.lblCycle.Text = "循环统计方式：";
            // 
            // lblSupperCap
            // 
            this.lblSupperCap.AutoSize = true;
            this.lblSupperCap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSupperCap.Location = new System.Drawing.Point(30, 375);
            this.lblSupperCap.Name = "lblSupperCap";
            this.lblSupperCap.Size = new System.Drawing.Size(118, 18);
            this.lblSupperCap.TabIndex = 136;
            this.lblSupperCap.Text = "超级电容电压范围：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(280, 379);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 138;
            this.label1.Text = "~";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.cbPlatVolt2);
            this.panelEx2.Controls.Add(this.cbPlatVolt1);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Location = new System.Drawing.Point(45, 423);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(396, 46);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 142;
            // 
            // cbPlatVolt2
            // 
            this.cbPlatVolt2.AutoSize = true;
            this.cbPlatVolt2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbPlatVolt2.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbPlatVolt2.Location = new System.Drawing.Point(3, 25);
            this.cbPlatVolt2.Name = "cbPlatVolt2";
            this.cbPlatVolt2.Size = new System.Drawing.Size(138, 18);
            this.cbPlatVolt2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbPlatVolt2.TabIndex = 9;
            this.cbPlatVolt2.Text = "循环第二个放电工步";
            // 
            // cbPlatVolt1
            // 
            this.cbPlatVolt1.AutoSize = true;
            this.cbPlatVolt1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbPlatVolt1.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbPlatVolt1.Location = new System.Drawing.Point(3, 1);
            this.cbPlatVolt1.Name = "cbPlatVolt1";
            this.cbPlatVolt1.Size = new System.Drawing.Size(138, 18);
            this.cbPlatVolt1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbPlatVolt1.TabIndex = 8;
            this.cbPlatVolt1.Text = "循环第一个放电工步";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(235, 399);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(13, 16);
            this.labelX2.TabIndex = 135;
            this.labelX2.Text = "V";
            // 
            // lblPlatVolt
            // 
            this.lblPlatVolt.AutoSize = true;
            this.lblPlatVolt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPlatVolt.Location = new System.Drawing.Point(30, 397);
            this.lblPlatVolt.Name = "lblPlatVolt";
            this.lblPlatVolt.Size = new System.Drawing.Size(68, 18);
            this.lblPlatVolt.TabIndex = 141;
            this.lblPlatVolt.Text = "平台电压：";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(400, 399);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(37, 16);
            this.labelX3.TabIndex = 137;
            this.labelX3.Text = "± mV";
            // 
            // lblAttRateCycleID
            // 
            this.lblAttRateCycleID.AutoSize = true;
            this.lblAttRateCycleID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAttRateCycleID.Location = new System.Drawing.Point(30, 475);
            this.lblAttRateCycleID.Name = "lblAttRateCycleID";
            this.lblAttRateCycleID.Size = new System.Drawing.Size(130, 18);
            this.lblAttRateCycleID.TabIndex = 143;
            this.lblAttRateCycleID.Text = "衰减率计算指定循环号";
            // 
            // lblChgDchgEff
            // 
            this.lblChgDchgEff.AutoSize = true;
            this.lblChgDchgEff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChgDchgEff.Location = new System.Drawing.Point(30, 503);
            this.lblChgDchgEff.Name = "lblChgDchgEff";
            this.lblChgDchgEff.Size = new System.Drawing.Size(68, 18);
            this.lblChgDchgEff.TabIndex = 145;
            this.lblChgDchgEff.Text = "充放电效率";
            // 
            // comboBoxChgDchgEff
            // 
            this.comboBoxChgDchgEff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChgDchgEff.FormattingEnabled = true;
            this.comboBoxChgDchgEff.Location = new System.Drawing.Point(261, 500);
            this.comboBoxChgDchgEff.Name = "comboBoxChgDchgEff";
            this.comboBoxChgDchgEff.Size = new System.Drawing.Size(131, 20);
            this.comboBoxChgDchgEff.TabIndex = 146;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(235, 375);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(13, 16);
            this.labelX1.TabIndex = 148;
            this.labelX1.Text = "V";
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(403, 375);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(13, 16);
            this.labelX4.TabIndex = 149;
            this.labelX4.Text = "V";
            // 
            // checkBoxSingleStep
            // 
            this.checkBoxSingleStep.AutoSize = true;
            this.checkBoxSingleStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxSingleStep.Location = new System.Drawing.Point(30, 528);
            this.checkBoxSingleStep.Name = "checkBoxSingleStep";
            this.checkBoxSingleStep.Size = new System.Drawing.Size(113, 18);
            this.checkBoxSingleStep.TabIndex = 150;
            this.checkBoxSingleStep.Text = "单工步时间方案";
            // 
            // checkBoxCap
            // 
            this.checkBoxCap.AutoSize = true;
            this.checkBoxCap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCap.Location = new System.Drawing.Point(30, 550);
            this.checkBoxCap.Name = "checkBoxCap";
            this.checkBoxCap.Size = new System.Drawing.Size(101, 18);
            this.checkBoxCap.TabIndex = 3;
            this.checkBoxCap.Text = "启用容量累积";
            // 
            // lblExcelMaxRow
            // 
            this.lblExcelMaxRow.AutoSize = true;
            this.lblExcelMaxRow.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExcelMaxRow.Location = new System.Drawing.Point(30, 601);
            this.lblExcelMaxRow.Name = "lblExcelMaxRow";
            this.lblExcelMaxRow.Size = new System.Drawing.Size(87, 18);
            this.lblExcelMaxRow.TabIndex = 152;
            this.lblExcelMaxRow.Text = "Excel最大行数";
            // 
            // txtExcelMaxRow
            // 
            this.txtExcelMaxRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtExcelMaxRow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExcelMaxRow.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtExcelMaxRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtExcelMaxRow.Location = new System.Drawing.Point(261, 596);
            this.txtExcelMaxRow.Max = 1048556D;
            this.txtExcelMaxRow.MaxLength = 9;
            this.txtExcelMaxRow.Min = 0D;
            this.txtExcelMaxRow.Name = "txtExcelMaxRow";
            this.txtExcelMaxRow.Size = new System.Drawing.Size(63, 23);
            this.txtExcelMaxRow.TabIndex = 151;
            this.txtExcelMaxRow.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtExcelMaxRow.TextEncode")));
            this.txtExcelMaxRow.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // txtAttRateCycleID
            // 
            this.txtAttRateCycleID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtAttRateCycleID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAttRateCycleID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtAttRateCycleID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtAttRateCycleID.Location = new System.Drawing.Point(261, 472);
            this.txtAttRateCycleID.MaxLength = 9;
            this.txtAttRateCycleID.Name = "txtAttRateCycleID";
            this.txtAttRateCycleID.Size = new System.Drawing.Size(63, 23);
            this.txtAttRateCycleID.TabIndex = 144;
            this.txtAttRateCycleID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtAttRateCycleID.TextEncode")));
            this.txtAttRateCycleID.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // txtPlatVoltRange
            // 
            this.txtPlatVoltRange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPlatVoltRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPlatVoltRange.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPlatVoltRange.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPlatVoltRange.Location = new System.Drawing.Point(327, 395);
            this.txtPlatVoltRange.MaxLength = 9;
            this.txtPlatVoltRange.Name = "txtPlatVoltRange";
            this.txtPlatVoltRange.Size = new System.Drawing.Size(63, 23);
            this.txtPlatVoltRange.TabIndex = 136;
            this.txtPlatVoltRange.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatVoltRange.TextEncode")));
            this.txtPlatVoltRange.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // txtPlatVolt
            // 
            this.txtPlatVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPlatVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPlatVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPlatVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPlatVolt.Location = new System.Drawing.Point(162, 395);
            this.txtPlatVolt.MaxLength = 9;
            this.txtPlatVolt.Name = "txtPlatVolt";
            this.txtPlatVolt.Size = new System.Drawing.Size(63, 23);
            this.txtPlatVolt.TabIndex = 12;
            this.txtPlatVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlatVolt.TextEncode")));
            this.txtPlatVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // txtSupperCapUpper
            // 
            this.txtSupperCapUpper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSupperCapUpper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSupperCapUpper.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSupperCapUpper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSupperCapUpper.Location = new System.Drawing.Point(327, 370);
            this.txtSupperCapUpper.MaxLength = 9;
            this.txtSupperCapUpper.Name = "txtSupperCapUpper";
            this.txtSupperCapUpper.Size = new System.Drawing.Size(63, 23);
            this.txtSupperCapUpper.TabIndex = 139;
            this.txtSupperCapUpper.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSupperCapUpper.TextEncode")));
            this.txtSupperCapUpper.TextInputType = CommonCtrl.LimitTextBox.InputType.UFloat;
            // 
            // txtSupperCapLower
            // 
            this.txtSupperCapLower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSupperCapLower.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSupperCapLower.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSupperCapLower.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSupperCapLower.Location = new System.Drawing.Point(162, 370);
            this.txtSupperCapLower.MaxLength = 9;
            this.txtSupperCapLower.Name = "txtSupperCapLower";
            this.txtSupperCapLower.Size = new System.Drawing.Size(63, 23);
            this.txtSupperCapLower.TabIndex = 137;
            this.txtSupperCapLower.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSupperCapLower.TextEncode")));
            this.txtSupperCapLower.TextInputType = CommonCtrl.LimitTextBox.InputType.UFloat;
            // 
            // lblExportThreadCount
            // 
            this.lblExportThreadCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblExportThreadCount.Location = new System.Drawing.Point(30, 574);
            this.lblExportThreadCount.Name = "lblExportThreadCount";
            this.lblExportThreadCount.Size = new System.Drawing.Size(225, 18);
            this.lblExportThreadCount.TabIndex = 154;
            this.lblExportThreadCount.Text = "Excel导出并行任务个数";
            // 
            // txtExportThreadCount
            // 
            this.txtExportThreadCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtExportThreadCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtExportThreadCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtExportThreadCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtExportThreadCount.Location = new System.Drawing.Point(261, 569);
            this.txtExportThreadCount.Max = 4D;
            this.txtExportThreadCount.MaxLength = 9;
            this.txtExportThreadCount.Min = 0D;
            this.txtExportThreadCount.Name = "txtExportThreadCount";
            this.txtExportThreadCount.Size = new System.Drawing.Size(63, 23);
            this.txtExportThreadCount.TabIndex = 153;
            this.txtExportThreadCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtExportThreadCount.TextEncode")));
            this.txtExportThreadCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblLayerReportAbsTime
            // 
            this.lblLayerReportAbsTime.AutoSize = true;
            this.lblLayerReportAbsTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLayerReportAbsTime.Location = new System.Drawing.Point(31, 625);
            this.lblLayerReportAbsTime.Name = "lblLayerReportAbsTime";
            this.lblLayerReportAbsTime.Size = new System.Drawing.Size(179, 18);
            this.lblLayerReportAbsTime.TabIndex = 156;
            this.lblLayerReportAbsTime.Text = "分层报表工步层绝对时间取值：";
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.Controls.Add(this.rbStepEndTime);
            this.panelEx3.Controls.Add(this.rbStepStartTime);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Location = new System.Drawing.Point(45, 647);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(396, 46);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx3.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 157;
            // 
            // rbStepEndTime
            // 
            this.rbStepEndTime.AutoSize = true;
            this.rbStepEndTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbStepEndTime.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbStepEndTime.Location = new System.Drawing.Point(3, 25);
            this.rbStepEndTime.Name = "rbStepEndTime";
            this.rbStepEndTime.Size = new System.Drawing.Size(101, 18);
            this.rbStepEndTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbStepEndTime.TabIndex = 9;
            this.rbStepEndTime.Text = "工步结束时间";
            // 
            // rbStepStartTime
            // 
            this.rbStepStartTime.AutoSize = true;
            this.rbStepStartTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbStepStartTime.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rbStepStartTime.Location = new System.Drawing.Point(3, 1);
            this.rbStepStartTime.Name = "rbStepStartTime";
            this.rbStepStartTime.Size = new System.Drawing.Size(101, 18);
            this.rbStepStartTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.rbStepStartTime.TabIndex = 8;
            this.rbStepStartTime.Text = "工步开始时间";
            // 
            // checkBoxSimAsDC
            // 
            this.checkBoxSimAsDC.AutoSize = true;
            this.checkBoxSimAsDC.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxSimAsDC.Location = new System.Drawing.Point(5, 91);
            this.checkBoxSimAsDC.Name = "checkBoxSimAsDC";
            this.checkBoxSimAsDC.Size = new System.Drawing.Size(156, 18);
            this.checkBoxSimAsDC.TabIndex = 158;
            this.checkBoxSimAsDC.Text = "将SIM工步当作放电工步";
            // 
            // ConfigDownload2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 707);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.lblLayerReportAbsTime);
            this.Controls.Add(this.lblExportThreadCount);
            this.Controls.Add(this.txtExportThreadCount);
            this.Controls.Add(this.lblExcelMaxRow);
            this.Controls.Add(this.txtExcelMaxRow);
            this.Controls.Add(this.checkBoxCap);
            this.Controls.Add(this.checkBoxSingleStep);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.comboBoxChgDchgEff);
            this.Controls.Add(this.lblChgDchgEff);
            this.Controls.Add(this.txtAttRateCycleID);
            this.Controls.Add(this.lblAttRateCycleID);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.txtPlatVoltRange);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.lblPlatVolt);
            this.Controls.Add(this.txtPlatVolt);
            this.Controls.Add(this.txtSupperCapUpper);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSupperCapLower);
            this.Controls.Add(this.lblSupperCap);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.lblCycle);
            this.Controls.Add(this.panelExportRptType);
            this.Controls.Add(this.lblExportRPTType);
            this.Controls.Add(this.panelDownloadExport);
            this.Controls.Add(this.lblDownloadAuxMode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigDownload2";
            this.Text = "ConfigDownload2";
            this.Click += new System.EventHandler(this.ConfigDownload_Click);
            this.panelExportRptType.ResumeLayout(false);
            this.panelExportRptType.PerformLayout();
            this.panelDownloadExport.ResumeLayout(false);
            this.panelDownloadExport.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelEx2.ResumeLayout(false);
            this.panelEx2.PerformLayout();
            this.panelEx3.ResumeLayout(false);
            this.panelEx3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.PanelEx panelExportRptType;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxSimReport;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxFormReport;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxGeneralReport;
        private System.Windows.Forms.Button btnCustomParamSet;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCustom;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxLayer;
        private DevComponents.DotNetBar.LabelX lblExportRPTType;
        private DevComponents.DotNetBar.PanelEx panelDownloadExport;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxMergeMainAux;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDownloadExportNoAux;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDownloadExportAux;
        private DevComponents.DotNetBar.LabelX lblDownloadAuxMode;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbStepDefault;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbDC_CC;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbCC_DC;
        private DevComponents.DotNetBar.LabelX lblCycle;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbStepRange;
        private CommonCtrl.LimitTextBox txtStepCount;
        private DevComponents.DotNetBar.LabelX lblStepCount;
        private CommonCtrl.LimitTextBox txtStepStart;
        private DevComponents.DotNetBar.LabelX lblSupperCap;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbPlatVolt2;
        private CommonCtrl.LimitTextBox txtSupperCapUpper;
        private System.Windows.Forms.Label label1;
        private CommonCtrl.LimitTextBox txtSupperCapLower;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private CommonCtrl.LimitTextBox txtPlatVoltRange;
        private CommonCtrl.LimitTextBox txtPlatVolt;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbPlatVolt1;
        private DevComponents.DotNetBar.LabelX lblPlatVolt;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX lblAttRateCycleID;
        private DevComponents.DotNetBar.LabelX lblChgDchgEff;
        private CommonCtrl.LimitTextBox txtAttRateCycleID;
        private System.Windows.Forms.ComboBox comboBoxChgDchgEff;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxSingleStep;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCap;
        private DevComponents.DotNetBar.LabelX lblExcelMaxRow;
        private CommonCtrl.LimitTextBox txtExcelMaxRow;
        private DevComponents.DotNetBar.LabelX lblExportThreadCount;
        private CommonCtrl.LimitTextBox txtExportThreadCount;
        private DevComponents.DotNetBar.LabelX lblLayerReportAbsTime;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbStepEndTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX rbStepStartTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxSimAsDC;
    }
}
