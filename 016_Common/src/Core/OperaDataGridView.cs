/*
 * Click handler for a context-menu Delete item. It finds the grid that opened the menu through the
 * clicked item's owner and removes the selected rows. It does nothing unless the sender is a
 * ToolStripItem on a ContextMenuStrip opened over a DataGridView.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common.OperaDataGridView
{
    /// <summary>
    /// 表格右键菜单的通用操作
    /// </summary>
    public static class OperaDataGridView
    {
        /// <summary>
        /// 右键菜单“删除”：删除弹出菜单所在表格中选中的行(新行除外)；
        /// 没有选中行时删除当前单元格所在的行
        /// </summary>
        public static void DeleteDataGridViewRow(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            ContextMenuStrip menu = item?.Owner as ContextMenuStrip;
            DataGridView grid = menu?.SourceControl as DataGridView;
            if (grid == null)
                return;
            // Rows are copied into a list first because removing rows changes grid.SelectedRows
            // while it is being walked.
            List<DataGridViewRow> rows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in grid.SelectedRows)
                rows.Add(row);
            if (rows.Count == 0 && grid.CurrentCell != null)
                rows.Add(grid.Rows[grid.CurrentCell.RowIndex]);
            foreach (DataGridViewRow row in rows)
            {
                if (!row.IsNewRow)
                    grid.Rows.Remove(row);
            }
        }
    }
}
