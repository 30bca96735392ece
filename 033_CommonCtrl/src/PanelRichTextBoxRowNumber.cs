// CommonCtrl: the project's own control library, written from its callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>A narrow panel beside a RichTextBox (BindRichText) that shows the numbers of its visible lines.</summary>
    public class PanelRichTextBoxRowNumber : Panel
    {
        /// <summary>
        /// The box whose lines are numbered; when it is null, only the border line is drawn.
        /// </summary>
        private RichTextBox _richText;
        private Color _borderColor = SystemColors.ControlDark;

        public PanelRichTextBoxRowNumber()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// Setting a new box first unhooks the old one, so a replaced box no longer triggers
        /// repaints here. Text, scroll, size and font changes of the current box all repaint this
        /// panel.
        /// </summary>
        public RichTextBox BindRichText
        {
            get { return _richText; }
            set
            {
                if (_richText != null)
                {
                    _richText.TextChanged -= OnRichTextChanged;
                    _richText.VScroll -= OnRichTextChanged;
                    _richText.Resize -= OnRichTextChanged;
                    _richText.FontChanged -= OnRichTextChanged;
                }
                _richText = value;
                if (_richText != null)
                {
                    _richText.TextChanged += OnRichTextChanged;
                    _richText.VScroll += OnRichTextChanged;
                    _richText.Resize += OnRichTextChanged;
                    _richText.FontChanged += OnRichTextChanged;
                }
                Invalidate();
            }
        }

        private void OnRichTextChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(_borderColor))
                e.Graphics.DrawLine(pen, Width - 1, 0, Width - 1, Height);
            if (_richText == null)
                return;
            // The visible range is found by asking which character lies at the top-left and
            // bottom-left pixels of the box's client area, then turning each into a line index.
            int first = _richText.GetLineFromCharIndex(_richText.GetCharIndexFromPosition(new Point(1, 1)));
            int last = _richText.GetLineFromCharIndex(_richText.GetCharIndexFromPosition(new Point(1, _richText.ClientSize.Height - 1)));
            // Both Top values are in parent coordinates, so when both controls share a parent this
            // difference moves the box's line positions onto the panel.
            int offset = _richText.Top - Top;
            for (int line = first; line <= last; line++)
            {
                int start = _richText.GetFirstCharIndexFromLine(line);
                // A negative start means the line does not exist, for example past the end of the
                // text, so numbering stops there.
                if (start < 0)
                    break;
                int y = _richText.GetPositionFromCharIndex(start).Y + offset;
                // Numbers are 1-based and right-aligned, ending 4 pixels short of the border line
                // drawn at the right edge.
                TextRenderer.DrawText(e.Graphics, (line + 1).ToString(), _richText.Font,
                    new Rectangle(0, y, Width - 4, _richText.Font.Height), ForeColor, TextFormatFlags.Right);
            }
        }
    }
}
