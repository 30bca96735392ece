using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// FTS 托盘系统 getTrayInfoByLocation / getTrayInfoByRow 的应答 (JSON, 字段名即 JSON 键)
    /// </summary>
    public class FTSLocatRet
    {
        /// <summary>
        /// 0 为成功
        /// </summary>
        public int statusCode { get; set; }
        public string statusMessage { get; set; }
        public List<AssembleInfo> containers { get; set; }
    }

    /// <summary>
    /// 库位上的一个托盘 (容器) 及其电芯
    /// </summary>
    public class AssembleInfo
    {
        public string containerCode { get; set; }
        public string containerType { get; set; }
        public string processCode { get; set; }
        public string processName { get; set; }
        public string productLot { get; set; }
        public string channelPolicy { get; set; }
        public bool isEmpty { get; set; }
        /// <summary>
        /// 库位: 排, 列, 层
        /// </summary>
        public string row { get; set; }
        public int column { get; set; }
        public int layer { get; set; }
        public List<TrayCellInfo> materials { get; set; }
    }

    /// <summary>
    /// 托盘上一个通道的电芯
    /// </summary>
    public class TrayCellInfo
    {
        public int channel { get; set; }
        public string skuCode { get; set; }
        public string productLot { get; set; }
        public string skuCategoryName { get; set; }
        public string quality { get; set; }
        /// <summary>
        /// 假电池
        /// </summary>
        public bool isFake { get; set; }
    }
}
