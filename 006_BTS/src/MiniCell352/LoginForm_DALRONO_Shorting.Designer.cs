namespace BTS.MiniCell352
{
    partial class LoginForm_DALRONO_Shorting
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginForm_DALRONO_Shorting));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabcontrol = new System.Windows.Forms.TabControl();
            this.tabLogin = new System.Windows.Forms.TabPage();
            this.txtPassword = new CommonCtrl.LimitTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnLogout = new System.Windows.Forms.Button();
            this.txtMoNumber = new CommonCtrl.LimitTextBox();
            this.btnLogin = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOperatorId = new CommonCtrl.LimitTextBox();
            this.lblOperator = new System.Windows.Forms.Label();
            this.tabtraycode = new System.Windows.Forms.TabPage();
            this.dataGridViewTestSet = new CommonCtrl.DataGridViewNF();
            this.colFixtrueID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TrayCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lb_formationTips = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabChlStatus = new System.Windows.Forms.TabPage();
            this.dataGridViewDevStatus = new CommonCtrl.DataGridViewNF();
            this.dgvcoldevid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvcoldevstatus = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.label3 = new System.Windows.Forms.Label();
            this.btndevstatus = new System.Windows.Forms.Button();
            this.tabcontrol.SuspendLayout();
            this.tabLogin.SuspendLayout();
            this.tabtraycode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTestSet)).BeginInit();
            this.tabChlStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // tabcontrol
            // 
            this.tabcontrol.Controls.Add(this.tabLogin);
            this.tabcontrol.Controls.Add(this.tabtraycode);
            this.tabcontrol.Controls.Add(this.tabChlStatus);
            this.tabcontrol.Location = new System.Drawing.Point(1, 1);
            this.tabcontrol.Name = "tabcontrol";
            this.tabcontrol.SelectedIndex = 0;
            this.tabcontrol.Size = new System.Drawing.Size(364, 359);
            this.tabcontrol.TabIndex = 82;
            this.tabcontrol.Tag = "";
            // 
            // tabLogin
            // 
            this.tabLogin.BackColor = System.Drawing.Color.Transparent;
            this.tabLogin.Controls.Add(this.txtPassword);
            this.tabLogin.Controls.Add(this.label2);
            this.tabLogin.Controls.Add(this.btnLogout);
            this.tabLogin.Controls.Add(this.txtMoNumber);
            this.tabLogin.Controls.Add(this.btnLogin);
            this.tabLogin.Controls.Add(this.label1);
            this.tabLogin.Controls.Add(this.txtOperatorId);
            this.tabLogin.Controls.Add(this.lblOperator);
            this.tabLogin.Location = new System.Drawing.Point(4, 22);
            this.tabLogin.Name = "tabLogin";
            this.tabLogin.Padding = new System.Windows.Forms.Padding(3);
            this.tabLogin.Size = new System.Drawing.Size(356, 333);
            this.tabLogin.TabIndex = 1;
            this.tabLogin.Text = "登录信息";
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.Color.Gold;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPassword.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPassword.Location = new System.Drawing.Point(125, 106);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(160, 23);
            this.txtPassword.TabIndex = 28;
            this.txtPassword.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPassword.TextEncode")));
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(54, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "密码：";
            // 
            // btnLogout
            // 
            this.btnLogout.Location = new System.Drawing.Point(230, 241);
            this.btnLogout.Name = "btnLogout";
            this.btnLogout.Size = new System.Drawing.Size(75, 23);
            this.btnLogout.TabIndex = 22;
            this.btnLogout.Text = "注销";
            this.btnLogout.UseVisualStyleBackColor = true;
            this.btnLogout.Click += new System.EventHandler(this.btnLogout_Click);
            // 
            // txtMoNumber
            // 
            this.txtMoNumber.BackColor = System.Drawing.Color.Gold;
            this.txtMoNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMoNumber.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMoNumber.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMoNumber.Location = new System.Drawing.Point(125, 146);
            this.txtMoNumber.Name = "txtMoNumber";
            this.txtMoNumber.Size = new System.Drawing.Size(160, 23);
            this.txtMoNumber.TabIndex = 26;
            this.txtMoNumber.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMoNumber.TextEncode")));
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new System.Drawing.Point(56, 241);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 23);
            this.btnLogin.TabIndex = 21;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(54, 151);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 25;
            this.label1.Text = "工单：";
            // 
            // txtOperatorId
            // 
            this.txtOperatorId.BackColor = System.Drawing.Color.Gold;
            this.txtOperatorId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOperatorId.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOperatorId.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOperatorId.Location = new System.Drawing.Point(125, 70);
            this.txtOperatorId.Name = "txtOperatorId";
            this.txtOperatorId.Size = new System.Drawing.Size(160, 23);
            this.txtOperatorId.TabIndex = 24;
            this.txtOperatorId.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOperatorId.TextEncode")));
            // 
            // lblOperator
            // 
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new System.Drawing.Point(54, 76);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new System.Drawing.Size(41, 12);
            this.lblOperator.TabIndex = 23;
            this.lblOperator.Text = "账号：";
            // 
            // tabtraycode
            // 
            this.tabtraycode.Controls.Add(this.dataGridViewTestSet);
            this.tabtraycode.Controls.Add(this.lb_formationTips);
            this.tabtraycode.Controls.Add(this.btnOK);
            this.tabtraycode.Location = new System.Drawing.Point(4, 22);
            this.tabtraycode.Name = "tabtraycode";
            this.tabtraycode.Padding = new System.Windows.Forms.Padding(3);
            this.tabtraycode.Size = new System.Drawing.Size(356, 333);
            this.tabtraycode.TabIndex = 2;
            this.tabtraycode.Text = "托盘码配置";
            this.tabtraycode.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTestSet
            // 
            this.dataGridViewTestSet.AllowUserToAddRows = false;
            this.dataGridViewTestSet.AllowUserToResizeColumns = false;
            this.dataGridViewTestSet.AllowUserToResizeRows = false;
            this.dataGridViewTestSet.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewTestSet.bIntervalColor = false;
            this.dataGridViewTestSet.bNeedDisableGray = false;
            this.dataGridViewTestSet.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTestSet.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTestSet.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTestSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTestSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFixtrueID,
            this.TrayCode});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTestSet.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTestSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewTestSet.EnableCellValueChanged = true;
            this.dataGridViewTestSet.EnableHeadersVisualStyles = false;
            this.dataGridViewTestSet.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewTestSet.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewTestSet.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewTestSet.Name = "dataGridViewTestSet";
            this.dataGridViewTestSet.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTestSet.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTestSet.RowHeadersVisible = false;
            this.dataGridViewTestSet.RowTemplate.Height = 23;
            this.dataGridViewTestSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewTestSet.Size = new System.Drawing.Size(356, 294);
            this.dataGridViewTestSet.TabIndex = 87;
            // 
            // colFixtrueID
            // 
            this.colFixtrueID.FillWeight = 91.37056F;
            this.colFixtrueID.HeaderText = "夹具号";
            this.colFixtrueID.Name = "colFixtrueID";
            this.colFixtrueID.ReadOnly = true;
            this.colFixtrueID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colFixtrueID.Width = 90;
            // 
            // TrayCode
            // 
            this.TrayCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TrayCode.HeaderText = "托盘码";
            this.TrayCode.Name = "TrayCode";
            this.TrayCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // lb_formationTips
            // 
            this.lb_formationTips.AutoEllipsis = true;
            this.lb_formationTips.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_formationTips.ForeColor = System.Drawing.Color.Red;
            this.lb_formationTips.Location = new System.Drawing.Point(9, 301);
            this.lb_formationTips.Name = "lb_formationTips";
            this.lb_formationTips.Size = new System.Drawing.Size(259, 18);
            this.lb_formationTips.TabIndex = 86;
            this.lb_formationTips.Text = "注:修改配置之后请点击确定按钮";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(273, 300);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 85;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabChlStatus
            // 
            this.tabChlStatus.Controls.Add(this.dataGridViewDevStatus);
            this.tabChlStatus.Controls.Add(this.label3);
            this.tabChlStatus.Controls.Add(this.btndevstatus);
            this.tabChlStatus.Location = new System.Drawing.Point(4, 22);
            this.tabChlStatus.Name = "tabChlStatus";
            this.tabChlStatus.Padding = new System.Windows.Forms.Padding(3);
            this.tabChlStatus.Size = new System.Drawing.Size(356, 333);
            this.tabChlStatus.TabIndex = 3;
            this.tabChlStatus.Text = "设备状态";
            this.tabChlStatus.UseVisualStyleBackColor = true;
            // 
            // dataGridViewDevStatus
            // 
            this.dataGridViewDevStatus.AllowUserToAddRows = false;
            this.dataGridViewDevStatus.AllowUserToResizeColumns = false;
            this.dataGridViewDevStatus.AllowUserToResizeRows = false;
            this.dataGridViewDevStatus.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewDevStatus.bIntervalColor = false;
            this.dataGridViewDevStatus.bNeedDisableGray = false;
            this.dataGridViewDevStatus.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevStatus.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevStatus.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewDevStatus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDevStatus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvcoldevid,
            this.dgvcoldevstatus});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDevStatus.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewDevStatus.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewDevStatus.EnableCellValueChanged = true;
            this.dataGridViewDevStatus.EnableHeadersVisualStyles = false;
            this.dataGridViewDevStatus.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDevStatus.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewDevStatus.Location = new System.Drawing.Point(0, 5);
            this.dataGridViewDevStatus.Name = "dataGridViewDevStatus";
            this.dataGridViewDevStatus.ReDrawHead = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevStatus.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewDevStatus.RowHeadersVisible = false;
            this.dataGridViewDevStatus.RowTemplate.Height = 23;
            this.dataGridViewDevStatus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDevStatus.Size = new System.Drawing.Size(356, 294);
            this.dataGridViewDevStatus.TabIndex = 90;
            // 
            // dgvcoldevid
            // 
            this.dgvcoldevid.FillWeight = 91.37056F;
            this.dgvcoldevid.HeaderText = "设备编号";
            this.dgvcoldevid.Name = "dgvcoldevid";
            this.dgvcoldevid.ReadOnly = true;
            this.dgvcoldevid.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dgvcoldevid.Width = 90;
            // 
            // dgvcoldevstatus
            // 
            this.dgvcoldevstatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvcoldevstatus.HeaderText = "设备状态";
            this.dgvcoldevstatus.Name = "dgvcoldevstatus";
            this.dgvcoldevstatus.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvcoldevstatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // label3
            // 
            this.label3.AutoEllipsis = true;
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(9, 306);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(259, 18);
            this.label3.TabIndex = 89;
            this.label3.Text = "注:修改状态之后请点击确定按钮";
            // 
            // btndevstatus
            // 
            this.btndevstatus.Location = new System.Drawing.Point(273, 305);
            this.btndevstatus.Name = "btndevstatus";
            this.btndevstatus.Size = new System.Drawing.Size(75, 23);
            this.btndevstatus.TabIndex = 88;
            this.btndevstatus.Text = "确定";
            this.btndevstatus.UseVisualStyleBackColor = true;
            this.btndevstatus.Click += new System.EventHandler(this.btndevstatus_Click);
            // 
            // LoginForm_DALRONO_Shorting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(366, 360);
            this.Controls.Add(this.tabcontrol);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "LoginForm_DALRONO_Shorting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.Load += new System.EventHandler(this.LoginForm_DALRONO_Shorting_Load);
            this.tabcontrol.ResumeLayout(false);
            this.tabLogin.ResumeLayout(false);
            this.tabLogin.PerformLayout();
            this.tabtraycode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTestSet)).EndInit();
            this.tabChlStatus.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabcontrol;
        private System.Windows.Forms.TabPage tabLogin;
        private CommonCtrl.LimitTextBox txtPassword;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnLogout;
        private CommonCtrl.LimitTextBox txtMoNumber;
        private System.Windows.Forms.Button btnLogin;
        private System.Windows.Forms.Label label1;
        private CommonCtrl.LimitTextBox txtOperatorId;
        private System.Windows.Forms.Label lblOperator;
        private System.Windows.Forms.TabPage tabtraycode;
        private CommonCtrl.DataGridViewNF dataGridViewTestSet;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFixtrueID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TrayCode;
        private System.Windows.Forms.Label lb_formationTips;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabPage tabChlStatus;
        private CommonCtrl.DataGridViewNF dataGridViewDevStatus;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btndevstatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvcoldevid;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvcoldevstatus;
    }
}
