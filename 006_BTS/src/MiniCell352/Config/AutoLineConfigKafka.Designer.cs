namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigKafka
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigKafka));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblKafkaURL = new System.Windows.Forms.Label();
            this.TxtKafkaUrl = new CommonCtrl.LimitTextBox();
            this.pnlKafkaTopic = new System.Windows.Forms.Panel();
            this.dataGridViewTopic = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTopic = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colTopicFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripTopic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.grpKafkaConfig = new CommonCtrl.GroupBoxExBorder();
            this.txtSite = new CommonCtrl.LimitTextBox();
            this.lblSite = new System.Windows.Forms.Label();
            this.ckbEnableKafka = new System.Windows.Forms.CheckBox();
            this.txtPlcAdress = new CommonCtrl.LimitTextBox();
            this.lblPlcAdress = new System.Windows.Forms.Label();
            this.pnlKafkaTopic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTopic)).BeginInit();
            this.contextMenuStripTopic.SuspendLayout();
            this.grpKafkaConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblKafkaURL
            // 
            this.lblKafkaURL.AutoEllipsis = true;
            this.lblKafkaURL.Location = new System.Drawing.Point(5, 25);
            this.lblKafkaURL.Name = "lblKafkaURL";
            this.lblKafkaURL.Size = new System.Drawing.Size(43, 20);
            this.lblKafkaURL.TabIndex = 13;
            this.lblKafkaURL.Text = "URL:";
            this.lblKafkaURL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TxtKafkaUrl
            // 
            this.TxtKafkaUrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TxtKafkaUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TxtKafkaUrl.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TxtKafkaUrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TxtKafkaUrl.Location = new System.Drawing.Point(68, 24);
            this.TxtKafkaUrl.Name = "TxtKafkaUrl";
            this.TxtKafkaUrl.Size = new System.Drawing.Size(330, 23);
            this.TxtKafkaUrl.TabIndex = 14;
            this.TxtKafkaUrl.TextEncode = ((System.Text.Encoding)(resources.GetObject("TxtKafkaUrl.TextEncode")));
            // 
            // pnlKafkaTopic
            // 
            this.pnlKafkaTopic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKafkaTopic.BackColor = System.Drawing.SystemColors.Window;
            this.pnlKafkaTopic.Controls.Add(this.dataGridViewTopic);
            this.pnlKafkaTopic.Location = new System.Drawing.Point(5, 81);
            this.pnlKafkaTopic.Name = "pnlKafkaTopic";
            this.pnlKafkaTopic.Padding = new System.Windows.Forms.Padding(3);
            this.pnlKafkaTopic.Size = new System.Drawing.Size(393, 264);
            this.pnlKafkaTopic.TabIndex = 49;
            // 
            // dataGridViewTopic
            // 
            this.dataGridViewTopic.AllowUserToAddRows = false;
            this.dataGridViewTopic.AllowUserToDeleteRows = false;
            this.dataGridViewTopic.AllowUserToResizeRows = false;
            this.dataGridViewTopic.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewTopic.bIntervalColor = false;
            this.dataGridViewTopic.bNeedDisableGray = false;
            this.dataGridViewTopic.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewTopic.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTopic.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewTopic.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTopic.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTopic.ColumnHeadersHeight = 25;
            this.dataGridViewTopic.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewTopic.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colTopic,
            this.colTopicFill});
            this.dataGridViewTopic.ContextMenuStrip = this.contextMenuStripTopic;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTopic.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTopic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTopic.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewTopic.EnableCellValueChanged = true;
            this.dataGridViewTopic.EnableHeadersVisualStyles = false;
            this.dataGridViewTopic.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewTopic.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewTopic.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewTopic.MultiSelect = false;
            this.dataGridViewTopic.Name = "dataGridViewTopic";
            this.dataGridViewTopic.ReDrawHead = false;
            this.dataGridViewTopic.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTopic.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTopic.RowHeadersVisible = false;
            this.dataGridViewTopic.RowHeadersWidth = 40;
            this.dataGridViewTopic.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewTopic.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTopic.RowTemplate.Height = 25;
            this.dataGridViewTopic.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTopic.Size = new System.Drawing.Size(387, 258);
            this.dataGridViewTopic.TabIndex = 77;
            this.dataGridViewTopic.VirtualMode = true;
            this.dataGridViewTopic.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewTopic_CellValueNeeded);
            this.dataGridViewTopic.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewTopic_CellValuePushed);
            this.dataGridViewTopic.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewTopic_EditingControlShowing);
            // 
            // colIndex
            // 
            this.colIndex.Frozen = true;
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 60;
            // 
            // colName
            // 
            this.colName.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colName.Width = 155;
            // 
            // colTopic
            // 
            this.colTopic.HeaderText = "Topic";
            this.colTopic.Name = "colTopic";
            this.colTopic.Width = 160;
            // 
            // colTopicFill
            // 
            this.colTopicFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTopicFill.HeaderText = "";
            this.colTopicFill.Name = "colTopicFill";
            this.colTopicFill.ReadOnly = true;
            this.colTopicFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripTopic
            // 
            this.contextMenuStripTopic.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAdd,
            this.MenuItemDel});
            this.contextMenuStripTopic.Name = "contextMenuStripPrtParam";
            this.contextMenuStripTopic.Size = new System.Drawing.Size(101, 48);
            this.contextMenuStripTopic.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripTopic_Opening);
            // 
            // MenuItemAdd
            // 
            this.MenuItemAdd.Name = "MenuItemAdd";
            this.MenuItemAdd.Size = new System.Drawing.Size(100, 22);
            this.MenuItemAdd.Text = "添加";
            this.MenuItemAdd.Click += new System.EventHandler(this.MenuItemAdd_Click);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new System.Drawing.Size(100, 22);
            this.MenuItemDel.Text = "删除";
            this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDel_Click);
            // 
            // grpKafkaConfig
            // 
            this.grpKafkaConfig.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpKafkaConfig.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpKafkaConfig.Controls.Add(this.txtPlcAdress);
            this.grpKafkaConfig.Controls.Add(this.lblPlcAdress);
            this.grpKafkaConfig.Controls.Add(this.txtSite);
            this.grpKafkaConfig.Controls.Add(this.lblSite);
            this.grpKafkaConfig.Controls.Add(this.ckbEnableKafka);
            this.grpKafkaConfig.Controls.Add(this.pnlKafkaTopic);
            this.grpKafkaConfig.Controls.Add(this.TxtKafkaUrl);
            this.grpKafkaConfig.Controls.Add(this.lblKafkaURL);
            this.grpKafkaConfig.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpKafkaConfig.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpKafkaConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpKafkaConfig.Location = new System.Drawing.Point(10, 2);
            this.grpKafkaConfig.Name = "grpKafkaConfig";
            this.grpKafkaConfig.Size = new System.Drawing.Size(404, 351);
            this.grpKafkaConfig.TabIndex = 52;
            this.grpKafkaConfig.TabStop = false;
            // 
            // txtSite
            // 
            this.txtSite.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSite.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSite.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSite.Location = new System.Drawing.Point(68, 49);
            this.txtSite.Name = "txtSite";
            this.txtSite.Size = new System.Drawing.Size(117, 23);
            this.txtSite.TabIndex = 52;
            this.txtSite.Text = "HD";
            this.txtSite.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSite.TextEncode")));
            // 
            // lblSite
            // 
            this.lblSite.AutoEllipsis = true;
            this.lblSite.Location = new System.Drawing.Point(5, 50);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(43, 20);
            this.lblSite.TabIndex = 51;
            this.lblSite.Text = "Site:";
            this.lblSite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckbEnableKafka
            // 
            this.ckbEnableKafka.AutoSize = true;
            this.ckbEnableKafka.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbEnableKafka.Location = new System.Drawing.Point(8, 0);
            this.ckbEnableKafka.Name = "ckbEnableKafka";
            this.ckbEnableKafka.Size = new System.Drawing.Size(83, 21);
            this.ckbEnableKafka.TabIndex = 50;
            this.ckbEnableKafka.Text = "启用kafka";
            this.ckbEnableKafka.UseVisualStyleBackColor = true;
            this.ckbEnableKafka.CheckedChanged += new System.EventHandler(this.ckbEnableKafka_CheckedChanged);
            // 
            // txtPlcAdress
            // 
            this.txtPlcAdress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPlcAdress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPlcAdress.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPlcAdress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPlcAdress.Location = new System.Drawing.Point(281, 49);
            this.txtPlcAdress.Name = "txtPlcAdress";
            this.txtPlcAdress.Size = new System.Drawing.Size(117, 23);
            this.txtPlcAdress.TabIndex = 54;
            this.txtPlcAdress.Text = "DM001";
            this.txtPlcAdress.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlcAdress.TextEncode")));
            // 
            // lblPlcAdress
            // 
            this.lblPlcAdress.AutoEllipsis = true;
            this.lblPlcAdress.Location = new System.Drawing.Point(202, 50);
            this.lblPlcAdress.Name = "lblPlcAdress";
            this.lblPlcAdress.Size = new System.Drawing.Size(72, 20);
            this.lblPlcAdress.TabIndex = 53;
            this.lblPlcAdress.Text = "plcAdress:";
            this.lblPlcAdress.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // AutoLineConfigKafka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(427, 500);
            this.Controls.Add(this.grpKafkaConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigKafka";
            this.Text = "AutoLineConfigKafka";
            this.pnlKafkaTopic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTopic)).EndInit();
            this.contextMenuStripTopic.ResumeLayout(false);
            this.grpKafkaConfig.ResumeLayout(false);
            this.grpKafkaConfig.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblKafkaURL;
        private CommonCtrl.LimitTextBox TxtKafkaUrl;
        private System.Windows.Forms.Panel pnlKafkaTopic;
        private CommonCtrl.DataGridViewNF dataGridViewTopic;
        private CommonCtrl.GroupBoxExBorder grpKafkaConfig;
        private System.Windows.Forms.CheckBox ckbEnableKafka;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTopic;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewComboBoxColumn colName;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colTopic;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTopicFill;
        private CommonCtrl.LimitTextBox txtSite;
        private System.Windows.Forms.Label lblSite;
        private CommonCtrl.LimitTextBox txtPlcAdress;
        private System.Windows.Forms.Label lblPlcAdress;
    }
}
