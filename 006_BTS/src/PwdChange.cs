/*
 * Dialog that changes a user's password after checking its three password fields on the form. The
 * caller must set PwdOld, UserName and UserGroup before showing it, because OnOK compares the
 * typed old password with PwdOld and builds the request from the other two. OK, Cancel and the
 * Enter key all lead to OnOK or Close. For a Client connection the change goes out as a
 * set-popedom packet. For a Client9 connection ChangePswWithSql checks the old password against
 * the userinfo table, updates it, then logs the client out and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common;
using Common.Resource;
using Network;
using CommonCtrl;

namespace BTS
{
    /// <summary>
    /// 修改密码窗口类
    /// <para>继承自<seealso cref="System.Windows.Forms.Form"/></para>
	/// </summary>
	public class PwdChange : System.Windows.Forms.Form
    {
        /// <summary>
        /// 客户端连接
        /// </summary>
        private IClient _client = null;
        /// <summary>
        /// 旧密码
        /// </summary>
        private string _pwdOld = string.Empty;
        /// <summary>
        /// 用户组
        /// </summary>
        private string _userGroup = string.Empty;

        /// <summary>
        /// Released in Dispose; InitializeComponent never assigns it, so it stays null unless
        /// something else fills it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.LabelX lblUserName;
        private CommonCtrl.LimitTextBox txtUseName;
        private CommonCtrl.LimitTextBox txtOldPwd;
        private DevComponents.DotNetBar.LabelX lblOldPwd;
        private CommonCtrl.LimitTextBox txtNewPwd;
        private DevComponents.DotNetBar.LabelX lblNewPwd;
        private CommonCtrl.LimitTextBox txtNewPwdCheck;
        private DevComponents.DotNetBar.LabelX lblNewPwdCheck;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxShowPwd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        /// <summary>
        /// 客户端连接
        /// </summary>
        public IClient Client { get { return _client; } }
        /// <summary>
        /// 旧密码
        /// </summary>
        public string PwdOld { get { return this._pwdOld; } set { this._pwdOld = value; } }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get { return txtUseName.Text; } set { txtUseName.Text = value; } }
        /// <summary>
        /// 用户组
        /// </summary>
        public string UserGroup { get { return _userGroup; } set { _userGroup = value; } }
        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="client">客户端连接</param>
        public PwdChange(IClient client)
        {
            // InitializeComponent has to run first because RefreshLanguage writes to the labels
            // and buttons it creates; those controls are still null before it.
            InitializeComponent();
            _client = client;
            this.Icon = ProgramImage.Icon;
            // Replaces the designer's hard-coded Chinese captions with the current resource
            // strings.
            RefreshLanguage();
        }
        /// <summary>
        /// 刷新显示内容的语言
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.chgPwd;
            this.lblUserName.Text = Common.Resource.Resource.userName;
            this.lblOldPwd.Text = Common.Resource.Resource.pwd;
            this.lblNewPwd.Text = Common.Resource.Resource.newPwd;
            this.lblNewPwdCheck.Text = Common.Resource.Resource.newPwdConfirm;
            this.checkBoxShowPwd.Text = Common.Resource.Resource.showPwd;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
        }
        /// <summary>
        /// 是否显示密码控制框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            // A PasswordChar of '\0' turns masking off and '*' turns it on again; all three
            // password boxes are switched together so they always match the check box.
            if (this.checkBoxShowPwd.Checked == true)
            {
                this.txtOldPwd.PasswordChar = '\0';
                this.txtNewPwd.PasswordChar = '\0';
                this.txtNewPwdCheck.PasswordChar = '\0';
            }
            else
            {
                this.txtOldPwd.PasswordChar = '*';
                this.txtNewPwd.PasswordChar = '*';
                this.txtNewPwdCheck.PasswordChar = '*';
            }
        }
        /// <summary>
        /// 确认修改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The button and the Enter key both call OnOK, so both go through the same validation.
            this.OnOK();
        }
        /// <summary>
        /// 确认修改密码
        /// </summary>
        private void OnOK()
        {
            // 旧密码不能为空
            if (string.IsNullOrWhiteSpace(this.txtOldPwd.Text))
            {
                // Each check shows its message and returns, so only the first rule that fails is
                // reported and nothing is sent. Input made only of whitespace counts as empty.
                System.Windows.Forms.MessageBox.Show(Resource.pwdEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 新密码栏不能为空
            if (string.IsNullOrWhiteSpace(this.txtNewPwd.Text))
            {
                System.Windows.Forms.MessageBox.Show(Resource.newPwdEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 确认密码栏不能为空
            if (string.IsNullOrWhiteSpace(this.txtNewPwdCheck.Text))
            {
                System.Windows.Forms.MessageBox.Show(Resource.newPwdConfirmEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 旧密码输入错误
            if (this.txtOldPwd.Text != this._pwdOld)
            {
                // The typed text is compared with PwdOld as set by the caller, not with the
                // server. If PwdOld was never set it stays empty, and because the box cannot be
                // blank at this point, the check fails.
                System.Windows.Forms.MessageBox.Show(Resource.pwdErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // 确认密码输入错误
            if (this.txtNewPwdCheck.Text != this.txtNewPwd.Text)
            {
                // The comparison is ordinal and case-sensitive, so "Abc" against "abc" is
                // rejected.
                System.Windows.Forms.MessageBox.Show(Resource.newPwdNotSame, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The connection type picks the path. A client that is neither Client nor Client9
            // passes validation, sends nothing and still reaches the log line.
            if (_client is Client)
            {
                // The packet holds a list of user entries; here it carries a single chgOwnPwd
                // entry.
                BTSCS.PacketSetPopedom packageReq = new BTSCS.PacketSetPopedom();
                BTSCS.PacketSetPopedom.UserInfo UserInfo = new BTSCS.PacketSetPopedom.UserInfo();
                // 修改密码
                UserInfo.OperateType = BTSCS.PacketSetPopedom.UserInfo.type.chgOwnPwd;
                // Group, user name and new password are converted with StrChg.StrToByte; the
                // packet does not include the old password.
                UserInfo.UserGroup = StrChg.StrToByte(this._userGroup);
                UserInfo.User = StrChg.StrToByte(this.UserName);
				UserInfo.Pwd  = StrChg.StrToByte(this.txtNewPwd.Text);
                // The form itself is passed to SendSetPopedom along with the packet; on this path
                // OnOK neither closes the form nor logs out.
                packageReq.ListUserInfo.Add(UserInfo);
				(_client as Client).SendSetPopedom(packageReq, this);
            }
            else if(_client is Client9)
            {
                // Passes the stored PwdOld rather than the typed text; the earlier check has
                // already made the two equal.
                ChangePswWithSql(this.UserName,_pwdOld, this.txtNewPwd.Text);
            }
            // Runs whenever validation passes, before the result of the send or the update is
            // known, and the entry names only the user.
            LogFile.LogHit("修改用户密码：用户名：" + UserName);
        }

        /// <summary>
        /// 转义SQL字符串中的特殊字符
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Calling Replace on null would throw, so null is turned into an empty string.
            if (value == null)
            {
                return string.Empty;
            }
            // Backslashes and single quotes are each doubled, so a'b\c becomes a''b\\c inside the
            // quoted SQL literal.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 使用sql指令修改用户密码
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="oldPsw"></param>
        /// <param name="newPsw"></param>
        private void ChangePswWithSql(string userName, string oldPsw, string newPsw)
        {
            //根据密码登录查询相关信息
            string sql = "select * from userinfo where user_name='" + EscapeSql(userName) + "' and pass_word='" + EscapeSql(oldPsw) + "'";
            System.Data.DataView dataView = null;
            // MySqlHelper9 is used for Client9 connections and MySqlHelper otherwise; both take
            // the server address from the client.
            if (_client is Client9)
            {
                dataView = Common.MySqlHelper9.Execute(_client.SvrIP, sql);
            }
            else
            {
                dataView = Common.MySqlHelper.Execute(_client.SvrIP, sql, false);
            }
            //判断用户信息表中是否有此用户名的相关信息，有则继续，无则提示错误
            if (null == dataView || 0 == dataView.Count)
            {
                // A null result or zero rows means no row matched both the name and the old
                // password; this is reported as a wrong password and no update runs.
                System.Windows.Forms.MessageBox.Show(Resource.pwdErr, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            //更新新密码
            sql = "update userinfo set pass_word='" + EscapeSql(newPsw) + "' where user_name='" + EscapeSql(userName) + "' and pass_word='" + EscapeSql(oldPsw) + "'";
            // The update repeats the old-password condition, so it changes a row only if the pair
            // still matches when it runs; n receives the affected-row count.
            int n = 0;

            if (_client is Client9)
            {
                n = Common.MySqlHelper9.ExecuteNonQuery(_client.SvrIP, sql);
            }
            else
            {
                n = Common.MySqlHelper.ExecuteNonQuery(_client.SvrIP, sql);
            }

            //判断是否更新成功
            if (n <= 0)
            {
                // A count of zero or less is treated as failure; the form stays open and the
                // client is not logged out.
                System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.changePwdFailed);
                return;
            }
            // On success the client is logged out before the form closes.
            _client.LoginOut();
            this.Close();
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without sending a request or writing a log entry.
            this.Close();
        }


        /// <summary>
        /// 回车键按下事件
        /// </summary>
        /// <param name="sender">事件触发者</param>
        /// <param name="e">参数</param>
        private void txtUseName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // This handler is attached to the four text boxes and to the form, so Enter in any of
            // them submits.
            if (e.KeyCode == Keys.Enter)
            {
                this.OnOK();
            }
        }
        /// <summary>
        /// 清理界面资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal; base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PwdChange));
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.txtUseName = new CommonCtrl.LimitTextBox();
            this.txtOldPwd = new CommonCtrl.LimitTextBox();
            this.lblOldPwd = new DevComponents.DotNetBar.LabelX();
            this.txtNewPwd = new CommonCtrl.LimitTextBox();
            this.lblNewPwd = new DevComponents.DotNetBar.LabelX();
            this.txtNewPwdCheck = new CommonCtrl.LimitTextBox();
            this.lblNewPwdCheck = new DevComponents.DotNetBar.LabelX();
            this.checkBoxShowPwd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;//设置背景角度为方角
            this.lblUserName.Location = new System.Drawing.Point(66, 38);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(87, 18);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "用户名:";
            this.lblUserName.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtUseName
            // 
            this.txtUseName.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtUseName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUseName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUseName.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtUseName.Location = new System.Drawing.Point(164, 35);
            this.txtUseName.MaxLength = 40;
            this.txtUseName.Name = "txtUseName";
            this.txtUseName.ReadOnly = true;
            this.txtUseName.Size = new System.Drawing.Size(100, 23);
            this.txtUseName.TabIndex = 1;
            this.txtUseName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUseName.TextEncode")));
            this.txtUseName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // txtOldPwd
            // 
            this.txtOldPwd.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtOldPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOldPwd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOldPwd.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtOldPwd.Location = new System.Drawing.Point(164, 73);
            this.txtOldPwd.MaxLength = 40;
            this.txtOldPwd.Name = "txtOldPwd";
            this.txtOldPwd.PasswordChar = '*';
            this.txtOldPwd.Size = new System.Drawing.Size(100, 23);
            this.txtOldPwd.TabIndex = 3;
            this.txtOldPwd.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOldPwd.TextEncode")));
            this.txtOldPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // lblOldPwd
            // 
            this.lblOldPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;//设置背景角度为方角
            this.lblOldPwd.Location = new System.Drawing.Point(66, 76);
            this.lblOldPwd.Name = "lblOldPwd";
            this.lblOldPwd.Size = new System.Drawing.Size(87, 16);
            this.lblOldPwd.TabIndex = 2;
            this.lblOldPwd.Text = "密码:";
            this.lblOldPwd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtNewPwd
            // 
            this.txtNewPwd.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtNewPwd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNewPwd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNewPwd.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtNewPwd.Location = new System.Drawing.Point(164, 114);
            this.txtNewPwd.MaxLength = 40;
            this.txtNewPwd.Name = "txtNewPwd";
            this.txtNewPwd.PasswordChar = '*';
            this.txtNewPwd.Size = new System.Drawing.Size(100, 23);
            this.txtNewPwd.TabIndex = 5;
            this.txtNewPwd.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNewPwd.TextEncode")));
            this.txtNewPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // lblNewPwd
            // 
            this.lblNewPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;//设置背景角度为方角
            this.lblNewPwd.Location = new System.Drawing.Point(66, 117);
            this.lblNewPwd.Name = "lblNewPwd";
            this.lblNewPwd.Size = new System.Drawing.Size(87, 16);
            this.lblNewPwd.TabIndex = 4;
            this.lblNewPwd.Text = "新密码:";
            this.lblNewPwd.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtNewPwdCheck
            // 
            this.txtNewPwdCheck.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtNewPwdCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNewPwdCheck.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNewPwdCheck.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtNewPwdCheck.Location = new System.Drawing.Point(164, 154);
            this.txtNewPwdCheck.MaxLength = 40;
            this.txtNewPwdCheck.Name = "txtNewPwdCheck";
            this.txtNewPwdCheck.PasswordChar = '*';
            this.txtNewPwdCheck.Size = new System.Drawing.Size(100, 23);
            this.txtNewPwdCheck.TabIndex = 7;
            this.txtNewPwdCheck.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNewPwdCheck.TextEncode")));
            this.txtNewPwdCheck.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // lblNewPwdCheck
            // 
            this.lblNewPwdCheck.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;//设置背景角度为方角
            this.lblNewPwdCheck.Location = new System.Drawing.Point(10, 154);
            this.lblNewPwdCheck.Name = "lblNewPwdCheck";
            this.lblNewPwdCheck.Size = new System.Drawing.Size(143, 16);
            this.lblNewPwdCheck.TabIndex = 6;
            this.lblNewPwdCheck.Text = "确认新密码：";
            this.lblNewPwdCheck.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // checkBoxShowPwd
            // 
            this.checkBoxShowPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;//设置背景角度为方角
            this.checkBoxShowPwd.Location = new System.Drawing.Point(265, 153);
            this.checkBoxShowPwd.Name = "checkBoxShowPwd";
            this.checkBoxShowPwd.Size = new System.Drawing.Size(124, 23);
            this.checkBoxShowPwd.Style = eDotNetBarStyle.Metro;
            this.checkBoxShowPwd.TabIndex = 8;
            this.checkBoxShowPwd.Text = "显示密码";
            this.checkBoxShowPwd.CheckedChanged += new System.EventHandler(this.checkBoxShowPwd_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(98, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(210, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PwdChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(386, 264);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.checkBoxShowPwd);
            this.Controls.Add(this.txtNewPwdCheck);
            this.Controls.Add(this.lblNewPwdCheck);
            this.Controls.Add(this.txtNewPwd);
            this.Controls.Add(this.lblNewPwd);
            this.Controls.Add(this.txtOldPwd);
            this.Controls.Add(this.lblOldPwd);
            this.Controls.Add(this.txtUseName);
            this.Controls.Add(this.lblUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PwdChange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "密码更改";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUseName_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
