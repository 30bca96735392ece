// Stand-in for the commercial DevComponents DotNetBar library, written from the callers in this code base.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
        /// <summary>
        /// Both flags are only stored in this stub and change no painting, unlike DotNetBar, where
        /// they change how the selection is drawn.
        /// </summary>
        public bool HighlightSelectedColumnHeaders { get; set; }
        public bool PaintEnhancedSelection { get; set; }
    }

    public class DataGridViewComboBoxExColumn : DataGridViewComboBoxColumn
    {
        public int DropDownHeight { get; set; }
        public ImeMode ImeMode { get; set; }
        public bool IntegralHeight { get; set; }
        public int ItemHeight { get; set; }
        public RightToLeft RightToLeft { get; set; }
    }

    public class DataGridViewButtonXColumn : DataGridViewButtonColumn
    {
    }

    /// <summary>A column whose cells show their value (0-100) as a progress bar.</summary>
    public class DataGridViewProgressBarXColumn : DataGridViewColumn
    {
        public DataGridViewProgressBarXColumn() : base(new DataGridViewProgressBarXCell())
        {
        }

        public string Text { get; set; }
    }

    internal class DataGridViewProgressBarXCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState,
            object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, "", errorText, cellStyle, advancedBorderStyle,
                paintParts & ~DataGridViewPaintParts.ContentForeground);
            double percent;
            if (value == null || !double.TryParse(value.ToString(), out percent))
                return;
            percent = Math.Max(0, Math.Min(100, percent));
            var bar = Rectangle.Inflate(cellBounds, -3, -4);
            graphics.DrawRectangle(SystemPens.ControlDark, bar);
            graphics.FillRectangle(Brushes.LimeGreen, bar.X + 1, bar.Y + 1, (int)((bar.Width - 1) * percent / 100), bar.Height - 1);
            TextRenderer.DrawText(graphics, percent.ToString("0") + "%", cellStyle.Font, bar, cellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
