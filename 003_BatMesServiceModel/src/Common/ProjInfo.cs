/*
 * Data contract for a project that nests its operations as OpsInfo entries and its groups as
 * GroupInfo entries; either list is null until it is set.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Common
{
    [DataContract]
    public class ProjInfo
    {
        [DataMember]
        public int ProjID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public List<OpsInfo> OpsList { get; set; }
        [DataMember]
        public List<GroupInfo> GroupList { get; set; }
    }
}
