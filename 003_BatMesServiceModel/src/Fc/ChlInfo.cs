/*
 * Serializable channel record holding its ID, Index and a ChannelStatus enum value.
 */
using BatMes.Enums;
using System;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Fc
{
    [DataContract]
    public class ChlInfo
    {
        [DataMember]
        public int ChlID { get; set; }
        [DataMember]
        public int Index { get; set; }
        [DataMember]
        public ChannelStatus Status { get; set; }
    }
}
