namespace BTS.Manual.ToolClean
{
    partial class ToolClean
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolClean));
            this.dataGridViewToolClean = new CommonCtrl.DataGridViewNF();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResultRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpOutput = new System.Windows.Forms.GroupBox();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtIP = new CommonCtrl.LimitTextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnOnline = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRightPort = new CommonCtrl.LimitTextBox();
            this.lblToolRight = new System.Windows.Forms.Label();
            this.txtRightIP = new CommonCtrl.LimitTextBox();
            this.txtPort = new CommonCtrl.LimitTextBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.contextMenutxtOutput = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemEmpty = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewToolClean)).BeginInit();
            this.grpOutput.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenutxtOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewToolClean
            // 
            this.dataGridViewToolClean.AllowUserToAddRows = false;
            this.dataGridViewToolClean.AllowUserToResizeRows = false;
            this.dataGridViewToolClean.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewToolClean.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewToolClean.bIntervalColor = false;
            this.dataGridViewToolClean.bNeedDisableGray = false;
            this.dataGridViewToolClean.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewToolClean.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewToolClean.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewToolClean.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewToolClean.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colResult,
            this.colResultRight});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewToolClean.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewToolClean.EnableCellValueChanged = true;
            this.dataGridViewToolClean.EnableHeadersVisualStyles = false;
            this.dataGridViewToolClean.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewToolClean.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewToolClean.Location = new System.Drawing.Point(528, 12);
            this.dataGridViewToolClean.Name = "dataGridViewToolClean";
            this.dataGridViewToolClean.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewToolClean.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewToolClean.RowHeadersVisible = false;
            this.dataGridViewToolClean.RowHeadersWidth = 40;
            this.dataGridViewToolClean.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewToolClean.RowTemplate.Height = 23;
            this.dataGridViewToolClean.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewToolClean.Size = new System.Drawing.Size(240, 213);
            this.dataGridViewToolClean.TabIndex = 12;
            // 
            // colName
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colName.DefaultCellStyle = dataGridViewCellStyle4;
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.Width = 95;
            // 
            // colResult
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colResult.DefaultCellStyle = dataGridViewCellStyle5;
            this.colResult.HeaderText = "左工装";
            this.colResult.Name = "colResult";
            this.colResult.ReadOnly = true;
            this.colResult.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colResult.Width = 62;
            // 
            // colResultRight
            // 
            this.colResultRight.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colResultRight.HeaderText = "右工装";
            this.colResultRight.Name = "colResultRight";
            // 
            // grpOutput
            // 
            this.grpOutput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpOutput.Controls.Add(this.txtOutput);
            this.grpOutput.Location = new System.Drawing.Point(12, 12);
            this.grpOutput.Name = "grpOutput";
            this.grpOutput.Size = new System.Drawing.Size(510, 413);
            this.grpOutput.TabIndex = 29;
            this.grpOutput.TabStop = false;
            this.grpOutput.Text = "输出提示";
            // 
            // txtOutput
            // 
            this.txtOutput.ContextMenuStrip = this.contextMenutxtOutput;
            this.txtOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOutput.Location = new System.Drawing.Point(3, 17);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtOutput.Size = new System.Drawing.Size(504, 393);
            this.txtOutput.TabIndex = 0;
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(3, 18);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(65, 12);
            this.lblIP.TabIndex = 0;
            this.lblIP.Text = "左工装IP：";
            // 
            // txtIP
            // 
            this.txtIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtIP.Location = new System.Drawing.Point(74, 13);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(96, 23);
            this.txtIP.TabIndex = 1;
            this.txtIP.Text = "127.0.0.1";
            this.txtIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtIP.TextEncode")));
            this.txtIP.TextInputType = CommonCtrl.LimitTextBox.InputType.NumAndDot;
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(17, 138);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 30;
            this.btnStart.Text = "开始";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(147, 138);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 31;
            this.btnStop.Text = "停止";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnOnline
            // 
            this.btnOnline.Location = new System.Drawing.Point(147, 100);
            this.btnOnline.Name = "btnOnline";
            this.btnOnline.Size = new System.Drawing.Size(75, 23);
            this.btnOnline.TabIndex = 32;
            this.btnOnline.Text = "联机";
            this.btnOnline.UseVisualStyleBackColor = true;
            this.btnOnline.Click += new System.EventHandler(this.btnOnline_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtRightPort);
            this.panel1.Controls.Add(this.lblToolRight);
            this.panel1.Controls.Add(this.txtRightIP);
            this.panel1.Controls.Add(this.txtPort);
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Controls.Add(this.btnOnline);
            this.panel1.Controls.Add(this.lblIP);
            this.panel1.Controls.Add(this.txtIP);
            this.panel1.Controls.Add(this.btnStart);
            this.panel1.Location = new System.Drawing.Point(528, 240);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 186);
            this.panel1.TabIndex = 33;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(176, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 39;
            this.label2.Text = ":";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(176, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 38;
            this.label1.Text = ":";
            // 
            // txtRightPort
            // 
            this.txtRightPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRightPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRightPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRightPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRightPort.Location = new System.Drawing.Point(193, 49);
            this.txtRightPort.Name = "txtRightPort";
            this.txtRightPort.Size = new System.Drawing.Size(44, 23);
            this.txtRightPort.TabIndex = 37;
            this.txtRightPort.Text = "9601";
            this.txtRightPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRightPort.TextEncode")));
            this.txtRightPort.TextInputType = CommonCtrl.LimitTextBox.InputType.NatureNumber;
            // 
            // lblToolRight
            // 
            this.lblToolRight.AutoSize = true;
            this.lblToolRight.Location = new System.Drawing.Point(3, 54);
            this.lblToolRight.Name = "lblToolRight";
            this.lblToolRight.Size = new System.Drawing.Size(65, 12);
            this.lblToolRight.TabIndex = 35;
            this.lblToolRight.Text = "右工装IP：";
            // 
            // txtRightIP
            // 
            this.txtRightIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRightIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRightIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRightIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRightIP.Location = new System.Drawing.Point(74, 49);
            this.txtRightIP.Name = "txtRightIP";
            this.txtRightIP.Size = new System.Drawing.Size(96, 23);
            this.txtRightIP.TabIndex = 36;
            this.txtRightIP.Text = "127.0.0.1";
            this.txtRightIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRightIP.TextEncode")));
            this.txtRightIP.TextInputType = CommonCtrl.LimitTextBox.InputType.NumAndDot;
            // 
            // txtPort
            // 
            this.txtPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPort.Location = new System.Drawing.Point(193, 13);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(44, 23);
            this.txtPort.TabIndex = 34;
            this.txtPort.Text = "9600";
            this.txtPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPort.TextEncode")));
            this.txtPort.TextInputType = CommonCtrl.LimitTextBox.InputType.NatureNumber;
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // contextMenutxtOutput
            // 
            this.contextMenutxtOutput.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemEmpty});
            this.contextMenutxtOutput.Name = "contextMenutxtOutput";
            this.contextMenutxtOutput.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemEmpty
            // 
            this.MenuItemEmpty.Name = "MenuItemEmpty";
            this.MenuItemEmpty.Size = new System.Drawing.Size(100, 22);
            this.MenuItemEmpty.Text = "清空";
            this.MenuItemEmpty.Click += new System.EventHandler(this.MenuItemEmpty_Click);
            // 
            // ToolClean
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 433);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grpOutput);
            this.Controls.Add(this.dataGridViewToolClean);
            this.Name = "ToolClean";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工装清洗";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ToolClean_FormClosing);
            this.Load += new System.EventHandler(this.ToolClean_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewToolClean)).EndInit();
            this.grpOutput.ResumeLayout(false);
            this.grpOutput.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenutxtOutput.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private CommonCtrl.DataGridViewNF dataGridViewToolClean;
        private System.Windows.Forms.GroupBox grpOutput;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Label lblIP;
        private CommonCtrl.LimitTextBox txtIP;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnOnline;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Timer timer;
        private CommonCtrl.LimitTextBox txtPort;
        private CommonCtrl.LimitTextBox txtRightPort;
        private System.Windows.Forms.Label lblToolRight;
        private CommonCtrl.LimitTextBox txtRightIP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResultRight;
        private System.Windows.Forms.ContextMenuStrip contextMenutxtOutput;
        private System.Windows.Forms.ToolStripMenuItem MenuItemEmpty;
    }
}
