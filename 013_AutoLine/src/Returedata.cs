/*
 * One channel's record in the offline DCR data sent to MES. Every value, including voltages,
 * currents and the timestamp, is already formatted as text.
 */
namespace AutoLine
{
    /// <summary>
    /// MELVOFEN DCR 离线数据上传 MES 的一条通道数据 (表 SFC_DATAGROUP_TMP_DCR_OFFLINE 的 paramData)
    /// </summary>
    public class Returedata
    {
        public string PALLET { get; set; }
        public string CARD { get; set; }
        public string VOLTAGE1 { get; set; }
        public string CURRENT1 { get; set; }
        public string VOLTAGE2 { get; set; }
        public string CURRENT2 { get; set; }
        /// <summary>交流内阻</summary>
        public string RESISTANCE { get; set; }
        public string DATE_TIME { get; set; }
        public string DCR { get; set; }
        public string TEMPERATURE { get; set; }
        public string OPERATOR { get; set; }
    }
}
