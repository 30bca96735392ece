/*
 * A Windows Forms control whose statistics time axis steps forward one whole day per point.
 */
using System;
using System.Windows.Forms;

namespace BTS.MiniCell352.OutputStatistical
{
    /// <summary>
    /// 产量统计曲线: 时间轴按天统计
    /// </summary>
    public class OSCurveDisplay : UserControl
    {
        /// <summary>
        /// 时间轴上的下一个统计点(一天后)
        /// </summary>
        public DateTime IncrementalTime(DateTime dt)
        {
            // AddDays keeps the time of day, so 08:00 steps to 08:00 the next day.
            return dt.AddDays(1);
        }
    }
}
