namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigDBCDCR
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigDBCDCR));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupPanelDCIR = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.gbV2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TextBoxStepV2 = new CommonCtrl.LimitTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblV2Curr = new System.Windows.Forms.Label();
            this.lblV2Time = new System.Windows.Forms.Label();
            this.txtV2Time = new CommonCtrl.LimitTextBox();
            this.txtV2Curr = new CommonCtrl.LimitTextBox();
            this.rbV2Curr = new System.Windows.Forms.RadioButton();
            this.rbV2Time = new System.Windows.Forms.RadioButton();
            this.lblV2Seq = new System.Windows.Forms.Label();
            this.txtV2Seq = new CommonCtrl.LimitTextBox();
            this.rbV2Seq = new System.Windows.Forms.RadioButton();
            this.rbV2LastRecord = new System.Windows.Forms.RadioButton();
            this.rbV2FirstRecord = new System.Windows.Forms.RadioButton();
            this.gbV1 = new System.Windows.Forms.GroupBox();
            this.lblDcrV1Step = new System.Windows.Forms.Label();
            this.TextBoxStepV1 = new CommonCtrl.LimitTextBox();
            this.lblDcrV1StepFrom = new System.Windows.Forms.Label();
            this.lblV1Curr = new System.Windows.Forms.Label();
            this.txtV1Curr = new CommonCtrl.LimitTextBox();
            this.rbV1Curr = new System.Windows.Forms.RadioButton();
            this.lblV1Time = new System.Windows.Forms.Label();
            this.txtV1Time = new CommonCtrl.LimitTextBox();
            this.rbV1Time = new System.Windows.Forms.RadioButton();
            this.lblV1Seq = new System.Windows.Forms.Label();
            this.txtV1Seq = new CommonCtrl.LimitTextBox();
            this.rbV1Seq = new System.Windows.Forms.RadioButton();
            this.rbV1LastRecord = new System.Windows.Forms.RadioButton();
            this.rbV1FirstRecord = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtBMSVol = new CommonCtrl.LimitTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.rbGetMainChlVolt = new System.Windows.Forms.RadioButton();
            this.rbGetBMSVolt = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridViewProcessSet = new CommonCtrl.DataGridViewNF();
            this.dataGridViewTextBoxColMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripDelete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.grpstepfile_DALRONO_Shorting = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbGetBMSCurr = new System.Windows.Forms.RadioButton();
            this.txtBMSCurr = new CommonCtrl.LimitTextBox();
            this.lblStepName = new System.Windows.Forms.Label();
            this.rbGetMainChlCurr = new System.Windows.Forms.RadioButton();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDCIRMin = new CommonCtrl.LimitTextBox();
            this.txtDCIRMax = new CommonCtrl.LimitTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ckbDCIREffective = new System.Windows.Forms.CheckBox();
            this.groupPanelDCIR.SuspendLayout();
            this.gbV2.SuspendLayout();
            this.gbV1.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProcessSet)).BeginInit();
            this.contextMenuStripDelete.SuspendLayout();
            this.grpstepfile_DALRONO_Shorting.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanelDCIR
            // 
            this.groupPanelDCIR.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelDCIR.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelDCIR.Controls.Add(this.gbV2);
            this.groupPanelDCIR.Controls.Add(this.gbV1);
            this.groupPanelDCIR.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelDCIR.DrawTitleBox = false;
            this.groupPanelDCIR.Location = new System.Drawing.Point(9, 352);
            this.groupPanelDCIR.Name = "groupPanelDCIR";
            this.groupPanelDCIR.Size = new System.Drawing.Size(407, 195);
            this.groupPanelDCIR.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelDCIR.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelDCIR.Style.BackColorGradientAngle = 90;
            this.groupPanelDCIR.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDCIR.Style.BorderBottomWidth = 1;
            this.groupPanelDCIR.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelDCIR.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDCIR.Style.BorderLeftWidth = 1;
            this.groupPanelDCIR.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDCIR.Style.BorderRightWidth = 1;
            this.groupPanelDCIR.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelDCIR.Style.BorderTopWidth = 1;
            this.groupPanelDCIR.Style.CornerDiameter = 4;
            this.groupPanelDCIR.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelDCIR.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelDCIR.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelDCIR.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelDCIR.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelDCIR.TabIndex = 38;
            this.groupPanelDCIR.Text = "DCIR取值";
            // 
            // gbV2
            // 
            this.gbV2.Controls.Add(this.label3);
            this.gbV2.Controls.Add(this.TextBoxStepV2);
            this.gbV2.Controls.Add(this.label4);
            this.gbV2.Controls.Add(this.lblV2Curr);
            this.gbV2.Controls.Add(this.lblV2Time);
            this.gbV2.Controls.Add(this.txtV2Time);
            this.gbV2.Controls.Add(this.txtV2Curr);
            this.gbV2.Controls.Add(this.rbV2Curr);
            this.gbV2.Controls.Add(this.rbV2Time);
            this.gbV2.Controls.Add(this.lblV2Seq);
            this.gbV2.Controls.Add(this.txtV2Seq);
            this.gbV2.Controls.Add(this.rbV2Seq);
            this.gbV2.Controls.Add(this.rbV2LastRecord);
            this.gbV2.Controls.Add(this.rbV2FirstRecord);
            this.gbV2.Location = new System.Drawing.Point(206, 3);
            this.gbV2.Name = "gbV2";
            this.gbV2.Size = new System.Drawing.Size(184, 166);
            this.gbV2.TabIndex = 5;
            this.gbV2.TabStop = false;
            this.gbV2.Text = "V2&&I2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(80, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 38;
            this.label3.Text = "工步";
            // 
            // TextBoxStepV2
            // 
            this.TextBoxStepV2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextBoxStepV2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxStepV2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextBoxStepV2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextBoxStepV2.Location = new System.Drawing.Point(30, 18);
            this.TextBoxStepV2.Name = "TextBoxStepV2";
            this.TextBoxStepV2.Size = new System.Drawing.Size(47, 23);
            this.TextBoxStepV2.TabIndex = 37;
            this.TextBoxStepV2.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxStepV2.TextEncode")));
            this.TextBoxStepV2.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.TextBoxStepV2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBoxStepV2_KeyUp);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 36;
            this.label4.Text = "第";
            // 
            // lblV2Curr
            // 
            this.lblV2Curr.AutoSize = true;
            this.lblV2Curr.Location = new System.Drawing.Point(168, 125);
            this.lblV2Curr.Name = "lblV2Curr";
            this.lblV2Curr.Size = new System.Drawing.Size(11, 12);
            this.lblV2Curr.TabIndex = 35;
            this.lblV2Curr.Text = "%";
            // 
            // lblV2Time
            // 
            this.lblV2Time.AutoSize = true;
            this.lblV2Time.Location = new System.Drawing.Point(134, 98);
            this.lblV2Time.Name = "lblV2Time";
            this.lblV2Time.Size = new System.Drawing.Size(41, 12);
            this.lblV2Time.TabIndex = 32;
            this.lblV2Time.Text = "ms记录";
            // 
            // txtV2Time
            // 
            this.txtV2Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtV2Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtV2Time.Enabled = false;
            this.txtV2Time.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtV2Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtV2Time.Location = new System.Drawing.Point(49, 93);
            this.txtV2Time.MaxLength = 8;
            this.txtV2Time.Name = "txtV2Time";
            this.txtV2Time.Size = new System.Drawing.Size(79, 23);
            this.txtV2Time.TabIndex = 31;
            this.txtV2Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV2Time.TextEncode")));
            this.txtV2Time.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.txtV2Time.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtV2Time_KeyUp);
            // 
            // txtV2Curr
            // 
            this.txtV2Curr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtV2Curr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtV2Curr.Enabled = false;
            this.txtV2Curr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtV2Curr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtV2Curr.Location = new System.Drawing.Point(93, 120);
            this.txtV2Curr.Max = 99.999999D;
            this.txtV2Curr.MaxLength = 10;
            this.txtV2Curr.Name = "txtV2Curr";
            this.txtV2Curr.Size = new System.Drawing.Size(69, 23);
            this.txtV2Curr.TabIndex = 34;
            this.txtV2Curr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV2Curr.TextEncode")));
            this.txtV2Curr.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtV2Curr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtV2Curr_KeyUp);
            // 
            // rbV2Curr
            // 
            this.rbV2Curr.AutoSize = true;
            this.rbV2Curr.Location = new System.Drawing.Point(8, 122);
            this.rbV2Curr.Name = "rbV2Curr";
            this.rbV2Curr.Size = new System.Drawing.Size(83, 16);
            this.rbV2Curr.TabIndex = 33;
            this.rbV2Curr.TabStop = true;
            this.rbV2Curr.Text = "设定电流的";
            this.rbV2Curr.UseVisualStyleBackColor = true;
            this.rbV2Curr.CheckedChanged += new System.EventHandler(this.rbV2Curr_CheckedChanged);
            this.rbV2Curr.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbV2Curr_MouseUp);
            // 
            // rbV2Time
            // 
            this.rbV2Time.AutoSize = true;
            this.rbV2Time.Location = new System.Drawing.Point(8, 95);
            this.rbV2Time.Name = "rbV2Time";
            this.rbV2Time.Size = new System.Drawing.Size(35, 16);
            this.rbV2Time.TabIndex = 30;
            this.rbV2Time.TabStop = true;
            this.rbV2Time.Text = "第";
            this.rbV2Time.UseVisualStyleBackColor = true;
            this.rbV2Time.CheckedChanged += new System.EventHandler(this.rbV2Time_CheckedChanged);
            this.rbV2Time.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbV2Time_MouseUp);
            // 
            // lblV2Seq
            // 
            this.lblV2Seq.AutoSize = true;
            this.lblV2Seq.Location = new System.Drawing.Point(134, 70);
            this.lblV2Seq.Name = "lblV2Seq";
            this.lblV2Seq.Size = new System.Drawing.Size(41, 12);
            this.lblV2Seq.TabIndex = 29;
            this.lblV2Seq.Text = "条记录";
            // 
            // txtV2Seq
            // 
            this.txtV2Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtV2Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtV2Seq.Enabled = false;
            this.txtV2Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtV2Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtV2Seq.Location = new System.Drawing.Point(49, 65);
            this.txtV2Seq.MaxLength = 8;
            this.txtV2Seq.Name = "txtV2Seq";
            this.txtV2Seq.Size = new System.Drawing.Size(79, 23);
            this.txtV2Seq.TabIndex = 28;
            this.txtV2Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV2Seq.TextEncode")));
            this.txtV2Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.txtV2Seq.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtV2Seq_KeyUp);
            // 
            // rbV2Seq
            // 
            this.rbV2Seq.AutoSize = true;
            this.rbV2Seq.Location = new System.Drawing.Point(8, 67);
            this.rbV2Seq.Name = "rbV2Seq";
            this.rbV2Seq.Size = new System.Drawing.Size(35, 16);
            this.rbV2Seq.TabIndex = 27;
            this.rbV2Seq.TabStop = true;
            this.rbV2Seq.Text = "第";
            this.rbV2Seq.UseVisualStyleBackColor = true;
            this.rbV2Seq.CheckedChanged += new System.EventHandler(this.rbV2Seq_CheckedChanged);
            this.rbV2Seq.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbV2Seq_MouseUp);
            // 
            // rbV2LastRecord
            // 
            this.rbV2LastRecord.AutoSize = true;
            this.rbV2LastRecord.Location = new System.Drawing.Point(8, 145);
            this.rbV2LastRecord.Name = "rbV2LastRecord";
            this.rbV2LastRecord.Size = new System.Drawing.Size(95, 16);
            this.rbV2LastRecord.TabIndex = 26;
            this.rbV2LastRecord.TabStop = true;
            this.rbV2LastRecord.Text = "最后一条记录";
            this.rbV2LastRecord.UseVisualStyleBackColor = true;
            this.rbV2LastRecord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbV2LastRecord_MouseUp);
            // 
            // rbV2FirstRecord
            // 
            this.rbV2FirstRecord.AutoSize = true;
            this.rbV2FirstRecord.Location = new System.Drawing.Point(8, 45);
            this.rbV2FirstRecord.Name = "rbV2FirstRecord";
            this.rbV2FirstRecord.Size = new System.Drawing.Size(83, 16);
            this.rbV2FirstRecord.TabIndex = 25;
            this.rbV2FirstRecord.TabStop = true;
            this.rbV2FirstRecord.Text = "第一条记录";
            this.rbV2FirstRecord.UseVisualStyleBackColor = true;
            this.rbV2FirstRecord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbV2FirstRecord_MouseUp);
            // 
            // gbV1
            // 
            this.gbV1.Controls.Add(this.lblDcrV1Step);
            this.gbV1.Controls.Add(this.TextBoxStepV1);
            this.gbV1.Controls.Add(this.lblDcrV1StepFrom);
            this.gbV1.Controls.Add(this.lblV1Curr);
            this.gbV1.Controls.Add(this.txtV1Curr);
            this.gbV1.Controls.Add(this.rbV1Curr);
            this.gbV1.Controls.Add(this.lblV1Time);
            this.gbV1.Controls.Add(this.txtV1Time);
            this.gbV1.Controls.Add(this.rbV1Time);
            this.gbV1.Controls.Add(this.lblV1Seq);
            this.gbV1.Controls.Add(this.txtV1Seq);
            this.gbV1.Controls.Add(this.rbV1Seq);
            this.gbV1.Controls.Add(this.rbV1LastRecord);
            this.gbV1.Controls.Add(this.rbV1FirstRecord);
            this.gbV1.Location = new System.Drawing.Point(3, 3);
            this.gbV1.Name = "gbV1";
            this.gbV1.Size = new System.Drawing.Size(187, 166);
            this.gbV1.TabIndex = 4;
            this.gbV1.TabStop = false;
            this.gbV1.Text = "V1&&I1";
            // 
            // lblDcrV1Step
            // 
            this.lblDcrV1Step.AutoSize = true;
            this.lblDcrV1Step.Location = new System.Drawing.Point(80, 22);
            this.lblDcrV1Step.Name = "lblDcrV1Step";
            this.lblDcrV1Step.Size = new System.Drawing.Size(29, 12);
            this.lblDcrV1Step.TabIndex = 30;
            this.lblDcrV1Step.Text = "工步";
            // 
            // TextBoxStepV1
            // 
            this.TextBoxStepV1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.TextBoxStepV1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TextBoxStepV1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.TextBoxStepV1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.TextBoxStepV1.Location = new System.Drawing.Point(30, 17);
            this.TextBoxStepV1.Name = "TextBoxStepV1";
            this.TextBoxStepV1.Size = new System.Drawing.Size(47, 23);
            this.TextBoxStepV1.TabIndex = 29;
            this.TextBoxStepV1.TextEncode = ((System.Text.Encoding)(resources.GetObject("TextBoxStepV1.TextEncode")));
            this.TextBoxStepV1.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.TextBoxStepV1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TextBoxStepV1_KeyUp);
            // 
            // lblDcrV1StepFrom
            // 
            this.lblDcrV1StepFrom.AutoSize = true;
            this.lblDcrV1StepFrom.Location = new System.Drawing.Point(7, 23);
            this.lblDcrV1StepFrom.Name = "lblDcrV1StepFrom";
            this.lblDcrV1StepFrom.Size = new System.Drawing.Size(17, 12);
            this.lblDcrV1StepFrom.TabIndex = 28;
            this.lblDcrV1StepFrom.Text = "第";
            // 
            // lblV1Curr
            // 
            this.lblV1Curr.AutoSize = true;
            this.lblV1Curr.Location = new System.Drawing.Point(165, 124);
            this.lblV1Curr.Name = "lblV1Curr";
            this.lblV1Curr.Size = new System.Drawing.Size(11, 12);
            this.lblV1Curr.TabIndex = 27;
            this.lblV1Curr.Text = "%";
            // 
            // txtV1Curr
            // 
            this.txtV1Curr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtV1Curr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtV1Curr.Enabled = false;
            this.txtV1Curr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtV1Curr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtV1Curr.Location = new System.Drawing.Point(96, 118);
            this.txtV1Curr.Max = 99.999999999D;
            this.txtV1Curr.MaxLength = 10;
            this.txtV1Curr.Name = "txtV1Curr";
            this.txtV1Curr.Size = new System.Drawing.Size(63, 23);
            this.txtV1Curr.TabIndex = 26;
            this.txtV1Curr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV1Curr.TextEncode")));
            this.txtV1Curr.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtV1Curr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtV1Curr_KeyUp);
            // 
            // rbV1Curr
            // 
            this.rbV1Curr.AutoSize = true;
            this.rbV1Curr.Location = new System.Drawing.Point(9, 121);
            this.rbV1Curr.Name = "rbV1Curr";
            this.rbV1Curr.Size = new System.Drawing.Size(83, 16);
            this.rbV1Curr.TabIndex = 25;
            this.rbV1Curr.TabStop = true;
            this.rbV1Curr.Text = "设定电流的";
            this.rbV1Curr.UseVisualStyleBackColor = true;
            this.rbV1Curr.CheckedChanged += new System.EventHandler(this.rbV1Curr_CheckedChanged);
            this.rbV1Curr.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbV1Curr_MouseUp);
            // 
            // lblV1Time
            // 
            this.lblV1Time.AutoSize = true;
            this.lblV1Time.Location = new System.Drawing.Point(135, 97);
            this.lblV1Time.Name = "lblV1Time";
            this.lblV1Time.Size = new System.Drawing.Size(41, 12);
            this.lblV1Time.TabIndex = 24;
            this.lblV1Time.Text = "ms记录";
            // 
            // txtV1Time
            // 
            this.txtV1Time.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtV1Time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtV1Time.Enabled = false;
            this.txtV1Time.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtV1Time.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtV1Time.Location = new System.Drawing.Point(50, 92);
            this.txtV1Time.MaxLength = 8;
            this.txtV1Time.Name = "txtV1Time";
            this.txtV1Time.Size = new System.Drawing.Size(79, 23);
            this.txtV1Time.TabIndex = 23;
            this.txtV1Time.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV1Time.TextEncode")));
            this.txtV1Time.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.txtV1Time.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtV1Time_KeyUp);
            // 
            // rbV1Time
            // 
            this.rbV1Time.AutoSize = true;
            this.rbV1Time.Location = new System.Drawing.Point(9, 94);
            this.rbV1Time.Name = "rbV1Time";
            this.rbV1Time.Size = new System.Drawing.Size(35, 16);
            this.rbV1Time.TabIndex = 22;
            this.rbV1Time.TabStop = true;
            this.rbV1Time.Text = "第";
            this.rbV1Time.UseVisualStyleBackColor = true;
            this.rbV1Time.CheckedChanged += new System.EventHandler(this.rbV1Time_CheckedChanged);
            this.rbV1Time.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbV1Time_MouseUp);
            // 
            // lblV1Seq
            // 
            this.lblV1Seq.AutoSize = true;
            this.lblV1Seq.Location = new System.Drawing.Point(135, 70);
            this.lblV1Seq.Name = "lblV1Seq";
            this.lblV1Seq.Size = new System.Drawing.Size(41, 12);
            this.lblV1Seq.TabIndex = 21;
            this.lblV1Seq.Text = "条记录";
            // 
            // txtV1Seq
            // 
            this.txtV1Seq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtV1Seq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtV1Seq.Enabled = false;
            this.txtV1Seq.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtV1Seq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtV1Seq.Location = new System.Drawing.Point(50, 65);
            this.txtV1Seq.MaxLength = 8;
            this.txtV1Seq.Name = "txtV1Seq";
            this.txtV1Seq.Size = new System.Drawing.Size(79, 23);
            this.txtV1Seq.TabIndex = 20;
            this.txtV1Seq.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtV1Seq.TextEncode")));
            this.txtV1Seq.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.txtV1Seq.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtV1Seq_KeyUp);
            // 
            // rbV1Seq
            // 
            this.rbV1Seq.AutoSize = true;
            this.rbV1Seq.Location = new System.Drawing.Point(9, 67);
            this.rbV1Seq.Name = "rbV1Seq";
            this.rbV1Seq.Size = new System.Drawing.Size(35, 16);
            this.rbV1Seq.TabIndex = 19;
            this.rbV1Seq.TabStop = true;
            this.rbV1Seq.Text = "第";
            this.rbV1Seq.UseVisualStyleBackColor = true;
            this.rbV1Seq.CheckedChanged += new System.EventHandler(this.rbV1Seq_CheckedChanged);
            this.rbV1Seq.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbV1Seq_MouseUp);
            // 
            // rbV1LastRecord
            // 
            this.rbV1LastRecord.AutoSize = true;
            this.rbV1LastRecord.Location = new System.Drawing.Point(9, 145);
            this.rbV1LastRecord.Name = "rbV1LastRecord";
            this.rbV1LastRecord.Size = new System.Drawing.Size(95, 16);
            this.rbV1LastRecord.TabIndex = 18;
            this.rbV1LastRecord.TabStop = true;
            this.rbV1LastRecord.Text = "最后一条记录";
            this.rbV1LastRecord.UseVisualStyleBackColor = true;
            this.rbV1LastRecord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbV1LastRecord_MouseUp);
            // 
            // rbV1FirstRecord
            // 
            this.rbV1FirstRecord.AutoSize = true;
            this.rbV1FirstRecord.Location = new System.Drawing.Point(9, 44);
            this.rbV1FirstRecord.Name = "rbV1FirstRecord";
            this.rbV1FirstRecord.Size = new System.Drawing.Size(83, 16);
            this.rbV1FirstRecord.TabIndex = 17;
            this.rbV1FirstRecord.TabStop = true;
            this.rbV1FirstRecord.Text = "第一条记录";
            this.rbV1FirstRecord.UseVisualStyleBackColor = true;
            this.rbV1FirstRecord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbV1FirstRecord_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Red;
            this.panel1.Location = new System.Drawing.Point(12, 541);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 24);
            this.panel1.TabIndex = 126;
            this.panel1.Visible = false;
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.groupPanel3);
            this.groupPanel2.Controls.Add(this.panel2);
            this.groupPanel2.Controls.Add(this.grpstepfile_DALRONO_Shorting);
            this.groupPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(9, 36);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(407, 247);
            this.groupPanel2.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 130;
            this.groupPanel2.Text = "流程与DCIR配置";
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.txtBMSVol);
            this.groupPanel3.Controls.Add(this.label7);
            this.groupPanel3.Controls.Add(this.rbGetMainChlVolt);
            this.groupPanel3.Controls.Add(this.rbGetBMSVolt);
            this.groupPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel3.DrawTitleBox = false;
            this.groupPanel3.Location = new System.Drawing.Point(184, 110);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(214, 110);
            this.groupPanel3.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 131;
            this.groupPanel3.Text = "DCIR电压取值来源";
            // 
            // txtBMSVol
            // 
            this.txtBMSVol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBMSVol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBMSVol.Enabled = false;
            this.txtBMSVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBMSVol.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBMSVol.Location = new System.Drawing.Point(96, 52);
            this.txtBMSVol.Name = "txtBMSVol";
            this.txtBMSVol.Size = new System.Drawing.Size(109, 23);
            this.txtBMSVol.TabIndex = 107;
            this.txtBMSVol.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBMSVol.TextEncode")));
            this.txtBMSVol.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBMSVol_KeyUp);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 57);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(95, 12);
            this.label7.TabIndex = 105;
            this.label7.Text = "BMS电压信号名：";
            // 
            // rbGetMainChlVolt
            // 
            this.rbGetMainChlVolt.AutoEllipsis = true;
            this.rbGetMainChlVolt.Location = new System.Drawing.Point(4, 9);
            this.rbGetMainChlVolt.Name = "rbGetMainChlVolt";
            this.rbGetMainChlVolt.Size = new System.Drawing.Size(171, 16);
            this.rbGetMainChlVolt.TabIndex = 59;
            this.rbGetMainChlVolt.TabStop = true;
            this.rbGetMainChlVolt.Text = "获取主通道的电压";
            this.rbGetMainChlVolt.UseVisualStyleBackColor = true;
            this.rbGetMainChlVolt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbGetMainChlVolt_MouseUp);
            // 
            // rbGetBMSVolt
            // 
            this.rbGetBMSVolt.AutoEllipsis = true;
            this.rbGetBMSVolt.Location = new System.Drawing.Point(4, 31);
            this.rbGetBMSVolt.Name = "rbGetBMSVolt";
            this.rbGetBMSVolt.Size = new System.Drawing.Size(139, 16);
            this.rbGetBMSVolt.TabIndex = 58;
            this.rbGetBMSVolt.TabStop = true;
            this.rbGetBMSVolt.Text = "获取BMS的电压";
            this.rbGetBMSVolt.UseVisualStyleBackColor = true;
            this.rbGetBMSVolt.CheckedChanged += new System.EventHandler(this.rbGetBMSVolt_CheckedChanged);
            this.rbGetBMSVolt.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbGetBMSVolt_MouseUp);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dataGridViewProcessSet);
            this.panel2.Location = new System.Drawing.Point(4, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(174, 217);
            this.panel2.TabIndex = 132;
            // 
            // dataGridViewProcessSet
            // 
            this.dataGridViewProcessSet.AllowUserToResizeColumns = false;
            this.dataGridViewProcessSet.AllowUserToResizeRows = false;
            this.dataGridViewProcessSet.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewProcessSet.bIntervalColor = false;
            this.dataGridViewProcessSet.bNeedDisableGray = false;
            this.dataGridViewProcessSet.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProcessSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProcessSet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewProcessSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProcessSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColMode});
            this.dataGridViewProcessSet.ContextMenuStrip = this.contextMenuStripDelete;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewProcessSet.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewProcessSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewProcessSet.EnableCellValueChanged = true;
            this.dataGridViewProcessSet.EnableHeadersVisualStyles = false;
            this.dataGridViewProcessSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewProcessSet.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewProcessSet.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewProcessSet.MultiSelect = false;
            this.dataGridViewProcessSet.Name = "dataGridViewProcessSet";
            this.dataGridViewProcessSet.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewProcessSet.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewProcessSet.RowHeadersVisible = false;
            this.dataGridViewProcessSet.RowTemplate.Height = 23;
            this.dataGridViewProcessSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProcessSet.Size = new System.Drawing.Size(174, 217);
            this.dataGridViewProcessSet.TabIndex = 1;
            this.dataGridViewProcessSet.CurrentCellChanged += new System.EventHandler(this.dataGridViewProcessSet_CurrentCellChanged);
            // 
            // dataGridViewTextBoxColMode
            // 
            this.dataGridViewTextBoxColMode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColMode.HeaderText = "流程名称";
            this.dataGridViewTextBoxColMode.Name = "dataGridViewTextBoxColMode";
            this.dataGridViewTextBoxColMode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripDelete
            // 
            this.contextMenuStripDelete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemDelete,
            this.toolStripSeparator2});
            this.contextMenuStripDelete.Name = "contextMenuStripSelect";
            this.contextMenuStripDelete.Size = new System.Drawing.Size(101, 32);
            // 
            // toolStripMenuItemDelete
            // 
            this.toolStripMenuItemDelete.Name = "toolStripMenuItemDelete";
            this.toolStripMenuItemDelete.Size = new System.Drawing.Size(100, 22);
            this.toolStripMenuItemDelete.Text = "删除";
            this.toolStripMenuItemDelete.Click += new System.EventHandler(this.toolStripMenuItemDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(97, 6);
            // 
            // grpstepfile_DALRONO_Shorting
            // 
            this.grpstepfile_DALRONO_Shorting.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpstepfile_DALRONO_Shorting.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.rbGetBMSCurr);
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.txtBMSCurr);
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.lblStepName);
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.rbGetMainChlCurr);
            this.grpstepfile_DALRONO_Shorting.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpstepfile_DALRONO_Shorting.DrawTitleBox = false;
            this.grpstepfile_DALRONO_Shorting.Location = new System.Drawing.Point(184, 3);
            this.grpstepfile_DALRONO_Shorting.Name = "grpstepfile_DALRONO_Shorting";
            this.grpstepfile_DALRONO_Shorting.Size = new System.Drawing.Size(214, 104);
            this.grpstepfile_DALRONO_Shorting.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpstepfile_DALRONO_Shorting.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpstepfile_DALRONO_Shorting.Style.BackColorGradientAngle = 90;
            this.grpstepfile_DALRONO_Shorting.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpstepfile_DALRONO_Shorting.Style.BorderBottomWidth = 1;
            this.grpstepfile_DALRONO_Shorting.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpstepfile_DALRONO_Shorting.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpstepfile_DALRONO_Shorting.Style.BorderLeftWidth = 1;
            this.grpstepfile_DALRONO_Shorting.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpstepfile_DALRONO_Shorting.Style.BorderRightWidth = 1;
            this.grpstepfile_DALRONO_Shorting.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpstepfile_DALRONO_Shorting.Style.BorderTopWidth = 1;
            this.grpstepfile_DALRONO_Shorting.Style.CornerDiameter = 4;
            this.grpstepfile_DALRONO_Shorting.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpstepfile_DALRONO_Shorting.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpstepfile_DALRONO_Shorting.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpstepfile_DALRONO_Shorting.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpstepfile_DALRONO_Shorting.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpstepfile_DALRONO_Shorting.TabIndex = 127;
            this.grpstepfile_DALRONO_Shorting.Text = "DCIR电流取值来源";
            // 
            // rbGetBMSCurr
            // 
            this.rbGetBMSCurr.AutoEllipsis = true;
            this.rbGetBMSCurr.Location = new System.Drawing.Point(4, 31);
            this.rbGetBMSCurr.Name = "rbGetBMSCurr";
            this.rbGetBMSCurr.Size = new System.Drawing.Size(139, 16);
            this.rbGetBMSCurr.TabIndex = 110;
            this.rbGetBMSCurr.TabStop = true;
            this.rbGetBMSCurr.Text = "获取BMS的电流";
            this.rbGetBMSCurr.UseVisualStyleBackColor = true;
            this.rbGetBMSCurr.CheckedChanged += new System.EventHandler(this.rbGetBMSCurr_CheckedChanged);
            this.rbGetBMSCurr.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbGetBMSCurr_MouseUp);
            // 
            // txtBMSCurr
            // 
            this.txtBMSCurr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBMSCurr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBMSCurr.Enabled = false;
            this.txtBMSCurr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBMSCurr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBMSCurr.Location = new System.Drawing.Point(100, 50);
            this.txtBMSCurr.Name = "txtBMSCurr";
            this.txtBMSCurr.Size = new System.Drawing.Size(105, 23);
            this.txtBMSCurr.TabIndex = 108;
            this.txtBMSCurr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBMSCurr.TextEncode")));
            this.txtBMSCurr.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBMSCurr_KeyUp);
            // 
            // lblStepName
            // 
            this.lblStepName.AutoSize = true;
            this.lblStepName.Location = new System.Drawing.Point(6, 55);
            this.lblStepName.Name = "lblStepName";
            this.lblStepName.Size = new System.Drawing.Size(95, 12);
            this.lblStepName.TabIndex = 106;
            this.lblStepName.Text = "BMS电流信号名：";
            // 
            // rbGetMainChlCurr
            // 
            this.rbGetMainChlCurr.AutoEllipsis = true;
            this.rbGetMainChlCurr.Location = new System.Drawing.Point(4, 9);
            this.rbGetMainChlCurr.Name = "rbGetMainChlCurr";
            this.rbGetMainChlCurr.Size = new System.Drawing.Size(171, 16);
            this.rbGetMainChlCurr.TabIndex = 59;
            this.rbGetMainChlCurr.TabStop = true;
            this.rbGetMainChlCurr.Text = "获取主通道的电流";
            this.rbGetMainChlCurr.UseVisualStyleBackColor = true;
            this.rbGetMainChlCurr.MouseUp += new System.Windows.Forms.MouseEventHandler(this.rbGetMainChlCurr_MouseUp);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.label6);
            this.groupPanel1.Controls.Add(this.label5);
            this.groupPanel1.Controls.Add(this.txtDCIRMin);
            this.groupPanel1.Controls.Add(this.txtDCIRMax);
            this.groupPanel1.Controls.Add(this.label1);
            this.groupPanel1.Controls.Add(this.label2);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(9, 285);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(407, 63);
            this.groupPanel1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 131;
            this.groupPanel1.Text = "DCIR判定";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(366, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(23, 12);
            this.label6.TabIndex = 112;
            this.label6.Text = "mΩ";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(167, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(23, 12);
            this.label5.TabIndex = 111;
            this.label5.Text = "mΩ";
            // 
            // txtDCIRMin
            // 
            this.txtDCIRMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDCIRMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDCIRMin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDCIRMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDCIRMin.Location = new System.Drawing.Point(283, 6);
            this.txtDCIRMin.Name = "txtDCIRMin";
            this.txtDCIRMin.Size = new System.Drawing.Size(79, 23);
            this.txtDCIRMin.TabIndex = 110;
            this.txtDCIRMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDCIRMin.TextEncode")));
            this.txtDCIRMin.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDCIRMin_KeyUp);
            // 
            // txtDCIRMax
            // 
            this.txtDCIRMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDCIRMax.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDCIRMax.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDCIRMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDCIRMax.Location = new System.Drawing.Point(83, 6);
            this.txtDCIRMax.Name = "txtDCIRMax";
            this.txtDCIRMax.Size = new System.Drawing.Size(79, 23);
            this.txtDCIRMax.TabIndex = 109;
            this.txtDCIRMax.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDCIRMax.TextEncode")));
            this.txtDCIRMax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDCIRMax_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 105;
            this.label1.Text = "DCIR上限：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(213, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 106;
            this.label2.Text = "DCIR下限：";
            // 
            // ckbDCIREffective
            // 
            this.ckbDCIREffective.AutoEllipsis = true;
            this.ckbDCIREffective.Checked = true;
            this.ckbDCIREffective.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbDCIREffective.Location = new System.Drawing.Point(12, 10);
            this.ckbDCIREffective.Name = "ckbDCIREffective";
            this.ckbDCIREffective.Size = new System.Drawing.Size(371, 20);
            this.ckbDCIREffective.TabIndex = 132;
            this.ckbDCIREffective.Text = "启用DCIR配置(不启用则默认DCIR判定OK)";
            this.ckbDCIREffective.UseVisualStyleBackColor = true;
            // 
            // AutoLineConfigDBCDCR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(546, 544);
            this.Controls.Add(this.ckbDCIREffective);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupPanelDCIR);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigDBCDCR";
            this.Text = "AutoLineConfigDCR";
            this.groupPanelDCIR.ResumeLayout(false);
            this.gbV2.ResumeLayout(false);
            this.gbV2.PerformLayout();
            this.gbV1.ResumeLayout(false);
            this.gbV1.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProcessSet)).EndInit();
            this.contextMenuStripDelete.ResumeLayout(false);
            this.grpstepfile_DALRONO_Shorting.ResumeLayout(false);
            this.grpstepfile_DALRONO_Shorting.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelDCIR;
        private System.Windows.Forms.GroupBox gbV2;
        private System.Windows.Forms.Label label3;
        private CommonCtrl.LimitTextBox TextBoxStepV2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblV2Curr;
        private System.Windows.Forms.Label lblV2Time;
        private CommonCtrl.LimitTextBox txtV2Time;
        private CommonCtrl.LimitTextBox txtV2Curr;
        private System.Windows.Forms.RadioButton rbV2Curr;
        private System.Windows.Forms.RadioButton rbV2Time;
        private System.Windows.Forms.Label lblV2Seq;
        private CommonCtrl.LimitTextBox txtV2Seq;
        private System.Windows.Forms.RadioButton rbV2Seq;
        private System.Windows.Forms.RadioButton rbV2LastRecord;
        private System.Windows.Forms.RadioButton rbV2FirstRecord;
        private System.Windows.Forms.GroupBox gbV1;
        private System.Windows.Forms.Label lblDcrV1Step;
        private CommonCtrl.LimitTextBox TextBoxStepV1;
        private System.Windows.Forms.Label lblDcrV1StepFrom;
        private System.Windows.Forms.Label lblV1Curr;
        private CommonCtrl.LimitTextBox txtV1Curr;
        private System.Windows.Forms.RadioButton rbV1Curr;
        private System.Windows.Forms.Label lblV1Time;
        private CommonCtrl.LimitTextBox txtV1Time;
        private System.Windows.Forms.RadioButton rbV1Time;
        private System.Windows.Forms.Label lblV1Seq;
        private CommonCtrl.LimitTextBox txtV1Seq;
        private System.Windows.Forms.RadioButton rbV1Seq;
        private System.Windows.Forms.RadioButton rbV1LastRecord;
        private System.Windows.Forms.RadioButton rbV1FirstRecord;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.Panel panel2;
        private CommonCtrl.DataGridViewNF dataGridViewProcessSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColMode;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private CommonCtrl.LimitTextBox txtBMSVol;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.RadioButton rbGetMainChlVolt;
        private System.Windows.Forms.RadioButton rbGetBMSVolt;
        private DevComponents.DotNetBar.Controls.GroupPanel grpstepfile_DALRONO_Shorting;
        private System.Windows.Forms.RadioButton rbGetBMSCurr;
        private CommonCtrl.LimitTextBox txtBMSCurr;
        private System.Windows.Forms.Label lblStepName;
        private System.Windows.Forms.RadioButton rbGetMainChlCurr;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private CommonCtrl.LimitTextBox txtDCIRMin;
        private CommonCtrl.LimitTextBox txtDCIRMax;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDelete;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.CheckBox ckbDCIREffective;
    }
}
