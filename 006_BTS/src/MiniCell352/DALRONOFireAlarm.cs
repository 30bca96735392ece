/*
 * Shows a topmost, red fire-alarm prompt that the user can only dismiss with its OK button,
 * because the control box is turned off. The constructor loads localized texts from the resource
 * strings. The Load handler then puts strTip into the warning label, so the caller must set strTip
 * before showing the form. Otherwise the label is left empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Common.Resource;

namespace BTS.MiniCell352
{
    public class DALRONOFireAlarm : Form
    {
        public int nLevel;

        private IContainer components = null;

        private Button btnOK;

        private Label lblWarn;

        private Label lblTip;

        /// <summary>
        /// Replaces the localized warning text when the form loads. The empty default blanks the
        /// label.
        /// </summary>
        public string strTip = string.Empty;

        public DALRONOFireAlarm()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            btnOK.Text = Common.Resource.Resource.ok;
            lblWarn.Text = Common.Resource.Resource.dalronoFireAlarmTip;
            lblTip.Text = Common.Resource.Resource.fireConfirm;
            Text = Common.Resource.Resource.firePrompt;
        }

        private void DALRONOFireAlarm_Load(object sender, EventArgs e)
        {
            lblWarn.Text = strTip;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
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
            btnOK = new Button();
            lblWarn = new Label();
            lblTip = new Label();
            SuspendLayout();
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new Point(662, 389);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(116, 49);
            btnOK.TabIndex = 8;
            btnOK.Text = "确认关闭";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            lblWarn.Anchor = AnchorStyles.None;
            lblWarn.AutoSize = true;
            lblWarn.Font = new Font("宋体", 15f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblWarn.Location = new Point(174, 209);
            lblWarn.Name = "lblWarn";
            lblWarn.Size = new Size(535, 20);
            lblWarn.TabIndex = 7;
            lblWarn.Text = "(警告：请务必确认后再操作，否则灭火系统会被误释放)";
            lblTip.Anchor = AnchorStyles.None;
            lblTip.AutoSize = true;
            lblTip.Font = new Font("宋体", 21.75f, FontStyle.Bold, GraphicsUnit.Point, 134);
            lblTip.Location = new Point(176, 150);
            lblTip.Name = "lblTip";
            lblTip.Size = new Size(373, 29);
            lblTip.TabIndex = 6;
            lblTip.Text = "请确认现场是否存在火情？";
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Red;
            ClientSize = new Size(800, 450);
            ControlBox = false;
            Controls.Add(btnOK);
            Controls.Add(lblWarn);
            Controls.Add(lblTip);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "DALRONOFireAlarm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "消防提示";
            TopMost = true;
            Load += new EventHandler(DALRONOFireAlarm_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
