namespace BTS
{
    partial class ViewZoom
    {
        private void InitializeComponent()
        {
            this.sliderBattery = new DevComponents.DotNetBar.Controls.Slider();
            this.sliderFont = new DevComponents.DotNetBar.Controls.Slider();
            this.lblBattery = new DevComponents.DotNetBar.LabelX();
            this.lblFont = new DevComponents.DotNetBar.LabelX();
            this.SuspendLayout();
            // 
            // sliderBattery
            // 
            this.sliderBattery.BackColor = System.Drawing.Color.White;
            this.sliderBattery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderBattery.ForeColor = System.Drawing.Color.Black;
            this.sliderBattery.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Right;
            this.sliderBattery.LabelWidth = 50;
            this.sliderBattery.Location = new System.Drawing.Point(107, 42);
            this.sliderBattery.Maximum = 400;
            this.sliderBattery.Minimum = 50;
            this.sliderBattery.Name = "sliderBattery";
            this.sliderBattery.Size = new System.Drawing.Size(260, 23);
            this.sliderBattery.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.sliderBattery.TabIndex = 1;
            this.sliderBattery.Text = "100%";
            this.sliderBattery.Value = 100;
            this.sliderBattery.ValueChanged += new System.EventHandler(this.sliderBattery_ValueChanged);
            // 
            // sliderFont
            // 
            this.sliderFont.BackColor = System.Drawing.Color.White;
            this.sliderFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sliderFont.ForeColor = System.Drawing.Color.Black;
            this.sliderFont.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Right;
            this.sliderFont.LabelWidth = 50;
            this.sliderFont.Location = new System.Drawing.Point(107, 94);
            this.sliderFont.Maximum = 30;
            this.sliderFont.Minimum = 5;
            this.sliderFont.Name = "sliderFont";
            this.sliderFont.Size = new System.Drawing.Size(260, 23);
            this.sliderFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.sliderFont.TabIndex = 2;
            this.sliderFont.Text = "9号";
            this.sliderFont.Value = 9;
            this.sliderFont.ValueChanged += new System.EventHandler(this.sliderFont_ValueChanged);
            // 
            // lblBattery
            // 
            this.lblBattery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBattery.Location = new System.Drawing.Point(20, 42);
            this.lblBattery.Name = "lblBattery";
            this.lblBattery.Size = new System.Drawing.Size(75, 23);
            this.lblBattery.TabIndex = 3;
            this.lblBattery.Text = "图标大小";
            // 
            // lblFont
            // 
            this.lblFont.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFont.Location = new System.Drawing.Point(20, 94);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(75, 23);
            this.lblFont.TabIndex = 4;
            this.lblFont.Text = "字体大小";
            // 
            // ViewZoom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.lblBattery);
            this.Controls.Add(this.sliderFont);
            this.Controls.Add(this.sliderBattery);
            this.Name = "ViewZoom";
            this.Size = new System.Drawing.Size(398, 205);
            this.Load += new System.EventHandler(this.ViewZoom_Load);
            this.ResumeLayout(false);
        }

        private DevComponents.DotNetBar.Controls.Slider sliderFont;
        private DevComponents.DotNetBar.LabelX lblBattery;
        private DevComponents.DotNetBar.LabelX lblFont;
        private DevComponents.DotNetBar.Controls.Slider sliderBattery;
    }
}
