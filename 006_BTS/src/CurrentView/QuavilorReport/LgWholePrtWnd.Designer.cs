namespace BTS.CurrentView.QuavilorReport
{
    partial class LgWholePrtWnd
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LgWholePrtWnd));
            this.superTabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.tabPanelWhole = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelWhole = new System.Windows.Forms.Panel();
            this.panelDfRecord = new System.Windows.Forms.Panel();
            this.lblDfRecord = new DevComponents.DotNetBar.LabelX();
            this.groupWholeDfRecord = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbWholePrt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblRecordIntervalUnitWhenFinish = new DevComponents.DotNetBar.LabelX();
            this.txtRecordIntervalWhenFinish = new CommonCtrl.LimitTextBox();
            this.lblRecordIntervalWhenFinish = new DevComponents.DotNetBar.LabelX();
            this.lblRecordIntervalUnitWhenPause = new DevComponents.DotNetBar.LabelX();
            this.txtRecordIntervalWhenPause = new CommonCtrl.LimitTextBox();
            this.lblRecordIntervalWhenPause = new DevComponents.DotNetBar.LabelX();
            this.lblRecordIntervalUnitWhenPrt = new DevComponents.DotNetBar.LabelX();
            this.txtRecordIntervalWhenPrt = new CommonCtrl.LimitTextBox();
            this.lblRecordIntervalWhenPrt = new DevComponents.DotNetBar.LabelX();
            this.lblRecordIntervalUnitWhenStop = new DevComponents.DotNetBar.LabelX();
            this.txtRecordIntervalWhenStop = new CommonCtrl.LimitTextBox();
            this.lblRecordIntervalWhenStop = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitRecordWhenFinish = new DevComponents.DotNetBar.LabelX();
            this.txtWholeRecordWhenFinish = new CommonCtrl.LimitTextBox();
            this.lblWholeRecordWhenFinish = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitRecordWhenPause = new DevComponents.DotNetBar.LabelX();
            this.txtWholeRecordWhenPause = new CommonCtrl.LimitTextBox();
            this.lblWholeRecordWhenPause = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitRecordWhenPrt = new DevComponents.DotNetBar.LabelX();
            this.txtWholeRecordWhenPrt = new CommonCtrl.LimitTextBox();
            this.lblWholeRecordWhenPrt = new DevComponents.DotNetBar.LabelX();
            this.lblWholeUnitRecordWhenStop = new DevComponents.DotNetBar.LabelX();
            this.txtWholeRecordWhenStop = new CommonCtrl.LimitTextBox();
            this.lblWholeRecordWhenStop = new DevComponents.DotNetBar.LabelX();
            this.tabItemWhole = new DevComponents.DotNetBar.SuperTabItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkBoxApplyAll = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).BeginInit();
            this.superTabControl.SuspendLayout();
            this.tabPanelWhole.SuspendLayout();
            this.panelWhole.SuspendLayout();
            this.panelDfRecord.SuspendLayout();
            this.groupWholeDfRecord.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl
            // 
            this.superTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.superTabControl.ControlBox.CanCustomize = false;
            // 
            // 
            // 
            this.superTabControl.ControlBox.CloseBox.CanCustomize = false;
            this.superTabControl.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabControl.ControlBox.MenuBox.CanCustomize = false;
            this.superTabControl.ControlBox.MenuBox.Name = "";
            this.superTabControl.ControlBox.Name = "";
            this.superTabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl.ControlBox.MenuBox,
            this.superTabControl.ControlBox.CloseBox});
            this.superTabControl.ControlBox.Visible = false;
            this.superTabControl.Controls.Add(this.tabPanelWhole);
            this.superTabControl.Location = new System.Drawing.Point(1, 1);
            this.superTabControl.Name = "superTabControl";
            this.superTabControl.ReorderTabsEnabled = true;
            this.superTabControl.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl.SelectedTabIndex = 0;
            this.superTabControl.Size = new System.Drawing.Size(816, 534);
            this.superTabControl.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.superTabControl.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl.TabHorizontalSpacing = 15;
            this.superTabControl.TabIndex = 0;
            this.superTabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemWhole});
            this.superTabControl.TabVerticalSpacing = 10;
            this.superTabControl.Text = "superTabControl1";
            // 
            // tabPanelWhole
            // 
            this.tabPanelWhole.Controls.Add(this.panelWhole);
            this.tabPanelWhole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelWhole.Location = new System.Drawing.Point(104, 0);
            this.tabPanelWhole.Name = "tabPanelWhole";
            this.tabPanelWhole.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelWhole.Size = new System.Drawing.Size(712, 534);
            this.tabPanelWhole.TabIndex = 0;
            this.tabPanelWhole.TabItem = this.tabItemWhole;
            // 
            // panelWhole
            // 
            this.panelWhole.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelWhole.Controls.Add(this.panelDfRecord);
            this.panelWhole.Location = new System.Drawing.Point(0, 0);
            this.panelWhole.Margin = new System.Windows.Forms.Padding(10);
            this.panelWhole.Name = "panelWhole";
            this.panelWhole.Size = new System.Drawing.Size(710, 532);
            this.panelWhole.TabIndex = 0;
            // 
            // panelDfRecord
            // 
            this.panelDfRecord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDfRecord.Controls.Add(this.lblDfRecord);
            this.panelDfRecord.Controls.Add(this.groupWholeDfRecord);
            this.panelDfRecord.Location = new System.Drawing.Point(0, 0);
            this.panelDfRecord.Name = "panelDfRecord";
            this.panelDfRecord.Size = new System.Drawing.Size(710, 165);
            this.panelDfRecord.TabIndex = 5;
            // 
            // lblDfRecord
            // 
            this.lblDfRecord.AutoSize = true;
            // 
            // 
            // 
            this.lblDfRecord.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDfRecord.Location = new System.Drawing.Point(22, 15);
            this.lblDfRecord.Name = "lblDfRecord";
            this.lblDfRecord.Size = new System.Drawing.Size(56, 18);
            this.lblDfRecord.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblDfRecord.TabIndex = 34;
            this.lblDfRecord.Text = "闲时采样";
            // 
            // groupWholeDfRecord
            // 
            this.groupWholeDfRecord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupWholeDfRecord.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupWholeDfRecord.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupWholeDfRecord.Controls.Add(this.cbWholePrt);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalUnitWhenFinish);
            this.groupWholeDfRecord.Controls.Add(this.txtRecordIntervalWhenFinish);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalWhenFinish);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalUnitWhenPause);
            this.groupWholeDfRecord.Controls.Add(this.txtRecordIntervalWhenPause);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalWhenPause);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalUnitWhenPrt);
            this.groupWholeDfRecord.Controls.Add(this.txtRecordIntervalWhenPrt);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalWhenPrt);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalUnitWhenStop);
            this.groupWholeDfRecord.Controls.Add(this.txtRecordIntervalWhenStop);
            this.groupWholeDfRecord.Controls.Add(this.lblRecordIntervalWhenStop);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeUnitRecordWhenFinish);
            this.groupWholeDfRecord.Controls.Add(this.txtWholeRecordWhenFinish);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeRecordWhenFinish);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeUnitRecordWhenPause);
            this.groupWholeDfRecord.Controls.Add(this.txtWholeRecordWhenPause);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeRecordWhenPause);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeUnitRecordWhenPrt);
            this.groupWholeDfRecord.Controls.Add(this.txtWholeRecordWhenPrt);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeRecordWhenPrt);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeUnitRecordWhenStop);
            this.groupWholeDfRecord.Controls.Add(this.txtWholeRecordWhenStop);
            this.groupWholeDfRecord.Controls.Add(this.lblWholeRecordWhenStop);
            this.groupWholeDfRecord.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupWholeDfRecord.DrawTitleBox = false;
            this.groupWholeDfRecord.Location = new System.Drawing.Point(8, 24);
            this.groupWholeDfRecord.Name = "groupWholeDfRecord";
            this.groupWholeDfRecord.Size = new System.Drawing.Size(652, 138);
            // 
            // 
            // 
            this.groupWholeDfRecord.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupWholeDfRecord.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupWholeDfRecord.Style.BackColorGradientAngle = 90;
            this.groupWholeDfRecord.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeDfRecord.Style.BorderBottomWidth = 1;
            this.groupWholeDfRecord.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupWholeDfRecord.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeDfRecord.Style.BorderLeftWidth = 1;
            this.groupWholeDfRecord.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeDfRecord.Style.BorderRightWidth = 1;
            this.groupWholeDfRecord.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupWholeDfRecord.Style.BorderTopWidth = 1;
            this.groupWholeDfRecord.Style.CornerDiameter = 4;
            this.groupWholeDfRecord.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupWholeDfRecord.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupWholeDfRecord.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupWholeDfRecord.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupWholeDfRecord.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupWholeDfRecord.TabIndex = 29;
            // 
            // cbWholePrt
            // 
            this.cbWholePrt.AutoSize = true;
            // 
            // 
            // 
            this.cbWholePrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbWholePrt.Location = new System.Drawing.Point(19, 105);
            this.cbWholePrt.Name = "cbWholePrt";
            this.cbWholePrt.Size = new System.Drawing.Size(107, 18);
            this.cbWholePrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbWholePrt.TabIndex = 39;
            this.cbWholePrt.Text = "整柜停机/保护";
            // 
            // lblRecordIntervalUnitWhenFinish
            // 
            this.lblRecordIntervalUnitWhenFinish.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalUnitWhenFinish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalUnitWhenFinish.Location = new System.Drawing.Point(560, 84);
            this.lblRecordIntervalUnitWhenFinish.Name = "lblRecordIntervalUnitWhenFinish";
            this.lblRecordIntervalUnitWhenFinish.Size = new System.Drawing.Size(13, 16);
            this.lblRecordIntervalUnitWhenFinish.TabIndex = 38;
            this.lblRecordIntervalUnitWhenFinish.Text = "s";
            // 
            // txtRecordIntervalWhenFinish
            // 
            this.txtRecordIntervalWhenFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordIntervalWhenFinish.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordIntervalWhenFinish.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordIntervalWhenFinish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordIntervalWhenFinish.Location = new System.Drawing.Point(477, 81);
            this.txtRecordIntervalWhenFinish.MaxLength = 6;
            this.txtRecordIntervalWhenFinish.Name = "txtRecordIntervalWhenFinish";
            this.txtRecordIntervalWhenFinish.Size = new System.Drawing.Size(70, 23);
            this.txtRecordIntervalWhenFinish.TabIndex = 36;
            this.txtRecordIntervalWhenFinish.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordIntervalWhenFinish.TextEncode")));
            this.txtRecordIntervalWhenFinish.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblRecordIntervalWhenFinish
            // 
            this.lblRecordIntervalWhenFinish.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalWhenFinish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalWhenFinish.Location = new System.Drawing.Point(324, 84);
            this.lblRecordIntervalWhenFinish.Name = "lblRecordIntervalWhenFinish";
            this.lblRecordIntervalWhenFinish.Size = new System.Drawing.Size(56, 18);
            this.lblRecordIntervalWhenFinish.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblRecordIntervalWhenFinish.TabIndex = 37;
            this.lblRecordIntervalWhenFinish.Text = "记录间隔";
            // 
            // lblRecordIntervalUnitWhenPause
            // 
            this.lblRecordIntervalUnitWhenPause.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalUnitWhenPause.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalUnitWhenPause.Location = new System.Drawing.Point(560, 60);
            this.lblRecordIntervalUnitWhenPause.Name = "lblRecordIntervalUnitWhenPause";
            this.lblRecordIntervalUnitWhenPause.Size = new System.Drawing.Size(13, 16);
            this.lblRecordIntervalUnitWhenPause.TabIndex = 35;
            this.lblRecordIntervalUnitWhenPause.Text = "s";
            // 
            // txtRecordIntervalWhenPause
            // 
            this.txtRecordIntervalWhenPause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordIntervalWhenPause.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordIntervalWhenPause.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordIntervalWhenPause.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordIntervalWhenPause.Location = new System.Drawing.Point(477, 57);
            this.txtRecordIntervalWhenPause.MaxLength = 6;
            this.txtRecordIntervalWhenPause.Name = "txtRecordIntervalWhenPause";
            this.txtRecordIntervalWhenPause.Size = new System.Drawing.Size(70, 23);
            this.txtRecordIntervalWhenPause.TabIndex = 33;
            this.txtRecordIntervalWhenPause.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordIntervalWhenPause.TextEncode")));
            this.txtRecordIntervalWhenPause.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblRecordIntervalWhenPause
            // 
            this.lblRecordIntervalWhenPause.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalWhenPause.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalWhenPause.Location = new System.Drawing.Point(324, 60);
            this.lblRecordIntervalWhenPause.Name = "lblRecordIntervalWhenPause";
            this.lblRecordIntervalWhenPause.Size = new System.Drawing.Size(56, 18);
            this.lblRecordIntervalWhenPause.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblRecordIntervalWhenPause.TabIndex = 34;
            this.lblRecordIntervalWhenPause.Text = "记录间隔";
            // 
            // lblRecordIntervalUnitWhenPrt
            // 
            this.lblRecordIntervalUnitWhenPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalUnitWhenPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalUnitWhenPrt.Location = new System.Drawing.Point(560, 36);
            this.lblRecordIntervalUnitWhenPrt.Name = "lblRecordIntervalUnitWhenPrt";
            this.lblRecordIntervalUnitWhenPrt.Size = new System.Drawing.Size(13, 16);
            this.lblRecordIntervalUnitWhenPrt.TabIndex = 32;
            this.lblRecordIntervalUnitWhenPrt.Text = "s";
            // 
            // txtRecordIntervalWhenPrt
            // 
            this.txtRecordIntervalWhenPrt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordIntervalWhenPrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordIntervalWhenPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordIntervalWhenPrt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordIntervalWhenPrt.Location = new System.Drawing.Point(477, 33);
            this.txtRecordIntervalWhenPrt.MaxLength = 6;
            this.txtRecordIntervalWhenPrt.Name = "txtRecordIntervalWhenPrt";
            this.txtRecordIntervalWhenPrt.Size = new System.Drawing.Size(70, 23);
            this.txtRecordIntervalWhenPrt.TabIndex = 30;
            this.txtRecordIntervalWhenPrt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordIntervalWhenPrt.TextEncode")));
            this.txtRecordIntervalWhenPrt.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblRecordIntervalWhenPrt
            // 
            this.lblRecordIntervalWhenPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalWhenPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalWhenPrt.Location = new System.Drawing.Point(324, 36);
            this.lblRecordIntervalWhenPrt.Name = "lblRecordIntervalWhenPrt";
            this.lblRecordIntervalWhenPrt.Size = new System.Drawing.Size(56, 18);
            this.lblRecordIntervalWhenPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblRecordIntervalWhenPrt.TabIndex = 31;
            this.lblRecordIntervalWhenPrt.Text = "记录间隔";
            // 
            // lblRecordIntervalUnitWhenStop
            // 
            this.lblRecordIntervalUnitWhenStop.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalUnitWhenStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalUnitWhenStop.Location = new System.Drawing.Point(560, 12);
            this.lblRecordIntervalUnitWhenStop.Name = "lblRecordIntervalUnitWhenStop";
            this.lblRecordIntervalUnitWhenStop.Size = new System.Drawing.Size(13, 16);
            this.lblRecordIntervalUnitWhenStop.TabIndex = 29;
            this.lblRecordIntervalUnitWhenStop.Text = "s";
            // 
            // txtRecordIntervalWhenStop
            // 
            this.txtRecordIntervalWhenStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordIntervalWhenStop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordIntervalWhenStop.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordIntervalWhenStop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordIntervalWhenStop.Location = new System.Drawing.Point(477, 9);
            this.txtRecordIntervalWhenStop.MaxLength = 6;
            this.txtRecordIntervalWhenStop.Name = "txtRecordIntervalWhenStop";
            this.txtRecordIntervalWhenStop.Size = new System.Drawing.Size(70, 23);
            this.txtRecordIntervalWhenStop.TabIndex = 27;
            this.txtRecordIntervalWhenStop.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordIntervalWhenStop.TextEncode")));
            this.txtRecordIntervalWhenStop.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblRecordIntervalWhenStop
            // 
            this.lblRecordIntervalWhenStop.AutoSize = true;
            // 
            // 
            // 
            this.lblRecordIntervalWhenStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblRecordIntervalWhenStop.Location = new System.Drawing.Point(324, 12);
            this.lblRecordIntervalWhenStop.Name = "lblRecordIntervalWhenStop";
            this.lblRecordIntervalWhenStop.Size = new System.Drawing.Size(56, 18);
            this.lblRecordIntervalWhenStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblRecordIntervalWhenStop.TabIndex = 28;
            this.lblRecordIntervalWhenStop.Text = "记录间隔";
            // 
            // lblWholeUnitRecordWhenFinish
            // 
            this.lblWholeUnitRecordWhenFinish.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitRecordWhenFinish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitRecordWhenFinish.Location = new System.Drawing.Point(251, 84);
            this.lblWholeUnitRecordWhenFinish.Name = "lblWholeUnitRecordWhenFinish";
            this.lblWholeUnitRecordWhenFinish.Size = new System.Drawing.Size(13, 16);
            this.lblWholeUnitRecordWhenFinish.TabIndex = 26;
            this.lblWholeUnitRecordWhenFinish.Text = "s";
            // 
            // txtWholeRecordWhenFinish
            // 
            this.txtWholeRecordWhenFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeRecordWhenFinish.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeRecordWhenFinish.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeRecordWhenFinish.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeRecordWhenFinish.Location = new System.Drawing.Point(169, 81);
            this.txtWholeRecordWhenFinish.MaxLength = 6;
            this.txtWholeRecordWhenFinish.Name = "txtWholeRecordWhenFinish";
            this.txtWholeRecordWhenFinish.Size = new System.Drawing.Size(70, 23);
            this.txtWholeRecordWhenFinish.TabIndex = 24;
            this.txtWholeRecordWhenFinish.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeRecordWhenFinish.TextEncode")));
            this.txtWholeRecordWhenFinish.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblWholeRecordWhenFinish
            // 
            this.lblWholeRecordWhenFinish.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeRecordWhenFinish.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeRecordWhenFinish.Location = new System.Drawing.Point(22, 84);
            this.lblWholeRecordWhenFinish.Name = "lblWholeRecordWhenFinish";
            this.lblWholeRecordWhenFinish.Size = new System.Drawing.Size(105, 18);
            this.lblWholeRecordWhenFinish.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeRecordWhenFinish.TabIndex = 25;
            this.lblWholeRecordWhenFinish.Text = "通道完成记录时间";
            // 
            // lblWholeUnitRecordWhenPause
            // 
            this.lblWholeUnitRecordWhenPause.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitRecordWhenPause.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitRecordWhenPause.Location = new System.Drawing.Point(251, 60);
            this.lblWholeUnitRecordWhenPause.Name = "lblWholeUnitRecordWhenPause";
            this.lblWholeUnitRecordWhenPause.Size = new System.Drawing.Size(13, 16);
            this.lblWholeUnitRecordWhenPause.TabIndex = 23;
            this.lblWholeUnitRecordWhenPause.Text = "s";
            // 
            // txtWholeRecordWhenPause
            // 
            this.txtWholeRecordWhenPause.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeRecordWhenPause.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeRecordWhenPause.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeRecordWhenPause.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeRecordWhenPause.Location = new System.Drawing.Point(169, 57);
            this.txtWholeRecordWhenPause.MaxLength = 6;
            this.txtWholeRecordWhenPause.Name = "txtWholeRecordWhenPause";
            this.txtWholeRecordWhenPause.Size = new System.Drawing.Size(70, 23);
            this.txtWholeRecordWhenPause.TabIndex = 21;
            this.txtWholeRecordWhenPause.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeRecordWhenPause.TextEncode")));
            this.txtWholeRecordWhenPause.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblWholeRecordWhenPause
            // 
            this.lblWholeRecordWhenPause.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeRecordWhenPause.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeRecordWhenPause.Location = new System.Drawing.Point(22, 60);
            this.lblWholeRecordWhenPause.Name = "lblWholeRecordWhenPause";
            this.lblWholeRecordWhenPause.Size = new System.Drawing.Size(105, 18);
            this.lblWholeRecordWhenPause.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeRecordWhenPause.TabIndex = 22;
            this.lblWholeRecordWhenPause.Text = "通道暂停记录时间";
            // 
            // lblWholeUnitRecordWhenPrt
            // 
            this.lblWholeUnitRecordWhenPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitRecordWhenPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitRecordWhenPrt.Location = new System.Drawing.Point(251, 36);
            this.lblWholeUnitRecordWhenPrt.Name = "lblWholeUnitRecordWhenPrt";
            this.lblWholeUnitRecordWhenPrt.Size = new System.Drawing.Size(13, 16);
            this.lblWholeUnitRecordWhenPrt.TabIndex = 20;
            this.lblWholeUnitRecordWhenPrt.Text = "s";
            // 
            // txtWholeRecordWhenPrt
            // 
            this.txtWholeRecordWhenPrt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeRecordWhenPrt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeRecordWhenPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeRecordWhenPrt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeRecordWhenPrt.Location = new System.Drawing.Point(169, 33);
            this.txtWholeRecordWhenPrt.MaxLength = 6;
            this.txtWholeRecordWhenPrt.Name = "txtWholeRecordWhenPrt";
            this.txtWholeRecordWhenPrt.Size = new System.Drawing.Size(70, 23);
            this.txtWholeRecordWhenPrt.TabIndex = 9;
            this.txtWholeRecordWhenPrt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeRecordWhenPrt.TextEncode")));
            this.txtWholeRecordWhenPrt.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblWholeRecordWhenPrt
            // 
            this.lblWholeRecordWhenPrt.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeRecordWhenPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeRecordWhenPrt.Location = new System.Drawing.Point(22, 36);
            this.lblWholeRecordWhenPrt.Name = "lblWholeRecordWhenPrt";
            this.lblWholeRecordWhenPrt.Size = new System.Drawing.Size(105, 18);
            this.lblWholeRecordWhenPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeRecordWhenPrt.TabIndex = 18;
            this.lblWholeRecordWhenPrt.Text = "通道保护记录时间";
            // 
            // lblWholeUnitRecordWhenStop
            // 
            this.lblWholeUnitRecordWhenStop.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeUnitRecordWhenStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeUnitRecordWhenStop.Location = new System.Drawing.Point(251, 12);
            this.lblWholeUnitRecordWhenStop.Name = "lblWholeUnitRecordWhenStop";
            this.lblWholeUnitRecordWhenStop.Size = new System.Drawing.Size(13, 16);
            this.lblWholeUnitRecordWhenStop.TabIndex = 17;
            this.lblWholeUnitRecordWhenStop.Text = "s";
            // 
            // txtWholeRecordWhenStop
            // 
            this.txtWholeRecordWhenStop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeRecordWhenStop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeRecordWhenStop.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeRecordWhenStop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeRecordWhenStop.Location = new System.Drawing.Point(169, 9);
            this.txtWholeRecordWhenStop.MaxLength = 6;
            this.txtWholeRecordWhenStop.Name = "txtWholeRecordWhenStop";
            this.txtWholeRecordWhenStop.Size = new System.Drawing.Size(70, 23);
            this.txtWholeRecordWhenStop.TabIndex = 8;
            this.txtWholeRecordWhenStop.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeRecordWhenStop.TextEncode")));
            this.txtWholeRecordWhenStop.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblWholeRecordWhenStop
            // 
            this.lblWholeRecordWhenStop.AutoSize = true;
            // 
            // 
            // 
            this.lblWholeRecordWhenStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWholeRecordWhenStop.Location = new System.Drawing.Point(22, 12);
            this.lblWholeRecordWhenStop.Name = "lblWholeRecordWhenStop";
            this.lblWholeRecordWhenStop.Size = new System.Drawing.Size(105, 18);
            this.lblWholeRecordWhenStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.lblWholeRecordWhenStop.TabIndex = 15;
            this.lblWholeRecordWhenStop.Text = "通道停止记录时间";
            // 
            // tabItemWhole
            // 
            this.tabItemWhole.AttachedControl = this.tabPanelWhole;
            this.tabItemWhole.CanCustomize = false;
            this.tabItemWhole.GlobalItem = false;
            this.tabItemWhole.Name = "tabItemWhole";
            this.tabItemWhole.Text = "全局保护";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.superTabControl);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(1);
            this.panel1.Size = new System.Drawing.Size(818, 536);
            this.panel1.TabIndex = 0;
            // 
            // checkBoxApplyAll
            // 
            this.checkBoxApplyAll.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxApplyAll.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxApplyAll.Location = new System.Drawing.Point(22, 576);
            this.checkBoxApplyAll.Name = "checkBoxApplyAll";
            this.checkBoxApplyAll.Size = new System.Drawing.Size(113, 18);
            this.checkBoxApplyAll.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxApplyAll.TabIndex = 5;
            this.checkBoxApplyAll.Text = "应用到所有设备";
            // 
            // btnClose
            // 
            this.btnClose.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(719, 581);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            this.btnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(620, 581);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = "保存";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // LgWholePrtWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(818, 616);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.checkBoxApplyAll);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LgWholePrtWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LgPrtWhole";
            this.Load += new System.EventHandler(this.LgWholePrtWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).EndInit();
            this.superTabControl.ResumeLayout(false);
            this.tabPanelWhole.ResumeLayout(false);
            this.panelWhole.ResumeLayout(false);
            this.panelDfRecord.ResumeLayout(false);
            this.panelDfRecord.PerformLayout();
            this.groupWholeDfRecord.ResumeLayout(false);
            this.groupWholeDfRecord.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.SuperTabControl superTabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelWhole;
        private DevComponents.DotNetBar.SuperTabItem tabItemWhole;
        private System.Windows.Forms.Panel panelWhole;
        private System.Windows.Forms.Panel panelDfRecord;
        private DevComponents.DotNetBar.LabelX lblDfRecord;
        private DevComponents.DotNetBar.Controls.GroupPanel groupWholeDfRecord;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbWholePrt;
        private DevComponents.DotNetBar.LabelX lblRecordIntervalUnitWhenFinish;
        private CommonCtrl.LimitTextBox txtRecordIntervalWhenFinish;
        private DevComponents.DotNetBar.LabelX lblRecordIntervalWhenFinish;
        private DevComponents.DotNetBar.LabelX lblRecordIntervalUnitWhenPause;
        private CommonCtrl.LimitTextBox txtRecordIntervalWhenPause;
        private DevComponents.DotNetBar.LabelX lblRecordIntervalWhenPause;
        private DevComponents.DotNetBar.LabelX lblRecordIntervalUnitWhenPrt;
        private CommonCtrl.LimitTextBox txtRecordIntervalWhenPrt;
        private DevComponents.DotNetBar.LabelX lblRecordIntervalWhenPrt;
        private DevComponents.DotNetBar.LabelX lblRecordIntervalUnitWhenStop;
        private CommonCtrl.LimitTextBox txtRecordIntervalWhenStop;
        private DevComponents.DotNetBar.LabelX lblRecordIntervalWhenStop;
        private DevComponents.DotNetBar.LabelX lblWholeUnitRecordWhenFinish;
        private CommonCtrl.LimitTextBox txtWholeRecordWhenFinish;
        private DevComponents.DotNetBar.LabelX lblWholeRecordWhenFinish;
        private DevComponents.DotNetBar.LabelX lblWholeUnitRecordWhenPause;
        private CommonCtrl.LimitTextBox txtWholeRecordWhenPause;
        private DevComponents.DotNetBar.LabelX lblWholeRecordWhenPause;
        private DevComponents.DotNetBar.LabelX lblWholeUnitRecordWhenPrt;
        private CommonCtrl.LimitTextBox txtWholeRecordWhenPrt;
        private DevComponents.DotNetBar.LabelX lblWholeRecordWhenPrt;
        private DevComponents.DotNetBar.LabelX lblWholeUnitRecordWhenStop;
        private CommonCtrl.LimitTextBox txtWholeRecordWhenStop;
        private DevComponents.DotNetBar.LabelX lblWholeRecordWhenStop;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxApplyAll;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSave;
    }
}
