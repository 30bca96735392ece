/*
 * Declares the step-process group, handing AutoLineConfigFieldsPage a heading and eight names for
 * custom and multi-step switches, template, data, share and retest paths, and the step count
 * check.
 */
namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 工步流程
    /// </summary>
    public class StepProcessWnd : AutoLineConfigFieldsPage
    {
        public StepProcessWnd()
            : base("工步流程",
                "IsStepCustom",
                "IsMultiStepCustom",
                "MultiStepTempletPath",
                "IsManualEntryStepPath",
                "IsStepRetestPath",
                "StepDataPath",
                "ShareStepPath",
                "CheckNumberSteps")
        {
        }
    }
}
