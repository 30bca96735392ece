/*
 * Data contract pairing a battery code with its assigned grade name and a string-to-string map of
 * that battery's data values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Group
{
    [DataContract]
    public class GradeResult
    {
        [DataMember]
        public string BatteryCode { get; set; }
        [DataMember]
        public string GradeName { get; set; }
        [DataMember]
        public Dictionary<string,string> BatteryData { get; set; }
    }
}
