namespace BTS.BTS9s.TempBox9s
{
    partial class TempBoxAreaManagementCtrl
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TempBoxAreaManagementCtrl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.txtHumidity = new CommonCtrl.LimitTextBox();
            this.lblCtrlHumidity = new System.Windows.Forms.Label();
            this.txtTemp = new CommonCtrl.LimitTextBox();
            this.lblCtrlTemp = new System.Windows.Forms.Label();
            this.cbxManual = new System.Windows.Forms.CheckBox();
            this.lblAreaRunStatus = new System.Windows.Forms.Label();
            this.lblSampHumidityValue = new System.Windows.Forms.Label();
            this.lblSampHumidity = new System.Windows.Forms.Label();
            this.lblSampTempValue = new System.Windows.Forms.Label();
            this.lblSampTemp = new System.Windows.Forms.Label();
            this.lblSampData = new System.Windows.Forms.Label();
            this.lblTempBoxAreaIndex = new System.Windows.Forms.Label();
            this.lblChlStatusInfo = new System.Windows.Forms.Label();
            this.panelCenter = new System.Windows.Forms.Panel();
            this.tempBoxBindChlsPanel = new BTS.BTS9s.TempBox9s.TempBoxBindChlsPanel();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelCenter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelTop, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblChlStatusInfo, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelCenter, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(700, 178);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panelTop
            // 
            this.panelTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTop.Controls.Add(this.txtHumidity);
            this.panelTop.Controls.Add(this.lblCtrlHumidity);
            this.panelTop.Controls.Add(this.txtTemp);
            this.panelTop.Controls.Add(this.lblCtrlTemp);
            this.panelTop.Controls.Add(this.cbxManual);
            this.panelTop.Controls.Add(this.lblAreaRunStatus);
            this.panelTop.Controls.Add(this.lblSampHumidityValue);
            this.panelTop.Controls.Add(this.lblSampHumidity);
            this.panelTop.Controls.Add(this.lblSampTempValue);
            this.panelTop.Controls.Add(this.lblSampTemp);
            this.panelTop.Controls.Add(this.lblSampData);
            this.panelTop.Controls.Add(this.lblTempBoxAreaIndex);
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Margin = new System.Windows.Forms.Padding(0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(700, 39);
            this.panelTop.TabIndex = 11;
            // 
            // txtHumidity
            // 
            this.txtHumidity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtHumidity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtHumidity.Enabled = false;
            this.txtHumidity.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtHumidity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtHumidity.Location = new System.Drawing.Point(363, 15);
            this.txtHumidity.Name = "txtHumidity";
            this.txtHumidity.Size = new System.Drawing.Size(31, 23);
            this.txtHumidity.TabIndex = 21;
            this.txtHumidity.Text = "0.00";
            this.txtHumidity.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtHumidity.TextEncode")));
            // 
            // lblCtrlHumidity
            // 
            this.lblCtrlHumidity.AutoEllipsis = true;
            this.lblCtrlHumidity.Location = new System.Drawing.Point(262, 21);
            this.lblCtrlHumidity.Name = "lblCtrlHumidity";
            this.lblCtrlHumidity.Size = new System.Drawing.Size(95, 12);
            this.lblCtrlHumidity.TabIndex = 20;
            this.lblCtrlHumidity.Text = "Humidity(%)";
            // 
            // txtTemp
            // 
            this.txtTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTemp.Enabled = false;
            this.txtTemp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTemp.Location = new System.Drawing.Point(207, 15);
            this.txtTemp.Name = "txtTemp";
            this.txtTemp.Size = new System.Drawing.Size(31, 23);
            this.txtTemp.TabIndex = 19;
            this.txtTemp.Text = "0.00";
            this.txtTemp.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTemp.TextEncode")));
            // 
            // lblCtrlTemp
            // 
            this.lblCtrlTemp.AutoEllipsis = true;
            this.lblCtrlTemp.Location = new System.Drawing.Point(101, 21);
            this.lblCtrlTemp.Name = "lblCtrlTemp";
            this.lblCtrlTemp.Size = new System.Drawing.Size(95, 12);
            this.lblCtrlTemp.TabIndex = 18;
            this.lblCtrlTemp.Text = "Temperature(℃)";
            // 
            // cbxManual
            // 
            this.cbxManual.AutoSize = true;
            this.cbxManual.Location = new System.Drawing.Point(35, 20);
            this.cbxManual.Name = "cbxManual";
            this.cbxManual.Size = new System.Drawing.Size(48, 16);
            this.cbxManual.TabIndex = 17;
            this.cbxManual.Text = "手动";
            this.cbxManual.UseVisualStyleBackColor = true;
            this.cbxManual.CheckedChanged += new System.EventHandler(this.cbxManual_CheckedChanged);
            // 
            // lblAreaRunStatus
            // 
            this.lblAreaRunStatus.AutoEllipsis = true;
            this.lblAreaRunStatus.AutoSize = true;
            this.lblAreaRunStatus.Location = new System.Drawing.Point(398, 3);
            this.lblAreaRunStatus.Name = "lblAreaRunStatus";
            this.lblAreaRunStatus.Size = new System.Drawing.Size(29, 12);
            this.lblAreaRunStatus.TabIndex = 16;
            this.lblAreaRunStatus.Text = "待机";
            // 
            // lblSampHumidityValue
            // 
            this.lblSampHumidityValue.AutoSize = true;
            this.lblSampHumidityValue.Location = new System.Drawing.Point(363, 3);
            this.lblSampHumidityValue.Name = "lblSampHumidityValue";
            this.lblSampHumidityValue.Size = new System.Drawing.Size(29, 12);
            this.lblSampHumidityValue.TabIndex = 15;
            this.lblSampHumidityValue.Text = "0.00";
            // 
            // lblSampHumidity
            // 
            this.lblSampHumidity.AutoEllipsis = true;
            this.lblSampHumidity.Location = new System.Drawing.Point(262, 3);
            this.lblSampHumidity.Name = "lblSampHumidity";
            this.lblSampHumidity.Size = new System.Drawing.Size(95, 12);
            this.lblSampHumidity.TabIndex = 14;
            this.lblSampHumidity.Text = "湿度(%)";
            // 
            // lblSampTempValue
            // 
            this.lblSampTempValue.AutoSize = true;
            this.lblSampTempValue.Location = new System.Drawing.Point(207, 3);
            this.lblSampTempValue.Name = "lblSampTempValue";
            this.lblSampTempValue.Size = new System.Drawing.Size(29, 12);
            this.lblSampTempValue.TabIndex = 13;
            this.lblSampTempValue.Text = "0.00";
            // 
            // lblSampTemp
            // 
            this.lblSampTemp.AutoEllipsis = true;
            this.lblSampTemp.Location = new System.Drawing.Point(101, 3);
            this.lblSampTemp.Name = "lblSampTemp";
            this.lblSampTemp.Size = new System.Drawing.Size(95, 12);
            this.lblSampTemp.TabIndex = 12;
            this.lblSampTemp.Text = "温度(℃)";
            // 
            // lblSampData
            // 
            this.lblSampData.AutoEllipsis = true;
            this.lblSampData.AutoSize = true;
            this.lblSampData.Location = new System.Drawing.Point(33, 3);
            this.lblSampData.Name = "lblSampData";
            this.lblSampData.Size = new System.Drawing.Size(53, 12);
            this.lblSampData.TabIndex = 11;
            this.lblSampData.Text = "采样数据";
            // 
            // lblTempBoxAreaIndex
            // 
            this.lblTempBoxAreaIndex.AutoSize = true;
            this.lblTempBoxAreaIndex.Font = new System.Drawing.Font("宋体", 10F);
            this.lblTempBoxAreaIndex.Location = new System.Drawing.Point(3, 3);
            this.lblTempBoxAreaIndex.Name = "lblTempBoxAreaIndex";
            this.lblTempBoxAreaIndex.Size = new System.Drawing.Size(14, 14);
            this.lblTempBoxAreaIndex.TabIndex = 10;
            this.lblTempBoxAreaIndex.Text = "1";
            // 
            // lblChlStatusInfo
            // 
            this.lblChlStatusInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblChlStatusInfo.Location = new System.Drawing.Point(20, 158);
            this.lblChlStatusInfo.Margin = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.lblChlStatusInfo.Name = "lblChlStatusInfo";
            this.lblChlStatusInfo.Size = new System.Drawing.Size(680, 20);
            this.lblChlStatusInfo.TabIndex = 12;
            this.lblChlStatusInfo.Text = "充电:0 ,放电:0 ,搁置:0 ,保护:0 ,可用:0 ,暂停:0";
            this.lblChlStatusInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panelCenter
            // 
            this.panelCenter.AutoScroll = true;
            this.panelCenter.Controls.Add(this.tempBoxBindChlsPanel);
            this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCenter.Location = new System.Drawing.Point(20, 39);
            this.panelCenter.Margin = new System.Windows.Forms.Padding(20, 0, 20, 0);
            this.panelCenter.Name = "panelCenter";
            this.panelCenter.Size = new System.Drawing.Size(660, 119);
            this.panelCenter.TabIndex = 13;
            this.panelCenter.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panelCenter_Scroll);
            this.panelCenter.SizeChanged += new System.EventHandler(this.panelCenter_SizeChanged);
            // 
            // tempBoxBindChlsPanel
            // 
            this.tempBoxBindChlsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tempBoxBindChlsPanel.Location = new System.Drawing.Point(0, 0);
            this.tempBoxBindChlsPanel.Margin = new System.Windows.Forms.Padding(0);
            this.tempBoxBindChlsPanel.Name = "tempBoxBindChlsPanel";
            this.tempBoxBindChlsPanel.Size = new System.Drawing.Size(660, 24);
            this.tempBoxBindChlsPanel.TabIndex = 0;
            // 
            // TempBoxAreaManagementCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "TempBoxAreaManagementCtrl";
            this.Size = new System.Drawing.Size(700, 178);
            this.Load += new System.EventHandler(this.TempBoxAreaManagementCtrl_Load);
            this.SizeChanged += new System.EventHandler(this.TempBoxAreaManagementCtrl_SizeChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelCenter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblTempBoxAreaIndex;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.Label lblSampData;
        private System.Windows.Forms.Label lblSampTemp;
        private System.Windows.Forms.Label lblSampTempValue;
        private System.Windows.Forms.Label lblSampHumidity;
        private System.Windows.Forms.Label lblSampHumidityValue;
        private System.Windows.Forms.Label lblAreaRunStatus;
        private System.Windows.Forms.CheckBox cbxManual;
        private CommonCtrl.LimitTextBox txtTemp;
        private System.Windows.Forms.Label lblCtrlTemp;
        private CommonCtrl.LimitTextBox txtHumidity;
        private System.Windows.Forms.Label lblCtrlHumidity;
        private System.Windows.Forms.Label lblChlStatusInfo;
        private System.Windows.Forms.Panel panelCenter;
        private TempBoxBindChlsPanel tempBoxBindChlsPanel;
    }
}
