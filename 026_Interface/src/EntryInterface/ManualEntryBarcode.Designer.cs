namespace Interface.EntryInterface
{
    partial class ManualEntryBarcode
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualEntryBarcode));
            this.lblGeneratingPosition = new System.Windows.Forms.Label();
            this.dataGridViewBarcodeGeneration = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAutoBarcode = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBarCode = new CommonCtrl.PanelExBorder();
            this.ckbAntiCode = new System.Windows.Forms.CheckBox();
            this.sliderFormSize = new DevComponents.DotNetBar.Controls.Slider();
            this.btnSaveBarcode = new System.Windows.Forms.Button();
            this.chkRetest = new System.Windows.Forms.CheckBox();
            this.txtLengthJudgment = new CommonCtrl.LimitTextBox();
            this.chkLengthJudgment = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBarcodeGeneration)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.panelBarCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblGeneratingPosition
            // 
            this.lblGeneratingPosition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblGeneratingPosition.AutoSize = true;
            this.lblGeneratingPosition.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.lblGeneratingPosition.Location = new System.Drawing.Point(10, 435);
            this.lblGeneratingPosition.Name = "lblGeneratingPosition";
            this.lblGeneratingPosition.Size = new System.Drawing.Size(101, 12);
            this.lblGeneratingPosition.TabIndex = 24;
            this.lblGeneratingPosition.Text = "生成位置fixture1";
            // 
            // dataGridViewBarcodeGeneration
            // 
            this.dataGridViewBarcodeGeneration.AllowUserToAddRows = false;
            this.dataGridViewBarcodeGeneration.AllowUserToResizeRows = false;
            this.dataGridViewBarcodeGeneration.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBarcodeGeneration.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewBarcodeGeneration.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewBarcodeGeneration.EnableHeadersVisualStyles = false;
            this.dataGridViewBarcodeGeneration.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewBarcodeGeneration.HighlightSelectedColumnHeaders = false;
            this.dataGridViewBarcodeGeneration.Location = new System.Drawing.Point(12, 67);
            this.dataGridViewBarcodeGeneration.Name = "dataGridViewBarcodeGeneration";
            this.dataGridViewBarcodeGeneration.PaintEnhancedSelection = false;
            this.dataGridViewBarcodeGeneration.RowHeadersVisible = false;
            this.dataGridViewBarcodeGeneration.RowHeadersWidth = 40;
            this.dataGridViewBarcodeGeneration.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewBarcodeGeneration.RowTemplate.Height = 23;
            this.dataGridViewBarcodeGeneration.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewBarcodeGeneration.Size = new System.Drawing.Size(963, 354);
            this.dataGridViewBarcodeGeneration.TabIndex = 10;
            this.dataGridViewBarcodeGeneration.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewBarcodeGeneration_CellValidating);
            this.dataGridViewBarcodeGeneration.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBarcodeGeneration_CellValueChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAutoBarcode});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // MenuItemAutoBarcode
            // 
            this.MenuItemAutoBarcode.Name = "MenuItemAutoBarcode";
            this.MenuItemAutoBarcode.Size = new System.Drawing.Size(148, 22);
            this.MenuItemAutoBarcode.Text = "批量生成条码";
            this.MenuItemAutoBarcode.Click += new System.EventHandler(this.MenuItemAutoBarcode_Click);
            // 
            // panelBarCode
            // 
            this.panelBarCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBarCode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.panelBarCode.Controls.Add(this.ckbAntiCode);
            this.panelBarCode.Controls.Add(this.sliderFormSize);
            this.panelBarCode.Controls.Add(this.btnSaveBarcode);
            this.panelBarCode.Controls.Add(this.chkRetest);
            this.panelBarCode.Controls.Add(this.txtLengthJudgment);
            this.panelBarCode.Controls.Add(this.chkLengthJudgment);
            this.panelBarCode.Location = new System.Drawing.Point(12, 15);
            this.panelBarCode.Name = "panelBarCode";
            this.panelBarCode.Size = new System.Drawing.Size(963, 46);
            this.panelBarCode.TabIndex = 23;
            // 
            // ckbAntiCode
            // 
            this.ckbAntiCode.AutoSize = true;
            this.ckbAntiCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.ckbAntiCode.Location = new System.Drawing.Point(96, 16);
            this.ckbAntiCode.Name = "ckbAntiCode";
            this.ckbAntiCode.Size = new System.Drawing.Size(72, 16);
            this.ckbAntiCode.TabIndex = 26;
            this.ckbAntiCode.Text = "条码重复";
            this.ckbAntiCode.UseVisualStyleBackColor = true;
            this.ckbAntiCode.CheckedChanged += new System.EventHandler(this.ckbAntiCode_CheckedChanged);
            // 
            // sliderFormSize
            // 
            this.sliderFormSize.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.sliderFormSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderFormSize.ForeColor = System.Drawing.Color.Black;
            this.sliderFormSize.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Right;
            this.sliderFormSize.LabelWidth = 50;
            this.sliderFormSize.Location = new System.Drawing.Point(390, 11);
            this.sliderFormSize.Maximum = 200;
            this.sliderFormSize.Minimum = 10;
            this.sliderFormSize.Name = "sliderFormSize";
            this.sliderFormSize.Size = new System.Drawing.Size(225, 23);
            this.sliderFormSize.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.sliderFormSize.TabIndex = 25;
            this.sliderFormSize.Text = "100%";
            this.sliderFormSize.Value = 100;
            this.sliderFormSize.ValueChanged += new System.EventHandler(this.sliderFormSize_ValueChanged);
            // 
            // btnSaveBarcode
            // 
            this.btnSaveBarcode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveBarcode.Location = new System.Drawing.Point(793, 3);
            this.btnSaveBarcode.Name = "btnSaveBarcode";
            this.btnSaveBarcode.Size = new System.Drawing.Size(167, 40);
            this.btnSaveBarcode.TabIndex = 25;
            this.btnSaveBarcode.Text = "保存条码";
            this.btnSaveBarcode.Click += new System.EventHandler(this.btnSaveBarcode_Click);
            // 
            // chkRetest
            // 
            this.chkRetest.AutoSize = true;
            this.chkRetest.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.chkRetest.Location = new System.Drawing.Point(21, 16);
            this.chkRetest.Name = "chkRetest";
            this.chkRetest.Size = new System.Drawing.Size(48, 16);
            this.chkRetest.TabIndex = 11;
            this.chkRetest.Text = "复测";
            this.chkRetest.UseVisualStyleBackColor = true;
            // 
            // txtLengthJudgment
            // 
            this.txtLengthJudgment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLengthJudgment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLengthJudgment.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLengthJudgment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLengthJudgment.Location = new System.Drawing.Point(275, 11);
            this.txtLengthJudgment.MaxLength = 200;
            this.txtLengthJudgment.Min = 1D;
            this.txtLengthJudgment.Name = "txtLengthJudgment";
            this.txtLengthJudgment.Size = new System.Drawing.Size(73, 23);
            this.txtLengthJudgment.TabIndex = 20;
            this.txtLengthJudgment.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLengthJudgment.TextEncode")));
            this.txtLengthJudgment.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.txtLengthJudgment.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLengthJudgment_KeyPress);
            this.txtLengthJudgment.Leave += new System.EventHandler(this.txtLengthJudgment_Leave);
            // 
            // chkLengthJudgment
            // 
            this.chkLengthJudgment.AutoSize = true;
            this.chkLengthJudgment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.chkLengthJudgment.Location = new System.Drawing.Point(189, 14);
            this.chkLengthJudgment.Name = "chkLengthJudgment";
            this.chkLengthJudgment.Size = new System.Drawing.Size(72, 16);
            this.chkLengthJudgment.TabIndex = 19;
            this.chkLengthJudgment.Text = "长度判断";
            this.chkLengthJudgment.UseVisualStyleBackColor = true;
            this.chkLengthJudgment.CheckedChanged += new System.EventHandler(this.chkLengthJudgment_CheckedChanged);
            // 
            // ManualEntryBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(984, 462);
            this.Controls.Add(this.lblGeneratingPosition);
            this.Controls.Add(this.panelBarCode);
            this.Controls.Add(this.dataGridViewBarcodeGeneration);
            this.Name = "ManualEntryBarcode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "手动录入条码";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManualEntryBarcode_FormClosing);
            this.Load += new System.EventHandler(this.ManualEntryBarcode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBarcodeGeneration)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.panelBarCode.ResumeLayout(false);
            this.panelBarCode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewBarcodeGeneration;
        private System.Windows.Forms.CheckBox chkRetest;
        private System.Windows.Forms.CheckBox chkLengthJudgment;
        private CommonCtrl.LimitTextBox txtLengthJudgment;
        private CommonCtrl.PanelExBorder panelBarCode;
        private System.Windows.Forms.Label lblGeneratingPosition;
        private System.Windows.Forms.Button btnSaveBarcode;
        private DevComponents.DotNetBar.Controls.Slider sliderFormSize;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAutoBarcode;
        private System.Windows.Forms.CheckBox ckbAntiCode;
    }
}
