// The report exporter BTSDAExReport.exe (028): RunCmd exports a test-data file (the layout of
// Common.Ndc.NdcFile) to an .xlsx with the records and, by report kind, the cycle and step statistics.
using System;
using System.IO;
using System.Text;
using BTSDAExReport;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets its own GUID-named temp folder,
    /// created here and deleted recursively in Dispose.
    /// </summary>
    public class BTSDAExReportTests : IDisposable
    {
        readonly string _dir = Path.Combine(Path.GetTempPath(), "BTSDAExReportTests_" + Guid.NewGuid().ToString("N"));

        public BTSDAExReportTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>two steps in cycle 0: a CC charge (records 1-3, 1 A) and a CC discharge (records 4-6, -1 A)</summary>
        string WriteData()
        {
            // Writes the "NDC1" ASCII magic and the record length, then six fixed-layout records.
            string path = Path.Combine(_dir, "data.nda");
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("NDC1"));
                w.Write(Common.Ndc.NdcFile.RECORD_LEN);
                for (int i = 1; i <= 6; i++)
                {
                    // Records 1-3 belong to step 1 and records 4-6 to step 2; the cycle field is 0
                    // for all of them.
                    bool chg = i <= 3;
                    uint step = chg ? 1u : 2u;
                    w.Write((uint)i); w.Write(0u); w.Write(step); w.Write(step - 1);
                    w.Write((int)(chg ? Common.StepType.type.CCChg : Common.StepType.type.CCDChg));
                    w.Write((byte)0);
                    for (int k = 0; k < Common.Ndc.NdcFile.MAX_SUB_STEP; k++) w.Write(0u);
                    // The timestamp starts at a fixed base and advances 1000 per record; the next
                    // two fields are i*1000.
                    w.Write(1700000000000L + i * 1000); w.Write((ulong)(i * 1000)); w.Write((ulong)(i * 1000));
                    // c grows 0.001 per record in records 1-3 and d grows 0.001 per record in
                    // records 4-6, so record 3 has c = 0.003 and record 5 has d = 0.002.
                    double c = chg ? 0.001 * i : 0, d = chg ? 0 : 0.001 * (i - 3);
                    // The voltage is 3.0 + 0.1*i, so record 4 gets 3.4 and record 6 gets 3.6; the
                    // current is 1.0 while charging and -1.0 while discharging.
                    w.Write(3.0 + 0.1 * i); w.Write(chg ? 1.0 : -1.0);
                    w.Write(c); w.Write(d); w.Write(c * 4); w.Write(d * 3); w.Write(c + d); w.Write(c * 4 + d * 3);
                }
            }
            return path;
        }

        /// <summary>
        /// The file stream is disposed as soon as the workbook constructor returns, and the
        /// workbook is read after that.
        /// </summary>
        static IWorkbook Open(string path)
        {
            using (FileStream fs = File.OpenRead(path))
                return new XSSFWorkbook(fs);
        }

        [Fact]
        public void LayerReportHoldsTheRecordsAndTheCycleAndStepStatistics()
        {
            string data = WriteData(), xlsx = Path.Combine(_dir, "out.xlsx");
            new RunCmd().Run(new[] { "export", "layer", data, xlsx });

            IWorkbook book = Open(xlsx);
            ISheet record = book.GetSheet("Record");
            // LastRowNum is zero-based, so 6 means one header row plus the six records, and row n
            // holds record n: row 4 has voltage 3.4 and current -1.
            Assert.Equal(6, record.LastRowNum);
            Assert.Equal(3.4, record.GetRow(4).GetCell(5).NumericCellValue, 6);
            Assert.Equal(-1.0, record.GetRow(4).GetCell(6).NumericCellValue, 6);
            // Row 5 is record 5, whose d value is 0.002.
            Assert.Equal(0.002, record.GetRow(5).GetCell(8).NumericCellValue, 6);

            ISheet cycle = book.GetSheet("Cycle");
            // Cycle 0 gives one row after the header, and cells 1 and 2 both hold 0.003: c at the
            // end of record 3 and d at the end of record 6.
            Assert.Equal(1, cycle.LastRowNum);
            Assert.Equal(0.003, cycle.GetRow(1).GetCell(1).NumericCellValue, 6);
            Assert.Equal(0.003, cycle.GetRow(1).GetCell(2).NumericCellValue, 6);
            Assert.Equal(100.0, cycle.GetRow(1).GetCell(5).NumericCellValue, 6);

            ISheet step = book.GetSheet("Step");
            Assert.Equal(2, step.LastRowNum);
            Assert.Equal(4.0, step.GetRow(2).GetCell(3).NumericCellValue);
            // Row 2 is the discharge step, and 3.6 matches the voltage written for record 6, its
            // last record.
            Assert.Equal(3.6, step.GetRow(2).GetCell(7).NumericCellValue, 6);
        }

        [Fact]
        public void ReportKindsChooseTheirSheetsAndAMissingFileWritesNothing()
        {
            string data = WriteData();
            string cyc = Path.Combine(_dir, "cycle.xlsx"), sim = Path.Combine(_dir, "sim.xlsx"), none = Path.Combine(_dir, "none.xlsx");
            new RunCmd().Run(new[] { "export", "cyclereport", data, cyc });
            new RunCmd().Run(new[] { "export", "sim", data, sim });
            // The input path names a file that was never written, so Run must not create out.xlsx
            // at all.
            new RunCmd().Run(new[] { "export", "layer", Path.Combine(_dir, "missing.nda"), none });

            IWorkbook book = Open(cyc);
            Assert.NotNull(book.GetSheet("Cycle"));
            Assert.Null(book.GetSheet("Step"));
            book = Open(sim);
            // The sim kind produces a workbook with exactly one sheet.
            Assert.Equal(1, book.NumberOfSheets);
            Assert.False(File.Exists(none));
        }
    }
}
