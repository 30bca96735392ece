/*
 * Edits the SQL Server upload settings. SetConfig fills the controls from _sysConfig, OnApply
 * validates them, and GetConfig writes them back, with the port stored as an int. Both validation
 * and the enabled state of the fields depend on the upload check box. When that box is unchecked,
 * every OnApply check is skipped, and the five inputs and the show-password box are disabled.
 * Captions are replaced from resource strings when the page is built.
 */
using CommonCtrl;
using System;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigSQLServer : AutoLineConfigForm
    {
        public AutoLineConfigSQLServer()
        {
            InitializeComponent();
            this.RefreshLanguage();
        }

        /// <summary>
        /// Checks run in field order: IP, database name, user name, password, port. The first
        /// failure shows its own resource message and returns false. With the upload box unchecked,
        /// every condition fails on its first operand and the method returns true, even when fields
        /// are empty.
        /// </summary>
        public override bool OnApply()
        {
            if (this.checkBoxSQLServer.Checked && string.IsNullOrWhiteSpace(this.txtDplIP.Text))
            {
                MessageBox.Show(Common.Resource.Resource.SchedParam1,
                    Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (this.checkBoxSQLServer.Checked && string.IsNullOrWhiteSpace(this.txtDplDbName.Text))
            {
                MessageBox.Show(Common.Resource.Resource.SchedParam3,
                    Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (this.checkBoxSQLServer.Checked && string.IsNullOrWhiteSpace(this.txtDplDbUserName.Text))
            {
                MessageBox.Show(Common.Resource.Resource.SchedParam4,
                   Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // With SQL Server upload checked, a whitespace-only password is rejected, so an empty
            // database password cannot be saved from this page.
            if (this.checkBoxSQLServer.Checked && string.IsNullOrWhiteSpace(this.txtDplDbPwd.Text))
            {
                MessageBox.Show(Common.Resource.Resource.SchedParam5,
                    Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (this.checkBoxSQLServer.Checked && string.IsNullOrWhiteSpace(this.txb_SqlPort.Text))
            {
                MessageBox.Show(Common.Resource.Resource.SchedParam8,
                    Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // A port that is not blank but is not an int, such as "12a", passes the empty check
            // above and fails here, while "1433" parses and passes.
            int port = 0;
            if (this.checkBoxSQLServer.Checked && !int.TryParse(this.txb_SqlPort.Text, out port))
            {
                MessageBox.Show(Common.Resource.Resource.SchedParam9,
                   Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        public override void GetConfig()
        {
            // The catch below only logs, so _loading is always reset after the copy.
            _loading = true;

            try
            {
                //local
                _sysConfig.SQLHasMysql = this.checkBoxSQLServer.Checked;
                _sysConfig.SQLDplIP = this.txtDplIP.Text;
                _sysConfig.SQLDplDbName = this.txtDplDbName.Text;
                _sysConfig.SQLDplUserName = this.txtDplDbUserName.Text;
                _sysConfig.SQLDplPwd = this.txtDplDbPwd.Text;
                // int.Parse throws on blank or non-numeric text, and OnApply rules that out only
                // while the box is checked. On a throw, the fields above are already written,
                // nSQLDplPort keeps its old value, and the error is logged.
                _sysConfig.nSQLDplPort = int.Parse(this.txb_SqlPort.Text);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            _loading = false;
        }

        public override void SetConfig()
        {
            // Setting Checked raises CheckedChanged when it changes the value, which updates the
            // inputs' enabled state during loading.
            try
            {
                //local
                this.checkBoxSQLServer.Checked = _sysConfig.SQLHasMysql;
                this.txtDplIP.Text = _sysConfig.SQLDplIP;
                this.txtDplDbName.Text = _sysConfig.SQLDplDbName;
                this.txtDplDbUserName.Text = _sysConfig.SQLDplUserName;
                this.txtDplDbPwd.Text = _sysConfig.SQLDplPwd;
                // The stored int is shown as decimal text, for example 1433 becomes "1433", which
                // GetConfig parses back.
                this.txb_SqlPort.Text = _sysConfig.nSQLDplPort.ToString();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void checkBoxShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowPwd.Checked)
            {
                // '\0' shows the password as typed; '*' restores the designer's mask.
                this.txtDplDbPwd.PasswordChar = '\0';
            }
            else
            {
                this.txtDplDbPwd.PasswordChar = '*';
            }
        }

        private void RefreshLanguage()
        {
            this.labelDpSqlPort.Text = Common.Resource.Resource.DplSqlResoucrce1;
            this.checkBoxSQLServer.Text = Common.Resource.Resource.DplSqlResoucrce2;
            this.lblDplIP.Text = Common.Resource.Resource.DplSqlResoucrce3;
            this.lblDplSqlPwd.Text = Common.Resource.Resource.DplSqlResoucrce4;
            this.lblDplSqlDbName.Text = Common.Resource.Resource.DplSqlResoucrce5;
            this.checkBoxShowPwd.Text = Common.Resource.Resource.showPwd;
            this.lblDplSqlUserName.Text = Common.Resource.Resource.DplSqlResoucrce6;
        }

        /// <summary>
        /// The show-password box is disabled with the five inputs, so masking cannot be switched
        /// while upload is off.
        /// </summary>
        private void checkBoxSQLServer_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxSQLServer.Checked)
            {
                this.txtDplIP.Enabled = true;
                this.txtDplDbName.Enabled = true;
                this.txtDplDbUserName.Enabled = true;
                this.txtDplDbPwd.Enabled = true;
                this.txb_SqlPort.Enabled = true;
                this.checkBoxShowPwd.Enabled = true;
            }
            else
            {
                this.txtDplIP.Enabled = false;
                this.txtDplDbName.Enabled = false;
                this.txtDplDbUserName.Enabled = false;
                this.txtDplDbPwd.Enabled = false;
                this.txb_SqlPort.Enabled = false;
                this.checkBoxShowPwd.Enabled = false;
            }

        }
    }
}
