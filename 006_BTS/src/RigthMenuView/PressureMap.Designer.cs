namespace BTS.RigthMenuView
{
    partial class PressureMap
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewLeft = new CommonCtrl.DataGridViewNF();
            this.colResourceIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResourcePressure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripLeft = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDefaultMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMapToRightChl = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.dataGridViewRight = new CommonCtrl.DataGridViewNF();
            this.contextMenuStripRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemMapLeftPressure = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelSelectMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDeleteAllMap = new System.Windows.Forms.ToolStripMenuItem();
            this.lblMap = new System.Windows.Forms.Label();
            this.lblPressureList = new System.Windows.Forms.Label();
            this.colMapIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMapChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMapPressure = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLeft)).BeginInit();
            this.contextMenuStripLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRight)).BeginInit();
            this.contextMenuStripRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewLeft
            // 
            this.dataGridViewLeft.AllowUserToAddRows = false;
            this.dataGridViewLeft.AllowUserToDeleteRows = false;
            this.dataGridViewLeft.AllowUserToResizeRows = false;
            this.dataGridViewLeft.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewLeft.bIntervalColor = false;
            this.dataGridViewLeft.bNeedDisableGray = false;
            this.dataGridViewLeft.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLeft.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLeft.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colResourceIndex,
            this.colResourcePressure});
            this.dataGridViewLeft.ContextMenuStrip = this.contextMenuStripLeft;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLeft.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLeft.EnableHeadersVisualStyles = false;
            this.dataGridViewLeft.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewLeft.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewLeft.Location = new System.Drawing.Point(11, 24);
            this.dataGridViewLeft.Name = "dataGridViewLeft";
            this.dataGridViewLeft.ReDrawHead = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewLeft.RowHeadersVisible = false;
            this.dataGridViewLeft.RowTemplate.Height = 23;
            this.dataGridViewLeft.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLeft.Size = new System.Drawing.Size(187, 531);
            this.dataGridViewLeft.TabIndex = 7;
            // 
            // colResourceIndex
            // 
            this.colResourceIndex.HeaderText = "序号";
            this.colResourceIndex.Name = "colResourceIndex";
            this.colResourceIndex.ReadOnly = true;
            this.colResourceIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colResourceIndex.Width = 80;
            // 
            // colResourcePressure
            // 
            this.colResourcePressure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colResourcePressure.HeaderText = "压力模块编号";
            this.colResourcePressure.Name = "colResourcePressure";
            this.colResourcePressure.ReadOnly = true;
            this.colResourcePressure.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripLeft
            // 
            this.contextMenuStripLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDefaultMap,
            this.MenuItemMapToRightChl});
            this.contextMenuStripLeft.Name = "contextMenuStripLeft";
            this.contextMenuStripLeft.Size = new System.Drawing.Size(185, 48);
            this.contextMenuStripLeft.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripLeft_Opening);
            // 
            // MenuItemDefaultMap
            // 
            this.MenuItemDefaultMap.Name = "MenuItemDefaultMap";
            this.MenuItemDefaultMap.Size = new System.Drawing.Size(184, 22);
            this.MenuItemDefaultMap.Text = "默认映射";
            this.MenuItemDefaultMap.Click += new System.EventHandler(this.MenuItemDefaultMap_Click);
            // 
            // MenuItemMapToRightChl
            // 
            this.MenuItemMapToRightChl.Name = "MenuItemMapToRightChl";
            this.MenuItemMapToRightChl.Size = new System.Drawing.Size(184, 22);
            this.MenuItemMapToRightChl.Text = "映射到右边选中通道";
            this.MenuItemMapToRightChl.Click += new System.EventHandler(this.MenuItemMapToRightChl_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(283, 567);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(147, 567);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // dataGridViewRight
            // 
            this.dataGridViewRight.AllowUserToAddRows = false;
            this.dataGridViewRight.AllowUserToDeleteRows = false;
            this.dataGridViewRight.AllowUserToResizeRows = false;
            this.dataGridViewRight.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewRight.bIntervalColor = false;
            this.dataGridViewRight.bNeedDisableGray = false;
            this.dataGridViewRight.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewRight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMapIndex,
            this.colMapChl,
            this.colMapPressure});
            this.dataGridViewRight.ContextMenuStrip = this.contextMenuStripRight;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRight.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewRight.EnableHeadersVisualStyles = false;
            this.dataGridViewRight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewRight.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewRight.Location = new System.Drawing.Point(204, 24);
            this.dataGridViewRight.MultiSelect = false;
            this.dataGridViewRight.Name = "dataGridViewRight";
            this.dataGridViewRight.ReDrawHead = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewRight.RowHeadersVisible = false;
            this.dataGridViewRight.RowTemplate.Height = 23;
            this.dataGridViewRight.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRight.Size = new System.Drawing.Size(301, 532);
            this.dataGridViewRight.TabIndex = 4;
            // 
            // contextMenuStripRight
            // 
            this.contextMenuStripRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMapLeftPressure,
            this.MenuItemDelSelectMap,
            this.MenuItemDeleteAllMap});
            this.contextMenuStripRight.Name = "contextMenuStrip1";
            this.contextMenuStripRight.Size = new System.Drawing.Size(197, 70);
            this.contextMenuStripRight.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRight_Opening);
            // 
            // MenuItemMapLeftPressure
            // 
            this.MenuItemMapLeftPressure.Name = "MenuItemMapLeftPressure";
            this.MenuItemMapLeftPressure.Size = new System.Drawing.Size(196, 22);
            this.MenuItemMapLeftPressure.Text = "映射左边选中压力模块";
            this.MenuItemMapLeftPressure.Click += new System.EventHandler(this.MenuItemMapLeftPressure_Click);
            // 
            // MenuItemDelSelectMap
            // 
            this.MenuItemDelSelectMap.Name = "MenuItemDelSelectMap";
            this.MenuItemDelSelectMap.Size = new System.Drawing.Size(196, 22);
            this.MenuItemDelSelectMap.Text = "删除选中映射";
            this.MenuItemDelSelectMap.Click += new System.EventHandler(this.MenuItemDelSelectMap_Click);
            // 
            // MenuItemDeleteAllMap
            // 
            this.MenuItemDeleteAllMap.Name = "MenuItemDeleteAllMap";
            this.MenuItemDeleteAllMap.Size = new System.Drawing.Size(196, 22);
            this.MenuItemDeleteAllMap.Text = "删除所有映射";
            this.MenuItemDeleteAllMap.Click += new System.EventHandler(this.MenuItemDeleteAllMap_Click);
            // 
            // lblMap
            // 
            this.lblMap.AutoSize = true;
            this.lblMap.Location = new System.Drawing.Point(202, 9);
            this.lblMap.Name = "lblMap";
            this.lblMap.Size = new System.Drawing.Size(29, 12);
            this.lblMap.TabIndex = 9;
            this.lblMap.Text = "映射";
            // 
            // lblPressureList
            // 
            this.lblPressureList.AutoSize = true;
            this.lblPressureList.Location = new System.Drawing.Point(11, 9);
            this.lblPressureList.Name = "lblPressureList";
            this.lblPressureList.Size = new System.Drawing.Size(77, 12);
            this.lblPressureList.TabIndex = 8;
            this.lblPressureList.Text = "压力模块列表";
            // 
            // colMapIndex
            // 
            this.colMapIndex.HeaderText = "序号";
            this.colMapIndex.Name = "colMapIndex";
            this.colMapIndex.ReadOnly = true;
            this.colMapIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapIndex.Width = 60;
            // 
            // colMapChl
            // 
            this.colMapChl.HeaderText = "通道";
            this.colMapChl.Name = "colMapChl";
            this.colMapChl.ReadOnly = true;
            this.colMapChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapChl.Width = 70;
            // 
            // colMapPressure
            // 
            this.colMapPressure.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMapPressure.HeaderText = "压力模块编号";
            this.colMapPressure.Max = ((long)(255));
            this.colMapPressure.Name = "colMapPressure";
            this.colMapPressure.ReadOnly = true;
            this.colMapPressure.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMapPressure.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapPressure.TextInputType = CommonCtrl.LimitTextBox.InputType.其它;
            // 
            // PressureMap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(517, 603);
            this.Controls.Add(this.lblMap);
            this.Controls.Add(this.lblPressureList);
            this.Controls.Add(this.dataGridViewLeft);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridViewRight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PressureMap";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "压力模块映射";
            this.Load += new System.EventHandler(this.PressureMap_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLeft)).EndInit();
            this.contextMenuStripLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRight)).EndInit();
            this.contextMenuStripRight.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonCtrl.DataGridViewNF dataGridViewLeft;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private CommonCtrl.DataGridViewNF dataGridViewRight;
        private System.Windows.Forms.Label lblMap;
        private System.Windows.Forms.Label lblPressureList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLeft;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMapToRightChl;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRight;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMapLeftPressure;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelSelectMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDeleteAllMap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResourceIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResourcePressure;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDefaultMap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMapIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMapChl;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colMapPressure;
    }
}
