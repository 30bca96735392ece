/*
 * Tells whether a fixture's PLC line status already matches the open or closed state that a
 * condition waits for.
 */
using System.Collections.Generic;
using Common;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 工装的 PLC 线体状态已是 cnd 所等的状态 (打开: ProgressCnd.bOpen, 闭合: ProgressCnd.bClose);
        /// 设备不在或取不到状态时 false
        /// </summary>
        private bool JudgePlcStatusProgressCnd(FixtureStatus fix, Device dev, PlcStatusProgressCnd cnd)
        {
            if (dev == null)
            {
                return false;
            }
            List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);
            if (listFixtureConfig == null || listFixtureConfig.Count < 1)
            {
                return false;
            }
            // The status is read for the device of the fixture's first configured channel; dev
            // itself is only checked for null.
            ProgressCnd progress = GetProgressCnd(fix, listFixtureConfig[0].DevID);
            if (progress == null)
            {
                return false;
            }
            return cnd.bOpen ? progress.bOpen : progress.bClose;
        }
    }
}
