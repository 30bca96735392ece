/*
 * Exercises the report export: BtsExcel's streamed sheet writing and number rounding, private
 * parts of CurrentView.NFReport, the unit settings' decimal string and the MDB helper's failure
 * result. Each workbook test builds a workbook with CreateWorkBook and CreateSheet and writes rows
 * through an EventWriteSheet stream between AddRowHead and AddRowTail. It saves with SaveExcel
 * into a temporary directory and then reopens the file with NPOI, or as a zip for the charts, so
 * the checks see what was actually written. NFReport's private fields are filled through
 * reflection, so one method can run without any channel data files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using BTSDALib.Export;
using Common;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// The export-report workbook (BtsExcel: rows written through the sheet writer that replaces NPOI's
    /// missing write-sheet event), the decimals the report takes from the unit settings, and the MDB export's error path.
    /// </summary>
    public class ViewsReportTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets a directory of its own and
        /// no test sees another's files.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "views-report-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // Only tests that saved a file leave a directory behind, so its existence is checked
            // first.
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        [Fact]
        public void RowsWrittenThroughTheSheetWriterAreSavedWithTheirDecimalStyle()
        {
            BtsExcel excel = new BtsExcel();
            XSSFWorkbook wb = excel.CreateWorkBook("me", "title", HorizontalAlignment.Right);
            XSSFSheet sheet = excel.CreateSheet(wb, "Cycle", 0, true);
            // The writer's stream is what every AddRowHead, AddCell and AddRowTail call below
            // writes to.
            var e = new BtsExcel.EventWriteSheet(sheet, 0);
            uint style2 = excel.GetStyle(2);
            // A second request for two decimals must return the same style index rather than
            // register a new one.
            Assert.Equal(style2, excel.GetStyle(2));
            // Opens zero-based row 3, the row that GetRow(3) reads back. Each head needs a
            // matching AddRowTail before the workbook is saved.
            excel.AddRowHead(e.stream, 3);
            // GetCellValue returns value, type and style; the text cell keeps its own style.
            var text = excel.GetCellValue("Test Name");
            excel.AddCell(e.stream, 3, 0, text.v, text.t, text.s);
            // 3.14159 rounded to "2" decimals gives 3.14, which is written as a number.
            var num = excel.GetCellValue(excel.SetPointCount(3.14159, "2"));
            // style2 is passed instead of num.s so that the saved cell carries the "0.00" format.
            excel.AddCell(e.stream, 3, 1, num.v, num.t, style2);
            excel.AddRowTail(e.stream);
            string path = Path.Combine(_dir, "r.xlsx");
            excel.SaveExcel(wb, path);

            using (FileStream fs = File.OpenRead(path))
            {
                IRow row = new XSSFWorkbook(fs).GetSheet("Cycle").GetRow(3);
                Assert.Equal("Test Name", row.GetCell(0).StringCellValue);
                Assert.Equal(CellType.Numeric, row.GetCell(1).CellType);
                Assert.Equal(3.14, row.GetCell(1).NumericCellValue);
                Assert.Equal("0.00", row.GetCell(1).CellStyle.GetDataFormatString());
            }
        }

        [Fact]
        public void DischargeReportRowLeavesAChannelThatNeverReachedTheVoltageEmpty()
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            using (var report = new CurrentView.NFReport(new SysConfigParam()))
            {
                // A private nested type holds one channel's voltage-to-value map.
                Type item = typeof(CurrentView.NFReport).GetNestedType("ExportDataStructure", BindingFlags.NonPublic);
                var channels = (IList)typeof(CurrentView.NFReport).GetField("_ListExportDataStructures", flags).GetValue(report);
                // The first channel has only 1.2 V (value 30); the second has 1.2 V (40) and 1.0 V
                // (50), so only the second reached 1.0 V.
                foreach (var values in new[] { new Dictionary<double, double> { { 1.2, 30 } }, new Dictionary<double, double> { { 1.2, 40 }, { 1.0, 50 } } })
                {
                    object channel = Activator.CreateInstance(item);
                    item.GetProperty("DicPlatformVolt2Var").SetValue(channel, values);
                    channels.Add(channel);
                }
                BtsExcel excel = (BtsExcel)typeof(CurrentView.NFReport).GetField("_btsExcel", flags).GetValue(report);
                XSSFWorkbook wb = excel.CreateWorkBook("me", "title", HorizontalAlignment.Right);
                var e = new BtsExcel.EventWriteSheet(excel.CreateSheet(wb, "NF", 0, true), 0);
                // Writes the 1.0 V line at row 20 for each channel in list order, which puts the
                // channels in columns 1 and 2.
                typeof(CurrentView.NFReport).GetMethod("WirteSinglePlatformVolt", flags).Invoke(report, new object[] { e.stream, 20, 1.0 });
                string path = Path.Combine(_dir, "nf.xlsx");
                excel.SaveExcel(wb, path);

                using (FileStream fs = File.OpenRead(path))
                {
                    IRow row = new XSSFWorkbook(fs).GetSheet("NF").GetRow(20);
                    // The first channel has no 1.0 V entry, so its cell is left out altogether
                    // rather than written as 0 or empty text.
                    Assert.Null(row.GetCell(1));
                    Assert.Equal(50, row.GetCell(2).NumericCellValue);
                    // Column 11 also reads 50: the channel without a value does not pull it away
                    // from the single value 50.
                    Assert.Equal(50, row.GetCell(11).NumericCellValue);
                }
            }
        }

        [Fact]
        public void ChartSeriesFollowTheReportColumnsWhenASelectedChannelIsLeftOut()
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            // Channels appear in chart text as DevID_UnitID_ChlID, so these two are "1_1_1" and
            // "1_1_2".
            var skipped = new Channel { DevID = 1, UnitID = 1, ChlID = 1 };
            var reported = new Channel { DevID = 1, UnitID = 1, ChlID = 2 };
            using (var report = new CurrentView.NFReport(new SysConfigParam()) { ListChl = new List<Channel> { skipped, reported } })
            {
                // Only the second channel's file opened, so its values are in column 1.
                var files = (Dictionary<Channel, Common.Nda.IBTSFile>)typeof(CurrentView.NFReport).GetField("_dicChl2Ndc", flags).GetValue(report);
                // Only the reported channel has an entry in _dicChl2Ndc, so the skipped channel
                // has no column of its own.
                files[reported] = null;
                // Two voltages give two data rows per series.
                var config = new SysSet.NFReportConfigUnit { ListVolt = new List<double> { 1.2, 1.0 } };
                typeof(CurrentView.NFReport).GetField("_curConfig", flags).SetValue(report, config);
                BtsExcel excel = (BtsExcel)typeof(CurrentView.NFReport).GetField("_btsExcel", flags).GetValue(report);
                XSSFWorkbook wb = excel.CreateWorkBook("me", "title", HorizontalAlignment.Right);
                typeof(CurrentView.NFReport).GetField("_sheet", flags).SetValue(report, excel.CreateSheet(wb, "Sheet1", 0, true));
                MethodInfo charts = typeof(CurrentView.NFReport).GetMethod("ExcelInsertBitmap", flags);
                // One call with CombineCurve on and one with it off, both on the same sheet, so a
                // single file holds the charts of both modes.
                foreach (bool combine in new[] { true, false })
                {
                    config.CombineCurve = combine;
                    charts.Invoke(report, new object[] { null, 30 });
                }
                string path = Path.Combine(_dir, "nf-chart.xlsx");
                excel.SaveExcel(wb, path);

                // One combined chart, then one per reported channel and one for the average.
                using (var zip = new System.IO.Compression.ZipArchive(File.OpenRead(path)))
                {
                    var xml = new List<string>();
                    foreach (var entry in zip.Entries)
                        if (entry.FullName.StartsWith("xl/charts/"))
                            using (var r = new StreamReader(entry.Open())) xml.Add(r.ReadToEnd());
                    // Every chart part in the saved zip is read; three are expected.
                    Assert.Equal(3, xml.Count);
                    string all = string.Join("", xml);
                    Assert.DoesNotContain("1_1_1", all);
                    Assert.Contains("1_1_2", all);
                    // No series may point at column C, which would be the second channel's column
                    // if the skipped one were counted.
                    Assert.DoesNotContain("$C$21", all);
                    // The reported channel's values sit in column B, the sheet's column 1, with
                    // one row for each of the two voltages.
                    Assert.Contains("Sheet1!$B$21:$B$22", all);
                }
            }
        }

        [Fact]
        public void DeleteFromAVoltageBoxMenuRemovesThatBoxAndClosesTheRowUp()
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
            Type form = typeof(CurrentView.NFReport);
            using (var report = new CurrentView.NFReport(new SysConfigParam()))
            {
                // Three voltage boxes are built from the configuration; 1.0 is expected to show as
                // "1".
                form.GetField("_curConfig", flags).SetValue(report, new SysSet.NFReportConfigUnit { Name = "T", ListVolt = new List<double> { 1.5, 1.2, 1.0 } });
                report.Show();
                form.GetMethod("UpdateCurConfig", flags).Invoke(report, null);
                var boxes = (List<System.Windows.Forms.TextBox>)form.GetField("_ListTextbox", flags).GetValue(report);
                var panel = (System.Windows.Forms.Control)form.GetField("panelVolt", flags).GetValue(report);
                var delete = (System.Windows.Forms.ToolStripMenuItem)form.GetField("ToolStripDelete", flags).GetValue(report);
                MethodInfo onDelete = form.GetMethod("ToolStripDelete_Click", flags);
                var plus = (System.Windows.Forms.Button)form.GetField("_Addbutton", flags).GetValue(report);
                var middle = boxes[1];
                // Positions are taken before any delete, so the moves can be checked against the
                // original layout.
                var places = new[] { boxes[0].Location, boxes[1].Location, boxes[2].Location };

                // The menu must know its source control, because the delete handler removes the
                // box that opened the menu.
                RightClick(middle);
                onDelete.Invoke(report, new object[] { delete, EventArgs.Empty });
                Assert.Equal(new[] { "1.5", "1" }, boxes.ConvertAll(b => b.Text));
                Assert.False(panel.Controls.Contains(middle));
                // The third box moves up into the place of the deleted middle box.
                Assert.Equal(places[1], boxes[1].Location);
                // The + button moves into the place where the last box stood.
                Assert.Equal(places[2], plus.Location);
                // Besides the boxes and the + button, the panel holds two other controls, and that
                // count must stay the same.
                Assert.Equal(2, panel.Controls.Count - boxes.Count - 1);

                // From the + button the last box goes, and a new box takes its place.
                RightClick(plus);
                onDelete.Invoke(report, new object[] { delete, EventArgs.Empty });
                Assert.Equal(new[] { "1.5" }, boxes.ConvertAll(b => b.Text));
                // The + button adds a box where the removed second box stood; the panel then holds
                // 2 boxes, the button and the 2 other controls, 5 in all.
                plus.PerformClick();
                Assert.Equal(places[1], boxes[1].Location);
                Assert.Equal(5, panel.Controls.Count);
                report.Close();
            }
        }

        // Opens the control's menu as a right click does; Mono's Show leaves the source to its own right-click path.
        private static void RightClick(System.Windows.Forms.Control control)
        {
            // SetSourceControl is looked up and called only where it exists (the ?. skips it
            // otherwise), so the menu's source control is set before it opens.
            control.ContextMenuStrip.GetType().GetMethod("SetSourceControl", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(control.ContextMenuStrip, new object[] { control });
            control.ContextMenuStrip.Show(control, System.Drawing.Point.Empty);
        }

        [Fact]
        public void StandardDeviationOfASingleChannelIsZeroNotNaN()
        {
            using (var report = new CurrentView.NFReport(new SysConfigParam()))
            {
                MethodInfo std = typeof(CurrentView.NFReport).GetMethod("CalculateStandardDeviation", BindingFlags.NonPublic | BindingFlags.Instance);
                // With one channel the result is 0, where dividing by n - 1 = 0 would give NaN.
                Assert.Equal(0.0, std.Invoke(report, new object[] { new[] { 3.5 } }));
                // For 2, 4 and 6 the mean is 4 and the squared deviations sum to 8; 8 divided by n
                // - 1 = 2 gives 4, whose root is 2.
                Assert.Equal(2.0, std.Invoke(report, new object[] { new[] { 2.0, 4.0, 6.0 } }));
            }
        }

        [Fact]
        public void PointCountRoundsHalfAwayAndLeavesUnusableInputAlone()
        {
            BtsExcel excel = new BtsExcel();
            // 2.345 rounded to two decimals gives 2.35, rounded half away from zero.
            Assert.Equal(2.35, excel.SetPointCount(2.345, "2"));
            // "V" is not a number of decimals, so the value is returned unchanged.
            Assert.Equal(2.345, excel.SetPointCount(2.345, "V"));
            Assert.True(double.IsNaN(excel.SetPointCount(double.NaN, "2")));
            // NaN is written as an empty text cell, not as a number
            Assert.Equal(string.Empty, excel.GetCellValue(double.NaN).v);
        }

        [Fact]
        public void RadioStrIsTheDecimalCountTheReportParses()
        {
            SystemUnit unit = new SystemUnit();
            string radio = unit.GetRadioStr(Unit.UnitIndex.Volt, 0f);
            // The decimal string must parse back to the same count that GetRadio returns.
            Assert.Equal(unit.GetRadio(Unit.UnitIndex.Volt, 0f), int.Parse(radio));
        }

        [Fact]
        public void MdbUpdateOnAMissingDatabaseFailsWithoutThrowing()
        {
            // The database file does not exist and its directory was never created; the helper
            // must return false instead of throwing.
            Assert.False(AccessDbHelper.Access_Mdb_Update("insert into capacity_table (Barcode) values ('x')", Path.Combine(_dir, "none.mdb")));
        }
    }
}
