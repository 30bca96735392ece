using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// FTS 托盘工时 (sfc) 应答: 按工步顺序的工时, 单位小时
    /// </summary>
    public class FTSSFCRet
    {
        public int statusCode { get; set; }
        public string statusMessage { get; set; }
        public List<SFCTimeInfo> sfcArray { get; set; }
    }
}
