// ValmeDex layer on ZedGraph 5.2.1: the fork's pane. Its axes are the fork's (wrapping the pane's ZedGraph axes), it
// adds curves of the fork by Y axis name, finds the point nearest a mouse X, and draws the chart border per side,
// the axis line width / tick length set by the scale dialog, and the Y titles inside the chart when asked.
using System;
using System.Collections.Generic;
using System.Drawing;
using Z = ZedGraph;

namespace ValmeDex
{
    public class GraphPane : Z.GraphPane
    {
        private readonly YAxisList _yAxisList;
        private readonly Y2AxisList _y2AxisList;
        private readonly float _axisLengthAuto;
        private readonly float _axisWidthAuto;

        public GraphPane(RectangleF rect, string title, string xTitle, string yTitle)
            : base(rect, title, xTitle, yTitle)
        {
            _yAxisList = new YAxisList(base.YAxisList);
            _y2AxisList = new Y2AxisList(base.Y2AxisList);
            _axisLengthAuto = base.XAxis.MajorTic.Size;
            _axisWidthAuto = base.XAxis.MajorTic.PenWidth;
        }

        public new XAxis XAxis { get { return (XAxis)Axis.From(base.XAxis); } }
        public new YAxis YAxis { get { return (YAxis)Axis.From(base.YAxis); } }
        public new Y2Axis Y2Axis { get { return (Y2Axis)Axis.From(base.Y2Axis); } }
        public new YAxisList YAxisList { get { return _yAxisList; } }
        public new Y2AxisList Y2AxisList { get { return _y2AxisList; } }

        public new LineType LineType
        {
            get { return (LineType)(int)base.LineType; }
            set { base.LineType = (Z.LineType)(int)value; }
        }

        /// <summary>The X values of the curves rise (time axes): nearest points are found by X alone.</summary>
        public bool IsXAxisOrder { get; set; }

        /// <summary>Axis line width in pixels; 0 = automatic.</summary>
        public int AxisWidth { get; set; }

        /// <summary>Major tick length in pixels; 0 = automatic.</summary>
        public int AxisLength { get; set; }

        /// <summary>The tick length used while AxisLength is automatic.</summary>
        public float AxisLengthAuto { get { return _axisLengthAuto; } }

        public bool TopBorderVisiable { get; set; } = true;
        public bool LeftBorderVisiable { get; set; } = true;
        public bool RightBorderVisiable { get; set; } = true;
        public bool BottomBorderVisiable { get; set; } = true;

        /// <summary>Set by ZedGraphControl.IsDrawYTitleInScale.</summary>
        internal bool IsDrawYTitleInScale { get; set; }

        /// <summary>
        /// Adds a curve of the fork on the Y axis named strYAxisType ("Y1".."Y4"); bSecond puts it on the right
        /// side. bXOrderly tells the pane that X rises.
        /// </summary>
        public LineItem AddCurve(string strYAxisType, string label, List<double> xList, List<double> yList, Color color, bool bSecond, bool bXOrderly)
        {
            LineItem curve = new LineItem(label, xList, yList, color);
            curve.YAxisType = strYAxisType;
            curve.IsY2Axis = bSecond;
            IsXAxisOrder = bXOrderly;
            CurveList.Add(curve);
            return curve;
        }

        /// <summary>
        /// The visible fork curve with a point nearest (in pixels) to the mouse X, and that point's index; a tie
        /// goes to the curve nearer in Y. Leaves curve and index alone when no curve has points.
        /// </summary>
        public bool FindNearestX(Point mousePt, ref CurveItem curve, ref int index)
        {
            double best = double.MaxValue;
            bool found = false;
            foreach (Z.CurveItem item in CurveList)
            {
                LineItem line = item as LineItem;
                if (line == null || !line.IsVisible || line.Points.Count == 0)
                    continue;
                Scale xs = line.GetXAxis(this).Scale;
                Scale ys = line.GetYAxis(this).Scale;
                int i = NearestIndex(line, xs, mousePt.X);
                double dx = Math.Abs(xs.TransformD(line.Points[i].X) - mousePt.X);
                double dy = Math.Abs(ys.TransformD(line.Points[i].Y) - mousePt.Y);
                double d = dx * 100000 + Math.Min(dy, 99999);
                if (d < best)
                {
                    best = d;
                    curve = line;
                    index = i;
                    found = true;
                }
            }
            return found;
        }

        private int NearestIndex(LineItem line, Scale xs, int mouseX)
        {
            IPointList pts = line.Points;
            double x = xs.ReverseTransform(mouseX);
            if (IsXAxisOrder)
            {
                int lo = 0, hi = pts.Count - 1;
                while (hi - lo > 1)
                {
                    int mid = (lo + hi) / 2;
                    if (pts[mid].X <= x)
                        lo = mid;
                    else
                        hi = mid;
                }
                return Math.Abs(pts[lo].X - x) <= Math.Abs(pts[hi].X - x) ? lo : hi;
            }
            int best = 0;
            for (int i = 1; i < pts.Count; i++)
            {
                if (Math.Abs(pts[i].X - x) < Math.Abs(pts[best].X - x))
                    best = i;
            }
            return best;
        }

        public override void Draw(Graphics g)
        {
            foreach (Z.Axis axis in AllAxes())
            {
                axis.MajorTic.Size = AxisLength > 0 ? AxisLength : _axisLengthAuto;
                axis.MajorTic.PenWidth = AxisWidth > 0 ? AxisWidth : _axisWidthAuto;
                if (!(axis is Z.XAxis))
                    axis.Title.IsVisible = !IsDrawYTitleInScale;
            }

            bool allSides = TopBorderVisiable && LeftBorderVisiable && RightBorderVisiable && BottomBorderVisiable;
            bool borderVisible = Chart.Border.IsVisible;
            if (!allSides)
                Chart.Border.IsVisible = false;
            try
            {
                base.Draw(g);
            }
            finally
            {
                Chart.Border.IsVisible = borderVisible;
            }

            RectangleF r = Chart.Rect;
            if (!allSides && borderVisible)
            {
                using (Pen pen = new Pen(Chart.Border.Color, Math.Max(1f, Chart.Border.Width)))
                {
                    if (TopBorderVisiable) g.DrawLine(pen, r.Left, r.Top, r.Right, r.Top);
                    if (BottomBorderVisiable) g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Bottom);
                    if (LeftBorderVisiable) g.DrawLine(pen, r.Left, r.Top, r.Left, r.Bottom);
                    if (RightBorderVisiable) g.DrawLine(pen, r.Right, r.Top, r.Right, r.Bottom);
                }
            }

            if (IsDrawYTitleInScale)
                DrawYTitlesInChart(g, r);
        }

        /// <summary>The Y titles at the top of the chart, left axes from the left edge, right axes from the right edge.</summary>
        private void DrawYTitlesInChart(Graphics g, RectangleF r)
        {
            float left = r.Left + 3, right = r.Right - 3;
            foreach (Z.Axis axis in AllAxes())
            {
                if (axis is Z.XAxis || !axis.IsVisible || string.IsNullOrEmpty(axis.Title.Text))
                    continue;
                using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
                using (Brush brush = new SolidBrush(axis.Title.FontSpec.FontColor))
                {
                    SizeF size = g.MeasureString(axis.Title.Text, font);
                    if (axis is Z.Y2Axis)
                    {
                        right -= size.Width;
                        g.DrawString(axis.Title.Text, font, brush, right, r.Top + 2);
                        right -= 6;
                    }
                    else
                    {
                        g.DrawString(axis.Title.Text, font, brush, left, r.Top + 2);
                        left += size.Width + 6;
                    }
                }
            }
        }

        internal IEnumerable<Z.Axis> AllAxes()
        {
            yield return base.XAxis;
            foreach (Z.YAxis a in base.YAxisList)
                yield return a;
            foreach (Z.Y2Axis a in base.Y2AxisList)
                yield return a;
        }
    }
}
