/*
 * A borderless form holds the automatic-update settings: check on open, a timer toggle, a period
 * (daily, weekly, monthly), a day and a time. SetConfigToDisplay copies a Common.SystemSet into
 * the controls, and GetConfigFromDisplay writes them back, shifting the day index by one in both
 * directions for the monthly case. Choosing a period rebuilds the day list, and toggling the timer
 * checkbox enables or disables the three timer controls. Clicks on the form or its title label are
 * passed on through OnClicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace BTS.MenuBarView.Config
{
    /// <summary>
    /// ConfigUpgrade
    /// </summary>
    /// <example>
    /// 无
    /// </example>
    public class ConfigUpgrade : Form
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Raised by ConfigUpgrade_Click for clicks on both the form and lblUpgradeSet; sender is
        /// whichever control was clicked.
        /// </summary>
        public event EventHandler OnClicked;

        public ConfigUpgrade()
        {
            InitializeComponent();
            RefreshLanguage();
            // The order of these items gives AutoUpdateType its meaning: index 0 daily, 1 weekly,
            // 2 monthly, matching the branches in CbbUpdateTimerType_SelectedIndexChanged.
            cbbUpdateTimerType.Items.AddRange(new object[] {
                Common.Resource.Resource.everyDay,
                Common.Resource.Resource.everyWeek,
                Common.Resource.Resource.everyMonth});
        }

        private void RefreshLanguage()
        {
            lblUpgradeSet.Text = Common.Resource.Resource.upgradeSet;
            ckbUpdateTimer.Text = Common.Resource.Resource.UpdateTimer;
            ckbUpdateWhenAppOpens.Text = Common.Resource.Resource.UpdateWhenAppOpens;
        }

        /// <summary>
        /// 设置控件显示
        /// </summary>
        /// <param name="sysSet"></param>
        public void SetConfigToDisplay(Common.SystemSet sysSet)
        {
            ckbUpdateWhenAppOpens.Checked = sysSet.UpdateWhenAppOpens;
            ckbUpdateTimer.Checked = sysSet.UpdateTimerEnable;

            // Setting SelectedIndex to a new value raises SelectedIndexChanged, which rebuilds the
            // day list and resets it to 0, so AutoUpdateDay must be applied after this line, not
            // before. A value outside -1..2 throws ArgumentOutOfRangeException.
            cbbUpdateTimerType.SelectedIndex = sysSet.AutoUpdateType;
            // Monthly days are stored 1-based while the list index is 0-based: AutoUpdateDay 15
            // selects index 14, the item 15. Weekly stores the index directly, 0 for Sunday
            // through 6 for Saturday.
            if (cbbUpdateTimerType.SelectedIndex == 2)
            {
                cbbUpdateTimerDay.SelectedIndex = sysSet.AutoUpdateDay - 1;
            }
            else
            {
                cbbUpdateTimerDay.SelectedIndex = sysSet.AutoUpdateDay;
            }
            DateTime time;
            // A time string that parses is shown as stored; otherwise it is tried as dd.MM.yy; if
            // neither parses, the picker keeps its current value.
            if (DateTime.TryParse(sysSet.AutoUpdateTime, out time))
            {
                dtUpdateTimerTime.Text = sysSet.AutoUpdateTime;
            }
            else if (DateTime.TryParseExact(sysSet.AutoUpdateTime, "dd.MM.yy", CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
            {
                dtUpdateTimerTime.Text = time.ToString();
            }
            // Only disabling is needed here: if the box went from unchecked to checked,
            // CheckedChanged already enabled the controls, while leaving it unchecked raises no
            // event.
            if (!ckbUpdateTimer.Checked)
            {
                cbbUpdateTimerType.Enabled = false;
                cbbUpdateTimerDay.Enabled = false;
                dtUpdateTimerTime.Enabled = false;
            }
        }

        public void GetConfigFromDisplay(Common.SystemSet sysSet)
        {
            sysSet.UpdateWhenAppOpens = ckbUpdateWhenAppOpens.Checked;
            sysSet.UpdateTimerEnable = ckbUpdateTimer.Checked;

            sysSet.AutoUpdateType = cbbUpdateTimerType.SelectedIndex;
            // This reverses the mapping in SetConfigToDisplay: in monthly mode, index 14 is saved
            // as day 15.
            if (cbbUpdateTimerType.SelectedIndex == 2)
            {
                sysSet.AutoUpdateDay = cbbUpdateTimerDay.SelectedIndex + 1;
            }
            else
            {
                sysSet.AutoUpdateDay = cbbUpdateTimerDay.SelectedIndex;
            }
            // The time is saved as the picker's display text. With Format set to Time, that text
            // follows the current culture's time pattern, and CustomFormat does not apply.
            sysSet.AutoUpdateTime = dtUpdateTimerTime.Text;
        }

        private void ConfigUpgrade_Click(object sender, EventArgs e)
        {
            if (OnClicked != null)
            {
                OnClicked(sender, e);
            }
        }

        /// <summary>
        /// In daily mode the day box is hidden and kept at index 0, the designer's single "0" item,
        /// so GetConfigFromDisplay saves 0. Weekly and monthly modes clear and refill the list and
        /// then select the first entry.
        /// </summary>
        private void CbbUpdateTimerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbbUpdateTimerType.SelectedIndex == 0)
            {
                cbbUpdateTimerDay.Visible = false;
                cbbUpdateTimerDay.SelectedIndex = 0;
            }
            else if (cbbUpdateTimerType.SelectedIndex == 1)
            {
                cbbUpdateTimerDay.Visible = true;
                cbbUpdateTimerDay.Items.Clear();
                cbbUpdateTimerDay.Items.AddRange(new object[] {
                    Common.Resource.Resource.Sunday,
                    Common.Resource.Resource.Monday,
                    Common.Resource.Resource.Tuesday,
                    Common.Resource.Resource.Wednesday,
                    Common.Resource.Resource.Thursday,
                    Common.Resource.Resource.Friday,
                    Common.Resource.Resource.Saturday});
                cbbUpdateTimerDay.SelectedIndex = 0;
            }
            else if (cbbUpdateTimerType.SelectedIndex == 2)
            {
                cbbUpdateTimerDay.Visible = true;
                cbbUpdateTimerDay.Items.Clear();
                for (int i = 1; i <= 31; i++)
                {
                    cbbUpdateTimerDay.Items.Add(i);
                }
                cbbUpdateTimerDay.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The three timer controls are usable only while automatic timed updates are switched on.
        /// </summary>
        private void CkbUpdateTimer_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbUpdateTimer.Checked)
            {
                cbbUpdateTimerType.Enabled = true;
                cbbUpdateTimerDay.Enabled = true;
                dtUpdateTimerTime.Enabled = true;
            }
            else
            {
                cbbUpdateTimerType.Enabled = false;
                cbbUpdateTimerDay.Enabled = false;
                dtUpdateTimerTime.Enabled = false;
            }
        }

        #region 4-性能相关 4.4-释放资源
        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUpgradeSet = new DevComponents.DotNetBar.LabelX();
            this.ckbUpdateTimer = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbbUpdateTimerType = new System.Windows.Forms.ComboBox();
            this.cbbUpdateTimerDay = new System.Windows.Forms.ComboBox();
            this.dtUpdateTimerTime = new System.Windows.Forms.DateTimePicker();
            this.ckbUpdateWhenAppOpens = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            // 
            // lblUpgradeSet
            // 
            this.lblUpgradeSet.AutoSize = true;
            // 
            // 
            // 
            this.lblUpgradeSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUpgradeSet.Location = new System.Drawing.Point(5, 4);
            this.lblUpgradeSet.Name = "lblUpgradeSet";
            this.lblUpgradeSet.Size = new System.Drawing.Size(56, 18);
            this.lblUpgradeSet.TabIndex = 31;
            this.lblUpgradeSet.Text = "升级设置";
            this.lblUpgradeSet.Click += new System.EventHandler(this.ConfigUpgrade_Click);
            // 
            // ckbUpdateTimer
            // 
            this.ckbUpdateTimer.AutoSize = true;
            // 
            // 
            // 
            this.ckbUpdateTimer.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckbUpdateTimer.Location = new System.Drawing.Point(30, 67);
            this.ckbUpdateTimer.Name = "ckbUpdateTimer";
            this.ckbUpdateTimer.Size = new System.Drawing.Size(76, 18);
            this.ckbUpdateTimer.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckbUpdateTimer.TabIndex = 36;
            this.ckbUpdateTimer.Text = "定时升级";
            this.ckbUpdateTimer.CheckedChanged += new System.EventHandler(this.CkbUpdateTimer_CheckedChanged);
            // 
            // cbbUpdateTimerType
            // 
            this.cbbUpdateTimerType.FormattingEnabled = true;
            this.cbbUpdateTimerType.Location = new System.Drawing.Point(160, 66);
            this.cbbUpdateTimerType.Name = "cbbUpdateTimerType";
            this.cbbUpdateTimerType.Size = new System.Drawing.Size(79, 20);
            this.cbbUpdateTimerType.TabIndex = 37;
            this.cbbUpdateTimerType.SelectedIndexChanged += new System.EventHandler(this.CbbUpdateTimerType_SelectedIndexChanged);
            // 
            // cbbUpdateTimerDay
            // 
            this.cbbUpdateTimerDay.FormattingEnabled = true;
            this.cbbUpdateTimerDay.Items.AddRange(new object[] {
            "0"});
            this.cbbUpdateTimerDay.Location = new System.Drawing.Point(245, 66);
            this.cbbUpdateTimerDay.Name = "cbbUpdateTimerDay";
            this.cbbUpdateTimerDay.Size = new System.Drawing.Size(68, 20);
            this.cbbUpdateTimerDay.TabIndex = 38;
            this.cbbUpdateTimerDay.Visible = false;
            // 
            // dtUpdateTimerTime
            // 
            this.dtUpdateTimerTime.CustomFormat = "HH:mm";
            this.dtUpdateTimerTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtUpdateTimerTime.Location = new System.Drawing.Point(319, 66);
            this.dtUpdateTimerTime.Name = "dtUpdateTimerTime";
            this.dtUpdateTimerTime.ShowUpDown = true;
            this.dtUpdateTimerTime.Size = new System.Drawing.Size(80, 21);
            this.dtUpdateTimerTime.TabIndex = 39;
            this.dtUpdateTimerTime.Value = new System.DateTime(2021, 3, 12, 0, 0, 0, 0);
            // 
            // ckbUpdateWhenAppOpens
            // 
            this.ckbUpdateWhenAppOpens.AutoSize = true;
            // 
            // 
            // 
            this.ckbUpdateWhenAppOpens.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckbUpdateWhenAppOpens.Location = new System.Drawing.Point(30, 31);
            this.ckbUpdateWhenAppOpens.Name = "ckbUpdateWhenAppOpens";
            this.ckbUpdateWhenAppOpens.Size = new System.Drawing.Size(138, 18);
            this.ckbUpdateWhenAppOpens.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckbUpdateWhenAppOpens.TabIndex = 40;
            this.ckbUpdateWhenAppOpens.Text = "程序打开后检查更新";
            // 
            // ConfigUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 106);
            this.Controls.Add(this.ckbUpdateWhenAppOpens);
            this.Controls.Add(this.dtUpdateTimerTime);
            this.Controls.Add(this.cbbUpdateTimerDay);
            this.Controls.Add(this.cbbUpdateTimerType);
            this.Controls.Add(this.ckbUpdateTimer);
            this.Controls.Add(this.lblUpgradeSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigUpgrade";
            this.Text = "ConfigUpgrade";
            this.Click += new System.EventHandler(this.ConfigUpgrade_Click);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private DevComponents.DotNetBar.LabelX lblUpgradeSet;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckbUpdateTimer;
        private System.Windows.Forms.ComboBox cbbUpdateTimerType;
        private System.Windows.Forms.ComboBox cbbUpdateTimerDay;
        private System.Windows.Forms.DateTimePicker dtUpdateTimerTime;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckbUpdateWhenAppOpens;

        #endregion
    }
}
