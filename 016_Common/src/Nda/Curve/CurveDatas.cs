/*
 * Pairs one curve's line settings with a list that callers fill in record order; the list object
 * is fixed and only its contents change.
 */
using System.Collections.Generic;

namespace Common.Nda.Curve
{
    /// <summary>一条曲线的数据: 曲线设置(数据轴等)与按记录顺序取出的值</summary>
    public class CurveDatas
    {
        public CurveLineParam LineParam { get; private set; }

        /// <summary>各记录在本数据轴上的值(基本单位)</summary>
        public List<double> ListData { get; } = new List<double>();

        public CurveDatas(CurveLineParam lineParam)
        {
            LineParam = lineParam;
        }
    }
}
