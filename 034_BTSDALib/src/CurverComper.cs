/*
 * Draws one voltage-against-time line per channel in ListChl. The data is read once when the form
 * loads and painted scaled into a shared box. LoadCurves turns each channel's data file into a
 * thinned list of points labelled with the device, unit, channel and resolved test ID. Panel_Paint
 * then finds the common X and Y range over all curves and maps every point into the drawing area.
 * It repaints on every resize, so the plot always fills the panel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Ndc;

namespace BTSDALib
{
    /// <summary>
    /// 曲线对比: 各通道测试数据的电压-测试时间曲线画在一张图上(每个通道一种颜色, 左上角图例).
    /// bEmbed 时没有边框, 作为子窗口嵌进别的界面.
    /// </summary>
    public class CurverComper : Form
    {
        /// <summary>
        /// 每条曲线最多画的点数(多了均匀抽取)
        /// </summary>
        private const int MaxPoint = 2000;

        /// <summary>
        /// Curves take colours by index modulo 8, so a ninth channel reuses red.
        /// </summary>
        private static readonly Color[] Colors =
        {
            Color.Red, Color.Blue, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta,
        };

        /// <summary>
        /// Each entry pairs a legend label with its points. The order follows ListChl, and that
        /// order also picks the colour and legend row.
        /// </summary>
        private readonly List<Tuple<string, List<PointF>>> _curves = new List<Tuple<string, List<PointF>>>();
        private readonly Panel _panel = new Panel();

        public SysConfigParam SysConfig { get; set; }
        public List<Channel> ListChl { get; set; } = new List<Channel>();

        public CurverComper() : this(false)
        {
        }

        public CurverComper(bool bEmbed)
        {
            Text = Common.Resource.Resource.curveCompare;
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(800, 520);
            if (bEmbed)
            {
                FormBorderStyle = FormBorderStyle.None;
            }
            _panel.Dock = DockStyle.Fill;
            _panel.BackColor = Color.White;
            _panel.Paint += Panel_Paint;
            _panel.Resize += (s, e) => _panel.Invalidate();
            Controls.Add(_panel);
            // The curves load in the Load event, so ListChl must be filled before the form is
            // shown. Changes made later are not picked up.
            Load += (s, e) => LoadCurves();
        }

        /// <summary>
        /// 读各通道的数据文件(测试ID为0时取当前测试)
        /// </summary>
        private void LoadCurves()
        {
            _curves.Clear();
            foreach (Channel chl in ListChl ?? new List<Channel>())
            {
                uint nTestID = chl.TestID;
                string strErr;
                string strPath = NdcSource.GetNdcPath(chl, ref nTestID, out strErr);
                List<PointF> points = new List<PointF>();
                // The NdcFile is created even for an empty path, but it is opened only when the
                // path is non-blank.
                using (NdcFile ndc = new NdcFile { FilePathMain = strPath })
                {
                    if (!string.IsNullOrWhiteSpace(strPath) && ndc.OpenFile(true))
                    {
                        uint nCount = ndc.DataCount();
                        // Integer division sets the sampling stride. 10,000 records give a stride
                        // of 5, so records 1, 6, …, 9996 yield 2000 points, while 3999 records
                        // give a stride of 1 and keep every record.
                        uint nStep = Math.Max(1, nCount / MaxPoint);
                        for (uint seq = 1; seq <= nCount; seq += nStep)
                        {
                            if (ndc.Seek(0, seq))
                            {
                                // X uses TotalTime in seconds rather than the step time, so a
                                // curve keeps rising across steps.
                                points.Add(new PointF((float)(ndc.TotalTime() / 1000.0), (float)ndc.Volt()));
                            }
                        }
                    }
                }
                // A channel whose file is missing or unreadable still gets an empty entry, so it
                // keeps its legend line and colour slot.
                _curves.Add(Tuple.Create(string.Format("{0}-{1}-{2}({3})", chl.DevID, chl.UnitID, chl.ChlID, nTestID), points));
            }
            _panel.Invalidate();
        }

        private void Panel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // A 60 px left margin leaves room for the Y labels and 20 px above. With a 784x481
            // panel the box is 704x421; the box never shrinks below 10x10.
            Rectangle area = new Rectangle(60, 20, Math.Max(10, _panel.Width - 80), Math.Max(10, _panel.Height - 60));
            g.DrawRectangle(Pens.Gray, area);
            List<PointF> all = _curves.SelectMany(c => c.Item2).ToList();
            if (all.Count == 0)
            {
                return;
            }
            // The X axis always starts at 0 and ends at the largest time over all curves. The 1e-3
            // floor avoids dividing by zero when all points sit at time 0.
            float xMax = Math.Max(all.Max(p => p.X), 1e-3f);
            float yMin = all.Min(p => p.Y), yMax = all.Max(p => p.Y);
            // A flat voltage range is widened to 1 V so the Y scale never divides by zero; the
            // lines are then drawn along the bottom edge.
            if (yMax - yMin < 1e-6f)
            {
                yMax = yMin + 1;
            }
            using (Font font = new Font(FontFamily.GenericSansSerif, 8))
            {
                g.DrawString(yMax.ToString("F3"), font, Brushes.Black, 2, area.Top);
                g.DrawString(yMin.ToString("F3"), font, Brushes.Black, 2, area.Bottom - 12);
                g.DrawString(xMax.ToString("F0") + "s", font, Brushes.Black, area.Right - 40, area.Bottom + 4);
                for (int i = 0; i < _curves.Count; i++)
                {
                    Color color = Colors[i % Colors.Length];
                    List<PointF> points = _curves[i].Item2;
                    PointF[] screen = points.Select(p => new PointF(
                        area.Left + p.X / xMax * area.Width,
                        area.Bottom - (p.Y - yMin) / (yMax - yMin) * area.Height)).ToArray();
                    using (Pen pen = new Pen(color))
                    {
                        // DrawLines needs at least two points, so a curve with one point or none
                        // shows only its legend entry.
                        if (screen.Length > 1)
                        {
                            g.DrawLines(pen, screen);
                        }
                    }
                    using (Brush brush = new SolidBrush(color))
                    {
                        // Legend lines are stacked 14 px apart inside the top-left corner of the
                        // box.
                        g.DrawString(_curves[i].Item1, font, brush, area.Left + 5, area.Top + 5 + i * 14);
                    }
                }
            }
        }
    }
}
