/*
 * A read-only window that shows a saved configuration text, headed by the history label and the
 * file name.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;
using Common.Resource;


namespace AutoLine.NegativePressCali
{
    public class ShowConfigWnd : Form
    {
        private IContainer components = null;

        private TextBox txtConfig;

        /// <summary>
        /// 
        /// </summary>
        /// <param name="height"></param>
        public ShowConfigWnd(int height)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            // Set after InitializeComponent, so it replaces the height from the designer layout
            // with the caller's value.
            this.Height = height;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="strConfig"></param>
        /// <param name="strFileName"></param>
        public void HistoryConfig(String strConfig, String strFileName)
        {
            this.Text = Resource.Resource.HisConfig;
            // The header line is written first with =, and the configuration is appended after it.
            txtConfig.Text = String.Format("{0}：{1}\r\n", Resource.Resource.history, strFileName);
            txtConfig.Text += strConfig;
            // Clears any selection so the text is not shown highlighted when the window opens.
            txtConfig.SelectionLength = 0;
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
            this.txtConfig = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtConfig
            // 
            this.txtConfig.BackColor = System.Drawing.SystemColors.Control;
            this.txtConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConfig.Location = new System.Drawing.Point(0, 0);
            this.txtConfig.Multiline = true;
            this.txtConfig.Name = "txtConfig";
            this.txtConfig.ReadOnly = true;
            this.txtConfig.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtConfig.Size = new System.Drawing.Size(315, 262);
            this.txtConfig.TabIndex = 0;
            // 
            // ShowConfigWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.ClientSize = new System.Drawing.Size(315, 262);
            this.Controls.Add(this.txtConfig);
            this.Name = "ShowConfigWnd";
            this.Text = "ShowConfigWnd";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
