namespace BTS.HistoryView
{
    partial class ResultGrap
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
            this.lblNum = new System.Windows.Forms.Label();
            this.btnChl = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNum
            // 
            this.lblNum.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblNum.AutoSize = true;
            this.lblNum.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.lblNum.Location = new System.Drawing.Point(24, 65);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new System.Drawing.Size(11, 12);
            this.lblNum.TabIndex = 1;
            this.lblNum.Text = "1";
            this.lblNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnChl
            // 
            this.btnChl.BackColor = System.Drawing.Color.White;
            this.btnChl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnChl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnChl.FlatAppearance.BorderSize = 0;
            this.btnChl.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.ControlLight;
            this.btnChl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChl.Location = new System.Drawing.Point(0, 0);
            this.btnChl.Name = "btnChl";
            this.btnChl.Size = new System.Drawing.Size(60, 80);
            this.btnChl.TabIndex = 0;
            this.btnChl.UseVisualStyleBackColor = false;
            this.btnChl.Click += new System.EventHandler(this.btnChl_Click);
            this.btnChl.MouseLeave += new System.EventHandler(this.btnChl_MouseLeave);
            this.btnChl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.btnChl_MouseMove);
            // 
            // ResultGrap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblNum);
            this.Controls.Add(this.btnChl);
            this.Name = "ResultGrap";
            this.Size = new System.Drawing.Size(60, 80);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblNum;
        private System.Windows.Forms.Button btnChl;
    }
}
