namespace BTS.Manual.HC
{
    partial class HCConfig
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CommonCtrl.LimitTextBox txtChlStatus;
        private System.Windows.Forms.Label lblChlStatus;
        private CommonCtrl.LimitTextBox txtStepStart;
        private System.Windows.Forms.Label lblStepStart;
        private CommonCtrl.LimitTextBox txtStepCheck;
        private System.Windows.Forms.Label lblStepCheck;
        private CommonCtrl.LimitTextBox txtDevAlarm;
        private System.Windows.Forms.Label lblDevAlarm;
        private CommonCtrl.LimitTextBox txtOracleIP;
        private System.Windows.Forms.Label lblOracleIP;
        private CommonCtrl.LimitTextBox txtOraclePort;
        private System.Windows.Forms.Label lblOraclePort;
        private CommonCtrl.LimitTextBox txtOracleUser;
        private System.Windows.Forms.Label lblOracleUser;
        private CommonCtrl.LimitTextBox txtOraclePsw;
        private System.Windows.Forms.Label lblOraclePsw;
        private CommonCtrl.LimitTextBox txtOracleServiceName;
        private System.Windows.Forms.Label lblOracleServiceName;
        private CommonCtrl.LimitTextBox txtOracleDBName;
        private System.Windows.Forms.Label lblOracleDBName;
        private CommonCtrl.LimitTextBox txtWorkID;
        private System.Windows.Forms.Label lblWorkID;
        private CommonCtrl.LimitTextBox txtUploadInterval;
        private System.Windows.Forms.Label lblUploadInterval;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox ckShowPsw;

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HCConfig));
            this.txtChlStatus = new CommonCtrl.LimitTextBox();
            this.lblChlStatus = new System.Windows.Forms.Label();
            this.txtStepStart = new CommonCtrl.LimitTextBox();
            this.lblStepStart = new System.Windows.Forms.Label();
            this.txtStepCheck = new CommonCtrl.LimitTextBox();
            this.lblStepCheck = new System.Windows.Forms.Label();
            this.txtDevAlarm = new CommonCtrl.LimitTextBox();
            this.lblDevAlarm = new System.Windows.Forms.Label();
            this.txtOracleIP = new CommonCtrl.LimitTextBox();
            this.lblOracleIP = new System.Windows.Forms.Label();
            this.txtOraclePort = new CommonCtrl.LimitTextBox();
            this.lblOraclePort = new System.Windows.Forms.Label();
            this.txtOracleUser = new CommonCtrl.LimitTextBox();
            this.lblOracleUser = new System.Windows.Forms.Label();
            this.txtOraclePsw = new CommonCtrl.LimitTextBox();
            this.lblOraclePsw = new System.Windows.Forms.Label();
            this.txtOracleServiceName = new CommonCtrl.LimitTextBox();
            this.lblOracleServiceName = new System.Windows.Forms.Label();
            this.txtOracleDBName = new CommonCtrl.LimitTextBox();
            this.lblOracleDBName = new System.Windows.Forms.Label();
            this.txtWorkID = new CommonCtrl.LimitTextBox();
            this.lblWorkID = new System.Windows.Forms.Label();
            this.txtUploadInterval = new CommonCtrl.LimitTextBox();
            this.lblUploadInterval = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.ckShowPsw = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // txtChlStatus
            // 
            this.txtChlStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtChlStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChlStatus.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtChlStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtChlStatus.Location = new System.Drawing.Point(176, 80);
            this.txtChlStatus.Name = "txtChlStatus";
            this.txtChlStatus.Size = new System.Drawing.Size(542, 23);
            this.txtChlStatus.TabIndex = 44;
            this.txtChlStatus.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtChlStatus.TextEncode")));
            // 
            // lblChlStatus
            // 
            this.lblChlStatus.AutoSize = true;
            this.lblChlStatus.Location = new System.Drawing.Point(24, 85);
            this.lblChlStatus.Name = "lblChlStatus";
            this.lblChlStatus.Size = new System.Drawing.Size(77, 12);
            this.lblChlStatus.TabIndex = 43;
            this.lblChlStatus.Text = "通道状态接口";
            // 
            // txtStepStart
            // 
            this.txtStepStart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepStart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepStart.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepStart.Location = new System.Drawing.Point(176, 51);
            this.txtStepStart.Name = "txtStepStart";
            this.txtStepStart.Size = new System.Drawing.Size(542, 23);
            this.txtStepStart.TabIndex = 42;
            this.txtStepStart.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepStart.TextEncode")));
            // 
            // lblStepStart
            // 
            this.lblStepStart.AutoSize = true;
            this.lblStepStart.Location = new System.Drawing.Point(24, 56);
            this.lblStepStart.Name = "lblStepStart";
            this.lblStepStart.Size = new System.Drawing.Size(77, 12);
            this.lblStepStart.TabIndex = 41;
            this.lblStepStart.Text = "启动测试接口";
            // 
            // txtStepCheck
            // 
            this.txtStepCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepCheck.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepCheck.Location = new System.Drawing.Point(176, 22);
            this.txtStepCheck.Name = "txtStepCheck";
            this.txtStepCheck.Size = new System.Drawing.Size(542, 23);
            this.txtStepCheck.TabIndex = 40;
            this.txtStepCheck.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepCheck.TextEncode")));
            // 
            // lblStepCheck
            // 
            this.lblStepCheck.AutoSize = true;
            this.lblStepCheck.Location = new System.Drawing.Point(24, 27);
            this.lblStepCheck.Name = "lblStepCheck";
            this.lblStepCheck.Size = new System.Drawing.Size(77, 12);
            this.lblStepCheck.TabIndex = 39;
            this.lblStepCheck.Text = "工步校验接口";
            // 
            // txtDevAlarm
            // 
            this.txtDevAlarm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDevAlarm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevAlarm.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevAlarm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDevAlarm.Location = new System.Drawing.Point(176, 109);
            this.txtDevAlarm.Name = "txtDevAlarm";
            this.txtDevAlarm.Size = new System.Drawing.Size(542, 23);
            this.txtDevAlarm.TabIndex = 46;
            this.txtDevAlarm.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDevAlarm.TextEncode")));
            // 
            // lblDevAlarm
            // 
            this.lblDevAlarm.AutoSize = true;
            this.lblDevAlarm.Location = new System.Drawing.Point(24, 114);
            this.lblDevAlarm.Name = "lblDevAlarm";
            this.lblDevAlarm.Size = new System.Drawing.Size(77, 12);
            this.lblDevAlarm.TabIndex = 45;
            this.lblDevAlarm.Text = "设备报警接口";
            // 
            // txtOracleIP
            // 
            this.txtOracleIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtOracleIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOracleIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOracleIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOracleIP.Location = new System.Drawing.Point(176, 163);
            this.txtOracleIP.Name = "txtOracleIP";
            this.txtOracleIP.Size = new System.Drawing.Size(160, 23);
            this.txtOracleIP.TabIndex = 48;
            this.txtOracleIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOracleIP.TextEncode")));
            // 
            // lblOracleIP
            // 
            this.lblOracleIP.AutoSize = true;
            this.lblOracleIP.Location = new System.Drawing.Point(24, 168);
            this.lblOracleIP.Name = "lblOracleIP";
            this.lblOracleIP.Size = new System.Drawing.Size(89, 12);
            this.lblOracleIP.TabIndex = 47;
            this.lblOracleIP.Text = "Oracle数据库IP";
            // 
            // txtOraclePort
            // 
            this.txtOraclePort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtOraclePort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOraclePort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOraclePort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOraclePort.Location = new System.Drawing.Point(176, 192);
            this.txtOraclePort.Name = "txtOraclePort";
            this.txtOraclePort.Size = new System.Drawing.Size(160, 23);
            this.txtOraclePort.TabIndex = 50;
            this.txtOraclePort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOraclePort.TextEncode")));
            this.txtOraclePort.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblOraclePort
            // 
            this.lblOraclePort.AutoSize = true;
            this.lblOraclePort.Location = new System.Drawing.Point(24, 197);
            this.lblOraclePort.Name = "lblOraclePort";
            this.lblOraclePort.Size = new System.Drawing.Size(101, 12);
            this.lblOraclePort.TabIndex = 49;
            this.lblOraclePort.Text = "Oracle数据库端口";
            // 
            // txtOracleUser
            // 
            this.txtOracleUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtOracleUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOracleUser.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOracleUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOracleUser.Location = new System.Drawing.Point(176, 221);
            this.txtOracleUser.Name = "txtOracleUser";
            this.txtOracleUser.Size = new System.Drawing.Size(160, 23);
            this.txtOracleUser.TabIndex = 52;
            this.txtOracleUser.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOracleUser.TextEncode")));
            // 
            // lblOracleUser
            // 
            this.lblOracleUser.AutoSize = true;
            this.lblOracleUser.Location = new System.Drawing.Point(24, 226);
            this.lblOracleUser.Name = "lblOracleUser";
            this.lblOracleUser.Size = new System.Drawing.Size(113, 12);
            this.lblOracleUser.TabIndex = 51;
            this.lblOracleUser.Text = "Oracle数据库用户名";
            // 
            // txtOraclePsw
            // 
            this.txtOraclePsw.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtOraclePsw.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOraclePsw.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOraclePsw.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOraclePsw.Location = new System.Drawing.Point(176, 250);
            this.txtOraclePsw.Name = "txtOraclePsw";
            this.txtOraclePsw.Size = new System.Drawing.Size(160, 23);
            this.txtOraclePsw.TabIndex = 54;
            this.txtOraclePsw.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOraclePsw.TextEncode")));
            this.txtOraclePsw.UseSystemPasswordChar = true;
            // 
            // lblOraclePsw
            // 
            this.lblOraclePsw.AutoSize = true;
            this.lblOraclePsw.Location = new System.Drawing.Point(24, 255);
            this.lblOraclePsw.Name = "lblOraclePsw";
            this.lblOraclePsw.Size = new System.Drawing.Size(101, 12);
            this.lblOraclePsw.TabIndex = 53;
            this.lblOraclePsw.Text = "Oracle数据库密码";
            // 
            // txtOracleServiceName
            // 
            this.txtOracleServiceName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtOracleServiceName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOracleServiceName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOracleServiceName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOracleServiceName.Location = new System.Drawing.Point(176, 279);
            this.txtOracleServiceName.Name = "txtOracleServiceName";
            this.txtOracleServiceName.Size = new System.Drawing.Size(160, 23);
            this.txtOracleServiceName.TabIndex = 56;
            this.txtOracleServiceName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOracleServiceName.TextEncode")));
            // 
            // lblOracleServiceName
            // 
            this.lblOracleServiceName.AutoSize = true;
            this.lblOracleServiceName.Location = new System.Drawing.Point(24, 284);
            this.lblOracleServiceName.Name = "lblOracleServiceName";
            this.lblOracleServiceName.Size = new System.Drawing.Size(113, 12);
            this.lblOracleServiceName.TabIndex = 55;
            this.lblOracleServiceName.Text = "Oracle数据库服务名";
            // 
            // txtOracleDBName
            // 
            this.txtOracleDBName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtOracleDBName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOracleDBName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOracleDBName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOracleDBName.Location = new System.Drawing.Point(176, 308);
            this.txtOracleDBName.Name = "txtOracleDBName";
            this.txtOracleDBName.Size = new System.Drawing.Size(160, 23);
            this.txtOracleDBName.TabIndex = 58;
            this.txtOracleDBName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOracleDBName.TextEncode")));
            // 
            // lblOracleDBName
            // 
            this.lblOracleDBName.AutoSize = true;
            this.lblOracleDBName.Location = new System.Drawing.Point(24, 313);
            this.lblOracleDBName.Name = "lblOracleDBName";
            this.lblOracleDBName.Size = new System.Drawing.Size(113, 12);
            this.lblOracleDBName.TabIndex = 57;
            this.lblOracleDBName.Text = "Oracle数据库模式名";
            // 
            // txtWorkID
            // 
            this.txtWorkID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWorkID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWorkID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWorkID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWorkID.Location = new System.Drawing.Point(558, 163);
            this.txtWorkID.Max = 31D;
            this.txtWorkID.Min = 1D;
            this.txtWorkID.Name = "txtWorkID";
            this.txtWorkID.Size = new System.Drawing.Size(160, 23);
            this.txtWorkID.TabIndex = 60;
            this.txtWorkID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWorkID.TextEncode")));
            this.txtWorkID.TextInputType = CommonCtrl.LimitTextBox.InputType.IntGreaterOrEqualZero;
            // 
            // lblWorkID
            // 
            this.lblWorkID.AutoSize = true;
            this.lblWorkID.Location = new System.Drawing.Point(411, 168);
            this.lblWorkID.Name = "lblWorkID";
            this.lblWorkID.Size = new System.Drawing.Size(41, 12);
            this.lblWorkID.TabIndex = 59;
            this.lblWorkID.Text = "机器码";
            // 
            // txtUploadInterval
            // 
            this.txtUploadInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtUploadInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUploadInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUploadInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtUploadInterval.Location = new System.Drawing.Point(558, 192);
            this.txtUploadInterval.Min = 0D;
            this.txtUploadInterval.Name = "txtUploadInterval";
            this.txtUploadInterval.Size = new System.Drawing.Size(160, 23);
            this.txtUploadInterval.TabIndex = 62;
            this.txtUploadInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUploadInterval.TextEncode")));
            this.txtUploadInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.IntGreaterOrEqualZero;
            // 
            // lblUploadInterval
            // 
            this.lblUploadInterval.AutoSize = true;
            this.lblUploadInterval.Location = new System.Drawing.Point(411, 197);
            this.lblUploadInterval.Name = "lblUploadInterval";
            this.lblUploadInterval.Size = new System.Drawing.Size(107, 12);
            this.lblUploadInterval.TabIndex = 61;
            this.lblUploadInterval.Text = "数据上传间隔(min)";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(643, 348);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 63;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ckShowPsw
            // 
            this.ckShowPsw.AutoSize = true;
            this.ckShowPsw.Location = new System.Drawing.Point(342, 254);
            this.ckShowPsw.Name = "ckShowPsw";
            this.ckShowPsw.Size = new System.Drawing.Size(72, 16);
            this.ckShowPsw.TabIndex = 64;
            this.ckShowPsw.Text = "显示密码";
            this.ckShowPsw.UseVisualStyleBackColor = true;
            this.ckShowPsw.CheckedChanged += new System.EventHandler(this.ckShowPsw_CheckedChanged);
            // 
            // HCConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 383);
            this.Controls.Add(this.ckShowPsw);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtUploadInterval);
            this.Controls.Add(this.lblUploadInterval);
            this.Controls.Add(this.txtWorkID);
            this.Controls.Add(this.lblWorkID);
            this.Controls.Add(this.txtOracleDBName);
            this.Controls.Add(this.lblOracleDBName);
            this.Controls.Add(this.txtOracleServiceName);
            this.Controls.Add(this.lblOracleServiceName);
            this.Controls.Add(this.txtOraclePsw);
            this.Controls.Add(this.lblOraclePsw);
            this.Controls.Add(this.txtOracleUser);
            this.Controls.Add(this.lblOracleUser);
            this.Controls.Add(this.txtOraclePort);
            this.Controls.Add(this.lblOraclePort);
            this.Controls.Add(this.txtOracleIP);
            this.Controls.Add(this.lblOracleIP);
            this.Controls.Add(this.txtDevAlarm);
            this.Controls.Add(this.lblDevAlarm);
            this.Controls.Add(this.txtChlStatus);
            this.Controls.Add(this.lblChlStatus);
            this.Controls.Add(this.txtStepStart);
            this.Controls.Add(this.lblStepStart);
            this.Controls.Add(this.txtStepCheck);
            this.Controls.Add(this.lblStepCheck);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "HCConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参数配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HCConfig_FormClosing);
            this.Load += new System.EventHandler(this.HCConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
