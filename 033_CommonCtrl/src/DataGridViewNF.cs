// CommonCtrl: the project's own control library, written from its callers.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// A double-buffered DataGridView (NF: no flicker) with the project's switches:
    /// striped rows (bIntervalColor), grey read-only cells (bNeedDisableGray), cell wrapping (bWhetherWrap),
    /// flat headers of its own colour (ReDrawHead) and CellValueChanged that can be held back (EnableCellValueChanged).
    /// </summary>
    public class DataGridViewNF : DataGridView
    {
        private static readonly Color IntervalColor = Color.FromArgb(240, 245, 250);
        private bool _bIntervalColor;
        private bool _reDrawHead;

        public DataGridViewNF()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>Every other row gets a light background.</summary>
        public bool bIntervalColor
        {
            get { return _bIntervalColor; }
            set { _bIntervalColor = value; AlternatingRowsDefaultCellStyle.BackColor = value ? IntervalColor : Color.Empty; }
        }

        /// <summary>Read-only cells are drawn grey.</summary>
        public bool bNeedDisableGray { get; set; }

        /// <summary>Whether cell text wraps.</summary>
        public DataGridViewTriState bWhetherWrap
        {
            get { return DefaultCellStyle.WrapMode; }
            set { DefaultCellStyle.WrapMode = value; }
        }

        /// <summary>The headers are drawn flat in the grid's own colours instead of the system look.</summary>
        public bool ReDrawHead
        {
            get { return _reDrawHead; }
            set { _reDrawHead = value; EnableHeadersVisualStyles = !value; }
        }

        /// <summary>When false, CellValueChanged is not raised (for bulk filling).</summary>
        public bool EnableCellValueChanged { get; set; } = true;

        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }

        /// <summary>
        /// A right click keeps the selected rows and cells (the context menu acts on them), as the Windows DataGridView does;
        /// Mono's would select the clicked cell (or row) alone.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                base.OnMouseDown(e);
                return;
            }
            DataGridViewCell[] selected = new DataGridViewCell[SelectedCells.Count];
            SelectedCells.CopyTo(selected, 0);
            DataGridViewRow[] rows = new DataGridViewRow[SelectedRows.Count];
            SelectedRows.CopyTo(rows, 0);
            base.OnMouseDown(e);
            ClearSelection();
            foreach (DataGridViewRow row in rows)
                row.Selected = true;
            foreach (DataGridViewCell cell in selected)
                cell.Selected = true;
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            if (EnableCellValueChanged)
                base.OnCellValueChanged(e);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            if (bNeedDisableGray && e.RowIndex >= 0 && e.ColumnIndex >= 0 && this[e.ColumnIndex, e.RowIndex].ReadOnly)
                e.CellStyle.ForeColor = SystemColors.GrayText;
            base.OnCellFormatting(e);
        }
    }

    /// <summary>A text column whose cells are edited under the rules of a LimitTextBox.</summary>
    public class DataGridViewLimitTextBoxColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewLimitTextBoxColumn()
        {
            CellTemplate = new DataGridViewLimitTextBoxCell();
        }

        public LimitTextBox.InputType TextInputType { get; set; } = LimitTextBox.InputType.Normal;
        public double Min { get; set; } = double.MinValue;
        public double Max { get; set; } = double.MaxValue;
        public string RegexValue { get; set; } = "";

        /// <summary>When set, a wide (Chinese) character counts two towards MaxInputLength.</summary>
        public bool ChDoubleLen { get; set; }

        public override object Clone()
        {
            var c = (DataGridViewLimitTextBoxColumn)base.Clone();
            c.TextInputType = TextInputType;
            c.Min = Min;
            c.Max = Max;
            c.RegexValue = RegexValue;
            c.ChDoubleLen = ChDoubleLen;
            return c;
        }
    }

    internal class DataGridViewLimitTextBoxCell : DataGridViewTextBoxCell
    {
        public override Type EditType => typeof(LimitTextBoxEditingControl);
    }

    /// <summary>The editing box of a DataGridViewLimitTextBoxColumn cell.</summary>
    internal class LimitTextBoxEditingControl : DataGridViewTextBoxEditingControl
    {
        private string _start = "";

        private DataGridViewLimitTextBoxColumn Column =>
            EditingControlDataGridView?.CurrentCell?.OwningColumn as DataGridViewLimitTextBoxColumn;

        public override void PrepareEditingControlForEdit(bool selectAll)
        {
            _start = Text;
            base.PrepareEditingControlForEdit(selectAll);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            var col = Column;
            if (col == null || e.Handled || char.IsControl(e.KeyChar))
                return;
            string next = Text.Substring(0, SelectionStart) + e.KeyChar + Text.Substring(SelectionStart + SelectionLength);
            if (!LimitRule.AcceptsChar(col.TextInputType, e.KeyChar, col.RegexValue)
                || !LimitRule.MayBecomeValid(col.TextInputType, next, col.Min, col.Max)
                || LimitRule.TooLong(next, col.MaxInputLength, null, col.ChDoubleLen))
                e.Handled = true;
        }

        /// <summary>A value that breaks the column's rules is not committed: the cell keeps what it had.</summary>
        public override object EditingControlFormattedValue
        {
            get
            {
                var col = Column;
                if (col != null && Text.Length > 0 && !LimitRule.IsValid(col.TextInputType, Text, col.Min, col.Max, col.RegexValue))
                    return _start;
                return base.EditingControlFormattedValue;
            }
            set { base.EditingControlFormattedValue = value; }
        }
    }
}
