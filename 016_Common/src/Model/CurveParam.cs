/*
 * Holds one chart's settings: the X data axis, the list of Y lines, background, and line and dot
 * styling. ToString builds a label from the axis names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Common
{
    /// <summary>一张曲线图的设置: X数据轴、Y线列表、背景与线/点样式</summary>
    [Serializable]
    public class CurveParam
    {
        public Nda.Curve.AxisType XType { get; set; }
        /// <summary>
        /// The list starts empty, not null. ToString enumerates it and would throw if it were set
        /// to null.
        /// </summary>
        public List<CurveLineParam> ListYLine { get; set; } = new List<CurveLineParam>();
        public Color BackColor { get; set; } = Color.White;
        public LineType.type LineTypee { get; set; } = LineType.type.Line;
        public DotType.type DotTypee { get; set; }
        public int DotSize { get; set; } = 7;
        public int DotAlpha { get; set; } = -1;
        public Color DotColor { get; set; } = Color.Empty;

        /// <summary>"X名称-Y名称,Y名称"</summary>
        public override string ToString()
        {
            // Example: if XType's text is A and the two lines' texts are B and C, the result is
            // "A-B,C". With no lines it is "A-".
            List<string> names = new List<string>();
            foreach (CurveLineParam line in ListYLine)
                names.Add(Nda.Curve.Curve.Text(line.AxisType));
            return Nda.Curve.Curve.Text(XType) + "-" + string.Join(",", names);
        }
    }
}
