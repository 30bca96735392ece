namespace BTS.BTS9s.TempBox9s
{
    partial class TempBoxConfigTabWnd9s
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPage_Management = new System.Windows.Forms.TabPage();
            this.tabPage_Config = new System.Windows.Forms.TabPage();
            this.panelConfigBase = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.grpMsgConfig = new System.Windows.Forms.GroupBox();
            this.dataGridMsgConfig = new CommonCtrl.DataGridViewNF();
            this.colMsgConfigIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMsgConfigMsgName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colMsgConfigMsgMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMsgConfigSendRecvMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMsgConfigInterval = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colMsgConfigFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripConfig = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemConfigAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConfigMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.grpMsgGroup = new System.Windows.Forms.GroupBox();
            this.dataGridMsgGroup = new CommonCtrl.DataGridViewNF();
            this.colMsgGroupIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMsgGroupName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMsgGroupInfo = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colMsgGroupFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemGroupAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemGroupDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemGroupInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemGroupInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemGroupMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemGroupMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.grpSendFormat = new System.Windows.Forms.GroupBox();
            this.dataGridSend = new CommonCtrl.DataGridViewNF();
            this.colSendIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSendField = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSendLength = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.colSendOther = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colSendFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripSend = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemSendAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSendDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSendInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSendInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSendMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSendMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.grpReceiveFormat = new System.Windows.Forms.GroupBox();
            this.dataGridReceive = new CommonCtrl.DataGridViewNF();
            this.colReceiveIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colReceiveField = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colReceiveLength = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.colReceiveOther = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colReceiveFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripReceive = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemReceiveAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemReceiveDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemReceiveInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemReceiveInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemReceiveMoveUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemReceiveMoveDown = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage_Var = new System.Windows.Forms.TabPage();
            this.dataGridViewVar = new CommonCtrl.DataGridViewNF();
            this.colVarIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVarName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colVarType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colVarLength = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.colVarValueType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colVarK = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colVarB = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colVarDefaultVaule = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colVarBind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colVarTempArea = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripVar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemVarAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemVarDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlMain.SuspendLayout();
            this.tabPage_Config.SuspendLayout();
            this.panelConfigBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.grpMsgConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMsgConfig)).BeginInit();
            this.contextMenuStripConfig.SuspendLayout();
            this.grpMsgGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMsgGroup)).BeginInit();
            this.contextMenuStripGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.grpSendFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSend)).BeginInit();
            this.contextMenuStripSend.SuspendLayout();
            this.grpReceiveFormat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridReceive)).BeginInit();
            this.contextMenuStripReceive.SuspendLayout();
            this.tabPage_Var.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVar)).BeginInit();
            this.contextMenuStripVar.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPage_Management);
            this.tabControlMain.Controls.Add(this.tabPage_Config);
            this.tabControlMain.Controls.Add(this.tabPage_Var);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.Padding = new System.Drawing.Point(0, 0);
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1265, 766);
            this.tabControlMain.TabIndex = 0;
            // 
            // tabPage_Management
            // 
            this.tabPage_Management.Location = new System.Drawing.Point(4, 26);
            this.tabPage_Management.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Management.Name = "tabPage_Management";
            this.tabPage_Management.Size = new System.Drawing.Size(1257, 736);
            this.tabPage_Management.TabIndex = 2;
            this.tabPage_Management.Text = "温箱管理";
            this.tabPage_Management.UseVisualStyleBackColor = true;
            // 
            // tabPage_Config
            // 
            this.tabPage_Config.Controls.Add(this.panelConfigBase);
            this.tabPage_Config.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Config.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Config.Name = "tabPage_Config";
            this.tabPage_Config.Size = new System.Drawing.Size(1257, 740);
            this.tabPage_Config.TabIndex = 0;
            this.tabPage_Config.Text = "通讯配置";
            this.tabPage_Config.UseVisualStyleBackColor = true;
            // 
            // panelConfigBase
            // 
            this.panelConfigBase.Controls.Add(this.splitContainer1);
            this.panelConfigBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelConfigBase.Location = new System.Drawing.Point(0, 0);
            this.panelConfigBase.Name = "panelConfigBase";
            this.panelConfigBase.Size = new System.Drawing.Size(1257, 740);
            this.panelConfigBase.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel1MinSize = 200;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel2MinSize = 200;
            this.splitContainer1.Size = new System.Drawing.Size(1257, 740);
            this.splitContainer1.SplitterDistance = 622;
            this.splitContainer1.TabIndex = 66;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.grpMsgConfig);
            this.splitContainer2.Panel1MinSize = 150;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.grpMsgGroup);
            this.splitContainer2.Panel2MinSize = 150;
            this.splitContainer2.Size = new System.Drawing.Size(622, 740);
            this.splitContainer2.SplitterDistance = 347;
            this.splitContainer2.TabIndex = 0;
            this.splitContainer2.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer2_SplitterMoved);
            // 
            // grpMsgConfig
            // 
            this.grpMsgConfig.Controls.Add(this.dataGridMsgConfig);
            this.grpMsgConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMsgConfig.Location = new System.Drawing.Point(0, 0);
            this.grpMsgConfig.Name = "grpMsgConfig";
            this.grpMsgConfig.Size = new System.Drawing.Size(622, 347);
            this.grpMsgConfig.TabIndex = 0;
            this.grpMsgConfig.TabStop = false;
            this.grpMsgConfig.Text = "消息配置";
            // 
            // dataGridMsgConfig
            // 
            this.dataGridMsgConfig.AllowUserToAddRows = false;
            this.dataGridMsgConfig.AllowUserToResizeRows = false;
            this.dataGridMsgConfig.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridMsgConfig.bIntervalColor = false;
            this.dataGridMsgConfig.bNeedDisableGray = false;
            this.dataGridMsgConfig.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridMsgConfig.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridMsgConfig.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridMsgConfig.ColumnHeadersHeight = 22;
            this.dataGridMsgConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridMsgConfig.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMsgConfigIndex,
            this.colMsgConfigMsgName,
            this.colMsgConfigMsgMode,
            this.colMsgConfigSendRecvMode,
            this.colMsgConfigInterval,
            this.colMsgConfigFill});
            this.dataGridMsgConfig.ContextMenuStrip = this.contextMenuStripConfig;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridMsgConfig.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridMsgConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridMsgConfig.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridMsgConfig.EnableCellValueChanged = true;
            this.dataGridMsgConfig.EnableHeadersVisualStyles = false;
            this.dataGridMsgConfig.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridMsgConfig.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridMsgConfig.Location = new System.Drawing.Point(3, 19);
            this.dataGridMsgConfig.Name = "dataGridMsgConfig";
            this.dataGridMsgConfig.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridMsgConfig.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridMsgConfig.RowHeadersVisible = false;
            this.dataGridMsgConfig.RowTemplate.Height = 24;
            this.dataGridMsgConfig.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridMsgConfig.Size = new System.Drawing.Size(616, 325);
            this.dataGridMsgConfig.TabIndex = 2;
            this.dataGridMsgConfig.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridMsgConfig_CellBeginEdit);
            this.dataGridMsgConfig.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridMsgConfig_CellEndEdit);
            this.dataGridMsgConfig.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridMsgConfig_CellValidating);
            this.dataGridMsgConfig.CurrentCellChanged += new System.EventHandler(this.dataGridMsgConfig_CurrentCellChanged);
            this.dataGridMsgConfig.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridMsgConfig_DataError);
            this.dataGridMsgConfig.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DataGrid_MouseClick);
            // 
            // colMsgConfigIndex
            // 
            this.colMsgConfigIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            this.colMsgConfigIndex.DefaultCellStyle = dataGridViewCellStyle5;
            this.colMsgConfigIndex.HeaderText = "#";
            this.colMsgConfigIndex.Name = "colMsgConfigIndex";
            this.colMsgConfigIndex.ReadOnly = true;
            this.colMsgConfigIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMsgConfigIndex.Width = 35;
            // 
            // colMsgConfigMsgName
            // 
            this.colMsgConfigMsgName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMsgConfigMsgName.FillWeight = 200F;
            this.colMsgConfigMsgName.HeaderText = "消息名";
            this.colMsgConfigMsgName.MaxInputLength = 32;
            this.colMsgConfigMsgName.Name = "colMsgConfigMsgName";
            this.colMsgConfigMsgName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMsgConfigMsgMode
            // 
            this.colMsgConfigMsgMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMsgConfigMsgMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colMsgConfigMsgMode.FillWeight = 150F;
            this.colMsgConfigMsgMode.HeaderText = "消息模式";
            this.colMsgConfigMsgMode.Name = "colMsgConfigMsgMode";
            // 
            // colMsgConfigSendRecvMode
            // 
            this.colMsgConfigSendRecvMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMsgConfigSendRecvMode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colMsgConfigSendRecvMode.HeaderText = "收发模式";
            this.colMsgConfigSendRecvMode.Name = "colMsgConfigSendRecvMode";
            // 
            // colMsgConfigInterval
            // 
            this.colMsgConfigInterval.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMsgConfigInterval.HeaderText = "时间间隔";
            this.colMsgConfigInterval.Name = "colMsgConfigInterval";
            this.colMsgConfigInterval.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMsgConfigInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            // 
            // colMsgConfigFill
            // 
            this.colMsgConfigFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMsgConfigFill.HeaderText = "";
            this.colMsgConfigFill.Name = "colMsgConfigFill";
            this.colMsgConfigFill.ReadOnly = true;
            this.colMsgConfigFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMsgConfigFill.Width = 25;
            // 
            // contextMenuStripConfig
            // 
            this.contextMenuStripConfig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemConfigAdd,
            this.MenuItemConfigDelete,
            this.MenuItemConfigInsertUp,
            this.MenuItemConfigInsertDown,
            this.MenuItemConfigMoveUp,
            this.MenuItemConfigMoveDown});
            this.contextMenuStripConfig.Name = "contextMenuStripConfig";
            this.contextMenuStripConfig.Size = new System.Drawing.Size(125, 136);
            this.contextMenuStripConfig.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripConfig_Opening);
            // 
            // MenuItemConfigAdd
            // 
            this.MenuItemConfigAdd.Name = "MenuItemConfigAdd";
            this.MenuItemConfigAdd.Size = new System.Drawing.Size(124, 22);
            this.MenuItemConfigAdd.Text = "添加";
            this.MenuItemConfigAdd.Click += new System.EventHandler(this.MenuItemConfigAdd_Click);
            // 
            // MenuItemConfigDelete
            // 
            this.MenuItemConfigDelete.Name = "MenuItemConfigDelete";
            this.MenuItemConfigDelete.Size = new System.Drawing.Size(124, 22);
            this.MenuItemConfigDelete.Text = "删除";
            this.MenuItemConfigDelete.Click += new System.EventHandler(this.MenuItemConfigDelete_Click);
            // 
            // MenuItemConfigInsertUp
            // 
            this.MenuItemConfigInsertUp.Name = "MenuItemConfigInsertUp";
            this.MenuItemConfigInsertUp.Size = new System.Drawing.Size(124, 22);
            this.MenuItemConfigInsertUp.Text = "向上插入";
            this.MenuItemConfigInsertUp.Click += new System.EventHandler(this.MenuItemConfigInsertUp_Click);
            // 
            // MenuItemConfigInsertDown
            // 
            this.MenuItemConfigInsertDown.Name = "MenuItemConfigInsertDown";
            this.MenuItemConfigInsertDown.Size = new System.Drawing.Size(124, 22);
            this.MenuItemConfigInsertDown.Text = "向下插入";
            this.MenuItemConfigInsertDown.Click += new System.EventHandler(this.MenuItemConfigInsertDown_Click);
            // 
            // MenuItemConfigMoveUp
            // 
            this.MenuItemConfigMoveUp.Name = "MenuItemConfigMoveUp";
            this.MenuItemConfigMoveUp.Size = new System.Drawing.Size(124, 22);
            this.MenuItemConfigMoveUp.Text = "上移";
            this.MenuItemConfigMoveUp.Click += new System.EventHandler(this.MenuItemConfigMoveUp_Click);
            // 
            // MenuItemConfigMoveDown
            // 
            this.MenuItemConfigMoveDown.Name = "MenuItemConfigMoveDown";
            this.MenuItemConfigMoveDown.Size = new System.Drawing.Size(124, 22);
            this.MenuItemConfigMoveDown.Text = "下移";
            this.MenuItemConfigMoveDown.Click += new System.EventHandler(this.MenuItemConfigMoveDown_Click);
            // 
            // grpMsgGroup
            // 
            this.grpMsgGroup.Controls.Add(this.dataGridMsgGroup);
            this.grpMsgGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMsgGroup.Location = new System.Drawing.Point(0, 0);
            this.grpMsgGroup.Name = "grpMsgGroup";
            this.grpMsgGroup.Size = new System.Drawing.Size(622, 389);
            this.grpMsgGroup.TabIndex = 1;
            this.grpMsgGroup.TabStop = false;
            this.grpMsgGroup.Text = "消息组";
            // 
            // dataGridMsgGroup
            // 
            this.dataGridMsgGroup.AllowUserToAddRows = false;
            this.dataGridMsgGroup.AllowUserToResizeRows = false;
            this.dataGridMsgGroup.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridMsgGroup.bIntervalColor = false;
            this.dataGridMsgGroup.bNeedDisableGray = false;
            this.dataGridMsgGroup.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridMsgGroup.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridMsgGroup.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridMsgGroup.ColumnHeadersHeight = 22;
            this.dataGridMsgGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridMsgGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMsgGroupIndex,
            this.colMsgGroupName,
            this.colMsgGroupInfo,
            this.colMsgGroupFill});
            this.dataGridMsgGroup.ContextMenuStrip = this.contextMenuStripGroup;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridMsgGroup.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridMsgGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridMsgGroup.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridMsgGroup.EnableCellValueChanged = true;
            this.dataGridMsgGroup.EnableHeadersVisualStyles = false;
            this.dataGridMsgGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridMsgGroup.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridMsgGroup.Location = new System.Drawing.Point(3, 19);
            this.dataGridMsgGroup.Name = "dataGridMsgGroup";
            this.dataGridMsgGroup.ReDrawHead = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridMsgGroup.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridMsgGroup.RowHeadersVisible = false;
            this.dataGridMsgGroup.RowTemplate.Height = 24;
            this.dataGridMsgGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridMsgGroup.Size = new System.Drawing.Size(616, 367);
            this.dataGridMsgGroup.TabIndex = 3;
            this.dataGridMsgGroup.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridMsgGroup_CellBeginEdit);
            this.dataGridMsgGroup.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridMsgGroup_CellClick);
            this.dataGridMsgGroup.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridMsgGroup_CellEndEdit);
            this.dataGridMsgGroup.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridMsgGroup_CellValidating);
            this.dataGridMsgGroup.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridMsgGroup_DataError);
            this.dataGridMsgGroup.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DataGrid_MouseClick);
            // 
            // colMsgGroupIndex
            // 
            this.colMsgGroupIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            this.colMsgGroupIndex.DefaultCellStyle = dataGridViewCellStyle10;
            this.colMsgGroupIndex.HeaderText = "#";
            this.colMsgGroupIndex.Name = "colMsgGroupIndex";
            this.colMsgGroupIndex.ReadOnly = true;
            this.colMsgGroupIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMsgGroupIndex.Width = 35;
            // 
            // colMsgGroupName
            // 
            this.colMsgGroupName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMsgGroupName.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colMsgGroupName.FillWeight = 120F;
            this.colMsgGroupName.HeaderText = "消息组名";
            this.colMsgGroupName.Name = "colMsgGroupName";
            // 
            // colMsgGroupInfo
            // 
            this.colMsgGroupInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMsgGroupInfo.FillWeight = 300F;
            this.colMsgGroupInfo.HeaderText = "消息组";
            this.colMsgGroupInfo.Name = "colMsgGroupInfo";
            this.colMsgGroupInfo.ReadOnly = true;
            this.colMsgGroupInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colMsgGroupFill
            // 
            this.colMsgGroupFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colMsgGroupFill.HeaderText = "";
            this.colMsgGroupFill.Name = "colMsgGroupFill";
            this.colMsgGroupFill.ReadOnly = true;
            this.colMsgGroupFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMsgGroupFill.Width = 25;
            // 
            // contextMenuStripGroup
            // 
            this.contextMenuStripGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemGroupAdd,
            this.MenuItemGroupDelete,
            this.MenuItemGroupInsertUp,
            this.MenuItemGroupInsertDown,
            this.MenuItemGroupMoveUp,
            this.MenuItemGroupMoveDown});
            this.contextMenuStripGroup.Name = "contextMenuStripGroup";
            this.contextMenuStripGroup.Size = new System.Drawing.Size(125, 136);
            this.contextMenuStripGroup.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripGroup_Opening);
            // 
            // MenuItemGroupAdd
            // 
            this.MenuItemGroupAdd.Name = "MenuItemGroupAdd";
            this.MenuItemGroupAdd.Size = new System.Drawing.Size(124, 22);
            this.MenuItemGroupAdd.Text = "添加";
            this.MenuItemGroupAdd.Click += new System.EventHandler(this.MenuItemGroupAdd_Click);
            // 
            // MenuItemGroupDelete
            // 
            this.MenuItemGroupDelete.Name = "MenuItemGroupDelete";
            this.MenuItemGroupDelete.Size = new System.Drawing.Size(124, 22);
            this.MenuItemGroupDelete.Text = "删除";
            this.MenuItemGroupDelete.Click += new System.EventHandler(this.MenuItemGroupDelete_Click);
            // 
            // MenuItemGroupInsertUp
            // 
            this.MenuItemGroupInsertUp.Name = "MenuItemGroupInsertUp";
            this.MenuItemGroupInsertUp.Size = new System.Drawing.Size(124, 22);
            this.MenuItemGroupInsertUp.Text = "向上插入";
            this.MenuItemGroupInsertUp.Click += new System.EventHandler(this.MenuItemGroupInsertUp_Click);
            // 
            // MenuItemGroupInsertDown
            // 
            this.MenuItemGroupInsertDown.Name = "MenuItemGroupInsertDown";
            this.MenuItemGroupInsertDown.Size = new System.Drawing.Size(124, 22);
            this.MenuItemGroupInsertDown.Text = "向下插入";
            this.MenuItemGroupInsertDown.Click += new System.EventHandler(this.MenuItemGroupInsertDown_Click);
            // 
            // MenuItemGroupMoveUp
            // 
            this.MenuItemGroupMoveUp.Name = "MenuItemGroupMoveUp";
            this.MenuItemGroupMoveUp.Size = new System.Drawing.Size(124, 22);
            this.MenuItemGroupMoveUp.Text = "上移";
            this.MenuItemGroupMoveUp.Click += new System.EventHandler(this.MenuItemGroupMoveUp_Click);
            // 
            // MenuItemGroupMoveDown
            // 
            this.MenuItemGroupMoveDown.Name = "MenuItemGroupMoveDown";
            this.MenuItemGroupMoveDown.Size = new System.Drawing.Size(124, 22);
            this.MenuItemGroupMoveDown.Text = "下移";
            this.MenuItemGroupMoveDown.Click += new System.EventHandler(this.MenuItemGroupMoveDown_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.grpSendFormat);
            this.splitContainer3.Panel1MinSize = 150;
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.grpReceiveFormat);
            this.splitContainer3.Panel2MinSize = 150;
            this.splitContainer3.Size = new System.Drawing.Size(631, 740);
            this.splitContainer3.SplitterDistance = 347;
            this.splitContainer3.TabIndex = 0;
            this.splitContainer3.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer3_SplitterMoved);
            // 
            // grpSendFormat
            // 
            this.grpSendFormat.Controls.Add(this.dataGridSend);
            this.grpSendFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSendFormat.Location = new System.Drawing.Point(0, 0);
            this.grpSendFormat.Name = "grpSendFormat";
            this.grpSendFormat.Size = new System.Drawing.Size(631, 347);
            this.grpSendFormat.TabIndex = 1;
            this.grpSendFormat.TabStop = false;
            this.grpSendFormat.Text = "发送格式";
            // 
            // dataGridSend
            // 
            this.dataGridSend.AllowUserToAddRows = false;
            this.dataGridSend.AllowUserToResizeRows = false;
            this.dataGridSend.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridSend.bIntervalColor = false;
            this.dataGridSend.bNeedDisableGray = false;
            this.dataGridSend.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridSend.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridSend.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridSend.ColumnHeadersHeight = 22;
            this.dataGridSend.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridSend.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSendIndex,
            this.colSendField,
            this.colSendLength,
            this.colSendOther,
            this.colSendFill});
            this.dataGridSend.ContextMenuStrip = this.contextMenuStripSend;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridSend.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridSend.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridSend.EnableCellValueChanged = true;
            this.dataGridSend.EnableHeadersVisualStyles = false;
            this.dataGridSend.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridSend.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridSend.Location = new System.Drawing.Point(3, 19);
            this.dataGridSend.Name = "dataGridSend";
            this.dataGridSend.ReDrawHead = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridSend.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridSend.RowHeadersVisible = false;
            this.dataGridSend.RowTemplate.Height = 24;
            this.dataGridSend.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridSend.Size = new System.Drawing.Size(625, 325);
            this.dataGridSend.TabIndex = 3;
            this.dataGridSend.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridSend_CellBeginEdit);
            this.dataGridSend.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridSend_CellEndEdit);
            this.dataGridSend.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridSend_CellValidating);
            this.dataGridSend.CurrentCellChanged += new System.EventHandler(this.dataGridSend_CurrentCellChanged);
            this.dataGridSend.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridSend_DataError);
            this.dataGridSend.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridSend_EditingControlShowing);
            this.dataGridSend.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DataGrid_MouseClick);
            // 
            // colSendIndex
            // 
            this.colSendIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            this.colSendIndex.DefaultCellStyle = dataGridViewCellStyle15;
            this.colSendIndex.HeaderText = "#";
            this.colSendIndex.Name = "colSendIndex";
            this.colSendIndex.ReadOnly = true;
            this.colSendIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSendIndex.Width = 35;
            // 
            // colSendField
            // 
            this.colSendField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSendField.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colSendField.FillWeight = 150F;
            this.colSendField.HeaderText = "字段";
            this.colSendField.Name = "colSendField";
            // 
            // colSendLength
            // 
            this.colSendLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSendLength.DropDownHeight = 106;
            this.colSendLength.DropDownWidth = 121;
            this.colSendLength.FillWeight = 80F;
            this.colSendLength.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colSendLength.HeaderText = "长度";
            this.colSendLength.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colSendLength.IntegralHeight = false;
            this.colSendLength.ItemHeight = 16;
            this.colSendLength.Name = "colSendLength";
            this.colSendLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSendLength.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.colSendLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSendOther
            // 
            this.colSendOther.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSendOther.FillWeight = 300F;
            this.colSendOther.HeaderText = "其他";
            this.colSendOther.Name = "colSendOther";
            this.colSendOther.ReadOnly = true;
            this.colSendOther.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSendFill
            // 
            this.colSendFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colSendFill.HeaderText = "";
            this.colSendFill.Name = "colSendFill";
            this.colSendFill.ReadOnly = true;
            this.colSendFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSendFill.Width = 25;
            // 
            // contextMenuStripSend
            // 
            this.contextMenuStripSend.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemSendAdd,
            this.MenuItemSendDelete,
            this.MenuItemSendInsertUp,
            this.MenuItemSendInsertDown,
            this.MenuItemSendMoveUp,
            this.MenuItemSendMoveDown});
            this.contextMenuStripSend.Name = "contextMenuStripSend";
            this.contextMenuStripSend.Size = new System.Drawing.Size(125, 136);
            this.contextMenuStripSend.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripSend_Opening);
            // 
            // MenuItemSendAdd
            // 
            this.MenuItemSendAdd.Name = "MenuItemSendAdd";
            this.MenuItemSendAdd.Size = new System.Drawing.Size(124, 22);
            this.MenuItemSendAdd.Text = "添加";
            this.MenuItemSendAdd.Click += new System.EventHandler(this.MenuItemSendAdd_Click);
            // 
            // MenuItemSendDelete
            // 
            this.MenuItemSendDelete.Name = "MenuItemSendDelete";
            this.MenuItemSendDelete.Size = new System.Drawing.Size(124, 22);
            this.MenuItemSendDelete.Text = "删除";
            this.MenuItemSendDelete.Click += new System.EventHandler(this.MenuItemSendDelete_Click);
            // 
            // MenuItemSendInsertUp
            // 
            this.MenuItemSendInsertUp.Name = "MenuItemSendInsertUp";
            this.MenuItemSendInsertUp.Size = new System.Drawing.Size(124, 22);
            this.MenuItemSendInsertUp.Text = "向上插入";
            this.MenuItemSendInsertUp.Click += new System.EventHandler(this.MenuItemSendInsertUp_Click);
            // 
            // MenuItemSendInsertDown
            // 
            this.MenuItemSendInsertDown.Name = "MenuItemSendInsertDown";
            this.MenuItemSendInsertDown.Size = new System.Drawing.Size(124, 22);
            this.MenuItemSendInsertDown.Text = "向下插入";
            this.MenuItemSendInsertDown.Click += new System.EventHandler(this.MenuItemSendInsertDown_Click);
            // 
            // MenuItemSendMoveUp
            // 
            this.MenuItemSendMoveUp.Name = "MenuItemSendMoveUp";
            this.MenuItemSendMoveUp.Size = new System.Drawing.Size(124, 22);
            this.MenuItemSendMoveUp.Text = "上移";
            this.MenuItemSendMoveUp.Click += new System.EventHandler(this.MenuItemSendMoveUp_Click);
            // 
            // MenuItemSendMoveDown
            // 
            this.MenuItemSendMoveDown.Name = "MenuItemSendMoveDown";
            this.MenuItemSendMoveDown.Size = new System.Drawing.Size(124, 22);
            this.MenuItemSendMoveDown.Text = "下移";
            this.MenuItemSendMoveDown.Click += new System.EventHandler(this.MenuItemSendMoveDown_Click);
            // 
            // grpReceiveFormat
            // 
            this.grpReceiveFormat.Controls.Add(this.dataGridReceive);
            this.grpReceiveFormat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpReceiveFormat.Location = new System.Drawing.Point(0, 0);
            this.grpReceiveFormat.Name = "grpReceiveFormat";
            this.grpReceiveFormat.Size = new System.Drawing.Size(631, 389);
            this.grpReceiveFormat.TabIndex = 1;
            this.grpReceiveFormat.TabStop = false;
            this.grpReceiveFormat.Text = "接收格式";
            // 
            // dataGridReceive
            // 
            this.dataGridReceive.AllowUserToAddRows = false;
            this.dataGridReceive.AllowUserToResizeRows = false;
            this.dataGridReceive.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridReceive.bIntervalColor = false;
            this.dataGridReceive.bNeedDisableGray = false;
            this.dataGridReceive.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridReceive.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle16.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridReceive.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridReceive.ColumnHeadersHeight = 22;
            this.dataGridReceive.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridReceive.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colReceiveIndex,
            this.colReceiveField,
            this.colReceiveLength,
            this.colReceiveOther,
            this.colReceiveFill});
            this.dataGridReceive.ContextMenuStrip = this.contextMenuStripReceive;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridReceive.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridReceive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridReceive.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridReceive.EnableCellValueChanged = true;
            this.dataGridReceive.EnableHeadersVisualStyles = false;
            this.dataGridReceive.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridReceive.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridReceive.Location = new System.Drawing.Point(3, 19);
            this.dataGridReceive.Name = "dataGridReceive";
            this.dataGridReceive.ReDrawHead = false;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridReceive.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridReceive.RowHeadersVisible = false;
            this.dataGridReceive.RowTemplate.Height = 24;
            this.dataGridReceive.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridReceive.Size = new System.Drawing.Size(625, 367);
            this.dataGridReceive.TabIndex = 4;
            this.dataGridReceive.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridReceive_CellBeginEdit);
            this.dataGridReceive.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridReceive_CellEndEdit);
            this.dataGridReceive.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridReceive_CellValidating);
            this.dataGridReceive.CurrentCellChanged += new System.EventHandler(this.dataGridReceive_CurrentCellChanged);
            this.dataGridReceive.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridReceive_DataError);
            this.dataGridReceive.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridReceive_EditingControlShowing);
            this.dataGridReceive.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DataGrid_MouseClick);
            // 
            // colReceiveIndex
            // 
            this.colReceiveIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Control;
            this.colReceiveIndex.DefaultCellStyle = dataGridViewCellStyle20;
            this.colReceiveIndex.HeaderText = "#";
            this.colReceiveIndex.Name = "colReceiveIndex";
            this.colReceiveIndex.ReadOnly = true;
            this.colReceiveIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colReceiveIndex.Width = 35;
            // 
            // colReceiveField
            // 
            this.colReceiveField.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colReceiveField.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colReceiveField.FillWeight = 150F;
            this.colReceiveField.HeaderText = "字段";
            this.colReceiveField.Name = "colReceiveField";
            // 
            // colReceiveLength
            // 
            this.colReceiveLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colReceiveLength.DropDownHeight = 106;
            this.colReceiveLength.DropDownWidth = 121;
            this.colReceiveLength.FillWeight = 80F;
            this.colReceiveLength.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colReceiveLength.HeaderText = "长度";
            this.colReceiveLength.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colReceiveLength.IntegralHeight = false;
            this.colReceiveLength.ItemHeight = 16;
            this.colReceiveLength.Name = "colReceiveLength";
            this.colReceiveLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colReceiveLength.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.colReceiveLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colReceiveOther
            // 
            this.colReceiveOther.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colReceiveOther.FillWeight = 300F;
            this.colReceiveOther.HeaderText = "其他";
            this.colReceiveOther.Name = "colReceiveOther";
            this.colReceiveOther.ReadOnly = true;
            this.colReceiveOther.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colReceiveFill
            // 
            this.colReceiveFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colReceiveFill.HeaderText = "";
            this.colReceiveFill.Name = "colReceiveFill";
            this.colReceiveFill.ReadOnly = true;
            this.colReceiveFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colReceiveFill.Width = 25;
            // 
            // contextMenuStripReceive
            // 
            this.contextMenuStripReceive.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemReceiveAdd,
            this.MenuItemReceiveDelete,
            this.MenuItemReceiveInsertUp,
            this.MenuItemReceiveInsertDown,
            this.MenuItemReceiveMoveUp,
            this.MenuItemReceiveMoveDown});
            this.contextMenuStripReceive.Name = "contextMenuStripSend";
            this.contextMenuStripReceive.Size = new System.Drawing.Size(125, 136);
            this.contextMenuStripReceive.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripReceive_Opening);
            // 
            // MenuItemReceiveAdd
            // 
            this.MenuItemReceiveAdd.Name = "MenuItemReceiveAdd";
            this.MenuItemReceiveAdd.Size = new System.Drawing.Size(124, 22);
            this.MenuItemReceiveAdd.Text = "添加";
            this.MenuItemReceiveAdd.Click += new System.EventHandler(this.MenuItemReceiveAdd_Click);
            // 
            // MenuItemReceiveDelete
            // 
            this.MenuItemReceiveDelete.Name = "MenuItemReceiveDelete";
            this.MenuItemReceiveDelete.Size = new System.Drawing.Size(124, 22);
            this.MenuItemReceiveDelete.Text = "删除";
            this.MenuItemReceiveDelete.Click += new System.EventHandler(this.MenuItemReceiveDelete_Click);
            // 
            // MenuItemReceiveInsertUp
            // 
            this.MenuItemReceiveInsertUp.Name = "MenuItemReceiveInsertUp";
            this.MenuItemReceiveInsertUp.Size = new System.Drawing.Size(124, 22);
            this.MenuItemReceiveInsertUp.Text = "向上插入";
            this.MenuItemReceiveInsertUp.Click += new System.EventHandler(this.MenuItemReceiveInsertUp_Click);
            // 
            // MenuItemReceiveInsertDown
            // 
            this.MenuItemReceiveInsertDown.Name = "MenuItemReceiveInsertDown";
            this.MenuItemReceiveInsertDown.Size = new System.Drawing.Size(124, 22);
            this.MenuItemReceiveInsertDown.Text = "向下插入";
            this.MenuItemReceiveInsertDown.Click += new System.EventHandler(this.MenuItemReceiveInsertDown_Click);
            // 
            // MenuItemReceiveMoveUp
            // 
            this.MenuItemReceiveMoveUp.Name = "MenuItemReceiveMoveUp";
            this.MenuItemReceiveMoveUp.Size = new System.Drawing.Size(124, 22);
            this.MenuItemReceiveMoveUp.Text = "上移";
            this.MenuItemReceiveMoveUp.Click += new System.EventHandler(this.MenuItemReceiveMoveUp_Click);
            // 
            // MenuItemReceiveMoveDown
            // 
            this.MenuItemReceiveMoveDown.Name = "MenuItemReceiveMoveDown";
            this.MenuItemReceiveMoveDown.Size = new System.Drawing.Size(124, 22);
            this.MenuItemReceiveMoveDown.Text = "下移";
            this.MenuItemReceiveMoveDown.Click += new System.EventHandler(this.MenuItemReceiveMoveDown_Click);
            // 
            // tabPage_Var
            // 
            this.tabPage_Var.Controls.Add(this.dataGridViewVar);
            this.tabPage_Var.Location = new System.Drawing.Point(4, 22);
            this.tabPage_Var.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage_Var.Name = "tabPage_Var";
            this.tabPage_Var.Size = new System.Drawing.Size(1257, 740);
            this.tabPage_Var.TabIndex = 1;
            this.tabPage_Var.Text = "变量管理";
            this.tabPage_Var.UseVisualStyleBackColor = true;
            // 
            // dataGridViewVar
            // 
            this.dataGridViewVar.AllowUserToAddRows = false;
            this.dataGridViewVar.AllowUserToDeleteRows = false;
            this.dataGridViewVar.AllowUserToResizeRows = false;
            this.dataGridViewVar.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewVar.bIntervalColor = false;
            this.dataGridViewVar.bNeedDisableGray = false;
            this.dataGridViewVar.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewVar.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle21.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewVar.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewVar.ColumnHeadersHeight = 22;
            this.dataGridViewVar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewVar.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colVarIndex,
            this.colVarName,
            this.colVarType,
            this.colVarLength,
            this.colVarValueType,
            this.colVarK,
            this.colVarB,
            this.colVarDefaultVaule,
            this.colVarBind,
            this.colVarTempArea,
            this.dataGridViewTextBoxColumn2});
            this.dataGridViewVar.ContextMenuStrip = this.contextMenuStripVar;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle22.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewVar.DefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewVar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewVar.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewVar.EnableCellValueChanged = true;
            this.dataGridViewVar.EnableHeadersVisualStyles = false;
            this.dataGridViewVar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewVar.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewVar.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewVar.Name = "dataGridViewVar";
            this.dataGridViewVar.ReDrawHead = false;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewVar.RowHeadersDefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewVar.RowHeadersVisible = false;
            this.dataGridViewVar.RowTemplate.Height = 24;
            this.dataGridViewVar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewVar.Size = new System.Drawing.Size(1257, 740);
            this.dataGridViewVar.TabIndex = 3;
            this.dataGridViewVar.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridViewVar_CellBeginEdit);
            this.dataGridViewVar.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewVar_CellEndEdit);
            this.dataGridViewVar.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewVar_CellValidating);
            this.dataGridViewVar.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewVar_CellValueChanged);
            this.dataGridViewVar.CurrentCellChanged += new System.EventHandler(this.dataGridViewVar_CurrentCellChanged);
            this.dataGridViewVar.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewVar_DataError);
            this.dataGridViewVar.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewVar_EditingControlShowing);
            this.dataGridViewVar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DataGrid_MouseClick);
            // 
            // colVarIndex
            // 
            this.colVarIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            this.colVarIndex.DefaultCellStyle = dataGridViewCellStyle27;
            this.colVarIndex.HeaderText = "#";
            this.colVarIndex.Name = "colVarIndex";
            this.colVarIndex.ReadOnly = true;
            this.colVarIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colVarIndex.Width = 35;
            // 
            // colVarName
            // 
            this.colVarName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colVarName.FillWeight = 200F;
            this.colVarName.HeaderText = "变量名";
            this.colVarName.MaxInputLength = 32;
            this.colVarName.Name = "colVarName";
            this.colVarName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colVarType
            // 
            this.colVarType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colVarType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colVarType.HeaderText = "变量类型";
            this.colVarType.Name = "colVarType";
            // 
            // colVarLength
            // 
            this.colVarLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colVarLength.DropDownHeight = 106;
            this.colVarLength.DropDownWidth = 121;
            this.colVarLength.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colVarLength.HeaderText = "长度";
            this.colVarLength.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colVarLength.IntegralHeight = false;
            this.colVarLength.ItemHeight = 16;
            this.colVarLength.Name = "colVarLength";
            this.colVarLength.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colVarLength.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.colVarLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colVarValueType
            // 
            this.colVarValueType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colVarValueType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colVarValueType.HeaderText = "值类型";
            this.colVarValueType.Name = "colVarValueType";
            // 
            // colVarK
            // 
            this.colVarK.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colVarK.HeaderText = "K值";
            this.colVarK.Name = "colVarK";
            this.colVarK.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colVarK.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // colVarB
            // 
            this.colVarB.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colVarB.HeaderText = "B值";
            this.colVarB.Name = "colVarB";
            this.colVarB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colVarB.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // colVarDefaultVaule
            // 
            this.colVarDefaultVaule.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colVarDefaultVaule.FillWeight = 200F;
            this.colVarDefaultVaule.HeaderText = "默认值";
            this.colVarDefaultVaule.Name = "colVarDefaultVaule";
            this.colVarDefaultVaule.RegexValue = "0123456789ABCDEFabcdef";
            this.colVarDefaultVaule.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colVarDefaultVaule.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            // 
            // colVarBind
            // 
            this.colVarBind.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colVarBind.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colVarBind.FillWeight = 150F;
            this.colVarBind.HeaderText = "关联";
            this.colVarBind.Name = "colVarBind";
            // 
            // colVarTempArea
            // 
            this.colVarTempArea.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colVarTempArea.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colVarTempArea.HeaderText = "温区";
            this.colVarTempArea.Name = "colVarTempArea";
            this.colVarTempArea.Width = 80;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.HeaderText = "";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 25;
            // 
            // contextMenuStripVar
            // 
            this.contextMenuStripVar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemVarAdd,
            this.MenuItemVarDelete});
            this.contextMenuStripVar.Name = "contextMenuStripVar";
            this.contextMenuStripVar.Size = new System.Drawing.Size(101, 48);
            this.contextMenuStripVar.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripVar_Opening);
            // 
            // MenuItemVarAdd
            // 
            this.MenuItemVarAdd.Name = "MenuItemVarAdd";
            this.MenuItemVarAdd.Size = new System.Drawing.Size(100, 22);
            this.MenuItemVarAdd.Text = "添加";
            this.MenuItemVarAdd.Click += new System.EventHandler(this.MenuItemVarAdd_Click);
            // 
            // MenuItemVarDelete
            // 
            this.MenuItemVarDelete.Name = "MenuItemVarDelete";
            this.MenuItemVarDelete.Size = new System.Drawing.Size(100, 22);
            this.MenuItemVarDelete.Text = "删除";
            this.MenuItemVarDelete.Click += new System.EventHandler(this.MenuItemVarDelete_Click);
            // 
            // TempBoxConfigTabWnd9s
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1265, 766);
            this.Controls.Add(this.tabControlMain);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimizeBox = false;
            this.Name = "TempBoxConfigTabWnd9s";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TempBoxConfigWnd9s";
            this.Load += new System.EventHandler(this.TempBoxConfigWnd9s_Load);
            this.tabControlMain.ResumeLayout(false);
            this.tabPage_Config.ResumeLayout(false);
            this.panelConfigBase.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.grpMsgConfig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMsgConfig)).EndInit();
            this.contextMenuStripConfig.ResumeLayout(false);
            this.grpMsgGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMsgGroup)).EndInit();
            this.contextMenuStripGroup.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.grpSendFormat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridSend)).EndInit();
            this.contextMenuStripSend.ResumeLayout(false);
            this.grpReceiveFormat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridReceive)).EndInit();
            this.contextMenuStripReceive.ResumeLayout(false);
            this.tabPage_Var.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewVar)).EndInit();
            this.contextMenuStripVar.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPage_Config;
        private System.Windows.Forms.Panel panelConfigBase;
        private System.Windows.Forms.TabPage tabPage_Var;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox grpMsgConfig;
        private CommonCtrl.DataGridViewNF dataGridMsgConfig;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripConfig;
        private System.Windows.Forms.ToolStripMenuItem MenuItemConfigAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemConfigDelete;
        private System.Windows.Forms.ToolStripMenuItem MenuItemConfigMoveUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemConfigMoveDown;
        private System.Windows.Forms.GroupBox grpMsgGroup;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.GroupBox grpSendFormat;
        private System.Windows.Forms.GroupBox grpReceiveFormat;
        private CommonCtrl.DataGridViewNF dataGridViewVar;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripVar;
        private System.Windows.Forms.ToolStripMenuItem MenuItemVarAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemVarDelete;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSend;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripGroup;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSendAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSendDelete;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSendInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSendInsertDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSendMoveUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSendMoveDown;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripReceive;
        private System.Windows.Forms.ToolStripMenuItem MenuItemReceiveAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemReceiveDelete;
        private System.Windows.Forms.ToolStripMenuItem MenuItemReceiveInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemReceiveInsertDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemReceiveMoveUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemReceiveMoveDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemGroupAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemGroupDelete;
        private System.Windows.Forms.ToolStripMenuItem MenuItemGroupMoveUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemGroupMoveDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemGroupInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemGroupInsertDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemConfigInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemConfigInsertDown;
        private System.Windows.Forms.TabPage tabPage_Management;





        private System.Windows.Forms.DataGridViewTextBoxColumn colMsgConfigIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colMsgConfigMsgName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colMsgConfigMsgMode;
        private System.Windows.Forms.DataGridViewComboBoxColumn colMsgConfigSendRecvMode;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colMsgConfigInterval;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMsgConfigFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMsgGroupIndex;
        private System.Windows.Forms.DataGridViewComboBoxColumn colMsgGroupName;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colMsgGroupInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMsgGroupFill;
        private CommonCtrl.DataGridViewNF dataGridMsgGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSendIndex;
        private System.Windows.Forms.DataGridViewComboBoxColumn colSendField;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colSendLength;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colSendOther;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSendFill;
        private CommonCtrl.DataGridViewNF dataGridSend;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiveIndex;
        private System.Windows.Forms.DataGridViewComboBoxColumn colReceiveField;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colReceiveLength;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colReceiveOther;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiveFill;
        private CommonCtrl.DataGridViewNF dataGridReceive;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVarIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colVarName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colVarType;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colVarLength;
        private System.Windows.Forms.DataGridViewComboBoxColumn colVarValueType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colVarK;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colVarB;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colVarDefaultVaule;
        private System.Windows.Forms.DataGridViewComboBoxColumn colVarBind;
        private System.Windows.Forms.DataGridViewComboBoxColumn colVarTempArea;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    }
}
