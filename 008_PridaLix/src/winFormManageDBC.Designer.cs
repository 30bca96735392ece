using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PridaLix
{
    /// <summary>
    /// DBC配置界面
    /// </summary>
    public partial class winFormManageDBC : Form
    {
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuOnList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUnSel = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemUnSelAll = new System.Windows.Forms.ToolStripMenuItem();
            this.gpbDBCPros = new System.Windows.Forms.GroupBox();
            this.cBxPullRes = new System.Windows.Forms.ComboBox();
            this.labelPullRes = new System.Windows.Forms.Label();
            this.cBxPortVolt = new System.Windows.Forms.ComboBox();
            this.labelPortVolt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxInterval = new System.Windows.Forms.TextBox();
            this.stxtInterval = new System.Windows.Forms.Label();
            this.textBoxFlexibleRate = new System.Windows.Forms.TextBox();
            this.stxtFlexibleRate = new System.Windows.Forms.Label();
            this.CombTrafMode = new System.Windows.Forms.ComboBox();
            this.CombCRCSel = new System.Windows.Forms.ComboBox();
            this.stxtCRCFlag = new System.Windows.Forms.Label();
            this.textBoxNominalRate = new System.Windows.Forms.TextBox();
            this.stxtNominalRate = new System.Windows.Forms.Label();
            this.textBoxPort = new System.Windows.Forms.TextBox();
            this.stxtPort = new System.Windows.Forms.Label();
            this.stxtBusType = new System.Windows.Forms.Label();
            this.stxtDBCFilePath = new System.Windows.Forms.Label();
            this.textDBCPath = new System.Windows.Forms.TextBox();
            this.dataGridView = new winFormManageDBC.DoubleBufferListView();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CmdID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MsgName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SignalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MsgSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Watch = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Switch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MultiVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FreshRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EnDian = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ShowType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StartBit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ValidBit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Unit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Factor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Offset = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WriteFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.WriteMsg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Move = new System.Windows.Forms.DataGridViewImageColumn();
            this.menuOnList.SuspendLayout();
            this.gpbDBCPros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // menuOnList
            // 
            this.menuOnList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuOnList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemCopy,
            this.menuItemPaste,
            this.menuItemInsert,
            this.menuItemDel,
            this.menuItemSel,
            this.menuItemUnSel,
            this.menuItemSelAll,
            this.menuItemUnSelAll});
            this.menuOnList.Name = "menuOnList";
            this.menuOnList.Size = new System.Drawing.Size(164, 180);
            // 
            // menuItemCopy
            // 
            this.menuItemCopy.Name = "menuItemCopy";
            this.menuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.menuItemCopy.Size = new System.Drawing.Size(163, 22);
            this.menuItemCopy.Text = "复制(C)";
            this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
            // 
            // menuItemPaste
            // 
            this.menuItemPaste.Name = "menuItemPaste";
            this.menuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.menuItemPaste.Size = new System.Drawing.Size(163, 22);
            this.menuItemPaste.Text = "粘贴(V)";
            this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
            // 
            // menuItemInsert
            // 
            this.menuItemInsert.Name = "menuItemInsert";
            this.menuItemInsert.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.menuItemInsert.Size = new System.Drawing.Size(163, 22);
            this.menuItemInsert.Text = "插入(I)";
            this.menuItemInsert.Click += new System.EventHandler(this.menuItemInsert_Click);
            // 
            // menuItemDel
            // 
            this.menuItemDel.Name = "menuItemDel";
            this.menuItemDel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.menuItemDel.Size = new System.Drawing.Size(163, 22);
            this.menuItemDel.Text = "删除(D)";
            this.menuItemDel.Click += new System.EventHandler(this.menuItemDel_Click);
            // 
            // menuItemSel
            // 
            this.menuItemSel.Name = "menuItemSel";
            this.menuItemSel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menuItemSel.Size = new System.Drawing.Size(163, 22);
            this.menuItemSel.Text = "选中(S)";
            this.menuItemSel.Click += new System.EventHandler(this.menuItemSel_Click);
            // 
            // menuItemUnSel
            // 
            this.menuItemUnSel.Name = "menuItemUnSel";
            this.menuItemUnSel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.menuItemUnSel.Size = new System.Drawing.Size(163, 22);
            this.menuItemUnSel.Text = "反选(U)";
            this.menuItemUnSel.Click += new System.EventHandler(this.menuItemUnSel_Click);
            // 
            // menuItemSelAll
            // 
            this.menuItemSelAll.Name = "menuItemSelAll";
            this.menuItemSelAll.Size = new System.Drawing.Size(163, 22);
            this.menuItemSelAll.Text = "全选";
            this.menuItemSelAll.Click += new System.EventHandler(this.menuItemSelAll_Click);
            // 
            // menuItemUnSelAll
            // 
            this.menuItemUnSelAll.Name = "menuItemUnSelAll";
            this.menuItemUnSelAll.Size = new System.Drawing.Size(163, 22);
            this.menuItemUnSelAll.Text = "全不选";
            this.menuItemUnSelAll.Click += new System.EventHandler(this.menuItemUnSelAll_Click);
            // 
            // gpbDBCPros
            // 
            this.gpbDBCPros.Controls.Add(this.cBxPullRes);
            this.gpbDBCPros.Controls.Add(this.labelPullRes);
            this.gpbDBCPros.Controls.Add(this.cBxPortVolt);
            this.gpbDBCPros.Controls.Add(this.labelPortVolt);
            this.gpbDBCPros.Controls.Add(this.label2);
            this.gpbDBCPros.Controls.Add(this.textBoxInterval);
            this.gpbDBCPros.Controls.Add(this.stxtInterval);
            this.gpbDBCPros.Controls.Add(this.textBoxFlexibleRate);
            this.gpbDBCPros.Controls.Add(this.stxtFlexibleRate);
            this.gpbDBCPros.Controls.Add(this.CombTrafMode);
            this.gpbDBCPros.Controls.Add(this.CombCRCSel);
            this.gpbDBCPros.Controls.Add(this.stxtCRCFlag);
            this.gpbDBCPros.Controls.Add(this.textBoxNominalRate);
            this.gpbDBCPros.Controls.Add(this.stxtNominalRate);
            this.gpbDBCPros.Controls.Add(this.textBoxPort);
            this.gpbDBCPros.Controls.Add(this.stxtPort);
            this.gpbDBCPros.Controls.Add(this.stxtBusType);
            this.gpbDBCPros.Location = new System.Drawing.Point(344, -1);
            this.gpbDBCPros.Name = "gpbDBCPros";
            this.gpbDBCPros.Size = new System.Drawing.Size(938, 40);
            this.gpbDBCPros.TabIndex = 8;
            this.gpbDBCPros.TabStop = false;
            // 
            // cBxPullRes
            // 
            this.cBxPullRes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBxPullRes.FormattingEnabled = true;
            this.cBxPullRes.Location = new System.Drawing.Point(760, 13);
            this.cBxPullRes.Name = "cBxPullRes";
            this.cBxPullRes.Size = new System.Drawing.Size(54, 20);
            this.cBxPullRes.TabIndex = 24;
            // 
            // labelPullRes
            // 
            this.labelPullRes.AutoSize = true;
            this.labelPullRes.Location = new System.Drawing.Point(703, 17);
            this.labelPullRes.Name = "labelPullRes";
            this.labelPullRes.Size = new System.Drawing.Size(53, 12);
            this.labelPullRes.TabIndex = 23;
            this.labelPullRes.Text = "上拉电阻";
            // 
            // cBxPortVolt
            // 
            this.cBxPortVolt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBxPortVolt.FormattingEnabled = true;
            this.cBxPortVolt.Location = new System.Drawing.Point(643, 13);
            this.cBxPortVolt.Name = "cBxPortVolt";
            this.cBxPortVolt.Size = new System.Drawing.Size(54, 20);
            this.cBxPortVolt.TabIndex = 22;
            // 
            // labelPortVolt
            // 
            this.labelPortVolt.AutoSize = true;
            this.labelPortVolt.Location = new System.Drawing.Point(584, 17);
            this.labelPortVolt.Name = "labelPortVolt";
            this.labelPortVolt.Size = new System.Drawing.Size(53, 12);
            this.labelPortVolt.TabIndex = 21;
            this.labelPortVolt.Text = "端口电压";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(225, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 20;
            this.label2.Text = "ms";
            // 
            // textBoxInterval
            // 
            this.textBoxInterval.Location = new System.Drawing.Point(181, 13);
            this.textBoxInterval.Name = "textBoxInterval";
            this.textBoxInterval.Size = new System.Drawing.Size(35, 21);
            this.textBoxInterval.TabIndex = 19;
            this.textBoxInterval.Text = "1";
            this.textBoxInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtIntegerControl_KeyPress);
            this.textBoxInterval.Leave += new System.EventHandler(this.textBoxInterval_Leave);
            // 
            // stxtInterval
            // 
            this.stxtInterval.AutoSize = true;
            this.stxtInterval.Location = new System.Drawing.Point(128, 17);
            this.stxtInterval.Name = "stxtInterval";
            this.stxtInterval.Size = new System.Drawing.Size(29, 12);
            this.stxtInterval.TabIndex = 18;
            this.stxtInterval.Text = "延时";
            // 
            // textBoxFlexibleRate
            // 
            this.textBoxFlexibleRate.Location = new System.Drawing.Point(532, 13);
            this.textBoxFlexibleRate.Name = "textBoxFlexibleRate";
            this.textBoxFlexibleRate.Size = new System.Drawing.Size(47, 21);
            this.textBoxFlexibleRate.TabIndex = 17;
            this.textBoxFlexibleRate.Text = "0";
            this.textBoxFlexibleRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxFlexibleRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtIntegerControl_KeyPress);
            this.textBoxFlexibleRate.Leave += new System.EventHandler(this.textBoxFlexibleRate_Leave);
            // 
            // stxtFlexibleRate
            // 
            this.stxtFlexibleRate.AutoSize = true;
            this.stxtFlexibleRate.Location = new System.Drawing.Point(451, 17);
            this.stxtFlexibleRate.Name = "stxtFlexibleRate";
            this.stxtFlexibleRate.Size = new System.Drawing.Size(65, 12);
            this.stxtFlexibleRate.TabIndex = 16;
            this.stxtFlexibleRate.Text = "高速波特率";
            // 
            // CombTrafMode
            // 
            this.CombTrafMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CombTrafMode.FormattingEnabled = true;
            this.CombTrafMode.Location = new System.Drawing.Point(63, 13);
            this.CombTrafMode.Name = "CombTrafMode";
            this.CombTrafMode.Size = new System.Drawing.Size(58, 20);
            this.CombTrafMode.TabIndex = 15;
            this.CombTrafMode.SelectedIndexChanged += new System.EventHandler(this.CombTrafMode_SelectedIndexChanged);
            // 
            // CombCRCSel
            // 
            this.CombCRCSel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CombCRCSel.FormattingEnabled = true;
            this.CombCRCSel.Location = new System.Drawing.Point(879, 13);
            this.CombCRCSel.Name = "CombCRCSel";
            this.CombCRCSel.Size = new System.Drawing.Size(54, 20);
            this.CombCRCSel.TabIndex = 14;
            // 
            // stxtCRCFlag
            // 
            this.stxtCRCFlag.AutoSize = true;
            this.stxtCRCFlag.Location = new System.Drawing.Point(822, 17);
            this.stxtCRCFlag.Name = "stxtCRCFlag";
            this.stxtCRCFlag.Size = new System.Drawing.Size(53, 12);
            this.stxtCRCFlag.TabIndex = 13;
            this.stxtCRCFlag.Text = "校验方式";
            // 
            // textBoxNominalRate
            // 
            this.textBoxNominalRate.Location = new System.Drawing.Point(398, 13);
            this.textBoxNominalRate.Name = "textBoxNominalRate";
            this.textBoxNominalRate.Size = new System.Drawing.Size(47, 21);
            this.textBoxNominalRate.TabIndex = 12;
            this.textBoxNominalRate.Text = "0";
            this.textBoxNominalRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxNominalRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtIntegerControl_KeyPress);
            this.textBoxNominalRate.Leave += new System.EventHandler(this.textBoxNominalRate_Leave);
            // 
            // stxtNominalRate
            // 
            this.stxtNominalRate.AutoSize = true;
            this.stxtNominalRate.Location = new System.Drawing.Point(321, 17);
            this.stxtNominalRate.Name = "stxtNominalRate";
            this.stxtNominalRate.Size = new System.Drawing.Size(65, 12);
            this.stxtNominalRate.TabIndex = 11;
            this.stxtNominalRate.Text = "数据波特率";
            // 
            // textBoxPort
            // 
            this.textBoxPort.Location = new System.Drawing.Point(279, 13);
            this.textBoxPort.Name = "textBoxPort";
            this.textBoxPort.Size = new System.Drawing.Size(35, 21);
            this.textBoxPort.TabIndex = 10;
            this.textBoxPort.Text = "1";
            this.textBoxPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.itxtIntegerControl_KeyPress);
            this.textBoxPort.Leave += new System.EventHandler(this.textBoxPort_Leave);
            // 
            // stxtPort
            // 
            this.stxtPort.AutoSize = true;
            this.stxtPort.Location = new System.Drawing.Point(246, 17);
            this.stxtPort.Name = "stxtPort";
            this.stxtPort.Size = new System.Drawing.Size(29, 12);
            this.stxtPort.TabIndex = 9;
            this.stxtPort.Text = "端口";
            // 
            // stxtBusType
            // 
            this.stxtBusType.AutoSize = true;
            this.stxtBusType.Location = new System.Drawing.Point(5, 17);
            this.stxtBusType.Name = "stxtBusType";
            this.stxtBusType.Size = new System.Drawing.Size(53, 12);
            this.stxtBusType.TabIndex = 8;
            this.stxtBusType.Text = "通讯方式";
            // 
            // stxtDBCFilePath
            // 
            this.stxtDBCFilePath.AutoSize = true;
            this.stxtDBCFilePath.Location = new System.Drawing.Point(13, 18);
            this.stxtDBCFilePath.Name = "stxtDBCFilePath";
            this.stxtDBCFilePath.Size = new System.Drawing.Size(83, 12);
            this.stxtDBCFilePath.TabIndex = 9;
            this.stxtDBCFilePath.Text = "源DBC文件路径";
            // 
            // textDBCPath
            // 
            this.textDBCPath.Enabled = false;
            this.textDBCPath.Location = new System.Drawing.Point(102, 13);
            this.textDBCPath.Name = "textDBCPath";
            this.textDBCPath.Size = new System.Drawing.Size(236, 21);
            this.textDBCPath.TabIndex = 20;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowDrop = true;
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AllowUserToResizeColumns = false;
            this.dataGridView.AllowUserToResizeRows = false;
            this.dataGridView.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Index,
            this.Address,
            this.CmdID,
            this.MsgName,
            this.SignalName,
            this.MsgSize,
            this.Watch,
            this.Switch,
            this.MultiVal,
            this.FreshRate,
            this.EnDian,
            this.DataType,
            this.ShowType,
            this.StartBit,
            this.ValidBit,
            this.Unit,
            this.Factor,
            this.Offset,
            this.WriteFlag,
            this.WriteMsg,
            this.Move});
            this.dataGridView.Location = new System.Drawing.Point(2, 45);
            this.dataGridView.Name = "dataGridView";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView.RowHeadersVisible = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(232)))), ((int)(((byte)(207)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            this.dataGridView.RowTemplate.Height = 23;
            this.dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView.Size = new System.Drawing.Size(1280, 535);
            this.dataGridView.TabIndex = 0;
            this.dataGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView_CellBeginEdit);
            this.dataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView_CellMouseDown);
            this.dataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView_CurrentCellDirtyStateChanged);
            this.dataGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            this.dataGridView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView_RowPostPaint);
            this.dataGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragDrop);
            this.dataGridView.DragOver += new System.Windows.Forms.DragEventHandler(this.dataGridView_DragOver);
            this.dataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
            this.dataGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyUp);
            this.dataGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseDown);
            this.dataGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseMove);
            this.dataGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView_MouseUp);
            // 
            // Index
            // 
            this.Index.HeaderText = "#";
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            this.Index.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Index.Width = 30;
            // 
            // Address
            // 
            this.Address.HeaderText = "地址(0x)";
            this.Address.Name = "Address";
            this.Address.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Address.Width = 45;
            // 
            // CmdID
            // 
            this.CmdID.HeaderText = "CmdID(0x)";
            this.CmdID.Name = "CmdID";
            this.CmdID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CmdID.Width = 45;
            // 
            // MsgName
            // 
            this.MsgName.HeaderText = "消息";
            this.MsgName.MaxInputLength = 32;
            this.MsgName.Name = "MsgName";
            this.MsgName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MsgName.Width = 115;
            // 
            // SignalName
            // 
            this.SignalName.HeaderText = "DBC变量名";
            this.SignalName.MaxInputLength = 32;
            this.SignalName.Name = "SignalName";
            this.SignalName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SignalName.Width = 110;
            // 
            // MsgSize
            // 
            this.MsgSize.HeaderText = "字节";
            this.MsgSize.Name = "MsgSize";
            this.MsgSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MsgSize.Width = 40;
            // 
            // Watch
            // 
            this.Watch.HeaderText = "关注";
            this.Watch.Name = "Watch";
            this.Watch.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Watch.Width = 40;
            // 
            // Switch
            // 
            this.Switch.HeaderText = "多路";
            this.Switch.Name = "Switch";
            this.Switch.ReadOnly = true;
            this.Switch.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Switch.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Switch.Width = 110;
            // 
            // MultiVal
            // 
            this.MultiVal.HeaderText = "多路值";
            this.MultiVal.Name = "MultiVal";
            this.MultiVal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MultiVal.Width = 45;
            // 
            // FreshRate
            // 
            this.FreshRate.HeaderText = "刷新频率";
            this.FreshRate.Name = "FreshRate";
            this.FreshRate.ReadOnly = true;
            this.FreshRate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.FreshRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FreshRate.Width = 60;
            // 
            // EnDian
            // 
            this.EnDian.HeaderText = "大小端";
            this.EnDian.Name = "EnDian";
            this.EnDian.ReadOnly = true;
            this.EnDian.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EnDian.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EnDian.Width = 55;
            // 
            // DataType
            // 
            this.DataType.HeaderText = "类型";
            this.DataType.Name = "DataType";
            this.DataType.ReadOnly = true;
            this.DataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.DataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DataType.Width = 55;
            // 
            // ShowType
            // 
            this.ShowType.HeaderText = "Format";
            this.ShowType.Name = "ShowType";
            this.ShowType.ReadOnly = true;
            this.ShowType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ShowType.Width = 45;
            // 
            // StartBit
            // 
            this.StartBit.HeaderText = "起始位";
            this.StartBit.MaxInputLength = 3;
            this.StartBit.Name = "StartBit";
            this.StartBit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StartBit.Width = 50;
            // 
            // ValidBit
            // 
            this.ValidBit.HeaderText = "有效位";
            this.ValidBit.MaxInputLength = 3;
            this.ValidBit.Name = "ValidBit";
            this.ValidBit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ValidBit.Width = 50;
            // 
            // Unit
            // 
            this.Unit.HeaderText = "单位";
            this.Unit.MaxInputLength = 32;
            this.Unit.Name = "Unit";
            this.Unit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Unit.Width = 45;
            // 
            // Factor
            // 
            this.Factor.HeaderText = "增益";
            this.Factor.MaxInputLength = 16;
            this.Factor.Name = "Factor";
            this.Factor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Factor.Width = 60;
            // 
            // Offset
            // 
            this.Offset.HeaderText = "偏置";
            this.Offset.MaxInputLength = 16;
            this.Offset.Name = "Offset";
            this.Offset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Offset.Width = 65;
            // 
            // WriteFlag
            // 
            this.WriteFlag.HeaderText = "写";
            this.WriteFlag.Name = "WriteFlag";
            this.WriteFlag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.WriteFlag.Width = 35;
            // 
            // WriteMsg
            // 
            this.WriteMsg.HeaderText = "写内容";
            this.WriteMsg.MaxInputLength = 128;
            this.WriteMsg.Name = "WriteMsg";
            this.WriteMsg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.WriteMsg.Width = 120;
            // 
            // Move
            // 
            this.Move.HeaderText = "↑↓";
            this.Move.Image = global::PridaLix.Properties.Resources._9AD8DEC3_8113_4860_B916_9999D9C512AE__20200507172108;
            this.Move.Name = "Move";
            this.Move.ReadOnly = true;
            this.Move.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Move.Width = 30;
            // 
            // winFormManageDBC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1286, 590);
            this.Controls.Add(this.textDBCPath);
            this.Controls.Add(this.stxtDBCFilePath);
            this.Controls.Add(this.gpbDBCPros);
            this.Controls.Add(this.dataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "winFormManageDBC";
            this.Text = "winFormDBC";
            this.Load += new System.EventHandler(this.winFormMangeDBC_Load);
            this.menuOnList.ResumeLayout(false);
            this.gpbDBCPros.ResumeLayout(false);
            this.gpbDBCPros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Static, so every instance of this form shares one value.
        /// </summary>
        static int m_btCtrlBindRow = -1;
        private class DoubleBufferListView : DataGridView
        {
            public DoubleBufferListView()
            {
                // Double buffering cuts grid flicker on repaint; UpdateStyles applies the new
                // styles at once.
                this.SetStyle(
                   ControlStyles.OptimizedDoubleBuffer |
                   ControlStyles.AllPaintingInWmPaint |
                   ControlStyles.DoubleBuffer, true); this.UpdateStyles();
            }
        }
    }
}
