using System;
using System.Text;
using System.Windows.Forms;
using CommonCtrl;
using DevComponents.DotNetBar;
using Common;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    public class SetPrtDefaultValue : AutoLineConfigForm
    {
        int nTsstType;
        private System.ComponentModel.IContainer components = null;
        AutoLine.AutoLineSysConfig _config = new AutoLine.AutoLineSysConfig();
        
        public SetPrtDefaultValue(int nType, AutoLine.AutoLineSysConfig config)
        {
            nTsstType = nType;
            _config = config;
            InitializeComponent();
            SetConfig();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        public void RefreshLanguage()
        {
            this.labelX21.Text = Common.Resource.Resource.CCChgTime;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.groupBoxExBorder4.Text = Common.Resource.Resource.defValSet;
            this.Text = Common.Resource.Resource.advPrtParamDefValSet;
        }

        /// <summary>
        /// 根据界面生成设置项
        /// </summary>
        public override void GetConfig()
        {
            AutoLine.SetDefaultValuePrt prt = new AutoLine.SetDefaultValuePrt();
            if (!string.IsNullOrWhiteSpace(txtCCChgMin.Text)
                || !string.IsNullOrWhiteSpace(txtCCChgSec.Text))
            {
                int nMin = 0;
                int.TryParse(txtCCChgMin.Text, out nMin);
                int nSec = 0;
                int.TryParse(txtCCChgSec.Text, out nSec);
                long lTime = nSec * 1000 + nMin * 60 * 1000;
                if (lTime == 0)
                {
                    throw new Exception(Resource.CCChg + "-" + string.Format(Resource1.empty, Resource.chgTime));
                }
                else if (lTime > 0)
                {
                    prt.Strchg_time = lTime.ToString();
                }
            }
            prt.PrtAtlVoltH = SystemUnit.ToBaseValueStr(txtCCChgVoltH.Text, Unit.UnitIndex.VOLT);
            prt.PrtAtlVoltL = SystemUnit.ToBaseValueStr(txtCCChgVoltL.Text, Unit.UnitIndex.VOLT);
            prt.PrtVoltDrop = SystemUnit.ToBaseValueStr(txtCCChgVoltDrop.Text, Unit.UnitIndex.VOLT);
            prt.PrtCurrRise = SystemUnit.ToBaseValueStr(txtCCVhgCurrRise.Text, Unit.UnitIndex.CURRENT);
            prt.PrtAtlVoltHRange = SystemUnit.ToBaseValueStr(txtWholeVoltH.Text, Unit.UnitIndex.VOLT);
            prt.PrtAtlVoltLRange = SystemUnit.ToBaseValueStr(txtWholeVoltL.Text, Unit.UnitIndex.VOLT);
            prt.PrtAtlVoltHSafety = SystemUnit.ToBaseValueStr(txtVoltH.Text, Unit.UnitIndex.VOLT);

            prt.FirstRestVoltL = SystemUnit.ToBaseValueStr(txtFirstResetL.Text, Unit.UnitIndex.VOLT);

            _config.DicPrt[nTsstType] = prt;
        }
        /// <summary>
        /// 根据设置参数更新界面
        /// </summary>
        public override void SetConfig()
        {
            if (_config.DicPrt.ContainsKey(nTsstType))
            {
                if (!string.IsNullOrWhiteSpace(_config.DicPrt[nTsstType].Strchg_time))
                {
                    //chg_time单位转换
                    long lTime = 0;
                    long.TryParse(_config.DicPrt[nTsstType].Strchg_time, out lTime);
                    lTime = lTime / 1000;
                    int nSec = (int)(lTime % 60);
                    lTime = lTime / 60;
                    int nMin = (int)lTime;
                    if (nMin != 0)
                    {
                        txtCCChgMin.Text = nMin.ToString();
                    }
                    if (nSec != 0)
                    {
                        txtCCChgSec.Text = nSec.ToString();
                    }
                }
                else
                {
                    txtCCChgMin.Text = "";
                    txtCCChgSec.Text = "";
                }
                
                txtCCChgVoltH.Text = SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtAtlVoltH, Unit.UnitIndex.VOLT, 2000f, true,0);
                txtCCChgVoltL.Text = SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtAtlVoltL, Unit.UnitIndex.VOLT, 2000f, true, 0);
                txtCCChgVoltDrop.Text = SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtVoltDrop, Unit.UnitIndex.VOLT, 2000f, true, 0);
                txtCCVhgCurrRise.Text = SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtCurrRise, Unit.UnitIndex.CURRENT, 2000f, true, 0);
                txtWholeVoltH.Text = SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtAtlVoltHRange, Unit.UnitIndex.VOLT, 2000f, true, 0);
                txtWholeVoltL.Text = SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtAtlVoltLRange, Unit.UnitIndex.VOLT, 2000f, true, 0);
                txtVoltH.Text = SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].PrtAtlVoltHSafety, Unit.UnitIndex.VOLT, 2000f, true, 0);
                txtFirstResetL.Text = SystemUnit.ToDisplayValueStr(_config.DicPrt[nTsstType].FirstRestVoltL, Unit.UnitIndex.VOLT, 2000f, true, 0);
            }
            else
            {
                txtCCChgMin.Text = "";
                txtCCChgSec.Text = "";
                txtCCChgVoltH.Text = "";
                txtCCChgVoltL.Text = "";
                txtCCChgVoltDrop.Text = "";
                txtCCVhgCurrRise.Text = "";
                txtWholeVoltH.Text = "";
                txtWholeVoltL.Text = "";
                txtVoltH.Text = "";
                txtFirstResetL.Text = "";
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!SetPrt())
            {
                return;
            }
            try
            {
                GetConfig();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private bool SetPrt()
        {
            if (string.IsNullOrWhiteSpace(txtCCChgMin.Text)&&string.IsNullOrWhiteSpace(txtCCChgSec.Text))
            {
                MessageBox.Show(Resource.prtDefValSetErrTip1, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (string.IsNullOrWhiteSpace(txtCCChgVoltH.Text))
            {
                MessageBox.Show(Resource.prtDefValSetErrTip2, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (string.IsNullOrWhiteSpace(txtCCChgVoltL.Text))
            {
                MessageBox.Show(Resource.prtDefValSetErrTip3, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (string.IsNullOrWhiteSpace(txtCCChgVoltDrop.Text))
            {
                MessageBox.Show(Resource.prtDefValSetErrTip4, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (string.IsNullOrWhiteSpace(txtCCVhgCurrRise.Text))
            {
                MessageBox.Show(Resource.prtDefValSetErrTip5, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (string.IsNullOrWhiteSpace(txtWholeVoltH.Text))
            {
                MessageBox.Show(Resource.prtDefValSetErrTip6, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (string.IsNullOrWhiteSpace(txtWholeVoltL.Text))
            {
                MessageBox.Show(Resource.prtDefValSetErrTip7, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (string.IsNullOrWhiteSpace(txtVoltH.Text))
            {
                MessageBox.Show(Resource.prtDefValSetErrTip8, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (string.IsNullOrWhiteSpace(txtFirstResetL.Text))
            {
                MessageBox.Show(Resource.prtDefValSetErrTip9, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetPrtDefaultValue));
            this.groupBoxExBorder4 = new GroupBoxExBorder();
            this.txtVoltH = new LimitTextBox();
            this.labelX11 = new LabelX();
            this.labelX12 = new LabelX();
            this.txtWholeVoltL = new LimitTextBox();
            this.labelX13 = new LabelX();
            this.labelX14 = new LabelX();
            this.txtWholeVoltH = new LimitTextBox();
            this.labelX16 = new LabelX();
            this.labelX17 = new LabelX();
            this.labelX18 = new LabelX();
            this.txtCCVhgCurrRise = new LimitTextBox();
            this.txtCCChgVoltDrop = new LimitTextBox();
            this.labelX21 = new LabelX();
            this.txtCCChgSec = new LimitTextBox();
            this.txtCCChgMin = new LimitTextBox();
            this.labelX24 = new LabelX();
            this.labelX25 = new LabelX();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtCCChgVoltH = new LimitTextBox();
            this.labelX23 = new LabelX();
            this.txtCCChgVoltL = new LimitTextBox();
            this.labelX22 = new LabelX();
            this.labelX20 = new LabelX();
            this.labelX19 = new LabelX();
            this.labelX15 = new LabelX();
            this.labelX9 = new LabelX();
            this.labelX10 = new LabelX();
            this.lblFirstResetL = new LabelX();
            this.labelX3 = new LabelX();
            this.txtFirstResetL = new LimitTextBox();
            this.groupBoxExBorder4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxExBorder4
            // 
            this.groupBoxExBorder4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxExBorder4.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxExBorder4.Controls.Add(this.lblFirstResetL);
            this.groupBoxExBorder4.Controls.Add(this.labelX3);
            this.groupBoxExBorder4.Controls.Add(this.txtFirstResetL);
            this.groupBoxExBorder4.Controls.Add(this.labelX9);
            this.groupBoxExBorder4.Controls.Add(this.labelX10);
            this.groupBoxExBorder4.Controls.Add(this.txtVoltH);
            this.groupBoxExBorder4.Controls.Add(this.labelX11);
            this.groupBoxExBorder4.Controls.Add(this.labelX12);
            this.groupBoxExBorder4.Controls.Add(this.txtWholeVoltL);
            this.groupBoxExBorder4.Controls.Add(this.labelX13);
            this.groupBoxExBorder4.Controls.Add(this.labelX14);
            this.groupBoxExBorder4.Controls.Add(this.labelX15);
            this.groupBoxExBorder4.Controls.Add(this.txtWholeVoltH);
            this.groupBoxExBorder4.Controls.Add(this.labelX16);
            this.groupBoxExBorder4.Controls.Add(this.labelX17);
            this.groupBoxExBorder4.Controls.Add(this.labelX18);
            this.groupBoxExBorder4.Controls.Add(this.txtCCVhgCurrRise);
            this.groupBoxExBorder4.Controls.Add(this.labelX19);
            this.groupBoxExBorder4.Controls.Add(this.txtCCChgVoltDrop);
            this.groupBoxExBorder4.Controls.Add(this.labelX20);
            this.groupBoxExBorder4.Controls.Add(this.labelX21);
            this.groupBoxExBorder4.Controls.Add(this.labelX22);
            this.groupBoxExBorder4.Controls.Add(this.txtCCChgVoltL);
            this.groupBoxExBorder4.Controls.Add(this.labelX23);
            this.groupBoxExBorder4.Controls.Add(this.txtCCChgVoltH);
            this.groupBoxExBorder4.Controls.Add(this.txtCCChgSec);
            this.groupBoxExBorder4.Controls.Add(this.txtCCChgMin);
            this.groupBoxExBorder4.Controls.Add(this.labelX24);
            this.groupBoxExBorder4.Controls.Add(this.labelX25);
            this.groupBoxExBorder4.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxExBorder4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxExBorder4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxExBorder4.Location = new System.Drawing.Point(12, 12);
            this.groupBoxExBorder4.Name = "groupBoxExBorder4";
            this.groupBoxExBorder4.Size = new System.Drawing.Size(370, 287);
            this.groupBoxExBorder4.TabIndex = 75;
            this.groupBoxExBorder4.TabStop = false;
            this.groupBoxExBorder4.Text = "缺省值设置";
            // 
            // txtVoltH
            // 
            this.txtVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVoltH.Location = new System.Drawing.Point(183, 210);
            this.txtVoltH.MaxLength = 7;
            this.txtVoltH.Name = "txtVoltH";
            this.txtVoltH.Size = new System.Drawing.Size(70, 23);
            this.txtVoltH.TabIndex = 34;
            this.txtVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVoltH.TextEncode")));
            this.txtVoltH.TextInputType = LimitTextBox.InputType.Double;
            // 
            // labelX11
            // 
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(7, 183);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(163, 18);
            this.labelX11.TabIndex = 33;
            this.labelX11.Text = "全局保护电压下限偏差值 >= ";
            this.labelX11.WordWrap = true;
            // 
            // labelX12
            // 
            this.labelX12.AutoSize = true;
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(263, 187);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(26, 20);
            this.labelX12.TabIndex = 32;
            this.labelX12.Text = "mV";
            // 
            // txtWholeVoltL
            // 
            this.txtWholeVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeVoltL.Location = new System.Drawing.Point(183, 183);
            this.txtWholeVoltL.MaxLength = 7;
            this.txtWholeVoltL.Name = "txtWholeVoltL";
            this.txtWholeVoltL.Size = new System.Drawing.Size(70, 23);
            this.txtWholeVoltL.TabIndex = 31;
            this.txtWholeVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeVoltL.TextEncode")));
            this.txtWholeVoltL.TextInputType = LimitTextBox.InputType.Double;
            // 
            // labelX13
            // 
            // 
            // 
            // 
            this.labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX13.Location = new System.Drawing.Point(7, 155);
            this.labelX13.Name = "labelX13";
            this.labelX13.Size = new System.Drawing.Size(163, 18);
            this.labelX13.TabIndex = 26;
            this.labelX13.Text = "全局保护电压上限偏差值 >= ";
            this.labelX13.WordWrap = true;
            // 
            // labelX14
            // 
            this.labelX14.AutoSize = true;
            // 
            // 
            // 
            this.labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX14.Location = new System.Drawing.Point(263, 159);
            this.labelX14.Name = "labelX14";
            this.labelX14.Size = new System.Drawing.Size(26, 20);
            this.labelX14.TabIndex = 25;
            this.labelX14.Text = "mV";
            // 
            // txtWholeVoltH
            // 
            this.txtWholeVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWholeVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWholeVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWholeVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWholeVoltH.Location = new System.Drawing.Point(183, 155);
            this.txtWholeVoltH.MaxLength = 7;
            this.txtWholeVoltH.Name = "txtWholeVoltH";
            this.txtWholeVoltH.Size = new System.Drawing.Size(70, 23);
            this.txtWholeVoltH.TabIndex = 24;
            this.txtWholeVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWholeVoltH.TextEncode")));
            this.txtWholeVoltH.TextInputType = LimitTextBox.InputType.Double;
            // 
            // labelX16
            // 
            // 
            // 
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Location = new System.Drawing.Point(6, 101);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(176, 18);
            this.labelX16.TabIndex = 26;
            this.labelX16.Text = "恒流充电电压突降绝对值 >= ";
            this.labelX16.WordWrap = true;
            // 
            // labelX17
            // 
            this.labelX17.AutoSize = true;
            // 
            // 
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Location = new System.Drawing.Point(263, 131);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(27, 20);
            this.labelX17.TabIndex = 25;
            this.labelX17.Text = "mA";
            // 
            // labelX18
            // 
            this.labelX18.AutoSize = true;
            // 
            // 
            // 
            this.labelX18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX18.Location = new System.Drawing.Point(263, 104);
            this.labelX18.Name = "labelX18";
            this.labelX18.Size = new System.Drawing.Size(26, 20);
            this.labelX18.TabIndex = 25;
            this.labelX18.Text = "mV";
            // 
            // txtCCVhgCurrRise
            // 
            this.txtCCVhgCurrRise.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCVhgCurrRise.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCVhgCurrRise.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCVhgCurrRise.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCVhgCurrRise.Location = new System.Drawing.Point(183, 127);
            this.txtCCVhgCurrRise.MaxLength = 7;
            this.txtCCVhgCurrRise.Name = "txtCCVhgCurrRise";
            this.txtCCVhgCurrRise.Size = new System.Drawing.Size(70, 23);
            this.txtCCVhgCurrRise.TabIndex = 24;
            this.txtCCVhgCurrRise.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCVhgCurrRise.TextEncode")));
            this.txtCCVhgCurrRise.TextInputType = LimitTextBox.InputType.Double;
            // 
            // txtCCChgVoltDrop
            // 
            this.txtCCChgVoltDrop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgVoltDrop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgVoltDrop.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgVoltDrop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgVoltDrop.Location = new System.Drawing.Point(183, 100);
            this.txtCCChgVoltDrop.MaxLength = 7;
            this.txtCCChgVoltDrop.Name = "txtCCChgVoltDrop";
            this.txtCCChgVoltDrop.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltDrop.TabIndex = 24;
            this.txtCCChgVoltDrop.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltDrop.TextEncode")));
            this.txtCCChgVoltDrop.TextInputType = LimitTextBox.InputType.Double;
            // 
            // labelX21
            // 
            // 
            // 
            // 
            this.labelX21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX21.Location = new System.Drawing.Point(7, 21);
            this.labelX21.Name = "labelX21";
            this.labelX21.Size = new System.Drawing.Size(146, 20);
            this.labelX21.TabIndex = 28;
            this.labelX21.Text = "恒流充电充电时间";
            this.labelX21.WordWrap = true;
            // 
            // txtCCChgSec
            // 
            this.txtCCChgSec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgSec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgSec.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgSec.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgSec.Location = new System.Drawing.Point(246, 21);
            this.txtCCChgSec.Max = 59D;
            this.txtCCChgSec.MaxLength = 2;
            this.txtCCChgSec.Min = 0D;
            this.txtCCChgSec.Name = "txtCCChgSec";
            this.txtCCChgSec.Size = new System.Drawing.Size(35, 23);
            this.txtCCChgSec.TabIndex = 21;
            this.txtCCChgSec.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgSec.TextEncode")));
            this.txtCCChgSec.TextInputType = LimitTextBox.InputType.Num;
            // 
            // txtCCChgMin
            // 
            this.txtCCChgMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgMin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgMin.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgMin.Location = new System.Drawing.Point(183, 21);
            this.txtCCChgMin.Max = 9999D;
            this.txtCCChgMin.MaxLength = 4;
            this.txtCCChgMin.Min = 0D;
            this.txtCCChgMin.Name = "txtCCChgMin";
            this.txtCCChgMin.Size = new System.Drawing.Size(35, 23);
            this.txtCCChgMin.TabIndex = 20;
            this.txtCCChgMin.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgMin.TextEncode")));
            this.txtCCChgMin.TextInputType = LimitTextBox.InputType.Num;
            // 
            // labelX24
            // 
            this.labelX24.AutoSize = true;
            // 
            // 
            // 
            this.labelX24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX24.Location = new System.Drawing.Point(283, 25);
            this.labelX24.Name = "labelX24";
            this.labelX24.Size = new System.Drawing.Size(12, 20);
            this.labelX24.TabIndex = 25;
            this.labelX24.Text = "s";
            // 
            // labelX25
            // 
            this.labelX25.AutoSize = true;
            // 
            // 
            // 
            this.labelX25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX25.Location = new System.Drawing.Point(221, 25);
            this.labelX25.Name = "labelX25";
            this.labelX25.Size = new System.Drawing.Size(29, 20);
            this.labelX25.TabIndex = 24;
            this.labelX25.Text = "min";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(301, 310);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 76;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtCCChgVoltH
            // 
            this.txtCCChgVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgVoltH.Location = new System.Drawing.Point(183, 47);
            this.txtCCChgVoltH.MaxLength = 7;
            this.txtCCChgVoltH.Name = "txtCCChgVoltH";
            this.txtCCChgVoltH.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltH.TabIndex = 22;
            this.txtCCChgVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltH.TextEncode")));
            this.txtCCChgVoltH.TextInputType = LimitTextBox.InputType.Float;
            // 
            // labelX23
            // 
            this.labelX23.AutoSize = true;
            // 
            // 
            // 
            this.labelX23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX23.Location = new System.Drawing.Point(263, 50);
            this.labelX23.Name = "labelX23";
            this.labelX23.Size = new System.Drawing.Size(26, 20);
            this.labelX23.TabIndex = 26;
            this.labelX23.Text = "mV";
            // 
            // txtCCChgVoltL
            // 
            this.txtCCChgVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCCChgVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCCChgVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCCChgVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCCChgVoltL.Location = new System.Drawing.Point(183, 74);
            this.txtCCChgVoltL.MaxLength = 7;
            this.txtCCChgVoltL.Name = "txtCCChgVoltL";
            this.txtCCChgVoltL.Size = new System.Drawing.Size(70, 23);
            this.txtCCChgVoltL.TabIndex = 23;
            this.txtCCChgVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCCChgVoltL.TextEncode")));
            this.txtCCChgVoltL.TextInputType = LimitTextBox.InputType.Float;
            // 
            // labelX22
            // 
            this.labelX22.AutoSize = true;
            // 
            // 
            // 
            this.labelX22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX22.Location = new System.Drawing.Point(263, 77);
            this.labelX22.Name = "labelX22";
            this.labelX22.Size = new System.Drawing.Size(26, 20);
            this.labelX22.TabIndex = 27;
            this.labelX22.Text = "mV";
            // 
            // labelX20
            // 
            // 
            // 
            // 
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Location = new System.Drawing.Point(7, 47);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(146, 22);
            this.labelX20.TabIndex = 29;
            this.labelX20.Text = "恒流充电电压上限 >= ";
            this.labelX20.WordWrap = true;
            // 
            // labelX19
            // 
            // 
            // 
            // 
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Location = new System.Drawing.Point(7, 74);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(146, 21);
            this.labelX19.TabIndex = 30;
            this.labelX19.Text = "恒流充电电压下限 <=";
            this.labelX19.WordWrap = true;
            // 
            // labelX15
            // 
            // 
            // 
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Location = new System.Drawing.Point(6, 132);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(163, 18);
            this.labelX15.TabIndex = 26;
            this.labelX15.Text = "恒压充电电流突升绝对值 >= ";
            this.labelX15.WordWrap = true;
            // 
            // labelX9
            // 
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(6, 210);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(163, 18);
            this.labelX9.TabIndex = 36;
            this.labelX9.Text = "安全保护电压上限 >= ";
            this.labelX9.WordWrap = true;
            // 
            // labelX10
            // 
            this.labelX10.AutoSize = true;
            // 
            // 
            // 
            this.labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX10.Location = new System.Drawing.Point(263, 214);
            this.labelX10.Name = "labelX10";
            this.labelX10.Size = new System.Drawing.Size(26, 20);
            this.labelX10.TabIndex = 35;
            this.labelX10.Text = "mV";
            // 
            // lblFirstResetL
            // 
            // 
            // 
            // 
            this.lblFirstResetL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFirstResetL.Location = new System.Drawing.Point(7, 240);
            this.lblFirstResetL.Name = "lblFirstResetL";
            this.lblFirstResetL.Size = new System.Drawing.Size(146, 21);
            this.lblFirstResetL.TabIndex = 42;
            this.lblFirstResetL.Text = "首次搁置电压下限 <=";
            this.lblFirstResetL.WordWrap = true;
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(263, 243);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(26, 20);
            this.labelX3.TabIndex = 40;
            this.labelX3.Text = "mV";
            // 
            // txtFirstResetL
            // 
            this.txtFirstResetL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFirstResetL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFirstResetL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFirstResetL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFirstResetL.Location = new System.Drawing.Point(183, 240);
            this.txtFirstResetL.MaxLength = 7;
            this.txtFirstResetL.Name = "txtFirstResetL";
            this.txtFirstResetL.Size = new System.Drawing.Size(70, 23);
            this.txtFirstResetL.TabIndex = 38;
            this.txtFirstResetL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFirstResetL.TextEncode")));
            this.txtFirstResetL.TextInputType = LimitTextBox.InputType.Float;
            // 
            // SetPrtDefaultValue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 345);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBoxExBorder4);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetPrtDefaultValue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "高级保护参数缺省值设置";
            this.groupBoxExBorder4.ResumeLayout(false);
            this.groupBoxExBorder4.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
        private GroupBoxExBorder groupBoxExBorder4;
        private LabelX labelX9;
        private LabelX labelX10;
        private LimitTextBox txtVoltH;
        private LabelX labelX11;
        private LabelX labelX12;
        private LimitTextBox txtWholeVoltL;
        private LabelX labelX13;
        private LabelX labelX14;
        private LabelX labelX15;
        private LimitTextBox txtWholeVoltH;
        private LabelX labelX16;
        private LabelX labelX17;
        private LabelX labelX18;
        private LimitTextBox txtCCVhgCurrRise;
        private LimitTextBox txtCCChgVoltDrop;
        private LabelX labelX21;
        private LimitTextBox txtCCChgSec;
        private LimitTextBox txtCCChgMin;
        private LabelX labelX24;
        private LabelX labelX25;
        private System.Windows.Forms.Button btnOK;
        private LimitTextBox txtCCChgVoltH;
        private LabelX labelX23;
        private LimitTextBox txtCCChgVoltL;
        private LabelX labelX22;
        private LabelX labelX20;
        private LabelX labelX19;
        private LabelX lblFirstResetL;
        private LabelX labelX3;
        private LimitTextBox txtFirstResetL;
    }
}
