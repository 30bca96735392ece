namespace BTS
{
    partial class UserLogin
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLogin));
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.txtUseName = new CommonCtrl.LimitTextBox();
            this.txtPwd = new CommonCtrl.LimitTextBox();
            this.lblPwd = new DevComponents.DotNetBar.LabelX();
            this.checkBoxShowPwd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.checkBoxRemeberLastPwd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.timerALDETOR = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserName.Location = new System.Drawing.Point(15, 28);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(87, 18);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "用户名:";
            this.lblUserName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtUseName
            // 
            this.txtUseName.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtUseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUseName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUseName.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtUseName.Location = new System.Drawing.Point(118, 25);
            this.txtUseName.MaxLength = 40;
            this.txtUseName.Name = "txtUseName";
            this.txtUseName.Size = new System.Drawing.Size(100, 23);
            this.txtUseName.TabIndex = 1;
            this.txtUseName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUseName.TextEncode")));
            this.txtUseName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // txtPwd
            // 
            this.txtPwd.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPwd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPwd.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPwd.Location = new System.Drawing.Point(118, 75);
            this.txtPwd.MaxLength = 40;
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(100, 23);
            this.txtPwd.TabIndex = 2;
            this.txtPwd.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPwd.TextEncode")));
            this.txtPwd.TextChanged += new System.EventHandler(this.txtPwd_TextChanged);
            this.txtPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // lblPwd
            // 
            this.lblPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPwd.Location = new System.Drawing.Point(15, 78);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(87, 16);
            this.lblPwd.TabIndex = 2;
            this.lblPwd.Text = "密码:";
            this.lblPwd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // checkBoxShowPwd
            // 
            this.checkBoxShowPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxShowPwd.Location = new System.Drawing.Point(223, 66);
            this.checkBoxShowPwd.Name = "checkBoxShowPwd";
            this.checkBoxShowPwd.Size = new System.Drawing.Size(122, 40);
            this.checkBoxShowPwd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxShowPwd.TabIndex = 8;
            this.checkBoxShowPwd.Text = "显示密码";
            this.checkBoxShowPwd.CheckedChanged += new System.EventHandler(this.checkBoxShowPwd_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnOK.Location = new System.Drawing.Point(78, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCancel.Location = new System.Drawing.Point(190, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // checkBoxRemeberLastPwd
            // 
            this.checkBoxRemeberLastPwd.AutoSize = true;
            this.checkBoxRemeberLastPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxRemeberLastPwd.Location = new System.Drawing.Point(115, 107);
            this.checkBoxRemeberLastPwd.Name = "checkBoxRemeberLastPwd";
            this.checkBoxRemeberLastPwd.Size = new System.Drawing.Size(125, 18);
            this.checkBoxRemeberLastPwd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxRemeberLastPwd.TabIndex = 11;
            this.checkBoxRemeberLastPwd.Text = "记住上次登录密码";
            // 
            // timerALDETOR
            // 
            this.timerALDETOR.Tick += new System.EventHandler(this.timerALDETOR_Tick);
            // 
            // UserLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(339, 181);
            this.Controls.Add(this.checkBoxRemeberLastPwd);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.checkBoxShowPwd);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.lblPwd);
            this.Controls.Add(this.txtUseName);
            this.Controls.Add(this.lblUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "登录";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UserLogin_FormClosing);
            this.Load += new System.EventHandler(this.PwdChange_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseName_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.LabelX lblUserName;
        private CommonCtrl.LimitTextBox txtUseName;
        private CommonCtrl.LimitTextBox txtPwd;
        private DevComponents.DotNetBar.LabelX lblPwd;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxShowPwd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxRemeberLastPwd;
        private System.Windows.Forms.Timer timerALDETOR;
    }
}
