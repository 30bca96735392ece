namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 工步切换
    /// </summary>
    public class AutoLineChangeStepDRAVOBEX : AutoLineConfigFieldsPage
    {
        /// <summary>
        /// The first string is the page title, and the rest name the config fields handed to the
        /// base page.
        /// </summary>
        public AutoLineChangeStepDRAVOBEX()
            : base("工步切换",
                "StepFolder",
                "StepFolderFixOne",
                "StepFolderFixTwo",
                "IsStepFileNameStay")
        {
        }
    }
}
