/*
 * A grid text column that stores which sort criterion it shows.
 */
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// 分选/配组表格中一种判据的列
    /// </summary>
    public class SortCol : DataGridViewTextBoxColumn
    {
        public CapSort.type SortType { get; set; }
    }
}
