/*
 * Declares the pretest group: a heading plus the on/off, step-folder and delete-time setting names
 * for AutoLineConfigFieldsPage.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 预测试
    /// </summary>
    public class AutoLineConfigPretest : AutoLineConfigFieldsPage
    {
        public AutoLineConfigPretest()
            : base("预测试",
                "IsDoPretest",
                "PretestStepFolder",
                "PretestDelTime")
        {
        }
    }
}
