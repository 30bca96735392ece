namespace BTS.MenuBarView
{
    partial class AutoSetWnd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoSetWnd));
            this.lblLink = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnChannel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtThirdLink = new CommonCtrl.LimitTextBox();
            this.contextMenuStripTopic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxExBorder1 = new CommonCtrl.GroupBoxExBorder();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridViewBatteryType = new System.Windows.Forms.DataGridView();
            this.colINdex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbatteryCheck = new System.Windows.Forms.CheckBox();
            this.grpAutoExport = new CommonCtrl.GroupBoxExBorder();
            this.pnlBackUpSet = new System.Windows.Forms.Panel();
            this.ckBackUp = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.contextMenuStripTopic.SuspendLayout();
            this.groupBoxExBorder1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBatteryType)).BeginInit();
            this.grpAutoExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLink
            // 
            this.lblLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLink.AutoSize = true;
            this.lblLink.Location = new System.Drawing.Point(9, 14);
            this.lblLink.Name = "lblLink";
            this.lblLink.Size = new System.Drawing.Size(113, 12);
            this.lblLink.TabIndex = 2;
            this.lblLink.Text = "测试方案系统地址：";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(411, 9);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 63;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnChannel
            // 
            this.btnChannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChannel.Location = new System.Drawing.Point(569, 9);
            this.btnChannel.Name = "btnChannel";
            this.btnChannel.Size = new System.Drawing.Size(75, 23);
            this.btnChannel.TabIndex = 64;
            this.btnChannel.Text = "取消";
            this.btnChannel.UseVisualStyleBackColor = true;
            this.btnChannel.Click += new System.EventHandler(this.btnChannel_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.btnChannel);
            this.panel1.Controls.Add(this.lblLink);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.txtThirdLink);
            this.panel1.Location = new System.Drawing.Point(6, 603);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(693, 40);
            this.panel1.TabIndex = 65;
            // 
            // txtThirdLink
            // 
            this.txtThirdLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtThirdLink.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtThirdLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtThirdLink.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtThirdLink.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtThirdLink.Location = new System.Drawing.Point(119, 9);
            this.txtThirdLink.Name = "txtThirdLink";
            this.txtThirdLink.Size = new System.Drawing.Size(246, 23);
            this.txtThirdLink.TabIndex = 3;
            this.txtThirdLink.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtThirdLink.TextEncode")));
            // 
            // contextMenuStripTopic
            // 
            this.contextMenuStripTopic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDel});
            this.contextMenuStripTopic.Name = "contextMenuStripPrtParam";
            this.contextMenuStripTopic.Size = new System.Drawing.Size(101, 26);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new System.Drawing.Size(100, 22);
            this.MenuItemDel.Text = "删除";
            this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDel_Click);
            // 
            // groupBoxExBorder1
            // 
            this.groupBoxExBorder1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxExBorder1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxExBorder1.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorder1.Controls.Add(this.panel2);
            this.groupBoxExBorder1.Controls.Add(this.ckbatteryCheck);
            this.groupBoxExBorder1.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxExBorder1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorder1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorder1.Location = new System.Drawing.Point(376, 9);
            this.groupBoxExBorder1.Name = "groupBoxExBorder1";
            this.groupBoxExBorder1.Size = new System.Drawing.Size(330, 585);
            this.groupBoxExBorder1.TabIndex = 62;
            this.groupBoxExBorder1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.dataGridViewBatteryType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 19);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(324, 563);
            this.panel2.TabIndex = 37;
            // 
            // dataGridViewBatteryType
            // 
            this.dataGridViewBatteryType.AllowUserToResizeColumns = false;
            this.dataGridViewBatteryType.AllowUserToResizeRows = false;
            this.dataGridViewBatteryType.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewBatteryType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBatteryType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colINdex,
            this.colType});
            this.dataGridViewBatteryType.ContextMenuStrip = this.contextMenuStripTopic;
            this.dataGridViewBatteryType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewBatteryType.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewBatteryType.Name = "dataGridViewBatteryType";
            this.dataGridViewBatteryType.RowHeadersVisible = false;
            this.dataGridViewBatteryType.RowTemplate.Height = 23;
            this.dataGridViewBatteryType.Size = new System.Drawing.Size(324, 563);
            this.dataGridViewBatteryType.TabIndex = 1;
            // 
            // colINdex
            // 
            this.colINdex.HeaderText = "序号";
            this.colINdex.Name = "colINdex";
            // 
            // colType
            // 
            this.colType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colType.HeaderText = "型号";
            this.colType.Name = "colType";
            // 
            // ckbatteryCheck
            // 
            this.ckbatteryCheck.AutoSize = true;
            this.ckbatteryCheck.ForeColor = System.Drawing.Color.Black;
            this.ckbatteryCheck.Location = new System.Drawing.Point(7, -1);
            this.ckbatteryCheck.Name = "ckbatteryCheck";
            this.ckbatteryCheck.Size = new System.Drawing.Size(99, 21);
            this.ckbatteryCheck.TabIndex = 36;
            this.ckbatteryCheck.Text = "电池型号校验";
            this.ckbatteryCheck.UseVisualStyleBackColor = true;
            // 
            // grpAutoExport
            // 
            this.grpAutoExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.grpAutoExport.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpAutoExport.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpAutoExport.Controls.Add(this.pnlBackUpSet);
            this.grpAutoExport.Controls.Add(this.ckBackUp);
            this.grpAutoExport.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpAutoExport.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpAutoExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpAutoExport.Location = new System.Drawing.Point(12, 9);
            this.grpAutoExport.Name = "grpAutoExport";
            this.grpAutoExport.Size = new System.Drawing.Size(362, 588);
            this.grpAutoExport.TabIndex = 61;
            this.grpAutoExport.TabStop = false;
            // 
            // pnlBackUpSet
            // 
            this.pnlBackUpSet.AutoScroll = true;
            this.pnlBackUpSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBackUpSet.Location = new System.Drawing.Point(3, 19);
            this.pnlBackUpSet.Name = "pnlBackUpSet";
            this.pnlBackUpSet.Size = new System.Drawing.Size(356, 566);
            this.pnlBackUpSet.TabIndex = 37;
            // 
            // ckBackUp
            // 
            this.ckBackUp.AutoSize = true;
            this.ckBackUp.ForeColor = System.Drawing.Color.Black;
            this.ckBackUp.Location = new System.Drawing.Point(7, -1);
            this.ckBackUp.Name = "ckBackUp";
            this.ckBackUp.Size = new System.Drawing.Size(99, 21);
            this.ckBackUp.TabIndex = 36;
            this.ckBackUp.Text = "独立备份导出";
            this.ckBackUp.UseVisualStyleBackColor = true;
            // 
            // AutoSetWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(711, 655);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBoxExBorder1);
            this.Controls.Add(this.grpAutoExport);
            this.Name = "AutoSetWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AutoSetWnd";
            this.Load += new System.EventHandler(this.AutoSetWnd_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.contextMenuStripTopic.ResumeLayout(false);
            this.groupBoxExBorder1.ResumeLayout(false);
            this.groupBoxExBorder1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBatteryType)).EndInit();
            this.grpAutoExport.ResumeLayout(false);
            this.grpAutoExport.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblLink;
        private CommonCtrl.LimitTextBox txtThirdLink;
        private CommonCtrl.GroupBoxExBorder grpAutoExport;
        private System.Windows.Forms.Panel pnlBackUpSet;
        private System.Windows.Forms.CheckBox ckBackUp;
        private System.Windows.Forms.CheckBox ckbatteryCheck;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dataGridViewBatteryType;
        private CommonCtrl.GroupBoxExBorder groupBoxExBorder1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnChannel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTopic;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colINdex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
    }
}
