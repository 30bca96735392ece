/*
 * Plain data for one cell's MES upload; ResultDatas has no initializer, so it is null until a list
 * is assigned.
 */
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// WH_LT 上传 MES 的一个电芯: 工站、工序、线别、电芯条码与各测试项
    /// </summary>
    public class WH_LT_AutoSendResultData
    {
        public string StationCode { get; set; }
        public string ProcessCode { get; set; }
        public string LineCode { get; set; }
        public string WipNo { get; set; }
        public List<WH_LT_AutoTestItem> ResultDatas { get; set; }
    }
}
