namespace ValmeDex
{
    #region Using Directives

    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.Serialization;
    using System.Security.Permissions;

    #endregion

    /// <summary>
    /// Encapsulates all aspects of a line to be displayed on a <see cref="GraphPane" />. This includes the line
    /// color and the dot symbol.
    /// </summary>
    /// <remarks>
    /// This class handles several types of curve display:
    /// a line, a line with dots, or dots only.
    /// </remarks>
    [Serializable]
    public class Line : LineBase, ICloneable, ISerializable
    {
        /// <summary>
        /// The default settings for new <see cref="Line" /> objects. These
        /// defaults are static members of the <see cref="Line.Default"/> class.
        /// </summary>
        public struct Default
        {
            /// <summary>
            /// The default color.
            /// </summary>
            public static Color Color = Color.Red;

            /// <summary>
            /// The default optimized draw mode
            /// </summary>
            public static bool IsOptimizedDraw = false;
        }

        #region Schema and Serialization
        /// <summary>
        /// Current schema value that defines the version of the serialized file
        /// </summary>
        public const int schema = 15;

        /// <summary>
        /// type of curve display
        /// </summary>
        public enum CurveType
        {
            /// <summary>
            /// Undefine
            /// </summary>
            Undefine,
            /// <summary>
            /// draw line
            /// </summary>
            Line,
            /// <summary>
            /// line and dot
            /// </summary>
            LineDot,
            /// <summary>
            /// only draw dot
            /// </summary>
            Dot,
            /// <summary>
            /// count of line type
            /// </summary>
            Count
        }

        /// <summary>
        /// type of dot symbol
        /// </summary>
        public enum DotType
        {
            /// <summary>
            /// Undefine
            /// </summary>
            Undefine,
            /// <summary>
            /// Square
            /// </summary>
            Square,
            /// <summary>
            /// Square Hollow
            /// </summary>
            SquareHollow,
            /// <summary>
            /// Round
            /// </summary>
            Round,
            /// <summary>
            /// Round Hollow
            /// </summary>
            RoundHollow,
            /// <summary>
            /// Triangle
            /// </summary>
            Triangle,
            /// <summary>
            /// Triangle Hollow
            /// </summary>
            TriangleHollow,
            /// <summary>
            /// Rhombus
            /// </summary>
            Rhombus,
            /// <summary>
            /// Rhombus Hollow
            /// </summary>
            RhombusHollow,
            /// <summary>
            /// Hexagon
            /// </summary>
            Hexagon,
            /// <summary>
            /// Hexagon Hollow
            /// </summary>
            HexagonHollow,
            /// <summary>
            /// Pentagon
            /// </summary>
            Pentagon,
            /// <summary>
            /// Pentagon Hollow
            /// </summary>
            PentagonHollow,
            /// <summary>
            /// Star
            /// </summary>
            Star,
            /// <summary>
            /// Star Hollow
            /// </summary>
            StarHollow,
            /// <summary>
            /// Ball
            /// </summary>
            Ball,
            /// <summary>
            /// Count
            /// </summary>
            Count
        }
        #endregion
        #region Fields
        /// <summary>
        /// CurveType.Line is the starting mode, so a new Line draws only connected segments and no
        /// dots until the mode is changed to LineDot or Dot.
        /// </summary>
        private CurveType _curveType = CurveType.Line;
        private DotType _dotType;
        /// <summary>
        /// Dot size is in pixels and acts as the width and height of each marker's bounding box;
        /// the shape methods halve it with integer division, so a size of 7 gives a half of 3.
        /// </summary>
        private int _dotSize = 7;
        private Color _dotColor = Color.Empty;
        /// <summary>
        /// A negative alpha means "use the alpha of the line colour"; 0 to 255 replaces it. The
        /// value is cast to byte in the dot code, so values above 255 wrap instead of clamping.
        /// </summary>
        private int _dotAlpha = 255;
        private bool _isOptimizedDraw;
        #endregion

        #region Properties
        /// <summary>
        /// type of line style
        /// </summary>
        public CurveType CurveTypee
        {
            get { return _curveType; }
            set { _curveType = value; }
        }

        /// <summary>
        /// Type of dot symbol, for example, Square, Rhombus, or Star
        /// </summary>
        public DotType DotTypee
        {
            get { return _dotType; }
            set { _dotType = value; }
        }

        /// <summary>
        /// size of dot
        /// </summary>
        public int DotSize
        {
            get { return _dotSize; }
            set { _dotSize = value; }
        }

        /// <summary>
        /// color of dot
        /// </summary>
        public Color DotColor
        {
            get { return _dotColor; }
            set { _dotColor = value; }
        }

        /// <summary>
        /// Gets or sets the alpha transparency value for this <see cref="DotColor"/> color.  Valid values are 0 (fully
        /// transparent) to 255 (fully opaque).  The element's <see cref="Color"/> value is not affected
        /// (this property overrides the alpha value specified in the <see cref="DotColor"/>
        /// color).
        /// </summary>
        /// <value>An integer alpha value.</value>
        /// <seealso cref="DotColor"/>
        public int DotAlpha
        {
            get { return _dotAlpha; }
            set { _dotAlpha = value; }
        }

        /// <summary>
        /// Gets or sets the flag to control optimized or normal drawing mode flag. Default value is false (normal drawing). 
        /// Optimization (true) will cause every line segment to be drawn as a separate GDI polyline
        /// call.  While this may seem like it would be less optimal, it can reduce the problem of idle
        /// GDI time that occurs for large graphs (gdi is very inefficient at polylines of more than
        /// 100 points or so).  The overhead of calling a polyline on every 2 points is much less than
        /// the benefit gained by graphics throughput.
        /// </summary>
        public bool IsOptimizedDraw
        {
            get { return _isOptimizedDraw; }
            set { _isOptimizedDraw = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// The Default Constructor for the <see cref="Line" /> class.  This
        /// initializes the class to a solid line style with color specified
        /// by <see cref="Default.Color" />.
        /// </summary>
        public Line() : this(Color.Empty)
        {
        }

        /// <summary>
        /// The constructor that allows the <see cref="Color" /> to be specified.
        /// Note that to set the color transparency (alpha), you can optionally specify
        /// an alpha value within <paramref name="color" />.
        /// </summary>
        /// <param name="color">The <see cref="Color" /> of this <see cref="Line" /></param>
        public Line(Color color)
        {
            // An empty colour from the default constructor is replaced by Default.Color, so _color
            // is never empty after construction through this path. The dot and line drawing
            // methods skip drawing when _color is empty.
            _color = color.IsEmpty ? Default.Color : color;
            _isOptimizedDraw = Default.IsOptimizedDraw;
        }

        /// <summary>
        /// The Copy constructor.
        /// </summary>
        /// <param name="rhs">The <see cref="Line" /> object from which to copy</param>
        public Line(Line rhs) : base(rhs)
        {
            // The colour, draw mode, curve type and dot settings are copied here.
            _color = rhs._color;
            _isOptimizedDraw = rhs._isOptimizedDraw;
            _curveType = rhs.CurveTypee;
            _dotType = rhs._dotType;
            _dotSize = rhs._dotSize;
            _dotColor = rhs._dotColor;
            _dotAlpha = rhs._dotAlpha;
        }

        /// <summary>
        /// Implement the <see cref="ICloneable" /> interface in a typesafe manner by just
        /// calling the typed version of <see cref="Clone" />
        /// </summary>
        /// <returns>A deep copy of this object</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Typesafe, deep-copy clone method.
        /// </summary>
        /// <returns>A new, independent copy of this class</returns>
        public Line Clone()
        {
            return new Line(this);
        }

        #endregion
        #region Serialization
        /// <summary>
        /// Constructor for deserializing objects
        /// </summary>
        /// <param name="info">A <see cref="SerializationInfo" /> instance that defines the serialized data</param>
        /// <param name="context">A <see cref="StreamingContext" /> instance that contains the serialized data</param>
        protected Line(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // The schema value is just a file version parameter.  You can use it to make future versions
            // backwards compatible as new member variables are added to classes
            int sch = info.GetInt32("schema");

            // Files written with schema 12 or older have no "isOptimizedDraw" entry, and reading
            // it would throw. Those files keep the field's default of false.
            if (sch >= 13)
                _isOptimizedDraw = info.GetBoolean("isOptimizedDraw");

            // Files written with schema 14 or older have no curve type or dot entries; those files
            // keep the fields' defaults.
            if (sch >= 15)
            {
                _curveType = (CurveType)info.GetValue("curveType", typeof(CurveType));
                _dotType = (DotType)info.GetValue("dotType", typeof(DotType));
                _dotSize = info.GetInt32("dotSize");
                _dotColor = (Color)info.GetValue("dotColor", typeof(Color));
                _dotAlpha = info.GetInt32("dotAlpha");
            }
        }

        /// <summary>
        /// Populates a <see cref="SerializationInfo" /> instance with the data needed to serialize the target object
        /// </summary>
        /// <param name="info">A <see cref="SerializationInfo" /> instance that defines the serialized data</param>
        /// <param name="context">A <see cref="StreamingContext" /> instance that contains the serialized data</param>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data is written first and this class's own "schema" entry is added after
            // it. The deserializing constructor reads "schema" by name, so the order of entries
            // does not matter, but the key names must match exactly.
            base.GetObjectData(info, context);

            // Bump this value when new entries are added, and guard the matching reads in the
            // deserializing constructor with "sch >= new value".
            info.AddValue("schema", schema);
            info.AddValue("isOptimizedDraw", _isOptimizedDraw);
            info.AddValue("curveType", _curveType);
            info.AddValue("dotType", _dotType);
            info.AddValue("dotSize", _dotSize);
            info.AddValue("dotColor", _dotColor);
            info.AddValue("dotAlpha", _dotAlpha);
        }
        #endregion

        /// <summary>
        /// Draw the curve as a line, as dots, or both, depending on <see cref="CurveTypee"/>.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pane"></param>
        /// <param name="curve"></param>
        /// <param name="scaleFactor"></param>
        public void Draw(Graphics g, GraphPane pane, CurveItem curve, float scaleFactor)
        {
            if (IsVisible)
            {
                // The caller's smoothing mode is saved before anti-aliasing may change it, and
                // restored at the end, so other items drawn on the same Graphics are unaffected.
                SmoothingMode currentSmootingMode = g.SmoothingMode;
                if (_isAntiAlias)
                    g.SmoothingMode = SmoothingMode.HighQuality;

                // LineDot runs both branches. Segments come first so the dots are painted on top
                // of them.
                if (_curveType == CurveType.Line || _curveType == CurveType.LineDot)
                    DrawCurve(g, pane, curve, scaleFactor);

                if (_curveType == CurveType.Dot || _curveType == CurveType.LineDot)
                {
                    #region save state
                    // Dot drawing forces its own quality settings. Saving and restoring them here
                    // keeps the line pass and later drawing on the pane's own settings.
                    SmoothingMode currentSmoothingMode = g.SmoothingMode;
                    InterpolationMode currentInterpolationMode = g.InterpolationMode;
                    CompositingQuality currentCompositingQuality = g.CompositingQuality;
                    #endregion
                    {
                        g.SmoothingMode = SmoothingMode.AntiAlias;
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.CompositingQuality = CompositingQuality.HighQuality;
                        DrawSingleLinePoint(g, pane, curve, scaleFactor);
                    }
                    #region restore
                    g.SmoothingMode = currentSmoothingMode;
                    g.InterpolationMode = currentInterpolationMode;
                    g.CompositingQuality = currentCompositingQuality;
                    #endregion

                }

                g.SmoothingMode = currentSmootingMode;
            }
        }

        /// <summary>
        /// Draw line in the graph
        /// </summary>
        /// <param name="g">graphics object to draw on</param>
        /// <param name="pane">Parent graph pane</param>
        /// <param name="curve">Parent curve where the coordinates are stored</param>
        /// <returns></returns>
        public bool DrawCurve(Graphics g, GraphPane pane, CurveItem curve, float scaleFactor)
        {
            // Stacked panes are not drawn through this path. Returning false tells the caller
            // nothing was drawn, the same result as having no points.
            if (pane.LineType == LineType.Stack)
                return false;

            using (Pen penTemp = GetPen(pane, scaleFactor))
            {
                // Transparent curves keep 15% of the pen's alpha, for example 255 * 0.15 = 38.25,
                // which truncates to 38. DrawSingleLinePoint applies the same factor to dots.
                if (curve.IsTransparent)
                    penTemp.Color = Color.FromArgb((int)(penTemp.Color.A * 0.15), penTemp.Color.R, penTemp.Color.G, penTemp.Color.B);

                // Sub point arrays are drawn as separate polylines so that no segment joins the
                // end of one run to the start of the next. DisplayPoints is used only when there
                // are no sub arrays.
                if (curve.DisplaySubPoints.Count > 0)
                {
                    foreach (var points in curve.DisplaySubPoints)
                    {
                        DrawSingleLile(points, g, penTemp);
                    }
                }
                else if (curve.DisplayPoints.Length > 0)
                    DrawSingleLile(curve.DisplayPoints, g, penTemp);
                else
                    return false;
            }

            return true;
        }

        /// <summary>
        /// dot mode, draw point
        /// </summary>
        /// <param name="g"></param>
        /// <param name="pane"></param>
        /// <param name="curve"></param>
        private void DrawSingleLinePoint(Graphics g, GraphPane pane, CurveItem curve, float scaleFactor)
        {
            // Dots read their data from LineItem.AllPointX and AllPointY, so any other curve type
            // gets no markers.
            LineItem lineItem = curve as LineItem;

            if (lineItem == null)
                return;

            int resX, resY;

            // Loop through each defined point
            PointPair pt = new PointPair();

            ValueHandler valueHandler = new ValueHandler(pane, false);
            double valueX, valueY, baseVal;
            Axis yAxis = curve.GetYAxis(pane);
            Axis xAxis = curve.GetXAxis(pane);

            // The chart rectangle is truncated to whole pixels. A dot is drawn only when its pixel
            // lies inside these bounds, edges included.
            int left = (int)pane.Chart.Rect.Left;
            int right = (int)pane.Chart.Rect.Right;
            int top = (int)pane.Chart.Rect.Top;
            int bottom = (int)pane.Chart.Rect.Bottom;

            byte alpha;
            // When DotAlpha is negative, the alpha comes from the line colour.
            if (_dotAlpha < 0)
                alpha = _color.A;
            else
                alpha = (byte)_dotAlpha;

            // Hidden or transparent curves fade to 15% here, for example 200 becomes 30.
            if (curve.IsTransparent)
                alpha = (byte)(0.15 * alpha);

            // Colours are compared by ARGB value, so an empty or fully transparent DotColor falls
            // back to the line colour. Either way the chosen alpha replaces the colour's own
            // alpha.
            Color cr = _dotColor.ToArgb() != Color.Empty.ToArgb()
                       && _dotColor.ToArgb() != Color.Transparent.ToArgb()
                    ? Color.FromArgb(alpha, _dotColor)
                    : Color.FromArgb(alpha, _color);

            // The background brush uses the chart fill colour with the same alpha. Hollow markers
            // fill with it, which hides the line underneath them.
            using (Brush brushBack = new SolidBrush(Color.FromArgb(alpha, pane.Chart.Fill.Color)))
            using (Brush brush = new SolidBrush(cr))
            using (Pen pen = new Pen(cr, _width))
            {
                if (lineItem.AllPointX != null && !_color.IsEmpty && IsVisible)
                {
                    // There is one flag per screen pixel up to right and bottom. Several data
                    // points that transform to the same pixel draw only one marker, which keeps
                    // dense series fast. The array is rebuilt on every call, so duplicates are
                    // only tracked within one draw.
                    bool[,] _pointBitmap = new bool[right + 1, bottom + 1]; // test simple duplicate screen point. (different data location might has same screen location)

                    // Iterating to the shorter of the two lists means extra X or Y values without
                    // a partner are ignored.
                    for (int i = 0; i < Math.Min(lineItem.AllPointX.Count, lineItem.AllPointY.Count); i++)
                    {
                        pt = new PointPair(lineItem.AllPointX[i], lineItem.AllPointY[i]);
                        if (pane.LineType == LineType.Stack)
                        {
                            // In stacked mode the value handler supplies the stacked Y value. A
                            // failure marks the point with double.MaxValue so the next test skips
                            // it.
                            if (!valueHandler.GetValues(curve, i, out valueX, out baseVal, out valueY))
                            {
                                valueX = double.MaxValue;
                                valueY = double.MaxValue;
                            }
                        }
                        else
                        {
                            valueX = pt.X;
                            valueY = pt.Y;

                        }
                        // MaxValue, NaN and infinite coordinates are all treated as missing points
                        // and get no marker.
                        if (valueX != double.MaxValue && valueY != double.MaxValue && !double.IsNaN(valueX) && !double.IsNaN(valueY) && !double.IsInfinity(valueX) && !double.IsInfinity(valueY))
                        {
                            // The transform yields float pixel coordinates, and casting to int
                            // truncates them toward zero. For example, 12.9 becomes 12.
                            resX = (int)xAxis.Scale.Transform(valueX);
                            resY = (int)yAxis.Scale.Transform(valueY);
                            // This range test also keeps the indices inside the duplicate bitmap's
                            // bounds.
                            if (resX >= left && resX <= right && resY >= top && resY <= bottom)
                            // NOTE: point are still converted correcty, even if out of range
                            {
                                if (!_pointBitmap[resX, resY])
                                {
                                    _pointBitmap[resX, resY] = true;

                                    DrawDot(g, pen, brush, brushBack, new Point(resX, resY), pane, curve.IsTransparent);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// line mode, connect lines
        /// </summary>
        /// <param name="points"></param>
        /// <param name="g"></param>
        /// <param name="pen"></param>
        private void DrawSingleLile(Point[] points, Graphics g, Pen pen)
        {
            if (points == null)
                return;
            // An array with a single point produces no segment, because the loop starts at index
            // 1.
            if(points.Length<1)
                return;
            if (_color.IsEmpty || !IsVisible)
                return;

            // draw the line for this range of points
            for (int i = 1; i < points.Length; i++)
            {
                // Each segment is drawn on its own, so a segment whose two ends are both off the
                // same side of the visible clip is skipped cheaply. A segment that crosses the
                // clip is still drawn.
                try
                {
                    // test out of specified draw area.
                    if ((points[i - 1].X < g.VisibleClipBounds.Left && points[i].X < g.VisibleClipBounds.Left)
                        || points[i - 1].X > g.VisibleClipBounds.Right && points[i].X > g.VisibleClipBounds.Right)
                        continue;
                    if ((points[i - 1].Y < g.VisibleClipBounds.Top && points[i].Y < g.VisibleClipBounds.Top)
                        || points[i - 1].Y > g.VisibleClipBounds.Bottom && points[i].Y > g.VisibleClipBounds.Bottom)
                        continue;
                    
                    // Draw the segment
                    g.DrawLine(pen, points[i - 1].X, points[i - 1].Y, points[i].X, points[i].Y);
                }
                catch (OverflowException)
                {
                    // C# bug - overflow error.  It has been observed in testing that
                    // the overflow error occurs consistently (the overflow occurs for the
                    // same set of data) for light colors, but it is hard to reproduce for
                    // stronger (darker) colors.  Just skip the problem point for now.
                }
            }
        }

        #region dot
        /// <summary>
        /// Any OverflowException while drawing one marker is swallowed, so that the remaining
        /// points are still drawn.
        /// </summary>
        private void DrawDot(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt, GraphPane pane, bool bTransparent)
        {
            try
            {
                // Undefine, Count and any unlisted value fall through to the default cross shaped
                // marker.
                switch (_dotType)
                {
                    case DotType.Square:
                        DrawDotSquare(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.SquareHollow:
                        DrawDotSquareHollow(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.Round:
                        DrawDotRound(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.RoundHollow:
                        DrawDotRoundHollow(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.Triangle:
                        DrawDotTriangle(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.TriangleHollow:
                        DrawDotTriangleHollow(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.Rhombus:
                        DrawDotRhombus(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.RhombusHollow:
                        DrawDotRhombusHollow(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.Hexagon:
                        DrawDotHexagon(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.HexagonHollow:
                        DrawDotHexagonHollow(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.Pentagon:
                        DrawDotPentagon(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.PentagonHollow:
                        DrawDotPentagonHollow(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.Star:
                        DrawDotStar(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.StarHollow:
                        DrawDotStarHollow(g, pen, brush, bhBack, pt);
                        break;
                    case DotType.Ball:
                        DrawBall(g, pen, brush, bhBack, pt, bTransparent);
                        break;
                    default:
                        DrawDotDefault(g, pen, brush, bhBack, pt);
                        break;
                }
            }
            catch (OverflowException)
            {
                // even an overflow error happens, it is safe to continue.
            }
        }

        private void DrawDotSquare(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            // The square is centred on the point. For a size of 7 it spans pt - 3 to pt + 3 inside
            // a 7 by 7 rectangle.
            Rectangle rect = new Rectangle(pt.X - _dotSize / 2, pt.Y - _dotSize / 2, _dotSize, _dotSize);
            g.FillRectangle(brush, rect);
            g.DrawRectangle(pen, rect);
        }
        private void DrawDotSquareHollow(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            Rectangle rect = new Rectangle(pt.X - _dotSize / 2, pt.Y - _dotSize / 2, _dotSize, _dotSize);
            // The hollow variant fills with the background brush before drawing the outline, so it
            // covers anything beneath it rather than showing through.
            g.FillRectangle(bhBack, rect);
            g.DrawRectangle(pen, rect);
        }
        private void DrawDotRound(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            Rectangle rect = new Rectangle(pt.X - _dotSize / 2, pt.Y - _dotSize / 2, _dotSize, _dotSize);
            g.FillEllipse(brush, rect);
            g.DrawEllipse(pen, rect);
        }
        private void DrawDotRoundHollow(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            Rectangle rect = new Rectangle(pt.X - _dotSize / 2, pt.Y - _dotSize / 2, _dotSize, _dotSize);
            g.FillEllipse(bhBack, rect);
            g.DrawEllipse(pen, rect);
        }
        private void DrawDotTriangle(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            DrawTriangle(g, pen, brush, pt);
        }
        private void DrawDotTriangleHollow(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            DrawTriangle(g, pen, bhBack, pt);
        }
        private void DrawTriangle(Graphics g, Pen pen, Brush brush, Point pt)
        {
            // With a size of 7, edge = 7 / 1.732, which is about 4.04. The apex sits edge above
            // the point and the base corners sit edge below it, edge to either side.
            float edge = _dotSize / (float)Math.Sqrt(3.0);
            PointF pt1 = new PointF(pt.X, pt.Y - edge);
            PointF pt2 = new PointF(pt.X - edge, pt.Y + edge);
            PointF pt3 = new PointF(pt.X + edge, pt2.Y);
            using (GraphicsPath path = new GraphicsPath())
            {
                // Only two sides are added explicitly; CloseFigure supplies the base from pt3 back
                // to pt2.
                path.AddLine(pt2, pt1);
                path.AddLine(pt1, pt3);
                path.CloseFigure();
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
        }
        private void DrawDotRhombus(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            DrawRhombus(g, pen, brush, pt);
        }
        private void DrawDotRhombusHollow(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            DrawRhombus(g, pen, bhBack, pt);
        }
        private void DrawRhombus(Graphics g, Pen pen, Brush bhBack, Point pt)
        {
            // The rhombus has its vertices half the size away on each axis. A size of 7 gives 3,
            // so the shape is 6 by 6.
            int edge = _dotSize / 2;
            PointF pt1 = new PointF(pt.X, pt.Y - edge);
            PointF pt2 = new PointF(pt.X, pt.Y + edge);
            PointF pt3 = new PointF(pt.X - edge, pt.Y);
            PointF pt4 = new PointF(pt.X + edge, pt3.Y);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddLine(pt3, pt1);
                path.AddLine(pt1, pt4);
                path.AddLine(pt4, pt2);
                path.CloseFigure();
                g.FillPath(bhBack, path);
                g.DrawPath(pen, path);
            }
        }
        private void DrawDotHexagon(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            DrawHexagon(g, pen, brush, pt);
        }
        private void DrawDotHexagonHollow(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            DrawHexagon(g, pen, bhBack, pt);
        }
        private void DrawHexagon(Graphics g, Pen pen, Brush brush, Point pt)
        {
            // This is tan(30°) times half the size. A size of 7 gives round(2.02) = 2 for the half
            // length of the flat top and bottom edges.
            int halfEdge = (int)Math.Round(0.57735 * _dotSize / 2.0);

            Point ptTopLeft = new Point(pt.X - halfEdge, pt.Y - _dotSize / 2);
            Point ptTopRight = new Point(pt.X + halfEdge, pt.Y - _dotSize / 2);
            Point ptBottomLeft = new Point(pt.X - halfEdge, pt.Y + _dotSize / 2);
            Point ptBottomRight = new Point(pt.X + halfEdge, pt.Y + _dotSize / 2);

            // The integer division runs before dividing by cos(30°). A size of 7 gives 3 / 0.86602
            // = 3.46, which rounds to 3, the distance to the left and right corners.
            int radius = (int)Math.Round(_dotSize / 2 / 0.86602);
            Point ptLeft = new Point(pt.X - radius, pt.Y);
            Point ptRight = new Point(pt.X + radius, pt.Y);

            using (GraphicsPath path = new GraphicsPath())
            {
                // Five lines are added and CloseFigure adds the sixth side, from ptLeft back to
                // ptTopLeft.
                path.AddLine(ptTopLeft, ptTopRight);
                path.AddLine(ptTopRight, ptRight);
                path.AddLine(ptRight, ptBottomRight);
                path.AddLine(ptBottomRight, ptBottomLeft);
                path.AddLine(ptBottomLeft, ptLeft);
                path.CloseFigure();
                
                g.FillPath(brush, path);
                g.DrawPath(pen, path);
            }
        }
        private void DrawDotPentagon(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            DrawPentagon(g, pen, brush, pt);
        }
        private void DrawDotPentagonHollow(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            DrawPentagon(g, pen, bhBack, pt);
        }

        private void DrawPentagon(Graphics g, Pen p, Brush b, Point pt)
        {
            // side is size * 2 * sin(36°). For a size of 7 that is about 8.23, so offset = (7 -
            // 8.23) / 2 = -0.61, which shifts the whole polygon slightly up and to the left.
            float side = _dotSize * (float)Math.Sin(Math.PI / 5) * 2f;
            float offset = (_dotSize - side) / 2f;
            PointF[] curvePoints = new PointF[5];
            for (int i = 0; i < 5; i++)
            {
                // The angles start at 18° and step by 72°. Using the negated angle flips Y for
                // screen coordinates, so the vertex at 90° ends up on top.
                float angle = (float)(i * 2 * Math.PI / 5 + Math.PI / 10);
                float x = (float)(pt.X + offset + side / 2f * Math.Cos(-angle));
                float y = (float)(pt.Y + offset + side / 2f * Math.Sin(-angle));
                curvePoints[i] = new PointF(x, y);
            }
            g.FillPolygon(b, curvePoints);
            g.DrawPolygon(p, curvePoints);
        }

        private void DrawDotStar(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            DrawStar(g, pen, brush, pt);
        }

        private void DrawDotStarHollow(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            DrawStar(g, pen, bhBack, pt);
        }

        private void DrawStar(Graphics g, Pen pen, Brush b, Point pt)
        {
            // The star is 1.5 times the dot size, for example 10.5 for a size of 7. The edge of
            // the resulting 10 point polygon is 10.5 / (2 * (1 + sin 36°)), about 3.31.
            var len = _dotSize * 1.5;

            var sinA = Math.Sin(Math.PI / 10);
            var cosA = Math.Cos(Math.PI / 10);
            var sinB = Math.Sin(Math.PI / 5);
            var tanB = Math.Tan(Math.PI / 5);

            var edge = len / ((1 + sinB) * 2);
            var pt1 = new PointF(pt.X, (float)(pt.Y - edge * cosA - edge * sinA / tanB));
            var pt2 = new PointF((float)(pt1.X - edge * sinA), (float)(pt1.Y + edge * cosA));
            var pt3 = new PointF((float)(pt1.X + edge * sinA), (float)(pt1.Y + edge * cosA));
            var pt4 = new PointF((float)(pt1.X - edge * sinA - edge), (float)(pt1.Y + edge * cosA));
            var pt5 = new PointF((float)(pt1.X + edge * sinA + edge), (float)(pt1.Y + edge * cosA));
            var pt6 = new PointF((float)(pt1.X - edge * sinA * 2), (float)(pt1.Y + edge * cosA + edge * sinB));
            var pt7 = new PointF((float)(pt1.X + edge * sinA * 2), (float)(pt1.Y + edge * cosA + edge * sinB));

            var pt8 = new PointF(pt1.X,
                (float)(pt1.Y + cosA * (2 * edge + 2 * edge * sinA) - edge * sinB));
            var pt9 = new PointF((float)(pt1.X - sinA * (2 * edge + 2 * edge * sinA)),
                (float)(pt1.Y + cosA * (2 * edge + 2 * edge * sinA)));
            var pt10 = new PointF((float)(pt1.X + sinA * (2 * edge + 2 * edge * sinA)),
                (float)(pt1.Y + cosA * (2 * edge + 2 * edge * sinA)));
            // The points are ordered to alternate between outer tips and inner corners around the
            // outline. Any other order produces a self-crossing polygon.
            var pointArray = new PointF[] { pt1, pt2, pt4, pt6, pt9, pt8, pt10, pt7, pt5, pt3};
            g.FillPolygon(b, pointArray);
            g.DrawPolygon(pen, pointArray);
        }

        private void DrawBall(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt, bool bTransparent)
        {
            Rectangle rect = new Rectangle(pt.X - _dotSize / 2, pt.Y - _dotSize / 2, _dotSize, _dotSize);
            // The small ellipse covers the top left quarter of the marker. With FillMode.Alternate
            // it is cut out of the fill and becomes the highlight area.
            RectangleF rectSmall = new RectangleF(rect.X + 1, rect.Y + 1,
                                                  rect.Width / 2, rect.Height / 2);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(rect);
                path.AddEllipse(rectSmall);
                path.FillMode = FillMode.Alternate;
                g.FillPath(brush, path);
            }
            g.DrawEllipse(pen, rect);

            // The number of rings equals half the highlight width, rounded up. For a size of 7,
            // the width is 3, so there are 2 rings, with rates 0.5 and 1.0.
            int nCount = (int)rectSmall.Width;
            int nCountHalf = nCount / 2;
            if (nCount % 2 != 0)
                nCountHalf++;
            for (int i = 0; i < nCountHalf; i++)
            {
                RectangleF smallRect = new RectangleF(rectSmall.X + i, rectSmall.Y + i, nCount - i * 2, nCount - i * 2);
                // The rate climbs to 1.0 toward the centre, blending the pen colour toward white,
                // so the innermost ring is pure white.
                double nRate = (i + 1.0) / nCountHalf;

                byte alpha;
                // This repeats the alpha rule from DrawSingleLinePoint, so the highlight rings
                // fade with the marker.
                if (_dotAlpha < 0)
                    alpha = _color.A;
                else
                    alpha = (byte)_dotAlpha;

                if (bTransparent)
                    alpha = (byte)(alpha * 0.15);

                using (Pen pn = new Pen(Color.FromArgb(alpha,
                                                       (int)(pen.Color.R + (255 - pen.Color.R) * nRate),
                                                       (int)(pen.Color.G + (255 - pen.Color.G) * nRate),
                                                       (int)(pen.Color.B + (255 - pen.Color.B) * nRate))))
                {
                    g.DrawEllipse(pn, smallRect);
                }
            }
        }

        private void DrawDotDefault(Graphics g, Pen pen, Brush brush, Brush bhBack, Point pt)
        {
            Rectangle rectSymbol = new Rectangle(pt.X - _dotSize / 2, pt.Y - _dotSize / 2, _dotSize, _dotSize);
            // The bar width is about one fifth of the size, and never less than 1. For a size of
            // 7, w = 1.
            double w = Math.Round(_dotSize / 5.0);
            if (w <= 0)
                w = 1;
            // The centre square shrinks by w on each side; a size of 7 gives 5 by 5. The two bars
            // then extend w beyond it vertically and horizontally, forming a cross.
            rectSymbol.Inflate(-(int)w, -(int)w);
            RectangleF rect1 = new RectangleF((float)(pt.X - w / 2.0),
                      (float)(rectSymbol.Top - w),
                      (float)(w), (float)(w) * 2 + rectSymbol.Height);
            RectangleF rect2 = new RectangleF((float)(rectSymbol.Left - w), (float)(pt.Y - w / 2.0),
                      (float)(w) * 2 + rectSymbol.Width, (float)(w));
            g.FillRectangle(brush, rectSymbol);
            g.FillRectangle(brush, rect1);
            g.FillRectangle(brush, rect2);
        }
        #endregion
    }
}
