/*
 * Shows one step per grid row, with its number, type and limit/cutoff columns, and highlights the
 * current step. Each row's Tag holds its StepItem, and other code finds a row's step through it.
 * InitListHead builds the columns and rows from StepList and renumbers the steps by position.
 * Selecting a row raises CurrentRowChanged with that step's number. Double-clicking a step that
 * has sub-steps passes them to the ISubStep parent; if that returns OK, the result is stored back
 * unless this is a jump window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// 工步列表里选中的行变了
    /// </summary>
    public delegate void EventCurrentRowChangedHandle(object sender, CurrentRowChangedEventArgs e);

    public class CurrentRowChangedEventArgs : EventArgs
    {
        public CurrentRowChangedEventArgs(int stepID)
        {
            StepID = stepID;
        }

        /// <summary>
        /// 选中行的工步号
        /// </summary>
        public int StepID { get; private set; }
    }

    /// <summary>
    /// 工步列表: 每行一个工步(工步号、类型、限制/截止条件、跳转), 当前工步高亮;
    /// 选中行变化时发 CurrentRowChanged; 双击有子工步的行由父窗口(ISubStep)打开子工步
    /// </summary>
    public partial class StepListPanel : UserControl
    {
        /// <summary>
        /// Shared with the editing half of this class, which hooks its menu and cell-edit handler
        /// onto the same grid.
        /// </summary>
        private readonly DataGridView _grid = new DataGridView();
        private List<StepItem> _stepList = new List<StepItem>();
        private ISubStep _parent;
        private SysConfigParam _sysConfig;
        private Grouping _cusVarGroup;

        public event EventCurrentRowChangedHandle CurrentRowChanged;

        public StepListPanel()
        {
            _grid.Dock = DockStyle.Fill;
            // Rows come only from InitListHead, so grid rows and list entries stay in the same
            // order.
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.AllowUserToResizeRows = false;
            _grid.RowHeadersVisible = false;
            // One whole row is selected at a time, so SelectedRows[0] is the row the user picked.
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.MultiSelect = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.BackgroundColor = SystemColors.Window;
            _grid.SelectionChanged += Grid_SelectionChanged;
            _grid.CellDoubleClick += Grid_CellDoubleClick;
            Controls.Add(_grid);
        }

        /// <summary>
        /// 跳转窗口里使用(只选择, 不编辑)
        /// </summary>
        public bool IsJumpWnd { get; set; }

        public float CurrRange { get; set; }

        public DevType.type DeviceType { get; set; }

        /// <summary>
        /// 高亮的当前工步号(0 为不高亮)
        /// </summary>
        public int CurrStepID { get; set; }

        public Step.RateType RateType { get; set; }

        public string MultCap { get; set; }

        public string SpecificCap { get; set; }

        public string BatteryMass { get; set; }

        public int VoltRange { get; set; }

        public bool HaveAux { get; set; }

        public int AuxVoltRange { get; set; }

        public int AuxTempRange { get; set; }

        public Channel CurrChl { get; set; }

        public Device StartDev { get; set; }

        /// <summary>
        /// 在工步编辑器(BuildTest)里使用
        /// </summary>
        public bool IsBuildTest { get; set; }

        /// <summary>
        /// 子工步窗口及其层数(0 为主工步)
        /// </summary>
        public bool IsSubStepWnd { get; set; }

        public int SubStepLevel { get; set; }

        /// <summary>
        /// 工步被改过
        /// </summary>
        public bool IsStepChanged { get; set; }

        /// <summary>
        /// 可编辑; SetUnEnable 之后为 false
        /// </summary>
        public bool EnableEdit
        {
            // Reflects the grid's own ReadOnly flag, so setting it affects every cell.
            get { return !_grid.ReadOnly; }
            set { _grid.ReadOnly = !value; }
        }

        public List<StepItem> StepList
        {
            get { return _stepList; }
            // A null assignment becomes an empty list, so other members never need a null check.
            set { _stepList = value ?? new List<StepItem>(); }
        }

        public void SysConfig(SysConfigParam sysConfig)
        {
            _sysConfig = sysConfig;
        }

        /// <summary>
        /// 时间列: 工步里是基本单位(ms), 表格里是系统的时间单位(也可输入 时:分:秒)
        /// </summary>
        private string TimeCell(string value, bool bToBase)
        {
            // Blank text is returned as it is, with no unit conversion.
            if (string.IsNullOrWhiteSpace(value))
            {
                return value;
            }
            // Without a system configuration, a default SystemUnit does the conversion.
            SystemUnit sysUnit = _sysConfig != null ? _sysConfig.SysUnit : new SystemUnit();
            return bToBase ? sysUnit.ToBaseValueStr(value, Unit.type.Time) : sysUnit.ToDisplayValueStr(value, Unit.type.Time);
        }

        /// <summary>
        /// 打开子工步的窗口
        /// </summary>
        public void ParentWnd(ISubStep parent)
        {
            _parent = parent;
        }

        /// <summary>
        /// 只读
        /// </summary>
        public void SetUnEnable()
        {
            EnableEdit = false;
            // Stops clicks and key presses from opening a cell editor, on top of the ReadOnly
            // flag.
            _grid.EditMode = DataGridViewEditMode.EditProgrammatically;
        }

        /// <summary>
        /// 按 StepList 建列和行
        /// </summary>
        public void InitListHead()
        {
            // Detached while rows are cleared and re-added, so the rebuild raises no
            // CurrentRowChanged; it is attached again at the end.
            _grid.SelectionChanged -= Grid_SelectionChanged;
            _grid.Rows.Clear();
            _grid.Columns.Clear();
            foreach (string head in new[] { Resource.stepID, Resource.stepType, Resource.curr, Resource.volt, Resource.time,
                                            Resource.cutoffCurr, Resource.cutoffVolt, Resource.cap, Resource.cycleCount, Resource.jumpStep })
            {
                int n = _grid.Columns.Add(head, head);
                _grid.Columns[n].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            foreach (StepItem item in _stepList)
            {
                // 工步号是工步在列表里的位置(从 1 起)
                item.StepID = _stepList.IndexOf(item) + 1;
                // A step without limits shows empty cells; the temporary StepLimitItem is not
                // stored on the step.
                StepLimitItem limit = item.Limit ?? new StepLimitItem();
                string type = StepType.Text(item.StepTypee);
                // The " ..." suffix marks a row that can be double-clicked to open its sub-steps.
                if (item.SubStep != null && item.SubStep.ListStep.Count > 0)
                {
                    type += " ...";
                }
                // Values go in the column order that LimitFields relies on; time is converted from
                // base units to display units.
                int row = _grid.Rows.Add(item.StepID, type, limit.limitCurr, limit.limitVolt, TimeCell(limit.limitTime, false),
                                         limit.cutoffCurr, limit.cutoffVolt, limit.limitCap, limit.cycleCount, limit.jumpStepID);
                _grid.Rows[row].Tag = item;
                if (CurrStepID > 0 && item.StepID == CurrStepID)
                {
                    _grid.Rows[row].DefaultCellStyle.BackColor = Color.LightGreen;
                }
            }
            _grid.SelectionChanged += Grid_SelectionChanged;
        }

        public void ClearSelect()
        {
            _grid.ClearSelection();
        }

        /// <summary>
        /// 条件里引用的 DBC 信号、自定义变量、SMBUS 数据随工步保存; 列表只显示工步本身
        /// </summary>
        public void SetListDbc(List<DBC> listDbc)
        {
        }

        public void SetCustomVarGroup(Grouping group)
        {
            _cusVarGroup = group;
        }

        /// <summary>
        /// 随工步载入的自定义变量(SetCustomVarGroup 给的)
        /// </summary>
        public Grouping CustomVarGroup
        {
            get { return _cusVarGroup; }
        }

        public void SetSmbus(SMBUS smbus)
        {
        }

        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            // Nothing is raised when nobody listens or when the selection was cleared.
            if (_grid.SelectedRows.Count == 0 || CurrentRowChanged == null)
            {
                return;
            }
            // Rows without a StepItem tag are ignored.
            StepItem item = _grid.SelectedRows[0].Tag as StepItem;
            if (item != null)
            {
                CurrentRowChanged(this, new CurrentRowChangedEventArgs(item.StepID));
            }
        }

        private void Grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header (row -1), or with no parent window set, does nothing.
            if (e.RowIndex < 0 || _parent == null)
            {
                return;
            }
            StepItem item = _grid.Rows[e.RowIndex].Tag as StepItem;
            if (item == null || item.SubStep == null || item.SubStep.ListStep.Count == 0)
            {
                return;
            }
            Step subStep = item.SubStep;
            // The sub-step is passed by reference, and the returned one replaces the old one only
            // on OK and outside a jump window.
            if (_parent.OnSubStep(ref subStep, item.StepID) == DialogResult.OK && !IsJumpWnd)
            {
                item.SubStep = subStep;
            }
        }
    }
}
