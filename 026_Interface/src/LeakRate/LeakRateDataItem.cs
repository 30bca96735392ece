/*
 * One read-only sample of a leak-rate run, set only through the constructor; a null error code is
 * stored as an empty string, so ErrCode is never null.
 */
using System;

namespace Interface.LeakRate
{
    /// <summary>
    /// 测漏过程中的一个采样: 步骤、时间、气压(基本单位)、错误码(无错误为空)
    /// </summary>
    public class LeakRateDataItem
    {
        public LeakRateProgress.Progress Progress { get; private set; }
        public DateTime Time { get; private set; }
        public double AirPressure { get; private set; }
        public string ErrCode { get; private set; }

        public LeakRateDataItem(LeakRateProgress.Progress progress, DateTime time, double airPressure, string errCode)
        {
            Progress = progress;
            Time = time;
            AirPressure = airPressure;
            ErrCode = errCode ?? string.Empty;
        }
    }
}
