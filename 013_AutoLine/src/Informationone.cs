using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// 一个通道的 NDC 采集数据 (MELVOFEN DCR/分选): 通道地址, 条码与逐条记录
    /// </summary>
    public class Informationone
    {
        public int _devID { get; set; }
        public int _unitID { get; set; }
        public int _chlID { get; set; }
        public string Barcode { get; set; } = string.Empty;
        /// <summary>按记录顺序的采集数据</summary>
        public List<oneInformation> Onechndcdata { get; set; } = new List<oneInformation>();
    }
}
