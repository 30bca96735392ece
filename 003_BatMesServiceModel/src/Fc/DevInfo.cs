/*
 * Serializable device record carrying its ID, maker code, PLC address and a list of CellInfo
 * entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Fc
{
    [DataContract]
    public class DevInfo
    {
        [DataMember]
        public int DevID { get; set; }
        [DataMember]
        public string MakerCode { get; set; }
        [DataMember]
        public string PlcAddr { get; set; }
        /// <summary>
        /// Cells has no initializer, so it stays null until set or deserialized with data.
        /// </summary>
        [DataMember]
        public List<CellInfo> Cells { get; set; }
    }
}
