/*
 * Builds the judgment-result page's controls in code. A top group box holds the auto-judgment
 * check box and a two-column custom-result grid, and five Fill grids follow, of which only the
 * general grid starts visible. Every condition grid except the DCR selection grid shares one
 * context menu whose Delete item is handled by the page.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CommonCtrl;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 判定结果页的控件: 上部为"执行自动判定"和自定义结果表, 下部为按启动方式显示的一张判定条件表
    /// (通用 / SOVH 的 DCR 选择 / XJTN / NORNENIA / WH_LT_Auto)
    /// </summary>
    public partial class AutoLineConfigJudgResult
    {
        private DataGridViewNF dataGridViewJudgCndNORNENIA;
        private DataGridViewComboBoxColumn norneniaColParam;
        private DataGridViewComboBoxColumn norneniaColValue1;
        private DataGridViewTextBoxColumn norneniaColValue2;
        private DataGridViewComboBoxColumn norneniaColValue3;
        private DataGridViewTextBoxColumn norneniaColValue4;

        /// <summary>
        /// 下限/上限的比较符
        /// </summary>
        private static readonly object[] MinOperators = { "", ">", ">=" };
        /// <summary>
        /// The empty entry lets a bound be cleared; the row check treats an empty operator as no
        /// limit on that side.
        /// </summary>
        private static readonly object[] MaxOperators = { "", "<", "<=" };

        private static DataGridViewNF NewGrid(string name, ContextMenuStrip menu)
        {
            return new DataGridViewNF
            {
                Name = name,
                Dock = DockStyle.Fill,
                ContextMenuStrip = menu,
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                RowHeadersWidth = 30,
            };
        }

        /// <summary>
        /// The column name also serves as its header text, and sorting is disabled so rows stay in
        /// the order entered.
        /// </summary>
        private static T NewCol<T>(string name) where T : DataGridViewColumn, new()
        {
            return new T { Name = name, HeaderText = name, SortMode = DataGridViewColumnSortMode.NotSortable };
        }

        private static DataGridViewComboBoxColumn NewOperatorCol(string name, object[] operators)
        {
            DataGridViewComboBoxColumn col = NewCol<DataGridViewComboBoxColumn>(name);
            col.Items.AddRange(operators);
            return col;
        }

        /// <summary>
        /// The NORNENIA grid reuses the XJTN DataError handler and has no CurrentCellChanged or
        /// EditingControlShowing handler of its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.ToolStripMenuItemDelete = new ToolStripMenuItem { Name = "ToolStripMenuItemDelete" };
            this.contextMenuStrip1.Items.Add(this.ToolStripMenuItemDelete);
            this.ToolStripMenuItemDelete.Click += this.ToolStripMenuItemDelete_Click;

            // 执行自动判定 + 自定义结果
            this.grpPerformAutoJudg = new GroupBoxExBorder { Name = "grpPerformAutoJudg", Dock = DockStyle.Top, Height = 180 };
            this.chkPerformAutoJudg = new CheckBox { Name = "chkPerformAutoJudg", Dock = DockStyle.Top, AutoSize = true };
            this.chkPerformAutoJudg.CheckedChanged += this.chkPerformAutoJudg_CheckedChanged;
            this.dataGridViewCustomResults = NewGrid("dataGridViewCustomResults", null);
            this.dataGridViewCustomResults.AllowUserToAddRows = false;
            this.colCustomType = NewCol<DataGridViewTextBoxColumn>("colCustomType");
            this.colCustomType.ReadOnly = true;
            this.colCustomValue = NewCol<DataGridViewTextBoxColumn>("colCustomValue");
            this.dataGridViewCustomResults.Columns.AddRange(new DataGridViewColumn[] { this.colCustomType, this.colCustomValue });
            this.dataGridViewCustomResults.CellValidating += this.dataGridViewCustomResults_CellValidating;
            this.grpPerformAutoJudg.Controls.Add(this.dataGridViewCustomResults);
            this.grpPerformAutoJudg.Controls.Add(this.chkPerformAutoJudg);

            // 通用判定条件
            this.dataGridViewJudgCnd = NewGrid("dataGridViewJudgCnd", this.contextMenuStrip1);
            this.ColParam = NewCol<DataGridViewComboBoxColumn>("ColParam");
            this.ColValue1 = NewCol<DataGridViewTextBoxColumn>("ColValue1");
            this.ColValue2 = NewCol<DataGridViewTextBoxColumn>("ColValue2");
            this.ColValue3 = NewCol<DataGridViewTextBoxColumn>("ColValue3");
            this.ColValue4 = NewCol<DataGridViewComboBoxColumn>("ColValue4");
            this.dataGridViewJudgCnd.Columns.AddRange(new DataGridViewColumn[] { this.ColParam, this.ColValue1, this.ColValue2, this.ColValue3, this.ColValue4 });
            this.dataGridViewJudgCnd.CellValidating += this.dataGridViewJudgCnd_CellValidating;
            this.dataGridViewJudgCnd.CurrentCellChanged += this.dataGridViewJudgCnd_CurrentCellChanged;
            this.dataGridViewJudgCnd.DataError += this.dataGridViewJudgCnd_DataError;
            this.dataGridViewJudgCnd.EditingControlShowing += this.dataGridViewJudgCnd_EditingControlShowing;

            // SOVH: DCR 档位选择
            this.dataGridViewDcrJudgCndSelect = NewGrid("dataGridViewDcrJudgCndSelect", null);
            this.dataGridViewDcrJudgCndSelect.AllowUserToAddRows = false;
            this.dataGridViewDcrJudgCndSelect.Visible = false;
            this.ColCheck = NewCol<DataGridViewCheckBoxColumn>("ColCheck");
            this.ColType = NewCol<DataGridViewTextBoxColumn>("ColType");
            this.ColType.ReadOnly = true;
            this.ColDcrMin = NewCol<DataGridViewTextBoxColumn>("ColDcrMin");
            this.ColDcrMax = NewCol<DataGridViewTextBoxColumn>("ColDcrMax");
            this.dataGridViewDcrJudgCndSelect.Columns.AddRange(new DataGridViewColumn[] { this.ColCheck, this.ColType, this.ColDcrMin, this.ColDcrMax });
            this.dataGridViewDcrJudgCndSelect.CellContentClick += this.dataGridViewDcrJudgCndSelect_CellContentClick;
            this.dataGridViewDcrJudgCndSelect.CellPainting += this.dataGridViewDcrJudgCndSelect_CellPainting;

            // XJTN: 参数 / 下限比较符 / 下限 / 上限比较符 / 上限
            this.dataGridViewJudgCndXJTN = NewGrid("dataGridViewJudgCndXJTN", this.contextMenuStrip1);
            this.dataGridViewJudgCndXJTN.Visible = false;
            this.xjtnColParam = NewCol<DataGridViewComboBoxColumn>("xjtnColParam");
            this.xjtnColValue1 = NewOperatorCol("xjtnColValue1", MinOperators);
            this.xjtnColValue2 = NewCol<DataGridViewTextBoxColumn>("xjtnColValue2");
            this.xjtnColValue3 = NewOperatorCol("xjtnColValue3", MaxOperators);
            this.xjtnColValue4 = NewCol<DataGridViewTextBoxColumn>("xjtnColValue4");
            this.dataGridViewJudgCndXJTN.Columns.AddRange(new DataGridViewColumn[] { this.xjtnColParam, this.xjtnColValue1, this.xjtnColValue2, this.xjtnColValue3, this.xjtnColValue4 });
            this.dataGridViewJudgCndXJTN.CurrentCellChanged += this.dataGridViewJudgCndXJTN_CurrentCellChanged;
            this.dataGridViewJudgCndXJTN.DataError += this.dataGridViewJudgCndXJTN_DataError;
            this.dataGridViewJudgCndXJTN.EditingControlShowing += this.dataGridViewJudgCndXJTN_EditingControlShowing;

            // NORNENIA: 与 XJTN 相同的列
            this.dataGridViewJudgCndNORNENIA = NewGrid("dataGridViewJudgCndNORNENIA", this.contextMenuStrip1);
            this.dataGridViewJudgCndNORNENIA.Visible = false;
            this.norneniaColParam = NewCol<DataGridViewComboBoxColumn>("norneniaColParam");
            this.norneniaColValue1 = NewOperatorCol("norneniaColValue1", MinOperators);
            this.norneniaColValue2 = NewCol<DataGridViewTextBoxColumn>("norneniaColValue2");
            this.norneniaColValue3 = NewOperatorCol("norneniaColValue3", MaxOperators);
            this.norneniaColValue4 = NewCol<DataGridViewTextBoxColumn>("norneniaColValue4");
            this.dataGridViewJudgCndNORNENIA.Columns.AddRange(new DataGridViewColumn[] { this.norneniaColParam, this.norneniaColValue1, this.norneniaColValue2, this.norneniaColValue3, this.norneniaColValue4 });
            this.dataGridViewJudgCndNORNENIA.CellValidating += this.dataGridViewJudgCndNORNENIA_CellValidating;
            this.dataGridViewJudgCndNORNENIA.DataError += this.dataGridViewJudgCndXJTN_DataError;

            // WH_LT_Auto: 测试类型 / 参数 / MES名 / 工步 / 是否判定 / 上限 / 下限
            this.dataGridViewJudgCndWH_LT_Auto = NewGrid("dataGridViewJudgCndWH_LT_Auto", this.contextMenuStrip1);
            this.dataGridViewJudgCndWH_LT_Auto.Visible = false;
            this.colTestType = NewCol<DataGridViewComboBoxColumn>("colTestType");
            this.colWH_LT_AutoParam = NewCol<DataGridViewComboBoxColumn>("colWH_LT_AutoParam");
            this.colMesNameWH_LT_Auto = NewCol<DataGridViewLimitTextBoxColumn>("colMesNameWH_LT_Auto");
            this.colStepWH_LT_Auto = NewCol<DataGridViewLimitTextBoxColumn>("colStepWH_LT_Auto");
            this.colIsJudgWH_LT_Auto = NewCol<DataGridViewComboBoxColumn>("colIsJudgWH_LT_Auto");
            this.collimitMaxWH_LT_Auto = NewCol<DataGridViewLimitTextBoxColumn>("collimitMaxWH_LT_Auto");
            this.collimitMinWH_LT_Auto = NewCol<DataGridViewLimitTextBoxColumn>("collimitMinWH_LT_Auto");
            this.dataGridViewJudgCndWH_LT_Auto.Columns.AddRange(new DataGridViewColumn[] { this.colTestType, this.colWH_LT_AutoParam, this.colMesNameWH_LT_Auto, this.colStepWH_LT_Auto, this.colIsJudgWH_LT_Auto, this.collimitMaxWH_LT_Auto, this.collimitMinWH_LT_Auto });
            this.dataGridViewJudgCndWH_LT_Auto.CurrentCellChanged += this.dataGridViewJudgCndWH_LT_Auto_CurrentCellChanged;
            this.dataGridViewJudgCndWH_LT_Auto.EditingControlShowing += this.dataGridViewJudgCndWH_LT_Auto_EditingControlShowing;

            this.FormBorderStyle = FormBorderStyle.None;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Name = "AutoLineConfigJudgResult";
            // Fill 的表先加入, 停靠在顶部的分组框后加入
            this.Controls.Add(this.dataGridViewJudgCnd);
            this.Controls.Add(this.dataGridViewDcrJudgCndSelect);
            this.Controls.Add(this.dataGridViewJudgCndXJTN);
            this.Controls.Add(this.dataGridViewJudgCndNORNENIA);
            this.Controls.Add(this.dataGridViewJudgCndWH_LT_Auto);
            this.Controls.Add(this.grpPerformAutoJudg);
        }
    }
}
