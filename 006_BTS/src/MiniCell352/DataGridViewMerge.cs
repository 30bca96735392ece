/*
 * Grid whose merge columns are painted so that runs of rows look like one cell. For each cell,
 * GetBlock finds the start and end row of the block holding that row. OnCellPainting then draws
 * the background, borders and, only in the first row, the text. Cell values themselves never
 * change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrl;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 可合并单元格的表格: MergeColumnNames 中的列按块合并 —— 每 MargeRowCount 行一块;
    /// IsMargeRowCountPlus 时块的起止行由 getGridMergeRuledelegate 给出(起始行, 结束行).
    /// 块内只在第一行画文字, 块中间不画横线
    /// </summary>
    public class DataGridViewMerge : DataGridViewNF
    {
        /// <summary>
        /// 取第 nGridIndex 行所在块的(起始行, 结束行); 返回 false 表示不合并
        /// </summary>
        public delegate bool GetGridMergeRuleDelegate(int nGridIndex, ref Tuple<int, int> tpRes);

        public GetGridMergeRuleDelegate getGridMergeRuledelegate;

        /// <summary>
        /// 要合并的列名
        /// </summary>
        public List<string> MergeColumnNames { get; set; } = new List<string>();

        /// <summary>
        /// 固定块的行数
        /// </summary>
        public int MargeRowCount { get; set; } = 1;

        /// <summary>
        /// 块的范围由 getGridMergeRuledelegate 给出(Plus 产线)
        /// </summary>
        public bool IsMargeRowCountPlus { get; set; }

        /// <summary>
        /// 设计器属性(设计器设为 false, 不影响合并)
        /// </summary>
        public bool xjWriteHard { get; set; }

        /// <summary>
        /// 第 nRow 行所在块的起止行
        /// </summary>
        private bool GetBlock(int nRow, out int nStart, out int nEnd)
        {
            nStart = nEnd = nRow;
            if (IsMargeRowCountPlus)
            {
                Tuple<int, int> range = null;
                // In Plus mode a missing delegate, a false return or a null range all leave the
                // row unmerged.
                if (getGridMergeRuledelegate == null || !getGridMergeRuledelegate(nRow, ref range) || range == null)
                {
                    return false;
                }
                nStart = range.Item1;
                nEnd = range.Item2;
            }
            else
            {
                if (MargeRowCount <= 1)
                {
                    return false;
                }
                // Fixed blocks start at multiples of MargeRowCount: with 3 and row 7, start = 7 -
                // 1 = 6 and end = min(9, RowCount) - 1, so 8, or 7 if the grid has only 8 rows.
                nStart = nRow - nRow % MargeRowCount;
                nEnd = Math.Min(nStart + MargeRowCount, this.RowCount) - 1;
            }
            // A one-row block counts as not merged, so that cell keeps default painting.
            return nStart < nEnd;
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            // Base painting runs first; header cells, cells another handler already painted and
            // columns not named in MergeColumnNames keep default painting.
            if (e.Handled || e.RowIndex < 0 || e.ColumnIndex < 0
                || !MergeColumnNames.Contains(this.Columns[e.ColumnIndex].Name)
                || !GetBlock(e.RowIndex, out int nStart, out int nEnd))
            {
                return;
            }
            e.PaintBackground(e.CellBounds, (e.State & DataGridViewElementStates.Selected) != 0);
            using (System.Drawing.Pen grid = new System.Drawing.Pen(this.GridColor))
            {
                // The right border is drawn on every row, keeping column separators continuous
                // through the block.
                e.Graphics.DrawLine(grid, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                if (e.RowIndex == nEnd)
                {
                    e.Graphics.DrawLine(grid, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                }
            }
            if (e.RowIndex == nStart)
            {
                // The other rows still hold their values but do not draw them.
                e.PaintContent(e.CellBounds);
            }
            // Handled stops the default painting from redrawing the text and grid lines over this
            // result.
            e.Handled = true;
        }
    }
}
