namespace BTS.CurrentView
{
    partial class AlarmWnd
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewX1 = new CommonCtrl.DataGridViewNF();
            this.colGradIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGradTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSvrIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGradChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGradEvent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTestName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMethod = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colResponsible = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemExport = new System.Windows.Forms.ToolStripMenuItem();
            this.panelCheckVersion = new System.Windows.Forms.Panel();
            this.labelFoundNewVersion = new System.Windows.Forms.Label();
            this.btnCheckVersion = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panelCheckVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewX1
            // 
            this.dataGridViewX1.AllowUserToAddRows = false;
            this.dataGridViewX1.AllowUserToResizeRows = false;
            this.dataGridViewX1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewX1.bIntervalColor = false;
            this.dataGridViewX1.bNeedDisableGray = false;
            this.dataGridViewX1.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle16.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle16.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle16.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle16.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle16;
            this.dataGridViewX1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewX1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGradIndex,
            this.colGradTime,
            this.colSvrIP,
            this.colGradChl,
            this.colGradEvent,
            this.colTestName,
            this.colMethod,
            this.colResponsible});
            this.dataGridViewX1.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle17.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle17.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle17.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle17.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle17.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewX1.DefaultCellStyle = dataGridViewCellStyle17;
            this.dataGridViewX1.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridViewX1.EnableCellValueChanged = true;
            this.dataGridViewX1.EnableHeadersVisualStyles = false;
            this.dataGridViewX1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewX1.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewX1.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewX1.Name = "dataGridViewX1";
            this.dataGridViewX1.ReDrawHead = false;
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle18.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle18.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle18.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle18.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle18.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewX1.RowHeadersDefaultCellStyle = dataGridViewCellStyle18;
            this.dataGridViewX1.RowHeadersVisible = false;
            this.dataGridViewX1.RowTemplate.Height = 23;
            this.dataGridViewX1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewX1.Size = new System.Drawing.Size(759, 362);
            this.dataGridViewX1.TabIndex = 2;
            this.dataGridViewX1.VirtualMode = true;
            this.dataGridViewX1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellClick);
            this.dataGridViewX1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewX1_CellDoubleClick);
            this.dataGridViewX1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewX1_CellValueNeeded);
            this.dataGridViewX1.SelectionChanged += new System.EventHandler(this.dataGridViewX1_SelectionChanged);
            this.dataGridViewX1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewX1_MouseClick);
            // 
            // colGradIndex
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.colGradIndex.DefaultCellStyle = dataGridViewCellStyle19;
            this.colGradIndex.HeaderText = "序号";
            this.colGradIndex.Name = "colGradIndex";
            this.colGradIndex.ReadOnly = true;
            this.colGradIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGradIndex.Width = 50;
            // 
            // colGradTime
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colGradTime.DefaultCellStyle = dataGridViewCellStyle20;
            this.colGradTime.HeaderText = "时间";
            this.colGradTime.Name = "colGradTime";
            this.colGradTime.ReadOnly = true;
            this.colGradTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGradTime.Width = 140;
            // 
            // colSvrIP
            // 
            this.colSvrIP.HeaderText = "服务器IP";
            this.colSvrIP.Name = "colSvrIP";
            this.colSvrIP.ReadOnly = true;
            this.colSvrIP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colGradChl
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colGradChl.DefaultCellStyle = dataGridViewCellStyle21;
            this.colGradChl.HeaderText = "通道";
            this.colGradChl.Name = "colGradChl";
            this.colGradChl.ReadOnly = true;
            this.colGradChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colGradEvent
            // 
            this.colGradEvent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colGradEvent.HeaderText = "事件";
            this.colGradEvent.Name = "colGradEvent";
            this.colGradEvent.ReadOnly = true;
            this.colGradEvent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colTestName
            // 
            this.colTestName.HeaderText = "测试名";
            this.colTestName.Name = "colTestName";
            this.colTestName.ReadOnly = true;
            this.colTestName.Visible = false;
            this.colTestName.Width = 130;
            // 
            // colMethod
            // 
            this.colMethod.HeaderText = "处理方式";
            this.colMethod.Name = "colMethod";
            this.colMethod.ReadOnly = true;
            this.colMethod.Visible = false;
            // 
            // colResponsible
            // 
            this.colResponsible.HeaderText = "处理担当";
            this.colResponsible.Name = "colResponsible";
            this.colResponsible.ReadOnly = true;
            this.colResponsible.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemExport});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
            this.contextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // MenuItemExport
            // 
            this.MenuItemExport.Name = "MenuItemExport";
            this.MenuItemExport.Size = new System.Drawing.Size(100, 22);
            this.MenuItemExport.Text = "导出";
            this.MenuItemExport.Click += new System.EventHandler(this.MenuItemExport_Click);
            // 
            // panelCheckVersion
            // 
            this.panelCheckVersion.Controls.Add(this.btnCheckVersion);
            this.panelCheckVersion.Controls.Add(this.labelFoundNewVersion);
            this.panelCheckVersion.Location = new System.Drawing.Point(3, 365);
            this.panelCheckVersion.Name = "panelCheckVersion";
            this.panelCheckVersion.Size = new System.Drawing.Size(759, 25);
            this.panelCheckVersion.TabIndex = 3;
            // 
            // labelFoundNewVersion
            // 
            this.labelFoundNewVersion.AutoSize = true;
            this.labelFoundNewVersion.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelFoundNewVersion.ForeColor = System.Drawing.Color.Red;
            this.labelFoundNewVersion.Location = new System.Drawing.Point(4, 4);
            this.labelFoundNewVersion.Name = "label1";
            this.labelFoundNewVersion.Size = new System.Drawing.Size(68, 17);
            this.labelFoundNewVersion.TabIndex = 0;
            this.labelFoundNewVersion.Text = "发现新版本";
            // 
            // btnCheckVersion
            // 
            this.btnCheckVersion.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCheckVersion.ForeColor = System.Drawing.Color.Red;
            this.btnCheckVersion.Location = new System.Drawing.Point(650, 1);
            this.btnCheckVersion.Name = "btnCheckVersion";
            this.btnCheckVersion.Size = new System.Drawing.Size(108, 23);
            this.btnCheckVersion.TabIndex = 1;
            this.btnCheckVersion.Text = "检查更新";
            this.btnCheckVersion.UseVisualStyleBackColor = true;
            this.btnCheckVersion.Click += new System.EventHandler(this.btnCheckVersion_Click);
            // 
            // AlarmWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Controls.Add(this.panelCheckVersion);
            this.Controls.Add(this.dataGridViewX1);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(76)))), ((int)(((byte)(76)))));
            this.Name = "AlarmWnd";
            this.Size = new System.Drawing.Size(766, 416);
            this.Load += new System.EventHandler(this.AlarmWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewX1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelCheckVersion.ResumeLayout(false);
            this.panelCheckVersion.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrl.DataGridViewNF dataGridViewX1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGradIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGradTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSvrIP;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGradChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGradEvent;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTestName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMethod;
        private System.Windows.Forms.DataGridViewTextBoxColumn colResponsible;
        private System.Windows.Forms.ToolStripMenuItem MenuItemExport;
        private System.Windows.Forms.Panel panelCheckVersion;
        private System.Windows.Forms.Label labelFoundNewVersion;
        private System.Windows.Forms.Button btnCheckVersion;
    }
}
