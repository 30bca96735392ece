namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigAutoExport
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.grpAutoExport = new CommonCtrl.GroupBoxExBorder();
            this.pnlCustomExport = new System.Windows.Forms.Panel();
            this.ckAutoExport = new System.Windows.Forms.CheckBox();
            this.ckFloorTemp = new System.Windows.Forms.CheckBox();
            this.groupBarcodeTray = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.grpAutoExport.SuspendLayout();
            this.groupBarcodeTray.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAutoExport
            // 
            this.grpAutoExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpAutoExport.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpAutoExport.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpAutoExport.Controls.Add(this.pnlCustomExport);
            this.grpAutoExport.Controls.Add(this.ckAutoExport);
            this.grpAutoExport.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpAutoExport.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpAutoExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpAutoExport.Location = new System.Drawing.Point(12, 12);
            this.grpAutoExport.Name = "grpAutoExport";
            this.grpAutoExport.Size = new System.Drawing.Size(433, 224);
            this.grpAutoExport.TabIndex = 60;
            this.grpAutoExport.TabStop = false;
            // 
            // pnlCustomExport
            // 
            this.pnlCustomExport.AutoScroll = true;
            this.pnlCustomExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCustomExport.Location = new System.Drawing.Point(3, 19);
            this.pnlCustomExport.Name = "pnlCustomExport";
            this.pnlCustomExport.Size = new System.Drawing.Size(427, 202);
            this.pnlCustomExport.TabIndex = 37;
            // 
            // ckAutoExport
            // 
            this.ckAutoExport.AutoSize = true;
            this.ckAutoExport.ForeColor = System.Drawing.Color.Black;
            this.ckAutoExport.Location = new System.Drawing.Point(7, -1);
            this.ckAutoExport.Name = "ckAutoExport";
            this.ckAutoExport.Size = new System.Drawing.Size(111, 21);
            this.ckAutoExport.TabIndex = 36;
            this.ckAutoExport.Text = "自定义导出模板";
            this.ckAutoExport.UseVisualStyleBackColor = true;
            // 
            // ckFloorTemp
            // 
            this.ckFloorTemp.AutoEllipsis = true;
            this.ckFloorTemp.Location = new System.Drawing.Point(15, 12);
            this.ckFloorTemp.Name = "ckFloorTemp";
            this.ckFloorTemp.Size = new System.Drawing.Size(216, 16);
            this.ckFloorTemp.TabIndex = 61;
            this.ckFloorTemp.Text = "层板温度显示相邻通道是否在同一层";
            this.ckFloorTemp.UseVisualStyleBackColor = true;
            // 
            // groupBarcodeTray
            // 
            this.groupBarcodeTray.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupBarcodeTray.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupBarcodeTray.Controls.Add(this.ckFloorTemp);
            this.groupBarcodeTray.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupBarcodeTray.DrawTitleBox = false;
            this.groupBarcodeTray.Location = new System.Drawing.Point(19, 255);
            this.groupBarcodeTray.Name = "groupBarcodeTray";
            this.groupBarcodeTray.Size = new System.Drawing.Size(426, 61);
            this.groupBarcodeTray.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupBarcodeTray.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupBarcodeTray.Style.BackColorGradientAngle = 90;
            this.groupBarcodeTray.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBarcodeTray.Style.BorderBottomWidth = 1;
            this.groupBarcodeTray.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupBarcodeTray.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBarcodeTray.Style.BorderLeftWidth = 1;
            this.groupBarcodeTray.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBarcodeTray.Style.BorderRightWidth = 1;
            this.groupBarcodeTray.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBarcodeTray.Style.BorderTopWidth = 1;
            this.groupBarcodeTray.Style.CornerDiameter = 4;
            this.groupBarcodeTray.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupBarcodeTray.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupBarcodeTray.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupBarcodeTray.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBarcodeTray.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBarcodeTray.TabIndex = 62;
            this.groupBarcodeTray.Text = "层板温度显示";
            // 
            // AutoLineConfigAutoExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(457, 498);
            this.Controls.Add(this.groupBarcodeTray);
            this.Controls.Add(this.grpAutoExport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigAutoExport";
            this.Text = "AutoLineConfigAutoExport";
            this.grpAutoExport.ResumeLayout(false);
            this.grpAutoExport.PerformLayout();
            this.groupBarcodeTray.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrl.GroupBoxExBorder grpAutoExport;
        private System.Windows.Forms.CheckBox ckAutoExport;
        private System.Windows.Forms.Panel pnlCustomExport;
        private Interface.CustomReport.CustomExportWnd _CustomExportWnd = new Interface.CustomReport.CustomExportWnd(true);
        private System.Windows.Forms.CheckBox ckFloorTemp;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBarcodeTray;
    }
}
