namespace BTS.CurrentView
{
	partial class ResetBarcode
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
			System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle indexStyle = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle chlStyle = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataGridView1 = new CommonCtrl.DataGridViewNF();
			this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.colBarcode = new CommonCtrl.DataGridViewLimitTextBoxColumn();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnInput = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.dataGridView1.bIntervalColor = false;
			this.dataGridView1.bNeedDisableGray = false;
			this.dataGridView1.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			headerStyle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
			headerStyle.Font = new System.Drawing.Font("微软雅黑", 9F);
			headerStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
			this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.colIndex,
			this.colChl,
			this.colBarcode});
			cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			cellStyle.BackColor = System.Drawing.SystemColors.Window;
			cellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
			cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			cellStyle.SelectionForeColor = System.Drawing.SystemColors.ControlText;
			cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridView1.DefaultCellStyle = cellStyle;
			this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridView1.EnableHeadersVisualStyles = false;
			this.dataGridView1.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.dataGridView1.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
			this.dataGridView1.Location = new System.Drawing.Point(12, 12);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.ReDrawHead = false;
			this.dataGridView1.RowHeadersVisible = false;
			this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridView1.Size = new System.Drawing.Size(439, 459);
			this.dataGridView1.TabIndex = 0;
			this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
			this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
			// 
			// colIndex
			// 
			indexStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colIndex.DefaultCellStyle = indexStyle;
			this.colIndex.HeaderText = "序号";
			this.colIndex.Name = "colIndex";
			this.colIndex.ReadOnly = true;
			this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colIndex.Width = 50;
			// 
			// colChl
			// 
			chlStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.colChl.DefaultCellStyle = chlStyle;
			this.colChl.HeaderText = "通道";
			this.colChl.Name = "colChl";
			this.colChl.ReadOnly = true;
			this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// colBarcode
			// 
			this.colBarcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.colBarcode.ChDoubleLen = false;
			this.colBarcode.HeaderText = "条码";
			this.colBarcode.Name = "colBarcode";
			this.colBarcode.RegexValue = "^\\\\/:*?\\\"<>|";
			this.colBarcode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.colBarcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.colBarcode.TextInputType = CommonCtrl.LimitTextBox.InputType.BarcodeEx;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(137, 480);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "确定";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(246, 480);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "取消";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnInput
			// 
			this.btnInput.Location = new System.Drawing.Point(351, 480);
			this.btnInput.Name = "btnInput";
			this.btnInput.Size = new System.Drawing.Size(75, 23);
			this.btnInput.TabIndex = 3;
			this.btnInput.Text = "导入";
			this.btnInput.UseVisualStyleBackColor = true;
			this.btnInput.Click += new System.EventHandler(this.btnInput_Click);
			// 
			// ResetBarcode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(463, 515);
			this.Controls.Add(this.btnInput);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.dataGridView1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ResetBarcode";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "重置条码";
			this.Load += new System.EventHandler(this.ResetBarcode_Load);
			this.Click += new System.EventHandler(this.ResetBarcode_Click);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.ResumeLayout(false);
		}

		private CommonCtrl.DataGridViewNF dataGridView1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
		private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
		private CommonCtrl.DataGridViewLimitTextBoxColumn colBarcode;
		private System.Windows.Forms.Button btnInput;
	}
}
