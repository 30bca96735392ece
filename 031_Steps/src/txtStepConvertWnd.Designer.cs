namespace Steps
{
    partial class TxtStepConvertWnd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelHead = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuItem_file = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_openFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_SaveFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_saveAsFile = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_save = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_check = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_clear = new System.Windows.Forms.ToolStripMenuItem();
            this.panelTxt = new System.Windows.Forms.Panel();
            this.txtbox_script = new System.Windows.Forms.RichTextBox();
            this.panelRowNumber = new CommonCtrl.PanelRichTextBoxRowNumber();
            this.panelHead.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panelTxt.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHead
            // 
            this.panelHead.Controls.Add(this.menuStrip1);
            this.panelHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHead.Location = new System.Drawing.Point(0, 0);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new System.Drawing.Size(806, 25);
            this.panelHead.TabIndex = 0;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_file,
            this.menuItem_save,
            this.menuItem_check,
            this.menuItem_clear});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(806, 25);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menuItem_file
            // 
            this.menuItem_file.Checked = true;
            this.menuItem_file.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuItem_file.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_openFile,
            this.menuItem_SaveFile,
            this.menuItem_saveAsFile});
            this.menuItem_file.Name = "menuItem_file";
            this.menuItem_file.Size = new System.Drawing.Size(44, 21);
            this.menuItem_file.Text = "文件";
            this.menuItem_file.DropDownOpening += new System.EventHandler(this.menuItem_file_DropDownOpening);
            // 
            // menuItem_openFile
            // 
            this.menuItem_openFile.Name = "menuItem_openFile";
            this.menuItem_openFile.Size = new System.Drawing.Size(180, 22);
            this.menuItem_openFile.Text = "打开";
            this.menuItem_openFile.Click += new System.EventHandler(this.menuItem_openFile_Click);
            // 
            // menuItem_SaveFile
            // 
            this.menuItem_SaveFile.Name = "menuItem_SaveFile";
            this.menuItem_SaveFile.Size = new System.Drawing.Size(180, 22);
            this.menuItem_SaveFile.Text = "保存";
            this.menuItem_SaveFile.Click += new System.EventHandler(this.menuItem_SaveFile_Click);
            // 
            // menuItem_saveAsFile
            // 
            this.menuItem_saveAsFile.Name = "menuItem_saveAsFile";
            this.menuItem_saveAsFile.Size = new System.Drawing.Size(180, 22);
            this.menuItem_saveAsFile.Text = "另存为";
            this.menuItem_saveAsFile.Click += new System.EventHandler(this.menuItem_saveAsFile_Click);
            // 
            // menuItem_save
            // 
            this.menuItem_save.Name = "menuItem_save";
            this.menuItem_save.Size = new System.Drawing.Size(44, 21);
            this.menuItem_save.Text = "保存";
            this.menuItem_save.Click += new System.EventHandler(this.menuItem_save_Click);
            // 
            // menuItem_check
            // 
            this.menuItem_check.Name = "menuItem_check";
            this.menuItem_check.Size = new System.Drawing.Size(44, 21);
            this.menuItem_check.Text = "校验";
            this.menuItem_check.Click += new System.EventHandler(this.menuItem_check_Click);
            // 
            // menuItem_clear
            // 
            this.menuItem_clear.Name = "menuItem_clear";
            this.menuItem_clear.Size = new System.Drawing.Size(44, 21);
            this.menuItem_clear.Text = "清空";
            this.menuItem_clear.Click += new System.EventHandler(this.menuItem_clear_Click);
            // 
            // panelTxt
            // 
            this.panelTxt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTxt.Controls.Add(this.txtbox_script);
            this.panelTxt.Controls.Add(this.panelRowNumber);
            this.panelTxt.Location = new System.Drawing.Point(0, 25);
            this.panelTxt.Name = "panelTxt";
            this.panelTxt.Size = new System.Drawing.Size(806, 552);
            this.panelTxt.TabIndex = 1;
            // 
            // txtbox_script
            // 
            this.txtbox_script.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtbox_script.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtbox_script.DetectUrls = false;
            this.txtbox_script.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtbox_script.Location = new System.Drawing.Point(40, 0);
            this.txtbox_script.Name = "txtbox_script";
            this.txtbox_script.Size = new System.Drawing.Size(766, 552);
            this.txtbox_script.TabIndex = 1;
            this.txtbox_script.Text = "";
            this.txtbox_script.WordWrap = false;
            this.txtbox_script.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtbox_script_KeyDown);
            // 
            // panelRowNumber
            // 
            this.panelRowNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelRowNumber.BackColor = System.Drawing.SystemColors.Window;
            this.panelRowNumber.BindRichText = this.txtbox_script;
            this.panelRowNumber.BorderColor = System.Drawing.Color.LightGray;
            this.panelRowNumber.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.panelRowNumber.ForeColor = System.Drawing.SystemColors.WindowText;
            this.panelRowNumber.Location = new System.Drawing.Point(0, 0);
            this.panelRowNumber.Name = "panelRowNumber";
            this.panelRowNumber.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.panelRowNumber.Size = new System.Drawing.Size(40, 552);
            this.panelRowNumber.TabIndex = 0;
            // 
            // TxtStepConvertWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(806, 577);
            this.Controls.Add(this.panelTxt);
            this.Controls.Add(this.panelHead);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(300, 300);
            this.Name = "TxtStepConvertWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TxtStepConvertWnd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TxtStepConvertWnd_FormClosing);
            this.Load += new System.EventHandler(this.TxtStepConvertWnd_Load);
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panelTxt.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelHead;
        private System.Windows.Forms.Panel panelTxt;
        private CommonCtrl.PanelRichTextBoxRowNumber panelRowNumber;
        private System.Windows.Forms.RichTextBox txtbox_script;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem menuItem_save;
        private System.Windows.Forms.ToolStripMenuItem menuItem_check;
        private System.Windows.Forms.ToolStripMenuItem menuItem_clear;
        private System.Windows.Forms.ToolStripMenuItem menuItem_file;
        private System.Windows.Forms.ToolStripMenuItem menuItem_openFile;
        private System.Windows.Forms.ToolStripMenuItem menuItem_SaveFile;
        private System.Windows.Forms.ToolStripMenuItem menuItem_saveAsFile;

    }
}
