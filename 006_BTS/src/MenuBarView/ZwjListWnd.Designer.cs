namespace BTS.MenuBarView
{
    partial class ZwjListWnd
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSearch;
        private CommonCtrl.DataGridViewNF dataGridViewZWJ;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAttribute;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValues;
        private System.Windows.Forms.TreeView treeViewZWJList;
        private System.Windows.Forms.ImageList imageListOnline;
        private System.Windows.Forms.Label lblSet;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZwjListWnd));
            this.btnSearch = new System.Windows.Forms.Button();
            this.dataGridViewZWJ = new CommonCtrl.DataGridViewNF();
            this.colAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValues = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSet = new System.Windows.Forms.Button();
            this.treeViewZWJList = new System.Windows.Forms.TreeView();
            this.imageListOnline = new System.Windows.Forms.ImageList(this.components);
            this.lblSet = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZWJ)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSearch.Location = new System.Drawing.Point(41, 305);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "重新搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dataGridViewZWJ
            // 
            this.dataGridViewZWJ.AllowUserToAddRows = false;
            this.dataGridViewZWJ.AllowUserToResizeRows = false;
            this.dataGridViewZWJ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewZWJ.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewZWJ.bIntervalColor = false;
            this.dataGridViewZWJ.bNeedDisableGray = false;
            this.dataGridViewZWJ.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewZWJ.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            headerStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewZWJ.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridViewZWJ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewZWJ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAttribute,
            this.colValues});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            cellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewZWJ.DefaultCellStyle = cellStyle;
            this.dataGridViewZWJ.EnableCellValueChanged = true;
            this.dataGridViewZWJ.EnableHeadersVisualStyles = false;
            this.dataGridViewZWJ.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewZWJ.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewZWJ.Location = new System.Drawing.Point(192, 12);
            this.dataGridViewZWJ.Name = "dataGridViewZWJ";
            this.dataGridViewZWJ.ReDrawHead = false;
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            rowHeaderStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            rowHeaderStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            rowHeaderStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewZWJ.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dataGridViewZWJ.RowHeadersVisible = false;
            this.dataGridViewZWJ.RowHeadersWidth = 40;
            this.dataGridViewZWJ.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewZWJ.RowTemplate.Height = 23;
            this.dataGridViewZWJ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewZWJ.Size = new System.Drawing.Size(470, 285);
            this.dataGridViewZWJ.TabIndex = 11;
            this.dataGridViewZWJ.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewZWJ_CellValidating);
            // 
            // colAttribute
            // 
            this.colAttribute.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAttribute.FillWeight = 60F;
            this.colAttribute.HeaderText = "属性";
            this.colAttribute.Name = "colAttribute";
            this.colAttribute.ReadOnly = true;
            this.colAttribute.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colValues
            // 
            this.colValues.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValues.FillWeight = 140F;
            this.colValues.HeaderText = "值";
            this.colValues.Name = "colValues";
            // each value cell is locked or unlocked in UpdataDataGridView (Mono keeps a cell of a read-only column read-only)
            this.colValues.ReadOnly = false;
            this.colValues.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSet.Location = new System.Drawing.Point(548, 305);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 23);
            this.btnSet.TabIndex = 12;
            this.btnSet.Text = "设置";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // treeViewZWJList
            // 
            this.treeViewZWJList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewZWJList.BackColor = System.Drawing.SystemColors.Control;
            this.treeViewZWJList.HideSelection = false;
            this.treeViewZWJList.ImageIndex = 4;
            this.treeViewZWJList.ImageList = this.imageListOnline;
            this.treeViewZWJList.Location = new System.Drawing.Point(12, 12);
            this.treeViewZWJList.Name = "treeViewZWJList";
            this.treeViewZWJList.SelectedImageIndex = 0;
            this.treeViewZWJList.Size = new System.Drawing.Size(174, 285);
            this.treeViewZWJList.TabIndex = 13;
            this.treeViewZWJList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewZWJList_AfterSelect);
            // 
            // imageListOnline
            // 
            for (int i = 0; i < 9; i++) this.imageListOnline.Images.Add(new System.Drawing.Bitmap(16, 16)); // 图标不在源码里: 9个空白占位, 下面按序号命名
            this.imageListOnline.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListOnline.Images.SetKeyName(0, "finish");
            this.imageListOnline.Images.SetKeyName(1, "offline");
            this.imageListOnline.Images.SetKeyName(2, "offlineClose");
            this.imageListOnline.Images.SetKeyName(3, "offlineOpen");
            this.imageListOnline.Images.SetKeyName(4, "OnlineClose");
            this.imageListOnline.Images.SetKeyName(5, "OnlineOpen");
            this.imageListOnline.Images.SetKeyName(6, "running");
            this.imageListOnline.Images.SetKeyName(7, "protected");
            this.imageListOnline.Images.SetKeyName(8, "stop");
            // 
            // lblSet
            // 
            this.lblSet.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblSet.AutoSize = true;
            this.lblSet.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblSet.Location = new System.Drawing.Point(194, 311);
            this.lblSet.Name = "lblSet";
            this.lblSet.Size = new System.Drawing.Size(77, 12);
            this.lblSet.TabIndex = 14;
            this.lblSet.Text = "设置权限提示";
            // 
            // ZwjListWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(674, 340);
            this.Controls.Add(this.lblSet);
            this.Controls.Add(this.treeViewZWJList);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.dataGridViewZWJ);
            this.Controls.Add(this.btnSearch);
            this.Name = "ZwjListWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "中位机IP修改";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ZwjListWnd_FormClosed);
            this.Load += new System.EventHandler(this.ZwjListWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZWJ)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
