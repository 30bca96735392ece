/*
 * Declares the shapes of parameter-change messages: ToTOM holds header strings and a list of
 * ToTOMData, one per parameter with its value and upper and lower limits. The list starts empty,
 * not null. Clone is a memberwise copy, and because every ToTOMData field is a string the copy
 * shares no mutable state with the original.
 */
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Kafka消息 (本文件只有发给TOM的消息结构; 收发部分另写)
    /// </summary>
    public partial class KafkaHelper
    {
        /// <summary>
        /// 发给TOM的参数变更消息, 以JSON发送
        /// </summary>
        public class ToTOM
        {
            public string timestamp;
            public string compiledatetime;
            public string site;
            public string resource;
            public string userId;
            public string edition;
            public string upclass;
            public string projectName;
            public List<ToTOMData> processesParamKV = new List<ToTOMData>();
        }

        /// <summary>
        /// 一个参数: 名称、值和上下限
        /// </summary>
        public class ToTOMData
        {
            public string paramKey;
            public string balance;
            public string upper;
            public string lower;

            public ToTOMData Clone()
            {
                return (ToTOMData)MemberwiseClone();
            }
        }
    }
}
