namespace BTS.BTS9s.TempBox9s
{
    partial class TempBoxConfigWnd9s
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TempBoxConfigWnd9s));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.MenuStripSet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnNew = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpen = new DevComponents.DotNetBar.ButtonItem();
            this.btnSave = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.btnOK = new CommonCtrl.ButtonEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelBody = new System.Windows.Forms.Panel();
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.barLeft = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerFileManager = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelFileManager = new System.Windows.Forms.Panel();
            this.dataGridViewFile = new CommonCtrl.DataGridViewNF();
            this.colFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripFileManager = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemModifyFileName = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpenDir = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCopyFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaseFile = new System.Windows.Forms.ToolStripMenuItem();
            this.btnFolderDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnFolderAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnSelectRoot = new DevComponents.DotNetBar.ButtonX();
            this.btnFolderSet = new DevComponents.DotNetBar.ButtonX();
            this.comboBoxFileFolder = new System.Windows.Forms.ComboBox();
            this.txtFileRoot = new System.Windows.Forms.TextBox();
            this.dockContainerItemFileManager = new DevComponents.DotNetBar.DockContainerItem();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockSiteRigth = new DevComponents.DotNetBar.DockSite();
            this.dockSiteLeft = new DevComponents.DotNetBar.DockSite();
            this.dockSiteTop = new DevComponents.DotNetBar.DockSite();
            this.dockSiteBottom = new DevComponents.DotNetBar.DockSite();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.barRight = new DevComponents.DotNetBar.Bar();
            this.panelDockContainerConnectInfo = new DevComponents.DotNetBar.PanelDockContainer();
            this.panelConfigBase = new System.Windows.Forms.Panel();
            this.panelPort = new System.Windows.Forms.Panel();
            this.txtPort = new CommonCtrl.LimitTextBox();
            this.lblPort = new DevComponents.DotNetBar.LabelX();
            this.panelBaudRate = new System.Windows.Forms.Panel();
            this.txtBaudRate = new CommonCtrl.LimitTextBox();
            this.lblBaudRate = new DevComponents.DotNetBar.LabelX();
            this.panelParity = new System.Windows.Forms.Panel();
            this.cbxParity = new System.Windows.Forms.ComboBox();
            this.lblParity = new DevComponents.DotNetBar.LabelX();
            this.panelStop = new System.Windows.Forms.Panel();
            this.cbxStop = new System.Windows.Forms.ComboBox();
            this.lblStop = new DevComponents.DotNetBar.LabelX();
            this.panelSerialLength = new System.Windows.Forms.Panel();
            this.cbxSerialLength = new System.Windows.Forms.ComboBox();
            this.lblSerialLength = new DevComponents.DotNetBar.LabelX();
            this.panelDataBigLittle = new System.Windows.Forms.Panel();
            this.cbxDataBigLittle = new System.Windows.Forms.ComboBox();
            this.lblDataBigLittle = new DevComponents.DotNetBar.LabelX();
            this.panelCrcType = new System.Windows.Forms.Panel();
            this.cbxCrcType = new System.Windows.Forms.ComboBox();
            this.lblCrcType = new DevComponents.DotNetBar.LabelX();
            this.panelCrcBigLittle = new System.Windows.Forms.Panel();
            this.cbxCrcBigLittle = new System.Windows.Forms.ComboBox();
            this.lblCrcBigLittle = new DevComponents.DotNetBar.LabelX();
            this.panelTimeInterval = new System.Windows.Forms.Panel();
            this.txtTimeInterval = new CommonCtrl.LimitTextBox();
            this.lblTimeInterval = new DevComponents.DotNetBar.LabelX();
            this.panelConMode = new System.Windows.Forms.Panel();
            this.cbxConMode = new System.Windows.Forms.ComboBox();
            this.lblConMode = new DevComponents.DotNetBar.LabelX();
            this.panelTempArea = new System.Windows.Forms.Panel();
            this.cbxTempArea = new System.Windows.Forms.ComboBox();
            this.lblTempArea = new DevComponents.DotNetBar.LabelX();
            this.dockContainerItemConnectInfo = new DevComponents.DotNetBar.DockContainerItem();
            this.dotNetBarManager1 = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.panelTabCtrl = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelComCAN = new System.Windows.Forms.Panel();
            this.panelcrc = new System.Windows.Forms.Panel();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            this.MenuStripSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.barLeftDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barLeft)).BeginInit();
            this.barLeft.SuspendLayout();
            this.panelDockContainerFileManager.SuspendLayout();
            this.panelFileManager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFile)).BeginInit();
            this.contextMenuStripFileManager.SuspendLayout();
            this.barRightDockSite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barRight)).BeginInit();
            this.barRight.SuspendLayout();
            this.panelDockContainerConnectInfo.SuspendLayout();
            this.panelConfigBase.SuspendLayout();
            this.panelPort.SuspendLayout();
            this.panelBaudRate.SuspendLayout();
            this.panelParity.SuspendLayout();
            this.panelStop.SuspendLayout();
            this.panelSerialLength.SuspendLayout();
            this.panelDataBigLittle.SuspendLayout();
            this.panelCrcType.SuspendLayout();
            this.panelCrcBigLittle.SuspendLayout();
            this.panelTimeInterval.SuspendLayout();
            this.panelConMode.SuspendLayout();
            this.panelTempArea.SuspendLayout();
            this.panelTabCtrl.SuspendLayout();
            this.panelComCAN.SuspendLayout();
            this.panelcrc.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Size = new System.Drawing.Size(1242, 43);
            this.panelTitle.Click += new System.EventHandler(this.panelTitle_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(53, 12);
            this.lblTitle.Text = "温箱配置";
            // 
            // MenuStripSet
            // 
            this.MenuStripSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNew,
            this.MenuItemOpen,
            this.toolStripSeparator1,
            this.MenuItemSave,
            this.MenuItemSaveAs});
            this.MenuStripSet.Name = "contextMenuStripSet";
            this.MenuStripSet.Size = new System.Drawing.Size(113, 98);
            // 
            // MenuItemNew
            // 
            this.MenuItemNew.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemNew.Image")));
            this.MenuItemNew.Name = "MenuItemNew";
            this.MenuItemNew.Size = new System.Drawing.Size(112, 22);
            this.MenuItemNew.Text = "新建";
            this.MenuItemNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // MenuItemOpen
            // 
            this.MenuItemOpen.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemOpen.Image")));
            this.MenuItemOpen.Name = "MenuItemOpen";
            this.MenuItemOpen.Size = new System.Drawing.Size(112, 22);
            this.MenuItemOpen.Text = "打开";
            this.MenuItemOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(109, 6);
            // 
            // MenuItemSave
            // 
            this.MenuItemSave.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSave.Image")));
            this.MenuItemSave.Name = "MenuItemSave";
            this.MenuItemSave.Size = new System.Drawing.Size(112, 22);
            this.MenuItemSave.Text = "保存";
            this.MenuItemSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // MenuItemSaveAs
            // 
            this.MenuItemSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSaveAs.Image")));
            this.MenuItemSaveAs.Name = "MenuItemSaveAs";
            this.MenuItemSaveAs.Size = new System.Drawing.Size(112, 22);
            this.MenuItemSaveAs.Text = "另存为";
            this.MenuItemSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.BackColor = System.Drawing.Color.Transparent;
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.MenuBar;
            this.bar1.CanCustomize = false;
            this.bar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bar1.Font = new System.Drawing.Font("宋体", 9F);
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNew,
            this.btnOpen,
            this.btnSave,
            this.btnSaveAs});
            this.bar1.Location = new System.Drawing.Point(568, 11);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(113, 24);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.bar1.TabIndex = 86;
            this.bar1.TabStop = false;
            // 
            // btnNew
            // 
            this.btnNew.CanCustomize = false;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "新建";
            this.btnNew.Tooltip = "新建";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.CanCustomize = false;
            this.btnOpen.Image = ((System.Drawing.Image)(resources.GetObject("btnOpen.Image")));
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Text = "打开";
            this.btnOpen.Tooltip = "打开";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.CanCustomize = false;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "保存";
            this.btnSave.Tooltip = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.CanCustomize = false;
            this.btnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAs.Image")));
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Text = "另存为";
            this.btnSaveAs.Tooltip = "另存为";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.BackColor = System.Drawing.SystemColors.Window;
            this.panelBottom.Controls.Add(this.btnOK);
            this.panelBottom.Controls.Add(this.bar1);
            this.panelBottom.Location = new System.Drawing.Point(0, 703);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1243, 43);
            this.panelBottom.TabIndex = 88;
            this.panelBottom.Click += new System.EventHandler(this.panelBottom_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Location = new System.Drawing.Point(1104, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(121, 32);
            this.btnOK.TabIndex = 79;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(250, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.panel1.Size = new System.Drawing.Size(730, 703);
            this.panel1.TabIndex = 73;
            // 
            // panelBody
            // 
            this.panelBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody.Controls.Add(this.panel1);
            this.panelBody.Controls.Add(this.barLeftDockSite);
            this.panelBody.Controls.Add(this.barTopDockSite);
            this.panelBody.Controls.Add(this.barBottomDockSite);
            this.panelBody.Controls.Add(this.dockSiteRigth);
            this.panelBody.Controls.Add(this.dockSiteLeft);
            this.panelBody.Controls.Add(this.dockSiteTop);
            this.panelBody.Controls.Add(this.dockSiteBottom);
            this.panelBody.Controls.Add(this.barRightDockSite);
            this.panelBody.Location = new System.Drawing.Point(0, 0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(1243, 703);
            this.panelBody.TabIndex = 74;
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.BackColor = System.Drawing.SystemColors.Control;
            this.barLeftDockSite.Controls.Add(this.barLeft);
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            ((DevComponents.DotNetBar.DocumentBaseContainer)(new DevComponents.DotNetBar.DocumentBarContainer(this.barLeft, 247, 703)))}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 0);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(250, 703);
            this.barLeftDockSite.TabIndex = 14;
            this.barLeftDockSite.TabStop = false;
            // 
            // barLeft
            // 
            this.barLeft.AccessibleDescription = "DotNetBar Bar (barLeft)";
            this.barLeft.AccessibleName = "DotNetBar Bar";
            this.barLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barLeft.AutoSyncBarCaption = true;
            this.barLeft.BackColor = System.Drawing.SystemColors.Control;
            this.barLeft.CanCustomize = false;
            this.barLeft.CanDockBottom = false;
            this.barLeft.CanDockTop = false;
            this.barLeft.CanMove = false;
            this.barLeft.CanUndock = false;
            this.barLeft.ColorScheme.BarBackground = System.Drawing.SystemColors.Control;
            this.barLeft.ColorScheme.BarCaptionBackground = System.Drawing.SystemColors.Control;
            this.barLeft.Controls.Add(this.panelDockContainerFileManager);
            this.barLeft.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.barLeft.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.barLeft.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemFileManager});
            this.barLeft.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barLeft.Location = new System.Drawing.Point(0, 0);
            this.barLeft.Name = "barLeft";
            this.barLeft.SingleLineColor = System.Drawing.SystemColors.Control;
            this.barLeft.Size = new System.Drawing.Size(247, 703);
            this.barLeft.Stretch = true;
            this.barLeft.TabIndex = 1;
            this.barLeft.TabStop = false;
            this.barLeft.Text = "配置管理";
            // 
            // panelDockContainerFileManager
            // 
            this.panelDockContainerFileManager.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainerFileManager.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerFileManager.Controls.Add(this.panelFileManager);
            this.panelDockContainerFileManager.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerFileManager.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerFileManager.Name = "panelDockContainerFileManager";
            this.panelDockContainerFileManager.Size = new System.Drawing.Size(241, 674);
            this.panelDockContainerFileManager.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerFileManager.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerFileManager.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerFileManager.Style.GradientAngle = 90;
            this.panelDockContainerFileManager.TabIndex = 2;
            this.panelDockContainerFileManager.Text = "配置管理";
            // 
            // panelFileManager
            // 
            this.panelFileManager.BackColor = System.Drawing.SystemColors.Control;
            this.panelFileManager.Controls.Add(this.dataGridViewFile);
            this.panelFileManager.Controls.Add(this.btnFolderDelete);
            this.panelFileManager.Controls.Add(this.btnFolderAdd);
            this.panelFileManager.Controls.Add(this.btnSelectRoot);
            this.panelFileManager.Controls.Add(this.btnFolderSet);
            this.panelFileManager.Controls.Add(this.comboBoxFileFolder);
            this.panelFileManager.Controls.Add(this.txtFileRoot);
            this.panelFileManager.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFileManager.Location = new System.Drawing.Point(0, 0);
            this.panelFileManager.Name = "panelFileManager";
            this.panelFileManager.Size = new System.Drawing.Size(241, 674);
            this.panelFileManager.TabIndex = 1;
            // 
            // dataGridViewFile
            // 
            this.dataGridViewFile.AllowUserToAddRows = false;
            this.dataGridViewFile.AllowUserToDeleteRows = false;
            this.dataGridViewFile.AllowUserToResizeColumns = false;
            this.dataGridViewFile.AllowUserToResizeRows = false;
            this.dataGridViewFile.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFile.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewFile.bIntervalColor = false;
            this.dataGridViewFile.bNeedDisableGray = false;
            this.dataGridViewFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewFile.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFile.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFile.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewFile.ColumnHeadersHeight = 22;
            this.dataGridViewFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFile});
            this.dataGridViewFile.ContextMenuStrip = this.contextMenuStripFileManager;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewFile.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewFile.EnableCellValueChanged = true;
            this.dataGridViewFile.EnableHeadersVisualStyles = false;
            this.dataGridViewFile.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewFile.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewFile.Location = new System.Drawing.Point(7, 67);
            this.dataGridViewFile.MultiSelect = false;
            this.dataGridViewFile.Name = "dataGridViewFile";
            this.dataGridViewFile.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFile.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewFile.RowHeadersVisible = false;
            this.dataGridViewFile.RowTemplate.Height = 23;
            this.dataGridViewFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewFile.Size = new System.Drawing.Size(223, 604);
            this.dataGridViewFile.TabIndex = 69;
            this.dataGridViewFile.VirtualMode = true;
            this.dataGridViewFile.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewFile_CellValueNeeded);
            this.dataGridViewFile.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewFile_DataError);
            this.dataGridViewFile.SelectionChanged += new System.EventHandler(this.dataGridViewFile_SelectionChanged);
            this.dataGridViewFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewFile_KeyDown);
            this.dataGridViewFile.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewFile_MouseClick);
            // 
            // colFile
            // 
            this.colFile.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFile.HeaderText = "文件列表";
            this.colFile.Name = "colFile";
            this.colFile.ReadOnly = true;
            this.colFile.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripFileManager
            // 
            this.contextMenuStripFileManager.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStripFileManager.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDeleteFile,
            this.MenuItemModifyFileName,
            this.MenuItemOpenDir,
            this.toolStripSeparator3,
            this.MenuItemCopyFile,
            this.MenuItemPaseFile});
            this.contextMenuStripFileManager.Name = "contextMenuStripStepManager";
            this.contextMenuStripFileManager.Size = new System.Drawing.Size(173, 120);
            this.contextMenuStripFileManager.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripFileManager_Opening);
            // 
            // MenuItemDeleteFile
            // 
            this.MenuItemDeleteFile.Name = "MenuItemDeleteFile";
            this.MenuItemDeleteFile.Size = new System.Drawing.Size(172, 22);
            this.MenuItemDeleteFile.Text = "删除";
            this.MenuItemDeleteFile.Click += new System.EventHandler(this.MenuItemDeleteFile_Click);
            // 
            // MenuItemModifyFileName
            // 
            this.MenuItemModifyFileName.Name = "MenuItemModifyFileName";
            this.MenuItemModifyFileName.Size = new System.Drawing.Size(172, 22);
            this.MenuItemModifyFileName.Text = "修改文件名";
            this.MenuItemModifyFileName.Click += new System.EventHandler(this.MenuItemModifyFileName_Click);
            // 
            // MenuItemOpenDir
            // 
            this.MenuItemOpenDir.Name = "MenuItemOpenDir";
            this.MenuItemOpenDir.Size = new System.Drawing.Size(172, 22);
            this.MenuItemOpenDir.Text = "打开文件所在位置";
            this.MenuItemOpenDir.Click += new System.EventHandler(this.MenuItemOpenDir_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
            // 
            // MenuItemCopyFile
            // 
            this.MenuItemCopyFile.Name = "MenuItemCopyFile";
            this.MenuItemCopyFile.Size = new System.Drawing.Size(172, 22);
            this.MenuItemCopyFile.Text = "复制";
            this.MenuItemCopyFile.Click += new System.EventHandler(this.MenuItemCopyFile_Click);
            // 
            // MenuItemPaseFile
            // 
            this.MenuItemPaseFile.Name = "MenuItemPaseFile";
            this.MenuItemPaseFile.Size = new System.Drawing.Size(172, 22);
            this.MenuItemPaseFile.Text = "粘贴";
            this.MenuItemPaseFile.Click += new System.EventHandler(this.MenuItemPaseFile_Click);
            // 
            // btnFolderDelete
            // 
            this.btnFolderDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFolderDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolderDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnFolderDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFolderDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnFolderDelete.Image")));
            this.btnFolderDelete.Location = new System.Drawing.Point(186, 37);
            this.btnFolderDelete.Name = "btnFolderDelete";
            this.btnFolderDelete.Size = new System.Drawing.Size(22, 23);
            this.btnFolderDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFolderDelete.TabIndex = 8;
            this.btnFolderDelete.Tooltip = "删除";
            this.btnFolderDelete.Click += new System.EventHandler(this.btnFolderDelete_Click);
            // 
            // btnFolderAdd
            // 
            this.btnFolderAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFolderAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolderAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnFolderAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFolderAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnFolderAdd.Image")));
            this.btnFolderAdd.Location = new System.Drawing.Point(162, 37);
            this.btnFolderAdd.Name = "btnFolderAdd";
            this.btnFolderAdd.Size = new System.Drawing.Size(22, 23);
            this.btnFolderAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFolderAdd.TabIndex = 7;
            this.btnFolderAdd.Tooltip = "添加";
            this.btnFolderAdd.Click += new System.EventHandler(this.btnFolderAdd_Click);
            // 
            // btnSelectRoot
            // 
            this.btnSelectRoot.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectRoot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectRoot.BackColor = System.Drawing.Color.Transparent;
            this.btnSelectRoot.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnSelectRoot.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectRoot.Image")));
            this.btnSelectRoot.Location = new System.Drawing.Point(213, 8);
            this.btnSelectRoot.Name = "btnSelectRoot";
            this.btnSelectRoot.Size = new System.Drawing.Size(22, 23);
            this.btnSelectRoot.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnSelectRoot.TabIndex = 6;
            this.btnSelectRoot.Tooltip = "选择根目录";
            this.btnSelectRoot.Click += new System.EventHandler(this.btnSelectRoot_Click);
            // 
            // btnFolderSet
            // 
            this.btnFolderSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnFolderSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolderSet.BackColor = System.Drawing.Color.Transparent;
            this.btnFolderSet.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnFolderSet.Image = ((System.Drawing.Image)(resources.GetObject("btnFolderSet.Image")));
            this.btnFolderSet.Location = new System.Drawing.Point(212, 37);
            this.btnFolderSet.Name = "btnFolderSet";
            this.btnFolderSet.Size = new System.Drawing.Size(22, 23);
            this.btnFolderSet.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnFolderSet.TabIndex = 5;
            this.btnFolderSet.Tooltip = "设置";
            this.btnFolderSet.Click += new System.EventHandler(this.btnFolderSet_Click);
            // 
            // comboBoxFileFolder
            // 
            this.comboBoxFileFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxFileFolder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFileFolder.FormattingEnabled = true;
            this.comboBoxFileFolder.Location = new System.Drawing.Point(7, 38);
            this.comboBoxFileFolder.Name = "comboBoxFileFolder";
            this.comboBoxFileFolder.Size = new System.Drawing.Size(149, 20);
            this.comboBoxFileFolder.TabIndex = 3;
            this.comboBoxFileFolder.SelectedIndexChanged += new System.EventHandler(this.comboBoxFileFolder_SelectedIndexChanged);
            // 
            // txtFileRoot
            // 
            this.txtFileRoot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileRoot.Location = new System.Drawing.Point(8, 10);
            this.txtFileRoot.Name = "txtFileRoot";
            this.txtFileRoot.ReadOnly = true;
            this.txtFileRoot.Size = new System.Drawing.Size(209, 21);
            this.txtFileRoot.TabIndex = 1;
            // 
            // dockContainerItemFileManager
            // 
            this.dockContainerItemFileManager.Control = this.panelDockContainerFileManager;
            this.dockContainerItemFileManager.DefaultFloatingSize = new System.Drawing.Size(193, 290);
            this.dockContainerItemFileManager.GlobalItem = true;
            this.dockContainerItemFileManager.GlobalName = "TaskPane3";
            this.dockContainerItemFileManager.Name = "dockContainerItemFileManager";
            this.dockContainerItemFileManager.Text = "配置管理";
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.Location = new System.Drawing.Point(0, 0);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(980, 0);
            this.barTopDockSite.TabIndex = 12;
            this.barTopDockSite.TabStop = false;
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 703);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(980, 0);
            this.barBottomDockSite.TabIndex = 13;
            this.barBottomDockSite.TabStop = false;
            // 
            // dockSiteRigth
            // 
            this.dockSiteRigth.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteRigth.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSiteRigth.Location = new System.Drawing.Point(980, 0);
            this.dockSiteRigth.Name = "dockSiteRigth";
            this.dockSiteRigth.Size = new System.Drawing.Size(0, 703);
            this.dockSiteRigth.TabIndex = 17;
            this.dockSiteRigth.TabStop = false;
            // 
            // dockSiteLeft
            // 
            this.dockSiteLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSiteLeft.Location = new System.Drawing.Point(0, 0);
            this.dockSiteLeft.Name = "dockSiteLeft";
            this.dockSiteLeft.Size = new System.Drawing.Size(0, 703);
            this.dockSiteLeft.TabIndex = 16;
            this.dockSiteLeft.TabStop = false;
            // 
            // dockSiteTop
            // 
            this.dockSiteTop.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSiteTop.Location = new System.Drawing.Point(0, 0);
            this.dockSiteTop.Name = "dockSiteTop";
            this.dockSiteTop.Size = new System.Drawing.Size(980, 0);
            this.dockSiteTop.TabIndex = 18;
            this.dockSiteTop.TabStop = false;
            // 
            // dockSiteBottom
            // 
            this.dockSiteBottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSiteBottom.Location = new System.Drawing.Point(0, 703);
            this.dockSiteBottom.Name = "dockSiteBottom";
            this.dockSiteBottom.Size = new System.Drawing.Size(980, 0);
            this.dockSiteBottom.TabIndex = 19;
            this.dockSiteBottom.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.BackColor = System.Drawing.SystemColors.Control;
            this.barRightDockSite.Controls.Add(this.barRight);
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer(new DevComponents.DotNetBar.DocumentBaseContainer[] {
            ((DevComponents.DotNetBar.DocumentBaseContainer)(new DevComponents.DotNetBar.DocumentBarContainer(this.barRight, 260, 703)))}, DevComponents.DotNetBar.eOrientation.Horizontal);
            this.barRightDockSite.Location = new System.Drawing.Point(980, 0);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(263, 703);
            this.barRightDockSite.TabIndex = 74;
            this.barRightDockSite.TabStop = false;
            // 
            // barRight
            // 
            this.barRight.AccessibleDescription = "DotNetBar Bar (barRight)";
            this.barRight.AccessibleName = "DotNetBar Bar";
            this.barRight.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.barRight.AutoSyncBarCaption = true;
            this.barRight.BackColor = System.Drawing.SystemColors.Control;
            this.barRight.CanCustomize = false;
            this.barRight.CanDockBottom = false;
            this.barRight.CanDockTop = false;
            this.barRight.CanMove = false;
            this.barRight.CanUndock = false;
            this.barRight.ColorScheme.BarBackground = System.Drawing.SystemColors.Control;
            this.barRight.ColorScheme.BarCaptionBackground = System.Drawing.SystemColors.Control;
            this.barRight.Controls.Add(this.panelDockContainerConnectInfo);
            this.barRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.barRight.GrabHandleStyle = DevComponents.DotNetBar.eGrabHandleStyle.ResizeHandle;
            this.barRight.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.dockContainerItemConnectInfo});
            this.barRight.LayoutType = DevComponents.DotNetBar.eLayoutType.DockContainer;
            this.barRight.Location = new System.Drawing.Point(3, 0);
            this.barRight.Name = "barRight";
            this.barRight.Size = new System.Drawing.Size(260, 703);
            this.barRight.Stretch = true;
            this.barRight.TabIndex = 0;
            this.barRight.TabStop = false;
            this.barRight.Text = "通讯配置";
            // 
            // panelDockContainerConnectInfo
            // 
            this.panelDockContainerConnectInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainerConnectInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerConnectInfo.Controls.Add(this.panelConfigBase);
            this.panelDockContainerConnectInfo.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerConnectInfo.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerConnectInfo.Name = "panelDockContainerConnectInfo";
            this.panelDockContainerConnectInfo.Size = new System.Drawing.Size(254, 674);
            this.panelDockContainerConnectInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerConnectInfo.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerConnectInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerConnectInfo.Style.GradientAngle = 90;
            this.panelDockContainerConnectInfo.TabIndex = 2;
            this.panelDockContainerConnectInfo.Text = "通讯配置";
            // 
            // panelConfigBase
            // 
            this.panelConfigBase.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelConfigBase.AutoScroll = true;
            this.panelConfigBase.BackColor = System.Drawing.SystemColors.Control;
            this.panelConfigBase.Controls.Add(this.panelComCAN);
            this.panelConfigBase.Controls.Add(this.panelPort);
            this.panelConfigBase.Controls.Add(this.panelcrc);
            this.panelConfigBase.Controls.Add(this.panelConMode);
            this.panelConfigBase.Controls.Add(this.panelTempArea);
            this.panelConfigBase.Location = new System.Drawing.Point(0, 0);
            this.panelConfigBase.Name = "panelConfigBase";
            this.panelConfigBase.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelConfigBase.Size = new System.Drawing.Size(253, 674);
            this.panelConfigBase.TabIndex = 85;
            // 
            // panelPort
            // 
            this.panelPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPort.Controls.Add(this.txtPort);
            this.panelPort.Controls.Add(this.lblPort);
            this.panelPort.Location = new System.Drawing.Point(0, 62);
            this.panelPort.Margin = new System.Windows.Forms.Padding(0);
            this.panelPort.Name = "panelPort";
            this.panelPort.Size = new System.Drawing.Size(253, 31);
            this.panelPort.TabIndex = 0;
            // 
            // txtPort
            // 
            this.txtPort.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPort.Location = new System.Drawing.Point(118, 4);
            this.txtPort.Max = 4294967295D;
            this.txtPort.MaxLength = 10;
            this.txtPort.Min = 0D;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(122, 23);
            this.txtPort.TabIndex = 85;
            this.txtPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPort.TextEncode")));
            this.txtPort.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInt;
            this.txtPort.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPort
            // 
            this.lblPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPort.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPort.Location = new System.Drawing.Point(1, 3);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(110, 27);
            this.lblPort.TabIndex = 197;
            this.lblPort.Text = "端口号";
            this.lblPort.WordWrap = true;
            // 
            // panelBaudRate
            // 
            this.panelBaudRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBaudRate.Controls.Add(this.txtBaudRate);
            this.panelBaudRate.Controls.Add(this.lblBaudRate);
            this.panelBaudRate.Location = new System.Drawing.Point(0, 1);
            this.panelBaudRate.Margin = new System.Windows.Forms.Padding(0);
            this.panelBaudRate.Name = "panelBaudRate";
            this.panelBaudRate.Size = new System.Drawing.Size(252, 31);
            this.panelBaudRate.TabIndex = 1;
            // 
            // txtBaudRate
            // 
            this.txtBaudRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBaudRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBaudRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBaudRate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBaudRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBaudRate.Location = new System.Drawing.Point(118, 4);
            this.txtBaudRate.Max = 4294967295D;
            this.txtBaudRate.MaxLength = 10;
            this.txtBaudRate.Min = 0D;
            this.txtBaudRate.Name = "txtBaudRate";
            this.txtBaudRate.Size = new System.Drawing.Size(121, 23);
            this.txtBaudRate.TabIndex = 85;
            this.txtBaudRate.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBaudRate.TextEncode")));
            this.txtBaudRate.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInt;
            this.txtBaudRate.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblBaudRate
            // 
            this.lblBaudRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBaudRate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBaudRate.Location = new System.Drawing.Point(1, 3);
            this.lblBaudRate.Name = "lblBaudRate";
            this.lblBaudRate.Size = new System.Drawing.Size(110, 27);
            this.lblBaudRate.TabIndex = 197;
            this.lblBaudRate.Text = "波特率";
            this.lblBaudRate.WordWrap = true;
            // 
            // panelParity
            // 
            this.panelParity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelParity.Controls.Add(this.cbxParity);
            this.panelParity.Controls.Add(this.lblParity);
            this.panelParity.Location = new System.Drawing.Point(0, 32);
            this.panelParity.Margin = new System.Windows.Forms.Padding(0);
            this.panelParity.Name = "panelParity";
            this.panelParity.Size = new System.Drawing.Size(252, 31);
            this.panelParity.TabIndex = 2;
            // 
            // cbxParity
            // 
            this.cbxParity.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxParity.FormattingEnabled = true;
            this.cbxParity.Location = new System.Drawing.Point(118, 6);
            this.cbxParity.Name = "cbxParity";
            this.cbxParity.Size = new System.Drawing.Size(121, 20);
            this.cbxParity.TabIndex = 201;
            this.cbxParity.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            // 
            // lblParity
            // 
            this.lblParity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblParity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblParity.Location = new System.Drawing.Point(1, 3);
            this.lblParity.Name = "lblParity";
            this.lblParity.Size = new System.Drawing.Size(88, 27);
            this.lblParity.TabIndex = 202;
            this.lblParity.Text = "校验位";
            this.lblParity.WordWrap = true;
            // 
            // panelStop
            // 
            this.panelStop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelStop.Controls.Add(this.cbxStop);
            this.panelStop.Controls.Add(this.lblStop);
            this.panelStop.Location = new System.Drawing.Point(0, 63);
            this.panelStop.Margin = new System.Windows.Forms.Padding(0);
            this.panelStop.Name = "panelStop";
            this.panelStop.Size = new System.Drawing.Size(252, 31);
            this.panelStop.TabIndex = 3;
            // 
            // cbxStop
            // 
            this.cbxStop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStop.FormattingEnabled = true;
            this.cbxStop.Location = new System.Drawing.Point(118, 6);
            this.cbxStop.Name = "cbxStop";
            this.cbxStop.Size = new System.Drawing.Size(121, 20);
            this.cbxStop.TabIndex = 201;
            this.cbxStop.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            // 
            // lblStop
            // 
            this.lblStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStop.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStop.Location = new System.Drawing.Point(1, 3);
            this.lblStop.Name = "lblStop";
            this.lblStop.Size = new System.Drawing.Size(88, 27);
            this.lblStop.TabIndex = 202;
            this.lblStop.Text = "停止位";
            this.lblStop.WordWrap = true;
            // 
            // panelSerialLength
            // 
            this.panelSerialLength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSerialLength.Controls.Add(this.cbxSerialLength);
            this.panelSerialLength.Controls.Add(this.lblSerialLength);
            this.panelSerialLength.Location = new System.Drawing.Point(0, 94);
            this.panelSerialLength.Margin = new System.Windows.Forms.Padding(0);
            this.panelSerialLength.Name = "panelSerialLength";
            this.panelSerialLength.Size = new System.Drawing.Size(252, 31);
            this.panelSerialLength.TabIndex = 4;
            // 
            // cbxSerialLength
            // 
            this.cbxSerialLength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSerialLength.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSerialLength.FormattingEnabled = true;
            this.cbxSerialLength.Location = new System.Drawing.Point(118, 6);
            this.cbxSerialLength.Name = "cbxSerialLength";
            this.cbxSerialLength.Size = new System.Drawing.Size(121, 20);
            this.cbxSerialLength.TabIndex = 201;
            this.cbxSerialLength.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            // 
            // lblSerialLength
            // 
            this.lblSerialLength.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSerialLength.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSerialLength.Location = new System.Drawing.Point(1, 3);
            this.lblSerialLength.Name = "lblSerialLength";
            this.lblSerialLength.Size = new System.Drawing.Size(88, 27);
            this.lblSerialLength.TabIndex = 202;
            this.lblSerialLength.Text = "长度";
            this.lblSerialLength.WordWrap = true;
            // 
            // panelDataBigLittle
            // 
            this.panelDataBigLittle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDataBigLittle.Controls.Add(this.cbxDataBigLittle);
            this.panelDataBigLittle.Controls.Add(this.lblDataBigLittle);
            this.panelDataBigLittle.Location = new System.Drawing.Point(0, 15);
            this.panelDataBigLittle.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this.panelDataBigLittle.Name = "panelDataBigLittle";
            this.panelDataBigLittle.Size = new System.Drawing.Size(253, 31);
            this.panelDataBigLittle.TabIndex = 5;
            // 
            // cbxDataBigLittle
            // 
            this.cbxDataBigLittle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxDataBigLittle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDataBigLittle.FormattingEnabled = true;
            this.cbxDataBigLittle.Location = new System.Drawing.Point(118, 6);
            this.cbxDataBigLittle.Name = "cbxDataBigLittle";
            this.cbxDataBigLittle.Size = new System.Drawing.Size(122, 20);
            this.cbxDataBigLittle.TabIndex = 201;
            this.cbxDataBigLittle.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            // 
            // lblDataBigLittle
            // 
            this.lblDataBigLittle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataBigLittle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDataBigLittle.Location = new System.Drawing.Point(1, 3);
            this.lblDataBigLittle.Name = "lblDataBigLittle";
            this.lblDataBigLittle.Size = new System.Drawing.Size(88, 27);
            this.lblDataBigLittle.TabIndex = 202;
            this.lblDataBigLittle.Text = "数据大小端";
            this.lblDataBigLittle.WordWrap = true;
            // 
            // panelCrcType
            // 
            this.panelCrcType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCrcType.Controls.Add(this.cbxCrcType);
            this.panelCrcType.Controls.Add(this.lblCrcType);
            this.panelCrcType.Location = new System.Drawing.Point(0, 108);
            this.panelCrcType.Margin = new System.Windows.Forms.Padding(0);
            this.panelCrcType.Name = "panelCrcType";
            this.panelCrcType.Size = new System.Drawing.Size(253, 31);
            this.panelCrcType.TabIndex = 6;
            // 
            // cbxCrcType
            // 
            this.cbxCrcType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCrcType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCrcType.FormattingEnabled = true;
            this.cbxCrcType.Location = new System.Drawing.Point(118, 6);
            this.cbxCrcType.Name = "cbxCrcType";
            this.cbxCrcType.Size = new System.Drawing.Size(122, 20);
            this.cbxCrcType.TabIndex = 201;
            this.cbxCrcType.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            // 
            // lblCrcType
            // 
            this.lblCrcType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCrcType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCrcType.Location = new System.Drawing.Point(1, 3);
            this.lblCrcType.Name = "lblCrcType";
            this.lblCrcType.Size = new System.Drawing.Size(88, 27);
            this.lblCrcType.TabIndex = 202;
            this.lblCrcType.Text = "校验算法";
            this.lblCrcType.WordWrap = true;
            // 
            // panelCrcBigLittle
            // 
            this.panelCrcBigLittle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCrcBigLittle.Controls.Add(this.cbxCrcBigLittle);
            this.panelCrcBigLittle.Controls.Add(this.lblCrcBigLittle);
            this.panelCrcBigLittle.Location = new System.Drawing.Point(0, 46);
            this.panelCrcBigLittle.Margin = new System.Windows.Forms.Padding(0);
            this.panelCrcBigLittle.Name = "panelCrcBigLittle";
            this.panelCrcBigLittle.Size = new System.Drawing.Size(253, 31);
            this.panelCrcBigLittle.TabIndex = 7;
            // 
            // cbxCrcBigLittle
            // 
            this.cbxCrcBigLittle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxCrcBigLittle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCrcBigLittle.FormattingEnabled = true;
            this.cbxCrcBigLittle.Location = new System.Drawing.Point(118, 6);
            this.cbxCrcBigLittle.Name = "cbxCrcBigLittle";
            this.cbxCrcBigLittle.Size = new System.Drawing.Size(122, 20);
            this.cbxCrcBigLittle.TabIndex = 201;
            this.cbxCrcBigLittle.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            // 
            // lblCrcBigLittle
            // 
            this.lblCrcBigLittle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCrcBigLittle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCrcBigLittle.Location = new System.Drawing.Point(1, 3);
            this.lblCrcBigLittle.Name = "lblCrcBigLittle";
            this.lblCrcBigLittle.Size = new System.Drawing.Size(88, 27);
            this.lblCrcBigLittle.TabIndex = 202;
            this.lblCrcBigLittle.Text = "校验码大小端";
            this.lblCrcBigLittle.WordWrap = true;
            // 
            // panelTimeInterval
            // 
            this.panelTimeInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTimeInterval.Controls.Add(this.txtTimeInterval);
            this.panelTimeInterval.Controls.Add(this.lblTimeInterval);
            this.panelTimeInterval.Location = new System.Drawing.Point(0, 77);
            this.panelTimeInterval.Margin = new System.Windows.Forms.Padding(0);
            this.panelTimeInterval.Name = "panelTimeInterval";
            this.panelTimeInterval.Size = new System.Drawing.Size(253, 31);
            this.panelTimeInterval.TabIndex = 8;
            // 
            // txtTimeInterval
            // 
            this.txtTimeInterval.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTimeInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTimeInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTimeInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTimeInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTimeInterval.Location = new System.Drawing.Point(118, 4);
            this.txtTimeInterval.Max = 4294967295D;
            this.txtTimeInterval.MaxLength = 10;
            this.txtTimeInterval.Min = 0D;
            this.txtTimeInterval.Name = "txtTimeInterval";
            this.txtTimeInterval.Size = new System.Drawing.Size(122, 23);
            this.txtTimeInterval.TabIndex = 85;
            this.txtTimeInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTimeInterval.TextEncode")));
            this.txtTimeInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedLessThousandYears;
            this.txtTimeInterval.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblTimeInterval
            // 
            this.lblTimeInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeInterval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTimeInterval.Location = new System.Drawing.Point(1, 3);
            this.lblTimeInterval.Name = "lblTimeInterval";
            this.lblTimeInterval.Size = new System.Drawing.Size(110, 27);
            this.lblTimeInterval.TabIndex = 197;
            this.lblTimeInterval.Text = "时间间隔";
            this.lblTimeInterval.WordWrap = true;
            // 
            // panelConMode
            // 
            this.panelConMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelConMode.Controls.Add(this.cbxConMode);
            this.panelConMode.Controls.Add(this.lblConMode);
            this.panelConMode.Location = new System.Drawing.Point(0, 0);
            this.panelConMode.Margin = new System.Windows.Forms.Padding(0);
            this.panelConMode.Name = "panelConMode";
            this.panelConMode.Size = new System.Drawing.Size(253, 31);
            this.panelConMode.TabIndex = 205;
            // 
            // cbxConMode
            // 
            this.cbxConMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxConMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxConMode.FormattingEnabled = true;
            this.cbxConMode.Location = new System.Drawing.Point(118, 5);
            this.cbxConMode.Name = "cbxConMode";
            this.cbxConMode.Size = new System.Drawing.Size(122, 20);
            this.cbxConMode.TabIndex = 194;
            this.cbxConMode.SelectedIndexChanged += new System.EventHandler(this.cbxConMode_SelectedIndexChanged);
            this.cbxConMode.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblConMode
            // 
            this.lblConMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblConMode.Location = new System.Drawing.Point(1, 3);
            this.lblConMode.Name = "lblConMode";
            this.lblConMode.Size = new System.Drawing.Size(110, 27);
            this.lblConMode.TabIndex = 200;
            this.lblConMode.Text = "通讯模式";
            this.lblConMode.WordWrap = true;
            // 
            // panelTempArea
            // 
            this.panelTempArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTempArea.Controls.Add(this.cbxTempArea);
            this.panelTempArea.Controls.Add(this.lblTempArea);
            this.panelTempArea.Location = new System.Drawing.Point(0, 31);
            this.panelTempArea.Margin = new System.Windows.Forms.Padding(0);
            this.panelTempArea.Name = "panelTempArea";
            this.panelTempArea.Size = new System.Drawing.Size(253, 31);
            this.panelTempArea.TabIndex = 206;
            // 
            // cbxTempArea
            // 
            this.cbxTempArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxTempArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempArea.FormattingEnabled = true;
            this.cbxTempArea.Location = new System.Drawing.Point(118, 6);
            this.cbxTempArea.Name = "cbxTempArea";
            this.cbxTempArea.Size = new System.Drawing.Size(122, 20);
            this.cbxTempArea.TabIndex = 201;
            this.cbxTempArea.SelectedIndexChanged += new System.EventHandler(this.cbx_SelectedIndexChanged);
            this.cbxTempArea.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblTempArea
            // 
            this.lblTempArea.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempArea.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTempArea.Location = new System.Drawing.Point(1, 3);
            this.lblTempArea.Name = "lblTempArea";
            this.lblTempArea.Size = new System.Drawing.Size(88, 27);
            this.lblTempArea.TabIndex = 202;
            this.lblTempArea.Text = "温区";
            this.lblTempArea.WordWrap = true;
            // 
            // dockContainerItemConnectInfo
            // 
            this.dockContainerItemConnectInfo.Control = this.panelDockContainerConnectInfo;
            this.dockContainerItemConnectInfo.DefaultFloatingSize = new System.Drawing.Size(193, 290);
            this.dockContainerItemConnectInfo.GlobalItem = true;
            this.dockContainerItemConnectInfo.GlobalName = "TaskPane1";
            this.dockContainerItemConnectInfo.Name = "dockContainerItemConnectInfo";
            this.dockContainerItemConnectInfo.Text = "通讯配置";
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AllowUserBarCustomize = false;
            this.dotNetBarManager1.BottomDockSite = this.barBottomDockSite;
            this.dotNetBarManager1.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManager1.MdiSystemItemVisible = false;
            this.dotNetBarManager1.ParentForm = null;
            this.dotNetBarManager1.RightDockSite = this.barRightDockSite;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSiteBottom;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSiteLeft;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSiteRigth;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSiteTop;
            this.dotNetBarManager1.TopDockSite = this.barTopDockSite;
            // 
            // panelTabCtrl
            // 
            this.panelTabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTabCtrl.BackColor = System.Drawing.SystemColors.Control;
            this.panelTabCtrl.Controls.Add(this.panelBottom);
            this.panelTabCtrl.Controls.Add(this.panelBody);
            this.panelTabCtrl.Location = new System.Drawing.Point(1, 43);
            this.panelTabCtrl.Name = "panelTabCtrl";
            this.panelTabCtrl.Padding = new System.Windows.Forms.Padding(3);
            this.panelTabCtrl.Size = new System.Drawing.Size(1243, 746);
            this.panelTabCtrl.TabIndex = 89;
            // 
            // panelComCAN
            // 
            this.panelComCAN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelComCAN.Controls.Add(this.panelBaudRate);
            this.panelComCAN.Controls.Add(this.panelParity);
            this.panelComCAN.Controls.Add(this.panelSerialLength);
            this.panelComCAN.Controls.Add(this.panelStop);
            this.panelComCAN.Location = new System.Drawing.Point(1, 105);
            this.panelComCAN.Margin = new System.Windows.Forms.Padding(0);
            this.panelComCAN.Name = "panelComCAN";
            this.panelComCAN.Size = new System.Drawing.Size(252, 130);
            this.panelComCAN.TabIndex = 215;
            // 
            // panelcrc
            // 
            this.panelcrc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelcrc.Controls.Add(this.panelDataBigLittle);
            this.panelcrc.Controls.Add(this.panelCrcBigLittle);
            this.panelcrc.Controls.Add(this.panelCrcType);
            this.panelcrc.Controls.Add(this.panelTimeInterval);
            this.panelcrc.Location = new System.Drawing.Point(1, 257);
            this.panelcrc.Name = "panelcrc";
            this.panelcrc.Size = new System.Drawing.Size(253, 153);
            this.panelcrc.TabIndex = 216;
            // 
            // TempBoxConfigWnd9s
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1245, 790);
            this.Controls.Add(this.panelTabCtrl);
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "TempBoxConfigWnd9s";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "温箱配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TempBoxConfigWnd9s_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TempBoxConfigWnd9s_FormClosed);
            this.Load += new System.EventHandler(this.TempBoxConfigWnd9s_Load);
            this.Controls.SetChildIndex(this.panelTitle, 0);
            this.Controls.SetChildIndex(this.panelTabCtrl, 0);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            this.MenuStripSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBody.ResumeLayout(false);
            this.barLeftDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barLeft)).EndInit();
            this.barLeft.ResumeLayout(false);
            this.panelDockContainerFileManager.ResumeLayout(false);
            this.panelFileManager.ResumeLayout(false);
            this.panelFileManager.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFile)).EndInit();
            this.contextMenuStripFileManager.ResumeLayout(false);
            this.barRightDockSite.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barRight)).EndInit();
            this.barRight.ResumeLayout(false);
            this.panelDockContainerConnectInfo.ResumeLayout(false);
            this.panelConfigBase.ResumeLayout(false);
            this.panelPort.ResumeLayout(false);
            this.panelPort.PerformLayout();
            this.panelBaudRate.ResumeLayout(false);
            this.panelBaudRate.PerformLayout();
            this.panelParity.ResumeLayout(false);
            this.panelStop.ResumeLayout(false);
            this.panelSerialLength.ResumeLayout(false);
            this.panelDataBigLittle.ResumeLayout(false);
            this.panelCrcType.ResumeLayout(false);
            this.panelCrcBigLittle.ResumeLayout(false);
            this.panelTimeInterval.ResumeLayout(false);
            this.panelTimeInterval.PerformLayout();
            this.panelConMode.ResumeLayout(false);
            this.panelTempArea.ResumeLayout(false);
            this.panelTabCtrl.ResumeLayout(false);
            this.panelComCAN.ResumeLayout(false);
            this.panelcrc.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip MenuStripSet;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSaveAs;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnNew;
        private DevComponents.DotNetBar.ButtonItem btnOpen;
        private DevComponents.DotNetBar.ButtonItem btnSave;
        private DevComponents.DotNetBar.ButtonItem btnSaveAs;
        private System.Windows.Forms.Panel panelBottom;
        private CommonCtrl.ButtonEx btnOK;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelBody;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.Bar barLeft;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerFileManager;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemFileManager;
        private System.Windows.Forms.Panel panelFileManager;
        private CommonCtrl.DataGridViewNF dataGridViewFile;
        private DevComponents.DotNetBar.ButtonX btnFolderDelete;
        private DevComponents.DotNetBar.ButtonX btnFolderAdd;
        private DevComponents.DotNetBar.ButtonX btnSelectRoot;
        private DevComponents.DotNetBar.ButtonX btnFolderSet;
        private System.Windows.Forms.ComboBox comboBoxFileFolder;
        private System.Windows.Forms.TextBox txtFileRoot;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.DockSite dockSiteRigth;
        private DevComponents.DotNetBar.DockSite dockSiteLeft;
        private DevComponents.DotNetBar.DockSite dockSiteTop;
        private DevComponents.DotNetBar.DockSite dockSiteBottom;
        private System.Windows.Forms.Panel panelTabCtrl;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.Bar barRight;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerConnectInfo;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemConnectInfo;
        private System.Windows.Forms.Panel panelConfigBase;

        private System.Windows.Forms.Panel panelConMode;
        private System.Windows.Forms.ComboBox cbxConMode;
        private DevComponents.DotNetBar.LabelX lblConMode;
        private System.Windows.Forms.Panel panelTempArea;
        private System.Windows.Forms.ComboBox cbxTempArea;
        private DevComponents.DotNetBar.LabelX lblTempArea;
        private System.Windows.Forms.Panel panelPort;
        private CommonCtrl.LimitTextBox txtPort;
        private DevComponents.DotNetBar.LabelX lblPort;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFileManager;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteFile;
        private System.Windows.Forms.ToolStripMenuItem MenuItemModifyFileName;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenDir;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopyFile;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaseFile;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFile;

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panelBaudRate;
        private CommonCtrl.LimitTextBox txtBaudRate;
        private DevComponents.DotNetBar.LabelX lblBaudRate;
        private System.Windows.Forms.Panel panelParity;
        private System.Windows.Forms.ComboBox cbxParity;
        private DevComponents.DotNetBar.LabelX lblParity;
        private DevComponents.DotNetBar.LabelX lblStop;
        private System.Windows.Forms.Panel panelStop;
        private System.Windows.Forms.ComboBox cbxStop;
        private DevComponents.DotNetBar.LabelX lblSerialLength;
        private System.Windows.Forms.Panel panelSerialLength;
        private System.Windows.Forms.ComboBox cbxSerialLength;
        private System.Windows.Forms.Panel panelDataBigLittle;
        private System.Windows.Forms.ComboBox cbxDataBigLittle;
        private DevComponents.DotNetBar.LabelX lblDataBigLittle;
        private System.Windows.Forms.Panel panelCrcType;
        private System.Windows.Forms.ComboBox cbxCrcType;
        private DevComponents.DotNetBar.LabelX lblCrcType;
        private DevComponents.DotNetBar.LabelX lblCrcBigLittle;
        private System.Windows.Forms.Panel panelCrcBigLittle;
        private System.Windows.Forms.ComboBox cbxCrcBigLittle;
        private DevComponents.DotNetBar.LabelX lblTimeInterval;
        private System.Windows.Forms.Panel panelTimeInterval;
        private CommonCtrl.LimitTextBox txtTimeInterval;
        private System.Windows.Forms.Panel panelComCAN;
        private System.Windows.Forms.Panel panelcrc;
    }
}
