/*
 * Edits the MQTT connection settings held in the inherited _sysConfig object. SetConfig copies the
 * stored values into the enable check box and text boxes, OnApply checks the entries, and
 * GetConfig writes the boxes back into _sysConfig. The form is borderless and holds one group box
 * built in the designer partial. Its captions are replaced from shared resource strings when the
 * form is constructed.
 */
#region Imports

using System;
using System.Windows.Forms;


#endregion

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigMqtt : AutoLineConfigForm
    {
        #region Methods

        #region Public Methods

        public AutoLineConfigMqtt()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the resource captions overwrite the fixed label
            // texts set by the designer.
            RefreshLanguage();
        }

        public override bool OnApply()
        {
            try
            {
                // Address and port are required only while MQTT is enabled; with the box
                // unchecked, any entries pass, even empty ones.
                if (this.ckbEnableMqtt.Checked)
                {
                    if (string.IsNullOrEmpty(this.TxtMqttIp.Text))
                    {
                        MessageBox.Show("Mqtt " + Common.Resource.Resource.ipEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    // The designer sets the port box to unsigned-integer input, so this check only
                    // has to catch an empty entry.
                    if (string.IsNullOrEmpty(this.txtMqttPort.Text))
                    {
                        MessageBox.Show("Mqtt " + Common.Resource.Resource.PortisNull, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        public override void GetConfig()
        {
            try
            {
                _sysConfig.IsMqtt = this.ckbEnableMqtt.Checked;
                _sysConfig.MqttIP = this.TxtMqttIp.Text;
                int mqttPort;
                // The TryParse result is ignored: text that does not fit an int, such as an
                // overlong digit string, leaves mqttPort at 0, and that 0 is stored.
                int.TryParse(this.txtMqttPort.Text, out mqttPort);
                _sysConfig.MqttPort = mqttPort;
                _sysConfig.MqttClientID = this.txtClientID.Text;
                _sysConfig.MqttUserName = this.txtUserName.Text;
                _sysConfig.MqttPassword = this.txtPassword.Text;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        public override void SetConfig()
        {
            try
            {
                this.ckbEnableMqtt.Checked = _sysConfig.IsMqtt;
                this.TxtMqttIp.Text = _sysConfig.MqttIP;
                // The stored int is shown as plain decimal text, so a 0 left by GetConfig appears
                // as "0".
                this.txtMqttPort.Text = _sysConfig.MqttPort.ToString();
                this.txtClientID.Text = _sysConfig.MqttClientID;
                this.txtUserName.Text = _sysConfig.MqttUserName;
                this.txtPassword.Text = _sysConfig.MqttPassword;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region Private Methods
        private void RefreshLanguage()
        {
            this.ckbEnableMqtt.Text = Common.Resource.Resource.enableMqtt;
            // The IP caption is a literal, not a resource string, so it reads the same in every
            // language.
            this.lblMqttIP.Text = "IP";
            this.lblPort.Text = Common.Resource.Resource.Port;
            this.lblClientID.Text = Common.Resource.Resource.clientID;
            this.lblUserName.Text = Common.Resource.Resource.userName;
            this.lblPassword.Text = Common.Resource.Resource.pwd;
        }

        #endregion

        #endregion
    }
}
