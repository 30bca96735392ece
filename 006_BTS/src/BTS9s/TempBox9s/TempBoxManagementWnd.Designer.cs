namespace BTS.BTS9s.TempBox9s
{
    partial class TempBoxManagementWnd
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TempBoxManagementWnd));
            this.grpControllerInfo = new System.Windows.Forms.GroupBox();
            this.panelCtrlInfo1 = new System.Windows.Forms.Panel();
            this.lblCtrlNUID = new System.Windows.Forms.Label();
            this.cbxCtrlNuid = new System.Windows.Forms.ComboBox();
            this.txtCtrlIP = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            this.lblCtrlName = new System.Windows.Forms.Label();
            this.lblCtrlIP = new System.Windows.Forms.Label();
            this.txtCtrlName = new CommonCtrl.LimitTextBox();
            this.panelCtrlInfo2 = new System.Windows.Forms.Panel();
            this.lblCtrlBuildDate = new System.Windows.Forms.Label();
            this.txtCtrlSn = new CommonCtrl.LimitTextBox();
            this.txtCtrlBuildDate = new CommonCtrl.LimitTextBox();
            this.lblCtrlSn = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grpTempbox2 = new System.Windows.Forms.GroupBox();
            this.btnTempBoxSave2 = new System.Windows.Forms.Button();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tempBoxAreaManagementCtrl2_4 = new TempBoxAreaManagementCtrl();
            this.tempBoxAreaManagementCtrl2_3 = new TempBoxAreaManagementCtrl();
            this.tempBoxAreaManagementCtrl2_2 = new TempBoxAreaManagementCtrl();
            this.tempBoxAreaManagementCtrl2_1 = new TempBoxAreaManagementCtrl();
            this.btnReset2 = new System.Windows.Forms.Button();
            this.txtTempBoxIP2 = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            this.lblIP2 = new System.Windows.Forms.Label();
            this.cbxTempBoxType2 = new System.Windows.Forms.ComboBox();
            this.lblTempBoxType2 = new System.Windows.Forms.Label();
            this.grpTempbox1 = new System.Windows.Forms.GroupBox();
            this.btnTempBoxSave1 = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tempBoxAreaManagementCtrl1_4 = new TempBoxAreaManagementCtrl();
            this.tempBoxAreaManagementCtrl1_3 = new TempBoxAreaManagementCtrl();
            this.tempBoxAreaManagementCtrl1_2 = new TempBoxAreaManagementCtrl();
            this.tempBoxAreaManagementCtrl1_1 = new TempBoxAreaManagementCtrl();
            this.btnReset1 = new System.Windows.Forms.Button();
            this.txtTempBoxIP1 = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            this.lblIP1 = new System.Windows.Forms.Label();
            this.cbxTempBoxType1 = new System.Windows.Forms.ComboBox();
            this.lblTempBoxType1 = new System.Windows.Forms.Label();
            this.grpControllerInfo.SuspendLayout();
            this.panelCtrlInfo1.SuspendLayout();
            this.panelCtrlInfo2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpTempbox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.grpTempbox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpControllerInfo
            // 
            this.grpControllerInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpControllerInfo.Controls.Add(this.panelCtrlInfo1);
            this.grpControllerInfo.Controls.Add(this.panelCtrlInfo2);
            this.grpControllerInfo.Location = new System.Drawing.Point(5, 2);
            this.grpControllerInfo.Name = "grpControllerInfo";
            this.grpControllerInfo.Size = new System.Drawing.Size(1099, 72);
            this.grpControllerInfo.TabIndex = 0;
            this.grpControllerInfo.TabStop = false;
            this.grpControllerInfo.Text = "温箱控制器信息";
            this.grpControllerInfo.SizeChanged += new System.EventHandler(this.grpControllerInfo_SizeChanged);
            // 
            // panelCtrlInfo1
            // 
            this.panelCtrlInfo1.Controls.Add(this.cbxCtrlNuid);
            this.panelCtrlInfo1.Controls.Add(this.txtCtrlIP);
            this.panelCtrlInfo1.Controls.Add(this.lblCtrlName);
            this.panelCtrlInfo1.Controls.Add(this.lblCtrlIP);
            this.panelCtrlInfo1.Controls.Add(this.txtCtrlName);
            this.panelCtrlInfo1.Controls.Add(this.lblCtrlNUID);
            this.panelCtrlInfo1.Location = new System.Drawing.Point(6, 14);
            this.panelCtrlInfo1.Name = "panelCtrlInfo1";
            this.panelCtrlInfo1.Size = new System.Drawing.Size(598, 28);
            this.panelCtrlInfo1.TabIndex = 17;
            // 
            // lblCtrlNUID
            // 
            this.lblCtrlNUID.AutoEllipsis = true;
            this.lblCtrlNUID.Location = new System.Drawing.Point(0, 6);
            this.lblCtrlNUID.Name = "lblCtrlNUID";
            this.lblCtrlNUID.Size = new System.Drawing.Size(85, 17);
            this.lblCtrlNUID.TabIndex = 6;
            this.lblCtrlNUID.Text = "控制器NUID";
            // 
            // cbxCtrlNuid
            // 
            this.cbxCtrlNuid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCtrlNuid.FormattingEnabled = true;
            this.cbxCtrlNuid.Location = new System.Drawing.Point(90, 2);
            this.cbxCtrlNuid.Name = "cbxCtrlNuid";
            this.cbxCtrlNuid.Size = new System.Drawing.Size(132, 25);
            this.cbxCtrlNuid.TabIndex = 7;
            this.cbxCtrlNuid.SelectedIndexChanged += new System.EventHandler(this.cbxCtrlNuid_SelectedIndexChanged);
            // 
            // txtCtrlIP
            // 
            this.txtCtrlIP.BackColor = System.Drawing.SystemColors.Window;
            this.txtCtrlIP.Enabled = false;
            this.txtCtrlIP.Location = new System.Drawing.Point(451, 3);
            this.txtCtrlIP.MinimumSize = new System.Drawing.Size(131, 23);
            this.txtCtrlIP.Name = "txtCtrlIP";
            this.txtCtrlIP.ReadOnly = false;
            this.txtCtrlIP.Size = new System.Drawing.Size(131, 23);
            this.txtCtrlIP.TabIndex = 11;
            // 
            // lblCtrlName
            // 
            this.lblCtrlName.AutoEllipsis = true;
            this.lblCtrlName.Location = new System.Drawing.Point(232, 6);
            this.lblCtrlName.Name = "lblCtrlName";
            this.lblCtrlName.Size = new System.Drawing.Size(72, 17);
            this.lblCtrlName.TabIndex = 8;
            this.lblCtrlName.Text = "名称";
            // 
            // lblCtrlIP
            // 
            this.lblCtrlIP.AutoSize = true;
            this.lblCtrlIP.Location = new System.Drawing.Point(428, 6);
            this.lblCtrlIP.Name = "lblCtrlIP";
            this.lblCtrlIP.Size = new System.Drawing.Size(19, 17);
            this.lblCtrlIP.TabIndex = 10;
            this.lblCtrlIP.Text = "IP";
            // 
            // txtCtrlName
            // 
            this.txtCtrlName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCtrlName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCtrlName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCtrlName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCtrlName.Location = new System.Drawing.Point(310, 1);
            this.txtCtrlName.MaxLength = 32;
            this.txtCtrlName.Name = "txtCtrlName";
            this.txtCtrlName.Size = new System.Drawing.Size(100, 23);
            this.txtCtrlName.TabIndex = 9;
            this.txtCtrlName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCtrlName.TextEncode")));
            // 
            // panelCtrlInfo2
            // 
            this.panelCtrlInfo2.Controls.Add(this.lblCtrlBuildDate);
            this.panelCtrlInfo2.Controls.Add(this.txtCtrlSn);
            this.panelCtrlInfo2.Controls.Add(this.txtCtrlBuildDate);
            this.panelCtrlInfo2.Controls.Add(this.lblCtrlSn);
            this.panelCtrlInfo2.Location = new System.Drawing.Point(6, 41);
            this.panelCtrlInfo2.Name = "panelCtrlInfo2";
            this.panelCtrlInfo2.Size = new System.Drawing.Size(598, 28);
            this.panelCtrlInfo2.TabIndex = 16;
            // 
            // lblCtrlBuildDate
            // 
            this.lblCtrlBuildDate.AutoEllipsis = true;
            this.lblCtrlBuildDate.Location = new System.Drawing.Point(0, 8);
            this.lblCtrlBuildDate.Name = "lblCtrlBuildDate";
            this.lblCtrlBuildDate.Size = new System.Drawing.Size(85, 17);
            this.lblCtrlBuildDate.TabIndex = 12;
            this.lblCtrlBuildDate.Text = "编译日期";
            // 
            // txtCtrlSn
            // 
            this.txtCtrlSn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCtrlSn.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCtrlSn.Enabled = false;
            this.txtCtrlSn.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCtrlSn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCtrlSn.Location = new System.Drawing.Point(310, 2);
            this.txtCtrlSn.Name = "txtCtrlSn";
            this.txtCtrlSn.ReadOnly = true;
            this.txtCtrlSn.Size = new System.Drawing.Size(257, 23);
            this.txtCtrlSn.TabIndex = 15;
            this.txtCtrlSn.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCtrlSn.TextEncode")));
            // 
            // txtCtrlBuildDate
            // 
            this.txtCtrlBuildDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCtrlBuildDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCtrlBuildDate.Enabled = false;
            this.txtCtrlBuildDate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCtrlBuildDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCtrlBuildDate.Location = new System.Drawing.Point(90, 2);
            this.txtCtrlBuildDate.Name = "txtCtrlBuildDate";
            this.txtCtrlBuildDate.ReadOnly = true;
            this.txtCtrlBuildDate.Size = new System.Drawing.Size(132, 23);
            this.txtCtrlBuildDate.TabIndex = 13;
            this.txtCtrlBuildDate.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCtrlBuildDate.TextEncode")));
            // 
            // lblCtrlSn
            // 
            this.lblCtrlSn.AutoEllipsis = true;
            this.lblCtrlSn.Location = new System.Drawing.Point(232, 7);
            this.lblCtrlSn.Name = "lblCtrlSn";
            this.lblCtrlSn.Size = new System.Drawing.Size(72, 17);
            this.lblCtrlSn.TabIndex = 14;
            this.lblCtrlSn.Text = "序列号";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.grpTempbox2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.grpTempbox1, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 78);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1105, 579);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // grpTempbox2
            // 
            this.grpTempbox2.Controls.Add(this.btnTempBoxSave2);
            this.grpTempbox2.Controls.Add(this.tableLayoutPanel3);
            this.grpTempbox2.Controls.Add(this.btnReset2);
            this.grpTempbox2.Controls.Add(this.txtTempBoxIP2);
            this.grpTempbox2.Controls.Add(this.lblIP2);
            this.grpTempbox2.Controls.Add(this.cbxTempBoxType2);
            this.grpTempbox2.Controls.Add(this.lblTempBoxType2);
            this.grpTempbox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTempbox2.Location = new System.Drawing.Point(555, 3);
            this.grpTempbox2.Name = "grpTempbox2";
            this.grpTempbox2.Size = new System.Drawing.Size(547, 573);
            this.grpTempbox2.TabIndex = 1;
            this.grpTempbox2.TabStop = false;
            this.grpTempbox2.Text = "温箱二";
            this.grpTempbox2.SizeChanged += new System.EventHandler(this.grpTempbox2_SizeChanged);
            // 
            // btnTempBoxSave2
            // 
            this.btnTempBoxSave2.Location = new System.Drawing.Point(212, 42);
            this.btnTempBoxSave2.Name = "btnTempBoxSave2";
            this.btnTempBoxSave2.Size = new System.Drawing.Size(75, 27);
            this.btnTempBoxSave2.TabIndex = 21;
            this.btnTempBoxSave2.Text = "保存";
            this.btnTempBoxSave2.UseVisualStyleBackColor = true;
            this.btnTempBoxSave2.Visible = false;
            this.btnTempBoxSave2.Click += new System.EventHandler(this.btnTempBoxSave2_Click);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel3.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tempBoxAreaManagementCtrl2_4, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.tempBoxAreaManagementCtrl2_3, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tempBoxAreaManagementCtrl2_2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tempBoxAreaManagementCtrl2_1, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 70);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(534, 495);
            this.tableLayoutPanel3.TabIndex = 20;
            // 
            // tempBoxAreaManagementCtrl2_4
            // 
            this.tempBoxAreaManagementCtrl2_4.AreaID = "4";
            this.tempBoxAreaManagementCtrl2_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempBoxAreaManagementCtrl2_4.Location = new System.Drawing.Point(1, 370);
            this.tempBoxAreaManagementCtrl2_4.Margin = new System.Windows.Forms.Padding(0);
            this.tempBoxAreaManagementCtrl2_4.Name = "tempBoxAreaManagementCtrl2_4";
            this.tempBoxAreaManagementCtrl2_4.ShowAreaInfo = false;
            this.tempBoxAreaManagementCtrl2_4.Size = new System.Drawing.Size(532, 124);
            this.tempBoxAreaManagementCtrl2_4.TabIndex = 4;
            this.tempBoxAreaManagementCtrl2_4.TempBoxAreaItem = null;
            // 
            // tempBoxAreaManagementCtrl2_3
            // 
            this.tempBoxAreaManagementCtrl2_3.AreaID = "3";
            this.tempBoxAreaManagementCtrl2_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempBoxAreaManagementCtrl2_3.Location = new System.Drawing.Point(1, 247);
            this.tempBoxAreaManagementCtrl2_3.Margin = new System.Windows.Forms.Padding(0);
            this.tempBoxAreaManagementCtrl2_3.Name = "tempBoxAreaManagementCtrl2_3";
            this.tempBoxAreaManagementCtrl2_3.ShowAreaInfo = false;
            this.tempBoxAreaManagementCtrl2_3.Size = new System.Drawing.Size(532, 122);
            this.tempBoxAreaManagementCtrl2_3.TabIndex = 3;
            this.tempBoxAreaManagementCtrl2_3.TempBoxAreaItem = null;
            // 
            // tempBoxAreaManagementCtrl2_2
            // 
            this.tempBoxAreaManagementCtrl2_2.AreaID = "2";
            this.tempBoxAreaManagementCtrl2_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempBoxAreaManagementCtrl2_2.Location = new System.Drawing.Point(1, 124);
            this.tempBoxAreaManagementCtrl2_2.Margin = new System.Windows.Forms.Padding(0);
            this.tempBoxAreaManagementCtrl2_2.Name = "tempBoxAreaManagementCtrl2_2";
            this.tempBoxAreaManagementCtrl2_2.ShowAreaInfo = false;
            this.tempBoxAreaManagementCtrl2_2.Size = new System.Drawing.Size(532, 122);
            this.tempBoxAreaManagementCtrl2_2.TabIndex = 2;
            this.tempBoxAreaManagementCtrl2_2.TempBoxAreaItem = null;
            // 
            // tempBoxAreaManagementCtrl2_1
            // 
            this.tempBoxAreaManagementCtrl2_1.AreaID = "1";
            this.tempBoxAreaManagementCtrl2_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempBoxAreaManagementCtrl2_1.Location = new System.Drawing.Point(1, 1);
            this.tempBoxAreaManagementCtrl2_1.Margin = new System.Windows.Forms.Padding(0);
            this.tempBoxAreaManagementCtrl2_1.Name = "tempBoxAreaManagementCtrl2_1";
            this.tempBoxAreaManagementCtrl2_1.ShowAreaInfo = false;
            this.tempBoxAreaManagementCtrl2_1.Size = new System.Drawing.Size(532, 122);
            this.tempBoxAreaManagementCtrl2_1.TabIndex = 1;
            this.tempBoxAreaManagementCtrl2_1.TempBoxAreaItem = null;
            // 
            // btnReset2
            // 
            this.btnReset2.Location = new System.Drawing.Point(212, 15);
            this.btnReset2.Name = "btnReset2";
            this.btnReset2.Size = new System.Drawing.Size(75, 27);
            this.btnReset2.TabIndex = 19;
            this.btnReset2.Text = "复位";
            this.btnReset2.UseVisualStyleBackColor = true;
            this.btnReset2.Click += new System.EventHandler(this.btnReset2_Click);
            // 
            // txtTempBoxIP2
            // 
            this.txtTempBoxIP2.BackColor = System.Drawing.SystemColors.Window;
            this.txtTempBoxIP2.Enabled = false;
            this.txtTempBoxIP2.Location = new System.Drawing.Point(78, 44);
            this.txtTempBoxIP2.MinimumSize = new System.Drawing.Size(131, 23);
            this.txtTempBoxIP2.Name = "txtTempBoxIP2";
            this.txtTempBoxIP2.ReadOnly = false;
            this.txtTempBoxIP2.Size = new System.Drawing.Size(131, 23);
            this.txtTempBoxIP2.TabIndex = 18;
            // 
            // lblIP2
            // 
            this.lblIP2.AutoSize = true;
            this.lblIP2.Location = new System.Drawing.Point(7, 48);
            this.lblIP2.Name = "lblIP2";
            this.lblIP2.Size = new System.Drawing.Size(19, 17);
            this.lblIP2.TabIndex = 17;
            this.lblIP2.Text = "IP";
            // 
            // cbxTempBoxType2
            // 
            this.cbxTempBoxType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempBoxType2.FormattingEnabled = true;
            this.cbxTempBoxType2.Location = new System.Drawing.Point(78, 17);
            this.cbxTempBoxType2.Name = "cbxTempBoxType2";
            this.cbxTempBoxType2.Size = new System.Drawing.Size(116, 25);
            this.cbxTempBoxType2.TabIndex = 16;
            this.cbxTempBoxType2.SelectedIndexChanged += new System.EventHandler(this.cbxTempBoxType2_SelectedIndexChanged);
            // 
            // lblTempBoxType2
            // 
            this.lblTempBoxType2.AutoSize = true;
            this.lblTempBoxType2.Location = new System.Drawing.Point(7, 20);
            this.lblTempBoxType2.Name = "lblTempBoxType2";
            this.lblTempBoxType2.Size = new System.Drawing.Size(56, 17);
            this.lblTempBoxType2.TabIndex = 15;
            this.lblTempBoxType2.Text = "温箱类型";
            // 
            // grpTempbox1
            // 
            this.grpTempbox1.Controls.Add(this.btnTempBoxSave1);
            this.grpTempbox1.Controls.Add(this.tableLayoutPanel2);
            this.grpTempbox1.Controls.Add(this.btnReset1);
            this.grpTempbox1.Controls.Add(this.txtTempBoxIP1);
            this.grpTempbox1.Controls.Add(this.lblIP1);
            this.grpTempbox1.Controls.Add(this.cbxTempBoxType1);
            this.grpTempbox1.Controls.Add(this.lblTempBoxType1);
            this.grpTempbox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTempbox1.Location = new System.Drawing.Point(3, 3);
            this.grpTempbox1.Name = "grpTempbox1";
            this.grpTempbox1.Size = new System.Drawing.Size(546, 573);
            this.grpTempbox1.TabIndex = 0;
            this.grpTempbox1.TabStop = false;
            this.grpTempbox1.Text = "温箱一";
            this.grpTempbox1.SizeChanged += new System.EventHandler(this.grpTempbox1_SizeChanged);
            // 
            // btnTempBoxSave1
            // 
            this.btnTempBoxSave1.Location = new System.Drawing.Point(213, 42);
            this.btnTempBoxSave1.Name = "btnTempBoxSave1";
            this.btnTempBoxSave1.Size = new System.Drawing.Size(75, 27);
            this.btnTempBoxSave1.TabIndex = 16;
            this.btnTempBoxSave1.Text = "保存";
            this.btnTempBoxSave1.UseVisualStyleBackColor = true;
            this.btnTempBoxSave1.Visible = false;
            this.btnTempBoxSave1.Click += new System.EventHandler(this.btnTempBoxSave1_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.tempBoxAreaManagementCtrl1_4, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tempBoxAreaManagementCtrl1_3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tempBoxAreaManagementCtrl1_2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tempBoxAreaManagementCtrl1_1, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 70);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(534, 495);
            this.tableLayoutPanel2.TabIndex = 15;
            // 
            // tempBoxAreaManagementCtrl1_4
            // 
            this.tempBoxAreaManagementCtrl1_4.AreaID = "4";
            this.tempBoxAreaManagementCtrl1_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempBoxAreaManagementCtrl1_4.Location = new System.Drawing.Point(1, 370);
            this.tempBoxAreaManagementCtrl1_4.Margin = new System.Windows.Forms.Padding(0);
            this.tempBoxAreaManagementCtrl1_4.Name = "tempBoxAreaManagementCtrl1_4";
            this.tempBoxAreaManagementCtrl1_4.ShowAreaInfo = false;
            this.tempBoxAreaManagementCtrl1_4.Size = new System.Drawing.Size(532, 124);
            this.tempBoxAreaManagementCtrl1_4.TabIndex = 3;
            this.tempBoxAreaManagementCtrl1_4.TempBoxAreaItem = null;
            // 
            // tempBoxAreaManagementCtrl1_3
            // 
            this.tempBoxAreaManagementCtrl1_3.AreaID = "3";
            this.tempBoxAreaManagementCtrl1_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempBoxAreaManagementCtrl1_3.Location = new System.Drawing.Point(1, 247);
            this.tempBoxAreaManagementCtrl1_3.Margin = new System.Windows.Forms.Padding(0);
            this.tempBoxAreaManagementCtrl1_3.Name = "tempBoxAreaManagementCtrl1_3";
            this.tempBoxAreaManagementCtrl1_3.ShowAreaInfo = false;
            this.tempBoxAreaManagementCtrl1_3.Size = new System.Drawing.Size(532, 122);
            this.tempBoxAreaManagementCtrl1_3.TabIndex = 2;
            this.tempBoxAreaManagementCtrl1_3.TempBoxAreaItem = null;
            // 
            // tempBoxAreaManagementCtrl1_2
            // 
            this.tempBoxAreaManagementCtrl1_2.AreaID = "2";
            this.tempBoxAreaManagementCtrl1_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempBoxAreaManagementCtrl1_2.Location = new System.Drawing.Point(1, 124);
            this.tempBoxAreaManagementCtrl1_2.Margin = new System.Windows.Forms.Padding(0);
            this.tempBoxAreaManagementCtrl1_2.Name = "tempBoxAreaManagementCtrl1_2";
            this.tempBoxAreaManagementCtrl1_2.ShowAreaInfo = false;
            this.tempBoxAreaManagementCtrl1_2.Size = new System.Drawing.Size(532, 122);
            this.tempBoxAreaManagementCtrl1_2.TabIndex = 1;
            this.tempBoxAreaManagementCtrl1_2.TempBoxAreaItem = null;
            // 
            // tempBoxAreaManagementCtrl1_1
            // 
            this.tempBoxAreaManagementCtrl1_1.AreaID = "1";
            this.tempBoxAreaManagementCtrl1_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tempBoxAreaManagementCtrl1_1.Location = new System.Drawing.Point(1, 1);
            this.tempBoxAreaManagementCtrl1_1.Margin = new System.Windows.Forms.Padding(0);
            this.tempBoxAreaManagementCtrl1_1.Name = "tempBoxAreaManagementCtrl1_1";
            this.tempBoxAreaManagementCtrl1_1.ShowAreaInfo = false;
            this.tempBoxAreaManagementCtrl1_1.Size = new System.Drawing.Size(532, 122);
            this.tempBoxAreaManagementCtrl1_1.TabIndex = 0;
            this.tempBoxAreaManagementCtrl1_1.TempBoxAreaItem = null;
            // 
            // btnReset1
            // 
            this.btnReset1.Location = new System.Drawing.Point(213, 15);
            this.btnReset1.Name = "btnReset1";
            this.btnReset1.Size = new System.Drawing.Size(75, 27);
            this.btnReset1.TabIndex = 14;
            this.btnReset1.Text = "复位";
            this.btnReset1.UseVisualStyleBackColor = true;
            this.btnReset1.Click += new System.EventHandler(this.btnReset1_Click);
            // 
            // txtTempBoxIP1
            // 
            this.txtTempBoxIP1.BackColor = System.Drawing.SystemColors.Window;
            this.txtTempBoxIP1.Enabled = false;
            this.txtTempBoxIP1.Location = new System.Drawing.Point(78, 44);
            this.txtTempBoxIP1.MinimumSize = new System.Drawing.Size(131, 23);
            this.txtTempBoxIP1.Name = "txtTempBoxIP1";
            this.txtTempBoxIP1.ReadOnly = false;
            this.txtTempBoxIP1.Size = new System.Drawing.Size(131, 23);
            this.txtTempBoxIP1.TabIndex = 13;
            // 
            // lblIP1
            // 
            this.lblIP1.AutoSize = true;
            this.lblIP1.Location = new System.Drawing.Point(7, 47);
            this.lblIP1.Name = "lblIP1";
            this.lblIP1.Size = new System.Drawing.Size(19, 17);
            this.lblIP1.TabIndex = 12;
            this.lblIP1.Text = "IP";
            // 
            // cbxTempBoxType1
            // 
            this.cbxTempBoxType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTempBoxType1.FormattingEnabled = true;
            this.cbxTempBoxType1.Location = new System.Drawing.Point(78, 17);
            this.cbxTempBoxType1.Name = "cbxTempBoxType1";
            this.cbxTempBoxType1.Size = new System.Drawing.Size(116, 25);
            this.cbxTempBoxType1.TabIndex = 9;
            this.cbxTempBoxType1.SelectedIndexChanged += new System.EventHandler(this.cbxTempBoxType1_SelectedIndexChanged);
            // 
            // lblTempBoxType1
            // 
            this.lblTempBoxType1.AutoSize = true;
            this.lblTempBoxType1.Location = new System.Drawing.Point(7, 20);
            this.lblTempBoxType1.Name = "lblTempBoxType1";
            this.lblTempBoxType1.Size = new System.Drawing.Size(56, 17);
            this.lblTempBoxType1.TabIndex = 8;
            this.lblTempBoxType1.Text = "温箱类型";
            // 
            // TempBoxManagementWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1109, 659);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.grpControllerInfo);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "TempBoxManagementWnd";
            this.Text = "TempBoxManagementWnd";
            this.Load += new System.EventHandler(this.TempBoxManagementWnd_Load);
            this.grpControllerInfo.ResumeLayout(false);
            this.panelCtrlInfo1.ResumeLayout(false);
            this.panelCtrlInfo1.PerformLayout();
            this.panelCtrlInfo2.ResumeLayout(false);
            this.panelCtrlInfo2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.grpTempbox2.ResumeLayout(false);
            this.grpTempbox2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.grpTempbox1.ResumeLayout(false);
            this.grpTempbox1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpControllerInfo;
        private System.Windows.Forms.Label lblCtrlNUID;
        private System.Windows.Forms.ComboBox cbxCtrlNuid;
        private System.Windows.Forms.Label lblCtrlName;
        private System.Windows.Forms.Label lblCtrlIP;
        private CommonCtrl.LimitTextBox txtCtrlName;
        private System.Windows.Forms.Label lblCtrlBuildDate;
        private CommonCtrl.IPAddressCtrl.IPAddressControl txtCtrlIP;
        private CommonCtrl.LimitTextBox txtCtrlBuildDate;
        private CommonCtrl.LimitTextBox txtCtrlSn;
        private System.Windows.Forms.Label lblCtrlSn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox grpTempbox2;
        private System.Windows.Forms.GroupBox grpTempbox1;
        private System.Windows.Forms.ComboBox cbxTempBoxType1;
        private System.Windows.Forms.Label lblTempBoxType1;
        private CommonCtrl.IPAddressCtrl.IPAddressControl txtTempBoxIP1;
        private System.Windows.Forms.Label lblIP1;
        private System.Windows.Forms.Button btnReset1;
        private System.Windows.Forms.Button btnReset2;
        private CommonCtrl.IPAddressCtrl.IPAddressControl txtTempBoxIP2;
        private System.Windows.Forms.Label lblIP2;
        private System.Windows.Forms.ComboBox cbxTempBoxType2;
        private System.Windows.Forms.Label lblTempBoxType2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Button btnTempBoxSave1;
        private System.Windows.Forms.Button btnTempBoxSave2;
        private TempBoxAreaManagementCtrl tempBoxAreaManagementCtrl1_4;
        private TempBoxAreaManagementCtrl tempBoxAreaManagementCtrl1_3;
        private TempBoxAreaManagementCtrl tempBoxAreaManagementCtrl1_2;
        private TempBoxAreaManagementCtrl tempBoxAreaManagementCtrl1_1;
        private TempBoxAreaManagementCtrl tempBoxAreaManagementCtrl2_2;
        private TempBoxAreaManagementCtrl tempBoxAreaManagementCtrl2_1;
        private TempBoxAreaManagementCtrl tempBoxAreaManagementCtrl2_4;
        private TempBoxAreaManagementCtrl tempBoxAreaManagementCtrl2_3;
        private System.Windows.Forms.Panel panelCtrlInfo1;
        private System.Windows.Forms.Panel panelCtrlInfo2;
    }
}
