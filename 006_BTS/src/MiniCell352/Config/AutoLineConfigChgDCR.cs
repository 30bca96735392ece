namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 反向DCR配置
    /// </summary>
    public class AutoLineConfigChgDCR : AutoLineConfigFieldsPage
    {
        /// <summary>
        /// The first string is the page title, and the thirteen after it name the Dcr fields handed
        /// to the base page.
        /// </summary>
        public AutoLineConfigChgDCR()
            : base("反向DCR配置",
                "DcrSelectMode",
                "DcrPutI1Value",
                "DcrPutI2Value",
                "DcrKValue",
                "DcrAValue",
                "DcrBValue",
                "DcrCValue",
                "DcrCCap",
                "DcrLowerLimit",
                "DcrUseTempCompen",
                "DcrIndoorTemp",
                "DcrIndoorTempH",
                "DcrIndoorTempL")
        {
        }
    }
}
