/*
 * Draws a wrapping grid of channel tiles, each labelled "DevID-UnitID-ChlID", filled left to right
 * and then down. OnPaint picks tall 50x64 tiles when ParentPanelHeight is at least 64 and compact
 * 50x22 tiles otherwise, then passes each tile's rectangle to PaintChl or PaintChlMin. CheckHeight
 * repeats the same wrapping count to size the panel's Height to the rows that paint will use.
 * Callers set ListChl, ParentPanelHeight and Width before calling CheckHeight, because the height
 * and the painted layout match only when both see the same values.
 */
using Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BTS.BTS9s.TempBox9s
{
    public class TempBoxBindChlsPanel : Panel
    {
        //大图标宽高
        private const int ICON_HEIGHT = 64;
        /// <summary>
        /// Tiles are 50 pixels wide in both modes; OnPaint and CheckHeight use this width even for
        /// compact tiles.
        /// </summary>
        private const int ICON_WIDTH = 50;
        private const int ICON_MARGIN_WIDTH = 5;
        /// <summary>
        /// Inset above and below the large tile, so tiles stacked in a column keep a gap between
        /// them.
        /// </summary>
        private const int ICON_MARGIN_HEIGHT = 2;//大图标下边距

        /// <summary>
        /// Height of the tab on top of a large tile, drawn over the middle third of its width.
        /// </summary>
        private const int ICON_HEAD_HEIGHT = 6;
        //小图标宽高
        private const int ICON_HEIGHT_MIN = 22;
        private const int ICON_WIDTH_MIN = 50;
        private const int ICON_MARGIN_WIDTH_MIN = 5;
        /// <summary>
        /// Inset above and below the compact tile body.
        /// </summary>
        private const int ICON_MARGIN_HEIGHT_MIN = 3;//小图标下边距
        /// <summary>
        /// In compact mode the tab sits on the right edge, so this value is used as the tab's
        /// width, not its height.
        /// </summary>
        private const int ICON_HEAD_HEIGHT_MIN = 5;

        private IContainer components = null;

        /// <summary>
        /// Drawn in list order. Changing the list or this field repaints nothing by itself; call
        /// CheckHeight and invalidate afterwards.
        /// </summary>
        public List<Channel> ListChl = new List<Channel>();

        /// <summary>
        /// Compared against ICON_HEIGHT (64); the default of 26 is below it, so compact tiles are
        /// drawn until a larger value is set.
        /// </summary>
        public int ParentPanelHeight = 26;

        /// <summary>
        /// Fill colour for tile bodies and tabs.
        /// </summary>
        private Color _colorCellBackground = Color.FromArgb(222, 222, 222);
        /// <summary>
        /// Used for the right and bottom edges; with the shadow on the left and top this gives
        /// tiles a sunken 3D edge.
        /// </summary>
        private Color _color3DHilight = Color.FromArgb(255, 255, 255);
        private Color _color3DShadow = Color.FromArgb(129, 129, 129);

        public TempBoxBindChlsPanel()
        {
            InitializeComponent();

            // ResizeRedraw repaints the whole control on resize, which is needed because the
            // number of tiles per row depends on Width.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            try
            {
                bool is_min = false;

                Size iconsize = new Size(ICON_WIDTH, ICON_HEIGHT);
                // Example: ParentPanelHeight 26 is below 64, so tiles become 50x22 and the compact
                // painter is used.
                if (this.ParentPanelHeight < iconsize.Height)
                {
                    iconsize = new Size(ICON_WIDTH, ICON_HEIGHT_MIN);
                    is_min = true;
                }

                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                #region draw
                int y_cnt = 0;
                int x_cnt = 0;
                for (int i = 0; i < this.ListChl.Count; i++)
                {
                    // Leaves 20 pixels for a scrollbar. Example with Width 220: usable width is
                    // 200, and tiles with x_cnt 0 to 3 fit because 4*50 = 200 is not greater than
                    // 200; the fifth tile tests 5*50 = 250 and wraps to the next row.
                    if ((x_cnt + 1) * iconsize.Width > this.Width - 20/*滚动条*/)
                    {
                        y_cnt += 1;
                        x_cnt = 0;
                    }

                    Channel chl = this.ListChl[i];
                    // Row and column counts map straight to pixels with no gap between tiles;
                    // spacing comes from the margins inside each tile.
                    Rectangle rect = new Rectangle(x_cnt * iconsize.Width, y_cnt * iconsize.Height, iconsize.Width, iconsize.Height);
                    if (is_min)
                    {
                        this.PaintChlMin(g, rect, chl);
                    }
                    else
                    {
                        this.PaintChl(g, rect, chl);
                    }

                    x_cnt += 1;
                }
                #endregion
            }
            catch (Exception ex)
            {
                // An exception here ends painting for every remaining tile; exceptions inside the
                // tile painters are caught there, so the loop goes on.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Draws a large tile: a body with a tab over the middle third of its top edge, outlined in
        /// shadow and highlight lines, with the label centred. For a 50x64 tile at the origin, the
        /// body is x 5, y 8, 40x54 and the tab is x 16, y 2, 18x6.
        /// </summary>
        private void PaintChl(Graphics g, Rectangle rect, Channel chl)
        {
            try
            {
                //1、绘制背景、头部
                using (Brush brush = new SolidBrush(_colorCellBackground))
                {
                    g.FillRectangle(brush
                        , rect.Left + ICON_MARGIN_WIDTH
                        , rect.Top + ICON_MARGIN_HEIGHT + ICON_HEAD_HEIGHT
                        , rect.Width - ICON_MARGIN_WIDTH * 2
                        , rect.Height - ICON_MARGIN_HEIGHT * 2 - ICON_HEAD_HEIGHT);
                    g.FillRectangle(brush
                     , rect.Left + rect.Width / 3
                     , rect.Top + ICON_MARGIN_HEIGHT
                     , rect.Width - (rect.Width / 3) * 2
                     , ICON_HEAD_HEIGHT);
                }

                Point start0 = new Point(rect.Left + ICON_MARGIN_WIDTH, rect.Top + ICON_MARGIN_HEIGHT + ICON_HEAD_HEIGHT);
                // The minus one puts the right edge on the body's last filled column: 50 - 5 - 1 =
                // 44, and the fill covers 5 to 44.
                Point end0 = new Point(rect.Right - ICON_MARGIN_WIDTH - 1, rect.Top + ICON_MARGIN_HEIGHT + ICON_HEAD_HEIGHT);
                Point end1 = new Point(rect.Right - ICON_MARGIN_WIDTH - 1, rect.Bottom - ICON_MARGIN_HEIGHT);
                Point end2 = new Point(rect.Left + ICON_MARGIN_WIDTH, rect.Bottom - ICON_MARGIN_HEIGHT);
                Point hstart1 = new Point(rect.Left + rect.Width / 3, rect.Top + ICON_MARGIN_HEIGHT);
                Point hend1 = new Point(rect.Right - rect.Width / 3, rect.Top + ICON_MARGIN_HEIGHT);
                Point hend2 = new Point(rect.Right - rect.Width / 3, rect.Top + ICON_MARGIN_HEIGHT + ICON_HEAD_HEIGHT);
                Point hstart2 = new Point(rect.Left + rect.Width / 3, rect.Top + ICON_MARGIN_HEIGHT + ICON_HEAD_HEIGHT);

                Color DrawLineColor = _color3DShadow;
                Color DrawLineColor2 = _color3DHilight;
                using (Pen pen = new Pen(DrawLineColor, 1))
                {
                    // Shadow lines: the body's left edge, the top edge on both sides of the tab,
                    // and the tab's left and top edges.
                    g.DrawLine(pen, start0, end2);
                    g.DrawLine(pen, start0, hstart2);
                    g.DrawLine(pen, hstart2, hstart1);
                    g.DrawLine(pen, hstart1, hend1);
                    g.DrawLine(pen, hend2, end0);
                }
                using (Pen pen = new Pen(DrawLineColor2, 1))
                {
                    // Highlight lines: the tab's right edge and the body's right and bottom edges.
                    g.DrawLine(pen, hend1, hend2);
                    g.DrawLine(pen, end0, end1);
                    g.DrawLine(pen, end1, end2);
                }



                //2、绘制箱子编号
                string s = string.Format("{0}-{1}-{2}", chl.DevID, chl.UnitID, chl.ChlID);
                Size size_s = TextRenderer.MeasureText(s, this.Font);
                // The label is centred across almost the whole tile width (2 pixels inset), not
                // only the body. If the text is wider, the offset goes negative and the text
                // spills out evenly on both sides.
                Rectangle r_s = new Rectangle(rect.Left + 2, rect.Top + ICON_MARGIN_HEIGHT + ICON_HEAD_HEIGHT, rect.Width - 4, rect.Height - ICON_MARGIN_HEIGHT * 2 - ICON_HEAD_HEIGHT);
                Point p_s = new Point(r_s.Left + (r_s.Width - size_s.Width) / 2, r_s.Top + (r_s.Height - size_s.Height) / 2);
                using (Brush brush = new SolidBrush(this.ForeColor))
                {
                    g.DrawString(s, this.Font, brush, p_s);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Draws a compact tile, like PaintChl turned sideways: the tab is on the right edge over
        /// the middle third of the height. For a 50x22 tile at the origin, the body is x 5, y 3,
        /// 35x16 and the tab is x 40, y 7, 5x8.
        /// </summary>
        private void PaintChlMin(Graphics g, Rectangle rect, Channel chl)
        {
            try
            {
                //1、绘制背景、头部
                using (Brush brush = new SolidBrush(_colorCellBackground))
                {
                    g.FillRectangle(brush
                        , rect.Left + ICON_MARGIN_WIDTH
                        , rect.Top + ICON_MARGIN_HEIGHT_MIN
                        , rect.Width - ICON_MARGIN_WIDTH * 2 - ICON_HEAD_HEIGHT_MIN
                        , rect.Height - ICON_MARGIN_HEIGHT_MIN * 2);
                    g.FillRectangle(brush
                     , rect.Left + rect.Width - ICON_MARGIN_WIDTH - ICON_HEAD_HEIGHT_MIN
                     , rect.Top + rect.Height / 3
                     , ICON_HEAD_HEIGHT_MIN
                     , rect.Height - (rect.Height / 3) * 2);
                }

                Point start0 = new Point(rect.Left + ICON_MARGIN_WIDTH, rect.Top + ICON_MARGIN_HEIGHT_MIN);
                Point end0 = new Point(rect.Right - ICON_MARGIN_WIDTH - ICON_HEAD_HEIGHT_MIN - 1, rect.Top + ICON_MARGIN_HEIGHT_MIN);
                Point end1 = new Point(rect.Right - ICON_MARGIN_WIDTH - ICON_HEAD_HEIGHT_MIN - 1, rect.Bottom - ICON_MARGIN_HEIGHT_MIN);
                Point end2 = new Point(rect.Left + ICON_MARGIN_WIDTH, rect.Bottom - ICON_MARGIN_HEIGHT_MIN);
                // Tab corners: x 39 joins the body's right edge, and 22/3 = 7 sets the tab's top
                // at 7 and its bottom at 22 - 7 = 15.
                Point hstart1 = new Point(rect.Right - ICON_MARGIN_WIDTH - ICON_HEAD_HEIGHT_MIN - 1, rect.Top + rect.Height / 3);
                Point hend1 = new Point(rect.Right - ICON_MARGIN_WIDTH, rect.Top + rect.Height / 3);
                Point hend2 = new Point(rect.Right - ICON_MARGIN_WIDTH, rect.Bottom - rect.Height / 3);
                Point hstart2 = new Point(rect.Right - ICON_MARGIN_WIDTH - ICON_HEAD_HEIGHT_MIN - 1, rect.Bottom - rect.Height / 3);

                Color DrawLineColor = _color3DShadow;
                Color DrawLineColor2 = _color3DHilight;
                using (Pen pen = new Pen(DrawLineColor, 1))
                {
                    // Shadow lines: the body's left and top edges and the tab's top edge.
                    g.DrawLine(pen, start0, end2);
                    g.DrawLine(pen, start0, end0);
                    g.DrawLine(pen, hstart1, hend1);
                }
                using (Pen pen = new Pen(DrawLineColor2, 1))
                {
                    // Highlight lines: the body's right edge above and below the tab, the tab's
                    // right and bottom edges, and the body's bottom edge.
                    g.DrawLine(pen, end0, hstart1);
                    g.DrawLine(pen, hend1, hend2);
                    g.DrawLine(pen, hstart2, hend2);
                    g.DrawLine(pen, hstart2, end1);
                    g.DrawLine(pen, end1, end2);
                }

                //2、绘制箱子编号
                string s = string.Format("{0}-{1}-{2}", chl.DevID, chl.UnitID, chl.ChlID);
                Size size_s = TextRenderer.MeasureText(s, this.Font);
                // Unlike the large tile, the label is centred within the body only, leaving the
                // tab clear.
                Rectangle r_s = new Rectangle(rect.Left + ICON_MARGIN_WIDTH, rect.Top + ICON_MARGIN_HEIGHT_MIN, rect.Width - ICON_MARGIN_WIDTH * 2 - ICON_HEAD_HEIGHT_MIN, rect.Height - ICON_MARGIN_HEIGHT_MIN * 2);
                Point p_s = new Point(r_s.Left + (r_s.Width - size_s.Width) / 2, r_s.Top + (r_s.Height - size_s.Height) / 2);
                using (Brush brush = new SolidBrush(this.ForeColor))
                {
                    g.DrawString(s, this.Font, brush, p_s);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Counts rows with the same size choice and wrap test as OnPaint, so any change to either
        /// must be made in both. Example: 10 compact tiles with Width 220 fit 4 per row, giving
        /// rows 0 to 2 and Height 3*22 = 66.
        /// </summary>
        public void CheckHeight()
        {
            Size iconsize = new Size(ICON_WIDTH, ICON_HEIGHT);
            if (this.ParentPanelHeight < iconsize.Height)
            {
                iconsize = new Size(ICON_WIDTH, ICON_HEIGHT_MIN);
            }

            int y_cnt = 0;
            int x_cnt = 0;
            for (int i = 0; i < this.ListChl.Count; i++)
            {
                if ((x_cnt + 1) * iconsize.Width > this.Width - 20/*滚动条*/)
                {
                    y_cnt += 1;
                    x_cnt = 0;
                }

                x_cnt += 1;
            }

            // With an empty list y_cnt stays 0, so the panel still keeps the height of one row.
            this.Height = (y_cnt + 1) * iconsize.Height;
        }

        /// <summary>
        /// Releases the designer container when disposing, then lets the base panel free its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the designer name and a default size; CheckHeight later replaces the height.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "TempBoxBindChlsPanel";
            this.Size = new Size(499, 113);
            this.ResumeLayout(false);
        }
    }
}
