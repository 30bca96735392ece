/*
 * TELLETIA MES outcome for one cell: a result code, a message and per-channel results keyed by
 * int. MesResultCode uses uint storage, with Success as 0.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service.TELLETIA
{
    [DataContract]
    public class MesResult
    {
        [DataMember]
        public string Cell { get; set; }

        [DataMember]
        public MesResultCode ResultCode { get; set; }

        [DataMember]
        public string Message { get; set; }

        /// <summary>
        /// No IsRequired is set, so a payload that lacks this member deserializes with a null
        /// dictionary rather than an empty one.
        /// </summary>
        [DataMember]
        public Dictionary<int, MesChannelResult> ChannelResult { get; set; }
    }

    [DataContract]
    public enum MesResultCode : uint
    {
        [EnumMember]
        Success = 0,

        [EnumMember]
        LocalFail = 1,

        [EnumMember]
        NetworkFail = 2,

        [EnumMember]
        UnknowFail = 3,
    }
}
