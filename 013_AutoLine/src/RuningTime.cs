/*
 * One device-unit run interval for the utilization table. Start and end are clipped to the current
 * day, so each record covers one day at most.
 */
using System;

namespace AutoLine
{
    /// <summary>
    /// 设备利用率表 (DevUtilizationRate_yyyyMM) 的一条运行记录, 起止时间已截到当天
    /// </summary>
    public class RuningTime
    {
        public DateTime startTime { get; set; }
        public DateTime endTime { get; set; }
        public string barcode { get; set; }
        public string sn { get; set; }
        public int DevID { get; set; }
        public int Unit { get; set; }
        /// <summary>
        /// 资源号
        /// </summary>
        public string strReson { get; set; }
    }
}
