namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigParamSet
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ToolTip toolTip1;
        private CommonCtrl.GroupBoxExBorder groupTestType;
        private CommonCtrl.DataGridViewNF dataGridViewTestType;
        private CommonCtrl.GroupBoxExBorder grpDBCName_WH_LT_Auto;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDBC_Soc;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDBC_CellVolt_Max;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDBC_CellVolt_Diff;
        private System.Windows.Forms.Label lblDbcSoc;
        private System.Windows.Forms.Label lblDbcVoltDiff;
        private System.Windows.Forms.Label lblDbcVoltMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFixID;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTestType;
        private System.Windows.Forms.Label lblDbcCurr;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDBC_CellCurr;
        private System.Windows.Forms.CheckBox chx_DBC_Soc_IsCustomVar;
        private System.Windows.Forms.CheckBox chx_DBC_CellCurr_IsCustomVar;
        private System.Windows.Forms.CheckBox chx_DBC_CellVolt_Max_IsCustomVar;
        private System.Windows.Forms.CheckBox chx_DBC_CellVolt_Diff_IsCustomVar;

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

        #region Component Designer generated code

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
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupTestType = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewTestType = new CommonCtrl.DataGridViewNF();
            this.colFixID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTestType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.grpDBCName_WH_LT_Auto = new CommonCtrl.GroupBoxExBorder();
            this.chx_DBC_CellCurr_IsCustomVar = new System.Windows.Forms.CheckBox();
            this.chx_DBC_CellVolt_Max_IsCustomVar = new System.Windows.Forms.CheckBox();
            this.chx_DBC_CellVolt_Diff_IsCustomVar = new System.Windows.Forms.CheckBox();
            this.chx_DBC_Soc_IsCustomVar = new System.Windows.Forms.CheckBox();
            this.txtDBC_CellCurr = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDbcCurr = new System.Windows.Forms.Label();
            this.txtDBC_Soc = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDBC_CellVolt_Max = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtDBC_CellVolt_Diff = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblDbcSoc = new System.Windows.Forms.Label();
            this.lblDbcVoltDiff = new System.Windows.Forms.Label();
            this.lblDbcVoltMax = new System.Windows.Forms.Label();
            this.groupTestType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTestType)).BeginInit();
            this.grpDBCName_WH_LT_Auto.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupTestType
            // 
            this.groupTestType.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupTestType.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupTestType.Controls.Add(this.dataGridViewTestType);
            this.groupTestType.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupTestType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupTestType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupTestType.Location = new System.Drawing.Point(12, 12);
            this.groupTestType.Name = "groupTestType";
            this.groupTestType.Size = new System.Drawing.Size(420, 179);
            this.groupTestType.TabIndex = 57;
            this.groupTestType.TabStop = false;
            this.groupTestType.Text = "测试类型设置";
            // 
            // dataGridViewTestType
            // 
            this.dataGridViewTestType.AllowUserToAddRows = false;
            this.dataGridViewTestType.AllowUserToDeleteRows = false;
            this.dataGridViewTestType.AllowUserToResizeRows = false;
            this.dataGridViewTestType.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewTestType.bIntervalColor = false;
            this.dataGridViewTestType.bNeedDisableGray = false;
            this.dataGridViewTestType.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTestType.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTestType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTestType.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTestType.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFixID,
            this.colTestType});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTestType.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTestType.EnableCellValueChanged = true;
            this.dataGridViewTestType.EnableHeadersVisualStyles = false;
            this.dataGridViewTestType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewTestType.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewTestType.Location = new System.Drawing.Point(6, 22);
            this.dataGridViewTestType.Name = "dataGridViewTestType";
            this.dataGridViewTestType.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTestType.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTestType.RowHeadersVisible = false;
            this.dataGridViewTestType.RowTemplate.Height = 23;
            this.dataGridViewTestType.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTestType.Size = new System.Drawing.Size(409, 151);
            this.dataGridViewTestType.TabIndex = 7;
            // 
            // colFixID
            // 
            this.colFixID.HeaderText = "夹具号";
            this.colFixID.Name = "colFixID";
            this.colFixID.ReadOnly = true;
            this.colFixID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFixID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFixID.Width = 120;
            // 
            // colTestType
            // 
            this.colTestType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colTestType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colTestType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colTestType.HeaderText = "测试类型";
            this.colTestType.Name = "colTestType";
            this.colTestType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // grpDBCName_WH_LT_Auto
            // 
            this.grpDBCName_WH_LT_Auto.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpDBCName_WH_LT_Auto.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpDBCName_WH_LT_Auto.Controls.Add(this.chx_DBC_CellCurr_IsCustomVar);
            this.grpDBCName_WH_LT_Auto.Controls.Add(this.chx_DBC_CellVolt_Max_IsCustomVar);
            this.grpDBCName_WH_LT_Auto.Controls.Add(this.chx_DBC_CellVolt_Diff_IsCustomVar);
            this.grpDBCName_WH_LT_Auto.Controls.Add(this.chx_DBC_Soc_IsCustomVar);
            this.grpDBCName_WH_LT_Auto.Controls.Add(this.txtDBC_CellCurr);
            this.grpDBCName_WH_LT_Auto.Controls.Add(this.lblDbcCurr);
            this.grpDBCName_WH_LT_Auto.Controls.Add(this.txtDBC_Soc);
            this.grpDBCName_WH_LT_Auto.Controls.Add(this.txtDBC_CellVolt_Max);
            this.grpDBCName_WH_LT_Auto.Controls.Add(this.txtDBC_CellVolt_Diff);
            this.grpDBCName_WH_LT_Auto.Controls.Add(this.lblDbcSoc);
            this.grpDBCName_WH_LT_Auto.Controls.Add(this.lblDbcVoltDiff);
            this.grpDBCName_WH_LT_Auto.Controls.Add(this.lblDbcVoltMax);
            this.grpDBCName_WH_LT_Auto.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpDBCName_WH_LT_Auto.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpDBCName_WH_LT_Auto.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpDBCName_WH_LT_Auto.Location = new System.Drawing.Point(12, 197);
            this.grpDBCName_WH_LT_Auto.Name = "grpDBCName_WH_LT_Auto";
            this.grpDBCName_WH_LT_Auto.Size = new System.Drawing.Size(420, 137);
            this.grpDBCName_WH_LT_Auto.TabIndex = 125;
            this.grpDBCName_WH_LT_Auto.TabStop = false;
            this.grpDBCName_WH_LT_Auto.Text = "DBC信号名";
            this.grpDBCName_WH_LT_Auto.Visible = false;
            // 
            // chx_DBC_CellCurr_IsCustomVar
            // 
            this.chx_DBC_CellCurr_IsCustomVar.AutoSize = true;
            this.chx_DBC_CellCurr_IsCustomVar.ForeColor = System.Drawing.Color.Black;
            this.chx_DBC_CellCurr_IsCustomVar.Location = new System.Drawing.Point(329, 107);
            this.chx_DBC_CellCurr_IsCustomVar.Name = "chx_DBC_CellCurr_IsCustomVar";
            this.chx_DBC_CellCurr_IsCustomVar.Size = new System.Drawing.Size(87, 21);
            this.chx_DBC_CellCurr_IsCustomVar.TabIndex = 110;
            this.chx_DBC_CellCurr_IsCustomVar.Text = "自定义变量";
            this.chx_DBC_CellCurr_IsCustomVar.UseVisualStyleBackColor = true;
            // 
            // chx_DBC_CellVolt_Max_IsCustomVar
            // 
            this.chx_DBC_CellVolt_Max_IsCustomVar.AutoSize = true;
            this.chx_DBC_CellVolt_Max_IsCustomVar.ForeColor = System.Drawing.Color.Black;
            this.chx_DBC_CellVolt_Max_IsCustomVar.Location = new System.Drawing.Point(329, 79);
            this.chx_DBC_CellVolt_Max_IsCustomVar.Name = "chx_DBC_CellVolt_Max_IsCustomVar";
            this.chx_DBC_CellVolt_Max_IsCustomVar.Size = new System.Drawing.Size(87, 21);
            this.chx_DBC_CellVolt_Max_IsCustomVar.TabIndex = 109;
            this.chx_DBC_CellVolt_Max_IsCustomVar.Text = "自定义变量";
            this.chx_DBC_CellVolt_Max_IsCustomVar.UseVisualStyleBackColor = true;
            // 
            // chx_DBC_CellVolt_Diff_IsCustomVar
            // 
            this.chx_DBC_CellVolt_Diff_IsCustomVar.AutoSize = true;
            this.chx_DBC_CellVolt_Diff_IsCustomVar.ForeColor = System.Drawing.Color.Black;
            this.chx_DBC_CellVolt_Diff_IsCustomVar.Location = new System.Drawing.Point(329, 52);
            this.chx_DBC_CellVolt_Diff_IsCustomVar.Name = "chx_DBC_CellVolt_Diff_IsCustomVar";
            this.chx_DBC_CellVolt_Diff_IsCustomVar.Size = new System.Drawing.Size(87, 21);
            this.chx_DBC_CellVolt_Diff_IsCustomVar.TabIndex = 108;
            this.chx_DBC_CellVolt_Diff_IsCustomVar.Text = "自定义变量";
            this.chx_DBC_CellVolt_Diff_IsCustomVar.UseVisualStyleBackColor = true;
            // 
            // chx_DBC_Soc_IsCustomVar
            // 
            this.chx_DBC_Soc_IsCustomVar.AutoSize = true;
            this.chx_DBC_Soc_IsCustomVar.ForeColor = System.Drawing.Color.Black;
            this.chx_DBC_Soc_IsCustomVar.Location = new System.Drawing.Point(329, 24);
            this.chx_DBC_Soc_IsCustomVar.Name = "chx_DBC_Soc_IsCustomVar";
            this.chx_DBC_Soc_IsCustomVar.Size = new System.Drawing.Size(87, 21);
            this.chx_DBC_Soc_IsCustomVar.TabIndex = 107;
            this.chx_DBC_Soc_IsCustomVar.Text = "自定义变量";
            this.chx_DBC_Soc_IsCustomVar.UseVisualStyleBackColor = true;
            // 
            // txtDBC_CellCurr
            // 
            this.txtDBC_CellCurr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            // 
            // 
            // 
            this.txtDBC_CellCurr.Border.Class = "TextBoxBorder";
            this.txtDBC_CellCurr.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDBC_CellCurr.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDBC_CellCurr.FocusHighlightColor = System.Drawing.Color.Black;
            this.txtDBC_CellCurr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDBC_CellCurr.Location = new System.Drawing.Point(158, 106);
            this.txtDBC_CellCurr.Name = "txtDBC_CellCurr";
            this.txtDBC_CellCurr.PreventEnterBeep = true;
            this.txtDBC_CellCurr.Size = new System.Drawing.Size(159, 23);
            this.txtDBC_CellCurr.TabIndex = 106;
            // 
            // lblDbcCurr
            // 
            this.lblDbcCurr.AutoSize = true;
            this.lblDbcCurr.Location = new System.Drawing.Point(10, 107);
            this.lblDbcCurr.Name = "lblDbcCurr";
            this.lblDbcCurr.Size = new System.Drawing.Size(80, 17);
            this.lblDbcCurr.TabIndex = 105;
            this.lblDbcCurr.Text = "电流信号名：";
            // 
            // txtDBC_Soc
            // 
            this.txtDBC_Soc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            // 
            // 
            // 
            this.txtDBC_Soc.Border.Class = "TextBoxBorder";
            this.txtDBC_Soc.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDBC_Soc.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDBC_Soc.FocusHighlightColor = System.Drawing.Color.Black;
            this.txtDBC_Soc.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDBC_Soc.Location = new System.Drawing.Point(158, 22);
            this.txtDBC_Soc.Name = "txtDBC_Soc";
            this.txtDBC_Soc.PreventEnterBeep = true;
            this.txtDBC_Soc.Size = new System.Drawing.Size(159, 23);
            this.txtDBC_Soc.TabIndex = 104;
            // 
            // txtDBC_CellVolt_Max
            // 
            this.txtDBC_CellVolt_Max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            // 
            // 
            // 
            this.txtDBC_CellVolt_Max.Border.Class = "TextBoxBorder";
            this.txtDBC_CellVolt_Max.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDBC_CellVolt_Max.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDBC_CellVolt_Max.FocusHighlightColor = System.Drawing.Color.Black;
            this.txtDBC_CellVolt_Max.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDBC_CellVolt_Max.Location = new System.Drawing.Point(158, 77);
            this.txtDBC_CellVolt_Max.Name = "txtDBC_CellVolt_Max";
            this.txtDBC_CellVolt_Max.PreventEnterBeep = true;
            this.txtDBC_CellVolt_Max.Size = new System.Drawing.Size(159, 23);
            this.txtDBC_CellVolt_Max.TabIndex = 103;
            // 
            // txtDBC_CellVolt_Diff
            // 
            this.txtDBC_CellVolt_Diff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            // 
            // 
            // 
            this.txtDBC_CellVolt_Diff.Border.Class = "TextBoxBorder";
            this.txtDBC_CellVolt_Diff.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDBC_CellVolt_Diff.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtDBC_CellVolt_Diff.FocusHighlightColor = System.Drawing.Color.Black;
            this.txtDBC_CellVolt_Diff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDBC_CellVolt_Diff.Location = new System.Drawing.Point(158, 49);
            this.txtDBC_CellVolt_Diff.Name = "txtDBC_CellVolt_Diff";
            this.txtDBC_CellVolt_Diff.PreventEnterBeep = true;
            this.txtDBC_CellVolt_Diff.Size = new System.Drawing.Size(159, 23);
            this.txtDBC_CellVolt_Diff.TabIndex = 102;
            // 
            // lblDbcSoc
            // 
            this.lblDbcSoc.AutoSize = true;
            this.lblDbcSoc.Location = new System.Drawing.Point(9, 26);
            this.lblDbcSoc.Name = "lblDbcSoc";
            this.lblDbcSoc.Size = new System.Drawing.Size(77, 17);
            this.lblDbcSoc.TabIndex = 95;
            this.lblDbcSoc.Text = "Soc信号名：";
            // 
            // lblDbcVoltDiff
            // 
            this.lblDbcVoltDiff.AutoSize = true;
            this.lblDbcVoltDiff.Location = new System.Drawing.Point(10, 53);
            this.lblDbcVoltDiff.Name = "lblDbcVoltDiff";
            this.lblDbcVoltDiff.Size = new System.Drawing.Size(123, 17);
            this.lblDbcVoltDiff.TabIndex = 97;
            this.lblDbcVoltDiff.Text = "单体电压极差信号名: ";
            // 
            // lblDbcVoltMax
            // 
            this.lblDbcVoltMax.AutoSize = true;
            this.lblDbcVoltMax.Location = new System.Drawing.Point(10, 80);
            this.lblDbcVoltMax.Name = "lblDbcVoltMax";
            this.lblDbcVoltMax.Size = new System.Drawing.Size(140, 17);
            this.lblDbcVoltMax.TabIndex = 99;
            this.lblDbcVoltMax.Text = "单体电压最大值信号名：";
            // 
            // AutoLineConfigParamSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(630, 554);
            this.Controls.Add(this.groupTestType);
            this.Controls.Add(this.grpDBCName_WH_LT_Auto);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigParamSet";
            this.Text = "AutoLineParam";
            this.groupTestType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTestType)).EndInit();
            this.grpDBCName_WH_LT_Auto.ResumeLayout(false);
            this.grpDBCName_WH_LT_Auto.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
