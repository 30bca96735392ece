/*
 * Configuration page that, in WcfUpgrade start mode, edits RabbitMQ connection settings (user
 * name, password, URL, queue name) plus a grid of named upload values. SetConfig fills the
 * controls from _sysConfig, OnApply validates the text boxes, and GetConfig writes the grid and
 * the parsed URL back into _sysConfig. GetConfig relies on OnApply having accepted the URL first.
 * In any other start mode all three methods skip this data and the grid's group box is hidden.
 * _sysConfigParam, _sysConfig, _loading and InitHideAutomaticLayout are inherited from
 * AutoLineConfigForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CommonCtrl;
using AutoLine;

namespace BTS.MiniCell352.Config
{
    public class AutoLineConfigUserParam : AutoLineConfigForm
    {
        #region 窗体变量 + 构造函数
        /// <summary>
        /// Container that owns the ToolTip created in InitializeComponent; Dispose releases it.
        /// </summary>
        System.ComponentModel.IContainer components;
        private ToolTip ShowTip;
        private GroupBoxExBorder gbOtherUploadSettings;
        private DataGridViewNF dgvOtherUploadSettings;
        private Label lblUserName;
        private LimitTextBox tbPwd;
        private LimitTextBox tbUserName;
        private Label lblPasswd;
        private Label lblURL;
        private LimitTextBox tbUrl;
        private GroupBox gbUserInfoSetting;
        private DataGridViewTextBoxColumn dgvColSettingName;
        private DataGridViewTextBoxColumn dgvColUploadSettingVal;
        private LimitTextBox ltbDefaultTopic;
        private Label lbDefaultTopic;

        public AutoLineConfigUserParam()
        {
            // Must run before RefreshLanguage, which sets captions on the controls created here.
            InitializeComponent();
            RefreshLanguage();
        }

        #endregion 窗体变量 + 构造函数

        #region 窗体函数

        /// <summary>
        /// Stops at the first failed check in this order: user name, password, empty URL,
        /// non-absolute URL, topic. It shows one message and returns false. Outside WcfUpgrade it
        /// returns true with no checks.
        /// </summary>
        public override bool OnApply()
        {
            try
            {
                if (_sysConfigParam.sysSet.StartModee == AutoLineMode.WcfUpgrade)
                {
                    Uri parsedUrl;
                    if (string.IsNullOrWhiteSpace(tbUserName.Text))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.canNotEmpty, Common.Resource.Resource.userName), Common.Resource.Resource.error);
                        return false;
                    }
                    else if (string.IsNullOrWhiteSpace(tbPwd.Text))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.canNotEmpty, Common.Resource.Resource.pwd), Common.Resource.Resource.error);
                        return false;
                    }
                    else if (string.IsNullOrWhiteSpace(tbUrl.Text))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.canNotEmpty, Common.Resource.Resource.UrlSetting), Common.Resource.Resource.error);
                        return false;
                    }
                    else if (!Uri.TryCreate(tbUrl.Text.Trim(), UriKind.Absolute, out parsedUrl))
                    {
                        // Unlike the other checks, this shows only the URL caption, without the
                        // "cannot be empty" format.
                        MessageBox.Show(Common.Resource.Resource.UrlSetting, Common.Resource.Resource.error);
                        return false;
                    }
                    else if (string.IsNullOrWhiteSpace(ltbDefaultTopic.Text))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.canNotEmpty, "Topic"), Common.Resource.Resource.error);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show(Common.Resource.Resource.unknowErr);
                return false;
            }
        }

        /// <summary>
        /// Reads rows in grid order into a new dictionary. A repeated setting name makes Add throw
        /// ArgumentException, and a null cell Value makes ToString throw. Neither is caught here.
        /// </summary>
        public override void GetConfig()
        {

            if (_sysConfigParam.sysSet.StartModee == AutoLineMode.WcfUpgrade)
            {
                var otherUploadSettingDic = new Dictionary<string, string>();
                foreach (DataGridViewRow row in dgvOtherUploadSettings.Rows)
                {
                    var key = row.Cells[dgvColSettingName.Name].Value.ToString();
                    var val = row.Cells[dgvColUploadSettingVal.Name].Value.ToString();
                    otherUploadSettingDic.Add(key, val);
                }
                // Replaces the whole dictionary. The grid forbids adding or deleting rows, so its
                // keys are those SetConfig loaded.
                _sysConfig.CustomUploadSettings = otherUploadSettingDic;

                // new Uri throws UriFormatException for text without a scheme (for example
                // "host:5672"); OnApply rejects such text before the page is saved. Only Host and
                // Port are kept, so any path or query in the URL is
                // dropped.
                Uri uri = new Uri(tbUrl.Text.Trim());

                _sysConfig.RabbitMqCfg = new RabbitMqConfig
                {
                    UserName = tbUserName.Text.Trim(),
                    Password = tbPwd.Text.Trim(),
                    HostName = uri.Host,
                    Port = uri.Port,
                    QueueName = ltbDefaultTopic.Text.Trim()
                };

            }
        }

        public override void SetConfig()
        {
            // Raised while the controls are filled. It is cleared below the catch, so it is reset
            // even after a logged exception.
            _loading = true;
            try
            {
                ControlHidingSettings();
                if (_sysConfigParam.sysSet.StartModee == AutoLineMode.WcfUpgrade)
                {
                    dgvOtherUploadSettings.Rows.Clear();
                    // With no saved settings, the grid is seeded with one empty-valued row for
                    // each CustomParam except None, named by QtUploadData.Text.
                    var dic = _sysConfig.CustomUploadSettings ?? new Dictionary<string, string>();
                    if (dic.Count == 0)
                    {
                        foreach (AutoLine.AutoLine.QtUploadData.CustomParam param in Enum.GetValues(typeof(AutoLine.AutoLine.QtUploadData.CustomParam)))
                        {
                            if (param != AutoLine.AutoLine.QtUploadData.CustomParam.None)
                            {
                                dic[AutoLine.AutoLine.QtUploadData.Text(param)] = string.Empty;
                            }
                        }
                    }
                    foreach (var kv in dic)
                    {
                        var settingName = kv.Key;
                        var uploadSettingVal = kv.Value;
                        var index = dgvOtherUploadSettings.Rows.Add();
                        var row = dgvOtherUploadSettings.Rows[index];
                        row.Cells[dgvColSettingName.Name].Value = settingName;
                        row.Cells[dgvColUploadSettingVal.Name].Value = uploadSettingVal;
                    }
                    // Names stay fixed; only the value column can be edited.
                    dgvColSettingName.ReadOnly = true;
                    dgvColUploadSettingVal.ReadOnly = false;

                    // Text boxes are overwritten only when a saved user name exists; otherwise
                    // they keep their current text.
                    if (_sysConfig.RabbitMqCfg != null && !string.IsNullOrWhiteSpace(_sysConfig.RabbitMqCfg.UserName))
                    {
                        tbUserName.Text = _sysConfig.RabbitMqCfg.UserName;
                        tbPwd.Text = _sysConfig.RabbitMqCfg.Password;
                        tbUrl.Text = string.Format("http://{0}:{1}", _sysConfig.RabbitMqCfg.HostName, _sysConfig.RabbitMqCfg.Port);
                        // A null queue name is shown as "RabbitMqQueue".
                        ltbDefaultTopic.Text = _sysConfig.RabbitMqCfg.QueueName ?? "RabbitMqQueue";
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }

        /// <summary>
        /// Replaces the designer captions with resource strings. The URL and Topic labels keep
        /// their designer text.
        /// </summary>
        private void RefreshLanguage()
        {
            this.gbUserInfoSetting.Text = Common.Resource.Resource.UserInfoSetting;
            this.lblUserName.Text = Common.Resource.Resource.userName + ":";
            this.lblPasswd.Text = Common.Resource.Resource.pwd + ":";
            this.gbOtherUploadSettings.Text = Common.Resource.Resource.otherUploadSetting;
            this.dgvColSettingName.HeaderText = Common.Resource.Resource.settingName;
            this.dgvColUploadSettingVal.HeaderText = Common.Resource.Resource.uploadSettingVal;
        }

        #endregion 窗体函数

        #region 主机隐藏设置

        /// <summary>
        /// Sets visibility before InitHideAutomaticLayout runs, so that call works on the current
        /// visibility of the upload-settings group.
        /// </summary>
        private void ControlHidingSettings()
        {
            if (_sysConfigParam.sysSet.StartModee == AutoLineMode.WcfUpgrade)
            {
                gbOtherUploadSettings.Visible = true;
            }
            else
            {
                gbOtherUploadSettings.Visible = false;
            }

            this.InitHideAutomaticLayout(this);
        }

        #endregion 主机隐藏设置

        #region dispose
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is non-null only after InitializeComponent has run.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion dispose

        #region 窗体代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigUserParam));
            this.ShowTip = new System.Windows.Forms.ToolTip(this.components);
            this.gbOtherUploadSettings = new CommonCtrl.GroupBoxExBorder();
            this.dgvOtherUploadSettings = new CommonCtrl.DataGridViewNF();
            this.dgvColSettingName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvColUploadSettingVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblUserName = new System.Windows.Forms.Label();
            this.tbPwd = new CommonCtrl.LimitTextBox();
            this.tbUserName = new CommonCtrl.LimitTextBox();
            this.lblPasswd = new System.Windows.Forms.Label();
            this.lblURL = new System.Windows.Forms.Label();
            this.tbUrl = new CommonCtrl.LimitTextBox();
            this.gbUserInfoSetting = new System.Windows.Forms.GroupBox();
            this.ltbDefaultTopic = new CommonCtrl.LimitTextBox();
            this.lbDefaultTopic = new System.Windows.Forms.Label();
            this.gbOtherUploadSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOtherUploadSettings)).BeginInit();
            this.gbUserInfoSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbOtherUploadSettings
            // 
            this.gbOtherUploadSettings.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.gbOtherUploadSettings.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.gbOtherUploadSettings.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.gbOtherUploadSettings.Controls.Add(this.dgvOtherUploadSettings);
            this.gbOtherUploadSettings.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.gbOtherUploadSettings.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.gbOtherUploadSettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.gbOtherUploadSettings.Location = new System.Drawing.Point(12, 178);
            this.gbOtherUploadSettings.Name = "gbOtherUploadSettings";
            this.gbOtherUploadSettings.Size = new System.Drawing.Size(426, 210);
            this.gbOtherUploadSettings.TabIndex = 58;
            this.gbOtherUploadSettings.TabStop = false;
            this.gbOtherUploadSettings.Text = "其他上传配置";
            // 
            // dgvOtherUploadSettings
            // 
            this.dgvOtherUploadSettings.AllowUserToAddRows = false;
            this.dgvOtherUploadSettings.AllowUserToDeleteRows = false;
            this.dgvOtherUploadSettings.AllowUserToResizeRows = false;
            this.dgvOtherUploadSettings.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvOtherUploadSettings.bIntervalColor = false;
            this.dgvOtherUploadSettings.bNeedDisableGray = false;
            this.dgvOtherUploadSettings.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOtherUploadSettings.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOtherUploadSettings.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvOtherUploadSettings.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOtherUploadSettings.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvColSettingName,
            this.dgvColUploadSettingVal});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvOtherUploadSettings.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvOtherUploadSettings.EnableCellValueChanged = true;
            this.dgvOtherUploadSettings.EnableHeadersVisualStyles = false;
            this.dgvOtherUploadSettings.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dgvOtherUploadSettings.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvOtherUploadSettings.Location = new System.Drawing.Point(6, 22);
            this.dgvOtherUploadSettings.Name = "dgvOtherUploadSettings";
            this.dgvOtherUploadSettings.ReDrawHead = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvOtherUploadSettings.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvOtherUploadSettings.RowHeadersVisible = false;
            this.dgvOtherUploadSettings.RowTemplate.Height = 23;
            this.dgvOtherUploadSettings.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOtherUploadSettings.Size = new System.Drawing.Size(409, 182);
            this.dgvOtherUploadSettings.TabIndex = 7;
            // 
            // dgvColSettingName
            // 
            this.dgvColSettingName.HeaderText = "配置名";
            this.dgvColSettingName.Name = "dgvColSettingName";
            this.dgvColSettingName.ReadOnly = true;
            this.dgvColSettingName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvColSettingName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dgvColSettingName.Width = 120;
            // 
            // dgvColUploadSettingVal
            // 
            this.dgvColUploadSettingVal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvColUploadSettingVal.HeaderText = "上传配置值";
            this.dgvColUploadSettingVal.Name = "dgvColUploadSettingVal";
            this.dgvColUploadSettingVal.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvColUploadSettingVal.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoEllipsis = true;
            this.lblUserName.Location = new System.Drawing.Point(16, 28);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(83, 17);
            this.lblUserName.TabIndex = 59;
            this.lblUserName.Text = "用户名:";
            // 
            // tbPwd
            // 
            this.tbPwd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbPwd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbPwd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbPwd.Location = new System.Drawing.Point(105, 55);
            this.tbPwd.Name = "tbPwd";
            this.tbPwd.Size = new System.Drawing.Size(285, 23);
            this.tbPwd.TabIndex = 61;
            this.tbPwd.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbPwd.TextEncode")));
            // 
            // tbUserName
            // 
            this.tbUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbUserName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbUserName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbUserName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbUserName.Location = new System.Drawing.Point(105, 26);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(285, 23);
            this.tbUserName.TabIndex = 60;
            this.tbUserName.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbUserName.TextEncode")));
            // 
            // lblPasswd
            // 
            this.lblPasswd.AutoEllipsis = true;
            this.lblPasswd.Location = new System.Drawing.Point(16, 57);
            this.lblPasswd.Name = "lblPasswd";
            this.lblPasswd.Size = new System.Drawing.Size(83, 17);
            this.lblPasswd.TabIndex = 62;
            this.lblPasswd.Text = "密码:";
            // 
            // lblURL
            // 
            this.lblURL.AutoEllipsis = true;
            this.lblURL.Location = new System.Drawing.Point(16, 88);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(83, 17);
            this.lblURL.TabIndex = 63;
            this.lblURL.Text = "URL:";
            // 
            // tbUrl
            // 
            this.tbUrl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.tbUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tbUrl.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tbUrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.tbUrl.Location = new System.Drawing.Point(105, 86);
            this.tbUrl.Name = "tbUrl";
            this.tbUrl.Size = new System.Drawing.Size(285, 23);
            this.tbUrl.TabIndex = 64;
            this.tbUrl.TextEncode = ((System.Text.Encoding)(resources.GetObject("tbUrl.TextEncode")));
            // 
            // gbUserInfoSetting
            // 
            this.gbUserInfoSetting.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.gbUserInfoSetting.Controls.Add(this.ltbDefaultTopic);
            this.gbUserInfoSetting.Controls.Add(this.lbDefaultTopic);
            this.gbUserInfoSetting.Controls.Add(this.lblUserName);
            this.gbUserInfoSetting.Controls.Add(this.tbUrl);
            this.gbUserInfoSetting.Controls.Add(this.tbPwd);
            this.gbUserInfoSetting.Controls.Add(this.lblURL);
            this.gbUserInfoSetting.Controls.Add(this.tbUserName);
            this.gbUserInfoSetting.Controls.Add(this.lblPasswd);
            this.gbUserInfoSetting.Location = new System.Drawing.Point(18, 12);
            this.gbUserInfoSetting.Name = "gbUserInfoSetting";
            this.gbUserInfoSetting.Size = new System.Drawing.Size(409, 160);
            this.gbUserInfoSetting.TabIndex = 65;
            this.gbUserInfoSetting.TabStop = false;
            this.gbUserInfoSetting.Text = "用户信息配置";
            // 
            // ltbDefaultTopic
            // 
            this.ltbDefaultTopic.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.ltbDefaultTopic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ltbDefaultTopic.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ltbDefaultTopic.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.ltbDefaultTopic.Location = new System.Drawing.Point(105, 120);
            this.ltbDefaultTopic.Name = "ltbDefaultTopic";
            this.ltbDefaultTopic.Size = new System.Drawing.Size(285, 23);
            this.ltbDefaultTopic.TabIndex = 66;
            this.ltbDefaultTopic.TextEncode = ((System.Text.Encoding)(resources.GetObject("ltbDefaultTopic.TextEncode")));
            // 
            // lbDefaultTopic
            // 
            this.lbDefaultTopic.AutoEllipsis = true;
            this.lbDefaultTopic.Location = new System.Drawing.Point(16, 122);
            this.lbDefaultTopic.Name = "lbDefaultTopic";
            this.lbDefaultTopic.Size = new System.Drawing.Size(83, 17);
            this.lbDefaultTopic.TabIndex = 65;
            this.lbDefaultTopic.Text = "Topic:";
            // 
            // AutoLineConfigUserParam
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(450, 401);
            this.Controls.Add(this.gbUserInfoSetting);
            this.Controls.Add(this.gbOtherUploadSettings);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigUserParam";
            this.Text = "AutoLineParam";
            this.gbOtherUploadSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvOtherUploadSettings)).EndInit();
            this.gbUserInfoSetting.ResumeLayout(false);
            this.gbUserInfoSetting.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion 窗体代码

    }
}
