namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 电芯校验码
    /// </summary>
    public class AutoLineConfigCellCheckCode : AutoLineConfigFieldsPage
    {
        /// <summary>
        /// The title comes first, then the four field names handed to the base page.
        /// </summary>
        public AutoLineConfigCellCheckCode()
            : base("电芯校验码",
                "IsCellMarkingJudge",
                "IsStepNameBarJudge",
                "MatchBarcodeAndStepName",
                "DCRBarCode")
        {
        }
    }
}
