/*
 * Data contract describing one host: its ID, IP, service address, two fire temperature values and
 * the list of channel cells it owns.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BatMes.Service.Model.Fc
{
    [DataContract]
    public class HostInfo
    {
        /// <summary>
        /// 主机ID
        /// </summary>
        [DataMember]
        public int HostID { get; set; }
        /// <summary>
        /// 主机IP
        /// </summary>
        [DataMember]
        public string IP { get; set; }
        /// <summary>
        /// 主机WebService地址
        /// </summary>
        [DataMember]
        public string ServiceUri { get; set; }
        /// <summary>
        /// No unit or range is enforced on these two decimals here.
        /// </summary>
        [DataMember]
        public decimal FireWarnTemp { get; set; }
        [DataMember]
        public decimal FireActTemp { get; set; }
        /// <summary>
        /// 主机下面的通道信息
        /// </summary>
        [DataMember]
        public List<CellInfo> Cells { get; set; }
    }
}
