namespace BTS.MiniCell352
{
    partial class DataRePross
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnQure = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ProgressSelect = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.dataGridViewNF1 = new CommonCtrl.DataGridViewNF();
            this.ColIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColChlIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColStartTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRePross = new System.Windows.Forms.Button();
            this.dateTimePickerTo = new CommonCtrl.NwDateTimePicker();
            this.dateTimePickerFrom = new CommonCtrl.NwDateTimePicker();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNF1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnQure
            // 
            this.btnQure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQure.Location = new System.Drawing.Point(768, 9);
            this.btnQure.Name = "btnQure";
            this.btnQure.Size = new System.Drawing.Size(75, 23);
            this.btnQure.TabIndex = 4;
            this.btnQure.Text = "查询";
            this.btnQure.UseVisualStyleBackColor = true;
            this.btnQure.Click += new System.EventHandler(this.btnQure_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.ProgressSelect);
            this.panel1.Controls.Add(this.dataGridViewNF1);
            this.panel1.Location = new System.Drawing.Point(3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(962, 554);
            this.panel1.TabIndex = 3;
            // 
            // ProgressSelect
            // 
            this.ProgressSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelect.BackColor = System.Drawing.Color.Transparent;
            this.ProgressSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelect.Location = new System.Drawing.Point(410, 186);
            this.ProgressSelect.Name = "ProgressSelect";
            this.ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelect.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressSelect.Size = new System.Drawing.Size(115, 115);
            this.ProgressSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelect.TabIndex = 28;
            this.ProgressSelect.Visible = false;
            // 
            // dataGridViewNF1
            // 
            this.dataGridViewNF1.AllowUserToAddRows = false;
            this.dataGridViewNF1.AllowUserToDeleteRows = false;
            this.dataGridViewNF1.AllowUserToResizeRows = false;
            this.dataGridViewNF1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewNF1.bIntervalColor = false;
            this.dataGridViewNF1.bNeedDisableGray = false;
            this.dataGridViewNF1.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNF1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNF1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewNF1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNF1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColIndex,
            this.ColDev,
            this.ColChlIndex,
            this.ColStartTime,
            this.ColBarcode,
            this.ColPath});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNF1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewNF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewNF1.EnableCellValueChanged = true;
            this.dataGridViewNF1.EnableHeadersVisualStyles = false;
            this.dataGridViewNF1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewNF1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewNF1.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewNF1.Name = "dataGridViewNF1";
            this.dataGridViewNF1.ReadOnly = true;
            this.dataGridViewNF1.ReDrawHead = false;
            this.dataGridViewNF1.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNF1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewNF1.RowHeadersVisible = false;
            this.dataGridViewNF1.RowTemplate.Height = 23;
            this.dataGridViewNF1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewNF1.Size = new System.Drawing.Size(962, 554);
            this.dataGridViewNF1.TabIndex = 0;
            this.dataGridViewNF1.VirtualMode = true;
            this.dataGridViewNF1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewNF1_CellValueNeeded);
            // 
            // ColIndex
            // 
            this.ColIndex.HeaderText = "序号";
            this.ColIndex.Name = "ColIndex";
            this.ColIndex.ReadOnly = true;
            this.ColIndex.Width = 60;
            // 
            // ColDev
            // 
            this.ColDev.HeaderText = "设备号";
            this.ColDev.Name = "ColDev";
            this.ColDev.ReadOnly = true;
            this.ColDev.Width = 70;
            // 
            // ColChlIndex
            // 
            this.ColChlIndex.HeaderText = "通道号";
            this.ColChlIndex.Name = "ColChlIndex";
            this.ColChlIndex.ReadOnly = true;
            this.ColChlIndex.Width = 70;
            // 
            // ColStartTime
            // 
            this.ColStartTime.HeaderText = "开始时间";
            this.ColStartTime.Name = "ColStartTime";
            this.ColStartTime.ReadOnly = true;
            this.ColStartTime.Width = 150;
            // 
            // ColBarcode
            // 
            this.ColBarcode.HeaderText = "条码";
            this.ColBarcode.Name = "ColBarcode";
            this.ColBarcode.ReadOnly = true;
            this.ColBarcode.Width = 150;
            // 
            // ColPath
            // 
            this.ColPath.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColPath.HeaderText = "数据路径";
            this.ColPath.Name = "ColPath";
            this.ColPath.ReadOnly = true;
            // 
            // btnRePross
            // 
            this.btnRePross.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRePross.Location = new System.Drawing.Point(869, 9);
            this.btnRePross.Name = "btnRePross";
            this.btnRePross.Size = new System.Drawing.Size(75, 23);
            this.btnRePross.TabIndex = 5;
            this.btnRePross.Text = "补传";
            this.btnRePross.UseVisualStyleBackColor = true;
            this.btnRePross.Click += new System.EventHandler(this.btnRePross_Click);
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePickerTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dateTimePickerTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(297, 8);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(111, 23);
            this.dateTimePickerTo.TabIndex = 9;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePickerFrom.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dateTimePickerFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(104, 8);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(99, 23);
            this.dateTimePickerFrom.TabIndex = 7;
            this.dateTimePickerFrom.Value = new System.DateTime(2018, 10, 9, 0, 0, 0, 0);
            // 
            // lblStartTime
            // 
            this.lblStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(21, 16);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(53, 12);
            this.lblStartTime.TabIndex = 10;
            this.lblStartTime.Text = "开始时间";
            // 
            // lblEndTime
            // 
            this.lblEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Location = new System.Drawing.Point(222, 16);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(53, 12);
            this.lblEndTime.TabIndex = 11;
            this.lblEndTime.Text = "结束时间";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.btnRePross);
            this.panel2.Controls.Add(this.lblStartTime);
            this.panel2.Controls.Add(this.dateTimePickerFrom);
            this.panel2.Controls.Add(this.lblEndTime);
            this.panel2.Controls.Add(this.dateTimePickerTo);
            this.panel2.Controls.Add(this.btnQure);
            this.panel2.Location = new System.Drawing.Point(3, 558);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(962, 39);
            this.panel2.TabIndex = 13;
            // 
            // DataRePross
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(965, 604);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "DataRePross";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据补传";
            this.Load += new System.EventHandler(this.DataRePross_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNF1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnQure;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnRePross;
        private CommonCtrl.NwDateTimePicker dateTimePickerTo;
        private CommonCtrl.NwDateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblEndTime;
        private CommonCtrl.DataGridViewNF dataGridViewNF1;
        private System.Windows.Forms.Panel panel2;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColStartTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBarcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPath;
    }
}
