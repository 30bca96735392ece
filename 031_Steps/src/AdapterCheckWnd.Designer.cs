namespace Steps
{
    partial class AdapterCheckWnd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdapterCheckWnd));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.paneBody = new System.Windows.Forms.Panel();
            this.groupBoxCheck = new CommonCtrl.GroupBoxExBorder();
            this.groupBoxCheckResult = new System.Windows.Forms.GroupBox();
            this.comboBoxEndianType = new System.Windows.Forms.ComboBox();
            this.lblEndianType = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCheckResultInsertPos = new System.Windows.Forms.ComboBox();
            this.comboBoxWriteType = new System.Windows.Forms.ComboBox();
            this.lblWriteType = new DevComponents.DotNetBar.LabelX();
            this.lblCheckResultInsertPos = new DevComponents.DotNetBar.LabelX();
            this.txtCheckResultInsertPos = new CommonCtrl.LimitTextBox();
            this.groupBoxCrcInfo = new System.Windows.Forms.GroupBox();
            this.checkBoxRefout = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtPolyText = new CommonCtrl.LimitTextBox();
            this.checkBoxRefin = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblPolyText = new DevComponents.DotNetBar.LabelX();
            this.txtXorOut = new CommonCtrl.LimitTextBox();
            this.lblPoly = new DevComponents.DotNetBar.LabelX();
            this.lblXorOut = new DevComponents.DotNetBar.LabelX();
            this.txtPoly = new CommonCtrl.LimitTextBox();
            this.txtInit = new CommonCtrl.LimitTextBox();
            this.lblWidth = new DevComponents.DotNetBar.LabelX();
            this.lblInit = new DevComponents.DotNetBar.LabelX();
            this.txtWidth = new CommonCtrl.LimitTextBox();
            this.groupBoxCheckData = new System.Windows.Forms.GroupBox();
            this.lblStartByte = new DevComponents.DotNetBar.LabelX();
            this.comboBoxStartByte = new System.Windows.Forms.ComboBox();
            this.txtStartByte = new CommonCtrl.LimitTextBox();
            this.checkBoxLen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtLen = new CommonCtrl.LimitTextBox();
            this.checkBoxEndByte = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboBoxEndByte = new System.Windows.Forms.ComboBox();
            this.txtEndByte = new CommonCtrl.LimitTextBox();
            this.checkBoxCheckFlag = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.comboBoxCheckType = new System.Windows.Forms.ComboBox();
            this.lblCheckType = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.paneBody.SuspendLayout();
            this.groupBoxCheck.SuspendLayout();
            this.groupBoxCheckResult.SuspendLayout();
            this.groupBoxCrcInfo.SuspendLayout();
            this.groupBoxCheckData.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 30000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // paneBody
            // 
            this.paneBody.BackColor = System.Drawing.SystemColors.Control;
            this.paneBody.Controls.Add(this.groupBoxCheck);
            this.paneBody.Controls.Add(this.btnCancel);
            this.paneBody.Controls.Add(this.btnOK);
            this.paneBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneBody.Location = new System.Drawing.Point(10, 10);
            this.paneBody.Margin = new System.Windows.Forms.Padding(0);
            this.paneBody.Name = "paneBody";
            this.paneBody.Size = new System.Drawing.Size(519, 516);
            this.paneBody.TabIndex = 72;
            // 
            // groupBoxCheck
            // 
            this.groupBoxCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCheck.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.groupBoxCheck.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.groupBoxCheck.Controls.Add(this.groupBoxCheckResult);
            this.groupBoxCheck.Controls.Add(this.groupBoxCrcInfo);
            this.groupBoxCheck.Controls.Add(this.groupBoxCheckData);
            this.groupBoxCheck.Controls.Add(this.checkBoxCheckFlag);
            this.groupBoxCheck.Controls.Add(this.comboBoxCheckType);
            this.groupBoxCheck.Controls.Add(this.lblCheckType);
            this.groupBoxCheck.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.groupBoxCheck.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxCheck.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.groupBoxCheck.Location = new System.Drawing.Point(13, 3);
            this.groupBoxCheck.Name = "groupBoxCheck";
            this.groupBoxCheck.Size = new System.Drawing.Size(491, 469);
            this.groupBoxCheck.TabIndex = 208;
            this.groupBoxCheck.TabStop = false;
            // 
            // groupBoxCheckResult
            // 
            this.groupBoxCheckResult.Controls.Add(this.comboBoxEndianType);
            this.groupBoxCheckResult.Controls.Add(this.lblEndianType);
            this.groupBoxCheckResult.Controls.Add(this.comboBoxCheckResultInsertPos);
            this.groupBoxCheckResult.Controls.Add(this.comboBoxWriteType);
            this.groupBoxCheckResult.Controls.Add(this.lblWriteType);
            this.groupBoxCheckResult.Controls.Add(this.lblCheckResultInsertPos);
            this.groupBoxCheckResult.Controls.Add(this.txtCheckResultInsertPos);
            this.groupBoxCheckResult.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxCheckResult.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.groupBoxCheckResult.Location = new System.Drawing.Point(5, 164);
            this.groupBoxCheckResult.Name = "groupBoxCheckResult";
            this.groupBoxCheckResult.Size = new System.Drawing.Size(481, 108);
            this.groupBoxCheckResult.TabIndex = 244;
            this.groupBoxCheckResult.TabStop = false;
            this.groupBoxCheckResult.Text = "校验结果";
            // 
            // comboBoxEndianType
            // 
            this.comboBoxEndianType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxEndianType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEndianType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxEndianType.FormattingEnabled = true;
            this.comboBoxEndianType.ItemHeight = 12;
            this.comboBoxEndianType.Location = new System.Drawing.Point(199, 78);
            this.comboBoxEndianType.Name = "comboBoxEndianType";
            this.comboBoxEndianType.Size = new System.Drawing.Size(215, 20);
            this.comboBoxEndianType.TabIndex = 241;
            // 
            // lblEndianType
            // 
            this.lblEndianType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEndianType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEndianType.Location = new System.Drawing.Point(12, 75);
            this.lblEndianType.Name = "lblEndianType";
            this.lblEndianType.Size = new System.Drawing.Size(160, 26);
            this.lblEndianType.TabIndex = 240;
            this.lblEndianType.Text = "字节顺序";
            this.lblEndianType.WordWrap = true;
            // 
            // comboBoxCheckResultInsertPos
            // 
            this.comboBoxCheckResultInsertPos.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxCheckResultInsertPos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCheckResultInsertPos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxCheckResultInsertPos.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxCheckResultInsertPos.FormattingEnabled = true;
            this.comboBoxCheckResultInsertPos.ItemHeight = 12;
            this.comboBoxCheckResultInsertPos.Location = new System.Drawing.Point(199, 50);
            this.comboBoxCheckResultInsertPos.Name = "comboBoxCheckResultInsertPos";
            this.comboBoxCheckResultInsertPos.Size = new System.Drawing.Size(215, 20);
            this.comboBoxCheckResultInsertPos.TabIndex = 236;
            this.comboBoxCheckResultInsertPos.SelectedIndexChanged += new System.EventHandler(this.comboBoxCheckResultInsertPos_SelectedIndexChanged);
            // 
            // comboBoxWriteType
            // 
            this.comboBoxWriteType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxWriteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWriteType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxWriteType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxWriteType.FormattingEnabled = true;
            this.comboBoxWriteType.ItemHeight = 12;
            this.comboBoxWriteType.Location = new System.Drawing.Point(199, 20);
            this.comboBoxWriteType.Name = "comboBoxWriteType";
            this.comboBoxWriteType.Size = new System.Drawing.Size(215, 20);
            this.comboBoxWriteType.TabIndex = 226;
            // 
            // lblWriteType
            // 
            this.lblWriteType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWriteType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWriteType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWriteType.Location = new System.Drawing.Point(12, 15);
            this.lblWriteType.Name = "lblWriteType";
            this.lblWriteType.Size = new System.Drawing.Size(160, 26);
            this.lblWriteType.TabIndex = 225;
            this.lblWriteType.Text = "写入方式";
            this.lblWriteType.WordWrap = true;
            // 
            // lblCheckResultInsertPos
            // 
            this.lblCheckResultInsertPos.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCheckResultInsertPos.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCheckResultInsertPos.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCheckResultInsertPos.Location = new System.Drawing.Point(12, 45);
            this.lblCheckResultInsertPos.Name = "lblCheckResultInsertPos";
            this.lblCheckResultInsertPos.Size = new System.Drawing.Size(160, 26);
            this.lblCheckResultInsertPos.TabIndex = 235;
            this.lblCheckResultInsertPos.Text = "写入位置";
            this.lblCheckResultInsertPos.WordWrap = true;
            // 
            // txtCheckResultInsertPos
            // 
            this.txtCheckResultInsertPos.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtCheckResultInsertPos.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCheckResultInsertPos.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCheckResultInsertPos.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtCheckResultInsertPos.Location = new System.Drawing.Point(415, 49);
            this.txtCheckResultInsertPos.Max = 512D;
            this.txtCheckResultInsertPos.MaxLength = 10;
            this.txtCheckResultInsertPos.Min = 0D;
            this.txtCheckResultInsertPos.Name = "txtCheckResultInsertPos";
            this.txtCheckResultInsertPos.Size = new System.Drawing.Size(60, 23);
            this.txtCheckResultInsertPos.TabIndex = 239;
            this.txtCheckResultInsertPos.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCheckResultInsertPos.TextEncode")));
            this.txtCheckResultInsertPos.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // groupBoxCrcInfo
            // 
            this.groupBoxCrcInfo.Controls.Add(this.checkBoxRefout);
            this.groupBoxCrcInfo.Controls.Add(this.txtPolyText);
            this.groupBoxCrcInfo.Controls.Add(this.checkBoxRefin);
            this.groupBoxCrcInfo.Controls.Add(this.lblPolyText);
            this.groupBoxCrcInfo.Controls.Add(this.txtXorOut);
            this.groupBoxCrcInfo.Controls.Add(this.lblPoly);
            this.groupBoxCrcInfo.Controls.Add(this.lblXorOut);
            this.groupBoxCrcInfo.Controls.Add(this.txtPoly);
            this.groupBoxCrcInfo.Controls.Add(this.txtInit);
            this.groupBoxCrcInfo.Controls.Add(this.lblWidth);
            this.groupBoxCrcInfo.Controls.Add(this.lblInit);
            this.groupBoxCrcInfo.Controls.Add(this.txtWidth);
            this.groupBoxCrcInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxCrcInfo.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.groupBoxCrcInfo.Location = new System.Drawing.Point(5, 275);
            this.groupBoxCrcInfo.Name = "groupBoxCrcInfo";
            this.groupBoxCrcInfo.Size = new System.Drawing.Size(481, 190);
            this.groupBoxCrcInfo.TabIndex = 243;
            this.groupBoxCrcInfo.TabStop = false;
            this.groupBoxCrcInfo.Text = "CRC";
            // 
            // checkBoxRefout
            // 
            this.checkBoxRefout.AutoSize = true;
            this.checkBoxRefout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxRefout.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxRefout.Location = new System.Drawing.Point(198, 166);
            this.checkBoxRefout.Name = "checkBoxRefout";
            this.checkBoxRefout.Size = new System.Drawing.Size(76, 18);
            this.checkBoxRefout.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxRefout.TabIndex = 218;
            this.checkBoxRefout.Text = "输出反转";
            // 
            // txtPolyText
            // 
            this.txtPolyText.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtPolyText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPolyText.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPolyText.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPolyText.Location = new System.Drawing.Point(198, 17);
            this.txtPolyText.Max = 4294967295D;
            this.txtPolyText.MaxLength = 100000;
            this.txtPolyText.Min = 0D;
            this.txtPolyText.Name = "txtPolyText";
            this.txtPolyText.ReadOnly = true;
            this.txtPolyText.Size = new System.Drawing.Size(215, 23);
            this.txtPolyText.TabIndex = 209;
            this.txtPolyText.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPolyText.TextEncode")));
            // 
            // checkBoxRefin
            // 
            this.checkBoxRefin.AutoSize = true;
            this.checkBoxRefin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxRefin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxRefin.Location = new System.Drawing.Point(12, 166);
            this.checkBoxRefin.Name = "checkBoxRefin";
            this.checkBoxRefin.Size = new System.Drawing.Size(76, 18);
            this.checkBoxRefin.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxRefin.TabIndex = 73;
            this.checkBoxRefin.Text = "输入反转";
            // 
            // lblPolyText
            // 
            this.lblPolyText.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPolyText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPolyText.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPolyText.Location = new System.Drawing.Point(12, 15);
            this.lblPolyText.Name = "lblPolyText";
            this.lblPolyText.Size = new System.Drawing.Size(160, 26);
            this.lblPolyText.TabIndex = 208;
            this.lblPolyText.Text = "多项式公式";
            this.lblPolyText.WordWrap = true;
            // 
            // txtXorOut
            // 
            this.txtXorOut.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtXorOut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtXorOut.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtXorOut.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtXorOut.Location = new System.Drawing.Point(198, 137);
            this.txtXorOut.Max = 4294967295D;
            this.txtXorOut.MaxLength = 100000;
            this.txtXorOut.Min = 0D;
            this.txtXorOut.Name = "txtXorOut";
            this.txtXorOut.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.txtXorOut.Size = new System.Drawing.Size(215, 23);
            this.txtXorOut.TabIndex = 217;
            this.txtXorOut.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtXorOut.TextEncode")));
            this.txtXorOut.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            // 
            // lblPoly
            // 
            this.lblPoly.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPoly.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPoly.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPoly.Location = new System.Drawing.Point(12, 75);
            this.lblPoly.Name = "lblPoly";
            this.lblPoly.Size = new System.Drawing.Size(160, 26);
            this.lblPoly.TabIndex = 210;
            this.lblPoly.Text = "多项式(HEX)";
            this.lblPoly.WordWrap = true;
            // 
            // lblXorOut
            // 
            this.lblXorOut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblXorOut.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblXorOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblXorOut.Location = new System.Drawing.Point(12, 135);
            this.lblXorOut.Name = "lblXorOut";
            this.lblXorOut.Size = new System.Drawing.Size(160, 26);
            this.lblXorOut.TabIndex = 216;
            this.lblXorOut.Text = "结果异或值(HEX)";
            this.lblXorOut.WordWrap = true;
            // 
            // txtPoly
            // 
            this.txtPoly.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtPoly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPoly.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPoly.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPoly.Location = new System.Drawing.Point(198, 77);
            this.txtPoly.Max = 4294967295D;
            this.txtPoly.MaxLength = 100000;
            this.txtPoly.Min = 0D;
            this.txtPoly.Name = "txtPoly";
            this.txtPoly.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.txtPoly.Size = new System.Drawing.Size(215, 23);
            this.txtPoly.TabIndex = 211;
            this.txtPoly.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPoly.TextEncode")));
            this.txtPoly.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            // 
            // txtInit
            // 
            this.txtInit.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtInit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtInit.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtInit.Location = new System.Drawing.Point(198, 107);
            this.txtInit.Max = 4294967295D;
            this.txtInit.MaxLength = 100000;
            this.txtInit.Min = 0D;
            this.txtInit.Name = "txtInit";
            this.txtInit.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.txtInit.Size = new System.Drawing.Size(215, 23);
            this.txtInit.TabIndex = 215;
            this.txtInit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtInit.TextEncode")));
            this.txtInit.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            // 
            // lblWidth
            // 
            this.lblWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWidth.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWidth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWidth.Location = new System.Drawing.Point(12, 45);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(160, 26);
            this.lblWidth.TabIndex = 212;
            this.lblWidth.Text = "宽度";
            this.lblWidth.WordWrap = true;
            // 
            // lblInit
            // 
            this.lblInit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInit.Location = new System.Drawing.Point(12, 105);
            this.lblInit.Name = "lblInit";
            this.lblInit.Size = new System.Drawing.Size(160, 26);
            this.lblInit.TabIndex = 214;
            this.lblInit.Text = "初始值(HEX)";
            this.lblInit.WordWrap = true;
            // 
            // txtWidth
            // 
            this.txtWidth.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWidth.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWidth.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtWidth.Location = new System.Drawing.Point(198, 47);
            this.txtWidth.Max = 4294967295D;
            this.txtWidth.MaxLength = 10;
            this.txtWidth.Min = 0D;
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(215, 23);
            this.txtWidth.TabIndex = 213;
            this.txtWidth.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWidth.TextEncode")));
            this.txtWidth.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // groupBoxCheckData
            // 
            this.groupBoxCheckData.Controls.Add(this.lblStartByte);
            this.groupBoxCheckData.Controls.Add(this.comboBoxStartByte);
            this.groupBoxCheckData.Controls.Add(this.txtStartByte);
            this.groupBoxCheckData.Controls.Add(this.checkBoxLen);
            this.groupBoxCheckData.Controls.Add(this.txtLen);
            this.groupBoxCheckData.Controls.Add(this.checkBoxEndByte);
            this.groupBoxCheckData.Controls.Add(this.comboBoxEndByte);
            this.groupBoxCheckData.Controls.Add(this.txtEndByte);
            this.groupBoxCheckData.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBoxCheckData.ForeColor = System.Drawing.Color.FromArgb(21, 66, 139);
            this.groupBoxCheckData.Location = new System.Drawing.Point(5, 56);
            this.groupBoxCheckData.Name = "groupBoxCheckData";
            this.groupBoxCheckData.Size = new System.Drawing.Size(481, 105);
            this.groupBoxCheckData.TabIndex = 242;
            this.groupBoxCheckData.TabStop = false;
            this.groupBoxCheckData.Text = "校验数据";
            // 
            // lblStartByte
            // 
            this.lblStartByte.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStartByte.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblStartByte.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStartByte.Location = new System.Drawing.Point(12, 15);
            this.lblStartByte.Name = "lblStartByte";
            this.lblStartByte.Size = new System.Drawing.Size(160, 26);
            this.lblStartByte.TabIndex = 231;
            this.lblStartByte.Text = "起始字节";
            this.lblStartByte.WordWrap = true;
            // 
            // comboBoxStartByte
            // 
            this.comboBoxStartByte.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxStartByte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStartByte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxStartByte.FormattingEnabled = true;
            this.comboBoxStartByte.ItemHeight = 12;
            this.comboBoxStartByte.Location = new System.Drawing.Point(199, 20);
            this.comboBoxStartByte.Name = "comboBoxStartByte";
            this.comboBoxStartByte.Size = new System.Drawing.Size(215, 20);
            this.comboBoxStartByte.TabIndex = 232;
            this.comboBoxStartByte.SelectedIndexChanged += new System.EventHandler(this.comboBoxStartByte_SelectedIndexChanged);
            // 
            // txtStartByte
            // 
            this.txtStartByte.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtStartByte.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStartByte.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtStartByte.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtStartByte.Location = new System.Drawing.Point(415, 18);
            this.txtStartByte.Max = 512D;
            this.txtStartByte.MaxLength = 10;
            this.txtStartByte.Min = 0D;
            this.txtStartByte.Name = "txtStartByte";
            this.txtStartByte.Size = new System.Drawing.Size(60, 23);
            this.txtStartByte.TabIndex = 237;
            this.txtStartByte.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStartByte.TextEncode")));
            this.txtStartByte.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // checkBoxLen
            // 
            this.checkBoxLen.AutoSize = true;
            this.checkBoxLen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxLen.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxLen.Checked = true;
            this.checkBoxLen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLen.CheckValue = "Y";
            this.checkBoxLen.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxLen.Location = new System.Drawing.Point(12, 48);
            this.checkBoxLen.Name = "checkBoxLen";
            this.checkBoxLen.Size = new System.Drawing.Size(76, 18);
            this.checkBoxLen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxLen.TabIndex = 239;
            this.checkBoxLen.Text = "字节长度";
            this.checkBoxLen.CheckedChanged += new System.EventHandler(this.checkBoxLen_CheckedChanged);
            // 
            // txtLen
            // 
            this.txtLen.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtLen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLen.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLen.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtLen.Location = new System.Drawing.Point(199, 47);
            this.txtLen.Max = 512D;
            this.txtLen.MaxLength = 10;
            this.txtLen.Min = 1D;
            this.txtLen.Name = "txtLen";
            this.txtLen.Size = new System.Drawing.Size(215, 23);
            this.txtLen.TabIndex = 241;
            this.txtLen.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLen.TextEncode")));
            this.txtLen.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // checkBoxEndByte
            // 
            this.checkBoxEndByte.AutoSize = true;
            this.checkBoxEndByte.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxEndByte.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.checkBoxEndByte.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxEndByte.Location = new System.Drawing.Point(12, 78);
            this.checkBoxEndByte.Name = "checkBoxEndByte";
            this.checkBoxEndByte.Size = new System.Drawing.Size(76, 18);
            this.checkBoxEndByte.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxEndByte.TabIndex = 240;
            this.checkBoxEndByte.Text = "结束字节";
            this.checkBoxEndByte.CheckedChanged += new System.EventHandler(this.checkBoxEndByte_CheckedChanged);
            // 
            // comboBoxEndByte
            // 
            this.comboBoxEndByte.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxEndByte.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEndByte.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxEndByte.FormattingEnabled = true;
            this.comboBoxEndByte.ItemHeight = 12;
            this.comboBoxEndByte.Location = new System.Drawing.Point(199, 77);
            this.comboBoxEndByte.Name = "comboBoxEndByte";
            this.comboBoxEndByte.Size = new System.Drawing.Size(215, 20);
            this.comboBoxEndByte.TabIndex = 234;
            this.comboBoxEndByte.SelectedIndexChanged += new System.EventHandler(this.comboBoxEndByte_SelectedIndexChanged);
            // 
            // txtEndByte
            // 
            this.txtEndByte.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtEndByte.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndByte.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtEndByte.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtEndByte.Location = new System.Drawing.Point(415, 75);
            this.txtEndByte.Max = 512D;
            this.txtEndByte.MaxLength = 10;
            this.txtEndByte.Min = 0D;
            this.txtEndByte.Name = "txtEndByte";
            this.txtEndByte.Size = new System.Drawing.Size(60, 23);
            this.txtEndByte.TabIndex = 238;
            this.txtEndByte.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtEndByte.TextEncode")));
            this.txtEndByte.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // checkBoxCheckFlag
            // 
            this.checkBoxCheckFlag.AutoSize = true;
            this.checkBoxCheckFlag.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCheckFlag.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBoxCheckFlag.Location = new System.Drawing.Point(12, 0);
            this.checkBoxCheckFlag.Name = "checkBoxCheckFlag";
            this.checkBoxCheckFlag.Size = new System.Drawing.Size(51, 18);
            this.checkBoxCheckFlag.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxCheckFlag.TabIndex = 222;
            this.checkBoxCheckFlag.Text = "校验";
            this.checkBoxCheckFlag.CheckValueChanged += new System.EventHandler(this.checkBoxCheckFlag_CheckValueChanged);
            // 
            // comboBoxCheckType
            // 
            this.comboBoxCheckType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxCheckType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCheckType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxCheckType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxCheckType.FormattingEnabled = true;
            this.comboBoxCheckType.ItemHeight = 12;
            this.comboBoxCheckType.Location = new System.Drawing.Point(204, 25);
            this.comboBoxCheckType.Name = "comboBoxCheckType";
            this.comboBoxCheckType.Size = new System.Drawing.Size(215, 20);
            this.comboBoxCheckType.TabIndex = 204;
            this.comboBoxCheckType.SelectedIndexChanged += new System.EventHandler(this.comboBoxCheckType_SelectedIndexChanged);
            // 
            // lblCheckType
            // 
            this.lblCheckType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCheckType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCheckType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblCheckType.Location = new System.Drawing.Point(17, 25);
            this.lblCheckType.Name = "lblCheckType";
            this.lblCheckType.Size = new System.Drawing.Size(160, 26);
            this.lblCheckType.TabIndex = 205;
            this.lblCheckType.Text = "校验类型";
            this.lblCheckType.WordWrap = true;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(297, 485);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(84, 28);
            this.btnCancel.TabIndex = 56;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOK.Location = new System.Drawing.Point(123, 485);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 55;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AdapterCheckWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(539, 536);
            this.Controls.Add(this.paneBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AdapterCheckWnd";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "校验设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AdapterCheckWnd_FormClosing);
            this.Load += new System.EventHandler(this.AdapterCheckWnd_Load);
            this.paneBody.ResumeLayout(false);
            this.groupBoxCheck.ResumeLayout(false);
            this.groupBoxCheck.PerformLayout();
            this.groupBoxCheckResult.ResumeLayout(false);
            this.groupBoxCheckResult.PerformLayout();
            this.groupBoxCrcInfo.ResumeLayout(false);
            this.groupBoxCrcInfo.PerformLayout();
            this.groupBoxCheckData.ResumeLayout(false);
            this.groupBoxCheckData.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel paneBody;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private CommonCtrl.GroupBoxExBorder groupBoxCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCheckFlag;
        private DevComponents.DotNetBar.LabelX lblCheckType;
        private DevComponents.DotNetBar.LabelX lblWriteType;
        private System.Windows.Forms.ComboBox comboBoxCheckType;
        private System.Windows.Forms.ComboBox comboBoxCheckResultInsertPos;
        private DevComponents.DotNetBar.LabelX lblCheckResultInsertPos;
        private System.Windows.Forms.GroupBox groupBoxCheckResult;
        private CommonCtrl.LimitTextBox txtCheckResultInsertPos;
        private System.Windows.Forms.GroupBox groupBoxCrcInfo;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxRefout;
        private CommonCtrl.LimitTextBox txtPolyText;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxRefin;
        private DevComponents.DotNetBar.LabelX lblPolyText;
        private CommonCtrl.LimitTextBox txtXorOut;
        private DevComponents.DotNetBar.LabelX lblPoly;
        private DevComponents.DotNetBar.LabelX lblXorOut;
        private CommonCtrl.LimitTextBox txtPoly;
        private CommonCtrl.LimitTextBox txtInit;
        private DevComponents.DotNetBar.LabelX lblWidth;
        private DevComponents.DotNetBar.LabelX lblInit;
        private CommonCtrl.LimitTextBox txtWidth;
        private System.Windows.Forms.GroupBox groupBoxCheckData;
        private DevComponents.DotNetBar.LabelX lblStartByte;
        private System.Windows.Forms.ComboBox comboBoxStartByte;
        private CommonCtrl.LimitTextBox txtStartByte;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxLen;
        private CommonCtrl.LimitTextBox txtLen;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEndByte;
        private System.Windows.Forms.ComboBox comboBoxEndByte;
        private CommonCtrl.LimitTextBox txtEndByte;
        private System.Windows.Forms.ComboBox comboBoxWriteType;
        private System.Windows.Forms.ComboBox comboBoxEndianType;
        private DevComponents.DotNetBar.LabelX lblEndianType;
    }
}
