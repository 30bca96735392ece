namespace Steps
{
    partial class CVWnd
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CVWnd));
            this.lblStartVolt = new System.Windows.Forms.Label();
            this.lblStartVoltUnit = new System.Windows.Forms.Label();
            this.lblStartVoltVs = new System.Windows.Forms.Label();
            this.cbStartVolt = new System.Windows.Forms.ComboBox();
            this.lblSpeedUnit = new System.Windows.Forms.Label();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.cbE1 = new System.Windows.Forms.ComboBox();
            this.lblE1Vs = new System.Windows.Forms.Label();
            this.lblE1Unit = new System.Windows.Forms.Label();
            this.lblE1 = new System.Windows.Forms.Label();
            this.cbE2 = new System.Windows.Forms.ComboBox();
            this.lblE2Vs = new System.Windows.Forms.Label();
            this.lblE2Unit = new System.Windows.Forms.Label();
            this.lblE2 = new System.Windows.Forms.Label();
            this.lblCycleCount = new System.Windows.Forms.Label();
            this.lblRecordUnit = new System.Windows.Forms.Label();
            this.lblRecord = new System.Windows.Forms.Label();
            this.lblRange = new System.Windows.Forms.Label();
            this.cbRange = new System.Windows.Forms.ComboBox();
            this.cbEndVolt = new System.Windows.Forms.ComboBox();
            this.lblEndVoltVs = new System.Windows.Forms.Label();
            this.lblEndVoltUnit = new System.Windows.Forms.Label();
            this.checkEndVolt = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.txtEndVolt = new CommonCtrl.LimitTextBox();
            this.txtRecord = new CommonCtrl.LimitTextBox();
            this.txtCycleCount = new CommonCtrl.LimitTextBox();
            this.txtE2 = new CommonCtrl.LimitTextBox();
            this.txtE1 = new CommonCtrl.LimitTextBox();
            this.txtSpeed = new CommonCtrl.LimitTextBox();
            this.txtStartVolt = new CommonCtrl.LimitTextBox();
            this.SuspendLayout();
            // 
            // lblStartVolt
            // 
            this.lblStartVolt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblStartVolt.Location = new System.Drawing.Point(59, 31);
            this.lblStartVolt.Name = "lblStartVolt";
            this.lblStartVolt.Size = new System.Drawing.Size(123, 20);
            this.lblStartVolt.TabIndex = 0;
            this.lblStartVolt.Text = "起始电压";
            this.lblStartVolt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStartVoltUnit
            // 
            this.lblStartVoltUnit.AutoSize = true;
            this.lblStartVoltUnit.Location = new System.Drawing.Point(295, 35);
            this.lblStartVoltUnit.Name = "lblStartVoltUnit";
            this.lblStartVoltUnit.Size = new System.Drawing.Size(11, 12);
            this.lblStartVoltUnit.TabIndex = 2;
            this.lblStartVoltUnit.Text = "V";
            // 
            // lblStartVoltVs
            // 
            this.lblStartVoltVs.AutoSize = true;
            this.lblStartVoltVs.Location = new System.Drawing.Point(334, 34);
            this.lblStartVoltVs.Name = "lblStartVoltVs";
            this.lblStartVoltVs.Size = new System.Drawing.Size(23, 12);
            this.lblStartVoltVs.TabIndex = 3;
            this.lblStartVoltVs.Text = "vs.";
            // 
            // cbStartVolt
            // 
            this.cbStartVolt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStartVolt.FormattingEnabled = true;
            this.cbStartVolt.Location = new System.Drawing.Point(361, 28);
            this.cbStartVolt.Name = "cbStartVolt";
            this.cbStartVolt.Size = new System.Drawing.Size(76, 20);
            this.cbStartVolt.TabIndex = 4;
            // 
            // lblSpeedUnit
            // 
            this.lblSpeedUnit.AutoSize = true;
            this.lblSpeedUnit.Location = new System.Drawing.Point(295, 79);
            this.lblSpeedUnit.Name = "lblSpeedUnit";
            this.lblSpeedUnit.Size = new System.Drawing.Size(29, 12);
            this.lblSpeedUnit.TabIndex = 7;
            this.lblSpeedUnit.Text = "mV/s";
            // 
            // lblSpeed
            // 
            this.lblSpeed.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSpeed.Location = new System.Drawing.Point(59, 76);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(123, 20);
            this.lblSpeed.TabIndex = 5;
            this.lblSpeed.Text = "扫描速率";
            this.lblSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbE1
            // 
            this.cbE1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbE1.FormattingEnabled = true;
            this.cbE1.Location = new System.Drawing.Point(361, 120);
            this.cbE1.Name = "cbE1";
            this.cbE1.Size = new System.Drawing.Size(76, 20);
            this.cbE1.TabIndex = 12;
            // 
            // lblE1Vs
            // 
            this.lblE1Vs.AutoSize = true;
            this.lblE1Vs.Location = new System.Drawing.Point(334, 125);
            this.lblE1Vs.Name = "lblE1Vs";
            this.lblE1Vs.Size = new System.Drawing.Size(23, 12);
            this.lblE1Vs.TabIndex = 11;
            this.lblE1Vs.Text = "vs.";
            // 
            // lblE1Unit
            // 
            this.lblE1Unit.AutoSize = true;
            this.lblE1Unit.Location = new System.Drawing.Point(295, 125);
            this.lblE1Unit.Name = "lblE1Unit";
            this.lblE1Unit.Size = new System.Drawing.Size(11, 12);
            this.lblE1Unit.TabIndex = 10;
            this.lblE1Unit.Text = "V";
            // 
            // lblE1
            // 
            this.lblE1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblE1.Location = new System.Drawing.Point(59, 123);
            this.lblE1.Name = "lblE1";
            this.lblE1.Size = new System.Drawing.Size(123, 20);
            this.lblE1.TabIndex = 8;
            this.lblE1.Text = "顶点电压1";
            this.lblE1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbE2
            // 
            this.cbE2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbE2.FormattingEnabled = true;
            this.cbE2.Location = new System.Drawing.Point(361, 166);
            this.cbE2.Name = "cbE2";
            this.cbE2.Size = new System.Drawing.Size(76, 20);
            this.cbE2.TabIndex = 17;
            // 
            // lblE2Vs
            // 
            this.lblE2Vs.AutoSize = true;
            this.lblE2Vs.Location = new System.Drawing.Point(334, 171);
            this.lblE2Vs.Name = "lblE2Vs";
            this.lblE2Vs.Size = new System.Drawing.Size(23, 12);
            this.lblE2Vs.TabIndex = 16;
            this.lblE2Vs.Text = "vs.";
            // 
            // lblE2Unit
            // 
            this.lblE2Unit.AutoSize = true;
            this.lblE2Unit.Location = new System.Drawing.Point(295, 172);
            this.lblE2Unit.Name = "lblE2Unit";
            this.lblE2Unit.Size = new System.Drawing.Size(11, 12);
            this.lblE2Unit.TabIndex = 15;
            this.lblE2Unit.Text = "V";
            // 
            // lblE2
            // 
            this.lblE2.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblE2.Location = new System.Drawing.Point(59, 168);
            this.lblE2.Name = "lblE2";
            this.lblE2.Size = new System.Drawing.Size(123, 20);
            this.lblE2.TabIndex = 13;
            this.lblE2.Text = "顶点电压2";
            this.lblE2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCycleCount
            // 
            this.lblCycleCount.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblCycleCount.Location = new System.Drawing.Point(59, 214);
            this.lblCycleCount.Name = "lblCycleCount";
            this.lblCycleCount.Size = new System.Drawing.Size(123, 20);
            this.lblCycleCount.TabIndex = 18;
            this.lblCycleCount.Text = "循环次数";
            this.lblCycleCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRecordUnit
            // 
            this.lblRecordUnit.AutoSize = true;
            this.lblRecordUnit.Location = new System.Drawing.Point(295, 264);
            this.lblRecordUnit.Name = "lblRecordUnit";
            this.lblRecordUnit.Size = new System.Drawing.Size(17, 12);
            this.lblRecordUnit.TabIndex = 22;
            this.lblRecordUnit.Text = "mV";
            // 
            // lblRecord
            // 
            this.lblRecord.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRecord.Location = new System.Drawing.Point(59, 261);
            this.lblRecord.Name = "lblRecord";
            this.lblRecord.Size = new System.Drawing.Size(123, 20);
            this.lblRecord.TabIndex = 20;
            this.lblRecord.Text = "记录间隔";
            this.lblRecord.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRange
            // 
            this.lblRange.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblRange.Location = new System.Drawing.Point(59, 305);
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(123, 20);
            this.lblRange.TabIndex = 23;
            this.lblRange.Text = "电流量程";
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbRange
            // 
            this.cbRange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbRange.FormattingEnabled = true;
            this.cbRange.Location = new System.Drawing.Point(188, 304);
            this.cbRange.Name = "cbRange";
            this.cbRange.Size = new System.Drawing.Size(100, 20);
            this.cbRange.TabIndex = 25;
            // 
            // cbEndVolt
            // 
            this.cbEndVolt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEndVolt.FormattingEnabled = true;
            this.cbEndVolt.Location = new System.Drawing.Point(361, 350);
            this.cbEndVolt.Name = "cbEndVolt";
            this.cbEndVolt.Size = new System.Drawing.Size(76, 20);
            this.cbEndVolt.TabIndex = 30;
            // 
            // lblEndVoltVs
            // 
            this.lblEndVoltVs.AutoSize = true;
            this.lblEndVoltVs.Location = new System.Drawing.Point(334, 356);
            this.lblEndVoltVs.Name = "lblEndVoltVs";
            this.lblEndVoltVs.Size = new System.Drawing.Size(23, 12);
            this.lblEndVoltVs.TabIndex = 29;
            this.lblEndVoltVs.Text = "vs.";
            // 
            // lblEndVoltUnit
            // 
            this.lblEndVoltUnit.AutoSize = true;
            this.lblEndVoltUnit.Location = new System.Drawing.Point(295, 356);
            this.lblEndVoltUnit.Name = "lblEndVoltUnit";
            this.lblEndVoltUnit.Size = new System.Drawing.Size(11, 12);
            this.lblEndVoltUnit.TabIndex = 28;
            this.lblEndVoltUnit.Text = "V";
            // 
            // checkEndVolt
            // 
            this.checkEndVolt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkEndVolt.Location = new System.Drawing.Point(45, 348);
            this.checkEndVolt.Name = "checkEndVolt";
            this.checkEndVolt.Size = new System.Drawing.Size(137, 28);
            this.checkEndVolt.TabIndex = 31;
            this.checkEndVolt.Text = "结束电压";
            this.checkEndVolt.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(131, 417);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 32;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(300, 417);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 33;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "speed");
            this.imageList1.Images.SetKeyName(1, "E1");
            this.imageList1.Images.SetKeyName(2, "E2");
            this.imageList1.Images.SetKeyName(3, "Ef");
            this.imageList1.Images.SetKeyName(4, "Ei");
            this.imageList1.Images.SetKeyName(5, "NC");
            // 
            // txtEndVolt
            // 
            this.txtEndVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtEndVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEndVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtEndVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtEndVolt.Location = new System.Drawing.Point(188, 349);
            this.txtEndVolt.Name = "txtEndVolt";
            this.txtEndVolt.Size = new System.Drawing.Size(100, 23);
            this.txtEndVolt.TabIndex = 27;
            this.txtEndVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtEndVolt.TextEncode")));
            this.txtEndVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // txtRecord
            // 
            this.txtRecord.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecord.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecord.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecord.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecord.Location = new System.Drawing.Point(188, 258);
            this.txtRecord.Max = 10D;
            this.txtRecord.Min = 1D;
            this.txtRecord.Name = "txtRecord";
            this.txtRecord.Size = new System.Drawing.Size(100, 23);
            this.txtRecord.TabIndex = 21;
            this.txtRecord.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecord.TextEncode")));
            this.txtRecord.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInteger;
            // 
            // txtCycleCount
            // 
            this.txtCycleCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleCount.Location = new System.Drawing.Point(188, 212);
            this.txtCycleCount.Max = 100000D;
            this.txtCycleCount.Name = "txtCycleCount";
            this.txtCycleCount.Size = new System.Drawing.Size(100, 23);
            this.txtCycleCount.TabIndex = 19;
            this.txtCycleCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleCount.TextEncode")));
            this.txtCycleCount.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInteger;
            // 
            // txtE2
            // 
            this.txtE2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtE2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtE2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtE2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtE2.Location = new System.Drawing.Point(188, 166);
            this.txtE2.Name = "txtE2";
            this.txtE2.Size = new System.Drawing.Size(100, 23);
            this.txtE2.TabIndex = 14;
            this.txtE2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtE2.TextEncode")));
            this.txtE2.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // txtE1
            // 
            this.txtE1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtE1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtE1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtE1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtE1.Location = new System.Drawing.Point(188, 120);
            this.txtE1.Name = "txtE1";
            this.txtE1.Size = new System.Drawing.Size(100, 23);
            this.txtE1.TabIndex = 9;
            this.txtE1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtE1.TextEncode")));
            this.txtE1.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // txtSpeed
            // 
            this.txtSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSpeed.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSpeed.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSpeed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSpeed.Location = new System.Drawing.Point(188, 74);
            this.txtSpeed.Max = 1000D;
            this.txtSpeed.Name = "txtSpeed";
            this.txtSpeed.Size = new System.Drawing.Size(100, 23);
            this.txtSpeed.TabIndex = 6;
            this.txtSpeed.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSpeed.TextEncode")));
            this.txtSpeed.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedFloat;
            // 
            // txtStartVolt
            // 
            this.txtStartVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStartVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStartVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStartVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStartVolt.Location = new System.Drawing.Point(188, 28);
            this.txtStartVolt.Name = "txtStartVolt";
            this.txtStartVolt.Size = new System.Drawing.Size(100, 23);
            this.txtStartVolt.TabIndex = 1;
            this.txtStartVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStartVolt.TextEncode")));
            this.txtStartVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // CVWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(487, 468);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.checkEndVolt);
            this.Controls.Add(this.cbEndVolt);
            this.Controls.Add(this.lblEndVoltVs);
            this.Controls.Add(this.lblEndVoltUnit);
            this.Controls.Add(this.txtEndVolt);
            this.Controls.Add(this.cbRange);
            this.Controls.Add(this.lblRange);
            this.Controls.Add(this.lblRecordUnit);
            this.Controls.Add(this.txtRecord);
            this.Controls.Add(this.lblRecord);
            this.Controls.Add(this.txtCycleCount);
            this.Controls.Add(this.lblCycleCount);
            this.Controls.Add(this.cbE2);
            this.Controls.Add(this.lblE2Vs);
            this.Controls.Add(this.lblE2Unit);
            this.Controls.Add(this.txtE2);
            this.Controls.Add(this.lblE2);
            this.Controls.Add(this.cbE1);
            this.Controls.Add(this.lblE1Vs);
            this.Controls.Add(this.lblE1Unit);
            this.Controls.Add(this.txtE1);
            this.Controls.Add(this.lblE1);
            this.Controls.Add(this.lblSpeedUnit);
            this.Controls.Add(this.txtSpeed);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.cbStartVolt);
            this.Controls.Add(this.lblStartVoltVs);
            this.Controls.Add(this.lblStartVoltUnit);
            this.Controls.Add(this.txtStartVolt);
            this.Controls.Add(this.lblStartVolt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CVWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CV";
            this.Load += new System.EventHandler(this.CVWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lblStartVolt;
        private CommonCtrl.LimitTextBox txtStartVolt;
        private System.Windows.Forms.Label lblStartVoltUnit;
        private System.Windows.Forms.Label lblStartVoltVs;
        private System.Windows.Forms.ComboBox cbStartVolt;
        private System.Windows.Forms.Label lblSpeedUnit;
        private CommonCtrl.LimitTextBox txtSpeed;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.ComboBox cbE1;
        private System.Windows.Forms.Label lblE1Vs;
        private System.Windows.Forms.Label lblE1Unit;
        private CommonCtrl.LimitTextBox txtE1;
        private System.Windows.Forms.Label lblE1;
        private System.Windows.Forms.ComboBox cbE2;
        private System.Windows.Forms.Label lblE2Vs;
        private System.Windows.Forms.Label lblE2Unit;
        private CommonCtrl.LimitTextBox txtE2;
        private System.Windows.Forms.Label lblE2;
        private CommonCtrl.LimitTextBox txtCycleCount;
        private System.Windows.Forms.Label lblCycleCount;
        private System.Windows.Forms.Label lblRecordUnit;
        private CommonCtrl.LimitTextBox txtRecord;
        private System.Windows.Forms.Label lblRecord;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.ComboBox cbRange;
        private System.Windows.Forms.ComboBox cbEndVolt;
        private System.Windows.Forms.Label lblEndVoltVs;
        private System.Windows.Forms.Label lblEndVoltUnit;
        private CommonCtrl.LimitTextBox txtEndVolt;
        private System.Windows.Forms.CheckBox checkEndVolt;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ImageList imageList1;
    }
}
