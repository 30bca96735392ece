namespace BTS.RigthMenuView.StepEditAndView
{
    partial class MBBarcodeStartUpWnd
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label4 = new System.Windows.Forms.Label();
            this.grpSortingConditions = new CommonCtrl.GroupBoxExBorder();
            this.ProgressSelect2 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.dataGridViewMBStartMessage = new CommonCtrl.DataGridViewNF();
            this.colNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComputerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDeviceNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepFileDir = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSortInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMBStartUp = new System.Windows.Forms.Button();
            this.grpSortingConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMBStartMessage)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(846, 95);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(10, 116);
            this.label4.TabIndex = 118;
            // 
            // grpSortingConditions
            // 
            this.grpSortingConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSortingConditions.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.grpSortingConditions.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
            this.grpSortingConditions.Controls.Add(this.ProgressSelect2);
            this.grpSortingConditions.Controls.Add(this.dataGridViewMBStartMessage);
            this.grpSortingConditions.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.grpSortingConditions.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpSortingConditions.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.grpSortingConditions.Location = new System.Drawing.Point(21, 16);
            this.grpSortingConditions.Name = "grpSortingConditions";
            this.grpSortingConditions.Size = new System.Drawing.Size(806, 290);
            this.grpSortingConditions.TabIndex = 117;
            this.grpSortingConditions.TabStop = false;
            this.grpSortingConditions.Text = "启动信息";
            // 
            // ProgressSelect2
            // 
            this.ProgressSelect2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelect2.BackColor = System.Drawing.Color.Transparent;
            this.ProgressSelect2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelect2.Location = new System.Drawing.Point(439, 67);
            this.ProgressSelect2.Name = "ProgressSelect2";
            this.ProgressSelect2.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressSelect2.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressSelect2.Size = new System.Drawing.Size(84, 128);
            this.ProgressSelect2.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressSelect2.TabIndex = 105;
            this.ProgressSelect2.Visible = false;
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMBStartMessage.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMBStartMessage.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMBStartMessage.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colNumber,
            this.colComputerName,
            this.colDeviceNum,
            this.colUnit,
            this.colChl,
            this.colChlCode,
            this.colStepFileName,
            this.colStepFileDir,
            this.colSortInfo});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMBStartMessage.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMBStartMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMBStartMessage.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewMBStartMessage.EnableCellValueChanged = true;
            this.dataGridViewMBStartMessage.EnableHeadersVisualStyles = false;
            this.dataGridViewMBStartMessage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewMBStartMessage.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewMBStartMessage.Location = new System.Drawing.Point(3, 19);
            this.dataGridViewMBStartMessage.Name = "dataGridViewMBStartMessage";
            this.dataGridViewMBStartMessage.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMBStartMessage.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewMBStartMessage.RowHeadersVisible = false;
            this.dataGridViewMBStartMessage.RowHeadersWidth = 40;
            this.dataGridViewMBStartMessage.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMBStartMessage.RowTemplate.Height = 23;
            this.dataGridViewMBStartMessage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewMBStartMessage.Size = new System.Drawing.Size(800, 268);
            this.dataGridViewMBStartMessage.TabIndex = 63;
            // 
            // colNumber
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.colNumber.DefaultCellStyle = dataGridViewCellStyle4;
            this.colNumber.HeaderText = "序号";
            this.colNumber.Name = "colNumber";
            this.colNumber.ReadOnly = true;
            this.colNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNumber.Width = 30;
            // 
            // colComputerName
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.colComputerName.DefaultCellStyle = dataGridViewCellStyle5;
            this.colComputerName.HeaderText = "电脑号";
            this.colComputerName.Name = "colComputerName";
            this.colComputerName.ReadOnly = true;
            this.colComputerName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colComputerName.Width = 90;
            // 
            // colDeviceNum
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colDeviceNum.DefaultCellStyle = dataGridViewCellStyle6;
            this.colDeviceNum.HeaderText = "设备号";
            this.colDeviceNum.Name = "colDeviceNum";
            this.colDeviceNum.ReadOnly = true;
            this.colDeviceNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDeviceNum.Width = 30;
            // 
            // colUnit
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colUnit.DefaultCellStyle = dataGridViewCellStyle7;
            this.colUnit.HeaderText = "单元号";
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 30;
            // 
            // colChl
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colChl.DefaultCellStyle = dataGridViewCellStyle8;
            this.colChl.HeaderText = "通道号";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChl.Width = 30;
            // 
            // colChlCode
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colChlCode.DefaultCellStyle = dataGridViewCellStyle9;
            this.colChlCode.HeaderText = "通道条码";
            this.colChlCode.Name = "colChlCode";
            this.colChlCode.ReadOnly = true;
            this.colChlCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChlCode.Width = 120;
            // 
            // colStepFileName
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colStepFileName.DefaultCellStyle = dataGridViewCellStyle10;
            this.colStepFileName.HeaderText = "工步文件名";
            this.colStepFileName.Name = "colStepFileName";
            this.colStepFileName.ReadOnly = true;
            this.colStepFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepFileName.Width = 130;
            // 
            // colStepFileDir
            // 
            this.colStepFileDir.HeaderText = "工步文件路径";
            this.colStepFileDir.Name = "colStepFileDir";
            this.colStepFileDir.ReadOnly = true;
            this.colStepFileDir.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepFileDir.Width = 130;
            // 
            // colSortInfo
            // 
            this.colSortInfo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSortInfo.HeaderText = "分选条件";
            this.colSortInfo.Name = "colSortInfo";
            this.colSortInfo.ReadOnly = true;
            this.colSortInfo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnMBStartUp
            // 
            this.btnMBStartUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMBStartUp.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMBStartUp.Location = new System.Drawing.Point(872, 95);
            this.btnMBStartUp.Name = "btnMBStartUp";
            this.btnMBStartUp.Size = new System.Drawing.Size(121, 116);
            this.btnMBStartUp.TabIndex = 114;
            this.btnMBStartUp.Text = "MB启动";
            this.btnMBStartUp.UseVisualStyleBackColor = true;
            this.btnMBStartUp.Click += new System.EventHandler(this.btnMBStartUp_Click);
            // 
            // MBBarcodeStartUpWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 328);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.grpSortingConditions);
            this.Controls.Add(this.btnMBStartUp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MBBarcodeStartUpWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MB扫码启动";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MBBarcodeStartUpWnd_FormClosing);
            this.Load += new System.EventHandler(this.MBStartUpWnd_Load);
            this.grpSortingConditions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMBStartMessage)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label4;
        private CommonCtrl.GroupBoxExBorder grpSortingConditions;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelect2;
        private CommonCtrl.DataGridViewNF dataGridViewMBStartMessage;
        private System.Windows.Forms.Button btnMBStartUp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComputerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepFileDir;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSortInfo;
    }
}
