/*
 * Data contract for a process record holding its ID, its name and two decimal temperature values,
 * FireWarnTemp and FireActTemp.
 */
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Common
{
    [DataContract]
    public class ProcInfo
    {
        [DataMember]
        public int ProcID { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public decimal FireWarnTemp { get; set; }
        [DataMember]
        public decimal FireActTemp { get; set; }
    }
}
