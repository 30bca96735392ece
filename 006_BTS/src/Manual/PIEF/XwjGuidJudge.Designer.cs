namespace BTS.Manual.PIEF
{
    partial class XwjGuidJudge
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnChannel = new System.Windows.Forms.Button();
            this.dataGridViewLastGuid = new CommonCtrl.DataGridViewNF();
            this.ColLastIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLastGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewGuid = new CommonCtrl.DataGridViewNF();
            this.ColIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblLastGuid = new System.Windows.Forms.Label();
            this.lblGuid = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLastGuid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGuid)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(480, 591);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(114, 27);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "更新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnChannel
            // 
            this.btnChannel.Location = new System.Drawing.Point(99, 591);
            this.btnChannel.Name = "btnChannel";
            this.btnChannel.Size = new System.Drawing.Size(75, 27);
            this.btnChannel.TabIndex = 1;
            this.btnChannel.Text = "取消";
            this.btnChannel.UseVisualStyleBackColor = true;
            this.btnChannel.Click += new System.EventHandler(this.btnChannel_Click);
            // 
            // dataGridViewLastGuid
            // 
            this.dataGridViewLastGuid.AllowUserToAddRows = false;
            this.dataGridViewLastGuid.AllowUserToDeleteRows = false;
            this.dataGridViewLastGuid.AllowUserToResizeRows = false;
            this.dataGridViewLastGuid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewLastGuid.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewLastGuid.bIntervalColor = false;
            this.dataGridViewLastGuid.bNeedDisableGray = false;
            this.dataGridViewLastGuid.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLastGuid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLastGuid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLastGuid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLastGuid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColLastIndex,
            this.ColLastGuid});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLastGuid.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewLastGuid.EnableCellValueChanged = true;
            this.dataGridViewLastGuid.EnableHeadersVisualStyles = false;
            this.dataGridViewLastGuid.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewLastGuid.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewLastGuid.Location = new System.Drawing.Point(12, 39);
            this.dataGridViewLastGuid.Name = "dataGridViewLastGuid";
            this.dataGridViewLastGuid.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLastGuid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLastGuid.RowHeadersVisible = false;
            this.dataGridViewLastGuid.RowTemplate.Height = 23;
            this.dataGridViewLastGuid.Size = new System.Drawing.Size(343, 529);
            this.dataGridViewLastGuid.TabIndex = 2;
            this.dataGridViewLastGuid.VirtualMode = true;
            this.dataGridViewLastGuid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewLastGuid_CellValueNeeded);
            // 
            // ColLastIndex
            // 
            this.ColLastIndex.HeaderText = "序号";
            this.ColLastIndex.Name = "ColLastIndex";
            this.ColLastIndex.ReadOnly = true;
            this.ColLastIndex.Width = 60;
            // 
            // ColLastGuid
            // 
            this.ColLastGuid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColLastGuid.HeaderText = "GUID";
            this.ColLastGuid.Name = "ColLastGuid";
            this.ColLastGuid.ReadOnly = true;
            // 
            // dataGridViewGuid
            // 
            this.dataGridViewGuid.AllowUserToAddRows = false;
            this.dataGridViewGuid.AllowUserToDeleteRows = false;
            this.dataGridViewGuid.AllowUserToResizeRows = false;
            this.dataGridViewGuid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewGuid.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewGuid.bIntervalColor = false;
            this.dataGridViewGuid.bNeedDisableGray = false;
            this.dataGridViewGuid.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGuid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGuid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewGuid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGuid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIndex,
            this.ColGuid});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewGuid.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewGuid.EnableCellValueChanged = true;
            this.dataGridViewGuid.EnableHeadersVisualStyles = false;
            this.dataGridViewGuid.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewGuid.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewGuid.Location = new System.Drawing.Point(361, 39);
            this.dataGridViewGuid.Name = "dataGridViewGuid";
            this.dataGridViewGuid.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewGuid.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewGuid.RowHeadersVisible = false;
            this.dataGridViewGuid.RowTemplate.Height = 23;
            this.dataGridViewGuid.Size = new System.Drawing.Size(344, 529);
            this.dataGridViewGuid.TabIndex = 3;
            this.dataGridViewGuid.VirtualMode = true;
            this.dataGridViewGuid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewGuid_CellValueNeeded);
            // 
            // ColIndex
            // 
            this.ColIndex.HeaderText = "序号";
            this.ColIndex.Name = "ColIndex";
            this.ColIndex.ReadOnly = true;
            this.ColIndex.Width = 60;
            // 
            // ColGuid
            // 
            this.ColGuid.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColGuid.HeaderText = "GUID";
            this.ColGuid.Name = "ColGuid";
            this.ColGuid.ReadOnly = true;
            // 
            // lblLastGuid
            // 
            this.lblLastGuid.AutoSize = true;
            this.lblLastGuid.Location = new System.Drawing.Point(12, 20);
            this.lblLastGuid.Name = "lblLastGuid";
            this.lblLastGuid.Size = new System.Drawing.Size(75, 17);
            this.lblLastGuid.TabIndex = 4;
            this.lblLastGuid.Text = "上一次GUID";
            // 
            // lblGuid
            // 
            this.lblGuid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGuid.AutoSize = true;
            this.lblGuid.Location = new System.Drawing.Point(371, 20);
            this.lblGuid.Name = "lblGuid";
            this.lblGuid.Size = new System.Drawing.Size(63, 17);
            this.lblGuid.TabIndex = 5;
            this.lblGuid.Text = "当前GUID";
            // 
            // XwjGuidJudge
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(717, 633);
            this.Controls.Add(this.lblGuid);
            this.Controls.Add(this.lblLastGuid);
            this.Controls.Add(this.dataGridViewGuid);
            this.Controls.Add(this.dataGridViewLastGuid);
            this.Controls.Add(this.btnChannel);
            this.Controls.Add(this.btnRefresh);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "XwjGuidJudge";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GUID判断";
            this.Load += new System.EventHandler(this.XwjGuidJudge_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLastGuid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGuid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnChannel;
        private CommonCtrl.DataGridViewNF dataGridViewLastGuid;
        private CommonCtrl.DataGridViewNF dataGridViewGuid;
        private System.Windows.Forms.Label lblLastGuid;
        private System.Windows.Forms.Label lblGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLastIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLastGuid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColGuid;
    }
}
