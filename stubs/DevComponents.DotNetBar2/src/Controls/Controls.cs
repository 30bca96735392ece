// Stand-in for the commercial DevComponents DotNetBar library, written from the callers in this code base.
// DevComponents.DotNetBar.Controls: thin subclasses of the Windows Forms controls; look properties are kept, not drawn.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A check box; with CheckBoxStyle RadioButton it is one of a group of exclusive choices within its parent.</summary>
    public class CheckBoxX : CheckBox
    {
        private eCheckBoxStyle _checkBoxStyle;

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }

        public eCheckBoxStyle CheckBoxStyle
        {
            get { return _checkBoxStyle; }
            set { _checkBoxStyle = value; AutoCheck = value != eCheckBoxStyle.RadioButton; }
        }

        /// <summary>The checked state as a value: "Y" when checked, "N" when not; true/"Y" checks it.</summary>
        public object CheckValue
        {
            get { return Checked ? "Y" : "N"; }
            set { Checked = value is bool b ? b : string.Equals(value as string, "Y", StringComparison.OrdinalIgnoreCase); }
        }

        public event EventHandler CheckValueChanged;

        protected override void OnClick(EventArgs e)
        {
            // A radio-style box is checked by a click and unchecked only by another box of its group.
            if (_checkBoxStyle == eCheckBoxStyle.RadioButton && !Checked)
                Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && _checkBoxStyle == eCheckBoxStyle.RadioButton && Parent != null)
                foreach (var other in Parent.Controls.OfType<CheckBoxX>())
                    if (other != this && other.CheckBoxStyle == eCheckBoxStyle.RadioButton)
                        other.Checked = false;
            base.OnCheckedChanged(e);
            CheckValueChanged?.Invoke(this, e);
        }
    }

    public class TextBoxX : TextBox
    {
        public ElementStyle Border { get; } = new ElementStyle();
        public Color FocusHighlightColor { get; set; }

        /// <summary>When set, Enter in a single-line box does not beep.</summary>
        public bool PreventEnterBeep { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (PreventEnterBeep && !Multiline && e.KeyChar == (char)Keys.Enter)
                e.Handled = true;
        }
    }

    /// <summary>A panel with a title at its top; the children sit under the title.</summary>
    public class GroupPanel : Panel
    {
        public GroupPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public ElementStyle Style { get; } = new ElementStyle();
        public ElementStyle StyleMouseDown { get; } = new ElementStyle();
        public ElementStyle StyleMouseOver { get; } = new ElementStyle();
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public Color DisabledBackColor { get; set; }
        public bool DrawTitleBox { get; set; }

        private int TitleHeight => string.IsNullOrEmpty(Text) ? 0 : Font.Height + 4;

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                int t = TitleHeight;
                return new Rectangle(r.X + 1, r.Y + t, Math.Max(0, r.Width - 2), Math.Max(0, r.Height - t - 1));
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            PerformLayout();
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int t = TitleHeight;
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
            if (t > 0)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(4, 2, Width - 8, t - 2), ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                e.Graphics.DrawLine(SystemPens.ControlDark, 0, t, Width - 1, t);
            }
        }
    }

    /// <summary>A round progress indicator: while IsRunning it spins; else it shows Value (0-100).</summary>
    public class CircularProgress : Control
    {
        private readonly Timer _timer = new Timer { Interval = 100 };
        private int _value;
        private int _spin;
        private bool _isRunning;

        public CircularProgress()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.SupportsTransparentBackColor, true);
            _timer.Tick += (s, e) => { _spin = (_spin + 1) % 12; Invalidate(); };
        }

        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eDotNetBarStyle Style { get; set; }
        public eCircularProgressType ProgressBarType { get; set; }
        public Color ProgressColor { get; set; } = Color.DarkSlateGray;
        public Color ProgressTextColor { get; set; } = Color.Black;
        public bool ProgressTextVisible { get; set; }

        public int Value
        {
            get { return _value; }
            // This stub always clamps Value to a fixed 0 to 100 range, unlike the library's
            // CircularProgress, which takes its range from its Minimum and Maximum properties.
            set { _value = Math.Max(0, Math.Min(100, value)); Invalidate(); }
        }

        public bool IsRunning
        {
            get { return _isRunning; }
            set { _isRunning = value; _timer.Enabled = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int d = Math.Min(Width, Height) - 4;
            if (d <= 0)
                return;
            var rc = new Rectangle((Width - d) / 2, (Height - d) / 2, d, d);
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            using (var brush = new SolidBrush(ProgressColor))
            using (var pen = new Pen(ProgressColor, Math.Max(2, d / 8)))
            {
                if (_isRunning)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        double a = (i * 30 - 90) * Math.PI / 180;
                        int r = d / 2 - d / 10, s = Math.Max(2, d / 10);
                        int alpha = 40 + 215 * ((i - _spin + 12) % 12) / 11;
                        using (var dot = new SolidBrush(Color.FromArgb(alpha, ProgressColor)))
                            e.Graphics.FillEllipse(dot, rc.X + d / 2 + (float)(r * Math.Cos(a)) - s / 2f, rc.Y + d / 2 + (float)(r * Math.Sin(a)) - s / 2f, s, s);
                    }
                }
                else if (_value > 0)
                {
                    float sweep = 360f * _value / 100;
                    if (ProgressBarType == eCircularProgressType.Pie)
                        e.Graphics.FillPie(brush, rc, -90, sweep);
                    else
                        e.Graphics.DrawArc(pen, Rectangle.Inflate(rc, -(int)pen.Width / 2, -(int)pen.Width / 2), -90, sweep);
                }
            }
            if (ProgressTextVisible && !_isRunning)
                TextRenderer.DrawText(e.Graphics, _value + "%", Font, rc, ProgressTextColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }
    }

    public class Slider : TrackBar
    {
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public eSliderLabelPosition LabelPosition { get; set; }
        public int LabelWidth { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }

    /// <summary>A horizontal line across the control.</summary>
    public class Line : Control
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (var pen = new Pen(ForeColor))
                e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
        }
    }
}
