/*
 * Data contract for one store: its ID, name, service address, two fire temperature values and its
 * storage cells. Within this namespace, CellInfo resolves to the Standby type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Standby
{
    [DataContract]
    public class StoreInfo
    {
        /// <summary>
        /// 库房ID
        /// </summary>
        [DataMember]
        public int StoreID { get; set; }
        /// <summary>
        /// 库房名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// WebService服务地址
        /// </summary>
        [DataMember]
        public string ServiceUri { get; set; }
        /// <summary>
        /// This pair of decimals matches the fields in HostInfo and ProcInfo, and no range is
        /// checked here.
        /// </summary>
        [DataMember]
        public decimal FireWarnTemp { get; set; }
        [DataMember]
        public decimal FireActTemp { get; set; }
        /// <summary>
        /// 对应的储位信息
        /// </summary>
        [DataMember]
        public List<CellInfo> Cells { get; set; }
    }
}
