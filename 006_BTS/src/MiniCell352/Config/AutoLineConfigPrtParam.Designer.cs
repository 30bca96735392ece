using CommonCtrl;
using Common.Resource;
using DevComponents.DotNetBar;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigPrtParam : BTS.MiniCell352.Config.AutoLineConfigForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 
        private CommonCtrl.GroupBoxExBorder grpOpenVol;
        private System.Windows.Forms.CheckBox ckbOpenVolPrt;

        private CommonCtrl.GroupBoxExBorder grpOpenCurr;
        private System.Windows.Forms.CheckBox ckbOpenCurrPrt;
        private LabelX lblDiffCurr;
        private LabelX lblDiffCurrUnit;
        private LimitTextBox txtCurrDiffCurr;
        private LabelX lblVoltL;
        private LabelX lblUnitVoltL;
        private LabelX lblVoltH;
        private LimitTextBox txtVoltL;
        private LabelX lblUnitVoltH;
        private LimitTextBox txtVoltH;
        private System.Windows.Forms.Button btnStepDir;
        private CommonCtrl.LimitTextBox txtStepDir;
        private Panel panelOpenCurrDataGridView;

        private CommonCtrl.GroupBoxExBorder grpBadChlPrt;
        private Panel panelBadChlPrtDataGridView;
        private DataGridViewNF dataGridViewBadChlPrt;
        private LabelX lblBadChlCountUpper;
        private LimitTextBox txtBadChlCountUpper;
        private CheckBox ckbBadChlPrt;
        private LabelX lblStepDir;
        #endregion

        #region 时间点列表
        private ContextMenuStrip contextMenuStripPrtParam;
        private ToolStripMenuItem MenuItemAdd;
        private ToolStripMenuItem MenuItemDel;

        /// <summary>
        /// 检测时间
        /// </summary>
        private DataGridViewTextBoxColumn colBadChlPrtTestTime;
        private DataGridViewTextBoxColumn colBadChlPrtIndex;
        /// <summary>
        /// 添加显示区域
        /// </summary>
        private DataGridViewTextBoxColumn colBadChlPrtFill;

        /// <summary>
        /// 开路电流检测时间列表
        /// </summary>
        private DataGridViewNF dataGridViewOpenCurr;
        /// <summary>
        /// 序号
        /// </summary>
        private DataGridViewTextBoxColumn colOpenCurrIndex;
        /// <summary>
        /// 检测时间
        /// </summary>
        private DataGridViewTextBoxColumn colOpenCurrTestTime;
        /// <summary>
        /// 添加显示区域
        /// </summary>
        private DataGridViewTextBoxColumn colOpenCurrFill;
        #endregion

        #region 控制工步
        private GroupBoxExBorder groupContorStep;
        private LabelX labelX3;
        private LimitTextBox txtVacuumL;
        private LimitTextBox txtVacuumH;
        private CheckBox ckAddContor;
        private LabelX labelX7;
        private LabelX labelX8;
        private LabelX labelX9;
        private LimitTextBox txtVentVacuumL;
        private LimitTextBox txtVentVacuumH;
        private LabelX labelX4;
        private LabelX labelX5;
        private LabelX labelX6;
        private LimitTextBox txtLowVacuumL;
        private LimitTextBox txtLowVacuumH;
        private LabelX labelX2;
        private LabelX labelX1;
        private RadioButton radioOneStep;
        private RadioButton radioStepWise;
        private LabelX labelX10;
        private LabelX labelX12;
        private LimitTextBox txtCloseTime;
        private LabelX labelX11;
        private LimitTextBox txtOpenTime;
        private LabelX labelX14;
        private LabelX labelX13;
        private LabelX labelX17;
        private LabelX labelX18;
        private LimitTextBox txtPressPrtDelayTime;
        private LabelX labelX15;
        private LabelX labelX16;
        private LimitTextBox txtDelayTime;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private CheckBox ckbIsVerCheckPath;
        private CheckBox ckbNegativePressureContinue;
        #endregion

        private GroupBoxExBorder groupBoxDiffTempValue;
        private CheckBox ckBoxDiffTemp;
        private DataGridViewNF dataGridViewDiffValue;
        private DataGridViewTextBoxColumn colFixID;
        private DataGridViewTextBoxColumn colDiffTempValue;
        private DataGridViewTextBoxColumn Column1;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigPrtParam));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpOpenVol = new CommonCtrl.GroupBoxExBorder();
            this.lblVoltL = new DevComponents.DotNetBar.LabelX();
            this.lblUnitVoltL = new DevComponents.DotNetBar.LabelX();
            this.lblVoltH = new DevComponents.DotNetBar.LabelX();
            this.txtVoltL = new CommonCtrl.LimitTextBox();
            this.lblUnitVoltH = new DevComponents.DotNetBar.LabelX();
            this.txtVoltH = new CommonCtrl.LimitTextBox();
            this.ckbOpenVolPrt = new System.Windows.Forms.CheckBox();
            this.grpOpenCurr = new CommonCtrl.GroupBoxExBorder();
            this.lblStepDir = new DevComponents.DotNetBar.LabelX();
            this.panelOpenCurrDataGridView = new System.Windows.Forms.Panel();
            this.dataGridViewOpenCurr = new CommonCtrl.DataGridViewNF();
            this.colOpenCurrIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOpenCurrTestTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOpenCurrFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripPrtParam = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDel = new System.Windows.Forms.ToolStripMenuItem();
            this.btnStepDir = new System.Windows.Forms.Button();
            this.txtStepDir = new CommonCtrl.LimitTextBox();
            this.lblDiffCurr = new DevComponents.DotNetBar.LabelX();
            this.lblDiffCurrUnit = new DevComponents.DotNetBar.LabelX();
            this.txtCurrDiffCurr = new CommonCtrl.LimitTextBox();
            this.ckbOpenCurrPrt = new System.Windows.Forms.CheckBox();
            this.grpBadChlPrt = new CommonCtrl.GroupBoxExBorder();
            this.panelBadChlPrtDataGridView = new System.Windows.Forms.Panel();
            this.dataGridViewBadChlPrt = new CommonCtrl.DataGridViewNF();
            this.colBadChlPrtIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBadChlPrtTestTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBadChlPrtFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblBadChlCountUpper = new DevComponents.DotNetBar.LabelX();
            this.txtBadChlCountUpper = new CommonCtrl.LimitTextBox();
            this.ckbBadChlPrt = new System.Windows.Forms.CheckBox();
            this.groupContorStep = new CommonCtrl.GroupBoxExBorder();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.labelX18 = new DevComponents.DotNetBar.LabelX();
            this.txtPressPrtDelayTime = new CommonCtrl.LimitTextBox();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.txtDelayTime = new CommonCtrl.LimitTextBox();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.txtCloseTime = new CommonCtrl.LimitTextBox();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.txtOpenTime = new CommonCtrl.LimitTextBox();
            this.radioStepWise = new System.Windows.Forms.RadioButton();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.radioOneStep = new System.Windows.Forms.RadioButton();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.txtVentVacuumL = new CommonCtrl.LimitTextBox();
            this.txtVentVacuumH = new CommonCtrl.LimitTextBox();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.txtLowVacuumL = new CommonCtrl.LimitTextBox();
            this.txtLowVacuumH = new CommonCtrl.LimitTextBox();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.txtVacuumL = new CommonCtrl.LimitTextBox();
            this.txtVacuumH = new CommonCtrl.LimitTextBox();
            this.ckAddContor = new System.Windows.Forms.CheckBox();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.ckbNegativePressureContinue = new System.Windows.Forms.CheckBox();
            this.ckbIsVerCheckPath = new System.Windows.Forms.CheckBox();
            this.groupBoxDiffTempValue = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewDiffValue = new CommonCtrl.DataGridViewNF();
            this.ckBoxDiffTemp = new System.Windows.Forms.CheckBox();
            this.colFixID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiffTempValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpOpenVol.SuspendLayout();
            this.grpOpenCurr.SuspendLayout();
            this.panelOpenCurrDataGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOpenCurr)).BeginInit();
            this.contextMenuStripPrtParam.SuspendLayout();
            this.grpBadChlPrt.SuspendLayout();
            this.panelBadChlPrtDataGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBadChlPrt)).BeginInit();
            this.groupContorStep.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            this.groupBoxDiffTempValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDiffValue)).BeginInit();
            this.SuspendLayout();
            // 
            // grpOpenVol
            // 
            this.grpOpenVol.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpOpenVol.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpOpenVol.Controls.Add(this.lblVoltL);
            this.grpOpenVol.Controls.Add(this.lblUnitVoltL);
            this.grpOpenVol.Controls.Add(this.lblVoltH);
            this.grpOpenVol.Controls.Add(this.txtVoltL);
            this.grpOpenVol.Controls.Add(this.lblUnitVoltH);
            this.grpOpenVol.Controls.Add(this.txtVoltH);
            this.grpOpenVol.Controls.Add(this.ckbOpenVolPrt);
            this.grpOpenVol.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpOpenVol.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpOpenVol.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpOpenVol.Location = new System.Drawing.Point(5, 7);
            this.grpOpenVol.Name = "grpOpenVol";
            this.grpOpenVol.Size = new System.Drawing.Size(418, 55);
            this.grpOpenVol.TabIndex = 51;
            this.grpOpenVol.TabStop = false;
            // 
            // lblVoltL
            // 
            this.lblVoltL.AutoSize = true;
            // 
            // 
            // 
            this.lblVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVoltL.Location = new System.Drawing.Point(229, 22);
            this.lblVoltL.Name = "lblVoltL";
            this.lblVoltL.Size = new System.Drawing.Size(56, 20);
            this.lblVoltL.TabIndex = 48;
            this.lblVoltL.Text = "电压下限";
            // 
            // lblUnitVoltL
            // 
            this.lblUnitVoltL.AutoSize = true;
            // 
            // 
            // 
            this.lblUnitVoltL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnitVoltL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnitVoltL.Location = new System.Drawing.Point(387, 22);
            this.lblUnitVoltL.Name = "lblUnitVoltL";
            this.lblUnitVoltL.Size = new System.Drawing.Size(26, 20);
            this.lblUnitVoltL.TabIndex = 46;
            this.lblUnitVoltL.Text = "mV";
            // 
            // lblVoltH
            // 
            this.lblVoltH.AutoSize = true;
            // 
            // 
            // 
            this.lblVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblVoltH.Location = new System.Drawing.Point(8, 22);
            this.lblVoltH.Name = "lblVoltH";
            this.lblVoltH.Size = new System.Drawing.Size(56, 20);
            this.lblVoltH.TabIndex = 47;
            this.lblVoltH.Text = "电压上限";
            // 
            // txtVoltL
            // 
            this.txtVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVoltL.Location = new System.Drawing.Point(327, 21);
            this.txtVoltL.MaxLength = 10;
            this.txtVoltL.Name = "txtVoltL";
            this.txtVoltL.Size = new System.Drawing.Size(59, 23);
            this.txtVoltL.TabIndex = 44;
            this.txtVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVoltL.TextEncode")));
            this.txtVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.Decimal;
            // 
            // lblUnitVoltH
            // 
            this.lblUnitVoltH.AutoSize = true;
            // 
            // 
            // 
            this.lblUnitVoltH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnitVoltH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnitVoltH.Location = new System.Drawing.Point(167, 22);
            this.lblUnitVoltH.Name = "lblUnitVoltH";
            this.lblUnitVoltH.Size = new System.Drawing.Size(26, 20);
            this.lblUnitVoltH.TabIndex = 45;
            this.lblUnitVoltH.Text = "mV";
            // 
            // txtVoltH
            // 
            this.txtVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVoltH.Location = new System.Drawing.Point(106, 21);
            this.txtVoltH.MaxLength = 10;
            this.txtVoltH.Name = "txtVoltH";
            this.txtVoltH.Size = new System.Drawing.Size(59, 23);
            this.txtVoltH.TabIndex = 43;
            this.txtVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVoltH.TextEncode")));
            this.txtVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.Decimal;
            // 
            // ckbOpenVolPrt
            // 
            this.ckbOpenVolPrt.AutoSize = true;
            this.ckbOpenVolPrt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbOpenVolPrt.Location = new System.Drawing.Point(7, -2);
            this.ckbOpenVolPrt.Name = "ckbOpenVolPrt";
            this.ckbOpenVolPrt.Size = new System.Drawing.Size(123, 21);
            this.ckbOpenVolPrt.TabIndex = 36;
            this.ckbOpenVolPrt.Text = "启用开路电压保护";
            this.ckbOpenVolPrt.UseVisualStyleBackColor = true;
            this.ckbOpenVolPrt.CheckedChanged += new System.EventHandler(this.ckbOpenVolPrt_CheckedChanged);
            // 
            // grpOpenCurr
            // 
            this.grpOpenCurr.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpOpenCurr.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpOpenCurr.Controls.Add(this.lblStepDir);
            this.grpOpenCurr.Controls.Add(this.panelOpenCurrDataGridView);
            this.grpOpenCurr.Controls.Add(this.btnStepDir);
            this.grpOpenCurr.Controls.Add(this.txtStepDir);
            this.grpOpenCurr.Controls.Add(this.lblDiffCurr);
            this.grpOpenCurr.Controls.Add(this.lblDiffCurrUnit);
            this.grpOpenCurr.Controls.Add(this.txtCurrDiffCurr);
            this.grpOpenCurr.Controls.Add(this.ckbOpenCurrPrt);
            this.grpOpenCurr.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpOpenCurr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpOpenCurr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpOpenCurr.Location = new System.Drawing.Point(5, 68);
            this.grpOpenCurr.Name = "grpOpenCurr";
            this.grpOpenCurr.Size = new System.Drawing.Size(418, 189);
            this.grpOpenCurr.TabIndex = 59;
            this.grpOpenCurr.TabStop = false;
            // 
            // lblStepDir
            // 
            this.lblStepDir.AutoSize = true;
            // 
            // 
            // 
            this.lblStepDir.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStepDir.Location = new System.Drawing.Point(8, 48);
            this.lblStepDir.Name = "lblStepDir";
            this.lblStepDir.Size = new System.Drawing.Size(56, 20);
            this.lblStepDir.TabIndex = 81;
            this.lblStepDir.Text = "流程路径";
            // 
            // panelOpenCurrDataGridView
            // 
            this.panelOpenCurrDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelOpenCurrDataGridView.BackColor = System.Drawing.SystemColors.Window;
            this.panelOpenCurrDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOpenCurrDataGridView.Controls.Add(this.dataGridViewOpenCurr);
            this.panelOpenCurrDataGridView.Location = new System.Drawing.Point(9, 74);
            this.panelOpenCurrDataGridView.Name = "panelOpenCurrDataGridView";
            this.panelOpenCurrDataGridView.Padding = new System.Windows.Forms.Padding(3);
            this.panelOpenCurrDataGridView.Size = new System.Drawing.Size(400, 105);
            this.panelOpenCurrDataGridView.TabIndex = 80;
            // 
            // dataGridViewOpenCurr
            // 
            this.dataGridViewOpenCurr.AllowUserToAddRows = false;
            this.dataGridViewOpenCurr.AllowUserToDeleteRows = false;
            this.dataGridViewOpenCurr.AllowUserToResizeRows = false;
            this.dataGridViewOpenCurr.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewOpenCurr.bIntervalColor = false;
            this.dataGridViewOpenCurr.bNeedDisableGray = false;
            this.dataGridViewOpenCurr.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewOpenCurr.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewOpenCurr.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewOpenCurr.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewOpenCurr.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewOpenCurr.ColumnHeadersHeight = 25;
            this.dataGridViewOpenCurr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewOpenCurr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colOpenCurrIndex,
            this.colOpenCurrTestTime,
            this.colOpenCurrFill});
            this.dataGridViewOpenCurr.ContextMenuStrip = this.contextMenuStripPrtParam;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewOpenCurr.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewOpenCurr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewOpenCurr.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewOpenCurr.EnableCellValueChanged = true;
            this.dataGridViewOpenCurr.EnableHeadersVisualStyles = false;
            this.dataGridViewOpenCurr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewOpenCurr.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewOpenCurr.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewOpenCurr.MultiSelect = false;
            this.dataGridViewOpenCurr.Name = "dataGridViewOpenCurr";
            this.dataGridViewOpenCurr.ReDrawHead = false;
            this.dataGridViewOpenCurr.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewOpenCurr.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewOpenCurr.RowHeadersVisible = false;
            this.dataGridViewOpenCurr.RowHeadersWidth = 40;
            this.dataGridViewOpenCurr.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewOpenCurr.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewOpenCurr.RowTemplate.Height = 25;
            this.dataGridViewOpenCurr.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewOpenCurr.Size = new System.Drawing.Size(392, 97);
            this.dataGridViewOpenCurr.TabIndex = 76;
            this.dataGridViewOpenCurr.VirtualMode = true;
            this.dataGridViewOpenCurr.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridViewOpenCurr.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewOpenCurr.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewOpenCurr_CellValueNeeded);
            this.dataGridViewOpenCurr.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewOpenCurr_CellValuePushed);
            this.dataGridViewOpenCurr.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            // 
            // colOpenCurrIndex
            // 
            this.colOpenCurrIndex.Frozen = true;
            this.colOpenCurrIndex.HeaderText = "序号";
            this.colOpenCurrIndex.Name = "colOpenCurrIndex";
            this.colOpenCurrIndex.ReadOnly = true;
            this.colOpenCurrIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOpenCurrIndex.Width = 80;
            // 
            // colOpenCurrTestTime
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colOpenCurrTestTime.DefaultCellStyle = dataGridViewCellStyle5;
            this.colOpenCurrTestTime.HeaderText = "检测时间";
            this.colOpenCurrTestTime.Name = "colOpenCurrTestTime";
            this.colOpenCurrTestTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colOpenCurrTestTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOpenCurrTestTime.Width = 260;
            // 
            // colOpenCurrFill
            // 
            this.colOpenCurrFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colOpenCurrFill.HeaderText = "";
            this.colOpenCurrFill.Name = "colOpenCurrFill";
            this.colOpenCurrFill.ReadOnly = true;
            this.colOpenCurrFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // contextMenuStripPrtParam
            // 
            this.contextMenuStripPrtParam.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAdd,
            this.MenuItemDel});
            this.contextMenuStripPrtParam.Name = "contextMenuStripPrtParam";
            this.contextMenuStripPrtParam.Size = new System.Drawing.Size(101, 48);
            this.contextMenuStripPrtParam.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPrtParam_Opening);
            // 
            // MenuItemAdd
            // 
            this.MenuItemAdd.Name = "MenuItemAdd";
            this.MenuItemAdd.Size = new System.Drawing.Size(100, 22);
            this.MenuItemAdd.Text = "添加";
            this.MenuItemAdd.Click += new System.EventHandler(this.MenuItemAdd_Click);
            // 
            // MenuItemDel
            // 
            this.MenuItemDel.Name = "MenuItemDel";
            this.MenuItemDel.Size = new System.Drawing.Size(100, 22);
            this.MenuItemDel.Text = "删除";
            this.MenuItemDel.Click += new System.EventHandler(this.MenuItemDel_Click);
            // 
            // btnStepDir
            // 
            this.btnStepDir.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnStepDir.Location = new System.Drawing.Point(384, 47);
            this.btnStepDir.Name = "btnStepDir";
            this.btnStepDir.Size = new System.Drawing.Size(25, 23);
            this.btnStepDir.TabIndex = 51;
            this.btnStepDir.Text = "…";
            this.btnStepDir.UseVisualStyleBackColor = true;
            this.btnStepDir.Click += new System.EventHandler(this.btnStepDir_Click);
            // 
            // txtStepDir
            // 
            this.txtStepDir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStepDir.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStepDir.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStepDir.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStepDir.Location = new System.Drawing.Point(106, 47);
            this.txtStepDir.Max = 3600D;
            this.txtStepDir.Min = 0D;
            this.txtStepDir.Name = "txtStepDir";
            this.txtStepDir.ReadOnly = true;
            this.txtStepDir.Size = new System.Drawing.Size(277, 23);
            this.txtStepDir.TabIndex = 50;
            this.txtStepDir.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStepDir.TextEncode")));
            this.txtStepDir.TextInputType = CommonCtrl.LimitTextBox.InputType.Decimal;
            // 
            // lblDiffCurr
            // 
            this.lblDiffCurr.AutoSize = true;
            // 
            // 
            // 
            this.lblDiffCurr.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDiffCurr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDiffCurr.Location = new System.Drawing.Point(8, 22);
            this.lblDiffCurr.Name = "lblDiffCurr";
            this.lblDiffCurr.Size = new System.Drawing.Size(56, 20);
            this.lblDiffCurr.TabIndex = 48;
            this.lblDiffCurr.Text = "电流超差";
            // 
            // lblDiffCurrUnit
            // 
            this.lblDiffCurrUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblDiffCurrUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDiffCurrUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDiffCurrUnit.Location = new System.Drawing.Point(167, 22);
            this.lblDiffCurrUnit.Name = "lblDiffCurrUnit";
            this.lblDiffCurrUnit.Size = new System.Drawing.Size(27, 20);
            this.lblDiffCurrUnit.TabIndex = 45;
            this.lblDiffCurrUnit.Text = "mA";
            // 
            // txtCurrDiffCurr
            // 
            this.txtCurrDiffCurr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCurrDiffCurr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrDiffCurr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCurrDiffCurr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCurrDiffCurr.Location = new System.Drawing.Point(106, 21);
            this.txtCurrDiffCurr.MaxLength = 10;
            this.txtCurrDiffCurr.Name = "txtCurrDiffCurr";
            this.txtCurrDiffCurr.Size = new System.Drawing.Size(59, 23);
            this.txtCurrDiffCurr.TabIndex = 43;
            this.txtCurrDiffCurr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCurrDiffCurr.TextEncode")));
            this.txtCurrDiffCurr.TextInputType = CommonCtrl.LimitTextBox.InputType.Positive;
            // 
            // ckbOpenCurrPrt
            // 
            this.ckbOpenCurrPrt.AutoSize = true;
            this.ckbOpenCurrPrt.ForeColor = System.Drawing.Color.Black;
            this.ckbOpenCurrPrt.Location = new System.Drawing.Point(7, -1);
            this.ckbOpenCurrPrt.Name = "ckbOpenCurrPrt";
            this.ckbOpenCurrPrt.Size = new System.Drawing.Size(123, 21);
            this.ckbOpenCurrPrt.TabIndex = 36;
            this.ckbOpenCurrPrt.Text = "启用开路电流保护";
            this.ckbOpenCurrPrt.UseVisualStyleBackColor = true;
            this.ckbOpenCurrPrt.CheckedChanged += new System.EventHandler(this.ckbOpenCurrPrt_CheckedChanged);
            // 
            // grpBadChlPrt
            // 
            this.grpBadChlPrt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpBadChlPrt.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpBadChlPrt.Controls.Add(this.panelBadChlPrtDataGridView);
            this.grpBadChlPrt.Controls.Add(this.lblBadChlCountUpper);
            this.grpBadChlPrt.Controls.Add(this.txtBadChlCountUpper);
            this.grpBadChlPrt.Controls.Add(this.ckbBadChlPrt);
            this.grpBadChlPrt.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpBadChlPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpBadChlPrt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpBadChlPrt.Location = new System.Drawing.Point(5, 263);
            this.grpBadChlPrt.Name = "grpBadChlPrt";
            this.grpBadChlPrt.Size = new System.Drawing.Size(418, 164);
            this.grpBadChlPrt.TabIndex = 60;
            this.grpBadChlPrt.TabStop = false;
            // 
            // panelBadChlPrtDataGridView
            // 
            this.panelBadChlPrtDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBadChlPrtDataGridView.BackColor = System.Drawing.SystemColors.Window;
            this.panelBadChlPrtDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBadChlPrtDataGridView.Controls.Add(this.dataGridViewBadChlPrt);
            this.panelBadChlPrtDataGridView.Location = new System.Drawing.Point(9, 48);
            this.panelBadChlPrtDataGridView.Name = "panelBadChlPrtDataGridView";
            this.panelBadChlPrtDataGridView.Padding = new System.Windows.Forms.Padding(3);
            this.panelBadChlPrtDataGridView.Size = new System.Drawing.Size(400, 105);
            this.panelBadChlPrtDataGridView.TabIndex = 80;
            // 
            // dataGridViewBadChlPrt
            // 
            this.dataGridViewBadChlPrt.AllowUserToAddRows = false;
            this.dataGridViewBadChlPrt.AllowUserToDeleteRows = false;
            this.dataGridViewBadChlPrt.AllowUserToResizeRows = false;
            this.dataGridViewBadChlPrt.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewBadChlPrt.bIntervalColor = false;
            this.dataGridViewBadChlPrt.bNeedDisableGray = false;
            this.dataGridViewBadChlPrt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewBadChlPrt.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBadChlPrt.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewBadChlPrt.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBadChlPrt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewBadChlPrt.ColumnHeadersHeight = 25;
            this.dataGridViewBadChlPrt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewBadChlPrt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBadChlPrtIndex,
            this.colBadChlPrtTestTime,
            this.colBadChlPrtFill});
            this.dataGridViewBadChlPrt.ContextMenuStrip = this.contextMenuStripPrtParam;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBadChlPrt.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewBadChlPrt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewBadChlPrt.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewBadChlPrt.EnableCellValueChanged = true;
            this.dataGridViewBadChlPrt.EnableHeadersVisualStyles = false;
            this.dataGridViewBadChlPrt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewBadChlPrt.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewBadChlPrt.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewBadChlPrt.MultiSelect = false;
            this.dataGridViewBadChlPrt.Name = "dataGridViewBadChlPrt";
            this.dataGridViewBadChlPrt.ReDrawHead = false;
            this.dataGridViewBadChlPrt.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBadChlPrt.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewBadChlPrt.RowHeadersVisible = false;
            this.dataGridViewBadChlPrt.RowHeadersWidth = 40;
            this.dataGridViewBadChlPrt.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewBadChlPrt.RowsDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewBadChlPrt.RowTemplate.Height = 25;
            this.dataGridViewBadChlPrt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBadChlPrt.Size = new System.Drawing.Size(392, 97);
            this.dataGridViewBadChlPrt.TabIndex = 76;
            this.dataGridViewBadChlPrt.VirtualMode = true;
            this.dataGridViewBadChlPrt.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridViewBadChlPrt.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellEndEdit);
            this.dataGridViewBadChlPrt.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewBadChlPrt_CellValueNeeded);
            this.dataGridViewBadChlPrt.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewBadChlPrt_CellValuePushed);
            this.dataGridViewBadChlPrt.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView_EditingControlShowing);
            // 
            // colBadChlPrtIndex
            // 
            this.colBadChlPrtIndex.Frozen = true;
            this.colBadChlPrtIndex.HeaderText = "序号";
            this.colBadChlPrtIndex.Name = "colBadChlPrtIndex";
            this.colBadChlPrtIndex.ReadOnly = true;
            this.colBadChlPrtIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBadChlPrtIndex.Width = 80;
            // 
            // colBadChlPrtTestTime
            // 
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colBadChlPrtTestTime.DefaultCellStyle = dataGridViewCellStyle10;
            this.colBadChlPrtTestTime.HeaderText = "检测时间";
            this.colBadChlPrtTestTime.Name = "colBadChlPrtTestTime";
            this.colBadChlPrtTestTime.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colBadChlPrtTestTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colBadChlPrtTestTime.Width = 260;
            // 
            // colBadChlPrtFill
            // 
            this.colBadChlPrtFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBadChlPrtFill.HeaderText = "";
            this.colBadChlPrtFill.Name = "colBadChlPrtFill";
            this.colBadChlPrtFill.ReadOnly = true;
            this.colBadChlPrtFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblBadChlCountUpper
            // 
            this.lblBadChlCountUpper.AutoSize = true;
            // 
            // 
            // 
            this.lblBadChlCountUpper.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBadChlCountUpper.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBadChlCountUpper.Location = new System.Drawing.Point(8, 22);
            this.lblBadChlCountUpper.Name = "lblBadChlCountUpper";
            this.lblBadChlCountUpper.Size = new System.Drawing.Size(105, 20);
            this.lblBadChlCountUpper.TabIndex = 48;
            this.lblBadChlCountUpper.Text = "坏通道超限的阈值";
            // 
            // txtBadChlCountUpper
            // 
            this.txtBadChlCountUpper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBadChlCountUpper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBadChlCountUpper.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBadChlCountUpper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBadChlCountUpper.Location = new System.Drawing.Point(165, 21);
            this.txtBadChlCountUpper.Max = 50D;
            this.txtBadChlCountUpper.MaxLength = 2;
            this.txtBadChlCountUpper.Min = 1D;
            this.txtBadChlCountUpper.Name = "txtBadChlCountUpper";
            this.txtBadChlCountUpper.Size = new System.Drawing.Size(104, 23);
            this.txtBadChlCountUpper.TabIndex = 43;
            this.txtBadChlCountUpper.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBadChlCountUpper.TextEncode")));
            this.txtBadChlCountUpper.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            // 
            // ckbBadChlPrt
            // 
            this.ckbBadChlPrt.AutoSize = true;
            this.ckbBadChlPrt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbBadChlPrt.Location = new System.Drawing.Point(7, -1);
            this.ckbBadChlPrt.Name = "ckbBadChlPrt";
            this.ckbBadChlPrt.Size = new System.Drawing.Size(135, 21);
            this.ckbBadChlPrt.TabIndex = 36;
            this.ckbBadChlPrt.Text = "启用坏通道超限保护";
            this.ckbBadChlPrt.UseVisualStyleBackColor = true;
            this.ckbBadChlPrt.CheckedChanged += new System.EventHandler(this.ckbBadChlPrt_CheckedChanged);
            // 
            // groupContorStep
            // 
            this.groupContorStep.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupContorStep.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupContorStep.Controls.Add(this.labelX17);
            this.groupContorStep.Controls.Add(this.labelX18);
            this.groupContorStep.Controls.Add(this.txtPressPrtDelayTime);
            this.groupContorStep.Controls.Add(this.labelX15);
            this.groupContorStep.Controls.Add(this.labelX16);
            this.groupContorStep.Controls.Add(this.txtDelayTime);
            this.groupContorStep.Controls.Add(this.labelX14);
            this.groupContorStep.Controls.Add(this.labelX13);
            this.groupContorStep.Controls.Add(this.labelX12);
            this.groupContorStep.Controls.Add(this.txtCloseTime);
            this.groupContorStep.Controls.Add(this.labelX11);
            this.groupContorStep.Controls.Add(this.txtOpenTime);
            this.groupContorStep.Controls.Add(this.radioStepWise);
            this.groupContorStep.Controls.Add(this.labelX10);
            this.groupContorStep.Controls.Add(this.radioOneStep);
            this.groupContorStep.Controls.Add(this.labelX7);
            this.groupContorStep.Controls.Add(this.labelX8);
            this.groupContorStep.Controls.Add(this.labelX9);
            this.groupContorStep.Controls.Add(this.txtVentVacuumL);
            this.groupContorStep.Controls.Add(this.txtVentVacuumH);
            this.groupContorStep.Controls.Add(this.labelX4);
            this.groupContorStep.Controls.Add(this.labelX5);
            this.groupContorStep.Controls.Add(this.labelX6);
            this.groupContorStep.Controls.Add(this.txtLowVacuumL);
            this.groupContorStep.Controls.Add(this.txtLowVacuumH);
            this.groupContorStep.Controls.Add(this.labelX2);
            this.groupContorStep.Controls.Add(this.labelX1);
            this.groupContorStep.Controls.Add(this.labelX3);
            this.groupContorStep.Controls.Add(this.txtVacuumL);
            this.groupContorStep.Controls.Add(this.txtVacuumH);
            this.groupContorStep.Controls.Add(this.ckAddContor);
            this.groupContorStep.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupContorStep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupContorStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupContorStep.Location = new System.Drawing.Point(5, 435);
            this.groupContorStep.Name = "groupContorStep";
            this.groupContorStep.Size = new System.Drawing.Size(418, 290);
            this.groupContorStep.TabIndex = 61;
            this.groupContorStep.TabStop = false;
            // 
            // labelX17
            // 
            this.labelX17.AutoSize = true;
            // 
            // 
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX17.Location = new System.Drawing.Point(256, 258);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(12, 20);
            this.labelX17.TabIndex = 74;
            this.labelX17.Text = "s";
            // 
            // labelX18
            // 
            this.labelX18.AutoSize = true;
            // 
            // 
            // 
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX18.Location = new System.Drawing.Point(20, 258);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(81, 20);
            this.labelX18.TabIndex = 73;
            this.labelX18.Text = "超时保护时间";
            // 
            // txtPressPrtDelayTime
            // 
            this.txtPressPrtDelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressPrtDelayTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressPrtDelayTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressPrtDelayTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressPrtDelayTime.Location = new System.Drawing.Point(165, 255);
            this.txtPressPrtDelayTime.MaxLength = 10;
            this.txtPressPrtDelayTime.Name = "txtPressPrtDelayTime";
            this.txtPressPrtDelayTime.Size = new System.Drawing.Size(59, 23);
            this.txtPressPrtDelayTime.TabIndex = 72;
            this.txtPressPrtDelayTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressPrtDelayTime.TextEncode")));
            this.txtPressPrtDelayTime.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            // 
            // labelX15
            // 
            this.labelX15.AutoSize = true;
            // 
            // 
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX15.Location = new System.Drawing.Point(257, 224);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(12, 20);
            this.labelX15.TabIndex = 71;
            this.labelX15.Text = "s";
            // 
            // labelX16
            // 
            this.labelX16.AutoSize = true;
            // 
            // 
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX16.Location = new System.Drawing.Point(21, 224);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(81, 20);
            this.labelX16.TabIndex = 70;
            this.labelX16.Text = "同步等待延时";
            // 
            // txtDelayTime
            // 
            this.txtDelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDelayTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelayTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDelayTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDelayTime.Location = new System.Drawing.Point(166, 221);
            this.txtDelayTime.MaxLength = 10;
            this.txtDelayTime.Name = "txtDelayTime";
            this.txtDelayTime.Size = new System.Drawing.Size(59, 23);
            this.txtDelayTime.TabIndex = 69;
            this.txtDelayTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDelayTime.TextEncode")));
            this.txtDelayTime.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            // 
            // labelX14
            // 
            this.labelX14.AutoSize = true;
            // 
            // 
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX14.Location = new System.Drawing.Point(256, 157);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(12, 20);
            this.labelX14.TabIndex = 68;
            this.labelX14.Text = "s";
            // 
            // labelX13
            // 
            this.labelX13.AutoSize = true;
            // 
            // 
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX13.Location = new System.Drawing.Point(256, 122);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(12, 20);
            this.labelX13.TabIndex = 67;
            this.labelX13.Text = "s";
            // 
            // labelX12
            // 
            this.labelX12.AutoSize = true;
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX12.Location = new System.Drawing.Point(20, 157);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(93, 20);
            this.labelX12.TabIndex = 66;
            this.labelX12.Text = "电磁阀关闭时间";
            // 
            // txtCloseTime
            // 
            this.txtCloseTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCloseTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCloseTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCloseTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCloseTime.Location = new System.Drawing.Point(165, 154);
            this.txtCloseTime.MaxLength = 10;
            this.txtCloseTime.Name = "txtCloseTime";
            this.txtCloseTime.Size = new System.Drawing.Size(59, 23);
            this.txtCloseTime.TabIndex = 65;
            this.txtCloseTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCloseTime.TextEncode")));
            this.txtCloseTime.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            // 
            // labelX11
            // 
            this.labelX11.AutoSize = true;
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX11.Location = new System.Drawing.Point(20, 122);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(93, 20);
            this.labelX11.TabIndex = 64;
            this.labelX11.Text = "电磁阀打开时间";
            // 
            // txtOpenTime
            // 
            this.txtOpenTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtOpenTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOpenTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOpenTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOpenTime.Location = new System.Drawing.Point(165, 119);
            this.txtOpenTime.MaxLength = 10;
            this.txtOpenTime.Name = "txtOpenTime";
            this.txtOpenTime.Size = new System.Drawing.Size(59, 23);
            this.txtOpenTime.TabIndex = 63;
            this.txtOpenTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOpenTime.TextEncode")));
            this.txtOpenTime.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegativeInteger;
            // 
            // radioStepWise
            // 
            this.radioStepWise.AutoSize = true;
            this.radioStepWise.Location = new System.Drawing.Point(259, 185);
            this.radioStepWise.Name = "radioStepWise";
            this.radioStepWise.Size = new System.Drawing.Size(62, 21);
            this.radioStepWise.TabIndex = 62;
            this.radioStepWise.TabStop = true;
            this.radioStepWise.Text = "阶梯式";
            this.radioStepWise.UseVisualStyleBackColor = true;
            // 
            // labelX10
            // 
            this.labelX10.AutoSize = true;
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX10.Location = new System.Drawing.Point(20, 186);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(68, 20);
            this.labelX10.TabIndex = 61;
            this.labelX10.Text = "抽真空方式";
            // 
            // radioOneStep
            // 
            this.radioOneStep.AutoSize = true;
            this.radioOneStep.Location = new System.Drawing.Point(165, 186);
            this.radioOneStep.Name = "radioOneStep";
            this.radioOneStep.Size = new System.Drawing.Size(62, 21);
            this.radioOneStep.TabIndex = 60;
            this.radioOneStep.TabStop = true;
            this.radioOneStep.Text = "一步式";
            this.radioOneStep.UseVisualStyleBackColor = true;
            // 
            // labelX7
            // 
            this.labelX7.AutoSize = true;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX7.Location = new System.Drawing.Point(327, 84);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(29, 20);
            this.labelX7.TabIndex = 59;
            this.labelX7.Text = "Kpa";
            // 
            // labelX8
            // 
            this.labelX8.AutoSize = true;
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX8.Location = new System.Drawing.Point(234, 84);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(16, 20);
            this.labelX8.TabIndex = 58;
            this.labelX8.Text = "~";
            // 
            // labelX9
            // 
            this.labelX9.AutoSize = true;
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX9.Location = new System.Drawing.Point(20, 87);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(93, 20);
            this.labelX9.TabIndex = 57;
            this.labelX9.Text = "微正压气压范围";
            // 
            // txtVentVacuumL
            // 
            this.txtVentVacuumL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVentVacuumL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVentVacuumL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVentVacuumL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVentVacuumL.Location = new System.Drawing.Point(259, 82);
            this.txtVentVacuumL.MaxLength = 10;
            this.txtVentVacuumL.Name = "txtVentVacuumL";
            this.txtVentVacuumL.Size = new System.Drawing.Size(59, 23);
            this.txtVentVacuumL.TabIndex = 56;
            this.txtVentVacuumL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVentVacuumL.TextEncode")));
            this.txtVentVacuumL.TextInputType = CommonCtrl.LimitTextBox.InputType.Decimal;
            // 
            // txtVentVacuumH
            // 
            this.txtVentVacuumH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVentVacuumH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVentVacuumH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVentVacuumH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVentVacuumH.Location = new System.Drawing.Point(165, 84);
            this.txtVentVacuumH.MaxLength = 10;
            this.txtVentVacuumH.Name = "txtVentVacuumH";
            this.txtVentVacuumH.Size = new System.Drawing.Size(59, 23);
            this.txtVentVacuumH.TabIndex = 55;
            this.txtVentVacuumH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVentVacuumH.TextEncode")));
            this.txtVentVacuumH.TextInputType = CommonCtrl.LimitTextBox.InputType.Decimal;
            // 
            // labelX4
            // 
            this.labelX4.AutoSize = true;
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX4.Location = new System.Drawing.Point(327, 51);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(29, 20);
            this.labelX4.TabIndex = 54;
            this.labelX4.Text = "Kpa";
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            // 
            // 
            // 
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX5.Location = new System.Drawing.Point(234, 51);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(16, 20);
            this.labelX5.TabIndex = 53;
            this.labelX5.Text = "~";
            // 
            // labelX6
            // 
            this.labelX6.AutoSize = true;
            // 
            // 
            // 
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX6.Location = new System.Drawing.Point(20, 54);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(93, 20);
            this.labelX6.TabIndex = 52;
            this.labelX6.Text = "低真空气压范围";
            // 
            // txtLowVacuumL
            // 
            this.txtLowVacuumL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLowVacuumL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLowVacuumL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLowVacuumL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLowVacuumL.Location = new System.Drawing.Point(259, 49);
            this.txtLowVacuumL.MaxLength = 10;
            this.txtLowVacuumL.Name = "txtLowVacuumL";
            this.txtLowVacuumL.Size = new System.Drawing.Size(59, 23);
            this.txtLowVacuumL.TabIndex = 51;
            this.txtLowVacuumL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLowVacuumL.TextEncode")));
            this.txtLowVacuumL.TextInputType = CommonCtrl.LimitTextBox.InputType.Decimal;
            // 
            // txtLowVacuumH
            // 
            this.txtLowVacuumH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtLowVacuumH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtLowVacuumH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtLowVacuumH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtLowVacuumH.Location = new System.Drawing.Point(165, 51);
            this.txtLowVacuumH.MaxLength = 10;
            this.txtLowVacuumH.Name = "txtLowVacuumH";
            this.txtLowVacuumH.Size = new System.Drawing.Size(59, 23);
            this.txtLowVacuumH.TabIndex = 50;
            this.txtLowVacuumH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtLowVacuumH.TextEncode")));
            this.txtLowVacuumH.TextInputType = CommonCtrl.LimitTextBox.InputType.Decimal;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX2.Location = new System.Drawing.Point(327, 21);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(29, 20);
            this.labelX2.TabIndex = 49;
            this.labelX2.Text = "Kpa";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX1.Location = new System.Drawing.Point(234, 21);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(16, 20);
            this.labelX1.TabIndex = 48;
            this.labelX1.Text = "~";
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelX3.Location = new System.Drawing.Point(20, 24);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(93, 20);
            this.labelX3.TabIndex = 47;
            this.labelX3.Text = "高真空气压范围";
            // 
            // txtVacuumL
            // 
            this.txtVacuumL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVacuumL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVacuumL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVacuumL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVacuumL.Location = new System.Drawing.Point(259, 19);
            this.txtVacuumL.MaxLength = 10;
            this.txtVacuumL.Name = "txtVacuumL";
            this.txtVacuumL.Size = new System.Drawing.Size(59, 23);
            this.txtVacuumL.TabIndex = 44;
            this.txtVacuumL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVacuumL.TextEncode")));
            this.txtVacuumL.TextInputType = CommonCtrl.LimitTextBox.InputType.Decimal;
            // 
            // txtVacuumH
            // 
            this.txtVacuumH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVacuumH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVacuumH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVacuumH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVacuumH.Location = new System.Drawing.Point(165, 21);
            this.txtVacuumH.MaxLength = 10;
            this.txtVacuumH.Name = "txtVacuumH";
            this.txtVacuumH.Size = new System.Drawing.Size(59, 23);
            this.txtVacuumH.TabIndex = 43;
            this.txtVacuumH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVacuumH.TextEncode")));
            this.txtVacuumH.TextInputType = CommonCtrl.LimitTextBox.InputType.Decimal;
            // 
            // ckAddContor
            // 
            this.ckAddContor.AutoSize = true;
            this.ckAddContor.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckAddContor.Location = new System.Drawing.Point(7, -2);
            this.ckAddContor.Name = "ckAddContor";
            this.ckAddContor.Size = new System.Drawing.Size(75, 21);
            this.ckAddContor.TabIndex = 36;
            this.ckAddContor.Text = "控制工步";
            this.ckAddContor.UseVisualStyleBackColor = true;
            this.ckAddContor.CheckedChanged += new System.EventHandler(this.ckAddContor_CheckedChanged);
            // 
            // groupPanel2
            // 
            this.groupPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.ckbNegativePressureContinue);
            this.groupPanel2.Controls.Add(this.ckbIsVerCheckPath);
            // 
            // 
            // 
            this.groupPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel2.DrawTitleBox = false;
            this.groupPanel2.Location = new System.Drawing.Point(13, 731);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(409, 97);
            // 
            // 
            // 
            this.groupPanel2.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 62;
            this.groupPanel2.Text = "其他配置";
            // 
            // ckbNegativePressureContinue
            // 
            this.ckbNegativePressureContinue.AutoSize = true;
            this.ckbNegativePressureContinue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbNegativePressureContinue.Location = new System.Drawing.Point(9, 49);
            this.ckbNegativePressureContinue.Name = "ckbNegativePressureContinue";
            this.ckbNegativePressureContinue.Size = new System.Drawing.Size(180, 16);
            this.ckbNegativePressureContinue.TabIndex = 38;
            this.ckbNegativePressureContinue.Text = "首次充电保护不允许负压接续";
            this.ckbNegativePressureContinue.UseVisualStyleBackColor = true;
            // 
            // ckbIsVerCheckPath
            // 
            this.ckbIsVerCheckPath.AutoSize = true;
            this.ckbIsVerCheckPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckbIsVerCheckPath.Location = new System.Drawing.Point(9, 17);
            this.ckbIsVerCheckPath.Name = "ckbIsVerCheckPath";
            this.ckbIsVerCheckPath.Size = new System.Drawing.Size(144, 16);
            this.ckbIsVerCheckPath.TabIndex = 36;
            this.ckbIsVerCheckPath.Text = "启用程序版本路径解析";
            this.ckbIsVerCheckPath.UseVisualStyleBackColor = true;
            // 
            // groupBoxDiffTempValue
            // 
            this.groupBoxDiffTempValue.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxDiffTempValue.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxDiffTempValue.Controls.Add(this.dataGridViewDiffValue);
            this.groupBoxDiffTempValue.Controls.Add(this.ckBoxDiffTemp);
            this.groupBoxDiffTempValue.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxDiffTempValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxDiffTempValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxDiffTempValue.Location = new System.Drawing.Point(5, 834);
            this.groupBoxDiffTempValue.Name = "groupBoxDiffTempValue";
            this.groupBoxDiffTempValue.Size = new System.Drawing.Size(418, 164);
            this.groupBoxDiffTempValue.TabIndex = 63;
            this.groupBoxDiffTempValue.TabStop = false;
            this.groupBoxDiffTempValue.Visible = false;
            // 
            // dataGridViewDiffValue
            // 
            this.dataGridViewDiffValue.AllowUserToAddRows = false;
            this.dataGridViewDiffValue.AllowUserToDeleteRows = false;
            this.dataGridViewDiffValue.AllowUserToResizeRows = false;
            this.dataGridViewDiffValue.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewDiffValue.bIntervalColor = false;
            this.dataGridViewDiffValue.bNeedDisableGray = false;
            this.dataGridViewDiffValue.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDiffValue.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDiffValue.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewDiffValue.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDiffValue.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFixID,
            this.colDiffTempValue,
            this.Column1});
            this.dataGridViewDiffValue.ContextMenuStrip = this.contextMenuStripPrtParam;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDiffValue.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewDiffValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDiffValue.EnableCellValueChanged = true;
            this.dataGridViewDiffValue.EnableHeadersVisualStyles = false;
            this.dataGridViewDiffValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDiffValue.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewDiffValue.Location = new System.Drawing.Point(3, 19);
            this.dataGridViewDiffValue.Name = "dataGridViewDiffValue";
            this.dataGridViewDiffValue.ReDrawHead = false;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDiffValue.RowHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewDiffValue.RowHeadersVisible = false;
            this.dataGridViewDiffValue.RowTemplate.Height = 23;
            this.dataGridViewDiffValue.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewDiffValue.Size = new System.Drawing.Size(412, 142);
            this.dataGridViewDiffValue.TabIndex = 37;
            this.dataGridViewDiffValue.VirtualMode = true;
            this.dataGridViewDiffValue.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellClick);
            this.dataGridViewDiffValue.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDiffValue_CellValueNeeded);
            this.dataGridViewDiffValue.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewDiffValue_CellValuePushed);
            // 
            // ckBoxDiffTemp
            // 
            this.ckBoxDiffTemp.AutoSize = true;
            this.ckBoxDiffTemp.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ckBoxDiffTemp.Location = new System.Drawing.Point(7, -1);
            this.ckBoxDiffTemp.Name = "ckBoxDiffTemp";
            this.ckBoxDiffTemp.Size = new System.Drawing.Size(99, 21);
            this.ckBoxDiffTemp.TabIndex = 36;
            this.ckBoxDiffTemp.Text = "温度极差判断";
            this.ckBoxDiffTemp.UseVisualStyleBackColor = true;
            this.ckBoxDiffTemp.CheckedChanged += new System.EventHandler(this.ckBoxDiffTemp_CheckedChanged);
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
            // colDiffTempValue
            // 
            this.colDiffTempValue.HeaderText = "极差值℃";
            this.colDiffTempValue.Name = "colDiffTempValue";
            this.colDiffTempValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDiffTempValue.Width = 200;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // AutoLineConfigPrtParam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(445, 1002);
            this.Controls.Add(this.groupBoxDiffTempValue);
            this.Controls.Add(this.groupPanel2);
            this.Controls.Add(this.grpBadChlPrt);
            this.Controls.Add(this.grpOpenCurr);
            this.Controls.Add(this.groupContorStep);
            this.Controls.Add(this.grpOpenVol);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigPrtParam";
            this.Text = "AutoLineConfigMes2";
            this.grpOpenVol.ResumeLayout(false);
            this.grpOpenVol.PerformLayout();
            this.grpOpenCurr.ResumeLayout(false);
            this.grpOpenCurr.PerformLayout();
            this.panelOpenCurrDataGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewOpenCurr)).EndInit();
            this.contextMenuStripPrtParam.ResumeLayout(false);
            this.grpBadChlPrt.ResumeLayout(false);
            this.grpBadChlPrt.PerformLayout();
            this.panelBadChlPrtDataGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBadChlPrt)).EndInit();
            this.groupContorStep.ResumeLayout(false);
            this.groupContorStep.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            this.groupBoxDiffTempValue.ResumeLayout(false);
            this.groupBoxDiffTempValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDiffValue)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
