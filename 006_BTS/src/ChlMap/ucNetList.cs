/*
 * Lays out and draws the cells of a channel map. Each PanelChl groups one main cell and a list of
 * auxiliary cells, all of them PanelAux instances. PanelChl.InitRect places every cell in map
 * coordinates from its 1-based unit, channel and aux IDs, and gives the group a bounding
 * rectangle. PanelChl.OnPaint fills and outlines that rectangle, then has each cell paint itself.
 * The shared MapPanel supplies cell sizes, colours, fonts, the text brush and the conversion to
 * client coordinates. Demo, MainPanel (when the main cell is visible) and each aux cell's
 * Aux.MapAuxChlID must be set before InitRect, and each cell's ParentPanel before it paints.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using CommonCtrlEx;
using System.Drawing;
using NetworkBase;
using Network;

namespace BTS.ChlMap
{
    #region map
    /// <summary>
    /// One map cell, either a main channel (Aux.MapAuxChlID is 0) or an auxiliary channel, drawn as
    /// a battery icon with labels; it counts as mapped when NodeChl is non-null.
    /// </summary>
    public class PanelAux
    {
        /// <summary>
        /// 辅助通道
        /// </summary>
        Common.MapChlPanelBase _aux = new Common.MapChlPanelBase();

        /// <summary>
        /// 地图面板父类
        /// </summary>
        MapPanel _parentPanel;

        /// <summary>
        /// 是否允许Map
        /// </summary>
        bool _allowMap = true;

        /// <summary>
        /// 鼠标是否悬浮到电池上
        /// </summary>
        bool _BatteryHover;

        /// <summary>
        /// 这个Panel所映射到的通道
        /// </summary>
        Common.MapNodeChl _nodeChl;

        /// <summary>
        /// 通道客户窗口中的显示区域
        /// </summary>
        Rectangle _rect;

        public PanelAux()
        {
        }

        /// <summary>
        /// 地图面板父类
        /// </summary>
        public MapPanel ParentPanel
        {
            get { return _parentPanel; }
            set { _parentPanel = value; }
        }

        /// <summary>
        /// 鼠标是否悬浮到电池上
        /// </summary>
        public bool BatteryHover
        {
            get { return _BatteryHover; }
            set { _BatteryHover = value; }
        }

        public Common.MapChlPanelBase Aux
        {
            get { return _aux; }
            set
            {
                _aux = value;
            }
        }

        public Common.MapNodeChl NodeChl
        {
            get { return _nodeChl; }
            set { _nodeChl = value; }
        }
        
        /// <summary>
        /// 通道客户窗口中的显示区域
        /// </summary>
        public Rectangle Rect
        {
            get { return _rect; }
            set { _rect = value; }
        }

        /// <summary>
        /// True exactly when NodeChl is non-null; the drawing code makes the same test to choose
        /// the outline and the bottom label.
        /// </summary>
        public bool IsMaped
        {
            get
            {
                if (_nodeChl == null)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 是否允许Map
        /// </summary>
        public bool AllowMap
        {
            get { return _allowMap; }
            set { _allowMap = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="g"></param>
        public void OnPaint(Graphics g)
        {
            // A cell that was never given a rectangle draws nothing, not even its border.
            if (_rect == Rectangle.Empty)
            {
                return;
            }

            Rectangle r = _parentPanel.GetCellClientRectangle(_rect);

            //? Draw Bound
            DrawBound(g, r);

            // Aux cells lose 2 px on each side and main cells lose 5, so a 60x60 client rectangle
            // becomes 56x56 or 50x50 before the icon is drawn into it.
            if (_aux.MapAuxChlID != 0)//如果是辅助通道，那么定位较小
            {
                r.Inflate(-2, -2);
            }
            else
            {
                r.Inflate(-5, -5);
            }

            //? Draw Battery Backgroud
            if (_nodeChl != null || _BatteryHover)
            {
                // With iBulge 3 the terminal nub takes the middle third of the width.
                DrawBackround(g, 3, r);
            }

            //? Draw 3D Line
            if (_nodeChl != null)
            {
                DrawBattery3DLine(g, r, 3);
            }

            //? Draw Text
            DrawText(g, r);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        private void DrawBound(Graphics g, Rectangle rect)
        {
               using (Pen penBoard = new Pen(Color.FromArgb(0, 0, 0), 1))
            {
                g.DrawLine(penBoard, rect.X, rect.Y, rect.Right, rect.Y);
                g.DrawLine(penBoard, rect.X, rect.Y, rect.X, rect.Bottom);
                g.DrawLine(penBoard, rect.X, rect.Bottom, rect.Right, rect.Bottom);
                g.DrawLine(penBoard, rect.Right, rect.Y, rect.Right, rect.Bottom);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="g"></param>
        /// <param name="iBulge"></param>
        /// <param name="rt"></param>
        private void DrawBackround(Graphics g, int iBulge, Rectangle rt)
        {
            // The first fill covers the body below the bulge height, and the second covers the
            // nub, which is inset by Width / iBulge on both sides. With width 50 the integer inset
            // is 16, so the nub is 18 px wide.
            Rectangle r = rt;

            using (Brush b = new SolidBrush(_parentPanel._colorCellBackground))
            {
                g.FillRectangle(b, r.Left, r.Top + _parentPanel._bulgeHeight, r.Width, r.Height - _parentPanel._bulgeHeight);
                g.FillRectangle(b, r.Left + r.Width / iBulge, r.Top, r.Width - r.Width / iBulge * 2, _parentPanel._bulgeHeight);
            }
        }

        /// <summary>
        /// 绘制电池立体线
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rt"></param>
        /// <param name="iBulge"></param>
        protected void DrawBattery3DLine(Graphics g, Rectangle rt, int iBulge)
        {
            // The p points are the body corners, starting at the bulge line, and the q points are
            // the nub corners. Edges facing up and left get the highlight colour and edges facing
            // right and down get the shadow colour, which gives a raised look.
            Rectangle r = rt;

            Point p0 = new Point(r.Left, r.Top + _parentPanel._bulgeHeight);
            Point p1 = new Point(r.Right, r.Top + _parentPanel._bulgeHeight);
            Point p2 = new Point(r.Right, r.Bottom);
            Point p3 = new Point(r.Left, r.Bottom);

            Point q0 = new Point(r.Left + r.Width / iBulge, r.Top);
            Point q1 = new Point(r.Right - r.Width / iBulge, r.Top);
            Point q2 = new Point(r.Right - r.Width / iBulge, r.Top + _parentPanel._bulgeHeight);
            Point q3 = new Point(r.Left + r.Width / iBulge, r.Top + _parentPanel._bulgeHeight);

            Color cLeft = _parentPanel._color3DHilight;
            Color cRight = _parentPanel._color3DHilight;
            // These reassignments override the first two, so in effect the left set is highlight
            // and the right set is shadow.
            cLeft = _parentPanel._color3DHilight;
            cRight = _parentPanel._color3DShadow;

            // Highlight: the body's left side, the left shoulder to the nub, the nub's left side
            // and top, and the right shoulder.
            using (Pen pLeft = new Pen(cLeft, 1))
            {
                g.DrawLine(pLeft, p0, p3);
                g.DrawLine(pLeft, p0, q3);
                g.DrawLine(pLeft, q3, q0);
                g.DrawLine(pLeft, q0, q1);
                g.DrawLine(pLeft, q2, p1);
            }

            // Shadow: the nub's right side, the body's right side and the bottom edge.
            using (Pen pRight = new Pen(cRight, 1))
            {
                g.DrawLine(pRight, q1, q2);
                g.DrawLine(pRight, p1, p2);
                g.DrawLine(pRight, p2, p3);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rt"></param>
        private void DrawText(Graphics g, Rectangle rt)
        {

            // sLow is filled only for mapped cells, so unmapped cells get a single line of text.
            string sTop = string.Empty;
            string sLow = string.Empty;

            if (_nodeChl != null)             //通道图
            {
                // A mapped aux cell's top label is the type prefix plus its aux ID. An aux cell 3
                // of type V reads "V3"; any other type uses ChlType.Text as the prefix.
                if (_aux.MapAuxChlID != 0)         //辅助通道
                {

                    if (_nodeChl.ChannelType == ChlType.type.V)
                    {
                        sTop = string.Format("V{0}", _aux.MapAuxChlID);
                    }
                    else
                    {
                        sTop = string.Format("{0}{1}", ChlType.Text(_nodeChl.ChannelType), _aux.MapAuxChlID);
                    }

                    sLow = _nodeChl.RealChlIDStr;
                }
                else
                {
                    // A main cell reads "unit-channel", so unit 2, channel 5 gives "2-5", with the
                    // real channel ID string below it.
                    sTop = string.Format("{0}-{1}", _aux.MapUnitID, _aux.MapChlID);
                    sLow = _nodeChl.RealChlIDStr;
                }

            }
            else                  //空白通道
            {
                // An unmapped aux cell shows just its aux number, and an unmapped main cell shows
                // "unit-channel".
                if (_aux.MapAuxChlID != 0)                 //辅助通道
                {
                    sTop = _aux.MapAuxChlID.ToString();
                }
                else
                {
                    sTop = string.Format("{0}-{1}", _aux.MapUnitID, _aux.MapChlID);
                }
            }


            Rectangle r = rt;

            Font ft = _parentPanel._mainFont;//主通道
            int top1to2 = 15;
            // Aux cells use the smaller font and start the text 5 px below the top instead of 15.
            if (_aux.MapAuxChlID != 0)//辅助通道                 
            {
                ft = _parentPanel._auxFont;
                top1to2 = 5;
            }
            Rectangle rTop;
            // For Plus device types the top text box stretches to the cell height minus 20. Other
            // types use a fixed 40 px height.
            if (DevType.IsPlus(_parentPanel.DevTypee))
            {
                rTop = new Rectangle(r.X, r.Y + top1to2, r.Width, r.Height - 20);
            }
            else
            {
                rTop = new Rectangle(r.X, r.Y + top1to2, r.Width, 40);
            }
            
            // Widens the box by 2 px on each side and trims 2 px from its top and bottom.
            rTop.Inflate(2, -2);
            g.DrawString(
                sTop,
                ft,
                _parentPanel._brushText, rTop, _parentPanel._stringFormatCenter
                );

            if (!string.IsNullOrWhiteSpace(sLow))
            {
                // The bottom box is 20 px tall and ends top1to2 above the cell bottom. For a main
                // cell with bottom 100 it spans 65 to 85 before being grown by 2 px on every side.
                Rectangle rBottom = new Rectangle(r.X, r.Bottom - 20 - top1to2, r.Width, 20);
                rBottom.Inflate(2, 2);
                g.DrawString(
                    sLow,
                    ft,
                    _parentPanel._brushText, rBottom, _parentPanel._stringFormatCenter
                    );
            }
        }

    }

    /// <summary>
    /// One unit/channel group made of an optional main cell and its aux cells; its rectangle is the
    /// bounding box of the cells that InitRect places.
    /// </summary>
    public class PanelChl
    {
        /// <summary>
        /// 地图面板父类
        /// </summary>
        MapPanel _demo;

        /// <summary>
        /// 单元编号
        /// </summary>
        uint _mapUnitID;

        /// <summary>
        /// 通道编号
        /// </summary>
        uint _mapChlID;

        /// <summary>
        /// PlusID
        /// </summary>
        uint _mapPlusChlID;

        /// <summary>
        /// Each entry's Aux.MapAuxChlID, counted from 1, fixes its row and column in InitRect.
        /// </summary>
        List<PanelAux> _listAuxPanel = new List<PanelAux>();

        /// <summary>
        /// 通道客户窗口中的显示区域
        /// </summary>
        Rectangle _rect;

        /// <summary>
        /// 主通道
        /// </summary>
        PanelAux _mainPanel;

        public PanelChl()
        {
        }

        /// <summary>
        /// 地图面板父类
        /// </summary>
        public MapPanel Demo
        {
            get { return _demo; }
            set { _demo = value; }
        }

        public uint MapUnitID
        {
            get { return _mapUnitID; }
            set { _mapUnitID = value; }
        }

        /// <summary>
        /// unit主id
        /// </summary>
        public uint MapChlID
        {
            get { return _mapChlID; }
            set { _mapChlID = value; }
        }

        public uint MapPlusChlID
        {
            get { return _mapPlusChlID; }
            set { _mapPlusChlID = value; }
        }

        /// <summary>
        /// 通道客户窗口中的显示区域
        /// </summary>
        public Rectangle Rect
        {
            get { return _rect; }
            set { _rect = value; }
        }

        public PanelAux MainPanel
        {
            get { return _mainPanel; }
            set { _mainPanel = value; }
        }

        public List<PanelAux> ListAuxPanel
        {
            get { return _listAuxPanel; }
            set { _listAuxPanel = value; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        public int GetAuxChlCount(ChlType.type t)
        {
            int count = 0;
            foreach (PanelAux pa in ListAuxPanel)
            {
                if (pa.NodeChl != null)
                {
                    if (pa.NodeChl.ChannelType == t)
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// The column comes from nChlID and the row band from nUnitID, both counted from 1. The
        /// left edge is the larger of the main-cell width and a full aux row width, times (nChlID -
        /// 1). With MainWidth 80, AuxWidth 30, 4 aux per row and channel 3: max(160, 240) = 240.
        /// </summary>
        public void InitRect(uint nAuxCountEachMain, uint nAuxCountEachRow, bool bMainVisible,
            uint nUnitID, uint nChlID)
        {
            int widthMain_ = _demo.MainWidth * (int)(nChlID - 1);
            int widthAux_ = _demo.AuxWidth * (int)(nChlID - 1) * (int)nAuxCountEachRow;
            int left_ = Math.Max(widthMain_, widthAux_);

            //topAux:辅助区域的top_
            int nAuxRowCount = 0;
            // Rounds up: 10 aux channels at 4 per row need 3 rows. With 0 per row the count stays
            // 0, but the aux loop below divides by nAuxCountEachRow, so the aux list must then be
            // empty.
            if (nAuxCountEachRow != 0)
            {
                nAuxRowCount = (int)nAuxCountEachMain / (int)nAuxCountEachRow;
                if (nAuxCountEachMain % nAuxCountEachRow != 0)
                {
                    nAuxRowCount++;
                }
            }

            // One unit band is the aux rows times AuxHeight, plus MainHeight when the main cell is
            // visible. With 3 rows of 20 and a 40 px main cell the band is 100, so unit 2 starts
            // at top 100.
            int topAux = nAuxRowCount * _demo.AuxHeight;
            if (bMainVisible)
            {
                topAux += _demo.MainHeight;
            }

            int top_ = ((int)nUnitID - 1) * topAux;

            // Right and bottom start at the origin and grow to cover each placed cell.
            int right_ = left_;
            int bottom_ = top_;
            int topAux_ = top_;

            // The main cell sits at the group's top-left, and the aux grid starts directly below
            // it; MainPanel must be non-null whenever bMainVisible is true.
            if (bMainVisible)
            {
                _mainPanel.Rect = new Rectangle(left_, top_, _demo.MainWidth, _demo.MainHeight);

                topAux_ = top_ + _demo.MainHeight;
                bottom_ += _demo.MainHeight;
                right_ += _demo.MainWidth;
            }

            foreach (PanelAux pp in _listAuxPanel)
            {
                // Row and column come from the 1-based aux ID. Aux 6 at 4 per row lands in row 1,
                // column 1.
                int i = (int)(pp.Aux.MapAuxChlID - 1) / (int)nAuxCountEachRow;
                int j = (int)(pp.Aux.MapAuxChlID - 1) % (int)nAuxCountEachRow;

                pp.Rect = new Rectangle(left_ + j * _demo.AuxWidth, topAux_ + i * _demo.AuxHeight, _demo.AuxWidth, _demo.AuxHeight);

                if (pp.Rect.Right > right_)
                {
                    right_ = pp.Rect.Right;
                }

                if (pp.Rect.Bottom > bottom_)
                {
                    bottom_ = pp.Rect.Bottom;
                }
            }

            // With no visible main cell and no aux cells, the group rectangle has zero size.
            _rect = new Rectangle(left_, top_, right_ - left_, bottom_ - top_);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="g"></param>
        public void OnPaint(Graphics g)
        {
            // Paints the frame background and border first, then the main cell, then the aux cells
            // in list order, so the cells appear on top of the frame.
            Rectangle rt = _demo.GetCellClientRectangle(_rect);

            using (Brush bk = new SolidBrush(_demo._colorCellFrameBackground))
            {
                g.FillRectangle(bk, rt);
            }

            using (Pen penBoard = new Pen(Color.FromArgb(0, 0, 0), 1))
            {
                g.DrawLine(penBoard, rt.X, rt.Y, rt.Right, rt.Y);
                g.DrawLine(penBoard, rt.X, rt.Y, rt.X, rt.Bottom);
                g.DrawLine(penBoard, rt.X, rt.Bottom, rt.Right, rt.Bottom);
                g.DrawLine(penBoard, rt.Right, rt.Y, rt.Right, rt.Bottom);
            }

            if (_mainPanel != null)
            {
                _mainPanel.OnPaint(g);
            }

            foreach (PanelAux pa in _listAuxPanel)
            {
                pa.OnPaint(g);
            }
        }
    }

    #endregion
}
