namespace BTS.RigthMenuView.StepEditAndView
{
    partial class MBMultiChannelStartupWnd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBMultiChannelStartupWnd));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbStepFileDir = new System.Windows.Forms.Label();
            this.lbBatchNumber = new System.Windows.Forms.Label();
            this.lbOperatorNumber = new System.Windows.Forms.Label();
            this.ltbStepFileDir = new CommonCtrl.LimitTextBox();
            this.btnStepFileDir = new System.Windows.Forms.Button();
            this.ltbBatchNumber = new CommonCtrl.LimitTextBox();
            this.ltbOperatorNumber = new CommonCtrl.LimitTextBox();
            this.btnStartTest = new System.Windows.Forms.Button();
            this.lbSplit = new System.Windows.Forms.Label();
            this.grpSortingCond = new System.Windows.Forms.GroupBox();
            this.dgvSorting = new System.Windows.Forms.DataGridView();
            this.sortingLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortingCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortingESR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sortingInitVolt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpStartInfo = new System.Windows.Forms.GroupBox();
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.startInfoSNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startInfoPCName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startInfoDevNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startInfoUnityNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startInfoChannelNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startInfoChannelBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpSortingCond.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSorting)).BeginInit();
            this.grpStartInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            this.SuspendLayout();
            // 
            // lbStepFileDir
            // 
            this.lbStepFileDir.AutoSize = true;
            this.lbStepFileDir.Location = new System.Drawing.Point(32, 32);
            this.lbStepFileDir.Name = "lbStepFileDir";
            this.lbStepFileDir.Size = new System.Drawing.Size(83, 12);
            this.lbStepFileDir.TabIndex = 0;
            this.lbStepFileDir.Text = "工步文件路径:";
            // 
            // lbBatchNumber
            // 
            this.lbBatchNumber.AutoSize = true;
            this.lbBatchNumber.Location = new System.Drawing.Point(32, 80);
            this.lbBatchNumber.Name = "lbBatchNumber";
            this.lbBatchNumber.Size = new System.Drawing.Size(35, 12);
            this.lbBatchNumber.TabIndex = 1;
            this.lbBatchNumber.Text = "批号:";
            // 
            // lbOperatorNumber
            // 
            this.lbOperatorNumber.AutoSize = true;
            this.lbOperatorNumber.Location = new System.Drawing.Point(383, 80);
            this.lbOperatorNumber.Name = "lbOperatorNumber";
            this.lbOperatorNumber.Size = new System.Drawing.Size(71, 12);
            this.lbOperatorNumber.TabIndex = 2;
            this.lbOperatorNumber.Text = "操作员工号:";
            // 
            // ltbStepFileDir
            // 
            this.ltbStepFileDir.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.ltbStepFileDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ltbStepFileDir.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ltbStepFileDir.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.ltbStepFileDir.Location = new System.Drawing.Point(121, 27);
            this.ltbStepFileDir.Name = "ltbStepFileDir";
            this.ltbStepFileDir.ReadOnly = true;
            this.ltbStepFileDir.Size = new System.Drawing.Size(491, 23);
            this.ltbStepFileDir.TabIndex = 105;
            this.ltbStepFileDir.TextEncode = ((System.Text.Encoding)(resources.GetObject("ltbStepFileDir.TextEncode")));
            // 
            // btnStepFileDir
            // 
            this.btnStepFileDir.Location = new System.Drawing.Point(618, 27);
            this.btnStepFileDir.Name = "btnStepFileDir";
            this.btnStepFileDir.Size = new System.Drawing.Size(24, 23);
            this.btnStepFileDir.TabIndex = 115;
            this.btnStepFileDir.Text = "…";
            this.btnStepFileDir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStepFileDir.UseVisualStyleBackColor = true;
            this.btnStepFileDir.Click += new System.EventHandler(this.btnStepFileDir_Click);
            // 
            // ltbBatchNumber
            // 
            this.ltbBatchNumber.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.ltbBatchNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ltbBatchNumber.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ltbBatchNumber.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.ltbBatchNumber.Location = new System.Drawing.Point(73, 74);
            this.ltbBatchNumber.Name = "ltbBatchNumber";
            this.ltbBatchNumber.ReadOnly = true;
            this.ltbBatchNumber.Size = new System.Drawing.Size(304, 23);
            this.ltbBatchNumber.TabIndex = 116;
            this.ltbBatchNumber.TextEncode = ((System.Text.Encoding)(resources.GetObject("ltbBatchNumber.TextEncode")));
            // 
            // ltbOperatorNumber
            // 
            this.ltbOperatorNumber.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.ltbOperatorNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ltbOperatorNumber.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ltbOperatorNumber.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.ltbOperatorNumber.Location = new System.Drawing.Point(460, 75);
            this.ltbOperatorNumber.Name = "ltbOperatorNumber";
            this.ltbOperatorNumber.ReadOnly = true;
            this.ltbOperatorNumber.Size = new System.Drawing.Size(182, 23);
            this.ltbOperatorNumber.TabIndex = 117;
            this.ltbOperatorNumber.TextEncode = ((System.Text.Encoding)(resources.GetObject("ltbOperatorNumber.TextEncode")));
            // 
            // btnStartTest
            // 
            this.btnStartTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStartTest.Location = new System.Drawing.Point(656, 12);
            this.btnStartTest.Name = "btnStartTest";
            this.btnStartTest.Size = new System.Drawing.Size(84, 91);
            this.btnStartTest.TabIndex = 118;
            this.btnStartTest.Text = "启动测试";
            this.btnStartTest.UseVisualStyleBackColor = true;
            this.btnStartTest.Click += new System.EventHandler(this.btnStartTest_Click);
            // 
            // lbSplit
            // 
            this.lbSplit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSplit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbSplit.Location = new System.Drawing.Point(648, 9);
            this.lbSplit.Name = "lbSplit";
            this.lbSplit.Size = new System.Drawing.Size(2, 96);
            this.lbSplit.TabIndex = 119;
            this.lbSplit.Text = "label4";
            // 
            // grpSortingCond
            // 
            this.grpSortingCond.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSortingCond.Controls.Add(this.dgvSorting);
            this.grpSortingCond.Location = new System.Drawing.Point(12, 137);
            this.grpSortingCond.Name = "grpSortingCond";
            this.grpSortingCond.Size = new System.Drawing.Size(728, 220);
            this.grpSortingCond.TabIndex = 120;
            this.grpSortingCond.TabStop = false;
            this.grpSortingCond.Text = "分选条件";
            // 
            // dgvSorting
            // 
            this.dgvSorting.AllowUserToAddRows = false;
            this.dgvSorting.AllowUserToDeleteRows = false;
            this.dgvSorting.AllowUserToResizeColumns = false;
            this.dgvSorting.AllowUserToResizeRows = false;
            this.dgvSorting.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dgvSorting.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSorting.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSorting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSorting.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sortingLevel,
            this.sortingCapacity,
            this.sortingESR,
            this.sortingInitVolt});
            this.dgvSorting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSorting.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvSorting.EnableHeadersVisualStyles = false;
            this.dgvSorting.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgvSorting.Location = new System.Drawing.Point(3, 17);
            this.dgvSorting.Name = "dgvSorting";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSorting.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSorting.RowHeadersVisible = false;
            this.dgvSorting.RowHeadersWidth = 40;
            this.dgvSorting.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvSorting.RowTemplate.Height = 23;
            this.dgvSorting.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvSorting.Size = new System.Drawing.Size(722, 200);
            this.dgvSorting.TabIndex = 0;
            this.dgvSorting.VirtualMode = true;
            this.dgvSorting.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvSorting_CellValueNeeded);
            // 
            // sortingLevel
            // 
            this.sortingLevel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sortingLevel.FillWeight = 20F;
            this.sortingLevel.HeaderText = "等级";
            this.sortingLevel.Name = "sortingLevel";
            this.sortingLevel.ReadOnly = true;
            // 
            // sortingCapacity
            // 
            this.sortingCapacity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sortingCapacity.FillWeight = 20F;
            this.sortingCapacity.HeaderText = "容量";
            this.sortingCapacity.Name = "sortingCapacity";
            this.sortingCapacity.ReadOnly = true;
            // 
            // sortingESR
            // 
            this.sortingESR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sortingESR.FillWeight = 30F;
            this.sortingESR.HeaderText = "ESR";
            this.sortingESR.Name = "sortingESR";
            this.sortingESR.ReadOnly = true;
            // 
            // sortingInitVolt
            // 
            this.sortingInitVolt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sortingInitVolt.FillWeight = 30F;
            this.sortingInitVolt.HeaderText = "初始电压";
            this.sortingInitVolt.Name = "sortingInitVolt";
            this.sortingInitVolt.ReadOnly = true;
            // 
            // grpStartInfo
            // 
            this.grpStartInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStartInfo.Controls.Add(this.dgvChannel);
            this.grpStartInfo.Location = new System.Drawing.Point(12, 363);
            this.grpStartInfo.Name = "grpStartInfo";
            this.grpStartInfo.Size = new System.Drawing.Size(728, 226);
            this.grpStartInfo.TabIndex = 121;
            this.grpStartInfo.TabStop = false;
            this.grpStartInfo.Text = "启动信息";
            // 
            // dgvChannel
            // 
            this.dgvChannel.AllowUserToAddRows = false;
            this.dgvChannel.AllowUserToDeleteRows = false;
            this.dgvChannel.AllowUserToResizeColumns = false;
            this.dgvChannel.AllowUserToResizeRows = false;
            this.dgvChannel.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dgvChannel.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChannel.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvChannel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvChannel.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.startInfoSNo,
            this.startInfoPCName,
            this.startInfoDevNo,
            this.startInfoUnityNo,
            this.startInfoChannelNo,
            this.startInfoChannelBarcode});
            this.dgvChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChannel.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvChannel.EnableHeadersVisualStyles = false;
            this.dgvChannel.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dgvChannel.Location = new System.Drawing.Point(3, 17);
            this.dgvChannel.Name = "dgvChannel";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvChannel.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvChannel.RowHeadersVisible = false;
            this.dgvChannel.RowHeadersWidth = 40;
            this.dgvChannel.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvChannel.RowTemplate.Height = 23;
            this.dgvChannel.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvChannel.Size = new System.Drawing.Size(722, 206);
            this.dgvChannel.TabIndex = 0;
            this.dgvChannel.VirtualMode = true;
            this.dgvChannel.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvChannel_CellValueNeeded);
            // 
            // startInfoSNo
            // 
            this.startInfoSNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.startInfoSNo.FillWeight = 15F;
            this.startInfoSNo.HeaderText = "序号";
            this.startInfoSNo.Name = "startInfoSNo";
            this.startInfoSNo.ReadOnly = true;
            // 
            // startInfoPCName
            // 
            this.startInfoPCName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.startInfoPCName.FillWeight = 15F;
            this.startInfoPCName.HeaderText = "电脑名";
            this.startInfoPCName.Name = "startInfoPCName";
            this.startInfoPCName.ReadOnly = true;
            // 
            // startInfoDevNo
            // 
            this.startInfoDevNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.startInfoDevNo.FillWeight = 15F;
            this.startInfoDevNo.HeaderText = "设备号";
            this.startInfoDevNo.Name = "startInfoDevNo";
            this.startInfoDevNo.ReadOnly = true;
            // 
            // startInfoUnityNo
            // 
            this.startInfoUnityNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.startInfoUnityNo.FillWeight = 15F;
            this.startInfoUnityNo.HeaderText = "单元号";
            this.startInfoUnityNo.Name = "startInfoUnityNo";
            this.startInfoUnityNo.ReadOnly = true;
            // 
            // startInfoChannelNo
            // 
            this.startInfoChannelNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.startInfoChannelNo.FillWeight = 15F;
            this.startInfoChannelNo.HeaderText = "通道号";
            this.startInfoChannelNo.Name = "startInfoChannelNo";
            this.startInfoChannelNo.ReadOnly = true;
            // 
            // startInfoChannelBarcode
            // 
            this.startInfoChannelBarcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.startInfoChannelBarcode.FillWeight = 25F;
            this.startInfoChannelBarcode.HeaderText = "通道条码";
            this.startInfoChannelBarcode.Name = "startInfoChannelBarcode";
            this.startInfoChannelBarcode.ReadOnly = true;
            // 
            // MBMultiChannelStartupWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(752, 601);
            this.Controls.Add(this.grpStartInfo);
            this.Controls.Add(this.grpSortingCond);
            this.Controls.Add(this.lbSplit);
            this.Controls.Add(this.btnStartTest);
            this.Controls.Add(this.ltbOperatorNumber);
            this.Controls.Add(this.ltbBatchNumber);
            this.Controls.Add(this.btnStepFileDir);
            this.Controls.Add(this.ltbStepFileDir);
            this.Controls.Add(this.lbOperatorNumber);
            this.Controls.Add(this.lbBatchNumber);
            this.Controls.Add(this.lbStepFileDir);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MBMultiChannelStartupWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "多通道一键启动";
            this.Load += new System.EventHandler(this.MBMultiChannelStartupWnd_Load);
            this.grpSortingCond.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSorting)).EndInit();
            this.grpStartInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbStepFileDir;
        private System.Windows.Forms.Label lbBatchNumber;
        private System.Windows.Forms.Label lbOperatorNumber;
        private CommonCtrl.LimitTextBox ltbStepFileDir;
        private System.Windows.Forms.Button btnStepFileDir;
        private CommonCtrl.LimitTextBox ltbBatchNumber;
        private CommonCtrl.LimitTextBox ltbOperatorNumber;
        private System.Windows.Forms.Button btnStartTest;
        private System.Windows.Forms.Label lbSplit;
        private System.Windows.Forms.GroupBox grpSortingCond;
        private System.Windows.Forms.GroupBox grpStartInfo;
        private System.Windows.Forms.DataGridView dgvSorting;
        private System.Windows.Forms.DataGridView dgvChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortingLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortingCapacity;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortingESR;
        private System.Windows.Forms.DataGridViewTextBoxColumn sortingInitVolt;
        private System.Windows.Forms.DataGridViewTextBoxColumn startInfoSNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn startInfoPCName;
        private System.Windows.Forms.DataGridViewTextBoxColumn startInfoDevNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn startInfoUnityNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn startInfoChannelNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn startInfoChannelBarcode;
    }
}
