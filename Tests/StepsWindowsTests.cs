/*
 * Drives the step editor and its side windows through reflection on their private members, then
 * checks what each returns or stores after a simulated user action. Modal dialogs would block the
 * test thread, so Windows Forms timers dismiss them. Those timers tick on the message loop that
 * the modal dialog itself pumps, so each timer has to be started before the blocking call.
 * CloseMessageBoxes wraps such a call and collects the text of every message box it closed, so a
 * test can assert on the reason a check gave.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Steps;
using Xunit;

namespace BTS.Tests
{
    /// <summary>The 031 step-editor side windows and the checks StepEdit's start goes through.</summary>
    public class StepsWindowsTests
    {
        /// <summary>Runs action on the UI thread, closing every message box it opens; returns the boxes' texts.</summary>
        private static List<string> CloseMessageBoxes(Action action)
        {
            // Filled only from the Tick handler, which a Windows Forms timer raises on the UI
            // thread, so it is never written while the caller reads it.
            List<string> texts = new List<string>();
            // Ticks fire only while a message loop runs, such as the one a modal message box runs,
            // so a box stays open for about one 100 ms interval at most.
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied first because closing a form removes it from that
                    // collection while it is being enumerated.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (f.GetType().Name.Contains("MessageBox"))
                        {
                            // Every private string field of the box is joined with "|", not only
                            // its message, so callers must match with Contains rather than
                            // equality.
                            texts.Add(string.Join("|", f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                                .Where(p => p.FieldType == typeof(string)).Select(p => p.GetValue(f) as string)));
                            f.Close();
                        }
                    }
                };
                // Started before action so that a box opened modally inside it is already watched;
                // leaving the using block disposes the timer once action returns.
                timer.Start();
                action();
            }
            return texts;
        }

        [Fact]
        public void StartRefusesAStepThatSendsDbcAndSmbusTogether()
        {
            Step step = new Step();
            // One step item of the constant-current type gives the start something to run besides
            // the DBC and SMBUS data.
            step.ListStep.Add(new StepItem(StepType.type.恒流));
            // One message with one signal, so the DBC side really has something to send.
            DBC dbc = new DBC { sendType = DBC.Type.Ext, CanID = 1 };
            DBCMessage msg = new DBCMessage { Name = "M1" };
            msg.vSignals.Add(new DBCSignal { strName = "S1" });
            dbc.messages.Add(msg);
            step.ListDbc.Add(dbc);
            // A chip holding a register with one bit gives the SMBUS side content too, so the step
            // now sends both.
            Register reg = new Register();
            reg.listBit.Add(new BitRegister());
            Chip chip = new Chip();
            chip.listReg.Add(reg);
            step.Smbus = new SMBUS();
            step.Smbus.listChip.Add(chip);

            using (StepEdit wnd = new StepEdit(new SysConfigParam(), DevType.type.LX8202_16V100A, 1))
            {
                wnd.SetStep(step, false);
                wnd.Show();
                // OnAllpyStart is private and looked up by its name as it stands; the test then
                // calls it with an empty channel list.
                MethodInfo onStart = typeof(StepEdit).GetMethod("OnAllpyStart", BindingFlags.NonPublic | BindingFlags.Instance);
                object ok = null;
                // The return value is captured through the closure, because the refusal raises a
                // modal box that only CloseMessageBoxes can close.
                List<string> shown = CloseMessageBoxes(() => ok = onStart.Invoke(wnd, new object[] { new List<Channel>() }));
                // The DBC/SMBUS check refuses the start and says why.
                Assert.False((bool)ok);
                // Contains is used because the captured text holds every string field of the box.
                Assert.Contains(shown, p => p.Contains(Common.Resource.Resource.CannotSendDBCAndSMBUS));
            }
        }

        [Fact]
        public void BackupReportSetCancelledStillGivesTheClickedRowItsEntry()
        {
            SysConfigParam cfg = new SysConfigParam();
            cfg.sysSet.AutoBackupMoreFile = true;
            using (AddBackupDirWnd wnd = new AddBackupDirWnd { BackupParam = new BackupParam(), SysConfigParam = cfg })
            using (Timer timer = new Timer { Interval = 100 })
            {
                // The grid is a private field, filled here directly in place of the user's typing.
                DataGridView grid = (DataGridView)typeof(AddBackupDirWnd).GetField("dataGridViewBackupDirSet", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wnd);
                // Three paths plus a row with no path and no file type. The expected result below
                // keeps only the three rows that have paths.
                foreach (string path in new[] { "/a", "/b", "/c", null })
                {
                    // Column 1 holds the path and column 2 the file type; column 0 is left empty.
                    grid.Rows[grid.Rows.Add()].SetValues(null, path, path == null ? null : "CSV");
                }
                // The report settings of row "/b" are opened and cancelled.
                timer.Tick += (s, e) => Application.OpenForms.OfType<ExportSet>().ToList().ForEach(f => f.Close());
                timer.Start();
                // Cell (3, 1) is the report-settings column of the "/b" row. Its ExportSet window
                // is modal and is closed by the timer, which counts as a cancel.
                typeof(AddBackupDirWnd).GetMethod("CellClickSave", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(wnd, new object[] { "CSV", new DataGridViewCellEventArgs(3, 1) });
                // Entries come out in row order, and the pathless row adds none.
                Assert.Equal(new[] { "/a", "/b", "/c" }, wnd.BackupParam.BackupFileInfos.Select(p => p.Path));
            }
        }

        [Fact]
        public void BackupDirClosedWithoutOkKeepsTheStoredEntries()
        {
            BackupParam param = new BackupParam();
            param.BackupFileInfos.Add(new BackupFileInfo { Path = "/a", FileType = BackupParam.FileType.CSV });
            using (AddBackupDirWnd wnd = new AddBackupDirWnd { BackupParam = param, SysConfigParam = new SysConfigParam() })
            {
                // Shown and closed without OK, so the list given in must come back unchanged.
                wnd.Show();
                wnd.Close();
                Assert.Equal(new[] { "/a" }, param.BackupFileInfos.Select(p => p.Path));
            }
        }

        [Fact]
        public void AuxMapClosedWithYesToSaveHandsBackTheMappedRows()
        {
            // MidNuid_Main 5 is the key the mapped row is expected under afterwards.
            AuxChlMap row = new AuxChlMap { MidNuid_Main = 5 };
            using (AuxChlMapWnd wnd = new AuxChlMapWnd(null) { ListMainChl = new List<AuxChlMap> { row } })
            using (Timer boxes = new Timer { Interval = 100 })
            {
                // the save question is answered Yes
                boxes.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList()
                    .ForEach(f => f.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick());
                wnd.Show();
                // bus 2 picked for the row, then the window closed by its X
                typeof(AuxChlMapWnd).GetMethod("SetAuxChl", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wnd, new object[] { new ToolStripMenuItem("2") });
                // Started only after the pick, so the only box it answers is the save question
                // raised by closing.
                boxes.Start();
                wnd.Close();
                // Answering Yes to the save question ends the window with OK rather than Cancel.
                Assert.Equal(DialogResult.OK, wnd.DialogResult);
                // The row given in comes back itself, grouped under its MidNuid_Main value 5.
                Assert.Equal(new[] { row }, wnd.DiclistZwjAuxChlMap[5]);
            }
        }

        [Fact]
        public void InsertDataFormatWithoutAFormatIsAccepted()
        {
            // A null InsertFormat is the edge case: GetValue must still succeed and mark a change.
            using (InsertDataFormatWnd wnd = new InsertDataFormatWnd { InsertFormat = null })
            {
                wnd.Show();
                // err is the failure message, so a false result reports why.
                Assert.True(wnd.GetValue(out string err), err);
                Assert.True(wnd.IsChanged);
            }
        }

        [Fact]
        public void EscapeCharacterListShowsEveryEscapeCharacter()
        {
            using (EscapeCharacterWnd wnd = new EscapeCharacterWnd())
            {
                wnd.Show();
                // The grid is reached by position as the first child of the first control, so the
                // test depends on the window's layout.
                DataGridView grid = (DataGridView)wnd.Controls[0].Controls[0];
                // One row for each entry of DBC.DefaultEscapeChar.
                Assert.Equal(DBC.DefaultEscapeChar.Count, grid.Rows.Count);
                Assert.Equal("5C", grid.Rows[grid.Rows.Count - 1].Cells[2].Value);
            }
        }

        [Fact]
        public void DbcAuxFlagChangeAloneCountsAsAChange()
        {
            SysConfigParam cfg = new SysConfigParam();
            cfg.sysSet.AllowEidtXWdbc = true;
            using (DbcDataEditWnd wnd = new DbcDataEditWnd { DbcEdit = new DBC(), SysConfParam = cfg })
            {
                wnd.Show();
                ((CheckBox)wnd.Controls.Find("checkBoxAux", true)[0]).Checked = true;
                // btnOK_Click is called directly with a null sender, as the handler would run on a
                // click.
                typeof(DbcDataEditWnd).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wnd, new object[] { null, EventArgs.Empty });
                Assert.True(wnd.DbcEdit.IsAuxChl);
                Assert.True(wnd.IsChanged);
            }
        }

        [Fact]
        public void PopupBoxTempCheckPassesTheMergedLimitAndFlagsAnother()
        {
            PopupParam popup = new PopupParam();
            // temp_end is enabled with the preset "5", which is added to the control temperature
            // passed to the check.
            popup.ListChecked[(int)PopupParam.type.temp_end] = true;
            popup.ListItems[(int)PopupParam.type.temp_end] = "5";
            StepItem item = new StepItem(StepType.type.chg_cc);
            item.Prt.TempBoxTempH = "30";
            using (StepEdit wnd = new StepEdit(new SysConfigParam(), DevType.type.LX8202_16V100A, 1))
            {
                // _popupParam is set directly so that the check sees this preset without going
                // through its window.
                typeof(StepEdit).GetField("_popupParam", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(wnd, popup);
                // The result is a sequence of conflicts, so an empty one means the item passes.
                MethodInfo check = typeof(StepEdit).GetMethod("CheckPopupConflict", BindingFlags.NonPublic | BindingFlags.Instance);
                // control 25 plus preset 5 is the stored 30: no conflict; a stored 40 is one
                Assert.Empty((IEnumerable<object>)check.Invoke(wnd, new object[] { item, 0.0, "25" }));
                item.Prt.TempBoxTempH = "40";
                // With 40 stored, 25 + 5 = 30 differs and gives exactly one conflict.
                Assert.Single((IEnumerable<object>)check.Invoke(wnd, new object[] { item, 0.0, "25" }));
            }
        }

        [Fact]
        public void PhevWholeChargeCurrentLimitIsBuiltFromTheLargestStepCurrent()
        {
            SysConfigParam cfg = new SysConfigParam();
            // The PHEV start mode is what makes SetStepLimit build the whole-test current limit.
            cfg.sysSet.StartModee = SystemSet.StartMode.PHEV;
            Step step = new Step();
            // Two charge steps with limits 20 and 5; the larger is expected to be used.
            foreach (string curr in new[] { "20", "5" })
            {
                StepItem item = new StepItem(StepType.type.CCChg);
                item.Limit.limitCurr = curr;
                step.ListStep.Add(item);
            }
            StepAtlPrtItem prt = new StepAtlPrtItem();
            prt.Whole.prtDeviationCurrH = "2";
            using (StepEdit wnd = new StepEdit(cfg, DevType.type.LX8202_16V100A, 1))
            {
                // The window is disposed before the assert, because the result is written into
                // prt.
                typeof(StepEdit).GetMethod("SetStepLimit", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wnd, new object[] { step, prt });
            }
            // max(20, 5) = 20 plus the deviation 2 gives "22", stored as text.
            Assert.Equal("22", prt.Whole.prtCurrH);
        }
    }
}
