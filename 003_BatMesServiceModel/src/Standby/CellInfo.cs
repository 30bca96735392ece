/*
 * Data contract for one storage cell: its ID, physical row, column and layer, fire-lock code and
 * device type. StoreInfo in this namespace lists these cells. The Fc namespace defines a different
 * CellInfo with the same name.
 */
using BatMes.Enums;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Standby
{
    [DataContract]
    public class CellInfo
    {
        /// <summary>
        /// 仓位ID
        /// </summary>
        [DataMember]
        public int CellID { get; set; }
        /// <summary>
        /// 物理行
        /// </summary>
        [DataMember]
        public int PhyRow { get; set; }
        /// <summary>
        /// 物理列
        /// </summary>
        [DataMember]
        public int PhyCol { get; set; }
        /// <summary>
        /// 物理层
        /// </summary>
        [DataMember]
        public int PhyLayer { get; set; }
        /// <summary>
        /// 防火锁码标识
        /// </summary>
        [DataMember]
        public string FireCode { get; set; }
        /// <summary>
        /// DeviceType comes from BatMes.Enums, the same enum that Rgv.Address uses.
        /// </summary>
        [DataMember]
        public DeviceType DeviceType { get; set; }
    }
}
