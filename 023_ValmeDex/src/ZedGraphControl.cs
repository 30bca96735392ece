// ValmeDex layer on ZedGraph 5.2.1: the fork's control. ZedGraph's ZedGraphControl with the fork's GraphPane as its pane, with
// the fork's events (sender and zoom states of the fork), mouse tools, a vertical/horizontal mark line, a tool-tip
// line drawn in the chart, and hit tests of the axis areas Y1..Y4 and X.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Z = ZedGraph;

namespace ValmeDex
{
    public class ZedGraphControl : Z.ZedGraphControl
    {
        public enum enumChartCursorType
        {
            Arrow,
            Hand,
            ZoomIn,
            Flex,
        }

        /// <summary>Same order as ZedGraph's ContextMenuObjectState.</summary>
        public enum ContextMenuObjectState
        {
            InactiveSelection,
            ActiveSelection,
            Background,
        }

        public delegate void ZoomEventHandler(ZedGraphControl sender, ZoomState oldState, ZoomState newState);

        public delegate void ContextMenuBuilderEventHandler(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ContextMenuObjectState objState);

        public new event ZoomEventHandler ZoomEvent;

        public new event ContextMenuBuilderEventHandler ContextMenuBuilder;

        private enumChartCursorType _chartCursorType = enumChartCursorType.ZoomIn;
        private double _verticalMark;
        private double _horizontalMark;
        private bool _showVerticalMark;
        private bool _showHorizontalMark;
        private string _toolTip = string.Empty;
        private bool _allowUserResize = true;
        private bool _isDrawBorder = true;

        public ZedGraphControl()
        {
            base.GraphPane = new GraphPane(new RectangleF(0, 0, Math.Max(1, Width), Math.Max(1, Height)), string.Empty, string.Empty, string.Empty);
            if (ContextMenuStrip == null)
                ContextMenuStrip = new ContextMenuStrip();
            base.ZoomEvent += (s, oldState, newState) =>
            {
                if (ZoomEvent != null)
                    ZoomEvent(this, new ZoomState(oldState), new ZoomState(newState));
            };
            base.ContextMenuBuilder += (s, menuStrip, mousePt, objState) =>
            {
                if (ContextMenuBuilder != null)
                    ContextMenuBuilder(this, menuStrip, mousePt, (ContextMenuObjectState)(int)objState);
            };
        }

        public new GraphPane GraphPane
        {
            get { return (GraphPane)base.GraphPane; }
            set { base.GraphPane = value; }
        }

        /// <summary>
        /// What the left mouse button does: Arrow nothing, Hand pans, ZoomIn zooms a box, Flex stretches the X range
        /// only. Shift+left still pans in ZoomIn.
        /// </summary>
        public enumChartCursorType ChartCursorType
        {
            get { return _chartCursorType; }
            set
            {
                _chartCursorType = value;
                switch (value)
                {
                    case enumChartCursorType.Arrow:
                        ZoomButtons = MouseButtons.None;
                        PanButtons = MouseButtons.None;
                        Cursor = Cursors.Default;
                        break;
                    case enumChartCursorType.Hand:
                        ZoomButtons = MouseButtons.None;
                        PanButtons = MouseButtons.Left;
                        PanModifierKeys = Keys.None;
                        Cursor = Cursors.Hand;
                        break;
                    case enumChartCursorType.ZoomIn:
                        ZoomButtons = MouseButtons.Left;
                        ZoomModifierKeys = Keys.None;
                        PanButtons = MouseButtons.Left;
                        PanModifierKeys = Keys.Shift;
                        IsEnableVZoom = _allowUserResize;
                        Cursor = Cursors.Cross;
                        break;
                    case enumChartCursorType.Flex:
                        ZoomButtons = MouseButtons.Left;
                        ZoomModifierKeys = Keys.None;
                        PanButtons = MouseButtons.None;
                        IsEnableVZoom = false;
                        Cursor = Cursors.SizeWE;
                        break;
                }
            }
        }

        /// <summary>The user may zoom and pan the axes.</summary>
        public bool AllowUserResize
        {
            get { return _allowUserResize; }
            set
            {
                _allowUserResize = value;
                IsEnableHZoom = value;
                IsEnableVZoom = value && _chartCursorType != enumChartCursorType.Flex;
                IsEnableHPan = value;
                IsEnableVPan = value;
                IsEnableWheelZoom = value;
            }
        }

        /// <summary>Border around the control and the pane.</summary>
        public bool IsDrawBorder
        {
            get { return _isDrawBorder; }
            set
            {
                _isDrawBorder = value;
                MasterPane.Border.IsVisible = value;
                GraphPane.Border.IsVisible = value;
                Invalidate();
            }
        }

        /// <summary>Y axis titles drawn inside the chart instead of beside their axes.</summary>
        public bool IsDrawYTitleInScale
        {
            get { return GraphPane.IsDrawYTitleInScale; }
            set { GraphPane.IsDrawYTitleInScale = value; }
        }

        /// <summary>X of the vertical mark line; setting it shows the line.</summary>
        public double VerticalMark
        {
            get { return _verticalMark; }
            set { _verticalMark = value; _showVerticalMark = true; }
        }

        /// <summary>Y (on the first curve's Y axis) of the horizontal mark line; setting it shows the line.</summary>
        public double HorizontalMark
        {
            get { return _horizontalMark; }
            set { _horizontalMark = value; _showHorizontalMark = true; }
        }

        /// <summary>Shows the mark; false hides both mark lines.</summary>
        public bool ShowVerticalMark
        {
            get { return _showVerticalMark; }
            set
            {
                _showVerticalMark = value;
                if (!value)
                    _showHorizontalMark = false;
                Invalidate();
            }
        }

        /// <summary>Text shown in a line at the top of the chart; empty shows nothing.</summary>
        public string ToolTip
        {
            get { return _toolTip; }
            set { _toolTip = value ?? string.Empty; }
        }

        /// <summary>Area of the tool-tip line, to invalidate after a change.</summary>
        public Rectangle GetToolTipRect()
        {
            RectangleF r = GraphPane.Chart.Rect;
            return new Rectangle((int)r.Left, (int)r.Top, Math.Max(1, (int)r.Width + 1), Font.Height + 6);
        }

        public bool IsMouseInX1AxisRect
        {
            get
            {
                Point p = PointToClient(MousePosition);
                RectangleF c = GraphPane.Chart.Rect;
                return p.X >= c.Left && p.X <= c.Right && p.Y > c.Bottom && p.Y <= GraphPane.Rect.Bottom;
            }
        }

        public bool IsMouseInY1AxisRect { get { return SideAxisUnderMouse(false) == 0; } }
        public bool IsMouseInY2AxisRect { get { return SideAxisUnderMouse(true) == 0; } }
        public bool IsMouseInY3AxisRect { get { return SideAxisUnderMouse(false) == 1; } }
        public bool IsMouseInY4AxisRect { get { return SideAxisUnderMouse(true) == 1; } }

        /// <summary>
        /// Index in the Y (left) or Y2 (right) axis list of the axis whose area is under the mouse; the axes of a side
        /// stand one beside the other outward from the chart, each as wide as its scale and title need. -1 for none.
        /// </summary>
        private int SideAxisUnderMouse(bool right)
        {
            Point p = PointToClient(MousePosition);
            Z.GraphPane pane = base.GraphPane;
            RectangleF c = pane.Chart.Rect;
            if (p.Y < c.Top || p.Y > c.Bottom)
                return -1;
            using (Graphics g = CreateGraphics())
            {
                float scaleFactor = pane.CalcScaleFactor();
                float edge = right ? c.Right : c.Left;
                int count = right ? pane.Y2AxisList.Count : pane.YAxisList.Count;
                for (int i = 0; i < count; i++)
                {
                    Z.Axis axis = right ? (Z.Axis)pane.Y2AxisList[i] : pane.YAxisList[i];
                    if (!axis.IsVisible)
                        continue;
                    float fixedSpace;
                    float w = axis.CalcSpace(g, pane, scaleFactor, out fixedSpace);
                    if (right ? (p.X > edge && p.X <= edge + w) : (p.X < edge && p.X >= edge - w))
                        return i;
                    edge = right ? edge + w : edge - w;
                }
            }
            return -1;
        }

        public void AxisChange()
        {
            base.AxisChange();
        }

        /// <summary>Lays the pane out again on the control's current size.</summary>
        public void ResizeMasterPane()
        {
            using (Graphics g = CreateGraphics())
            {
                MasterPane.ReSize(g, new RectangleF(0, 0, Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height)));
            }
            Invalidate();
        }

        /// <summary>Back to the scales before the first zoom or pan.</summary>
        public void UndoAllZoom()
        {
            ZoomOutAll(base.GraphPane);
            Invalidate();
        }

        /// <summary>Copies the graph image to the clipboard without a message.</summary>
        public void Copy()
        {
            Copy(false);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            GraphPane pane = base.GraphPane as GraphPane;
            if (pane == null)
                return;
            RectangleF c = pane.Chart.Rect;
            Graphics g = e.Graphics;
            Color back = pane.Chart.Fill.Color;
            Color markColor = Color.FromArgb(255 - back.R, 255 - back.G, 255 - back.B);
            using (Pen pen = new Pen(markColor, 1f) { DashStyle = DashStyle.Dash })
            {
                if (_showVerticalMark)
                {
                    float x = pane.XAxis.Scale.Transform(_verticalMark);
                    if (x >= c.Left && x <= c.Right)
                        g.DrawLine(pen, x, c.Top, x, c.Bottom);
                }
                if (_showHorizontalMark)
                {
                    Axis yAxis = pane.CurveList.Count > 0 && pane.CurveList[0] is CurveItem
                        ? ((CurveItem)pane.CurveList[0]).GetYAxis(pane) : pane.YAxis;
                    float y = yAxis.Scale.Transform(_horizontalMark);
                    if (y >= c.Top && y <= c.Bottom)
                        g.DrawLine(pen, c.Left, y, c.Right, y);
                }
            }
            if (!string.IsNullOrEmpty(_toolTip))
            {
                Rectangle r = GetToolTipRect();
                SizeF size = g.MeasureString(_toolTip, Font);
                RectangleF box = new RectangleF(r.Left + 2, r.Top + 2, Math.Min(size.Width + 4, r.Width - 4), size.Height + 2);
                using (Brush backBrush = new SolidBrush(Color.FromArgb(220, Color.LightYellow)))
                using (Brush textBrush = new SolidBrush(Color.Black))
                {
                    g.FillRectangle(backBrush, box);
                    g.DrawString(_toolTip, Font, textBrush, box.Left + 2, box.Top + 1);
                }
            }
        }
    }
}
