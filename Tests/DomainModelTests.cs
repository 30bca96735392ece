/*
 * Round-trips a step list through XmlStep save and load, and checks the failure path of loading a
 * file that does not exist. Converts values between base and display units through SystemUnit.
 * Follows a Channel's work type and step type into their status text and into what they allow. The
 * tests share no state; the step file test writes under the temp directory and deletes its folder
 * at the end.
 */
using System.IO;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class DomainModelTests
    {
        [Fact]
        public void StepListSurvivesTheStepFile()
        {
            var step = new Step { StepFileName = "step.xml", Remark = "化成", StartStepID = 1 };
            var cc = new StepItem(StepType.type.CCChg) { StepID = 1 };
            cc.Limit.limitCurr = "1.5";
            cc.Limit.cutoffVolt = "4.2";
            cc.Limit.ListCondition.Add(new ConditionStep { JumpLine = ConditionStep.jumpType.NEXT });
            step.ListStep.Add(cc);
            step.ListStep.Add(new StepItem(StepType.type.Rest) { StepID = 2 });
            step.ListStep.Add(new StepItem(StepType.type.End) { StepID = 3 });
            // The path runs through a folder that does not exist yet and has a non-ASCII name, so
            // the save must create it and cope with such names.
            string path = Path.Combine(Path.GetTempPath(), "DomainModelTests", "化成", "step.xml");

            Assert.True(XmlStep.SaveStepFile(path, step, "1.0"));
            Step back = XmlStep.LoadStepFile(path);

            Assert.NotNull(back);
            Assert.Equal("step.xml", back.StepFileName);
            Assert.Equal("CCChg,Rest,End", string.Join(",", back.ListStep.ConvertAll(s => s.StepTypee)));
            Assert.Equal("4.2", back.ListStep[0].Limit.cutoffVolt);
            Assert.Equal(ConditionStep.jumpType.NEXT, back.ListStep[0].Limit.ListCondition[0].JumpLine);
            // Matching GetStepStr output for both lists covers fields beyond the ones asserted one
            // by one.
            Assert.Equal(new XmlStep().GetStepStr(step, null), new XmlStep().GetStepStr(back, null));
            Directory.Delete(Path.Combine(Path.GetTempPath(), "DomainModelTests"), true);
        }

        [Fact]
        public void MissingStepFileGivesNullAndReason()
        {
            Assert.Null(XmlStep.LoadStepFile(Path.Combine(Path.GetTempPath(), "no-such-dir", "none.xml")));
            // ErrCode is static and holds the reason for the last failed load.
            Assert.NotEqual(string.Empty, XmlStep.ErrCode);
        }

        [Theory]
        [InlineData(Unit.type.Voltage, 1, 3.7, 3700, "mV")]
        [InlineData(Unit.type.Current, 1, 0.25, 250, "mA")]
        [InlineData(Unit.type.Capacity, 1, 2.5, 2500, "mAh")]
        [InlineData(Unit.type.Energy, 1, 1500, 1.5, "kWh")]
        [InlineData(Unit.type.Power, 1, 2000, 2, "kW")]
        [InlineData(Unit.type.Time, 2, 5400000, 1.5, "h")]
        [InlineData(Unit.type.Temp, 0, 25.5, 25.5, "℃")]
        [InlineData(Unit.type.Pressure, 0, 101.3, 101.3, "kPa")]
        public void ValueConvertsToTheChosenUnitAndBack(Unit.type kind, int radio, double baseValue, double display, string symbol)
        {
            // Every quantity gets the same unit index, so one SystemUnit serves whichever kind the
            // row tests.
            var sysUnit = new SystemUnit { Volt = radio, Curr = radio, Cap = radio, Eng = radio, Pow = radio, Time = radio, Temp = radio, Press = radio };

            Unit.UnitIndex index = sysUnit.GetUnitIndex(kind);

            Assert.Equal(symbol, Unit.GetUnit(index));
            // E.g. Time with index 2 is hours: 5400000 ms / 3600000 = 1.5 h; Energy with index 1
            // turns 1500 into 1.5 kWh.
            Assert.Equal(display, sysUnit.ToDisplayValue(baseValue, kind), 9);
            Assert.Equal(baseValue, SystemUnit.ToBaseValue(display, index), 9);
            // The value is also round-tripped through its formatted string with 6 decimals.
            Assert.Equal(baseValue, SystemUnit.ToBaseValue(SystemUnit.ToDisplayValueStr(baseValue, index, 0, true, 6), index), 9);
        }

        [Fact]
        public void TimeShowsAsHoursMinutesSeconds()
        {
            var sysUnit = new SystemUnit { Time = 3 };

            // With Time 3, the hhmmss index, 5405000 ms is 1 h 30 min 5 s and parses back to the
            // same number.
            Assert.Equal("01:30:05", sysUnit.ToDisplayValueStr(5405000, Unit.type.Time));
            Assert.Equal(5405000, SystemUnit.ToBaseValue("01:30:05", Unit.UnitIndex.hhmmss));
        }

        [Fact]
        public void StatusTextFollowsStepTypeWhileRunningAndWorkTypeOtherwise()
        {
            // Working counts as running and forbids a new start.
            var chl = new Channel { WorkTypee = WorkType.type.Working, StepType = StepType.type.CCChg };
            Assert.True(chl.IsRunning);
            Assert.Equal("恒流充电", StepType.Text(chl.StepType));
            Assert.False(WorkType.AllowStart(chl.WorkTypee));

            chl.StepType = StepType.type.CCDChg;
            Assert.Equal("恒流放电", StepType.Text(chl.StepType));

            string shown = null;
            // The event fires from the WorkTypee setter and passes the text of the new state.
            chl.WorkTypeChange += (c, status) => shown = status;
            chl.WorkTypee = WorkType.type.Stop;
            Assert.Equal("停止", shown);
            Assert.False(chl.IsRunning);
            Assert.Equal("停止", WorkType.Text(chl.WorkTypee));
            Assert.True(WorkType.AllowStart(chl.WorkTypee));

            chl.WorkTypee = WorkType.type.Protect;
            Assert.Equal("保护", WorkType.Text(chl.WorkTypee));
            // In the Protect state the alarm may be reset.
            Assert.True(WorkType.AllowResetAlarm(chl.WorkTypee));
        }
    }
}
