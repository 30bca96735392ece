namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigTomHttpMode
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigTomHttpMode));
            this.grpTomConfig = new CommonCtrl.GroupBoxExBorder();
            this.btlSort = new System.Windows.Forms.Button();
            this.cboxSort = new System.Windows.Forms.ComboBox();
            this.lblSort = new System.Windows.Forms.Label();
            this.btnToolType = new System.Windows.Forms.Button();
            this.cBoxToolType = new System.Windows.Forms.ComboBox();
            this.lblToolType = new System.Windows.Forms.Label();
            this.btnLodTypeSet = new System.Windows.Forms.Button();
            this.btnXChooseParam = new System.Windows.Forms.Button();
            this.cboxLoadType = new System.Windows.Forms.ComboBox();
            this.lblLoadType = new System.Windows.Forms.Label();
            this.dataGridViewHttp = new CommonCtrl.DataGridViewNF();
            this.contextMenuStripTopic = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.cboxDevType = new System.Windows.Forms.ComboBox();
            this.lblDevType = new System.Windows.Forms.Label();
            this.txtDistrict = new CommonCtrl.LimitTextBox();
            this.lblDistrict = new System.Windows.Forms.Label();
            this.txtLine = new CommonCtrl.LimitTextBox();
            this.lblLine = new System.Windows.Forms.Label();
            this.txtFactory = new CommonCtrl.LimitTextBox();
            this.lblFactory = new System.Windows.Forms.Label();
            this.txtbase = new CommonCtrl.LimitTextBox();
            this.lblBase = new System.Windows.Forms.Label();
            this.ckbEnableTom = new System.Windows.Forms.CheckBox();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colurl = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.grpTomConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHttp)).BeginInit();
            this.contextMenuStripTopic.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpTomConfig
            // 
            this.grpTomConfig.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpTomConfig.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpTomConfig.Controls.Add(this.btlSort);
            this.grpTomConfig.Controls.Add(this.cboxSort);
            this.grpTomConfig.Controls.Add(this.lblSort);
            this.grpTomConfig.Controls.Add(this.btnToolType);
            this.grpTomConfig.Controls.Add(this.cBoxToolType);
            this.grpTomConfig.Controls.Add(this.lblToolType);
            this.grpTomConfig.Controls.Add(this.btnLodTypeSet);
            this.grpTomConfig.Controls.Add(this.btnXChooseParam);
            this.grpTomConfig.Controls.Add(this.cboxLoadType);
            this.grpTomConfig.Controls.Add(this.lblLoadType);
            this.grpTomConfig.Controls.Add(this.dataGridViewHttp);
            this.grpTomConfig.Controls.Add(this.cboxDevType);
            this.grpTomConfig.Controls.Add(this.lblDevType);
            this.grpTomConfig.Controls.Add(this.txtDistrict);
            this.grpTomConfig.Controls.Add(this.lblDistrict);
            this.grpTomConfig.Controls.Add(this.txtLine);
            this.grpTomConfig.Controls.Add(this.lblLine);
            this.grpTomConfig.Controls.Add(this.txtFactory);
            this.grpTomConfig.Controls.Add(this.lblFactory);
            this.grpTomConfig.Controls.Add(this.txtbase);
            this.grpTomConfig.Controls.Add(this.lblBase);
            this.grpTomConfig.Controls.Add(this.ckbEnableTom);
            this.grpTomConfig.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpTomConfig.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpTomConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpTomConfig.Location = new System.Drawing.Point(1, 2);
            this.grpTomConfig.Name = "grpTomConfig";
            this.grpTomConfig.Size = new System.Drawing.Size(404, 436);
            this.grpTomConfig.TabIndex = 53;
            this.grpTomConfig.TabStop = false;
            // 
            // btlSort
            // 
            this.btlSort.AccessibleRole = System.Windows.Forms.AccessibleRole.PropertyPage;
            this.btlSort.Location = new System.Drawing.Point(201, 219);
            this.btlSort.Name = "btlSort";
            this.btlSort.Size = new System.Drawing.Size(48, 23);
            this.btlSort.TabIndex = 89;
            this.btlSort.Text = "配置";
            this.btlSort.Click += new System.EventHandler(this.btlSort_Click);
            // 
            // cboxSort
            // 
            this.cboxSort.FormattingEnabled = true;
            this.cboxSort.Location = new System.Drawing.Point(87, 218);
            this.cboxSort.Name = "cboxSort";
            this.cboxSort.Size = new System.Drawing.Size(97, 25);
            this.cboxSort.TabIndex = 88;
            // 
            // lblSort
            // 
            this.lblSort.AutoEllipsis = true;
            this.lblSort.Location = new System.Drawing.Point(9, 219);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(72, 20);
            this.lblSort.TabIndex = 87;
            this.lblSort.Text = "分类:";
            this.lblSort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnToolType
            // 
            this.btnToolType.AccessibleRole = System.Windows.Forms.AccessibleRole.PropertyPage;
            this.btnToolType.Location = new System.Drawing.Point(201, 188);
            this.btnToolType.Name = "btnToolType";
            this.btnToolType.Size = new System.Drawing.Size(48, 23);
            this.btnToolType.TabIndex = 86;
            this.btnToolType.Text = "配置";
            this.btnToolType.Click += new System.EventHandler(this.btnToolType_Click);
            // 
            // cBoxToolType
            // 
            this.cBoxToolType.FormattingEnabled = true;
            this.cBoxToolType.Location = new System.Drawing.Point(87, 187);
            this.cBoxToolType.Name = "cBoxToolType";
            this.cBoxToolType.Size = new System.Drawing.Size(97, 25);
            this.cBoxToolType.TabIndex = 85;
            // 
            // lblToolType
            // 
            this.lblToolType.AutoEllipsis = true;
            this.lblToolType.Location = new System.Drawing.Point(9, 188);
            this.lblToolType.Name = "lblToolType";
            this.lblToolType.Size = new System.Drawing.Size(72, 20);
            this.lblToolType.TabIndex = 84;
            this.lblToolType.Text = "工装类型:";
            this.lblToolType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLodTypeSet
            // 
            this.btnLodTypeSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PropertyPage;
            this.btnLodTypeSet.Location = new System.Drawing.Point(201, 153);
            this.btnLodTypeSet.Name = "btnLodTypeSet";
            this.btnLodTypeSet.Size = new System.Drawing.Size(48, 23);
            this.btnLodTypeSet.TabIndex = 83;
            this.btnLodTypeSet.Text = "配置";
            this.btnLodTypeSet.Click += new System.EventHandler(this.btnLodTypeSet_Click);
            // 
            // btnXChooseParam
            // 
            this.btnXChooseParam.AccessibleRole = System.Windows.Forms.AccessibleRole.PropertyPage;
            this.btnXChooseParam.Location = new System.Drawing.Point(201, 114);
            this.btnXChooseParam.Name = "btnXChooseParam";
            this.btnXChooseParam.Size = new System.Drawing.Size(48, 23);
            this.btnXChooseParam.TabIndex = 82;
            this.btnXChooseParam.Text = "配置";
            this.btnXChooseParam.Click += new System.EventHandler(this.btnXChooseParam_Click);
            // 
            // cboxLoadType
            // 
            this.cboxLoadType.FormattingEnabled = true;
            this.cboxLoadType.Location = new System.Drawing.Point(87, 152);
            this.cboxLoadType.Name = "cboxLoadType";
            this.cboxLoadType.Size = new System.Drawing.Size(97, 25);
            this.cboxLoadType.TabIndex = 81;
            // 
            // lblLoadType
            // 
            this.lblLoadType.AutoEllipsis = true;
            this.lblLoadType.Location = new System.Drawing.Point(9, 153);
            this.lblLoadType.Name = "lblLoadType";
            this.lblLoadType.Size = new System.Drawing.Size(72, 20);
            this.lblLoadType.TabIndex = 80;
            this.lblLoadType.Text = "负载类型:";
            this.lblLoadType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGridViewHttp
            // 
            this.dataGridViewHttp.AllowUserToAddRows = false;
            this.dataGridViewHttp.AllowUserToDeleteRows = false;
            this.dataGridViewHttp.AllowUserToResizeRows = false;
            this.dataGridViewHttp.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewHttp.bIntervalColor = false;
            this.dataGridViewHttp.bNeedDisableGray = false;
            this.dataGridViewHttp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewHttp.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHttp.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewHttp.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHttp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewHttp.ColumnHeadersHeight = 25;
            this.dataGridViewHttp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewHttp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colurl});
            this.dataGridViewHttp.ContextMenuStrip = this.contextMenuStripTopic;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewHttp.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewHttp.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewHttp.EnableCellValueChanged = true;
            this.dataGridViewHttp.EnableHeadersVisualStyles = false;
            this.dataGridViewHttp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewHttp.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewHttp.Location = new System.Drawing.Point(6, 255);
            this.dataGridViewHttp.MultiSelect = false;
            this.dataGridViewHttp.Name = "dataGridViewHttp";
            this.dataGridViewHttp.ReDrawHead = false;
            this.dataGridViewHttp.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHttp.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewHttp.RowHeadersVisible = false;
            this.dataGridViewHttp.RowHeadersWidth = 40;
            this.dataGridViewHttp.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewHttp.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewHttp.RowTemplate.Height = 25;
            this.dataGridViewHttp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewHttp.Size = new System.Drawing.Size(387, 175);
            this.dataGridViewHttp.TabIndex = 78;
            this.dataGridViewHttp.VirtualMode = true;
            this.dataGridViewHttp.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewHttp_CellValueNeeded);
            this.dataGridViewHttp.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewHttp_CellValuePushed);
            this.dataGridViewHttp.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewHttp_EditingControlShowing);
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
            // cboxDevType
            // 
            this.cboxDevType.FormattingEnabled = true;
            this.cboxDevType.Location = new System.Drawing.Point(87, 112);
            this.cboxDevType.Name = "cboxDevType";
            this.cboxDevType.Size = new System.Drawing.Size(97, 25);
            this.cboxDevType.TabIndex = 79;
            // 
            // lblDevType
            // 
            this.lblDevType.AutoEllipsis = true;
            this.lblDevType.Location = new System.Drawing.Point(9, 112);
            this.lblDevType.Name = "lblDevType";
            this.lblDevType.Size = new System.Drawing.Size(72, 20);
            this.lblDevType.TabIndex = 62;
            this.lblDevType.Text = "设备类型:";
            this.lblDevType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDistrict
            // 
            this.txtDistrict.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDistrict.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDistrict.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDistrict.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDistrict.Location = new System.Drawing.Point(280, 69);
            this.txtDistrict.Name = "txtDistrict";
            this.txtDistrict.Size = new System.Drawing.Size(97, 23);
            this.txtDistrict.TabIndex = 61;
            this.txtDistrict.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDistrict.TextEncode")));
            // 
            // lblDistrict
            // 
            this.lblDistrict.AutoEllipsis = true;
            this.lblDistrict.Location = new System.Drawing.Point(198, 69);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.Size = new System.Drawing.Size(43, 20);
            this.lblDistrict.TabIndex = 60;
            this.lblDistrict.Text = "工序:";
            this.lblDistrict.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtLine
            // 
            this.txtLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLine.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLine.Location = new System.Drawing.Point(87, 69);
            this.txtLine.Name = "txtLine";
            this.txtLine.Size = new System.Drawing.Size(97, 23);
            this.txtLine.TabIndex = 59;
            this.txtLine.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLine.TextEncode")));
            // 
            // lblLine
            // 
            this.lblLine.AutoEllipsis = true;
            this.lblLine.Location = new System.Drawing.Point(8, 69);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(43, 20);
            this.lblLine.TabIndex = 58;
            this.lblLine.Text = "拉线:";
            this.lblLine.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtFactory
            // 
            this.txtFactory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFactory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFactory.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFactory.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFactory.Location = new System.Drawing.Point(280, 28);
            this.txtFactory.Name = "txtFactory";
            this.txtFactory.Size = new System.Drawing.Size(97, 23);
            this.txtFactory.TabIndex = 57;
            this.txtFactory.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFactory.TextEncode")));
            // 
            // lblFactory
            // 
            this.lblFactory.AutoEllipsis = true;
            this.lblFactory.Location = new System.Drawing.Point(198, 28);
            this.lblFactory.Name = "lblFactory";
            this.lblFactory.Size = new System.Drawing.Size(43, 20);
            this.lblFactory.TabIndex = 56;
            this.lblFactory.Text = "工厂:";
            this.lblFactory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtbase
            // 
            this.txtbase.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtbase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtbase.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtbase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtbase.Location = new System.Drawing.Point(87, 28);
            this.txtbase.Name = "txtbase";
            this.txtbase.Size = new System.Drawing.Size(97, 23);
            this.txtbase.TabIndex = 55;
            this.txtbase.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtbase.TextEncode")));
            // 
            // lblBase
            // 
            this.lblBase.AutoEllipsis = true;
            this.lblBase.Location = new System.Drawing.Point(8, 28);
            this.lblBase.Name = "lblBase";
            this.lblBase.Size = new System.Drawing.Size(43, 20);
            this.lblBase.TabIndex = 54;
            this.lblBase.Text = "基地:";
            this.lblBase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ckbEnableTom
            // 
            this.ckbEnableTom.AutoSize = true;
            this.ckbEnableTom.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbEnableTom.Location = new System.Drawing.Point(8, 0);
            this.ckbEnableTom.Name = "ckbEnableTom";
            this.ckbEnableTom.Size = new System.Drawing.Size(101, 21);
            this.ckbEnableTom.TabIndex = 50;
            this.ckbEnableTom.Text = "启用Tom上抛";
            this.ckbEnableTom.UseVisualStyleBackColor = true;
            this.ckbEnableTom.CheckedChanged += new System.EventHandler(this.ckbEnableTom_CheckedChanged);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.Width = 50;
            // 
            // colName
            // 
            this.colName.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colName.HeaderText = "名称";
            this.colName.Name = "colName";
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colurl
            // 
            this.colurl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colurl.HeaderText = "URL";
            this.colurl.Name = "colurl";
            // 
            // AutoLineConfigTomHttpMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(411, 531);
            this.Controls.Add(this.grpTomConfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigTomHttpMode";
            this.Text = "AutoLineConfigTomHttpMode";
            this.grpTomConfig.ResumeLayout(false);
            this.grpTomConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHttp)).EndInit();
            this.contextMenuStripTopic.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrl.GroupBoxExBorder grpTomConfig;

        private System.Windows.Forms.CheckBox ckbEnableTom;
        private System.Windows.Forms.Label lblDevType;

        private CommonCtrl.LimitTextBox txtDistrict;
        private System.Windows.Forms.Label lblDistrict;

        private System.Windows.Forms.Label lblLine;

        private CommonCtrl.LimitTextBox txtFactory;
        private System.Windows.Forms.Label lblFactory;
        private CommonCtrl.LimitTextBox txtbase;
        private System.Windows.Forms.Label lblBase;
        private CommonCtrl.DataGridViewNF dataGridViewHttp;
        private System.Windows.Forms.ComboBox cboxDevType;
        private CommonCtrl.LimitTextBox txtLine;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTopic;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDel;
        private System.Windows.Forms.Label lblLoadType;
        private System.Windows.Forms.Button btnLodTypeSet;
        private System.Windows.Forms.Button btnXChooseParam;
        private System.Windows.Forms.ComboBox cboxLoadType;
        private System.Windows.Forms.Button btnToolType;
        private System.Windows.Forms.ComboBox cBoxToolType;
        private System.Windows.Forms.Label lblToolType;
        private System.Windows.Forms.Button btlSort;
        private System.Windows.Forms.ComboBox cboxSort;
        private System.Windows.Forms.Label lblSort;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewComboBoxColumn colName;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colurl;
    }
}
