using CommonCtrl;
using System;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigParam
    {
        #region 变量赋值

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigParam));
            this.checkBoxIsPresChgeFormation = new System.Windows.Forms.CheckBox();
            this.btnCaliPath = new System.Windows.Forms.Button();
            this.txtCaliPath = new CommonCtrl.LimitTextBox();
            this.lblCaliPath = new System.Windows.Forms.Label();
            this.lmtxtExpInterval = new CommonCtrl.LimitTextBox();
            this.lblExpInterval = new System.Windows.Forms.Label();
            this.textSharePath = new System.Windows.Forms.TextBox();
            this.lblBackAll = new System.Windows.Forms.Label();
            this.lblExportUnit = new System.Windows.Forms.Label();
            this.textExportThreadCnt = new CommonCtrl.LimitTextBox();
            this.lblExportThreadCnt = new System.Windows.Forms.Label();
            this.groupBarcode = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnBarcodeFromFTS = new System.Windows.Forms.RadioButton();
            this.checkLoadTxt = new System.Windows.Forms.CheckBox();
            this.radioBarcodeFromMES = new System.Windows.Forms.RadioButton();
            this.btnSelBarcode = new System.Windows.Forms.Button();
            this.btnBarcodeCustom = new System.Windows.Forms.RadioButton();
            this.btnBarcodeFromScheduling = new System.Windows.Forms.RadioButton();
            this.txtBarcode = new CommonCtrl.LimitTextBox();
            this.ckbShowWndSelect = new System.Windows.Forms.CheckBox();
            this.textTrayIDAndRetestPath = new System.Windows.Forms.TextBox();
            this.groupStep = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ckExcelStep = new System.Windows.Forms.CheckBox();
            this.ckProgessCSV = new System.Windows.Forms.CheckBox();
            this.ckbEnableAldetorStep = new System.Windows.Forms.CheckBox();
            this.ckbMselectxml = new System.Windows.Forms.CheckBox();
            this.lblCap = new System.Windows.Forms.Label();
            this.lblForm = new System.Windows.Forms.Label();
            this.checkBoxPressDouble = new System.Windows.Forms.CheckBox();
            this.btnCsvSelStep = new System.Windows.Forms.Button();
            this.btnStepBisPathSelPath = new System.Windows.Forms.Button();
            this.txtStepBisPath = new CommonCtrl.LimitTextBox();
            this.radioStepBisPath = new System.Windows.Forms.RadioButton();
            this.radioStepWCF = new System.Windows.Forms.RadioButton();
            this.txtCsvStepFolder = new CommonCtrl.LimitTextBox();
            this.btnStepConvert = new System.Windows.Forms.RadioButton();
            this.radioStepFromFTS = new System.Windows.Forms.RadioButton();
            this.radioStepMES = new System.Windows.Forms.RadioButton();
            this.radioStepBIS = new System.Windows.Forms.RadioButton();
            this.btnSelStep = new System.Windows.Forms.Button();
            this.txtStepFolder = new CommonCtrl.LimitTextBox();
            this.textURLBox = new System.Windows.Forms.TextBox();
            this.lblIFactoryURL = new System.Windows.Forms.Label();
            this.btnStepCustom = new System.Windows.Forms.RadioButton();
            this.btnStepFromStf = new System.Windows.Forms.RadioButton();
            this.lblTrayIDAndRetestPath = new System.Windows.Forms.Label();
            this.checkBoxDebug = new System.Windows.Forms.CheckBox();
            this.textBackUpBox = new System.Windows.Forms.TextBox();
            this.lblBackUpPath = new System.Windows.Forms.Label();
            this.groupTimeSet = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textBoxBisTime2 = new CommonCtrl.LimitTextBox();
            this.checkBoxStepID254 = new System.Windows.Forms.CheckBox();
            this.lb_exportDataUnit = new System.Windows.Forms.Label();
            this.ltxb_exportDataCount = new CommonCtrl.LimitTextBox();
            this.lb_exportDataCount = new System.Windows.Forms.Label();
            this.lblBisCount = new System.Windows.Forms.Label();
            this.textBoxComPress = new CommonCtrl.LimitTextBox();
            this.lblCompressInterval = new System.Windows.Forms.Label();
            this.textBoxMaxCnt = new CommonCtrl.LimitTextBox();
            this.lblCompressIntervalUnit = new System.Windows.Forms.Label();
            this.lblBisReqInterval = new System.Windows.Forms.Label();
            this.lblBisReqCount = new System.Windows.Forms.Label();
            this.textBoxBisTime = new CommonCtrl.LimitTextBox();
            this.lblBisReqIntervalUnit = new System.Windows.Forms.Label();
            this.ckb_ngDispose = new System.Windows.Forms.CheckBox();
            this.checkBoxGetRetestPath = new System.Windows.Forms.CheckBox();
            this.groupStepxjtn = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ckbCheduling = new System.Windows.Forms.CheckBox();
            this.lblfix2stepfile = new System.Windows.Forms.Label();
            this.lblfix1stepfile = new System.Windows.Forms.Label();
            this.btnfix2stepfile = new System.Windows.Forms.Button();
            this.textfix2stepfile = new CommonCtrl.LimitTextBox();
            this.btnfix1stepfile = new System.Windows.Forms.Button();
            this.textfix1stepfile = new CommonCtrl.LimitTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlDebug = new CommonCtrl.PanelExBorder();
            this.pnlBackUpBox = new CommonCtrl.PanelExBorder();
            this.pnlTrayIDAndRetestPath = new CommonCtrl.PanelExBorder();
            this.pnlSharePath = new CommonCtrl.PanelExBorder();
            this.pnlCaliPath = new CommonCtrl.PanelExBorder();
            this.pnlExportThreadCnt = new CommonCtrl.PanelExBorder();
            this.pnlExpInterval = new CommonCtrl.PanelExBorder();
            this.pnlGetRetestPath = new CommonCtrl.PanelExBorder();
            this.pnlIsPresChgeFormation = new CommonCtrl.PanelExBorder();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpBackUpBar = new CommonCtrl.GroupBoxExBorder();
            this.ckbBackUpBar = new System.Windows.Forms.CheckBox();
            this.lblBackUpBar = new System.Windows.Forms.Label();
            this.txtBackUpBar = new CommonCtrl.LimitTextBox();
            this.grpGroup = new CommonCtrl.GroupBoxExBorder();
            this.radioButtonLowGroup = new System.Windows.Forms.RadioButton();
            this.radioButtonHightGroup = new System.Windows.Forms.RadioButton();
            this.checkBoxGroup = new System.Windows.Forms.CheckBox();
            this.grpAdvancedProtectionParam = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbDefaultPath = new System.Windows.Forms.RadioButton();
            this.btnSpecifiedPath = new System.Windows.Forms.Button();
            this.rbSpecifiedPath = new System.Windows.Forms.RadioButton();
            this.txtSpecifiedPath = new CommonCtrl.LimitTextBox();
            this.pnlSendRsult = new CommonCtrl.PanelExBorder();
            this.checkBoxSendResult = new System.Windows.Forms.CheckBox();
            this.panelExBorder1 = new CommonCtrl.PanelExBorder();
            this.labUnitSecond = new System.Windows.Forms.Label();
            this.labLineStatusChangeInterval = new System.Windows.Forms.Label();
            this.txtLineStatusChangeInterval = new CommonCtrl.LimitTextBox();
            this.pnlMLNetworkAddr = new CommonCtrl.PanelExBorder();
            this.lblMLNetworkAddr = new System.Windows.Forms.Label();
            this.txtMLNetworkAddr = new CommonCtrl.LimitTextBox();
            this.pnlDetailedData = new CommonCtrl.PanelExBorder();
            this.checkBoxDetailedData = new System.Windows.Forms.CheckBox();
            this.pnl100HZ = new CommonCtrl.PanelExBorder();
            this.chk100hz = new System.Windows.Forms.CheckBox();
            this.grpMBStartProcess = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbDefaultProcess = new System.Windows.Forms.RadioButton();
            this.rbSimpleProcess = new System.Windows.Forms.RadioButton();
            this.pnlChlOnline = new CommonCtrl.PanelExBorder();
            this.ckChlOnLine = new System.Windows.Forms.CheckBox();
            this.grpstepfile_DALRONO_Shorting = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.rbDischargeProcess2 = new System.Windows.Forms.RadioButton();
            this.rbDischargeProcess1 = new System.Windows.Forms.RadioButton();
            this.rbMESGetProcess = new System.Windows.Forms.RadioButton();
            this.rbCapProcess = new System.Windows.Forms.RadioButton();
            this.btnDischargeStepFileDir2 = new System.Windows.Forms.Button();
            this.txtDischargeStepFileName2 = new CommonCtrl.LimitTextBox();
            this.btnDischargeStepFileDir1 = new System.Windows.Forms.Button();
            this.txtDischargeStepFileName1 = new CommonCtrl.LimitTextBox();
            this.btnCapStepFileDir = new System.Windows.Forms.Button();
            this.txtCapStepFileName = new CommonCtrl.LimitTextBox();
            this.groupStepSet_WH_LT_Auto = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblSpotCheck = new System.Windows.Forms.Label();
            this.btnStepWHLTAutoSpotSelPath = new System.Windows.Forms.Button();
            this.txtWHLTAutoSpotCheck = new CommonCtrl.LimitTextBox();
            this.lblFullCheck = new System.Windows.Forms.Label();
            this.btnStepWHLTAutoAllSelPath = new System.Windows.Forms.Button();
            this.txtWHLTAutoAllCheck = new CommonCtrl.LimitTextBox();
            this.groupBarcode.SuspendLayout();
            this.groupStep.SuspendLayout();
            this.groupTimeSet.SuspendLayout();
            this.groupStepxjtn.SuspendLayout();
            this.pnlDebug.SuspendLayout();
            this.pnlBackUpBox.SuspendLayout();
            this.pnlTrayIDAndRetestPath.SuspendLayout();
            this.pnlSharePath.SuspendLayout();
            this.pnlCaliPath.SuspendLayout();
            this.pnlExportThreadCnt.SuspendLayout();
            this.pnlExpInterval.SuspendLayout();
            this.pnlGetRetestPath.SuspendLayout();
            this.pnlIsPresChgeFormation.SuspendLayout();
            this.grpBackUpBar.SuspendLayout();
            this.grpGroup.SuspendLayout();
            this.grpAdvancedProtectionParam.SuspendLayout();
            this.pnlSendRsult.SuspendLayout();
            this.panelExBorder1.SuspendLayout();
            this.pnlMLNetworkAddr.SuspendLayout();
            this.pnlDetailedData.SuspendLayout();
            this.pnl100HZ.SuspendLayout();
            this.grpMBStartProcess.SuspendLayout();
            this.pnlChlOnline.SuspendLayout();
            this.grpstepfile_DALRONO_Shorting.SuspendLayout();
            this.groupStepSet_WH_LT_Auto.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxIsPresChgeFormation
            // 
            this.checkBoxIsPresChgeFormation.AutoSize = true;
            this.checkBoxIsPresChgeFormation.Location = new System.Drawing.Point(10, 5);
            this.checkBoxIsPresChgeFormation.Name = "checkBoxIsPresChgeFormation";
            this.checkBoxIsPresChgeFormation.Size = new System.Drawing.Size(96, 16);
            this.checkBoxIsPresChgeFormation.TabIndex = 64;
            this.checkBoxIsPresChgeFormation.Text = "是否变压化成";
            this.checkBoxIsPresChgeFormation.UseVisualStyleBackColor = true;
            // 
            // btnCaliPath
            // 
            this.btnCaliPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCaliPath.Location = new System.Drawing.Point(365, 3);
            this.btnCaliPath.Name = "btnCaliPath";
            this.btnCaliPath.Size = new System.Drawing.Size(28, 23);
            this.btnCaliPath.TabIndex = 61;
            this.btnCaliPath.Text = "...";
            this.btnCaliPath.Click += new System.EventHandler(this.btnCaliPath_Click);
            // 
            // txtCaliPath
            // 
            this.txtCaliPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCaliPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCaliPath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCaliPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCaliPath.Location = new System.Drawing.Point(104, 5);
            this.txtCaliPath.Name = "txtCaliPath";
            this.txtCaliPath.Size = new System.Drawing.Size(251, 23);
            this.txtCaliPath.TabIndex = 60;
            this.txtCaliPath.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCaliPath.TextEncode")));
            // 
            // lblCaliPath
            // 
            this.lblCaliPath.AutoEllipsis = true;
            this.lblCaliPath.Location = new System.Drawing.Point(7, 9);
            this.lblCaliPath.Name = "lblCaliPath";
            this.lblCaliPath.Size = new System.Drawing.Size(83, 12);
            this.lblCaliPath.TabIndex = 59;
            this.lblCaliPath.Text = "校准软件路径:";
            // 
            // lmtxtExpInterval
            // 
            this.lmtxtExpInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.lmtxtExpInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lmtxtExpInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lmtxtExpInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.lmtxtExpInterval.Location = new System.Drawing.Point(196, 6);
            this.lmtxtExpInterval.MaxLength = 2;
            this.lmtxtExpInterval.Name = "lmtxtExpInterval";
            this.lmtxtExpInterval.Size = new System.Drawing.Size(45, 23);
            this.lmtxtExpInterval.TabIndex = 58;
            this.lmtxtExpInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("lmtxtExpInterval.TextEncode")));
            this.lmtxtExpInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.整数;
            // 
            // lblExpInterval
            // 
            this.lblExpInterval.AutoEllipsis = true;
            this.lblExpInterval.Location = new System.Drawing.Point(4, 10);
            this.lblExpInterval.Name = "lblExpInterval";
            this.lblExpInterval.Size = new System.Drawing.Size(180, 12);
            this.lblExpInterval.TabIndex = 57;
            this.lblExpInterval.Text = "导出数据记录间隔(条):";
            // 
            // textSharePath
            // 
            this.textSharePath.Location = new System.Drawing.Point(8, 24);
            this.textSharePath.Name = "textSharePath";
            this.textSharePath.Size = new System.Drawing.Size(358, 21);
            this.textSharePath.TabIndex = 56;
            // 
            // lblBackAll
            // 
            this.lblBackAll.AutoSize = true;
            this.lblBackAll.Location = new System.Drawing.Point(8, 7);
            this.lblBackAll.Name = "lblBackAll";
            this.lblBackAll.Size = new System.Drawing.Size(149, 12);
            this.lblBackAll.TabIndex = 55;
            this.lblBackAll.Text = "备份所有数据到共享路径：";
            // 
            // lblExportUnit
            // 
            this.lblExportUnit.AutoSize = true;
            this.lblExportUnit.Location = new System.Drawing.Point(292, 9);
            this.lblExportUnit.Name = "lblExportUnit";
            this.lblExportUnit.Size = new System.Drawing.Size(17, 12);
            this.lblExportUnit.TabIndex = 54;
            this.lblExportUnit.Text = "个";
            // 
            // textExportThreadCnt
            // 
            this.textExportThreadCnt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textExportThreadCnt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textExportThreadCnt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textExportThreadCnt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textExportThreadCnt.Location = new System.Drawing.Point(196, 6);
            this.textExportThreadCnt.MaxLength = 2;
            this.textExportThreadCnt.Name = "textExportThreadCnt";
            this.textExportThreadCnt.Size = new System.Drawing.Size(95, 23);
            this.textExportThreadCnt.TabIndex = 53;
            this.textExportThreadCnt.TextEncode = ((System.Text.Encoding)(resources.GetObject("textExportThreadCnt.TextEncode")));
            this.textExportThreadCnt.TextInputType = CommonCtrl.LimitTextBox.InputType.整数;
            // 
            // lblExportThreadCnt
            // 
            this.lblExportThreadCnt.AutoEllipsis = true;
            this.lblExportThreadCnt.Location = new System.Drawing.Point(4, 9);
            this.lblExportThreadCnt.Name = "lblExportThreadCnt";
            this.lblExportThreadCnt.Size = new System.Drawing.Size(180, 12);
            this.lblExportThreadCnt.TabIndex = 52;
            this.lblExportThreadCnt.Text = "数据导出线程数:";
            // 
            // groupBarcode
            // 
            this.groupBarcode.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupBarcode.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupBarcode.Controls.Add(this.btnBarcodeFromFTS);
            this.groupBarcode.Controls.Add(this.checkLoadTxt);
            this.groupBarcode.Controls.Add(this.radioBarcodeFromMES);
            this.groupBarcode.Controls.Add(this.btnSelBarcode);
            this.groupBarcode.Controls.Add(this.btnBarcodeCustom);
            this.groupBarcode.Controls.Add(this.btnBarcodeFromScheduling);
            this.groupBarcode.Controls.Add(this.txtBarcode);
            this.groupBarcode.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupBarcode.DrawTitleBox = false;
            this.groupBarcode.Location = new System.Drawing.Point(13, 245);
            this.groupBarcode.Name = "groupBarcode";
            this.groupBarcode.Size = new System.Drawing.Size(402, 115);
            this.groupBarcode.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupBarcode.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupBarcode.Style.BackColorGradientAngle = 90;
            this.groupBarcode.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBarcode.Style.BorderBottomWidth = 1;
            this.groupBarcode.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupBarcode.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBarcode.Style.BorderLeftWidth = 1;
            this.groupBarcode.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBarcode.Style.BorderRightWidth = 1;
            this.groupBarcode.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBarcode.Style.BorderTopWidth = 1;
            this.groupBarcode.Style.CornerDiameter = 4;
            this.groupBarcode.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupBarcode.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupBarcode.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupBarcode.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBarcode.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBarcode.TabIndex = 45;
            this.groupBarcode.Text = "条码";
            // 
            // btnBarcodeFromFTS
            // 
            this.btnBarcodeFromFTS.AutoEllipsis = true;
            this.btnBarcodeFromFTS.Location = new System.Drawing.Point(6, 22);
            this.btnBarcodeFromFTS.Name = "btnBarcodeFromFTS";
            this.btnBarcodeFromFTS.Size = new System.Drawing.Size(199, 16);
            this.btnBarcodeFromFTS.TabIndex = 19;
            this.btnBarcodeFromFTS.TabStop = true;
            this.btnBarcodeFromFTS.Text = "从FTS获取";
            this.btnBarcodeFromFTS.UseVisualStyleBackColor = true;
            this.btnBarcodeFromFTS.Visible = false;
            // 
            // checkLoadTxt
            // 
            this.checkLoadTxt.AutoEllipsis = true;
            this.checkLoadTxt.Location = new System.Drawing.Point(217, 3);
            this.checkLoadTxt.Name = "checkLoadTxt";
            this.checkLoadTxt.Size = new System.Drawing.Size(170, 16);
            this.checkLoadTxt.TabIndex = 18;
            this.checkLoadTxt.Text = "txt类型";
            this.checkLoadTxt.UseVisualStyleBackColor = true;
            this.checkLoadTxt.Visible = false;
            // 
            // radioBarcodeFromMES
            // 
            this.radioBarcodeFromMES.AutoEllipsis = true;
            this.radioBarcodeFromMES.Location = new System.Drawing.Point(6, 1);
            this.radioBarcodeFromMES.Name = "radioBarcodeFromMES";
            this.radioBarcodeFromMES.Size = new System.Drawing.Size(199, 16);
            this.radioBarcodeFromMES.TabIndex = 17;
            this.radioBarcodeFromMES.TabStop = true;
            this.radioBarcodeFromMES.Text = "从MES获取";
            this.radioBarcodeFromMES.UseVisualStyleBackColor = true;
            // 
            // btnSelBarcode
            // 
            this.btnSelBarcode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelBarcode.Enabled = false;
            this.btnSelBarcode.Location = new System.Drawing.Point(281, 61);
            this.btnSelBarcode.Name = "btnSelBarcode";
            this.btnSelBarcode.Size = new System.Drawing.Size(28, 23);
            this.btnSelBarcode.TabIndex = 16;
            this.btnSelBarcode.Text = "...";
            this.btnSelBarcode.Click += new System.EventHandler(this.btnSelBarcode_Click);
            // 
            // btnBarcodeCustom
            // 
            this.btnBarcodeCustom.AutoEllipsis = true;
            this.btnBarcodeCustom.Location = new System.Drawing.Point(6, 64);
            this.btnBarcodeCustom.Name = "btnBarcodeCustom";
            this.btnBarcodeCustom.Size = new System.Drawing.Size(115, 16);
            this.btnBarcodeCustom.TabIndex = 1;
            this.btnBarcodeCustom.TabStop = true;
            this.btnBarcodeCustom.Text = "指定路径";
            this.btnBarcodeCustom.UseVisualStyleBackColor = true;
            this.btnBarcodeCustom.CheckedChanged += new System.EventHandler(this.btnBarcodeCustom_CheckedChanged);
            // 
            // btnBarcodeFromScheduling
            // 
            this.btnBarcodeFromScheduling.AutoEllipsis = true;
            this.btnBarcodeFromScheduling.Location = new System.Drawing.Point(6, 43);
            this.btnBarcodeFromScheduling.Name = "btnBarcodeFromScheduling";
            this.btnBarcodeFromScheduling.Size = new System.Drawing.Size(199, 16);
            this.btnBarcodeFromScheduling.TabIndex = 0;
            this.btnBarcodeFromScheduling.TabStop = true;
            this.btnBarcodeFromScheduling.Text = "从调度获取";
            this.btnBarcodeFromScheduling.UseVisualStyleBackColor = true;
            this.btnBarcodeFromScheduling.Visible = false;
            // 
            // txtBarcode
            // 
            this.txtBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBarcode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBarcode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBarcode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBarcode.Location = new System.Drawing.Point(125, 62);
            this.txtBarcode.MaxLength = 200;
            this.txtBarcode.Name = "txtBarcode";
            this.txtBarcode.ReadOnly = true;
            this.txtBarcode.Size = new System.Drawing.Size(156, 23);
            this.txtBarcode.TabIndex = 12;
            this.txtBarcode.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBarcode.TextEncode")));
            // 
            // ckbShowWndSelect
            // 
            this.ckbShowWndSelect.AutoEllipsis = true;
            this.ckbShowWndSelect.Location = new System.Drawing.Point(319, 94);
            this.ckbShowWndSelect.Name = "ckbShowWndSelect";
            this.ckbShowWndSelect.Size = new System.Drawing.Size(72, 16);
            this.ckbShowWndSelect.TabIndex = 20;
            this.ckbShowWndSelect.Text = "弹窗选择";
            this.ckbShowWndSelect.UseVisualStyleBackColor = true;
            this.ckbShowWndSelect.Visible = false;
            // 
            // textTrayIDAndRetestPath
            // 
            this.textTrayIDAndRetestPath.Location = new System.Drawing.Point(8, 19);
            this.textTrayIDAndRetestPath.Name = "textTrayIDAndRetestPath";
            this.textTrayIDAndRetestPath.Size = new System.Drawing.Size(358, 21);
            this.textTrayIDAndRetestPath.TabIndex = 51;
            // 
            // groupStep
            // 
            this.groupStep.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupStep.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupStep.Controls.Add(this.ckExcelStep);
            this.groupStep.Controls.Add(this.ckProgessCSV);
            this.groupStep.Controls.Add(this.ckbEnableAldetorStep);
            this.groupStep.Controls.Add(this.ckbMselectxml);
            this.groupStep.Controls.Add(this.lblCap);
            this.groupStep.Controls.Add(this.lblForm);
            this.groupStep.Controls.Add(this.checkBoxPressDouble);
            this.groupStep.Controls.Add(this.btnCsvSelStep);
            this.groupStep.Controls.Add(this.btnStepBisPathSelPath);
            this.groupStep.Controls.Add(this.txtStepBisPath);
            this.groupStep.Controls.Add(this.radioStepBisPath);
            this.groupStep.Controls.Add(this.ckbShowWndSelect);
            this.groupStep.Controls.Add(this.radioStepWCF);
            this.groupStep.Controls.Add(this.txtCsvStepFolder);
            this.groupStep.Controls.Add(this.btnStepConvert);
            this.groupStep.Controls.Add(this.radioStepFromFTS);
            this.groupStep.Controls.Add(this.radioStepMES);
            this.groupStep.Controls.Add(this.radioStepBIS);
            this.groupStep.Controls.Add(this.btnSelStep);
            this.groupStep.Controls.Add(this.txtStepFolder);
            this.groupStep.Controls.Add(this.textURLBox);
            this.groupStep.Controls.Add(this.lblIFactoryURL);
            this.groupStep.Controls.Add(this.btnStepCustom);
            this.groupStep.Controls.Add(this.btnStepFromStf);
            this.groupStep.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupStep.DrawTitleBox = false;
            this.groupStep.Location = new System.Drawing.Point(13, 4);
            this.groupStep.Name = "groupStep";
            this.groupStep.Size = new System.Drawing.Size(402, 235);
            this.groupStep.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupStep.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupStep.Style.BackColorGradientAngle = 90;
            this.groupStep.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupStep.Style.BorderBottomWidth = 1;
            this.groupStep.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupStep.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupStep.Style.BorderLeftWidth = 1;
            this.groupStep.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupStep.Style.BorderRightWidth = 1;
            this.groupStep.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupStep.Style.BorderTopWidth = 1;
            this.groupStep.Style.CornerDiameter = 4;
            this.groupStep.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupStep.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupStep.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupStep.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupStep.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupStep.TabIndex = 44;
            this.groupStep.Text = "工步文件";
            // 
            // ckExcelStep
            // 
            this.ckExcelStep.AutoEllipsis = true;
            this.ckExcelStep.Location = new System.Drawing.Point(216, 36);
            this.ckExcelStep.Name = "ckExcelStep";
            this.ckExcelStep.Size = new System.Drawing.Size(170, 16);
            this.ckExcelStep.TabIndex = 38;
            this.ckExcelStep.Text = "excel类型";
            this.ckExcelStep.UseVisualStyleBackColor = true;
            this.ckExcelStep.Visible = false;
            // 
            // ckProgessCSV
            // 
            this.ckProgessCSV.AutoEllipsis = true;
            this.ckProgessCSV.Location = new System.Drawing.Point(216, 68);
            this.ckProgessCSV.Name = "ckProgessCSV";
            this.ckProgessCSV.Size = new System.Drawing.Size(170, 16);
            this.ckProgessCSV.TabIndex = 37;
            this.ckProgessCSV.Text = "csv类型";
            this.ckProgessCSV.UseVisualStyleBackColor = true;
            this.ckProgessCSV.Visible = false;
            // 
            // ckbEnableAldetorStep
            // 
            this.ckbEnableAldetorStep.AutoEllipsis = true;
            this.ckbEnableAldetorStep.Location = new System.Drawing.Point(7, 188);
            this.ckbEnableAldetorStep.Name = "ckbEnableAldetorStep";
            this.ckbEnableAldetorStep.Size = new System.Drawing.Size(375, 16);
            this.ckbEnableAldetorStep.TabIndex = 36;
            this.ckbEnableAldetorStep.Text = "启用标准化工步文件";
            this.ckbEnableAldetorStep.UseVisualStyleBackColor = true;
            this.ckbEnableAldetorStep.Visible = false;
            // 
            // ckbMselectxml
            // 
            this.ckbMselectxml.AutoEllipsis = true;
            this.ckbMselectxml.Location = new System.Drawing.Point(291, 118);
            this.ckbMselectxml.Name = "ckbMselectxml";
            this.ckbMselectxml.Size = new System.Drawing.Size(96, 16);
            this.ckbMselectxml.TabIndex = 35;
            this.ckbMselectxml.Text = "手动获取工步";
            this.ckbMselectxml.UseVisualStyleBackColor = true;
            this.ckbMselectxml.Visible = false;
            // 
            // lblCap
            // 
            this.lblCap.AutoEllipsis = true;
            this.lblCap.Location = new System.Drawing.Point(250, 119);
            this.lblCap.Name = "lblCap";
            this.lblCap.Size = new System.Drawing.Size(39, 12);
            this.lblCap.TabIndex = 34;
            this.lblCap.Text = "容量";
            this.lblCap.Visible = false;
            // 
            // lblForm
            // 
            this.lblForm.AutoEllipsis = true;
            this.lblForm.Location = new System.Drawing.Point(208, 119);
            this.lblForm.Name = "lblForm";
            this.lblForm.Size = new System.Drawing.Size(39, 12);
            this.lblForm.TabIndex = 33;
            this.lblForm.Text = "化成";
            this.lblForm.Visible = false;
            // 
            // checkBoxPressDouble
            // 
            this.checkBoxPressDouble.AutoEllipsis = true;
            this.checkBoxPressDouble.Enabled = false;
            this.checkBoxPressDouble.Location = new System.Drawing.Point(319, 140);
            this.checkBoxPressDouble.Name = "checkBoxPressDouble";
            this.checkBoxPressDouble.Size = new System.Drawing.Size(72, 16);
            this.checkBoxPressDouble.TabIndex = 32;
            this.checkBoxPressDouble.Text = "压力翻倍";
            this.checkBoxPressDouble.UseVisualStyleBackColor = true;
            this.checkBoxPressDouble.Visible = false;
            // 
            // btnCsvSelStep
            // 
            this.btnCsvSelStep.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCsvSelStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCsvSelStep.Enabled = false;
            this.btnCsvSelStep.Location = new System.Drawing.Point(283, 136);
            this.btnCsvSelStep.Name = "btnCsvSelStep";
            this.btnCsvSelStep.Size = new System.Drawing.Size(28, 23);
            this.btnCsvSelStep.TabIndex = 31;
            this.btnCsvSelStep.Text = "...";
            this.btnCsvSelStep.Visible = false;
            this.btnCsvSelStep.Click += new System.EventHandler(this.btnCsvSelStep_Click);
            // 
            // btnStepBisPathSelPath
            // 
            this.btnStepBisPathSelPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepBisPathSelPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStepBisPathSelPath.Enabled = false;
            this.btnStepBisPathSelPath.Location = new System.Drawing.Point(283, 161);
            this.btnStepBisPathSelPath.Name = "btnStepBisPathSelPath";
            this.btnStepBisPathSelPath.Size = new System.Drawing.Size(28, 23);
            this.btnStepBisPathSelPath.TabIndex = 30;
            this.btnStepBisPathSelPath.Text = "...";
            this.btnStepBisPathSelPath.Click += new System.EventHandler(this.btnStepBisPathSelPath_Click);
            // 
            // txtStepBisPath
            // 
            this.txtStepBisPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStepBisPath.BackColor = System.Drawing.SystemColors.Control;
            this.txtStepBisPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepBisPath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepBisPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepBisPath.Location = new System.Drawing.Point(127, 161);
            this.txtStepBisPath.MaxLength = 200;
            this.txtStepBisPath.Name = "txtStepBisPath";
            this.txtStepBisPath.Size = new System.Drawing.Size(156, 23);
            this.txtStepBisPath.TabIndex = 29;
            this.txtStepBisPath.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepBisPath.TextEncode")));
            this.txtStepBisPath.Visible = false;
            // 
            // radioStepBisPath
            // 
            this.radioStepBisPath.AutoEllipsis = true;
            this.radioStepBisPath.Location = new System.Drawing.Point(6, 163);
            this.radioStepBisPath.Name = "radioStepBisPath";
            this.radioStepBisPath.Size = new System.Drawing.Size(115, 16);
            this.radioStepBisPath.TabIndex = 28;
            this.radioStepBisPath.TabStop = true;
            this.radioStepBisPath.Text = "使用BIS流程";
            this.radioStepBisPath.UseVisualStyleBackColor = true;
            this.radioStepBisPath.Visible = false;
            this.radioStepBisPath.CheckedChanged += new System.EventHandler(this.btnStepBisPath_CheckedChanged);
            // 
            // radioStepWCF
            // 
            this.radioStepWCF.AutoEllipsis = true;
            this.radioStepWCF.Location = new System.Drawing.Point(6, 71);
            this.radioStepWCF.Name = "radioStepWCF";
            this.radioStepWCF.Size = new System.Drawing.Size(175, 16);
            this.radioStepWCF.TabIndex = 27;
            this.radioStepWCF.TabStop = true;
            this.radioStepWCF.Text = "从调度获取工步文件";
            this.radioStepWCF.UseVisualStyleBackColor = true;
            this.radioStepWCF.Visible = false;
            // 
            // txtCsvStepFolder
            // 
            this.txtCsvStepFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCsvStepFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCsvStepFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCsvStepFolder.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCsvStepFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCsvStepFolder.Location = new System.Drawing.Point(127, 137);
            this.txtCsvStepFolder.MaxLength = 200;
            this.txtCsvStepFolder.Name = "txtCsvStepFolder";
            this.txtCsvStepFolder.ReadOnly = true;
            this.txtCsvStepFolder.Size = new System.Drawing.Size(156, 23);
            this.txtCsvStepFolder.TabIndex = 25;
            this.txtCsvStepFolder.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCsvStepFolder.TextEncode")));
            this.txtCsvStepFolder.Visible = false;
            // 
            // btnStepConvert
            // 
            this.btnStepConvert.AutoEllipsis = true;
            this.btnStepConvert.Location = new System.Drawing.Point(6, 140);
            this.btnStepConvert.Name = "btnStepConvert";
            this.btnStepConvert.Size = new System.Drawing.Size(115, 16);
            this.btnStepConvert.TabIndex = 24;
            this.btnStepConvert.TabStop = true;
            this.btnStepConvert.Text = "CSV工步转换";
            this.btnStepConvert.UseVisualStyleBackColor = true;
            this.btnStepConvert.Visible = false;
            this.btnStepConvert.CheckedChanged += new System.EventHandler(this.btnStepConvert_CheckedChanged);
            // 
            // radioStepFromFTS
            // 
            this.radioStepFromFTS.AutoEllipsis = true;
            this.radioStepFromFTS.Location = new System.Drawing.Point(6, 25);
            this.radioStepFromFTS.Name = "radioStepFromFTS";
            this.radioStepFromFTS.Size = new System.Drawing.Size(381, 16);
            this.radioStepFromFTS.TabIndex = 23;
            this.radioStepFromFTS.TabStop = true;
            this.radioStepFromFTS.Text = "从FTS获取工步文件路径";
            this.radioStepFromFTS.UseVisualStyleBackColor = true;
            // 
            // radioStepMES
            // 
            this.radioStepMES.AutoEllipsis = true;
            this.radioStepMES.Location = new System.Drawing.Point(6, 48);
            this.radioStepMES.Name = "radioStepMES";
            this.radioStepMES.Size = new System.Drawing.Size(381, 16);
            this.radioStepMES.TabIndex = 2;
            this.radioStepMES.TabStop = true;
            this.radioStepMES.Text = "从MES获取工步文件";
            this.radioStepMES.UseVisualStyleBackColor = true;
            this.radioStepMES.Visible = false;
            // 
            // radioStepBIS
            // 
            this.radioStepBIS.AutoEllipsis = true;
            this.radioStepBIS.Location = new System.Drawing.Point(6, 2);
            this.radioStepBIS.Name = "radioStepBIS";
            this.radioStepBIS.Size = new System.Drawing.Size(381, 16);
            this.radioStepBIS.TabIndex = 1;
            this.radioStepBIS.TabStop = true;
            this.radioStepBIS.Text = "从BIS获取工步文件路径";
            this.radioStepBIS.UseVisualStyleBackColor = true;
            // 
            // btnSelStep
            // 
            this.btnSelStep.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelStep.Enabled = false;
            this.btnSelStep.Location = new System.Drawing.Point(283, 90);
            this.btnSelStep.Name = "btnSelStep";
            this.btnSelStep.Size = new System.Drawing.Size(28, 23);
            this.btnSelStep.TabIndex = 5;
            this.btnSelStep.Text = "...";
            this.btnSelStep.Click += new System.EventHandler(this.btnSelStep_Click);
            // 
            // txtStepFolder
            // 
            this.txtStepFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStepFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepFolder.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepFolder.Location = new System.Drawing.Point(127, 90);
            this.txtStepFolder.MaxLength = 200;
            this.txtStepFolder.Name = "txtStepFolder";
            this.txtStepFolder.ReadOnly = true;
            this.txtStepFolder.Size = new System.Drawing.Size(156, 23);
            this.txtStepFolder.TabIndex = 4;
            this.txtStepFolder.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepFolder.TextEncode")));
            // 
            // textURLBox
            // 
            this.textURLBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textURLBox.Location = new System.Drawing.Point(197, 106);
            this.textURLBox.Name = "textURLBox";
            this.textURLBox.Size = new System.Drawing.Size(1, 21);
            this.textURLBox.TabIndex = 21;
            this.textURLBox.Visible = false;
            // 
            // lblIFactoryURL
            // 
            this.lblIFactoryURL.AutoEllipsis = true;
            this.lblIFactoryURL.Location = new System.Drawing.Point(138, 119);
            this.lblIFactoryURL.Name = "lblIFactoryURL";
            this.lblIFactoryURL.Size = new System.Drawing.Size(67, 12);
            this.lblIFactoryURL.TabIndex = 22;
            this.lblIFactoryURL.Text = "URL配置:";
            this.lblIFactoryURL.Visible = false;
            // 
            // btnStepCustom
            // 
            this.btnStepCustom.AutoEllipsis = true;
            this.btnStepCustom.Location = new System.Drawing.Point(6, 94);
            this.btnStepCustom.Name = "btnStepCustom";
            this.btnStepCustom.Size = new System.Drawing.Size(115, 16);
            this.btnStepCustom.TabIndex = 3;
            this.btnStepCustom.TabStop = true;
            this.btnStepCustom.Text = "从本地路径";
            this.btnStepCustom.UseVisualStyleBackColor = true;
            this.btnStepCustom.CheckedChanged += new System.EventHandler(this.btnStepCustom_CheckedChanged);
            // 
            // btnStepFromStf
            // 
            this.btnStepFromStf.AutoEllipsis = true;
            this.btnStepFromStf.Location = new System.Drawing.Point(6, 117);
            this.btnStepFromStf.Name = "btnStepFromStf";
            this.btnStepFromStf.Size = new System.Drawing.Size(129, 16);
            this.btnStepFromStf.TabIndex = 6;
            this.btnStepFromStf.TabStop = true;
            this.btnStepFromStf.Text = "从IFactory获取";
            this.btnStepFromStf.UseVisualStyleBackColor = true;
            this.btnStepFromStf.Visible = false;
            // 
            // lblTrayIDAndRetestPath
            // 
            this.lblTrayIDAndRetestPath.AutoSize = true;
            this.lblTrayIDAndRetestPath.Location = new System.Drawing.Point(8, 4);
            this.lblTrayIDAndRetestPath.Name = "lblTrayIDAndRetestPath";
            this.lblTrayIDAndRetestPath.Size = new System.Drawing.Size(263, 12);
            this.lblTrayIDAndRetestPath.TabIndex = 50;
            this.lblTrayIDAndRetestPath.Text = "10PPM化成和容量托盘编号、复测信息获取路径：";
            // 
            // checkBoxDebug
            // 
            this.checkBoxDebug.AutoSize = true;
            this.checkBoxDebug.Location = new System.Drawing.Point(10, 4);
            this.checkBoxDebug.Name = "checkBoxDebug";
            this.checkBoxDebug.Size = new System.Drawing.Size(216, 16);
            this.checkBoxDebug.TabIndex = 46;
            this.checkBoxDebug.Text = "调试模拟模式(从本地获取模拟结果)";
            this.checkBoxDebug.UseVisualStyleBackColor = true;
            // 
            // textBackUpBox
            // 
            this.textBackUpBox.Location = new System.Drawing.Point(7, 23);
            this.textBackUpBox.Name = "textBackUpBox";
            this.textBackUpBox.Size = new System.Drawing.Size(358, 21);
            this.textBackUpBox.TabIndex = 48;
            // 
            // lblBackUpPath
            // 
            this.lblBackUpPath.AutoSize = true;
            this.lblBackUpPath.Location = new System.Drawing.Point(6, 6);
            this.lblBackUpPath.Name = "lblBackUpPath";
            this.lblBackUpPath.Size = new System.Drawing.Size(113, 12);
            this.lblBackUpPath.TabIndex = 47;
            this.lblBackUpPath.Text = "备份导出数据路径：";
            // 
            // groupTimeSet
            // 
            this.groupTimeSet.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupTimeSet.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupTimeSet.Controls.Add(this.textBoxBisTime2);
            this.groupTimeSet.Controls.Add(this.checkBoxStepID254);
            this.groupTimeSet.Controls.Add(this.lb_exportDataUnit);
            this.groupTimeSet.Controls.Add(this.ltxb_exportDataCount);
            this.groupTimeSet.Controls.Add(this.lb_exportDataCount);
            this.groupTimeSet.Controls.Add(this.lblBisCount);
            this.groupTimeSet.Controls.Add(this.textBoxComPress);
            this.groupTimeSet.Controls.Add(this.lblCompressInterval);
            this.groupTimeSet.Controls.Add(this.textBoxMaxCnt);
            this.groupTimeSet.Controls.Add(this.lblCompressIntervalUnit);
            this.groupTimeSet.Controls.Add(this.lblBisReqInterval);
            this.groupTimeSet.Controls.Add(this.lblBisReqCount);
            this.groupTimeSet.Controls.Add(this.textBoxBisTime);
            this.groupTimeSet.Controls.Add(this.lblBisReqIntervalUnit);
            this.groupTimeSet.Controls.Add(this.ckb_ngDispose);
            this.groupTimeSet.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupTimeSet.DrawTitleBox = false;
            this.groupTimeSet.Location = new System.Drawing.Point(13, 366);
            this.groupTimeSet.Name = "groupTimeSet";
            this.groupTimeSet.Size = new System.Drawing.Size(402, 172);
            this.groupTimeSet.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupTimeSet.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupTimeSet.Style.BackColorGradientAngle = 90;
            this.groupTimeSet.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTimeSet.Style.BorderBottomWidth = 1;
            this.groupTimeSet.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupTimeSet.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTimeSet.Style.BorderLeftWidth = 1;
            this.groupTimeSet.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTimeSet.Style.BorderRightWidth = 1;
            this.groupTimeSet.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupTimeSet.Style.BorderTopWidth = 1;
            this.groupTimeSet.Style.CornerDiameter = 4;
            this.groupTimeSet.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupTimeSet.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupTimeSet.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupTimeSet.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupTimeSet.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupTimeSet.TabIndex = 49;
            this.groupTimeSet.Text = "时间设置";
            // 
            // textBoxBisTime2
            // 
            this.textBoxBisTime2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textBoxBisTime2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxBisTime2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxBisTime2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textBoxBisTime2.Location = new System.Drawing.Point(319, 28);
            this.textBoxBisTime2.Name = "textBoxBisTime2";
            this.textBoxBisTime2.Size = new System.Drawing.Size(48, 23);
            this.textBoxBisTime2.TabIndex = 38;
            this.textBoxBisTime2.TextEncode = ((System.Text.Encoding)(resources.GetObject("textBoxBisTime2.TextEncode")));
            this.textBoxBisTime2.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // checkBoxStepID254
            // 
            this.checkBoxStepID254.AutoEllipsis = true;
            this.checkBoxStepID254.Location = new System.Drawing.Point(6, 124);
            this.checkBoxStepID254.Name = "checkBoxStepID254";
            this.checkBoxStepID254.Size = new System.Drawing.Size(376, 16);
            this.checkBoxStepID254.TabIndex = 37;
            this.checkBoxStepID254.Text = "死电芯步次为254";
            this.checkBoxStepID254.UseVisualStyleBackColor = true;
            this.checkBoxStepID254.Visible = false;
            // 
            // lb_exportDataUnit
            // 
            this.lb_exportDataUnit.AutoSize = true;
            this.lb_exportDataUnit.Location = new System.Drawing.Point(292, 82);
            this.lb_exportDataUnit.Name = "lb_exportDataUnit";
            this.lb_exportDataUnit.Size = new System.Drawing.Size(101, 12);
            this.lb_exportDataUnit.TabIndex = 36;
            this.lb_exportDataUnit.Text = "组（一夹具一组）";
            this.lb_exportDataUnit.Visible = false;
            // 
            // ltxb_exportDataCount
            // 
            this.ltxb_exportDataCount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.ltxb_exportDataCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ltxb_exportDataCount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.ltxb_exportDataCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.ltxb_exportDataCount.Location = new System.Drawing.Point(195, 77);
            this.ltxb_exportDataCount.Name = "ltxb_exportDataCount";
            this.ltxb_exportDataCount.Size = new System.Drawing.Size(93, 23);
            this.ltxb_exportDataCount.TabIndex = 35;
            this.ltxb_exportDataCount.TextEncode = ((System.Text.Encoding)(resources.GetObject("ltxb_exportDataCount.TextEncode")));
            this.ltxb_exportDataCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.ltxb_exportDataCount.Visible = false;
            // 
            // lb_exportDataCount
            // 
            this.lb_exportDataCount.AutoEllipsis = true;
            this.lb_exportDataCount.Location = new System.Drawing.Point(6, 80);
            this.lb_exportDataCount.Name = "lb_exportDataCount";
            this.lb_exportDataCount.Size = new System.Drawing.Size(177, 12);
            this.lb_exportDataCount.TabIndex = 34;
            this.lb_exportDataCount.Text = "导出数据保留数据数:";
            this.lb_exportDataCount.Visible = false;
            // 
            // lblBisCount
            // 
            this.lblBisCount.AutoSize = true;
            this.lblBisCount.Location = new System.Drawing.Point(292, 59);
            this.lblBisCount.Name = "lblBisCount";
            this.lblBisCount.Size = new System.Drawing.Size(17, 12);
            this.lblBisCount.TabIndex = 33;
            this.lblBisCount.Text = "次";
            // 
            // textBoxComPress
            // 
            this.textBoxComPress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textBoxComPress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxComPress.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxComPress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textBoxComPress.Location = new System.Drawing.Point(195, 3);
            this.textBoxComPress.Name = "textBoxComPress";
            this.textBoxComPress.Size = new System.Drawing.Size(93, 23);
            this.textBoxComPress.TabIndex = 25;
            this.textBoxComPress.TextEncode = ((System.Text.Encoding)(resources.GetObject("textBoxComPress.TextEncode")));
            this.textBoxComPress.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // lblCompressInterval
            // 
            this.lblCompressInterval.AutoEllipsis = true;
            this.lblCompressInterval.Location = new System.Drawing.Point(6, 5);
            this.lblCompressInterval.Name = "lblCompressInterval";
            this.lblCompressInterval.Size = new System.Drawing.Size(177, 12);
            this.lblCompressInterval.TabIndex = 26;
            this.lblCompressInterval.Text = "压缩测试数据文件时间间隔:";
            // 
            // textBoxMaxCnt
            // 
            this.textBoxMaxCnt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textBoxMaxCnt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxMaxCnt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxMaxCnt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textBoxMaxCnt.Location = new System.Drawing.Point(195, 52);
            this.textBoxMaxCnt.Name = "textBoxMaxCnt";
            this.textBoxMaxCnt.Size = new System.Drawing.Size(93, 23);
            this.textBoxMaxCnt.TabIndex = 32;
            this.textBoxMaxCnt.TextEncode = ((System.Text.Encoding)(resources.GetObject("textBoxMaxCnt.TextEncode")));
            this.textBoxMaxCnt.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // lblCompressIntervalUnit
            // 
            this.lblCompressIntervalUnit.AutoSize = true;
            this.lblCompressIntervalUnit.Location = new System.Drawing.Point(292, 6);
            this.lblCompressIntervalUnit.Name = "lblCompressIntervalUnit";
            this.lblCompressIntervalUnit.Size = new System.Drawing.Size(17, 12);
            this.lblCompressIntervalUnit.TabIndex = 27;
            this.lblCompressIntervalUnit.Text = "天";
            // 
            // lblBisReqInterval
            // 
            this.lblBisReqInterval.AutoEllipsis = true;
            this.lblBisReqInterval.Location = new System.Drawing.Point(6, 32);
            this.lblBisReqInterval.Name = "lblBisReqInterval";
            this.lblBisReqInterval.Size = new System.Drawing.Size(177, 12);
            this.lblBisReqInterval.TabIndex = 28;
            this.lblBisReqInterval.Text = "从BIS请求两次结果时间间隔:";
            // 
            // lblBisReqCount
            // 
            this.lblBisReqCount.AutoEllipsis = true;
            this.lblBisReqCount.Location = new System.Drawing.Point(6, 55);
            this.lblBisReqCount.Name = "lblBisReqCount";
            this.lblBisReqCount.Size = new System.Drawing.Size(177, 12);
            this.lblBisReqCount.TabIndex = 31;
            this.lblBisReqCount.Text = "从BIS请求结果最大次数:";
            // 
            // textBoxBisTime
            // 
            this.textBoxBisTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textBoxBisTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxBisTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxBisTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textBoxBisTime.Location = new System.Drawing.Point(195, 28);
            this.textBoxBisTime.Name = "textBoxBisTime";
            this.textBoxBisTime.Size = new System.Drawing.Size(93, 23);
            this.textBoxBisTime.TabIndex = 29;
            this.textBoxBisTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("textBoxBisTime.TextEncode")));
            this.textBoxBisTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // lblBisReqIntervalUnit
            // 
            this.lblBisReqIntervalUnit.AutoSize = true;
            this.lblBisReqIntervalUnit.Location = new System.Drawing.Point(292, 32);
            this.lblBisReqIntervalUnit.Name = "lblBisReqIntervalUnit";
            this.lblBisReqIntervalUnit.Size = new System.Drawing.Size(17, 12);
            this.lblBisReqIntervalUnit.TabIndex = 30;
            this.lblBisReqIntervalUnit.Text = "秒";
            // 
            // ckb_ngDispose
            // 
            this.ckb_ngDispose.AutoEllipsis = true;
            this.ckb_ngDispose.Location = new System.Drawing.Point(6, 102);
            this.ckb_ngDispose.Name = "ckb_ngDispose";
            this.ckb_ngDispose.Size = new System.Drawing.Size(376, 16);
            this.ckb_ngDispose.TabIndex = 20;
            this.ckb_ngDispose.Text = "BIS返回结果为-1，是否当ng处理";
            this.ckb_ngDispose.UseVisualStyleBackColor = true;
            this.ckb_ngDispose.Visible = false;
            // 
            // checkBoxGetRetestPath
            // 
            this.checkBoxGetRetestPath.AutoSize = true;
            this.checkBoxGetRetestPath.Location = new System.Drawing.Point(10, 5);
            this.checkBoxGetRetestPath.Name = "checkBoxGetRetestPath";
            this.checkBoxGetRetestPath.Size = new System.Drawing.Size(108, 16);
            this.checkBoxGetRetestPath.TabIndex = 65;
            this.checkBoxGetRetestPath.Text = "复测Retest路径";
            this.checkBoxGetRetestPath.UseVisualStyleBackColor = true;
            // 
            // groupStepxjtn
            // 
            this.groupStepxjtn.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupStepxjtn.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupStepxjtn.Controls.Add(this.ckbCheduling);
            this.groupStepxjtn.Controls.Add(this.lblfix2stepfile);
            this.groupStepxjtn.Controls.Add(this.lblfix1stepfile);
            this.groupStepxjtn.Controls.Add(this.btnfix2stepfile);
            this.groupStepxjtn.Controls.Add(this.textfix2stepfile);
            this.groupStepxjtn.Controls.Add(this.btnfix1stepfile);
            this.groupStepxjtn.Controls.Add(this.textfix1stepfile);
            this.groupStepxjtn.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupStepxjtn.DrawTitleBox = false;
            this.groupStepxjtn.Location = new System.Drawing.Point(13, 909);
            this.groupStepxjtn.Name = "groupStepxjtn";
            this.groupStepxjtn.Size = new System.Drawing.Size(398, 105);
            this.groupStepxjtn.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupStepxjtn.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupStepxjtn.Style.BackColorGradientAngle = 90;
            this.groupStepxjtn.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupStepxjtn.Style.BorderBottomWidth = 1;
            this.groupStepxjtn.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupStepxjtn.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupStepxjtn.Style.BorderLeftWidth = 1;
            this.groupStepxjtn.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupStepxjtn.Style.BorderRightWidth = 1;
            this.groupStepxjtn.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupStepxjtn.Style.BorderTopWidth = 1;
            this.groupStepxjtn.Style.CornerDiameter = 4;
            this.groupStepxjtn.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupStepxjtn.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupStepxjtn.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupStepxjtn.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupStepxjtn.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupStepxjtn.TabIndex = 68;
            this.groupStepxjtn.Text = "工步文件";
            this.groupStepxjtn.Visible = false;
            // 
            // ckbCheduling
            // 
            this.ckbCheduling.AutoSize = true;
            this.ckbCheduling.Location = new System.Drawing.Point(10, 60);
            this.ckbCheduling.Name = "ckbCheduling";
            this.ckbCheduling.Size = new System.Drawing.Size(84, 16);
            this.ckbCheduling.TabIndex = 55;
            this.ckbCheduling.Text = "从调度获取";
            this.ckbCheduling.UseVisualStyleBackColor = true;
            // 
            // lblfix2stepfile
            // 
            this.lblfix2stepfile.AutoEllipsis = true;
            this.lblfix2stepfile.Location = new System.Drawing.Point(7, 38);
            this.lblfix2stepfile.Name = "lblfix2stepfile";
            this.lblfix2stepfile.Size = new System.Drawing.Size(95, 12);
            this.lblfix2stepfile.TabIndex = 54;
            this.lblfix2stepfile.Text = "夹具二文件路径:";
            // 
            // lblfix1stepfile
            // 
            this.lblfix1stepfile.AutoEllipsis = true;
            this.lblfix1stepfile.Location = new System.Drawing.Point(7, 10);
            this.lblfix1stepfile.Name = "lblfix1stepfile";
            this.lblfix1stepfile.Size = new System.Drawing.Size(95, 12);
            this.lblfix1stepfile.TabIndex = 53;
            this.lblfix1stepfile.Text = "夹具一文件路径:";
            // 
            // btnfix2stepfile
            // 
            this.btnfix2stepfile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnfix2stepfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnfix2stepfile.Location = new System.Drawing.Point(285, 34);
            this.btnfix2stepfile.Name = "btnfix2stepfile";
            this.btnfix2stepfile.Size = new System.Drawing.Size(28, 23);
            this.btnfix2stepfile.TabIndex = 23;
            this.btnfix2stepfile.Text = "...";
            this.btnfix2stepfile.Click += new System.EventHandler(this.btnfix2stepfile_Click);
            // 
            // textfix2stepfile
            // 
            this.textfix2stepfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textfix2stepfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textfix2stepfile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textfix2stepfile.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textfix2stepfile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textfix2stepfile.Location = new System.Drawing.Point(122, 35);
            this.textfix2stepfile.MaxLength = 200;
            this.textfix2stepfile.Name = "textfix2stepfile";
            this.textfix2stepfile.ReadOnly = true;
            this.textfix2stepfile.Size = new System.Drawing.Size(152, 23);
            this.textfix2stepfile.TabIndex = 22;
            this.textfix2stepfile.TextEncode = ((System.Text.Encoding)(resources.GetObject("textfix2stepfile.TextEncode")));
            // 
            // btnfix1stepfile
            // 
            this.btnfix1stepfile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnfix1stepfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnfix1stepfile.Location = new System.Drawing.Point(285, 6);
            this.btnfix1stepfile.Name = "btnfix1stepfile";
            this.btnfix1stepfile.Size = new System.Drawing.Size(28, 23);
            this.btnfix1stepfile.TabIndex = 5;
            this.btnfix1stepfile.Text = "...";
            this.btnfix1stepfile.Click += new System.EventHandler(this.btnfix1stepfile_Click);
            // 
            // textfix1stepfile
            // 
            this.textfix1stepfile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textfix1stepfile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textfix1stepfile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textfix1stepfile.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textfix1stepfile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textfix1stepfile.Location = new System.Drawing.Point(122, 7);
            this.textfix1stepfile.MaxLength = 200;
            this.textfix1stepfile.Name = "textfix1stepfile";
            this.textfix1stepfile.ReadOnly = true;
            this.textfix1stepfile.Size = new System.Drawing.Size(152, 23);
            this.textfix1stepfile.TabIndex = 4;
            this.textfix1stepfile.TextEncode = ((System.Text.Encoding)(resources.GetObject("textfix1stepfile.TextEncode")));
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // pnlDebug
            // 
            this.pnlDebug.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlDebug.Controls.Add(this.checkBoxDebug);
            this.pnlDebug.Location = new System.Drawing.Point(13, 544);
            this.pnlDebug.Name = "pnlDebug";
            this.pnlDebug.Size = new System.Drawing.Size(402, 24);
            this.pnlDebug.TabIndex = 69;
            // 
            // pnlBackUpBox
            // 
            this.pnlBackUpBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlBackUpBox.Controls.Add(this.lblBackUpPath);
            this.pnlBackUpBox.Controls.Add(this.textBackUpBox);
            this.pnlBackUpBox.Location = new System.Drawing.Point(13, 574);
            this.pnlBackUpBox.Name = "pnlBackUpBox";
            this.pnlBackUpBox.Size = new System.Drawing.Size(402, 49);
            this.pnlBackUpBox.TabIndex = 70;
            // 
            // pnlTrayIDAndRetestPath
            // 
            this.pnlTrayIDAndRetestPath.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlTrayIDAndRetestPath.Controls.Add(this.lblTrayIDAndRetestPath);
            this.pnlTrayIDAndRetestPath.Controls.Add(this.textTrayIDAndRetestPath);
            this.pnlTrayIDAndRetestPath.Location = new System.Drawing.Point(13, 629);
            this.pnlTrayIDAndRetestPath.Name = "pnlTrayIDAndRetestPath";
            this.pnlTrayIDAndRetestPath.Size = new System.Drawing.Size(402, 45);
            this.pnlTrayIDAndRetestPath.TabIndex = 71;
            // 
            // pnlSharePath
            // 
            this.pnlSharePath.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlSharePath.Controls.Add(this.lblBackAll);
            this.pnlSharePath.Controls.Add(this.textSharePath);
            this.pnlSharePath.Location = new System.Drawing.Point(13, 680);
            this.pnlSharePath.Name = "pnlSharePath";
            this.pnlSharePath.Size = new System.Drawing.Size(402, 48);
            this.pnlSharePath.TabIndex = 72;
            // 
            // pnlCaliPath
            // 
            this.pnlCaliPath.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlCaliPath.Controls.Add(this.lblCaliPath);
            this.pnlCaliPath.Controls.Add(this.txtCaliPath);
            this.pnlCaliPath.Controls.Add(this.btnCaliPath);
            this.pnlCaliPath.Location = new System.Drawing.Point(13, 735);
            this.pnlCaliPath.Name = "pnlCaliPath";
            this.pnlCaliPath.Size = new System.Drawing.Size(402, 33);
            this.pnlCaliPath.TabIndex = 73;
            // 
            // pnlExportThreadCnt
            // 
            this.pnlExportThreadCnt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlExportThreadCnt.Controls.Add(this.lblExportThreadCnt);
            this.pnlExportThreadCnt.Controls.Add(this.textExportThreadCnt);
            this.pnlExportThreadCnt.Controls.Add(this.lblExportUnit);
            this.pnlExportThreadCnt.Location = new System.Drawing.Point(13, 774);
            this.pnlExportThreadCnt.Name = "pnlExportThreadCnt";
            this.pnlExportThreadCnt.Size = new System.Drawing.Size(402, 33);
            this.pnlExportThreadCnt.TabIndex = 74;
            // 
            // pnlExpInterval
            // 
            this.pnlExpInterval.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlExpInterval.Controls.Add(this.lblExpInterval);
            this.pnlExpInterval.Controls.Add(this.lmtxtExpInterval);
            this.pnlExpInterval.Location = new System.Drawing.Point(13, 813);
            this.pnlExpInterval.Name = "pnlExpInterval";
            this.pnlExpInterval.Size = new System.Drawing.Size(402, 33);
            this.pnlExpInterval.TabIndex = 75;
            // 
            // pnlGetRetestPath
            // 
            this.pnlGetRetestPath.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlGetRetestPath.Controls.Add(this.checkBoxGetRetestPath);
            this.pnlGetRetestPath.Location = new System.Drawing.Point(13, 850);
            this.pnlGetRetestPath.Name = "pnlGetRetestPath";
            this.pnlGetRetestPath.Size = new System.Drawing.Size(402, 24);
            this.pnlGetRetestPath.TabIndex = 76;
            // 
            // pnlIsPresChgeFormation
            // 
            this.pnlIsPresChgeFormation.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlIsPresChgeFormation.Controls.Add(this.checkBoxIsPresChgeFormation);
            this.pnlIsPresChgeFormation.Location = new System.Drawing.Point(13, 879);
            this.pnlIsPresChgeFormation.Name = "pnlIsPresChgeFormation";
            this.pnlIsPresChgeFormation.Size = new System.Drawing.Size(402, 24);
            this.pnlIsPresChgeFormation.TabIndex = 77;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Red;
            this.panel1.Location = new System.Drawing.Point(12, 1745);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 24);
            this.panel1.TabIndex = 78;
            this.panel1.Visible = false;
            // 
            // grpBackUpBar
            // 
            this.grpBackUpBar.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpBackUpBar.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpBackUpBar.Controls.Add(this.ckbBackUpBar);
            this.grpBackUpBar.Controls.Add(this.lblBackUpBar);
            this.grpBackUpBar.Controls.Add(this.txtBackUpBar);
            this.grpBackUpBar.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpBackUpBar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpBackUpBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpBackUpBar.Location = new System.Drawing.Point(13, 1020);
            this.grpBackUpBar.Name = "grpBackUpBar";
            this.grpBackUpBar.Size = new System.Drawing.Size(398, 43);
            this.grpBackUpBar.TabIndex = 79;
            this.grpBackUpBar.TabStop = false;
            // 
            // ckbBackUpBar
            // 
            this.ckbBackUpBar.AutoSize = true;
            this.ckbBackUpBar.Location = new System.Drawing.Point(6, 0);
            this.ckbBackUpBar.Name = "ckbBackUpBar";
            this.ckbBackUpBar.Size = new System.Drawing.Size(159, 21);
            this.ckbBackUpBar.TabIndex = 80;
            this.ckbBackUpBar.Text = "备份每次测试的条码文件";
            this.ckbBackUpBar.UseVisualStyleBackColor = true;
            // 
            // lblBackUpBar
            // 
            this.lblBackUpBar.AutoEllipsis = true;
            this.lblBackUpBar.Location = new System.Drawing.Point(9, 20);
            this.lblBackUpBar.Name = "lblBackUpBar";
            this.lblBackUpBar.Size = new System.Drawing.Size(83, 17);
            this.lblBackUpBar.TabIndex = 61;
            this.lblBackUpBar.Text = "条码备份路径:";
            // 
            // txtBackUpBar
            // 
            this.txtBackUpBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBackUpBar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBackUpBar.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBackUpBar.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBackUpBar.Location = new System.Drawing.Point(99, 16);
            this.txtBackUpBar.Name = "txtBackUpBar";
            this.txtBackUpBar.Size = new System.Drawing.Size(251, 23);
            this.txtBackUpBar.TabIndex = 62;
            this.txtBackUpBar.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBackUpBar.TextEncode")));
            // 
            // grpGroup
            // 
            this.grpGroup.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpGroup.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpGroup.Controls.Add(this.radioButtonLowGroup);
            this.grpGroup.Controls.Add(this.radioButtonHightGroup);
            this.grpGroup.Controls.Add(this.checkBoxGroup);
            this.grpGroup.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpGroup.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpGroup.Location = new System.Drawing.Point(11, 1069);
            this.grpGroup.Name = "grpGroup";
            this.grpGroup.Size = new System.Drawing.Size(398, 43);
            this.grpGroup.TabIndex = 82;
            this.grpGroup.TabStop = false;
            this.grpGroup.Visible = false;
            // 
            // radioButtonLowGroup
            // 
            this.radioButtonLowGroup.AutoSize = true;
            this.radioButtonLowGroup.Location = new System.Drawing.Point(182, 19);
            this.radioButtonLowGroup.Name = "radioButtonLowGroup";
            this.radioButtonLowGroup.Size = new System.Drawing.Size(64, 21);
            this.radioButtonLowGroup.TabIndex = 82;
            this.radioButtonLowGroup.TabStop = true;
            this.radioButtonLowGroup.Text = "低组(L)";
            this.radioButtonLowGroup.UseVisualStyleBackColor = true;
            this.radioButtonLowGroup.Visible = false;
            // 
            // radioButtonHightGroup
            // 
            this.radioButtonHightGroup.AutoSize = true;
            this.radioButtonHightGroup.Location = new System.Drawing.Point(19, 19);
            this.radioButtonHightGroup.Name = "radioButtonHightGroup";
            this.radioButtonHightGroup.Size = new System.Drawing.Size(67, 21);
            this.radioButtonHightGroup.TabIndex = 81;
            this.radioButtonHightGroup.TabStop = true;
            this.radioButtonHightGroup.Text = "高组(H)";
            this.radioButtonHightGroup.UseVisualStyleBackColor = true;
            this.radioButtonHightGroup.Visible = false;
            // 
            // checkBoxGroup
            // 
            this.checkBoxGroup.AutoSize = true;
            this.checkBoxGroup.Location = new System.Drawing.Point(6, 0);
            this.checkBoxGroup.Name = "checkBoxGroup";
            this.checkBoxGroup.Size = new System.Drawing.Size(51, 21);
            this.checkBoxGroup.TabIndex = 80;
            this.checkBoxGroup.Text = "组别";
            this.checkBoxGroup.UseVisualStyleBackColor = true;
            this.checkBoxGroup.CheckedChanged += new System.EventHandler(this.checkBoxGroup_CheckedChanged);
            // 
            // grpAdvancedProtectionParam
            // 
            this.grpAdvancedProtectionParam.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpAdvancedProtectionParam.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpAdvancedProtectionParam.Controls.Add(this.rbDefaultPath);
            this.grpAdvancedProtectionParam.Controls.Add(this.btnSpecifiedPath);
            this.grpAdvancedProtectionParam.Controls.Add(this.rbSpecifiedPath);
            this.grpAdvancedProtectionParam.Controls.Add(this.txtSpecifiedPath);
            this.grpAdvancedProtectionParam.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpAdvancedProtectionParam.DrawTitleBox = false;
            this.grpAdvancedProtectionParam.Location = new System.Drawing.Point(11, 1113);
            this.grpAdvancedProtectionParam.Name = "grpAdvancedProtectionParam";
            this.grpAdvancedProtectionParam.Size = new System.Drawing.Size(398, 74);
            this.grpAdvancedProtectionParam.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpAdvancedProtectionParam.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpAdvancedProtectionParam.Style.BackColorGradientAngle = 90;
            this.grpAdvancedProtectionParam.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpAdvancedProtectionParam.Style.BorderBottomWidth = 1;
            this.grpAdvancedProtectionParam.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpAdvancedProtectionParam.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpAdvancedProtectionParam.Style.BorderLeftWidth = 1;
            this.grpAdvancedProtectionParam.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpAdvancedProtectionParam.Style.BorderRightWidth = 1;
            this.grpAdvancedProtectionParam.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpAdvancedProtectionParam.Style.BorderTopWidth = 1;
            this.grpAdvancedProtectionParam.Style.CornerDiameter = 4;
            this.grpAdvancedProtectionParam.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpAdvancedProtectionParam.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpAdvancedProtectionParam.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpAdvancedProtectionParam.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpAdvancedProtectionParam.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpAdvancedProtectionParam.TabIndex = 83;
            this.grpAdvancedProtectionParam.Text = "高级保护参数";
            // 
            // rbDefaultPath
            // 
            this.rbDefaultPath.AutoSize = true;
            this.rbDefaultPath.Location = new System.Drawing.Point(6, 1);
            this.rbDefaultPath.Name = "rbDefaultPath";
            this.rbDefaultPath.Size = new System.Drawing.Size(71, 16);
            this.rbDefaultPath.TabIndex = 17;
            this.rbDefaultPath.TabStop = true;
            this.rbDefaultPath.Text = "默认路径";
            this.rbDefaultPath.UseVisualStyleBackColor = true;
            // 
            // btnSpecifiedPath
            // 
            this.btnSpecifiedPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSpecifiedPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpecifiedPath.Enabled = false;
            this.btnSpecifiedPath.Location = new System.Drawing.Point(360, 21);
            this.btnSpecifiedPath.Name = "btnSpecifiedPath";
            this.btnSpecifiedPath.Size = new System.Drawing.Size(28, 23);
            this.btnSpecifiedPath.TabIndex = 16;
            this.btnSpecifiedPath.Text = "...";
            this.btnSpecifiedPath.Click += new System.EventHandler(this.btnSpecifiedPath_Click);
            // 
            // rbSpecifiedPath
            // 
            this.rbSpecifiedPath.AutoEllipsis = true;
            this.rbSpecifiedPath.Location = new System.Drawing.Point(6, 24);
            this.rbSpecifiedPath.Name = "rbSpecifiedPath";
            this.rbSpecifiedPath.Size = new System.Drawing.Size(115, 16);
            this.rbSpecifiedPath.TabIndex = 1;
            this.rbSpecifiedPath.TabStop = true;
            this.rbSpecifiedPath.Text = "指定路径";
            this.rbSpecifiedPath.UseVisualStyleBackColor = true;
            this.rbSpecifiedPath.CheckedChanged += new System.EventHandler(this.rbSpecifiedPath_CheckedChanged);
            // 
            // txtSpecifiedPath
            // 
            this.txtSpecifiedPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSpecifiedPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtSpecifiedPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSpecifiedPath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSpecifiedPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtSpecifiedPath.Location = new System.Drawing.Point(127, 22);
            this.txtSpecifiedPath.MaxLength = 200;
            this.txtSpecifiedPath.Name = "txtSpecifiedPath";
            this.txtSpecifiedPath.ReadOnly = true;
            this.txtSpecifiedPath.Size = new System.Drawing.Size(223, 23);
            this.txtSpecifiedPath.TabIndex = 12;
            this.txtSpecifiedPath.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSpecifiedPath.TextEncode")));
            // 
            // pnlSendRsult
            // 
            this.pnlSendRsult.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlSendRsult.Controls.Add(this.checkBoxSendResult);
            this.pnlSendRsult.Location = new System.Drawing.Point(13, 1194);
            this.pnlSendRsult.Name = "pnlSendRsult";
            this.pnlSendRsult.Size = new System.Drawing.Size(398, 24);
            this.pnlSendRsult.TabIndex = 84;
            this.pnlSendRsult.Visible = false;
            // 
            // checkBoxSendResult
            // 
            this.checkBoxSendResult.AutoSize = true;
            this.checkBoxSendResult.Location = new System.Drawing.Point(6, 5);
            this.checkBoxSendResult.Name = "checkBoxSendResult";
            this.checkBoxSendResult.Size = new System.Drawing.Size(132, 16);
            this.checkBoxSendResult.TabIndex = 65;
            this.checkBoxSendResult.Text = "整炉NG是否下发结果";
            this.checkBoxSendResult.UseVisualStyleBackColor = true;
            // 
            // panelExBorder1
            // 
            this.panelExBorder1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.panelExBorder1.Controls.Add(this.labUnitSecond);
            this.panelExBorder1.Controls.Add(this.labLineStatusChangeInterval);
            this.panelExBorder1.Controls.Add(this.txtLineStatusChangeInterval);
            this.panelExBorder1.Location = new System.Drawing.Point(13, 1229);
            this.panelExBorder1.Name = "panelExBorder1";
            this.panelExBorder1.Size = new System.Drawing.Size(398, 27);
            this.panelExBorder1.TabIndex = 85;
            // 
            // labUnitSecond
            // 
            this.labUnitSecond.AutoSize = true;
            this.labUnitSecond.Location = new System.Drawing.Point(269, 8);
            this.labUnitSecond.Name = "labUnitSecond";
            this.labUnitSecond.Size = new System.Drawing.Size(17, 12);
            this.labUnitSecond.TabIndex = 61;
            this.labUnitSecond.Text = "秒";
            // 
            // labLineStatusChangeInterval
            // 
            this.labLineStatusChangeInterval.AutoEllipsis = true;
            this.labLineStatusChangeInterval.Location = new System.Drawing.Point(7, 7);
            this.labLineStatusChangeInterval.Name = "labLineStatusChangeInterval";
            this.labLineStatusChangeInterval.Size = new System.Drawing.Size(197, 12);
            this.labLineStatusChangeInterval.TabIndex = 59;
            this.labLineStatusChangeInterval.Text = "产线状态切换最小时间间隔";
            // 
            // txtLineStatusChangeInterval
            // 
            this.txtLineStatusChangeInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLineStatusChangeInterval.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLineStatusChangeInterval.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLineStatusChangeInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLineStatusChangeInterval.Location = new System.Drawing.Point(210, 3);
            this.txtLineStatusChangeInterval.Max = 600D;
            this.txtLineStatusChangeInterval.MaxLength = 4;
            this.txtLineStatusChangeInterval.Min = 0D;
            this.txtLineStatusChangeInterval.Name = "txtLineStatusChangeInterval";
            this.txtLineStatusChangeInterval.Size = new System.Drawing.Size(45, 23);
            this.txtLineStatusChangeInterval.TabIndex = 60;
            this.txtLineStatusChangeInterval.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLineStatusChangeInterval.TextEncode")));
            this.txtLineStatusChangeInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.正整数;
            // 
            // pnlMLNetworkAddr
            // 
            this.pnlMLNetworkAddr.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlMLNetworkAddr.Controls.Add(this.lblMLNetworkAddr);
            this.pnlMLNetworkAddr.Controls.Add(this.txtMLNetworkAddr);
            this.pnlMLNetworkAddr.Location = new System.Drawing.Point(11, 1261);
            this.pnlMLNetworkAddr.Name = "pnlMLNetworkAddr";
            this.pnlMLNetworkAddr.Size = new System.Drawing.Size(398, 27);
            this.pnlMLNetworkAddr.TabIndex = 86;
            // 
            // lblMLNetworkAddr
            // 
            this.lblMLNetworkAddr.AutoEllipsis = true;
            this.lblMLNetworkAddr.Location = new System.Drawing.Point(9, 7);
            this.lblMLNetworkAddr.Name = "lblMLNetworkAddr";
            this.lblMLNetworkAddr.Size = new System.Drawing.Size(84, 12);
            this.lblMLNetworkAddr.TabIndex = 59;
            this.lblMLNetworkAddr.Text = "ML网络地址：";
            // 
            // txtMLNetworkAddr
            // 
            this.txtMLNetworkAddr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtMLNetworkAddr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMLNetworkAddr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMLNetworkAddr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMLNetworkAddr.Location = new System.Drawing.Point(101, 3);
            this.txtMLNetworkAddr.Max = 600D;
            this.txtMLNetworkAddr.MaxLength = 9999;
            this.txtMLNetworkAddr.Min = 0D;
            this.txtMLNetworkAddr.Name = "txtMLNetworkAddr";
            this.txtMLNetworkAddr.Size = new System.Drawing.Size(251, 23);
            this.txtMLNetworkAddr.TabIndex = 60;
            this.txtMLNetworkAddr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMLNetworkAddr.TextEncode")));
            // 
            // pnlDetailedData
            // 
            this.pnlDetailedData.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlDetailedData.Controls.Add(this.checkBoxDetailedData);
            this.pnlDetailedData.Location = new System.Drawing.Point(11, 1294);
            this.pnlDetailedData.Name = "pnlDetailedData";
            this.pnlDetailedData.Size = new System.Drawing.Size(398, 24);
            this.pnlDetailedData.TabIndex = 87;
            this.pnlDetailedData.Visible = false;
            // 
            // checkBoxDetailedData
            // 
            this.checkBoxDetailedData.AutoSize = true;
            this.checkBoxDetailedData.Location = new System.Drawing.Point(7, 5);
            this.checkBoxDetailedData.Name = "checkBoxDetailedData";
            this.checkBoxDetailedData.Size = new System.Drawing.Size(132, 16);
            this.checkBoxDetailedData.TabIndex = 65;
            this.checkBoxDetailedData.Text = "导出单通道详细数据";
            this.checkBoxDetailedData.UseVisualStyleBackColor = true;
            // 
            // pnl100HZ
            // 
            this.pnl100HZ.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnl100HZ.Controls.Add(this.chk100hz);
            this.pnl100HZ.Location = new System.Drawing.Point(12, 1324);
            this.pnl100HZ.Name = "pnl100HZ";
            this.pnl100HZ.Size = new System.Drawing.Size(398, 24);
            this.pnl100HZ.TabIndex = 88;
            this.pnl100HZ.Visible = false;
            // 
            // chk100hz
            // 
            this.chk100hz.AutoSize = true;
            this.chk100hz.Location = new System.Drawing.Point(6, 5);
            this.chk100hz.Name = "chk100hz";
            this.chk100hz.Size = new System.Drawing.Size(72, 16);
            this.chk100hz.TabIndex = 65;
            this.chk100hz.Text = "10HZ采样";
            this.chk100hz.UseVisualStyleBackColor = true;
            // 
            // grpMBStartProcess
            // 
            this.grpMBStartProcess.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpMBStartProcess.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpMBStartProcess.Controls.Add(this.rbDefaultProcess);
            this.grpMBStartProcess.Controls.Add(this.rbSimpleProcess);
            this.grpMBStartProcess.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpMBStartProcess.DrawTitleBox = false;
            this.grpMBStartProcess.Location = new System.Drawing.Point(10, 1354);
            this.grpMBStartProcess.Name = "grpMBStartProcess";
            this.grpMBStartProcess.Size = new System.Drawing.Size(398, 74);
            this.grpMBStartProcess.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpMBStartProcess.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpMBStartProcess.Style.BackColorGradientAngle = 90;
            this.grpMBStartProcess.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMBStartProcess.Style.BorderBottomWidth = 1;
            this.grpMBStartProcess.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpMBStartProcess.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMBStartProcess.Style.BorderLeftWidth = 1;
            this.grpMBStartProcess.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMBStartProcess.Style.BorderRightWidth = 1;
            this.grpMBStartProcess.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpMBStartProcess.Style.BorderTopWidth = 1;
            this.grpMBStartProcess.Style.CornerDiameter = 4;
            this.grpMBStartProcess.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpMBStartProcess.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpMBStartProcess.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpMBStartProcess.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpMBStartProcess.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpMBStartProcess.TabIndex = 89;
            this.grpMBStartProcess.Text = "MB启动流程";
            // 
            // rbDefaultProcess
            // 
            this.rbDefaultProcess.AutoSize = true;
            this.rbDefaultProcess.Location = new System.Drawing.Point(6, 1);
            this.rbDefaultProcess.Name = "rbDefaultProcess";
            this.rbDefaultProcess.Size = new System.Drawing.Size(71, 16);
            this.rbDefaultProcess.TabIndex = 17;
            this.rbDefaultProcess.TabStop = true;
            this.rbDefaultProcess.Text = "默认流程";
            this.rbDefaultProcess.UseVisualStyleBackColor = true;
            // 
            // rbSimpleProcess
            // 
            this.rbSimpleProcess.AutoEllipsis = true;
            this.rbSimpleProcess.Location = new System.Drawing.Point(6, 24);
            this.rbSimpleProcess.Name = "rbSimpleProcess";
            this.rbSimpleProcess.Size = new System.Drawing.Size(71, 16);
            this.rbSimpleProcess.TabIndex = 1;
            this.rbSimpleProcess.TabStop = true;
            this.rbSimpleProcess.Text = "简单流程";
            this.rbSimpleProcess.UseVisualStyleBackColor = true;
            // 
            // pnlChlOnline
            // 
            this.pnlChlOnline.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlChlOnline.Controls.Add(this.ckChlOnLine);
            this.pnlChlOnline.Location = new System.Drawing.Point(12, 1434);
            this.pnlChlOnline.Name = "pnlChlOnline";
            this.pnlChlOnline.Size = new System.Drawing.Size(398, 24);
            this.pnlChlOnline.TabIndex = 90;
            this.pnlChlOnline.Visible = false;
            // 
            // ckChlOnLine
            // 
            this.ckChlOnLine.AutoSize = true;
            this.ckChlOnLine.Location = new System.Drawing.Point(6, 5);
            this.ckChlOnLine.Name = "ckChlOnLine";
            this.ckChlOnLine.Size = new System.Drawing.Size(240, 16);
            this.ckChlOnLine.TabIndex = 65;
            this.ckChlOnLine.Text = "是否执行通道配置与真实通道号对应判断";
            this.ckChlOnLine.UseVisualStyleBackColor = true;
            // 
            // grpstepfile_DALRONO_Shorting
            // 
            this.grpstepfile_DALRONO_Shorting.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpstepfile_DALRONO_Shorting.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.rbDischargeProcess2);
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.rbDischargeProcess1);
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.rbMESGetProcess);
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.rbCapProcess);
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.btnDischargeStepFileDir2);
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.txtDischargeStepFileName2);
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.btnDischargeStepFileDir1);
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.txtDischargeStepFileName1);
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.btnCapStepFileDir);
            this.grpstepfile_DALRONO_Shorting.Controls.Add(this.txtCapStepFileName);
            this.grpstepfile_DALRONO_Shorting.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpstepfile_DALRONO_Shorting.DrawTitleBox = false;
            this.grpstepfile_DALRONO_Shorting.Location = new System.Drawing.Point(10, 1465);
            this.grpstepfile_DALRONO_Shorting.Name = "grpstepfile_DALRONO_Shorting";
            this.grpstepfile_DALRONO_Shorting.Size = new System.Drawing.Size(398, 152);
            this.grpstepfile_DALRONO_Shorting.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpstepfile_DALRONO_Shorting.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpstepfile_DALRONO_Shorting.Style.BackColorGradientAngle = 90;
            this.grpstepfile_DALRONO_Shorting.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpstepfile_DALRONO_Shorting.Style.BorderBottomWidth = 1;
            this.grpstepfile_DALRONO_Shorting.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpstepfile_DALRONO_Shorting.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpstepfile_DALRONO_Shorting.Style.BorderLeftWidth = 1;
            this.grpstepfile_DALRONO_Shorting.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpstepfile_DALRONO_Shorting.Style.BorderRightWidth = 1;
            this.grpstepfile_DALRONO_Shorting.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpstepfile_DALRONO_Shorting.Style.BorderTopWidth = 1;
            this.grpstepfile_DALRONO_Shorting.Style.CornerDiameter = 4;
            this.grpstepfile_DALRONO_Shorting.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpstepfile_DALRONO_Shorting.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpstepfile_DALRONO_Shorting.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpstepfile_DALRONO_Shorting.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpstepfile_DALRONO_Shorting.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpstepfile_DALRONO_Shorting.TabIndex = 91;
            this.grpstepfile_DALRONO_Shorting.Text = "工步文件";
            this.grpstepfile_DALRONO_Shorting.Visible = false;
            // 
            // rbDischargeProcess2
            // 
            this.rbDischargeProcess2.AutoEllipsis = true;
            this.rbDischargeProcess2.Location = new System.Drawing.Point(4, 93);
            this.rbDischargeProcess2.Name = "rbDischargeProcess2";
            this.rbDischargeProcess2.Size = new System.Drawing.Size(86, 16);
            this.rbDischargeProcess2.TabIndex = 61;
            this.rbDischargeProcess2.TabStop = true;
            this.rbDischargeProcess2.Text = "放电2流程";
            this.rbDischargeProcess2.UseVisualStyleBackColor = true;
            // 
            // rbDischargeProcess1
            // 
            this.rbDischargeProcess1.AutoEllipsis = true;
            this.rbDischargeProcess1.Location = new System.Drawing.Point(3, 66);
            this.rbDischargeProcess1.Name = "rbDischargeProcess1";
            this.rbDischargeProcess1.Size = new System.Drawing.Size(87, 16);
            this.rbDischargeProcess1.TabIndex = 60;
            this.rbDischargeProcess1.TabStop = true;
            this.rbDischargeProcess1.Text = "放电1流程";
            this.rbDischargeProcess1.UseVisualStyleBackColor = true;
            // 
            // rbMESGetProcess
            // 
            this.rbMESGetProcess.AutoEllipsis = true;
            this.rbMESGetProcess.Location = new System.Drawing.Point(3, 9);
            this.rbMESGetProcess.Name = "rbMESGetProcess";
            this.rbMESGetProcess.Size = new System.Drawing.Size(171, 16);
            this.rbMESGetProcess.TabIndex = 59;
            this.rbMESGetProcess.TabStop = true;
            this.rbMESGetProcess.Text = "从MES自动获取流程类型";
            this.rbMESGetProcess.UseVisualStyleBackColor = true;
            // 
            // rbCapProcess
            // 
            this.rbCapProcess.AutoEllipsis = true;
            this.rbCapProcess.Location = new System.Drawing.Point(4, 37);
            this.rbCapProcess.Name = "rbCapProcess";
            this.rbCapProcess.Size = new System.Drawing.Size(71, 16);
            this.rbCapProcess.TabIndex = 58;
            this.rbCapProcess.TabStop = true;
            this.rbCapProcess.Text = "分容流程";
            this.rbCapProcess.UseVisualStyleBackColor = true;
            // 
            // btnDischargeStepFileDir2
            // 
            this.btnDischargeStepFileDir2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDischargeStepFileDir2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDischargeStepFileDir2.Location = new System.Drawing.Point(357, 92);
            this.btnDischargeStepFileDir2.Name = "btnDischargeStepFileDir2";
            this.btnDischargeStepFileDir2.Size = new System.Drawing.Size(28, 23);
            this.btnDischargeStepFileDir2.TabIndex = 56;
            this.btnDischargeStepFileDir2.Text = "...";
            this.btnDischargeStepFileDir2.Click += new System.EventHandler(this.btnDischargeStepFileDir2_Click);
            // 
            // txtDischargeStepFileName2
            // 
            this.txtDischargeStepFileName2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDischargeStepFileName2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDischargeStepFileName2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDischargeStepFileName2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDischargeStepFileName2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDischargeStepFileName2.Location = new System.Drawing.Point(98, 92);
            this.txtDischargeStepFileName2.MaxLength = 200;
            this.txtDischargeStepFileName2.Name = "txtDischargeStepFileName2";
            this.txtDischargeStepFileName2.ReadOnly = true;
            this.txtDischargeStepFileName2.Size = new System.Drawing.Size(252, 23);
            this.txtDischargeStepFileName2.TabIndex = 55;
            this.txtDischargeStepFileName2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDischargeStepFileName2.TextEncode")));
            // 
            // btnDischargeStepFileDir1
            // 
            this.btnDischargeStepFileDir1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDischargeStepFileDir1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDischargeStepFileDir1.Location = new System.Drawing.Point(357, 61);
            this.btnDischargeStepFileDir1.Name = "btnDischargeStepFileDir1";
            this.btnDischargeStepFileDir1.Size = new System.Drawing.Size(28, 23);
            this.btnDischargeStepFileDir1.TabIndex = 23;
            this.btnDischargeStepFileDir1.Text = "...";
            this.btnDischargeStepFileDir1.Click += new System.EventHandler(this.btnDischargeStepFileDir1_Click);
            // 
            // txtDischargeStepFileName1
            // 
            this.txtDischargeStepFileName1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDischargeStepFileName1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDischargeStepFileName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDischargeStepFileName1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDischargeStepFileName1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDischargeStepFileName1.Location = new System.Drawing.Point(98, 61);
            this.txtDischargeStepFileName1.MaxLength = 200;
            this.txtDischargeStepFileName1.Name = "txtDischargeStepFileName1";
            this.txtDischargeStepFileName1.ReadOnly = true;
            this.txtDischargeStepFileName1.Size = new System.Drawing.Size(252, 23);
            this.txtDischargeStepFileName1.TabIndex = 22;
            this.txtDischargeStepFileName1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDischargeStepFileName1.TextEncode")));
            // 
            // btnCapStepFileDir
            // 
            this.btnCapStepFileDir.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCapStepFileDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCapStepFileDir.Location = new System.Drawing.Point(357, 33);
            this.btnCapStepFileDir.Name = "btnCapStepFileDir";
            this.btnCapStepFileDir.Size = new System.Drawing.Size(28, 23);
            this.btnCapStepFileDir.TabIndex = 5;
            this.btnCapStepFileDir.Text = "...";
            this.btnCapStepFileDir.Click += new System.EventHandler(this.btnCapStepFileDir_Click);
            // 
            // txtCapStepFileName
            // 
            this.txtCapStepFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCapStepFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCapStepFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCapStepFileName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCapStepFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCapStepFileName.Location = new System.Drawing.Point(98, 33);
            this.txtCapStepFileName.MaxLength = 200;
            this.txtCapStepFileName.Name = "txtCapStepFileName";
            this.txtCapStepFileName.ReadOnly = true;
            this.txtCapStepFileName.Size = new System.Drawing.Size(252, 23);
            this.txtCapStepFileName.TabIndex = 4;
            this.txtCapStepFileName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCapStepFileName.TextEncode")));
            // 
            // groupStepSet_WH_LT_Auto
            // 
            this.groupStepSet_WH_LT_Auto.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupStepSet_WH_LT_Auto.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupStepSet_WH_LT_Auto.Controls.Add(this.lblSpotCheck);
            this.groupStepSet_WH_LT_Auto.Controls.Add(this.btnStepWHLTAutoSpotSelPath);
            this.groupStepSet_WH_LT_Auto.Controls.Add(this.txtWHLTAutoSpotCheck);
            this.groupStepSet_WH_LT_Auto.Controls.Add(this.lblFullCheck);
            this.groupStepSet_WH_LT_Auto.Controls.Add(this.btnStepWHLTAutoAllSelPath);
            this.groupStepSet_WH_LT_Auto.Controls.Add(this.txtWHLTAutoAllCheck);
            this.groupStepSet_WH_LT_Auto.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupStepSet_WH_LT_Auto.DrawTitleBox = false;
            this.groupStepSet_WH_LT_Auto.Location = new System.Drawing.Point(9, 1624);
            this.groupStepSet_WH_LT_Auto.Name = "groupStepSet_WH_LT_Auto";
            this.groupStepSet_WH_LT_Auto.Size = new System.Drawing.Size(402, 115);
            this.groupStepSet_WH_LT_Auto.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupStepSet_WH_LT_Auto.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupStepSet_WH_LT_Auto.Style.BackColorGradientAngle = 90;
            this.groupStepSet_WH_LT_Auto.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupStepSet_WH_LT_Auto.Style.BorderBottomWidth = 1;
            this.groupStepSet_WH_LT_Auto.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupStepSet_WH_LT_Auto.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupStepSet_WH_LT_Auto.Style.BorderLeftWidth = 1;
            this.groupStepSet_WH_LT_Auto.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupStepSet_WH_LT_Auto.Style.BorderRightWidth = 1;
            this.groupStepSet_WH_LT_Auto.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupStepSet_WH_LT_Auto.Style.BorderTopWidth = 1;
            this.groupStepSet_WH_LT_Auto.Style.CornerDiameter = 4;
            this.groupStepSet_WH_LT_Auto.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupStepSet_WH_LT_Auto.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupStepSet_WH_LT_Auto.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupStepSet_WH_LT_Auto.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupStepSet_WH_LT_Auto.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupStepSet_WH_LT_Auto.TabIndex = 92;
            this.groupStepSet_WH_LT_Auto.Text = "工步文件选择";
            this.groupStepSet_WH_LT_Auto.Visible = false;
            // 
            // lblSpotCheck
            // 
            this.lblSpotCheck.AutoEllipsis = true;
            this.lblSpotCheck.Location = new System.Drawing.Point(8, 57);
            this.lblSpotCheck.Name = "lblSpotCheck";
            this.lblSpotCheck.Size = new System.Drawing.Size(114, 12);
            this.lblSpotCheck.TabIndex = 30;
            this.lblSpotCheck.Text = "抽检工艺:";
            // 
            // btnStepWHLTAutoSpotSelPath
            // 
            this.btnStepWHLTAutoSpotSelPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepWHLTAutoSpotSelPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStepWHLTAutoSpotSelPath.Location = new System.Drawing.Point(358, 51);
            this.btnStepWHLTAutoSpotSelPath.Name = "btnStepWHLTAutoSpotSelPath";
            this.btnStepWHLTAutoSpotSelPath.Size = new System.Drawing.Size(28, 23);
            this.btnStepWHLTAutoSpotSelPath.TabIndex = 29;
            this.btnStepWHLTAutoSpotSelPath.Text = "...";
            this.btnStepWHLTAutoSpotSelPath.Click += new System.EventHandler(this.btnStepWHLTAutoSpotSelPath_Click);
            // 
            // txtWHLTAutoSpotCheck
            // 
            this.txtWHLTAutoSpotCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWHLTAutoSpotCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWHLTAutoSpotCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWHLTAutoSpotCheck.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWHLTAutoSpotCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWHLTAutoSpotCheck.Location = new System.Drawing.Point(128, 51);
            this.txtWHLTAutoSpotCheck.MaxLength = 200;
            this.txtWHLTAutoSpotCheck.Name = "txtWHLTAutoSpotCheck";
            this.txtWHLTAutoSpotCheck.ReadOnly = true;
            this.txtWHLTAutoSpotCheck.Size = new System.Drawing.Size(223, 23);
            this.txtWHLTAutoSpotCheck.TabIndex = 28;
            this.txtWHLTAutoSpotCheck.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWHLTAutoSpotCheck.TextEncode")));
            // 
            // lblFullCheck
            // 
            this.lblFullCheck.AutoEllipsis = true;
            this.lblFullCheck.Location = new System.Drawing.Point(8, 20);
            this.lblFullCheck.Name = "lblFullCheck";
            this.lblFullCheck.Size = new System.Drawing.Size(114, 12);
            this.lblFullCheck.TabIndex = 27;
            this.lblFullCheck.Text = "全检工艺:";
            // 
            // btnStepWHLTAutoAllSelPath
            // 
            this.btnStepWHLTAutoAllSelPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStepWHLTAutoAllSelPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStepWHLTAutoAllSelPath.Location = new System.Drawing.Point(358, 14);
            this.btnStepWHLTAutoAllSelPath.Name = "btnStepWHLTAutoAllSelPath";
            this.btnStepWHLTAutoAllSelPath.Size = new System.Drawing.Size(28, 23);
            this.btnStepWHLTAutoAllSelPath.TabIndex = 16;
            this.btnStepWHLTAutoAllSelPath.Text = "...";
            this.btnStepWHLTAutoAllSelPath.Click += new System.EventHandler(this.btnStepWHLTAutoAllSelPath_Click);
            // 
            // txtWHLTAutoAllCheck
            // 
            this.txtWHLTAutoAllCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtWHLTAutoAllCheck.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWHLTAutoAllCheck.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWHLTAutoAllCheck.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWHLTAutoAllCheck.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWHLTAutoAllCheck.Location = new System.Drawing.Point(128, 15);
            this.txtWHLTAutoAllCheck.MaxLength = 200;
            this.txtWHLTAutoAllCheck.Name = "txtWHLTAutoAllCheck";
            this.txtWHLTAutoAllCheck.ReadOnly = true;
            this.txtWHLTAutoAllCheck.Size = new System.Drawing.Size(224, 23);
            this.txtWHLTAutoAllCheck.TabIndex = 12;
            this.txtWHLTAutoAllCheck.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWHLTAutoAllCheck.TextEncode")));
            // 
            // AutoLineConfigParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(664, 554);
            this.Controls.Add(this.groupStepSet_WH_LT_Auto);
            this.Controls.Add(this.grpstepfile_DALRONO_Shorting);
            this.Controls.Add(this.grpMBStartProcess);
            this.Controls.Add(this.pnlMLNetworkAddr);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBarcode);
            this.Controls.Add(this.groupStep);
            this.Controls.Add(this.groupStepxjtn);
            this.Controls.Add(this.groupTimeSet);
            this.Controls.Add(this.pnlDebug);
            this.Controls.Add(this.pnlBackUpBox);
            this.Controls.Add(this.pnlTrayIDAndRetestPath);
            this.Controls.Add(this.pnlSharePath);
            this.Controls.Add(this.pnlCaliPath);
            this.Controls.Add(this.pnlExportThreadCnt);
            this.Controls.Add(this.pnlExpInterval);
            this.Controls.Add(this.pnlGetRetestPath);
            this.Controls.Add(this.pnlSendRsult);
            this.Controls.Add(this.pnlIsPresChgeFormation);
            this.Controls.Add(this.grpBackUpBar);
            this.Controls.Add(this.grpGroup);
            this.Controls.Add(this.grpAdvancedProtectionParam);
            this.Controls.Add(this.panelExBorder1);
            this.Controls.Add(this.pnlDetailedData);
            this.Controls.Add(this.pnl100HZ);
            this.Controls.Add(this.pnlChlOnline);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigParam";
            this.Text = "AutoLineParam";
            this.groupBarcode.ResumeLayout(false);
            this.groupBarcode.PerformLayout();
            this.groupStep.ResumeLayout(false);
            this.groupStep.PerformLayout();
            this.groupTimeSet.ResumeLayout(false);
            this.groupTimeSet.PerformLayout();
            this.groupStepxjtn.ResumeLayout(false);
            this.groupStepxjtn.PerformLayout();
            this.pnlDebug.ResumeLayout(false);
            this.pnlDebug.PerformLayout();
            this.pnlBackUpBox.ResumeLayout(false);
            this.pnlBackUpBox.PerformLayout();
            this.pnlTrayIDAndRetestPath.ResumeLayout(false);
            this.pnlTrayIDAndRetestPath.PerformLayout();
            this.pnlSharePath.ResumeLayout(false);
            this.pnlSharePath.PerformLayout();
            this.pnlCaliPath.ResumeLayout(false);
            this.pnlCaliPath.PerformLayout();
            this.pnlExportThreadCnt.ResumeLayout(false);
            this.pnlExportThreadCnt.PerformLayout();
            this.pnlExpInterval.ResumeLayout(false);
            this.pnlExpInterval.PerformLayout();
            this.pnlGetRetestPath.ResumeLayout(false);
            this.pnlGetRetestPath.PerformLayout();
            this.pnlIsPresChgeFormation.ResumeLayout(false);
            this.pnlIsPresChgeFormation.PerformLayout();
            this.grpBackUpBar.ResumeLayout(false);
            this.grpBackUpBar.PerformLayout();
            this.grpGroup.ResumeLayout(false);
            this.grpGroup.PerformLayout();
            this.grpAdvancedProtectionParam.ResumeLayout(false);
            this.grpAdvancedProtectionParam.PerformLayout();
            this.pnlSendRsult.ResumeLayout(false);
            this.pnlSendRsult.PerformLayout();
            this.panelExBorder1.ResumeLayout(false);
            this.panelExBorder1.PerformLayout();
            this.pnlMLNetworkAddr.ResumeLayout(false);
            this.pnlMLNetworkAddr.PerformLayout();
            this.pnlDetailedData.ResumeLayout(false);
            this.pnlDetailedData.PerformLayout();
            this.pnl100HZ.ResumeLayout(false);
            this.pnl100HZ.PerformLayout();
            this.grpMBStartProcess.ResumeLayout(false);
            this.grpMBStartProcess.PerformLayout();
            this.pnlChlOnline.ResumeLayout(false);
            this.pnlChlOnline.PerformLayout();
            this.grpstepfile_DALRONO_Shorting.ResumeLayout(false);
            this.grpstepfile_DALRONO_Shorting.PerformLayout();
            this.groupStepSet_WH_LT_Auto.ResumeLayout(false);
            this.groupStepSet_WH_LT_Auto.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
