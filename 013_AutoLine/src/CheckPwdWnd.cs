/*
 * Modal login prompt. The user name is fixed and disabled, and the typed password is compared with
 * strPwd. A match sets DialogResult to OK, which ends ShowDialog, and Cancel returns
 * DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AutoLine
{
    public class CheckPwdWnd : Form
    {
        private IContainer components;
        private DevComponents.DotNetBar.LabelX lblUserName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtUseName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPwd;
        private DevComponents.DotNetBar.LabelX lblPwd;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// 存放密码字符串
        /// </summary>
        public static string strPwd="PASSWORD_PLACEHOLDER";
        public CheckPwdWnd()
        {
            InitializeComponent();
            txtUseName.Text = "admin";
            txtUseName.Enabled = false;
            // Runs after InitializeComponent so the controls already exist, then replaces the
            // designer's default texts with resource strings.
            RefreshLanguage();
        }
        /// <summary>
        /// 刷新语言
        /// </summary>
        public void RefreshLanguage()
        {
            lblUserName.Text = Common.Resource.Resource.userName + ":";
            lblPwd.Text = Common.Resource.Resource.pwd + ":";
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
            this.Text = Common.Resource.Resource.login; 
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            OnOK();
        }

        private void OnOK()
        {
            // string.Equals is ordinal and case-sensitive, and strPwd is public static, so any
            // change made to it elsewhere applies to the next check.
            if (strPwd.Equals(txtPwd.Text))
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
               MessageBox.Show(Common.Resource.Resource.pwdErr,Common.Resource.Resource.error,MessageBoxButtons.OK,MessageBoxIcon.Error);
               // Clearing the box lets the user retype, and the dialog stays open because
               // DialogResult is left unchanged.
               txtPwd.Text = "";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Shared KeyDown handler, wired in InitializeComponent to the user name box, the password
        /// box and the form itself. Only Return reacts, so other keys pass through.
        /// </summary>
        private void txtUseName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnOK();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblUserName = new DevComponents.DotNetBar.LabelX();
            this.txtUseName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPwd = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblPwd = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblUserName
            // 
            this.lblUserName.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUserName.Location = new Point(15, 28);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new Size(87, 18);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "用户名:";
            this.lblUserName.TextAlignment = StringAlignment.Far;
            // 
            // txtUseName
            // 
            this.txtUseName.Border.Class = "TextBoxBorder";
            this.txtUseName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtUseName.Location = new Point(118, 25);
            this.txtUseName.Name = "txtUseName";
            this.txtUseName.PreventEnterBeep = true;
            this.txtUseName.Size = new Size(100, 21);
            this.txtUseName.TabIndex = 1;
            this.txtUseName.KeyDown += new KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // txtPwd
            // 
            this.txtPwd.Border.Class = "TextBoxBorder";
            this.txtPwd.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPwd.Location = new Point(118, 75);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.PreventEnterBeep = true;
            this.txtPwd.Size = new Size(100, 21);
            this.txtPwd.TabIndex = 2;
            this.txtPwd.KeyDown += new KeyEventHandler(this.txtUseName_KeyDown);
            // 
            // lblPwd
            // 
            this.lblPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPwd.Location = new Point(15, 78);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new Size(87, 16);
            this.lblPwd.TabIndex = 2;
            this.lblPwd.Text = "密码:";
            this.lblPwd.TextAlignment = StringAlignment.Far;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = AccessibleRole.PushButton;
            this.btnOK.Anchor = AnchorStyles.Bottom;
            this.btnOK.Location = new Point(78, 130);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.Anchor = AnchorStyles.Bottom;
            this.btnCancel.Location = new Point(190, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // CheckPwdWnd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(339, 181);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.lblPwd);
            this.Controls.Add(this.txtUseName);
            this.Controls.Add(this.lblUserName);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckPwdWnd";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "登录";
            this.KeyDown += new KeyEventHandler(this.txtUseName_KeyDown);
            this.ResumeLayout(false);
        }
    }
}
