/*
 * Calls three AutoLine members on a freshly built line: the barcode-against-process-file-name
 * check and MergeCtrlStep, once with a valid wait setting and once with an empty one. Each test
 * builds its own line through NewLine and sets only the Config fields it needs.
 */
using System;
using Common;
using Xunit;

namespace BTS.Tests
{
    /// <summary>AutoLine methods the channel right menu (006 ChlViewRightMenu) calls.</summary>
    public class AutoLineChlMenuTests
    {
        private static AutoLine.AutoLine NewLine()
        {
            // The first 8 hex characters of a GUID give each line a name of its own.
            return new AutoLine.AutoLine("T" + Guid.NewGuid().ToString("N").Substring(0, 8), new SysConfigParam());
        }

        [Fact]
        public void BarcodeSectionMustAppearInTheProcessFileName()
        {
            var line = NewLine();
            // With positions 3 to 6, "ABCDEF123" yields "CDEF", which is found in "Proc_cdef.xml"
            // regardless of case. "ABXDEF123" yields "XDEF", which is not found.
            line.Config.MatchStartPos = 3;
            line.Config.MatchEndPos = 6;
            Assert.True(line.IsBarcodeMatchsProcessNamePlus("ABCDEF123", @"D:\Step\Proc_cdef.xml"));
            Assert.False(line.IsBarcodeMatchsProcessNamePlus("ABXDEF123", @"D:\Step\Proc_CDEF.xml"));
            // a barcode shorter than the section never matches
            Assert.False(line.IsBarcodeMatchsProcessNamePlus("ABCD", "Proc_CD.xml"));
        }

        [Fact]
        public void MergeCtrlStepWritesTheLineWaitTimeIntoWaitSteps()
        {
            var line = NewLine();
            line.Config.IsSynchronousWaitDelay = true;
            line.Config.CtrlDelayTime = "30";
            Step step = new Step();
            StepItem wait = new StepItem(StepType.type.Control);
            wait.Limit.ctrlValue = new ControlStep { ControlType = ControlStep.CtrlType.WaitStep, WaitTime = 5 };
            step.ListStep.Add(wait);

            // An empty string means success; the wait step then takes the line's 30 instead of its
            // own 5.
            Assert.Equal("", line.MergeCtrlStep(step));
            Assert.Equal(30u, wait.Limit.ctrlValue.WaitTime);
        }

        [Fact]
        public void MergeCtrlStepReportsAMissingSettingAndLeavesTheStep()
        {
            var line = NewLine();
            line.Config.IsSynchronousWaitDelay = true;
            line.Config.CtrlDelayTime = "";
            Step step = new Step();
            StepItem wait = new StepItem(StepType.type.Control);
            wait.Limit.ctrlValue = new ControlStep { ControlType = ControlStep.CtrlType.WaitStep, WaitTime = 5 };
            step.ListStep.Add(wait);

            // A non-empty message reports the empty CtrlDelayTime, and the step keeps WaitTime 5.
            Assert.NotEqual("", line.MergeCtrlStep(step));
            Assert.Equal(5u, wait.Limit.ctrlValue.WaitTime);
        }
    }
}
