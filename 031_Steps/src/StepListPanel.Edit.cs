/*
 * Shows the editing side of the step list: limit and cutoff cells are written back into the step
 * behind each row, and a context menu reports insert, delete, copy, paste and clear to the owner.
 * SetStepLimit loads the steps, rebuilds the grid through InitListHead and attaches the menu and
 * the cell-edit handler. When a cell edit ends, Grid_CellEndEdit writes the text into the matching
 * StepLimitItem field, sets IsStepChanged and raises ValueChanged. Menu commands only report the
 * chosen command and the selected row indexes through MenuItemClicked, so the owner changes the
 * list and calls SetStepLimit again. Copied steps are kept through SetCopyStepData and
 * GetCopyStepData, and paste is enabled only while that list is not empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource.Resource;

namespace Steps
{
    /// <summary>
    /// 工步列表右键菜单的操作
    /// </summary>
    public delegate void EventMenuItemClickHandle(object sender, MenuItemClickEventArgs e);

    /// <summary>
    /// Built by RaiseMenu from SelectedIndexes, so ListStepIndex is ascending with no duplicates,
    /// and for insert it is never empty.
    /// </summary>
    public class MenuItemClickEventArgs : EventArgs
    {
        /// <summary>
        /// 清空、插入、删除、复制、粘贴(pause)
        /// </summary>
        public enum type
        {
            clear,
            insert,
            delete,
            copy,
            /// <summary>
            /// Raised by the paste menu item.
            /// </summary>
            pause,
        }

        public MenuItemClickEventArgs(type t, List<int> listStepIndex)
        {
            this.t = t;
            ListStepIndex = listStepIndex;
        }

        public type t { get; private set; }

        /// <summary>
        /// 选中行的下标(从 0 起, 升序)
        /// </summary>
        public List<int> ListStepIndex { get; private set; }
    }

    /// <summary>
    /// 工步编辑器里的编辑: 限制/截止条件单元格可改(改后写回工步并发 ValueChanged), 右键菜单发 MenuItemClicked,
    /// 复制的工步留在本面板里供粘贴
    /// </summary>
    public partial class StepListPanel
    {
        /// <summary>
        /// Field names of StepLimitItem in grid column order: column 2 maps to index 0, and so on
        /// up to column 9 (jump step). The order must match the column list in InitListHead, or
        /// edits land in the wrong field.
        /// </summary>
        private static readonly string[] LimitFields = { "limitCurr", "limitVolt", "limitTime", "cutoffCurr", "cutoffVolt", "limitCap", "cycleCount", "jumpStepID" };

        private List<float> _listStepRange = new List<float>();
        /// <summary>
        /// Holds the same list object that the owner passes in, and paste is enabled only while it
        /// has items.
        /// </summary>
        private List<StepItem> _listCopyStep = new List<StepItem>();
        private ContextMenuStrip _menu;
        private ToolStripMenuItem _menuInsert, _menuDelete, _menuCopy, _menuPaste, _menuClear, _menuType;

        /// <summary>
        /// 单元格改过
        /// </summary>
        public event EventHandler ValueChanged;

        /// <summary>
        /// Reports the command only; the panel does not change the steps itself.
        /// </summary>
        public event EventMenuItemClickHandle MenuItemClicked;

        /// <summary>
        /// 电阻档位量程
        /// </summary>
        public void ListStepRange(List<float> listStepRange)
        {
            _listStepRange = listStepRange ?? new List<float>();
        }

        public void RefreshLanguage()
        {
            // The menu is created first, so the item fields are never null here. The grid is
            // rebuilt only if it already has columns, so that the headers pick up the new
            // language.
            EnsureMenu();
            _menuInsert.Text = Resource.add;
            _menuDelete.Text = Resource.delete;
            _menuCopy.Text = Resource.copy;
            _menuPaste.Text = Resource.paste;
            _menuClear.Text = Resource.clearAll;
            _menuType.Text = Resource.stepType;
            if (_grid.Columns.Count > 0)
            {
                InitListHead();
            }
        }

        /// <summary>
        /// 按 StepList 重建行, 并按 bRefresh 选中原来选中的行
        /// </summary>
        public void SetStepLimit(List<StepItem> listStep, bool bKeepSelect, bool bRefreshWhenCapRateChanged)
        {
            // The selection is read before the rebuild, because InitListHead clears every row.
            List<int> select = bKeepSelect ? SelectedIndexes() : new List<int>();
            StepList = listStep;
            // Runs before InitListHead, so the menu and the edit handler are already attached when
            // the rows appear.
            EnsureEdit();
            InitListHead();
            // Step number and type are shown, not typed in.
            for (int i = 0; i < 2 && i < _grid.Columns.Count; i++)
            {
                _grid.Columns[i].ReadOnly = true;
            }
            AddSelectedRow(select);
        }

        /// <summary>
        /// 当前的工步(单元格里的改动已写回)
        /// </summary>
        public List<StepItem> GetStepLimit()
        {
            // Ending the edit fires Grid_CellEndEdit, so text still being typed is in the steps
            // before they are returned.
            dataGridView1LoseFouse();
            // A new list holding the same StepItem objects, so adding or removing entries does not
            // change the panel's list.
            return new List<StepItem>(StepList);
        }

        /// <summary>
        /// 结束正在编辑的单元格, 使改动写回工步
        /// </summary>
        public void dataGridView1LoseFouse()
        {
            if (_grid.IsCurrentCellInEditMode)
            {
                _grid.EndEdit();
            }
        }

        public void AddSelectedRow(List<int> listIndex)
        {
            _grid.ClearSelection();
            // A null list only clears the selection, and indexes outside the rows are skipped.
            foreach (int i in listIndex ?? new List<int>())
            {
                if (i >= 0 && i < _grid.Rows.Count)
                {
                    _grid.Rows[i].Selected = true;
                }
            }
        }

        public void SetCopyStepData(List<StepItem> listStep)
        {
            _listCopyStep = listStep ?? new List<StepItem>();
        }

        public List<StepItem> GetCopyStepData()
        {
            return _listCopyStep;
        }

        /// <summary>
        /// 倍率 = 电流 / 容量倍率基准(MultCap); 任一不是数或基准为 0 时为空
        /// </summary>
        public string GetRate(string strCurr)
        {
            double curr, cap;
            // Both values are parsed with the invariant culture, so a decimal comma fails; for
            // example, a current of "2" with a MultCap of "4" gives "0.5".
            if (!double.TryParse(strCurr, NumberStyles.Float, CultureInfo.InvariantCulture, out curr)
                || !double.TryParse(MultCap, NumberStyles.Float, CultureInfo.InvariantCulture, out cap) || cap == 0)
            {
                return string.Empty;
            }
            return (curr / cap).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 行底色: 当前工步绿色, 其余默认; 从第 nStart 行起
        /// </summary>
        public void InitStepBackgroundColor(int nStart)
        {
            for (int i = Math.Max(0, nStart); i < _grid.Rows.Count; i++)
            {
                StepItem item = _grid.Rows[i].Tag as StepItem;
                // When CurrStepID is 0 no row matches, so the loop only resets colours.
                bool curr = item != null && CurrStepID > 0 && item.StepID == CurrStepID;
                // Rows that are not current get the grid default colour, which clears an old
                // highlight.
                _grid.Rows[i].DefaultCellStyle.BackColor = curr ? System.Drawing.Color.LightGreen : _grid.DefaultCellStyle.BackColor;
            }
        }

        private List<int> SelectedIndexes()
        {
            // Cell and row selections are merged, header indexes (-1) are dropped, and the result
            // is deduplicated and sorted to match the ListStepIndex contract.
            return _grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex)
                .Concat(_grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index))
                .Where(i => i >= 0).Distinct().OrderBy(i => i).ToList();
        }

        private void EnsureEdit()
        {
            EnsureMenu();
            // Removing the handler before adding it keeps a single subscription, however often
            // SetStepLimit is called.
            _grid.CellEndEdit -= Grid_CellEndEdit;
            _grid.CellEndEdit += Grid_CellEndEdit;
        }

        private void EnsureMenu()
        {
            // The menu is built once; the Opening handler refreshes its state each time it opens.
            if (_menu != null)
            {
                return;
            }
            _menu = new ContextMenuStrip();
            _menuInsert = new ToolStripMenuItem(Resource.add, null, (s, e) => RaiseMenu(MenuItemClickEventArgs.type.insert));
            _menuDelete = new ToolStripMenuItem(Resource.delete, null, (s, e) => RaiseMenu(MenuItemClickEventArgs.type.delete));
            _menuCopy = new ToolStripMenuItem(Resource.copy, null, (s, e) => RaiseMenu(MenuItemClickEventArgs.type.copy));
            _menuPaste = new ToolStripMenuItem(Resource.paste, null, (s, e) => RaiseMenu(MenuItemClickEventArgs.type.pause));
            _menuClear = new ToolStripMenuItem(Resource.clearAll, null, (s, e) => RaiseMenu(MenuItemClickEventArgs.type.clear));
            _menuType = new ToolStripMenuItem(Resource.stepType);
            _menu.Items.AddRange(new ToolStripItem[] { _menuType, _menuInsert, _menuDelete, _menuCopy, _menuPaste, _menuClear });
            _menu.Opening += (s, e) =>
            {
                // In a jump window or a read-only panel every item is disabled; insert, delete,
                // copy and clear need no selection.
                bool edit = EnableEdit && !IsJumpWnd;
                foreach (ToolStripItem item in _menu.Items) item.Enabled = edit;
                _menuPaste.Enabled = edit && _listCopyStep.Count > 0;
                // 工步类型: 系统设置里的工步类型, 选中的行改成所点的类型
                _menuType.DropDownItems.Clear();
                // The step-type list comes from the system settings when it has entries, and
                // otherwise from StepType.DefaultStepType.
                List<StepType.type> types = _sysConfig != null && _sysConfig.sysSet.ListStepType.Count > 0 ? _sysConfig.sysSet.ListStepType : StepType.DefaultStepType;
                foreach (StepType.type t in types)
                {
                    // Each submenu handler captures its own copy of the type.
                    StepType.type type = t;
                    _menuType.DropDownItems.Add(StepType.Text(type), null, (o, a) => SetSelectedStepType(type));
                }
                // The type submenu is enabled only when rows are selected, because it changes
                // exactly those rows.
                _menuType.Enabled = edit && SelectedIndexes().Count > 0;
            };
            _grid.ContextMenuStrip = _menu;
        }

        private void SetSelectedStepType(StepType.type t)
        {
            // Ends a pending cell edit first, so its text is written back before the grid is
            // rebuilt.
            dataGridView1LoseFouse();
            List<int> select = SelectedIndexes();
            foreach (int i in select)
            {
                // Row index equals list index because InitListHead adds rows in list order.
                _stepList[i].StepTypee = t;
            }
            // Rebuilding shows the new type text, and the selection is then restored.
            InitListHead();
            AddSelectedRow(select);
            IsStepChanged = true;
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }

        private void RaiseMenu(MenuItemClickEventArgs.type t)
        {
            dataGridView1LoseFouse();
            List<int> select = SelectedIndexes();
            // Insert with no selection (or an empty list) adds at the end.
            if (t == MenuItemClickEventArgs.type.insert && select.Count == 0)
            {
                // With 5 steps and nothing selected the index is 4; with no steps it is 0.
                select.Add(Math.Max(0, _stepList.Count - 1));
            }
            if (MenuItemClicked != null)
            {
                MenuItemClicked(this, new MenuItemClickEventArgs(t, select));
            }
        }

        /// <summary>
        /// 限制/截止条件列(第 3 列起)的文本写回行的工步
        /// </summary>
        private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Column 4 (time) gives field 2, "limitTime". Columns 0 and 1 give a negative value
            // and are ignored.
            int field = e.ColumnIndex - 2;
            if (e.RowIndex < 0 || field < 0 || field >= LimitFields.Length)
            {
                return;
            }
            StepItem item = _grid.Rows[e.RowIndex].Tag as StepItem;
            if (item == null)
            {
                return;
            }
            if (item.Limit == null)
            {
                item.Limit = new StepLimitItem();
            }
            // Convert.ToString turns a null cell value into an empty string.
            string cellValue = Convert.ToString(_grid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) ?? string.Empty;
            if (LimitFields[field] == "limitTime")
            {
                // The time is stored in base units, so the displayed value is converted back
                // before the comparison.
                cellValue = TimeCell(cellValue, true);
            }
            System.Reflection.FieldInfo fi = typeof(StepLimitItem).GetField(LimitFields[field]);
            // If the text is unchanged, nothing is written and IsStepChanged and ValueChanged are
            // left alone.
            if (fi == null || (string)fi.GetValue(item.Limit) == cellValue)
            {
                return;
            }
            fi.SetValue(item.Limit, cellValue);
            IsStepChanged = true;
            if (ValueChanged != null)
            {
                ValueChanged(this, EventArgs.Empty);
            }
        }
    }
}
