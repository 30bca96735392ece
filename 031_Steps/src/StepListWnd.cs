/*
 * Shows a plain, borderless step list with two columns, step number and step, and one row per
 * object passed to SetStep. Selecting a row raises CurrentRowChanged with the row's position plus
 * one as the step number.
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
    /// 9 系列的工步列表(可嵌入别的窗口: TopLevel = false): 每行一个工步, 工步号从 1 起;
    /// 选中行变化时发 CurrentRowChanged
    /// </summary>
    public class StepListWnd : Form
    {
        private readonly DataGridView _grid = new DataGridView();
        private readonly SysConfigParam _sysConfig;

        public event EventCurrentRowChangedHandle CurrentRowChanged;

        public StepListWnd(SysConfigParam sysConfig)
        {
            _sysConfig = sysConfig;
            FormBorderStyle = FormBorderStyle.None;
            _grid.Dock = DockStyle.Fill;
            _grid.AllowUserToAddRows = false;
            _grid.AllowUserToDeleteRows = false;
            _grid.RowHeadersVisible = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.MultiSelect = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            _grid.BackgroundColor = SystemColors.Window;
            _grid.Columns.Add("colStepID", Resource.stepID);
            _grid.Columns.Add("colStep", Resource.step);
            // Narrows the number column relative to the step column.
            _grid.Columns[0].FillWeight = 20;
            _grid.SelectionChanged += Grid_SelectionChanged;
            Controls.Add(_grid);
        }

        public bool EnableEdit
        {
            get { return !_grid.ReadOnly; }
            set { _grid.ReadOnly = !value; }
        }

        public float CurrRange { get; set; }

        public int VoltRange { get; set; }

        public void SetStep(List<object> listStep)
        {
            // Detached during the rebuild, so clearing and refilling raise no selection event.
            _grid.SelectionChanged -= Grid_SelectionChanged;
            _grid.Rows.Clear();
            // A null list leaves the grid empty. Each object is shown as the step cell, next to
            // its 1-based number.
            for (int i = 0; listStep != null && i < listStep.Count; i++)
            {
                _grid.Rows.Add(i + 1, listStep[i]);
            }
            _grid.SelectionChanged += Grid_SelectionChanged;
        }

        public void ClearSelect()
        {
            _grid.ClearSelection();
        }

        private void Grid_SelectionChanged(object sender, EventArgs e)
        {
            if (_grid.SelectedRows.Count > 0 && CurrentRowChanged != null)
            {
                // The third row gives step number 3.
                CurrentRowChanged(this, new CurrentRowChangedEventArgs(_grid.SelectedRows[0].Index + 1));
            }
        }
    }
}
