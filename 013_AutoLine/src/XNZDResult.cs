namespace AutoLine
{
    /// <summary>
    /// XNZD 一个通道的 PLC 测值判定结果 (写入数据库的一行): 各项测值串与 ok/ng 判定
    /// </summary>
    public class XNZDResult
    {
        /// <summary>
        /// Every field is a string, including measured values. Numbers are held as text, in the
        /// form they are written to the database row.
        /// </summary>
        public string strDev { get; set; }
        public string strChl { get; set; }
        public string module_no { get; set; }
        public string strBarCode { get; set; }
        public string strEndTime { get; set; }
        public string strResult { get; set; }
        public string strV { get; set; }
        /// <summary>
        /// Each measurement string is paired with the Result field after it, which holds its ok/ng
        /// verdict.
        /// </summary>
        public string strVResult { get; set; }
        public string strDCIR { get; set; }
        public string strDCIRResult { get; set; }
        public string strDiffTemp { get; set; }
        public string strDiffTempResult { get; set; }
        public string strDiffDCIR { get; set; }
        public string strDiffDCIRResult { get; set; }
        public string strDCIRDiscreteValue { get; set; }
        public string strDCIRDiscreteResult { get; set; }
    }
}
