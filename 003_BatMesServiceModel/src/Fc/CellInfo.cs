using System.Runtime.Serialization;

namespace BatMes.Service.Model.Fc
{
    /// <summary>
    /// A formation channel under a host, located by physical row, column and layer. MakerCode
    /// identifies the channel on the machine.
    /// </summary>
    [DataContract]
    public class CellInfo
    {
        /// <summary>
        /// 仓位Id
        /// </summary>
        [DataMember]
        public int CellID { get; set; }
        /// <summary>
        /// 机台通道码
        /// </summary>
        [DataMember]
        public string MakerCode { get; set; }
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
    }
}
