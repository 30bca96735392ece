namespace BTS.MenuBarView
{
    partial class DelHisDataWnd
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
            this.lblFrom = new DevComponents.DotNetBar.LabelX();
            this.lblTo = new DevComponents.DotNetBar.LabelX();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblProgress = new DevComponents.DotNetBar.LabelX();
            this.dateTimeInputFrom = new CommonCtrl.NwDateTimePicker();
            this.dateTimeInputTo = new CommonCtrl.NwDateTimePicker();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFrom.Location = new System.Drawing.Point(36, 34);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(48, 23);
            this.lblFrom.TabIndex = 8;
            this.lblFrom.Text = "从";
            this.lblFrom.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblTo
            // 
            this.lblTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTo.Location = new System.Drawing.Point(36, 76);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(48, 23);
            this.lblTo.TabIndex = 9;
            this.lblTo.Text = "到";
            this.lblTo.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // buttonCancel
            // 
            this.buttonCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonCancel.Location = new System.Drawing.Point(163, 151);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "取消";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonOK.Location = new System.Drawing.Point(52, 151);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 10;
            this.buttonOK.Text = "删除";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(52, 114);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(184, 17);
            this.progressBar1.TabIndex = 12;
            this.progressBar1.Visible = false;
            // 
            // lblProgress
            // 
            this.lblProgress.AutoSize = true;
            this.lblProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblProgress.Location = new System.Drawing.Point(242, 116);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new System.Drawing.Size(19, 16);
            this.lblProgress.TabIndex = 13;
            this.lblProgress.Text = "0%";
            this.lblProgress.Visible = false;
            // 
            // dateTimeInputFrom
            // 
            this.dateTimeInputFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimeInputFrom.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dateTimeInputFrom.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.dateTimeInputFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeInputFrom.Location = new System.Drawing.Point(94, 33);
            this.dateTimeInputFrom.Name = "dateTimeInputFrom";
            this.dateTimeInputFrom.Size = new System.Drawing.Size(142, 23);
            this.dateTimeInputFrom.TabIndex = 14;
            this.dateTimeInputFrom.Value = new System.DateTime(2018, 10, 9, 0, 0, 0, 0);
            // 
            // dateTimeInputTo
            // 
            this.dateTimeInputTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimeInputTo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dateTimeInputTo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.dateTimeInputTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeInputTo.Location = new System.Drawing.Point(94, 73);
            this.dateTimeInputTo.Name = "dateTimeInputTo";
            this.dateTimeInputTo.Size = new System.Drawing.Size(142, 23);
            this.dateTimeInputTo.TabIndex = 15;
            // 
            // DelHisDataWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(284, 195);
            this.Controls.Add(this.dateTimeInputTo);
            this.Controls.Add(this.dateTimeInputFrom);
            this.Controls.Add(this.lblProgress);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.lblTo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DelHisDataWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "删除历史数据";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DelHisDataWnd_FormClosing);
            this.Load += new System.EventHandler(this.DelHisDataWnd_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.LabelX lblFrom;
        private DevComponents.DotNetBar.LabelX lblTo;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ProgressBar progressBar1;
        private DevComponents.DotNetBar.LabelX lblProgress;
        private CommonCtrl.NwDateTimePicker dateTimeInputFrom;
        private CommonCtrl.NwDateTimePicker dateTimeInputTo;
    }
}
