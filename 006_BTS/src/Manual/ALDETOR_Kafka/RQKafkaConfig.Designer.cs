namespace BTS.Manual.ALDETOR_Kafka
{
    partial class RQKafkaConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RQKafkaConfig));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtUrl = new CommonCtrl.LimitTextBox();
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtSite = new CommonCtrl.LimitTextBox();
            this.lblSite = new System.Windows.Forms.Label();
            this.txtIP = new CommonCtrl.LimitTextBox();
            this.lblIP = new System.Windows.Forms.Label();
            this.txtProjectName = new CommonCtrl.LimitTextBox();
            this.lblProjectName = new System.Windows.Forms.Label();
            this.groupDevRemark = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewDevRemark = new CommonCtrl.DataGridViewNF();
            this.DeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ResNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBoxExBorder1 = new CommonCtrl.GroupBoxExBorder();
            this.lblTopic = new System.Windows.Forms.Label();
            this.txtTopic = new CommonCtrl.LimitTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.groupDevRemark.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevRemark)).BeginInit();
            this.groupBoxExBorder1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUrl
            // 
            this.txtUrl.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUrl.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUrl.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtUrl.Location = new System.Drawing.Point(66, 36);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(348, 23);
            this.txtUrl.TabIndex = 42;
            this.txtUrl.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUrl.TextEncode")));
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new System.Drawing.Point(6, 41);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(25, 17);
            this.lblUrl.TabIndex = 41;
            this.lblUrl.Text = "Url";
            // 
            // txtSite
            // 
            this.txtSite.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtSite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSite.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtSite.Location = new System.Drawing.Point(66, 109);
            this.txtSite.Name = "txtSite";
            this.txtSite.Size = new System.Drawing.Size(348, 23);
            this.txtSite.TabIndex = 44;
            this.txtSite.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSite.TextEncode")));
            // 
            // lblSite
            // 
            this.lblSite.AutoSize = true;
            this.lblSite.Location = new System.Drawing.Point(6, 118);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(32, 17);
            this.lblSite.TabIndex = 43;
            this.lblSite.Text = "站点";
            // 
            // txtIP
            // 
            this.txtIP.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtIP.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtIP.Location = new System.Drawing.Point(66, 145);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(348, 23);
            this.txtIP.TabIndex = 46;
            this.txtIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtIP.TextEncode")));
            // 
            // lblIP
            // 
            this.lblIP.AutoSize = true;
            this.lblIP.Location = new System.Drawing.Point(6, 150);
            this.lblIP.Name = "lblIP";
            this.lblIP.Size = new System.Drawing.Size(19, 17);
            this.lblIP.TabIndex = 45;
            this.lblIP.Text = "IP";
            this.lblIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProjectName
            // 
            this.txtProjectName.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtProjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProjectName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtProjectName.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtProjectName.Location = new System.Drawing.Point(66, 183);
            this.txtProjectName.Name = "txtProjectName";
            this.txtProjectName.Size = new System.Drawing.Size(348, 23);
            this.txtProjectName.TabIndex = 48;
            this.txtProjectName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtProjectName.TextEncode")));
            // 
            // lblProjectName
            // 
            this.lblProjectName.AutoSize = true;
            this.lblProjectName.Location = new System.Drawing.Point(6, 188);
            this.lblProjectName.Name = "lblProjectName";
            this.lblProjectName.Size = new System.Drawing.Size(56, 17);
            this.lblProjectName.TabIndex = 47;
            this.lblProjectName.Text = "项目名称";
            this.lblProjectName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupDevRemark
            // 
            this.groupDevRemark.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.groupDevRemark.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.groupDevRemark.Controls.Add(this.dataGridViewDevRemark);
            this.groupDevRemark.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.groupDevRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupDevRemark.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.groupDevRemark.Location = new System.Drawing.Point(15, 242);
            this.groupDevRemark.Name = "groupDevRemark";
            this.groupDevRemark.Size = new System.Drawing.Size(420, 245);
            this.groupDevRemark.TabIndex = 57;
            this.groupDevRemark.TabStop = false;
            this.groupDevRemark.Text = "资源号";
            // 
            // dataGridViewDevRemark
            // 
            this.dataGridViewDevRemark.AllowUserToResizeRows = false;
            this.dataGridViewDevRemark.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewDevRemark.bIntervalColor = false;
            this.dataGridViewDevRemark.bNeedDisableGray = false;
            this.dataGridViewDevRemark.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevRemark.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevRemark.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDevRemark.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDevRemark.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DeviceID,
            this.ResNo});
            this.dataGridViewDevRemark.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDevRemark.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDevRemark.EnableCellValueChanged = true;
            this.dataGridViewDevRemark.EnableHeadersVisualStyles = false;
            this.dataGridViewDevRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDevRemark.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewDevRemark.Location = new System.Drawing.Point(6, 22);
            this.dataGridViewDevRemark.Name = "dataGridViewDevRemark";
            this.dataGridViewDevRemark.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevRemark.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewDevRemark.RowHeadersVisible = false;
            this.dataGridViewDevRemark.RowTemplate.Height = 23;
            this.dataGridViewDevRemark.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDevRemark.Size = new System.Drawing.Size(409, 211);
            this.dataGridViewDevRemark.TabIndex = 7;
            // 
            // DeviceID
            // 
            this.DeviceID.HeaderText = "设备号";
            this.DeviceID.Name = "DeviceID";
            this.DeviceID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DeviceID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DeviceID.Width = 120;
            // 
            // ResNo
            // 
            this.ResNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ResNo.HeaderText = "资源号";
            this.ResNo.Name = "ResNo";
            this.ResNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(360, 509);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 64;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupBoxExBorder1
            // 
            this.groupBoxExBorder1.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.groupBoxExBorder1.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.groupBoxExBorder1.Controls.Add(this.lblTopic);
            this.groupBoxExBorder1.Controls.Add(this.txtTopic);
            this.groupBoxExBorder1.Controls.Add(this.lblUrl);
            this.groupBoxExBorder1.Controls.Add(this.txtUrl);
            this.groupBoxExBorder1.Controls.Add(this.lblSite);
            this.groupBoxExBorder1.Controls.Add(this.txtProjectName);
            this.groupBoxExBorder1.Controls.Add(this.txtSite);
            this.groupBoxExBorder1.Controls.Add(this.lblProjectName);
            this.groupBoxExBorder1.Controls.Add(this.lblIP);
            this.groupBoxExBorder1.Controls.Add(this.txtIP);
            this.groupBoxExBorder1.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.groupBoxExBorder1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorder1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.groupBoxExBorder1.Location = new System.Drawing.Point(17, 5);
            this.groupBoxExBorder1.Name = "groupBoxExBorder1";
            this.groupBoxExBorder1.Size = new System.Drawing.Size(420, 219);
            this.groupBoxExBorder1.TabIndex = 58;
            this.groupBoxExBorder1.TabStop = false;
            this.groupBoxExBorder1.Text = "Kafka";
            // 
            // lblTopic
            // 
            this.lblTopic.AutoSize = true;
            this.lblTopic.Location = new System.Drawing.Point(6, 78);
            this.lblTopic.Name = "lblTopic";
            this.lblTopic.Size = new System.Drawing.Size(40, 17);
            this.lblTopic.TabIndex = 49;
            this.lblTopic.Text = "Topic";
            // 
            // txtTopic
            // 
            this.txtTopic.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTopic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTopic.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTopic.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTopic.Location = new System.Drawing.Point(66, 73);
            this.txtTopic.Name = "txtTopic";
            this.txtTopic.Size = new System.Drawing.Size(348, 23);
            this.txtTopic.TabIndex = 50;
            this.txtTopic.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTopic.TextEncode")));
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemDel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 48);
            // 
            // ToolStripMenuItemDel
            // 
            this.ToolStripMenuItemDel.Name = "ToolStripMenuItemDel";
            this.ToolStripMenuItemDel.Size = new System.Drawing.Size(180, 22);
            this.ToolStripMenuItemDel.Text = "删除";
            this.ToolStripMenuItemDel.Click += new System.EventHandler(this.ToolStripMenuItemDel_Click);
            // 
            // RQKafkaConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(452, 544);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxExBorder1);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupDevRemark);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RQKafkaConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数设置";
            this.Load += new System.EventHandler(this.RQKafkaConfig_Load);
            this.groupDevRemark.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevRemark)).EndInit();
            this.groupBoxExBorder1.ResumeLayout(false);
            this.groupBoxExBorder1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrl.LimitTextBox txtUrl;
        private System.Windows.Forms.Label lblUrl;
        private CommonCtrl.LimitTextBox txtSite;
        private System.Windows.Forms.Label lblSite;
        private CommonCtrl.LimitTextBox txtIP;
        private System.Windows.Forms.Label lblIP;
        private CommonCtrl.LimitTextBox txtProjectName;
        private System.Windows.Forms.Label lblProjectName;
        private CommonCtrl.GroupBoxExBorder groupDevRemark;
        private CommonCtrl.DataGridViewNF dataGridViewDevRemark;
        private System.Windows.Forms.DataGridViewTextBoxColumn DeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ResNo;
        private System.Windows.Forms.Button btnOK;
        private CommonCtrl.GroupBoxExBorder groupBoxExBorder1;
        private System.Windows.Forms.Label lblTopic;
        private CommonCtrl.LimitTextBox txtTopic;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDel;
    }
}
