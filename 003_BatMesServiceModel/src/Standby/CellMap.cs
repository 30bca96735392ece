/*
 * Serializable map entry placing a cell ID on a device code at a row and column.
 */
using BatMes.Enums;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Standby
{
    [DataContract]
    public class CellMap
    {
        [DataMember]
        public int CellID { get; set; }
        [DataMember]
        public string DeviceCode { get; set; }
        /// <summary>
        /// RowNo and ColNo have no range check here, so any int is accepted.
        /// </summary>
        [DataMember]
        public int RowNo { get; set; }
        [DataMember]
        public int ColNo { get; set; }
    }
}
