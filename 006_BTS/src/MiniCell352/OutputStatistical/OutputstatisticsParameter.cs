using System;

namespace BTS.MiniCell352.OutputStatistical
{
    /// <summary>
    /// Filter criteria for the output statistics search. startTime and endTime are DateTime here,
    /// while the result rows in OutputstatisticsParameter hold their times as strings, so any
    /// comparison between the two needs a conversion.
    /// </summary>
    public class SortingConditions
    {
        public string devID { get; set; }//设备

        public string unitID { get; set; }//单元

        public string chlID { get; set; }//通道

        public string tray { get; set; }//托盘号

        public string barcode { get; set; }//条码

        public DateTime startTime { get; set; }//开始时间

        public DateTime endTime { get; set; }//结束时间
    }


    /// <summary>
    /// One result row per channel. Every field is a string, including result, the times and
    /// lastVoltage, so numeric or date use needs parsing first.
    /// </summary>
    public class OutputstatisticsParameter
    {
        /// <summary>
        /// Identifies the tray, matching the tray filter in SortingConditions.
        /// </summary>
        public string tray { get; set; }//托盘号
                                        /// <summary>
                                        /// 结束时间
                                        /// </summary>
        public string endTime { get; set; }
        /// <summary>
        /// 不合格原因
        /// </summary>
        public string chlNgReason { get; set; }
        /// <summary>
        /// 具体原因
        /// </summary>
        public string chlRemarks { get; set; }
        /// <summary>
        /// 设备ID
        /// </summary>
        public string devID { get; set; }

        /// <summary>
        /// 单元ID
        /// </summary>
        public string unitID { get; set; }

        /// <summary>
        /// 通道ID
        /// </summary>
        public string chlID { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string barcode { get; set; }


        /// <summary>
        /// 合格状态0表示合格；1表示不合格码
        /// </summary>
        public string result { get; set; }




        /// <summary>
        /// 开始时间
        /// </summary>
        public string startTime { get; set; }

        /// <summary>
        /// 最终工步类型(静置，恒流放电，恒流恒压充电)
        /// </summary>
        public string LastStep { get; set; }

        /// <summary>
        /// 最后静置电压
        /// </summary>
        public string lastVoltage { get; set; }
    }
}
