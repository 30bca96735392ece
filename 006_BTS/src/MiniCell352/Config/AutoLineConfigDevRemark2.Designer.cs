using System.Windows.Forms;
using CommonCtrl;

namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigDevRemark2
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.button1 = new System.Windows.Forms.Button();
            this.groupLoginConfig = new CommonCtrl.GroupBoxExBorder();
            this.cbx_enableCertValidate = new System.Windows.Forms.CheckBox();
            this.btn_CertValidate = new System.Windows.Forms.Button();
            this.txtOperatorNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtProcessCode = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtCenterNo = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblCenterNo = new System.Windows.Forms.Label();
            this.lblProcessCode = new System.Windows.Forms.Label();
            this.lblOperatorNo = new System.Windows.Forms.Label();
            this.groupHttpIp = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewAdder = new DataGridViewNF();
            this.Interface = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Url = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbPrintThrowMsg = new System.Windows.Forms.CheckBox();
            this.cbx_enableMesUpload = new System.Windows.Forms.CheckBox();
            this.groupBoxExBorderProductPross = new CommonCtrl.GroupBoxExBorder();
            this.txtProductPross = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblProductPross = new System.Windows.Forms.Label();
            this.groupLoginConfig.SuspendLayout();
            this.groupHttpIp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdder)).BeginInit();
            this.groupBoxExBorderProductPross.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Red;
            this.button1.Location = new System.Drawing.Point(34, 525);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 59;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Visible = false;
            // 
            // groupLoginConfig
            // 
            this.groupLoginConfig.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupLoginConfig.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupLoginConfig.Controls.Add(this.cbx_enableCertValidate);
            this.groupLoginConfig.Controls.Add(this.btn_CertValidate);
            this.groupLoginConfig.Controls.Add(this.txtOperatorNo);
            this.groupLoginConfig.Controls.Add(this.txtProcessCode);
            this.groupLoginConfig.Controls.Add(this.txtCenterNo);
            this.groupLoginConfig.Controls.Add(this.lblCenterNo);
            this.groupLoginConfig.Controls.Add(this.lblProcessCode);
            this.groupLoginConfig.Controls.Add(this.lblOperatorNo);
            this.groupLoginConfig.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupLoginConfig.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupLoginConfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupLoginConfig.Location = new System.Drawing.Point(12, 38);
            this.groupLoginConfig.Name = "groupLoginConfig";
            this.groupLoginConfig.Size = new System.Drawing.Size(404, 140);
            this.groupLoginConfig.TabIndex = 75;
            this.groupLoginConfig.TabStop = false;
            this.groupLoginConfig.Text = "登录信息配置";
            // 
            // cbx_enableCertValidate
            // 
            this.cbx_enableCertValidate.AutoEllipsis = true;
            this.cbx_enableCertValidate.Location = new System.Drawing.Point(285, 64);
            this.cbx_enableCertValidate.Name = "cbx_enableCertValidate";
            this.cbx_enableCertValidate.Size = new System.Drawing.Size(116, 20);
            this.cbx_enableCertValidate.TabIndex = 109;
            this.cbx_enableCertValidate.Text = "启用上岗认证";
            this.cbx_enableCertValidate.UseVisualStyleBackColor = true;
            this.cbx_enableCertValidate.CheckedChanged += new System.EventHandler(this.cbx_enableCertValidate_CheckedChanged);
            // 
            // btn_CertValidate
            // 
            this.btn_CertValidate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_CertValidate.Location = new System.Drawing.Point(285, 95);
            this.btn_CertValidate.Name = "btn_CertValidate";
            this.btn_CertValidate.Size = new System.Drawing.Size(93, 27);
            this.btn_CertValidate.TabIndex = 108;
            this.btn_CertValidate.Text = "上岗认证";
            this.btn_CertValidate.UseVisualStyleBackColor = true;
            this.btn_CertValidate.Click += new System.EventHandler(this.btn_CertValidate_Click);
            // 
            // txtOperatorNo
            // 
            this.txtOperatorNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); 
            this.txtOperatorNo.Border.Class = "TextBoxBorder"; this.txtOperatorNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtOperatorNo.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtOperatorNo.FocusHighlightColor = System.Drawing.Color.Black;
            this.txtOperatorNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOperatorNo.Location = new System.Drawing.Point(120, 97);
            this.txtOperatorNo.Name = "txtOperatorNo";
            this.txtOperatorNo.PreventEnterBeep = true;
            this.txtOperatorNo.Size = new System.Drawing.Size(159, 23);
            this.txtOperatorNo.TabIndex = 107;
            // 
            // txtProcessCode
            // 
            this.txtProcessCode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtProcessCode.Border.Class = "TextBoxBorder"; this.txtProcessCode.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProcessCode.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtProcessCode.FocusHighlightColor = System.Drawing.Color.Black;
            this.txtProcessCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtProcessCode.Location = new System.Drawing.Point(120, 63);
            this.txtProcessCode.Name = "txtProcessCode";
            this.txtProcessCode.PreventEnterBeep = true;
            this.txtProcessCode.Size = new System.Drawing.Size(159, 23);
            this.txtProcessCode.TabIndex = 106;
            // 
            // txtCenterNo
            // 
            this.txtCenterNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158))))); 
            this.txtCenterNo.Border.Class = "TextBoxBorder"; this.txtCenterNo.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtCenterNo.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtCenterNo.FocusHighlightColor = System.Drawing.Color.Black;
            this.txtCenterNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCenterNo.Location = new System.Drawing.Point(120, 30);
            this.txtCenterNo.Name = "txtCenterNo";
            this.txtCenterNo.PreventEnterBeep = true;
            this.txtCenterNo.Size = new System.Drawing.Size(159, 23);
            this.txtCenterNo.TabIndex = 105;
            // 
            // lblCenterNo
            // 
            this.lblCenterNo.AutoSize = true;
            this.lblCenterNo.Location = new System.Drawing.Point(14, 36);
            this.lblCenterNo.Name = "lblCenterNo";
            this.lblCenterNo.Size = new System.Drawing.Size(83, 17);
            this.lblCenterNo.TabIndex = 48;
            this.lblCenterNo.Text = "工作中心编号:";
            // 
            // lblProcessCode
            // 
            this.lblProcessCode.AutoSize = true;
            this.lblProcessCode.Location = new System.Drawing.Point(14, 69);
            this.lblProcessCode.Name = "lblProcessCode";
            this.lblProcessCode.Size = new System.Drawing.Size(59, 17);
            this.lblProcessCode.TabIndex = 41;
            this.lblProcessCode.Text = "工序编号:";
            // 
            // lblOperatorNo
            // 
            this.lblOperatorNo.AutoSize = true;
            this.lblOperatorNo.Location = new System.Drawing.Point(14, 103);
            this.lblOperatorNo.Name = "lblOperatorNo";
            this.lblOperatorNo.Size = new System.Drawing.Size(71, 17);
            this.lblOperatorNo.TabIndex = 42;
            this.lblOperatorNo.Text = "操作员工号:";
            // 
            // groupHttpIp
            // 
            this.groupHttpIp.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupHttpIp.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupHttpIp.Controls.Add(this.dataGridViewAdder);
            this.groupHttpIp.Controls.Add(this.ckbPrintThrowMsg);
            this.groupHttpIp.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupHttpIp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupHttpIp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupHttpIp.Location = new System.Drawing.Point(12, 184);
            this.groupHttpIp.Name = "groupHttpIp";
            this.groupHttpIp.Size = new System.Drawing.Size(406, 192);
            this.groupHttpIp.TabIndex = 76;
            this.groupHttpIp.TabStop = false;
            this.groupHttpIp.Text = "接口地址";
            // 
            // dataGridViewAdder
            // 
            this.dataGridViewAdder.AllowUserToAddRows = false;
            this.dataGridViewAdder.AllowUserToDeleteRows = false;
            this.dataGridViewAdder.AllowUserToResizeRows = false;
            this.dataGridViewAdder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dataGridViewAdder.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewAdder.bIntervalColor = false;
            this.dataGridViewAdder.bNeedDisableGray = false;
            this.dataGridViewAdder.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdder.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewAdder.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAdder.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Interface,
            this.Url});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewAdder.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewAdder.EnableCellValueChanged = true;
            this.dataGridViewAdder.EnableHeadersVisualStyles = false;
            this.dataGridViewAdder.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewAdder.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewAdder.Location = new System.Drawing.Point(6, 20);
            this.dataGridViewAdder.Name = "dataGridViewAdder";
            this.dataGridViewAdder.ReDrawHead = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAdder.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewAdder.RowHeadersVisible = false;
            this.dataGridViewAdder.RowTemplate.Height = 23;
            this.dataGridViewAdder.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewAdder.Size = new System.Drawing.Size(395, 146);
            this.dataGridViewAdder.TabIndex = 8;
            // 
            // Interface
            // 
            this.Interface.HeaderText = "接口";
            this.Interface.Name = "Interface";
            this.Interface.ReadOnly = true;
            this.Interface.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Interface.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Interface.Width = 120;
            // 
            // Url
            // 
            this.Url.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Url.HeaderText = "URL";
            this.Url.Name = "Url";
            this.Url.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ckbPrintThrowMsg
            // 
            this.ckbPrintThrowMsg.AutoEllipsis = true;
            this.ckbPrintThrowMsg.Location = new System.Drawing.Point(7, 169);
            this.ckbPrintThrowMsg.Name = "ckbPrintThrowMsg";
            this.ckbPrintThrowMsg.Size = new System.Drawing.Size(371, 20);
            this.ckbPrintThrowMsg.TabIndex = 72;
            this.ckbPrintThrowMsg.Text = "打印上抛详细信息，导出对接MES出问题时可勾选分析";
            this.ckbPrintThrowMsg.UseVisualStyleBackColor = true;
            // 
            // cbx_enableMesUpload
            // 
            this.cbx_enableMesUpload.AutoEllipsis = true;
            this.cbx_enableMesUpload.Location = new System.Drawing.Point(12, 12);
            this.cbx_enableMesUpload.Name = "cbx_enableMesUpload";
            this.cbx_enableMesUpload.Size = new System.Drawing.Size(371, 20);
            this.cbx_enableMesUpload.TabIndex = 77;
            this.cbx_enableMesUpload.Text = "启用MES上抛数据";
            this.cbx_enableMesUpload.UseVisualStyleBackColor = true;
            // 
            // groupBoxExBorderProductPross
            // 
            this.groupBoxExBorderProductPross.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxExBorderProductPross.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorderProductPross.Controls.Add(this.txtProductPross);
            this.groupBoxExBorderProductPross.Controls.Add(this.lblProductPross);
            this.groupBoxExBorderProductPross.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxExBorderProductPross.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorderProductPross.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxExBorderProductPross.Location = new System.Drawing.Point(12, 383);
            this.groupBoxExBorderProductPross.Name = "groupBoxExBorderProductPross";
            this.groupBoxExBorderProductPross.Size = new System.Drawing.Size(404, 75);
            this.groupBoxExBorderProductPross.TabIndex = 110;
            this.groupBoxExBorderProductPross.TabStop = false;
            this.groupBoxExBorderProductPross.Text = "工序配置配置";
            this.groupBoxExBorderProductPross.Visible = false;
            // 
            // txtProductPross
            // 
            this.txtProductPross.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtProductPross.Border.Class = "TextBoxBorder"; this.txtProductPross.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProductPross.Cursor = System.Windows.Forms.Cursors.Default;
            this.txtProductPross.FocusHighlightColor = System.Drawing.Color.Black;
            this.txtProductPross.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtProductPross.Location = new System.Drawing.Point(70, 34);
            this.txtProductPross.Name = "txtProductPross";
            this.txtProductPross.PreventEnterBeep = true;
            this.txtProductPross.Size = new System.Drawing.Size(315, 23);
            this.txtProductPross.TabIndex = 105;
            // 
            // lblProductPross
            // 
            this.lblProductPross.AutoSize = true;
            this.lblProductPross.Location = new System.Drawing.Point(14, 36);
            this.lblProductPross.Name = "lblProductPross";
            this.lblProductPross.Size = new System.Drawing.Size(35, 17);
            this.lblProductPross.TabIndex = 48;
            this.lblProductPross.Text = "工序:";
            // 
            // AutoLineConfigDevRemark2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.groupBoxExBorderProductPross);
            this.Controls.Add(this.cbx_enableMesUpload);
            this.Controls.Add(this.groupHttpIp);
            this.Controls.Add(this.groupLoginConfig);
            this.Controls.Add(this.button1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigDevRemark2";
            this.Text = "AutoLineConfigDevRamak";
            this.groupLoginConfig.ResumeLayout(false);
            this.groupLoginConfig.PerformLayout();
            this.groupHttpIp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdder)).EndInit();
            this.groupBoxExBorderProductPross.ResumeLayout(false);
            this.groupBoxExBorderProductPross.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Button button1;
        private GroupBoxExBorder groupLoginConfig;
        private Label lblCenterNo;
        private Label lblProcessCode;
        private Label lblOperatorNo;
        private GroupBoxExBorder groupHttpIp;
        private DataGridViewNF dataGridViewAdder;
        private DataGridViewTextBoxColumn Interface;
        private DataGridViewTextBoxColumn Url;
        private CheckBox ckbPrintThrowMsg;
        private DevComponents.DotNetBar.Controls.TextBoxX txtCenterNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtOperatorNo;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProcessCode;
        private System.Windows.Forms.CheckBox cbx_enableMesUpload;
        private System.Windows.Forms.Button btn_CertValidate;
        private System.Windows.Forms.CheckBox cbx_enableCertValidate;
        private CommonCtrl.GroupBoxExBorder groupBoxExBorderProductPross;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProductPross;
        private System.Windows.Forms.Label lblProductPross;
    }
}
