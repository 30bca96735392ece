namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigFTPcnn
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxExBorder1 = new CommonCtrl.GroupBoxExBorder();
            this.txtFTPserverIP = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFTPserverIP = new System.Windows.Forms.Label();
            this.checkBoxShowFTPPwd = new System.Windows.Forms.CheckBox();
            this.txtFTPpassword = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtFTPusername = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFTPpassword = new System.Windows.Forms.Label();
            this.lblFTPusername = new System.Windows.Forms.Label();
            this.checkBoxFTPcnn = new System.Windows.Forms.CheckBox();
            this.groupBoxExBorder1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxExBorder1
            // 
            this.groupBoxExBorder1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxExBorder1.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorder1.Controls.Add(this.txtFTPserverIP);
            this.groupBoxExBorder1.Controls.Add(this.lblFTPserverIP);
            this.groupBoxExBorder1.Controls.Add(this.checkBoxShowFTPPwd);
            this.groupBoxExBorder1.Controls.Add(this.txtFTPpassword);
            this.groupBoxExBorder1.Controls.Add(this.txtFTPusername);
            this.groupBoxExBorder1.Controls.Add(this.lblFTPpassword);
            this.groupBoxExBorder1.Controls.Add(this.lblFTPusername);
            this.groupBoxExBorder1.Controls.Add(this.checkBoxFTPcnn);
            this.groupBoxExBorder1.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxExBorder1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorder1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxExBorder1.Location = new System.Drawing.Point(11, 12);
            this.groupBoxExBorder1.Name = "groupBoxExBorder1";
            this.groupBoxExBorder1.Size = new System.Drawing.Size(404, 198);
            this.groupBoxExBorder1.TabIndex = 74;
            this.groupBoxExBorder1.TabStop = false;
            // 
            // txtFTPserverIP
            // 
            this.txtFTPserverIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFTPserverIP.Border.Class = "TextBoxBorder";
            this.txtFTPserverIP.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPserverIP.FocusHighlightColor = System.Drawing.Color.Black;
            this.txtFTPserverIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFTPserverIP.Location = new System.Drawing.Point(108, 48);
            this.txtFTPserverIP.Name = "txtFTPserverIP";
            this.txtFTPserverIP.PreventEnterBeep = true;
            this.txtFTPserverIP.Size = new System.Drawing.Size(188, 23);
            this.txtFTPserverIP.TabIndex = 117;
            // 
            // lblFTPserverIP
            // 
            this.lblFTPserverIP.AutoSize = true;
            this.lblFTPserverIP.Location = new System.Drawing.Point(20, 51);
            this.lblFTPserverIP.Name = "lblFTPserverIP";
            this.lblFTPserverIP.Size = new System.Drawing.Size(70, 17);
            this.lblFTPserverIP.TabIndex = 115;
            this.lblFTPserverIP.Text = "FTP IP地址:";
            // 
            // checkBoxShowFTPPwd
            // 
            this.checkBoxShowFTPPwd.AutoSize = true;
            this.checkBoxShowFTPPwd.Location = new System.Drawing.Point(304, 140);
            this.checkBoxShowFTPPwd.Name = "checkBoxShowFTPPwd";
            this.checkBoxShowFTPPwd.Size = new System.Drawing.Size(75, 21);
            this.checkBoxShowFTPPwd.TabIndex = 114;
            this.checkBoxShowFTPPwd.Text = "显示密码";
            this.checkBoxShowFTPPwd.UseVisualStyleBackColor = true;
            this.checkBoxShowFTPPwd.CheckedChanged += new System.EventHandler(this.checkBoxFTPPwd_CheckedChanged);
            // 
            // txtFTPpassword
            // 
            this.txtFTPpassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFTPpassword.Border.Class = "TextBoxBorder";
            this.txtFTPpassword.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPpassword.FocusHighlightColor = System.Drawing.Color.Black;
            this.txtFTPpassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFTPpassword.Location = new System.Drawing.Point(108, 137);
            this.txtFTPpassword.Name = "txtFTPpassword";
            this.txtFTPpassword.PasswordChar = '*';
            this.txtFTPpassword.PreventEnterBeep = true;
            this.txtFTPpassword.Size = new System.Drawing.Size(188, 23);
            this.txtFTPpassword.TabIndex = 113;
            // 
            // txtFTPusername
            // 
            this.txtFTPusername.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFTPusername.Border.Class = "TextBoxBorder";
            this.txtFTPusername.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtFTPusername.FocusHighlightColor = System.Drawing.Color.Black;
            this.txtFTPusername.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFTPusername.Location = new System.Drawing.Point(108, 93);
            this.txtFTPusername.Name = "txtFTPusername";
            this.txtFTPusername.PreventEnterBeep = true;
            this.txtFTPusername.Size = new System.Drawing.Size(188, 23);
            this.txtFTPusername.TabIndex = 112;
            // 
            // lblFTPpassword
            // 
            this.lblFTPpassword.AutoSize = true;
            this.lblFTPpassword.Location = new System.Drawing.Point(20, 140);
            this.lblFTPpassword.Name = "lblFTPpassword";
            this.lblFTPpassword.Size = new System.Drawing.Size(55, 17);
            this.lblFTPpassword.TabIndex = 111;
            this.lblFTPpassword.Text = "FTP密码:";
            // 
            // lblFTPusername
            // 
            this.lblFTPusername.AutoSize = true;
            this.lblFTPusername.Location = new System.Drawing.Point(20, 95);
            this.lblFTPusername.Name = "lblFTPusername";
            this.lblFTPusername.Size = new System.Drawing.Size(67, 17);
            this.lblFTPusername.TabIndex = 110;
            this.lblFTPusername.Text = "FTP用户名:";
            // 
            // checkBoxFTPcnn
            // 
            this.checkBoxFTPcnn.AutoSize = true;
            this.checkBoxFTPcnn.ForeColor = System.Drawing.Color.Black;
            this.checkBoxFTPcnn.Location = new System.Drawing.Point(6, 0);
            this.checkBoxFTPcnn.Name = "checkBoxFTPcnn";
            this.checkBoxFTPcnn.Size = new System.Drawing.Size(95, 21);
            this.checkBoxFTPcnn.TabIndex = 0;
            this.checkBoxFTPcnn.Text = "是否连接FTP";
            this.checkBoxFTPcnn.UseVisualStyleBackColor = true;
            this.checkBoxFTPcnn.CheckedChanged += new System.EventHandler(this.checkBoxFTPcnn_CheckedChanged);
            // 
            // AutoLineConfigFTPcnn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 554);
            this.Controls.Add(this.groupBoxExBorder1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigFTPcnn";
            this.Text = "AutoLineConfigSQLServer";
            this.groupBoxExBorder1.ResumeLayout(false);
            this.groupBoxExBorder1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrl.GroupBoxExBorder groupBoxExBorder1;
        private System.Windows.Forms.CheckBox checkBoxFTPcnn;
        private System.Windows.Forms.CheckBox checkBoxShowFTPPwd;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFTPpassword;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFTPusername;
        private System.Windows.Forms.Label lblFTPpassword;
        private System.Windows.Forms.Label lblFTPusername;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFTPserverIP;
        private System.Windows.Forms.Label lblFTPserverIP;
    }
}
