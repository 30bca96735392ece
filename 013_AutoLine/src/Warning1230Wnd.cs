/*
 * Top-most warning dialog that shows WarningString in a large red label and lets the user choose
 * between the send action and ignoring. The send button asks for confirmation first. Yes closes
 * with DialogResult.OK, and Ignore closes with DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AutoLine
{
    public class Warning1230Wnd : Form
    {
        private string warningString;
        private IContainer components;
        private Label lblWarning;
        private Button btnSend1230;
        private Button btnIgnore;
        /// <summary>
        /// Read only when the form is first shown, so set it before Show or ShowDialog, because
        /// later changes do not update the label.
        /// </summary>
        public string WarningString
        {
            get
            {
                return warningString;
            }
            set
            {
                warningString = value;
            }
        }
        public Warning1230Wnd()
        {
            InitializeComponent();
            RefreshLanguage();
        }
        /// <summary>
        /// 刷新语言
        /// </summary>
        public void RefreshLanguage()
        {
            btnSend1230.Text = Common.Resource.Resource.enableSprinkler;
            btnIgnore.Text = Common.Resource.Resource.Ignore;
            this.Text = Common.Resource.Resource.warning;
        }

        private void btnSend1230_Click(object sender, EventArgs e)
        {
            // Answering No leaves the dialog open with no result set, so the user can still choose
            // Ignore.
            if (MessageBox.Show(Common.Resource.Resource.SureToSend1230, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btnIgnore_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void Warning1230Wnd_Shown(object sender, EventArgs e)
        {
            // Copying the text here rather than in the constructor lets callers assign
            // WarningString after construction.
            lblWarning.Text = WarningString;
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
            this.lblWarning = new Label();
            this.btnSend1230 = new Button();
            this.btnIgnore = new Button();
            this.SuspendLayout();
            // 
            // lblWarning
            // 
            this.lblWarning.BackColor = SystemColors.Control;
            this.lblWarning.Font = new Font("宋体", 42F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblWarning.ForeColor = Color.Red;
            this.lblWarning.Location = new Point(13, 13);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new Size(749, 268);
            this.lblWarning.TabIndex = 0;
            this.lblWarning.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnSend1230
            // 
            this.btnSend1230.AccessibleRole = AccessibleRole.PushButton;
            this.btnSend1230.Location = new Point(188, 294);
            this.btnSend1230.Name = "btnSend1230";
            this.btnSend1230.Size = new Size(75, 23);
            this.btnSend1230.TabIndex = 13;
            this.btnSend1230.Text = "启用喷淋";
            this.btnSend1230.Click += new EventHandler(this.btnSend1230_Click);
            // 
            // btnIgnore
            // 
            this.btnIgnore.AccessibleRole = AccessibleRole.PushButton;
            this.btnIgnore.Location = new Point(514, 294);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new Size(75, 23);
            this.btnIgnore.TabIndex = 13;
            this.btnIgnore.Text = "忽略";
            this.btnIgnore.Click += new EventHandler(this.btnIgnore_Click);
            // 
            // Warning1230Wnd
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(774, 329);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.btnSend1230);
            this.Name = "Warning1230Wnd";
            this.Text = "警告";
            this.TopMost = true;
            this.Shown += new EventHandler(this.Warning1230Wnd_Shown);
            this.ResumeLayout(false);
        }
    }
}
