/*
 * A feedback record for one battery: its code, a test-type string, a message and an Int32 result,
 * all serialized as WCF data members.
 */
using System;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.TELLETIA
{
    [DataContract()]
    public class MesChannelResult
    {
        /// <summary>
        /// 电池编码
        /// </summary>
        [DataMember()]
        public String BatteryCode { get; set; }
        /// <summary>
        /// 测试类型
        /// </summary>
        [DataMember()]
        public String TestType { get; set; }
        /// <summary>
        /// 反馈信息
        /// </summary>
        [DataMember()]
        public String Msg { get; set; }
        /// <summary>
        /// 反馈结果
        /// </summary>
        [DataMember()]
        public Int32 TestResult { get; set; }
    }
}
