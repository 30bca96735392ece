using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;



namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigMqtt
    {
        private IContainer components = null;
        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(AutoLineConfigMqtt));
            this.grpMqttConfig = new CommonCtrl.GroupBoxExBorder();
            this.txtPassword = new CommonCtrl.LimitTextBox();
            this.lblPassword = new Label();
            this.txtUserName = new CommonCtrl.LimitTextBox();
            this.lblUserName = new Label();
            this.txtClientID = new CommonCtrl.LimitTextBox();
            this.lblClientID = new Label();
            this.txtMqttPort = new CommonCtrl.LimitTextBox();
            this.lblPort = new Label();
            this.ckbEnableMqtt = new CheckBox();
            this.TxtMqttIp = new CommonCtrl.LimitTextBox();
            this.lblMqttIP = new Label();
            this.grpMqttConfig.SuspendLayout();
            base.SuspendLayout();
            this.grpMqttConfig.BorderColor = Color.FromArgb(113, 147, 180);
            this.grpMqttConfig.BorderFontColor = Color.FromArgb(25, 65, 112);
            this.grpMqttConfig.Controls.Add(this.txtPassword);
            this.grpMqttConfig.Controls.Add(this.lblPassword);
            this.grpMqttConfig.Controls.Add(this.txtUserName);
            this.grpMqttConfig.Controls.Add(this.lblUserName);
            this.grpMqttConfig.Controls.Add(this.txtClientID);
            this.grpMqttConfig.Controls.Add(this.lblClientID);
            this.grpMqttConfig.Controls.Add(this.txtMqttPort);
            this.grpMqttConfig.Controls.Add(this.lblPort);
            this.grpMqttConfig.Controls.Add(this.ckbEnableMqtt);
            this.grpMqttConfig.Controls.Add(this.TxtMqttIp);
            this.grpMqttConfig.Controls.Add(this.lblMqttIP);
            this.grpMqttConfig.DefaultBackgroundColor = Color.FromArgb(227, 239, 255);
            this.grpMqttConfig.Font = new Font("微软雅黑", 9F);
            this.grpMqttConfig.ForeColor = Color.FromArgb(25, 65, 112);
            this.grpMqttConfig.Location = new Point(11, 12);
            this.grpMqttConfig.Name = "grpMqttConfig";
            this.grpMqttConfig.Size = new Size(404, 237);
            this.grpMqttConfig.TabIndex = 53;
            this.grpMqttConfig.TabStop = false;
            this.txtPassword.BackColor = Color.FromArgb(254, 240, 158);
            this.txtPassword.BorderStyle = BorderStyle.FixedSingle;
            this.txtPassword.Font = new Font("微软雅黑", 9F);
            this.txtPassword.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtPassword.Location = new Point(103, 144);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(158, 23);
            this.txtPassword.TabIndex = 58;
            this.txtPassword.TextEncode = (Encoding)componentResourceManager.GetObject("txtPassword.TextEncode");
            this.lblPassword.AutoEllipsis = true;
            this.lblPassword.Location = new Point(5, 144);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(90, 20);
            this.lblPassword.TabIndex = 57;
            this.lblPassword.Text = "密码:";
            this.lblPassword.TextAlign = ContentAlignment.MiddleRight;
            this.txtUserName.BackColor = Color.FromArgb(254, 240, 158);
            this.txtUserName.BorderStyle = BorderStyle.FixedSingle;
            this.txtUserName.Font = new Font("微软雅黑", 9F);
            this.txtUserName.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtUserName.Location = new Point(103, 115);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new Size(158, 23);
            this.txtUserName.TabIndex = 56;
            this.txtUserName.TextEncode = (Encoding)componentResourceManager.GetObject("txtUserName.TextEncode");
            this.lblUserName.AutoEllipsis = true;
            this.lblUserName.Location = new Point(5, 115);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(90, 20);
            this.lblUserName.TabIndex = 55;
            this.lblUserName.Text = "用户名:";
            this.lblUserName.TextAlign = ContentAlignment.MiddleRight;
            this.txtClientID.BackColor = Color.FromArgb(254, 240, 158);
            this.txtClientID.BorderStyle = BorderStyle.FixedSingle;
            this.txtClientID.Font = new Font("微软雅黑", 9F);
            this.txtClientID.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtClientID.Location = new Point(103, 86);
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.Size = new Size(158, 23);
            this.txtClientID.TabIndex = 54;
            this.txtClientID.TextEncode = (Encoding)componentResourceManager.GetObject("txtClientID.TextEncode");
            this.lblClientID.AutoEllipsis = true;
            this.lblClientID.Location = new Point(5, 86);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new Size(90, 20);
            this.lblClientID.TabIndex = 53;
            this.lblClientID.Text = "客户端ID:";
            this.lblClientID.TextAlign = ContentAlignment.MiddleRight;
            this.txtMqttPort.BackColor = Color.FromArgb(254, 240, 158);
            this.txtMqttPort.BorderStyle = BorderStyle.FixedSingle;
            this.txtMqttPort.Font = new Font("微软雅黑", 9F);
            this.txtMqttPort.ForeColor = Color.FromArgb(36, 47, 68);
            this.txtMqttPort.Location = new Point(103, 55);
            this.txtMqttPort.Name = "txtMqttPort";
            this.txtMqttPort.Size = new Size(158, 23);
            this.txtMqttPort.TabIndex = 52;
            this.txtMqttPort.Text = "1883";
            this.txtMqttPort.TextEncode = (Encoding)componentResourceManager.GetObject("txtMqttPort.TextEncode");
            this.txtMqttPort.TextInputType = CommonCtrl.LimitTextBox.InputType.Uint;
            this.lblPort.AutoEllipsis = true;
            this.lblPort.Location = new Point(5, 55);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new Size(90, 20);
            this.lblPort.TabIndex = 51;
            this.lblPort.Text = "端口:";
            this.lblPort.TextAlign = ContentAlignment.MiddleRight;
            this.ckbEnableMqtt.AutoSize = true;
            this.ckbEnableMqtt.ForeColor = SystemColors.ControlText;
            this.ckbEnableMqtt.Location = new Point(8, 0);
            this.ckbEnableMqtt.Name = "ckbEnableMqtt";
            this.ckbEnableMqtt.Size = new Size(79, 21);
            this.ckbEnableMqtt.TabIndex = 50;
            this.ckbEnableMqtt.Text = "启用Mqtt";
            this.ckbEnableMqtt.UseVisualStyleBackColor = true;
            this.TxtMqttIp.BackColor = Color.FromArgb(254, 240, 158);
            this.TxtMqttIp.BorderStyle = BorderStyle.FixedSingle;
            this.TxtMqttIp.Font = new Font("微软雅黑", 9F);
            this.TxtMqttIp.ForeColor = Color.FromArgb(36, 47, 68);
            this.TxtMqttIp.Location = new Point(103, 25);
            this.TxtMqttIp.Name = "TxtMqttIp";
            this.TxtMqttIp.Size = new Size(158, 23);
            this.TxtMqttIp.TabIndex = 14;
            this.TxtMqttIp.Text = "127.0.0.1";
            this.TxtMqttIp.TextEncode = (Encoding)componentResourceManager.GetObject("TxtMqttIp.TextEncode");
            this.lblMqttIP.AutoEllipsis = true;
            this.lblMqttIP.Location = new Point(5, 25);
            this.lblMqttIP.Name = "lblMqttIP";
            this.lblMqttIP.Size = new Size(90, 20);
            this.lblMqttIP.TabIndex = 13;
            this.lblMqttIP.Text = "IP:";
            this.lblMqttIP.TextAlign = ContentAlignment.MiddleRight;
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            base.ClientSize = new Size(427, 500);
            base.Controls.Add(this.grpMqttConfig);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "AutoLineConfigMqtt";
            this.Text = "AutoLineConfigMqtt";
            this.grpMqttConfig.ResumeLayout(false);
            this.grpMqttConfig.PerformLayout();
            base.ResumeLayout(false);
        }

        #endregion
        private CommonCtrl.GroupBoxExBorder grpMqttConfig;

        private CommonCtrl.LimitTextBox txtClientID;

        private Label lblClientID;

        private CommonCtrl.LimitTextBox txtMqttPort;

        private Label lblPort;

        private CheckBox ckbEnableMqtt;

        private CommonCtrl.LimitTextBox TxtMqttIp;

        private Label lblMqttIP;

        private CommonCtrl.LimitTextBox txtUserName;

        private Label lblUserName;

        private CommonCtrl.LimitTextBox txtPassword;

        private Label lblPassword;
    }
}
