/*
 * Edits the FTP connection settings on a borderless page. SetConfig fills the controls from
 * _sysConfig, OnApply checks the three text fields, and GetConfig copies the control values back
 * into _sysConfig. The connect check box enables or disables the three text boxes, and the
 * show-password box switches masking of the password. Captions are replaced from the shared
 * resource strings when the page is built.
 */
using CommonCtrl;
using System;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigFTPcnn : AutoLineConfigForm
    {
        public AutoLineConfigFTPcnn()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it overwrites the designer's fixed captions,
            // and the controls do not exist before that call.
            this.RefreshLanguage();
        }

        public override bool OnApply()
        {     
            // Checks IP, then user name, then password, and stops at the first empty or
            // whitespace-only field with an error box and false. These checks ignore the connect
            // box, so an unchecked page with a blank IP still fails.
            if (string.IsNullOrWhiteSpace(this.txtFTPserverIP.Text))
            {
                MessageBox.Show(Common.Resource.Resource.ftpIpEmptyTip,
                    Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.txtFTPusername.Text))
            {
                MessageBox.Show(Common.Resource.Resource.ftpUserEmptyTip,
                    Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.txtFTPpassword.Text))
            {
                MessageBox.Show(Common.Resource.Resource.ftpPwdEmptyTip,
                    Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
          
            return true;
        }

        public override void GetConfig()
        {
            // The catch only logs, so _loading is set back to false after the copy whether or not
            // an exception occurred.
            _loading = true;

            try
            {
                //local
                _sysConfig.IsFTPcnn = this.checkBoxFTPcnn.Checked;
                _sysConfig.FTPserverIP= this.txtFTPserverIP.Text;
                _sysConfig.FTPUserName = this.txtFTPusername.Text;
                _sysConfig.FTPPwd = this.txtFTPpassword.Text;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            _loading = false;
        }

        public override void SetConfig()
        {
            // Setting Checked raises CheckedChanged when the value changes, which updates the text
            // boxes' enabled state while the page loads.
            try
            {
                //local               
                this.checkBoxFTPcnn.Checked = _sysConfig.IsFTPcnn;
                this.txtFTPserverIP.Text = _sysConfig.FTPserverIP;
                this.txtFTPusername.Text = _sysConfig.FTPUserName;
                this.txtFTPpassword.Text = _sysConfig.FTPPwd;

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void checkBoxFTPPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowFTPPwd.Checked)
            {
                // '\0' turns masking off so the password shows as typed; the else branch restores
                // the designer's '*'.
                this.txtFTPpassword.PasswordChar = '\0';
            }
            else
            {
                this.txtFTPpassword.PasswordChar = '*';
            }
        }

        private void RefreshLanguage()
        {

            this.lblFTPserverIP.Text = Common.Resource.Resource.FTPserverIP;
            this.lblFTPusername.Text = Common.Resource.Resource.FTPUserName;
            this.lblFTPpassword.Text = Common.Resource.Resource.FTPPwd;

            this.checkBoxShowFTPPwd.Text = Common.Resource.Resource.showPwd;

            this.checkBoxFTPcnn.Text = Common.Resource.Resource.connFtp; 
        }

        /// <summary>
        /// Only the three text boxes follow the connect box; the show-password box stays enabled in
        /// both states.
        /// </summary>
        private void checkBoxFTPcnn_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxFTPcnn.Checked)
            {
                this.txtFTPserverIP.Enabled = true;
                this.txtFTPusername.Enabled = true;
                this.txtFTPpassword.Enabled = true;
            }
            else
            {
                this.txtFTPserverIP.Enabled = false;
                this.txtFTPusername.Enabled = false;
                this.txtFTPpassword.Enabled = false; 
            }

        }
    }
}
