/*
 * Keeps the two DCIR selection conditions and persists them as text in an INI file under the DCIR
 * section. Load replaces each condition only when its stored text parses, so a missing or
 * malformed key leaves the current value. Save writes the conditions back with
 * DcrCndParam.ToString, which Parse reads back.
 */
using Common;

namespace BTSDALib.DCIR
{
    /// <summary>
    /// DCIR 的取值条件: Dcr1 在上一工步上取, Dcr2 在本工步上取. 存在配置目录的 DcirConfig.ini,
    /// 节 [DCIR], 每项写成 "循环号,工步号,取值方式,N"(SysSet.DcrCndParam.ToString 的格式)
    /// </summary>
    public class DcirConfig
    {
        private const string FILE = "DcirConfig.ini";
        private const string SECTION = "DCIR";

        /// <summary>缺省: 上一工步的最后一条记录</summary>
        public SysSet.DcrCndParam Dcr1 { get; set; } = new SysSet.DcrCndParam { T = SysSet.DcrCndParam.type.last };

        /// <summary>缺省: 本工步的最后一条记录</summary>
        public SysSet.DcrCndParam Dcr2 { get; set; } = new SysSet.DcrCndParam { T = SysSet.DcrCndParam.type.last };

        public void Load()
        {
            // The current value is passed as the fallback, so a key that is absent or malformed
            // keeps what was set before Load, not only the initial default.
            Dcr1 = Parse(IniFile.ReadDocuments(FILE, SECTION, "Dcr1", ""), Dcr1);
            Dcr2 = Parse(IniFile.ReadDocuments(FILE, SECTION, "Dcr2", ""), Dcr2);
        }

        public void Save()
        {
            IniFile.WriteDocuments(FILE, SECTION, "Dcr1", Dcr1.ToString());
            IniFile.WriteDocuments(FILE, SECTION, "Dcr2", Dcr2.ToString());
        }

        /// <summary>解析 "循环号,工步号,取值方式,N"; 格式不对时用缺省</summary>
        private static SysSet.DcrCndParam Parse(string text, SysSet.DcrCndParam def)
        {
            string[] parts = (text ?? string.Empty).Split(',');
            // Exactly four fields are required. For example, "1,5,last,0" gives CycleID 1, StepID
            // 5, T last and N 0, while an empty string splits into one field and returns the
            // fallback.
            if (parts.Length != 4
                || !int.TryParse(parts[0], out int cycleID)
                || !int.TryParse(parts[1], out int stepID)
                || !System.Enum.TryParse(parts[2].Trim(), out SysSet.DcrCndParam.type t)
                || !uint.TryParse(parts[3], out uint n))
            {
                return def;
            }
            return new SysSet.DcrCndParam { CycleID = cycleID, StepID = stepID, T = t, N = n };
        }
    }
}
