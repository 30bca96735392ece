namespace BTS.RigthMenuView.StepEditAndView
{
    partial class MBManualStartUpWnd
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
            this.components = new System.ComponentModel.Container();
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
            this.colSortFileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSortFileDir = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnMBStartUp = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.labTip = new System.Windows.Forms.Label();
            this.contextMenuStripStepDir = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemlineMode = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripSortDir = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.grpSortingConditions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMBStartMessage)).BeginInit();
            this.contextMenuStripStepDir.SuspendLayout();
            this.contextMenuStripSortDir.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSortingConditions
            // 
            this.grpSortingConditions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpSortingConditions.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpSortingConditions.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpSortingConditions.Controls.Add(this.ProgressSelect2);
            this.grpSortingConditions.Controls.Add(this.dataGridViewMBStartMessage);
            this.grpSortingConditions.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpSortingConditions.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpSortingConditions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpSortingConditions.Location = new System.Drawing.Point(12, 24);
            this.grpSortingConditions.Name = "grpSortingConditions";
            this.grpSortingConditions.Size = new System.Drawing.Size(798, 290);
            this.grpSortingConditions.TabIndex = 110;
            this.grpSortingConditions.TabStop = false;
            this.grpSortingConditions.Text = "启动信息";
            // 
            // ProgressSelect2
            // 
            this.ProgressSelect2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressSelect2.BackColor = System.Drawing.Color.Transparent;
            this.ProgressSelect2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressSelect2.Location = new System.Drawing.Point(464, 99);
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
            this.dataGridViewMBStartMessage.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewMBStartMessage.bIntervalColor = false;
            this.dataGridViewMBStartMessage.bNeedDisableGray = false;
            this.dataGridViewMBStartMessage.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMBStartMessage.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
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
            this.colSortFileName,
            this.colSortFileDir});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMBStartMessage.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMBStartMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMBStartMessage.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewMBStartMessage.EnableCellValueChanged = true;
            this.dataGridViewMBStartMessage.EnableHeadersVisualStyles = false;
            this.dataGridViewMBStartMessage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewMBStartMessage.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewMBStartMessage.Location = new System.Drawing.Point(3, 19);
            this.dataGridViewMBStartMessage.Name = "dataGridViewMBStartMessage";
            this.dataGridViewMBStartMessage.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMBStartMessage.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewMBStartMessage.RowHeadersVisible = false;
            this.dataGridViewMBStartMessage.RowHeadersWidth = 40;
            this.dataGridViewMBStartMessage.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMBStartMessage.RowTemplate.Height = 23;
            this.dataGridViewMBStartMessage.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewMBStartMessage.Size = new System.Drawing.Size(792, 268);
            this.dataGridViewMBStartMessage.TabIndex = 63;
            this.dataGridViewMBStartMessage.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewFileMBStart_CellMouseRightClick);
            this.dataGridViewMBStartMessage.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewMBStartMessage_CellMouseDoubleClick);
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
            // 
            // colStepFileName
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colStepFileName.DefaultCellStyle = dataGridViewCellStyle10;
            this.colStepFileName.HeaderText = "工步文件名";
            this.colStepFileName.Name = "colStepFileName";
            this.colStepFileName.ReadOnly = true;
            this.colStepFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepFileName.Width = 110;
            // 
            // colStepFileDir
            // 
            this.colStepFileDir.HeaderText = "工步文件路径";
            this.colStepFileDir.Name = "colStepFileDir";
            this.colStepFileDir.ReadOnly = true;
            this.colStepFileDir.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStepFileDir.Width = 130;
            // 
            // colSortFileName
            // 
            this.colSortFileName.HeaderText = "分选文件名";
            this.colSortFileName.Name = "colSortFileName";
            this.colSortFileName.ReadOnly = true;
            this.colSortFileName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSortFileName.Width = 110;
            // 
            // colSortFileDir
            // 
            this.colSortFileDir.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSortFileDir.HeaderText = "分选文件路径";
            this.colSortFileDir.Name = "colSortFileDir";
            this.colSortFileDir.ReadOnly = true;
            this.colSortFileDir.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnMBStartUp
            // 
            this.btnMBStartUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMBStartUp.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMBStartUp.Location = new System.Drawing.Point(852, 103);
            this.btnMBStartUp.Name = "btnMBStartUp";
            this.btnMBStartUp.Size = new System.Drawing.Size(110, 122);
            this.btnMBStartUp.TabIndex = 111;
            this.btnMBStartUp.Text = "MB启动";
            this.btnMBStartUp.UseVisualStyleBackColor = true;
            this.btnMBStartUp.Click += new System.EventHandler(this.btnMBStartUp_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Location = new System.Drawing.Point(828, 91);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(2, 150);
            this.label4.TabIndex = 112;
            this.label4.Text = "label4";
            // 
            // labTip
            // 
            this.labTip.AutoSize = true;
            this.labTip.ForeColor = System.Drawing.Color.Red;
            this.labTip.Location = new System.Drawing.Point(10, 334);
            this.labTip.Name = "labTip";
            this.labTip.Size = new System.Drawing.Size(353, 12);
            this.labTip.TabIndex = 115;
            this.labTip.Text = "温馨提示：录入条码的通道可以双击或者右键修改工步和分选文件";
            // 
            // contextMenuStripStepDir
            // 
            this.contextMenuStripStepDir.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemlineMode});
            this.contextMenuStripStepDir.Name = "contextMenuOutput";
            this.contextMenuStripStepDir.Size = new System.Drawing.Size(149, 26);
            // 
            // MenuItemlineMode
            // 
            this.MenuItemlineMode.Name = "MenuItemlineMode";
            this.MenuItemlineMode.Size = new System.Drawing.Size(148, 22);
            this.MenuItemlineMode.Text = "修改工步文件";
            this.MenuItemlineMode.Click += new System.EventHandler(this.MenuItemStepDir_Click);
            // 
            // contextMenuStripSortDir
            // 
            this.contextMenuStripSortDir.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStripSortDir.Name = "contextMenuOutput";
            this.contextMenuStripSortDir.Size = new System.Drawing.Size(149, 26);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.toolStripMenuItem1.Text = "修改分选文件";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.MenuItemSortDir_Click);
            // 
            // MBManualStartUpWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(986, 360);
            this.Controls.Add(this.labTip);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnMBStartUp);
            this.Controls.Add(this.grpSortingConditions);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(300, 300);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MBManualStartUpWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MB手动选择工步启动";
            this.Load += new System.EventHandler(this.MBStartUpWnd_Load);
            this.grpSortingConditions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMBStartMessage)).EndInit();
            this.contextMenuStripStepDir.ResumeLayout(false);
            this.contextMenuStripSortDir.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonCtrl.GroupBoxExBorder grpSortingConditions;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressSelect2;
        private CommonCtrl.DataGridViewNF dataGridViewMBStartMessage;
        private System.Windows.Forms.Button btnMBStartUp;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labTip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripStepDir;
        private System.Windows.Forms.ToolStripMenuItem MenuItemlineMode;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripSortDir;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComputerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDeviceNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepFileDir;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSortFileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSortFileDir;
    }
}
