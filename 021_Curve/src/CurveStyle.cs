using Common;
using ValmeDex;
using LineType = Common.LineType;

namespace Curve
{
    /// <summary>
    /// 曲线设置(Common.LineType/DotType)到曲线控件(ValmeDex.Line)的线型与点形状.
    /// 線→只画线; 丸/四角→线加圆点/方点(已选点形状时用所选的); テーブル遷移→按线画; なし→不画线只画点.
    /// </summary>
    internal static class CurveStyle
    {
        public static Line.CurveType ToCurveType(LineType.type lineType)
        {
            switch (lineType)
            {
                case LineType.type.Round:
                case LineType.type.Square:
                    return Line.CurveType.LineDot;
                case LineType.type.None:
                    return Line.CurveType.Dot;
                default:
                    return Line.CurveType.Line;
            }
        }

        public static Line.DotType ToDotType(LineType.type lineType, DotType.type dotType)
        {
            // A chosen dot type is converted through its int value, so DotType.type and
            // Line.DotType members must keep the same numbers.
            if (dotType != DotType.type.Undefine)
                return (Line.DotType)(int)dotType;
            if (lineType == LineType.type.Round)
                return Line.DotType.Round;
            if (lineType == LineType.type.Square)
                return Line.DotType.Square;
            return Line.DotType.Undefine;
        }
    }
}
