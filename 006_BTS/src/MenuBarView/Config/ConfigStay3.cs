/*
 * Shows and edits two notification times and the mail settings held in a SystemSet. The host calls
 * SetConfigToDisplay to fill the controls and OnApply to check the two time fields. It then calls
 * GetConfigFromDisplay to write the controls back into a SystemSet. OnApply should run first,
 * because GetConfigFromDisplay calls double.Parse on the time texts without catching its
 * exceptions. The test button sends a mail straight from the current field values and changes no
 * SystemSet, and clicks on the form itself are passed on through OnClicked.
 */
using System;
using Common;
using Common.Resource;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// 系统设置界面
    /// </summary>
    public partial class ConfigStay3 : System.Windows.Forms.Form
    {
        public ConfigStay3()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates the controls and sets their default
            // captions; these resource strings then replace those captions.
            RefreshLanguage();
        }

        /// <summary>
        /// 更新界面语言
        /// </summary>
        private void RefreshLanguage()
        {
            lblXiaLiao.Text = Resource.CuttingNotice;
            lblShangLiao.Text = Resource.FeddingNotice;
            lblSmtpSvr.Text = Resource.SmtpSvr;
            lblSmtpPort.Text = Resource.Port;
            lblSendFrom.Text = Resource.SendMailFrom;
            lblPwd.Text = Resource.pwd;
            cbDisplayPwd.Text = Resource.showPwd;
            lblSendTo.Text = Resource.SendMailTo;
            btnTest.Text = Resource.MailTest;
            cbProtectSendEmail.Text = Resource.sendMailWhenPrt;
            cbEnableSsl.Text = Resource.enableSsl;
        }
        /// <summary>
        /// 将配置显示到界面
        /// </summary>
        /// <param name="sysSet"></param>
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            txtXiaLiao.Text = sysSet.PauseXiaLiaoTime.ToString();
            txtShangLiao.Text = sysSet.PauseShangLiaoTime.ToString();
            txtSmtpSvr.Text = sysSet.SmtpSvr;
            txtSmtpPort.Text = sysSet.SmtpPort.ToString();
            txtPwd.Text = sysSet.MailPwd;
            txtSendFrom.Text = sysSet.SendFrom;
            txtSendTo.Text = sysSet.SendTo;
            this.cbProtectSendEmail.Checked = sysSet.SendMailWhenProtect;
            this.cbEnableSsl.Checked = sysSet.EnableSSL;

            // Hides the protect-mail checkbox unless client debug is on, but the stay branch below
            // shows it again, so in Stay and SemiAutoStay it is visible either way.
            if (!TestSimuIni.IsBTSClientDebug()) cbProtectSendEmail.Visible = false;
            // The hidden time boxes still hold the loaded values, so OnApply and
            // GetConfigFromDisplay keep checking and saving them in these modes.
            if (sysSet.StartModee == SystemSet.StartMode.Stay || sysSet.StartModee == SystemSet.StartMode.SemiAutoStay)
            {
                // stay的界面上，会有这个子界面，不显示下料上料的通知时间
                lblXiaLiao.Visible = false;
                lblShangLiao.Visible = false;
                txtXiaLiao.Visible = false;
                txtShangLiao.Visible = false;
                lblUnit.Visible = false;
                labelX1.Visible = false;
                this.cbProtectSendEmail.Visible = true;
            }
        }
        /// <summary>
        /// 应用是否成功
        /// </summary>
        /// <returns></returns>
        public bool OnApply()
        {
            // With both times filled, the ShangLiao time must be strictly greater than the XiaLiao
            // time: 2 and 2 is rejected because b <= a, while 2 and 3 passes.
            if (!string.IsNullOrWhiteSpace(txtXiaLiao.Text) && !string.IsNullOrWhiteSpace(txtShangLiao.Text))
            {
                double a, b;
                try
                {
                    a = double.Parse(txtXiaLiao.Text);
                    b = double.Parse(txtShangLiao.Text);
                }
                catch (FormatException ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    return false;
                }
                if (b <= a)
                {
                    System.Windows.Forms.MessageBox.Show(Resource.CuttingTimeLargeThenFeding);
                    return false;
                }

            }
            else
            {
                // At least one time is empty here; XiaLiao is checked first, so when both are
                // empty only its label is named in the message.
                if (string.IsNullOrWhiteSpace(txtXiaLiao.Text))
                {
                    System.Windows.Forms.MessageBox.Show(string.Format(Resource1.empty, lblXiaLiao.Text));
                    return false;
                }
                if (string.IsNullOrWhiteSpace(txtShangLiao.Text))
                {
                    System.Windows.Forms.MessageBox.Show(string.Format(Resource1.empty, lblShangLiao.Text));
                    return false;
                }
            }
            // The mail fields are not checked on apply, only the two times.
            return true;
        }
        /// <summary>
        /// 从界面获取配置
        /// </summary>
        /// <param name="sysSet"></param>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            // An empty time box leaves the value already in sysSet unchanged.
            if (!string.IsNullOrWhiteSpace(txtXiaLiao.Text))
            {
                sysSet.PauseXiaLiaoTime = double.Parse(txtXiaLiao.Text);
            }
            if (!string.IsNullOrWhiteSpace(txtShangLiao.Text))
            {
                sysSet.PauseShangLiaoTime = double.Parse(txtShangLiao.Text);
            }
            uint outPort;
            // The port falls back to 25 when the text is empty, is not an unsigned integer, or is
            // 0: "abc" or "0" gives 25, while "587" gives 587.
            if (!uint.TryParse(txtSmtpPort.Text, out outPort) || outPort <= 0)
            {
                sysSet.SmtpPort = 25;
            }
            else
            {
                sysSet.SmtpPort = (int)outPort;
            }
            sysSet.SmtpSvr = txtSmtpSvr.Text;
            sysSet.MailPwd = txtPwd.Text;
            sysSet.SendFrom = txtSendFrom.Text;
            sysSet.SendTo = txtSendTo.Text;
            sysSet.SendMailWhenProtect = cbProtectSendEmail.Checked;
            sysSet.EnableSSL = cbEnableSsl.Checked;
        }

        public event EventHandler OnClicked;

        /// <summary>
        /// Passes the form's own Click on to subscribers with the original sender and arguments.
        /// </summary>
        private void ConfigStay_Click(object sender, EventArgs e)
        {
            if (OnClicked != null) OnClicked(sender, e);

        }

        private void cbDisplayPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (cbDisplayPwd.Checked)
            {
                // '\0' shows the password as plain text; '*' masks it again.
                txtPwd.PasswordChar = '\0';
            }
            else
            {
                txtPwd.PasswordChar = '*';
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // The checks run in field order and stop at the first failure with a message; the
            // password is not checked, so an empty one is passed on as it is.
            if (string.IsNullOrWhiteSpace(txtSmtpSvr.Text))
            {
                System.Windows.Forms.MessageBox.Show( string.Format(Resource1.empty, lblSmtpSvr.Text));
                return;
            }
            if (string.IsNullOrWhiteSpace(txtSmtpPort.Text))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(Resource1.empty, lblSmtpPort.Text));
                return;
            }
            uint port;
            // Text that is not an unsigned integer, such as "-5" or "x", gets the "unsigned
            // integer without zero" message; "0" parses and gets the "can not be less than 1"
            // message instead.
            if (uint.TryParse(txtSmtpPort.Text, out port))
            {
                if (port <= 0)
                {
                    System.Windows.Forms.MessageBox.Show(lblSmtpPort.Text + " " + Resource.CanNotLessThan + " 1");
                    return;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(lblSmtpPort.Text + " " + Resource.ChlMapInputUintWithoutZero);
                return;
            }
            
            if (string.IsNullOrWhiteSpace(txtSendFrom.Text))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(Resource1.empty, lblSendFrom.Text));
                return;
            }
            if (string.IsNullOrWhiteSpace(txtSendTo.Text))
            {
                System.Windows.Forms.MessageBox.Show(string.Format(Resource1.empty, lblSendTo.Text));
                return;
            }
            try
            {
                // Sends the raw recipient text, uses Resource.MailTest for both of its text
                // arguments and passes a null array; any exception is shown after the sendFailed
                // text, and nothing is saved.
                Common.SendMail.Send(txtSmtpSvr.Text, (int)port, txtSendFrom.Text, txtPwd.Text, txtSendTo.Text,
                    Resource.MailTest, Resource.MailTest, (string[])null, cbEnableSsl.Checked);
                System.Windows.Forms.MessageBox.Show(Resource.sendMailSuccess);

            }
            catch (Exception ex)
            {
               System.Windows.Forms.MessageBox.Show(Resource.sendFailed +":"+ ex.Message);
            }
        }
    }
}
