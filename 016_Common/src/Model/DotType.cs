/*
 * Lists the shapes a curve data point can take. Undefine is value 0, so an unset field gets the
 * default point, and each filled shape is followed by its hollow form.
 */
namespace Common
{
    /// <summary>曲线数据点的形状</summary>
    public class DotType
    {
        /// <summary>与曲线控件(ValmeDex.Line.DotType)的点形状同序, Undefine 为缺省(十字点)</summary>
        public enum type
        {
            Undefine,
            Square,
            SquareHollow,
            Round,
            RoundHollow,
            Triangle,
            TriangleHollow,
            Rhombus,
            RhombusHollow,
            Hexagon,
            HexagonHollow,
            Pentagon,
            PentagonHollow,
            Star,
            StarHollow,
            Ball,
        }
    }
}
