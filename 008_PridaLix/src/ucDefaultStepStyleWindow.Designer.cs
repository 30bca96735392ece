namespace PridaLix
{
    partial class ucDefaultStepStyleWindow
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucDefaultStepStyleWindow));
            this.stxtRootPath = new System.Windows.Forms.Label();
            this.stxtProjectName = new System.Windows.Forms.Label();
            this.txtRootPathInput = new System.Windows.Forms.TextBox();
            this.btnEditRootPath = new System.Windows.Forms.Button();
            this.btnEditProjectName = new System.Windows.Forms.Button();
            this.btnCreateStepFile = new System.Windows.Forms.Button();
            this.btnDelStepFile = new System.Windows.Forms.Button();
            this.btnCopyStepFile = new System.Windows.Forms.Button();
            this.btnSaveAsStepFile = new System.Windows.Forms.Button();
            this.listStepFileList = new System.Windows.Forms.ListView();
            this.stepFileName = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.imgListHight = new System.Windows.Forms.ImageList(this.components);
            this.listDftStyleStepCfg = new System.Windows.Forms.ListView();
            this.emptyField = new System.Windows.Forms.ColumnHeader();
            this.stepIndex = new System.Windows.Forms.ColumnHeader();
            this.stepName = new System.Windows.Forms.ColumnHeader();
            this.stepParam = new System.Windows.Forms.ColumnHeader();
            this.stepParamValue = new System.Windows.Forms.ColumnHeader();
            this.stopCondition = new System.Windows.Forms.ColumnHeader();
            this.stopCondOperation = new System.Windows.Forms.ColumnHeader();
            this.stopOperationValue = new System.Windows.Forms.ColumnHeader();
            this.stopDelayTime = new System.Windows.Forms.ColumnHeader();
            this.toNextStep = new System.Windows.Forms.ColumnHeader();
            this.stepSetVarValue = new System.Windows.Forms.ColumnHeader();
            this.InitParam = new System.Windows.Forms.ColumnHeader();
            this.stepOption = new System.Windows.Forms.ColumnHeader();
            this.menuOnList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInsertStep = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDelRow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCleanSteps = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemCheckSteps = new System.Windows.Forms.ToolStripMenuItem();
            this.stxtBatteryModel = new System.Windows.Forms.Label();
            this.stxtBatteryBatch = new System.Windows.Forms.Label();
            this.stxtTestName = new System.Windows.Forms.Label();
            this.stxtNominalCapacity = new System.Windows.Forms.Label();
            this.stxtActiveMaterial = new System.Windows.Forms.Label();
            this.stxtStartStepIdx = new System.Windows.Forms.Label();
            this.itxtStartStepIdx = new System.Windows.Forms.TextBox();
            this.itxtBatteryModel = new System.Windows.Forms.TextBox();
            this.itxtBatteryBatch = new System.Windows.Forms.TextBox();
            this.itxtTestName = new System.Windows.Forms.TextBox();
            this.itxtActiveMaterial = new System.Windows.Forms.TextBox();
            this.stxtNominalCapacityUnit = new System.Windows.Forms.Label();
            this.stxtActiveMaterialUnit = new System.Windows.Forms.Label();
            this.ttpWarning = new System.Windows.Forms.ToolTip(this.components);
            this.ttpBtnInfo = new System.Windows.Forms.ToolTip(this.components);
            this.stxtDefStyleHistoryStepFiles = new System.Windows.Forms.Label();
            this.comboxDefStyleHistoryStepFiles = new System.Windows.Forms.ComboBox();
            this.gpbDefStyleHeadSplitLine = new System.Windows.Forms.GroupBox();
            this.gpbDefStyleTailSplitLine = new System.Windows.Forms.GroupBox();
            this.label31 = new System.Windows.Forms.Label();
            this.itxtProjectNameInput = new System.Windows.Forms.ComboBox();
            this.gBoxProjectInfo = new System.Windows.Forms.GroupBox();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.tabControlFile = new System.Windows.Forms.TabControl();
            this.tabPageFile = new System.Windows.Forms.TabPage();
            this.tabPageDBC = new System.Windows.Forms.TabPage();
            this.listView_DBCFileList = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.listDftStyleChlInfo = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.stxtUnitEng = new System.Windows.Forms.Label();
            this.stxtUnitCap = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.stxtUnitCurrLow = new System.Windows.Forms.Label();
            this.stxtUnitCurrUpper = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.stxtUnitVoltLow = new System.Windows.Forms.Label();
            this.stxtUnitVolt = new System.Windows.Forms.Label();
            this.itxtBoxPrtCurrDiff = new System.Windows.Forms.TextBox();
            this.itxtBoxPrtVoltDiff = new System.Windows.Forms.TextBox();
            this.stxtPrtCurrDiff = new System.Windows.Forms.Label();
            this.stxtPrtVoltDiff = new System.Windows.Forms.Label();
            this.itxtBoxPrtTempLower = new System.Windows.Forms.TextBox();
            this.itxtBoxPrtEngUpper = new System.Windows.Forms.TextBox();
            this.itxtBoxPrtTempUpper = new System.Windows.Forms.TextBox();
            this.stxtPrtTemptureLower = new System.Windows.Forms.Label();
            this.stxtPrtTemptureUper = new System.Windows.Forms.Label();
            this.stxtPrtEngUper = new System.Windows.Forms.Label();
            this.itxtBoxPrtCapUpper = new System.Windows.Forms.TextBox();
            this.itxtBoxPrtCurrLower = new System.Windows.Forms.TextBox();
            this.itxtBoxPrtCurrUpper = new System.Windows.Forms.TextBox();
            this.itxtBoxPrtVoltUpper = new System.Windows.Forms.TextBox();
            this.itxtBoxPrtVoltLower = new System.Windows.Forms.TextBox();
            this.stxtPrtCapUper = new System.Windows.Forms.Label();
            this.stxtPrtCurrLower = new System.Windows.Forms.Label();
            this.stxtPrtCurrUper = new System.Windows.Forms.Label();
            this.stxtPrtVoltLower = new System.Windows.Forms.Label();
            this.stxtPrtVoltUper = new System.Windows.Forms.Label();
            this.gpbMainChlCondCfg = new System.Windows.Forms.GroupBox();
            this.stxtUnitVoltSingleLow = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.stxtBoxPrtSingleVoltLower = new System.Windows.Forms.Label();
            this.itxtBoxPrtSingleVoltLower = new System.Windows.Forms.TextBox();
            this.stxtBoxPrtSingleVoltUpper = new System.Windows.Forms.Label();
            this.stxtUnitVoltSingleUpper = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.itxtBoxPrtSingleVoltUpper = new System.Windows.Forms.TextBox();
            this.itxtBoxPrtVoltInspect = new System.Windows.Forms.TextBox();
            this.stxtBoxPrtVoltInspect = new System.Windows.Forms.Label();
            this.itxtBoxPrtOpenVoltLower = new System.Windows.Forms.TextBox();
            this.stxtBoxPrtOpenVoltLower = new System.Windows.Forms.Label();
            this.itxtBoxPrtOpenVoltUpper = new System.Windows.Forms.TextBox();
            this.stxtBoxPrtOpenVoltUpper = new System.Windows.Forms.Label();
            this.gpbRecordPrm = new System.Windows.Forms.GroupBox();
            this.stxtUnitCurrRecord = new System.Windows.Forms.Label();
            this.stxtUnitVoltRecord = new System.Windows.Forms.Label();
            this.itxtBoxRcrCurr = new System.Windows.Forms.TextBox();
            this.stxtRecordTime = new System.Windows.Forms.Label();
            this.stxtRecordCurr = new System.Windows.Forms.Label();
            this.itxtBoxRcrVolt = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.stxtRecordVolt = new System.Windows.Forms.Label();
            this.itxtBoxRcrTime = new System.Windows.Forms.TextBox();
            this.btnParamToStepType = new System.Windows.Forms.Button();
            this.itxtNominalCapacity = new System.Windows.Forms.TextBox();
            this.cBoxRateStatic = new System.Windows.Forms.CheckBox();
            this.CBoxRateDynamic = new System.Windows.Forms.CheckBox();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabMainPage = new System.Windows.Forms.TabPage();
            this.gpbParam = new System.Windows.Forms.GroupBox();
            this.gpbTemp = new System.Windows.Forms.GroupBox();
            this.itxtBoxTempKeep = new System.Windows.Forms.TextBox();
            this.stxtTempKeep = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.itxtBoxTempWave = new System.Windows.Forms.TextBox();
            this.stxtTempWave = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.itxtBoxWorkTemp = new System.Windows.Forms.TextBox();
            this.stxtWorkTemp = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnProfessPrt = new System.Windows.Forms.Button();
            this.btnPrtParamToAll = new System.Windows.Forms.Button();
            this.tabConstomVarPage = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabDBCFilePage = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabRTDataPage = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabRecordDataPage = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tabNGParameter = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.tabRecordDetailPage = new System.Windows.Forms.TabPage();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tabPageProtect = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.textBoxBarcode = new System.Windows.Forms.TextBox();
            this.stxtBarcode = new System.Windows.Forms.Label();
            this.stxtFileName = new System.Windows.Forms.Label();
            this.itxtFileName = new System.Windows.Forms.TextBox();
            this.btnBindStepFile = new System.Windows.Forms.Button();
            this.cBoxUpload = new System.Windows.Forms.CheckBox();
            this.itxtNDAPath = new System.Windows.Forms.TextBox();
            this.stxtNDAPath = new System.Windows.Forms.Label();
            this.btnOpenNDAPath = new System.Windows.Forms.Button();
            this.labelMaxChgVolt = new System.Windows.Forms.Label();
            this.itxtMaxChgVolt = new System.Windows.Forms.TextBox();
            this.labelMaxChgVoltUnit = new System.Windows.Forms.Label();
            this.btnExpCSV = new System.Windows.Forms.Button();
            this.cmbMove = new System.Windows.Forms.ComboBox();
            this.menuOnList.SuspendLayout();
            this.gBoxProjectInfo.SuspendLayout();
            this.tabControlFile.SuspendLayout();
            this.tabPageFile.SuspendLayout();
            this.tabPageDBC.SuspendLayout();
            this.gpbMainChlCondCfg.SuspendLayout();
            this.gpbRecordPrm.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabMainPage.SuspendLayout();
            this.gpbParam.SuspendLayout();
            this.gpbTemp.SuspendLayout();
            this.tabConstomVarPage.SuspendLayout();
            this.tabDBCFilePage.SuspendLayout();
            this.tabRTDataPage.SuspendLayout();
            this.tabRecordDataPage.SuspendLayout();
            this.tabNGParameter.SuspendLayout();
            this.tabRecordDetailPage.SuspendLayout();
            this.tabPageProtect.SuspendLayout();
            this.SuspendLayout();
            // 
            // stxtRootPath
            // 
            this.stxtRootPath.AutoSize = true;
            this.stxtRootPath.Location = new System.Drawing.Point(4, 13);
            this.stxtRootPath.Name = "stxtRootPath";
            this.stxtRootPath.Size = new System.Drawing.Size(41, 12);
            this.stxtRootPath.TabIndex = 0;
            this.stxtRootPath.Text = "根目录";
            // 
            // stxtProjectName
            // 
            this.stxtProjectName.AutoSize = true;
            this.stxtProjectName.Location = new System.Drawing.Point(4, 56);
            this.stxtProjectName.Name = "stxtProjectName";
            this.stxtProjectName.Size = new System.Drawing.Size(53, 12);
            this.stxtProjectName.TabIndex = 1;
            this.stxtProjectName.Text = "项目名称";
            // 
            // txtRootPathInput
            // 
            this.txtRootPathInput.Location = new System.Drawing.Point(5, 29);
            this.txtRootPathInput.Name = "txtRootPathInput";
            this.txtRootPathInput.Size = new System.Drawing.Size(158, 21);
            this.txtRootPathInput.TabIndex = 2;
            this.txtRootPathInput.Leave += new System.EventHandler(this.txtRootPathInput_Leave);
            // 
            // btnEditRootPath
            // 
            this.btnEditRootPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEditRootPath.BackgroundImage")));
            this.btnEditRootPath.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditRootPath.FlatAppearance.BorderSize = 0;
            this.btnEditRootPath.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditRootPath.Location = new System.Drawing.Point(165, 30);
            this.btnEditRootPath.Name = "btnEditRootPath";
            this.btnEditRootPath.Size = new System.Drawing.Size(18, 18);
            this.btnEditRootPath.TabIndex = 4;
            this.btnEditRootPath.UseVisualStyleBackColor = true;
            this.btnEditRootPath.Click += new System.EventHandler(this.btnEditRootPath_Click);
            this.btnEditRootPath.MouseEnter += new System.EventHandler(this.btnEditRootPath_MouseEnter);
            // 
            // btnEditProjectName
            // 
            this.btnEditProjectName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEditProjectName.BackgroundImage")));
            this.btnEditProjectName.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEditProjectName.FlatAppearance.BorderSize = 0;
            this.btnEditProjectName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditProjectName.Location = new System.Drawing.Point(165, 74);
            this.btnEditProjectName.Name = "btnEditProjectName";
            this.btnEditProjectName.Size = new System.Drawing.Size(18, 18);
            this.btnEditProjectName.TabIndex = 5;
            this.btnEditProjectName.UseVisualStyleBackColor = true;
            this.btnEditProjectName.Click += new System.EventHandler(this.btnEditProjectName_Click);
            this.btnEditProjectName.MouseEnter += new System.EventHandler(this.btnEditProjectName_MouseEnter);
            // 
            // btnCreateStepFile
            // 
            this.btnCreateStepFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCreateStepFile.BackgroundImage")));
            this.btnCreateStepFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCreateStepFile.FlatAppearance.BorderSize = 0;
            this.btnCreateStepFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateStepFile.Location = new System.Drawing.Point(9, 101);
            this.btnCreateStepFile.Name = "btnCreateStepFile";
            this.btnCreateStepFile.Size = new System.Drawing.Size(20, 21);
            this.btnCreateStepFile.TabIndex = 6;
            this.btnCreateStepFile.UseVisualStyleBackColor = true;
            this.btnCreateStepFile.Click += new System.EventHandler(this.btnCreateStepFile_Click);
            this.btnCreateStepFile.MouseEnter += new System.EventHandler(this.btnCreateStepFile_MouseEnter);
            // 
            // btnDelStepFile
            // 
            this.btnDelStepFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelStepFile.BackgroundImage")));
            this.btnDelStepFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelStepFile.FlatAppearance.BorderSize = 0;
            this.btnDelStepFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelStepFile.Location = new System.Drawing.Point(153, 101);
            this.btnDelStepFile.Name = "btnDelStepFile";
            this.btnDelStepFile.Size = new System.Drawing.Size(20, 21);
            this.btnDelStepFile.TabIndex = 7;
            this.btnDelStepFile.UseVisualStyleBackColor = true;
            this.btnDelStepFile.Click += new System.EventHandler(this.btnDelStepFile_Click);
            this.btnDelStepFile.MouseEnter += new System.EventHandler(this.btnDelStepFile_MouseEnter);
            // 
            // btnCopyStepFile
            // 
            this.btnCopyStepFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCopyStepFile.BackgroundImage")));
            this.btnCopyStepFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCopyStepFile.FlatAppearance.BorderSize = 0;
            this.btnCopyStepFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyStepFile.Location = new System.Drawing.Point(117, 101);
            this.btnCopyStepFile.Name = "btnCopyStepFile";
            this.btnCopyStepFile.Size = new System.Drawing.Size(20, 21);
            this.btnCopyStepFile.TabIndex = 8;
            this.btnCopyStepFile.UseVisualStyleBackColor = true;
            this.btnCopyStepFile.Click += new System.EventHandler(this.btnCopyStepFile_Click);
            this.btnCopyStepFile.MouseEnter += new System.EventHandler(this.btnCopyStepFile_MouseEnter);
            // 
            // btnSaveAsStepFile
            // 
            this.btnSaveAsStepFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSaveAsStepFile.BackgroundImage")));
            this.btnSaveAsStepFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveAsStepFile.FlatAppearance.BorderSize = 0;
            this.btnSaveAsStepFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveAsStepFile.Location = new System.Drawing.Point(81, 101);
            this.btnSaveAsStepFile.Name = "btnSaveAsStepFile";
            this.btnSaveAsStepFile.Size = new System.Drawing.Size(20, 21);
            this.btnSaveAsStepFile.TabIndex = 9;
            this.btnSaveAsStepFile.UseVisualStyleBackColor = true;
            this.btnSaveAsStepFile.Click += new System.EventHandler(this.btnSaveAsStepFile_Click);
            this.btnSaveAsStepFile.MouseEnter += new System.EventHandler(this.btnSaveAsStepFile_MouseEnter);
            // 
            // listStepFileList
            // 
            this.listStepFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.stepFileName,
            this.columnHeader8});
            this.listStepFileList.GridLines = true;
            this.listStepFileList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listStepFileList.HideSelection = false;
            this.listStepFileList.Location = new System.Drawing.Point(0, 0);
            this.listStepFileList.MultiSelect = false;
            this.listStepFileList.Name = "listStepFileList";
            this.listStepFileList.Size = new System.Drawing.Size(170, 462);
            this.listStepFileList.SmallImageList = this.imgListHight;
            this.listStepFileList.TabIndex = 35;
            this.listStepFileList.UseCompatibleStateImageBehavior = false;
            this.listStepFileList.View = System.Windows.Forms.View.Details;
            this.listStepFileList.Click += new System.EventHandler(this.listStepFileList_Click);
            this.listStepFileList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listStepFileList_MouseUp);
            // 
            // stepFileName
            // 
            this.stepFileName.Text = "";
            this.stepFileName.Width = 0;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "FileName";
            this.columnHeader8.Width = 350;
            // 
            // imgListHight
            // 
            this.imgListHight.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgListHight.ImageSize = new System.Drawing.Size(1, 21);
            this.imgListHight.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // listDftStyleStepCfg
            // 
            this.listDftStyleStepCfg.AllowDrop = true;
            this.listDftStyleStepCfg.BackColor = System.Drawing.SystemColors.Window;
            this.listDftStyleStepCfg.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.emptyField,
            this.stepIndex,
            this.stepName,
            this.stepParam,
            this.stepParamValue,
            this.stopCondition,
            this.stopCondOperation,
            this.stopOperationValue,
            this.stopDelayTime,
            this.toNextStep,
            this.stepSetVarValue,
            this.InitParam,
            this.stepOption});
            this.listDftStyleStepCfg.ForeColor = System.Drawing.SystemColors.WindowText;
            this.listDftStyleStepCfg.FullRowSelect = true;
            this.listDftStyleStepCfg.GridLines = true;
            this.listDftStyleStepCfg.HideSelection = false;
            this.listDftStyleStepCfg.Location = new System.Drawing.Point(3, 5);
            this.listDftStyleStepCfg.Name = "listDftStyleStepCfg";
            this.listDftStyleStepCfg.Size = new System.Drawing.Size(1080, 579);
            this.listDftStyleStepCfg.SmallImageList = this.imgListHight;
            this.listDftStyleStepCfg.TabIndex = 46;
            this.listDftStyleStepCfg.UseCompatibleStateImageBehavior = false;
            this.listDftStyleStepCfg.View = System.Windows.Forms.View.Details;
            this.listDftStyleStepCfg.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listDftStyleStepCfg_ColumnWidthChanging);
            this.listDftStyleStepCfg.Click += new System.EventHandler(this.listDftStyleStepCfg_Click);
            this.listDftStyleStepCfg.DragDrop += new System.Windows.Forms.DragEventHandler(this.listDftStyleStepCfg_DragDrop);
            this.listDftStyleStepCfg.DragEnter += new System.Windows.Forms.DragEventHandler(this.listDftStyleStepCfg_DragEnter);
            this.listDftStyleStepCfg.DoubleClick += new System.EventHandler(this.listDftStyleStepCfg_DoubleClick);
            this.listDftStyleStepCfg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listDftStyleStepCfg_KeyDown);
            this.listDftStyleStepCfg.KeyUp += new System.Windows.Forms.KeyEventHandler(this.listDftStyleStepCfg_KeyUp);
            this.listDftStyleStepCfg.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listDftStyleStepCfg_MouseDown);
            this.listDftStyleStepCfg.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.listDftStyleStepCfg_MouseWheel);
            // 
            // emptyField
            // 
            this.emptyField.Text = "";
            this.emptyField.Width = 0;
            // 
            // stepIndex
            // 
            this.stepIndex.Text = "#";
            this.stepIndex.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.stepIndex.Width = 35;
            // 
            // stepName
            // 
            this.stepName.Text = "工步名称";
            this.stepName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.stepName.Width = 110;
            // 
            // stepParam
            // 
            this.stepParam.Text = "工步参数";
            this.stepParam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.stepParam.Width = 95;
            // 
            // stepParamValue
            // 
            this.stepParamValue.Text = "值";
            this.stepParamValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.stepParamValue.Width = 115;
            // 
            // stopCondition
            // 
            this.stopCondition.Text = "截止条件";
            this.stopCondition.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.stopCondition.Width = 115;
            // 
            // stopCondOperation
            // 
            this.stopCondOperation.Text = "运算符";
            this.stopCondOperation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.stopCondOperation.Width = 50;
            // 
            // stopOperationValue
            // 
            this.stopOperationValue.Text = "值";
            this.stopOperationValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.stopOperationValue.Width = 110;
            // 
            // stopDelayTime
            // 
            this.stopDelayTime.Text = "Delay(ms)";
            this.stopDelayTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.stopDelayTime.Width = 70;
            // 
            // toNextStep
            // 
            this.toNextStep.Text = "动作";
            this.toNextStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.toNextStep.Width = 90;
            // 
            // stepSetVarValue
            // 
            this.stepSetVarValue.Text = "附加动作";
            this.stepSetVarValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.stepSetVarValue.Width = 130;
            // 
            // InitParam
            // 
            this.InitParam.Text = "工步初始化";
            this.InitParam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.InitParam.Width = 130;
            // 
            // stepOption
            // 
            this.stepOption.Text = "Options";
            this.stepOption.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.stepOption.Width = 0;
            // 
            // menuOnList
            // 
            this.menuOnList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuOnList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCut,
            this.menuItemCopy,
            this.menuItemPaste,
            this.menuItemInsertStep,
            this.menuItemDelRow,
            this.menuItemCleanSteps,
            this.menuItemCheckSteps});
            this.menuOnList.Name = "menuOnList";
            this.menuOnList.Size = new System.Drawing.Size(190, 158);
            // 
            // menuItemCut
            // 
            this.menuItemCut.Name = "menuItemCut";
            this.menuItemCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
            this.menuItemCut.Size = new System.Drawing.Size(189, 22);
            this.menuItemCut.Text = "剪切(T)";
            this.menuItemCut.Click += new System.EventHandler(this.menuItemCutCopy_Click);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Name = "menuItemCopy";
            this.menuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.menuItemCopy.Size = new System.Drawing.Size(189, 22);
            this.menuItemCopy.Text = "复制(C)";
            this.menuItemCopy.Click += new System.EventHandler(this.menuItemCutCopy_Click);
            // 
            // menuItemPaste
            // 
            this.menuItemPaste.Name = "menuItemPaste";
            this.menuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.menuItemPaste.Size = new System.Drawing.Size(189, 22);
            this.menuItemPaste.Text = "粘贴(P)";
            this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
            // 
            // menuItemInsertStep
            // 
            this.menuItemInsertStep.Name = "menuItemInsertStep";
            this.menuItemInsertStep.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.menuItemInsertStep.Size = new System.Drawing.Size(189, 22);
            this.menuItemInsertStep.Text = "插入工步(I)";
            this.menuItemInsertStep.Click += new System.EventHandler(this.menuItemInsertStep_Click);
            // 
            // menuItemDelRow
            // 
            this.menuItemDelRow.Name = "menuItemDelRow";
            this.menuItemDelRow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.menuItemDelRow.Size = new System.Drawing.Size(189, 22);
            this.menuItemDelRow.Text = "删除行(D)";
            this.menuItemDelRow.Click += new System.EventHandler(this.menuItemDelRow_Click);
            // 
            // menuItemCleanSteps
            // 
            this.menuItemCleanSteps.Name = "menuItemCleanSteps";
            this.menuItemCleanSteps.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.menuItemCleanSteps.Size = new System.Drawing.Size(189, 22);
            this.menuItemCleanSteps.Text = "清除工步(Q)";
            this.menuItemCleanSteps.Click += new System.EventHandler(this.menuItemCleanSteps_Click);
            // 
            // menuItemCheckSteps
            // 
            this.menuItemCheckSteps.Name = "menuItemCheckSteps";
            this.menuItemCheckSteps.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.K)));
            this.menuItemCheckSteps.Size = new System.Drawing.Size(189, 22);
            this.menuItemCheckSteps.Text = "工步检查(K)";
            this.menuItemCheckSteps.Click += new System.EventHandler(this.menuItemCheckSteps_Click);
            // 
            // stxtBatteryModel
            // 
            this.stxtBatteryModel.AutoSize = true;
            this.stxtBatteryModel.Location = new System.Drawing.Point(24, 672);
            this.stxtBatteryModel.Name = "stxtBatteryModel";
            this.stxtBatteryModel.Size = new System.Drawing.Size(53, 12);
            this.stxtBatteryModel.TabIndex = 13;
            this.stxtBatteryModel.Text = "电池型号";
            // 
            // stxtBatteryBatch
            // 
            this.stxtBatteryBatch.AutoSize = true;
            this.stxtBatteryBatch.Location = new System.Drawing.Point(239, 672);
            this.stxtBatteryBatch.Name = "stxtBatteryBatch";
            this.stxtBatteryBatch.Size = new System.Drawing.Size(53, 12);
            this.stxtBatteryBatch.TabIndex = 14;
            this.stxtBatteryBatch.Text = "电池批号";
            // 
            // stxtTestName
            // 
            this.stxtTestName.AutoSize = true;
            this.stxtTestName.Location = new System.Drawing.Point(453, 672);
            this.stxtTestName.Name = "stxtTestName";
            this.stxtTestName.Size = new System.Drawing.Size(53, 12);
            this.stxtTestName.TabIndex = 15;
            this.stxtTestName.Text = "测试名称";
            // 
            // stxtNominalCapacity
            // 
            this.stxtNominalCapacity.AutoSize = true;
            this.stxtNominalCapacity.Location = new System.Drawing.Point(24, 700);
            this.stxtNominalCapacity.Name = "stxtNominalCapacity";
            this.stxtNominalCapacity.Size = new System.Drawing.Size(53, 12);
            this.stxtNominalCapacity.TabIndex = 16;
            this.stxtNominalCapacity.Text = "标称容量";
            // 
            // stxtActiveMaterial
            // 
            this.stxtActiveMaterial.AutoSize = true;
            this.stxtActiveMaterial.Location = new System.Drawing.Point(239, 700);
            this.stxtActiveMaterial.Name = "stxtActiveMaterial";
            this.stxtActiveMaterial.Size = new System.Drawing.Size(53, 12);
            this.stxtActiveMaterial.TabIndex = 17;
            this.stxtActiveMaterial.Text = "活性物质";
            // 
            // stxtStartStepIdx
            // 
            this.stxtStartStepIdx.AutoSize = true;
            this.stxtStartStepIdx.Location = new System.Drawing.Point(453, 700);
            this.stxtStartStepIdx.Name = "stxtStartStepIdx";
            this.stxtStartStepIdx.Size = new System.Drawing.Size(53, 12);
            this.stxtStartStepIdx.TabIndex = 18;
            this.stxtStartStepIdx.Text = "起始工步";
            // 
            // itxtStartStepIdx
            // 
            this.itxtStartStepIdx.Location = new System.Drawing.Point(523, 696);
            this.itxtStartStepIdx.MaxLength = 3;
            this.itxtStartStepIdx.Name = "itxtStartStepIdx";
            this.itxtStartStepIdx.Size = new System.Drawing.Size(130, 21);
            this.itxtStartStepIdx.TabIndex = 20;
            this.itxtStartStepIdx.Text = "1";
            this.itxtStartStepIdx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.itxtStartStepIdx.TextChanged += new System.EventHandler(this.itxtStartStepIdx_TextChanged);
            this.itxtStartStepIdx.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtIntegerControl_KeyPress);
            this.itxtStartStepIdx.Validated += new System.EventHandler(this.itxtStartStepIdx_Validated);
            // 
            // itxtBatteryModel
            // 
            this.itxtBatteryModel.Location = new System.Drawing.Point(88, 668);
            this.itxtBatteryModel.MaxLength = 31;
            this.itxtBatteryModel.Name = "itxtBatteryModel";
            this.itxtBatteryModel.Size = new System.Drawing.Size(130, 21);
            this.itxtBatteryModel.TabIndex = 21;
            this.itxtBatteryModel.TextChanged += new System.EventHandler(this.itxtBatteryModel_TextChanged);
            this.itxtBatteryModel.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtHanZiControl_KeyPress);
            // 
            // itxtBatteryBatch
            // 
            this.itxtBatteryBatch.Location = new System.Drawing.Point(305, 668);
            this.itxtBatteryBatch.MaxLength = 31;
            this.itxtBatteryBatch.Name = "itxtBatteryBatch";
            this.itxtBatteryBatch.Size = new System.Drawing.Size(130, 21);
            this.itxtBatteryBatch.TabIndex = 22;
            this.itxtBatteryBatch.TextChanged += new System.EventHandler(this.itxtBatteryBatch_TextChanged);
            this.itxtBatteryBatch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtHanZiControl_KeyPress);
            // 
            // itxtTestName
            // 
            this.itxtTestName.Location = new System.Drawing.Point(523, 668);
            this.itxtTestName.MaxLength = 31;
            this.itxtTestName.Name = "itxtTestName";
            this.itxtTestName.Size = new System.Drawing.Size(130, 21);
            this.itxtTestName.TabIndex = 23;
            this.itxtTestName.TextChanged += new System.EventHandler(this.itxtTestName_TextChanged);
            this.itxtTestName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtHanZiControl_KeyPress);
            // 
            // itxtActiveMaterial
            // 
            this.itxtActiveMaterial.Location = new System.Drawing.Point(305, 696);
            this.itxtActiveMaterial.MaxLength = 11;
            this.itxtActiveMaterial.Name = "itxtActiveMaterial";
            this.itxtActiveMaterial.Size = new System.Drawing.Size(110, 21);
            this.itxtActiveMaterial.TabIndex = 25;
            this.itxtActiveMaterial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.itxtActiveMaterial.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            // 
            // stxtNominalCapacityUnit
            // 
            this.stxtNominalCapacityUnit.AutoSize = true;
            this.stxtNominalCapacityUnit.Location = new System.Drawing.Point(194, 700);
            this.stxtNominalCapacityUnit.Name = "stxtNominalCapacityUnit";
            this.stxtNominalCapacityUnit.Size = new System.Drawing.Size(23, 12);
            this.stxtNominalCapacityUnit.TabIndex = 26;
            this.stxtNominalCapacityUnit.Text = "mAh";
            // 
            // stxtActiveMaterialUnit
            // 
            this.stxtActiveMaterialUnit.AutoSize = true;
            this.stxtActiveMaterialUnit.Location = new System.Drawing.Point(422, 700);
            this.stxtActiveMaterialUnit.Name = "stxtActiveMaterialUnit";
            this.stxtActiveMaterialUnit.Size = new System.Drawing.Size(17, 12);
            this.stxtActiveMaterialUnit.TabIndex = 27;
            this.stxtActiveMaterialUnit.Text = "mg";
            // 
            // ttpWarning
            // 
            this.ttpWarning.AutoPopDelay = 1000;
            this.ttpWarning.InitialDelay = 500;
            this.ttpWarning.ReshowDelay = 100;
            // 
            // ttpBtnInfo
            // 
            this.ttpBtnInfo.AutoPopDelay = 1000;
            this.ttpBtnInfo.InitialDelay = 500;
            this.ttpBtnInfo.ReshowDelay = 100;
            // 
            // stxtDefStyleHistoryStepFiles
            // 
            this.stxtDefStyleHistoryStepFiles.AutoSize = true;
            this.stxtDefStyleHistoryStepFiles.Location = new System.Drawing.Point(16, 11);
            this.stxtDefStyleHistoryStepFiles.Name = "stxtDefStyleHistoryStepFiles";
            this.stxtDefStyleHistoryStepFiles.Size = new System.Drawing.Size(53, 12);
            this.stxtDefStyleHistoryStepFiles.TabIndex = 28;
            this.stxtDefStyleHistoryStepFiles.Text = "工步文件";
            // 
            // comboxDefStyleHistoryStepFiles
            // 
            this.comboxDefStyleHistoryStepFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboxDefStyleHistoryStepFiles.FormattingEnabled = true;
            this.comboxDefStyleHistoryStepFiles.Location = new System.Drawing.Point(94, 8);
            this.comboxDefStyleHistoryStepFiles.Name = "comboxDefStyleHistoryStepFiles";
            this.comboxDefStyleHistoryStepFiles.Size = new System.Drawing.Size(559, 20);
            this.comboxDefStyleHistoryStepFiles.TabIndex = 29;
            this.comboxDefStyleHistoryStepFiles.SelectionChangeCommitted += new System.EventHandler(this.comboxDefStyleHistoryStepFiles_SelectionChangeCommitted);
            // 
            // gpbDefStyleHeadSplitLine
            // 
            this.gpbDefStyleHeadSplitLine.Location = new System.Drawing.Point(1, 31);
            this.gpbDefStyleHeadSplitLine.Name = "gpbDefStyleHeadSplitLine";
            this.gpbDefStyleHeadSplitLine.Size = new System.Drawing.Size(1489, 2);
            this.gpbDefStyleHeadSplitLine.TabIndex = 30;
            this.gpbDefStyleHeadSplitLine.TabStop = false;
            // 
            // gpbDefStyleTailSplitLine
            // 
            this.gpbDefStyleTailSplitLine.Location = new System.Drawing.Point(1, 660);
            this.gpbDefStyleTailSplitLine.Name = "gpbDefStyleTailSplitLine";
            this.gpbDefStyleTailSplitLine.Size = new System.Drawing.Size(1489, 2);
            this.gpbDefStyleTailSplitLine.TabIndex = 31;
            this.gpbDefStyleTailSplitLine.TabStop = false;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(165, 174);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(17, 12);
            this.label31.TabIndex = 112;
            this.label31.Text = "℃";
            // 
            // itxtProjectNameInput
            // 
            this.itxtProjectNameInput.FormattingEnabled = true;
            this.itxtProjectNameInput.Location = new System.Drawing.Point(5, 74);
            this.itxtProjectNameInput.Name = "itxtProjectNameInput";
            this.itxtProjectNameInput.Size = new System.Drawing.Size(157, 20);
            this.itxtProjectNameInput.TabIndex = 34;
            this.itxtProjectNameInput.SelectionChangeCommitted += new System.EventHandler(this.itxtProjectNameInput_SelectionChangeCommitted);
            this.itxtProjectNameInput.Leave += new System.EventHandler(this.itxtProjectNameInput_Leave);
            // 
            // gBoxProjectInfo
            // 
            this.gBoxProjectInfo.Controls.Add(this.btnSaveFile);
            this.gBoxProjectInfo.Controls.Add(this.tabControlFile);
            this.gBoxProjectInfo.Controls.Add(this.stxtRootPath);
            this.gBoxProjectInfo.Controls.Add(this.stxtProjectName);
            this.gBoxProjectInfo.Controls.Add(this.txtRootPathInput);
            this.gBoxProjectInfo.Controls.Add(this.btnEditRootPath);
            this.gBoxProjectInfo.Controls.Add(this.btnEditProjectName);
            this.gBoxProjectInfo.Controls.Add(this.btnCreateStepFile);
            this.gBoxProjectInfo.Controls.Add(this.btnDelStepFile);
            this.gBoxProjectInfo.Controls.Add(this.itxtProjectNameInput);
            this.gBoxProjectInfo.Controls.Add(this.btnCopyStepFile);
            this.gBoxProjectInfo.Controls.Add(this.btnSaveAsStepFile);
            this.gBoxProjectInfo.Location = new System.Drawing.Point(4, 30);
            this.gBoxProjectInfo.Name = "gBoxProjectInfo";
            this.gBoxProjectInfo.Size = new System.Drawing.Size(185, 626);
            this.gBoxProjectInfo.TabIndex = 35;
            this.gBoxProjectInfo.TabStop = false;
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSaveFile.BackgroundImage")));
            this.btnSaveFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSaveFile.FlatAppearance.BorderSize = 0;
            this.btnSaveFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveFile.Location = new System.Drawing.Point(45, 101);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(20, 21);
            this.btnSaveFile.TabIndex = 38;
            this.btnSaveFile.UseVisualStyleBackColor = true;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveStepFile_Click);
            this.btnSaveFile.MouseEnter += new System.EventHandler(this.btnSaveStepFile_MouseEnter);
            // 
            // tabControlFile
            // 
            this.tabControlFile.Controls.Add(this.tabPageFile);
            this.tabControlFile.Controls.Add(this.tabPageDBC);
            this.tabControlFile.Location = new System.Drawing.Point(5, 134);
            this.tabControlFile.Name = "tabControlFile";
            this.tabControlFile.SelectedIndex = 0;
            this.tabControlFile.Size = new System.Drawing.Size(178, 488);
            this.tabControlFile.TabIndex = 37;
            // 
            // tabPageFile
            // 
            this.tabPageFile.Controls.Add(this.listStepFileList);
            this.tabPageFile.Location = new System.Drawing.Point(4, 22);
            this.tabPageFile.Name = "tabPageFile";
            this.tabPageFile.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFile.Size = new System.Drawing.Size(170, 462);
            this.tabPageFile.TabIndex = 0;
            this.tabPageFile.Text = "tabPage";
            this.tabPageFile.UseVisualStyleBackColor = true;
            // 
            // tabPageDBC
            // 
            this.tabPageDBC.Controls.Add(this.listView_DBCFileList);
            this.tabPageDBC.Location = new System.Drawing.Point(4, 22);
            this.tabPageDBC.Name = "tabPageDBC";
            this.tabPageDBC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDBC.Size = new System.Drawing.Size(170, 462);
            this.tabPageDBC.TabIndex = 1;
            this.tabPageDBC.Text = "tabPage2";
            this.tabPageDBC.UseVisualStyleBackColor = true;
            // 
            // listView_DBCFileList
            // 
            this.listView_DBCFileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7});
            this.listView_DBCFileList.GridLines = true;
            this.listView_DBCFileList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView_DBCFileList.HideSelection = false;
            this.listView_DBCFileList.Location = new System.Drawing.Point(0, 0);
            this.listView_DBCFileList.MultiSelect = false;
            this.listView_DBCFileList.Name = "listView_DBCFileList";
            this.listView_DBCFileList.Size = new System.Drawing.Size(170, 462);
            this.listView_DBCFileList.SmallImageList = this.imgListHight;
            this.listView_DBCFileList.TabIndex = 36;
            this.listView_DBCFileList.UseCompatibleStateImageBehavior = false;
            this.listView_DBCFileList.View = System.Windows.Forms.View.Details;
            this.listView_DBCFileList.Click += new System.EventHandler(this.listView_DBCFileList_Click);
            this.listView_DBCFileList.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listView_DBCFileList_MouseUp);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Index";
            this.columnHeader6.Width = 0;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "DBCpATH";
            this.columnHeader7.Width = 200;
            // 
            // listDftStyleChlInfo
            // 
            this.listDftStyleChlInfo.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.listDftStyleChlInfo.FullRowSelect = true;
            this.listDftStyleChlInfo.GridLines = true;
            this.listDftStyleChlInfo.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listDftStyleChlInfo.HideSelection = false;
            this.listDftStyleChlInfo.Location = new System.Drawing.Point(157, 457);
            this.listDftStyleChlInfo.Name = "listDftStyleChlInfo";
            this.listDftStyleChlInfo.Size = new System.Drawing.Size(1037, 127);
            this.listDftStyleChlInfo.TabIndex = 36;
            this.listDftStyleChlInfo.UseCompatibleStateImageBehavior = false;
            this.listDftStyleChlInfo.View = System.Windows.Forms.View.Details;
            this.listDftStyleChlInfo.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.listDftStyleChlInfo_ColumnWidthChanging);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "通道属性";
            this.columnHeader2.Width = 200;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "通道状态";
            this.columnHeader3.Width = 328;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "通道属性";
            this.columnHeader4.Width = 200;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "通道状态";
            this.columnHeader5.Width = 328;
            // 
            // stxtUnitEng
            // 
            this.stxtUnitEng.AutoSize = true;
            this.stxtUnitEng.Location = new System.Drawing.Point(162, 149);
            this.stxtUnitEng.Name = "stxtUnitEng";
            this.stxtUnitEng.Size = new System.Drawing.Size(23, 12);
            this.stxtUnitEng.TabIndex = 120;
            this.stxtUnitEng.Text = "mWh";
            // 
            // stxtUnitCap
            // 
            this.stxtUnitCap.AutoSize = true;
            this.stxtUnitCap.Location = new System.Drawing.Point(162, 121);
            this.stxtUnitCap.Name = "stxtUnitCap";
            this.stxtUnitCap.Size = new System.Drawing.Size(23, 12);
            this.stxtUnitCap.TabIndex = 119;
            this.stxtUnitCap.Text = "mAh";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(165, 265);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(17, 12);
            this.label35.TabIndex = 116;
            this.label35.Text = "mA";
            this.label35.Visible = false;
            // 
            // stxtUnitCurrLow
            // 
            this.stxtUnitCurrLow.AutoSize = true;
            this.stxtUnitCurrLow.Location = new System.Drawing.Point(165, 96);
            this.stxtUnitCurrLow.Name = "stxtUnitCurrLow";
            this.stxtUnitCurrLow.Size = new System.Drawing.Size(17, 12);
            this.stxtUnitCurrLow.TabIndex = 115;
            this.stxtUnitCurrLow.Text = "mA";
            // 
            // stxtUnitCurrUpper
            // 
            this.stxtUnitCurrUpper.AutoSize = true;
            this.stxtUnitCurrUpper.Location = new System.Drawing.Point(165, 71);
            this.stxtUnitCurrUpper.Name = "stxtUnitCurrUpper";
            this.stxtUnitCurrUpper.Size = new System.Drawing.Size(17, 12);
            this.stxtUnitCurrUpper.TabIndex = 114;
            this.stxtUnitCurrUpper.Text = "mA";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(165, 199);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(17, 12);
            this.label32.TabIndex = 113;
            this.label32.Text = "℃";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(165, 264);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(11, 12);
            this.label29.TabIndex = 85;
            this.label29.Text = "V";
            this.label29.Visible = false;
            // 
            // stxtUnitVoltLow
            // 
            this.stxtUnitVoltLow.AutoSize = true;
            this.stxtUnitVoltLow.Location = new System.Drawing.Point(168, 45);
            this.stxtUnitVoltLow.Name = "stxtUnitVoltLow";
            this.stxtUnitVoltLow.Size = new System.Drawing.Size(11, 12);
            this.stxtUnitVoltLow.TabIndex = 80;
            this.stxtUnitVoltLow.Text = "V";
            // 
            // stxtUnitVolt
            // 
            this.stxtUnitVolt.AutoSize = true;
            this.stxtUnitVolt.Location = new System.Drawing.Point(168, 19);
            this.stxtUnitVolt.Name = "stxtUnitVolt";
            this.stxtUnitVolt.Size = new System.Drawing.Size(11, 12);
            this.stxtUnitVolt.TabIndex = 79;
            this.stxtUnitVolt.Text = "V";
            // 
            // itxtBoxPrtCurrDiff
            // 
            this.itxtBoxPrtCurrDiff.Location = new System.Drawing.Point(91, 258);
            this.itxtBoxPrtCurrDiff.MaxLength = 8;
            this.itxtBoxPrtCurrDiff.Name = "itxtBoxPrtCurrDiff";
            this.itxtBoxPrtCurrDiff.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtCurrDiff.TabIndex = 70;
            this.itxtBoxPrtCurrDiff.Visible = false;
            this.itxtBoxPrtCurrDiff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            this.itxtBoxPrtCurrDiff.Leave += new System.EventHandler(this.StopCondParam_PrtCurrDiff_Leave);
            // 
            // itxtBoxPrtVoltDiff
            // 
            this.itxtBoxPrtVoltDiff.Location = new System.Drawing.Point(91, 257);
            this.itxtBoxPrtVoltDiff.MaxLength = 8;
            this.itxtBoxPrtVoltDiff.Name = "itxtBoxPrtVoltDiff";
            this.itxtBoxPrtVoltDiff.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtVoltDiff.TabIndex = 69;
            this.itxtBoxPrtVoltDiff.Visible = false;
            this.itxtBoxPrtVoltDiff.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            this.itxtBoxPrtVoltDiff.Leave += new System.EventHandler(this.StopCondParam_PrtVoltDiff_Leave);
            // 
            // stxtPrtCurrDiff
            // 
            this.stxtPrtCurrDiff.AutoSize = true;
            this.stxtPrtCurrDiff.Location = new System.Drawing.Point(8, 267);
            this.stxtPrtCurrDiff.Name = "stxtPrtCurrDiff";
            this.stxtPrtCurrDiff.Size = new System.Drawing.Size(53, 12);
            this.stxtPrtCurrDiff.TabIndex = 68;
            this.stxtPrtCurrDiff.Text = "电流超差";
            this.stxtPrtCurrDiff.Visible = false;
            // 
            // stxtPrtVoltDiff
            // 
            this.stxtPrtVoltDiff.AutoSize = true;
            this.stxtPrtVoltDiff.Location = new System.Drawing.Point(8, 262);
            this.stxtPrtVoltDiff.Name = "stxtPrtVoltDiff";
            this.stxtPrtVoltDiff.Size = new System.Drawing.Size(53, 12);
            this.stxtPrtVoltDiff.TabIndex = 67;
            this.stxtPrtVoltDiff.Text = "电压超差";
            this.stxtPrtVoltDiff.Visible = false;
            // 
            // itxtBoxPrtTempLower
            // 
            this.itxtBoxPrtTempLower.Location = new System.Drawing.Point(91, 196);
            this.itxtBoxPrtTempLower.MaxLength = 6;
            this.itxtBoxPrtTempLower.Name = "itxtBoxPrtTempLower";
            this.itxtBoxPrtTempLower.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtTempLower.TabIndex = 62;
            this.itxtBoxPrtTempLower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtIntDecimalControl_KeyPress);
            this.itxtBoxPrtTempLower.Leave += new System.EventHandler(this.StopCondParam_PrtTempLower_Leave);
            // 
            // itxtBoxPrtEngUpper
            // 
            this.itxtBoxPrtEngUpper.Location = new System.Drawing.Point(91, 144);
            this.itxtBoxPrtEngUpper.MaxLength = 11;
            this.itxtBoxPrtEngUpper.Name = "itxtBoxPrtEngUpper";
            this.itxtBoxPrtEngUpper.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtEngUpper.TabIndex = 61;
            this.itxtBoxPrtEngUpper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            this.itxtBoxPrtEngUpper.Leave += new System.EventHandler(this.StopCondParam_PrtEngUpper_Leave);
            // 
            // itxtBoxPrtTempUpper
            // 
            this.itxtBoxPrtTempUpper.Location = new System.Drawing.Point(91, 170);
            this.itxtBoxPrtTempUpper.MaxLength = 6;
            this.itxtBoxPrtTempUpper.Name = "itxtBoxPrtTempUpper";
            this.itxtBoxPrtTempUpper.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtTempUpper.TabIndex = 60;
            this.itxtBoxPrtTempUpper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtIntDecimalControl_KeyPress);
            this.itxtBoxPrtTempUpper.Leave += new System.EventHandler(this.StopCondParam_PrtTempUpper_Leave);
            // 
            // stxtPrtTemptureLower
            // 
            this.stxtPrtTemptureLower.AutoSize = true;
            this.stxtPrtTemptureLower.Location = new System.Drawing.Point(8, 202);
            this.stxtPrtTemptureLower.Name = "stxtPrtTemptureLower";
            this.stxtPrtTemptureLower.Size = new System.Drawing.Size(53, 12);
            this.stxtPrtTemptureLower.TabIndex = 57;
            this.stxtPrtTemptureLower.Text = "温度下限";
            // 
            // stxtPrtTemptureUper
            // 
            this.stxtPrtTemptureUper.AutoSize = true;
            this.stxtPrtTemptureUper.Location = new System.Drawing.Point(8, 176);
            this.stxtPrtTemptureUper.Name = "stxtPrtTemptureUper";
            this.stxtPrtTemptureUper.Size = new System.Drawing.Size(53, 12);
            this.stxtPrtTemptureUper.TabIndex = 56;
            this.stxtPrtTemptureUper.Text = "温度上限";
            // 
            // stxtPrtEngUper
            // 
            this.stxtPrtEngUper.AutoSize = true;
            this.stxtPrtEngUper.Location = new System.Drawing.Point(8, 150);
            this.stxtPrtEngUper.Name = "stxtPrtEngUper";
            this.stxtPrtEngUper.Size = new System.Drawing.Size(53, 12);
            this.stxtPrtEngUper.TabIndex = 55;
            this.stxtPrtEngUper.Text = "能量上限";
            // 
            // itxtBoxPrtCapUpper
            // 
            this.itxtBoxPrtCapUpper.Location = new System.Drawing.Point(91, 118);
            this.itxtBoxPrtCapUpper.MaxLength = 8;
            this.itxtBoxPrtCapUpper.Name = "itxtBoxPrtCapUpper";
            this.itxtBoxPrtCapUpper.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtCapUpper.TabIndex = 54;
            this.itxtBoxPrtCapUpper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            this.itxtBoxPrtCapUpper.Leave += new System.EventHandler(this.StopCondParam_PrtCapUpper_Leave);
            // 
            // itxtBoxPrtCurrLower
            // 
            this.itxtBoxPrtCurrLower.Location = new System.Drawing.Point(91, 92);
            this.itxtBoxPrtCurrLower.MaxLength = 8;
            this.itxtBoxPrtCurrLower.Name = "itxtBoxPrtCurrLower";
            this.itxtBoxPrtCurrLower.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtCurrLower.TabIndex = 53;
            this.itxtBoxPrtCurrLower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtIntDecimalControl_KeyPress);
            this.itxtBoxPrtCurrLower.Leave += new System.EventHandler(this.StopCondParam_PrtCurrLower_Leave);
            // 
            // itxtBoxPrtCurrUpper
            // 
            this.itxtBoxPrtCurrUpper.Location = new System.Drawing.Point(91, 66);
            this.itxtBoxPrtCurrUpper.MaxLength = 8;
            this.itxtBoxPrtCurrUpper.Name = "itxtBoxPrtCurrUpper";
            this.itxtBoxPrtCurrUpper.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtCurrUpper.TabIndex = 52;
            this.itxtBoxPrtCurrUpper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtIntDecimalControl_KeyPress);
            this.itxtBoxPrtCurrUpper.Leave += new System.EventHandler(this.StopCondParam_PrtCurrUpper_Leave);
            // 
            // itxtBoxPrtVoltUpper
            // 
            this.itxtBoxPrtVoltUpper.Location = new System.Drawing.Point(91, 14);
            this.itxtBoxPrtVoltUpper.MaxLength = 8;
            this.itxtBoxPrtVoltUpper.Name = "itxtBoxPrtVoltUpper";
            this.itxtBoxPrtVoltUpper.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtVoltUpper.TabIndex = 51;
            this.itxtBoxPrtVoltUpper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtIntDecimalControl_KeyPress);
            this.itxtBoxPrtVoltUpper.Leave += new System.EventHandler(this.itxtBoxPrtVoltUpper_Leave);
            // 
            // itxtBoxPrtVoltLower
            // 
            this.itxtBoxPrtVoltLower.Location = new System.Drawing.Point(91, 40);
            this.itxtBoxPrtVoltLower.MaxLength = 8;
            this.itxtBoxPrtVoltLower.Name = "itxtBoxPrtVoltLower";
            this.itxtBoxPrtVoltLower.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtVoltLower.TabIndex = 50;
            this.itxtBoxPrtVoltLower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtIntDecimalControl_KeyPress);
            this.itxtBoxPrtVoltLower.Leave += new System.EventHandler(this.StopCondParam_PrtVoltLower_Leave);
            // 
            // stxtPrtCapUper
            // 
            this.stxtPrtCapUper.AutoSize = true;
            this.stxtPrtCapUper.Location = new System.Drawing.Point(8, 124);
            this.stxtPrtCapUper.Name = "stxtPrtCapUper";
            this.stxtPrtCapUper.Size = new System.Drawing.Size(53, 12);
            this.stxtPrtCapUper.TabIndex = 49;
            this.stxtPrtCapUper.Text = "容量上限";
            // 
            // stxtPrtCurrLower
            // 
            this.stxtPrtCurrLower.AutoSize = true;
            this.stxtPrtCurrLower.Location = new System.Drawing.Point(8, 98);
            this.stxtPrtCurrLower.Name = "stxtPrtCurrLower";
            this.stxtPrtCurrLower.Size = new System.Drawing.Size(53, 12);
            this.stxtPrtCurrLower.TabIndex = 48;
            this.stxtPrtCurrLower.Text = "电流下限";
            // 
            // stxtPrtCurrUper
            // 
            this.stxtPrtCurrUper.AutoSize = true;
            this.stxtPrtCurrUper.Location = new System.Drawing.Point(8, 72);
            this.stxtPrtCurrUper.Name = "stxtPrtCurrUper";
            this.stxtPrtCurrUper.Size = new System.Drawing.Size(53, 12);
            this.stxtPrtCurrUper.TabIndex = 47;
            this.stxtPrtCurrUper.Text = "电流上限";
            // 
            // stxtPrtVoltLower
            // 
            this.stxtPrtVoltLower.AutoSize = true;
            this.stxtPrtVoltLower.Location = new System.Drawing.Point(8, 46);
            this.stxtPrtVoltLower.Name = "stxtPrtVoltLower";
            this.stxtPrtVoltLower.Size = new System.Drawing.Size(53, 12);
            this.stxtPrtVoltLower.TabIndex = 46;
            this.stxtPrtVoltLower.Text = "电压下限";
            // 
            // stxtPrtVoltUper
            // 
            this.stxtPrtVoltUper.AutoSize = true;
            this.stxtPrtVoltUper.Location = new System.Drawing.Point(8, 20);
            this.stxtPrtVoltUper.Name = "stxtPrtVoltUper";
            this.stxtPrtVoltUper.Size = new System.Drawing.Size(53, 12);
            this.stxtPrtVoltUper.TabIndex = 45;
            this.stxtPrtVoltUper.Text = "电压上限";
            // 
            // gpbMainChlCondCfg
            // 
            this.gpbMainChlCondCfg.Controls.Add(this.stxtUnitEng);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtUnitVoltSingleLow);
            this.gpbMainChlCondCfg.Controls.Add(this.label40);
            this.gpbMainChlCondCfg.Controls.Add(this.label25);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtBoxPrtSingleVoltLower);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtSingleVoltLower);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtBoxPrtSingleVoltUpper);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtUnitVoltSingleUpper);
            this.gpbMainChlCondCfg.Controls.Add(this.label28);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtSingleVoltUpper);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtUnitCap);
            this.gpbMainChlCondCfg.Controls.Add(this.label35);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtUnitCurrLow);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtUnitCurrUpper);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtVoltInspect);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtBoxPrtVoltInspect);
            this.gpbMainChlCondCfg.Controls.Add(this.label32);
            this.gpbMainChlCondCfg.Controls.Add(this.label29);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtOpenVoltLower);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtBoxPrtOpenVoltLower);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtUnitVoltLow);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtUnitVolt);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtOpenVoltUpper);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtCurrDiff);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtBoxPrtOpenVoltUpper);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtVoltDiff);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtPrtCurrDiff);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtPrtVoltDiff);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtTempLower);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtEngUpper);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtTempUpper);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtPrtTemptureLower);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtPrtTemptureUper);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtPrtEngUper);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtCapUpper);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtCurrLower);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtCurrUpper);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtVoltUpper);
            this.gpbMainChlCondCfg.Controls.Add(this.itxtBoxPrtVoltLower);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtPrtCapUper);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtPrtCurrLower);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtPrtCurrUper);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtPrtVoltLower);
            this.gpbMainChlCondCfg.Controls.Add(this.stxtPrtVoltUper);
            this.gpbMainChlCondCfg.Controls.Add(this.label31);
            this.gpbMainChlCondCfg.Location = new System.Drawing.Point(6, 18);
            this.gpbMainChlCondCfg.Name = "gpbMainChlCondCfg";
            this.gpbMainChlCondCfg.Size = new System.Drawing.Size(190, 282);
            this.gpbMainChlCondCfg.TabIndex = 40;
            this.gpbMainChlCondCfg.TabStop = false;
            this.gpbMainChlCondCfg.Text = "保护条件";
            this.gpbMainChlCondCfg.Visible = false;
            // 
            // stxtUnitVoltSingleLow
            // 
            this.stxtUnitVoltSingleLow.AutoSize = true;
            this.stxtUnitVoltSingleLow.Location = new System.Drawing.Point(168, 250);
            this.stxtUnitVoltSingleLow.Name = "stxtUnitVoltSingleLow";
            this.stxtUnitVoltSingleLow.Size = new System.Drawing.Size(11, 12);
            this.stxtUnitVoltSingleLow.TabIndex = 132;
            this.stxtUnitVoltSingleLow.Text = "V";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(165, 267);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(11, 12);
            this.label40.TabIndex = 135;
            this.label40.Text = "V";
            this.label40.Visible = false;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(165, 265);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(11, 12);
            this.label25.TabIndex = 131;
            this.label25.Text = "V";
            this.label25.Visible = false;
            // 
            // stxtBoxPrtSingleVoltLower
            // 
            this.stxtBoxPrtSingleVoltLower.AutoSize = true;
            this.stxtBoxPrtSingleVoltLower.Location = new System.Drawing.Point(8, 254);
            this.stxtBoxPrtSingleVoltLower.Name = "stxtBoxPrtSingleVoltLower";
            this.stxtBoxPrtSingleVoltLower.Size = new System.Drawing.Size(77, 12);
            this.stxtBoxPrtSingleVoltLower.TabIndex = 123;
            this.stxtBoxPrtSingleVoltLower.Text = "单体电压下限";
            // 
            // itxtBoxPrtSingleVoltLower
            // 
            this.itxtBoxPrtSingleVoltLower.Location = new System.Drawing.Point(91, 248);
            this.itxtBoxPrtSingleVoltLower.MaxLength = 8;
            this.itxtBoxPrtSingleVoltLower.Name = "itxtBoxPrtSingleVoltLower";
            this.itxtBoxPrtSingleVoltLower.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtSingleVoltLower.TabIndex = 125;
            this.itxtBoxPrtSingleVoltLower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            this.itxtBoxPrtSingleVoltLower.Leave += new System.EventHandler(this.StopCondParam_PrtSingleVoltLower_Leave);
            // 
            // stxtBoxPrtSingleVoltUpper
            // 
            this.stxtBoxPrtSingleVoltUpper.AutoSize = true;
            this.stxtBoxPrtSingleVoltUpper.Location = new System.Drawing.Point(8, 228);
            this.stxtBoxPrtSingleVoltUpper.Name = "stxtBoxPrtSingleVoltUpper";
            this.stxtBoxPrtSingleVoltUpper.Size = new System.Drawing.Size(77, 12);
            this.stxtBoxPrtSingleVoltUpper.TabIndex = 73;
            this.stxtBoxPrtSingleVoltUpper.Text = "单体电压上限";
            // 
            // stxtUnitVoltSingleUpper
            // 
            this.stxtUnitVoltSingleUpper.AutoSize = true;
            this.stxtUnitVoltSingleUpper.Location = new System.Drawing.Point(168, 225);
            this.stxtUnitVoltSingleUpper.Name = "stxtUnitVoltSingleUpper";
            this.stxtUnitVoltSingleUpper.Size = new System.Drawing.Size(11, 12);
            this.stxtUnitVoltSingleUpper.TabIndex = 134;
            this.stxtUnitVoltSingleUpper.Text = "V";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(165, 264);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(11, 12);
            this.label28.TabIndex = 133;
            this.label28.Text = "V";
            this.label28.Visible = false;
            // 
            // itxtBoxPrtSingleVoltUpper
            // 
            this.itxtBoxPrtSingleVoltUpper.Location = new System.Drawing.Point(91, 222);
            this.itxtBoxPrtSingleVoltUpper.MaxLength = 8;
            this.itxtBoxPrtSingleVoltUpper.Name = "itxtBoxPrtSingleVoltUpper";
            this.itxtBoxPrtSingleVoltUpper.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtSingleVoltUpper.TabIndex = 74;
            this.itxtBoxPrtSingleVoltUpper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            this.itxtBoxPrtSingleVoltUpper.Leave += new System.EventHandler(this.StopCondParam_PrtSingleVoltUpper_Leave);
            // 
            // itxtBoxPrtVoltInspect
            // 
            this.itxtBoxPrtVoltInspect.Location = new System.Drawing.Point(91, 260);
            this.itxtBoxPrtVoltInspect.MaxLength = 8;
            this.itxtBoxPrtVoltInspect.Name = "itxtBoxPrtVoltInspect";
            this.itxtBoxPrtVoltInspect.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtVoltInspect.TabIndex = 130;
            this.itxtBoxPrtVoltInspect.Visible = false;
            this.itxtBoxPrtVoltInspect.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            this.itxtBoxPrtVoltInspect.Leave += new System.EventHandler(this.StopCondParam_PrtVoltInspect_Leave);
            // 
            // stxtBoxPrtVoltInspect
            // 
            this.stxtBoxPrtVoltInspect.AutoSize = true;
            this.stxtBoxPrtVoltInspect.Location = new System.Drawing.Point(8, 265);
            this.stxtBoxPrtVoltInspect.Name = "stxtBoxPrtVoltInspect";
            this.stxtBoxPrtVoltInspect.Size = new System.Drawing.Size(77, 12);
            this.stxtBoxPrtVoltInspect.TabIndex = 129;
            this.stxtBoxPrtVoltInspect.Text = "电压回检偏差";
            this.stxtBoxPrtVoltInspect.Visible = false;
            // 
            // itxtBoxPrtOpenVoltLower
            // 
            this.itxtBoxPrtOpenVoltLower.Location = new System.Drawing.Point(91, 258);
            this.itxtBoxPrtOpenVoltLower.MaxLength = 8;
            this.itxtBoxPrtOpenVoltLower.Name = "itxtBoxPrtOpenVoltLower";
            this.itxtBoxPrtOpenVoltLower.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtOpenVoltLower.TabIndex = 128;
            this.itxtBoxPrtOpenVoltLower.Visible = false;
            this.itxtBoxPrtOpenVoltLower.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            this.itxtBoxPrtOpenVoltLower.Leave += new System.EventHandler(this.StopCondParam_PrtOpenVoltLower_Leave);
            // 
            // stxtBoxPrtOpenVoltLower
            // 
            this.stxtBoxPrtOpenVoltLower.AutoSize = true;
            this.stxtBoxPrtOpenVoltLower.Location = new System.Drawing.Point(8, 264);
            this.stxtBoxPrtOpenVoltLower.Name = "stxtBoxPrtOpenVoltLower";
            this.stxtBoxPrtOpenVoltLower.Size = new System.Drawing.Size(77, 12);
            this.stxtBoxPrtOpenVoltLower.TabIndex = 127;
            this.stxtBoxPrtOpenVoltLower.Text = "开路电压下限";
            this.stxtBoxPrtOpenVoltLower.Visible = false;
            // 
            // itxtBoxPrtOpenVoltUpper
            // 
            this.itxtBoxPrtOpenVoltUpper.Location = new System.Drawing.Point(91, 258);
            this.itxtBoxPrtOpenVoltUpper.MaxLength = 8;
            this.itxtBoxPrtOpenVoltUpper.Name = "itxtBoxPrtOpenVoltUpper";
            this.itxtBoxPrtOpenVoltUpper.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxPrtOpenVoltUpper.TabIndex = 126;
            this.itxtBoxPrtOpenVoltUpper.Visible = false;
            this.itxtBoxPrtOpenVoltUpper.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            this.itxtBoxPrtOpenVoltUpper.Leave += new System.EventHandler(this.StopCondParam_PrtOpenVoltUpper_Leave);
            // 
            // stxtBoxPrtOpenVoltUpper
            // 
            this.stxtBoxPrtOpenVoltUpper.AutoSize = true;
            this.stxtBoxPrtOpenVoltUpper.Location = new System.Drawing.Point(8, 265);
            this.stxtBoxPrtOpenVoltUpper.Name = "stxtBoxPrtOpenVoltUpper";
            this.stxtBoxPrtOpenVoltUpper.Size = new System.Drawing.Size(77, 12);
            this.stxtBoxPrtOpenVoltUpper.TabIndex = 124;
            this.stxtBoxPrtOpenVoltUpper.Text = "开路电压上限";
            this.stxtBoxPrtOpenVoltUpper.Visible = false;
            // 
            // gpbRecordPrm
            // 
            this.gpbRecordPrm.Controls.Add(this.stxtUnitCurrRecord);
            this.gpbRecordPrm.Controls.Add(this.stxtUnitVoltRecord);
            this.gpbRecordPrm.Controls.Add(this.itxtBoxRcrCurr);
            this.gpbRecordPrm.Controls.Add(this.stxtRecordTime);
            this.gpbRecordPrm.Controls.Add(this.stxtRecordCurr);
            this.gpbRecordPrm.Controls.Add(this.itxtBoxRcrVolt);
            this.gpbRecordPrm.Controls.Add(this.label8);
            this.gpbRecordPrm.Controls.Add(this.stxtRecordVolt);
            this.gpbRecordPrm.Controls.Add(this.itxtBoxRcrTime);
            this.gpbRecordPrm.Location = new System.Drawing.Point(6, 402);
            this.gpbRecordPrm.Name = "gpbRecordPrm";
            this.gpbRecordPrm.Size = new System.Drawing.Size(190, 86);
            this.gpbRecordPrm.TabIndex = 131;
            this.gpbRecordPrm.TabStop = false;
            this.gpbRecordPrm.Text = "记录条件";
            // 
            // stxtUnitCurrRecord
            // 
            this.stxtUnitCurrRecord.AutoSize = true;
            this.stxtUnitCurrRecord.Location = new System.Drawing.Point(166, 62);
            this.stxtUnitCurrRecord.Name = "stxtUnitCurrRecord";
            this.stxtUnitCurrRecord.Size = new System.Drawing.Size(17, 12);
            this.stxtUnitCurrRecord.TabIndex = 123;
            this.stxtUnitCurrRecord.Text = "mA";
            // 
            // stxtUnitVoltRecord
            // 
            this.stxtUnitVoltRecord.AutoSize = true;
            this.stxtUnitVoltRecord.Location = new System.Drawing.Point(167, 37);
            this.stxtUnitVoltRecord.Name = "stxtUnitVoltRecord";
            this.stxtUnitVoltRecord.Size = new System.Drawing.Size(11, 12);
            this.stxtUnitVoltRecord.TabIndex = 130;
            this.stxtUnitVoltRecord.Text = "V";
            // 
            // itxtBoxRcrCurr
            // 
            this.itxtBoxRcrCurr.Location = new System.Drawing.Point(91, 59);
            this.itxtBoxRcrCurr.MaxLength = 8;
            this.itxtBoxRcrCurr.Name = "itxtBoxRcrCurr";
            this.itxtBoxRcrCurr.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxRcrCurr.TabIndex = 122;
            this.itxtBoxRcrCurr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            this.itxtBoxRcrCurr.Leave += new System.EventHandler(this.itxtBoxRcrCurr_Leave);
            // 
            // stxtRecordTime
            // 
            this.stxtRecordTime.AutoSize = true;
            this.stxtRecordTime.Location = new System.Drawing.Point(8, 17);
            this.stxtRecordTime.Name = "stxtRecordTime";
            this.stxtRecordTime.Size = new System.Drawing.Size(53, 12);
            this.stxtRecordTime.TabIndex = 127;
            this.stxtRecordTime.Text = "采样时间";
            // 
            // stxtRecordCurr
            // 
            this.stxtRecordCurr.AutoSize = true;
            this.stxtRecordCurr.Location = new System.Drawing.Point(8, 63);
            this.stxtRecordCurr.Name = "stxtRecordCurr";
            this.stxtRecordCurr.Size = new System.Drawing.Size(53, 12);
            this.stxtRecordCurr.TabIndex = 121;
            this.stxtRecordCurr.Text = "采样电流";
            // 
            // itxtBoxRcrVolt
            // 
            this.itxtBoxRcrVolt.Location = new System.Drawing.Point(91, 35);
            this.itxtBoxRcrVolt.MaxLength = 8;
            this.itxtBoxRcrVolt.Name = "itxtBoxRcrVolt";
            this.itxtBoxRcrVolt.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxRcrVolt.TabIndex = 125;
            this.itxtBoxRcrVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            this.itxtBoxRcrVolt.Leave += new System.EventHandler(this.itxtBoxRcrVolt_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(167, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(11, 12);
            this.label8.TabIndex = 129;
            this.label8.Text = "S";
            // 
            // stxtRecordVolt
            // 
            this.stxtRecordVolt.AutoSize = true;
            this.stxtRecordVolt.Location = new System.Drawing.Point(8, 40);
            this.stxtRecordVolt.Name = "stxtRecordVolt";
            this.stxtRecordVolt.Size = new System.Drawing.Size(53, 12);
            this.stxtRecordVolt.TabIndex = 124;
            this.stxtRecordVolt.Text = "采样电压";
            // 
            // itxtBoxRcrTime
            // 
            this.itxtBoxRcrTime.Location = new System.Drawing.Point(91, 13);
            this.itxtBoxRcrTime.MaxLength = 8;
            this.itxtBoxRcrTime.Name = "itxtBoxRcrTime";
            this.itxtBoxRcrTime.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxRcrTime.TabIndex = 128;
            this.itxtBoxRcrTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            this.itxtBoxRcrTime.Leave += new System.EventHandler(this.itxtBoxRcrTime_Leave);
            // 
            // btnParamToStepType
            // 
            this.btnParamToStepType.Location = new System.Drawing.Point(7, 526);
            this.btnParamToStepType.Name = "btnParamToStepType";
            this.btnParamToStepType.Size = new System.Drawing.Size(180, 28);
            this.btnParamToStepType.TabIndex = 44;
            this.btnParamToStepType.Text = "应用于";
            this.btnParamToStepType.UseVisualStyleBackColor = true;
            this.btnParamToStepType.Click += new System.EventHandler(this.btnParamToStepType_Click);
            // 
            // itxtNominalCapacity
            // 
            this.itxtNominalCapacity.Location = new System.Drawing.Point(88, 696);
            this.itxtNominalCapacity.MaxLength = 6;
            this.itxtNominalCapacity.Name = "itxtNominalCapacity";
            this.itxtNominalCapacity.Size = new System.Drawing.Size(102, 21);
            this.itxtNominalCapacity.TabIndex = 24;
            this.itxtNominalCapacity.Text = "2500";
            this.itxtNominalCapacity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.itxtNominalCapacity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            // 
            // cBoxRateStatic
            // 
            this.cBoxRateStatic.AutoSize = true;
            this.cBoxRateStatic.Location = new System.Drawing.Point(1068, 668);
            this.cBoxRateStatic.Name = "cBoxRateStatic";
            this.cBoxRateStatic.Size = new System.Drawing.Size(48, 16);
            this.cBoxRateStatic.TabIndex = 47;
            this.cBoxRateStatic.Text = "静态";
            this.cBoxRateStatic.UseVisualStyleBackColor = true;
            this.cBoxRateStatic.Visible = false;
            this.cBoxRateStatic.CheckedChanged += new System.EventHandler(this.cBoxRateCurr_CheckedChanged);
            // 
            // CBoxRateDynamic
            // 
            this.CBoxRateDynamic.AutoSize = true;
            this.CBoxRateDynamic.Location = new System.Drawing.Point(1068, 698);
            this.CBoxRateDynamic.Name = "CBoxRateDynamic";
            this.CBoxRateDynamic.Size = new System.Drawing.Size(48, 16);
            this.CBoxRateDynamic.TabIndex = 48;
            this.CBoxRateDynamic.Text = "动态";
            this.CBoxRateDynamic.UseVisualStyleBackColor = true;
            this.CBoxRateDynamic.Visible = false;
            this.CBoxRateDynamic.CheckedChanged += new System.EventHandler(this.CBoxAutoCurr_CheckedChanged);
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabMainPage);
            this.tabControlMain.Controls.Add(this.tabConstomVarPage);
            this.tabControlMain.Controls.Add(this.tabDBCFilePage);
            this.tabControlMain.Controls.Add(this.tabRTDataPage);
            this.tabControlMain.Controls.Add(this.tabRecordDataPage);
            this.tabControlMain.Controls.Add(this.tabNGParameter);
            this.tabControlMain.Location = new System.Drawing.Point(191, 37);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1296, 618);
            this.tabControlMain.TabIndex = 50;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.tabControlMain_SelectedIndexChanged);
            // 
            // tabMainPage
            // 
            this.tabMainPage.Controls.Add(this.gpbParam);
            this.tabMainPage.Controls.Add(this.listDftStyleStepCfg);
            this.tabMainPage.Controls.Add(this.listDftStyleChlInfo);
            this.tabMainPage.Location = new System.Drawing.Point(4, 22);
            this.tabMainPage.Name = "tabMainPage";
            this.tabMainPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabMainPage.Size = new System.Drawing.Size(1288, 592);
            this.tabMainPage.TabIndex = 0;
            this.tabMainPage.Text = "主工步行";
            this.tabMainPage.UseVisualStyleBackColor = true;
            // 
            // gpbParam
            // 
            this.gpbParam.Controls.Add(this.gpbTemp);
            this.gpbParam.Controls.Add(this.btnProfessPrt);
            this.gpbParam.Controls.Add(this.gpbMainChlCondCfg);
            this.gpbParam.Controls.Add(this.btnParamToStepType);
            this.gpbParam.Controls.Add(this.gpbRecordPrm);
            this.gpbParam.Controls.Add(this.btnPrtParamToAll);
            this.gpbParam.Location = new System.Drawing.Point(1084, 7);
            this.gpbParam.Name = "gpbParam";
            this.gpbParam.Size = new System.Drawing.Size(202, 582);
            this.gpbParam.TabIndex = 134;
            this.gpbParam.TabStop = false;
            // 
            // gpbTemp
            // 
            this.gpbTemp.Controls.Add(this.itxtBoxTempKeep);
            this.gpbTemp.Controls.Add(this.stxtTempKeep);
            this.gpbTemp.Controls.Add(this.label6);
            this.gpbTemp.Controls.Add(this.itxtBoxTempWave);
            this.gpbTemp.Controls.Add(this.stxtTempWave);
            this.gpbTemp.Controls.Add(this.label5);
            this.gpbTemp.Controls.Add(this.itxtBoxWorkTemp);
            this.gpbTemp.Controls.Add(this.stxtWorkTemp);
            this.gpbTemp.Controls.Add(this.label3);
            this.gpbTemp.Location = new System.Drawing.Point(7, 308);
            this.gpbTemp.Name = "gpbTemp";
            this.gpbTemp.Size = new System.Drawing.Size(189, 89);
            this.gpbTemp.TabIndex = 133;
            this.gpbTemp.TabStop = false;
            this.gpbTemp.Text = "温度控制";
            // 
            // itxtBoxTempKeep
            // 
            this.itxtBoxTempKeep.Location = new System.Drawing.Point(90, 62);
            this.itxtBoxTempKeep.MaxLength = 6;
            this.itxtBoxTempKeep.Name = "itxtBoxTempKeep";
            this.itxtBoxTempKeep.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxTempKeep.TabIndex = 143;
            this.itxtBoxTempKeep.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            this.itxtBoxTempKeep.Leave += new System.EventHandler(this.itxtBoxTempKeep_Leave);
            // 
            // stxtTempKeep
            // 
            this.stxtTempKeep.AutoSize = true;
            this.stxtTempKeep.Location = new System.Drawing.Point(7, 68);
            this.stxtTempKeep.Name = "stxtTempKeep";
            this.stxtTempKeep.Size = new System.Drawing.Size(53, 12);
            this.stxtTempKeep.TabIndex = 142;
            this.stxtTempKeep.Text = "稳定时间";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(166, 67);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(11, 12);
            this.label6.TabIndex = 144;
            this.label6.Text = "S";
            // 
            // itxtBoxTempWave
            // 
            this.itxtBoxTempWave.Location = new System.Drawing.Point(90, 37);
            this.itxtBoxTempWave.MaxLength = 6;
            this.itxtBoxTempWave.Name = "itxtBoxTempWave";
            this.itxtBoxTempWave.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxTempWave.TabIndex = 140;
            this.itxtBoxTempWave.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtIntDecimalControl_KeyPress);
            this.itxtBoxTempWave.Leave += new System.EventHandler(this.itxtBoxTempWave_Leave);
            // 
            // stxtTempWave
            // 
            this.stxtTempWave.AutoSize = true;
            this.stxtTempWave.Location = new System.Drawing.Point(7, 43);
            this.stxtTempWave.Name = "stxtTempWave";
            this.stxtTempWave.Size = new System.Drawing.Size(53, 12);
            this.stxtTempWave.TabIndex = 139;
            this.stxtTempWave.Text = "波动范围";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(164, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 141;
            this.label5.Text = "℃";
            // 
            // itxtBoxWorkTemp
            // 
            this.itxtBoxWorkTemp.Location = new System.Drawing.Point(90, 14);
            this.itxtBoxWorkTemp.MaxLength = 6;
            this.itxtBoxWorkTemp.Name = "itxtBoxWorkTemp";
            this.itxtBoxWorkTemp.Size = new System.Drawing.Size(70, 21);
            this.itxtBoxWorkTemp.TabIndex = 137;
            this.itxtBoxWorkTemp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtIntDecimalControl_KeyPress);
            this.itxtBoxWorkTemp.Leave += new System.EventHandler(this.itxtBoxWorkTemp_Leave);
            // 
            // stxtWorkTemp
            // 
            this.stxtWorkTemp.AutoSize = true;
            this.stxtWorkTemp.Location = new System.Drawing.Point(7, 18);
            this.stxtWorkTemp.Name = "stxtWorkTemp";
            this.stxtWorkTemp.Size = new System.Drawing.Size(53, 12);
            this.stxtWorkTemp.TabIndex = 136;
            this.stxtWorkTemp.Text = "工作温度";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(164, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 138;
            this.label3.Text = "℃";
            // 
            // btnProfessPrt
            // 
            this.btnProfessPrt.Location = new System.Drawing.Point(7, 494);
            this.btnProfessPrt.Name = "btnProfessPrt";
            this.btnProfessPrt.Size = new System.Drawing.Size(180, 28);
            this.btnProfessPrt.TabIndex = 132;
            this.btnProfessPrt.Text = "专业保护";
            this.btnProfessPrt.UseVisualStyleBackColor = true;
            this.btnProfessPrt.Click += new System.EventHandler(this.btnProfessPrt_Click);
            // 
            // btnPrtParamToAll
            // 
            this.btnPrtParamToAll.Location = new System.Drawing.Point(7, 554);
            this.btnPrtParamToAll.Name = "btnPrtParamToAll";
            this.btnPrtParamToAll.Size = new System.Drawing.Size(180, 28);
            this.btnPrtParamToAll.TabIndex = 51;
            this.btnPrtParamToAll.Text = "应用于所有工步";
            this.btnPrtParamToAll.UseVisualStyleBackColor = true;
            this.btnPrtParamToAll.Click += new System.EventHandler(this.btnPrtParamToAll_Click);
            // 
            // tabConstomVarPage
            // 
            this.tabConstomVarPage.Controls.Add(this.panel1);
            this.tabConstomVarPage.Location = new System.Drawing.Point(4, 22);
            this.tabConstomVarPage.Name = "tabConstomVarPage";
            this.tabConstomVarPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabConstomVarPage.Size = new System.Drawing.Size(1288, 592);
            this.tabConstomVarPage.TabIndex = 1;
            this.tabConstomVarPage.Text = "自定义变量";
            this.tabConstomVarPage.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1286, 590);
            this.panel1.TabIndex = 0;
            // 
            // tabDBCFilePage
            // 
            this.tabDBCFilePage.Controls.Add(this.panel2);
            this.tabDBCFilePage.Location = new System.Drawing.Point(4, 22);
            this.tabDBCFilePage.Name = "tabDBCFilePage";
            this.tabDBCFilePage.Padding = new System.Windows.Forms.Padding(3);
            this.tabDBCFilePage.Size = new System.Drawing.Size(1288, 592);
            this.tabDBCFilePage.TabIndex = 2;
            this.tabDBCFilePage.Text = "编辑DBC协议";
            this.tabDBCFilePage.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1286, 590);
            this.panel2.TabIndex = 0;
            // 
            // tabRTDataPage
            // 
            this.tabRTDataPage.Controls.Add(this.panel3);
            this.tabRTDataPage.Location = new System.Drawing.Point(4, 22);
            this.tabRTDataPage.Name = "tabRTDataPage";
            this.tabRTDataPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabRTDataPage.Size = new System.Drawing.Size(1288, 592);
            this.tabRTDataPage.TabIndex = 3;
            this.tabRTDataPage.Text = "数据显示";
            this.tabRTDataPage.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1286, 590);
            this.panel3.TabIndex = 0;
            // 
            // tabRecordDataPage
            // 
            this.tabRecordDataPage.Controls.Add(this.panel4);
            this.tabRecordDataPage.Location = new System.Drawing.Point(4, 22);
            this.tabRecordDataPage.Name = "tabRecordDataPage";
            this.tabRecordDataPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabRecordDataPage.Size = new System.Drawing.Size(1288, 592);
            this.tabRecordDataPage.TabIndex = 4;
            this.tabRecordDataPage.Text = "数据记录";
            this.tabRecordDataPage.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1286, 590);
            this.panel4.TabIndex = 0;
            // 
            // tabNGParameter
            // 
            this.tabNGParameter.Controls.Add(this.panel8);
            this.tabNGParameter.Location = new System.Drawing.Point(4, 22);
            this.tabNGParameter.Name = "tabNGParameter";
            this.tabNGParameter.Padding = new System.Windows.Forms.Padding(3);
            this.tabNGParameter.Size = new System.Drawing.Size(1288, 592);
            this.tabNGParameter.TabIndex = 8;
            this.tabNGParameter.Text = "NG参数";
            this.tabNGParameter.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1286, 590);
            this.panel8.TabIndex = 0;
            // 
            // tabRecordDetailPage
            // 
            this.tabRecordDetailPage.Controls.Add(this.panel6);
            this.tabRecordDetailPage.Location = new System.Drawing.Point(4, 22);
            this.tabRecordDetailPage.Name = "tabRecordDetailPage";
            this.tabRecordDetailPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabRecordDetailPage.Size = new System.Drawing.Size(1288, 592);
            this.tabRecordDetailPage.TabIndex = 6;
            this.tabRecordDetailPage.Text = "详细记录";
            this.tabRecordDetailPage.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1286, 590);
            this.panel6.TabIndex = 0;
            // 
            // tabPageProtect
            // 
            this.tabPageProtect.Controls.Add(this.panel7);
            this.tabPageProtect.Location = new System.Drawing.Point(4, 22);
            this.tabPageProtect.Name = "tabPageProtect";
            this.tabPageProtect.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageProtect.Size = new System.Drawing.Size(1288, 592);
            this.tabPageProtect.TabIndex = 7;
            this.tabPageProtect.Text = "tabPageProtect";
            this.tabPageProtect.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1286, 590);
            this.panel7.TabIndex = 0;
            // 
            // textBoxBarcode
            // 
            this.textBoxBarcode.Enabled = false;
            this.textBoxBarcode.Location = new System.Drawing.Point(741, 696);
            this.textBoxBarcode.Name = "textBoxBarcode";
            this.textBoxBarcode.ReadOnly = true;
            this.textBoxBarcode.Size = new System.Drawing.Size(163, 21);
            this.textBoxBarcode.TabIndex = 53;
            this.textBoxBarcode.Text = "0";
            this.textBoxBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtCopyControl_KeyPress);
            // 
            // stxtBarcode
            // 
            this.stxtBarcode.AutoSize = true;
            this.stxtBarcode.Location = new System.Drawing.Point(670, 700);
            this.stxtBarcode.Name = "stxtBarcode";
            this.stxtBarcode.Size = new System.Drawing.Size(53, 12);
            this.stxtBarcode.TabIndex = 54;
            this.stxtBarcode.Text = "电池条码";
            // 
            // stxtFileName
            // 
            this.stxtFileName.AutoSize = true;
            this.stxtFileName.Location = new System.Drawing.Point(670, 672);
            this.stxtFileName.Name = "stxtFileName";
            this.stxtFileName.Size = new System.Drawing.Size(53, 12);
            this.stxtFileName.TabIndex = 56;
            this.stxtFileName.Text = "文件名称";
            // 
            // itxtFileName
            // 
            this.itxtFileName.Enabled = false;
            this.itxtFileName.Location = new System.Drawing.Point(741, 668);
            this.itxtFileName.Name = "itxtFileName";
            this.itxtFileName.ReadOnly = true;
            this.itxtFileName.Size = new System.Drawing.Size(163, 21);
            this.itxtFileName.TabIndex = 55;
            this.itxtFileName.Text = "FileName";
            this.itxtFileName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtstringControl_KeyPress);
            // 
            // btnBindStepFile
            // 
            this.btnBindStepFile.Location = new System.Drawing.Point(1122, 665);
            this.btnBindStepFile.Name = "btnBindStepFile";
            this.btnBindStepFile.Size = new System.Drawing.Size(110, 50);
            this.btnBindStepFile.TabIndex = 135;
            this.btnBindStepFile.Text = "加载至工步";
            this.btnBindStepFile.UseVisualStyleBackColor = true;
            this.btnBindStepFile.Click += new System.EventHandler(this.btnBindStepFile_Click);
            // 
            // cBoxUpload
            // 
            this.cBoxUpload.AutoSize = true;
            this.cBoxUpload.Checked = true;
            this.cBoxUpload.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBoxUpload.Location = new System.Drawing.Point(929, 670);
            this.cBoxUpload.Name = "cBoxUpload";
            this.cBoxUpload.Size = new System.Drawing.Size(72, 16);
            this.cBoxUpload.TabIndex = 136;
            this.cBoxUpload.Text = "生成数据";
            this.cBoxUpload.UseVisualStyleBackColor = true;
            // 
            // itxtNDAPath
            // 
            this.itxtNDAPath.Enabled = false;
            this.itxtNDAPath.Location = new System.Drawing.Point(852, 7);
            this.itxtNDAPath.Name = "itxtNDAPath";
            this.itxtNDAPath.ReadOnly = true;
            this.itxtNDAPath.Size = new System.Drawing.Size(426, 21);
            this.itxtNDAPath.TabIndex = 137;
            this.itxtNDAPath.Text = "NDAPath";
            // 
            // stxtNDAPath
            // 
            this.stxtNDAPath.AutoSize = true;
            this.stxtNDAPath.Location = new System.Drawing.Point(753, 11);
            this.stxtNDAPath.Name = "stxtNDAPath";
            this.stxtNDAPath.Size = new System.Drawing.Size(71, 12);
            this.stxtNDAPath.TabIndex = 138;
            this.stxtNDAPath.Text = "NDA导出路径";
            // 
            // btnOpenNDAPath
            // 
            this.btnOpenNDAPath.Font = new System.Drawing.Font("宋体", 7.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOpenNDAPath.Location = new System.Drawing.Point(1280, 6);
            this.btnOpenNDAPath.Name = "btnOpenNDAPath";
            this.btnOpenNDAPath.Size = new System.Drawing.Size(32, 23);
            this.btnOpenNDAPath.TabIndex = 139;
            this.btnOpenNDAPath.Text = "...";
            this.btnOpenNDAPath.UseVisualStyleBackColor = true;
            this.btnOpenNDAPath.Click += new System.EventHandler(this.btnOpenNDAPath_Click);
            // 
            // labelMaxChgVolt
            // 
            this.labelMaxChgVolt.AutoSize = true;
            this.labelMaxChgVolt.Location = new System.Drawing.Point(917, 701);
            this.labelMaxChgVolt.Name = "labelMaxChgVolt";
            this.labelMaxChgVolt.Size = new System.Drawing.Size(53, 12);
            this.labelMaxChgVolt.TabIndex = 140;
            this.labelMaxChgVolt.Text = "限制电压";
            // 
            // itxtMaxChgVolt
            // 
            this.itxtMaxChgVolt.Location = new System.Drawing.Point(977, 696);
            this.itxtMaxChgVolt.MaxLength = 5;
            this.itxtMaxChgVolt.Name = "itxtMaxChgVolt";
            this.itxtMaxChgVolt.Size = new System.Drawing.Size(51, 21);
            this.itxtMaxChgVolt.TabIndex = 141;
            this.itxtMaxChgVolt.Text = "0";
            this.itxtMaxChgVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.itxtMaxChgVolt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtDecimalControl_KeyPress);
            // 
            // labelMaxChgVoltUnit
            // 
            this.labelMaxChgVoltUnit.AutoSize = true;
            this.labelMaxChgVoltUnit.Location = new System.Drawing.Point(1037, 700);
            this.labelMaxChgVoltUnit.Name = "labelMaxChgVoltUnit";
            this.labelMaxChgVoltUnit.Size = new System.Drawing.Size(11, 12);
            this.labelMaxChgVoltUnit.TabIndex = 142;
            this.labelMaxChgVoltUnit.Text = "V";
            // 
            // btnExpCSV
            // 
            this.btnExpCSV.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExpCSV.BackgroundImage")));
            this.btnExpCSV.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnExpCSV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExpCSV.Location = new System.Drawing.Point(723, 6);
            this.btnExpCSV.Name = "btnExpCSV";
            this.btnExpCSV.Size = new System.Drawing.Size(20, 21);
            this.btnExpCSV.TabIndex = 143;
            this.btnExpCSV.UseVisualStyleBackColor = true;
            this.btnExpCSV.Click += new System.EventHandler(this.btnExpCSV_Click);
            this.btnExpCSV.MouseEnter += new System.EventHandler(this.btnExpCSV_MouseEnter);
            // 
            // cmbMove
            // 
            this.cmbMove.FormattingEnabled = true;
            this.cmbMove.Location = new System.Drawing.Point(1318, 7);
            this.cmbMove.Name = "cmbMove";
            this.cmbMove.Size = new System.Drawing.Size(128, 20);
            this.cmbMove.TabIndex = 144;
            this.cmbMove.SelectedValueChanged += new System.EventHandler(this.cmbMove_SelectedValueChanged);
            // 
            // ucDefaultStepStyleWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmbMove);
            this.Controls.Add(this.btnExpCSV);
            this.Controls.Add(this.labelMaxChgVoltUnit);
            this.Controls.Add(this.itxtMaxChgVolt);
            this.Controls.Add(this.labelMaxChgVolt);
            this.Controls.Add(this.btnOpenNDAPath);
            this.Controls.Add(this.stxtNDAPath);
            this.Controls.Add(this.itxtNDAPath);
            this.Controls.Add(this.cBoxUpload);
            this.Controls.Add(this.btnBindStepFile);
            this.Controls.Add(this.stxtFileName);
            this.Controls.Add(this.itxtFileName);
            this.Controls.Add(this.stxtBarcode);
            this.Controls.Add(this.textBoxBarcode);
            this.Controls.Add(this.comboxDefStyleHistoryStepFiles);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.CBoxRateDynamic);
            this.Controls.Add(this.cBoxRateStatic);
            this.Controls.Add(this.gpbDefStyleHeadSplitLine);
            this.Controls.Add(this.gBoxProjectInfo);
            this.Controls.Add(this.itxtActiveMaterial);
            this.Controls.Add(this.itxtNominalCapacity);
            this.Controls.Add(this.itxtTestName);
            this.Controls.Add(this.itxtBatteryBatch);
            this.Controls.Add(this.itxtBatteryModel);
            this.Controls.Add(this.itxtStartStepIdx);
            this.Controls.Add(this.gpbDefStyleTailSplitLine);
            this.Controls.Add(this.stxtDefStyleHistoryStepFiles);
            this.Controls.Add(this.stxtActiveMaterialUnit);
            this.Controls.Add(this.stxtNominalCapacityUnit);
            this.Controls.Add(this.stxtStartStepIdx);
            this.Controls.Add(this.stxtActiveMaterial);
            this.Controls.Add(this.stxtNominalCapacity);
            this.Controls.Add(this.stxtTestName);
            this.Controls.Add(this.stxtBatteryBatch);
            this.Controls.Add(this.stxtBatteryModel);
            this.Location = new System.Drawing.Point(3, 8);
            this.Name = "ucDefaultStepStyleWindow";
            this.Size = new System.Drawing.Size(1490, 718);
            this.Load += new System.EventHandler(this.ucDefaultStepStyleWindow_Load);
            this.menuOnList.ResumeLayout(false);
            this.gBoxProjectInfo.ResumeLayout(false);
            this.gBoxProjectInfo.PerformLayout();
            this.tabControlFile.ResumeLayout(false);
            this.tabPageFile.ResumeLayout(false);
            this.tabPageDBC.ResumeLayout(false);
            this.gpbMainChlCondCfg.ResumeLayout(false);
            this.gpbMainChlCondCfg.PerformLayout();
            this.gpbRecordPrm.ResumeLayout(false);
            this.gpbRecordPrm.PerformLayout();
            this.tabControlMain.ResumeLayout(false);
            this.tabMainPage.ResumeLayout(false);
            this.gpbParam.ResumeLayout(false);
            this.gpbTemp.ResumeLayout(false);
            this.gpbTemp.PerformLayout();
            this.tabConstomVarPage.ResumeLayout(false);
            this.tabDBCFilePage.ResumeLayout(false);
            this.tabRTDataPage.ResumeLayout(false);
            this.tabRecordDataPage.ResumeLayout(false);
            this.tabNGParameter.ResumeLayout(false);
            this.tabRecordDetailPage.ResumeLayout(false);
            this.tabPageProtect.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label stxtRootPath;
        private System.Windows.Forms.Label stxtProjectName;
        private System.Windows.Forms.TextBox txtRootPathInput;
        private System.Windows.Forms.Button btnEditRootPath;
        private System.Windows.Forms.Button btnEditProjectName;
        private System.Windows.Forms.Button btnCreateStepFile;
        private System.Windows.Forms.Button btnDelStepFile;
        private System.Windows.Forms.ContextMenuStrip menuOnList;
        private System.Windows.Forms.Label stxtBatteryModel;
        private System.Windows.Forms.Label stxtBatteryBatch;
        private System.Windows.Forms.Label stxtTestName;
        private System.Windows.Forms.Label stxtNominalCapacity;
        private System.Windows.Forms.Label stxtActiveMaterial;
        private System.Windows.Forms.Label stxtStartStepIdx;
        private System.Windows.Forms.ToolTip ttpWarning;
        private System.Windows.Forms.ToolTip ttpBtnInfo;
        private System.Windows.Forms.Label stxtDefStyleHistoryStepFiles;
        private System.Windows.Forms.ComboBox comboxDefStyleHistoryStepFiles;
        private System.Windows.Forms.Button btnCopyStepFile;
        private System.Windows.Forms.Button btnSaveAsStepFile;
        private System.Windows.Forms.GroupBox gpbDefStyleHeadSplitLine;
        private System.Windows.Forms.GroupBox gpbDefStyleTailSplitLine;
        private System.Windows.Forms.ComboBox itxtProjectNameInput;
        private System.Windows.Forms.GroupBox gBoxProjectInfo;
        private System.Windows.Forms.ListView listDftStyleChlInfo;
        private System.Windows.Forms.Label label31;
        public System.Windows.Forms.ListView listStepFileList;
        public System.Windows.Forms.ListView listDftStyleStepCfg;
        public System.Windows.Forms.Label stxtUnitEng;
        public System.Windows.Forms.Label stxtUnitCap;
        private System.Windows.Forms.Label label35;
        public System.Windows.Forms.Label stxtUnitCurrLow;
        public System.Windows.Forms.Label stxtUnitCurrUpper;
        private System.Windows.Forms.Label label32;
        public System.Windows.Forms.Label label29;
        public System.Windows.Forms.Label stxtUnitVoltLow;
        public System.Windows.Forms.Label stxtUnitVolt;
        public System.Windows.Forms.TextBox itxtBoxPrtCurrDiff;
        public System.Windows.Forms.TextBox itxtBoxPrtVoltDiff;
        public System.Windows.Forms.Label stxtPrtCurrDiff;
        public System.Windows.Forms.Label stxtPrtVoltDiff;
        public System.Windows.Forms.TextBox itxtBoxPrtTempLower;
        public System.Windows.Forms.TextBox itxtBoxPrtEngUpper;
        public System.Windows.Forms.TextBox itxtBoxPrtTempUpper;
        public System.Windows.Forms.Label stxtPrtTemptureLower;
        public System.Windows.Forms.Label stxtPrtTemptureUper;
        public System.Windows.Forms.Label stxtPrtEngUper;
        public System.Windows.Forms.TextBox itxtBoxPrtCapUpper;
        public System.Windows.Forms.TextBox itxtBoxPrtCurrLower;
        public System.Windows.Forms.TextBox itxtBoxPrtCurrUpper;
        public System.Windows.Forms.TextBox itxtBoxPrtVoltUpper;
        public System.Windows.Forms.TextBox itxtBoxPrtVoltLower;
        public System.Windows.Forms.Label stxtPrtCapUper;
        public System.Windows.Forms.Label stxtPrtCurrLower;
        public System.Windows.Forms.Label stxtPrtCurrUper;
        public System.Windows.Forms.Label stxtPrtVoltLower;
        public System.Windows.Forms.Label stxtPrtVoltUper;
        private System.Windows.Forms.GroupBox gpbMainChlCondCfg;
        public System.Windows.Forms.Label stxtUnitVoltSingleLow;
        public System.Windows.Forms.Label label40;
        public System.Windows.Forms.Label label25;
        public System.Windows.Forms.Label stxtBoxPrtSingleVoltLower;
        public System.Windows.Forms.TextBox itxtBoxPrtSingleVoltLower;
        public System.Windows.Forms.Label stxtBoxPrtSingleVoltUpper;
        public System.Windows.Forms.Label stxtUnitVoltSingleUpper;
        public System.Windows.Forms.Label label28;
        public System.Windows.Forms.TextBox itxtBoxPrtSingleVoltUpper;
        public System.Windows.Forms.TextBox itxtBoxPrtVoltInspect;
        public System.Windows.Forms.Label stxtBoxPrtVoltInspect;
        public System.Windows.Forms.TextBox itxtBoxPrtOpenVoltLower;
        public System.Windows.Forms.Label stxtBoxPrtOpenVoltLower;
        public System.Windows.Forms.TextBox itxtBoxPrtOpenVoltUpper;
        public System.Windows.Forms.Label stxtBoxPrtOpenVoltUpper;
        public System.Windows.Forms.TextBox itxtBoxRcrCurr;
        public System.Windows.Forms.Label stxtRecordCurr;
        public System.Windows.Forms.Label stxtRecordVolt;
        public System.Windows.Forms.TextBox itxtBoxRcrVolt;
        public System.Windows.Forms.Label stxtRecordTime;
        public System.Windows.Forms.TextBox itxtBoxRcrTime;
        public System.Windows.Forms.Label label8;
        public System.Windows.Forms.Label stxtUnitCurrRecord;
        public System.Windows.Forms.Label stxtUnitVoltRecord;
        private System.Windows.Forms.GroupBox gpbRecordPrm;
        private System.Windows.Forms.Button btnParamToStepType;
        private System.Windows.Forms.TextBox itxtNominalCapacity;
        private System.Windows.Forms.CheckBox cBoxRateStatic;
        private System.Windows.Forms.CheckBox CBoxRateDynamic;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabMainPage;
        private System.Windows.Forms.TabPage tabConstomVarPage;
        private System.Windows.Forms.TabPage tabDBCFilePage;
        private System.Windows.Forms.TextBox textBoxBarcode;
        private System.Windows.Forms.Label stxtBarcode;
        private System.Windows.Forms.TabPage tabRTDataPage;
        private System.Windows.Forms.TabPage tabRecordDataPage;
        private System.Windows.Forms.TabPage tabNGParameter;
        private System.Windows.Forms.TabControl tabControlFile;
        private System.Windows.Forms.TabPage tabPageFile;
        private System.Windows.Forms.TabPage tabPageDBC;
        public System.Windows.Forms.ListView listView_DBCFileList;
        private System.Windows.Forms.Button btnSaveFile;
        private System.Windows.Forms.ColumnHeader stepFileName;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader emptyField;
        private System.Windows.Forms.ColumnHeader stepOption;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.GroupBox gpbParam;
        private System.Windows.Forms.GroupBox gpbTemp;
        private System.Windows.Forms.TextBox itxtBoxTempKeep;
        private System.Windows.Forms.Label stxtTempKeep;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox itxtBoxTempWave;
        private System.Windows.Forms.Label stxtTempWave;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox itxtBoxWorkTemp;
        private System.Windows.Forms.Label stxtWorkTemp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabRecordDetailPage;
        private System.Windows.Forms.TabPage tabPageProtect;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label stxtFileName;
        private System.Windows.Forms.TextBox itxtFileName;
        private System.Windows.Forms.Button btnBindStepFile;
        private System.Windows.Forms.CheckBox cBoxUpload;
        private System.Windows.Forms.ColumnHeader stepIndex;
        private System.Windows.Forms.ColumnHeader stepName;
        private System.Windows.Forms.ColumnHeader stepParam;
        private System.Windows.Forms.ColumnHeader stepParamValue;
        private System.Windows.Forms.ColumnHeader stopCondition;
        private System.Windows.Forms.ColumnHeader stopCondOperation;
        private System.Windows.Forms.ColumnHeader stopOperationValue;
        private System.Windows.Forms.ColumnHeader stopDelayTime;
        private System.Windows.Forms.ColumnHeader toNextStep;
        private System.Windows.Forms.ColumnHeader stepSetVarValue;
        private System.Windows.Forms.ImageList imgListHight;
        private System.Windows.Forms.TextBox itxtStartStepIdx;
        private System.Windows.Forms.TextBox itxtBatteryModel;
        private System.Windows.Forms.TextBox itxtBatteryBatch;
        private System.Windows.Forms.TextBox itxtTestName;
        private System.Windows.Forms.TextBox itxtActiveMaterial;
        private System.Windows.Forms.Label stxtNominalCapacityUnit;
        private System.Windows.Forms.Label stxtActiveMaterialUnit;
        private System.Windows.Forms.ToolStripMenuItem menuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem menuItemInsertStep;
        private System.Windows.Forms.ColumnHeader InitParam;
        private System.Windows.Forms.ToolStripMenuItem menuItemDelRow;
        private System.Windows.Forms.ToolStripMenuItem menuItemCleanSteps;
        private System.Windows.Forms.ToolStripMenuItem menuItemCut;
        private System.Windows.Forms.ToolStripMenuItem menuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem menuItemCheckSteps;
        private System.Windows.Forms.Button btnProfessPrt;
        private System.Windows.Forms.TextBox itxtNDAPath;
        private System.Windows.Forms.Label stxtNDAPath;
        private System.Windows.Forms.Button btnOpenNDAPath;
        private System.Windows.Forms.Label labelMaxChgVolt;
        private System.Windows.Forms.TextBox itxtMaxChgVolt;
        private System.Windows.Forms.Label labelMaxChgVoltUnit;
        private System.Windows.Forms.Button btnExpCSV;
        private System.Windows.Forms.Button btnPrtParamToAll;
        private System.Windows.Forms.ComboBox cmbMove;
    }
}
