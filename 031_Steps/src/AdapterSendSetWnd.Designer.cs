namespace Steps
{
    partial class AdapterSendSetWnd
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelBody = new System.Windows.Forms.Panel();
            this.ProgressSelect = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.lblTip = new DevComponents.DotNetBar.LabelX();
            this.panelPlcComm = new System.Windows.Forms.Panel();
            this.dataGridViewPlcComm = new CommonCtrl.DataGridViewNF();
            this.colPlc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIP = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colPort = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colDevAdd = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelConvert = new System.Windows.Forms.Panel();
            this.dataGridViewConvertDev = new CommonCtrl.DataGridViewNF();
            this.colConvertCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colConvertSvr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConvertZwj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colConvertFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuConvert = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ConvertMenuItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.ConvertMenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ConvertMenuItemSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ConvertMenuItemInvertSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ConvertMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.ConvertMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ConvertMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panelDev = new System.Windows.Forms.Panel();
            this.dataGridViewDev = new CommonCtrl.DataGridViewNF();
            this.colDevIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSvrIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDev = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripDev = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.DevMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.DevMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.DevMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDev = new System.Windows.Forms.Label();
            this.lblPlcComm = new System.Windows.Forms.Label();
            this.lblConvert = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelBody.SuspendLayout();
            this.panelPlcComm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlcComm)).BeginInit();
            this.panelConvert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConvertDev)).BeginInit();
            this.MenuConvert.SuspendLayout();
            this.panelDev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDev)).BeginInit();
            this.MenuStripDev.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBody
            // 
            this.panelBody.Controls.Add(this.ProgressSelect);
            this.panelBody.Controls.Add(this.lblTip);
            this.panelBody.Controls.Add(this.panelPlcComm);
            this.panelBody.Controls.Add(this.panelConvert);
            this.panelBody.Controls.Add(this.panelDev);
            this.panelBody.Controls.Add(this.lblDev);
            this.panelBody.Controls.Add(this.lblPlcComm);
            this.panelBody.Controls.Add(this.lblConvert);
            this.panelBody.Controls.Add(this.btnCancel);
            this.panelBody.Controls.Add(this.btnOK);
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.Location = new System.Drawing.Point(10, 10);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(633, 524);
            this.panelBody.TabIndex = 83;
            // 
            // ProgressSelect
            // 
            this.ProgressSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelect.BackColor = System.Drawing.Color.Transparent;
            this.ProgressSelect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelect.Location = new System.Drawing.Point(0, 0);
            this.ProgressSelect.Name = "ProgressSelect";
            this.ProgressSelect.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelect.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressSelect.Size = new System.Drawing.Size(115, 115);
            this.ProgressSelect.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelect.TabIndex = 84;
            this.ProgressSelect.Visible = false;
            // 
            // lblTip
            // 
            this.lblTip.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.Red;
            this.lblTip.Location = new System.Drawing.Point(9, 448);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(615, 37);
            this.lblTip.TabIndex = 223;
            this.lblTip.Text = "注：发送外部设备转换器配置文件到中位机会自动重启设备, 影响正在工作的通道, 请等待所有通道处于非工作状态时再下发";
            this.lblTip.Visible = false;
            this.lblTip.WordWrap = true;
            // 
            // panelPlcComm
            // 
            this.panelPlcComm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelPlcComm.BackColor = System.Drawing.SystemColors.Window;
            this.panelPlcComm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPlcComm.Controls.Add(this.dataGridViewPlcComm);
            this.panelPlcComm.Location = new System.Drawing.Point(270, 272);
            this.panelPlcComm.Name = "panelPlcComm";
            this.panelPlcComm.Size = new System.Drawing.Size(363, 173);
            this.panelPlcComm.TabIndex = 217;
            // 
            // dataGridViewPlcComm
            // 
            this.dataGridViewPlcComm.AllowUserToAddRows = false;
            this.dataGridViewPlcComm.AllowUserToResizeRows = false;
            this.dataGridViewPlcComm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPlcComm.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewPlcComm.bIntervalColor = false;
            this.dataGridViewPlcComm.bNeedDisableGray = false;
            this.dataGridViewPlcComm.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewPlcComm.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPlcComm.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewPlcComm.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPlcComm.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewPlcComm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPlcComm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPlc,
            this.colIP,
            this.colPort,
            this.colDevAdd,
            this.colFill});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewPlcComm.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewPlcComm.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewPlcComm.EnableCellValueChanged = true;
            this.dataGridViewPlcComm.EnableHeadersVisualStyles = false;
            this.dataGridViewPlcComm.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewPlcComm.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewPlcComm.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewPlcComm.Name = "dataGridViewPlcComm";
            this.dataGridViewPlcComm.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewPlcComm.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewPlcComm.RowHeadersVisible = false;
            this.dataGridViewPlcComm.RowHeadersWidth = 40;
            this.dataGridViewPlcComm.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewPlcComm.RowTemplate.Height = 23;
            this.dataGridViewPlcComm.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPlcComm.Size = new System.Drawing.Size(356, 168);
            this.dataGridViewPlcComm.TabIndex = 11;
            this.dataGridViewPlcComm.VirtualMode = true;
            this.dataGridViewPlcComm.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewPlcComm_CellValueNeeded);
            this.dataGridViewPlcComm.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewPlcComm_CellValuePushed);
            this.dataGridViewPlcComm.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewPlcComm_Validating);
            // 
            // colPlc
            // 
            this.colPlc.FillWeight = 50F;
            this.colPlc.HeaderText = "PLC";
            this.colPlc.Name = "colPlc";
            this.colPlc.ReadOnly = true;
            this.colPlc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPlc.Width = 50;
            // 
            // colIP
            // 
            this.colIP.HeaderText = "IP";
            this.colIP.Name = "colIP";
            this.colIP.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colIP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colPort
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colPort.DefaultCellStyle = dataGridViewCellStyle4;
            this.colPort.HeaderText = "端口";
            this.colPort.Name = "colPort";
            this.colPort.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colPort.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colPort.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInteger;
            this.colPort.Width = 70;
            // 
            // colDevAdd
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDevAdd.DefaultCellStyle = dataGridViewCellStyle5;
            this.colDevAdd.FillWeight = 120F;
            this.colDevAdd.HeaderText = "外部设备地址";
            this.colDevAdd.Name = "colDevAdd";
            this.colDevAdd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevAdd.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInteger;
            this.colDevAdd.Width = 120;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.FillWeight = 27F;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // panelConvert
            // 
            this.panelConvert.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelConvert.BackColor = System.Drawing.SystemColors.Window;
            this.panelConvert.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelConvert.Controls.Add(this.dataGridViewConvertDev);
            this.panelConvert.Location = new System.Drawing.Point(0, 15);
            this.panelConvert.Name = "panelConvert";
            this.panelConvert.Size = new System.Drawing.Size(265, 430);
            this.panelConvert.TabIndex = 13;
            // 
            // dataGridViewConvertDev
            // 
            this.dataGridViewConvertDev.AllowUserToAddRows = false;
            this.dataGridViewConvertDev.AllowUserToResizeRows = false;
            this.dataGridViewConvertDev.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewConvertDev.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewConvertDev.bIntervalColor = false;
            this.dataGridViewConvertDev.bNeedDisableGray = false;
            this.dataGridViewConvertDev.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewConvertDev.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewConvertDev.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewConvertDev.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewConvertDev.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewConvertDev.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewConvertDev.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colConvertCheck,
            this.colConvertSvr,
            this.colConvertZwj,
            this.colConvertFill});
            this.dataGridViewConvertDev.ContextMenuStrip = this.MenuConvert;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewConvertDev.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewConvertDev.EnableCellValueChanged = true;
            this.dataGridViewConvertDev.EnableHeadersVisualStyles = false;
            this.dataGridViewConvertDev.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewConvertDev.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewConvertDev.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewConvertDev.Name = "dataGridViewConvertDev";
            this.dataGridViewConvertDev.ReDrawHead = false;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewConvertDev.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewConvertDev.RowHeadersVisible = false;
            this.dataGridViewConvertDev.RowHeadersWidth = 40;
            this.dataGridViewConvertDev.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewConvertDev.RowTemplate.Height = 23;
            this.dataGridViewConvertDev.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewConvertDev.Size = new System.Drawing.Size(257, 425);
            this.dataGridViewConvertDev.TabIndex = 12;
            this.dataGridViewConvertDev.VirtualMode = true;
            this.dataGridViewConvertDev.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewConvertDev_CellClick);
            this.dataGridViewConvertDev.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewConvertDev_CellValueNeeded);
            this.dataGridViewConvertDev.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewConvertDev_CellValuePushed);
            this.dataGridViewConvertDev.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewConvertDev_CurrentCellDirtyStateChanged);
            this.dataGridViewConvertDev.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewDev_DataError);
            // 
            // colConvertCheck
            // 
            this.colConvertCheck.FillWeight = 70F;
            this.colConvertCheck.HeaderText = "选择";
            this.colConvertCheck.Name = "colConvertCheck";
            this.colConvertCheck.Width = 70;
            // 
            // colConvertSvr
            // 
            this.colConvertSvr.FillWeight = 105F;
            this.colConvertSvr.HeaderText = "服务器IP";
            this.colConvertSvr.Name = "colConvertSvr";
            this.colConvertSvr.ReadOnly = true;
            this.colConvertSvr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colConvertSvr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConvertSvr.Width = 105;
            // 
            // colConvertZwj
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colConvertZwj.DefaultCellStyle = dataGridViewCellStyle9;
            this.colConvertZwj.FillWeight = 70F;
            this.colConvertZwj.HeaderText = "设备";
            this.colConvertZwj.Name = "colConvertZwj";
            this.colConvertZwj.ReadOnly = true;
            this.colConvertZwj.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colConvertZwj.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colConvertZwj.Width = 70;
            // 
            // colConvertFill
            // 
            this.colConvertFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colConvertFill.FillWeight = 11F;
            this.colConvertFill.HeaderText = "";
            this.colConvertFill.Name = "colConvertFill";
            this.colConvertFill.ReadOnly = true;
            this.colConvertFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuConvert
            // 
            this.MenuConvert.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ConvertMenuItemSelect,
            this.ConvertMenuItemCancel,
            this.toolStripSeparator1,
            this.ConvertMenuItemSelectAll,
            this.ConvertMenuItemInvertSelect,
            this.toolStripSeparator2,
            this.ConvertMenuItemAdd,
            this.ConvertMenuItemDelete,
            this.toolStripSeparator3,
            this.ConvertMenuItemClear});
            this.MenuConvert.Name = "MenuStripSignal";
            this.MenuConvert.Size = new System.Drawing.Size(101, 176);
            this.MenuConvert.Opening += new System.ComponentModel.CancelEventHandler(this.MenuConvert_Opening);
            // 
            // ConvertMenuItemSelect
            // 
            this.ConvertMenuItemSelect.Name = "ConvertMenuItemSelect";
            this.ConvertMenuItemSelect.Size = new System.Drawing.Size(100, 22);
            this.ConvertMenuItemSelect.Text = "选择";
            this.ConvertMenuItemSelect.Click += new System.EventHandler(this.ConvertMenuItemSelect_Click);
            // 
            // ConvertMenuItemCancel
            // 
            this.ConvertMenuItemCancel.Name = "ConvertMenuItemCancel";
            this.ConvertMenuItemCancel.Size = new System.Drawing.Size(100, 22);
            this.ConvertMenuItemCancel.Text = "取消";
            this.ConvertMenuItemCancel.Click += new System.EventHandler(this.ConvertMenuItemCancel_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(97, 6);
            // 
            // ConvertMenuItemSelectAll
            // 
            this.ConvertMenuItemSelectAll.Name = "ConvertMenuItemSelectAll";
            this.ConvertMenuItemSelectAll.Size = new System.Drawing.Size(100, 22);
            this.ConvertMenuItemSelectAll.Text = "全选";
            this.ConvertMenuItemSelectAll.Click += new System.EventHandler(this.ConvertMenuItemSelectAll_Click);
            // 
            // ConvertMenuItemInvertSelect
            // 
            this.ConvertMenuItemInvertSelect.Name = "ConvertMenuItemInvertSelect";
            this.ConvertMenuItemInvertSelect.Size = new System.Drawing.Size(100, 22);
            this.ConvertMenuItemInvertSelect.Text = "反选";
            this.ConvertMenuItemInvertSelect.Click += new System.EventHandler(this.ConvertMenuItemInvertSelect_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(97, 6);
            // 
            // ConvertMenuItemAdd
            // 
            this.ConvertMenuItemAdd.Name = "ConvertMenuItemAdd";
            this.ConvertMenuItemAdd.Size = new System.Drawing.Size(100, 22);
            this.ConvertMenuItemAdd.Text = "添加";
            // 
            // ConvertMenuItemDelete
            // 
            this.ConvertMenuItemDelete.Name = "ConvertMenuItemDelete";
            this.ConvertMenuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.ConvertMenuItemDelete.Text = "删除";
            this.ConvertMenuItemDelete.Click += new System.EventHandler(this.ConvertMenuItemDelete_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(97, 6);
            // 
            // ConvertMenuItemClear
            // 
            this.ConvertMenuItemClear.Name = "ConvertMenuItemClear";
            this.ConvertMenuItemClear.Size = new System.Drawing.Size(100, 22);
            this.ConvertMenuItemClear.Text = "清除";
            this.ConvertMenuItemClear.Click += new System.EventHandler(this.ConvertMenuItemClear_Click);
            // 
            // panelDev
            // 
            this.panelDev.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDev.BackColor = System.Drawing.SystemColors.Window;
            this.panelDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelDev.Controls.Add(this.dataGridViewDev);
            this.panelDev.Location = new System.Drawing.Point(270, 15);
            this.panelDev.Name = "panelDev";
            this.panelDev.Size = new System.Drawing.Size(363, 236);
            this.panelDev.TabIndex = 218;
            // 
            // dataGridViewDev
            // 
            this.dataGridViewDev.AllowUserToAddRows = false;
            this.dataGridViewDev.AllowUserToResizeRows = false;
            this.dataGridViewDev.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDev.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDev.bIntervalColor = false;
            this.dataGridViewDev.bNeedDisableGray = false;
            this.dataGridViewDev.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewDev.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDev.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewDev.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDev.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewDev.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDev.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDevIndex,
            this.colSvrIp,
            this.colDev,
            this.colDevFill});
            this.dataGridViewDev.ContextMenuStrip = this.MenuStripDev;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDev.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewDev.EnableCellValueChanged = true;
            this.dataGridViewDev.EnableHeadersVisualStyles = false;
            this.dataGridViewDev.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDev.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewDev.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewDev.Name = "dataGridViewDev";
            this.dataGridViewDev.ReDrawHead = false;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDev.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewDev.RowHeadersVisible = false;
            this.dataGridViewDev.RowHeadersWidth = 40;
            this.dataGridViewDev.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewDev.RowTemplate.Height = 23;
            this.dataGridViewDev.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDev.Size = new System.Drawing.Size(356, 231);
            this.dataGridViewDev.TabIndex = 12;
            this.dataGridViewDev.VirtualMode = true;
            this.dataGridViewDev.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDev_CellValueNeeded);
            // 
            // colDevIndex
            // 
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDevIndex.DefaultCellStyle = dataGridViewCellStyle13;
            this.colDevIndex.FillWeight = 40F;
            this.colDevIndex.HeaderText = "#";
            this.colDevIndex.Name = "colDevIndex";
            this.colDevIndex.ReadOnly = true;
            this.colDevIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevIndex.Width = 40;
            // 
            // colSvrIp
            // 
            this.colSvrIp.FillWeight = 110F;
            this.colSvrIp.HeaderText = "服务器IP";
            this.colSvrIp.Name = "colSvrIp";
            this.colSvrIp.ReadOnly = true;
            this.colSvrIp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSvrIp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSvrIp.Width = 110;
            // 
            // colDev
            // 
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDev.DefaultCellStyle = dataGridViewCellStyle14;
            this.colDev.FillWeight = 75F;
            this.colDev.HeaderText = "设备";
            this.colDev.Name = "colDev";
            this.colDev.ReadOnly = true;
            this.colDev.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDev.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDev.Width = 75;
            // 
            // colDevFill
            // 
            this.colDevFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDevFill.FillWeight = 17F;
            this.colDevFill.HeaderText = "";
            this.colDevFill.Name = "colDevFill";
            this.colDevFill.ReadOnly = true;
            this.colDevFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripDev
            // 
            this.MenuStripDev.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.DevMenuItemAdd,
            this.DevMenuItemDelete,
            this.toolStripSeparator12,
            this.DevMenuItemClear});
            this.MenuStripDev.Name = "MenuStripSignal";
            this.MenuStripDev.Size = new System.Drawing.Size(101, 76);
            this.MenuStripDev.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripDev_Opening);
            // 
            // DevMenuItemAdd
            // 
            this.DevMenuItemAdd.Name = "DevMenuItemAdd";
            this.DevMenuItemAdd.Size = new System.Drawing.Size(100, 22);
            this.DevMenuItemAdd.Text = "添加";
            // 
            // DevMenuItemDelete
            // 
            this.DevMenuItemDelete.Name = "DevMenuItemDelete";
            this.DevMenuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.DevMenuItemDelete.Text = "删除";
            this.DevMenuItemDelete.Click += new System.EventHandler(this.DevMenuItemDelete_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new System.Drawing.Size(97, 6);
            // 
            // DevMenuItemClear
            // 
            this.DevMenuItemClear.Name = "DevMenuItemClear";
            this.DevMenuItemClear.Size = new System.Drawing.Size(100, 22);
            this.DevMenuItemClear.Text = "清除";
            this.DevMenuItemClear.Click += new System.EventHandler(this.DevMenuItemClear_Click);
            // 
            // lblDev
            // 
            this.lblDev.AutoSize = true;
            this.lblDev.Location = new System.Drawing.Point(272, -1);
            this.lblDev.Name = "lblDev";
            this.lblDev.Size = new System.Drawing.Size(92, 17);
            this.lblDev.TabIndex = 221;
            this.lblDev.Text = "连接转换器设备";
            // 
            // lblPlcComm
            // 
            this.lblPlcComm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPlcComm.AutoSize = true;
            this.lblPlcComm.Location = new System.Drawing.Point(272, 255);
            this.lblPlcComm.Name = "lblPlcComm";
            this.lblPlcComm.Size = new System.Drawing.Size(77, 17);
            this.lblPlcComm.TabIndex = 221;
            this.lblPlcComm.Text = "PLC通讯参数";
            // 
            // lblConvert
            // 
            this.lblConvert.AutoSize = true;
            this.lblConvert.Location = new System.Drawing.Point(3, -1);
            this.lblConvert.Name = "lblConvert";
            this.lblConvert.Size = new System.Drawing.Size(44, 17);
            this.lblConvert.TabIndex = 220;
            this.lblConvert.Text = "转换器";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(409, 486);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 215;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(192, 486);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 214;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AdapterSendSetWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(653, 544);
            this.Controls.Add(this.panelBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MinimumSize = new System.Drawing.Size(600, 450);
            this.Name = "AdapterSendSetWnd";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "下发设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdapterSendSetWnd_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AdapterSendSetWnd_FormClosed);
            this.Load += new System.EventHandler(this.AdapterSendSetWnd_Load);
            this.SizeChanged += new System.EventHandler(this.AdapterSendSetWnd_SizeChanged);
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.panelPlcComm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPlcComm)).EndInit();
            this.panelConvert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConvertDev)).EndInit();
            this.MenuConvert.ResumeLayout(false);
            this.panelDev.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDev)).EndInit();
            this.MenuStripDev.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private CommonCtrl.DataGridViewNF dataGridViewConvertDev;
        private System.Windows.Forms.Panel panelPlcComm;
        private CommonCtrl.DataGridViewNF dataGridViewPlcComm;
        private System.Windows.Forms.ContextMenuStrip MenuStripDev;
        private System.Windows.Forms.ToolStripMenuItem DevMenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem DevMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem DevMenuItemClear;
        private System.Windows.Forms.Panel panelConvert;
        private System.Windows.Forms.ContextMenuStrip MenuConvert;
        private System.Windows.Forms.ToolStripMenuItem ConvertMenuItemAdd;
        private System.Windows.Forms.ToolStripMenuItem ConvertMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ConvertMenuItemClear;
        private System.Windows.Forms.Label lblConvert;
        private System.Windows.Forms.Panel panelDev;
        private CommonCtrl.DataGridViewNF dataGridViewDev;
        private System.Windows.Forms.Label lblDev;
        private System.Windows.Forms.Label lblPlcComm;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSvrIp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDev;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevFill;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colConvertCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConvertSvr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConvertZwj;
        private System.Windows.Forms.DataGridViewTextBoxColumn colConvertFill;
        private DevComponents.DotNetBar.LabelX lblTip;
        private System.Windows.Forms.ToolStripMenuItem ConvertMenuItemSelect;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem ConvertMenuItemCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem ConvertMenuItemSelectAll;
        private System.Windows.Forms.ToolStripMenuItem ConvertMenuItemInvertSelect;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlc;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colIP;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colPort;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colDevAdd;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
    }
}
