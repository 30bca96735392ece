namespace BTS.RigthMenuView.StepEditAndView
{
    partial class MBBarcodeStartUpWnd_GARRIVAN
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle defaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle chlCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle chlCodeCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpSortingConditions = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewMBStartMessage = new CommonCtrl.DataGridViewNF();
            this.btnStepFileDir = new System.Windows.Forms.Button();
            this.txtStepFileDir = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblStepDir = new System.Windows.Forms.Label();
            this.btnStartTest = new System.Windows.Forms.Button();
            this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlCode = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.grpSortingConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMBStartMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSortingConditions
            // 
            this.grpSortingConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSortingConditions.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.grpSortingConditions.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.grpSortingConditions.Controls.Add(this.dataGridViewMBStartMessage);
            this.grpSortingConditions.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.grpSortingConditions.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpSortingConditions.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.grpSortingConditions.Location = new System.Drawing.Point(12, 12);
            this.grpSortingConditions.Name = "grpSortingConditions";
            this.grpSortingConditions.Size = new System.Drawing.Size(437, 290);
            this.grpSortingConditions.TabIndex = 118;
            this.grpSortingConditions.TabStop = false;
            this.grpSortingConditions.Text = "启动信息";
            // 
            // dataGridViewMBStartMessage
            // 
            this.dataGridViewMBStartMessage.AllowUserToAddRows = false;
            this.dataGridViewMBStartMessage.AllowUserToDeleteRows = false;
            this.dataGridViewMBStartMessage.AllowUserToResizeColumns = false;
            this.dataGridViewMBStartMessage.AllowUserToResizeRows = false;
            this.dataGridViewMBStartMessage.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewMBStartMessage.bIntervalColor = false;
            this.dataGridViewMBStartMessage.bNeedDisableGray = false;
            this.dataGridViewMBStartMessage.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMBStartMessage.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            headerCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            headerCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMBStartMessage.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewMBStartMessage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMBStartMessage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChl,
            this.colChlCode});
            defaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            defaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            defaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            defaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMBStartMessage.DefaultCellStyle = defaultCellStyle;
            this.dataGridViewMBStartMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMBStartMessage.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewMBStartMessage.EnableCellValueChanged = true;
            this.dataGridViewMBStartMessage.EnableHeadersVisualStyles = false;
            this.dataGridViewMBStartMessage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewMBStartMessage.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewMBStartMessage.Location = new System.Drawing.Point(3, 19);
            this.dataGridViewMBStartMessage.Name = "dataGridViewMBStartMessage";
            this.dataGridViewMBStartMessage.ReDrawHead = false;
            rowHeaderCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            rowHeaderCellStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderCellStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
            rowHeaderCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            rowHeaderCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            rowHeaderCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            rowHeaderCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMBStartMessage.RowHeadersDefaultCellStyle = rowHeaderCellStyle;
            this.dataGridViewMBStartMessage.RowHeadersVisible = false;
            this.dataGridViewMBStartMessage.RowHeadersWidth = 40;
            this.dataGridViewMBStartMessage.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMBStartMessage.RowTemplate.Height = 23;
            this.dataGridViewMBStartMessage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewMBStartMessage.Size = new System.Drawing.Size(431, 268);
            this.dataGridViewMBStartMessage.TabIndex = 63;
            // 
            // btnStepFileDir
            // 
            this.btnStepFileDir.Location = new System.Drawing.Point(408, 316);
            this.btnStepFileDir.Name = "btnStepFileDir";
            this.btnStepFileDir.Size = new System.Drawing.Size(38, 23);
            this.btnStepFileDir.TabIndex = 121;
            this.btnStepFileDir.Text = "…";
            this.btnStepFileDir.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnStepFileDir.UseVisualStyleBackColor = true;
            this.btnStepFileDir.Click += new System.EventHandler(this.btnStepFileDir_Click);
            // 
            // txtStepFileDir
            // 
            this.txtStepFileDir.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtStepFileDir.Border.Class = "TextBoxBorder";
            this.txtStepFileDir.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStepFileDir.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtStepFileDir.FocusHighlightColor = System.Drawing.Color.Black;
            this.txtStepFileDir.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtStepFileDir.Location = new System.Drawing.Point(99, 316);
            this.txtStepFileDir.Name = "txtStepFileDir";
            this.txtStepFileDir.PreventEnterBeep = true;
            this.txtStepFileDir.ReadOnly = true;
            this.txtStepFileDir.Size = new System.Drawing.Size(303, 21);
            this.txtStepFileDir.TabIndex = 120;
            // 
            // lblStepDir
            // 
            this.lblStepDir.AutoSize = true;
            this.lblStepDir.Location = new System.Drawing.Point(10, 320);
            this.lblStepDir.Name = "lblStepDir";
            this.lblStepDir.Size = new System.Drawing.Size(83, 12);
            this.lblStepDir.TabIndex = 119;
            this.lblStepDir.Text = "测试工步文件:";
            // 
            // btnStartTest
            // 
            this.btnStartTest.Location = new System.Drawing.Point(167, 354);
            this.btnStartTest.Name = "btnStartTest";
            this.btnStartTest.Size = new System.Drawing.Size(136, 32);
            this.btnStartTest.TabIndex = 122;
            this.btnStartTest.Text = "启动测试";
            this.btnStartTest.UseVisualStyleBackColor = true;
            this.btnStartTest.Click += new System.EventHandler(this.btnStartTest_Click);
            // 
            // colChl
            // 
            chlCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colChl.DefaultCellStyle = chlCellStyle;
            this.colChl.HeaderText = "通道号";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colChlCode
            // 
            this.colChlCode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            chlCodeCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colChlCode.DefaultCellStyle = chlCodeCellStyle;
            this.colChlCode.HeaderText = "通道条码";
            this.colChlCode.Name = "colChlCode";
            this.colChlCode.RegexValue = "^[A-Za-z0-9+-+---_ ]+$";
            this.colChlCode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colChlCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChlCode.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            // 
            // MBBarcodeStartUpWnd_GARRIVAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(461, 398);
            this.Controls.Add(this.btnStartTest);
            this.Controls.Add(this.btnStepFileDir);
            this.Controls.Add(this.txtStepFileDir);
            this.Controls.Add(this.lblStepDir);
            this.Controls.Add(this.grpSortingConditions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MBBarcodeStartUpWnd_GARRIVAN";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MBBarcodeStartUpWnd_GARRIVAN";
            this.Load += new System.EventHandler(this.MBBarcodeStartUpWnd_GARRIVAN_Load);
            this.grpSortingConditions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMBStartMessage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private CommonCtrl.GroupBoxExBorder grpSortingConditions;
        private CommonCtrl.DataGridViewNF dataGridViewMBStartMessage;
        private System.Windows.Forms.Button btnStepFileDir;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStepFileDir;
        private System.Windows.Forms.Label lblStepDir;
        private System.Windows.Forms.Button btnStartTest;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colChlCode;
    }
}
