/*
 * A borderless WinForms panel that edits the timed-push settings held in a Common.SystemSet: push
 * IP, port, a new-format flag, the push interval in seconds and a computer name.
 * SetConfigToDisplay copies a SystemSet into the controls and GetConfigFromDisplay writes the
 * edited values back into one, so callers load first and save after editing. Clicks on the form
 * and most of its controls are passed on through OnClicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BTS.MenuBarView.Config
{
    public class ConfigPush : Form
    {
        private IContainer components;

        private CommonCtrl.LimitTextBox txtPushInterval;

        private DevComponents.DotNetBar.LabelX lblPushInterval;

        private DevComponents.DotNetBar.Controls.CheckBoxX ckbTimingPushNew;

        private TextBox txtPortTimingPush;

        private CommonCtrl.IPAddressCtrl.IPAddressControl ipTimingPush;

        private DevComponents.DotNetBar.LabelX lblPortTimingPush;

        private DevComponents.DotNetBar.LabelX lblIPTimingPush;

        private DevComponents.DotNetBar.LabelX lblWELNOTROConfig;

        private CommonCtrl.LimitTextBox txtCumputerName;

        private DevComponents.DotNetBar.LabelX lblCumputerName;

        /// <summary>
        /// Raised with the clicked control as sender, for the form and every child except the
        /// computer-name box and its label, which are not wired to ConfigPush_Click.
        /// </summary>
        public event EventHandler OnClicked;

        public ConfigPush()
        {
            this.InitializeComponent();
            // Replaces the designer's Chinese default texts with localized ones; it is public so
            // it can be run again after a language change.
            this.RefreshLanguage();
        }

        public void RefreshLanguage()
        {
            this.lblPushInterval.Text = Common.Resource.Resource.TimedPushTimeIntervalSeconds;// 定时推送时间间隔(s):
            this.ckbTimingPushNew.Text = Common.Resource.Resource.RegularPushNewFormat + "(+dev、cycle)"; //定时推送新格式;
            this.lblPortTimingPush.Text = Common.Resource.Resource.TimedPushPortNumber; //定时推送端口号:
            this.lblIPTimingPush.Text = Common.Resource.Resource.PushIPRegularly;   //定时推送IP地址:
            this.lblWELNOTROConfig.Text = Common.Resource.Resource.PushConfiguration;   //"推送配置";
            this.lblCumputerName.Text = Common.Resource.Resource.ComputerName;//电脑名
        }

        public void SetConfigToDisplay(Common.SystemSet sysSet)
        {
            this.ipTimingPush.Text = sysSet.TimingPushIP;                       //定时推送IP地址
            this.txtPortTimingPush.Text = sysSet.TimingPushPort.ToString();     //定时推送端口号
            this.ckbTimingPushNew.Checked = sysSet.IsTimingPushNew;             //定时推送新格式
            this.txtCumputerName.Text = sysSet.StrCumputer;                     //电脑名
            this.txtPushInterval.Text = sysSet.PushInterval.ToString();                                      //定时推送间隔时间(s)
        }

        public void GetConfigFromDisplay(Common.SystemSet sysSet)
        {
            sysSet.TimingPushIP = this.ipTimingPush.Text;                       //定时推送IP地址
            int inttemp = 0;
            // TryParse sets the out value to 0 on failure, so an empty or non-numeric port is
            // saved as 0, with no range check.
            int.TryParse(this.txtPortTimingPush.Text, out inttemp);
            sysSet.TimingPushPort = inttemp;                                    //定时推送端口号
            sysSet.IsTimingPushNew = this.ckbTimingPushNew.Checked;             //定时推送新格式
            int inttemp2 = 60;
            // A failed TryParse overwrites the 60 with 0, so the fallback really comes from the
            // check below: "abc" gives 0, then 60; "3" gives 60; "30" stays 30.
            int.TryParse(this.txtPushInterval.Text, out inttemp2);
            if(inttemp2 < 5)
            {
                inttemp2 = 60;
            }
            sysSet.PushInterval = inttemp2;                                      //定时推送间隔时间(s)
            sysSet.StrCumputer = this.txtCumputerName.Text;                     //电脑名
        }

        private void ConfigPush_Click(object sender, EventArgs e)
        {
            if (OnClicked != null)
            {
                OnClicked(sender, e);
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls are released by the
            // base Form through its Controls collection.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while the controls are configured and resumed at the end; the
        /// TextEncode values are read from the form's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConfigPush));
            txtPushInterval = new CommonCtrl.LimitTextBox();
            lblPushInterval = new DevComponents.DotNetBar.LabelX();
            ckbTimingPushNew = new DevComponents.DotNetBar.Controls.CheckBoxX();
            txtPortTimingPush = new System.Windows.Forms.TextBox();
            ipTimingPush = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            lblPortTimingPush = new DevComponents.DotNetBar.LabelX();
            lblIPTimingPush = new DevComponents.DotNetBar.LabelX();
            lblWELNOTROConfig = new DevComponents.DotNetBar.LabelX();
            txtCumputerName = new CommonCtrl.LimitTextBox();
            lblCumputerName = new DevComponents.DotNetBar.LabelX();

            SuspendLayout();
            // txtPushInterval
            txtPushInterval.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            txtPushInterval.BorderStyle = BorderStyle.FixedSingle;
            txtPushInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            txtPushInterval.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            txtPushInterval.Location = new System.Drawing.Point(129, 94);
            txtPushInterval.Max = 655350000D;
            txtPushInterval.MaxLength = 9;
            txtPushInterval.Min = 5D;
            txtPushInterval.Name = "txtPushInterval";
            txtPushInterval.Size = new System.Drawing.Size(58, 23);
            txtPushInterval.TabIndex = 39;
            txtPushInterval.Text = "69";
            txtPushInterval.TextEncode = (System.Text.Encoding)resources.GetObject("txtPushInterval.TextEncode");
            txtPushInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            txtPushInterval.Click += new EventHandler(this.ConfigPush_Click);
            // lblPushInterval
            lblPushInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblPushInterval.AutoSize = true;
            lblPushInterval.Location = new System.Drawing.Point(30, 94);
            lblPushInterval.Name = "lblPushInterval";
            lblPushInterval.Size = new System.Drawing.Size(81, 18);
            lblPushInterval.TabIndex = 38;
            lblPushInterval.Text = "定时推送时间";
            lblPushInterval.Click += new EventHandler(this.ConfigPush_Click);
            // ckbTimingPushNew
            ckbTimingPushNew.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            ckbTimingPushNew.AutoSize = true;
            ckbTimingPushNew.Location = new System.Drawing.Point(30, 121);
            ckbTimingPushNew.Name = "ckbTimingPushNew";
            ckbTimingPushNew.Size = new System.Drawing.Size(169, 18);
            ckbTimingPushNew.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            ckbTimingPushNew.TabIndex = 37;
            ckbTimingPushNew.Text = "新推送格式(+dev、cycle)";
            ckbTimingPushNew.Click += new EventHandler(this.ConfigPush_Click);
            // txtPortTimingPush
            txtPortTimingPush.Location = new System.Drawing.Point(129, 62);
            txtPortTimingPush.Name = "txtPortTimingPush";
            txtPortTimingPush.Size = new System.Drawing.Size(58, 21);
            txtPortTimingPush.TabIndex = 36;
            txtPortTimingPush.Click += new EventHandler(this.ConfigPush_Click);
            // ipTimingPush
            ipTimingPush.BackColor = System.Drawing.SystemColors.Window;
            ipTimingPush.Location = new System.Drawing.Point(129, 34);
            ipTimingPush.MinimumSize = new System.Drawing.Size(116, 21);
            ipTimingPush.Name = "ipTimingPush";
            ipTimingPush.ReadOnly = false;
            ipTimingPush.Size = new System.Drawing.Size(116, 21);
            ipTimingPush.TabIndex = 35;
            ipTimingPush.Click += new EventHandler(this.ConfigPush_Click);
            // lblPortTimingPush
            lblPortTimingPush.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblPortTimingPush.AutoSize = true;
            lblPortTimingPush.Location = new System.Drawing.Point(30, 65);
            lblPortTimingPush.Name = "lblPortTimingPush";
            lblPortTimingPush.Size = new System.Drawing.Size(93, 18);
            lblPortTimingPush.TabIndex = 32;
            lblPortTimingPush.Text = "定时推送端口号";
            lblPortTimingPush.Click += new EventHandler(this.ConfigPush_Click);
            // lblIPTimingPush
            lblIPTimingPush.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblIPTimingPush.AutoSize = true;
            lblIPTimingPush.Location = new System.Drawing.Point(30, 37);
            lblIPTimingPush.Name = "lblIPTimingPush";
            lblIPTimingPush.Size = new System.Drawing.Size(93, 18);
            lblIPTimingPush.TabIndex = 33;
            lblIPTimingPush.Text = "定时推送IP地址";
            lblIPTimingPush.Click += new EventHandler(this.ConfigPush_Click);
            // lblWELNOTROConfig
            lblWELNOTROConfig.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblWELNOTROConfig.AutoSize = true;
            lblWELNOTROConfig.Location = new System.Drawing.Point(5, 5);
            lblWELNOTROConfig.Name = "lblWELNOTROConfig";
            lblWELNOTROConfig.Size = new System.Drawing.Size(56, 18);
            lblWELNOTROConfig.TabIndex = 34;
            lblWELNOTROConfig.Text = "推送配置";
            lblWELNOTROConfig.Click += new EventHandler(this.ConfigPush_Click);
            // txtCumputerName
            txtCumputerName.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            txtCumputerName.BorderStyle = BorderStyle.FixedSingle;
            txtCumputerName.Font = new System.Drawing.Font("微软雅黑", 9F);
            txtCumputerName.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            txtCumputerName.Location = new System.Drawing.Point(129, 147);
            txtCumputerName.Max = 655350000D;
            txtCumputerName.MaxLength = 999999;
            txtCumputerName.Min = 5D;
            txtCumputerName.Name = "txtCumputerName";
            txtCumputerName.Size = new System.Drawing.Size(116, 23);
            txtCumputerName.TabIndex = 41;
            txtCumputerName.Text = "CumputerName";
            txtCumputerName.TextEncode = (System.Text.Encoding)resources.GetObject("txtCumputerName.TextEncode");
            // lblCumputerName
            lblCumputerName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblCumputerName.AutoSize = true;
            lblCumputerName.Location = new System.Drawing.Point(30, 147);
            lblCumputerName.Name = "lblCumputerName";
            lblCumputerName.Size = new System.Drawing.Size(44, 18);
            lblCumputerName.TabIndex = 40;
            lblCumputerName.Text = "电脑名";
            // ConfigPush
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(560, 178);
            Controls.Add(txtCumputerName);
            Controls.Add(lblCumputerName);
            Controls.Add(txtPushInterval);
            Controls.Add(lblPushInterval);
            Controls.Add(ckbTimingPushNew);
            Controls.Add(txtPortTimingPush);
            Controls.Add(ipTimingPush);
            Controls.Add(lblPortTimingPush);
            Controls.Add(lblIPTimingPush);
            Controls.Add(lblWELNOTROConfig);
            FormBorderStyle = FormBorderStyle.None;
            Name = "ConfigPush";
            Text = "ConfigPush";
            this.Click += new EventHandler(this.ConfigPush_Click);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
