namespace BTS.Manual.BRIROREN
{
    partial class PRIRALORConfig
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PRIRALORConfig));
            this.lblUser = new System.Windows.Forms.Label();
            this.lblPostBarCode = new System.Windows.Forms.Label();
            this.lblComputerNum = new System.Windows.Forms.Label();
            this.txtUser = new CommonCtrl.LimitTextBox();
            this.txtPostBarCode = new CommonCtrl.LimitTextBox();
            this.txtComputerNum = new CommonCtrl.LimitTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblTime = new System.Windows.Forms.Label();
            this.txtTime = new CommonCtrl.LimitTextBox();
            this.lblms = new System.Windows.Forms.Label();
            this.lblTimeInterval = new System.Windows.Forms.Label();
            this.txtTimeInterval = new CommonCtrl.LimitTextBox();
            this.lblmin = new System.Windows.Forms.Label();
            this.ckLog = new System.Windows.Forms.CheckBox();
            this.ckTestID = new System.Windows.Forms.CheckBox();
            this.ckUpData = new System.Windows.Forms.CheckBox();
            this.lblStart = new System.Windows.Forms.Label();
            this.txtStart = new CommonCtrl.LimitTextBox();
            this.txtTestData = new CommonCtrl.LimitTextBox();
            this.lblTestData = new System.Windows.Forms.Label();
            this.txtDevStatus = new CommonCtrl.LimitTextBox();
            this.lblDevStatus = new System.Windows.Forms.Label();
            this.txtCapEng = new CommonCtrl.LimitTextBox();
            this.lblCapEng = new System.Windows.Forms.Label();
            this.ckErrTip = new System.Windows.Forms.CheckBox();
            this.txtBackPath = new CommonCtrl.LimitTextBox();
            this.lblBackUpPath = new System.Windows.Forms.Label();
            this.btnPath = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Location = new System.Drawing.Point(371, 49);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(29, 12);
            this.lblUser.TabIndex = 0;
            this.lblUser.Text = "用户";
            // 
            // lblPostBarCode
            // 
            this.lblPostBarCode.AutoSize = true;
            this.lblPostBarCode.Location = new System.Drawing.Point(371, 79);
            this.lblPostBarCode.Name = "lblPostBarCode";
            this.lblPostBarCode.Size = new System.Drawing.Size(53, 12);
            this.lblPostBarCode.TabIndex = 1;
            this.lblPostBarCode.Text = "岗位条码";
            // 
            // lblComputerNum
            // 
            this.lblComputerNum.AutoSize = true;
            this.lblComputerNum.Location = new System.Drawing.Point(371, 108);
            this.lblComputerNum.Name = "lblComputerNum";
            this.lblComputerNum.Size = new System.Drawing.Size(65, 12);
            this.lblComputerNum.TabIndex = 2;
            this.lblComputerNum.Text = "上位机编号";
            // 
            // txtUser
            // 
            this.txtUser.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUser.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUser.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtUser.Location = new System.Drawing.Point(450, 38);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(170, 23);
            this.txtUser.TabIndex = 6;
            this.txtUser.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUser.TextEncode")));
            // 
            // txtPostBarCode
            // 
            this.txtPostBarCode.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtPostBarCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPostBarCode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPostBarCode.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtPostBarCode.Location = new System.Drawing.Point(450, 68);
            this.txtPostBarCode.Name = "txtPostBarCode";
            this.txtPostBarCode.Size = new System.Drawing.Size(170, 23);
            this.txtPostBarCode.TabIndex = 7;
            this.txtPostBarCode.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPostBarCode.TextEncode")));
            // 
            // txtComputerNum
            // 
            this.txtComputerNum.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtComputerNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtComputerNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtComputerNum.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtComputerNum.Location = new System.Drawing.Point(450, 97);
            this.txtComputerNum.Name = "txtComputerNum";
            this.txtComputerNum.Size = new System.Drawing.Size(170, 23);
            this.txtComputerNum.TabIndex = 8;
            this.txtComputerNum.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtComputerNum.TextEncode")));
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(545, 275);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click_1);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(22, 109);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(101, 12);
            this.lblTime.TabIndex = 22;
            this.lblTime.Text = "参数定时上抛时间";
            // 
            // txtTime
            // 
            this.txtTime.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTime.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTime.Location = new System.Drawing.Point(198, 104);
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(80, 23);
            this.txtTime.TabIndex = 23;
            this.txtTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTime.TextEncode")));
            // 
            // lblms
            // 
            this.lblms.AutoSize = true;
            this.lblms.Location = new System.Drawing.Point(307, 110);
            this.lblms.Name = "lblms";
            this.lblms.Size = new System.Drawing.Size(17, 12);
            this.lblms.TabIndex = 24;
            this.lblms.Text = "ms";
            // 
            // lblTimeInterval
            // 
            this.lblTimeInterval.AutoSize = true;
            this.lblTimeInterval.Location = new System.Drawing.Point(22, 140);
            this.lblTimeInterval.Name = "lblTimeInterval";
            this.lblTimeInterval.Size = new System.Drawing.Size(125, 12);
            this.lblTimeInterval.TabIndex = 25;
            this.lblTimeInterval.Text = "测试数据上传时间间隔";
            // 
            // txtTimeInterval
            // 
            this.txtTimeInterval.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTimeInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTimeInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTimeInterval.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTimeInterval.Location = new System.Drawing.Point(198, 137);
            this.txtTimeInterval.Name = "txtTimeInterval";
            this.txtTimeInterval.Size = new System.Drawing.Size(80, 23);
            this.txtTimeInterval.TabIndex = 26;
            this.txtTimeInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTimeInterval.TextEncode")));
            // 
            // lblmin
            // 
            this.lblmin.AutoSize = true;
            this.lblmin.Location = new System.Drawing.Point(307, 142);
            this.lblmin.Name = "lblmin";
            this.lblmin.Size = new System.Drawing.Size(23, 12);
            this.lblmin.TabIndex = 27;
            this.lblmin.Text = "min";
            // 
            // ckLog
            // 
            this.ckLog.AutoSize = true;
            this.ckLog.Location = new System.Drawing.Point(24, 45);
            this.ckLog.Name = "ckLog";
            this.ckLog.Size = new System.Drawing.Size(120, 16);
            this.ckLog.TabIndex = 28;
            this.ckLog.Text = "是否打印上抛参数";
            this.ckLog.UseVisualStyleBackColor = true;
            // 
            // ckTestID
            // 
            this.ckTestID.AutoSize = true;
            this.ckTestID.Location = new System.Drawing.Point(24, 74);
            this.ckTestID.Name = "ckTestID";
            this.ckTestID.Size = new System.Drawing.Size(168, 16);
            this.ckTestID.TabIndex = 29;
            this.ckTestID.Text = "上传数据是否需要测试编号";
            this.ckTestID.UseVisualStyleBackColor = true;
            // 
            // ckUpData
            // 
            this.ckUpData.AutoSize = true;
            this.ckUpData.Location = new System.Drawing.Point(24, 19);
            this.ckUpData.Name = "ckUpData";
            this.ckUpData.Size = new System.Drawing.Size(120, 16);
            this.ckUpData.TabIndex = 30;
            this.ckUpData.Text = "是否进行参数上抛";
            this.ckUpData.UseVisualStyleBackColor = true;
            // 
            // lblStart
            // 
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new System.Drawing.Point(22, 173);
            this.lblStart.Name = "lblStart";
            this.lblStart.Size = new System.Drawing.Size(77, 12);
            this.lblStart.TabIndex = 31;
            this.lblStart.Text = "启动测试接口";
            // 
            // txtStart
            // 
            this.txtStart.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStart.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStart.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtStart.Location = new System.Drawing.Point(145, 168);
            this.txtStart.Name = "txtStart";
            this.txtStart.Size = new System.Drawing.Size(179, 23);
            this.txtStart.TabIndex = 32;
            this.txtStart.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStart.TextEncode")));
            // 
            // txtTestData
            // 
            this.txtTestData.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtTestData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTestData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTestData.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtTestData.Location = new System.Drawing.Point(145, 199);
            this.txtTestData.Name = "txtTestData";
            this.txtTestData.Size = new System.Drawing.Size(179, 23);
            this.txtTestData.TabIndex = 34;
            this.txtTestData.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTestData.TextEncode")));
            // 
            // lblTestData
            // 
            this.lblTestData.AutoSize = true;
            this.lblTestData.Location = new System.Drawing.Point(22, 204);
            this.lblTestData.Name = "lblTestData";
            this.lblTestData.Size = new System.Drawing.Size(101, 12);
            this.lblTestData.TabIndex = 33;
            this.lblTestData.Text = "测试数据上传接口";
            // 
            // txtDevStatus
            // 
            this.txtDevStatus.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtDevStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevStatus.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevStatus.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtDevStatus.Location = new System.Drawing.Point(145, 228);
            this.txtDevStatus.Name = "txtDevStatus";
            this.txtDevStatus.Size = new System.Drawing.Size(179, 23);
            this.txtDevStatus.TabIndex = 36;
            this.txtDevStatus.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDevStatus.TextEncode")));
            // 
            // lblDevStatus
            // 
            this.lblDevStatus.AutoSize = true;
            this.lblDevStatus.Location = new System.Drawing.Point(22, 233);
            this.lblDevStatus.Name = "lblDevStatus";
            this.lblDevStatus.Size = new System.Drawing.Size(101, 12);
            this.lblDevStatus.TabIndex = 35;
            this.lblDevStatus.Text = "设备状态上传接口";
            // 
            // txtCapEng
            // 
            this.txtCapEng.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtCapEng.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCapEng.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCapEng.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtCapEng.Location = new System.Drawing.Point(145, 257);
            this.txtCapEng.Name = "txtCapEng";
            this.txtCapEng.Size = new System.Drawing.Size(179, 23);
            this.txtCapEng.TabIndex = 38;
            this.txtCapEng.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCapEng.TextEncode")));
            // 
            // lblCapEng
            // 
            this.lblCapEng.AutoSize = true;
            this.lblCapEng.Location = new System.Drawing.Point(22, 262);
            this.lblCapEng.Name = "lblCapEng";
            this.lblCapEng.Size = new System.Drawing.Size(101, 12);
            this.lblCapEng.TabIndex = 37;
            this.lblCapEng.Text = "容量能量上传接口";
            // 
            // ckErrTip
            // 
            this.ckErrTip.AutoSize = true;
            this.ckErrTip.Location = new System.Drawing.Point(373, 176);
            this.ckErrTip.Name = "ckErrTip";
            this.ckErrTip.Size = new System.Drawing.Size(120, 16);
            this.ckErrTip.TabIndex = 39;
            this.ckErrTip.Text = "上抛错误弹窗提示";
            this.ckErrTip.UseVisualStyleBackColor = true;
            // 
            // txtBackPath
            // 
            this.txtBackPath.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtBackPath.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBackPath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBackPath.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtBackPath.Location = new System.Drawing.Point(450, 140);
            this.txtBackPath.Name = "txtBackPath";
            this.txtBackPath.Size = new System.Drawing.Size(170, 16);
            this.txtBackPath.TabIndex = 40;
            this.txtBackPath.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBackPath.TextEncode")));
            // 
            // lblBackUpPath
            // 
            this.lblBackUpPath.AutoSize = true;
            this.lblBackUpPath.Location = new System.Drawing.Point(371, 145);
            this.lblBackUpPath.Name = "lblBackUpPath";
            this.lblBackUpPath.Size = new System.Drawing.Size(53, 12);
            this.lblBackUpPath.TabIndex = 41;
            this.lblBackUpPath.Text = "备份路径";
            // 
            // btnPath
            // 
            this.btnPath.Location = new System.Drawing.Point(635, 139);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(32, 23);
            this.btnPath.TabIndex = 42;
            this.btnPath.Text = "...";
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // PRIRALORConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 310);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.lblBackUpPath);
            this.Controls.Add(this.txtBackPath);
            this.Controls.Add(this.ckErrTip);
            this.Controls.Add(this.txtCapEng);
            this.Controls.Add(this.lblCapEng);
            this.Controls.Add(this.txtDevStatus);
            this.Controls.Add(this.lblDevStatus);
            this.Controls.Add(this.txtTestData);
            this.Controls.Add(this.lblTestData);
            this.Controls.Add(this.txtStart);
            this.Controls.Add(this.lblStart);
            this.Controls.Add(this.ckUpData);
            this.Controls.Add(this.ckTestID);
            this.Controls.Add(this.ckLog);
            this.Controls.Add(this.lblmin);
            this.Controls.Add(this.txtTimeInterval);
            this.Controls.Add(this.lblTimeInterval);
            this.Controls.Add(this.lblms);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtComputerNum);
            this.Controls.Add(this.txtPostBarCode);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblComputerNum);
            this.Controls.Add(this.lblPostBarCode);
            this.Controls.Add(this.lblUser);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PRIRALORConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "参数配置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PRIRALORConfig_FormClosing);
            this.Load += new System.EventHandler(this.PRIRALORConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblPostBarCode;
        private System.Windows.Forms.Label lblComputerNum;
        private CommonCtrl.LimitTextBox txtUser;
        private CommonCtrl.LimitTextBox txtPostBarCode;
        private CommonCtrl.LimitTextBox txtComputerNum;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblTime;
        private CommonCtrl.LimitTextBox txtTime;
        private System.Windows.Forms.Label lblms;
        private System.Windows.Forms.Label lblTimeInterval;
        private CommonCtrl.LimitTextBox txtTimeInterval;
        private System.Windows.Forms.Label lblmin;
        private System.Windows.Forms.CheckBox ckLog;
        private System.Windows.Forms.CheckBox ckTestID;
        private System.Windows.Forms.CheckBox ckUpData;
        private System.Windows.Forms.Label lblStart;
        private CommonCtrl.LimitTextBox txtStart;
        private CommonCtrl.LimitTextBox txtTestData;
        private System.Windows.Forms.Label lblTestData;
        private CommonCtrl.LimitTextBox txtDevStatus;
        private System.Windows.Forms.Label lblDevStatus;
        private CommonCtrl.LimitTextBox txtCapEng;
        private System.Windows.Forms.Label lblCapEng;
        private System.Windows.Forms.CheckBox ckErrTip;
        private CommonCtrl.LimitTextBox txtBackPath;
        private System.Windows.Forms.Label lblBackUpPath;
        private System.Windows.Forms.Button btnPath;
    }
}
