namespace Steps
{
    partial class AddBackupDirWnd
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private CommonCtrl.DataGridViewNF dataGridViewBackupDirSet;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOpenFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colBackupDir;
        private DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn colFileTypee;
        private System.Windows.Forms.DataGridViewButtonColumn colExcelSet;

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
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dataGridViewBackupDirSet = new CommonCtrl.DataGridViewNF();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBackupDir = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.colFileTypee = new DevComponents.DotNetBar.Controls.DataGridViewComboBoxExColumn();
            this.colExcelSet = new System.Windows.Forms.DataGridViewButtonColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOpenFile = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBackupDirSet)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(320, 281);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(133, 281);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dataGridViewBackupDirSet
            // 
            this.dataGridViewBackupDirSet.AllowUserToAddRows = false;
            this.dataGridViewBackupDirSet.AllowUserToDeleteRows = false;
            this.dataGridViewBackupDirSet.AllowUserToResizeColumns = false;
            this.dataGridViewBackupDirSet.AllowUserToResizeRows = false;
            this.dataGridViewBackupDirSet.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBackupDirSet.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewBackupDirSet.bIntervalColor = false;
            this.dataGridViewBackupDirSet.bNeedDisableGray = false;
            this.dataGridViewBackupDirSet.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBackupDirSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            headerStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBackupDirSet.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridViewBackupDirSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBackupDirSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colType,
            this.colBackupDir,
            this.colFileTypee,
            this.colExcelSet});
            this.dataGridViewBackupDirSet.ContextMenuStrip = this.contextMenuStrip1;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            cellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBackupDirSet.DefaultCellStyle = cellStyle;
            this.dataGridViewBackupDirSet.EnableCellValueChanged = true;
            this.dataGridViewBackupDirSet.EnableHeadersVisualStyles = false;
            this.dataGridViewBackupDirSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewBackupDirSet.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewBackupDirSet.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewBackupDirSet.Name = "dataGridViewBackupDirSet";
            this.dataGridViewBackupDirSet.ReDrawHead = false;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            rowHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBackupDirSet.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridViewBackupDirSet.RowHeadersVisible = false;
            this.dataGridViewBackupDirSet.RowTemplate.Height = 23;
            this.dataGridViewBackupDirSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBackupDirSet.Size = new System.Drawing.Size(493, 260);
            this.dataGridViewBackupDirSet.TabIndex = 35;
            this.dataGridViewBackupDirSet.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBackupDirSet_CellClick);
            this.dataGridViewBackupDirSet.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBackupDirSet_CellValueChanged);
            this.dataGridViewBackupDirSet.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewBackupDirSet_EditingControlShowing);
            this.dataGridViewBackupDirSet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridViewBackupDirSet_MouseDown);
            // 
            // colType
            // 
            this.colType.HeaderText = "#";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colType.Width = 30;
            // 
            // colBackupDir
            // 
            this.colBackupDir.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBackupDir.DropDownHeight = 106;
            this.colBackupDir.DropDownWidth = 121;
            this.colBackupDir.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colBackupDir.HeaderText = "备份路径";
            this.colBackupDir.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colBackupDir.IntegralHeight = false;
            this.colBackupDir.ItemHeight = 16;
            this.colBackupDir.Name = "colBackupDir";
            this.colBackupDir.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBackupDir.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.colBackupDir.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colFileTypee
            // 
            this.colFileTypee.DropDownHeight = 106;
            this.colFileTypee.DropDownWidth = 121;
            this.colFileTypee.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colFileTypee.HeaderText = "文件类型";
            this.colFileTypee.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.colFileTypee.IntegralHeight = false;
            this.colFileTypee.ItemHeight = 16;
            this.colFileTypee.Name = "colFileTypee";
            this.colFileTypee.ReadOnly = true;
            this.colFileTypee.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.colFileTypee.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colExcelSet
            // 
            this.colExcelSet.HeaderText = "报表设置";
            this.colExcelSet.Name = "colExcelSet";
            this.colExcelSet.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colExcelSet.Text = "报表设置";
            this.colExcelSet.ToolTipText = "如果未点击此按钮，默认全局设置";
            this.colExcelSet.UseColumnTextForButtonValue = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemAdd,
            this.ToolStripMenuItemDelete,
            this.ToolStripMenuItemOpenFile});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(137, 70);
            // 
            // ToolStripMenuItemAdd
            // 
            this.ToolStripMenuItemAdd.Name = "ToolStripMenuItemAdd";
            this.ToolStripMenuItemAdd.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemAdd.Text = "添加";
            this.ToolStripMenuItemAdd.Click += new System.EventHandler(this.ToolStripMenuItemAdd_Click);
            // 
            // ToolStripMenuItemDelete
            // 
            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemDelete.Text = "删除";
            this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.ToolStripMenuItemDelete_Click);
            // 
            // ToolStripMenuItemOpenFile
            // 
            this.ToolStripMenuItemOpenFile.Name = "ToolStripMenuItemOpenFile";
            this.ToolStripMenuItemOpenFile.Size = new System.Drawing.Size(136, 22);
            this.ToolStripMenuItemOpenFile.Text = "打开文件夹";
            this.ToolStripMenuItemOpenFile.Click += new System.EventHandler(this.ToolStripMenuItemOpenFile_Click);
            // 
            // AddBackupDirWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(517, 320);
            this.Controls.Add(this.dataGridViewBackupDirSet);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "AddBackupDirWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "备份路径设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddBackupDirWnd_FormClosing);
            this.Load += new System.EventHandler(this.AddBackupDirWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBackupDirSet)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
