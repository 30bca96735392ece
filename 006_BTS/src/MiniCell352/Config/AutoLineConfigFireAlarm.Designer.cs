namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigFireAlarm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigFireAlarm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.pnlStartFireAlarm = new System.Windows.Forms.Panel();
            this.lblFireTip = new System.Windows.Forms.Label();
            this.ckbStartFireAlarm = new System.Windows.Forms.CheckBox();
            this.lblFireAlarmPort = new System.Windows.Forms.Label();
            this.lblFireAlarmIP = new System.Windows.Forms.Label();
            this.txtFireAlarmPort = new CommonCtrl.LimitTextBox();
            this.txtFireAlarmIP = new CommonCtrl.LimitTextBox();
            this.grpCommTerminal = new CommonCtrl.GroupBoxExBorder();
            this.ckbIs1230 = new System.Windows.Forms.CheckBox();
            this.pnlFireAlarmAutoLineRemark = new CommonCtrl.PanelExBorder();
            this.txtFireAlarmAutoLineRemark = new CommonCtrl.LimitTextBox();
            this.lblFireAlarmAutoLineRemark = new System.Windows.Forms.Label();
            this.pnlAutoSpray = new CommonCtrl.PanelExBorder();
            this.ckbAutoSpray = new System.Windows.Forms.CheckBox();
            this.pnlModbus = new CommonCtrl.PanelExBorder();
            this.txtModbusAddr = new CommonCtrl.LimitTextBox();
            this.lblModbusAddr = new System.Windows.Forms.Label();
            this.pnlPCandLine = new CommonCtrl.PanelExBorder();
            this.txtLineNo = new CommonCtrl.LimitTextBox();
            this.lblLineNo = new System.Windows.Forms.Label();
            this.txtPCNo = new CommonCtrl.LimitTextBox();
            this.lblPCNo = new System.Windows.Forms.Label();
            this.grpLocationMappingTable = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewLocationMappingTable = new CommonCtrl.DataGridViewNF();
            this.colDeviceID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLayer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colfree = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlDetailsLog = new CommonCtrl.PanelExBorder();
            this.ckbDetailsLog = new System.Windows.Forms.CheckBox();
            this.pnlUseHeartBeat = new CommonCtrl.PanelExBorder();
            this.txtHeartBeatCycle = new CommonCtrl.LimitTextBox();
            this.ckbUseHeartBeat = new System.Windows.Forms.CheckBox();
            this.pnlFireAlarmIntervalTime = new CommonCtrl.PanelExBorder();
            this.ckbMachineSpray = new System.Windows.Forms.CheckBox();
            this.lblFireAlarmIntervalTime = new System.Windows.Forms.Label();
            this.txtFireAlarmIntervalTime = new CommonCtrl.LimitTextBox();
            this.pnlGasCylinderAbnormality = new CommonCtrl.PanelExBorder();
            this.lblCylinderAbnormalityUpperLimit = new System.Windows.Forms.Label();
            this.lblCylinderAbnormalityUpper = new System.Windows.Forms.Label();
            this.lblCylinderAbnormalityLowerLimit = new System.Windows.Forms.Label();
            this.txtCylinderAbnormalityUpper = new CommonCtrl.LimitTextBox();
            this.lblCylinderAbnormalityLower = new System.Windows.Forms.Label();
            this.txtCylinderAbnormalityLower = new CommonCtrl.LimitTextBox();
            this.grpHeartbeatFunctionSelection = new CommonCtrl.GroupBoxExBorder();
            this.rbCylinderValue = new System.Windows.Forms.RadioButton();
            this.rbHeartbeatPackage = new System.Windows.Forms.RadioButton();
            this.pnlL52selectMode = new CommonCtrl.PanelExBorder();
            this.rbTCP_52 = new System.Windows.Forms.RadioButton();
            this.rbTCP = new System.Windows.Forms.RadioButton();
            this.rbModBus_52 = new System.Windows.Forms.RadioButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.grpLocationValveTable = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewLocationValveTable = new CommonCtrl.DataGridViewNF();
            this.colLocation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSprayValve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAirValve = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpPLCAddressTable = new CommonCtrl.GroupBoxExBorder();
            this.lblFirePlc1 = new System.Windows.Forms.Label();
            this.txtFirePort = new CommonCtrl.LimitTextBox();
            this.lblPort5 = new System.Windows.Forms.Label();
            this.txtFireIP = new CommonCtrl.LimitTextBox();
            this.lblPressPlc4 = new System.Windows.Forms.Label();
            this.txtPressPort4 = new CommonCtrl.LimitTextBox();
            this.lblPort4 = new System.Windows.Forms.Label();
            this.txtPressIP4 = new CommonCtrl.LimitTextBox();
            this.lblPressPlc3 = new System.Windows.Forms.Label();
            this.txtPressPort3 = new CommonCtrl.LimitTextBox();
            this.lblPort3 = new System.Windows.Forms.Label();
            this.txtPressIP3 = new CommonCtrl.LimitTextBox();
            this.lblPressPlc2 = new System.Windows.Forms.Label();
            this.txtPressPort2 = new CommonCtrl.LimitTextBox();
            this.lblPort2 = new System.Windows.Forms.Label();
            this.txtPressIP2 = new CommonCtrl.LimitTextBox();
            this.lblPressPlc1 = new System.Windows.Forms.Label();
            this.txtPressPort1 = new CommonCtrl.LimitTextBox();
            this.lblPort1 = new System.Windows.Forms.Label();
            this.txtPressIP1 = new CommonCtrl.LimitTextBox();
            this.pnlStartFireAlarm_TJ_Space = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ckbStartFireAlarm_TJ_Space = new System.Windows.Forms.CheckBox();
            this.panServerPort = new CommonCtrl.PanelExBorder();
            this.txtClientNum = new CommonCtrl.LimitTextBox();
            this.lblClientNum = new System.Windows.Forms.Label();
            this.txtServerPort = new CommonCtrl.LimitTextBox();
            this.lalServerPort = new System.Windows.Forms.Label();
            this.grpAHLS = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewAHLSFire = new CommonCtrl.DataGridViewNF();
            this.colFixID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSprayID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlConnectStatus = new CommonCtrl.PanelExBorder();
            this.lblConnect = new System.Windows.Forms.Label();
            this.txtConnect = new CommonCtrl.LimitTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.panelUseNewPic = new CommonCtrl.PanelExBorder();
            this.ckUseNewInterFace = new System.Windows.Forms.CheckBox();
            this.pnlStartFireAlarm.SuspendLayout();
            this.grpCommTerminal.SuspendLayout();
            this.pnlFireAlarmAutoLineRemark.SuspendLayout();
            this.pnlAutoSpray.SuspendLayout();
            this.pnlModbus.SuspendLayout();
            this.pnlPCandLine.SuspendLayout();
            this.grpLocationMappingTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLocationMappingTable)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlDetailsLog.SuspendLayout();
            this.pnlUseHeartBeat.SuspendLayout();
            this.pnlFireAlarmIntervalTime.SuspendLayout();
            this.pnlGasCylinderAbnormality.SuspendLayout();
            this.grpHeartbeatFunctionSelection.SuspendLayout();
            this.pnlL52selectMode.SuspendLayout();
            this.grpLocationValveTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLocationValveTable)).BeginInit();
            this.grpPLCAddressTable.SuspendLayout();
            this.pnlStartFireAlarm_TJ_Space.SuspendLayout();
            this.panServerPort.SuspendLayout();
            this.grpAHLS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAHLSFire)).BeginInit();
            this.pnlConnectStatus.SuspendLayout();
            this.panelUseNewPic.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlStartFireAlarm
            // 
            this.pnlStartFireAlarm.Controls.Add(this.lblFireTip);
            this.pnlStartFireAlarm.Controls.Add(this.ckbStartFireAlarm);
            this.pnlStartFireAlarm.Location = new System.Drawing.Point(10, 6);
            this.pnlStartFireAlarm.Name = "pnlStartFireAlarm";
            this.pnlStartFireAlarm.Size = new System.Drawing.Size(411, 32);
            this.pnlStartFireAlarm.TabIndex = 45;
            // 
            // lblFireTip
            // 
            this.lblFireTip.AutoSize = true;
            this.lblFireTip.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblFireTip.Location = new System.Drawing.Point(171, 11);
            this.lblFireTip.Name = "lblFireTip";
            this.lblFireTip.Size = new System.Drawing.Size(185, 12);
            this.lblFireTip.TabIndex = 46;
            this.lblFireTip.Text = "火警参数修改后，重启客户端有效";
            // 
            // ckbStartFireAlarm
            // 
            this.ckbStartFireAlarm.AutoSize = true;
            this.ckbStartFireAlarm.Location = new System.Drawing.Point(14, 10);
            this.ckbStartFireAlarm.Name = "ckbStartFireAlarm";
            this.ckbStartFireAlarm.Size = new System.Drawing.Size(120, 16);
            this.ckbStartFireAlarm.TabIndex = 45;
            this.ckbStartFireAlarm.Text = "是否启用火警功能";
            this.ckbStartFireAlarm.UseVisualStyleBackColor = true;
            // 
            // lblFireAlarmPort
            // 
            this.lblFireAlarmPort.AutoSize = true;
            this.lblFireAlarmPort.Location = new System.Drawing.Point(177, 20);
            this.lblFireAlarmPort.Name = "lblFireAlarmPort";
            this.lblFireAlarmPort.Size = new System.Drawing.Size(35, 17);
            this.lblFireAlarmPort.TabIndex = 6;
            this.lblFireAlarmPort.Text = "端口:";
            // 
            // lblFireAlarmIP
            // 
            this.lblFireAlarmIP.AutoSize = true;
            this.lblFireAlarmIP.Location = new System.Drawing.Point(8, 20);
            this.lblFireAlarmIP.Name = "lblFireAlarmIP";
            this.lblFireAlarmIP.Size = new System.Drawing.Size(22, 17);
            this.lblFireAlarmIP.TabIndex = 4;
            this.lblFireAlarmIP.Text = "IP:";
            // 
            // txtFireAlarmPort
            // 
            this.txtFireAlarmPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFireAlarmPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFireAlarmPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFireAlarmPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFireAlarmPort.Location = new System.Drawing.Point(217, 15);
            this.txtFireAlarmPort.Name = "txtFireAlarmPort";
            this.txtFireAlarmPort.Size = new System.Drawing.Size(70, 23);
            this.txtFireAlarmPort.TabIndex = 49;
            this.txtFireAlarmPort.Text = "8081";
            this.txtFireAlarmPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFireAlarmPort.TextEncode")));
            this.txtFireAlarmPort.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // txtFireAlarmIP
            // 
            this.txtFireAlarmIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFireAlarmIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFireAlarmIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFireAlarmIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFireAlarmIP.Location = new System.Drawing.Point(37, 17);
            this.txtFireAlarmIP.Name = "txtFireAlarmIP";
            this.txtFireAlarmIP.Size = new System.Drawing.Size(124, 23);
            this.txtFireAlarmIP.TabIndex = 50;
            this.txtFireAlarmIP.Text = "127.0.0.1";
            this.txtFireAlarmIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFireAlarmIP.TextEncode")));
            this.txtFireAlarmIP.TextInputType = CommonCtrl.LimitTextBox.InputType.IP;
            // 
            // grpCommTerminal
            // 
            this.grpCommTerminal.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpCommTerminal.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpCommTerminal.Controls.Add(this.ckbIs1230);
            this.grpCommTerminal.Controls.Add(this.lblFireAlarmIP);
            this.grpCommTerminal.Controls.Add(this.txtFireAlarmPort);
            this.grpCommTerminal.Controls.Add(this.lblFireAlarmPort);
            this.grpCommTerminal.Controls.Add(this.txtFireAlarmIP);
            this.grpCommTerminal.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpCommTerminal.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpCommTerminal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpCommTerminal.Location = new System.Drawing.Point(7, 75);
            this.grpCommTerminal.Name = "grpCommTerminal";
            this.grpCommTerminal.Size = new System.Drawing.Size(414, 48);
            this.grpCommTerminal.TabIndex = 51;
            this.grpCommTerminal.TabStop = false;
            // 
            // ckbIs1230
            // 
            this.ckbIs1230.AutoSize = true;
            this.ckbIs1230.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.ckbIs1230.Location = new System.Drawing.Point(11, 1);
            this.ckbIs1230.Name = "ckbIs1230";
            this.ckbIs1230.Size = new System.Drawing.Size(115, 21);
            this.ckbIs1230.TabIndex = 51;
            this.ckbIs1230.Text = "是否与1230通讯";
            this.ckbIs1230.UseVisualStyleBackColor = true;
            // 
            // pnlFireAlarmAutoLineRemark
            // 
            this.pnlFireAlarmAutoLineRemark.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlFireAlarmAutoLineRemark.Controls.Add(this.txtFireAlarmAutoLineRemark);
            this.pnlFireAlarmAutoLineRemark.Controls.Add(this.lblFireAlarmAutoLineRemark);
            this.pnlFireAlarmAutoLineRemark.Location = new System.Drawing.Point(7, 129);
            this.pnlFireAlarmAutoLineRemark.Name = "pnlFireAlarmAutoLineRemark";
            this.pnlFireAlarmAutoLineRemark.Size = new System.Drawing.Size(414, 32);
            this.pnlFireAlarmAutoLineRemark.TabIndex = 52;
            // 
            // txtFireAlarmAutoLineRemark
            // 
            this.txtFireAlarmAutoLineRemark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFireAlarmAutoLineRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFireAlarmAutoLineRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFireAlarmAutoLineRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFireAlarmAutoLineRemark.Location = new System.Drawing.Point(167, 6);
            this.txtFireAlarmAutoLineRemark.Name = "txtFireAlarmAutoLineRemark";
            this.txtFireAlarmAutoLineRemark.Size = new System.Drawing.Size(224, 23);
            this.txtFireAlarmAutoLineRemark.TabIndex = 53;
            this.txtFireAlarmAutoLineRemark.Text = "L52";
            this.txtFireAlarmAutoLineRemark.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFireAlarmAutoLineRemark.TextEncode")));
            // 
            // lblFireAlarmAutoLineRemark
            // 
            this.lblFireAlarmAutoLineRemark.AutoSize = true;
            this.lblFireAlarmAutoLineRemark.Location = new System.Drawing.Point(12, 9);
            this.lblFireAlarmAutoLineRemark.Name = "lblFireAlarmAutoLineRemark";
            this.lblFireAlarmAutoLineRemark.Size = new System.Drawing.Size(149, 12);
            this.lblFireAlarmAutoLineRemark.TabIndex = 52;
            this.lblFireAlarmAutoLineRemark.Text = "产线备注(如N2 X区 XX拉):";
            // 
            // pnlAutoSpray
            // 
            this.pnlAutoSpray.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlAutoSpray.Controls.Add(this.ckbAutoSpray);
            this.pnlAutoSpray.Location = new System.Drawing.Point(7, 167);
            this.pnlAutoSpray.Name = "pnlAutoSpray";
            this.pnlAutoSpray.Size = new System.Drawing.Size(414, 32);
            this.pnlAutoSpray.TabIndex = 53;
            // 
            // ckbAutoSpray
            // 
            this.ckbAutoSpray.AutoSize = true;
            this.ckbAutoSpray.Location = new System.Drawing.Point(11, 8);
            this.ckbAutoSpray.Name = "ckbAutoSpray";
            this.ckbAutoSpray.Size = new System.Drawing.Size(348, 16);
            this.ckbAutoSpray.TabIndex = 46;
            this.ckbAutoSpray.Text = "触发自动喷淋模式 是否直接喷淋(不直接喷淋 则为手动喷淋)";
            this.ckbAutoSpray.UseVisualStyleBackColor = true;
            // 
            // pnlModbus
            // 
            this.pnlModbus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlModbus.Controls.Add(this.txtModbusAddr);
            this.pnlModbus.Controls.Add(this.lblModbusAddr);
            this.pnlModbus.Location = new System.Drawing.Point(7, 207);
            this.pnlModbus.Name = "pnlModbus";
            this.pnlModbus.Size = new System.Drawing.Size(414, 32);
            this.pnlModbus.TabIndex = 54;
            // 
            // txtModbusAddr
            // 
            this.txtModbusAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtModbusAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtModbusAddr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtModbusAddr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtModbusAddr.Location = new System.Drawing.Point(95, 6);
            this.txtModbusAddr.Max = 255D;
            this.txtModbusAddr.Min = 0D;
            this.txtModbusAddr.Name = "txtModbusAddr";
            this.txtModbusAddr.Size = new System.Drawing.Size(78, 23);
            this.txtModbusAddr.TabIndex = 51;
            this.txtModbusAddr.Text = "0";
            this.txtModbusAddr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtModbusAddr.TextEncode")));
            this.txtModbusAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblModbusAddr
            // 
            this.lblModbusAddr.AutoSize = true;
            this.lblModbusAddr.Location = new System.Drawing.Point(12, 11);
            this.lblModbusAddr.Name = "lblModbusAddr";
            this.lblModbusAddr.Size = new System.Drawing.Size(77, 12);
            this.lblModbusAddr.TabIndex = 50;
            this.lblModbusAddr.Text = "modbus_Addr:";
            // 
            // pnlPCandLine
            // 
            this.pnlPCandLine.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlPCandLine.Controls.Add(this.txtLineNo);
            this.pnlPCandLine.Controls.Add(this.lblLineNo);
            this.pnlPCandLine.Controls.Add(this.txtPCNo);
            this.pnlPCandLine.Controls.Add(this.lblPCNo);
            this.pnlPCandLine.Location = new System.Drawing.Point(7, 245);
            this.pnlPCandLine.Name = "pnlPCandLine";
            this.pnlPCandLine.Size = new System.Drawing.Size(414, 32);
            this.pnlPCandLine.TabIndex = 55;
            // 
            // txtLineNo
            // 
            this.txtLineNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLineNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLineNo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLineNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLineNo.Location = new System.Drawing.Point(213, 6);
            this.txtLineNo.Max = 9999D;
            this.txtLineNo.Min = 0D;
            this.txtLineNo.Name = "txtLineNo";
            this.txtLineNo.Size = new System.Drawing.Size(74, 23);
            this.txtLineNo.TabIndex = 53;
            this.txtLineNo.Text = "0";
            this.txtLineNo.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLineNo.TextEncode")));
            this.txtLineNo.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblLineNo
            // 
            this.lblLineNo.AutoSize = true;
            this.lblLineNo.Location = new System.Drawing.Point(165, 11);
            this.lblLineNo.Name = "lblLineNo";
            this.lblLineNo.Size = new System.Drawing.Size(47, 12);
            this.lblLineNo.TabIndex = 52;
            this.lblLineNo.Text = "LineNo:";
            // 
            // txtPCNo
            // 
            this.txtPCNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPCNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPCNo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPCNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPCNo.Location = new System.Drawing.Point(53, 6);
            this.txtPCNo.Max = 9999D;
            this.txtPCNo.Min = 0D;
            this.txtPCNo.Name = "txtPCNo";
            this.txtPCNo.Size = new System.Drawing.Size(78, 23);
            this.txtPCNo.TabIndex = 51;
            this.txtPCNo.Text = "0";
            this.txtPCNo.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPCNo.TextEncode")));
            this.txtPCNo.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblPCNo
            // 
            this.lblPCNo.AutoSize = true;
            this.lblPCNo.Location = new System.Drawing.Point(12, 11);
            this.lblPCNo.Name = "lblPCNo";
            this.lblPCNo.Size = new System.Drawing.Size(35, 12);
            this.lblPCNo.TabIndex = 50;
            this.lblPCNo.Text = "PCNo:";
            // 
            // grpLocationMappingTable
            // 
            this.grpLocationMappingTable.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpLocationMappingTable.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpLocationMappingTable.Controls.Add(this.dataGridViewLocationMappingTable);
            this.grpLocationMappingTable.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpLocationMappingTable.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpLocationMappingTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpLocationMappingTable.Location = new System.Drawing.Point(7, 285);
            this.grpLocationMappingTable.Name = "grpLocationMappingTable";
            this.grpLocationMappingTable.Size = new System.Drawing.Size(414, 192);
            this.grpLocationMappingTable.TabIndex = 70;
            this.grpLocationMappingTable.TabStop = false;
            this.grpLocationMappingTable.Text = "库位映射关系表";
            // 
            // dataGridViewLocationMappingTable
            // 
            this.dataGridViewLocationMappingTable.AllowUserToResizeRows = false;
            this.dataGridViewLocationMappingTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewLocationMappingTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewLocationMappingTable.bIntervalColor = false;
            this.dataGridViewLocationMappingTable.bNeedDisableGray = false;
            this.dataGridViewLocationMappingTable.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLocationMappingTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLocationMappingTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewLocationMappingTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLocationMappingTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDeviceID,
            this.colUnit,
            this.colRow,
            this.colColumn,
            this.colLayer,
            this.colfree});
            this.dataGridViewLocationMappingTable.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLocationMappingTable.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewLocationMappingTable.EnableHeadersVisualStyles = false;
            this.dataGridViewLocationMappingTable.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewLocationMappingTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewLocationMappingTable.Location = new System.Drawing.Point(3, 17);
            this.dataGridViewLocationMappingTable.Name = "dataGridViewLocationMappingTable";
            this.dataGridViewLocationMappingTable.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLocationMappingTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLocationMappingTable.RowHeadersVisible = false;
            this.dataGridViewLocationMappingTable.RowTemplate.Height = 23;
            this.dataGridViewLocationMappingTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLocationMappingTable.Size = new System.Drawing.Size(408, 169);
            this.dataGridViewLocationMappingTable.TabIndex = 7;
            // 
            // colDeviceID
            // 
            this.colDeviceID.HeaderText = "设备号";
            this.colDeviceID.Name = "colDeviceID";
            this.colDeviceID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colDeviceID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDeviceID.Width = 50;
            // 
            // colUnit
            // 
            this.colUnit.HeaderText = "单元号";
            this.colUnit.Name = "colUnit";
            this.colUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 50;
            // 
            // colRow
            // 
            this.colRow.HeaderText = "排";
            this.colRow.Name = "colRow";
            this.colRow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRow.Width = 50;
            // 
            // colColumn
            // 
            this.colColumn.HeaderText = "列";
            this.colColumn.Name = "colColumn";
            this.colColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colColumn.Width = 50;
            // 
            // colLayer
            // 
            this.colLayer.HeaderText = "层";
            this.colLayer.Name = "colLayer";
            this.colLayer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLayer.Width = 50;
            // 
            // colfree
            // 
            this.colfree.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colfree.HeaderText = "";
            this.colfree.Name = "colfree";
            this.colfree.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(113, 26);
            // 
            // ToolStripDelete
            // 
            this.ToolStripDelete.Name = "ToolStripDelete";
            this.ToolStripDelete.Size = new System.Drawing.Size(112, 22);
            this.ToolStripDelete.Text = "删除行";
            this.ToolStripDelete.Click += new System.EventHandler(this.ToolStripDelete_Click);
            // 
            // pnlDetailsLog
            // 
            this.pnlDetailsLog.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlDetailsLog.Controls.Add(this.ckbDetailsLog);
            this.pnlDetailsLog.Location = new System.Drawing.Point(7, 483);
            this.pnlDetailsLog.Name = "pnlDetailsLog";
            this.pnlDetailsLog.Size = new System.Drawing.Size(411, 32);
            this.pnlDetailsLog.TabIndex = 57;
            // 
            // ckbDetailsLog
            // 
            this.ckbDetailsLog.AutoSize = true;
            this.ckbDetailsLog.Location = new System.Drawing.Point(10, 8);
            this.ckbDetailsLog.Name = "ckbDetailsLog";
            this.ckbDetailsLog.Size = new System.Drawing.Size(120, 16);
            this.ckbDetailsLog.TabIndex = 47;
            this.ckbDetailsLog.Text = "是否打印详细日志";
            this.ckbDetailsLog.UseVisualStyleBackColor = true;
            // 
            // pnlUseHeartBeat
            // 
            this.pnlUseHeartBeat.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlUseHeartBeat.Controls.Add(this.txtHeartBeatCycle);
            this.pnlUseHeartBeat.Controls.Add(this.ckbUseHeartBeat);
            this.pnlUseHeartBeat.Location = new System.Drawing.Point(7, 521);
            this.pnlUseHeartBeat.Name = "pnlUseHeartBeat";
            this.pnlUseHeartBeat.Size = new System.Drawing.Size(411, 32);
            this.pnlUseHeartBeat.TabIndex = 58;
            // 
            // txtHeartBeatCycle
            // 
            this.txtHeartBeatCycle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtHeartBeatCycle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHeartBeatCycle.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtHeartBeatCycle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtHeartBeatCycle.Location = new System.Drawing.Point(262, 6);
            this.txtHeartBeatCycle.Max = 600D;
            this.txtHeartBeatCycle.Min = 3D;
            this.txtHeartBeatCycle.Name = "txtHeartBeatCycle";
            this.txtHeartBeatCycle.Size = new System.Drawing.Size(82, 23);
            this.txtHeartBeatCycle.TabIndex = 54;
            this.txtHeartBeatCycle.Text = "5";
            this.txtHeartBeatCycle.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtHeartBeatCycle.TextEncode")));
            this.txtHeartBeatCycle.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // ckbUseHeartBeat
            // 
            this.ckbUseHeartBeat.AutoSize = true;
            this.ckbUseHeartBeat.Location = new System.Drawing.Point(10, 8);
            this.ckbUseHeartBeat.Name = "ckbUseHeartBeat";
            this.ckbUseHeartBeat.Size = new System.Drawing.Size(246, 16);
            this.ckbUseHeartBeat.TabIndex = 47;
            this.ckbUseHeartBeat.Text = "是否使用心跳包功能,心跳周期(3-600 s):";
            this.ckbUseHeartBeat.UseVisualStyleBackColor = true;
            // 
            // pnlFireAlarmIntervalTime
            // 
            this.pnlFireAlarmIntervalTime.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlFireAlarmIntervalTime.Controls.Add(this.ckbMachineSpray);
            this.pnlFireAlarmIntervalTime.Controls.Add(this.lblFireAlarmIntervalTime);
            this.pnlFireAlarmIntervalTime.Controls.Add(this.txtFireAlarmIntervalTime);
            this.pnlFireAlarmIntervalTime.Location = new System.Drawing.Point(7, 559);
            this.pnlFireAlarmIntervalTime.Name = "pnlFireAlarmIntervalTime";
            this.pnlFireAlarmIntervalTime.Size = new System.Drawing.Size(411, 56);
            this.pnlFireAlarmIntervalTime.TabIndex = 71;
            // 
            // ckbMachineSpray
            // 
            this.ckbMachineSpray.AutoSize = true;
            this.ckbMachineSpray.Location = new System.Drawing.Point(10, 32);
            this.ckbMachineSpray.Name = "ckbMachineSpray";
            this.ckbMachineSpray.Size = new System.Drawing.Size(72, 16);
            this.ckbMachineSpray.TabIndex = 56;
            this.ckbMachineSpray.Text = "整机喷淋";
            this.toolTip1.SetToolTip(this.ckbMachineSpray, "整机喷淋，在整机(设备)下所有通道中，连续出现火警信息时，在设置的间隔时间内，不再发送火警喷淋。");
            this.ckbMachineSpray.UseVisualStyleBackColor = true;
            // 
            // lblFireAlarmIntervalTime
            // 
            this.lblFireAlarmIntervalTime.AutoSize = true;
            this.lblFireAlarmIntervalTime.Location = new System.Drawing.Point(10, 12);
            this.lblFireAlarmIntervalTime.Name = "lblFireAlarmIntervalTime";
            this.lblFireAlarmIntervalTime.Size = new System.Drawing.Size(305, 12);
            this.lblFireAlarmIntervalTime.TabIndex = 55;
            this.lblFireAlarmIntervalTime.Text = "喷淋后设定时间内不再进行第二次喷淋动作（0-6000 s）";
            // 
            // txtFireAlarmIntervalTime
            // 
            this.txtFireAlarmIntervalTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFireAlarmIntervalTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFireAlarmIntervalTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFireAlarmIntervalTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFireAlarmIntervalTime.Location = new System.Drawing.Point(262, 32);
            this.txtFireAlarmIntervalTime.Max = 6000D;
            this.txtFireAlarmIntervalTime.Min = 0D;
            this.txtFireAlarmIntervalTime.Name = "txtFireAlarmIntervalTime";
            this.txtFireAlarmIntervalTime.Size = new System.Drawing.Size(82, 23);
            this.txtFireAlarmIntervalTime.TabIndex = 54;
            this.txtFireAlarmIntervalTime.Text = "10";
            this.txtFireAlarmIntervalTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFireAlarmIntervalTime.TextEncode")));
            this.txtFireAlarmIntervalTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // pnlGasCylinderAbnormality
            // 
            this.pnlGasCylinderAbnormality.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlGasCylinderAbnormality.Controls.Add(this.lblCylinderAbnormalityUpperLimit);
            this.pnlGasCylinderAbnormality.Controls.Add(this.lblCylinderAbnormalityUpper);
            this.pnlGasCylinderAbnormality.Controls.Add(this.lblCylinderAbnormalityLowerLimit);
            this.pnlGasCylinderAbnormality.Controls.Add(this.txtCylinderAbnormalityUpper);
            this.pnlGasCylinderAbnormality.Controls.Add(this.lblCylinderAbnormalityLower);
            this.pnlGasCylinderAbnormality.Controls.Add(this.txtCylinderAbnormalityLower);
            this.pnlGasCylinderAbnormality.Location = new System.Drawing.Point(7, 623);
            this.pnlGasCylinderAbnormality.Name = "pnlGasCylinderAbnormality";
            this.pnlGasCylinderAbnormality.Size = new System.Drawing.Size(411, 56);
            this.pnlGasCylinderAbnormality.TabIndex = 59;
            // 
            // lblCylinderAbnormalityUpperLimit
            // 
            this.lblCylinderAbnormalityUpperLimit.AutoSize = true;
            this.lblCylinderAbnormalityUpperLimit.Location = new System.Drawing.Point(167, 12);
            this.lblCylinderAbnormalityUpperLimit.Name = "lblCylinderAbnormalityUpperLimit";
            this.lblCylinderAbnormalityUpperLimit.Size = new System.Drawing.Size(29, 12);
            this.lblCylinderAbnormalityUpperLimit.TabIndex = 56;
            this.lblCylinderAbnormalityUpperLimit.Text = "异常";
            // 
            // lblCylinderAbnormalityUpper
            // 
            this.lblCylinderAbnormalityUpper.AutoSize = true;
            this.lblCylinderAbnormalityUpper.Location = new System.Drawing.Point(12, 12);
            this.lblCylinderAbnormalityUpper.Name = "lblCylinderAbnormalityUpper";
            this.lblCylinderAbnormalityUpper.Size = new System.Drawing.Size(59, 12);
            this.lblCylinderAbnormalityUpper.TabIndex = 55;
            this.lblCylinderAbnormalityUpper.Text = "气瓶值 >=";
            // 
            // lblCylinderAbnormalityLowerLimit
            // 
            this.lblCylinderAbnormalityLowerLimit.AutoSize = true;
            this.lblCylinderAbnormalityLowerLimit.Location = new System.Drawing.Point(167, 35);
            this.lblCylinderAbnormalityLowerLimit.Name = "lblCylinderAbnormalityLowerLimit";
            this.lblCylinderAbnormalityLowerLimit.Size = new System.Drawing.Size(29, 12);
            this.lblCylinderAbnormalityLowerLimit.TabIndex = 75;
            this.lblCylinderAbnormalityLowerLimit.Text = "异常";
            // 
            // txtCylinderAbnormalityUpper
            // 
            this.txtCylinderAbnormalityUpper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCylinderAbnormalityUpper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCylinderAbnormalityUpper.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCylinderAbnormalityUpper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCylinderAbnormalityUpper.Location = new System.Drawing.Point(79, 9);
            this.txtCylinderAbnormalityUpper.Max = 999999D;
            this.txtCylinderAbnormalityUpper.Min = -999999D;
            this.txtCylinderAbnormalityUpper.Name = "txtCylinderAbnormalityUpper";
            this.txtCylinderAbnormalityUpper.Size = new System.Drawing.Size(82, 23);
            this.txtCylinderAbnormalityUpper.TabIndex = 54;
            this.txtCylinderAbnormalityUpper.Text = "-1000";
            this.txtCylinderAbnormalityUpper.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCylinderAbnormalityUpper.TextEncode")));
            this.txtCylinderAbnormalityUpper.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblCylinderAbnormalityLower
            // 
            this.lblCylinderAbnormalityLower.AutoSize = true;
            this.lblCylinderAbnormalityLower.Location = new System.Drawing.Point(12, 35);
            this.lblCylinderAbnormalityLower.Name = "lblCylinderAbnormalityLower";
            this.lblCylinderAbnormalityLower.Size = new System.Drawing.Size(59, 12);
            this.lblCylinderAbnormalityLower.TabIndex = 74;
            this.lblCylinderAbnormalityLower.Text = "气瓶值 <=";
            // 
            // txtCylinderAbnormalityLower
            // 
            this.txtCylinderAbnormalityLower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCylinderAbnormalityLower.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCylinderAbnormalityLower.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCylinderAbnormalityLower.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCylinderAbnormalityLower.Location = new System.Drawing.Point(79, 32);
            this.txtCylinderAbnormalityLower.Max = 999999D;
            this.txtCylinderAbnormalityLower.Min = -999999D;
            this.txtCylinderAbnormalityLower.Name = "txtCylinderAbnormalityLower";
            this.txtCylinderAbnormalityLower.Size = new System.Drawing.Size(82, 23);
            this.txtCylinderAbnormalityLower.TabIndex = 73;
            this.txtCylinderAbnormalityLower.Text = "-100";
            this.txtCylinderAbnormalityLower.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCylinderAbnormalityLower.TextEncode")));
            this.txtCylinderAbnormalityLower.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // grpHeartbeatFunctionSelection
            // 
            this.grpHeartbeatFunctionSelection.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpHeartbeatFunctionSelection.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpHeartbeatFunctionSelection.Controls.Add(this.rbCylinderValue);
            this.grpHeartbeatFunctionSelection.Controls.Add(this.rbHeartbeatPackage);
            this.grpHeartbeatFunctionSelection.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpHeartbeatFunctionSelection.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpHeartbeatFunctionSelection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpHeartbeatFunctionSelection.Location = new System.Drawing.Point(7, 682);
            this.grpHeartbeatFunctionSelection.Name = "grpHeartbeatFunctionSelection";
            this.grpHeartbeatFunctionSelection.Size = new System.Drawing.Size(411, 43);
            this.grpHeartbeatFunctionSelection.TabIndex = 72;
            this.grpHeartbeatFunctionSelection.TabStop = false;
            this.grpHeartbeatFunctionSelection.Text = "心跳功能选择";
            // 
            // rbCylinderValue
            // 
            this.rbCylinderValue.AutoSize = true;
            this.rbCylinderValue.Location = new System.Drawing.Point(102, 21);
            this.rbCylinderValue.Name = "rbCylinderValue";
            this.rbCylinderValue.Size = new System.Drawing.Size(62, 21);
            this.rbCylinderValue.TabIndex = 1;
            this.rbCylinderValue.Text = "气瓶值";
            this.rbCylinderValue.UseVisualStyleBackColor = true;
            // 
            // rbHeartbeatPackage
            // 
            this.rbHeartbeatPackage.AutoSize = true;
            this.rbHeartbeatPackage.Checked = true;
            this.rbHeartbeatPackage.Location = new System.Drawing.Point(14, 21);
            this.rbHeartbeatPackage.Name = "rbHeartbeatPackage";
            this.rbHeartbeatPackage.Size = new System.Drawing.Size(62, 21);
            this.rbHeartbeatPackage.TabIndex = 0;
            this.rbHeartbeatPackage.TabStop = true;
            this.rbHeartbeatPackage.Text = "心跳包";
            this.rbHeartbeatPackage.UseVisualStyleBackColor = true;
            // 
            // pnlL52selectMode
            // 
            this.pnlL52selectMode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlL52selectMode.Controls.Add(this.rbTCP_52);
            this.pnlL52selectMode.Controls.Add(this.rbTCP);
            this.pnlL52selectMode.Controls.Add(this.rbModBus_52);
            this.pnlL52selectMode.Location = new System.Drawing.Point(7, 731);
            this.pnlL52selectMode.Name = "pnlL52selectMode";
            this.pnlL52selectMode.Size = new System.Drawing.Size(411, 32);
            this.pnlL52selectMode.TabIndex = 74;
            // 
            // rbTCP_52
            // 
            this.rbTCP_52.AutoSize = true;
            this.rbTCP_52.Location = new System.Drawing.Point(155, 8);
            this.rbTCP_52.Name = "rbTCP_52";
            this.rbTCP_52.Size = new System.Drawing.Size(59, 16);
            this.rbTCP_52.TabIndex = 4;
            this.rbTCP_52.Text = "TCP_52";
            this.rbTCP_52.UseVisualStyleBackColor = true;
            this.rbTCP_52.CheckedChanged += new System.EventHandler(this.rbTCP_52_CheckedChanged);
            // 
            // rbTCP
            // 
            this.rbTCP.AutoSize = true;
            this.rbTCP.Location = new System.Drawing.Point(102, 8);
            this.rbTCP.Name = "rbTCP";
            this.rbTCP.Size = new System.Drawing.Size(41, 16);
            this.rbTCP.TabIndex = 3;
            this.rbTCP.Text = "TCP";
            this.rbTCP.UseVisualStyleBackColor = true;
            this.rbTCP.CheckedChanged += new System.EventHandler(this.rbTCP_CheckedChanged);
            // 
            // rbModBus_52
            // 
            this.rbModBus_52.AutoSize = true;
            this.rbModBus_52.Checked = true;
            this.rbModBus_52.Location = new System.Drawing.Point(14, 8);
            this.rbModBus_52.Name = "rbModBus_52";
            this.rbModBus_52.Size = new System.Drawing.Size(77, 16);
            this.rbModBus_52.TabIndex = 2;
            this.rbModBus_52.TabStop = true;
            this.rbModBus_52.Text = "ModBus_52";
            this.rbModBus_52.UseVisualStyleBackColor = true;
            this.rbModBus_52.CheckedChanged += new System.EventHandler(this.rbModBus_CheckedChanged);
            // 
            // grpLocationValveTable
            // 
            this.grpLocationValveTable.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpLocationValveTable.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpLocationValveTable.Controls.Add(this.dataGridViewLocationValveTable);
            this.grpLocationValveTable.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpLocationValveTable.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpLocationValveTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpLocationValveTable.Location = new System.Drawing.Point(7, 993);
            this.grpLocationValveTable.Name = "grpLocationValveTable";
            this.grpLocationValveTable.Size = new System.Drawing.Size(414, 192);
            this.grpLocationValveTable.TabIndex = 75;
            this.grpLocationValveTable.TabStop = false;
            this.grpLocationValveTable.Text = "火警阀门映射表";
            this.grpLocationValveTable.Visible = false;
            // 
            // dataGridViewLocationValveTable
            // 
            this.dataGridViewLocationValveTable.AllowUserToResizeRows = false;
            this.dataGridViewLocationValveTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewLocationValveTable.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewLocationValveTable.bIntervalColor = false;
            this.dataGridViewLocationValveTable.bNeedDisableGray = false;
            this.dataGridViewLocationValveTable.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLocationValveTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLocationValveTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewLocationValveTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLocationValveTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLocation,
            this.colSprayValve,
            this.colAirValve});
            this.dataGridViewLocationValveTable.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewLocationValveTable.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewLocationValveTable.EnableHeadersVisualStyles = false;
            this.dataGridViewLocationValveTable.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewLocationValveTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewLocationValveTable.Location = new System.Drawing.Point(3, 17);
            this.dataGridViewLocationValveTable.Name = "dataGridViewLocationValveTable";
            this.dataGridViewLocationValveTable.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLocationValveTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewLocationValveTable.RowHeadersVisible = false;
            this.dataGridViewLocationValveTable.RowTemplate.Height = 23;
            this.dataGridViewLocationValveTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewLocationValveTable.Size = new System.Drawing.Size(408, 169);
            this.dataGridViewLocationValveTable.TabIndex = 7;
            // 
            // colLocation
            // 
            this.colLocation.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colLocation.HeaderText = "库位";
            this.colLocation.Name = "colLocation";
            this.colLocation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLocation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSprayValve
            // 
            this.colSprayValve.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSprayValve.HeaderText = "喷淋阀";
            this.colSprayValve.Name = "colSprayValve";
            this.colSprayValve.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAirValve
            // 
            this.colAirValve.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAirValve.HeaderText = "总气阀";
            this.colAirValve.Name = "colAirValve";
            this.colAirValve.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grpPLCAddressTable
            // 
            this.grpPLCAddressTable.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpPLCAddressTable.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpPLCAddressTable.Controls.Add(this.lblFirePlc1);
            this.grpPLCAddressTable.Controls.Add(this.txtFirePort);
            this.grpPLCAddressTable.Controls.Add(this.lblPort5);
            this.grpPLCAddressTable.Controls.Add(this.txtFireIP);
            this.grpPLCAddressTable.Controls.Add(this.lblPressPlc4);
            this.grpPLCAddressTable.Controls.Add(this.txtPressPort4);
            this.grpPLCAddressTable.Controls.Add(this.lblPort4);
            this.grpPLCAddressTable.Controls.Add(this.txtPressIP4);
            this.grpPLCAddressTable.Controls.Add(this.lblPressPlc3);
            this.grpPLCAddressTable.Controls.Add(this.txtPressPort3);
            this.grpPLCAddressTable.Controls.Add(this.lblPort3);
            this.grpPLCAddressTable.Controls.Add(this.txtPressIP3);
            this.grpPLCAddressTable.Controls.Add(this.lblPressPlc2);
            this.grpPLCAddressTable.Controls.Add(this.txtPressPort2);
            this.grpPLCAddressTable.Controls.Add(this.lblPort2);
            this.grpPLCAddressTable.Controls.Add(this.txtPressIP2);
            this.grpPLCAddressTable.Controls.Add(this.lblPressPlc1);
            this.grpPLCAddressTable.Controls.Add(this.txtPressPort1);
            this.grpPLCAddressTable.Controls.Add(this.lblPort1);
            this.grpPLCAddressTable.Controls.Add(this.txtPressIP1);
            this.grpPLCAddressTable.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpPLCAddressTable.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpPLCAddressTable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpPLCAddressTable.Location = new System.Drawing.Point(7, 769);
            this.grpPLCAddressTable.Name = "grpPLCAddressTable";
            this.grpPLCAddressTable.Size = new System.Drawing.Size(414, 164);
            this.grpPLCAddressTable.TabIndex = 76;
            this.grpPLCAddressTable.TabStop = false;
            this.grpPLCAddressTable.Text = "PLC地址";
            this.grpPLCAddressTable.Visible = false;
            // 
            // lblFirePlc1
            // 
            this.lblFirePlc1.AutoSize = true;
            this.lblFirePlc1.Location = new System.Drawing.Point(7, 131);
            this.lblFirePlc1.Name = "lblFirePlc1";
            this.lblFirePlc1.Size = new System.Drawing.Size(71, 17);
            this.lblFirePlc1.TabIndex = 63;
            this.lblFirePlc1.Text = "消防PLC IP:";
            // 
            // txtFirePort
            // 
            this.txtFirePort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFirePort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFirePort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFirePort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFirePort.Location = new System.Drawing.Point(292, 129);
            this.txtFirePort.Name = "txtFirePort";
            this.txtFirePort.Size = new System.Drawing.Size(70, 23);
            this.txtFirePort.TabIndex = 65;
            this.txtFirePort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFirePort.TextEncode")));
            this.txtFirePort.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // lblPort5
            // 
            this.lblPort5.AutoSize = true;
            this.lblPort5.Location = new System.Drawing.Point(251, 131);
            this.lblPort5.Name = "lblPort5";
            this.lblPort5.Size = new System.Drawing.Size(35, 17);
            this.lblPort5.TabIndex = 64;
            this.lblPort5.Text = "端口:";
            // 
            // txtFireIP
            // 
            this.txtFireIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFireIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFireIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFireIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFireIP.Location = new System.Drawing.Point(91, 129);
            this.txtFireIP.Name = "txtFireIP";
            this.txtFireIP.Size = new System.Drawing.Size(124, 23);
            this.txtFireIP.TabIndex = 66;
            this.txtFireIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFireIP.TextEncode")));
            this.txtFireIP.TextInputType = CommonCtrl.LimitTextBox.InputType.IP;
            // 
            // lblPressPlc4
            // 
            this.lblPressPlc4.AutoSize = true;
            this.lblPressPlc4.Location = new System.Drawing.Point(7, 102);
            this.lblPressPlc4.Name = "lblPressPlc4";
            this.lblPressPlc4.Size = new System.Drawing.Size(78, 17);
            this.lblPressPlc4.TabIndex = 59;
            this.lblPressPlc4.Text = "压床PLC4 IP:";
            // 
            // txtPressPort4
            // 
            this.txtPressPort4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressPort4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressPort4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressPort4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressPort4.Location = new System.Drawing.Point(292, 100);
            this.txtPressPort4.Name = "txtPressPort4";
            this.txtPressPort4.Size = new System.Drawing.Size(70, 23);
            this.txtPressPort4.TabIndex = 61;
            this.txtPressPort4.Text = "9094";
            this.txtPressPort4.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressPort4.TextEncode")));
            this.txtPressPort4.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // lblPort4
            // 
            this.lblPort4.AutoSize = true;
            this.lblPort4.Location = new System.Drawing.Point(251, 102);
            this.lblPort4.Name = "lblPort4";
            this.lblPort4.Size = new System.Drawing.Size(35, 17);
            this.lblPort4.TabIndex = 60;
            this.lblPort4.Text = "端口:";
            // 
            // txtPressIP4
            // 
            this.txtPressIP4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressIP4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressIP4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressIP4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressIP4.Location = new System.Drawing.Point(91, 100);
            this.txtPressIP4.Name = "txtPressIP4";
            this.txtPressIP4.Size = new System.Drawing.Size(124, 23);
            this.txtPressIP4.TabIndex = 62;
            this.txtPressIP4.Text = "192.168.1.63";
            this.txtPressIP4.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressIP4.TextEncode")));
            this.txtPressIP4.TextInputType = CommonCtrl.LimitTextBox.InputType.IP;
            // 
            // lblPressPlc3
            // 
            this.lblPressPlc3.AutoSize = true;
            this.lblPressPlc3.Location = new System.Drawing.Point(7, 73);
            this.lblPressPlc3.Name = "lblPressPlc3";
            this.lblPressPlc3.Size = new System.Drawing.Size(78, 17);
            this.lblPressPlc3.TabIndex = 55;
            this.lblPressPlc3.Text = "压床PLC3 IP:";
            // 
            // txtPressPort3
            // 
            this.txtPressPort3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressPort3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressPort3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressPort3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressPort3.Location = new System.Drawing.Point(292, 71);
            this.txtPressPort3.Name = "txtPressPort3";
            this.txtPressPort3.Size = new System.Drawing.Size(70, 23);
            this.txtPressPort3.TabIndex = 57;
            this.txtPressPort3.Text = "9094";
            this.txtPressPort3.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressPort3.TextEncode")));
            this.txtPressPort3.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // lblPort3
            // 
            this.lblPort3.AutoSize = true;
            this.lblPort3.Location = new System.Drawing.Point(251, 73);
            this.lblPort3.Name = "lblPort3";
            this.lblPort3.Size = new System.Drawing.Size(35, 17);
            this.lblPort3.TabIndex = 56;
            this.lblPort3.Text = "端口:";
            // 
            // txtPressIP3
            // 
            this.txtPressIP3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressIP3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressIP3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressIP3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressIP3.Location = new System.Drawing.Point(91, 71);
            this.txtPressIP3.Name = "txtPressIP3";
            this.txtPressIP3.Size = new System.Drawing.Size(124, 23);
            this.txtPressIP3.TabIndex = 58;
            this.txtPressIP3.Text = "192.168.1.62";
            this.txtPressIP3.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressIP3.TextEncode")));
            this.txtPressIP3.TextInputType = CommonCtrl.LimitTextBox.InputType.IP;
            // 
            // lblPressPlc2
            // 
            this.lblPressPlc2.AutoSize = true;
            this.lblPressPlc2.Location = new System.Drawing.Point(8, 47);
            this.lblPressPlc2.Name = "lblPressPlc2";
            this.lblPressPlc2.Size = new System.Drawing.Size(78, 17);
            this.lblPressPlc2.TabIndex = 51;
            this.lblPressPlc2.Text = "压床PLC2 IP:";
            // 
            // txtPressPort2
            // 
            this.txtPressPort2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressPort2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressPort2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressPort2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressPort2.Location = new System.Drawing.Point(293, 45);
            this.txtPressPort2.Name = "txtPressPort2";
            this.txtPressPort2.Size = new System.Drawing.Size(70, 23);
            this.txtPressPort2.TabIndex = 53;
            this.txtPressPort2.Text = "9094";
            this.txtPressPort2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressPort2.TextEncode")));
            this.txtPressPort2.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // lblPort2
            // 
            this.lblPort2.AutoSize = true;
            this.lblPort2.Location = new System.Drawing.Point(252, 47);
            this.lblPort2.Name = "lblPort2";
            this.lblPort2.Size = new System.Drawing.Size(35, 17);
            this.lblPort2.TabIndex = 52;
            this.lblPort2.Text = "端口:";
            // 
            // txtPressIP2
            // 
            this.txtPressIP2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressIP2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressIP2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressIP2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressIP2.Location = new System.Drawing.Point(92, 45);
            this.txtPressIP2.Name = "txtPressIP2";
            this.txtPressIP2.Size = new System.Drawing.Size(124, 23);
            this.txtPressIP2.TabIndex = 54;
            this.txtPressIP2.Text = "192.168.1.61";
            this.txtPressIP2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressIP2.TextEncode")));
            this.txtPressIP2.TextInputType = CommonCtrl.LimitTextBox.InputType.IP;
            // 
            // lblPressPlc1
            // 
            this.lblPressPlc1.AutoSize = true;
            this.lblPressPlc1.Location = new System.Drawing.Point(8, 20);
            this.lblPressPlc1.Name = "lblPressPlc1";
            this.lblPressPlc1.Size = new System.Drawing.Size(78, 17);
            this.lblPressPlc1.TabIndex = 4;
            this.lblPressPlc1.Text = "压床PLC1 IP:";
            // 
            // txtPressPort1
            // 
            this.txtPressPort1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressPort1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressPort1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressPort1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressPort1.Location = new System.Drawing.Point(293, 18);
            this.txtPressPort1.Name = "txtPressPort1";
            this.txtPressPort1.Size = new System.Drawing.Size(70, 23);
            this.txtPressPort1.TabIndex = 49;
            this.txtPressPort1.Text = "9094";
            this.txtPressPort1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressPort1.TextEncode")));
            this.txtPressPort1.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // lblPort1
            // 
            this.lblPort1.AutoSize = true;
            this.lblPort1.Location = new System.Drawing.Point(252, 20);
            this.lblPort1.Name = "lblPort1";
            this.lblPort1.Size = new System.Drawing.Size(35, 17);
            this.lblPort1.TabIndex = 6;
            this.lblPort1.Text = "端口:";
            // 
            // txtPressIP1
            // 
            this.txtPressIP1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressIP1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressIP1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressIP1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressIP1.Location = new System.Drawing.Point(92, 18);
            this.txtPressIP1.Name = "txtPressIP1";
            this.txtPressIP1.Size = new System.Drawing.Size(124, 23);
            this.txtPressIP1.TabIndex = 50;
            this.txtPressIP1.Text = "192.168.1.60";
            this.txtPressIP1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressIP1.TextEncode")));
            this.txtPressIP1.TextInputType = CommonCtrl.LimitTextBox.InputType.IP;
            // 
            // pnlStartFireAlarm_TJ_Space
            // 
            this.pnlStartFireAlarm_TJ_Space.Controls.Add(this.label1);
            this.pnlStartFireAlarm_TJ_Space.Controls.Add(this.ckbStartFireAlarm_TJ_Space);
            this.pnlStartFireAlarm_TJ_Space.Location = new System.Drawing.Point(7, 953);
            this.pnlStartFireAlarm_TJ_Space.Name = "pnlStartFireAlarm_TJ_Space";
            this.pnlStartFireAlarm_TJ_Space.Padding = new System.Windows.Forms.Padding(3);
            this.pnlStartFireAlarm_TJ_Space.Size = new System.Drawing.Size(411, 32);
            this.pnlStartFireAlarm_TJ_Space.TabIndex = 77;
            this.pnlStartFireAlarm_TJ_Space.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.OrangeRed;
            this.label1.Location = new System.Drawing.Point(174, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 12);
            this.label1.TabIndex = 46;
            this.label1.Text = "火警参数修改后，重启客户端有效";
            // 
            // ckbStartFireAlarm_TJ_Space
            // 
            this.ckbStartFireAlarm_TJ_Space.AutoSize = true;
            this.ckbStartFireAlarm_TJ_Space.Location = new System.Drawing.Point(17, 13);
            this.ckbStartFireAlarm_TJ_Space.Name = "ckbStartFireAlarm_TJ_Space";
            this.ckbStartFireAlarm_TJ_Space.Size = new System.Drawing.Size(144, 16);
            this.ckbStartFireAlarm_TJ_Space.TabIndex = 45;
            this.ckbStartFireAlarm_TJ_Space.Text = "是否启用火警消防功能";
            this.ckbStartFireAlarm_TJ_Space.UseVisualStyleBackColor = true;
            // 
            // panServerPort
            // 
            this.panServerPort.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.panServerPort.Controls.Add(this.txtClientNum);
            this.panServerPort.Controls.Add(this.lblClientNum);
            this.panServerPort.Controls.Add(this.txtServerPort);
            this.panServerPort.Controls.Add(this.lalServerPort);
            this.panServerPort.Location = new System.Drawing.Point(10, 1431);
            this.panServerPort.Name = "panServerPort";
            this.panServerPort.Size = new System.Drawing.Size(411, 32);
            this.panServerPort.TabIndex = 79;
            this.panServerPort.Visible = false;
            // 
            // txtClientNum
            // 
            this.txtClientNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtClientNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClientNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtClientNum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtClientNum.Location = new System.Drawing.Point(214, 5);
            this.txtClientNum.Name = "txtClientNum";
            this.txtClientNum.Size = new System.Drawing.Size(70, 23);
            this.txtClientNum.TabIndex = 53;
            this.txtClientNum.Text = "2";
            this.txtClientNum.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtClientNum.TextEncode")));
            this.txtClientNum.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // lblClientNum
            // 
            this.lblClientNum.AutoSize = true;
            this.lblClientNum.Location = new System.Drawing.Point(150, 10);
            this.lblClientNum.Name = "lblClientNum";
            this.lblClientNum.Size = new System.Drawing.Size(59, 12);
            this.lblClientNum.TabIndex = 52;
            this.lblClientNum.Text = "客户端数:";
            // 
            // txtServerPort
            // 
            this.txtServerPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtServerPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtServerPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtServerPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtServerPort.Location = new System.Drawing.Point(49, 6);
            this.txtServerPort.Name = "txtServerPort";
            this.txtServerPort.Size = new System.Drawing.Size(70, 23);
            this.txtServerPort.TabIndex = 51;
            this.txtServerPort.Text = "8081";
            this.txtServerPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtServerPort.TextEncode")));
            this.txtServerPort.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // lalServerPort
            // 
            this.lalServerPort.AutoSize = true;
            this.lalServerPort.Location = new System.Drawing.Point(9, 11);
            this.lalServerPort.Name = "lalServerPort";
            this.lalServerPort.Size = new System.Drawing.Size(35, 12);
            this.lalServerPort.TabIndex = 50;
            this.lalServerPort.Text = "端口:";
            // 
            // grpAHLS
            // 
            this.grpAHLS.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpAHLS.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpAHLS.Controls.Add(this.dataGridViewAHLSFire);
            this.grpAHLS.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpAHLS.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpAHLS.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpAHLS.Location = new System.Drawing.Point(7, 1191);
            this.grpAHLS.Name = "grpAHLS";
            this.grpAHLS.Size = new System.Drawing.Size(414, 192);
            this.grpAHLS.TabIndex = 76;
            this.grpAHLS.TabStop = false;
            this.grpAHLS.Text = "火警阀门映射表";
            this.grpAHLS.Visible = false;
            // 
            // dataGridViewAHLSFire
            // 
            this.dataGridViewAHLSFire.AllowUserToResizeRows = false;
            this.dataGridViewAHLSFire.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewAHLSFire.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewAHLSFire.bIntervalColor = false;
            this.dataGridViewAHLSFire.bNeedDisableGray = false;
            this.dataGridViewAHLSFire.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAHLSFire.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAHLSFire.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewAHLSFire.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAHLSFire.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFixID,
            this.colSprayID});
            this.dataGridViewAHLSFire.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAHLSFire.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewAHLSFire.EnableHeadersVisualStyles = false;
            this.dataGridViewAHLSFire.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewAHLSFire.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewAHLSFire.Location = new System.Drawing.Point(3, 17);
            this.dataGridViewAHLSFire.Name = "dataGridViewAHLSFire";
            this.dataGridViewAHLSFire.ReDrawHead = false;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAHLSFire.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewAHLSFire.RowHeadersVisible = false;
            this.dataGridViewAHLSFire.RowTemplate.Height = 23;
            this.dataGridViewAHLSFire.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAHLSFire.Size = new System.Drawing.Size(408, 169);
            this.dataGridViewAHLSFire.TabIndex = 7;
            // 
            // colFixID
            // 
            this.colFixID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFixID.HeaderText = "库位";
            this.colFixID.Name = "colFixID";
            this.colFixID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFixID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colSprayID
            // 
            this.colSprayID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSprayID.HeaderText = "喷淋阀";
            this.colSprayID.Name = "colSprayID";
            this.colSprayID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlConnectStatus
            // 
            this.pnlConnectStatus.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlConnectStatus.Controls.Add(this.lblConnect);
            this.pnlConnectStatus.Controls.Add(this.txtConnect);
            this.pnlConnectStatus.Location = new System.Drawing.Point(12, 1389);
            this.pnlConnectStatus.Name = "pnlConnectStatus";
            this.pnlConnectStatus.Size = new System.Drawing.Size(411, 32);
            this.pnlConnectStatus.TabIndex = 80;
            this.pnlConnectStatus.Visible = false;
            // 
            // lblConnect
            // 
            this.lblConnect.AutoSize = true;
            this.lblConnect.Location = new System.Drawing.Point(10, 11);
            this.lblConnect.Name = "lblConnect";
            this.lblConnect.Size = new System.Drawing.Size(125, 12);
            this.lblConnect.TabIndex = 55;
            this.lblConnect.Text = "连接状态发送周期(s):";
            // 
            // txtConnect
            // 
            this.txtConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtConnect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtConnect.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtConnect.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtConnect.Location = new System.Drawing.Point(212, 5);
            this.txtConnect.Max = 600D;
            this.txtConnect.Min = 3D;
            this.txtConnect.Name = "txtConnect";
            this.txtConnect.Size = new System.Drawing.Size(70, 23);
            this.txtConnect.TabIndex = 54;
            this.txtConnect.Text = "1";
            this.txtConnect.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtConnect.TextEncode")));
            this.txtConnect.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.ForeColor = System.Drawing.SystemColors.Desktop;
            this.button1.Location = new System.Drawing.Point(44, 1478);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 81;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // panelUseNewPic
            // 
            this.panelUseNewPic.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.panelUseNewPic.Controls.Add(this.ckUseNewInterFace);
            this.panelUseNewPic.Location = new System.Drawing.Point(7, 44);
            this.panelUseNewPic.Name = "panelUseNewPic";
            this.panelUseNewPic.Size = new System.Drawing.Size(414, 32);
            this.panelUseNewPic.TabIndex = 55;
            // 
            // ckUseNewInterFace
            // 
            this.ckUseNewInterFace.AutoSize = true;
            this.ckUseNewInterFace.Location = new System.Drawing.Point(15, 8);
            this.ckUseNewInterFace.Name = "ckUseNewInterFace";
            this.ckUseNewInterFace.Size = new System.Drawing.Size(132, 16);
            this.ckUseNewInterFace.TabIndex = 0;
            this.ckUseNewInterFace.Text = "是否使用火警新界面";
            this.ckUseNewInterFace.UseVisualStyleBackColor = true;
            // 
            // AutoLineConfigFireAlarm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(637, 560);
            this.Controls.Add(this.pnlStartFireAlarm_TJ_Space);
            this.Controls.Add(this.grpPLCAddressTable);
            this.Controls.Add(this.pnlStartFireAlarm);
            this.Controls.Add(this.panelUseNewPic);
            this.Controls.Add(this.pnlL52selectMode);
            this.Controls.Add(this.grpCommTerminal);
            this.Controls.Add(this.pnlFireAlarmAutoLineRemark);
            this.Controls.Add(this.grpHeartbeatFunctionSelection);
            this.Controls.Add(this.pnlGasCylinderAbnormality);
            this.Controls.Add(this.pnlFireAlarmIntervalTime);
            this.Controls.Add(this.pnlUseHeartBeat);
            this.Controls.Add(this.pnlDetailsLog);
            this.Controls.Add(this.grpLocationMappingTable);
            this.Controls.Add(this.pnlPCandLine);
            this.Controls.Add(this.pnlModbus);
            this.Controls.Add(this.pnlAutoSpray);
            this.Controls.Add(this.grpLocationValveTable);
            this.Controls.Add(this.panServerPort);
            this.Controls.Add(this.pnlConnectStatus);
            this.Controls.Add(this.grpAHLS);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigFireAlarm";
            this.Text = "AutoLineConfigFireAlarm";
            this.pnlStartFireAlarm.ResumeLayout(false);
            this.pnlStartFireAlarm.PerformLayout();
            this.grpCommTerminal.ResumeLayout(false);
            this.grpCommTerminal.PerformLayout();
            this.pnlFireAlarmAutoLineRemark.ResumeLayout(false);
            this.pnlFireAlarmAutoLineRemark.PerformLayout();
            this.pnlAutoSpray.ResumeLayout(false);
            this.pnlAutoSpray.PerformLayout();
            this.pnlModbus.ResumeLayout(false);
            this.pnlModbus.PerformLayout();
            this.pnlPCandLine.ResumeLayout(false);
            this.pnlPCandLine.PerformLayout();
            this.grpLocationMappingTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLocationMappingTable)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlDetailsLog.ResumeLayout(false);
            this.pnlDetailsLog.PerformLayout();
            this.pnlUseHeartBeat.ResumeLayout(false);
            this.pnlUseHeartBeat.PerformLayout();
            this.pnlFireAlarmIntervalTime.ResumeLayout(false);
            this.pnlFireAlarmIntervalTime.PerformLayout();
            this.pnlGasCylinderAbnormality.ResumeLayout(false);
            this.pnlGasCylinderAbnormality.PerformLayout();
            this.grpHeartbeatFunctionSelection.ResumeLayout(false);
            this.grpHeartbeatFunctionSelection.PerformLayout();
            this.pnlL52selectMode.ResumeLayout(false);
            this.pnlL52selectMode.PerformLayout();
            this.grpLocationValveTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLocationValveTable)).EndInit();
            this.grpPLCAddressTable.ResumeLayout(false);
            this.grpPLCAddressTable.PerformLayout();
            this.pnlStartFireAlarm_TJ_Space.ResumeLayout(false);
            this.pnlStartFireAlarm_TJ_Space.PerformLayout();
            this.panServerPort.ResumeLayout(false);
            this.panServerPort.PerformLayout();
            this.grpAHLS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAHLSFire)).EndInit();
            this.pnlConnectStatus.ResumeLayout(false);
            this.pnlConnectStatus.PerformLayout();
            this.panelUseNewPic.ResumeLayout(false);
            this.panelUseNewPic.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlStartFireAlarm;
        private System.Windows.Forms.Label lblFireAlarmPort;
        private System.Windows.Forms.Label lblFireAlarmIP;
        private CommonCtrl.LimitTextBox txtFireAlarmPort;
        private CommonCtrl.LimitTextBox txtFireAlarmIP;
        private CommonCtrl.GroupBoxExBorder grpCommTerminal;
        private CommonCtrl.PanelExBorder pnlFireAlarmAutoLineRemark;
        private CommonCtrl.LimitTextBox txtFireAlarmAutoLineRemark;
        private System.Windows.Forms.Label lblFireAlarmAutoLineRemark;
        private System.Windows.Forms.CheckBox ckbStartFireAlarm;
        private CommonCtrl.PanelExBorder pnlAutoSpray;
        private System.Windows.Forms.CheckBox ckbAutoSpray;
        private CommonCtrl.PanelExBorder pnlModbus;
        private CommonCtrl.LimitTextBox txtModbusAddr;
        private System.Windows.Forms.Label lblModbusAddr;
        private CommonCtrl.PanelExBorder pnlPCandLine;
        private CommonCtrl.LimitTextBox txtLineNo;
        private System.Windows.Forms.Label lblLineNo;
        private CommonCtrl.LimitTextBox txtPCNo;
        private System.Windows.Forms.Label lblPCNo;
        private CommonCtrl.GroupBoxExBorder grpLocationMappingTable;
        private CommonCtrl.DataGridViewNF dataGridViewLocationMappingTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLayer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colfree;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDelete;
        private CommonCtrl.PanelExBorder pnlDetailsLog;
        private System.Windows.Forms.CheckBox ckbDetailsLog;
        private CommonCtrl.PanelExBorder pnlUseHeartBeat;
        private System.Windows.Forms.CheckBox ckbUseHeartBeat;
        private CommonCtrl.LimitTextBox txtHeartBeatCycle;
        private System.Windows.Forms.Label lblFireTip;
        private CommonCtrl.PanelExBorder pnlFireAlarmIntervalTime;
        private System.Windows.Forms.Label lblFireAlarmIntervalTime;
        private CommonCtrl.LimitTextBox txtFireAlarmIntervalTime;
        private CommonCtrl.PanelExBorder pnlGasCylinderAbnormality;
        private System.Windows.Forms.Label lblCylinderAbnormalityUpperLimit;
        private System.Windows.Forms.Label lblCylinderAbnormalityUpper;
        private CommonCtrl.LimitTextBox txtCylinderAbnormalityUpper;
        private System.Windows.Forms.Label lblCylinderAbnormalityLowerLimit;
        private System.Windows.Forms.Label lblCylinderAbnormalityLower;
        private CommonCtrl.LimitTextBox txtCylinderAbnormalityLower;
        private CommonCtrl.GroupBoxExBorder grpHeartbeatFunctionSelection;
        private System.Windows.Forms.RadioButton rbCylinderValue;
        private System.Windows.Forms.RadioButton rbHeartbeatPackage;
        private CommonCtrl.PanelExBorder pnlL52selectMode;
        private System.Windows.Forms.RadioButton rbTCP;
        private System.Windows.Forms.RadioButton rbModBus_52;
        private System.Windows.Forms.CheckBox ckbMachineSpray;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox ckbIs1230;
        private System.Windows.Forms.RadioButton rbTCP_52;
        private CommonCtrl.GroupBoxExBorder grpLocationValveTable;
        private CommonCtrl.GroupBoxExBorder grpPLCAddressTable;
        private System.Windows.Forms.Label lblFirePlc1;
        private CommonCtrl.LimitTextBox txtFirePort;
        private System.Windows.Forms.Label lblPort5;
        private CommonCtrl.LimitTextBox txtFireIP;
        private System.Windows.Forms.Label lblPressPlc4;
        private CommonCtrl.LimitTextBox txtPressPort4;
        private System.Windows.Forms.Label lblPort4;
        private CommonCtrl.LimitTextBox txtPressIP4;
        private System.Windows.Forms.Label lblPressPlc3;
        private CommonCtrl.LimitTextBox txtPressPort3;
        private System.Windows.Forms.Label lblPort3;
        private CommonCtrl.LimitTextBox txtPressIP3;
        private System.Windows.Forms.Label lblPressPlc2;
        private CommonCtrl.LimitTextBox txtPressPort2;
        private System.Windows.Forms.Label lblPort2;
        private CommonCtrl.LimitTextBox txtPressIP2;
        private System.Windows.Forms.Label lblPressPlc1;
        private CommonCtrl.LimitTextBox txtPressPort1;
        private System.Windows.Forms.Label lblPort1;
        private CommonCtrl.LimitTextBox txtPressIP1;
        private System.Windows.Forms.Panel pnlStartFireAlarm_TJ_Space;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox ckbStartFireAlarm_TJ_Space;
        private CommonCtrl.DataGridViewNF dataGridViewLocationValveTable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLocation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSprayValve;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAirValve;
        private CommonCtrl.PanelExBorder panServerPort;
        private CommonCtrl.LimitTextBox txtServerPort;
        private System.Windows.Forms.Label lalServerPort;
        private CommonCtrl.LimitTextBox txtClientNum;
        private System.Windows.Forms.Label lblClientNum;
        private CommonCtrl.GroupBoxExBorder grpAHLS;
        private CommonCtrl.DataGridViewNF dataGridViewAHLSFire;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFixID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSprayID;
        private CommonCtrl.PanelExBorder pnlConnectStatus;
        private System.Windows.Forms.Label lblConnect;
        private CommonCtrl.LimitTextBox txtConnect;
        private System.Windows.Forms.Button button1;
        private CommonCtrl.PanelExBorder panelUseNewPic;
        private System.Windows.Forms.CheckBox ckUseNewInterFace;
    }
}
