/*
 * Writes small dBASE III tables with Common.DBF into a temporary directory, then inspects the raw
 * bytes and reads the records back. xUnit creates a new instance of the class for each test, so
 * each test gets its own directory, and Dispose deletes it. Table opens a new file, declares four
 * columns (text, two numbers and a date-time) and returns a record bound to that header. The cases
 * cover the header and record layout, appending to an existing file, range checks on numbers, and
 * cutting multi-byte text.
 */
using System;
using System.IO;
using System.Text;
using Common.DBF;
using Xunit;

namespace BTS.Tests
{
    /// <summary>The dBASE III tables AutoLine writes for backups and MES exports (Common.DBF).</summary>
    public class DbfTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "dbf" + Guid.NewGuid().ToString("N"));

        public DbfTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // The recursive delete also removes the DBF files written inside.
            Directory.Delete(_dir, true);
        }

        private static DbfRecord Table(DbfFile dbf, string path)
        {
            dbf.Open(path, FileMode.Create);
            dbf.Header.AddColumn(new DbfColumn("CELLNAME", DbfColumn.DbfColumnType.Char, 10, 0));
            dbf.Header.AddColumn(new DbfColumn("CELLNO", DbfColumn.DbfColumnType.Number, 6, 0));
            dbf.Header.AddColumn(new DbfColumn("TEMP", DbfColumn.DbfColumnType.Number, 8, 2));
            dbf.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.DateTime, 20, 0));
            // AllowDecimalTruncate lets a value with more decimals than the column's 2 be cut
            // instead of refused, e.g. 25.456 is stored as 25.45.
            return new DbfRecord(dbf.Header) { AllowDecimalTruncate = true };
        }

        [Fact]
        public void WrittenTableHasDbase3LayoutAndReadsBack()
        {
            string path = Path.Combine(_dir, "CellNameTable.DBF");
            DbfFile dbf = new DbfFile(Encoding.ASCII);
            DbfRecord rec = Table(dbf, path);
            rec[0] = "A001";
            rec[1] = "5";
            rec[2] = "25.456";
            rec[3] = "2026-12-13 10:00:00";
            dbf.Write(rec, true);
            rec[1] = "-1";          // the reused record keeps the fields not set again
            dbf.Write(rec, true);
            dbf.Close();

            byte[] b = File.ReadAllBytes(path);
            // The header is a 32-byte file header, one 32-byte descriptor per column and a 0x0D
            // terminator: 32 + 128 + 1 = 161. A record is one deletion-flag byte plus the column
            // widths: 1 + 10 + 6 + 8 + 20 = 45.
            int headerLength = 32 + 4 * 32 + 1, recordLength = 1 + 10 + 6 + 8 + 20;
            Assert.Equal(0x03, b[0]);
            // Bytes 4 to 7 hold the record count, 2 after the two writes.
            Assert.Equal(2, BitConverter.ToInt32(b, 4));
            Assert.Equal(headerLength, BitConverter.ToUInt16(b, 8));
            Assert.Equal(recordLength, BitConverter.ToUInt16(b, 10));
            // The descriptor of column n starts at 32 * (n + 1); offset 11 is its type byte and
            // offset 17 its decimal count. TEMP therefore shows 2, and the DateTime column is
            // stored with type 'C'.
            Assert.Equal((byte)'C', b[32 + 11]);
            Assert.Equal((byte)'N', b[64 + 11]);
            Assert.Equal(2, b[96 + 17]);
            Assert.Equal((byte)'C', b[128 + 11]);
            Assert.Equal(0x0D, b[headerLength - 1]);
            // The extra byte is the 0x1A end-of-file marker checked next.
            Assert.Equal(headerLength + 2 * recordLength + 1, b.Length);
            Assert.Equal(0x1A, b[b.Length - 1]);
            // Text is padded on the right and numbers on the left; 25.456 is cut, not rounded, to
            // 25.45, and the leading space is the not-deleted flag.
            Assert.Equal(" " + "A001".PadRight(10) + "5".PadLeft(6) + "25.45".PadLeft(8) + "2026-12-13 10:00:00".PadRight(20),
                Encoding.ASCII.GetString(b, headerLength, recordLength));

            DbfFile read = new DbfFile(Encoding.ASCII);
            read.Open(path, FileMode.Open);
            Assert.Equal(4, read.Header.ColumnCount);
            DbfRecord r1 = read.ReadNext(), r2 = read.ReadNext();
            // ReadNext returns null past the last record.
            Assert.Null(read.ReadNext());
            read.Close();
            Assert.Equal("A001", r1[0].Trim());
            Assert.Equal("-1", r2[1].Trim());
            Assert.Equal("25.45", r2[2].Trim());
            Assert.Equal(20, r2[3].Length);
        }

        [Fact]
        public void OpenedTableGetsRecordsAppended()
        {
            string path = Path.Combine(_dir, "ScheduleTable.DBF");
            DbfFile dbf = new DbfFile(Encoding.ASCII);
            DbfRecord rec = Table(dbf, path);
            rec[0] = "first";
            dbf.Write(rec);
            dbf.Close();

            dbf.Open(path, FileMode.Open);
            // After reopening, a new record is built on the header read back from the file, and
            // the write adds it after the existing record.
            rec = new DbfRecord(dbf.Header);
            rec[0] = "second";
            dbf.Write(rec, true);
            dbf.Close();

            dbf.Open(path, FileMode.Open);
            Assert.Equal("first", dbf.ReadNext()[0].Trim());
            Assert.Equal("second", dbf.ReadNext()[0].Trim());
            Assert.Null(dbf.ReadNext());
            dbf.Close();
        }

        [Fact]
        public void NumberThatDoesNotFitIsRefusedUnlessTruncationIsAllowed()
        {
            DbfFile dbf = new DbfFile(Encoding.ASCII);
            DbfRecord rec = Table(dbf, Path.Combine(_dir, "n.DBF"));
            rec.AllowDecimalTruncate = false;
            // With truncation off, 1.239 has three decimals for a 2-decimal column, 1234567 has
            // seven digits for a width of 6, and text that is not a number throws FormatException.
            Assert.Throws<ArgumentOutOfRangeException>(() => rec[2] = "1.239");
            Assert.Throws<ArgumentOutOfRangeException>(() => rec[1] = "1234567");
            Assert.Throws<FormatException>(() => rec[1] = "abc");
            // An empty value is accepted and stored as six spaces, the column width.
            rec[1] = "";
            Assert.Equal("      ", rec[1]);

            rec.AllowIntegerTruncate = true;
            // With integer truncation allowed, the first six digits are kept, 123456, not the last
            // six.
            rec[1] = "1234567";
            Assert.Equal("123456", rec[1]);
            dbf.Close();
        }

        [Fact]
        public void TextLongerThanItsFieldIsCutWithoutSplittingACharacter()
        {
            DbfFile dbf = new DbfFile(Encoding.UTF8);
            dbf.Open(Path.Combine(_dir, "t.DBF"), FileMode.Create);
            dbf.Header.AddColumn(new DbfColumn("NAME", DbfColumn.DbfColumnType.Character, 5, 0));
            DbfRecord rec = new DbfRecord(dbf.Header);
            // In UTF-8 each of the two CJK characters takes three bytes, so a 5-byte field holds
            // only the first; the second is dropped whole rather than split, and the two bytes
            // left over become spaces.
            rec[0] = "电池AB";
            Assert.Equal("电  ", rec[0]);
            dbf.Close();
        }
    }
}
