/*
 * Red confirmation dialog that asks whether there really is a fire before spraying. The caller
 * fills strTip, strWarn and bPicShow, shows the form and then reads DialogResult. Yes is returned
 * only after UserLogin.CheckPwd passes for the SendFire right, and UserName then holds the current
 * user. No closes the dialog without any check.
 */
using Common;
using CommonCtrl;
using Network;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCell352.FireAlarm1230
{
    public class ManualSprayOK : Form
    {
        private Client _client;
        private SysConfigParam _sysConfig;
        public string strTip = string.Empty;
        /// <summary>
        /// Leaving this empty hides the warning label when the form loads.
        /// </summary>
        public string strWarn = string.Empty;
        public bool bPicShow = false;
        /// <summary>
        /// Filled with the current user's name when the spray is confirmed, and read through
        /// UserName.
        /// </summary>
        string strName = string.Empty;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.Label lblWarn;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.PictureBox picFire;


        public string UserName
        {
            get { return strName; }
            set { strName = value; }
        }
        public ManualSprayOK(Client client, SysConfigParam sysConfig)
        {
            InitializeComponent();
            _client = client;
            _sysConfig = sysConfig;
        }

        /// <summary>
        /// InitShow runs first because RefreshLanguage looks at lblWarn.Visible to decide whether
        /// to copy strWarn.
        /// </summary>
        private void ManualSprayOK_Load(object sender, EventArgs e)
        {
            InitShow();
            RefreshLanguage();
        }

        private void InitShow()
        {
            if (string.IsNullOrWhiteSpace(strWarn))
            {
                this.lblWarn.Visible = false;
            }
            this.picFire.Visible = bPicShow;
        }

        private void RefreshLanguage()
        {
            this.lblTip.Text = this.strTip;
            if (this.lblWarn.Visible)
            {
                this.lblWarn.Text = this.strWarn;
            }

            this.lblTip.Text = Common.Resource.Resource.sprayConfirm;
            this.btnOK.Text = Common.Resource.Resource.yes;
            this.btnNo.Text = Common.Resource.Resource.no;
            this.Text = Common.Resource.Resource.fire;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // If the password check fails, the method returns without setting DialogResult, so the
            // dialog stays open.
            if (!UserLogin.CheckPwd(_client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.SendFire))
            {
                return;
            }
            //开启火警
            strName = _client.CurrUserName;
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();
        }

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
            this.lblTip = new System.Windows.Forms.Label();
            this.lblWarn = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnNo = new System.Windows.Forms.Button();
            this.picFire = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picFire)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.Location = new System.Drawing.Point(120, 92);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(373, 29);
            this.lblTip.TabIndex = 0;
            this.lblTip.Text = "请确认现场是否存在火情？";
            // 
            // lblWarn
            // 
            this.lblWarn.AutoSize = true;
            this.lblWarn.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWarn.Location = new System.Drawing.Point(118, 151);
            this.lblWarn.Name = "lblWarn";
            this.lblWarn.Size = new System.Drawing.Size(535, 20);
            this.lblWarn.TabIndex = 1;
            this.lblWarn.Text = "(警告：请务必确认后再操作，否则灭火系统会被误释放)";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(122, 217);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(116, 49);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "是";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnNo
            // 
            this.btnNo.Location = new System.Drawing.Point(386, 217);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(116, 49);
            this.btnNo.TabIndex = 3;
            this.btnNo.Text = "否";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // picFire
            // 
            this.picFire.Image = BTS.Properties.Resources.火68;
            this.picFire.Location = new System.Drawing.Point(36, 68);
            this.picFire.Name = "picFire";
            this.picFire.Size = new System.Drawing.Size(68, 82);
            this.picFire.TabIndex = 5;
            this.picFire.TabStop = false;
            // 
            // ManualSprayOK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Red;
            this.ClientSize = new System.Drawing.Size(672, 337);
            this.ControlBox = false;
            this.Controls.Add(this.picFire);
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblWarn);
            this.Controls.Add(this.lblTip);
            this.Name = "ManualSprayOK";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "火警";
            this.Load += new System.EventHandler(this.ManualSprayOK_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picFire)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
