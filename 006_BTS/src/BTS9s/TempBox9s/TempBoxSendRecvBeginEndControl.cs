/*
 * Builds a one-row editor for the begin and end segments of a checksum range. Both drop-down lists
 * hold one entry per segment in the list. The index of the selected entry is the segment index,
 * and Begin and End read it back live from the lists.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using BTS9;

namespace BTS.BTS9s.TempBox9s
{
    /// <summary>
    /// 收发格式表格里校验(CRC)段的编辑控件: 选校验范围的起始段和结束段(段序号从0数, 列出各段的变量名)
    /// </summary>
    public class TempBoxSendRecvBeginEndControl : UserControl
    {
        /// <summary>
        /// DropDownList style lets the user pick only listed entries, and the items are never
        /// changed after construction, so Begin and End are either -1 or a valid segment index.
        /// </summary>
        private readonly ComboBox _cbxBegin = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat };
        private readonly ComboBox _cbxEnd = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, FlatStyle = FlatStyle.Flat };

        public TempBoxSendRecvBeginEndControl(TempBoxSendReceiveSegment item, List<TempBoxSendReceiveSegment> list)
        {
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 1 };
            table.Controls.Add(new Label { Text = Common.Resource.Resource.crcBeginWith, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            table.Controls.Add(_cbxBegin, 1, 0);
            table.Controls.Add(new Label { Text = Common.Resource.Resource.crcEndWith, AutoSize = true, Anchor = AnchorStyles.Left }, 2, 0);
            table.Controls.Add(_cbxEnd, 3, 0);
            Controls.Add(table);
            for (int i = 0; i < list.Count; i++)
            {
                // Entry text is the index, a colon and the variable name; index 2 gives "2: "
                // followed by its VarName, and a segment with no Var shows just "2: ".
                string text = string.Format("{0}: {1}", i, list[i].Var?.VarName);
                _cbxBegin.Items.Add(text);
                _cbxEnd.Items.Add(text);
            }
            if (item != null)
            {
                // A stored index at or past the end of the list leaves nothing selected; with item
                // null, both lists start with nothing selected and report -1.
                _cbxBegin.SelectedIndex = item.Bgn < _cbxBegin.Items.Count ? item.Bgn : -1;
                _cbxEnd.SelectedIndex = item.End < _cbxEnd.Items.Count ? item.End : -1;
            }
        }

        /// <summary>起始段序号(没选为 -1)</summary>
        public int Begin
        {
            get { return _cbxBegin.SelectedIndex; }
        }

        /// <summary>结束段序号(没选为 -1)</summary>
        public int End
        {
            get { return _cbxEnd.SelectedIndex; }
        }
    }
}
