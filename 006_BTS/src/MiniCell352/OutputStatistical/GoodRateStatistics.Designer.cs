namespace BTS.MiniCell352.OutputStatistical
{
    partial class GoodRateStatistics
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoodRateStatistics));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblOK = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblEndTime = new System.Windows.Forms.Label();
            this.lblQuery = new System.Windows.Forms.Label();
            this.cboxQurey = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridViewNFByTime = new CommonCtrl.DataGridViewNF();
            this.txtResultOK = new CommonCtrl.LimitTextBox();
            this.ProgressSelect = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allokCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allngCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AllGoodRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DayCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DayokCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DayngCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DayGoodRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NightCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NightokCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NightngCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NightGoodRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNFByTime)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.txtResultOK);
            this.panel1.Controls.Add(this.lblOK);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.lblStartTime);
            this.panel1.Controls.Add(this.lblEndTime);
            this.panel1.Controls.Add(this.lblQuery);
            this.panel1.Controls.Add(this.cboxQurey);
            this.panel1.Location = new System.Drawing.Point(601, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(253, 588);
            this.panel1.TabIndex = 0;
            // 
            // lblOK
            // 
            this.lblOK.AutoSize = true;
            this.lblOK.Location = new System.Drawing.Point(17, 178);
            this.lblOK.Name = "lblOK";
            this.lblOK.Size = new System.Drawing.Size(29, 12);
            this.lblOK.TabIndex = 50;
            this.lblOK.Text = "OK值";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(91, 226);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 23);
            this.btnQuery.TabIndex = 48;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerTo.CustomFormat = "yyyy-MM-dd HH";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(90, 125);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerTo.TabIndex = 47;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerFrom.CustomFormat = "yyyy-MM-dd HH";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(91, 88);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerFrom.TabIndex = 46;
            this.dateTimePickerFrom.Value = new System.DateTime(2020, 8, 8, 14, 53, 28, 971);
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(17, 94);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(53, 12);
            this.lblStartTime.TabIndex = 45;
            this.lblStartTime.Text = "开始时间";
            // 
            // lblEndTime
            // 
            this.lblEndTime.AutoSize = true;
            this.lblEndTime.Location = new System.Drawing.Point(16, 131);
            this.lblEndTime.Name = "lblEndTime";
            this.lblEndTime.Size = new System.Drawing.Size(53, 12);
            this.lblEndTime.TabIndex = 44;
            this.lblEndTime.Text = "结束时间";
            // 
            // lblQuery
            // 
            this.lblQuery.AutoSize = true;
            this.lblQuery.Location = new System.Drawing.Point(17, 32);
            this.lblQuery.Name = "lblQuery";
            this.lblQuery.Size = new System.Drawing.Size(53, 12);
            this.lblQuery.TabIndex = 2;
            this.lblQuery.Text = "查询条件";
            // 
            // cboxQurey
            // 
            this.cboxQurey.FormattingEnabled = true;
            this.cboxQurey.Location = new System.Drawing.Point(91, 29);
            this.cboxQurey.Name = "cboxQurey";
            this.cboxQurey.Size = new System.Drawing.Size(121, 20);
            this.cboxQurey.TabIndex = 0;
            this.cboxQurey.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(236)))));
            this.panel2.Controls.Add(this.ProgressSelect);
            this.panel2.Controls.Add(this.dataGridViewNFByTime);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(592, 588);
            this.panel2.TabIndex = 1;
            // 
            // dataGridViewNFByTime
            // 
            this.dataGridViewNFByTime.AllowUserToAddRows = false;
            this.dataGridViewNFByTime.AllowUserToDeleteRows = false;
            this.dataGridViewNFByTime.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(236)))));
            this.dataGridViewNFByTime.bIntervalColor = false;
            this.dataGridViewNFByTime.bNeedDisableGray = false;
            this.dataGridViewNFByTime.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNFByTime.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNFByTime.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewNFByTime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNFByTime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.time,
            this.allCount,
            this.allokCount,
            this.allngCount,
            this.AllGoodRate,
            this.DayCount,
            this.DayokCount,
            this.DayngCount,
            this.DayGoodRate,
            this.NightCount,
            this.NightokCount,
            this.NightngCount,
            this.NightGoodRate,
            this.colFill});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewNFByTime.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewNFByTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewNFByTime.EnableHeadersVisualStyles = false;
            this.dataGridViewNFByTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewNFByTime.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewNFByTime.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewNFByTime.Name = "dataGridViewNFByTime";
            this.dataGridViewNFByTime.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewNFByTime.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewNFByTime.RowTemplate.Height = 23;
            this.dataGridViewNFByTime.Size = new System.Drawing.Size(592, 588);
            this.dataGridViewNFByTime.TabIndex = 0;
            this.dataGridViewNFByTime.VirtualMode = true;
            this.dataGridViewNFByTime.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewNF1_CellValueNeeded);
            // 
            // txtResultOK
            // 
            this.txtResultOK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtResultOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtResultOK.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtResultOK.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtResultOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtResultOK.Location = new System.Drawing.Point(91, 173);
            this.txtResultOK.Max = 20D;
            this.txtResultOK.MaxLength = 2;
            this.txtResultOK.Min = -20D;
            this.txtResultOK.Name = "txtResultOK";
            this.txtResultOK.Size = new System.Drawing.Size(121, 23);
            this.txtResultOK.TabIndex = 51;
            this.txtResultOK.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtResultOK.TextEncode")));
            this.txtResultOK.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // ProgressSelect
            // 
            this.ProgressSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelect.BackColor = System.Drawing.Color.Transparent;
            this.ProgressSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelect.Location = new System.Drawing.Point(239, 237);
            this.ProgressSelect.Name = "ProgressSelect";
            this.ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelect.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressSelect.Size = new System.Drawing.Size(115, 115);
            this.ProgressSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelect.TabIndex = 29;
            this.ProgressSelect.Visible = false;
            // 
            // time
            // 
            this.time.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.time.HeaderText = "时间";
            this.time.Name = "time";
            this.time.Width = 56;
            // 
            // allCount
            // 
            this.allCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.allCount.HeaderText = "总数";
            this.allCount.Name = "allCount";
            this.allCount.Width = 56;
            // 
            // allokCount
            // 
            this.allokCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.allokCount.HeaderText = "OK数量";
            this.allokCount.Name = "allokCount";
            this.allokCount.Width = 74;
            // 
            // allngCount
            // 
            this.allngCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.allngCount.HeaderText = "NG数量";
            this.allngCount.Name = "allngCount";
            this.allngCount.Width = 75;
            // 
            // AllGoodRate
            // 
            this.AllGoodRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.AllGoodRate.HeaderText = "总优率";
            this.AllGoodRate.Name = "AllGoodRate";
            this.AllGoodRate.Width = 68;
            // 
            // DayCount
            // 
            this.DayCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.DayCount.HeaderText = "白班总数";
            this.DayCount.Name = "DayCount";
            this.DayCount.Width = 80;
            // 
            // DayokCount
            // 
            this.DayokCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.DayokCount.HeaderText = "白班OK总数";
            this.DayokCount.Name = "DayokCount";
            this.DayokCount.Width = 98;
            // 
            // DayngCount
            // 
            this.DayngCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.DayngCount.HeaderText = "白班NG总数";
            this.DayngCount.Name = "DayngCount";
            this.DayngCount.Width = 99;
            // 
            // DayGoodRate
            // 
            this.DayGoodRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.DayGoodRate.HeaderText = "白班优率";
            this.DayGoodRate.Name = "DayGoodRate";
            this.DayGoodRate.Width = 80;
            // 
            // NightCount
            // 
            this.NightCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.NightCount.HeaderText = "夜班总数";
            this.NightCount.Name = "NightCount";
            this.NightCount.Width = 80;
            // 
            // NightokCount
            // 
            this.NightokCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.NightokCount.HeaderText = "夜班OK总数";
            this.NightokCount.Name = "NightokCount";
            this.NightokCount.Width = 98;
            // 
            // NightngCount
            // 
            this.NightngCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.NightngCount.HeaderText = "夜班NG总数";
            this.NightngCount.Name = "NightngCount";
            this.NightngCount.Width = 99;
            // 
            // NightGoodRate
            // 
            this.NightGoodRate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.NightGoodRate.HeaderText = "夜班优率";
            this.NightGoodRate.Name = "NightGoodRate";
            this.NightGoodRate.Width = 80;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // GoodRateStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "GoodRateStatistics";
            this.Size = new System.Drawing.Size(854, 594);
            this.Load += new System.EventHandler(this.GoodRateStatistics_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNFByTime)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblQuery;
        private System.Windows.Forms.ComboBox cboxQurey;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblEndTime;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Panel panel2;
        private CommonCtrl.DataGridViewNF dataGridViewNFByTime;
        private System.Windows.Forms.Label lblOK;
        private CommonCtrl.LimitTextBox txtResultOK;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn time;
        private System.Windows.Forms.DataGridViewTextBoxColumn allCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn allokCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn allngCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn AllGoodRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn DayCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn DayokCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn DayngCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn DayGoodRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn NightCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn NightokCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn NightngCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn NightGoodRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
    }
}
