/*
 * A settings page for exporting to a SQL database. It holds an on/off switch, the connection
 * details (address, database name, user, password and port) and a channel status export interval.
 * SetConfig copies values from the shared _sysConfig object into the controls. OnApply checks what
 * the user typed, and GetConfig writes the controls back into _sysConfig. GetConfig does no checks
 * of its own and quietly skips an interval it can't parse, so only OnApply reports bad input to
 * the user.
 */
using Common;
using BTS.MiniCell352.Config;
using System;
using System.Windows.Forms;

namespace BTS.CalveBex.Config
{
    public class AutoLineConfigExportSQL : AutoLineConfigForm
    {
        System.ComponentModel.IContainer components;

        public AutoLineConfigExportSQL()
        {
            // The controls must exist before RefreshLanguage assigns their texts, so this call
            // comes first.
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, which shows one error box and
        /// returns false. The connection fields are checked only while checkBoxSQL is ticked. The
        /// interval is checked in both states.
        /// </summary>
        public override bool OnApply()
        {
            if (checkBoxSQL.Checked && string.IsNullOrWhiteSpace(txtDplIP.Text))
            {
                MessageBox.Show(Common.Resource.Resource.SchedParam1, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (checkBoxSQL.Checked && string.IsNullOrWhiteSpace(txtDplDbName.Text))
            {
                MessageBox.Show(Common.Resource.Resource.SchedParam3, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (checkBoxSQL.Checked && string.IsNullOrWhiteSpace(txtDplDbUserName.Text))
            {
                MessageBox.Show(Common.Resource.Resource.SchedParam4, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (checkBoxSQL.Checked && string.IsNullOrWhiteSpace(txtDplDbPwd.Text))
            {
                MessageBox.Show(Common.Resource.Resource.SchedParam5, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (checkBoxSQL.Checked && string.IsNullOrWhiteSpace(txb_SqlPort.Text))
            {
                MessageBox.Show(Common.Resource.Resource.SchedParam8, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Only the number's form is checked, and the parsed value is not kept. For example,
            // "abc" fails, while "70000" passes because the box allows five digits.
            int port = 0;
            if (checkBoxSQL.Checked && !int.TryParse(txb_SqlPort.Text, out port))
            {
                MessageBox.Show(Common.Resource.Resource.SchedParam9, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // An empty or negative interval fails uint.TryParse: "" and "-1" both block apply,
            // even with export switched off.
            uint chlStatusExportInterval = 0;
            if (!uint.TryParse(txb_ChlUpInterval.Text, out chlStatusExportInterval))
            {
                MessageBox.Show(Common.Resource.Resource.chlStatusExportIntervalIsNotUInt, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The port is stored as its raw text, and the password is stored exactly as typed.
        /// _loading is raised for the writes and cleared afterwards, also when an exception is
        /// logged, because the catch falls through.
        /// </summary>
        public override void GetConfig()
        {
            _loading = true;
            try
            {
                _sysConfig.IsExportSql = checkBoxSQL.Checked;
                _sysConfig.ExportSqlIP = txtDplIP.Text;
                _sysConfig.ExportSqlDbName = txtDplDbName.Text;
                _sysConfig.ExportSqlUserName = txtDplDbUserName.Text;
                _sysConfig.ExportSqlPwd = txtDplDbPwd.Text;
                _sysConfig.ExportSqlPort = txb_SqlPort.Text;

                uint chlStatusExportInterval = 0;
                // If the text doesn't parse, the interval already in _sysConfig stays unchanged.
                if (uint.TryParse(txb_ChlUpInterval.Text, out chlStatusExportInterval))
                {
                    _sysConfig.ChlStatusExportInterval = chlStatusExportInterval;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }

        /// <summary>
        /// Setting checkBoxSQL.Checked raises checkBoxSQLServer_CheckedChanged only when the value
        /// actually changes. The explicit RefreshSqlEnable call at the end covers the case where it
        /// stays the same.
        /// </summary>
        public override void SetConfig()
        {
            try
            {
                checkBoxSQL.Checked = _sysConfig.IsExportSql;
                txtDplIP.Text = _sysConfig.ExportSqlIP;
                txtDplDbName.Text = _sysConfig.ExportSqlDbName;
                txtDplDbUserName.Text = _sysConfig.ExportSqlUserName;
                txtDplDbPwd.Text = _sysConfig.ExportSqlPwd;
                txb_SqlPort.Text = _sysConfig.ExportSqlPort;
                txb_ChlUpInterval.Text = _sysConfig.ChlStatusExportInterval.ToString();
                RefreshSqlEnable();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A PasswordChar of '\0' shows the password as plain text, while '*' masks it again.
        /// </summary>
        private void checkBoxShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowPwd.Checked)
            {
                txtDplDbPwd.PasswordChar = '\0';
            }
            else
            {
                txtDplDbPwd.PasswordChar = '*';
            }
        }

        /// <summary>
        /// Replaces the designer's fixed captions with resource strings. The "s" unit label
        /// (label2) is not changed here.
        /// </summary>
        private void RefreshLanguage()
        {
            labelDpSqlPort.Text =Common.Resource.Resource.DplSqlResoucrce1;
            checkBoxSQL.Text = Common.Resource.Resource.isExportToDb;
            lblDplIP.Text =Common.Resource.Resource.DplSqlResoucrce3;// "数据库IP:";
            lblDplSqlPwd.Text =Common.Resource.Resource.DplSqlResoucrce4;// "数据库登录密码:";
            lblDplSqlDbName.Text = Common.Resource.Resource.DplSqlResoucrce5;//"数据库名称:";
            checkBoxShowPwd.Text = Common.Resource.Resource.showPwd;//"显示密码";
            lblDplSqlUserName.Text = Common.Resource.Resource.DplSqlResoucrce6;// "数据库登录用户名:";
            labelChlStatusExportInterval.Text = Common.Resource.Resource.chlStatusExportInterval;
        }

        private void checkBoxSQLServer_CheckedChanged(object sender, EventArgs e)
        {
            RefreshSqlEnable();
        }

        /// <summary>
        /// Only the connection inputs, the show-password box and the interval's label follow the
        /// switch. The interval text box stays editable, which matches OnApply validating it in
        /// both states.
        /// </summary>
        private void RefreshSqlEnable()
        {
            if (checkBoxSQL.Checked)
            {
                txtDplIP.Enabled = true;
                txtDplDbName.Enabled = true;
                txtDplDbUserName.Enabled = true;
                txtDplDbPwd.Enabled = true;
                txb_SqlPort.Enabled = true;
                checkBoxShowPwd.Enabled = true;
                labelChlStatusExportInterval.Enabled = true;
            }
            else
            {
                txtDplIP.Enabled = false;
                txtDplDbName.Enabled = false;
                txtDplDbUserName.Enabled = false;
                txtDplDbPwd.Enabled = false;
                txb_SqlPort.Enabled = false;
                checkBoxShowPwd.Enabled = false;
                labelChlStatusExportInterval.Enabled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it was created, and the base class always gets its
            // Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls. It wires the two CheckedChanged handlers and sets the
        /// port and interval boxes to unsigned-integer input. The password box starts masked with
        /// '*', which matches the show-password box starting unticked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigExportSQL));
            this.groupPanelSQLServer = new CommonCtrl.GroupBoxExBorder();
            this.label2 = new System.Windows.Forms.Label();
            this.txb_ChlUpInterval = new CommonCtrl.LimitTextBox();
            this.labelChlStatusExportInterval = new System.Windows.Forms.Label();
            this.labelDpSqlPort = new System.Windows.Forms.Label();
            this.txb_SqlPort = new CommonCtrl.LimitTextBox();
            this.lblDplIP = new System.Windows.Forms.Label();
            this.txtDplIP = new CommonCtrl.LimitTextBox();
            this.txtDplDbUserName = new CommonCtrl.LimitTextBox();
            this.lblDplSqlPwd = new System.Windows.Forms.Label();
            this.lblDplSqlDbName = new System.Windows.Forms.Label();
            this.checkBoxShowPwd = new System.Windows.Forms.CheckBox();
            this.txtDplDbPwd = new CommonCtrl.LimitTextBox();
            this.txtDplDbName = new CommonCtrl.LimitTextBox();
            this.lblDplSqlUserName = new System.Windows.Forms.Label();
            this.checkBoxSQL = new System.Windows.Forms.CheckBox();
            this.groupPanelSQLServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanelSQLServer
            // 
            this.groupPanelSQLServer.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupPanelSQLServer.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupPanelSQLServer.Controls.Add(this.label2);
            this.groupPanelSQLServer.Controls.Add(this.txb_ChlUpInterval);
            this.groupPanelSQLServer.Controls.Add(this.labelChlStatusExportInterval);
            this.groupPanelSQLServer.Controls.Add(this.labelDpSqlPort);
            this.groupPanelSQLServer.Controls.Add(this.txb_SqlPort);
            this.groupPanelSQLServer.Controls.Add(this.lblDplIP);
            this.groupPanelSQLServer.Controls.Add(this.txtDplIP);
            this.groupPanelSQLServer.Controls.Add(this.txtDplDbUserName);
            this.groupPanelSQLServer.Controls.Add(this.lblDplSqlPwd);
            this.groupPanelSQLServer.Controls.Add(this.lblDplSqlDbName);
            this.groupPanelSQLServer.Controls.Add(this.checkBoxShowPwd);
            this.groupPanelSQLServer.Controls.Add(this.txtDplDbPwd);
            this.groupPanelSQLServer.Controls.Add(this.txtDplDbName);
            this.groupPanelSQLServer.Controls.Add(this.lblDplSqlUserName);
            this.groupPanelSQLServer.Controls.Add(this.checkBoxSQL);
            this.groupPanelSQLServer.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupPanelSQLServer.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupPanelSQLServer.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupPanelSQLServer.Location = new System.Drawing.Point(5, 3);
            this.groupPanelSQLServer.Name = "groupPanelSQLServer";
            this.groupPanelSQLServer.Size = new System.Drawing.Size(415, 258);
            this.groupPanelSQLServer.TabIndex = 73;
            this.groupPanelSQLServer.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(316, 213);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 17);
            this.label2.TabIndex = 51;
            this.label2.Text = "s";
            // 
            // txb_ChlUpInterval
            // 
            this.txb_ChlUpInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txb_ChlUpInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_ChlUpInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txb_ChlUpInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txb_ChlUpInterval.Location = new System.Drawing.Point(144, 211);
            this.txb_ChlUpInterval.MaxLength = 5;
            this.txb_ChlUpInterval.Min = 2D;
            this.txb_ChlUpInterval.Name = "txb_ChlUpInterval";
            this.txb_ChlUpInterval.Size = new System.Drawing.Size(166, 23);
            this.txb_ChlUpInterval.TabIndex = 50;
            this.txb_ChlUpInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txb_ChlUpInterval.TextEncode")));
            this.txb_ChlUpInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // labelChlStatusExportInterval
            // 
            this.labelChlStatusExportInterval.AutoEllipsis = true;
            this.labelChlStatusExportInterval.Location = new System.Drawing.Point(25, 213);
            this.labelChlStatusExportInterval.Name = "labelChlStatusExportInterval";
            this.labelChlStatusExportInterval.Size = new System.Drawing.Size(110, 17);
            this.labelChlStatusExportInterval.TabIndex = 49;
            this.labelChlStatusExportInterval.Text = "通道状态上传间隔:";
            // 
            // labelDpSqlPort
            // 
            this.labelDpSqlPort.AutoEllipsis = true;
            this.labelDpSqlPort.Location = new System.Drawing.Point(25, 178);
            this.labelDpSqlPort.Name = "labelDpSqlPort";
            this.labelDpSqlPort.Size = new System.Drawing.Size(110, 17);
            this.labelDpSqlPort.TabIndex = 48;
            this.labelDpSqlPort.Text = "数据库端口号:";
            // 
            // txb_SqlPort
            // 
            this.txb_SqlPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txb_SqlPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txb_SqlPort.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txb_SqlPort.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txb_SqlPort.Location = new System.Drawing.Point(143, 177);
            this.txb_SqlPort.MaxLength = 5;
            this.txb_SqlPort.Name = "txb_SqlPort";
            this.txb_SqlPort.Size = new System.Drawing.Size(166, 23);
            this.txb_SqlPort.TabIndex = 47;
            this.txb_SqlPort.TextEncode = ((System.Text.Encoding)(resources.GetObject("txb_SqlPort.TextEncode")));
            this.txb_SqlPort.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // lblDplIP
            // 
            this.lblDplIP.AutoEllipsis = true;
            this.lblDplIP.Location = new System.Drawing.Point(25, 40);
            this.lblDplIP.Name = "lblDplIP";
            this.lblDplIP.Size = new System.Drawing.Size(110, 17);
            this.lblDplIP.TabIndex = 45;
            this.lblDplIP.Text = "数据库IP:";
            // 
            // txtDplIP
            // 
            this.txtDplIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDplIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDplIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDplIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDplIP.Location = new System.Drawing.Point(143, 33);
            this.txtDplIP.MaxLength = 20;
            this.txtDplIP.Name = "txtDplIP";
            this.txtDplIP.Size = new System.Drawing.Size(167, 23);
            this.txtDplIP.TabIndex = 46;
            this.txtDplIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDplIP.TextEncode")));
            // 
            // txtDplDbUserName
            // 
            this.txtDplDbUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDplDbUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDplDbUserName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDplDbUserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDplDbUserName.Location = new System.Drawing.Point(143, 104);
            this.txtDplDbUserName.MaxLength = 20;
            this.txtDplDbUserName.Name = "txtDplDbUserName";
            this.txtDplDbUserName.Size = new System.Drawing.Size(167, 23);
            this.txtDplDbUserName.TabIndex = 43;
            this.txtDplDbUserName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDplDbUserName.TextEncode")));
            // 
            // lblDplSqlPwd
            // 
            this.lblDplSqlPwd.AutoEllipsis = true;
            this.lblDplSqlPwd.Location = new System.Drawing.Point(25, 144);
            this.lblDplSqlPwd.Name = "lblDplSqlPwd";
            this.lblDplSqlPwd.Size = new System.Drawing.Size(110, 17);
            this.lblDplSqlPwd.TabIndex = 40;
            this.lblDplSqlPwd.Text = "数据库登录密码:";
            // 
            // lblDplSqlDbName
            // 
            this.lblDplSqlDbName.AutoEllipsis = true;
            this.lblDplSqlDbName.Location = new System.Drawing.Point(25, 73);
            this.lblDplSqlDbName.Name = "lblDplSqlDbName";
            this.lblDplSqlDbName.Size = new System.Drawing.Size(110, 17);
            this.lblDplSqlDbName.TabIndex = 38;
            this.lblDplSqlDbName.Text = "数据库名称:";
            // 
            // checkBoxShowPwd
            // 
            this.checkBoxShowPwd.AutoEllipsis = true;
            this.checkBoxShowPwd.Location = new System.Drawing.Point(319, 144);
            this.checkBoxShowPwd.Name = "checkBoxShowPwd";
            this.checkBoxShowPwd.Size = new System.Drawing.Size(90, 21);
            this.checkBoxShowPwd.TabIndex = 41;
            this.checkBoxShowPwd.Text = "显示密码";
            this.checkBoxShowPwd.UseVisualStyleBackColor = true;
            this.checkBoxShowPwd.CheckedChanged += new System.EventHandler(this.checkBoxShowPwd_CheckedChanged);
            // 
            // txtDplDbPwd
            // 
            this.txtDplDbPwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDplDbPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDplDbPwd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDplDbPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDplDbPwd.Location = new System.Drawing.Point(143, 139);
            this.txtDplDbPwd.MaxLength = 50;
            this.txtDplDbPwd.Name = "txtDplDbPwd";
            this.txtDplDbPwd.PasswordChar = '*';
            this.txtDplDbPwd.Size = new System.Drawing.Size(167, 23);
            this.txtDplDbPwd.TabIndex = 44;
            this.txtDplDbPwd.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDplDbPwd.TextEncode")));
            // 
            // txtDplDbName
            // 
            this.txtDplDbName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDplDbName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDplDbName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDplDbName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDplDbName.Location = new System.Drawing.Point(143, 70);
            this.txtDplDbName.MaxLength = 20;
            this.txtDplDbName.Name = "txtDplDbName";
            this.txtDplDbName.Size = new System.Drawing.Size(167, 23);
            this.txtDplDbName.TabIndex = 42;
            this.txtDplDbName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDplDbName.TextEncode")));
            // 
            // lblDplSqlUserName
            // 
            this.lblDplSqlUserName.AutoEllipsis = true;
            this.lblDplSqlUserName.Location = new System.Drawing.Point(25, 107);
            this.lblDplSqlUserName.Name = "lblDplSqlUserName";
            this.lblDplSqlUserName.Size = new System.Drawing.Size(110, 17);
            this.lblDplSqlUserName.TabIndex = 39;
            this.lblDplSqlUserName.Text = "数据库登录用户名:";
            // 
            // checkBoxSQL
            // 
            this.checkBoxSQL.AutoSize = true;
            this.checkBoxSQL.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSQL.Location = new System.Drawing.Point(6, 0);
            this.checkBoxSQL.Name = "checkBoxSQL";
            this.checkBoxSQL.Size = new System.Drawing.Size(111, 21);
            this.checkBoxSQL.TabIndex = 0;
            this.checkBoxSQL.Text = "是否上传数据库";
            this.checkBoxSQL.UseVisualStyleBackColor = true;
            this.checkBoxSQL.CheckedChanged += new System.EventHandler(this.checkBoxSQLServer_CheckedChanged);
            // 
            // AutoLineConfigExportSQL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(427, 554);
            this.Controls.Add(this.groupPanelSQLServer);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigExportSQL";
            this.Text = "AutoLineConfigSQLServer";
            this.groupPanelSQLServer.ResumeLayout(false);
            this.groupPanelSQLServer.PerformLayout();
            this.ResumeLayout(false);
        }
        private CommonCtrl.GroupBoxExBorder groupPanelSQLServer;
        private System.Windows.Forms.CheckBox checkBoxSQL;
        private System.Windows.Forms.Label labelDpSqlPort;
        private CommonCtrl.LimitTextBox txb_SqlPort;
        private System.Windows.Forms.Label lblDplIP;
        private CommonCtrl.LimitTextBox txtDplIP;
        private CommonCtrl.LimitTextBox txtDplDbUserName;
        private System.Windows.Forms.Label lblDplSqlPwd;
        private System.Windows.Forms.Label lblDplSqlDbName;
        private System.Windows.Forms.CheckBox checkBoxShowPwd;
        private CommonCtrl.LimitTextBox txtDplDbPwd;
        private CommonCtrl.LimitTextBox txtDplDbName;
        private System.Windows.Forms.Label lblDplSqlUserName;
        private System.Windows.Forms.Label labelChlStatusExportInterval;
        /// <summary>
        /// Holds the interval in seconds, as shown by the "s" label beside it. The designer sets
        /// its Min property to 2.
        /// </summary>
        private CommonCtrl.LimitTextBox txb_ChlUpInterval;
        private System.Windows.Forms.Label label2;
    }
}
