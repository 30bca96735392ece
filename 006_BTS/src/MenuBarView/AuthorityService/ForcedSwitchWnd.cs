/*
 * A modal dialog accepts a switch code and closes with DialogResult.OK only when the code matches
 * a value derived from the current local date. The constructor fills in the icon and localized
 * texts after InitializeComponent creates the controls. Clicking the button rejects blank input,
 * then asks ForceSwitchCode to compare the text, and shows a success or error message box. The
 * caller reads DialogResult to learn whether the switch was accepted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace BTS.MenuBarView.AuthorityService
{
    /// <summary>
    /// ForcedSwitchWnd
    /// </summary>
    ///<example>
    /// 无
    /// </example>
    public class ForcedSwitchWnd : Form
    {
        private System.ComponentModel.IContainer components;

        public ForcedSwitchWnd()
        {
            // This must run first, because the lines below write to controls that
            // InitializeComponent creates; before it those fields are null and the assignments
            // would throw.
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            lblToggleCodePrompt.Text = Common.Resource.Resource.ToggleCodePrompt;
            lblMandatorySwitchingCode.Text = Common.Resource.Resource.MandatorySwitchingCode + ":";
            this.Text = Common.Resource.Resource.ForcedSwitching;
            btnChange.Text = Common.Resource.Resource.ForcedSwitching;
        }

        /// <summary>
        /// Returns true when the typed text equals any of three numbers built from DateTime.Now:
        /// the yyyyMMdd, yyyyMM or yyyy digits, each parsed as Int64 and multiplied by its own
        /// constant. Matching is exact string equality, so surrounding spaces or leading zeros
        /// fail. Since the month and year forms are also accepted, a matching code stays valid for
        /// the whole month or year, not only the day.
        /// </summary>
        private bool ForceSwitchCode()
        {
            bool RetValue = false;

            DateTime dt = DateTime.Now;
            string day = (Convert.ToInt64(dt.ToString("yyyyMMdd")) * 1995).ToString();
            string month = (Convert.ToInt64(dt.ToString("yyyyMM")) * 2018).ToString();
            string year = (Convert.ToInt64(dt.ToString("yyyy")) * 19491001).ToString();
            if (day == txtChange.Text)
            {
                RetValue = true;
            }
            else if (month == txtChange.Text)
            {
                RetValue = true;
            }
            else if (year == txtChange.Text)
            {
                RetValue = true;
            }
            return RetValue;
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only input is rejected here, before any comparison runs.
            if (string.IsNullOrWhiteSpace(txtChange.Text))
            {
                MessageBox.Show(Common.Resource.Resource.codeNoEmpty + "!", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (ForceSwitchCode())
            {
                MessageBox.Show(Common.Resource.Resource.SuccessfulHandover + "！", Common.Resource.Resource.ok, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Setting DialogResult makes ShowDialog return OK to the caller; on a wrong code
                // the form stays open so the user can retry.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show(Common.Resource.Resource.InvalidCode + "！", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }



        #region Windows Form Designer generated code
        /// <summary>
        /// 4.4-释放资源
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblToggleCodePrompt = new System.Windows.Forms.Label();
            this.lblMandatorySwitchingCode = new System.Windows.Forms.Label();
            this.txtChange = new System.Windows.Forms.TextBox();
            this.btnChange = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblToggleCodePrompt
            // 
            this.lblToggleCodePrompt.AutoSize = true;
            this.lblToggleCodePrompt.ForeColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.lblToggleCodePrompt.Location = new System.Drawing.Point(41, 12);
            this.lblToggleCodePrompt.MaximumSize = new System.Drawing.Size(400, 0);
            this.lblToggleCodePrompt.Name = "lblToggleCodePrompt";
            this.lblToggleCodePrompt.Size = new System.Drawing.Size(389, 24);
            this.lblToggleCodePrompt.TabIndex = 0;
            this.lblToggleCodePrompt.Text = "如果遇到无法切回本机模式的情况，请联系供应商，获取切换码，进行强制切换，谢谢合作！";
            // 
            // lblMandatorySwitchingCode
            // 
            this.lblMandatorySwitchingCode.AutoSize = true;
            this.lblMandatorySwitchingCode.ForeColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.lblMandatorySwitchingCode.Location = new System.Drawing.Point(41, 55);
            this.lblMandatorySwitchingCode.Name = "lblMandatorySwitchingCode";
            this.lblMandatorySwitchingCode.Size = new System.Drawing.Size(77, 12);
            this.lblMandatorySwitchingCode.TabIndex = 1;
            this.lblMandatorySwitchingCode.Text = "强制切换码：";
            // 
            // txtChange
            // 
            this.txtChange.Location = new System.Drawing.Point(198, 52);
            this.txtChange.Name = "txtChange";
            this.txtChange.Size = new System.Drawing.Size(232, 21);
            this.txtChange.TabIndex = 2;
            // 
            // btnChange
            // 
            this.btnChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChange.Location = new System.Drawing.Point(326, 86);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(104, 26);
            this.btnChange.TabIndex = 13;
            this.btnChange.Text = "强制切换";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // ForcedSwitchWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(478, 120);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.txtChange);
            this.Controls.Add(this.lblMandatorySwitchingCode);
            this.Controls.Add(this.lblToggleCodePrompt);
            this.Name = "ForcedSwitchWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ForcedSwitchWnd";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private System.Windows.Forms.Label lblToggleCodePrompt;
        private System.Windows.Forms.Label lblMandatorySwitchingCode;
        private System.Windows.Forms.TextBox txtChange;
        private System.Windows.Forms.Button btnChange;
        #endregion
    }
}
