namespace BTS.HistoryView
{
    partial class HistoryResultFix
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoryResultFix));
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.HistoryData = new System.Windows.Forms.TabPage();
            this.ProgressSelect = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.dataGridViewX1 = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ser_ip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dev_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unit_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chl_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.start_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.end_time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.max_seq_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.test_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.info = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.test_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dev_type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemData = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCurveCompare = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemChlInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSaveAsNda = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSaveAsExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemCustomReport = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemGeneralReport = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemLayerReport = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemHuaChengReport = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSimReport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRss = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDCIR = new System.Windows.Forms.ToolStripMenuItem();
            this.dGReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bCOReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemCycleReport = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ChlCurvePan = new System.Windows.Forms.TabPage();
            this.pnlCuren = new System.Windows.Forms.Panel();
            this.Picture = new System.Windows.Forms.TabPage();
            this.panelTip = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.lblOK = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtResultOK = new CommonCtrl.LimitTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.picBoxNG = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.piBoxOK = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panlPicture = new System.Windows.Forms.Panel();
            this.ProgressPic = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.MainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.treeViewDevFrom = new System.Windows.Forms.TreeView();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.HistoryData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.ChlCurvePan.SuspendLayout();
            this.Picture.SuspendLayout();
            this.panelTip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxNG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.piBoxOK)).BeginInit();
            this.panlPicture.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(822, 488);
            this.panel1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.HistoryData);
            this.tabControl1.Controls.Add(this.ChlCurvePan);
            this.tabControl1.Controls.Add(this.Picture);
            this.tabControl1.Location = new System.Drawing.Point(216, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(594, 478);
            this.tabControl1.TabIndex = 0;
            // 
            // HistoryData
            // 
            this.HistoryData.Controls.Add(this.ProgressSelect);
            this.HistoryData.Controls.Add(this.dataGridViewX1);
            this.HistoryData.Location = new System.Drawing.Point(4, 22);
            this.HistoryData.Name = "HistoryData";
            this.HistoryData.Padding = new System.Windows.Forms.Padding(3);
            this.HistoryData.Size = new System.Drawing.Size(586, 452);
            this.HistoryData.TabIndex = 0;
            this.HistoryData.Text = "历史数据";
            this.HistoryData.UseVisualStyleBackColor = true;
            // 
            // ProgressSelect
            // 
            this.ProgressSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelect.BackColor = System.Drawing.Color.Transparent;
            this.ProgressSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelect.Location = new System.Drawing.Point(236, 169);
            this.ProgressSelect.Name = "ProgressSelect";
            this.ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelect.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressSelect.Size = new System.Drawing.Size(115, 115);
            this.ProgressSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelect.TabIndex = 27;
            this.ProgressSelect.Visible = false;
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToDeleteRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewX1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewX1.bIntervalColor = false;
            this.dataGridViewX1.bNeedDisableGray = false;
            this.dataGridViewX1.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.ser_ip,
            this.dev_id,
            this.unit_id,
            this.chl_id,
            this.start_time,
            this.end_time,
            this.max_seq_id,
            this.test_name,
            this.barcode,
            this.creator,
            this.result,
            this.info,
            this.test_id,
            this.dev_type});
            this.dataGridViewX1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewX1.EnableHeadersVisualStyles = false;
            this.dataGridViewX1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(580, 446);
            this.dataGridViewX1.TabIndex = 3;
            this.dataGridViewX1.VirtualMode = true;
            this.dataGridViewX1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewX1_CellValueNeeded);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.Width = 60;
            // 
            // ser_ip
            // 
            this.ser_ip.HeaderText = "服务器IP";
            this.ser_ip.Name = "ser_ip";
            this.ser_ip.ReadOnly = true;
            this.ser_ip.Visible = false;
            this.ser_ip.Width = 120;
            // 
            // dev_id
            // 
            this.dev_id.HeaderText = "设备号";
            this.dev_id.Name = "dev_id";
            this.dev_id.ReadOnly = true;
            this.dev_id.Width = 70;
            // 
            // unit_id
            // 
            this.unit_id.HeaderText = "单元号";
            this.unit_id.Name = "unit_id";
            this.unit_id.ReadOnly = true;
            this.unit_id.Width = 70;
            // 
            // chl_id
            // 
            this.chl_id.HeaderText = "通道号";
            this.chl_id.Name = "chl_id";
            this.chl_id.ReadOnly = true;
            this.chl_id.Width = 70;
            // 
            // start_time
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.start_time.DefaultCellStyle = dataGridViewCellStyle4;
            this.start_time.HeaderText = "启动时间";
            this.start_time.Name = "start_time";
            this.start_time.ReadOnly = true;
            this.start_time.Width = 130;
            // 
            // end_time
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.end_time.DefaultCellStyle = dataGridViewCellStyle5;
            this.end_time.HeaderText = "结束时间";
            this.end_time.Name = "end_time";
            this.end_time.ReadOnly = true;
            this.end_time.Width = 130;
            // 
            // max_seq_id
            // 
            this.max_seq_id.HeaderText = "记录条数";
            this.max_seq_id.Name = "max_seq_id";
            this.max_seq_id.ReadOnly = true;
            this.max_seq_id.Width = 80;
            // 
            // test_name
            // 
            this.test_name.HeaderText = "批号";
            this.test_name.Name = "test_name";
            this.test_name.ReadOnly = true;
            this.test_name.Width = 120;
            // 
            // barcode
            // 
            this.barcode.HeaderText = "条码";
            this.barcode.Name = "barcode";
            this.barcode.ReadOnly = true;
            this.barcode.Width = 120;
            // 
            // creator
            // 
            this.creator.HeaderText = "创建者";
            this.creator.Name = "creator";
            this.creator.ReadOnly = true;
            // 
            // result
            // 
            this.result.HeaderText = "测试结果";
            this.result.Name = "result";
            // 
            // info
            // 
            this.info.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.info.HeaderText = "备注";
            this.info.Name = "info";
            this.info.ReadOnly = true;
            // 
            // test_id
            // 
            this.test_id.HeaderText = "测试ID";
            this.test_id.Name = "test_id";
            this.test_id.Visible = false;
            // 
            // dev_type
            // 
            this.dev_type.HeaderText = "设备类型";
            this.dev_type.Name = "dev_type";
            this.dev_type.ReadOnly = true;
            this.dev_type.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemData,
            this.MenuItemCurveCompare,
            this.StripMenuItemChlInfo,
            this.StripMenuItemSaveAs,
            this.MenuItemExport,
            this.MenuItemRss,
            this.MenuItemDCIR,
            this.dGReportToolStripMenuItem,
            this.bCOReportToolStripMenuItem,
            this.StripMenuItemCycleReport,
            this.MenuItemDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 246);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // StripMenuItemData
            // 
            this.StripMenuItemData.Name = "StripMenuItemData";
            this.StripMenuItemData.Size = new System.Drawing.Size(172, 22);
            this.StripMenuItemData.Text = "通道数据";
            this.StripMenuItemData.Click += new System.EventHandler(this.StripMenuItemData_Click);
            // 
            // MenuItemCurveCompare
            // 
            this.MenuItemCurveCompare.Name = "MenuItemCurveCompare";
            this.MenuItemCurveCompare.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCurveCompare.Text = "数据对比";
            this.MenuItemCurveCompare.Click += new System.EventHandler(this.MenuItemCurveCompare_Click);
            // 
            // StripMenuItemChlInfo
            // 
            this.StripMenuItemChlInfo.Name = "StripMenuItemChlInfo";
            this.StripMenuItemChlInfo.Size = new System.Drawing.Size(172, 22);
            this.StripMenuItemChlInfo.Text = "通道信息";
            this.StripMenuItemChlInfo.Click += new System.EventHandler(this.StripMenuItemChlInfo_Click);
            // 
            // StripMenuItemSaveAs
            // 
            this.StripMenuItemSaveAs.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemSaveAsNda,
            this.StripMenuItemSaveAsExcel,
            this.StripMenuItemCustomReport,
            this.StripMenuItemGeneralReport,
            this.StripMenuItemLayerReport,
            this.StripMenuItemHuaChengReport,
            this.StripMenuItemSimReport});
            this.StripMenuItemSaveAs.Name = "StripMenuItemSaveAs";
            this.StripMenuItemSaveAs.Size = new System.Drawing.Size(172, 22);
            this.StripMenuItemSaveAs.Text = "数据另存为";
            // 
            // StripMenuItemSaveAsNda
            // 
            this.StripMenuItemSaveAsNda.Name = "StripMenuItemSaveAsNda";
            this.StripMenuItemSaveAsNda.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemSaveAsNda.Text = "NDA文件";
            this.StripMenuItemSaveAsNda.Click += new System.EventHandler(this.StripMenuItemSaveAsNda_Click);
            // 
            // StripMenuItemSaveAsExcel
            // 
            this.StripMenuItemSaveAsExcel.Name = "StripMenuItemSaveAsExcel";
            this.StripMenuItemSaveAsExcel.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemSaveAsExcel.Text = "Excel文件";
            this.StripMenuItemSaveAsExcel.Click += new System.EventHandler(this.StripMenuItemSaveAsExcel_Click);
            // 
            // StripMenuItemCustomReport
            // 
            this.StripMenuItemCustomReport.Name = "StripMenuItemCustomReport";
            this.StripMenuItemCustomReport.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemCustomReport.Text = "自定义报表";
            this.StripMenuItemCustomReport.Click += new System.EventHandler(this.StripMenuItemCustomReport_Click);
            // 
            // StripMenuItemGeneralReport
            // 
            this.StripMenuItemGeneralReport.Name = "StripMenuItemGeneralReport";
            this.StripMenuItemGeneralReport.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemGeneralReport.Text = "常规报表";
            this.StripMenuItemGeneralReport.Click += new System.EventHandler(this.StripMenuItemGeneralReport_Click);
            // 
            // StripMenuItemLayerReport
            // 
            this.StripMenuItemLayerReport.Name = "StripMenuItemLayerReport";
            this.StripMenuItemLayerReport.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemLayerReport.Text = "分层报表";
            this.StripMenuItemLayerReport.Click += new System.EventHandler(this.StripMenuItemLayerReport_Click);
            // 
            // StripMenuItemHuaChengReport
            // 
            this.StripMenuItemHuaChengReport.Name = "StripMenuItemHuaChengReport";
            this.StripMenuItemHuaChengReport.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemHuaChengReport.Text = "化成报表";
            this.StripMenuItemHuaChengReport.Click += new System.EventHandler(this.StripMenuItemHuaChengReport_Click);
            // 
            // StripMenuItemSimReport
            // 
            this.StripMenuItemSimReport.Name = "StripMenuItemSimReport";
            this.StripMenuItemSimReport.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemSimReport.Text = "工况模拟报表";
            this.StripMenuItemSimReport.Click += new System.EventHandler(this.StripMenuItemSimReport_Click);
            // 
            // MenuItemExport
            // 
            this.MenuItemExport.Name = "MenuItemExport";
            this.MenuItemExport.Size = new System.Drawing.Size(172, 22);
            this.MenuItemExport.Text = "导出报表";
            this.MenuItemExport.Visible = false;
            this.MenuItemExport.Click += new System.EventHandler(this.MenuItemExport_Click);
            // 
            // MenuItemRss
            // 
            this.MenuItemRss.Name = "MenuItemRss";
            this.MenuItemRss.Size = new System.Drawing.Size(172, 22);
            this.MenuItemRss.Text = "Rss/wRss";
            this.MenuItemRss.Visible = false;
            this.MenuItemRss.Click += new System.EventHandler(this.MenuItemRss_Click);
            // 
            // MenuItemDCIR
            // 
            this.MenuItemDCIR.Name = "MenuItemDCIR";
            this.MenuItemDCIR.Size = new System.Drawing.Size(172, 22);
            this.MenuItemDCIR.Text = "DCIR报表";
            this.MenuItemDCIR.Visible = false;
            this.MenuItemDCIR.Click += new System.EventHandler(this.MenuItemDCIR_Click);
            // 
            // dGReportToolStripMenuItem
            // 
            this.dGReportToolStripMenuItem.Name = "dGReportToolStripMenuItem";
            this.dGReportToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.dGReportToolStripMenuItem.Text = "多通道自定义报表";
            this.dGReportToolStripMenuItem.Click += new System.EventHandler(this.dGReportToolStripMenuItem_Click);
            // 
            // bCOReportToolStripMenuItem
            // 
            this.bCOReportToolStripMenuItem.Name = "bCOReportToolStripMenuItem";
            this.bCOReportToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.bCOReportToolStripMenuItem.Text = "BCOReport";
            this.bCOReportToolStripMenuItem.Click += new System.EventHandler(this.bCOReportToolStripMenuItem_Click);
            // 
            // StripMenuItemCycleReport
            // 
            this.StripMenuItemCycleReport.Name = "StripMenuItemCycleReport";
            this.StripMenuItemCycleReport.Size = new System.Drawing.Size(172, 22);
            this.StripMenuItemCycleReport.Text = "循环报表";
            this.StripMenuItemCycleReport.Click += new System.EventHandler(this.StripMenuItemCycleReport_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.Size = new System.Drawing.Size(172, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // ChlCurvePan
            // 
            this.ChlCurvePan.Controls.Add(this.pnlCuren);
            this.ChlCurvePan.Location = new System.Drawing.Point(4, 22);
            this.ChlCurvePan.Name = "ChlCurvePan";
            this.ChlCurvePan.Padding = new System.Windows.Forms.Padding(3);
            this.ChlCurvePan.Size = new System.Drawing.Size(586, 452);
            this.ChlCurvePan.TabIndex = 1;
            this.ChlCurvePan.Text = "通道曲线";
            this.ChlCurvePan.UseVisualStyleBackColor = true;
            // 
            // pnlCuren
            // 
            this.pnlCuren.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCuren.Location = new System.Drawing.Point(3, 3);
            this.pnlCuren.Name = "pnlCuren";
            this.pnlCuren.Size = new System.Drawing.Size(580, 446);
            this.pnlCuren.TabIndex = 0;
            // 
            // Picture
            // 
            this.Picture.Controls.Add(this.panelTip);
            this.Picture.Controls.Add(this.panlPicture);
            this.Picture.Location = new System.Drawing.Point(4, 22);
            this.Picture.Name = "Picture";
            this.Picture.Padding = new System.Windows.Forms.Padding(3);
            this.Picture.Size = new System.Drawing.Size(586, 452);
            this.Picture.TabIndex = 2;
            this.Picture.Text = "可视化图形";
            this.Picture.UseVisualStyleBackColor = true;
            // 
            // panelTip
            // 
            this.panelTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelTip.Controls.Add(this.label5);
            this.panelTip.Controls.Add(this.lblOK);
            this.panelTip.Controls.Add(this.btnSave);
            this.panelTip.Controls.Add(this.txtResultOK);
            this.panelTip.Controls.Add(this.label4);
            this.panelTip.Controls.Add(this.label3);
            this.panelTip.Controls.Add(this.picBoxNG);
            this.panelTip.Controls.Add(this.label2);
            this.panelTip.Controls.Add(this.piBoxOK);
            this.panelTip.Controls.Add(this.label1);
            this.panelTip.Location = new System.Drawing.Point(3, 371);
            this.panelTip.Name = "panelTip";
            this.panelTip.Size = new System.Drawing.Size(580, 78);
            this.panelTip.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(391, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "注：单击查看通道数据";
            // 
            // lblOK
            // 
            this.lblOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOK.AutoSize = true;
            this.lblOK.Location = new System.Drawing.Point(450, 17);
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new System.Drawing.Size(41, 12);
            this.lblOK.TabIndex = 8;
            this.lblOK.Text = "OK值：";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(503, 48);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(58, 21);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtResultOK
            // 
            this.txtResultOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtResultOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtResultOK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResultOK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtResultOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtResultOK.Location = new System.Drawing.Point(503, 10);
            this.txtResultOK.Max = 20D;
            this.txtResultOK.MaxLength = 2;
            this.txtResultOK.Min = -20D;
            this.txtResultOK.Name = "txtResultOK";
            this.txtResultOK.Size = new System.Drawing.Size(58, 23);
            this.txtResultOK.TabIndex = 6;
            this.txtResultOK.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtResultOK.TextEncode")));
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(391, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 12);
            this.label4.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(304, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "代表测试NG";
            // 
            // picBoxNG
            // 
            this.picBoxNG.Location = new System.Drawing.Point(239, 10);
            this.picBoxNG.Name = "picBoxNG";
            this.picBoxNG.Size = new System.Drawing.Size(47, 61);
            this.picBoxNG.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picBoxNG.TabIndex = 3;
            this.picBoxNG.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(134, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "代表测试OK";
            // 
            // piBoxOK
            // 
            this.piBoxOK.Location = new System.Drawing.Point(67, 10);
            this.piBoxOK.Name = "piBoxOK";
            this.piBoxOK.Size = new System.Drawing.Size(47, 61);
            this.piBoxOK.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.piBoxOK.TabIndex = 1;
            this.piBoxOK.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "说明：";
            // 
            // panlPicture
            // 
            this.panlPicture.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panlPicture.Controls.Add(this.ProgressPic);
            this.panlPicture.Controls.Add(this.MainPanel);
            this.panlPicture.Location = new System.Drawing.Point(3, 3);
            this.panlPicture.Name = "panlPicture";
            this.panlPicture.Size = new System.Drawing.Size(580, 372);
            this.panlPicture.TabIndex = 0;
            // 
            // ProgressPic
            // 
            this.ProgressPic.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressPic.BackColor = System.Drawing.Color.Transparent;
            this.ProgressPic.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressPic.Location = new System.Drawing.Point(228, 127);
            this.ProgressPic.Name = "ProgressPic";
            this.ProgressPic.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressPic.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressPic.Size = new System.Drawing.Size(115, 115);
            this.ProgressPic.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressPic.TabIndex = 28;
            this.ProgressPic.Visible = false;
            // 
            // MainPanel
            // 
            this.MainPanel.AutoScroll = true;
            this.MainPanel.AutoSize = true;
            this.MainPanel.ColumnCount = 2;
            this.MainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainPanel.Location = new System.Drawing.Point(0, 0);
            this.MainPanel.Name = "MainPanel";
            this.MainPanel.RowCount = 2;
            this.MainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.MainPanel.Size = new System.Drawing.Size(580, 372);
            this.MainPanel.TabIndex = 0;
            // 
            // treeViewDevFrom
            // 
            this.treeViewDevFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewDevFrom.Location = new System.Drawing.Point(-1, 0);
            this.treeViewDevFrom.Name = "treeViewDevFrom";
            this.treeViewDevFrom.Size = new System.Drawing.Size(218, 486);
            this.treeViewDevFrom.TabIndex = 1;
            this.treeViewDevFrom.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewDevFrom_NodeMouseDoubleClick);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCancel});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemCancel
            // 
            this.MenuItemCancel.Name = "MenuItemCancel";
            this.MenuItemCancel.Size = new System.Drawing.Size(100, 22);
            this.MenuItemCancel.Text = "取消";
            this.MenuItemCancel.Click += new System.EventHandler(this.MenuItemCancel_Click);
            // 
            // imageList1
            // 
            // no image resources here: 2 blank 16x16 images for the keys below
            for (int i = 0; i < 2; i++) this.imageList1.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ok6.png");
            this.imageList1.Images.SetKeyName(1, "ng6.png");
            // 
            // HistoryResultFix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 488);
            this.Controls.Add(this.treeViewDevFrom);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HistoryResultFix";
            this.Text = "an";
            this.Load += new System.EventHandler(this.HistoryResultFix_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.HistoryData.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ChlCurvePan.ResumeLayout(false);
            this.Picture.ResumeLayout(false);
            this.panelTip.ResumeLayout(false);
            this.panelTip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxNG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.piBoxOK)).EndInit();
            this.panlPicture.ResumeLayout(false);
            this.panlPicture.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TreeView treeViewDevFrom;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage HistoryData;
        private System.Windows.Forms.TabPage ChlCurvePan;
        private System.Windows.Forms.TabPage Picture;
        private CommonCtrl.DataGridViewNF dataGridViewX1;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelect;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemData;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCurveCompare;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemChlInfo;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSaveAs;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSaveAsNda;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSaveAsExcel;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemCustomReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemGeneralReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemLayerReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemHuaChengReport;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSimReport;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExport;
        private System.Windows.Forms.ToolStripMenuItem MenuItemRss;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDCIR;
        private System.Windows.Forms.ToolStripMenuItem dGReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bCOReportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemCycleReport;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ser_ip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dev_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn unit_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn chl_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn start_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn end_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn max_seq_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn test_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn barcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn creator;
        private System.Windows.Forms.DataGridViewTextBoxColumn result;
        private System.Windows.Forms.DataGridViewTextBoxColumn info;
        private System.Windows.Forms.DataGridViewTextBoxColumn test_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dev_type;
        private System.Windows.Forms.Panel pnlCuren;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panelTip;
        private System.Windows.Forms.Panel panlPicture;
        private System.Windows.Forms.TableLayoutPanel MainPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox piBoxOK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox picBoxNG;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressPic;
        private System.Windows.Forms.Button btnSave;
        private CommonCtrl.LimitTextBox txtResultOK;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblOK;
    }
}
