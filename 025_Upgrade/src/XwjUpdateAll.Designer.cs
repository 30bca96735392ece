namespace Upgrade
{
    partial class XwjUpdateAll
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txtSvrIP;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemCancel;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSelect;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnSelZwjFile;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.TextBox txtXwjFile;
        private System.Windows.Forms.Label lblSvrStatus;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private CommonCtrl.DataGridViewNF dataGridViewProgress;
        private System.Windows.Forms.Label lblSvrIP;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemShowAllDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colXwjID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOldVer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNewVer;
        private DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn colProrress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Upgrade.XwjUpdateAll));
            this.txtSvrIP = new System.Windows.Forms.TextBox();
            this.StripMenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemShowAllDev = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnSelZwjFile = new System.Windows.Forms.Button();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtXwjFile = new System.Windows.Forms.TextBox();
            this.lblSvrStatus = new System.Windows.Forms.Label();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.dataGridViewProgress = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDevType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colXwjID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOldVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNewVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProrress = new DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblSvrIP = new System.Windows.Forms.Label();
            this.contextMenuStrip1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProgress)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSvrIP
            // 
            this.txtSvrIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSvrIP.Location = new System.Drawing.Point(78, 473);
            this.txtSvrIP.Name = "txtSvrIP";
            this.txtSvrIP.ReadOnly = true;
            this.txtSvrIP.Size = new System.Drawing.Size(126, 23);
            this.txtSvrIP.TabIndex = 0;
            // 
            // StripMenuItemCancel
            // 
            this.StripMenuItemCancel.Name = "StripMenuItemCancel";
            this.StripMenuItemCancel.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemCancel.Text = "取消";
            this.StripMenuItemCancel.Click += new System.EventHandler(this.StripMenuItemCancel_Click);
            // 
            // StripMenuItemSelect
            // 
            this.StripMenuItemSelect.Name = "StripMenuItemSelect";
            this.StripMenuItemSelect.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemSelect.Text = "选择";
            this.StripMenuItemSelect.Click += new System.EventHandler(this.StripMenuItemSelect_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemSelect,
            this.StripMenuItemCancel,
            this.StripMenuItemShowAllDev});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // StripMenuItemShowAllDev
            // 
            this.StripMenuItemShowAllDev.Name = "StripMenuItemShowAllDev";
            this.StripMenuItemShowAllDev.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemShowAllDev.Text = "显示所有设备";
            this.StripMenuItemShowAllDev.Click += new System.EventHandler(this.StripMenuItemShowAllDev_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(1070, 473);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(71, 27);
            this.btnUpdate.TabIndex = 8;
            this.btnUpdate.Text = "升级";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnSelZwjFile
            // 
            this.btnSelZwjFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelZwjFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelZwjFile.Location = new System.Drawing.Point(1016, 472);
            this.btnSelZwjFile.Name = "btnSelZwjFile";
            this.btnSelZwjFile.Size = new System.Drawing.Size(28, 27);
            this.btnSelZwjFile.TabIndex = 7;
            this.btnSelZwjFile.Text = "...";
            this.btnSelZwjFile.Click += new System.EventHandler(this.btnSelZwjFile_Click);
            // 
            // lblFile
            // 
            this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(267, 479);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(59, 17);
            this.lblFile.TabIndex = 6;
            this.lblFile.Text = "升级文件:";
            // 
            // txtXwjFile
            // 
            this.txtXwjFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtXwjFile.Location = new System.Drawing.Point(361, 473);
            this.txtXwjFile.Name = "txtXwjFile";
            this.txtXwjFile.ReadOnly = true;
            this.txtXwjFile.Size = new System.Drawing.Size(653, 23);
            this.txtXwjFile.TabIndex = 5;
            // 
            // lblSvrStatus
            // 
            this.lblSvrStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSvrStatus.AutoSize = true;
            this.lblSvrStatus.Location = new System.Drawing.Point(210, 479);
            this.lblSvrStatus.Name = "lblSvrStatus";
            this.lblSvrStatus.Size = new System.Drawing.Size(32, 17);
            this.lblSvrStatus.TabIndex = 4;
            this.lblSvrStatus.Text = "断开";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.btnUpdate);
            this.panelEx1.Controls.Add(this.btnSelZwjFile);
            this.panelEx1.Controls.Add(this.lblFile);
            this.panelEx1.Controls.Add(this.txtXwjFile);
            this.panelEx1.Controls.Add(this.lblSvrStatus);
            this.panelEx1.Controls.Add(this.dataGridViewProgress);
            this.panelEx1.Controls.Add(this.lblSvrIP);
            this.panelEx1.Controls.Add(this.txtSvrIP);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1170, 515);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 1;
            // 
            // dataGridViewProgress
            // 
            this.dataGridViewProgress.AllowUserToAddRows = false;
            this.dataGridViewProgress.AllowUserToResizeRows = false;
            this.dataGridViewProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewProgress.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewProgress.bIntervalColor = false;
            this.dataGridViewProgress.bNeedDisableGray = false;
            this.dataGridViewProgress.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProgress.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProgress.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewProgress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProgress.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colCheck,
            this.colDevType,
            this.colDevID,
            this.colXwjID,
            this.colChlType,
            this.colGuid,
            this.colOldVer,
            this.colNewVer,
            this.colProrress,
            this.colStatus,
            this.colFill});
            this.dataGridViewProgress.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewProgress.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewProgress.EnableCellValueChanged = true;
            this.dataGridViewProgress.EnableHeadersVisualStyles = false;
            this.dataGridViewProgress.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewProgress.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewProgress.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewProgress.Name = "dataGridViewProgress";
            this.dataGridViewProgress.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProgress.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewProgress.RowHeadersVisible = false;
            this.dataGridViewProgress.RowTemplate.Height = 23;
            this.dataGridViewProgress.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProgress.Size = new System.Drawing.Size(1146, 443);
            this.dataGridViewProgress.TabIndex = 2;
            this.dataGridViewProgress.VirtualMode = true;
            this.dataGridViewProgress.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewProgress_CellValidating);
            this.dataGridViewProgress.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewProgress_CellValueNeeded);
            this.dataGridViewProgress.ColumnHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewProgress_ColumnHeaderMouseDoubleClick);
            this.dataGridViewProgress.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewProgress_CurrentCellDirtyStateChanged);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.Width = 60;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCheck.Width = 45;
            // 
            // colDevType
            // 
            this.colDevType.HeaderText = "设备类型";
            this.colDevType.Name = "colDevType";
            this.colDevType.ReadOnly = true;
            this.colDevType.Width = 80;
            // 
            // colDevID
            // 
            this.colDevID.HeaderText = "设备号";
            this.colDevID.Name = "colDevID";
            this.colDevID.ReadOnly = true;
            this.colDevID.Width = 70;
            // 
            // colXwjID
            // 
            this.colXwjID.HeaderText = "下位机号";
            this.colXwjID.Name = "colXwjID";
            this.colXwjID.ReadOnly = true;
            this.colXwjID.Width = 80;
            // 
            // colChlType
            // 
            this.colChlType.HeaderText = "通道类型";
            this.colChlType.Name = "colChlType";
            this.colChlType.ReadOnly = true;
            // 
            // colGuid
            // 
            this.colGuid.HeaderText = "GUID";
            this.colGuid.Name = "colGuid";
            this.colGuid.ReadOnly = true;
            this.colGuid.Width = 120;
            // 
            // colOldVer
            // 
            this.colOldVer.HeaderText = "升级前版本";
            this.colOldVer.Name = "colOldVer";
            this.colOldVer.ReadOnly = true;
            this.colOldVer.Width = 180;
            // 
            // colNewVer
            // 
            this.colNewVer.HeaderText = "升级后版本";
            this.colNewVer.Name = "colNewVer";
            this.colNewVer.ReadOnly = true;
            this.colNewVer.Width = 180;
            // 
            // colProrress
            // 
            this.colProrress.HeaderText = "进度";
            this.colProrress.Name = "colProrress";
            this.colProrress.ReadOnly = true;
            this.colProrress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colProrress.Text = null;
            this.colProrress.Width = 120;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "升级状态";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblSvrIP
            // 
            this.lblSvrIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSvrIP.AutoSize = true;
            this.lblSvrIP.Location = new System.Drawing.Point(13, 479);
            this.lblSvrIP.Name = "lblSvrIP";
            this.lblSvrIP.Size = new System.Drawing.Size(58, 17);
            this.lblSvrIP.TabIndex = 1;
            this.lblSvrIP.Text = "服务器IP:";
            // 
            // XwjUpdateAll
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1170, 515);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = Common.ProgramImage.Icon;
            this.MinimizeBox = false;
            this.Name = "XwjUpdateAll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "升级下位机";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XwjUpdateAll_FormClosing);
            this.Load += new System.EventHandler(this.XwjUpdate_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProgress)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
