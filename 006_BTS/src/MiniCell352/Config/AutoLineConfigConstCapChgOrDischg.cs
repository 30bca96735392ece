namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 恒容充放电
    /// </summary>
    public class AutoLineConfigConstCapChgOrDischg : AutoLineConfigFieldsPage
    {
        /// <summary>
        /// The title comes first, then the six field names handed to the base page.
        /// </summary>
        public AutoLineConfigConstCapChgOrDischg()
            : base("恒容充放电",
                "IsFixFormOrCap",
                "IsFormToCap",
                "FormToCap",
                "IsjudgeCapStart",
                "GetStartCap",
                "DCapValue")
        {
        }
    }
}
