/*
 * Two plain data carriers with no logic. DCIR_Data holds one channel's summary row, and
 * DCIR_STEP_Data holds one step-end record. Both carry CELL_ID and CHANNEL as text, which are the
 * only values the two types share.
 */
namespace AutoLine
{
    /// <summary>
    /// 无锡 DCIR 25 通道导出的一个通道结果 (Result_{托盘}_{配方}.xlsx 的一行, 列名即字段名)
    /// </summary>
    public class DCIR_Data
    {
        public string CELL_ID { get; set; }
        public string TYPE_NO { get; set; }
        public string EQUIP_NO { get; set; }
        public string TRAY_ID { get; set; }
        public string CHANNEL { get; set; }
        public double VT1 { get; set; }
        public double VT2 { get; set; }
        public double DCHG_TIME { get; set; }
        public double END_CURR { get; set; }
        /// <summary>
        /// Temperature is text while the other measurements are double, so this type applies no
        /// numeric conversion to it.
        /// </summary>
        public string TEMPERATURE { get; set; }
        public double C_DCIR { get; set; }
        public double CHG_TIME { get; set; }
        public double DELTA_V { get; set; }
        public double CAPACITY { get; set; }
        /// <summary>
        /// DEFECT is free text and NG_OK is a separate integer; nothing here keeps the two
        /// consistent.
        /// </summary>
        public string DEFECT { get; set; }
        /// <summary>
        /// Start, end and update times are strings, so no date format is enforced here.
        /// </summary>
        public string PROC_DATE_S { get; set; }
        public string PROC_DATE_E { get; set; }
        public string UPT_DATE { get; set; }
        public double NCR { get; set; }
        public double NCRMAX { get; set; }
        public double NCRMIN { get; set; }
        public double DCIR { get; set; }
        public int NG_OK { get; set; }
    }

    /// <summary>
    /// 无锡 DCIR 25 通道导出的工步数据: 一个通道一个工步的结束记录
    /// </summary>
    public class DCIR_STEP_Data
    {
        public string CELL_ID { get; set; }
        public string CHANNEL { get; set; }
        /// <summary>
        /// STEP_ID is unsigned, so a negative step number cannot be stored.
        /// </summary>
        public uint STEP_ID { get; set; }
        public string STEP_TYPE { get; set; }
        public double STEP_TIME { get; set; }
        public double VOLT { get; set; }
        public double CURR { get; set; }
        public double CAP { get; set; }
        public string SYS_TIME { get; set; }
    }
}
