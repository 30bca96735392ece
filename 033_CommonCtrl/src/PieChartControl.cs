// CommonCtrl: the project's own control library, written from its callers.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace CommonCtrl
{
    public enum ShadowStyle { NoShadow, Bottom }

    /// <summary>How slice edges are coloured: Nature = a darker shade of the slice colour.</summary>
    public enum EdgeColorType { SystemColor, Nature }

    /// <summary>
    /// A pie chart: one slice per value in Colors, labelled with Texts, each moved out from the centre by its
    /// relative displacement; hovering a slice shows its tool tip. SliceRelativeHeight gives the pie a rim.
    /// </summary>
    public class PieChartControl : Control
    {
        private readonly ToolTip _toolTip = new ToolTip();
        private decimal[] _values = new decimal[0];
        /// <summary>
        /// Index of the slice under the mouse, or -1 when there is none; that slice is painted
        /// lighter.
        /// </summary>
        private int _hover = -1;

        public PieChartControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Null becomes an empty array, so painting and hit testing can loop over the values
        /// without a check.
        /// </summary>
        public decimal[] Values { get { return _values; } set { _values = value ?? new decimal[0]; Invalidate(); } }
        /// <summary>
        /// For each slice, the share of the radius by which it is pushed outward; missing entries
        /// mean 0.
        /// </summary>
        public float[] SliceRelativeDisplacements { get; set; }
        public string[] Texts { get; set; }
        public Color[] Colors { get; set; }
        public string[] ToolTips { get; set; }
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public float TopMargin { get; set; }
        public float BottomMargin { get; set; }
        /// <summary>The pie fills the area inside the margins (else it stays round in the middle).</summary>
        public bool FitChart { get; set; }
        public float SliceRelativeHeight { get; set; }
        public ShadowStyle ShadowStyle { get; set; }
        public float InitialAngle { get; set; }
        public EdgeColorType EdgeColorType { get; set; }
        public float EdgeLineWidth { get; set; } = 1f;

        /// <summary>
        /// Takes the area inside the margins and removes the rim height from its bottom; without
        /// FitChart it centres a square in it. Example: a 200×150 control with no margins and
        /// SliceRelativeHeight 0.2 gives rim 30 and height 120, so the side is min(200,120)=120 and
        /// the pie sits at (40,0) with size 120×120.
        /// </summary>
        private RectangleF PieBounds()
        {
            float w = Width - LeftMargin - RightMargin, h = Height - TopMargin - BottomMargin;
            float rim = h * SliceRelativeHeight;
            h -= rim;
            if (!FitChart)
            {
                float d = Math.Min(w, h);
                return new RectangleF(LeftMargin + (w - d) / 2, TopMargin + (h - d) / 2, d, d);
            }
            return new RectangleF(LeftMargin, TopMargin, w, h);
        }

        /// <summary>
        /// Negative values count as zero here and in every sweep, so they get no slice.
        /// </summary>
        private float Total()
        {
            decimal sum = 0;
            foreach (decimal v in _values) sum += Math.Max(0, v);
            return (float)sum;
        }

        /// <summary>
        /// Moves the whole pie rectangle along the bisector of the slice. Example: disp 0.1 and
        /// width 120 with the bisector at 0 degrees shift it 6 pixels to the right.
        /// </summary>
        private RectangleF SliceBounds(RectangleF pie, int i, float start, float sweep)
        {
            float disp = SliceRelativeDisplacements != null && i < SliceRelativeDisplacements.Length ? SliceRelativeDisplacements[i] : 0;
            double mid = (start + sweep / 2) * Math.PI / 180;
            pie.Offset((float)(Math.Cos(mid) * disp * pie.Width / 2), (float)(Math.Sin(mid) * disp * pie.Height / 2));
            return pie;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float total = Total();
            RectangleF pie = PieBounds();
            // Nothing is drawn when all values are zero or negative, or when the margins leave no
            // room.
            if (total <= 0 || pie.Width <= 1 || pie.Height <= 1)
                return;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // This is the same rim as in PieBounds. The shadow is the pie ellipse moved down by
            // the rim, and it is drawn before the slices so they cover it.
            float rim = (Height - TopMargin - BottomMargin) * SliceRelativeHeight;
            if (ShadowStyle == ShadowStyle.Bottom && rim > 0)
                using (var shadow = new SolidBrush(Color.FromArgb(60, Color.Black)))
                    g.FillEllipse(shadow, pie.X, pie.Y + rim, pie.Width, pie.Height);
            float start = InitialAngle;
            for (int i = 0; i < _values.Length; i++)
            {
                // Each slice gets its share of 360 degrees; values 1 and 3 give sweeps of 90 and
                // 270.
                float sweep = 360f * (float)Math.Max(0, _values[i]) / total;
                Color color = Colors != null && i < Colors.Length ? Colors[i] : Color.Gray;
                RectangleF slice = SliceBounds(pie, i, start, sweep);
                Color edge = EdgeColorType == EdgeColorType.Nature ? ControlPaint.Dark(color) : SystemColors.ControlDark;
                // The hovered slice is filled with a lighter shade, while its edge keeps the
                // colour derived from the unlightened slice colour.
                using (var brush = new SolidBrush(i == _hover ? ControlPaint.Light(color) : color))
                using (var pen = new Pen(edge, EdgeLineWidth))
                {
                    if (sweep > 0)
                    {
                        g.FillPie(brush, slice.X, slice.Y, slice.Width, slice.Height, start, sweep);
                        g.DrawPie(pen, slice.X, slice.Y, slice.Width, slice.Height, start, sweep);
                    }
                }
                if (Texts != null && i < Texts.Length && sweep > 0)
                {
                    double mid = (start + sweep / 2) * Math.PI / 180;
                    // The label centre lies a third of the slice rectangle's width and height from
                    // its centre, along the bisector, and the measured text is centred on that
                    // point.
                    var at = new PointF(slice.X + slice.Width / 2 + (float)(Math.Cos(mid) * slice.Width / 3),
                        slice.Y + slice.Height / 2 + (float)(Math.Sin(mid) * slice.Height / 3));
                    Size sz = TextRenderer.MeasureText(Texts[i], Font);
                    TextRenderer.DrawText(g, Texts[i], Font, new Point((int)at.X - sz.Width / 2, (int)at.Y - sz.Height / 2), ForeColor);
                }
                // Angles accumulate from InitialAngle, so each slice starts where the previous one
                // ended.
                start += sweep;
            }
        }

        /// <summary>Index of the slice under the point, or -1.</summary>
        private int HitTest(Point p)
        {
            // Repeats the paint geometry without the size guard, so the slice found matches the
            // slice drawn; where slices overlap, the lower index wins.
            float total = Total();
            RectangleF pie = PieBounds();
            if (total <= 0)
                return -1;
            float start = InitialAngle;
            for (int i = 0; i < _values.Length; i++)
            {
                float sweep = 360f * (float)Math.Max(0, _values[i]) / total;
                RectangleF slice = SliceBounds(pie, i, start, sweep);
                if (sweep > 0)
                    using (var path = new GraphicsPath())
                    {
                        path.AddPie(slice.X, slice.Y, slice.Width, slice.Height, start, sweep);
                        // IsVisible tests the point against the filled wedge in control
                        // coordinates.
                        if (path.IsVisible(p))
                            return i;
                    }
                start += sweep;
            }
            return -1;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int hit = HitTest(e.Location);
            // The tool tip and the repaint change only when the mouse crosses into another slice
            // or off the pie.
            if (hit == _hover)
                return;
            _hover = hit;
            // A null text removes the tool tip when no slice is under the mouse, or when that
            // slice has no tip.
            _toolTip.SetToolTip(this, hit >= 0 && ToolTips != null && hit < ToolTips.Length ? ToolTips[hit] : null);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hover = -1;
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
