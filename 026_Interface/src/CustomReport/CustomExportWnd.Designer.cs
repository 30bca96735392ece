namespace Interface.CustomReport
{
    partial class CustomExportWnd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridViewCustomExport = new CommonCtrl.DataGridViewNF();
            this.colTypeName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colfileType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDirectoryName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colfilename = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExportTemplate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomExport)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewCustomExport
            // 
            this.dataGridViewCustomExport.AllowUserToResizeRows = false;
            this.dataGridViewCustomExport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewCustomExport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCustomExport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTypeName,
            this.colfileType,
            this.colDirectoryName,
            this.colfilename,
            this.colExportTemplate});
            this.dataGridViewCustomExport.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewCustomExport.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewCustomExport.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewCustomExport.Name = "dataGridViewCustomExport";
            this.dataGridViewCustomExport.RowHeadersVisible = false;
            this.dataGridViewCustomExport.RowTemplate.Height = 23;
            this.dataGridViewCustomExport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCustomExport.Size = new System.Drawing.Size(662, 266);
            this.dataGridViewCustomExport.TabIndex = 4;
            this.dataGridViewCustomExport.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewCustomExport_EditingControlShowing);
            this.dataGridViewCustomExport.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewCustomExport_MouseDoubleClick);
            // 
            // colTypeName
            // 
            this.colTypeName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colTypeName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colTypeName.HeaderText = "类型名";
            this.colTypeName.Name = "colTypeName";
            this.colTypeName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colfileType
            // 
            this.colfileType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colfileType.HeaderText = "文件类型";
            this.colfileType.Name = "colfileType";
            this.colfileType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colDirectoryName
            // 
            this.colDirectoryName.HeaderText = "目录名";
            this.colDirectoryName.Name = "colDirectoryName";
            this.colDirectoryName.ReadOnly = true;
            this.colDirectoryName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDirectoryName.Width = 120;
            // 
            // colfilename
            // 
            this.colfilename.HeaderText = "文件名";
            this.colfilename.Name = "colfilename";
            this.colfilename.ReadOnly = true;
            this.colfilename.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colfilename.Width = 120;
            // 
            // colExportTemplate
            // 
            this.colExportTemplate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colExportTemplate.HeaderText = "导出模板";
            this.colExportTemplate.Name = "colExportTemplate";
            this.colExportTemplate.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            // 
            // ToolStripDelete
            // 
            this.ToolStripDelete.Name = "ToolStripDelete";
            this.ToolStripDelete.Size = new System.Drawing.Size(100, 22);
            this.ToolStripDelete.Text = "删除";
            this.ToolStripDelete.Click += new System.EventHandler(this.ToolStripDelete_Click);
            // 
            // CustomExportWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(686, 290);
            this.Controls.Add(this.dataGridViewCustomExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(686, 290);
            this.Name = "CustomExportWnd";
            this.Text = "CustomExportWnd";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomExport)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrl.DataGridViewNF dataGridViewCustomExport;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTypeName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colfileType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDirectoryName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colfilename;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExportTemplate;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDelete;
    }
}
