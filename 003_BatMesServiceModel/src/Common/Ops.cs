/*
 * Data contract for an operation record (ID, number, name, code, Operation value, remark) that
 * DataContractSerializer exchanges between service and client.
 */
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Common
{
    /// <summary>
    /// DataContract makes serialization opt-in, so a property added without DataMember is left out
    /// of the wire format.
    /// </summary>
    [DataContract]
    public class Ops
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
        public int Operation { get; set; }
        [DataMember]
        public string Remark { get; set; }
    }
}
