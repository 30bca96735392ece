// The step editor program BuildTest.exe (008_PridaLix/src/BuildTest): its own config load
// (BuildTestConfig.iconf in the config folder), StepEdit opened as a BuildTest window under Xvfb,
// and a step list saved through the editor's save path (check, then XmlStep) that loads back equal.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Steps;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test and disposes it afterwards. The constructor backs
    /// up the real BuildTestConfig.iconf, and Dispose puts it back, or deletes it if there was
    /// none.
    /// </summary>
    public class BuildTestProgramTests : IDisposable
    {
        readonly string _configPath = Path.Combine(Common.BTS.ConfigDir(), "BuildTestConfig.iconf");
        readonly string _savedConfig;
        /// <summary>
        /// A fresh GUID in the name keeps each run's step file apart.
        /// </summary>
        readonly string _stepFile = Path.Combine(Path.GetTempPath(), "BuildTest" + Guid.NewGuid().ToString("N") + ".xml");

        public BuildTestProgramTests()
        {
            // Ensures the config folder exists so SaveSysConfig can write there; it does nothing
            // when the folder already exists.
            Directory.CreateDirectory(Common.BTS.ConfigDir());
            _savedConfig = File.Exists(_configPath) ? File.ReadAllText(_configPath) : null;
        }

        public void Dispose()
        {
            if (_savedConfig != null)
                File.WriteAllText(_configPath, _savedConfig);
            else
                File.Delete(_configPath);
            // File.Delete does not throw when the file is missing.
            File.Delete(_stepFile);
        }

        /// <summary>
        /// Passing null leaves that limit null, and the round trip below expects it to stay null.
        /// </summary>
        static StepItem Item(StepType.type t, string curr, string volt, string time, string cutoffVolt)
        {
            StepItem item = new StepItem(t);
            item.Limit.limitCurr = curr;
            item.Limit.limitVolt = volt;
            item.Limit.limitTime = time;
            item.Limit.cutoffVolt = cutoffVolt;
            return item;
        }

        static bool SaveStep(StepEdit wnd)
        {
            // SaveStep is private, so it is reached by reflection and called with the single
            // argument false; any exception inside it arrives wrapped in a
            // TargetInvocationException.
            return (bool)typeof(StepEdit).GetMethod("SaveStep", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wnd, new object[] { false });
        }

        [Fact]
        public void EditorSavesAStepListThatLoadsBackEqualAndRefusesAnOutOfRangeVoltage()
        {
            // the ranges and language a first run's settings dialog left behind
            SysConfigParam saved = new SysConfigParam { Language = SysConfigParam.Language_Tpye.English };
            // These ranges and the language are written to the config file first, so the values
            // LoadConfig returns show that it read that file.
            saved.sysSet.VoltRange = 5;
            saved.sysSet.CurrRange = 10;
            saved.sysSet.AuxVoltRange = 5;
            saved.sysSet.AuxTempRange = 100;
            SysConfigParam.SaveSysConfig(saved, _configPath);

            Type program = Assembly.Load("BuildTest").GetType("BuildTest.Program");
            SysConfigParam cfg = (SysConfigParam)program.GetMethod("LoadConfig", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.Equal(SysConfigParam.Language_Tpye.English, cfg.Language);
            Assert.Equal(5, cfg.sysSet.VoltRange);

            using (StepEdit wnd = new StepEdit(cfg))
            {
                wnd.Show();
                // DoEvents pumps the pending window messages so the shown form is visible before
                // it is checked.
                Application.DoEvents();
                Assert.Equal(StepEdit.type.BuildTest, wnd.WndType);
                Assert.True(wnd.Visible);

                Step step = new Step();
                step.ListStep.Add(Item(StepType.type.Rest, null, null, "10", null));
                step.ListStep.Add(Item(StepType.type.CCChg, "2", "4.2", "60", null));
                step.ListStep.Add(Item(StepType.type.CCDChg, "2", null, null, "3.0"));
                wnd.SetStep(step, false);
                File.WriteAllText(_stepFile, string.Empty);
                wnd.StepFilePath = _stepFile;
                Assert.True(SaveStep(wnd));

                Step loaded = new XmlStep().LoadFile(_stepFile, cfg.sysSet.ByteCodePath);
                Assert.NotNull(loaded);
                // The save appends a StepEnd item after the three steps set here.
                Assert.Equal(new[] { StepType.type.Rest, StepType.type.CCChg, StepType.type.CCDChg, StepType.type.StepEnd }, loaded.ListStep.Select(p => p.StepTypee).ToArray());
                Assert.Equal(new[] { "10", "60" }, loaded.ListStep.Take(2).Select(p => p.Limit.limitTime).ToArray());
                Assert.Equal(new[] { null, "2", "2" }, loaded.ListStep.Take(3).Select(p => p.Limit.limitCurr).ToArray());
                Assert.Equal("4.2", loaded.ListStep[1].Limit.limitVolt);
                Assert.Equal("3.0", loaded.ListStep[2].Limit.cutoffVolt);

                // a cut-off voltage over the 5 V range: the check's message box (closed here) and no save
                string before = File.ReadAllText(_stepFile);
                step.ListStep[2].Limit.cutoffVolt = "6";
                wnd.SetStep(step, false);
                string shown = null;
                // A Windows Forms timer ticks on this UI thread. The modal box runs its own
                // message loop, so the tick can find and close the box while SaveStep is still
                // blocked in it.
                Timer closer = new Timer { Interval = 200 };
                closer.Tick += (s, e) =>
                {
                    // The box is taken to be any visible modal form other than the editor itself.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != wnd && f.Visible && f.Modal);
                    if (box != null)
                    {
                        shown = box.Text;
                        box.Close();
                    }
                };
                closer.Start();
                // Unlike the first save, the range check fails and SaveStep returns false.
                Assert.False(SaveStep(wnd));
                closer.Stop();
                Assert.Equal(Common.Resource.Resource.error, shown);
                // The step file still holds the first save's content.
                Assert.Equal(before, File.ReadAllText(_stepFile));
            }
        }
    }
}
