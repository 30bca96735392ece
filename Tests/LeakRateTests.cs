/*
 * Tests the leak-rate window and its step and N2 helpers: opening the window, reading each step's
 * text back as the same step, the texts of calibration codes and floor states, and one vacuum-step
 * timeout check driven by reflection. The window tests build it in MatrixAuto start mode and
 * dispose it through using.
 */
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
            // Every Progress value must survive Text and then TextToProgress, so a step with no
            // text of its own, or two steps sharing one text, fails here.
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
            // A code cast from a number with no enum name gives an empty text, while the named
            // SUCCESS reads back as its own name.
            Assert.Equal("", N2Define.Text((N2Define.DPL_CALI_ERR_CODE)242));
            Assert.Equal("FloorLocked", N2Define.FloorState.FloorLocked.Text());
        }

        [Fact]
        public void VacuumStepWaitsItsTimeInMilliseconds()
        {
            using (LeakRate w = new LeakRate(Common.SystemSet.StartMode.MatrixAuto))
            {
                w.leakRateConfig = new LeakRateConfig { LeakRateVacuumTime = "60000", HighVacummH = "100", HighVacummL = "90" };
                Common.Device.PlcLY3PT plc = new Common.Device.PlcLY3PT();
                // The status word sets only the bits of the two listed item types, each bit
                // shifted by that type's enum value.
                plc.ListStatus.Add(new Common.Device.PlcLY3PTItem { Status = (1 << (int)Common.Device.PlcLY3PTItem.type.上网门压合到位0x04)
                    | (1 << (int)Common.Device.PlcLY3PTItem.type.低压进气孔0x0C) });
                const System.Reflection.BindingFlags f = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                // The step start is set five seconds back, so the elapsed time checked against
                // LeakRateVacuumTime (60000 ms) is about 5000 ms.
                typeof(LeakRate).GetField("_beginActionTime", f).SetValue(w, DateTime.Now.AddSeconds(-5));
                typeof(LeakRate).GetMethod("Make3PTProgressWhenVacuum", f).Invoke(w, new object[] { plc });
                Assert.Null(w.errCode);     // 5 s into a 60 s vacuum time: not yet timed out
            }
        }
    }
}
