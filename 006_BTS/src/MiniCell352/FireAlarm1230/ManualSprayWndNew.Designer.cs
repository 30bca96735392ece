namespace BTS.MiniCell352.FireAlarm1230
{
    partial class ManualSprayWndNew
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualSprayWndNew));
            this.dataGridViewFireAlarm = new System.Windows.Forms.DataGridView();
            this.ColTIme = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picBoxFire = new System.Windows.Forms.PictureBox();
            this.lblFireTip = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.timeBackColor = new System.Windows.Forms.Timer(this.components);
            this.lblErrTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFireAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFire)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewFireAlarm
            // 
            this.dataGridViewFireAlarm.AllowUserToAddRows = false;
            this.dataGridViewFireAlarm.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewFireAlarm.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewFireAlarm.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewFireAlarm.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFireAlarm.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColTIme,
            this.Column2,
            this.Column3,
            this.Column4});
            this.dataGridViewFireAlarm.Location = new System.Drawing.Point(560, 1);
            this.dataGridViewFireAlarm.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridViewFireAlarm.Name = "dataGridViewFireAlarm";
            this.dataGridViewFireAlarm.RowTemplate.Height = 23;
            this.dataGridViewFireAlarm.Size = new System.Drawing.Size(868, 774);
            this.dataGridViewFireAlarm.TabIndex = 9;
            // 
            // ColTIme
            // 
            this.ColTIme.HeaderText = "时间";
            this.ColTIme.Name = "ColTIme";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "库位";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "物流位置";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "备注";
            this.Column4.Name = "Column4";
            // 
            // picBoxFire
            // 
            this.picBoxFire.BackColor = System.Drawing.SystemColors.Control;
            this.picBoxFire.Image = ((System.Drawing.Image)(resources.GetObject("picBoxFire.Image")));
            this.picBoxFire.Location = new System.Drawing.Point(26, 230);
            this.picBoxFire.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.picBoxFire.Name = "picBoxFire";
            this.picBoxFire.Size = new System.Drawing.Size(528, 545);
            this.picBoxFire.TabIndex = 8;
            this.picBoxFire.TabStop = false;
            // 
            // lblFireTip
            // 
            this.lblFireTip.AutoSize = true;
            this.lblFireTip.Font = new System.Drawing.Font("宋体", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblFireTip.ForeColor = System.Drawing.Color.Red;
            this.lblFireTip.Location = new System.Drawing.Point(162, 92);
            this.lblFireTip.Name = "lblFireTip";
            this.lblFireTip.Size = new System.Drawing.Size(182, 35);
            this.lblFireTip.TabIndex = 7;
            this.lblFireTip.Text = "火 警 !!!";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.SystemColors.Control;
            this.button1.Font = new System.Drawing.Font("宋体", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.ForeColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(1082, 782);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(304, 97);
            this.button1.TabIndex = 10;
            this.button1.Text = "确 定";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // timeBackColor
            // 
            this.timeBackColor.Enabled = true;
            this.timeBackColor.Interval = 1000;
            this.timeBackColor.Tick += new System.EventHandler(this.timeBackColor_Tick);
            // 
            // lblErrTip
            // 
            this.lblErrTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblErrTip.BackColor = System.Drawing.Color.White;
            this.lblErrTip.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblErrTip.ForeColor = System.Drawing.Color.Red;
            this.lblErrTip.Location = new System.Drawing.Point(1067, 907);
            this.lblErrTip.Name = "lblErrTip";
            this.lblErrTip.Size = new System.Drawing.Size(361, 57);
            this.lblErrTip.TabIndex = 12;
            // 
            // ManualSprayWndNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1428, 968);
            this.Controls.Add(this.lblErrTip);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.dataGridViewFireAlarm);
            this.Controls.Add(this.picBoxFire);
            this.Controls.Add(this.lblFireTip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ManualSprayWndNew";
            this.Text = "火警";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ManualSprayWndNew_FormClosing);
            this.Load += new System.EventHandler(this.ManualSprayWndNew_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFireAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxFire)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridViewFireAlarm;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColTIme;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.PictureBox picBoxFire;
        private System.Windows.Forms.Label lblFireTip;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timeBackColor;
        private System.Windows.Forms.Label lblErrTip;
    }
}
