/*
 * A per-battery test outcome: the battery code, an OK/NG verdict string and a list of step
 * results. It shares its class name with ChannelResult in the parent namespace.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.TELLETIA
{
    [DataContract()]
    public class ChannelResult
    {
        /// <summary>
        /// 电池编码
        /// </summary>
        [DataMember()]
        public String BatteryCode { get; set; }
        /// <summary>
        /// 测试结果（OK,NG)
        /// </summary>
        [DataMember()]
        public String OverFlag { get; set; }
        [DataMember()]
        public List<StepResult> StepResult { get; set; }
    }
}
