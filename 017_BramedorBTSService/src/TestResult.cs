using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    /// <summary>
    /// CellTemps and ChannelResult are both keyed by Int32 and are null when not sent. The
    /// ChannelResult property shares its name with the ChannelResult type, so qualify the type
    /// where both are in scope.
    /// </summary>
    [Serializable]
    [DataContract()]
    public class TestResult
    {
        /// <summary>
        /// 设置的批次号
        /// </summary>
        [DataMember()]
        public String Cell { get; set; }
        /// <summary>
        /// 操作员
        /// </summary>
        [DataMember()]
        public String Ops { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMember()]
        public DateTime StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMember()]
        public DateTime OverTime { get; set; }

        /// <summary>
        /// 流程名称
        /// </summary>
        [DataMember()]
        public String ProcessName { get; set; }
        /// <summary>
        /// 工装编码
        /// </summary>
        [DataMember()]
        public String TrayCode { get; set; }
        /// <summary>
        /// 电池温度
        /// </summary>
        [DataMember()]
        public Dictionary<Int32, Decimal[]> CellTemps { get; set; }
        /// <summary>
        /// 通道信息
        /// </summary>
        [DataMember()]
        public Dictionary<Int32, ChannelResult> ChannelResult { get; set; }
    }
}
