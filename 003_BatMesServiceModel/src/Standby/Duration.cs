using System;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Standby
{
    /// <summary>
    /// Time limits in minutes, where 0 means no limit. Min and Max count from entry time, and
    /// Expire and Scrap count from BindTime. For example, with BindTime at 08:00 and Expire 120,
    /// the cell expires at 10:00.
    /// </summary>
    [DataContract]
    public class Duration
    {
        /// <summary>
        /// 最短期限 = 入库时间+最小时间 , 单位分钟，如果没有限制则为0
        /// </summary>
        [DataMember]
        public int Min { get; set; }
        /// <summary>
        /// 最长期限 = 入库时间+最大时间, 单位分钟, 如果没有限制则为0
        /// </summary>
        [DataMember]
        public int Max { get; set; }
        /// <summary>
        ///有效期限 = 绑定时间+有效时间，单位分钟，如果没有限制则为0
        /// </summary>
        [DataMember]
        public int Expire { get; set; }
        /// <summary>
        /// 报废期限 = 绑定时间+报废时间, 单位分钟, 如果没有限制则为0
        /// </summary>
        [DataMember]
        public int Scrap { get; set; }
        /// <summary>
        /// 绑定时间
        /// </summary>
        [DataMember]
        public DateTime? BindTime { get; set; }
    }
}
