/*
 * Drives MultiYDemo without a window. The tests build a CurverItem from line items, add data,
 * render the graph pane into a bitmap and count coloured pixels to see which band each line
 * occupies. Other tests check that SetAxisParam rescales a line already drawn and renames its axis
 * title, how numbered signal axes get their labels, and that a dotted line keeps its settings
 * through binary serialization.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Common;
using Curve;
using Xunit;
using AxisType = Common.Nda.Curve.AxisType;

namespace Tests
{
    /// <summary>The client's curve view (021 MultiYDemo on the ValmeDex layer over ZedGraph).</summary>
    public class CurveTests
    {
        /// <summary>
        /// Builds a visible line tied to a Y axis name such as Y1 or Y2, a quantity type, a unit
        /// and a colour.
        /// </summary>
        private static CurverLineItem Line(string yAxis, AxisType type, Unit.UnitIndex unit, Color color)
        {
            return new CurverLineItem { YAxisType = yAxis, ParamType = type, UnitIndex = unit, ForeColor = color, IsShow = true };
        }

        /// <summary>
        /// The X axis is always time in seconds, and the lines are appended to YName in argument
        /// order, so YName[0] is the first line passed in.
        /// </summary>
        private static MultiYDemo Demo(params CurverLineItem[] lines)
        {
            CurverItem item = new CurverItem { XType = AxisType.Time, UnitIndex = Unit.UnitIndex.Time_s };
            item.YName.AddRange(lines);
            return new MultiYDemo(item);
        }

        [Fact]
        public void TwoLinesAreDrawnInTheirOwnBands()
        {
            MultiYDemo demo = Demo(Line("Y1", AxisType.Volt, Unit.UnitIndex.V, Color.Blue), Line("Y2", AxisType.Curr, Unit.UnitIndex.mA, Color.Red));
            List<double> x = new List<double>(), v = new List<double>(), i = new List<double>();
            for (int n = 0; n < 100; n++)
            {
                x.Add(n);
                // Voltage swings from 3.0 to 4.0 V and current from 100 to 900 mA, so after the
                // scale reset each line fills its own band.
                v.Add(3.5 + Math.Sin(n / 10.0) * 0.5);
                i.Add(500 + Math.Cos(n / 10.0) * 400);
            }
            // Each data series is added against its own CurverLineItem from YName, which ties it
            // to that line's axis and unit.
            demo.AddLineItem(demo.CurverItemm.YName[0], x, v, 1.0);
            demo.AddLineItem(demo.CurverItemm.YName[1], x, i, 1.0);
            // The scale is reset only after both lines are added, so each axis range covers all of
            // its data.
            demo.ResetScale();

            using (Bitmap bmp = new Bitmap(600, 400))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // No control lays out the pane, so it is sized to the bitmap by hand, and
                // AxisChange computes the scales for that size before Draw.
                demo.GraphPane.Rect = new RectangleF(0, 0, 600, 400);
                demo.GraphPane.AxisChange(g);
                demo.GraphPane.Draw(g);
                // the axes tick inside the chart in their colours: 12 px at each side are left out
                RectangleF c = demo.GraphPane.Chart.Rect;
                // The vertical middle of the chart divides the upper band from the lower band.
                int mid = (int)(c.Top + c.Height / 2);
                int blueTop = 0, blueBottom = 0, redTop = 0, redBottom = 0;
                // A 2 px margin at the top and bottom keeps the chart border out of the count.
                for (int px = (int)c.Left + 12; px < (int)c.Right - 12; px++)
                {
                    for (int py = (int)c.Top + 2; py < (int)c.Bottom - 2; py++)
                    {
                        Color p = bmp.GetPixel(px, py);
                        // The loose thresholds also catch anti-aliased shades: strong blue with
                        // weak red and green counts as the voltage line, and strong red counts as
                        // the current line.
                        if (p.B > 180 && p.R < 90 && p.G < 90) { if (py < mid) blueTop++; else blueBottom++; }
                        if (p.R > 180 && p.G < 90 && p.B < 90) { if (py < mid) redTop++; else redBottom++; }
                    }
                }
                // Y1 (voltage) takes the upper band, Y2 (current, another unit) the lower one; only dots at a band edge cross the middle
                Assert.True(blueTop > 1000 && blueTop > 20 * blueBottom, $"blue {blueTop}/{blueBottom}");
                // A line passes with more than 1000 pixels on its expected side and over 20 times
                // as many there as on the other side; 1500 above and 70 below passes (1400), but
                // 1500 and 80 fails (1600).
                Assert.True(redBottom > 1000 && redBottom > 20 * redTop, $"red {redTop}/{redBottom}");
            }
        }

        [Fact]
        public void ChangingTheAxisUnitRescalesWithoutReloading()
        {
            MultiYDemo demo = Demo(Line("Y1", AxisType.Volt, Unit.UnitIndex.V, Color.Blue));
            // Three voltage points from 3.0 to 4.0 give the axis data that gets rescaled.
            demo.AddLineItem(demo.CurverItemm.YName[0], new List<double> { 0, 1, 2 }, new List<double> { 3.0, 3.5, 4.0 }, 1.0);

            ScaleSetWnd.AxisParam param = new ScaleSetWnd.AxisParam();
            // X keeps its unit and colour, so only Y1 changes.
            param.DicScaleParams["X"] = new ScaleSetWnd.ScaleParam { UnitIndex = Unit.UnitIndex.Time_s, CurveColor = demo.GraphPane.XAxis.Color };
            param.DicScaleParams["Y1"] = new ScaleSetWnd.ScaleParam { UnitIndex = Unit.UnitIndex.mV, CurveColor = Color.Blue };
            // The unit is applied to a line that is already drawn, without adding its data again.
            demo.SetAxisParam(param);

            // The expected factor is the ratio of the two unit scales, compared to 9 decimals, so
            // the test does not depend on either scale's own number.
            Assert.Equal(Unit.GetScale(Unit.UnitIndex.mV) / Unit.GetScale(Unit.UnitIndex.V), demo.GetUnitMag("Y1"), 9);
            Assert.EndsWith("(" + Unit.GetUnit(Unit.UnitIndex.mV) + ")", demo.GraphPane.YAxis.Title.Text);
            // The line item itself now holds mV, not just the axis.
            Assert.Equal(Unit.UnitIndex.mV, demo.CurverItemm.YName[0].UnitIndex);
        }

        [Fact]
        public void NumberedSignalAxesAreNamedFromTheirRange()
        {
            // Dbc1 + 2 is the third DBC member, so its label is numbered 3; the text with unit
            // leaves the number out and adds only the signal unit.
            CurverLineItem dbc = new CurverLineItem { ParamType = AxisType.Dbc1 + 2, SignalUnit = "rpm" };
            Assert.Equal("DBC3", dbc.YLabel);
            Assert.Equal("DBC(rpm)", dbc.YTextWithUnit());
            // Once a signal name is set, it replaces the generic DBC prefix in the text.
            dbc.SignalName = "Speed";
            Assert.Equal("Speed(rpm)", dbc.YTextWithUnit());
        }

        [Fact]
        public void TheSecondSignalAxisIsNotNamedAsTheFirst()
        {
            // the first DBC signal is Dbc1, the second the member after it
            Assert.Equal("DBC2", new CurverLineItem { ParamType = AxisType.Dbc1 + 1 }.YLabel);
            // The same numbering rule holds for the SMBUS range.
            Assert.Equal("SMBUS2", new CurverLineItem { ParamType = AxisType.Smbus1 + 1 }.YLabel);
        }

        [Fact]
        public void ALineWithDotsKeepsItsModeAndDotsThroughSerialization()
        {
            // Every dot property is set away from its default so the round trip can check each
            // one.
            ValmeDex.Line line = new ValmeDex.Line { CurveTypee = ValmeDex.Line.CurveType.LineDot, DotTypee = ValmeDex.Line.DotType.Star, DotSize = 9, DotColor = Color.Green, DotAlpha = 100 };
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter f = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                f.Serialize(ms, line);
                // The stream is rewound before the same bytes are read back.
                ms.Position = 0;
                ValmeDex.Line back = (ValmeDex.Line)f.Deserialize(ms);
                Assert.Equal(ValmeDex.Line.CurveType.LineDot, back.CurveTypee);
                Assert.Equal(ValmeDex.Line.DotType.Star, back.DotTypee);
                // The three values are packed into object arrays so one assert compares them all,
                // with the boxed values compared by Equals.
                Assert.Equal(new object[] { 9, Color.Green, 100 }, new object[] { back.DotSize, back.DotColor, back.DotAlpha });
            }
        }
    }
}
