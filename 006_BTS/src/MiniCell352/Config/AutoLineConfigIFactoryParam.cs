namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// IFactory参数
    /// </summary>
    public class AutoLineConfigIFactoryParam : AutoLineConfigFieldsPage
    {
        /// <summary>
        /// Rows on the page follow the order of the names listed here.
        /// </summary>
        public AutoLineConfigIFactoryParam()
            : base("IFactory参数",
                "IsStepIFactory",
                "IFactoryMode",
                "IFactoryShift")
        {
        }
    }
}
