/*
 * Describes one Y line of a curve chart: the data axis and Y axis it uses, its colour, visibility,
 * signal label, and the keys that pick auxiliary data. The Serializable attribute lets the
 * settings be stored with binary serialization.
 */
using System;
using System.Drawing;

namespace Common
{
    /// <summary>曲线设置中的一条Y线: 数据轴、所在Y轴、颜色、辅助通道键等</summary>
    [Serializable]
    public class CurveLineParam
    {
        /// <summary>曲线控件的四个Y轴(Y1,Y3在左, Y2,Y4在右)</summary>
        public enum YAxis
        {
            Y1,
            Y2,
            Y3,
            Y4,
        }

        /// <summary>
        /// New lines default to the first left axis.
        /// </summary>
        public YAxis YAxisType { get; set; } = YAxis.Y1;
        public Nda.Curve.AxisType AxisType { get; set; }
        /// <summary>辅助数据键(Ndc.AuxKey)</summary>
        public long AuxKey { get; set; }
        /// <summary>映射的辅助通道号, 0为最新记录</summary>
        public int MapAuxID { get; set; } = 1;
        public AuxDataType.type AuxDataType { get; set; }
        /// <summary>
        /// Color.Empty is the default, meaning no colour has been chosen yet.
        /// </summary>
        public Color Color { get; set; } = Color.Empty;
        /// <summary>
        /// New lines start visible.
        /// </summary>
        public bool IsShow { get; set; } = true;
        public string SignalUnit { get; set; } = string.Empty;
        public string SignalName { get; set; } = string.Empty;
        public string NdfAuxKey { get; set; } = string.Empty;
        public Unit.UnitIndex NdfAuxUnitIndex { get; set; }
    }
}
