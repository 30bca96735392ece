namespace BTS.MiniCell352.FireAlarm1230
{
    partial class SetFireUnitAndChl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetFireUnitAndChl));
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblChl = new System.Windows.Forms.Label();
            this.txtUnit = new CommonCtrl.LimitTextBox();
            this.txtChl = new CommonCtrl.LimitTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnChannel = new System.Windows.Forms.Button();
            this.txtDev = new CommonCtrl.LimitTextBox();
            this.lblDev = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(53, 56);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(77, 12);
            this.lblUnit.TabIndex = 0;
            this.lblUnit.Text = "设备单元号：";
            // 
            // lblChl
            // 
            this.lblChl.AutoSize = true;
            this.lblChl.Location = new System.Drawing.Point(54, 90);
            this.lblChl.Name = "lblChl";
            this.lblChl.Size = new System.Drawing.Size(53, 12);
            this.lblChl.TabIndex = 1;
            this.lblChl.Text = "通道号：";
            // 
            // txtUnit
            // 
            this.txtUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtUnit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUnit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtUnit.Location = new System.Drawing.Point(155, 50);
            this.txtUnit.Name = "txtUnit";
            this.txtUnit.Size = new System.Drawing.Size(100, 23);
            this.txtUnit.TabIndex = 2;
            this.txtUnit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUnit.TextEncode")));
            this.txtUnit.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // txtChl
            // 
            this.txtChl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtChl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChl.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtChl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtChl.Location = new System.Drawing.Point(155, 79);
            this.txtChl.Name = "txtChl";
            this.txtChl.Size = new System.Drawing.Size(100, 23);
            this.txtChl.TabIndex = 3;
            this.txtChl.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtChl.TextEncode")));
            this.txtChl.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(53, 124);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnChannel
            // 
            this.btnChannel.Location = new System.Drawing.Point(241, 124);
            this.btnChannel.Name = "btnChannel";
            this.btnChannel.Size = new System.Drawing.Size(75, 23);
            this.btnChannel.TabIndex = 5;
            this.btnChannel.Text = "取消";
            this.btnChannel.UseVisualStyleBackColor = true;
            this.btnChannel.Click += new System.EventHandler(this.btnChannel_Click);
            // 
            // txtDev
            // 
            this.txtDev.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDev.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDev.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDev.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDev.Location = new System.Drawing.Point(155, 15);
            this.txtDev.Name = "txtDev";
            this.txtDev.Size = new System.Drawing.Size(100, 23);
            this.txtDev.TabIndex = 7;
            this.txtDev.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDev.TextEncode")));
            this.txtDev.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblDev
            // 
            this.lblDev.AutoSize = true;
            this.lblDev.Location = new System.Drawing.Point(53, 22);
            this.lblDev.Name = "lblDev";
            this.lblDev.Size = new System.Drawing.Size(53, 12);
            this.lblDev.TabIndex = 6;
            this.lblDev.Text = "设备号：";
            // 
            // SetFireUnitAndChl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(398, 159);
            this.Controls.Add(this.txtDev);
            this.Controls.Add(this.lblDev);
            this.Controls.Add(this.btnChannel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtChl);
            this.Controls.Add(this.txtUnit);
            this.Controls.Add(this.lblChl);
            this.Controls.Add(this.lblUnit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SetFireUnitAndChl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "喷淋设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Label lblChl;
        private CommonCtrl.LimitTextBox txtUnit;
        private CommonCtrl.LimitTextBox txtChl;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnChannel;
        private CommonCtrl.LimitTextBox txtDev;
        private System.Windows.Forms.Label lblDev;
    }
}
