namespace BTS.Download
{
    partial class AddBackupWnd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddBackupWnd));
            this.lblSvrIP = new System.Windows.Forms.Label();
            this.lblDevID = new System.Windows.Forms.Label();
            this.txtDevID = new CommonCtrl.LimitTextBox();
            this.txtUnitID = new CommonCtrl.LimitTextBox();
            this.lblUnitID = new System.Windows.Forms.Label();
            this.txtChlID = new CommonCtrl.LimitTextBox();
            this.lblChlID = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblDevType = new System.Windows.Forms.Label();
            this.comboBoxDevType = new System.Windows.Forms.ComboBox();
            this.panelTask = new System.Windows.Forms.Panel();
            this.comboBoxSvrIP = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblSvrIP
            // 
            this.lblSvrIP.AutoSize = true;
            this.lblSvrIP.Location = new System.Drawing.Point(12, 17);
            this.lblSvrIP.Name = "lblSvrIP";
            this.lblSvrIP.Size = new System.Drawing.Size(53, 12);
            this.lblSvrIP.TabIndex = 0;
            this.lblSvrIP.Text = "服务器IP";
            // 
            // lblDevID
            // 
            this.lblDevID.AutoSize = true;
            this.lblDevID.Location = new System.Drawing.Point(145, 48);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(41, 12);
            this.lblDevID.TabIndex = 2;
            this.lblDevID.Text = "设备号";
            // 
            // txtDevID
            // 
            this.txtDevID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDevID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDevID.Location = new System.Drawing.Point(204, 42);
            this.txtDevID.Name = "txtDevID";
            this.txtDevID.Size = new System.Drawing.Size(55, 23);
            this.txtDevID.TabIndex = 3;
            this.txtDevID.Text = "1";
            this.txtDevID.TextEncode = System.Text.Encoding.Default; // 资源里的编码对象不在代码里: 用系统默认编码
            this.txtDevID.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // txtUnitID
            // 
            this.txtUnitID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtUnitID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnitID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUnitID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtUnitID.Location = new System.Drawing.Point(82, 71);
            this.txtUnitID.Name = "txtUnitID";
            this.txtUnitID.Size = new System.Drawing.Size(55, 23);
            this.txtUnitID.TabIndex = 5;
            this.txtUnitID.Text = "1";
            this.txtUnitID.TextEncode = System.Text.Encoding.Default; // 资源里的编码对象不在代码里: 用系统默认编码
            this.txtUnitID.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblUnitID
            // 
            this.lblUnitID.AutoSize = true;
            this.lblUnitID.Location = new System.Drawing.Point(12, 76);
            this.lblUnitID.Name = "lblUnitID";
            this.lblUnitID.Size = new System.Drawing.Size(41, 12);
            this.lblUnitID.TabIndex = 4;
            this.lblUnitID.Text = "单元号";
            // 
            // txtChlID
            // 
            this.txtChlID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtChlID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChlID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtChlID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtChlID.Location = new System.Drawing.Point(204, 71);
            this.txtChlID.Name = "txtChlID";
            this.txtChlID.Size = new System.Drawing.Size(55, 23);
            this.txtChlID.TabIndex = 7;
            this.txtChlID.Text = "1";
            this.txtChlID.TextEncode = System.Text.Encoding.Default; // 资源里的编码对象不在代码里: 用系统默认编码
            this.txtChlID.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblChlID
            // 
            this.lblChlID.AutoSize = true;
            this.lblChlID.Location = new System.Drawing.Point(145, 76);
            this.lblChlID.Name = "lblChlID";
            this.lblChlID.Size = new System.Drawing.Size(41, 12);
            this.lblChlID.TabIndex = 6;
            this.lblChlID.Text = "通道号";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(47, 529);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(153, 529);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblDevType
            // 
            this.lblDevType.AutoSize = true;
            this.lblDevType.Location = new System.Drawing.Point(12, 48);
            this.lblDevType.Name = "lblDevType";
            this.lblDevType.Size = new System.Drawing.Size(53, 12);
            this.lblDevType.TabIndex = 11;
            this.lblDevType.Text = "设备类型";
            // 
            // comboBoxDevType
            // 
            this.comboBoxDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevType.FormattingEnabled = true;
            this.comboBoxDevType.Location = new System.Drawing.Point(82, 42);
            this.comboBoxDevType.Name = "comboBoxDevType";
            this.comboBoxDevType.Size = new System.Drawing.Size(55, 20);
            this.comboBoxDevType.TabIndex = 12;
            this.comboBoxDevType.SelectedValueChanged += new System.EventHandler(this.comboBoxDevType_SelectedValueChanged);
            // 
            // panelTask
            // 
            this.panelTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.panelTask.Location = new System.Drawing.Point(14, 98);
            this.panelTask.Name = "panelTask";
            this.panelTask.Size = new System.Drawing.Size(249, 425);
            this.panelTask.TabIndex = 13;
            // 
            // comboBoxSvrIP
            // 
            this.comboBoxSvrIP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSvrIP.FormattingEnabled = true;
            this.comboBoxSvrIP.Location = new System.Drawing.Point(82, 12);
            this.comboBoxSvrIP.Name = "comboBoxSvrIP";
            this.comboBoxSvrIP.Size = new System.Drawing.Size(177, 20);
            this.comboBoxSvrIP.TabIndex = 14;
            this.comboBoxSvrIP.SelectedIndexChanged += new System.EventHandler(this.comboBoxSvrIP_SelectedIndexChanged);
            // 
            // AddBackupWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(275, 562);
            this.Controls.Add(this.comboBoxSvrIP);
            this.Controls.Add(this.panelTask);
            this.Controls.Add(this.comboBoxDevType);
            this.Controls.Add(this.lblDevType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtChlID);
            this.Controls.Add(this.lblChlID);
            this.Controls.Add(this.txtUnitID);
            this.Controls.Add(this.lblUnitID);
            this.Controls.Add(this.txtDevID);
            this.Controls.Add(this.lblDevID);
            this.Controls.Add(this.lblSvrIP);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddBackupWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自动备份";
            this.Load += new System.EventHandler(this.AddBackupWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSvrIP;
        private System.Windows.Forms.Label lblDevID;
        private CommonCtrl.LimitTextBox txtDevID;
        private CommonCtrl.LimitTextBox txtUnitID;
        private System.Windows.Forms.Label lblUnitID;
        private CommonCtrl.LimitTextBox txtChlID;
        private System.Windows.Forms.Label lblChlID;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblDevType;
        private System.Windows.Forms.ComboBox comboBoxDevType;
        private System.Windows.Forms.Panel panelTask;
        private System.Windows.Forms.ComboBox comboBoxSvrIP;
    }
}
