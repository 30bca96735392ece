/*
 * Data contract for one operation entry, pairing a numeric ID and number with a name, a code, an
 * Operation enum value and a free-text remark.
 */
using BatMes.Enums;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Common
{
    [DataContract]
    public class OpsInfo
    {
        [DataMember]
        public int OpsID { get; set; }
        [DataMember]
        public int OpsNo { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string OpsCode { get; set; }
        [DataMember]
        public Operation Operation { get; set; }
        [DataMember]
        public string Remark { get; set; }
    }
}
