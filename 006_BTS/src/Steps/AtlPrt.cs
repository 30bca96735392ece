using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;

namespace Steps
{
    /// <summary>
    /// 高级保护编辑(嵌在 AtlPrtWnd 中): 一页普通保护, 复测时再一页复测保护.
    /// 每页一张表: 每行一个保护参数(保护段.参数), 两列为成组保护和容量保护的值; 空为不设, 其余须为数值
    /// </summary>
    public class AtlPrt : Form
    {
        private readonly TabControl _tab = new TabControl();
        private readonly Dictionary<bool, DataGridView> _grids = new Dictionary<bool, DataGridView>();
        private List<ComEnumerate.advProDisaPerm> _listPermission = new List<ComEnumerate.advProDisaPerm>();
        private bool _formOnly;

        private static readonly List<FieldInfo> Sections = typeof(StepAtlPrtItem).GetFields().Where(f => f.FieldType == typeof(AtlPrtWhole)).ToList();
        private static readonly List<FieldInfo> Params = typeof(AtlPrtWhole).GetFields().Where(f => f.FieldType == typeof(string)).ToList();

        /// <summary>
        /// 切换了页(0 普通保护, 1 复测保护)
        /// </summary>
        public event Action<int> PrtTabSelectChanged;

        /// <summary>成组保护适用的流程</summary>
        public List<string> ListFormFlows { get; } = new List<string>();

        /// <summary>容量保护适用的流程</summary>
        public List<string> ListCapFlows { get; } = new List<string>();

        public AtlPrt()
        {
            FormBorderStyle = FormBorderStyle.None;
            _tab.Dock = DockStyle.Fill;
            _tab.SelectedIndexChanged += delegate
            {
                Action<int> handler = PrtTabSelectChanged;
                if (handler != null)
                {
                    handler(_tab.SelectedIndex);
                }
            };
            Controls.Add(_tab);
        }

        /// <summary>
        /// 复测是否用单独的复测保护: 自动线启动方式且配置了复测用复测保护
        /// </summary>
        public static bool IsSetRetestPrt(SystemSet.StartMode startMode, bool bRetestUseRetestPrt)
        {
            return bRetestUseRetestPrt && SystemSet.IsAutoLineStartMode(startMode);
        }

        /// <summary>
        /// 建页: 普通保护页, bRetest 时加复测保护页. bFormOnly(预化成按成组处理)时只编辑成组保护;
        /// listPermission 中的部分只读
        /// </summary>
        public void InitFlows(SystemSet.StartMode startMode, bool bFormOnly, List<ComEnumerate.advProDisaPerm> listPermission, bool bRetest)
        {
            _formOnly = bFormOnly;
            _listPermission = listPermission ?? new List<ComEnumerate.advProDisaPerm>();
            _tab.TabPages.Clear();
            _grids.Clear();
            AddPage(false, Common.Resource.Resource.highPrt);
            if (bRetest)
            {
                AddPage(true, Common.Resource.Resource.highPrt + " (R)");
            }
        }

        private void AddPage(bool bRetest, string title)
        {
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.Columns.Add("param", string.Empty);
            grid.Columns.Add("form", "Form");
            grid.Columns.Add("cap", "Cap");
            grid.Columns[0].ReadOnly = true;
            grid.Columns[0].Width = 260;
            grid.Columns[1].ReadOnly = _listPermission.Contains(ComEnumerate.advProDisaPerm.notCapFrmPrt);
            grid.Columns[2].ReadOnly = _listPermission.Contains(ComEnumerate.advProDisaPerm.notCapPrt);
            grid.Columns[2].Visible = !_formOnly;
            foreach (FieldInfo s in Sections)
            {
                foreach (FieldInfo p in Params)
                {
                    grid.Rows.Add(s.Name + "." + p.Name, string.Empty, string.Empty);
                }
            }
            TabPage page = new TabPage(title);
            page.Controls.Add(grid);
            _tab.TabPages.Add(page);
            _grids[bRetest] = grid;
        }

        /// <summary>
        /// 把两项保护填入页中(null 为不设)
        /// </summary>
        public bool SetPrt(StepAtlPrt formPrt, StepAtlPrt capPrt, bool bRetest)
        {
            DataGridView grid;
            if (!_grids.TryGetValue(bRetest, out grid))
            {
                return false;
            }
            Fill(grid, 1, formPrt);
            Fill(grid, 2, capPrt);
            return true;
        }

        private static void Fill(DataGridView grid, int col, StepAtlPrt prt)
        {
            int row = 0;
            foreach (FieldInfo s in Sections)
            {
                AtlPrtWhole section = prt != null && prt.Atl != null ? (AtlPrtWhole)s.GetValue(prt.Atl) : null;
                foreach (FieldInfo p in Params)
                {
                    grid.Rows[row++].Cells[col].Value = section != null ? (string)p.GetValue(section) ?? string.Empty : string.Empty;
                }
            }
        }

        /// <summary>
        /// 取页中的两项保护; 有不是数值的参数时提示并返回 false
        /// </summary>
        public bool GetPrt(out StepAtlPrt formPrt, out StepAtlPrt capPrt, bool bRetest)
        {
            formPrt = null;
            capPrt = null;
            DataGridView grid;
            if (!_grids.TryGetValue(bRetest, out grid))
            {
                return false;
            }
            grid.EndEdit();
            return Read(grid, 1, ListFormFlows, out formPrt) && Read(grid, 2, ListCapFlows, out capPrt);
        }

        private static bool Read(DataGridView grid, int col, List<string> flows, out StepAtlPrt prt)
        {
            prt = new StepAtlPrt { Atl = new StepAtlPrtItem(), ListFlow = new List<string>(flows) };
            int row = 0;
            foreach (FieldInfo s in Sections)
            {
                AtlPrtWhole section = null;
                foreach (FieldInfo p in Params)
                {
                    DataGridViewRow r = grid.Rows[row++];
                    string value = Convert.ToString(r.Cells[col].Value).Trim();
                    if (value.Length == 0)
                    {
                        continue;
                    }
                    double d;
                    if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
                    {
                        grid.CurrentCell = r.Cells[col];
                        MessageBox.Show(string.Format("{0}: {1}", r.Cells[0].Value, value));
                        return false;
                    }
                    if (section == null)
                    {
                        section = new AtlPrtWhole();
                        s.SetValue(prt.Atl, section);
                    }
                    p.SetValue(section, value);
                }
            }
            return true;
        }
    }
}
