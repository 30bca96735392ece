/*
 * Copies the header fields of a decoded njob into this Step9, and copies its step list when asked.
 */
using BTS9;

namespace Common
{
    public partial class Step9
    {
        /// <summary>
        /// 由解出的 njob 工步填本工步的表头(测试名、创建者、工步名、电池型号、批号、电池质量、起始工步);
        /// bLoadSteps 为 true 时也取各工步
        /// </summary>
        public void ChangeFromNjob(NjobFile njob, bool bLoadSteps)
        {
            // A null njob leaves every field unchanged.
            if (njob == null)
            {
                return;
            }
            TestName = njob.TestName;
            Creator = njob.Creator;
            StepName = njob.StepName;
            BatteryStyle = njob.BatteryStyle;
            SN = njob.SN;
            BatteryMass = njob.BatteryMass;
            StartStepID = njob.StartStepID;
            if (bLoadSteps)
            {
                // A new list is made, so adding or removing items on ListStep does not change
                // njob.ListStep. Both lists still hold the same step objects.
                ListStep = new System.Collections.Generic.List<object>(njob.ListStep);
            }
        }
    }
}
