/*
 * Returns the channel's current step current range, or the charge current range when the step
 * range is 0.
 */
namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 通道当前电流工步的量程; 工步量程为 0 (未设置) 时用充电电流量程
        /// </summary>
        public float GetCurrRange(Common.Channel chl)
        {
            if (chl.CurrStepRange != 0)
            {
                return chl.CurrStepRange;
            }
            return chl.ChgCurrRange;
        }
    }
}
