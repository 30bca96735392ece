namespace BTS
{
    partial class ViewDisplayLarge
    {
        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.checkBoxHideAux = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.listBoxAdv1 = new System.Windows.Forms.CheckedListBox();
            this.lblMain = new DevComponents.DotNetBar.LabelX();
            this.lblAux = new DevComponents.DotNetBar.LabelX();
            this.checkedListBoxAux = new System.Windows.Forms.CheckedListBox();
            this.checkedListBoxFinish = new System.Windows.Forms.CheckedListBox();
            this.lblFinish = new DevComponents.DotNetBar.LabelX();
            this.checkBoxDBCShowComment = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStopAndPrt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblTip = new DevComponents.DotNetBar.LabelX();
            this.checkedListBoxTip = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // checkBoxHideAux
            // 
            this.checkBoxHideAux.AutoSize = true;
            this.checkBoxHideAux.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxHideAux.Location = new System.Drawing.Point(612, 11);
            this.checkBoxHideAux.Name = "checkBoxHideAux";
            this.checkBoxHideAux.Size = new System.Drawing.Size(51, 18);
            this.checkBoxHideAux.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxHideAux.TabIndex = 0;
            this.checkBoxHideAux.Text = "隐藏";
            this.checkBoxHideAux.CheckedChanged += new System.EventHandler(this.checkBoxHideAux_CheckedChanged);
            // 
            // listBoxAdv1
            // 
            this.listBoxAdv1.CheckOnClick = true;
            this.listBoxAdv1.FormattingEnabled = true;
            this.listBoxAdv1.Location = new System.Drawing.Point(27, 55);
            this.listBoxAdv1.Name = "listBoxAdv1";
            this.listBoxAdv1.Size = new System.Drawing.Size(153, 180);
            this.listBoxAdv1.TabIndex = 3;
            this.listBoxAdv1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listBoxAdv1_ItemCheck);
            // 
            // lblMain
            // 
            this.lblMain.AutoSize = true;
            this.lblMain.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMain.Location = new System.Drawing.Point(27, 11);
            this.lblMain.Name = "lblMain";
            this.lblMain.Size = new System.Drawing.Size(44, 18);
            this.lblMain.TabIndex = 4;
            this.lblMain.Text = "主通道";
            // 
            // lblAux
            // 
            this.lblAux.AutoSize = true;
            this.lblAux.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAux.Location = new System.Drawing.Point(539, 11);
            this.lblAux.Name = "lblAux";
            this.lblAux.Size = new System.Drawing.Size(56, 18);
            this.lblAux.TabIndex = 5;
            this.lblAux.Text = "辅助通道";
            // 
            // checkedListBoxAux
            // 
            this.checkedListBoxAux.CheckOnClick = true;
            this.checkedListBoxAux.FormattingEnabled = true;
            this.checkedListBoxAux.HorizontalScrollbar = true;
            this.checkedListBoxAux.Location = new System.Drawing.Point(535, 55);
            this.checkedListBoxAux.Name = "checkedListBoxAux";
            this.checkedListBoxAux.Size = new System.Drawing.Size(153, 180);
            this.checkedListBoxAux.TabIndex = 6;
            this.checkedListBoxAux.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxAux_ItemCheck);
            // 
            // checkedListBoxFinish
            // 
            this.checkedListBoxFinish.CheckOnClick = true;
            this.checkedListBoxFinish.FormattingEnabled = true;
            this.checkedListBoxFinish.Location = new System.Drawing.Point(196, 55);
            this.checkedListBoxFinish.Name = "checkedListBoxFinish";
            this.checkedListBoxFinish.Size = new System.Drawing.Size(153, 180);
            this.checkedListBoxFinish.TabIndex = 3;
            this.checkedListBoxFinish.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxFinish_ItemCheck);
            // 
            // lblFinish
            // 
            this.lblFinish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFinish.Location = new System.Drawing.Point(196, 11);
            this.lblFinish.Name = "lblFinish";
            this.lblFinish.Size = new System.Drawing.Size(153, 18);
            this.lblFinish.TabIndex = 4;
            this.lblFinish.Text = "主通道空闲状态";
            this.lblFinish.WordWrap = true;
            // 
            // checkBoxDBCShowComment
            // 
            this.checkBoxDBCShowComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxDBCShowComment.Location = new System.Drawing.Point(533, 32);
            this.checkBoxDBCShowComment.Name = "checkBoxDBCShowComment";
            this.checkBoxDBCShowComment.Size = new System.Drawing.Size(177, 18);
            this.checkBoxDBCShowComment.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxDBCShowComment.TabIndex = 7;
            this.checkBoxDBCShowComment.Text = "DBC显示注释";
            this.checkBoxDBCShowComment.CheckedChanged += new System.EventHandler(this.checkBoxDBCShowComment_CheckedChanged);
            // 
            // checkBoxStopAndPrt
            // 
            this.checkBoxStopAndPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStopAndPrt.Location = new System.Drawing.Point(196, 32);
            this.checkBoxStopAndPrt.Name = "checkBoxStopAndPrt";
            this.checkBoxStopAndPrt.Size = new System.Drawing.Size(153, 18);
            this.checkBoxStopAndPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStopAndPrt.TabIndex = 8;
            this.checkBoxStopAndPrt.Text = "停止&&保护";
            this.checkBoxStopAndPrt.CheckedChanged += new System.EventHandler(this.checkBoxStopAndPrt_CheckedChanged);
            // 
            // lblTip
            // 
            this.lblTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTip.Location = new System.Drawing.Point(366, 11);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(153, 18);
            this.lblTip.TabIndex = 10;
            this.lblTip.Text = "悬浮提示信息";
            this.lblTip.WordWrap = true;
            // 
            // checkedListBoxTip
            // 
            this.checkedListBoxTip.CheckOnClick = true;
            this.checkedListBoxTip.FormattingEnabled = true;
            this.checkedListBoxTip.Location = new System.Drawing.Point(366, 55);
            this.checkedListBoxTip.Name = "checkedListBoxTip";
            this.checkedListBoxTip.Size = new System.Drawing.Size(153, 180);
            this.checkedListBoxTip.TabIndex = 9;
            this.checkedListBoxTip.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxTip_ItemCheck);
            // 
            // ViewDisplayLarge
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.checkedListBoxTip);
            this.Controls.Add(this.checkBoxStopAndPrt);
            this.Controls.Add(this.checkBoxDBCShowComment);
            this.Controls.Add(this.checkedListBoxAux);
            this.Controls.Add(this.lblAux);
            this.Controls.Add(this.lblFinish);
            this.Controls.Add(this.lblMain);
            this.Controls.Add(this.checkedListBoxFinish);
            this.Controls.Add(this.listBoxAdv1);
            this.Controls.Add(this.checkBoxHideAux);
            this.Name = "ViewDisplayLarge";
            this.Size = new System.Drawing.Size(713, 276);
            this.Load += new System.EventHandler(this.ViewZoom_Load);
            this.VisibleChanged += new System.EventHandler(this.ViewDisplayLarge_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckedListBox listBoxAdv1;
        private DevComponents.DotNetBar.LabelX lblMain;
        private DevComponents.DotNetBar.LabelX lblAux;
        private System.Windows.Forms.CheckedListBox checkedListBoxAux;
        private System.Windows.Forms.CheckedListBox checkedListBoxFinish;
        private DevComponents.DotNetBar.LabelX lblFinish;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxDBCShowComment;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStopAndPrt;
        private DevComponents.DotNetBar.LabelX lblTip;
        private System.Windows.Forms.CheckedListBox checkedListBoxTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxHideAux;
    }
}
