namespace BTS.RigthMenuView.StepEditAndView
{
    partial class MBBarcodeStartUpWnd_SOLDENEX
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBBarcodeStartUpWnd_SOLDENEX));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnPath = new System.Windows.Forms.Button();
            this.txtProcessPath = new CommonCtrl.LimitTextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.ProgressBIS = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.btnStart = new System.Windows.Forms.Button();
            this.dataGridViewManageBarcode = new CommonCtrl.DataGridViewNF();
            this.colDevNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBarCodeType = new System.Windows.Forms.Label();
            this.comBoxBarcodeType = new System.Windows.Forms.ComboBox();
            this.btnSetp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManageBarcode)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPath
            // 
            this.btnPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPath.Location = new System.Drawing.Point(426, 264);
            this.btnPath.Name = "btnPath";
            this.btnPath.Size = new System.Drawing.Size(58, 26);
            this.btnPath.TabIndex = 72;
            this.btnPath.Text = "...";
            this.btnPath.UseVisualStyleBackColor = true;
            this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
            // 
            // txtProcessPath
            // 
            this.txtProcessPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtProcessPath.BackColor = System.Drawing.Color.FromArgb(( (int)(((byte)(254)))), ( (int)(((byte)(240)))), ( (int)(((byte)(158)))));
            this.txtProcessPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProcessPath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtProcessPath.ForeColor = System.Drawing.Color.FromArgb(( (int)(((byte)(36)))), ( (int)(((byte)(47)))), ( (int)(((byte)(68)))));
            this.txtProcessPath.Location = new System.Drawing.Point(114, 266);
            this.txtProcessPath.Name = "txtProcessPath";
            this.txtProcessPath.Size = new System.Drawing.Size(287, 23);
            this.txtProcessPath.TabIndex = 71;
            this.txtProcessPath.TextEncode = ( (System.Text.Encoding)(resources.GetObject("txtProcessPath.TextEncode")));
            // 
            // lblPath
            // 
            this.lblPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 271);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(65, 12);
            this.lblPath.TabIndex = 70;
            this.lblPath.Text = "流程路径：";
            // 
            // ProgressBIS
            // 
            this.ProgressBIS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressBIS.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.ProgressBIS.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressBIS.Location = new System.Drawing.Point(237, 64);
            this.ProgressBIS.Name = "ProgressBIS";
            this.ProgressBIS.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressBIS.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressBIS.Size = new System.Drawing.Size(115, 115);
            this.ProgressBIS.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.ProgressBIS.TabIndex = 69;
            this.ProgressBIS.Visible = false;
            // 
            // btnStart
            // 
            this.btnStart.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStart.Location = new System.Drawing.Point(426, 307);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(153, 52);
            this.btnStart.TabIndex = 68;
            this.btnStart.Text = "启动";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // dataGridViewManageBarcode
            // 
            this.dataGridViewManageBarcode.AllowUserToAddRows = false;
            this.dataGridViewManageBarcode.AllowUserToResizeRows = false;
            this.dataGridViewManageBarcode.Anchor = ( (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewManageBarcode.BackgroundColor = System.Drawing.Color.FromArgb(( (int)(((byte)(240)))), ( (int)(((byte)(240)))), ( (int)(((byte)(240)))));
            this.dataGridViewManageBarcode.bIntervalColor = false;
            this.dataGridViewManageBarcode.bNeedDisableGray = false;
            this.dataGridViewManageBarcode.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewManageBarcode.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(( (int)(((byte)(232)))), ( (int)(((byte)(232)))), ( (int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(( (int)(((byte)(36)))), ( (int)(((byte)(47)))), ( (int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewManageBarcode.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewManageBarcode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewManageBarcode.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDevNum,
            this.colBar});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(( (int)(((byte)(36)))), ( (int)(((byte)(47)))), ( (int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(( (int)(((byte)(255)))), ( (int)(((byte)(170)))), ( (int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(( (int)(((byte)(36)))), ( (int)(((byte)(47)))), ( (int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewManageBarcode.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewManageBarcode.EnableCellValueChanged =  true;
            this.dataGridViewManageBarcode.EnableHeadersVisualStyles = false;
            this.dataGridViewManageBarcode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewManageBarcode.GridColor = System.Drawing.Color.FromArgb(( (int)(((byte)(208)))), ( (int)(((byte)(215)))), ( (int)(((byte)(229)))));
            this.dataGridViewManageBarcode.Location = new System.Drawing.Point(2, 5);
            this.dataGridViewManageBarcode.Name = "dataGridViewManageBarcode";
            this.dataGridViewManageBarcode.ReDrawHead =  false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(( (int)(((byte)(36)))), ( (int)(((byte)(47)))), ( (int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(( (int)(((byte)(255)))), ( (int)(((byte)(170)))), ( (int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(( (int)(((byte)(36)))), ( (int)(((byte)(47)))), ( (int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewManageBarcode.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewManageBarcode.RowHeadersVisible = false;
            this.dataGridViewManageBarcode.RowHeadersWidth = 40;
            this.dataGridViewManageBarcode.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewManageBarcode.RowTemplate.Height = 23;
            this.dataGridViewManageBarcode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewManageBarcode.Size = new System.Drawing.Size(587, 239);
            this.dataGridViewManageBarcode.TabIndex = 67;
            // 
            // colDevNum
            // 
            this.colDevNum.HeaderText = "设备号";
            this.colDevNum.Name = "colDevNum";
            this.colDevNum.ReadOnly = true;
            // 
            // colBar
            // 
            this.colBar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBar.FillWeight = 78.17259F;
            this.colBar.HeaderText = "条码";
            this.colBar.Name = "colBar";
            this.colBar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblBarCodeType
            // 
            this.lblBarCodeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblBarCodeType.AutoSize = true;
            this.lblBarCodeType.Location = new System.Drawing.Point(13, 310);
            this.lblBarCodeType.Name = "lblBarCodeType";
            this.lblBarCodeType.Size = new System.Drawing.Size(53, 12);
            this.lblBarCodeType.TabIndex = 73;
            this.lblBarCodeType.Text = "电池型号";
            // 
            // comBoxBarcodeType
            // 
            this.comBoxBarcodeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comBoxBarcodeType.FormattingEnabled = true;
            this.comBoxBarcodeType.Location = new System.Drawing.Point(114, 307);
            this.comBoxBarcodeType.Name = "comBoxBarcodeType";
            this.comBoxBarcodeType.Size = new System.Drawing.Size(121, 20);
            this.comBoxBarcodeType.TabIndex = 74;
            // 
            // btnSetp
            // 
            this.btnSetp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetp.Location = new System.Drawing.Point(504, 264);
            this.btnSetp.Name = "btnSetp";
            this.btnSetp.Size = new System.Drawing.Size(75, 28);
            this.btnSetp.TabIndex = 76;
            this.btnSetp.Text = "查看工步";
            this.btnSetp.UseVisualStyleBackColor = true;
            this.btnSetp.Click += new System.EventHandler(this.btnSetp_Click);
            // 
            // MBBarcodeStartUpWnd_SOLDENEX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 368);
            this.Controls.Add(this.btnSetp);
            this.Controls.Add(this.comBoxBarcodeType);
            this.Controls.Add(this.lblBarCodeType);
            this.Controls.Add(this.btnPath);
            this.Controls.Add(this.txtProcessPath);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.ProgressBIS);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.dataGridViewManageBarcode);
            this.Name = "MBBarcodeStartUpWnd_SOLDENEX";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "扫码启动";
            this.Load += new System.EventHandler(this.MBBarcodeStartUpWnd_SOLDENEX_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManageBarcode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPath;
        private CommonCtrl.LimitTextBox txtProcessPath;
        private System.Windows.Forms.Label lblPath;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressBIS;
        private System.Windows.Forms.Button btnStart;
        private CommonCtrl.DataGridViewNF dataGridViewManageBarcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBar;
        private System.Windows.Forms.Label lblBarCodeType;
        private System.Windows.Forms.ComboBox comBoxBarcodeType;
        private System.Windows.Forms.Button btnSetp;
    }
}
