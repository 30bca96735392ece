/*
 * Collects every row of a DataGridView that is selected as a whole row or through any of its
 * selected cells, keyed by row index, and skips the new-row placeholder and any index outside the
 * grid.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// 网络通讯设置窗口(这里只有其他窗口共用的表格选择行方法)
    /// </summary>
    public partial class NetCommWnd
    {
        /// <summary>
        /// 取表格中选中的行(选中整行或选中其中单元格的行), 键为行号.
        /// bAscending=false 时按行号从大到小排列, 调用者可按此顺序逐个 RemoveAt 而不影响后面的行号.
        /// </summary>
        public static Dictionary<int, DataGridViewRow> GetSelectRow(DataGridView dataGridView, bool bAscending = false)
        {
            Dictionary<int, DataGridViewRow> dic = new Dictionary<int, DataGridViewRow>();
            if (dataGridView == null)
            {
                return dic;
            }
            // The sorted set merges duplicates, so a row selected whole and also through two of
            // its cells is added only once.
            SortedSet<int> rows = new SortedSet<int>();
            foreach (DataGridViewRow row in dataGridView.SelectedRows)
            {
                rows.Add(row.Index);
            }
            foreach (DataGridViewCell cell in dataGridView.SelectedCells)
            {
                rows.Add(cell.RowIndex);
            }
            // Entries are added in descending index order unless bAscending is true; for example,
            // rows 2, 5 and 7 are added as 7, 5, 2.
            IEnumerable<int> order = bAscending ? rows : rows.Reverse();
            foreach (int index in order)
            {
                // Null grid, out-of-range indexes and the new row are left out, so the result may
                // be empty.
                if (index < 0 || index >= dataGridView.Rows.Count || dataGridView.Rows[index].IsNewRow)
                {
                    continue;
                }
                dic[index] = dataGridView.Rows[index];
            }
            return dic;
        }
    }
}
