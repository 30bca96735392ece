namespace BTS.BTS9s.TempBox9s
{
    partial class TempBoxChlBindWnd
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblTempAreaList = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblChlList = new System.Windows.Forms.Label();
            this.contextMenuStripLeft = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemClearAllBindChl = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewRight = new CommonCtrl.DataGridViewNF();
            this.colMapIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMapChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMapTempArea = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.contextMenuStripRight = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemClearBind = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewLeft = new CommonCtrl.DataGridViewNF();
            this.colTempBoxAreaIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTempCtrlNuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTempBoxID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTempAreaID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblTip = new System.Windows.Forms.Label();
            this.contextMenuStripLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRight)).BeginInit();
            this.contextMenuStripRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTempAreaList
            // 
            this.lblTempAreaList.AutoSize = true;
            this.lblTempAreaList.Location = new System.Drawing.Point(12, 6);
            this.lblTempAreaList.Name = "lblTempAreaList";
            this.lblTempAreaList.Size = new System.Drawing.Size(56, 17);
            this.lblTempAreaList.TabIndex = 5;
            this.lblTempAreaList.Text = "温区列表";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(370, 530);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(234, 530);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblChlList
            // 
            this.lblChlList.AutoSize = true;
            this.lblChlList.Location = new System.Drawing.Point(313, 5);
            this.lblChlList.Name = "lblChlList";
            this.lblChlList.Size = new System.Drawing.Size(56, 17);
            this.lblChlList.TabIndex = 9;
            this.lblChlList.Text = "通道列表";
            // 
            // contextMenuStripLeft
            // 
            this.contextMenuStripLeft.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemClearAllBindChl});
            this.contextMenuStripLeft.Name = "contextMenuStripLeft";
            this.contextMenuStripLeft.Size = new System.Drawing.Size(197, 26);
            this.contextMenuStripLeft.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripLeft_Opening);
            // 
            // MenuItemClearAllBindChl
            // 
            this.MenuItemClearAllBindChl.Name = "MenuItemClearAllBindChl";
            this.MenuItemClearAllBindChl.Size = new System.Drawing.Size(196, 22);
            this.MenuItemClearAllBindChl.Text = "清除温区全部绑定通道";
            this.MenuItemClearAllBindChl.Click += new System.EventHandler(this.MenuItemClearAllBindChl_Click);
            // 
            // dataGridViewRight
            // 
            this.dataGridViewRight.AllowDrop = true;
            this.dataGridViewRight.AllowUserToAddRows = false;
            this.dataGridViewRight.AllowUserToDeleteRows = false;
            this.dataGridViewRight.AllowUserToResizeRows = false;
            this.dataGridViewRight.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewRight.bIntervalColor = false;
            this.dataGridViewRight.bNeedDisableGray = false;
            this.dataGridViewRight.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewRight.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRight.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMapIndex,
            this.colMapChl,
            this.colMapTempArea});
            this.dataGridViewRight.ContextMenuStrip = this.contextMenuStripRight;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewRight.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewRight.EnableCellValueChanged = true;
            this.dataGridViewRight.EnableHeadersVisualStyles = false;
            this.dataGridViewRight.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewRight.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewRight.Location = new System.Drawing.Point(315, 24);
            this.dataGridViewRight.Name = "dataGridViewRight";
            this.dataGridViewRight.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewRight.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewRight.RowHeadersVisible = false;
            this.dataGridViewRight.RowTemplate.Height = 23;
            this.dataGridViewRight.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRight.Size = new System.Drawing.Size(358, 475);
            this.dataGridViewRight.TabIndex = 6;
            this.dataGridViewRight.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridViewRight_DragDrop);
            this.dataGridViewRight.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridViewRight_DragOver);
            // 
            // colMapIndex
            // 
            this.colMapIndex.HeaderText = "序号";
            this.colMapIndex.Name = "colMapIndex";
            this.colMapIndex.ReadOnly = true;
            this.colMapIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapIndex.Width = 50;
            // 
            // colMapChl
            // 
            this.colMapChl.HeaderText = "通道";
            this.colMapChl.Name = "colMapChl";
            this.colMapChl.ReadOnly = true;
            this.colMapChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapChl.Width = 80;
            // 
            // colMapTempArea
            // 
            this.colMapTempArea.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colMapTempArea.HeaderText = "温区";
            this.colMapTempArea.Max = 255D;
            this.colMapTempArea.Min = 1D;
            this.colMapTempArea.Name = "colMapTempArea";
            this.colMapTempArea.ReadOnly = true;
            this.colMapTempArea.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMapTempArea.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMapTempArea.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // contextMenuStripRight
            // 
            this.contextMenuStripRight.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemClearBind});
            this.contextMenuStripRight.Name = "contextMenuStripLeft";
            this.contextMenuStripRight.Size = new System.Drawing.Size(125, 26);
            this.contextMenuStripRight.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripRight_Opening);
            // 
            // MenuItemClearBind
            // 
            this.MenuItemClearBind.Name = "MenuItemClearBind";
            this.MenuItemClearBind.Size = new System.Drawing.Size(124, 22);
            this.MenuItemClearBind.Text = "清除绑定";
            this.MenuItemClearBind.Click += new System.EventHandler(this.MenuItemClearBind_Click);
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
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewLeft.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLeft.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colTempBoxAreaIndex,
            this.colTempCtrlNuid,
            this.colTempBoxID,
            this.colTempAreaID});
            this.dataGridViewLeft.ContextMenuStrip = this.contextMenuStripLeft;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLeft.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewLeft.EnableCellValueChanged = true;
            this.dataGridViewLeft.EnableHeadersVisualStyles = false;
            this.dataGridViewLeft.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewLeft.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewLeft.Location = new System.Drawing.Point(11, 24);
            this.dataGridViewLeft.MultiSelect = false;
            this.dataGridViewLeft.Name = "dataGridViewLeft";
            this.dataGridViewLeft.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeft.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewLeft.RowHeadersVisible = false;
            this.dataGridViewLeft.RowTemplate.Height = 23;
            this.dataGridViewLeft.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLeft.Size = new System.Drawing.Size(298, 475);
            this.dataGridViewLeft.TabIndex = 4;
            this.dataGridViewLeft.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewLeft_CellMouseDown);
            // 
            // colTempBoxAreaIndex
            // 
            this.colTempBoxAreaIndex.HeaderText = "序号";
            this.colTempBoxAreaIndex.Name = "colTempBoxAreaIndex";
            this.colTempBoxAreaIndex.ReadOnly = true;
            this.colTempBoxAreaIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTempBoxAreaIndex.Width = 50;
            // 
            // colTempCtrlNuid
            // 
            this.colTempCtrlNuid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTempCtrlNuid.HeaderText = "NUID";
            this.colTempCtrlNuid.Name = "colTempCtrlNuid";
            this.colTempCtrlNuid.ReadOnly = true;
            this.colTempCtrlNuid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTempBoxID
            // 
            this.colTempBoxID.HeaderText = "温箱号";
            this.colTempBoxID.Name = "colTempBoxID";
            this.colTempBoxID.ReadOnly = true;
            this.colTempBoxID.Width = 80;
            // 
            // colTempAreaID
            // 
            this.colTempAreaID.HeaderText = "温区";
            this.colTempAreaID.Name = "colTempAreaID";
            this.colTempAreaID.ReadOnly = true;
            this.colTempAreaID.Width = 80;
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new System.Drawing.Point(12, 502);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(167, 17);
            this.lblTip.TabIndex = 10;
            this.lblTip.Text = "提示:拖拽左侧温区到右侧通道";
            // 
            // TempBoxChlBindWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(685, 565);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lblChlList);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dataGridViewRight);
            this.Controls.Add(this.lblTempAreaList);
            this.Controls.Add(this.dataGridViewLeft);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TempBoxChlBindWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "温箱通道绑定";
            this.Load += new System.EventHandler(this.TempBoxChlBindWnd_Load);
            this.contextMenuStripLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRight)).EndInit();
            this.contextMenuStripRight.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLeft)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonCtrl.DataGridViewNF dataGridViewLeft;
        private System.Windows.Forms.Label lblTempAreaList;
        private CommonCtrl.DataGridViewNF dataGridViewRight;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTempBoxAreaIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTempCtrlNuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTempBoxID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTempAreaID;
        private System.Windows.Forms.Label lblChlList;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLeft;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClearAllBindChl;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripRight;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClearBind;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMapIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMapChl;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colMapTempArea;
        private System.Windows.Forms.Label lblTip;
    }
}
