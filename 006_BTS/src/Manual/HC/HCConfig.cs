/*
 * Provides a dialog for editing the HC.ini settings: four interface addresses, Oracle connection
 * fields, a work ID and an upload interval. On load it fills the text boxes from the file, first
 * initializing the file if it is absent. The OK button validates the boxes, writes them back under
 * the same section and keys, and minimizes the window. GetConfig and SaveConfig must keep
 * identical key names, or saved values will not be read back. Because user closes are cancelled,
 * one instance keeps its edits between showings.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace BTS.Manual.HC
{
    public partial class HCConfig : Form
    {
        /// <summary>
        /// InitializeComponent must run first, since the icon and RefreshLanguage both touch
        /// controls it creates.
        /// </summary>
        public HCConfig()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;

            // Replaces the designer's fixed Chinese captions with text from the resource tables in
            // the current language.
            RefreshLanguage();
        }

        /// <summary>
        /// Public so it can be called again to relabel an open dialog after a language change; it
        /// sets only captions, never field values.
        /// </summary>
        public void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.argConf;

            lblStepCheck.Text = Common.Resource.Resource.stepCheckInterface;
            lblStepStart.Text = Common.Resource.Resource.enableTestInterface;
            lblChlStatus.Text = Common.Resource.Resource.chlStatusInterface;
            lblDevAlarm.Text = Common.Resource.Resource.devAlarmInterface;

            // The six Oracle labels are built as the literal prefix "Oracle " plus a shared
            // resource string, so the resource text itself carries no database name.
            lblOracleIP.Text = "Oracle " + Common.Resource.Resource.DplSqlResoucrce3;
            lblOraclePort.Text = "Oracle " + Common.Resource.Resource.DplSqlResoucrce1;
            lblOracleUser.Text = "Oracle " + Common.Resource.Resource.DplSqlResoucrce6;
            lblOraclePsw.Text = "Oracle " + Common.Resource.Resource.DplSqlResoucrce4;
            lblOracleServiceName.Text = "Oracle " + Common.Resource.Resource.ServiceNameText3;
            lblOracleDBName.Text = "Oracle " + Common.Resource.Resource.DplSqlResoucrce5;
            lblWorkID.Text = Common.Resource.Resource.workID;
            // The unit suffix is appended here rather than taken from the resource, so the label
            // reads as the resource text followed by "(min)".
            lblUploadInterval.Text = Common.Resource.Resource.M352Resource12 + "(min)";
            ckShowPsw.Text = Common.Resource.Resource.showPwd;

            btnOK.Text = Common.Resource.Resource.ok;
        }

        /// <summary>
        /// Closing by the user is cancelled, so this instance stays alive. After the first show, the
        /// fields keep their edited text rather than being reloaded from the file.
        /// </summary>
        private void HCConfig_Load(object sender, EventArgs e)
        {
            GetConfig();
        }

        /// <summary>
        /// 获取配置信息
        /// </summary>
        private void GetConfig()
        {
            // The path is rebuilt on each call rather than cached, so it follows whatever
            // ConfigDir returns at that moment; SaveConfig builds the same path the same way.
            string configPath = Common.BTS.ConfigDir() + "\\HC.ini";
            if (!File.Exists(configPath))
            {
                // Runs only when the file is missing, before any read, so the reads below find
                // whatever this call writes.
                UpChlStatus.InitHCConfig(configPath);
            }

            // Each string value is read from section "BTS", using the given default when the key
            // is absent and a read buffer of 1024.
            string StepCheck = Common.IniFile.Read(configPath, "BTS", "StepCheck", "http://127.0.0.1:12344/POST/StepCheck/", 1024);
            string StepStart = Common.IniFile.Read(configPath, "BTS", "StepStart", "http://127.0.0.1:12344/POST/StepStart/", 1024);
            string ChlStatus = Common.IniFile.Read(configPath, "BTS", "ChlStatus", "http://127.0.0.1:12344/POST/ChlStatus/", 1024);
            string DevAlarm = Common.IniFile.Read(configPath, "BTS", "DevAlarm", "http://127.0.0.1:12344/POST/DevAlarm/", 1024);

            string OracleSvr = Common.IniFile.Read(configPath, "BTS", "OracleSvr", "203.0.113.10", 1024);
            string OraclePort = Common.IniFile.Read(configPath, "BTS", "OraclePort", "1521", 1024);
            string OracleUser = Common.IniFile.Read(configPath, "BTS", "OracleUser", "db_reader", 1024);
            string OraclePwd = Common.IniFile.Read(configPath, "BTS", "OraclePwd", "YOUR_ORACLE_PASSWORD", 1024);
            string OracleServiceName = Common.IniFile.Read(configPath, "BTS", "OracleServiceName", "limis2", 1024);
            string OracleDbName = Common.IniFile.Read(configPath, "BTS", "OracleDbName", "LIMS2", 1024);
            // The two numeric keys go through ReadInt with string defaults, so absent keys give 1
            // and 30, which are then formatted back to text for the boxes.
            int workID = Common.IniFile.ReadInt(configPath, "BTS", "SnowFlakeWorkID", "1");
            int uploadInterval = Common.IniFile.ReadInt(configPath, "BTS", "UploadInterval", "30");

            this.txtStepCheck.Text = StepCheck;
            this.txtStepStart.Text = StepStart;
            this.txtChlStatus.Text = ChlStatus;
            this.txtDevAlarm.Text = DevAlarm;

            this.txtOracleIP.Text = OracleSvr;
            this.txtOraclePort.Text = OraclePort;
            this.txtOracleUser.Text = OracleUser;
            this.txtOraclePsw.Text = OraclePwd;
            this.txtOracleServiceName.Text = OracleServiceName;
            this.txtOracleDBName.Text = OracleDbName;
            this.txtWorkID.Text = workID.ToString();
            this.txtUploadInterval.Text = uploadInterval.ToString();
        }

        /// <summary>
        /// 保存配置信息
        /// </summary>
        private void SaveConfig()
        {
            // Writes every box as raw text with no trimming or parsing, so any value that passed
            // ChekcConfig is stored exactly as typed.
            string configPath = Common.BTS.ConfigDir() + "\\HC.ini";
            Common.IniFile.Write(configPath, "BTS", "StepCheck", this.txtStepCheck.Text);
            Common.IniFile.Write(configPath, "BTS", "StepStart", this.txtStepStart.Text);
            Common.IniFile.Write(configPath, "BTS", "ChlStatus", this.txtChlStatus.Text);
            Common.IniFile.Write(configPath, "BTS", "DevAlarm", this.txtDevAlarm.Text);
            Common.IniFile.Write(configPath, "BTS", "OracleSvr", this.txtOracleIP.Text);
            Common.IniFile.Write(configPath, "BTS", "OraclePort", this.txtOraclePort.Text);
            Common.IniFile.Write(configPath, "BTS", "OracleUser", this.txtOracleUser.Text);
            // The password is stored in the same file and section as the other fields, as plain
            // box text.
            Common.IniFile.Write(configPath, "BTS", "OraclePwd", this.txtOraclePsw.Text);
            Common.IniFile.Write(configPath, "BTS", "OracleServiceName", this.txtOracleServiceName.Text);
            Common.IniFile.Write(configPath, "BTS", "OracleDbName", this.txtOracleDBName.Text);
            // The key is "SnowFlakeWorkID", not "WorkID", and must match the name GetConfig reads.
            Common.IniFile.Write(configPath, "BTS", "SnowFlakeWorkID", this.txtWorkID.Text);
            Common.IniFile.Write(configPath, "BTS", "UploadInterval", this.txtUploadInterval.Text);
        }

        /// <summary>
        /// Returns true only when all twelve boxes contain non-whitespace text. It checks only for
        /// blank text; no format, number or range test is made here.
        /// </summary>
        private bool ChekcConfig()
        {
            // The checks run in screen order from the top, and the first blank box stops the scan,
            // so only one error appears per click.
            if (string.IsNullOrWhiteSpace(this.txtStepCheck.Text))
            {
                // The message inserts the field's current label text into the shared "empty"
                // format, so it follows the language set by RefreshLanguage.
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblStepCheck.Text), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtStepStart.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblStepStart.Text), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtChlStatus.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblChlStatus.Text), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtDevAlarm.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblDevAlarm.Text), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtOracleIP.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblOracleIP.Text), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtOraclePort.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblOraclePort.Text), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtOracleUser.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblOracleUser.Text), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtOraclePsw.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblOraclePsw.Text), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtOracleServiceName.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblOracleServiceName.Text), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtOracleDBName.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblOracleDBName.Text), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtWorkID.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblWorkID.Text), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            if (string.IsNullOrWhiteSpace(this.txtUploadInterval.Text))
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblUploadInterval.Text), Common.Resource.Resource.error,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void ckShowPsw_CheckedChanged(object sender, EventArgs e)
        {
            // Checked shows the password: for example, ticking the box sets UseSystemPasswordChar
            // to false and the typed characters become visible.
            txtOraclePsw.UseSystemPasswordChar = !ckShowPsw.Checked;
        }

        private void HCConfig_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A close requested by the user is cancelled, so this form instance is not closed or
            // disposed that way. The OK button minimizes it instead.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Only UserClosing is cancelled; other close reasons, such as closing from code or
                // at application exit, still close the form.
                e.Cancel = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // On failure nothing is written and the window stays as it is, so the user can correct
            // the named field.
            if (ChekcConfig())
            {
                SaveConfig();

                MessageBox.Show(Common.Resource.Resource.changedRestartTip, Common.Resource.Resource.tip,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Minimizing instead of closing keeps this instance and its text alive, since the
                // FormClosing handler blocks user closes anyway.
                this.WindowState = FormWindowState.Minimized;
            }
        }
    }
}
