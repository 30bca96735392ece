/*
 * Collects the faults of one channel from a voltage self-check and renders them as one prompt
 * line. The offline states are bool flags, and a reading field is listed only when its string is
 * non-empty.
 */
using System.Collections.Generic;

namespace AutoLine
{
    /// <summary>
    /// 测试前后电压自检的一个异常通道: 离线项或超限的读数 (只填超限的值), 以及设置的限值
    /// </summary>
    public class VoltCheckErrItem
    {
        public int ChlID { get; set; }
        public bool ChlOffline { get; set; }
        public bool AuxChlOffline { get; set; }
        public bool NoAuxChl { get; set; }
        public string MainVolt { get; set; }
        public string AuxVolt { get; set; }
        public string MainAuxDiff { get; set; }
        public string SetMainAuxVoltMin { get; set; }
        public string SetMainAuxVoltDiffMin { get; set; }

        /// <summary>
        /// 提示中的一行: 通道号与各项异常
        /// </summary>
        public override string ToString()
        {
            List<string> items = new List<string>();
            if (ChlOffline)
            {
                items.Add("ChlOffline");
            }
            if (AuxChlOffline)
            {
                items.Add("AuxChlOffline");
            }
            if (NoAuxChl)
            {
                items.Add("NoAuxChl");
            }
            // The limit strings are not checked, so an unset limit prints as nothing before "V".
            // MainVolt and AuxVolt share the same minimum.
            if (!string.IsNullOrEmpty(MainVolt))
            {
                items.Add("MainVolt=" + MainVolt + "V < " + SetMainAuxVoltMin + "V");
            }
            if (!string.IsNullOrEmpty(AuxVolt))
            {
                items.Add("AuxVolt=" + AuxVolt + "V < " + SetMainAuxVoltMin + "V");
            }
            if (!string.IsNullOrEmpty(MainAuxDiff))
            {
                items.Add("MainAuxDiff=" + MainAuxDiff + "V >= " + SetMainAuxVoltDiffMin + "V");
            }
            // Example: ChlID 3, ChlOffline true, MainVolt "1.2" and SetMainAuxVoltMin "2.0" give
            // "Chl3: ChlOffline, MainVolt=1.2V < 2.0V"; with nothing set, the result is "Chl3: ".
            return "Chl" + ChlID + ": " + string.Join(", ", items);
        }
    }
}
