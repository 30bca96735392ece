namespace BTS.CurrentView
{
    partial class NFReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NFReport));
            this.gbPath = new System.Windows.Forms.GroupBox();
            this.btnSelectDir = new System.Windows.Forms.Button();
            this.txtDir = new System.Windows.Forms.TextBox();
            this.txtFileName = new CommonCtrl.LimitTextBox();
            this.lblDir = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.gbVolt = new System.Windows.Forms.GroupBox();
            this.panelVolt = new System.Windows.Forms.Panel();
            this.gbStatistical = new System.Windows.Forms.GroupBox();
            this.rbDChgAndChg = new System.Windows.Forms.RadioButton();
            this.rbChgAndDChg = new System.Windows.Forms.RadioButton();
            this.rbdefault = new System.Windows.Forms.RadioButton();
            this.gbCurve = new System.Windows.Forms.GroupBox();
            this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.cbCurveCombine = new System.Windows.Forms.CheckBox();
            this.rbCircle_Volt = new System.Windows.Forms.RadioButton();
            this.rbCap_Volt = new System.Windows.Forms.RadioButton();
            this.rbTime_Volt = new System.Windows.Forms.RadioButton();
            this.cbFinishOpen = new System.Windows.Forms.CheckBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.gbExportSln = new System.Windows.Forms.GroupBox();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.cbName = new System.Windows.Forms.ComboBox();
            this.lblSlnName = new System.Windows.Forms.Label();
            this.gbOther = new System.Windows.Forms.GroupBox();
            this.tbVoltType = new System.Windows.Forms.TextBox();
            this.lblVoltType = new System.Windows.Forms.Label();
            this.cbCap = new System.Windows.Forms.ComboBox();
            this.lblCapUnitShow = new System.Windows.Forms.Label();
            this.cbTime = new System.Windows.Forms.ComboBox();
            this.lblTimeUnitShow = new System.Windows.Forms.Label();
            this.tbBatteryModel = new System.Windows.Forms.TextBox();
            this.lblBatModel = new System.Windows.Forms.Label();
            this.tbBatteryName = new System.Windows.Forms.TextBox();
            this.lblBatName = new System.Windows.Forms.Label();
            this.ctmStripDelete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.gbPath.SuspendLayout();
            this.gbVolt.SuspendLayout();
            this.gbStatistical.SuspendLayout();
            this.gbCurve.SuspendLayout();
            this.gbExportSln.SuspendLayout();
            this.gbOther.SuspendLayout();
            this.ctmStripDelete.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPath
            // 
            this.gbPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPath.Controls.Add(this.btnSelectDir);
            this.gbPath.Controls.Add(this.txtDir);
            this.gbPath.Controls.Add(this.txtFileName);
            this.gbPath.Controls.Add(this.lblDir);
            this.gbPath.Controls.Add(this.lblFileName);
            this.gbPath.Location = new System.Drawing.Point(15, 472);
            this.gbPath.Name = "gbPath";
            this.gbPath.Size = new System.Drawing.Size(580, 70);
            this.gbPath.TabIndex = 2;
            this.gbPath.TabStop = false;
            this.gbPath.Text = "保存设置";
            // 
            // btnSelectDir
            // 
            this.btnSelectDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectDir.Location = new System.Drawing.Point(541, 41);
            this.btnSelectDir.Name = "btnSelectDir";
            this.btnSelectDir.Size = new System.Drawing.Size(33, 23);
            this.btnSelectDir.TabIndex = 4;
            this.btnSelectDir.Text = "...";
            this.btnSelectDir.UseVisualStyleBackColor = true;
            this.btnSelectDir.Click += new System.EventHandler(this.btnSelectDir_Click);
            // 
            // txtDir
            // 
            this.txtDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDir.Location = new System.Drawing.Point(94, 42);
            this.txtDir.Name = "txtDir";
            this.txtDir.ReadOnly = true;
            this.txtDir.Size = new System.Drawing.Size(446, 21);
            this.txtDir.TabIndex = 3;
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFileName.Location = new System.Drawing.Point(94, 16);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.RegexValue = "^\\/:*?\"<>|";
            this.txtFileName.Size = new System.Drawing.Size(446, 23);
            this.txtFileName.TabIndex = 2;
            this.txtFileName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFileName.TextEncode")));
            this.txtFileName.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(12, 47);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(53, 12);
            this.lblDir.TabIndex = 1;
            this.lblDir.Text = "文件路径";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(12, 22);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(41, 12);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "文件名";
            // 
            // gbVolt
            // 
            this.gbVolt.Controls.Add(this.panelVolt);
            this.gbVolt.Location = new System.Drawing.Point(12, 68);
            this.gbVolt.Name = "gbVolt";
            this.gbVolt.Size = new System.Drawing.Size(583, 161);
            this.gbVolt.TabIndex = 3;
            this.gbVolt.TabStop = false;
            this.gbVolt.Text = "电压值";
            // 
            // panelVolt
            // 
            this.panelVolt.AutoSize = true;
            this.panelVolt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVolt.Location = new System.Drawing.Point(3, 17);
            this.panelVolt.Name = "panelVolt";
            this.panelVolt.Size = new System.Drawing.Size(577, 141);
            this.panelVolt.TabIndex = 0;
            // 
            // gbStatistical
            // 
            this.gbStatistical.Controls.Add(this.rbDChgAndChg);
            this.gbStatistical.Controls.Add(this.rbChgAndDChg);
            this.gbStatistical.Controls.Add(this.rbdefault);
            this.gbStatistical.Location = new System.Drawing.Point(15, 234);
            this.gbStatistical.Name = "gbStatistical";
            this.gbStatistical.Size = new System.Drawing.Size(580, 47);
            this.gbStatistical.TabIndex = 4;
            this.gbStatistical.TabStop = false;
            this.gbStatistical.Text = "统计方式";
            // 
            // rbDChgAndChg
            // 
            this.rbDChgAndChg.AutoSize = true;
            this.rbDChgAndChg.Location = new System.Drawing.Point(354, 20);
            this.rbDChgAndChg.Name = "rbDChgAndChg";
            this.rbDChgAndChg.Size = new System.Drawing.Size(71, 16);
            this.rbDChgAndChg.TabIndex = 2;
            this.rbDChgAndChg.TabStop = true;
            this.rbDChgAndChg.Text = "先放后充";
            this.rbDChgAndChg.UseVisualStyleBackColor = true;
            // 
            // rbChgAndDChg
            // 
            this.rbChgAndDChg.AutoSize = true;
            this.rbChgAndDChg.Location = new System.Drawing.Point(219, 20);
            this.rbChgAndDChg.Name = "rbChgAndDChg";
            this.rbChgAndDChg.Size = new System.Drawing.Size(71, 16);
            this.rbChgAndDChg.TabIndex = 1;
            this.rbChgAndDChg.TabStop = true;
            this.rbChgAndDChg.Text = "先充后放";
            this.rbChgAndDChg.UseVisualStyleBackColor = true;
            // 
            // rbdefault
            // 
            this.rbdefault.AutoSize = true;
            this.rbdefault.Location = new System.Drawing.Point(87, 21);
            this.rbdefault.Name = "rbdefault";
            this.rbdefault.Size = new System.Drawing.Size(71, 16);
            this.rbdefault.TabIndex = 0;
            this.rbdefault.TabStop = true;
            this.rbdefault.Text = "工步默认";
            this.rbdefault.UseVisualStyleBackColor = true;
            // 
            // gbCurve
            // 
            this.gbCurve.Controls.Add(this.circularProgress1);
            this.gbCurve.Controls.Add(this.cbCurveCombine);
            this.gbCurve.Controls.Add(this.rbCircle_Volt);
            this.gbCurve.Controls.Add(this.rbCap_Volt);
            this.gbCurve.Controls.Add(this.rbTime_Volt);
            this.gbCurve.Location = new System.Drawing.Point(12, 287);
            this.gbCurve.Name = "gbCurve";
            this.gbCurve.Size = new System.Drawing.Size(583, 77);
            this.gbCurve.TabIndex = 5;
            this.gbCurve.TabStop = false;
            this.gbCurve.Text = "曲线设置";
            // 
            // circularProgress1
            // 
            this.circularProgress1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.circularProgress1.BackColor = System.Drawing.Color.White;
            this.circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgress1.Location = new System.Drawing.Point(222, -56);
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Pie;
            this.circularProgress1.ProgressColor = System.Drawing.Color.SpringGreen;
            this.circularProgress1.ProgressTextVisible = true;
            this.circularProgress1.Size = new System.Drawing.Size(131, 127);
            this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgress1.TabIndex = 8;
            this.circularProgress1.Visible = false;
            // 
            // cbCurveCombine
            // 
            this.cbCurveCombine.AutoSize = true;
            this.cbCurveCombine.Location = new System.Drawing.Point(90, 55);
            this.cbCurveCombine.Name = "cbCurveCombine";
            this.cbCurveCombine.Size = new System.Drawing.Size(120, 16);
            this.cbCurveCombine.TabIndex = 6;
            this.cbCurveCombine.Text = "选中通道曲线合并";
            this.cbCurveCombine.UseVisualStyleBackColor = true;
            // 
            // rbCircle_Volt
            // 
            this.rbCircle_Volt.AutoSize = true;
            this.rbCircle_Volt.Location = new System.Drawing.Point(357, 31);
            this.rbCircle_Volt.Name = "rbCircle_Volt";
            this.rbCircle_Volt.Size = new System.Drawing.Size(101, 16);
            this.rbCircle_Volt.TabIndex = 5;
            this.rbCircle_Volt.TabStop = true;
            this.rbCircle_Volt.Text = "循环-电压曲线";
            this.rbCircle_Volt.UseVisualStyleBackColor = true;
            // 
            // rbCap_Volt
            // 
            this.rbCap_Volt.AutoSize = true;
            this.rbCap_Volt.Location = new System.Drawing.Point(222, 31);
            this.rbCap_Volt.Name = "rbCap_Volt";
            this.rbCap_Volt.Size = new System.Drawing.Size(101, 16);
            this.rbCap_Volt.TabIndex = 4;
            this.rbCap_Volt.TabStop = true;
            this.rbCap_Volt.Text = "容量-电压曲线";
            this.rbCap_Volt.UseVisualStyleBackColor = true;
            // 
            // rbTime_Volt
            // 
            this.rbTime_Volt.AutoSize = true;
            this.rbTime_Volt.Location = new System.Drawing.Point(90, 32);
            this.rbTime_Volt.Name = "rbTime_Volt";
            this.rbTime_Volt.Size = new System.Drawing.Size(101, 16);
            this.rbTime_Volt.TabIndex = 3;
            this.rbTime_Volt.TabStop = true;
            this.rbTime_Volt.Text = "时间-电压曲线";
            this.rbTime_Volt.UseVisualStyleBackColor = true;
            // 
            // cbFinishOpen
            // 
            this.cbFinishOpen.AutoSize = true;
            this.cbFinishOpen.Location = new System.Drawing.Point(23, 552);
            this.cbFinishOpen.Name = "cbFinishOpen";
            this.cbFinishOpen.Size = new System.Drawing.Size(132, 16);
            this.cbFinishOpen.TabIndex = 7;
            this.cbFinishOpen.Text = "导出完成后打开文件";
            this.cbFinishOpen.UseVisualStyleBackColor = true;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(520, 545);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(75, 23);
            this.btnExport.TabIndex = 8;
            this.btnExport.Text = "导出";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // gbExportSln
            // 
            this.gbExportSln.Controls.Add(this.btnNew);
            this.gbExportSln.Controls.Add(this.btnSave);
            this.gbExportSln.Controls.Add(this.btnDelete);
            this.gbExportSln.Controls.Add(this.cbName);
            this.gbExportSln.Controls.Add(this.lblSlnName);
            this.gbExportSln.Location = new System.Drawing.Point(15, 9);
            this.gbExportSln.Name = "gbExportSln";
            this.gbExportSln.Size = new System.Drawing.Size(577, 54);
            this.gbExportSln.TabIndex = 9;
            this.gbExportSln.TabStop = false;
            this.gbExportSln.Text = "导出方案";
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(219, 20);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 4;
            this.btnNew.Text = "新建";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(331, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(439, 20);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // cbName
            // 
            this.cbName.FormattingEnabled = true;
            this.cbName.Location = new System.Drawing.Point(75, 23);
            this.cbName.Name = "cbName";
            this.cbName.Size = new System.Drawing.Size(121, 20);
            this.cbName.TabIndex = 1;
            this.cbName.SelectedIndexChanged += new System.EventHandler(this.cbName_SelectedIndexChanged);
            // 
            // lblSlnName
            // 
            this.lblSlnName.AutoSize = true;
            this.lblSlnName.Location = new System.Drawing.Point(16, 26);
            this.lblSlnName.Name = "lblSlnName";
            this.lblSlnName.Size = new System.Drawing.Size(53, 12);
            this.lblSlnName.TabIndex = 0;
            this.lblSlnName.Text = "方案名称";
            // 
            // gbOther
            // 
            this.gbOther.Controls.Add(this.tbVoltType);
            this.gbOther.Controls.Add(this.lblVoltType);
            this.gbOther.Controls.Add(this.cbCap);
            this.gbOther.Controls.Add(this.lblCapUnitShow);
            this.gbOther.Controls.Add(this.cbTime);
            this.gbOther.Controls.Add(this.lblTimeUnitShow);
            this.gbOther.Controls.Add(this.tbBatteryModel);
            this.gbOther.Controls.Add(this.lblBatModel);
            this.gbOther.Controls.Add(this.tbBatteryName);
            this.gbOther.Controls.Add(this.lblBatName);
            this.gbOther.Location = new System.Drawing.Point(12, 371);
            this.gbOther.Name = "gbOther";
            this.gbOther.Size = new System.Drawing.Size(583, 95);
            this.gbOther.TabIndex = 10;
            this.gbOther.TabStop = false;
            this.gbOther.Text = "其它设置";
            // 
            // tbVoltType
            // 
            this.tbVoltType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbVoltType.Location = new System.Drawing.Point(393, 41);
            this.tbVoltType.Name = "tbVoltType";
            this.tbVoltType.Size = new System.Drawing.Size(143, 21);
            this.tbVoltType.TabIndex = 13;
            // 
            // lblVoltType
            // 
            this.lblVoltType.AutoSize = true;
            this.lblVoltType.Location = new System.Drawing.Point(318, 46);
            this.lblVoltType.Name = "lblVoltType";
            this.lblVoltType.Size = new System.Drawing.Size(53, 12);
            this.lblVoltType.TabIndex = 12;
            this.lblVoltType.Text = "电压类型";
            // 
            // cbCap
            // 
            this.cbCap.FormattingEnabled = true;
            this.cbCap.Location = new System.Drawing.Point(357, 72);
            this.cbCap.Name = "cbCap";
            this.cbCap.Size = new System.Drawing.Size(52, 20);
            this.cbCap.TabIndex = 11;
            // 
            // lblCapUnitShow
            // 
            this.lblCapUnitShow.AutoSize = true;
            this.lblCapUnitShow.Location = new System.Drawing.Point(264, 76);
            this.lblCapUnitShow.Name = "lblCapUnitShow";
            this.lblCapUnitShow.Size = new System.Drawing.Size(77, 12);
            this.lblCapUnitShow.TabIndex = 10;
            this.lblCapUnitShow.Text = "容量单位显示";
            // 
            // cbTime
            // 
            this.cbTime.FormattingEnabled = true;
            this.cbTime.Location = new System.Drawing.Point(98, 67);
            this.cbTime.Name = "cbTime";
            this.cbTime.Size = new System.Drawing.Size(52, 20);
            this.cbTime.TabIndex = 4;
            // 
            // lblTimeUnitShow
            // 
            this.lblTimeUnitShow.AutoSize = true;
            this.lblTimeUnitShow.Location = new System.Drawing.Point(15, 72);
            this.lblTimeUnitShow.Name = "lblTimeUnitShow";
            this.lblTimeUnitShow.Size = new System.Drawing.Size(77, 12);
            this.lblTimeUnitShow.TabIndex = 8;
            this.lblTimeUnitShow.Text = "时间单位显示";
            // 
            // tbBatteryModel
            // 
            this.tbBatteryModel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBatteryModel.Location = new System.Drawing.Point(90, 41);
            this.tbBatteryModel.Name = "tbBatteryModel";
            this.tbBatteryModel.Size = new System.Drawing.Size(143, 21);
            this.tbBatteryModel.TabIndex = 7;
            // 
            // lblBatModel
            // 
            this.lblBatModel.AutoSize = true;
            this.lblBatModel.Location = new System.Drawing.Point(15, 46);
            this.lblBatModel.Name = "lblBatModel";
            this.lblBatModel.Size = new System.Drawing.Size(53, 12);
            this.lblBatModel.TabIndex = 6;
            this.lblBatModel.Text = "电池型号";
            // 
            // tbBatteryName
            // 
            this.tbBatteryName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbBatteryName.Location = new System.Drawing.Point(90, 14);
            this.tbBatteryName.Name = "tbBatteryName";
            this.tbBatteryName.Size = new System.Drawing.Size(446, 21);
            this.tbBatteryName.TabIndex = 5;
            // 
            // lblBatName
            // 
            this.lblBatName.AutoSize = true;
            this.lblBatName.Location = new System.Drawing.Point(15, 17);
            this.lblBatName.Name = "lblBatName";
            this.lblBatName.Size = new System.Drawing.Size(53, 12);
            this.lblBatName.TabIndex = 4;
            this.lblBatName.Text = "电池名称";
            // 
            // ctmStripDelete
            // 
            this.ctmStripDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripDelete});
            this.ctmStripDelete.Name = "ctmStripDelete";
            this.ctmStripDelete.Size = new System.Drawing.Size(101, 26);
            // 
            // ToolStripDelete
            // 
            this.ToolStripDelete.Name = "ToolStripDelete";
            this.ToolStripDelete.Size = new System.Drawing.Size(100, 22);
            this.ToolStripDelete.Text = "删除";
            this.ToolStripDelete.Click += new System.EventHandler(this.ToolStripDelete_Click);
            // 
            // NFReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 588);
            this.Controls.Add(this.gbOther);
            this.Controls.Add(this.gbExportSln);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.cbFinishOpen);
            this.Controls.Add(this.gbCurve);
            this.Controls.Add(this.gbStatistical);
            this.Controls.Add(this.gbVolt);
            this.Controls.Add(this.gbPath);
            this.Name = "NFReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "放电曲线报表";
            this.Load += new System.EventHandler(this.NFReport_Load);
            this.gbPath.ResumeLayout(false);
            this.gbPath.PerformLayout();
            this.gbVolt.ResumeLayout(false);
            this.gbVolt.PerformLayout();
            this.gbStatistical.ResumeLayout(false);
            this.gbStatistical.PerformLayout();
            this.gbCurve.ResumeLayout(false);
            this.gbCurve.PerformLayout();
            this.gbExportSln.ResumeLayout(false);
            this.gbExportSln.PerformLayout();
            this.gbOther.ResumeLayout(false);
            this.gbOther.PerformLayout();
            this.ctmStripDelete.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox gbPath;
        private System.Windows.Forms.Button btnSelectDir;
        private System.Windows.Forms.TextBox txtDir;
        private CommonCtrl.LimitTextBox txtFileName;
        private System.Windows.Forms.Label lblDir;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.GroupBox gbVolt;
        private System.Windows.Forms.Panel panelVolt;
        private System.Windows.Forms.GroupBox gbStatistical;
        private System.Windows.Forms.RadioButton rbDChgAndChg;
        private System.Windows.Forms.RadioButton rbChgAndDChg;
        private System.Windows.Forms.RadioButton rbdefault;
        private System.Windows.Forms.GroupBox gbCurve;
        private System.Windows.Forms.CheckBox cbCurveCombine;
        private System.Windows.Forms.RadioButton rbCircle_Volt;
        private System.Windows.Forms.RadioButton rbCap_Volt;
        private System.Windows.Forms.RadioButton rbTime_Volt;
        private System.Windows.Forms.CheckBox cbFinishOpen;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.GroupBox gbExportSln;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ComboBox cbName;
        private System.Windows.Forms.Label lblSlnName;
        private System.Windows.Forms.GroupBox gbOther;
        private System.Windows.Forms.ComboBox cbCap;
        private System.Windows.Forms.Label lblCapUnitShow;
        private System.Windows.Forms.ComboBox cbTime;
        private System.Windows.Forms.Label lblTimeUnitShow;
        private System.Windows.Forms.TextBox tbBatteryModel;
        private System.Windows.Forms.Label lblBatModel;
        private System.Windows.Forms.TextBox tbBatteryName;
        private System.Windows.Forms.Label lblBatName;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.ContextMenuStrip ctmStripDelete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDelete;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
        private System.Windows.Forms.TextBox tbVoltType;
        private System.Windows.Forms.Label lblVoltType;
    }
}
