// ValmeDex layer on ZedGraph 5.2.1: the fork's curves. All curves of the fork are lines, so the fork's CurveItem is
// a ZedGraph LineItem; it keeps the raw data, the Y axis it belongs to, and draws through the fork's own Line
// (Line.cs) instead of ZedGraph's line and symbol.
using System;
using System.Collections.Generic;
using System.Drawing;
using Z = ZedGraph;

namespace ValmeDex
{
    public abstract class CurveItem : Z.LineItem
    {
        protected readonly Line _forkLine;

        protected CurveItem(string label, Color color) : base(label)
        {
            _forkLine = new Line(color);
            base.Color = _forkLine.Color;
            base.Symbol.IsVisible = false;
        }

        /// <summary>Y axis the curve was added to: "Y1".."Y4".</summary>
        public string YAxisType { get; set; } = string.Empty;

        /// <summary>Drawn faded (15% alpha).</summary>
        public bool IsTransparent { get; set; }

        /// <summary>Pixels of the last draw, one run; empty when the data were split into runs.</summary>
        public Point[] DisplayPoints { get; protected set; } = new Point[0];

        /// <summary>Pixels of the last draw when missing values split the data into separate runs.</summary>
        public List<Point[]> DisplaySubPoints { get; } = new List<Point[]>();

        public new Color Color
        {
            get { return _forkLine.Color; }
            set { _forkLine.Color = value; base.Color = value; }
        }

        public new Axis GetXAxis(Z.GraphPane pane)
        {
            return Axis.From(base.GetXAxis(pane));
        }

        public new Axis GetYAxis(Z.GraphPane pane)
        {
            return Axis.From(base.GetYAxis(pane));
        }

        /// <summary>Releases the curve's data.</summary>
        public virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                base.Points = new PointPairList();
                DisplayPoints = new Point[0];
                DisplaySubPoints.Clear();
            }
        }
    }

    public class LineItem : CurveItem
    {
        private readonly List<double> _allPointX;
        private readonly List<double> _allPointY;

        /// <summary>Copies the data: the callers refill their lists for the next curve.</summary>
        public LineItem(string label, List<double> xList, List<double> yList, Color color) : base(label, color)
        {
            _allPointX = new List<double>(xList ?? new List<double>());
            _allPointY = new List<double>(yList ?? new List<double>());
            base.Points = new PointPairList(_allPointX, _allPointY);
        }

        public new Line Line { get { return _forkLine; } }

        /// <summary>Raw X data of the curve.</summary>
        public List<double> AllPointX { get { return _allPointX; } }

        /// <summary>Raw Y data of the curve.</summary>
        public List<double> AllPointY { get { return _allPointY; } }

        /// <summary>Pieces of the data kept apart; this layer keeps none.</summary>
        public List<List<double>> AllSubPointX { get; } = new List<List<double>>();

        public List<List<double>> AllSubPointY { get; } = new List<List<double>>();

        /// <summary>
        /// Points holds every data point (the draw thins them per pixel), so indexes into Points and AllPointX agree.
        /// </summary>
        public bool IsDrawAllPoints { get { return true; } }

        /// <summary>Common.Unit.UnitIndex of the Y values, as int.</summary>
        public int UnitIndex { get; set; }

        /// <summary>Factor the Y values were multiplied with.</summary>
        public double UnitMag { get; set; } = 1;

        /// <summary>Smallest Y span the view gives this curve; double.MinValue for none.</summary>
        public double Range { get; set; } = double.MinValue;

        /// <summary>The mouse is over the curve: drawn thicker.</summary>
        public bool IsMouseHold { get; set; }

        public new IPointList Points { get { return (IPointList)base.Points; } }

        public new PointPair this[int index] { get { return Points[index]; } }

        public override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _allPointX.Clear();
                _allPointY.Clear();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Y at x on the polyline (xList, yList), by linear interpolation between the two points around x. With
        /// bOrdered the X values rise and the segment is found by bisection, else the first segment spanning x is used.
        /// False when no segment spans x.
        /// </summary>
        public bool FindY(List<double> xList, List<double> yList, double x, ref double y, bool bOrdered)
        {
            int n = Math.Min(xList.Count, yList.Count);
            if (n == 0 || double.IsNaN(x))
                return false;
            if (n == 1)
            {
                if (xList[0] != x)
                    return false;
                y = yList[0];
                return true;
            }
            int seg = -1;
            if (bOrdered)
            {
                if (x < xList[0] || x > xList[n - 1])
                    return false;
                int lo = 0, hi = n - 1;
                while (hi - lo > 1)
                {
                    int mid = (lo + hi) / 2;
                    if (xList[mid] <= x)
                        lo = mid;
                    else
                        hi = mid;
                }
                seg = lo;
            }
            else
            {
                for (int i = 1; i < n; i++)
                {
                    if (x >= Math.Min(xList[i - 1], xList[i]) && x <= Math.Max(xList[i - 1], xList[i]))
                    {
                        seg = i - 1;
                        break;
                    }
                }
                if (seg < 0)
                    return false;
            }
            double x0 = xList[seg], x1 = xList[seg + 1], y0 = yList[seg], y1 = yList[seg + 1];
            y = x1 == x0 ? y0 : y0 + (y1 - y0) * (x - x0) / (x1 - x0);
            return true;
        }

        public override void Draw(Graphics g, Z.GraphPane pane, int pos, float scaleFactor)
        {
            GraphPane vpane = pane as GraphPane;
            if (!IsVisible || vpane == null)
                return;
            BuildDisplayPoints(pane);
            float width = _forkLine.Width;
            if (IsSelected || IsMouseHold)
                _forkLine.Width = width * 2 + 1;
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            try
            {
                g.SetClip(pane.Chart.Rect);
                _forkLine.Draw(g, vpane, this, scaleFactor);
            }
            finally
            {
                g.Restore(state);
                _forkLine.Width = width;
            }
        }

        public override void DrawLegendKey(Graphics g, Z.GraphPane pane, RectangleF rect, float scaleFactor)
        {
            if (!_forkLine.IsVisible)
                return;
            using (Pen pen = _forkLine.GetPen(pane, scaleFactor))
            {
                float y = rect.Top + rect.Height / 2;
                g.DrawLine(pen, rect.Left, y, rect.Right, y);
            }
        }

        /// <summary>
        /// Pixels of the points for this draw. Points falling on the pixel of the point before are dropped; a missing
        /// value (NaN, infinite, double.MaxValue) ends a run, and runs go to DisplaySubPoints when there are several.
        /// </summary>
        private void BuildDisplayPoints(Z.GraphPane pane)
        {
            Z.Scale xs = ((Z.CurveItem)this).GetXAxis(pane).Scale;
            Z.Scale ys = ((Z.CurveItem)this).GetYAxis(pane).Scale;
            List<Point[]> runs = new List<Point[]>();
            List<Point> run = new List<Point>();
            Z.IPointList pts = base.Points;
            for (int i = 0; i < pts.Count; i++)
            {
                double x = pts[i].X, y = pts[i].Y;
                if (Missing(x) || Missing(y))
                {
                    if (run.Count > 0)
                        runs.Add(run.ToArray());
                    run.Clear();
                    continue;
                }
                Point p = new Point(ToPixel(xs.Transform(x)), ToPixel(ys.Transform(y)));
                if (run.Count == 0 || run[run.Count - 1] != p)
                    run.Add(p);
            }
            if (run.Count > 0)
                runs.Add(run.ToArray());
            DisplaySubPoints.Clear();
            if (runs.Count > 1)
            {
                DisplaySubPoints.AddRange(runs);
                DisplayPoints = new Point[0];
            }
            else
            {
                DisplayPoints = runs.Count == 1 ? runs[0] : new Point[0];
            }
        }

        private static bool Missing(double v)
        {
            return double.IsNaN(v) || double.IsInfinity(v) || v == double.MaxValue;
        }

        private static int ToPixel(float v)
        {
            if (float.IsNaN(v))
                return 0;
            return (int)Math.Max(-100000f, Math.Min(100000f, v));
        }
    }
}
