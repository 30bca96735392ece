namespace BTS.MiniCell352.OutputStatistical
{
    partial class OSChartDisplay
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
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblErrtip = new System.Windows.Forms.Label();
            this.lblAvrge = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblAllOut = new System.Windows.Forms.Label();
            this.lblStatistics = new System.Windows.Forms.Label();
            this.btnFind = new System.Windows.Forms.Button();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cbBoxCK = new System.Windows.Forms.ComboBox();
            this.lblEnd = new System.Windows.Forms.Label();
            this.lblStartTime = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblCk = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ProgressSelect = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.lblBar = new System.Windows.Forms.Label();
            this.chartBar = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.contextMenuStripExportBarPic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItempic = new System.Windows.Forms.ToolStripMenuItem();
            this.lblPie = new System.Windows.Forms.Label();
            this.chartPie = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.contextMenuStripPiePic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItempiepic = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartBar)).BeginInit();
            this.contextMenuStripExportBarPic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartPie)).BeginInit();
            this.contextMenuStripPiePic.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.lblErrtip);
            this.panel1.Controls.Add(this.lblAvrge);
            this.panel1.Controls.Add(this.lblMin);
            this.panel1.Controls.Add(this.lblMax);
            this.panel1.Controls.Add(this.lblAllOut);
            this.panel1.Controls.Add(this.lblStatistics);
            this.panel1.Controls.Add(this.btnFind);
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.cbBoxCK);
            this.panel1.Controls.Add(this.lblEnd);
            this.panel1.Controls.Add(this.lblStartTime);
            this.panel1.Controls.Add(this.lblType);
            this.panel1.Controls.Add(this.lblCk);
            this.panel1.Location = new System.Drawing.Point(733, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(251, 491);
            this.panel1.TabIndex = 0;
            // 
            // lblErrtip
            // 
            this.lblErrtip.Location = new System.Drawing.Point(14, 370);
            this.lblErrtip.Name = "lblErrtip";
            this.lblErrtip.Size = new System.Drawing.Size(219, 106);
            this.lblErrtip.TabIndex = 49;
            this.lblErrtip.Text = "异常信息";
            // 
            // lblAvrge
            // 
            this.lblAvrge.AutoSize = true;
            this.lblAvrge.Location = new System.Drawing.Point(13, 342);
            this.lblAvrge.Name = "lblAvrge";
            this.lblAvrge.Size = new System.Drawing.Size(41, 12);
            this.lblAvrge.TabIndex = 48;
            this.lblAvrge.Text = "平均值";
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            this.lblMin.Location = new System.Drawing.Point(13, 317);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(41, 12);
            this.lblMin.TabIndex = 47;
            this.lblMin.Text = "最小值";
            // 
            // lblMax
            // 
            this.lblMax.AutoSize = true;
            this.lblMax.Location = new System.Drawing.Point(13, 288);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(41, 12);
            this.lblMax.TabIndex = 46;
            this.lblMax.Text = "最大值";
            // 
            // lblAllOut
            // 
            this.lblAllOut.AutoSize = true;
            this.lblAllOut.Location = new System.Drawing.Point(13, 262);
            this.lblAllOut.Name = "lblAllOut";
            this.lblAllOut.Size = new System.Drawing.Size(41, 12);
            this.lblAllOut.TabIndex = 45;
            this.lblAllOut.Text = "总产量";
            // 
            // lblStatistics
            // 
            this.lblStatistics.AutoSize = true;
            this.lblStatistics.Location = new System.Drawing.Point(13, 231);
            this.lblStatistics.Name = "lblStatistics";
            this.lblStatistics.Size = new System.Drawing.Size(53, 12);
            this.lblStatistics.TabIndex = 44;
            this.lblStatistics.Text = "统计信息";
            // 
            // btnFind
            // 
            this.btnFind.Location = new System.Drawing.Point(85, 167);
            this.btnFind.Name = "btnFind";
            this.btnFind.Size = new System.Drawing.Size(75, 23);
            this.btnFind.TabIndex = 43;
            this.btnFind.Text = "查询";
            this.btnFind.UseVisualStyleBackColor = true;
            this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerTo.CustomFormat = "yyyy-MM-dd HH";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(84, 120);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerTo.TabIndex = 42;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerFrom.CustomFormat = "yyyy-MM-dd HH";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(85, 83);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(122, 21);
            this.dateTimePickerFrom.TabIndex = 41;
            this.dateTimePickerFrom.Value = new System.DateTime(2020, 8, 8, 14, 53, 28, 971);
            // 
            // cbBoxCK
            // 
            this.cbBoxCK.FormattingEnabled = true;
            this.cbBoxCK.Location = new System.Drawing.Point(85, 46);
            this.cbBoxCK.Name = "cbBoxCK";
            this.cbBoxCK.Size = new System.Drawing.Size(121, 20);
            this.cbBoxCK.TabIndex = 4;
            // 
            // lblEnd
            // 
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new System.Drawing.Point(13, 126);
            this.lblEnd.Name = "lblEnd";
            this.lblEnd.Size = new System.Drawing.Size(65, 12);
            this.lblEnd.TabIndex = 3;
            this.lblEnd.Text = "结束时间：";
            // 
            // lblStartTime
            // 
            this.lblStartTime.AutoSize = true;
            this.lblStartTime.Location = new System.Drawing.Point(13, 89);
            this.lblStartTime.Name = "lblStartTime";
            this.lblStartTime.Size = new System.Drawing.Size(65, 12);
            this.lblStartTime.TabIndex = 2;
            this.lblStartTime.Text = "开始时间：";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(13, 49);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(65, 12);
            this.lblType.TabIndex = 1;
            this.lblType.Text = "查询类型：";
            // 
            // lblCk
            // 
            this.lblCk.AutoSize = true;
            this.lblCk.Location = new System.Drawing.Point(13, 0);
            this.lblCk.Name = "lblCk";
            this.lblCk.Size = new System.Drawing.Size(53, 12);
            this.lblCk.TabIndex = 0;
            this.lblCk.Text = "查询条件";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ProgressSelect);
            this.splitContainer1.Panel1.Controls.Add(this.lblBar);
            this.splitContainer1.Panel1.Controls.Add(this.chartBar);
            this.splitContainer1.Panel1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lblPie);
            this.splitContainer1.Panel2.Controls.Add(this.chartPie);
            this.splitContainer1.Panel2.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Size = new System.Drawing.Size(724, 491);
            this.splitContainer1.SplitterDistance = 245;
            this.splitContainer1.TabIndex = 1;
            // 
            // ProgressSelect
            // 
            this.ProgressSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelect.BackColor = System.Drawing.Color.Transparent;
            this.ProgressSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelect.Location = new System.Drawing.Point(304, 125);
            this.ProgressSelect.Name = "ProgressSelect";
            this.ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelect.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressSelect.Size = new System.Drawing.Size(115, 115);
            this.ProgressSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelect.TabIndex = 28;
            this.ProgressSelect.Visible = false;
            // 
            // lblBar
            // 
            this.lblBar.AutoSize = true;
            this.lblBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(236)))));
            this.lblBar.Location = new System.Drawing.Point(5, 2);
            this.lblBar.Name = "lblBar";
            this.lblBar.Size = new System.Drawing.Size(113, 12);
            this.lblBar.TabIndex = 2;
            this.lblBar.Text = "每天电池产量走势图";
            // 
            // chartBar
            // 
            this.chartBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(236)))));
            this.chartBar.ContextMenuStrip = this.contextMenuStripExportBarPic;
            this.chartBar.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(236)))));
            legend1.Name = "Legend1";
            this.chartBar.Legends.Add(legend1);
            this.chartBar.Location = new System.Drawing.Point(2, 2);
            this.chartBar.Margin = new System.Windows.Forms.Padding(2);
            this.chartBar.Name = "chartBar";
            this.chartBar.Padding = new System.Windows.Forms.Padding(2);
            this.chartBar.Size = new System.Drawing.Size(720, 241);
            this.chartBar.TabIndex = 0;
            this.chartBar.Text = "chart1";
            title1.Name = "Title1";
            title1.Text = "fixVield";
            this.chartBar.Titles.Add(title1);
            // 
            // contextMenuStripExportBarPic
            // 
            this.contextMenuStripExportBarPic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItempic});
            this.contextMenuStripExportBarPic.Name = "contextMenuStripExportBarPic";
            this.contextMenuStripExportBarPic.Size = new System.Drawing.Size(125, 26);
            // 
            // ToolStripMenuItempic
            // 
            this.ToolStripMenuItempic.Name = "ToolStripMenuItempic";
            this.ToolStripMenuItempic.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItempic.Text = "导出图片";
            this.ToolStripMenuItempic.Click += new System.EventHandler(this.ToolStripMenuItempic_Click);
            // 
            // lblPie
            // 
            this.lblPie.AutoSize = true;
            this.lblPie.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(236)))));
            this.lblPie.Location = new System.Drawing.Point(5, 2);
            this.lblPie.Name = "lblPie";
            this.lblPie.Size = new System.Drawing.Size(89, 12);
            this.lblPie.TabIndex = 3;
            this.lblPie.Text = "每天电池产量比";
            // 
            // chartPie
            // 
            this.chartPie.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(236)))));
            this.chartPie.ContextMenuStrip = this.contextMenuStripPiePic;
            this.chartPie.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(247)))), ((int)(((byte)(236)))));
            legend2.Name = "Legend1";
            this.chartPie.Legends.Add(legend2);
            this.chartPie.Location = new System.Drawing.Point(2, 2);
            this.chartPie.Name = "chartPie";
            this.chartPie.Size = new System.Drawing.Size(720, 238);
            this.chartPie.TabIndex = 1;
            this.chartPie.Text = "chart2";
            // 
            // contextMenuStripPiePic
            // 
            this.contextMenuStripPiePic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItempiepic});
            this.contextMenuStripPiePic.Name = "contextMenuStripPiePic";
            this.contextMenuStripPiePic.Size = new System.Drawing.Size(125, 26);
            // 
            // toolStripMenuItempiepic
            // 
            this.toolStripMenuItempiepic.Name = "toolStripMenuItempiepic";
            this.toolStripMenuItempiepic.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItempiepic.Text = "导出图片";
            this.toolStripMenuItempiepic.Click += new System.EventHandler(this.toolStripMenuItempiepic_Click);
            // 
            // OSChartDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "OSChartDisplay";
            this.Size = new System.Drawing.Size(984, 497);
            this.Load += new System.EventHandler(this.OSChartDisplay_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartBar)).EndInit();
            this.contextMenuStripExportBarPic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartPie)).EndInit();
            this.contextMenuStripPiePic.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblCk;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartBar;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartPie;
        private System.Windows.Forms.Label lblBar;
        private System.Windows.Forms.Label lblPie;
        private System.Windows.Forms.ComboBox cbBoxCK;
        private System.Windows.Forms.Label lblEnd;
        private System.Windows.Forms.Label lblStartTime;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Button btnFind;
        private System.Windows.Forms.Label lblErrtip;
        private System.Windows.Forms.Label lblAvrge;
        private System.Windows.Forms.Label lblMin;
        private System.Windows.Forms.Label lblMax;
        private System.Windows.Forms.Label lblAllOut;
        private System.Windows.Forms.Label lblStatistics;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelect;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripExportBarPic;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItempic;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPiePic;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItempiepic;
    }
}
