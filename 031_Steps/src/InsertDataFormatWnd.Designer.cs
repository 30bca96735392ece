namespace Steps
{
    partial class InsertDataFormatWnd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InsertDataFormatWnd));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.paneBody = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelWriteType = new System.Windows.Forms.Panel();
            this.comboBoxWriteType = new System.Windows.Forms.ComboBox();
            this.lblWriteType = new DevComponents.DotNetBar.LabelX();
            this.panelEndianType = new System.Windows.Forms.Panel();
            this.comboBoxEndianType = new System.Windows.Forms.ComboBox();
            this.lblEndianType = new DevComponents.DotNetBar.LabelX();
            this.panelDataType = new System.Windows.Forms.Panel();
            this.comboBoxDataType = new System.Windows.Forms.ComboBox();
            this.lblDataType = new DevComponents.DotNetBar.LabelX();
            this.panelSpecifyTransferType = new System.Windows.Forms.Panel();
            this.lblSpecifyTransferType = new DevComponents.DotNetBar.LabelX();
            this.comboBoxSpecifyTransferType = new System.Windows.Forms.ComboBox();
            this.panelIntegerLen = new System.Windows.Forms.Panel();
            this.checkBoxContain = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblIntegerLen = new DevComponents.DotNetBar.LabelX();
            this.txtIntegerLen = new CommonCtrl.LimitTextBox();
            this.panelDecimalLen = new System.Windows.Forms.Panel();
            this.lblDecimalLen = new DevComponents.DotNetBar.LabelX();
            this.txtDecimalLen = new CommonCtrl.LimitTextBox();
            this.panelCurrSave = new System.Windows.Forms.Panel();
            this.checkBoxCurrSave = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.paneBody.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelWriteType.SuspendLayout();
            this.panelEndianType.SuspendLayout();
            this.panelDataType.SuspendLayout();
            this.panelSpecifyTransferType.SuspendLayout();
            this.panelIntegerLen.SuspendLayout();
            this.panelDecimalLen.SuspendLayout();
            this.panelCurrSave.SuspendLayout();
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
            this.paneBody.Controls.Add(this.flowLayoutPanel1);
            this.paneBody.Controls.Add(this.btnCancel);
            this.paneBody.Controls.Add(this.btnOK);
            this.paneBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneBody.Location = new System.Drawing.Point(10, 10);
            this.paneBody.Margin = new System.Windows.Forms.Padding(0);
            this.paneBody.Name = "paneBody";
            this.paneBody.Size = new System.Drawing.Size(401, 271);
            this.paneBody.TabIndex = 72;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panelWriteType);
            this.flowLayoutPanel1.Controls.Add(this.panelEndianType);
            this.flowLayoutPanel1.Controls.Add(this.panelDataType);
            this.flowLayoutPanel1.Controls.Add(this.panelSpecifyTransferType);
            this.flowLayoutPanel1.Controls.Add(this.panelIntegerLen);
            this.flowLayoutPanel1.Controls.Add(this.panelDecimalLen);
            this.flowLayoutPanel1.Controls.Add(this.panelCurrSave);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(401, 230);
            this.flowLayoutPanel1.TabIndex = 58;
            this.flowLayoutPanel1.Layout += new System.Windows.Forms.LayoutEventHandler(this.flowLayoutPanel1_Layout);
            // 
            // panelWriteType
            // 
            this.panelWriteType.Controls.Add(this.comboBoxWriteType);
            this.panelWriteType.Controls.Add(this.lblWriteType);
            this.panelWriteType.Location = new System.Drawing.Point(0, 3);
            this.panelWriteType.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panelWriteType.Name = "panelWriteType";
            this.panelWriteType.Size = new System.Drawing.Size(401, 32);
            this.panelWriteType.TabIndex = 234;
            // 
            // comboBoxWriteType
            // 
            this.comboBoxWriteType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxWriteType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWriteType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxWriteType.FormattingEnabled = true;
            this.comboBoxWriteType.ItemHeight = 17;
            this.comboBoxWriteType.Location = new System.Drawing.Point(195, 6);
            this.comboBoxWriteType.Name = "comboBoxWriteType";
            this.comboBoxWriteType.Size = new System.Drawing.Size(200, 25);
            this.comboBoxWriteType.TabIndex = 226;
            this.comboBoxWriteType.SelectedIndexChanged += new System.EventHandler(this.comboBoxWriteType_SelectedIndexChanged);
            // 
            // lblWriteType
            // 
            this.lblWriteType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWriteType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWriteType.Location = new System.Drawing.Point(4, 4);
            this.lblWriteType.Name = "lblWriteType";
            this.lblWriteType.Size = new System.Drawing.Size(185, 26);
            this.lblWriteType.TabIndex = 225;
            this.lblWriteType.Text = "写入方式";
            this.lblWriteType.WordWrap = true;
            // 
            // panelEndianType
            // 
            this.panelEndianType.Controls.Add(this.comboBoxEndianType);
            this.panelEndianType.Controls.Add(this.lblEndianType);
            this.panelEndianType.Location = new System.Drawing.Point(0, 35);
            this.panelEndianType.Margin = new System.Windows.Forms.Padding(0);
            this.panelEndianType.Name = "panelEndianType";
            this.panelEndianType.Size = new System.Drawing.Size(401, 32);
            this.panelEndianType.TabIndex = 233;
            // 
            // comboBoxEndianType
            // 
            this.comboBoxEndianType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxEndianType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEndianType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxEndianType.FormattingEnabled = true;
            this.comboBoxEndianType.ItemHeight = 17;
            this.comboBoxEndianType.Location = new System.Drawing.Point(195, 6);
            this.comboBoxEndianType.Name = "comboBoxEndianType";
            this.comboBoxEndianType.Size = new System.Drawing.Size(200, 25);
            this.comboBoxEndianType.TabIndex = 216;
            // 
            // lblEndianType
            // 
            this.lblEndianType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEndianType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEndianType.Location = new System.Drawing.Point(4, 3);
            this.lblEndianType.Name = "lblEndianType";
            this.lblEndianType.Size = new System.Drawing.Size(185, 26);
            this.lblEndianType.TabIndex = 210;
            this.lblEndianType.Text = "字节顺序";
            this.lblEndianType.WordWrap = true;
            // 
            // panelDataType
            // 
            this.panelDataType.BackColor = System.Drawing.SystemColors.Control;
            this.panelDataType.Controls.Add(this.comboBoxDataType);
            this.panelDataType.Controls.Add(this.lblDataType);
            this.panelDataType.Location = new System.Drawing.Point(0, 67);
            this.panelDataType.Margin = new System.Windows.Forms.Padding(0);
            this.panelDataType.Name = "panelDataType";
            this.panelDataType.Size = new System.Drawing.Size(401, 32);
            this.panelDataType.TabIndex = 57;
            // 
            // comboBoxDataType
            // 
            this.comboBoxDataType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxDataType.FormattingEnabled = true;
            this.comboBoxDataType.ItemHeight = 17;
            this.comboBoxDataType.Location = new System.Drawing.Point(195, 6);
            this.comboBoxDataType.Name = "comboBoxDataType";
            this.comboBoxDataType.Size = new System.Drawing.Size(200, 25);
            this.comboBoxDataType.TabIndex = 217;
            this.comboBoxDataType.SelectedIndexChanged += new System.EventHandler(this.comboBoxDataType_SelectedIndexChanged);
            // 
            // lblDataType
            // 
            this.lblDataType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDataType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDataType.Location = new System.Drawing.Point(4, 3);
            this.lblDataType.Name = "lblDataType";
            this.lblDataType.Size = new System.Drawing.Size(185, 26);
            this.lblDataType.TabIndex = 212;
            this.lblDataType.Text = "数据类型";
            this.lblDataType.WordWrap = true;
            // 
            // panelSpecifyTransferType
            // 
            this.panelSpecifyTransferType.Controls.Add(this.lblSpecifyTransferType);
            this.panelSpecifyTransferType.Controls.Add(this.comboBoxSpecifyTransferType);
            this.panelSpecifyTransferType.Location = new System.Drawing.Point(0, 99);
            this.panelSpecifyTransferType.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpecifyTransferType.Name = "panelSpecifyTransferType";
            this.panelSpecifyTransferType.Size = new System.Drawing.Size(401, 32);
            this.panelSpecifyTransferType.TabIndex = 229;
            // 
            // lblSpecifyTransferType
            // 
            this.lblSpecifyTransferType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSpecifyTransferType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSpecifyTransferType.Location = new System.Drawing.Point(4, 3);
            this.lblSpecifyTransferType.Name = "lblSpecifyTransferType";
            this.lblSpecifyTransferType.Size = new System.Drawing.Size(185, 26);
            this.lblSpecifyTransferType.TabIndex = 214;
            this.lblSpecifyTransferType.Text = "特殊数据转换类型";
            this.lblSpecifyTransferType.WordWrap = true;
            // 
            // comboBoxSpecifyTransferType
            // 
            this.comboBoxSpecifyTransferType.BackColor = System.Drawing.SystemColors.Window;
            this.comboBoxSpecifyTransferType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSpecifyTransferType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSpecifyTransferType.FormattingEnabled = true;
            this.comboBoxSpecifyTransferType.ItemHeight = 17;
            this.comboBoxSpecifyTransferType.Location = new System.Drawing.Point(195, 6);
            this.comboBoxSpecifyTransferType.Name = "comboBoxSpecifyTransferType";
            this.comboBoxSpecifyTransferType.Size = new System.Drawing.Size(200, 25);
            this.comboBoxSpecifyTransferType.TabIndex = 218;
            this.comboBoxSpecifyTransferType.SelectedIndexChanged += new System.EventHandler(this.comboBoxSpecifyTransferType_SelectedIndexChanged);
            // 
            // panelIntegerLen
            // 
            this.panelIntegerLen.Controls.Add(this.checkBoxContain);
            this.panelIntegerLen.Controls.Add(this.lblIntegerLen);
            this.panelIntegerLen.Controls.Add(this.txtIntegerLen);
            this.panelIntegerLen.Location = new System.Drawing.Point(0, 131);
            this.panelIntegerLen.Margin = new System.Windows.Forms.Padding(0);
            this.panelIntegerLen.Name = "panelIntegerLen";
            this.panelIntegerLen.Size = new System.Drawing.Size(401, 32);
            this.panelIntegerLen.TabIndex = 231;
            // 
            // checkBoxContain
            // 
            this.checkBoxContain.AutoSize = true;
            this.checkBoxContain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxContain.Location = new System.Drawing.Point(323, 7);
            this.checkBoxContain.Name = "checkBoxContain";
            this.checkBoxContain.Size = new System.Drawing.Size(76, 20);
            this.checkBoxContain.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxContain.TabIndex = 226;
            this.checkBoxContain.Text = "包括负号";
            // 
            // lblIntegerLen
            // 
            this.lblIntegerLen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIntegerLen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblIntegerLen.Location = new System.Drawing.Point(4, 3);
            this.lblIntegerLen.Name = "lblIntegerLen";
            this.lblIntegerLen.Size = new System.Drawing.Size(185, 26);
            this.lblIntegerLen.TabIndex = 224;
            this.lblIntegerLen.Text = "整数部分字符长度";
            this.lblIntegerLen.WordWrap = true;
            // 
            // txtIntegerLen
            // 
            this.txtIntegerLen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtIntegerLen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIntegerLen.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtIntegerLen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtIntegerLen.Location = new System.Drawing.Point(195, 4);
            this.txtIntegerLen.Max = 20D;
            this.txtIntegerLen.MaxLength = 2;
            this.txtIntegerLen.Min = 0D;
            this.txtIntegerLen.Name = "txtIntegerLen";
            this.txtIntegerLen.Size = new System.Drawing.Size(122, 23);
            this.txtIntegerLen.TabIndex = 223;
            this.txtIntegerLen.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtIntegerLen.TextEncode")));
            this.txtIntegerLen.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // panelDecimalLen
            // 
            this.panelDecimalLen.Controls.Add(this.lblDecimalLen);
            this.panelDecimalLen.Controls.Add(this.txtDecimalLen);
            this.panelDecimalLen.Location = new System.Drawing.Point(0, 163);
            this.panelDecimalLen.Margin = new System.Windows.Forms.Padding(0);
            this.panelDecimalLen.Name = "panelDecimalLen";
            this.panelDecimalLen.Size = new System.Drawing.Size(401, 32);
            this.panelDecimalLen.TabIndex = 230;
            // 
            // lblDecimalLen
            // 
            this.lblDecimalLen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDecimalLen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDecimalLen.Location = new System.Drawing.Point(4, 3);
            this.lblDecimalLen.Name = "lblDecimalLen";
            this.lblDecimalLen.Size = new System.Drawing.Size(185, 26);
            this.lblDecimalLen.TabIndex = 228;
            this.lblDecimalLen.Text = "小数点位数";
            this.lblDecimalLen.WordWrap = true;
            // 
            // txtDecimalLen
            // 
            this.txtDecimalLen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDecimalLen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDecimalLen.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDecimalLen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDecimalLen.Location = new System.Drawing.Point(195, 4);
            this.txtDecimalLen.Max = 15D;
            this.txtDecimalLen.MaxLength = 2;
            this.txtDecimalLen.Min = 0D;
            this.txtDecimalLen.Name = "txtDecimalLen";
            this.txtDecimalLen.Size = new System.Drawing.Size(200, 23);
            this.txtDecimalLen.TabIndex = 227;
            this.txtDecimalLen.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDecimalLen.TextEncode")));
            this.txtDecimalLen.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // panelCurrSave
            // 
            this.panelCurrSave.Controls.Add(this.checkBoxCurrSave);
            this.panelCurrSave.Location = new System.Drawing.Point(0, 195);
            this.panelCurrSave.Margin = new System.Windows.Forms.Padding(0);
            this.panelCurrSave.Name = "panelCurrSave";
            this.panelCurrSave.Size = new System.Drawing.Size(401, 32);
            this.panelCurrSave.TabIndex = 232;
            // 
            // checkBoxCurrSave
            // 
            this.checkBoxCurrSave.AutoSize = true;
            this.checkBoxCurrSave.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCurrSave.Location = new System.Drawing.Point(4, 7);
            this.checkBoxCurrSave.Name = "checkBoxCurrSave";
            this.checkBoxCurrSave.Size = new System.Drawing.Size(181, 20);
            this.checkBoxCurrSave.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxCurrSave.TabIndex = 221;
            this.checkBoxCurrSave.Text = "数据转化为ASCII的保存格式";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(228, 236);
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
            this.btnOK.Location = new System.Drawing.Point(65, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(84, 28);
            this.btnOK.TabIndex = 55;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // InsertDataFormatWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(421, 291);
            this.Controls.Add(this.paneBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertDataFormatWnd";
            this.Padding = new System.Windows.Forms.Padding(10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "数值写入格式设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InsertDataFormatWnd_FormClosing);
            this.Load += new System.EventHandler(this.InsertDataFormatWnd_Load);
            this.paneBody.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelWriteType.ResumeLayout(false);
            this.panelEndianType.ResumeLayout(false);
            this.panelDataType.ResumeLayout(false);
            this.panelSpecifyTransferType.ResumeLayout(false);
            this.panelIntegerLen.ResumeLayout(false);
            this.panelIntegerLen.PerformLayout();
            this.panelDecimalLen.ResumeLayout(false);
            this.panelDecimalLen.PerformLayout();
            this.panelCurrSave.ResumeLayout(false);
            this.panelCurrSave.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel paneBody;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panelDataType;
        private System.Windows.Forms.ComboBox comboBoxSpecifyTransferType;
        private System.Windows.Forms.ComboBox comboBoxDataType;
        private System.Windows.Forms.ComboBox comboBoxEndianType;
        private DevComponents.DotNetBar.LabelX lblSpecifyTransferType;
        private DevComponents.DotNetBar.LabelX lblDataType;
        private DevComponents.DotNetBar.LabelX lblEndianType;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCurrSave;
        private System.Windows.Forms.ComboBox comboBoxWriteType;
        private DevComponents.DotNetBar.LabelX lblWriteType;
        private DevComponents.DotNetBar.LabelX lblIntegerLen;
        private CommonCtrl.LimitTextBox txtIntegerLen;
        private DevComponents.DotNetBar.LabelX lblDecimalLen;
        private CommonCtrl.LimitTextBox txtDecimalLen;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelSpecifyTransferType;
        private System.Windows.Forms.Panel panelIntegerLen;
        private System.Windows.Forms.Panel panelDecimalLen;
        private System.Windows.Forms.Panel panelCurrSave;
        private System.Windows.Forms.Panel panelWriteType;
        private System.Windows.Forms.Panel panelEndianType;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxContain;

    }
}
