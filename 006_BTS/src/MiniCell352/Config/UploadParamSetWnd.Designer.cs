namespace BTS.MiniCell352.Config
{
    partial class UploadParamSetWnd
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadParamSetWnd));
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpUploadMesParam = new CommonCtrl.GroupBoxExBorder();
            this.contextMenuUploadParam = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewUploadParam = new CommonCtrl.DataGridViewNF();
            this.colUploadParamIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadParamType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colUploadParamUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadParamMesFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUploadParamStep = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.tcOterParamSetting = new System.Windows.Forms.TabControl();
            this.tpDcrSettings = new System.Windows.Forms.TabPage();
            this.gbDcrI2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDcrICycle2 = new System.Windows.Forms.Label();
            this.tbI2Cycle = new CommonCtrl.LimitTextBox();
            this.lblDcrICycleFrom2 = new System.Windows.Forms.Label();
            this.lblI2Time = new System.Windows.Forms.Label();
            this.tbI2Time = new CommonCtrl.LimitTextBox();
            this.rbI2Time = new System.Windows.Forms.RadioButton();
            this.lblI2Seq = new System.Windows.Forms.Label();
            this.tbI2Seq = new CommonCtrl.LimitTextBox();
            this.rbI2Seq = new System.Windows.Forms.RadioButton();
            this.rbI2LastRecord = new System.Windows.Forms.RadioButton();
            this.rbI2FirstRecord = new System.Windows.Forms.RadioButton();
            this.lblDcrIStep2 = new System.Windows.Forms.Label();
            this.tbI2Step = new CommonCtrl.LimitTextBox();
            this.lblDcrIStepFrom2 = new System.Windows.Forms.Label();
            this.gbDcrV2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDcrV2Cycle = new System.Windows.Forms.Label();
            this.tbV2Cycle = new CommonCtrl.LimitTextBox();
            this.lblDcrV2CycleFrom = new System.Windows.Forms.Label();
            this.lblV2Time = new System.Windows.Forms.Label();
            this.tbV2Time = new CommonCtrl.LimitTextBox();
            this.rbV2Time = new System.Windows.Forms.RadioButton();
            this.lblV2Seq = new System.Windows.Forms.Label();
            this.tbV2Seq = new CommonCtrl.LimitTextBox();
            this.rbV2Seq = new System.Windows.Forms.RadioButton();
            this.rbV2LastRecord = new System.Windows.Forms.RadioButton();
            this.rbV2FirstRecord = new System.Windows.Forms.RadioButton();
            this.lblDcrV2Step = new System.Windows.Forms.Label();
            this.tbV2Step = new CommonCtrl.LimitTextBox();
            this.lblDcrV2StepFrom = new System.Windows.Forms.Label();
            this.gbDcrI1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDcrICycle = new System.Windows.Forms.Label();
            this.tbI1Cycle = new CommonCtrl.LimitTextBox();
            this.lblDcrICycleFrom = new System.Windows.Forms.Label();
            this.lblI1Time = new System.Windows.Forms.Label();
            this.tbI1Time = new CommonCtrl.LimitTextBox();
            this.rbI1Time = new System.Windows.Forms.RadioButton();
            this.lblI1Seq = new System.Windows.Forms.Label();
            this.tbI1Seq = new CommonCtrl.LimitTextBox();
            this.rbI1Seq = new System.Windows.Forms.RadioButton();
            this.rbI1LastRecord = new System.Windows.Forms.RadioButton();
            this.rbI1FirstRecord = new System.Windows.Forms.RadioButton();
            this.lblDcrIStep = new System.Windows.Forms.Label();
            this.tbI1Step = new CommonCtrl.LimitTextBox();
            this.lblDcrIStepFrom = new System.Windows.Forms.Label();
            this.gbDcrV1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblDcrV1Cycle = new System.Windows.Forms.Label();
            this.tbV1Cycle = new CommonCtrl.LimitTextBox();
            this.lblDcrV1CycleFrom = new System.Windows.Forms.Label();
            this.lblV1Time = new System.Windows.Forms.Label();
            this.tbV1Time = new CommonCtrl.LimitTextBox();
            this.rbV1Time = new System.Windows.Forms.RadioButton();
            this.lblV1Seq = new System.Windows.Forms.Label();
            this.tbV1Seq = new CommonCtrl.LimitTextBox();
            this.rbV1Seq = new System.Windows.Forms.RadioButton();
            this.rbV1LastRecord = new System.Windows.Forms.RadioButton();
            this.rbV1FirstRecord = new System.Windows.Forms.RadioButton();
            this.lblDcrV1Step = new System.Windows.Forms.Label();
            this.tbV1Step = new CommonCtrl.LimitTextBox();
            this.lblDcrV1StepFrom = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpUploadMesParam.SuspendLayout();
            this.contextMenuUploadParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUploadParam)).BeginInit();
            this.tcOterParamSetting.SuspendLayout();
            this.tpDcrSettings.SuspendLayout();
            this.gbDcrI2.SuspendLayout();
            this.gbDcrV2.SuspendLayout();
            this.gbDcrI1.SuspendLayout();
            this.gbDcrV1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(160, 728);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 27);
            this.btnOK.TabIndex = 77;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(264, 728);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 27);
            this.btnCancel.TabIndex = 78;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpUploadMesParam
            // 
            this.grpUploadMesParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpUploadMesParam.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpUploadMesParam.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpUploadMesParam.ContextMenuStrip = this.contextMenuUploadParam;
            this.grpUploadMesParam.Controls.Add(this.dataGridViewUploadParam);
            this.grpUploadMesParam.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpUploadMesParam.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpUploadMesParam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpUploadMesParam.Location = new System.Drawing.Point(12, 12);
            this.grpUploadMesParam.Name = "grpUploadMesParam";
            this.grpUploadMesParam.Size = new System.Drawing.Size(516, 261);
            this.grpUploadMesParam.TabIndex = 76;
            this.grpUploadMesParam.TabStop = false;
            this.grpUploadMesParam.Text = "上传MES参数";
            // 
            // contextMenuUploadParam
            // 
            this.contextMenuUploadParam.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAdd,
            this.ToolStripMenuItemDelete});
            this.contextMenuUploadParam.Name = "contextMenuUploadParam";
            this.contextMenuUploadParam.Size = new System.Drawing.Size(101, 48);
            // 
            // ToolStripMenuItemAdd
            // 
            this.ToolStripMenuItemAdd.Name = "ToolStripMenuItemAdd";
            this.ToolStripMenuItemAdd.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItemAdd.Text = "添加";
            this.ToolStripMenuItemAdd.Click += new System.EventHandler(this.ToolStripMenuItemAdd_Click);
            // 
            // ToolStripMenuItemDelete
            // 
            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.ToolStripMenuItemDelete.Text = "删除";
            this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.ToolStripMenuItemDelete_Click);
            // 
            // dataGridViewUploadParam
            // 
            this.dataGridViewUploadParam.AllowUserToAddRows = false;
            this.dataGridViewUploadParam.AllowUserToDeleteRows = false;
            this.dataGridViewUploadParam.AllowUserToResizeRows = false;
            this.dataGridViewUploadParam.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewUploadParam.bIntervalColor = false;
            this.dataGridViewUploadParam.bNeedDisableGray = false;
            this.dataGridViewUploadParam.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewUploadParam.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewUploadParam.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewUploadParam.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewUploadParam.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colUploadParamIndex,
            this.colUploadParamType,
            this.colUploadParamUnit,
            this.colUploadParamMesFieldName,
            this.colUploadParamStep});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewUploadParam.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewUploadParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewUploadParam.EnableCellValueChanged = true;
            this.dataGridViewUploadParam.EnableHeadersVisualStyles = false;
            this.dataGridViewUploadParam.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewUploadParam.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewUploadParam.Location = new System.Drawing.Point(3, 19);
            this.dataGridViewUploadParam.Name = "dataGridViewUploadParam";
            this.dataGridViewUploadParam.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewUploadParam.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewUploadParam.RowHeadersVisible = false;
            this.dataGridViewUploadParam.RowTemplate.Height = 23;
            this.dataGridViewUploadParam.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewUploadParam.Size = new System.Drawing.Size(510, 239);
            this.dataGridViewUploadParam.TabIndex = 8;
            this.dataGridViewUploadParam.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewUploadParam_CellBeginEdit);
            this.dataGridViewUploadParam.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewUploadParam_CellEndEdit);
            this.dataGridViewUploadParam.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewUploadParam_DataError);
            this.dataGridViewUploadParam.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewUploadParam_EditingControlShowing);
            this.dataGridViewUploadParam.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseClick);
            // 
            // colUploadParamIndex
            // 
            this.colUploadParamIndex.HeaderText = "序号";
            this.colUploadParamIndex.Name = "colUploadParamIndex";
            this.colUploadParamIndex.ReadOnly = true;
            this.colUploadParamIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colUploadParamIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUploadParamIndex.Width = 60;
            // 
            // colUploadParamType
            // 
            this.colUploadParamType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colUploadParamType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colUploadParamType.HeaderText = "参数";
            this.colUploadParamType.Name = "colUploadParamType";
            // 
            // colUploadParamUnit
            // 
            this.colUploadParamUnit.HeaderText = "单位";
            this.colUploadParamUnit.Name = "colUploadParamUnit";
            this.colUploadParamUnit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colUploadParamUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colUploadParamMesFieldName
            // 
            this.colUploadParamMesFieldName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colUploadParamMesFieldName.HeaderText = "上传字段名";
            this.colUploadParamMesFieldName.Name = "colUploadParamMesFieldName";
            // 
            // colUploadParamStep
            // 
            this.colUploadParamStep.HeaderText = "指定工步";
            this.colUploadParamStep.Name = "colUploadParamStep";
            this.colUploadParamStep.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            // 
            // tcOterParamSetting
            // 
            this.tcOterParamSetting.Controls.Add(this.tpDcrSettings);
            this.tcOterParamSetting.Location = new System.Drawing.Point(15, 279);
            this.tcOterParamSetting.Name = "tcOterParamSetting";
            this.tcOterParamSetting.SelectedIndex = 0;
            this.tcOterParamSetting.Size = new System.Drawing.Size(513, 443);
            this.tcOterParamSetting.TabIndex = 79;
            // 
            // tpDcrSettings
            // 
            this.tpDcrSettings.AutoScroll = true;
            this.tpDcrSettings.BackColor = System.Drawing.SystemColors.Control;
            this.tpDcrSettings.Controls.Add(this.gbDcrI2);
            this.tpDcrSettings.Controls.Add(this.gbDcrV2);
            this.tpDcrSettings.Controls.Add(this.gbDcrI1);
            this.tpDcrSettings.Controls.Add(this.gbDcrV1);
            this.tpDcrSettings.Location = new System.Drawing.Point(4, 26);
            this.tpDcrSettings.Name = "tpDcrSettings";
            this.tpDcrSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tpDcrSettings.Size = new System.Drawing.Size(505, 413);
            this.tpDcrSettings.TabIndex = 0;
            this.tpDcrSettings.Text = "DCIR";
            // 
            // gbDcrI2
            // 
            this.gbDcrI2.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbDcrI2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbDcrI2.Controls.Add(this.lblDcrICycle2);
            this.gbDcrI2.Controls.Add(this.tbI2Cycle);
            this.gbDcrI2.Controls.Add(this.lblDcrICycleFrom2);
            this.gbDcrI2.Controls.Add(this.lblI2Time);
            this.gbDcrI2.Controls.Add(this.tbI2Time);
            this.gbDcrI2.Controls.Add(this.rbI2Time);
            this.gbDcrI2.Controls.Add(this.lblI2Seq);
            this.gbDcrI2.Controls.Add(this.tbI2Seq);
            this.gbDcrI2.Controls.Add(this.rbI2Seq);
            this.gbDcrI2.Controls.Add(this.rbI2LastRecord);
            this.gbDcrI2.Controls.Add(this.rbI2FirstRecord);
            this.gbDcrI2.Controls.Add(this.lblDcrIStep2);
            this.gbDcrI2.Controls.Add(this.tbI2Step);
            this.gbDcrI2.Controls.Add(this.lblDcrIStepFrom2);
            this.gbDcrI2.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbDcrI2.DrawTitleBox = false;
            this.gbDcrI2.Location = new System.Drawing.Point(15, 268);
            this.gbDcrI2.Name = "gbDcrI2";
            this.gbDcrI2.Size = new System.Drawing.Size(417, 84);
            // 
            // 
            // 
            this.gbDcrI2.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbDcrI2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbDcrI2.Style.BackColorGradientAngle = 90;
            this.gbDcrI2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrI2.Style.BorderBottomWidth = 1;
            this.gbDcrI2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbDcrI2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrI2.Style.BorderLeftWidth = 1;
            this.gbDcrI2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrI2.Style.BorderRightWidth = 1;
            this.gbDcrI2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrI2.Style.BorderTopWidth = 1;
            this.gbDcrI2.Style.CornerDiameter = 4;
            this.gbDcrI2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbDcrI2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbDcrI2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gbDcrI2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gbDcrI2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbDcrI2.TabIndex = 42;
            this.gbDcrI2.Text = "电流I2取值";
            // 
            // lblDcrICycle2
            // 
            this.lblDcrICycle2.AutoSize = true;
            this.lblDcrICycle2.Location = new System.Drawing.Point(85, 33);
            this.lblDcrICycle2.Name = "lblDcrICycle2";
            this.lblDcrICycle2.Size = new System.Drawing.Size(32, 17);
            this.lblDcrICycle2.TabIndex = 22;
            this.lblDcrICycle2.Tag = "cycle";
            this.lblDcrICycle2.Text = "循环";
            this.lblDcrICycle2.Visible = false;
            // 
            // tbI2Cycle
            // 
            this.tbI2Cycle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbI2Cycle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbI2Cycle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbI2Cycle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbI2Cycle.Location = new System.Drawing.Point(35, 30);
            this.tbI2Cycle.Name = "tbI2Cycle";
            this.tbI2Cycle.Size = new System.Drawing.Size(47, 23);
            this.tbI2Cycle.TabIndex = 21;
            this.tbI2Cycle.Tag = "cycle";
            this.tbI2Cycle.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbI2Cycle.TextEncode")));
            this.tbI2Cycle.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.tbI2Cycle.Visible = false;
            // 
            // lblDcrICycleFrom2
            // 
            this.lblDcrICycleFrom2.AutoSize = true;
            this.lblDcrICycleFrom2.Location = new System.Drawing.Point(12, 33);
            this.lblDcrICycleFrom2.Name = "lblDcrICycleFrom2";
            this.lblDcrICycleFrom2.Size = new System.Drawing.Size(20, 17);
            this.lblDcrICycleFrom2.TabIndex = 20;
            this.lblDcrICycleFrom2.Tag = "cycle";
            this.lblDcrICycleFrom2.Text = "第";
            this.lblDcrICycleFrom2.Visible = false;
            // 
            // lblI2Time
            // 
            this.lblI2Time.AutoSize = true;
            this.lblI2Time.Location = new System.Drawing.Point(359, 32);
            this.lblI2Time.Name = "lblI2Time";
            this.lblI2Time.Size = new System.Drawing.Size(49, 17);
            this.lblI2Time.TabIndex = 10;
            this.lblI2Time.Tag = "timeRecord";
            this.lblI2Time.Text = "ms记录";
            this.lblI2Time.Visible = false;
            // 
            // tbI2Time
            // 
            this.tbI2Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbI2Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbI2Time.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbI2Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbI2Time.Location = new System.Drawing.Point(307, 27);
            this.tbI2Time.Name = "tbI2Time";
            this.tbI2Time.ReadOnly = true;
            this.tbI2Time.Size = new System.Drawing.Size(47, 23);
            this.tbI2Time.TabIndex = 9;
            this.tbI2Time.Tag = "timeRecord";
            this.tbI2Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbI2Time.TextEncode")));
            this.tbI2Time.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            this.tbI2Time.Visible = false;
            // 
            // rbI2Time
            // 
            this.rbI2Time.AutoSize = true;
            this.rbI2Time.Location = new System.Drawing.Point(266, 31);
            this.rbI2Time.Name = "rbI2Time";
            this.rbI2Time.Size = new System.Drawing.Size(38, 21);
            this.rbI2Time.TabIndex = 8;
            this.rbI2Time.Tag = "timeRecord";
            this.rbI2Time.Text = "第";
            this.rbI2Time.UseVisualStyleBackColor = true;
            this.rbI2Time.Visible = false;
            // 
            // lblI2Seq
            // 
            this.lblI2Seq.AutoSize = true;
            this.lblI2Seq.Location = new System.Drawing.Point(216, 32);
            this.lblI2Seq.Name = "lblI2Seq";
            this.lblI2Seq.Size = new System.Drawing.Size(44, 17);
            this.lblI2Seq.TabIndex = 7;
            this.lblI2Seq.Tag = "seqRecord";
            this.lblI2Seq.Text = "条记录";
            this.lblI2Seq.Visible = false;
            // 
            // tbI2Seq
            // 
            this.tbI2Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbI2Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbI2Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbI2Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbI2Seq.Location = new System.Drawing.Point(164, 27);
            this.tbI2Seq.Name = "tbI2Seq";
            this.tbI2Seq.ReadOnly = true;
            this.tbI2Seq.Size = new System.Drawing.Size(47, 23);
            this.tbI2Seq.TabIndex = 6;
            this.tbI2Seq.Tag = "seqRecord";
            this.tbI2Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbI2Seq.TextEncode")));
            this.tbI2Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            this.tbI2Seq.Visible = false;
            // 
            // rbI2Seq
            // 
            this.rbI2Seq.AutoSize = true;
            this.rbI2Seq.Location = new System.Drawing.Point(123, 31);
            this.rbI2Seq.Name = "rbI2Seq";
            this.rbI2Seq.Size = new System.Drawing.Size(38, 21);
            this.rbI2Seq.TabIndex = 5;
            this.rbI2Seq.Tag = "seqRecord";
            this.rbI2Seq.Text = "第";
            this.rbI2Seq.UseVisualStyleBackColor = true;
            this.rbI2Seq.Visible = false;
            // 
            // rbI2LastRecord
            // 
            this.rbI2LastRecord.AutoSize = true;
            this.rbI2LastRecord.Checked = true;
            this.rbI2LastRecord.Location = new System.Drawing.Point(266, 5);
            this.rbI2LastRecord.Name = "rbI2LastRecord";
            this.rbI2LastRecord.Size = new System.Drawing.Size(98, 21);
            this.rbI2LastRecord.TabIndex = 4;
            this.rbI2LastRecord.TabStop = true;
            this.rbI2LastRecord.Tag = "lastRecord";
            this.rbI2LastRecord.Text = "最后一条记录";
            this.rbI2LastRecord.UseVisualStyleBackColor = true;
            // 
            // rbI2FirstRecord
            // 
            this.rbI2FirstRecord.AutoSize = true;
            this.rbI2FirstRecord.Location = new System.Drawing.Point(123, 5);
            this.rbI2FirstRecord.Name = "rbI2FirstRecord";
            this.rbI2FirstRecord.Size = new System.Drawing.Size(86, 21);
            this.rbI2FirstRecord.TabIndex = 3;
            this.rbI2FirstRecord.Tag = "firstRecord";
            this.rbI2FirstRecord.Text = "第一条记录";
            this.rbI2FirstRecord.UseVisualStyleBackColor = true;
            // 
            // lblDcrIStep2
            // 
            this.lblDcrIStep2.AutoSize = true;
            this.lblDcrIStep2.Location = new System.Drawing.Point(85, 7);
            this.lblDcrIStep2.Name = "lblDcrIStep2";
            this.lblDcrIStep2.Size = new System.Drawing.Size(32, 17);
            this.lblDcrIStep2.TabIndex = 2;
            this.lblDcrIStep2.Tag = "step";
            this.lblDcrIStep2.Text = "工步";
            // 
            // tbI2Step
            // 
            this.tbI2Step.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbI2Step.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbI2Step.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbI2Step.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbI2Step.Location = new System.Drawing.Point(35, 2);
            this.tbI2Step.Name = "tbI2Step";
            this.tbI2Step.Size = new System.Drawing.Size(47, 23);
            this.tbI2Step.TabIndex = 1;
            this.tbI2Step.Tag = "step";
            this.tbI2Step.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbI2Step.TextEncode")));
            this.tbI2Step.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            // 
            // lblDcrIStepFrom2
            // 
            this.lblDcrIStepFrom2.AutoSize = true;
            this.lblDcrIStepFrom2.Location = new System.Drawing.Point(12, 7);
            this.lblDcrIStepFrom2.Name = "lblDcrIStepFrom2";
            this.lblDcrIStepFrom2.Size = new System.Drawing.Size(20, 17);
            this.lblDcrIStepFrom2.TabIndex = 0;
            this.lblDcrIStepFrom2.Tag = "step";
            this.lblDcrIStepFrom2.Text = "第";
            // 
            // gbDcrV2
            // 
            this.gbDcrV2.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbDcrV2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbDcrV2.Controls.Add(this.lblDcrV2Cycle);
            this.gbDcrV2.Controls.Add(this.tbV2Cycle);
            this.gbDcrV2.Controls.Add(this.lblDcrV2CycleFrom);
            this.gbDcrV2.Controls.Add(this.lblV2Time);
            this.gbDcrV2.Controls.Add(this.tbV2Time);
            this.gbDcrV2.Controls.Add(this.rbV2Time);
            this.gbDcrV2.Controls.Add(this.lblV2Seq);
            this.gbDcrV2.Controls.Add(this.tbV2Seq);
            this.gbDcrV2.Controls.Add(this.rbV2Seq);
            this.gbDcrV2.Controls.Add(this.rbV2LastRecord);
            this.gbDcrV2.Controls.Add(this.rbV2FirstRecord);
            this.gbDcrV2.Controls.Add(this.lblDcrV2Step);
            this.gbDcrV2.Controls.Add(this.tbV2Step);
            this.gbDcrV2.Controls.Add(this.lblDcrV2StepFrom);
            this.gbDcrV2.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbDcrV2.DrawTitleBox = false;
            this.gbDcrV2.Location = new System.Drawing.Point(15, 92);
            this.gbDcrV2.Name = "gbDcrV2";
            this.gbDcrV2.Size = new System.Drawing.Size(417, 88);
            // 
            // 
            // 
            this.gbDcrV2.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbDcrV2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbDcrV2.Style.BackColorGradientAngle = 90;
            this.gbDcrV2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrV2.Style.BorderBottomWidth = 1;
            this.gbDcrV2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbDcrV2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrV2.Style.BorderLeftWidth = 1;
            this.gbDcrV2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrV2.Style.BorderRightWidth = 1;
            this.gbDcrV2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrV2.Style.BorderTopWidth = 1;
            this.gbDcrV2.Style.CornerDiameter = 4;
            this.gbDcrV2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbDcrV2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbDcrV2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gbDcrV2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gbDcrV2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbDcrV2.TabIndex = 40;
            this.gbDcrV2.Text = "电压V2取值";
            // 
            // lblDcrV2Cycle
            // 
            this.lblDcrV2Cycle.AutoSize = true;
            this.lblDcrV2Cycle.Location = new System.Drawing.Point(85, 32);
            this.lblDcrV2Cycle.Name = "lblDcrV2Cycle";
            this.lblDcrV2Cycle.Size = new System.Drawing.Size(32, 17);
            this.lblDcrV2Cycle.TabIndex = 19;
            this.lblDcrV2Cycle.Tag = "cycle";
            this.lblDcrV2Cycle.Text = "循环";
            this.lblDcrV2Cycle.Visible = false;
            // 
            // tbV2Cycle
            // 
            this.tbV2Cycle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbV2Cycle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbV2Cycle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbV2Cycle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbV2Cycle.Location = new System.Drawing.Point(35, 29);
            this.tbV2Cycle.Name = "tbV2Cycle";
            this.tbV2Cycle.Size = new System.Drawing.Size(47, 23);
            this.tbV2Cycle.TabIndex = 18;
            this.tbV2Cycle.Tag = "cycle";
            this.tbV2Cycle.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbV2Cycle.TextEncode")));
            this.tbV2Cycle.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.tbV2Cycle.Visible = false;
            // 
            // lblDcrV2CycleFrom
            // 
            this.lblDcrV2CycleFrom.AutoSize = true;
            this.lblDcrV2CycleFrom.Location = new System.Drawing.Point(12, 32);
            this.lblDcrV2CycleFrom.Name = "lblDcrV2CycleFrom";
            this.lblDcrV2CycleFrom.Size = new System.Drawing.Size(20, 17);
            this.lblDcrV2CycleFrom.TabIndex = 17;
            this.lblDcrV2CycleFrom.Tag = "cycle";
            this.lblDcrV2CycleFrom.Text = "第";
            this.lblDcrV2CycleFrom.Visible = false;
            // 
            // lblV2Time
            // 
            this.lblV2Time.AutoSize = true;
            this.lblV2Time.Location = new System.Drawing.Point(359, 33);
            this.lblV2Time.Name = "lblV2Time";
            this.lblV2Time.Size = new System.Drawing.Size(49, 17);
            this.lblV2Time.TabIndex = 16;
            this.lblV2Time.Tag = "timeRecord";
            this.lblV2Time.Text = "ms记录";
            this.lblV2Time.Visible = false;
            // 
            // tbV2Time
            // 
            this.tbV2Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbV2Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbV2Time.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbV2Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbV2Time.Location = new System.Drawing.Point(307, 28);
            this.tbV2Time.Name = "tbV2Time";
            this.tbV2Time.ReadOnly = true;
            this.tbV2Time.Size = new System.Drawing.Size(47, 23);
            this.tbV2Time.TabIndex = 15;
            this.tbV2Time.Tag = "timeRecord";
            this.tbV2Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbV2Time.TextEncode")));
            this.tbV2Time.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            this.tbV2Time.Visible = false;
            // 
            // rbV2Time
            // 
            this.rbV2Time.AutoSize = true;
            this.rbV2Time.Location = new System.Drawing.Point(266, 32);
            this.rbV2Time.Name = "rbV2Time";
            this.rbV2Time.Size = new System.Drawing.Size(38, 21);
            this.rbV2Time.TabIndex = 14;
            this.rbV2Time.Tag = "timeRecord";
            this.rbV2Time.Text = "第";
            this.rbV2Time.UseVisualStyleBackColor = true;
            this.rbV2Time.Visible = false;
            // 
            // lblV2Seq
            // 
            this.lblV2Seq.AutoSize = true;
            this.lblV2Seq.Location = new System.Drawing.Point(216, 33);
            this.lblV2Seq.Name = "lblV2Seq";
            this.lblV2Seq.Size = new System.Drawing.Size(44, 17);
            this.lblV2Seq.TabIndex = 13;
            this.lblV2Seq.Tag = "seqRecord";
            this.lblV2Seq.Text = "条记录";
            this.lblV2Seq.Visible = false;
            // 
            // tbV2Seq
            // 
            this.tbV2Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbV2Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbV2Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbV2Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbV2Seq.Location = new System.Drawing.Point(164, 28);
            this.tbV2Seq.Name = "tbV2Seq";
            this.tbV2Seq.ReadOnly = true;
            this.tbV2Seq.Size = new System.Drawing.Size(47, 23);
            this.tbV2Seq.TabIndex = 12;
            this.tbV2Seq.Tag = "seqRecord";
            this.tbV2Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbV2Seq.TextEncode")));
            this.tbV2Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            this.tbV2Seq.Visible = false;
            // 
            // rbV2Seq
            // 
            this.rbV2Seq.AutoSize = true;
            this.rbV2Seq.Location = new System.Drawing.Point(123, 32);
            this.rbV2Seq.Name = "rbV2Seq";
            this.rbV2Seq.Size = new System.Drawing.Size(38, 21);
            this.rbV2Seq.TabIndex = 11;
            this.rbV2Seq.Tag = "seqRecord";
            this.rbV2Seq.Text = "第";
            this.rbV2Seq.UseVisualStyleBackColor = true;
            this.rbV2Seq.Visible = false;
            // 
            // rbV2LastRecord
            // 
            this.rbV2LastRecord.AutoSize = true;
            this.rbV2LastRecord.Checked = true;
            this.rbV2LastRecord.Location = new System.Drawing.Point(266, 8);
            this.rbV2LastRecord.Name = "rbV2LastRecord";
            this.rbV2LastRecord.Size = new System.Drawing.Size(98, 21);
            this.rbV2LastRecord.TabIndex = 4;
            this.rbV2LastRecord.TabStop = true;
            this.rbV2LastRecord.Tag = "lastRecord";
            this.rbV2LastRecord.Text = "最后一条记录";
            this.rbV2LastRecord.UseVisualStyleBackColor = true;
            // 
            // rbV2FirstRecord
            // 
            this.rbV2FirstRecord.AutoSize = true;
            this.rbV2FirstRecord.Location = new System.Drawing.Point(123, 9);
            this.rbV2FirstRecord.Name = "rbV2FirstRecord";
            this.rbV2FirstRecord.Size = new System.Drawing.Size(86, 21);
            this.rbV2FirstRecord.TabIndex = 3;
            this.rbV2FirstRecord.Tag = "firstRecord";
            this.rbV2FirstRecord.Text = "第一条记录";
            this.rbV2FirstRecord.UseVisualStyleBackColor = true;
            // 
            // lblDcrV2Step
            // 
            this.lblDcrV2Step.AutoSize = true;
            this.lblDcrV2Step.Location = new System.Drawing.Point(85, 10);
            this.lblDcrV2Step.Name = "lblDcrV2Step";
            this.lblDcrV2Step.Size = new System.Drawing.Size(32, 17);
            this.lblDcrV2Step.TabIndex = 2;
            this.lblDcrV2Step.Tag = "step";
            this.lblDcrV2Step.Text = "工步";
            // 
            // tbV2Step
            // 
            this.tbV2Step.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbV2Step.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbV2Step.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbV2Step.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbV2Step.Location = new System.Drawing.Point(35, 5);
            this.tbV2Step.Name = "tbV2Step";
            this.tbV2Step.Size = new System.Drawing.Size(47, 23);
            this.tbV2Step.TabIndex = 1;
            this.tbV2Step.Tag = "step";
            this.tbV2Step.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbV2Step.TextEncode")));
            this.tbV2Step.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            // 
            // lblDcrV2StepFrom
            // 
            this.lblDcrV2StepFrom.AutoSize = true;
            this.lblDcrV2StepFrom.Location = new System.Drawing.Point(12, 9);
            this.lblDcrV2StepFrom.Name = "lblDcrV2StepFrom";
            this.lblDcrV2StepFrom.Size = new System.Drawing.Size(20, 17);
            this.lblDcrV2StepFrom.TabIndex = 0;
            this.lblDcrV2StepFrom.Tag = "step";
            this.lblDcrV2StepFrom.Text = "第";
            // 
            // gbDcrI1
            // 
            this.gbDcrI1.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbDcrI1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbDcrI1.Controls.Add(this.lblDcrICycle);
            this.gbDcrI1.Controls.Add(this.tbI1Cycle);
            this.gbDcrI1.Controls.Add(this.lblDcrICycleFrom);
            this.gbDcrI1.Controls.Add(this.lblI1Time);
            this.gbDcrI1.Controls.Add(this.tbI1Time);
            this.gbDcrI1.Controls.Add(this.rbI1Time);
            this.gbDcrI1.Controls.Add(this.lblI1Seq);
            this.gbDcrI1.Controls.Add(this.tbI1Seq);
            this.gbDcrI1.Controls.Add(this.rbI1Seq);
            this.gbDcrI1.Controls.Add(this.rbI1LastRecord);
            this.gbDcrI1.Controls.Add(this.rbI1FirstRecord);
            this.gbDcrI1.Controls.Add(this.lblDcrIStep);
            this.gbDcrI1.Controls.Add(this.tbI1Step);
            this.gbDcrI1.Controls.Add(this.lblDcrIStepFrom);
            this.gbDcrI1.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbDcrI1.DrawTitleBox = false;
            this.gbDcrI1.Location = new System.Drawing.Point(15, 180);
            this.gbDcrI1.Name = "gbDcrI1";
            this.gbDcrI1.Size = new System.Drawing.Size(417, 83);
            // 
            // 
            // 
            this.gbDcrI1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbDcrI1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbDcrI1.Style.BackColorGradientAngle = 90;
            this.gbDcrI1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrI1.Style.BorderBottomWidth = 1;
            this.gbDcrI1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbDcrI1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrI1.Style.BorderLeftWidth = 1;
            this.gbDcrI1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrI1.Style.BorderRightWidth = 1;
            this.gbDcrI1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrI1.Style.BorderTopWidth = 1;
            this.gbDcrI1.Style.CornerDiameter = 4;
            this.gbDcrI1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbDcrI1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbDcrI1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gbDcrI1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gbDcrI1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbDcrI1.TabIndex = 41;
            this.gbDcrI1.Text = "电流I取值";
            // 
            // lblDcrICycle
            // 
            this.lblDcrICycle.AutoSize = true;
            this.lblDcrICycle.Location = new System.Drawing.Point(85, 31);
            this.lblDcrICycle.Name = "lblDcrICycle";
            this.lblDcrICycle.Size = new System.Drawing.Size(32, 17);
            this.lblDcrICycle.TabIndex = 19;
            this.lblDcrICycle.Tag = "cycle";
            this.lblDcrICycle.Text = "循环";
            this.lblDcrICycle.Visible = false;
            // 
            // tbI1Cycle
            // 
            this.tbI1Cycle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbI1Cycle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbI1Cycle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbI1Cycle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbI1Cycle.Location = new System.Drawing.Point(35, 28);
            this.tbI1Cycle.Name = "tbI1Cycle";
            this.tbI1Cycle.Size = new System.Drawing.Size(47, 23);
            this.tbI1Cycle.TabIndex = 18;
            this.tbI1Cycle.Tag = "cycle";
            this.tbI1Cycle.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbI1Cycle.TextEncode")));
            this.tbI1Cycle.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.tbI1Cycle.Visible = false;
            // 
            // lblDcrICycleFrom
            // 
            this.lblDcrICycleFrom.AutoSize = true;
            this.lblDcrICycleFrom.Location = new System.Drawing.Point(12, 31);
            this.lblDcrICycleFrom.Name = "lblDcrICycleFrom";
            this.lblDcrICycleFrom.Size = new System.Drawing.Size(20, 17);
            this.lblDcrICycleFrom.TabIndex = 17;
            this.lblDcrICycleFrom.Tag = "cycle";
            this.lblDcrICycleFrom.Text = "第";
            this.lblDcrICycleFrom.Visible = false;
            // 
            // lblI1Time
            // 
            this.lblI1Time.AutoSize = true;
            this.lblI1Time.Location = new System.Drawing.Point(359, 33);
            this.lblI1Time.Name = "lblI1Time";
            this.lblI1Time.Size = new System.Drawing.Size(49, 17);
            this.lblI1Time.TabIndex = 16;
            this.lblI1Time.Tag = "timeRecord";
            this.lblI1Time.Text = "ms记录";
            this.lblI1Time.Visible = false;
            // 
            // tbI1Time
            // 
            this.tbI1Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbI1Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbI1Time.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbI1Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbI1Time.Location = new System.Drawing.Point(307, 28);
            this.tbI1Time.Name = "tbI1Time";
            this.tbI1Time.ReadOnly = true;
            this.tbI1Time.Size = new System.Drawing.Size(47, 23);
            this.tbI1Time.TabIndex = 15;
            this.tbI1Time.Tag = "timeRecord";
            this.tbI1Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbI1Time.TextEncode")));
            this.tbI1Time.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            this.tbI1Time.Visible = false;
            // 
            // rbI1Time
            // 
            this.rbI1Time.AutoSize = true;
            this.rbI1Time.Location = new System.Drawing.Point(266, 32);
            this.rbI1Time.Name = "rbI1Time";
            this.rbI1Time.Size = new System.Drawing.Size(38, 21);
            this.rbI1Time.TabIndex = 14;
            this.rbI1Time.Tag = "timeRecord";
            this.rbI1Time.Text = "第";
            this.rbI1Time.UseVisualStyleBackColor = true;
            this.rbI1Time.Visible = false;
            // 
            // lblI1Seq
            // 
            this.lblI1Seq.AutoSize = true;
            this.lblI1Seq.Location = new System.Drawing.Point(216, 33);
            this.lblI1Seq.Name = "lblI1Seq";
            this.lblI1Seq.Size = new System.Drawing.Size(44, 17);
            this.lblI1Seq.TabIndex = 13;
            this.lblI1Seq.Tag = "seqRecord";
            this.lblI1Seq.Text = "条记录";
            this.lblI1Seq.Visible = false;
            // 
            // tbI1Seq
            // 
            this.tbI1Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbI1Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbI1Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbI1Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbI1Seq.Location = new System.Drawing.Point(164, 28);
            this.tbI1Seq.Name = "tbI1Seq";
            this.tbI1Seq.ReadOnly = true;
            this.tbI1Seq.Size = new System.Drawing.Size(47, 23);
            this.tbI1Seq.TabIndex = 12;
            this.tbI1Seq.Tag = "seqRecord";
            this.tbI1Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbI1Seq.TextEncode")));
            this.tbI1Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            this.tbI1Seq.Visible = false;
            // 
            // rbI1Seq
            // 
            this.rbI1Seq.AutoSize = true;
            this.rbI1Seq.Location = new System.Drawing.Point(123, 32);
            this.rbI1Seq.Name = "rbI1Seq";
            this.rbI1Seq.Size = new System.Drawing.Size(38, 21);
            this.rbI1Seq.TabIndex = 11;
            this.rbI1Seq.Tag = "seqRecord";
            this.rbI1Seq.Text = "第";
            this.rbI1Seq.UseVisualStyleBackColor = true;
            this.rbI1Seq.Visible = false;
            // 
            // rbI1LastRecord
            // 
            this.rbI1LastRecord.AutoSize = true;
            this.rbI1LastRecord.Checked = true;
            this.rbI1LastRecord.Location = new System.Drawing.Point(266, 7);
            this.rbI1LastRecord.Name = "rbI1LastRecord";
            this.rbI1LastRecord.Size = new System.Drawing.Size(98, 21);
            this.rbI1LastRecord.TabIndex = 4;
            this.rbI1LastRecord.TabStop = true;
            this.rbI1LastRecord.Tag = "lastRecord";
            this.rbI1LastRecord.Text = "最后一条记录";
            this.rbI1LastRecord.UseVisualStyleBackColor = true;
            // 
            // rbI1FirstRecord
            // 
            this.rbI1FirstRecord.AutoSize = true;
            this.rbI1FirstRecord.Location = new System.Drawing.Point(123, 7);
            this.rbI1FirstRecord.Name = "rbI1FirstRecord";
            this.rbI1FirstRecord.Size = new System.Drawing.Size(86, 21);
            this.rbI1FirstRecord.TabIndex = 3;
            this.rbI1FirstRecord.Tag = "firstRecord";
            this.rbI1FirstRecord.Text = "第一条记录";
            this.rbI1FirstRecord.UseVisualStyleBackColor = true;
            // 
            // lblDcrIStep
            // 
            this.lblDcrIStep.AutoSize = true;
            this.lblDcrIStep.Location = new System.Drawing.Point(85, 9);
            this.lblDcrIStep.Name = "lblDcrIStep";
            this.lblDcrIStep.Size = new System.Drawing.Size(32, 17);
            this.lblDcrIStep.TabIndex = 2;
            this.lblDcrIStep.Tag = "step";
            this.lblDcrIStep.Text = "工步";
            // 
            // tbI1Step
            // 
            this.tbI1Step.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbI1Step.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbI1Step.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbI1Step.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbI1Step.Location = new System.Drawing.Point(35, 4);
            this.tbI1Step.Name = "tbI1Step";
            this.tbI1Step.Size = new System.Drawing.Size(47, 23);
            this.tbI1Step.TabIndex = 1;
            this.tbI1Step.Tag = "step";
            this.tbI1Step.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbI1Step.TextEncode")));
            this.tbI1Step.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            // 
            // lblDcrIStepFrom
            // 
            this.lblDcrIStepFrom.AutoSize = true;
            this.lblDcrIStepFrom.Location = new System.Drawing.Point(12, 9);
            this.lblDcrIStepFrom.Name = "lblDcrIStepFrom";
            this.lblDcrIStepFrom.Size = new System.Drawing.Size(20, 17);
            this.lblDcrIStepFrom.TabIndex = 0;
            this.lblDcrIStepFrom.Tag = "step";
            this.lblDcrIStepFrom.Text = "第";
            // 
            // gbDcrV1
            // 
            this.gbDcrV1.CanvasColor = System.Drawing.SystemColors.Control;
            this.gbDcrV1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gbDcrV1.Controls.Add(this.lblDcrV1Cycle);
            this.gbDcrV1.Controls.Add(this.tbV1Cycle);
            this.gbDcrV1.Controls.Add(this.lblDcrV1CycleFrom);
            this.gbDcrV1.Controls.Add(this.lblV1Time);
            this.gbDcrV1.Controls.Add(this.tbV1Time);
            this.gbDcrV1.Controls.Add(this.rbV1Time);
            this.gbDcrV1.Controls.Add(this.lblV1Seq);
            this.gbDcrV1.Controls.Add(this.tbV1Seq);
            this.gbDcrV1.Controls.Add(this.rbV1Seq);
            this.gbDcrV1.Controls.Add(this.rbV1LastRecord);
            this.gbDcrV1.Controls.Add(this.rbV1FirstRecord);
            this.gbDcrV1.Controls.Add(this.lblDcrV1Step);
            this.gbDcrV1.Controls.Add(this.tbV1Step);
            this.gbDcrV1.Controls.Add(this.lblDcrV1StepFrom);
            this.gbDcrV1.DisabledBackColor = System.Drawing.Color.Empty;
            this.gbDcrV1.DrawTitleBox = false;
            this.gbDcrV1.Location = new System.Drawing.Point(15, 6);
            this.gbDcrV1.Name = "gbDcrV1";
            this.gbDcrV1.Size = new System.Drawing.Size(417, 81);
            // 
            // 
            // 
            this.gbDcrV1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.gbDcrV1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.gbDcrV1.Style.BackColorGradientAngle = 90;
            this.gbDcrV1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrV1.Style.BorderBottomWidth = 1;
            this.gbDcrV1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gbDcrV1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrV1.Style.BorderLeftWidth = 1;
            this.gbDcrV1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrV1.Style.BorderRightWidth = 1;
            this.gbDcrV1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gbDcrV1.Style.BorderTopWidth = 1;
            this.gbDcrV1.Style.CornerDiameter = 4;
            this.gbDcrV1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gbDcrV1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gbDcrV1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.gbDcrV1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.gbDcrV1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gbDcrV1.TabIndex = 39;
            this.gbDcrV1.Text = "电压V1取值";
            // 
            // lblDcrV1Cycle
            // 
            this.lblDcrV1Cycle.AutoSize = true;
            this.lblDcrV1Cycle.Location = new System.Drawing.Point(85, 32);
            this.lblDcrV1Cycle.Name = "lblDcrV1Cycle";
            this.lblDcrV1Cycle.Size = new System.Drawing.Size(32, 17);
            this.lblDcrV1Cycle.TabIndex = 19;
            this.lblDcrV1Cycle.Tag = "cycle";
            this.lblDcrV1Cycle.Text = "循环";
            this.lblDcrV1Cycle.Visible = false;
            // 
            // tbV1Cycle
            // 
            this.tbV1Cycle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbV1Cycle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbV1Cycle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbV1Cycle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbV1Cycle.Location = new System.Drawing.Point(35, 29);
            this.tbV1Cycle.Name = "tbV1Cycle";
            this.tbV1Cycle.Size = new System.Drawing.Size(47, 23);
            this.tbV1Cycle.TabIndex = 18;
            this.tbV1Cycle.Tag = "cycle";
            this.tbV1Cycle.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbV1Cycle.TextEncode")));
            this.tbV1Cycle.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            this.tbV1Cycle.Visible = false;
            // 
            // lblDcrV1CycleFrom
            // 
            this.lblDcrV1CycleFrom.AutoSize = true;
            this.lblDcrV1CycleFrom.Location = new System.Drawing.Point(12, 32);
            this.lblDcrV1CycleFrom.Name = "lblDcrV1CycleFrom";
            this.lblDcrV1CycleFrom.Size = new System.Drawing.Size(20, 17);
            this.lblDcrV1CycleFrom.TabIndex = 17;
            this.lblDcrV1CycleFrom.Tag = "cycle";
            this.lblDcrV1CycleFrom.Text = "第";
            this.lblDcrV1CycleFrom.Visible = false;
            // 
            // lblV1Time
            // 
            this.lblV1Time.AutoSize = true;
            this.lblV1Time.Location = new System.Drawing.Point(359, 32);
            this.lblV1Time.Name = "lblV1Time";
            this.lblV1Time.Size = new System.Drawing.Size(49, 17);
            this.lblV1Time.TabIndex = 16;
            this.lblV1Time.Tag = "timeRecord";
            this.lblV1Time.Text = "ms记录";
            this.lblV1Time.Visible = false;
            // 
            // tbV1Time
            // 
            this.tbV1Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbV1Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbV1Time.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbV1Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbV1Time.Location = new System.Drawing.Point(307, 27);
            this.tbV1Time.Name = "tbV1Time";
            this.tbV1Time.ReadOnly = true;
            this.tbV1Time.Size = new System.Drawing.Size(47, 23);
            this.tbV1Time.TabIndex = 15;
            this.tbV1Time.Tag = "timeRecord";
            this.tbV1Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbV1Time.TextEncode")));
            this.tbV1Time.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            this.tbV1Time.Visible = false;
            // 
            // rbV1Time
            // 
            this.rbV1Time.AutoSize = true;
            this.rbV1Time.Location = new System.Drawing.Point(266, 31);
            this.rbV1Time.Name = "rbV1Time";
            this.rbV1Time.Size = new System.Drawing.Size(38, 21);
            this.rbV1Time.TabIndex = 14;
            this.rbV1Time.Tag = "timeRecord";
            this.rbV1Time.Text = "第";
            this.rbV1Time.UseVisualStyleBackColor = true;
            this.rbV1Time.Visible = false;
            // 
            // lblV1Seq
            // 
            this.lblV1Seq.AutoSize = true;
            this.lblV1Seq.Location = new System.Drawing.Point(216, 32);
            this.lblV1Seq.Name = "lblV1Seq";
            this.lblV1Seq.Size = new System.Drawing.Size(44, 17);
            this.lblV1Seq.TabIndex = 13;
            this.lblV1Seq.Tag = "seqRecord";
            this.lblV1Seq.Text = "条记录";
            this.lblV1Seq.Visible = false;
            // 
            // tbV1Seq
            // 
            this.tbV1Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbV1Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbV1Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbV1Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbV1Seq.Location = new System.Drawing.Point(164, 27);
            this.tbV1Seq.Name = "tbV1Seq";
            this.tbV1Seq.ReadOnly = true;
            this.tbV1Seq.Size = new System.Drawing.Size(47, 23);
            this.tbV1Seq.TabIndex = 12;
            this.tbV1Seq.Tag = "seqRecord";
            this.tbV1Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbV1Seq.TextEncode")));
            this.tbV1Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            this.tbV1Seq.Visible = false;
            // 
            // rbV1Seq
            // 
            this.rbV1Seq.AutoSize = true;
            this.rbV1Seq.Location = new System.Drawing.Point(123, 31);
            this.rbV1Seq.Name = "rbV1Seq";
            this.rbV1Seq.Size = new System.Drawing.Size(38, 21);
            this.rbV1Seq.TabIndex = 11;
            this.rbV1Seq.Tag = "seqRecord";
            this.rbV1Seq.Text = "第";
            this.rbV1Seq.UseVisualStyleBackColor = true;
            this.rbV1Seq.Visible = false;
            // 
            // rbV1LastRecord
            // 
            this.rbV1LastRecord.AutoSize = true;
            this.rbV1LastRecord.Checked = true;
            this.rbV1LastRecord.Location = new System.Drawing.Point(266, 7);
            this.rbV1LastRecord.Name = "rbV1LastRecord";
            this.rbV1LastRecord.Size = new System.Drawing.Size(98, 21);
            this.rbV1LastRecord.TabIndex = 4;
            this.rbV1LastRecord.TabStop = true;
            this.rbV1LastRecord.Tag = "lastRecord";
            this.rbV1LastRecord.Text = "最后一条记录";
            this.rbV1LastRecord.UseVisualStyleBackColor = true;
            // 
            // rbV1FirstRecord
            // 
            this.rbV1FirstRecord.AutoSize = true;
            this.rbV1FirstRecord.Location = new System.Drawing.Point(123, 7);
            this.rbV1FirstRecord.Name = "rbV1FirstRecord";
            this.rbV1FirstRecord.Size = new System.Drawing.Size(86, 21);
            this.rbV1FirstRecord.TabIndex = 3;
            this.rbV1FirstRecord.Tag = "firstRecord";
            this.rbV1FirstRecord.Text = "第一条记录";
            this.rbV1FirstRecord.UseVisualStyleBackColor = true;
            // 
            // lblDcrV1Step
            // 
            this.lblDcrV1Step.AutoSize = true;
            this.lblDcrV1Step.Location = new System.Drawing.Point(85, 8);
            this.lblDcrV1Step.Name = "lblDcrV1Step";
            this.lblDcrV1Step.Size = new System.Drawing.Size(32, 17);
            this.lblDcrV1Step.TabIndex = 2;
            this.lblDcrV1Step.Tag = "step";
            this.lblDcrV1Step.Text = "工步";
            // 
            // tbV1Step
            // 
            this.tbV1Step.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbV1Step.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbV1Step.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbV1Step.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbV1Step.Location = new System.Drawing.Point(35, 5);
            this.tbV1Step.Name = "tbV1Step";
            this.tbV1Step.Size = new System.Drawing.Size(47, 23);
            this.tbV1Step.TabIndex = 1;
            this.tbV1Step.Tag = "step";
            this.tbV1Step.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbV1Step.TextEncode")));
            this.tbV1Step.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            // 
            // lblDcrV1StepFrom
            // 
            this.lblDcrV1StepFrom.AutoSize = true;
            this.lblDcrV1StepFrom.Location = new System.Drawing.Point(12, 9);
            this.lblDcrV1StepFrom.Name = "lblDcrV1StepFrom";
            this.lblDcrV1StepFrom.Size = new System.Drawing.Size(20, 17);
            this.lblDcrV1StepFrom.TabIndex = 0;
            this.lblDcrV1StepFrom.Tag = "step";
            this.lblDcrV1StepFrom.Text = "第";
            // 
            // UploadParamSetWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(544, 761);
            this.Controls.Add(this.tcOterParamSetting);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpUploadMesParam);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadParamSetWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "上传参数配置";
            this.Load += new System.EventHandler(this.UploadParamSetWnd_Load);
            this.grpUploadMesParam.ResumeLayout(false);
            this.contextMenuUploadParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUploadParam)).EndInit();
            this.tcOterParamSetting.ResumeLayout(false);
            this.tpDcrSettings.ResumeLayout(false);
            this.gbDcrI2.ResumeLayout(false);
            this.gbDcrI2.PerformLayout();
            this.gbDcrV2.ResumeLayout(false);
            this.gbDcrV2.PerformLayout();
            this.gbDcrI1.ResumeLayout(false);
            this.gbDcrI1.PerformLayout();
            this.gbDcrV1.ResumeLayout(false);
            this.gbDcrV1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private CommonCtrl.GroupBoxExBorder grpUploadMesParam;
        private CommonCtrl.DataGridViewNF dataGridViewUploadParam;
        private System.Windows.Forms.ContextMenuStrip contextMenuUploadParam;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUploadParamIndex;
        private System.Windows.Forms.DataGridViewComboBoxColumn colUploadParamType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUploadParamUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUploadParamMesFieldName;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colUploadParamStep;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAdd;
        private System.Windows.Forms.TabControl tcOterParamSetting;
        private System.Windows.Forms.TabPage tpDcrSettings;

        #endregion
        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.Controls.GroupPanel gbDcrI2;
        private System.Windows.Forms.Label lblDcrICycle2;
        private CommonCtrl.LimitTextBox tbI2Cycle;
        private System.Windows.Forms.Label lblDcrICycleFrom2;
        private System.Windows.Forms.Label lblI2Time;
        private CommonCtrl.LimitTextBox tbI2Time;
        private System.Windows.Forms.RadioButton rbI2Time;
        private System.Windows.Forms.Label lblI2Seq;
        private CommonCtrl.LimitTextBox tbI2Seq;
        private System.Windows.Forms.RadioButton rbI2Seq;
        private System.Windows.Forms.RadioButton rbI2LastRecord;
        private System.Windows.Forms.RadioButton rbI2FirstRecord;
        private System.Windows.Forms.Label lblDcrIStep2;
        private CommonCtrl.LimitTextBox tbI2Step;
        private System.Windows.Forms.Label lblDcrIStepFrom2;
        private DevComponents.DotNetBar.Controls.GroupPanel gbDcrV2;
        private System.Windows.Forms.Label lblDcrV2Cycle;
        private CommonCtrl.LimitTextBox tbV2Cycle;
        private System.Windows.Forms.Label lblDcrV2CycleFrom;
        private System.Windows.Forms.Label lblV2Time;
        private CommonCtrl.LimitTextBox tbV2Time;
        private System.Windows.Forms.RadioButton rbV2Time;
        private System.Windows.Forms.Label lblV2Seq;
        private CommonCtrl.LimitTextBox tbV2Seq;
        private System.Windows.Forms.RadioButton rbV2Seq;
        private System.Windows.Forms.RadioButton rbV2LastRecord;
        private System.Windows.Forms.RadioButton rbV2FirstRecord;
        private System.Windows.Forms.Label lblDcrV2Step;
        private CommonCtrl.LimitTextBox tbV2Step;
        private System.Windows.Forms.Label lblDcrV2StepFrom;
        private DevComponents.DotNetBar.Controls.GroupPanel gbDcrI1;
        private System.Windows.Forms.Label lblDcrICycle;
        private CommonCtrl.LimitTextBox tbI1Cycle;
        private System.Windows.Forms.Label lblDcrICycleFrom;
        private System.Windows.Forms.Label lblI1Time;
        private CommonCtrl.LimitTextBox tbI1Time;
        private System.Windows.Forms.RadioButton rbI1Time;
        private System.Windows.Forms.Label lblI1Seq;
        private CommonCtrl.LimitTextBox tbI1Seq;
        private System.Windows.Forms.RadioButton rbI1Seq;
        private System.Windows.Forms.RadioButton rbI1LastRecord;
        private System.Windows.Forms.RadioButton rbI1FirstRecord;
        private System.Windows.Forms.Label lblDcrIStep;
        private CommonCtrl.LimitTextBox tbI1Step;
        private System.Windows.Forms.Label lblDcrIStepFrom;
        private DevComponents.DotNetBar.Controls.GroupPanel gbDcrV1;
        private System.Windows.Forms.Label lblDcrV1Cycle;
        private CommonCtrl.LimitTextBox tbV1Cycle;
        private System.Windows.Forms.Label lblDcrV1CycleFrom;
        private System.Windows.Forms.Label lblV1Time;
        private CommonCtrl.LimitTextBox tbV1Time;
        private System.Windows.Forms.RadioButton rbV1Time;
        private System.Windows.Forms.Label lblV1Seq;
        private CommonCtrl.LimitTextBox tbV1Seq;
        private System.Windows.Forms.RadioButton rbV1Seq;
        private System.Windows.Forms.RadioButton rbV1LastRecord;
        private System.Windows.Forms.RadioButton rbV1FirstRecord;
        private System.Windows.Forms.Label lblDcrV1Step;
        private CommonCtrl.LimitTextBox tbV1Step;
        private System.Windows.Forms.Label lblDcrV1StepFrom;
    }
}
