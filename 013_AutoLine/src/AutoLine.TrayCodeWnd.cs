/*
 * Copies a fixture's tray code window data (post code, tray code, cell verify) into a line config
 * object, and saves or loads it per fixture in an INI section. Writing and reading use the same
 * five keys, with IsVerify stored as "1" or "0". Each copy builds a new CellVerifyData, so the
 * target never holds the source's instance.
 */
namespace AutoLine
{
    /// <summary>
    /// 夹具托盘码窗口数据 (工序码、托盘码、电芯校验): 写回产线配置, 按夹具存取运行状态 INI (节 TrayCodeWnd{夹具号})
    /// </summary>
    public partial class AutoLine
    {
        /// <summary>
        /// 把夹具的托盘码窗口数据复制回产线配置 (TrayCodeAutolineToFix 的反方向, 含工序码)
        /// </summary>
        public void TrayCodeFixToAutoline(FixtureStatus fix, TrayCodeWndData config)
        {
            // Nothing is copied when either side is null, and a null CellVerify on the fixture is
            // copied as a default CellVerifyData.
            if (config == null || fix.TrayCodeWnd == null)
            {
                return;
            }
            config.PostCode = fix.TrayCodeWnd.PostCode;
            config.TrayCode = fix.TrayCodeWnd.TrayCode;
            CellVerifyData verify = fix.TrayCodeWnd.CellVerify ?? new CellVerifyData();
            config.CellVerify = new CellVerifyData
            {
                CellNum = verify.CellNum,
                Verify = verify.Verify,
                IsVerify = verify.IsVerify,
            };
        }

        private static string TrayCodeWndSection(int nFixID)
        {
            // For example, fixture 3 uses the section "TrayCodeWnd3".
            return "TrayCodeWnd" + nFixID;
        }

        /// <summary>
        /// 保存夹具的托盘码窗口数据
        /// </summary>
        public void WriteIniTrayCodeWnd(int nFixID, ref TrayCodeWndData data)
        {
            // A null data writes nothing, and a null CellVerify writes the values of a default
            // CellVerifyData.
            if (data == null)
            {
                return;
            }
            string section = TrayCodeWndSection(nFixID);
            CellVerifyData verify = data.CellVerify ?? new CellVerifyData();
            WriteIni(section, "PostCode", data.PostCode);
            WriteIni(section, "TrayCode", data.TrayCode);
            WriteIni(section, "CellNum", verify.CellNum);
            WriteIni(section, "Verify", verify.Verify);
            WriteIni(section, "IsVerify", verify.IsVerify ? "1" : "0");
        }

        /// <summary>
        /// 读回夹具的托盘码窗口数据; 没有保存过的项为空
        /// </summary>
        public void ReadIniTrayCodeWnd(int nFixID, ref TrayCodeWndData data)
        {
            if (data == null)
            {
                // A null data is replaced with a new object, and the caller receives it through
                // ref.
                data = new TrayCodeWndData();
            }
            string section = TrayCodeWndSection(nFixID);
            data.PostCode = ReadIniStr(section, "PostCode", string.Empty);
            data.TrayCode = ReadIniStr(section, "TrayCode", string.Empty);
            data.CellVerify = new CellVerifyData
            {
                CellNum = ReadIniStr(section, "CellNum", string.Empty),
                Verify = ReadIniStr(section, "Verify", string.Empty),
                IsVerify = ReadIniStr(section, "IsVerify", "0") == "1",
            };
        }
    }
}
