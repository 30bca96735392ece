/*
 * Plots several curves on a chart control with one X axis and up to four Y axes: Y1 and Y2 are the
 * pane's YAxis and Y2Axis, and Y3 and Y4 are the second entries of YAxisList and Y2AxisList. The
 * constructor configures the X axis, hooks mouse, key, zoom and context-menu events, then sets up
 * Y axes for the first four YName entries. Callers then add curves with AddLineItem, which records
 * per-axis magnifications in _dicUnitMag, and call ResetScale to fit ranges, by default stacking
 * axes of different units in separate bands. Mouse handling finds the nearest visible curve by
 * squared pixel distance for selection, hover marking and tooltips, keeping that state in
 * _selectList, _currSelectedLine and _mouseNearLineItem. Double-clicking an axis opens one
 * ScaleSetWnd, whose edited values flow back through SetAxisParam, converted between base units
 * and scale values with GetUnitMag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValmeDex;
using System.Linq;
using System.Text;
using Common.Resource;
using Common;
using static Common.Unit;

namespace Curve
{
    public partial class MultiYDemo : DemoBase, IDisposable
    {
        /// <summary>
        /// When true, RedrawSingleSelectLine flags a clicked curve IsSelected and adds it to
        /// _selectList; when false a click on a curve only records _currSelectedLine, though a
        /// click on empty plot area still clears the list.
        /// </summary>
        private bool
            _isCheckmodule;

        /// <summary>
        /// Enables hover marking in zedGraphControl_MouseMove: the curve nearest the cursor gets
        /// IsMouseHold and the previous one is released through ClearMoveNearLine.
        /// </summary>
        private bool
            _isSelectLineAuto;

        /// <summary>
        /// Chooses what ToolTipShow does on mouse move: ShowValue lists X and Y values, ShowLable
        /// shows the nearest curve's label and ShowNull shows nothing; SetAxisParam also hides the
        /// pane title for ShowNull when Y titles are drawn in the scale.
        /// </summary>
        private enumTipMode
            _tipMode = enumTipMode.ShowValue;

        /// <summary>
        /// Gates marker placement on a double-click inside the plot; its default is ShowVMark, the
        /// first member of enumClickMode, so marks work until a caller sets None.
        /// </summary>
        private enumClickMode
            _clickMode;

        /// <summary>
        /// Set to true by InitZedGraph when the X title contains Resource.time; it is passed to
        /// AddCurve and, when true, makes AddLineItem skip its full-range X rescale (the dMinXRange
        /// path still runs).
        /// </summary>
        private bool _isXOrderly;

        /// <summary>
        /// Keys currently held down, each keyed by itself; KeyDown writes through the indexer and
        /// KeyUp removes the entry.
        /// </summary>
        private Dictionary<Keys, Keys> _pressKeys = new Dictionary<Keys, Keys>();

        /// <summary>
        /// Curve currently under the cursor in hover mode, or null; ClearMoveNearLine resets its
        /// IsMouseHold before another curve replaces it.
        /// </summary>
        private LineItem _mouseNearLineItem;

        /// <summary>
        /// Unit of the X axis, seeded from the CurverItem, read for the title suffix and for
        /// tooltip decimals via Common.Unit.GetRadio, and replaced by ResetUnit when the scale
        /// dialog changes the X unit.
        /// </summary>
        private UnitIndex _XUnitIndex;

        /// <summary>
        /// Divisor applied to X values before they appear in tooltips; ResetScale copies it into
        /// XAxis.Scale.UnitMag. It starts at 1 without a _dicUnitMag entry, which GetUnitMag
        /// handles the same way because it returns 1 for missing keys.
        /// </summary>
        private double _unitMag = 1;

        /// <summary>
        /// Margin divisor used by SetScale whenever curveCount is zero or more: with 40, an axis is
        /// padded by roughly one fortieth of its data span on each side.
        /// </summary>
        private double _ScaleCount = 40;

        /// <summary>
        /// When false, double-clicking an axis does nothing because OnSetScale returns before
        /// creating the dialog.
        /// </summary>
        public bool IsShowAxisScaleSetWnd { get; set; } = true;

        public bool IsCheckModule
        {
            get { return _isCheckmodule; }
            set { _isCheckmodule = value; }
        }

        public bool IsSelectLineAuto
        {
            get { return _isSelectLineAuto; }
            set { _isSelectLineAuto = value; }
        }

        public enumClickMode ClickMode
        {
            get { return _clickMode; }
            set { _clickMode = value; }
        }

        public LineItem MouseNearLineItem
        {
            get { return _mouseNearLineItem; }
        }

        public enumTipMode TipMode
        {
            get { return _tipMode; }
            set { _tipMode = value; }
        }

        public UnitIndex XUnitIndex
        {
            get { return _XUnitIndex; }
            set { _XUnitIndex = value; }
        }

        /// <summary>
        /// Setting the X magnification also writes _dicUnitMag["X"], so the scale dialog
        /// conversions through GetUnitMag("X") pick up the new value.
        /// </summary>
        public double UnitMag
        {
            get { return _unitMag; }
            set
            {
                _unitMag = value;
                _dicUnitMag["X"] = value;
            }
        }

        public double ScaleCount
        {
            get { return _ScaleCount; }
            set { _ScaleCount = value; }
        }

        /// <summary>
        /// Magnification per axis key ("X", "Y1" to "Y4"), written by the UnitMag setter,
        /// AddLineItem and ResetUnit, and read through GetUnitMag when the scale dialog converts
        /// between scale values and base units.
        /// </summary>
        private Dictionary<string, double> _dicUnitMag = new Dictionary<string, double>();

        /// <summary>
        /// Raised from a double-click in ShowVMark mode on an ordered X axis, carrying the X axis
        /// title text and the X value the vertical mark was placed at.
        /// </summary>
        public delegate void CurverPointToRelevancyHnadle(string xName, double dXValue);

        /// <summary>
        /// Raised at the end of OnClickLine after every click, carrying the label texts of the
        /// curves in _selectList.
        /// </summary>
        public delegate void CurverSelectChangeHandle(List<string> listLabelName);

        /// <summary>
        /// Signature of OnLineClick and OnCurrLineChanged; the line argument is null when a click
        /// hit no curve or the selection was cleared.
        /// </summary>
        public delegate void LineClickHandle(MultiYDemo curve, LineItem line);

        public event CurverPointToRelevancyHnadle CurverPointToRelevancyEvent;

        public event CurverSelectChangeHandle CurverSelectChangeEvent;

        /// <summary>
        /// Hides the base class event; zedGraphControl_Zoom re-raises the control's zoom
        /// notifications through this one.
        /// </summary>
        public new event ValmeDex.ZedGraphControl.ZoomEventHandler ZoomEvent;

        public event LineClickHandle OnLineClick;

        public event LineClickHandle OnCurrLineChanged;

        /// <summary>
        /// Having a subscriber switches the context menu's save-as item to a copy-data item that
        /// raises this event.
        /// </summary>
        public event EventHandler OnCopyData;

        private CurverItem _curverItem;

        /// <summary>
        /// Curves currently flagged IsSelected by this class; RecoverySelectCurver clears their
        /// flags and empties it.
        /// </summary>
        private List<LineItem> _selectList = new List<LineItem>();

        /// <summary>
        /// Last curve passed to RedrawSingleSelectLine, including null after a click on empty plot
        /// area or after ResetScale.
        /// </summary>
        private LineItem _currSelectedLine;

        /// <summary>
        /// The single scale dialog; OnSetScale reuses it while it is not disposed and creates a new
        /// one otherwise.
        /// </summary>
        private ScaleSetWnd _scaleSetWnd;

        /// <summary>
        /// Returns the same CurverItem given to the constructor; ResetUnit writes unit changes back
        /// into it, so callers see them.
        /// </summary>
        public CurverItem CurverItemm
        {
            get { return _curverItem; }
        }

        public LineItem CurrSelectedLine
        {
            get { return _currSelectedLine; }
        }

        /// <summary>
        /// Controls whether the context menu adds the four cursor tool items (arrow, hand, zoom,
        /// flex).
        /// </summary>
        private bool _showMouseHand = true;

        /// <summary>
        /// 菜单是否显示鼠标图标功能
        /// </summary>
        public bool ShowMouseHande
        {
            get { return _showMouseHand; }
            set { _showMouseHand = value; }
        }

        /// <summary>
        /// Controls whether the context menu adds the page setup and print items.
        /// </summary>
        private bool _enablePrint = true;

        /// <summary>
        /// 菜单是否显示打印功能
        /// </summary>
        public bool EnablePrint
        {
            get { return _enablePrint; }
            set { _enablePrint = value; }
        }

        /// <summary>
        /// Builds the chart from a CurverItem: base constructor with its text and DemoType.Line,
        /// then X axis setup, then Y axes, chart background, and an AxisChange to recompute the
        /// axis layout.
        /// </summary>
        public MultiYDemo(CurverItem curverItem)
            : base(curverItem.GetText(), DemoType.Line)
        {
            _curverItem = curverItem;
            _XUnitIndex = curverItem.UnitIndex;

            int bCurveCount = curverItem.YName.Count;

            // InitZedGraph reads _curverItem.UnitIndex and _XUnitIndex to build the X title, so
            // the two assignments above must come first.
            InitZedGraph(curverItem);



            // Only the first YName entry with a recognized axis type is passed true for the major
            // grid; entries Y2 then Y1 give the grid to Y2 and not to Y1. An entry with an
            // unrecognized type leaves the flag as it is.
            bool bMajorGridVisible = true;
            // Entries beyond the fourth are ignored, and several entries may target the same axis;
            // InitY1 and InitY2 skip an axis whose title already matches.
            for (int i = 1; i <= Math.Min(4, bCurveCount); i++)
            {
                if (curverItem.YName[i - 1].YAxisType == "Y1")
                {
                    InitY1(curverItem.YName[i - 1], curverItem.AxisColor, bMajorGridVisible,
                        curverItem.Y1Visable);
                    bMajorGridVisible = false;
                }
                else if (curverItem.YName[i - 1].YAxisType == "Y2")
                {
                    InitY2(curverItem.YName[i - 1], curverItem.AxisColor, bMajorGridVisible,
                        curverItem.Y2Visable);
                    bMajorGridVisible = false;
                }
                else if (curverItem.YName[i - 1].YAxisType == "Y3")
                {
                    InitY3(curverItem.YName[i - 1], curverItem.AxisColor, bMajorGridVisible,
                        curverItem.Y3Visable);
                    bMajorGridVisible = false;
                }
                else if (curverItem.YName[i - 1].YAxisType == "Y4")
                {
                    InitY4(curverItem.YName[i - 1], curverItem.AxisColor, bMajorGridVisible,
                        curverItem.Y4Visable);
                    bMajorGridVisible = false;
                }
            }
            GraphPane.Chart.Fill = new ValmeDex.Fill(curverItem.BackColor);

            // Recomputes axis scales and layout after the setup above.
            ZedGraphControl.AxisChange();
        }

        /// <summary>
        /// Rebuilds axis titles from _curverItem after a language change. X gets a unit suffix
        /// except for Null, Null_Link and PointIndex units; Y titles come from YTextWithUnit, with
        /// the plain text and unit index stored beside them.
        /// </summary>
        public void RefreshLanguage()
        {
            if (_curverItem.UnitIndex == UnitIndex.Null || _curverItem.UnitIndex == UnitIndex.Null_Link || _curverItem.UnitIndex == UnitIndex.PointIndex)
            {
                GraphPane.XAxis.Title.Text = _curverItem.XName;
            }
            else
            {
                GraphPane.XAxis.Title.Text = _curverItem.XName + "(" + Common.Unit.GetUnit(_curverItem.UnitIndex) + ")";
            }
            GraphPane.XAxis.Title.TextWithoutUnit = _curverItem.XName;
            GraphPane.XAxis.Title.UnitIndex = (int)_curverItem.UnitIndex;

            int bCurveCount = _curverItem.YName.Count;
            for (int i = 1; i <= Math.Min(4, bCurveCount); i++)
            {
                if (_curverItem.YName[i - 1].YAxisType == "Y1")
                {
                    GraphPane.YAxis.Title.Text = _curverItem.YName[i - 1].YTextWithUnit();
                    GraphPane.YAxis.Title.TextWithoutUnit = _curverItem.YName[i - 1].YText;
                    GraphPane.YAxis.Title.UnitIndex = (int)_curverItem.YName[i - 1].UnitIndex;
                }
                else if (_curverItem.YName[i - 1].YAxisType == "Y2")
                {
                    GraphPane.Y2Axis.Title.Text = _curverItem.YName[i - 1].YTextWithUnit();
                    GraphPane.Y2Axis.Title.TextWithoutUnit = _curverItem.YName[i - 1].YText;
                    GraphPane.Y2Axis.Title.UnitIndex = (int)_curverItem.YName[i - 1].UnitIndex;
                }
                else if (_curverItem.YName[i - 1].YAxisType == "Y3")
                {
                    // Y3 and Y4 titles are refreshed only if the second axis already exists in its
                    // list; unlike InitY3, nothing is created here.
                    var pane = GraphPane;
                    YAxis yAxis = null;
                    if (pane.YAxisList.Count >= 2)
                    {
                        yAxis = pane.YAxisList[1];
                    }
                    if (yAxis != null)
                    {
                        yAxis.Title.Text = _curverItem.YName[i - 1].YTextWithUnit();
                        yAxis.Title.TextWithoutUnit = _curverItem.YName[i - 1].YText;
                        yAxis.Title.UnitIndex = (int)_curverItem.YName[i - 1].UnitIndex;
                    } 
                }
                else if (_curverItem.YName[i - 1].YAxisType == "Y4")
                {
                    var pane = GraphPane;
                    Y2Axis y2Axis = null;
                    if (pane.Y2AxisList.Count >= 2)
                    {
                        y2Axis = pane.Y2AxisList[1];
                    }
                    if (y2Axis != null)
                    {
                        y2Axis.Title.Text = _curverItem.YName[i - 1].YTextWithUnit();
                        y2Axis.Title.TextWithoutUnit = _curverItem.YName[i - 1].YText;
                        y2Axis.Title.UnitIndex = (int)_curverItem.YName[i - 1].UnitIndex;
                    }
                }
            }

            // Passes the refresh on to the scale dialog once one has been created.
            if (_scaleSetWnd != null)
            {
                _scaleSetWnd.RefreshLanguage();
            }
        }

        #region Dispose

        /// <summary>
        /// Disposes the chart control and suppresses finalization of this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The chart control is disposed only on the explicit path, when disposing is true.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                ZedGraphControl.Dispose();
            }
        }
        #endregion Dispose


        #region Init
        /// <summary>
        /// Configures the X axis and hooks control events. A non-blank CustomXName replaces XName
        /// as the title text, and the title's content decides the axis type: time gives a Time axis
        /// with ordered X, the cycle words a plain linear axis, anything else a linear axis with a
        /// unit suffix.
        /// </summary>
        private void InitZedGraph(CurverItem curverItem)
        {
            string strXName = curverItem.XName;
            if (!string.IsNullOrWhiteSpace(curverItem.CustomXName))
            {
                strXName = curverItem.CustomXName;
            }

            GraphPane pane = GraphPane;
            ZedGraphControl.IsShowCursorValues = false;
            ZedGraphControl.IsZoomOnMouseCenter = true;

            // These handlers drive clicks, hover, tooltips, the scale dialog, key tracking, zoom
            // forwarding and the custom context menu.
            ZedGraphControl.MouseDoubleClick += new MouseEventHandler(zedGraphControl_MouseDoubleClick);
            ZedGraphControl.MouseClick += new MouseEventHandler(zedGraphControl_MouseClick);
            ZedGraphControl.MouseMove += new MouseEventHandler(zedGraphControl_MouseMove);
            ZedGraphControl.MouseLeave += new EventHandler(zedGraphControl_MouseLeave);
            ZedGraphControl.Cursor = Cursors.Hand;
            ZedGraphControl.KeyDown += new KeyEventHandler(zedGraphControl_KeyDown);
            ZedGraphControl.KeyUp += new KeyEventHandler(zedGraphControl_KeyUp);
            ZedGraphControl.ZoomEvent += new ValmeDex.ZedGraphControl.ZoomEventHandler(zedGraphControl_Zoom);
            ZedGraphControl.ContextMenuBuilder += ZedGraphControl_ContextMenuBuilder;
            ZedGraphControl.ContextMenuStrip.Opening += ContextMenuStrip_Opening;

            // The title text is a single space whether or not the title is shown; a hidden title
            // also gets the tight margins below.
            pane.Title.IsVisible = curverItem.TitleVisable;
            pane.Title.Text = " ";

            if (!curverItem.TitleVisable)
            {
                pane.Margin.Left = -1f;
                pane.Margin.Right =0f ;
                pane.Margin.Top = 1f;
                pane.Margin.Bottom = 0f;
            }

            pane.XAxis.Color = Color.LightGray;
            pane.XAxis.IsVisible = curverItem.XVisable;
            pane.XAxis.Title.Text = strXName;
            pane.XAxis.Title.TextWithoutUnit = strXName;
            pane.XAxis.AxisName = "X";
            pane.XAxis.MajorGrid.IsVisible = true;

            // Resource.time in the title selects a Time axis and ordered X; only this branch
            // checks for Null and Null_Link units, and when the unit text is blank it restores the
            // plain title.
            if (strXName.Contains(Resource.time))
            {
                pane.XAxis.Type = AxisType.Time;
                pane.XAxis.Title.IsOmitMag = true;
                if (_curverItem.UnitIndex != UnitIndex.Null && _curverItem.UnitIndex != UnitIndex.Null_Link)
                {
                    string strUnit = Common.Unit.GetUnit(_XUnitIndex);
                    if (!string.IsNullOrWhiteSpace(strUnit))
                    {
                        pane.XAxis.Title.Text = strXName + "(" + strUnit + ")";
                    }
                    else
                    {
                        pane.XAxis.Title.Text = strXName;
                    }
                    
                }
                // Ordered X later makes AddLineItem skip its full-range X rescale; ResetScale
                // applies its own time-title test to take X extremes from the first and last
                // AllPointX entries.
                _isXOrderly = true;
            }
            else if(strXName.Contains(Resource.cycleID)||strXName.Contains(Resource.Cycle))
            {
                // Cycle-based X keeps the title without a unit suffix.
                pane.XAxis.Type = AxisType.Linear;
            }
            else
            {
                // Other X data gets the unit suffix whenever Common.Unit.GetUnit returns non-blank
                // text for _XUnitIndex.
                pane.XAxis.Type = AxisType.Linear;
                string strUnit = Common.Unit.GetUnit(_XUnitIndex);
                if (!string.IsNullOrWhiteSpace(strUnit))
                {
                    pane.XAxis.Title.Text = strXName + "(" + strUnit + ")";
                }
            }

            pane.XAxis.Scale.MajorStepAuto = true;
            pane.XAxis.Scale.MinorStepAuto = true;
            pane.XAxis.Scale.FontSpec.Angle = 0.0f;
            pane.XAxis.Scale.FontSpec.IsBold = false;
            pane.XAxis.Scale.FontSpec.Size = 12;
            
            // Color.Empty means no override: the axis keeps LightGray and the scale and title keep
            // their default font colours.
            if(curverItem.AxisColor != Color.Empty)
            {
                pane.XAxis.Scale.FontSpec.FontColor = curverItem.AxisColor;
                pane.XAxis.Title.FontSpec.FontColor = curverItem.AxisColor;
                pane.XAxis.Color = curverItem.AxisColor;
            }
            
            pane.XAxis.MinorGrid.IsVisible = true;
            pane.XAxis.Scale.MinAuto = true;
            pane.XAxis.Scale.MaxAuto = true;

            pane.IsFontsScaled = false;
            
            // The numeric unit stored on the title is what GetScaleParam and SetScaleParam read to
            // convert values for the scale dialog.
            pane.XAxis.Title.UnitIndex = (int)_curverItem.UnitIndex;

        }

        /// <summary>
        /// Shared Y axis setup. LineColor is always the curve's ForeColor, which GetScaleParam
        /// later reports as the axis's curve colour; the visible axis colour and fonts use
        /// axisColor when it is set and ForeColor otherwise. Scale labels are aligned inside the
        /// chart.
        /// </summary>
        private void InitY(ValmeDex.Axis yAxis, CurverLineItem yName, Color axisColor, bool bVisable, bool bMajorGridVisible)
        {
            yAxis.AxisName = yName.YAxisType;
            yAxis.Title.Text = yName.YTextWithUnit();
            yAxis.Title.TextWithoutUnit = yName.YText;
            yAxis.Title.UnitIndex = (int)yName.UnitIndex;
            yAxis.IsVisible = bVisable;
            {
                yAxis.Scale.FontSpec.Size = 12;
                yAxis.Title.FontSpec.Size = 12;
                
            }

            yAxis.LineColor = yName.ForeColor;
            if(axisColor != Color.Empty)
            {
                yAxis.Scale.FontSpec.FontColor = axisColor;
                yAxis.Title.FontSpec.FontColor = axisColor;
                yAxis.Color = axisColor;
            }
            else
            {
                yAxis.Scale.FontSpec.FontColor = yName.ForeColor;
                yAxis.Title.FontSpec.FontColor = yName.ForeColor;
                yAxis.Color = yName.ForeColor;
            }
            
            yAxis.MajorGrid.IsVisible = bMajorGridVisible;
            yAxis.Scale.Align = ValmeDex.AlignP.Inside;
        }

        /// <summary>
        /// Skips setup when the primary Y axis title already equals this entry's title with unit,
        /// so a later entry with the same label leaves the earlier configuration, including its
        /// grid setting, in place.
        /// </summary>
        private void InitY1(CurverLineItem yName, Color axisColor, bool bMajorGridVisible, bool bVisable = true)
        {
            GraphPane pane = GraphPane;
            if (pane.YAxis.Title.Text != yName.YTextWithUnit())
            {
                InitY(pane.YAxis, yName, axisColor,bVisable, bMajorGridVisible);
            }
        }

        private void InitY2(CurverLineItem yName, Color axisColor, bool bMajorGridVisible, bool bVisable = true)
        {
            GraphPane pane = GraphPane;
            if (pane.Y2Axis.Title.Text != yName.YTextWithUnit())
            {
                InitY(pane.Y2Axis, yName, axisColor, bVisable, bMajorGridVisible);
            }
        }

        /// <summary>
        /// Reuses YAxisList[1] when it exists and otherwise creates an axis titled after the entry;
        /// either way InitY then applies the full configuration, unlike InitY1 and InitY2, which
        /// may skip it.
        /// </summary>
        private void InitY3(CurverLineItem yName, Color axisColor, bool bMajorGridVisible, bool bVisable = true)
        {
            GraphPane pane = GraphPane;
            YAxis yAxis = null;
            if (pane.YAxisList.Count >= 2)
            {
                yAxis = pane.YAxisList[1];
            }
            else
            {
                yAxis = new YAxis(yName.YTextWithUnit());
                // Only a newly created axis is appended; an existing slot 1 is reused.
                pane.YAxisList.Add(yAxis);
            }
            InitY(yAxis, yName, axisColor, bVisable, bMajorGridVisible);
        }

        /// <summary>
        /// Same as InitY3 on the Y2 side: Y4 is Y2AxisList[1], created and appended when missing.
        /// </summary>
        private void InitY4(CurverLineItem yName, Color axisColor, bool bMajorGridVisible, bool bVisable = true)
        {
            GraphPane pane = GraphPane;
            Y2Axis y2Axis = null;
            if (pane.Y2AxisList.Count >= 2)
            {
                y2Axis = pane.Y2AxisList[1];
            }
            else
            {
                y2Axis = new Y2Axis(yName.YTextWithUnit());
                pane.Y2AxisList.Add(y2Axis);
            }
            InitY(y2Axis, yName, axisColor, bVisable, bMajorGridVisible);
        }
        #endregion Init

        // 重设Y轴字体颜色
        public void ResetYForeColor(string strYAxisType, Color color)
        {
            // Y3 and Y4 are left unchanged when their second axis does not exist; an unknown type
            // string changes nothing.
            GraphPane pane = GraphPane;

            if (strYAxisType == "Y1")
            {
                pane.YAxis.Scale.FontSpec.FontColor = color;
                pane.YAxis.Title.FontSpec.FontColor = color;
                pane.YAxis.Color = color;
            }
            else if (strYAxisType == "Y2")
            {
                pane.Y2Axis.Scale.FontSpec.FontColor = color;
                pane.Y2Axis.Title.FontSpec.FontColor = color;
                pane.Y2Axis.Color = color;
            }
            else if (strYAxisType == "Y3")
            {
                if (pane.YAxisList.Count >= 2)
                {
                    var yAxis = pane.YAxisList[1];
                    yAxis.Scale.FontSpec.FontColor = color;
                    yAxis.Title.FontSpec.FontColor = color;
                    yAxis.Color = color;
                }
            }
            else if (strYAxisType == "Y4")
            {
                if (pane.Y2AxisList.Count >= 2)
                {
                    var y2Axis = pane.Y2AxisList[1];
                    y2Axis.Scale.FontSpec.FontColor = color;
                    y2Axis.Title.FontSpec.FontColor = color;
                    y2Axis.Color = color;
                }
            }
        }

        /// <summary>
        /// Fits one Y axis to yList. The limits start at 1.2 and -1.2 and MaxMin reseeds them from
        /// the first value, so an empty list yields a scale around -1.2..1.2, while a null list
        /// leaves the scale alone but still stores dUnitMag. An unknown axis type returns before
        /// anything is set.
        /// </summary>
        public void SetYScale(CurverLineItem yName, List<double> yList, int curveCount, int curveIndex, double dUnitMag = 1, bool bReset = false)
        {
            Scale yScale = GetYScale(yName.YAxisType);
            if (yScale == null)
            {
                return;
            }

            double maxValue = 1.2;
            double minValue = -1.2;
            if (MaxMin(yList, ref maxValue, ref minValue, true))
            {
                SetScale(yScale, maxValue, minValue, curveCount, curveIndex, bReset);
            }
            yScale.UnitMag = dUnitMag;
        }

        /// <summary>
        /// Maps axis type strings to scales: Y1 and Y3 are entries 0 and 1 of YAxisList, Y2 and Y4
        /// entries 0 and 1 of Y2AxisList; an unknown string or a missing axis gives null, which the
        /// callers here test before use.
        /// </summary>
        public Scale GetYScale(string strYAxisType)
        {
            GraphPane pane = GraphPane;
            Scale yScale = null;
            if (strYAxisType == "Y1")
            {
                if (pane.YAxisList.Count > 0)
                {
                    yScale = pane.YAxisList[0].Scale;
                }
            }
            else if (strYAxisType == "Y3")
            {
                if (pane.YAxisList.Count > 1)
                {
                    yScale = pane.YAxisList[1].Scale;
                }
            }
            else if (strYAxisType == "Y2")
            {
                if (pane.Y2AxisList.Count > 0)
                {
                    yScale = pane.Y2AxisList[0].Scale;
                }
            }
            else if (strYAxisType == "Y4")
            {
                if (pane.Y2AxisList.Count > 1)
                {
                    yScale = pane.Y2AxisList[1].Scale;
                }
            }
            return yScale;
        }

        /// <summary>
        /// Magnification stored for an axis key, or 1 when none has been recorded.
        /// </summary>
        public double GetUnitMag(string strAxis)
        {
            if (_dicUnitMag.ContainsKey(strAxis))
            {
                return _dicUnitMag[strAxis];
            }

            return 1;
        }

        /// <summary>
        /// Records dUnitMag for the axis type before adding, so the magnification is stored even
        /// when yList is empty and no curve is created. dYRange lands in LineItem.Range, which
        /// ResetScale uses as a minimum Y spread; the default double.MinValue turns that off.
        /// </summary>
        public LineItem AddLineItem(CurverLineItem yItem, List<double> xList, List<double> yList, double dUnitMag, string strLineName ="", double dMinXRange = -1,double dYRange = double.MinValue)
        {

            _dicUnitMag[yItem.YAxisType] = dUnitMag;

            LineItem myCurve = this.AddLineItem(yItem.YAxisType, yItem.YLabel, xList, yList, yItem.ForeColor, strLineName, dMinXRange);

            if (myCurve != null)
            {
                myCurve.UnitIndex = (int)yItem.UnitIndex;
                myCurve.UnitMag = dUnitMag;
                myCurve.Range = dYRange;
            }

            return myCurve;
        }

        /// <summary>
        /// Palette variant: index 0 to 3 serves Y1 to Y4, falling back to the entry's ForeColor
        /// when the array is too short (two colours and a Y3 curve keep ForeColor). It passes no
        /// dMinXRange, so the X scale follows the full-range rule.
        /// </summary>
        public LineItem AddLineItem(CurverLineItem yItem, List<double> xList, List<double> yList, Color[] foreColors, double dUnitMag, string strLineName, double dYRange)
        {
            _dicUnitMag[yItem.YAxisType] = dUnitMag;

            Color foreColor = yItem.ForeColor;
            if (yItem.YAxisType == "Y1" && foreColors.Count() > 0)
            {
                foreColor = foreColors[0];
            }
            else if (yItem.YAxisType == "Y2" && foreColors.Count() > 1)
            {
                foreColor = foreColors[1];
            }
            else if (yItem.YAxisType == "Y3" && foreColors.Count() > 2)
            {
                foreColor = foreColors[2];
            }
            else if (yItem.YAxisType == "Y4" && foreColors.Count() > 3)
            {
                foreColor = foreColors[3];
            }

            LineItem myCurve = this.AddLineItem(yItem.YAxisType, yItem.YLabel, xList, yList, foreColor, strLineName);
            if (myCurve != null)
            {
                myCurve.UnitIndex = (int)yItem.UnitIndex;
                myCurve.UnitMag = dUnitMag;
                myCurve.Range = dYRange;
            }

            return myCurve ;
        }

        /// <summary>
        /// Core add: an empty yList returns null before anything changes. The curve gets the label
        /// built by GetCurverLabelText, is attached to its axis by InitLine, and then the X scale
        /// may be adjusted.
        /// </summary>
        public LineItem AddLineItem(string strYName, string strYLabel, List<double> xList, List<double> yList, Color foreColor, string strLineName, double dMinXRange = -1)
        {
            if (yList.Count == 0)
            {
                return null;
            }

            // Passed as false to AddCurve for each axis type.
            bool bSecond = false;
            LineItem myCurve = null;
            string strText = GetCurverLabelText(strYLabel, strLineName);
            GraphPane pane = GraphPane;
            if (strYName == "Y1")
            {
                myCurve = pane.AddCurve(strYName, strText, xList, yList, foreColor, bSecond, _isXOrderly);
            }
            else if (strYName == "Y2")
            {
                myCurve = pane.AddCurve(strYName, strText, xList, yList, foreColor, bSecond, _isXOrderly);
            }
            else if (strYName == "Y3")
            {
                myCurve = pane.AddCurve(strYName, strText, xList, yList, foreColor, bSecond, _isXOrderly);
            }
            else if (strYName == "Y4")
            {
                myCurve = pane.AddCurve(strYName, strText, xList, yList, foreColor, bSecond, _isXOrderly);
            }
            InitLine(myCurve, strYName);

            // With a positive dMinXRange the X window starts at the data minimum and spans
            // dMinXRange: X 5..100 with 20 gives 5..25, padded by 20/40 to 4.5..25.5 because
            // curveCount -1 keeps the margin divisor at 40 (with MaxAuto off the scale is only
            // widened).
            if (dMinXRange > 0)
            {
                //设置刻度值
                double maxValue = 1.2;
                double minValue = -1.2;
                if(MaxMin(xList, ref maxValue, ref minValue, true))
                {
                    maxValue = minValue + dMinXRange;
                    SetScale(pane.XAxis.Scale, maxValue, minValue, -1, 0);
                }
               
            }
            else if(!_isXOrderly)
            {
                //设置刻度值
                double maxValue = 1.2;
                // Unordered X fits the scale to the whole xList with bReset false, so a manually
                // set scale is only widened; minValue starts at 1.2 but is reseeded from the first
                // element when the list has values.
                double minValue = 1.2;
                if (MaxMin(xList, ref maxValue, ref minValue, true))
                {
                    SetScale(pane.XAxis.Scale, maxValue, minValue, -1, 0, false);
                }
            }
            return myCurve;
        }

        /// <summary>
        /// Y2 and Y4 curves go to the Y2 side and Y3 and Y4 use axis index 1, matching the slots
        /// GetYScale returns. Line and dot style come from the shared CurverItem, so curves added
        /// here differ only in colour and axis.
        /// </summary>
        private void InitLine(LineItem myCurve, string strYName)
        {
            if (myCurve != null)
            {
                if (strYName == "Y2" || strYName == "Y4")
                {
                    (myCurve as CurveItem).IsY2Axis = true;
                }

                if (strYName == "Y3" || strYName == "Y4")
                {
                    (myCurve as CurveItem).YAxisIndex = 1;
                }

                myCurve.Line.CurveTypee = CurveStyle.ToCurveType(_curverItem.LineTypee);
                myCurve.Line.DotTypee = CurveStyle.ToDotType(_curverItem.LineTypee, _curverItem.DotTypee);
                myCurve.Line.DotSize = _curverItem.DotSize;
                myCurve.Line.DotAlpha = _curverItem.DotAlpha;
                myCurve.Line.DotColor = _curverItem.DotColor;

                myCurve.Line.IsAntiAlias = true;
            }
        }

        /// <summary>
        /// Rebuilds the label with GetCurverLabelText so it matches the text AddLineItem gave the
        /// curve, then disposes and removes each match.
        /// </summary>
        public void RemoveCurver(CurverLineItem yName, string strLineName)
        {
            string strText = GetCurverLabelText(yName.YLabel, strLineName);
            List<CurveItem> curveList = LookForCurver(yName.YAxisType, strText);
            foreach (CurveItem curve in curveList)
            {
                curve.Dispose(true);
                GraphPane.CurveList.Remove(curve);
            }
        }

        /// <summary>
        /// Returns a new list rather than a view of CurveList, so RemoveCurver can remove from
        /// CurveList while iterating the result. A match needs both the axis type and the exact
        /// label text.
        /// </summary>
        public List<CurveItem> LookForCurver(string strYAxisType, string strLabel)
        {
            List<CurveItem> curveList = new List<CurveItem>();
            foreach (CurveItem cur in GraphPane.CurveList)
            {
                if (cur.YAxisType == strYAxisType && cur.Label.Text.ToString() == strLabel)
                {
                    curveList.Add(cur);
                }
            }
            return curveList;
        }

        /// <summary>
        /// Matches by axis type alone, so SetScaleParam recolours every curve on the edited axis.
        /// </summary>
        public List<CurveItem> LookForCurver(string strYAxisType)
        {
            List<CurveItem> curveList = new List<CurveItem>();
            foreach (CurveItem cur in GraphPane.CurveList)
            {
                if (cur.YAxisType == strYAxisType)
                {
                    curveList.Add(cur);
                }
            }
            return curveList;
        }

        /// <summary>
        /// A snapshot copy of CurveList; later additions or removals do not affect it.
        /// </summary>
        public List<CurveItem> LookForAllCurver()
        {
            List<CurveItem> curveList = new List<CurveItem>();
            foreach (CurveItem cur in GraphPane.CurveList)
            {
                curveList.Add(cur);
            }
            return curveList;
        }


        // 清除X轴Y轴上的值 并重设坐标轴Scale
        public void ResetScale(bool bSplitYAix = true, double dScaleY=1)
        {
            // Fits X and Y scales to the visible LineItems in three passes: gather X and per-axis
            // Y extremes into CurveScale entries, group Y axes sharing a unit into one band, then
            // apply the limits. The X magnification is copied first so the X scale carries
            // UnitMag.
            GraphPane.XAxis.Scale.UnitMag = UnitMag;
            Dictionary<string, CurveScale> dicValues = new Dictionary<string, CurveScale>();
            for (int i = 0; i < GraphPane.CurveList.Count; i++)
            {
                LineItem line = GraphPane.CurveList[i] as LineItem;
                if (line == null)
                {
                    continue;
                }

                if (!line.IsVisible)
                {
                    continue;
                }

                // The X entry is created lazily, so dicValues stays empty when no visible LineItem
                // exists and the early return below fires.
                if (!dicValues.ContainsKey("X"))
                {
                    dicValues["X"] = new CurveScale();
                }

                if (line.AllPointX != null)
                {
                    // For a time-titled X the first and last AllPointX values are taken as the
                    // extremes, relying on time data being in order; otherwise the whole list is
                    // scanned with bInit false so extremes accumulate across curves.
                    if (line.AllPointX.Count > 0 && GraphPane.XAxis.Title.Text.Contains(Resource.time))
                    {
                        if (line.AllPointX[0] < dicValues["X"].Min)
                        {
                            dicValues["X"].Min = line.AllPointX[0];
                        }
                        if (line.AllPointX[line.AllPointX.Count - 1] > dicValues["X"].Max)
                        {
                            dicValues["X"].Max = line.AllPointX[line.AllPointX.Count - 1];
                        }
                    }
                    else
                    {
                        MaxMin(line.AllPointX, ref dicValues["X"].Max, ref dicValues["X"].Min, false);
                    }
                }
                else
                {
                    // Without AllPointX the X extremes come from Points, with bX true selecting
                    // the X coordinates.
                    MaxMin(line.Points, ref dicValues["X"].Max, ref dicValues["X"].Min, true);
                }

                // A PointIndex X with a single distinct value is widened by one each way: X all 3
                // gives 2..4.
                if (XUnitIndex == UnitIndex.PointIndex && dicValues["X"].Max == dicValues["X"].Min)
                {
                    dicValues["X"].Max = dicValues["X"].Max + 1;
                    dicValues["X"].Min = dicValues["X"].Min - 1;
                }


                if (!dicValues.ContainsKey(line.YAxisType))
                {
                    dicValues[line.YAxisType] = new CurveScale();
                }
                // Y extremes accumulate per axis type; the curve's Range divided by dScaleY sets a
                // minimum spread, so Range 200 with dScaleY 2 asks MaxMin for a spread based on
                // 100.
                if (line.AllPointY != null)
                {
                    MaxMin(line.AllPointY, ref dicValues[line.YAxisType].Max, ref dicValues[line.YAxisType].Min, false, line.Range / dScaleY);
                }
                else
                {
                    MaxMin(line.Points, ref dicValues[line.YAxisType].Max, ref dicValues[line.YAxisType].Min, false, line.Range / dScaleY);
                }
                dicValues[line.YAxisType].AxisType = line.YAxisType;
                // Unit and magnification of an axis come from the last visible curve processed on
                // it.
                dicValues[line.YAxisType].UnitIndex = (UnitIndex)line.UnitIndex;
                dicValues[line.YAxisType].UnitMag = line.UnitMag;
            }

            // Nothing visible: the scales are left unchanged and the selection is not cleared.
            if (dicValues.Count <= 0)
            {
                return;
            }
            // X uses the single-range mode (curveCount -1) and replaces the current limits.
            SetScale(GraphPane.XAxis.Scale, dicValues["X"].Max, dicValues["X"].Min, -1, 0, true);

            // Groups axes in Y1..Y4 order by unit. A new unit, or PointIndex, which never shares,
            // takes the next band number; an axis whose unit was seen joins that band and the
            // whole group gets the union range. Example: Y1 volts, Y2 amps, Y3 volts give Y1 and
            // Y3 band 0 with their combined range, Y2 band 1, and curveCount 2.
            Dictionary<UnitIndex, List<CurveScale>> dicUnit = new Dictionary<UnitIndex, List<CurveScale>>();
            List<string> listYType = new List<string>() { "Y1", "Y2", "Y3", "Y4" };
            int curveCount = 0;
            for (int i = 0; i < listYType.Count(); i++)
            {
                if (!dicValues.ContainsKey(listYType[i]))
                {
                    continue;
                }
                UnitIndex ut = dicValues[listYType[i]].UnitIndex;
                if (ut == UnitIndex.PointIndex || !dicUnit.ContainsKey(ut))
                {
                    dicValues[listYType[i]].YIndex = curveCount++;
                    dicUnit[ut] = new List<CurveScale>();
                    dicUnit[ut].Add(dicValues[listYType[i]]);
                }
                else
                {
                    CurveScale cs = dicValues[listYType[i]];
                    cs.YIndex = dicUnit[ut][0].YIndex;
                    dicUnit[ut].Add(cs);
                    double maxValue = double.MinValue;
                    double minValue = double.MaxValue;
                    foreach (CurveScale value in dicUnit[ut])
                    {
                        maxValue = Math.Max(maxValue, value.Max);
                        minValue = Math.Min(minValue, value.Min);
                    }
                    foreach (CurveScale value in dicUnit[ut])
                    {
                        value.Max = maxValue;
                        value.Min = minValue;
                    }
                }
            }

            // Applies each Y axis's range and UnitMag. Split mode stacks bands, passing band index
            // YIndex+1 of curveCount; otherwise each axis gets the whole height (count 1, index
            // 1).
            foreach (var value in dicValues)
            {
                if (listYType.Contains(value.Key))
                {
                    Scale yScale = GetYScale(value.Key);
                    if (yScale != null)
                    {
                        yScale.UnitMag = value.Value.UnitMag;
                        if (bSplitYAix)
                        {
                            SetScale(yScale, value.Value.Max, value.Value.Min, curveCount, value.Value.YIndex + 1, true);
                        }
                        else
                        {
                            SetScale(yScale, value.Value.Max, value.Value.Min, 1, 1, true);
                        }
                    }
                }
            }

            // Clears any selection and raises OnCurrLineChanged with null after a rescale.
            RedrawSingleSelectLine(null);
        }

        // 设置曲线是否可见
        public void SetCurverVisible(string strLableText, bool bVisible, string strLineName, string strYAxisType)
        {
            // Toggles visibility of curves whose axis and composed label match, then repaints;
            // scales are not refitted here.
            string strText = GetCurverLabelText(strLableText, strLineName);

            List<CurveItem> curveList = LookForCurver(strYAxisType, strText);
            for (int i = 0; i < curveList.Count; i++)
            {
                curveList[i].IsVisible = bVisible;
            }
            ZedGraphControl.Invalidate();
        }

        /// <summary>
        /// Accumulator for one axis in ResetScale. Max and Min start at the opposite extremes so
        /// the first compared value replaces both; YIndex is the band number.
        /// </summary>
        private class CurveScale
        {
            public string AxisType = string.Empty;

            public Common.Unit.UnitIndex UnitIndex;

            public int YIndex;

            public double Max = double.MinValue;

            public double Min = double.MaxValue;

            public double UnitMag = 1.0;
        }

        /// <summary>
        /// Composes a curve label: "Voltage" with line name "Run1" gives "Voltage(Run1)"; a blank
        /// line name leaves the label alone.
        /// </summary>
        private string GetCurverLabelText(string strYNameText, string strLineName)
        {
            string strText = strYNameText;
            if (!string.IsNullOrWhiteSpace(strLineName))
            {
                strText = string.Format("{0}({1})", strYNameText, strLineName);
            }
            return strText;
        }

        /// <summary>
        /// Scans a list for its extremes. With bInit the first value seeds both limits; without it
        /// the incoming limits are extended, which lets ResetScale accumulate across curves. A null
        /// list returns false and leaves the limits untouched; any other list returns true.
        /// </summary>
        private bool MaxMin(List<double> listValue, ref double maxValue, ref double minValue, bool bInit = true, double dRange = double.MinValue)
        {
            if (listValue == null)
            {
                return false;
            }

            if (bInit && listValue.Count > 0)
            {
                maxValue = listValue[0];
                minValue = listValue[0];
            }

            foreach (double value in listValue)
            {
                if (value > maxValue)
                {
                    maxValue = value;
                }
                if (value < minValue)
                {
                    minValue = value;
                }
            }

            // A positive dRange enforces a minimum spread around the midpoint: it tries dRange
            // divided by 10^i from the largest i down and uses the first value above the current
            // half-span. Example: dRange 500 (three digits, i from 4), data 10..10.2 with
            // half-span 0.1; 0.05 is too small, 0.5 fits, giving 9.6..10.6. When no step applies
            // the scanned range is kept.
            if (dRange > 0)
            {
                double dMid = (maxValue + minValue) / 2;

                // The digit count of dRange in fixed-point form sets the starting exponent: a
                // one-digit range starts two above its length, longer ones one above.
                string strMax = dRange.ToString("f0");
                int iCount = strMax.Length;
                bool bSetValue = false;
                for (int i = iCount < 2 ? iCount + 2 : iCount + 1; i >= 1; i--)
                {
                    double value = dRange / Math.Pow(10, i);
                    if ((maxValue - minValue) / 2 < value)
                    {
                        maxValue = dMid + value;
                        minValue = dMid - value;
                        bSetValue = true;
                        break;
                    }
                }
                if (!bSetValue)
                {
                    double value = dRange / 100;
                    if ((maxValue - minValue) / 2 < value)
                    {
                        maxValue = dMid + value;
                        minValue = dMid - value;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Point-list variant: bX picks X or Y coordinates, and the incoming limits are extended
        /// without reseeding. A positive dRange enforces a half-span of at least dRange/100: Y
        /// 3..3.5 with Range 200 becomes 1.25..5.25 around the midpoint 3.25.
        /// </summary>
        private bool MaxMin(IPointList listPoint, ref double maxValue, ref double minValue, bool bX, double dRange = double.MinValue)
        {
            for (int i = 0; i < listPoint.Count; i++)
            {
                if (bX)
                {
                    if (listPoint[i].X > maxValue)
                    {
                        maxValue = listPoint[i].X;
                    }
                    if (listPoint[i].X < minValue)
                    {
                        minValue = listPoint[i].X;
                    }
                }
                else
                {
                    if (listPoint[i].Y > maxValue)
                    {
                        maxValue = listPoint[i].Y;
                    }
                    if (listPoint[i].Y < minValue)
                    {
                        minValue = listPoint[i].Y;
                    }
                }
            }

            if (dRange > 0)
            {
                if ((maxValue - minValue) / 2 < dRange / 100)
                {
                    double dMid = (maxValue + minValue) / 2;
                    maxValue = dMid + dRange / 100;
                    minValue = dMid - dRange / 100;
                }
            }

            return true;
        }

        /// <summary>
        /// Sets scale limits in one of three modes chosen by curveCount: positive stacks the data
        /// in band curveIndex of curveCount bands, negative pads a single range, zero makes a range
        /// symmetric about zero. With MaxAuto off and bReset false the scale can only grow.
        /// </summary>
        private void SetScale(Scale scale, double maxValue, double minValue, int curveCount, int curveIndex, bool bReset = false)
        {
            // Margin divisor: 40 for the single-range mode, _ScaleCount otherwise.
            double dCount = 40;
            if (curveCount >= 0)
            {
                dCount = _ScaleCount;
            }

            // Band mode: value is the data span plus a 1/_ScaleCount share, and the limits add
            // (curveIndex-1) band heights above and (curveCount-curveIndex) below. With
            // _ScaleCount 40, data 0..10 and two bands, value is 10.25 and the pad 0.256; band 1
            // gives -10.506..10.256 so the data sits in the upper half, band 2 gives
            // -0.256..20.506 so it sits in the lower half.
            if (curveCount > 0)
            {
                double value = Math.Abs(maxValue - minValue);
                // A flat series cannot size a band: at zero a band of 1 is used, otherwise
                // |max|/_ScaleCount with max raised by a quarter of that, and the margin divisor
                // drops to 2. Flat 0 in a single band gives -0.5..0.5.
                if (Common.BTS.IsZero(value))
                {
                    if (Common.BTS.IsZero(maxValue))
                    {
                        value = 1;
                    }
                    else
                    {
                        value = Math.Abs(maxValue) / _ScaleCount;
                        maxValue += value / 4;
                    }
                    dCount = 2;
                }
                else
                {
                    value = value + (value / _ScaleCount);
                }
                if (scale.MaxAuto || bReset)
                {
                    scale.Max = maxValue + (curveIndex - 1) * value + value / dCount;
                    scale.Min = minValue - (curveCount - curveIndex) * value - value / dCount;
                }
                else
                {
                    scale.Max = Math.Max(maxValue + (curveIndex - 1) * value + value / dCount, scale.Max);
                    scale.Min = Math.Min(minValue - (curveCount - curveIndex) * value - value / dCount, scale.Min);
                }
            }
            else if (curveCount < 0)
            {
                // Single-range mode: a flat series gets a span of 4, shifted by curveIndex
                // quarters (positive raises the max, negative lowers the min). Flat 7 with index 0
                // becomes 6.9..7.1 with the divisor 40.
                double value = Math.Abs(maxValue - minValue);
                if (Common.BTS.IsZero(value))
                {
                    value = 4;
                    if (curveIndex > 0)
                    {
                        maxValue += (value * curveIndex) / 4;
                    }
                    else if (curveIndex < 0)
                    {
                        minValue += (value * curveIndex) / 4;
                    }
                }
                if (scale.MaxAuto || bReset)
                {
                    scale.Max = maxValue + value / dCount;
                    scale.Min = minValue - value / dCount;
                }
                else
                {
                    scale.Max = Math.Max(maxValue + value / dCount, scale.Max);
                    scale.Min = Math.Min(minValue - value / dCount, scale.Min);
                }
            }
            else
            {
                // Symmetric mode: the larger magnitude sets both limits, so data -8..3 with
                // _ScaleCount 40 gives -8.2..8.2; all-zero data falls back to -1.5..1.5.
                double value = Math.Max(Math.Abs(maxValue), Math.Abs(minValue));
                if (value == 0)
                {
                    dCount = 2;
                    value = 1;
                }
                if (scale.MaxAuto || bReset)
                {
                    scale.Max = value + value / dCount;
                    scale.Min = -value - value / dCount;
                }
                else
                {
                    scale.Max = Math.Max(value + value / dCount, scale.Max);
                    scale.Min = Math.Min(-value - value / dCount, scale.Min);
                }
            }
        }


        #region mouse/key
        /// <summary>
        /// A click outside the plot rectangle hides the vertical mark; OnClickLine runs in either
        /// case.
        /// </summary>
        private void zedGraphControl_MouseClick(object sender, MouseEventArgs e)
        {

            if (!this.GraphPane.Chart.Rect.Contains(e.Location))
            {
                HideVerticalMark();
            }

            OnClickLine(sender, e);

        }

        /// <summary>
        /// Selects the curve within the distance threshold of a click inside the plot, or clears
        /// the selection when none is near, raising OnLineClick either way. Clicks outside the plot
        /// change no selection but still raise CurverSelectChangeEvent with the current _selectList
        /// labels.
        /// </summary>
        private void OnClickLine(object sender, MouseEventArgs e)
        {
            using (this.ZedGraphControl.CreateGraphics())
            {
                if (this.GraphPane.Chart.Rect.Contains(e.Location))
                {
                    LineItem myCurve = null;
                    bool bFind = FindNearCurver(e.Location, out myCurve);
                    if (bFind)
                    {
                        if (myCurve != null)
                        {
                            RedrawSingleSelectLine(myCurve);
                            if (OnLineClick != null)
                            {
                                OnLineClick(this, myCurve);
                            }
                        }
                    }
                    else
                    {
                        RedrawSingleSelectLine(null);
                        if (OnLineClick != null)
                        {
                            OnLineClick(this, null);
                        }
                    }

                }

            }

            if (CurverSelectChangeEvent != null)
            {
                List<string> listLabelName = new List<string>();
                foreach (LineItem line in _selectList)
                {
                    listLabelName.Add(line.Label.Text);
                }
                CurverSelectChangeEvent(listLabelName);
            }
        }

        /// <summary>
        /// Double-click targets are tested in order: X axis, then the Y1 to Y4 axis areas (a
        /// visible axis opens the scale dialog), then the plot area, which places marks only in
        /// ShowVMark mode.
        /// </summary>
        private void zedGraphControl_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            if (ZedGraphControl.IsMouseInX1AxisRect)
            {
                if (GraphPane.XAxis.IsVisible)
                {
                    OnSetScale(GraphPane.XAxis, "X");
                }
            }
            else if (ZedGraphControl.IsMouseInY1AxisRect)
            {
                if (GraphPane.YAxis.IsVisible)
                {
                    OnSetScale(GraphPane.YAxis, "Y1");
                }
            }
            else if (ZedGraphControl.IsMouseInY2AxisRect)
            {
                if (GraphPane.Y2Axis.IsVisible)
                {
                    OnSetScale(GraphPane.Y2Axis, "Y2");
                }
            }
            else if (ZedGraphControl.IsMouseInY3AxisRect)
            {
                if (GraphPane.YAxisList.Count > 1 && GraphPane.YAxisList[1].IsVisible)
                {
                    OnSetScale(GraphPane.YAxisList[1], "Y3");
                }
            }
            else if (ZedGraphControl.IsMouseInY4AxisRect)
            {
                if (GraphPane.Y2AxisList.Count > 1 && GraphPane.Y2AxisList[1].IsVisible)
                {
                    OnSetScale(GraphPane.Y2AxisList[1], "Y4");
                }
            }
            else if (ZedGraphControl.GraphPane.Chart.Rect.Contains(e.Location))
            {
                if (_clickMode != enumClickMode.ShowVMark)
                {
                    return;
                }

                // On ordered X the vertical mark snaps to the X of the nearest point; index refers
                // to Points when the curve draws every point and to AllPointX otherwise.
                if (GraphPane.IsXAxisOrder)
                {
                    int index = default(int);
                    CurveItem curve = null;
                    ZedGraphControl.GraphPane.FindNearestX(e.Location, ref curve, ref index);

                    LineItem myline = curve as LineItem;
                    if (myline != null)
                    {
                        Axis xAxis = myline.GetXAxis(ZedGraphControl.GraphPane);

                        if (myline.IsDrawAllPoints)
                        {
                            ZedGraphControl.VerticalMark = myline.Points[index].X;
                        }
                        else
                        {
                            ZedGraphControl.VerticalMark = myline.AllPointX[index];
                        }
                        ZedGraphControl.Refresh();

                        // Listeners receive the X axis title text and the snapped X value.
                        if (CurverPointToRelevancyEvent != null)
                        {
                            CurverPointToRelevancyEvent(curve.GetXAxis(ZedGraphControl.GraphPane).Title.Text, ZedGraphControl.VerticalMark);
                        }
                    }
                }
                else
                {


                    // On unordered X both marks go to the raw mouse position, converted with the X
                    // scale and the first curve's Y scale; no event is raised.
                    if (ZedGraphControl.GraphPane.CurveList.Count <= 0)
                    {
                        return;
                    }
                    double dx = ZedGraphControl.GraphPane.XAxis.Scale.ReverseTransform(e.Location.X);
                    GraphPane pane = ZedGraphControl.GraphPane;
                    double dy = (ZedGraphControl.GraphPane.CurveList[0] as LineItem).GetYAxis(pane).Scale.ReverseTransform(e.Location.Y);

                    ZedGraphControl.VerticalMark = dx;
                    ZedGraphControl.HorizontalMark = dy;
                    ZedGraphControl.Refresh();
                }
            }
        }

        /// <summary>
        /// Updates the tooltip on each move; in hover mode the nearest curve within the threshold
        /// is marked with IsMouseHold and the control repaints when the hovered curve changes.
        /// </summary>
        private void zedGraphControl_MouseMove(object sender, MouseEventArgs e)
        {
            ToolTipShow(e.Location);

            if (_isSelectLineAuto)
            {
                if (ZedGraphControl.GraphPane.Chart.Rect.Contains(e.Location))
                {
                    LineItem nearLine;
                    bool bFind = FindNearCurver(e.Location, out nearLine);
                    if (bFind)
                    {
                        // Staying near the same line triggers no repaint; only a change of hovered
                        // curve does.
                        if (nearLine != _mouseNearLineItem)
                        {
                            ClearMoveNearLine();
                            _mouseNearLineItem = nearLine;
                            _mouseNearLineItem.IsMouseHold = true;
                            ZedGraphControl.Refresh();
                        }
                    }
                    else
                    {
                        ClearMoveNearLine();
                        ZedGraphControl.Refresh();
                    }
                }
                else
                {
                    ClearMoveNearLine();
                    ZedGraphControl.Refresh();
                }
            }
        }

        /// <summary>
        /// Releases the hovered curve's IsMouseHold and forgets it; with nothing hovered it does
        /// nothing.
        /// </summary>
        private void ClearMoveNearLine()
        {
            if (_mouseNearLineItem != null)
            {
                if (_mouseNearLineItem.IsMouseHold)
                {
                    _mouseNearLineItem.IsMouseHold = false;
                }
                _mouseNearLineItem = null;
            }
        }

        /// <summary>
        /// The body is empty, so leaving the control clears no hover or tooltip state here.
        /// </summary>
        protected void zedGraphControl_MouseLeave(object sender, EventArgs e)
        { }

        private void zedGraphControl_KeyDown(object sender, KeyEventArgs e)
        {
            // The indexer overwrites instead of throwing, so auto-repeat sending several KeyDown
            // events for one key is tolerated.
            _pressKeys[e.KeyCode] = e.KeyCode;
        }

        private void zedGraphControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (_pressKeys.ContainsKey(e.KeyCode))
            {
                _pressKeys.Remove(e.KeyCode);
            }
        }

        /// <summary>
        /// Forwards the control's zoom, with its old and new states, to this class's ZoomEvent
        /// subscribers.
        /// </summary>
        private void zedGraphControl_Zoom(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            if (ZoomEvent != null)
            {
                ZoomEvent(sender, oldState, newState);
            }
        }
        #endregion mouse/key

        // 鼠标移动启动ToolTip
        private void ToolTipShow(Point mousePt)
        {
            // Exceptions from the tooltip paths are logged rather than rethrown, so a failing
            // lookup does not break mouse-move handling. ShowNull matches neither branch and
            // leaves the tooltip as it is.
            try
            {
                if (_tipMode == enumTipMode.ShowValue)
                {
                    if (GraphPane.IsXAxisOrder)
                    {
                        ToolTipShowValue(mousePt);
                    }
                    else
                    {
                        ToolTipShowValueNoOrder(mousePt);
                    }
                }
                else if (_tipMode == enumTipMode.ShowLable)
                {
                    LineItem curve;
                    bool bFind = FindNearCurver(mousePt, out curve);
                    if (bFind)
                    {
                        ToolTipShowLable(ZedGraphControl.GraphPane, curve);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        

        /// <summary>
        /// Tooltip for unordered X: the X value comes straight from the mouse position rather than
        /// from a data point, divided by _unitMag and shown with GetRadio decimals.
        /// </summary>
        private void ToolTipShowValueNoOrder(Point mousePt)
        {
            if (ZedGraphControl.GraphPane.CurveList.Count <= 0)
            {
                return;
            }
            double dx = ZedGraphControl.GraphPane.XAxis.Scale.ReverseTransform(mousePt.X);
            GraphPane pane = ZedGraphControl.GraphPane;

            LineItem myCurve = ZedGraphControl.GraphPane.CurveList[0] as LineItem;
            string strXValue = string.Format("{0}", myCurve.GetXAxis(pane).Title.Text);

            StringBuilder strYValue = new StringBuilder();
            List<string> listAxis = new List<string>();
            for (int i = 0; i < pane.CurveList.Count; i++)
            {
                Axis yAxis = myCurve.GetYAxis(pane);
                if (listAxis.Contains(yAxis.AxisName))
                {
                    continue;
                }

                listAxis.Add(yAxis.AxisName);
                double dy = yAxis.Scale.ReverseTransform(mousePt.Y);
                AddendY(myCurve, dy, strYValue);
            }

            int radio = Common.Unit.GetRadio(_XUnitIndex);
            // Example: dx 1500, _unitMag 1000 and three decimals give "X=1.500,Y1=...", with the
            // trailing comma from AddendY trimmed.
            string strText = string.Format("{0}={1},{2}", "X", (dx / _unitMag).ToString("F" + radio.ToString()), strYValue.ToString().TrimEnd(','));
            // The tooltip is replaced, and only its rectangle invalidated, when the text changed,
            // so an unchanged readout causes no repaint.
            if (strText != ZedGraphControl.ToolTip)
            {
                ZedGraphControl.ToolTip = strText;
                ZedGraphControl.Invalidate(ZedGraphControl.GetToolTipRect());
            }
        }

        /// <summary>
        /// Tooltip for ordered X. FindNearestX picks the nearest curve and point index; each
        /// visible line may then add a Y value: drawn-point lines at the same index (paired by
        /// position, not by X), sub-segment lines by FindY at the mouse X, other lines by FindY at
        /// the nearest curve's AllPointX[index].
        /// </summary>
        private void ToolTipShowValue(Point mousePt)
        {
            CurveItem curve = null;
            int index = default(int);
            try
            {
                curve = null;
                ZedGraphControl.GraphPane.FindNearestX(mousePt, ref curve, ref index);
                if (curve == null)
                {
                    return;
                }

                GraphPane pane = ZedGraphControl.GraphPane;

                LineItem myline = curve as LineItem;
                double dValueX = 0;

                string strXValue = string.Format("{0}", (curve as LineItem).GetXAxis(pane).Title.Text);

                StringBuilder strYValue = new StringBuilder();

                for (int i = 0; i < pane.CurveList.Count; i++)
                {
                    LineItem line = pane.CurveList[i] as LineItem;
                    if (line == null || !line.IsVisible)
                    {
                        continue;
                    }
                    
                    if (line.IsDrawAllPoints)
                    {
                        if (line.Points.Count > index)
                        {
                            PointPair p = line[index];
                            AddendY(line, p.Y, strYValue);
                            dValueX = myline.Points[index].X;
                        }
                    }
                    else if (line.AllSubPointX != null && line.AllSubPointX.Count > 0)
                    {
                        double dx = ZedGraphControl.GraphPane.XAxis.Scale.ReverseTransform(mousePt.X);
                        Axis yAxis = line.GetYAxis(pane);
                        dValueX = dx;
                        for (int j = 0; j < Math.Min(line.AllSubPointX.Count, line.AllSubPointY.Count); j++)
                        {
                            // At most 20 sub-segments are searched per line.
                            if (j >= 20)
                            {
                                break;
                            }
                            // The mouse Y on this line's axis seeds dyTemp before FindY, which may
                            // replace it through the ref parameter.
                            double dyTemp = yAxis.Scale.ReverseTransform(mousePt.Y);
                            if (line.FindY(line.AllSubPointX[j], line.AllSubPointY[j], dx, ref dyTemp, ZedGraphControl.GraphPane.IsXAxisOrder))
                            {
                                AddendY(line, dyTemp, strYValue);
                            }
                        }
                    }
                    else
                    {
                        dValueX = myline.AllPointX[index];
                        double  dy = 0;
                        if (line.FindY(line.AllPointX, line.AllPointY, myline.AllPointX[index], ref dy, ZedGraphControl.GraphPane.IsXAxisOrder))
                        {
                            AddendY(line, dy, strYValue);
                        }
                    }
                }

                // On a log X axis the stored value is an exponent: 2 is shown as 100.
                if (this.GraphPane.XAxis.Type == AxisType.Log)
                {
                    dValueX = Math.Pow(10,dValueX);
                }

                string strText = "";
                // X formatting: a drawn-point nearest curve shows a decimal value, a time title
                // shows hh:mm:ss.fff, anything else a decimal; when the time branch's index is out
                // of range strText stays empty and the empty text replaces the tooltip.
                if (myline.IsDrawAllPoints)
                {
                    int radio = Common.Unit.GetRadio(_XUnitIndex);
                    strText = string.Format("{0}={1},{2}", "X", (dValueX / _unitMag).ToString("F" + radio.ToString()), strYValue.ToString().TrimEnd(','));
                }
                else if ( strXValue.Contains(Resource.time))
                {
                    if (myline.AllPointX.Count > index)
                    {
                        //显示当前x坐标上的y值
                        int hour = (int)(dValueX / 1000 / 60 / 60);
                        // The X value is treated as milliseconds: 3723456 gives 01:02:03.456.
                        int minute = (int)(dValueX / 1000 / 60 % 60);
                        int second = (int)(dValueX / 1000 % 60);
                        int ms = (int)(dValueX % 1000);
                        string strX = string.Format("{0:D2}:{1:D2}:{2:D2}.{3:D3}", new object[] { hour, minute, second, ms });
                        strText = string.Format("{0}={1},{2}", "X", strX, strYValue.ToString().TrimEnd(','));
                    }

                }
                else
                {
                    int radio = Common.Unit.GetRadio(_XUnitIndex);
                    strText = string.Format("{0}={1},{2}", "X", (dValueX / _unitMag).ToString("F" + radio.ToString()), strYValue.ToString().TrimEnd(','));
                }

                if (strText != ZedGraphControl.ToolTip)
                {
                    ZedGraphControl.ToolTip = strText;
                    ZedGraphControl.Invalidate(ZedGraphControl.GetToolTipRect());
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("ToolTipShowValue {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Appends "axis=value," for one curve: the value is divided by its axis scale's UnitMag (1
        /// when the axis is missing) and printed with the curve unit's decimals, but at least four.
        /// Example: 2500 with UnitMag 1000 and two decimals gives "Y1=2.5000,".
        /// </summary>
        private void AddendY(LineItem lineItem, double dY, StringBuilder strYValue)
        {
            UnitIndex indexY = (UnitIndex)lineItem.UnitIndex;
            double dUnitMag = 1;

            Scale yScale = GetYScale(lineItem.YAxisType);
            if (yScale != null)
            {
                dUnitMag = yScale.UnitMag;
            }

            double dValue = dY / dUnitMag;
            int radio = Common.Unit.GetRadio(indexY);
            if (radio < 4)
            {
                radio = 4;
            }
            strYValue.Append(string.Format("{0}={1},", lineItem.YAxisType, dValue.ToString("f" + radio.ToString())));
        }


        /// <summary>
        /// Shows the curve label and repaints the whole control when the text differs from the
        /// current tooltip.
        /// </summary>
        private void ToolTipShowLable(GraphPane pane, CurveItem curve)
        {
            string strText = curve.Label.Text;
            if (strText != ZedGraphControl.ToolTip)
            {
                ZedGraphControl.ToolTip = strText;
                ZedGraphControl.Refresh();
            }
        }

        #region LineModule
        /// <summary>
        /// Makes myCurve the current line. In check mode bRecovery first clears earlier selections
        /// (false lets them accumulate), then the curve is flagged and listed; null clears the
        /// selection in either mode. bRefresh controls the repaint, and OnCurrLineChanged fires in
        /// every case, with null too.
        /// </summary>
        public void RedrawSingleSelectLine(LineItem myCurve, bool bRecovery = true, bool bRefresh = true)
        {
            _currSelectedLine = myCurve;
            if (myCurve != null)
            {
                if (_isCheckmodule)
                {
                    if (bRecovery)
                    {
                        RecoverySelectCurver();
                    }

                    myCurve.IsSelected = true;

                    if (!_selectList.Contains(myCurve))
                    {
                        _selectList.Add(myCurve);
                    }
                }
            }
            else
            {
                RecoverySelectCurver();
            }

            if (bRefresh)
            {
                ZedGraphControl.Invalidate();
            }

            if (OnCurrLineChanged != null)
            {
                OnCurrLineChanged(this, myCurve);
            }
        }

        /// <summary>
        /// Adds or removes one curve from the selection regardless of check mode and without
        /// touching _currSelectedLine, then repaints synchronously and raises OnCurrLineChanged
        /// with that line.
        /// </summary>
        public void SetSelect(LineItem line,bool bSelect)
        {
            line.IsSelected = bSelect;
            if (bSelect)
            {
                if (!_selectList.Contains(line))
                {
                    _selectList.Add(line);
                }
            }
            else
            {
                if (_selectList.Contains(line))
                {
                    _selectList.Remove(line);
                }
            }

            ZedGraphControl.Refresh();

            if (OnCurrLineChanged != null)
            {
                OnCurrLineChanged(this, line);
            }
        }

        // 恢复被选中的曲线原样
        public void RecoverySelectCurver()
        {
            // Unflags every listed curve before emptying the list, so no curve keeps IsSelected
            // after the list forgets it.
            for (int i = 0; i < _selectList.Count; i++)
            {
                _selectList[i].IsSelected = false;
            }
            _selectList.Clear();
        }

        /// <summary>
        /// Inverts each RGB channel with full alpha: (10, 20, 30) becomes (245, 235, 225).
        /// </summary>
        private Color GetOppositeColor(Color color)
        {
            Color c = Color.FromArgb(255 - color.R, 255 - color.G, 255 - color.B);
            return c;
        }

        /// <summary>
        /// Finds the visible LineItem with the smallest distance from GetNearestDis. That distance
        /// is squared, so the limit of 10 means about 3.2 pixels; beyond it the method returns
        /// false while nearestLine may still hold the closest curve. Exceptions are logged and give
        /// false with null.
        /// </summary>
        private bool FindNearCurver(Point mousePt, out LineItem nearestLine)
        {
            try
            {
                nearestLine = null;
                // A line whose GetNearestDis stays at its 500000 default never beats this start
                // value, so lines with no nearby segment are ignored.
                double dDisMin = 500000;
                foreach (CurveItem curve in GraphPane.CurveList)
                {
                    LineItem lineItem = curve as LineItem;
                    if (lineItem == null || !lineItem.IsVisible)
                    {
                        continue;
                    }

                    double dis = 0;
                    bool bRet = GetNearestDis(mousePt, lineItem, out dis);
                    if (bRet && dis < dDisMin)
                    {
                        dDisMin = dis;
                        nearestLine = lineItem;
                    }
                }

                if (dDisMin <= 10)
                {
                    return true;
                }

                return false;
            }
            catch (System.Exception e)
            {
                nearestLine = null;
                Common.LogFile.LogErr(e.ToString());
                return false;
            }
        }

        // 获取鼠标位置到曲线的距离
        private bool GetNearestDis(Point mousePt, LineItem lineItem, out double dis)
        {
            // Squared pixel distance from the mouse to the nearest segment around the mouse X.
            // Both the mouse Y and the curve Y values are negated, which leaves distances
            // unchanged. Returns true whenever the curve has data to scan, even if no segment
            // qualified and dis stays 500000, and false when neither data source has points.
            dis = 500000;

            if (lineItem.Points.Count >= 2)
            {
                Axis xAxis = lineItem.GetXAxis(ZedGraphControl.GraphPane);
                Axis yAxis = lineItem.GetYAxis(ZedGraphControl.GraphPane);

                Point pt = new Point();
                pt.X = mousePt.X;
                pt.Y = -mousePt.Y;
                double xValue = xAxis.Scale.TransformD(lineItem[0].X);

                for (int i = 1; i < lineItem.Points.Count; i++)
                {
                    // The Points path expects rising X: it stops once a segment starts more than 3
                    // pixels right of the mouse and skips segments ending more than 3 pixels left
                    // of it.
                    if (xValue > pt.X + 3)
                    {
                        break;
                    }
                    //left<point.X
                    double dMax = xAxis.Scale.TransformD(lineItem[i].X);
                    if (dMax < pt.X - 3)
                    {
                        xValue = dMax;
                        continue;
                    }
                    //point.X<=MAX(left,right)  point.X>=MIN(left,right)
                    double y1 = -yAxis.Scale.TransformD(lineItem[i - 1].Y);
                    double y2 = -yAxis.Scale.TransformD(lineItem[i].Y);
                    double dDisTemp = 0;
                    if (GetDis(xValue, y1, dMax, y2, pt, out dDisTemp))
                    {
                        dis = Math.Min(dDisTemp, dis);
                    }
                    xValue = dMax;
                }

                return true;
            }
            else if (lineItem.AllPointX.Count > 0 && lineItem.AllPointY.Count > 0)
            {
                Axis xAxis = lineItem.GetXAxis(ZedGraphControl.GraphPane);
                Axis yAxis = lineItem.GetYAxis(ZedGraphControl.GraphPane);

                Point pt = new Point();
                pt.X = mousePt.X;
                pt.Y = -mousePt.Y;
                double xValue = xAxis.Scale.TransformD(lineItem.AllPointX[0]);

                // The AllPoint path accepts segments running in either X direction, skipping those
                // lying wholly more than 3 pixels to one side, and scans to the end instead of
                // stopping early.
                for (int i = 1; i < Math.Min(lineItem.AllPointX.Count, lineItem.AllPointY.Count); i++)
                {
                    double dMax = xAxis.Scale.TransformD(lineItem.AllPointX[i]);
                    if (dMax >= xValue)
                    {
                        if (xValue > pt.X + 3)
                        {
                            continue;
                        }
                        else if (dMax < pt.X - 3)
                        {
                            xValue = dMax;
                            continue;
                        }
                    }
                    else
                    {
                        if (xValue < pt.X - 3)
                        {
                            continue;
                        }
                        else if (dMax > pt.X + 3)
                        {
                            xValue = dMax;
                            continue;
                        }
                    }

                    //point.X<=MAX(left,right)  point.X>=MIN(left,right)
                    double y1 = -yAxis.Scale.TransformD(lineItem.AllPointY[i - 1]);
                    double y2 = -yAxis.Scale.TransformD(lineItem.AllPointY[i]);
                    double dDisTemp = 0;
                    if (GetDis(xValue, y1, dMax, y2, pt, out dDisTemp))
                    {
                        dis = Math.Min(dDisTemp, dis);
                    }
                    xValue = dMax;
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Squared distance from the point to the segment's line, with a one-pixel tolerance band.
        /// Outside the segment's Y band returns false; a vertical segment gives the squared
        /// horizontal offset; outside the X band returns false; a horizontal segment gives the
        /// squared vertical offset; otherwise a is the vertical and b the horizontal offset to the
        /// line, and a²b²/(a²+b²) is the squared perpendicular distance.
        /// </summary>
        private bool GetDis(double x1, double y1, double x2, double y2, Point point, out double dis)
        {
            dis = 500000;

            double a = 500000;
            double b = 500000;
            if (point.Y > Math.Max(y1, y2) + 1 || point.Y < Math.Min(y1, y2) - 1)
            {
                return false;
            }
            if (x1 == x2)
            {
                b = point.X - x1;
                dis = b * b;
                return true;
            }
            if (point.X > Math.Max(x1, x2) + 1 || point.X < Math.Min(x1, x2) - 1)
            {
                return false;
            }
            if (y1 == y2)
            {
                a = point.Y - y1;
                dis = a * a;
                return true;
            }

            // Example: segment (0,0)-(10,10) and point (5,3): k is 1, b1 0, fy 5, xx 3, so a is
            // -2, b is 2 and dis is 16/8 = 2, the square of the 1.414 perpendicular distance.
            double k = (y2 - y1) / (x2 - x1);
            double b1 = y1 - x1 * k;
            double fy = k * point.X + b1;
            double xx = (point.Y - b1) / k;
            b = point.X - xx;
            a = point.Y - fy;
            dis = (a * a * b * b) / (a * a + b * b);
            return true;
        }

        /// <summary>
        /// Returns the listed instance equal by reference to curve, or null.
        /// </summary>
        private LineItem FindSelectCurver(LineItem curve, List<LineItem> selectItems)
        {
            foreach (LineItem itm in selectItems)
            {
                if (curve == itm)
                {
                    return itm;
                }
            }
            return null;
        }
        #endregion LineModule

        // 线光标显示
        public void RelevancyToCurverPos(double dXValue)
        {
            // Places the vertical mark at a given X value and repaints; exceptions are logged
            // rather than thrown.
            try
            {
                using (this.ZedGraphControl.CreateGraphics())
                {
                    ZedGraphControl.VerticalMark = dXValue;
                    ZedGraphControl.Refresh();
                }

            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());

            }
        }

        /// <summary>
        /// Hides the vertical mark without clearing the VerticalMark value.
        /// </summary>
        public void HideVerticalMark()
        {
            ZedGraphControl.ShowVerticalMark = false;
        }

        #region 右键菜单
        /// <summary>
        /// Cancels opening when the cursor, converted to control coordinates, lies outside the plot
        /// rectangle, so no menu appears over axes or margins.
        /// </summary>
        private void ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            Point mousePt = ZedGraphControl.PointToClient(Control.MousePosition);
            if (!this.GraphPane.Chart.Rect.Contains(mousePt))
            {
                e.Cancel = true;
                return;
            }
        }

        //右键显示菜单
        private void ZedGraphControl_ContextMenuBuilder(ValmeDex.ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ValmeDex.ZedGraphControl.ContextMenuObjectState objState)
        {
            // Replaces the control's default items with this class's own; outside the plot the
            // menu is left empty, and Opening cancels it there.
            menuStrip.Items.Clear();

            if (!this.ZedGraphControl.GraphPane.Chart.Rect.Contains(mousePt))
            {
                return;
            }

            if (_showMouseHand)
            {
                AddMenuItem(menuStrip, Resource.ArrowTool, MenuClick_ArrowTool, "Arrow");
                AddMenuItem(menuStrip, Resource.HandTool, MenuClick_HandTool, "Hand");
                AddMenuItem(menuStrip, Resource.ZoomTool, MenuClick_ZoomInTool, "ZoomIn");
                AddMenuItem(menuStrip, Resource.FlexTool, MenuClick_FlexTool, "Flex");
            }
            AddMenuItem(menuStrip, Resource.curveReset, MenuClick_UndoAllZoom,"UndoAllZoom");
            AddMenuItem(menuStrip, Resource.copyGraph, MenuClick_Copy);

            // A copy-data handler replaces Save As; the two items never appear together.
            if (OnCopyData != null)
            {
                AddMenuItem(menuStrip, Resource.copyDataa, MenuClick_CopyData);
            }
            else
            {
                AddMenuItem(menuStrip, Resource.graphSaveAs, MenuClick_SaveAs);
            }

            if (_enablePrint)
            {
                AddMenuItem(menuStrip, Resource.printSet, MenuClick_PageSetup);
                AddMenuItem(menuStrip, Resource.print, MenuClick_Print);
            }          
        }

        /// <summary>
        /// Adds an item whose Name, Tag and Text are the localized string. A non-empty strBitMap is
        /// looked up in this class's resources, and a missing image leaves the item without one; an
        /// exception is logged and the item is not added.
        /// </summary>
        private void AddMenuItem(ContextMenuStrip menuStrip, string strText, EventHandler eventHandler, string strBitMap="")
        {
            try
            {
                ToolStripMenuItem menuItem = new ToolStripMenuItem();
                menuItem.Name = strText;
                menuItem.Tag = strText;
                menuItem.Text = strText;
                menuItem.Click += eventHandler;
                if (!string.IsNullOrWhiteSpace(strBitMap))
                {
                    System.ComponentModel.ComponentResourceManager rm = new System.ComponentModel.ComponentResourceManager(typeof(MultiYDemo));

                    Image img = (System.Drawing.Image)(rm.GetObject(strBitMap));
                    if (img != null)
                    {
                        menuItem.Image = img;
                    }
                }

                menuStrip.Items.Add(menuItem);
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());

            }
        }

        /// <summary>
        /// Cursor tools set the control's ChartCursorType; MenuClick_UndoAllZoom also returns it to
        /// Arrow.
        /// </summary>
        protected void MenuClick_ArrowTool(object sender, EventArgs e)
        {
            ZedGraphControl.ChartCursorType = ZedGraphControl.enumChartCursorType.Arrow;
        }

        protected void MenuClick_HandTool(object sender, EventArgs e)
        {
            ZedGraphControl.ChartCursorType = ZedGraphControl.enumChartCursorType.Hand;


        }

        protected void MenuClick_ZoomInTool(object sender, EventArgs e)
        {
            ZedGraphControl.ChartCursorType = ZedGraphControl.enumChartCursorType.ZoomIn;


        }

        protected void MenuClick_FlexTool(object sender, EventArgs e)
        {
            ZedGraphControl.ChartCursorType = ZedGraphControl.enumChartCursorType.Flex;


        }

        protected void MenuClick_Copy(object sender, EventArgs e)
        {
            ZedGraphControl.Copy();
        }

        protected void MenuClick_SaveAs(object sender, EventArgs e)
        {
            ZedGraphControl.SaveAs();
        }

        /// <summary>
        /// Raises OnCopyData with empty arguments; the menu offers this item only when a handler
        /// was subscribed when the menu was built.
        /// </summary>
        protected void MenuClick_CopyData(object sender, EventArgs e)
        {
            if (OnCopyData != null)
            {
                OnCopyData(this, new EventArgs());
            }
        }

        protected void MenuClick_PageSetup(object sender, EventArgs e)
        {
            ZedGraphControl.DoPageSetup();
        }

        protected void MenuClick_Print(object sender, EventArgs e)
        {
            ZedGraphControl.DoPrint();
        }

        #endregion

        #region 设置曲线属性
        /// <summary>
        /// Opens the scale dialog for strAxis. If one is already open it is activated instead and
        /// the new axis name is not applied. The X scale is always sent; Y axes only when visible,
        /// and SetAxisParam uses the same visibility tests when reading values back.
        /// </summary>
        private void OnSetScale(Axis axis, string strAxis)
        {
            if (!IsShowAxisScaleSetWnd)
            {
                return;
            }
            if (_scaleSetWnd != null && !_scaleSetWnd.IsDisposed)
            {
                _scaleSetWnd.Activate();
                return;
            }

            _scaleSetWnd = new ScaleSetWnd();

            _scaleSetWnd.CurrAxis = strAxis;

     
            ScaleSetWnd.AxisParam param = new ScaleSetWnd.AxisParam();
            param.DicScaleParams["X"] = GetScaleParam(GraphPane.XAxis, "X");
            if (GraphPane.YAxis.IsVisible)
            {
                param.DicScaleParams["Y1"] = GetScaleParam(GraphPane.YAxis, "Y1");
            }
            if (GraphPane.Y2Axis.IsVisible)
            {
                param.DicScaleParams["Y2"] = GetScaleParam(GraphPane.Y2Axis, "Y2");
            }
            if (GraphPane.YAxisList.Count > 1 && GraphPane.YAxisList[1].IsVisible)
            {
                param.DicScaleParams["Y3"] = GetScaleParam(GraphPane.YAxisList[1], "Y3");
            }
            if (GraphPane.Y2AxisList.Count > 1 && GraphPane.Y2AxisList[1].IsVisible)
            {
                param.DicScaleParams["Y4"] = GetScaleParam(GraphPane.Y2AxisList[1], "Y4");
            }

            param.TitleInAxis = ZedGraphControl.IsDrawYTitleInScale;
            param.BackupColor = GraphPane.Chart.Fill.Color;

            // Non-zero width and length are passed as text; zero ones are not written into the
            // parameters.
            if (GraphPane.AxisWidth != 0)
            {
                param.AxisWidth = GraphPane.AxisWidth.ToString();
            }

            if (GraphPane.AxisLength != 0)
            {
                param.MajorAxisLength = GraphPane.AxisLength.ToString();
            }
            // AxisWidthAuto is passed as "1" whatever the pane holds.
            param.AxisWidthAuto = "1";
            param.MajorAxisLengthAuto = GraphPane.AxisLengthAuto.ToString();

            _scaleSetWnd.AxisPramm = param.Clone();

            _scaleSetWnd.OnApply += new EventHandler(Wnd_OnApply);
            _scaleSetWnd.FormClosed += _scaleSetWnd_FormClosed;
            // Shown modeless with the control as owner, then centred over it; results arrive
            // through OnApply or FormClosed.
            _scaleSetWnd.Show(ZedGraphControl);
            this.ResetScaleWndLoaction(_scaleSetWnd);
        }

        /// <summary>
        /// Centres a form over the control: an 800x600 control and a 400x300 form give client point
        /// (200, 150), converted to screen coordinates.
        /// </summary>
        private void ResetScaleWndLoaction(Form wnd)
        {
            int MidXWidth = ZedGraphControl.Width / 2;
            int MidYWidth = ZedGraphControl.Height / 2;
            Point location2 = new Point(MidXWidth - wnd.Width / 2, MidYWidth - wnd.Height / 2);
            wnd.Location = ZedGraphControl.PointToScreen(location2);
        }

        /// <summary>
        /// Applies the dialog's values on close only when DialogResult is OK; then refreshes,
        /// recomputes axes, resizes the pane and refreshes again.
        /// </summary>
        void _scaleSetWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            ScaleSetWnd wnd = sender as ScaleSetWnd;
            if (wnd == null)
            {
                return;
            }

            if (wnd.DialogResult == DialogResult.OK)
            {
                this.SetAxisParam(wnd.AxisPramm);
                ZedGraphControl.Refresh();
                ZedGraphControl.AxisChange();
                ZedGraphControl.ResizeMasterPane();
                ZedGraphControl.Refresh();
            }
        }
        /// <summary>
        /// Applies the dialog's current values without closing it, with the same refresh sequence
        /// as FormClosed.
        /// </summary>
        private void Wnd_OnApply(object sender, EventArgs e)
        {
            ScaleSetWnd wnd = sender as ScaleSetWnd;
            if (wnd == null)
            {
                return;
            }

            this.SetAxisParam(wnd.AxisPramm);
            ZedGraphControl.Refresh();
            ZedGraphControl.AxisChange();
            ZedGraphControl.ResizeMasterPane();
            ZedGraphControl.Refresh();
        }

        /// <summary>
        /// Writes dialog parameters back to the axes. The dictionary is indexed directly, so every
        /// axis visible now needs an entry, which holds when visibility has not changed since
        /// OnSetScale filled it. Blank axis width or length means 0; other text must parse as an
        /// integer or int.Parse throws.
        /// </summary>
        public void SetAxisParam(ScaleSetWnd.AxisParam param)
        {
            SetScaleParam(param.DicScaleParams["X"], GraphPane.XAxis,"X");
            if (GraphPane.YAxis.IsVisible)
            {
                SetScaleParam(param.DicScaleParams["Y1"], GraphPane.YAxis, "Y1");
            }
            if (GraphPane.Y2Axis.IsVisible)
            {
                SetScaleParam(param.DicScaleParams["Y2"], GraphPane.Y2Axis, "Y2");
            }
            if (GraphPane.YAxisList.Count > 1 && GraphPane.YAxisList[1].IsVisible)
            {
                SetScaleParam(param.DicScaleParams["Y3"], GraphPane.YAxisList[1], "Y3");
            }
            if (GraphPane.Y2AxisList.Count > 1  && GraphPane.Y2AxisList[1].IsVisible)
            {
                SetScaleParam(param.DicScaleParams["Y4"], GraphPane.Y2AxisList[1], "Y4");
            }

            ZedGraphControl.IsDrawYTitleInScale = param.TitleInAxis;
            GraphPane.Chart.Fill.Color = param.BackupColor;


            if (string.IsNullOrWhiteSpace(param.AxisWidth))
            {
                GraphPane.AxisWidth = 0;
            }
            else
            {
                GraphPane.AxisWidth = int.Parse(param.AxisWidth);
            }

            if (string.IsNullOrWhiteSpace(param.MajorAxisLength))
            {
                GraphPane.AxisLength = 0;
            }
            else
            {
                GraphPane.AxisLength = int.Parse(param.MajorAxisLength);
            }

            // The pane title is hidden only when tooltips are off and Y titles are drawn in the
            // scale; otherwise it is shown, overriding the constructor's TitleVisable setting.
            if (TipMode == enumTipMode.ShowNull && ZedGraphControl.IsDrawYTitleInScale)
            {
                Pane.Title.IsVisible = false;
            }
            else
            {
                Pane.Title.IsVisible = true;
            }
        }

        /// <summary>
        /// Reads one axis into dialog form. Limits and steps are divided by the magnification from
        /// GetUnitMag and converted to base values with the title's unit. Step text is filled only
        /// for fixed steps, since blank text means automatic when written back. The colour is the
        /// axis Color for X and LineColor for Y axes.
        /// </summary>
        private ScaleSetWnd.ScaleParam GetScaleParam(Axis axis,string strAxisName)
        {
            ScaleSetWnd.ScaleParam param = new ScaleSetWnd.ScaleParam();

            if (strAxisName == "X")
            {
                param.CurveColor = axis.Color;
            }
            else
            {
                param.CurveColor = axis.LineColor;
            }
            
            param.AxisType = axis.Scale.Type;
            param.CurveTitle = axis.Title.TextCustom;
            param.MajorSizeAuto = Common.SystemUnit.ToBaseValue(axis.Scale.MajorStep / GetUnitMag(strAxisName), (UnitIndex)axis.Title.UnitIndex);
            if (!axis.Scale.MajorStepAuto)
            {
                param.MajorSize = param.MajorSizeAuto.ToString();
            }

            param.MinorSizeAuto = Common.SystemUnit.ToBaseValue(axis.Scale.MinorStep / GetUnitMag(strAxisName), (UnitIndex)axis.Title.UnitIndex);
            if (!axis.Scale.MinorStepAuto)
            {
                param.MinorSize = param.MinorSizeAuto.ToString();
            }

            param.AxisStr = strAxisName;
            param.UnitIndex = (UnitIndex)axis.Title.UnitIndex;
            param.MinValue = Common.SystemUnit.ToBaseValue(axis.Scale.Min / GetUnitMag(strAxisName), (UnitIndex)axis.Title.UnitIndex).ToString();
            param.MaxValue = Common.SystemUnit.ToBaseValue(axis.Scale.Max / GetUnitMag(strAxisName), (UnitIndex)axis.Title.UnitIndex).ToString();

            return param;
        }

        private void SetScaleParam(ScaleSetWnd.ScaleParam param, Axis axis,string strAxisName)
        {
            // The new colour reaches the axis and its fonts only when the axis colour equals its
            // LineColor, that is, when the axis is drawn in its curve colour; LineColor and the
            // axis's curves are recoloured regardless further down.
            if (axis.Color == axis.LineColor)
            {
                if (strAxisName == "X")
                {
                    axis.Color = param.CurveColor;
                }
                else
                {
                    axis.Scale.FontSpec.FontColor = param.CurveColor;
                    axis.Title.FontSpec.FontColor = param.CurveColor;
                    axis.Color = param.CurveColor;
                }
            }
         
            // A unit change divides UnitMag by the ratio of the old unit's scale to the new one,
            // rebuilds the title suffix (none for Null and Null_Link) and stores the result
            // through ResetUnit. This runs before the limits below because they read GetUnitMag,
            // which ResetUnit may just have updated.
            if (axis.Title.UnitIndex != (int)param.UnitIndex)
            {
                axis.Scale.UnitMag = axis.Scale.UnitMag / (Common.Unit.GetScale((UnitIndex)(axis.Title.UnitIndex)) / Common.Unit.GetScale(param.UnitIndex));
                axis.Title.UnitIndex = (int)param.UnitIndex;

                if (param.UnitIndex != UnitIndex.Null && param.UnitIndex != UnitIndex.Null_Link)
                {
                    axis.Title.Text = axis.Title.TextWithoutUnit + "(" + Common.Unit.GetUnit(param.UnitIndex) + ")";
                }
                else
                {
                    axis.Title.Text = axis.Title.TextWithoutUnit;
                }

                ResetUnit(strAxisName, param.UnitIndex, axis.Scale.UnitMag);
            }
            //坐标范围
            if (!string.IsNullOrWhiteSpace(param.MinValue))
            {
                // Limits and steps go the opposite way from GetScaleParam: ToDisplayValue with the
                // chosen unit, multiplied by the axis magnification.
                axis.Scale.Min = Common.SystemUnit.ToDisplayValue(param.MinValue, param.UnitIndex) * GetUnitMag(strAxisName);
            }
            if (!string.IsNullOrWhiteSpace(param.MaxValue))
            {
                axis.Scale.Max = Common.SystemUnit.ToDisplayValue(param.MaxValue, param.UnitIndex) * GetUnitMag(strAxisName);
            }

            axis.Title.TextCustom = param.CurveTitle;
            axis.LineColor = param.CurveColor;
            List<CurveItem> curvers = LookForCurver(strAxisName);
            foreach (CurveItem curve in curvers)
            {
                curve.Color = param.CurveColor;
            }

            // Blank step text switches the step back to automatic; non-blank text sets a fixed
            // step.
            if (string.IsNullOrWhiteSpace(param.MajorSize))
            {
                axis.Scale.MajorStepAuto = true;
            }
            else
            {
                axis.Scale.MajorStep = Common.SystemUnit.ToDisplayValue(param.MajorSize, param.UnitIndex) * GetUnitMag(strAxisName);
            }

            if (string.IsNullOrWhiteSpace(param.MinorSize))
            {
                axis.Scale.MinorStepAuto = true;
            }
            else
            {
                axis.Scale.MinorStep = Common.SystemUnit.ToDisplayValue(param.MinorSize, param.UnitIndex) * GetUnitMag(strAxisName);
            }
        }

        /// <summary>
        /// Records a unit change: for X it updates _XUnitIndex, the CurverItem and
        /// _dicUnitMag["X"]; for a Y axis it updates each YName entry on that axis, and the
        /// magnification is stored only if at least one entry matches.
        /// </summary>
        private void ResetUnit(string strAxis, UnitIndex u, double dUnitMag)
        {
            if (strAxis == "X")
            {
                _XUnitIndex = u;
                _curverItem.UnitIndex = u;
                _dicUnitMag[strAxis] = dUnitMag;
            }
            else
            {
                foreach(var item in _curverItem.YName)
                {
                    if (item.YAxisType == strAxis)
                    {
                        _dicUnitMag[strAxis] = dUnitMag;
                        item.UnitIndex = u;
                    }
                }
            }
           

        }
        #endregion



        /// <summary>
        /// Undoes the zoom history through UndoAllZoom and resets the cursor tool to Arrow.
        /// </summary>
        public void MenuClick_UndoAllZoom(object sender, EventArgs e)
        {
            ZedGraphControl.UndoAllZoom();
            ZedGraphControl.ChartCursorType = ZedGraphControl.enumChartCursorType.Arrow;

        }

        /// <summary>
        /// ShowVMark is the default value of this enum because it is the first member.
        /// </summary>
        public enum enumClickMode
        {
            ShowVMark,
            None,
        }

        /// <summary>
        /// ShowNull makes ToolTipShow do nothing; ShowValue is the initial tip mode.
        /// </summary>
        public enum enumTipMode
        {
            ShowNull,
            ShowValue,
            ShowLable,
        }
    }
}
