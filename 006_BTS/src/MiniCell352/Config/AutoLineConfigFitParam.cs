namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 拟合参数
    /// </summary>
    public class AutoLineConfigFitParam : AutoLineConfigFieldsPage
    {
        /// <summary>
        /// The Is* names show as checkboxes only when their properties are bool.
        /// </summary>
        public AutoLineConfigFitParam()
            : base("拟合参数",
                "IsFitDcirCap",
                "IsDCIREffect",
                "IsUseDcirOffset",
                "strDCIRTableName")
        {
        }
    }
}
