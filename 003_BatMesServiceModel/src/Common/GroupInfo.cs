/*
 * Serializable data contract describing a named group with its grade names and a flag marking it
 * as the default.
 */
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Common
{
    [DataContract]
    public class GroupInfo
    {
        [DataMember]
        public int GroupID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public string[] Grades { get; set; }
        [DataMember]
        public bool IsDefault { get; set; }
    }
}
