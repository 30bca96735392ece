using System.Drawing;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using DevComponents.AdvTree;

namespace BTS
{
    public partial class ViewBatteryMatch : Form
    {
        private System.ComponentModel.IContainer components = null;

        private AdvTree devTree;
        private GroupBox groupBoxRange;
        private GroupBox groupBoxTeamRange;
        private NumericUpDown numGroupNumber;
        private Button btnMatch;
        private Button btnSave;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressMatchSelect;
        private DataGridViewNF dataGridViewGroupView;
        private DataGridViewNF dataGridViewResultDetail;
        private DataGridViewCheckBoxColumn ColChkSelect;
        private DataGridViewCheckBoxColumn colIndex;
        private DataGridViewTextBoxColumn ColTxtSerial;
        private DataGridViewTextBoxColumn ColBattCount;
        private DataGridViewCheckBoxColumn ColChkLight;

        // 单个电池的范围(勾选后 最小值..最大值)
        private CheckBox checkBoxDChgCap, checkBoxDChgTime, checkBoxPlatCap1, checkBoxPlatCap2, checkBoxPlatCap3, checkBoxOpenVolt,
            checkBoxMidVolt, checkBoxDcrEff, checkBoxWeakPerc, checkBoxIR, checkBoxEndVolt;
        private TextBox txtDChgCapMin, txtDChgTimeMin, txtPlatCap1Min, txtPlatCap2Min, txtPlatCap3Min, txtOpenVoltMin,
            txtMidVoltMin, txtDcrEffMin, txtWeakPercMin, txtIRMin, txtEndVoltMin;
        private TextBox txtDChgCapMax, txtDChgTimeMax, txtPlatCap1Max, txtPlatCap2Max, txtPlatCap3Max, txtOpenVoltMax,
            txtMidVoltMax, txtDcrEffMax, txtWeakPercMax, txtIRMax, txtEndVoltMax;
        // 组内判据(勾选后 最大差值、标准差)
        private CheckBox checkBoxDChgCapTeam, checkBoxDChgTimeTeam, checkBoxPlatCap1Team, checkBoxPlatCap2Team, checkBoxPlatCap3Team, checkBoxOpenVoltTeam,
            checkBoxMidVoltTeam, checkBoxDcrEffTeam, checkBoxWeakPercTeam, checkBoxIRTeam, checkBoxEndVoltTeam;
        private TextBox txtDChgCapMaxDiff, txtDChgTimeMaxDiff, txtPlatCap1MaxDiff, txtPlatCap2MaxDiff, txtPlatCap3MaxDiff, txtOpenVoltMaxDiff,
            txtMidVoltMaxDiff, txtDcrEffMaxDiff, txtWeakPercMaxDiff, txtIRMaxDiff, txtEndVoltMaxDiff;
        private TextBox txtDChgCapStdDev, txtDChgTimeStdDev, txtPlatCap1StdDev, txtPlatCap2StdDev, txtPlatCap3StdDev, txtOpenVoltStdDev,
            txtMidVoltStdDev, txtDcrEffStdDev, txtWeakPercStdDev, txtIRStdDev, txtEndVoltStdDev;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 一行判据: 单个电池范围放在 groupBoxRange，组内判据放在 groupBoxTeamRange
        /// </summary>
        private void AddCriterionRow(int row, string text, out CheckBox chk, out TextBox txtMin, out TextBox txtMax,
            out CheckBox chkTeam, out TextBox txtMaxDiff, out TextBox txtStdDev, System.EventHandler onChk, System.EventHandler onChkTeam)
        {
            int y = 40 + row * 26;
            chk = new CheckBox { Text = text, Location = new Point(8, y), Size = new Size(120, 20) };
            txtMin = new TextBox { Location = new Point(130, y), Size = new Size(70, 21), Enabled = false };
            txtMax = new TextBox { Location = new Point(206, y), Size = new Size(70, 21), Enabled = false };
            chk.CheckedChanged += onChk;
            groupBoxRange.Controls.AddRange(new Control[] { chk, txtMin, txtMax });
            chkTeam = new CheckBox { Text = text, Location = new Point(8, y), Size = new Size(120, 20) };
            txtMaxDiff = new TextBox { Location = new Point(130, y), Size = new Size(70, 21), Enabled = false };
            txtStdDev = new TextBox { Location = new Point(206, y), Size = new Size(70, 21), Enabled = false };
            chkTeam.CheckedChanged += onChkTeam;
            groupBoxTeamRange.Controls.AddRange(new Control[] { chkTeam, txtMaxDiff, txtStdDev });
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.devTree = new AdvTree();
            this.groupBoxRange = new GroupBox();
            this.groupBoxTeamRange = new GroupBox();
            this.numGroupNumber = new NumericUpDown();
            this.btnMatch = new Button();
            this.btnSave = new Button();
            this.ProgressMatchSelect = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.dataGridViewGroupView = new DataGridViewNF();
            this.dataGridViewResultDetail = new DataGridViewNF();
            this.ColChkSelect = new DataGridViewCheckBoxColumn();
            this.ColTxtSerial = new DataGridViewTextBoxColumn();
            this.ColBattCount = new DataGridViewTextBoxColumn();
            this.ColChkLight = new DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // devTree
            // 
            this.devTree.Location = new Point(0, 0);
            this.devTree.Size = new Size(200, 600);
            this.devTree.Dock = DockStyle.Left;
            this.devTree.Name = "devTree";
            this.devTree.AfterCheck += new AdvTreeCellEventHandler(this.devTree_AfterCheck);
            // 
            // groupBoxRange / groupBoxTeamRange
            // 
            this.groupBoxRange.Text = "范围(最小值-最大值)";
            this.groupBoxRange.Location = new Point(206, 4);
            this.groupBoxRange.Size = new Size(285, 330);
            this.groupBoxTeamRange.Text = "配组(最大差值-标准差)";
            this.groupBoxTeamRange.Location = new Point(497, 4);
            this.groupBoxTeamRange.Size = new Size(285, 330);
            AddCriterionRow(0, CapSort.Text(CapSort.type.DchgCap), out checkBoxDChgCap, out txtDChgCapMin, out txtDChgCapMax, out checkBoxDChgCapTeam, out txtDChgCapMaxDiff, out txtDChgCapStdDev, checkBoxDChgCap_CheckedChanged, checkBoxDChgCapTeam_CheckedChanged);
            AddCriterionRow(1, CapSort.Text(CapSort.type.DchgTime), out checkBoxDChgTime, out txtDChgTimeMin, out txtDChgTimeMax, out checkBoxDChgTimeTeam, out txtDChgTimeMaxDiff, out txtDChgTimeStdDev, checkBoxDChgTime_CheckedChanged, checkBoxDChgTimeTeam_CheckedChanged);
            AddCriterionRow(2, CapSort.Text(CapSort.type.PlatCap1), out checkBoxPlatCap1, out txtPlatCap1Min, out txtPlatCap1Max, out checkBoxPlatCap1Team, out txtPlatCap1MaxDiff, out txtPlatCap1StdDev, checkBoxPlatCap1_CheckedChanged, checkBoxPlatCap1Team_CheckedChanged);
            AddCriterionRow(3, CapSort.Text(CapSort.type.PlatCap2), out checkBoxPlatCap2, out txtPlatCap2Min, out txtPlatCap2Max, out checkBoxPlatCap2Team, out txtPlatCap2MaxDiff, out txtPlatCap2StdDev, checkBoxPlatCap2_CheckedChanged, checkBoxPlatCap2Team_CheckedChanged);
            AddCriterionRow(4, CapSort.Text(CapSort.type.PlatCap3), out checkBoxPlatCap3, out txtPlatCap3Min, out txtPlatCap3Max, out checkBoxPlatCap3Team, out txtPlatCap3MaxDiff, out txtPlatCap3StdDev, checkBoxPlatCap3_CheckedChanged, checkBoxPlatCap3Team_CheckedChanged);
            AddCriterionRow(5, CapSort.Text(CapSort.type.OpenVolt), out checkBoxOpenVolt, out txtOpenVoltMin, out txtOpenVoltMax, out checkBoxOpenVoltTeam, out txtOpenVoltMaxDiff, out txtOpenVoltStdDev, checkBoxOpenVolt_CheckedChanged, checkBoxOpenVoltTeam_CheckedChanged);
            AddCriterionRow(6, CapSort.Text(CapSort.type.MidVolt), out checkBoxMidVolt, out txtMidVoltMin, out txtMidVoltMax, out checkBoxMidVoltTeam, out txtMidVoltMaxDiff, out txtMidVoltStdDev, checkBoxMidVolt_CheckedChanged, checkBoxMidVoltTeam_CheckedChanged);
            AddCriterionRow(7, CapSort.Text(CapSort.type.ChgdchgEfficiency), out checkBoxDcrEff, out txtDcrEffMin, out txtDcrEffMax, out checkBoxDcrEffTeam, out txtDcrEffMaxDiff, out txtDcrEffStdDev, checkBoxDcrEff_CheckedChanged, checkBoxDcrEffTeam_CheckedChanged);
            AddCriterionRow(8, CapSort.Text(CapSort.type.StdDev), out checkBoxWeakPerc, out txtWeakPercMin, out txtWeakPercMax, out checkBoxWeakPercTeam, out txtWeakPercMaxDiff, out txtWeakPercStdDev, checkBoxWeakPerc_CheckedChanged, checkBoxWeakPercTeam_CheckedChanged);
            AddCriterionRow(9, "内阻", out checkBoxIR, out txtIRMin, out txtIRMax, out checkBoxIRTeam, out txtIRMaxDiff, out txtIRStdDev, checkBoxIR_CheckedChanged, checkBoxIRTeam_CheckedChanged);
            AddCriterionRow(10, CapSort.Text(CapSort.type.EndVolt), out checkBoxEndVolt, out txtEndVoltMin, out txtEndVoltMax, out checkBoxEndVoltTeam, out txtEndVoltMaxDiff, out txtEndVoltStdDev, checkBoxEndVolt_CheckedChanged, checkBoxEndVoltTeam_CheckedChanged);
            // 内阻没有可查的数据，衰减百分比不在配组的比较中: 这两行不可选
            this.checkBoxIR.Enabled = false;
            this.checkBoxIRTeam.Enabled = false;
            this.checkBoxWeakPerc.Enabled = false;
            this.checkBoxWeakPercTeam.Enabled = false;
            this.groupBoxRange.Controls.Add(new Label { Text = "Min / Max", Location = new Point(130, 20), AutoSize = true });
            this.groupBoxTeamRange.Controls.Add(new Label { Text = "MaxDiff / StdDev", Location = new Point(130, 20), AutoSize = true });
            // 
            // numGroupNumber: 每组电池数
            // 
            this.numGroupNumber.Location = new Point(290, 342);
            this.numGroupNumber.Size = new Size(60, 21);
            this.numGroupNumber.Minimum = 1;
            this.numGroupNumber.Maximum = 10000;
            this.numGroupNumber.Value = 2;
            // 
            // btnMatch / btnSave / ProgressMatchSelect
            // 
            this.btnMatch.Text = "配组";
            this.btnMatch.Location = new Point(360, 340);
            this.btnMatch.Size = new Size(80, 25);
            this.btnMatch.Click += new System.EventHandler(this.btnMatch_Click);
            this.btnSave.Text = "保存";
            this.btnSave.Location = new Point(446, 340);
            this.btnSave.Size = new Size(80, 25);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.ProgressMatchSelect.Location = new Point(532, 338);
            this.ProgressMatchSelect.Size = new Size(30, 30);
            this.ProgressMatchSelect.Visible = false;
            // 
            // dataGridViewGroupView: 选择、组号、电池数、点灯
            // 
            this.ColChkSelect.HeaderText = "";
            this.ColChkSelect.Name = "ColChkSelect";
            this.ColChkSelect.Width = 40;
            this.colIndex = this.ColChkSelect;
            this.ColTxtSerial.HeaderText = Common.Resource.Resource.grade;
            this.ColTxtSerial.Name = "ColTxtSerial";
            this.ColTxtSerial.ReadOnly = true;
            this.ColBattCount.HeaderText = "Count";
            this.ColBattCount.Name = "ColBattCount";
            this.ColBattCount.ReadOnly = true;
            this.ColChkLight.HeaderText = "Light";
            this.ColChkLight.Name = "ColChkLight";
            this.ColChkLight.Width = 50;
            this.dataGridViewGroupView.AllowUserToAddRows = false;
            this.dataGridViewGroupView.RowHeadersVisible = false;
            this.dataGridViewGroupView.Columns.AddRange(new DataGridViewColumn[] { this.ColChkSelect, this.ColTxtSerial, this.ColBattCount, this.ColChkLight });
            this.dataGridViewGroupView.Location = new Point(206, 375);
            this.dataGridViewGroupView.Size = new Size(280, 220);
            this.dataGridViewGroupView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.dataGridViewGroupView.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridViewGroupView_CellValueChanged);
            this.dataGridViewGroupView.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridViewGroupView_CurrentCellDirtyStateChanged);
            // 
            // dataGridViewResultDetail: 序号、组、通道，然后每个判据一列(列名为判据名)
            // 
            this.dataGridViewResultDetail.AllowUserToAddRows = false;
            this.dataGridViewResultDetail.ReadOnly = true;
            this.dataGridViewResultDetail.RowHeadersVisible = false;
            this.dataGridViewResultDetail.Columns.Add("colNo", Common.Resource.Resource.index);
            this.dataGridViewResultDetail.Columns.Add("colGroup", Common.Resource.Resource.grade);
            this.dataGridViewResultDetail.Columns.Add("colChl", Common.Resource.Resource.chl);
            foreach (CapSort.type t in new[] { CapSort.type.DchgCap, CapSort.type.DchgTime, CapSort.type.PlatCap1, CapSort.type.PlatCap2, CapSort.type.PlatCap3,
                CapSort.type.PlatTime1, CapSort.type.PlatTime2, CapSort.type.PlatTime3, CapSort.type.OpenVolt, CapSort.type.MidVolt, CapSort.type.CcchgTime,
                CapSort.type.ChgdchgEfficiency, CapSort.type.StdDev, CapSort.type.EndVolt })
            {
                this.dataGridViewResultDetail.Columns.Add(new SortCol { SortType = t, Name = CapSort.Text(t), HeaderText = CapSort.Text(t) });
            }
            this.dataGridViewResultDetail.Location = new Point(492, 375);
            this.dataGridViewResultDetail.Size = new Size(600, 220);
            this.dataGridViewResultDetail.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // ViewBatteryMatch
            // 
            this.ClientSize = new Size(1100, 600);
            this.Controls.Add(this.dataGridViewResultDetail);
            this.Controls.Add(this.dataGridViewGroupView);
            this.Controls.Add(this.ProgressMatchSelect);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnMatch);
            this.Controls.Add(this.numGroupNumber);
            this.Controls.Add(new Label { Text = "每组电池数", Location = new Point(206, 345), AutoSize = true });
            this.Controls.Add(this.groupBoxTeamRange);
            this.Controls.Add(this.groupBoxRange);
            this.Controls.Add(this.devTree);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ViewBatteryMatch";
            this.Text = "ViewBatteryMatch";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroupView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResultDetail)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
