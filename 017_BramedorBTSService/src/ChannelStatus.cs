/*
 * Per-channel status values exchanged over WCF, each serialized by its member name.
 */
using System.Runtime.Serialization;

namespace Bramedor.BTS.Service
{
    [DataContract]
    public enum ChannelStatus
    {
        [EnumMember]
        OK,

        [EnumMember]
        Failed,

        [EnumMember]
        NA,
    }
}
