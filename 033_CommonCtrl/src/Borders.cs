// CommonCtrl: the project's own control library, written from its callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>A group box drawn with its own border, title and background colours.</summary>
    public class GroupBoxExBorder : GroupBox
    {
        /// <summary>
        /// The three colours start as system colours, and each property setter calls Invalidate so
        /// a new colour shows on the next paint.
        /// </summary>
        private Color _borderColor = SystemColors.ControlDark;
        private Color _borderFontColor = SystemColors.ControlText;
        private Color _defaultBackgroundColor = SystemColors.Control;

        public GroupBoxExBorder()
        {
            // With UserPaint, OnPaint draws everything, background included; AllPaintingInWmPaint
            // and double buffering keep it from flickering, and ResizeRedraw repaints the whole
            // box on resize because the frame depends on the size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        /// <summary>Colour of the title.</summary>
        public Color BorderFontColor
        {
            get { return _borderFontColor; }
            set { _borderFontColor = value; Invalidate(); }
        }

        /// <summary>Background inside the border.</summary>
        public Color DefaultBackgroundColor
        {
            get { return _defaultBackgroundColor; }
            set { _defaultBackgroundColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The frame's top edge sits at half the title height so the line runs through the
            // middle of the title, e.g. a title 20 pixels high puts the frame top at y = 10.
            Size title = TextRenderer.MeasureText(g, Text, Font);
            int top = title.Height / 2;
            // The strip above the frame shows the parent's colour, or the box's own BackColor when
            // there is no parent, so only the framed area takes the inner colour.
            using (var back = new SolidBrush(Parent?.BackColor ?? BackColor))
                g.FillRectangle(back, ClientRectangle);
            // Width - 1 and Height - top - 1 because DrawRectangle draws one pixel past the
            // rectangle's size; without them the right and bottom edges fall outside the client
            // area.
            var frame = new Rectangle(0, top, Width - 1, Height - top - 1);
            using (var inner = new SolidBrush(_defaultBackgroundColor))
                g.FillRectangle(inner, frame);
            using (var pen = new Pen(_borderColor))
                g.DrawRectangle(pen, frame);
            if (!string.IsNullOrEmpty(Text))
            {
                // The title sits 8 pixels from the left and is filled with the inner colour first,
                // which blanks the border line under the text.
                var rc = new Rectangle(8, 0, title.Width, title.Height);
                using (var bg = new SolidBrush(_defaultBackgroundColor))
                    g.FillRectangle(bg, rc);
                TextRenderer.DrawText(g, Text, Font, rc, _borderFontColor);
            }
        }
    }

    /// <summary>A panel with a border of one colour whose four sides each have their own style.</summary>
    public class PanelExBorder : Panel
    {
        private Color _borderColor = SystemColors.ControlDark;
        private ButtonBorderStyle _left = ButtonBorderStyle.Solid, _top = ButtonBorderStyle.Solid, _right = ButtonBorderStyle.Solid, _bottom = ButtonBorderStyle.Solid;

        public PanelExBorder()
        {
            // No UserPaint here, so the panel's own background painting still runs, and OnPaint
            // adds only the border; ResizeRedraw is needed because the border follows
            // ClientRectangle.
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public Color BorderColor { get { return _borderColor; } set { _borderColor = value; Invalidate(); } }
        public ButtonBorderStyle LeftBorderStyle { get { return _left; } set { _left = value; Invalidate(); } }
        public ButtonBorderStyle TopBorderStyle { get { return _top; } set { _top = value; Invalidate(); } }
        public ButtonBorderStyle RightBorderStyle { get { return _right; } set { _right = value; Invalidate(); } }
        public ButtonBorderStyle BottomBorderStyle { get { return _bottom; } set { _bottom = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Every side is one pixel wide in the same colour; a side whose style is
            // ButtonBorderStyle.None is not drawn.
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                _borderColor, 1, _left, _borderColor, 1, _top, _borderColor, 1, _right, _borderColor, 1, _bottom);
        }
    }

    /// <summary>A double-buffered panel (no flicker when drawn often).</summary>
    public class PanelNF : Panel
    {
        public PanelNF()
        {
            // DoubleBuffered and the SetStyle flags together make the panel draw to an off-screen
            // buffer, and ResizeRedraw repaints all of it on resize.
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
        }
    }

    /// <summary>A double-buffered list view (no flicker when items are refreshed often).</summary>
    public class ListViewNF : ListView
    {
        public ListViewNF()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }

    public class ButtonEx : Button
    {
    }

    /// <summary>The yellow action button.</summary>
    public class ButtonExYellow : ButtonEx
    {
        public ButtonExYellow()
        {
            // UseVisualStyleBackColor must be false, or the visual-style look would replace the
            // yellow BackColor.
            BackColor = Color.FromArgb(255, 204, 51);
            FlatStyle = FlatStyle.Flat;
            UseVisualStyleBackColor = false;
        }
    }

    /// <summary>
    /// A date picker. Format Custom with no CustomFormat shows the short date, as the Windows control does.
    /// </summary>
    public class NwDateTimePicker : DateTimePicker
    {
        public NwDateTimePicker()
        {
            // CustomFormat is used only while Format is Custom, so this pattern, taken from the
            // current culture when the picker is created, takes effect only when a caller chooses
            // Custom.
            CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        }
    }
}
