/*
 * Tests parts of the MiniCell352 auto-line client and its dialogs one at a time. Several tests
 * create MiniCell with GetUninitializedObject, which skips its constructor, then suppress its
 * finalizer, set only the private fields the method under test reads, and call that private method
 * by reflection. Configuration pages are created, given a config object and driven through their
 * load, save or private event handlers. A timer closes any message box they raise so the test does
 * not block. Other tests check the row order of NetCommWnd.GetSelectRow and the DPL line log's
 * file location and level filter.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class MiniCellTests
    {
        /// <summary>
        /// Without the new-row placeholder, Rows.Count equals rows, and each row's only cell holds
        /// r0, r1 and so on.
        /// </summary>
        private static DataGridView Grid(int rows)
        {
            DataGridView dgv = new DataGridView { AllowUserToAddRows = false };
            dgv.Columns.Add("c", "c");
            for (int i = 0; i < rows; i++)
            {
                dgv.Rows.Add("r" + i);
            }
            return dgv;
        }

        [Fact]
        public void SelectedRowsComeLastFirstSoRemovingThemInOrderDeletesExactlyThose()
        {
            using (DataGridView dgv = Grid(5))
            {
                dgv.Rows[1].Selected = true;
                dgv.Rows[3].Selected = true;

                // By default the rows come in descending index order: 3, then 1.
                var dic = Steps.NetCommWnd.GetSelectRow(dgv);
                Assert.Equal(new[] { 3, 1 }, dic.Keys.ToArray());
                // Removing row 3 first leaves row 1 at its index; removing row 1 first would shift
                // r3 to index 2, and RemoveAt(3) would then delete r4.
                foreach (var item in dic)
                {
                    dgv.Rows.RemoveAt(item.Key);
                }
                Assert.Equal(new[] { "r0", "r2", "r4" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray());
            }
        }

        [Fact]
        public void AscendingOrderCountsTheRowOfEachSelectedCellOnce()
        {
            using (DataGridView dgv = Grid(4))
            {
                // In cell selection mode, rows are chosen only through their cells; selecting row
                // 2 before row 0 checks that the result is sorted and not in selection order.
                dgv.SelectionMode = DataGridViewSelectionMode.CellSelect;
                dgv.Rows[2].Cells[0].Selected = true;
                dgv.Rows[0].Cells[0].Selected = true;

                // Passing true asks for ascending order.
                Assert.Equal(new[] { 0, 2 }, Steps.NetCommWnd.GetSelectRow(dgv, true).Keys.ToArray());
            }
        }

        [Fact]
        public void LineLogWritesDatedFileUnderItsOwnFolderAndDropsDebugLines()
        {
            // A new folder for each run means the file read back holds only this test's lines.
            string dir = Path.Combine(Path.GetTempPath(), "btslinelog" + Guid.NewGuid().ToString("N"));
            LogDPL log = LogDPL.GetInstance();
            log.Dir = dir;
            log.WriteLine(Log.Leaver.Error, "dpl refused");
            log.WriteLine(Log.Leaver.Debug, "hidden");

            // The expected path is the folder, then LogData and DPL, then a file named DPL plus
            // today's date as yyyyMMdd with a .log extension.
            string file = Path.Combine(dir, "LogData", "DPL", string.Format("DPL{0:yyyyMMdd}.log", DateTime.Now));
            string text;
            // FileShare.ReadWrite lets the test read while the logger may still have the file
            // open, and the text is read as UTF-16.
            using (var fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(fs, Encoding.Unicode))
                text = reader.ReadToEnd();
            Assert.Contains("dpl refused", text);
            // The Debug-level line must not appear in the file.
            Assert.DoesNotContain("hidden", text);
        }

        [Fact]
        public void LevelTwoFireAlarmLeavesAnOpenLevelThreeWindowInPlace()
        {
            // The object is created without running its constructor, so only the fields set by the
            // test hold values; its finalizer is suppressed because the object was never set up.
            var mini = (MiniCell352.MiniCell)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MiniCell352.MiniCell));
            GC.SuppressFinalize(mini);
            MethodInfo show = typeof(MiniCell352.MiniCell).GetMethod("ShowFireAlarm", BindingFlags.NonPublic | BindingFlags.Instance);
            FieldInfo window = typeof(MiniCell352.MiniCell).GetField("dalroNoFireAlarm", BindingFlags.NonPublic | BindingFlags.Instance);
            // A level 3 alarm opens the window stored in dalroNoFireAlarm.
            show.Invoke(mini, new object[] { "fire", 3 });
            var urgent = (MiniCell352.DALRONOFireAlarm)window.GetValue(mini);
            try
            {
                // A later level 2 alarm must leave the same window object in the field and must
                // not dispose it.
                show.Invoke(mini, new object[] { "smoke", 2 });
                Assert.Same(urgent, window.GetValue(mini));
                Assert.False(urgent.IsDisposed);
            }
            finally
            {
                ((Form)window.GetValue(mini)).Close();
                // The first window is closed as well, in case the field now holds a different one.
                urgent.Close();
            }
        }

        [Fact]
        public void N2SafeDoorCellReadsClosedWhenTheDoorClosedBitIsSet()
        {
            var mini = (MiniCell352.MiniCell)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MiniCell352.MiniCell));
            GC.SuppressFinalize(mini);
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // The line name is made unique for each run.
            var line = new global::AutoLine.AutoLine("T" + Guid.NewGuid().ToString("N").Substring(0, 8), new SysConfigParam());
            line.Config.FixCountEachDev = 4;
            line.Config.DevCountEachFixture = 1;
            typeof(MiniCell352.MiniCell).GetField("_autoLine", flags).SetValue(mini, line);
            typeof(MiniCell352.MiniCell).GetField("_sysConfig", flags).SetValue(mini, new SysConfigParam());
            // Only the first door-closed bit is set, by shifting 1 to that flag's position.
            var plc = new Device.PlcStatus24Ch { Status = 1 << (int)Device.PlcStatus24Ch.StatusType.safe_door_close1 };
            // The event args point at row 0, column 0, and the handler writes its result into
            // e.Value.
            var e = new DataGridViewCellValueEventArgs(0, 0);

            typeof(MiniCell352.MiniCell).GetMethod("OnN2SafeDoor", flags).Invoke(mini, new object[] { plc, new DataGridViewTextBoxCell(), new global::AutoLine.FixtureStatus { FixtureID = 1 }, e });
            // The expected value is the localized resource text for closed, not a literal string.
            Assert.Equal(Common.Resource.Resource.close, e.Value);
        }

        [Fact]
        public void StartInfoWindowOpensWhenTheFormOrCapMapListsMoreFixturesThanTheLine()
        {
            var mini = (MiniCell352.MiniCell)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MiniCell352.MiniCell));
            GC.SuppressFinalize(mini);
            var line = new global::AutoLine.AutoLine("T" + Guid.NewGuid().ToString("N").Substring(0, 8), new SysConfigParam());
            // The fixture count is taken from the line's default config.
            int fixCount = line.Config.TotalFixCount;
            // Keys run from 1 to fixCount + 1, one fixture more than the line has, and all are
            // marked CAP.
            line.Config.DicFixFormOrCap = Enumerable.Range(1, fixCount + 1).ToDictionary(i => i, i => global::AutoLine.AutoLine.FORM_TYPE.CAP);
            typeof(MiniCell352.MiniCell).GetField("_autoLine", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mini, line);

            // The window is built from the MiniCell, which gives it the line and its map.
            using (var wnd = new Manual.TJ_Space.GetStartInfo(mini))
            {
                // The grid gets a row for every map entry, fixCount + 1 rows, not only as many as
                // the line's fixture count.
                Assert.Equal(fixCount + 1, wnd.Controls.Find("dataGridViewTestSet", true).OfType<DataGridView>().Single().RowCount);
            }
        }

        [Fact]
        public void BookingToolsWithNoChannelTickedKeepsTheDialogOpenOnOk()
        {
            // The dialog is opened as the calibration tool with no channel ticked.
            using (var dlg = new MiniCell352.OrderTools(MiniCell352.OrderTools.eToolType.eCaliTool))
            using (var timer = new Timer { Interval = 100 })
            {
                // The dialog is shown so Visible can be checked afterwards.
                dlg.Show();
                // the error box is closed as soon as it shows
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList().ForEach(f => f.Close());
                timer.Start();
                // The save handler is called directly, with a null sender.
                typeof(MiniCell352.OrderTools).GetMethod("btnSaveOrderMsg_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dlg, new object[] { null, EventArgs.Empty });
                // DialogResult stays None and the dialog stays visible, so a channel can still be
                // ticked and saved.
                Assert.Equal(DialogResult.None, dlg.DialogResult);
                Assert.True(dlg.Visible);
            }
        }

        [Fact]
        public void FormOrCapPageKeepsAFixtureMissingFromTheMapAsFormationWhenItLoadsAndSaves()
        {
            var form = global::AutoLine.AutoLine.FORM_TYPE.FORM;
            var cap = global::AutoLine.AutoLine.FORM_TYPE.CAP;
            var config = new global::AutoLine.AutoLineSysConfig();
            // Fixture 2 has no entry in the map.
            config.DicFixFormOrCap = new System.Collections.Generic.Dictionary<int, global::AutoLine.AutoLine.FORM_TYPE> { { 1, cap }, { 3, cap } };
            using (var page = new MiniCell352.Config.AutoLineConfigFormOrCap())
            {
                page.SysConfig = config;
                // After a load and a save, fixture 2 must come back as FORM while fixtures 1 and 3
                // keep CAP.
                page.LoadDataGridView();
                page.SaveDataGridView();
            }
            Assert.Equal(cap, config.DicFixFormOrCap[1]);
            Assert.Equal(form, config.DicFixFormOrCap[2]);
            Assert.Equal(cap, config.DicFixFormOrCap[3]);
        }

        [Fact]
        public void FireAlarmPageSaveFailsOnAnEmptyNumberBox()
        {
            using (var page = new MiniCell352.Config.AutoLineConfigFireAlarm())
            {
                page.SysConfig = new global::AutoLine.AutoLineSysConfig();
                // With the PC number box empty, GetConfig throws FormatException instead of saving
                // a value.
                page.Controls.Find("txtPCNo", true)[0].Text = "";
                Assert.Throws<FormatException>(() => page.GetConfig());
            }
        }

        [Fact]
        public void LockDataSamplesStayBufferedWhenTheirCsvCannotBeWritten()
        {
            var mini = (MiniCell352.MiniCell)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MiniCell352.MiniCell));
            GC.SuppressFinalize(mini);
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            string dir = Path.Combine(Path.GetTempPath(), "btscsv" + Guid.NewGuid().ToString("N"));
            var line = new global::AutoLine.AutoLine("T" + Guid.NewGuid().ToString("N").Substring(0, 8), new SysConfigParam());
            // The config gets a storage folder and a file interval of one day.
            line.Config.lecds_StoreDirectory = dir;
            line.Config.lecds_FileIntervalDays = 1;
            // a folder in place of the csv file makes the write fail
            Directory.CreateDirectory(Path.Combine(dir, DateTime.Now.ToString("yyyyMMdd"), "lockdata_R1.csv"));
            // RealTimeData is a private nested type, so the buffer list and the sample are built
            // by reflection.
            Type dataType = typeof(MiniCell352.MiniCell).GetNestedType("RealTimeData", BindingFlags.NonPublic);
            Type listType = typeof(System.Collections.Generic.List<>).MakeGenericType(dataType);
            var buffer = (System.Collections.IList)Activator.CreateInstance(listType);
            object sample = Activator.CreateInstance(dataType, true);
            // The resource R1 matches the lockdata_R1.csv name that the folder above blocks.
            dataType.GetProperty("Resources").SetValue(sample, "R1");
            buffer.Add(sample);
            typeof(MiniCell352.MiniCell).GetField("_autoLine", flags).SetValue(mini, line);
            // The lock and the two other sample lists are set as well, left empty, so the method
            // finds them non-null.
            typeof(MiniCell352.MiniCell).GetField("lockRealTimeData", flags).SetValue(mini, new object());
            typeof(MiniCell352.MiniCell).GetField("_listRealTimeData", flags).SetValue(mini, buffer);
            typeof(MiniCell352.MiniCell).GetField("_listDisengageSampleData", flags).SetValue(mini, Activator.CreateInstance(listType));
            typeof(MiniCell352.MiniCell).GetField("_listBeforeStartSampleData", flags).SetValue(mini, Activator.CreateInstance(listType));
            try
            {
                typeof(MiniCell352.MiniCell).GetMethod("UpdateRealTimeDataTocsv", flags).Invoke(mini, null);
                // The sample is still in the buffer after the write fails.
                Assert.Equal(1, buffer.Count);
            }
            finally
            {
                // The recursive delete also removes the folder that blocked the write.
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void DcrProcessSwitchedFromFirstToSeqWithoutANumberBuildsNoSeqParameter()
        {
            var param = new SysConfigParam();
            // Process P has the step value "3" in the step map.
            param.sysSet.DicStepV1_DCIR["P"] = "3";
            using (var page = new MiniCell352.Config.AutoLineConfigDBCDCR())
            {
                page.SysConfigParam = param;
                var grid = (DataGridView)page.Controls.Find("dataGridViewProcessSet", true)[0];
                grid.Rows.Add("P");
                // Setting the current cell to row P's cell makes it the row the radio-button
                // handlers work on.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                // Each radio button is checked and its MouseUp handler is called by hand, first
                // then seq, in the order a user would click them.
                foreach (string rb in new[] { "rbV1FirstRecord", "rbV1Seq" })
                {
                    ((RadioButton)page.Controls.Find(rb, true)[0]).Checked = true;
                    page.GetType().GetMethod(rb + "_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, null });
                }
                page.GetConfig();
            }
            // Switching to seq without a number leaves no DCIR entry for P.
            Assert.False(param.sysSet.DicProcessV1_DCIR.ContainsKey("P"));
        }

        [Fact]
        public void DcrRangeCheckRejectsNonNumericTextWithAMessage()
        {
            using (var page = new MiniCell352.Config.AutoLineConfigJudgResult())
            using (var timer = new Timer { Interval = 100 })
            {
                var grid = (DataGridView)page.Controls.Find("dataGridViewDcrJudgCndSelect", true)[0];
                DataGridViewRow row = grid.Rows[grid.Rows.Add()];
                row.Cells["ColType"].Value = "DCR";
                row.Cells["ColDcrMin"].Value = "abc";
                // The DCR row has a non-numeric minimum and a maximum of 5.
                row.Cells["ColDcrMax"].Value = "5";
                // the error box is closed as soon as it shows
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList().ForEach(f => f.Close());
                timer.Start();
                // The check returns false, and the timer closes the error box it shows.
                Assert.False((bool)page.GetType().GetMethod("dataGridViewDcrJudgCndSelect_Judg", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, null));
            }
        }
    }
}
