namespace BTS.MenuBarView.Config
{
    partial class ConfigLGQMS
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigLGQMS));
            this.lblAPIConfig = new DevComponents.DotNetBar.LabelX();
            this.lblIPAddr = new DevComponents.DotNetBar.LabelX();
            this.lblDevName = new DevComponents.DotNetBar.LabelX();
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.lblPassword = new DevComponents.DotNetBar.LabelX();
            this.lblVPNName = new DevComponents.DotNetBar.LabelX();
            this.lblORTtoQMS = new DevComponents.DotNetBar.LabelX();
            this.lblQMStoORT = new DevComponents.DotNetBar.LabelX();
            this.lblUploadChlStatusInterval = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtUploadChlStatusInterval = new CommonCtrl.LimitTextBox();
            this.txtQMStoORT = new CommonCtrl.LimitTextBox();
            this.txtORTtoQMS = new CommonCtrl.LimitTextBox();
            this.txtVPNName = new CommonCtrl.LimitTextBox();
            this.txtPassword = new CommonCtrl.LimitTextBox();
            this.txtUserName = new CommonCtrl.LimitTextBox();
            this.txtDevName = new CommonCtrl.LimitTextBox();
            this.txtIPAddr = new CommonCtrl.LimitTextBox();
            this.lblClientName = new DevComponents.DotNetBar.LabelX();
            this.txtClientName = new CommonCtrl.LimitTextBox();
            this.SuspendLayout();
            // 
            // lblAPIConfig
            // 
            this.lblAPIConfig.AutoSize = true;
            this.lblAPIConfig.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAPIConfig.Location = new System.Drawing.Point(5, 7);
            this.lblAPIConfig.Name = "lblAPIConfig";
            this.lblAPIConfig.Size = new System.Drawing.Size(117, 24);
            this.lblAPIConfig.TabIndex = 84;
            this.lblAPIConfig.Text = "Solace连接设置";
            this.lblAPIConfig.Click += new System.EventHandler(this.APIConfig_Click);
            // 
            // lblIPAddr
            // 
            this.lblIPAddr.AutoSize = true;
            this.lblIPAddr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblIPAddr.Location = new System.Drawing.Point(8, 41);
            this.lblIPAddr.Name = "lblIPAddr";
            this.lblIPAddr.Size = new System.Drawing.Size(56, 24);
            this.lblIPAddr.TabIndex = 124;
            this.lblIPAddr.Text = "IP地址:";
            // 
            // lblDevName
            // 
            this.lblDevName.AutoSize = true;
            this.lblDevName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevName.Location = new System.Drawing.Point(293, 122);
            this.lblDevName.Name = "lblDevName";
            this.lblDevName.Size = new System.Drawing.Size(73, 24);
            this.lblDevName.TabIndex = 126;
            this.lblDevName.Text = "设备编号:";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserName.Location = new System.Drawing.Point(8, 81);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(58, 24);
            this.lblUserName.TabIndex = 128;
            this.lblUserName.Text = "用户名:";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPassword.Location = new System.Drawing.Point(8, 124);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(42, 24);
            this.lblPassword.TabIndex = 130;
            this.lblPassword.Text = "密码:";
            // 
            // lblVPNName
            // 
            this.lblVPNName.AutoSize = true;
            this.lblVPNName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVPNName.Location = new System.Drawing.Point(293, 40);
            this.lblVPNName.Name = "lblVPNName";
            this.lblVPNName.Size = new System.Drawing.Size(88, 24);
            this.lblVPNName.TabIndex = 132;
            this.lblVPNName.Text = "VPNName:";
            // 
            // lblORTtoQMS
            // 
            this.lblORTtoQMS.AutoSize = true;
            this.lblORTtoQMS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblORTtoQMS.Location = new System.Drawing.Point(8, 212);
            this.lblORTtoQMS.Name = "lblORTtoQMS";
            this.lblORTtoQMS.Size = new System.Drawing.Size(180, 24);
            this.lblORTtoQMS.TabIndex = 154;
            this.lblORTtoQMS.Text = "ORT->QMS ReqQueue:";
            // 
            // lblQMStoORT
            // 
            this.lblQMStoORT.AutoSize = true;
            this.lblQMStoORT.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblQMStoORT.Location = new System.Drawing.Point(8, 253);
            this.lblQMStoORT.Name = "lblQMStoORT";
            this.lblQMStoORT.Size = new System.Drawing.Size(180, 24);
            this.lblQMStoORT.TabIndex = 156;
            this.lblQMStoORT.Text = "QMS->ORT RepQueue:";
            // 
            // lblUploadChlStatusInterval
            // 
            this.lblUploadChlStatusInterval.AutoSize = true;
            this.lblUploadChlStatusInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUploadChlStatusInterval.Location = new System.Drawing.Point(8, 167);
            this.lblUploadChlStatusInterval.Name = "lblUploadChlStatusInterval";
            this.lblUploadChlStatusInterval.Size = new System.Drawing.Size(166, 24);
            this.lblUploadChlStatusInterval.TabIndex = 158;
            this.lblUploadChlStatusInterval.Text = "定时上传通道状态间隔:";
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(318, 170);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(36, 24);
            this.labelX2.TabIndex = 160;
            this.labelX2.Text = "min";
            // 
            // txtUploadChlStatusInterval
            // 
            this.txtUploadChlStatusInterval.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtUploadChlStatusInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUploadChlStatusInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUploadChlStatusInterval.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtUploadChlStatusInterval.Location = new System.Drawing.Point(220, 167);
            this.txtUploadChlStatusInterval.Name = "txtUploadChlStatusInterval";
            this.txtUploadChlStatusInterval.Size = new System.Drawing.Size(88, 27);
            this.txtUploadChlStatusInterval.TabIndex = 159;
            this.txtUploadChlStatusInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUploadChlStatusInterval.TextEncode")));
            this.txtUploadChlStatusInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // txtQMStoORT
            // 
            this.txtQMStoORT.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtQMStoORT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtQMStoORT.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtQMStoORT.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtQMStoORT.Location = new System.Drawing.Point(193, 250);
            this.txtQMStoORT.Name = "txtQMStoORT";
            this.txtQMStoORT.Size = new System.Drawing.Size(350, 27);
            this.txtQMStoORT.TabIndex = 157;
            this.txtQMStoORT.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtQMStoORT.TextEncode")));
            // 
            // txtORTtoQMS
            // 
            this.txtORTtoQMS.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtORTtoQMS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtORTtoQMS.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtORTtoQMS.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtORTtoQMS.Location = new System.Drawing.Point(193, 209);
            this.txtORTtoQMS.Name = "txtORTtoQMS";
            this.txtORTtoQMS.Size = new System.Drawing.Size(350, 27);
            this.txtORTtoQMS.TabIndex = 155;
            this.txtORTtoQMS.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtORTtoQMS.TextEncode")));
            // 
            // txtVPNName
            // 
            this.txtVPNName.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtVPNName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVPNName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVPNName.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtVPNName.Location = new System.Drawing.Point(401, 38);
            this.txtVPNName.Name = "txtVPNName";
            this.txtVPNName.Size = new System.Drawing.Size(142, 27);
            this.txtVPNName.TabIndex = 133;
            this.txtVPNName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVPNName.TextEncode")));
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPassword.Location = new System.Drawing.Point(89, 122);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(184, 27);
            this.txtPassword.TabIndex = 131;
            this.txtPassword.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPassword.TextEncode")));
            // 
            // txtUserName
            // 
            this.txtUserName.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUserName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUserName.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtUserName.Location = new System.Drawing.Point(89, 79);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(184, 27);
            this.txtUserName.TabIndex = 129;
            this.txtUserName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUserName.TextEncode")));
            // 
            // txtDevName
            // 
            this.txtDevName.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtDevName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevName.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtDevName.Location = new System.Drawing.Point(401, 120);
            this.txtDevName.Name = "txtDevName";
            this.txtDevName.Size = new System.Drawing.Size(142, 27);
            this.txtDevName.TabIndex = 127;
            this.txtDevName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDevName.TextEncode")));
            // 
            // txtIPAddr
            // 
            this.txtIPAddr.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtIPAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIPAddr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtIPAddr.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtIPAddr.Location = new System.Drawing.Point(89, 39);
            this.txtIPAddr.Name = "txtIPAddr";
            this.txtIPAddr.Size = new System.Drawing.Size(184, 27);
            this.txtIPAddr.TabIndex = 125;
            this.txtIPAddr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtIPAddr.TextEncode")));
            // 
            // lblClientName
            // 
            this.lblClientName.AutoSize = true;
            this.lblClientName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblClientName.Location = new System.Drawing.Point(293, 81);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(98, 24);
            this.lblClientName.TabIndex = 161;
            this.lblClientName.Text = "ClientName:";
            // 
            // txtClientName
            // 
            this.txtClientName.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtClientName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtClientName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtClientName.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtClientName.Location = new System.Drawing.Point(401, 79);
            this.txtClientName.Name = "txtClientName";
            this.txtClientName.Size = new System.Drawing.Size(142, 27);
            this.txtClientName.TabIndex = 162;
            this.txtClientName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtClientName.TextEncode")));
            // 
            // ConfigLGQMS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(599, 289);
            this.Controls.Add(this.lblClientName);
            this.Controls.Add(this.txtClientName);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.lblUploadChlStatusInterval);
            this.Controls.Add(this.txtUploadChlStatusInterval);
            this.Controls.Add(this.lblQMStoORT);
            this.Controls.Add(this.txtQMStoORT);
            this.Controls.Add(this.lblORTtoQMS);
            this.Controls.Add(this.txtORTtoQMS);
            this.Controls.Add(this.lblVPNName);
            this.Controls.Add(this.txtVPNName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.lblDevName);
            this.Controls.Add(this.txtDevName);
            this.Controls.Add(this.lblIPAddr);
            this.Controls.Add(this.txtIPAddr);
            this.Controls.Add(this.lblAPIConfig);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigLGQMS";
            this.Text = "ConfigC_LabAPI";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.LabelX lblAPIConfig;
        private DevComponents.DotNetBar.LabelX lblIPAddr;
        private CommonCtrl.LimitTextBox txtIPAddr;
        private DevComponents.DotNetBar.LabelX lblDevName;
        private CommonCtrl.LimitTextBox txtDevName;
        private DevComponents.DotNetBar.LabelX lblUserName;
        private CommonCtrl.LimitTextBox txtUserName;
        private DevComponents.DotNetBar.LabelX lblPassword;
        private CommonCtrl.LimitTextBox txtPassword;
        private DevComponents.DotNetBar.LabelX lblVPNName;
        private CommonCtrl.LimitTextBox txtVPNName;
        private DevComponents.DotNetBar.LabelX lblORTtoQMS;
        private CommonCtrl.LimitTextBox txtORTtoQMS;
        private DevComponents.DotNetBar.LabelX lblQMStoORT;
        private CommonCtrl.LimitTextBox txtQMStoORT;
        private DevComponents.DotNetBar.LabelX lblUploadChlStatusInterval;
        private CommonCtrl.LimitTextBox txtUploadChlStatusInterval;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX lblClientName;
        private CommonCtrl.LimitTextBox txtClientName;
    }
}
