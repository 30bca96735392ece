/*
 * Carries one channel's step values as a plain property bag, with the step's text fields and its
 * start and end readings, and no logic of its own.
 */
namespace AutoLine
{
    /// <summary>
    /// TSC 工步数据: 写入 production_data_imp 表的一行 (每通道每工步一行; 电压电流为显示单位)
    /// </summary>
    public class TscIndeedData
    {
        public int FixtureNO { get; set; }
        /// <summary>通道号, 从 1 开始</summary>
        public int ChannelNO { get; set; }
        /// <summary>工步号 (不计 LOOP 工步)</summary>
        public long StepNO { get; set; }
        /// <summary>
        /// The text fields start as empty strings, so an unfilled row holds "" rather than null.
        /// </summary>
        public string StepName { get; set; } = string.Empty;
        public string Barcode { get; set; } = string.Empty;
        /// <summary>化成名 (test_name)</summary>
        public string FormName { get; set; } = string.Empty;
        /// <summary>
        /// The four Start values match the four End values below one for one.
        /// </summary>
        public double StartVoL { get; set; }
        public double StartVoLAux { get; set; }
        public double StartCur { get; set; }
        public double Start_contact_resistance { get; set; }
        public double EndVoL { get; set; }
        public double EndVoLAux { get; set; }
        public double EndCur { get; set; }
        public double End_contact_resistance { get; set; }
    }
}
