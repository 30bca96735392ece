namespace BTS.MiniCell352.Config
{
    partial class AutoLineStepCheck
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineStepCheck));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCannel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblStepFilePath = new System.Windows.Forms.Label();
            this.lblStepFileName = new System.Windows.Forms.Label();
            this.limitTextBox1 = new CommonCtrl.LimitTextBox();
            this.limitTextBox2 = new CommonCtrl.LimitTextBox();
            this.dataGridViewJudgStep = new CommonCtrl.DataGridViewNF();
            this.colStepID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStepName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSetCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSetVol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEndCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEndVol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColEndCap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTimeUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColPress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTemp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCycle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColTempLimit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColChangeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewJudgStep)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCannel
            // 
            this.btnCannel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCannel.Location = new System.Drawing.Point(520, 291);
            this.btnCannel.Name = "btnCannel";
            this.btnCannel.Size = new System.Drawing.Size(75, 23);
            this.btnCannel.TabIndex = 1;
            this.btnCannel.Text = "取消";
            this.btnCannel.UseVisualStyleBackColor = true;
            this.btnCannel.Click += new System.EventHandler(this.btnCannel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(402, 291);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblStepFilePath
            // 
            this.lblStepFilePath.AutoSize = true;
            this.lblStepFilePath.Location = new System.Drawing.Point(23, 24);
            this.lblStepFilePath.Name = "lblStepFilePath";
            this.lblStepFilePath.Size = new System.Drawing.Size(89, 12);
            this.lblStepFilePath.TabIndex = 3;
            this.lblStepFilePath.Text = "工步文件目录：";
            // 
            // lblStepFileName
            // 
            this.lblStepFileName.AutoSize = true;
            this.lblStepFileName.Location = new System.Drawing.Point(23, 65);
            this.lblStepFileName.Name = "lblStepFileName";
            this.lblStepFileName.Size = new System.Drawing.Size(89, 12);
            this.lblStepFileName.TabIndex = 4;
            this.lblStepFileName.Text = "工步文件名称：";
            // 
            // limitTextBox1
            // 
            this.limitTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.limitTextBox1.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.limitTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBox1.Enabled = false;
            this.limitTextBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBox1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.limitTextBox1.Location = new System.Drawing.Point(130, 22);
            this.limitTextBox1.Name = "limitTextBox1";
            this.limitTextBox1.Size = new System.Drawing.Size(465, 23);
            this.limitTextBox1.TabIndex = 5;
            this.limitTextBox1.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBox1.TextEncode")));
            // 
            // limitTextBox2
            // 
            this.limitTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.limitTextBox2.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.limitTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBox2.Enabled = false;
            this.limitTextBox2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBox2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.limitTextBox2.Location = new System.Drawing.Point(130, 60);
            this.limitTextBox2.Name = "limitTextBox2";
            this.limitTextBox2.Size = new System.Drawing.Size(465, 23);
            this.limitTextBox2.TabIndex = 6;
            this.limitTextBox2.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBox2.TextEncode")));
            // 
            // dataGridViewJudgStep
            // 
            this.dataGridViewJudgStep.AllowUserToResizeColumns = false;
            this.dataGridViewJudgStep.AllowUserToResizeRows = false;
            this.dataGridViewJudgStep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewJudgStep.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
            this.dataGridViewJudgStep.bIntervalColor = false;
            this.dataGridViewJudgStep.bNeedDisableGray = false;
            this.dataGridViewJudgStep.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewJudgStep.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewJudgStep.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewJudgStep.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewJudgStep.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colStepID,
            this.colStepName,
            this.ColSetCurrent,
            this.ColSetVol,
            this.ColEndCurrent,
            this.ColEndVol,
            this.ColEndCap,
            this.ColTime,
            this.ColTimeUnit,
            this.ColPress,
            this.ColTemp,
            this.ColCycle,
            this.ColTempLimit,
            this.ColChangeTime,
            this.Column1});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewJudgStep.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewJudgStep.EnableHeadersVisualStyles = false;
            this.dataGridViewJudgStep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewJudgStep.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewJudgStep.Location = new System.Drawing.Point(25, 100);
            this.dataGridViewJudgStep.Name = "dataGridViewJudgStep";
            this.dataGridViewJudgStep.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewJudgStep.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewJudgStep.RowHeadersVisible = false;
            this.dataGridViewJudgStep.RowTemplate.Height = 23;
            this.dataGridViewJudgStep.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewJudgStep.Size = new System.Drawing.Size(570, 185);
            this.dataGridViewJudgStep.TabIndex = 71;
            // 
            // colStepID
            // 
            this.colStepID.FillWeight = 91.37056F;
            this.colStepID.HeaderText = "工步";
            this.colStepID.MinimumWidth = 10;
            this.colStepID.Name = "colStepID";
            this.colStepID.ReadOnly = true;
            this.colStepID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colStepID.Width = 60;
            // 
            // colStepName
            // 
            this.colStepName.HeaderText = "工艺";
            this.colStepName.Name = "colStepName";
            this.colStepName.ReadOnly = true;
            this.colStepName.Width = 60;
            // 
            // ColSetCurrent
            // 
            this.ColSetCurrent.HeaderText = "设定电流";
            this.ColSetCurrent.Name = "ColSetCurrent";
            this.ColSetCurrent.ReadOnly = true;
            this.ColSetCurrent.Width = 80;
            // 
            // ColSetVol
            // 
            this.ColSetVol.HeaderText = "设定电压";
            this.ColSetVol.Name = "ColSetVol";
            this.ColSetVol.ReadOnly = true;
            this.ColSetVol.Width = 80;
            // 
            // ColEndCurrent
            // 
            this.ColEndCurrent.HeaderText = "截止电流";
            this.ColEndCurrent.Name = "ColEndCurrent";
            this.ColEndCurrent.ReadOnly = true;
            this.ColEndCurrent.Width = 80;
            // 
            // ColEndVol
            // 
            this.ColEndVol.HeaderText = "截止电压";
            this.ColEndVol.Name = "ColEndVol";
            this.ColEndVol.ReadOnly = true;
            this.ColEndVol.Width = 80;
            // 
            // ColEndCap
            // 
            this.ColEndCap.HeaderText = "截止容量";
            this.ColEndCap.Name = "ColEndCap";
            this.ColEndCap.ReadOnly = true;
            this.ColEndCap.Width = 80;
            // 
            // ColTime
            // 
            this.ColTime.HeaderText = "时间";
            this.ColTime.Name = "ColTime";
            this.ColTime.ReadOnly = true;
            this.ColTime.Width = 60;
            // 
            // ColTimeUnit
            // 
            this.ColTimeUnit.HeaderText = "时间单位";
            this.ColTimeUnit.Name = "ColTimeUnit";
            this.ColTimeUnit.ReadOnly = true;
            this.ColTimeUnit.Width = 80;
            // 
            // ColPress
            // 
            this.ColPress.HeaderText = "压力";
            this.ColPress.Name = "ColPress";
            this.ColPress.ReadOnly = true;
            this.ColPress.Width = 60;
            // 
            // ColTemp
            // 
            this.ColTemp.HeaderText = "温度";
            this.ColTemp.Name = "ColTemp";
            this.ColTemp.ReadOnly = true;
            this.ColTemp.Width = 60;
            // 
            // ColCycle
            // 
            this.ColCycle.HeaderText = "循环次数";
            this.ColCycle.Name = "ColCycle";
            this.ColCycle.ReadOnly = true;
            this.ColCycle.Width = 80;
            // 
            // ColTempLimit
            // 
            this.ColTempLimit.HeaderText = "温度上限";
            this.ColTempLimit.Name = "ColTempLimit";
            this.ColTempLimit.ReadOnly = true;
            this.ColTempLimit.Width = 80;
            // 
            // ColChangeTime
            // 
            this.ColChangeTime.HeaderText = "修改时间";
            this.ColChangeTime.Name = "ColChangeTime";
            this.ColChangeTime.ReadOnly = true;
            this.ColChangeTime.Width = 80;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "Column1";
            this.Column1.Name = "Column1";
            // 
            // AutoLineStepCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(619, 326);
            this.Controls.Add(this.dataGridViewJudgStep);
            this.Controls.Add(this.limitTextBox2);
            this.Controls.Add(this.limitTextBox1);
            this.Controls.Add(this.lblStepFileName);
            this.Controls.Add(this.lblStepFilePath);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCannel);
            this.Name = "AutoLineStepCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工步校验";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AutoLineStepCheck_FormClosed);
            this.Load += new System.EventHandler(this.AutoLineStepCheck_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewJudgStep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCannel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblStepFilePath;
        private System.Windows.Forms.Label lblStepFileName;
        private CommonCtrl.LimitTextBox limitTextBox1;
        private CommonCtrl.LimitTextBox limitTextBox2;
        private CommonCtrl.DataGridViewNF dataGridViewJudgStep;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStepName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSetCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSetVol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColEndCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColEndVol;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColEndCap;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTimeUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColPress;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTemp;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCycle;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTempLimit;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChangeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
    }
}
