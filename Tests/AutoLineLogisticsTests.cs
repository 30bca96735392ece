/*
 * Exercises shared helpers called by the logistics process library. These are control-step
 * merging, directory and file-name parsing, and the PLC status snapshot. The step-check gate is
 * also covered: it swaps a private config on the ConfigVariable singleton and hooks the
 * LocalStep.AutoLineStepCheck event. Both the hook and the config are put back in finally, because
 * the singleton and the static event outlive the test.
 */
using System;
using System.IO;
using System.Reflection;
using AutoLineLogistics.Process.GetStep;
using AutoLineLogistics.Static;
using Common;
using Common.IoDirFile;
using Common.Merge;
using Xunit;

namespace BTS.Tests
{
    /// <summary>Common pieces that the AutoLinePlus process library (015 AutoLineLogistics) calls.</summary>
    public class AutoLineLogisticsTests
    {
        [Fact]
        public void MainPageControlSettingsGoOnlyIntoTheirControlStepsWhenSwitchedOn()
        {
            Step step = new Step();
            StepItem wait = new StepItem(StepType.type.Control);
            wait.Limit.ctrlValue = new ControlStep { ControlType = ControlStep.CtrlType.WaitStep, WaitTime = 5 };
            StepItem press = new StepItem(StepType.type.Control);
            press.Limit.ctrlValue = new ControlStep { ControlType = ControlStep.CtrlType.PressControl, PressChangeF = 1f };
            step.ListStep.Add(wait);
            step.ListStep.Add(press);

            // Only wait steps change here, because IsSetCtrlPress is false; the press step keeps
            // its 1f.
            MergeCtrl.MergeCtrlStep(step, new MergeCtrlParameter { IsSetCtrlWait = true, IsSetCtrlPress = false, nCtrlWaitTime = 30, dPreDeviation = 2.5 });
            Assert.Equal(30u, wait.Limit.ctrlValue.WaitTime);
            Assert.Equal(1f, press.Limit.ctrlValue.PressChangeF);

            // IsSetCtrlWait defaults to false, so this call changes only the press step to
            // dPreDeviation 2.5 and leaves the earlier 30 in place.
            MergeCtrl.MergeCtrlStep(step, new MergeCtrlParameter { IsSetCtrlPress = true, dPreDeviation = 2.5 });
            Assert.Equal(2.5f, press.Limit.ctrlValue.PressChangeF);
            Assert.Equal(30u, wait.Limit.ctrlValue.WaitTime);
        }

        [Fact]
        public void DirectoryGetsTrimmedAndATrailingSeparatorAndFileNameFieldsAreCountedFromZero()
        {
            // Surrounding spaces are trimmed and a trailing backslash is added; an all-blank input
            // gives "".
            Assert.Equal(@"D:\Step\", DirComUse.GetDir_LessSR(@" D:\Step "));
            Assert.Equal("", DirComUse.GetDir_LessSR("  "));
            // Fields are counted from zero without the extension: field 3 of "A-B-C-12" is "12",
            // and "A-B" has no field 3, so the result is "".
            Assert.Equal("12", FileComUse.FileNameSplit("A-B-C-12.xml", 3, '-'));
            Assert.Equal("", FileComUse.FileNameSplit("A-B.xml", 3, '-'));
        }

        [Fact]
        public void PlcSnapshotOf3PtStaysApartFromTheLiveStatus()
        {
            Device.PlcLY3PT live = new Device.PlcLY3PT();
            live.ListStatus.Add(new Device.PlcLY3PTItem { Status = 1, AirPressure = -80 });
            Device.PlcLY3PT backup = new Device.PlcLY3PT();
            // Clone must copy the item values rather than share the items, or the snapshot would
            // follow the live change below.
            backup.Clone(live);
            Assert.True(backup.ListStatus[0].Equal(live.ListStatus[0]));

            live.ListStatus[0].AirPressure = -60;
            Assert.False(backup.ListStatus[0].Equal(live.ListStatus[0]));
        }

        [Fact]
        public void StepCheckOpensOneCheckWindowAndACancelledCheckDoesNotGoOn()
        {
            // Reads the private instance field by reflection so the test can install IsCheckStep =
            // true and later restore the real value.
            FieldInfo config = typeof(ConfigVariable).GetField("_configPlus", BindingFlags.NonPublic | BindingFlags.Instance);
            object oldConfig = config.GetValue(ConfigVariable.Instance);
            int shown = 0;
            // the check window as MiniCell shows it: both flags cleared while it is open
            Action<AutoLinePlusConfig.FixStatusPlus> window = f => { shown++; f.bCheckStep = false; f.bCloseCheckStep = false; };
            config.SetValue(ConfigVariable.Instance, new AutoLinePlusConfig.AutoLineConfigPlus { IsCheckStep = true });
            LocalStep.AutoLineStepCheck += window;
            try
            {
                AutoLinePlusConfig.FixStatusPlus fix = new AutoLinePlusConfig.FixStatusPlus { FixtureID = 1 };
                // The first call raises the event once and returns false, since the handler clears
                // both flags.
                Assert.False(LocalStep.StepCheck(fix));
                // A second call while the check is pending neither passes nor opens another
                // window, so shown stays 1.
                Assert.False(LocalStep.StepCheck(fix));
                Assert.Equal(1, shown);

                fix.bCloseCheckStep = true; // cancelled
                // Once the operator cancels, StepCheck returns false and the window opens again on
                // that call, making shown 2.
                Assert.False(LocalStep.StepCheck(fix));
                Assert.Equal(2, shown);

                fix.bCheckStep = true; // confirmed
                fix.bCloseCheckStep = true;
                // Only with both flags set, confirmed and closed, does the check let the fixture
                // go on.
                Assert.True(LocalStep.StepCheck(fix));
            }
            finally
            {
                LocalStep.AutoLineStepCheck -= window;
                config.SetValue(ConfigVariable.Instance, oldConfig);
            }
        }
    }
}
