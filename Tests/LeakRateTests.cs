using System;
using Interface.LeakRate;
using Xunit;

namespace BTS.Tests
{
    /// <summary>The leak-rate window of the auto line (026 Interface.LeakRate) and its N2 definitions.</summary>
    public class LeakRateTests
    {
        [Fact]
        public void WindowOpensWithItsStepsAndCurve()
        {
            using (LeakRate w = new LeakRate(Common.SystemSet.StartMode.MatrixAuto))
            {
                w.Show();
                Assert.True(w.Visible);
                Assert.False(w.IsRunning);
                Assert.Equal(LeakRateProgress.Progress.UnDefine, w.currProgress);
            }
        }

        [Fact]
        public void StepTextReadsBackAsTheSameStep()
        {
            foreach (LeakRateProgress.Progress p in Enum.GetValues(typeof(LeakRateProgress.Progress)))
            {
                Assert.Equal(p, LeakRateProgress.TextToProgress(LeakRateProgress.Text(p)));
            }
            Assert.Equal(LeakRateProgress.Progress.UnDefine, LeakRateProgress.TextToProgress("步骤"));
        }

        [Fact]
        public void UnknownCalibrationCodeHasNoText()
        {
            Assert.Equal("SUCCESS", N2Define.Text(N2Define.DPL_CALI_ERR_CODE.SUCCESS));
            Assert.Equal("", N2Define.Text((N2Define.DPL_CALI_ERR_CODE)242));
            Assert.Equal("FloorLocked", N2Define.FloorState.FloorLocked.Text());
        }
    }
}
