/*
 * Tests byte- and text-level helpers in Common: the CSV writer and reader, ReservePause's binary
 * encoding, and EncodeDecodeBase's value encoders. Each test writes data, reads it back through
 * the matching reader, then checks how that reader behaves at or past the end of the data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class CommonNetTests
    {
        [Fact]
        public void Csv_WriterAndReader_RoundTripQuotedCells()
        {
            string path = Path.Combine(Path.GetTempPath(), "CommonNetTests_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                // Cells are addressed [row, column] from 1; cells never written, such as [1, 2],
                // read back as empty.
                CsvStreamWriter writer = new CsvStreamWriter(path);
                writer[1, 1] = "a,b";
                writer[1, 3] = "say \"hi\"";
                writer[2, 2] = "line1\nline2";
                writer.Save(false);

                CsvStreamReader reader = new CsvStreamReader(path);
                Assert.Equal(2, reader.RowCount);
                Assert.Equal(3, reader.ColCount);
                Assert.Equal("a,b", reader[1, 1]);
                Assert.Equal("", reader[1, 2]);
                Assert.Equal("say \"hi\"", reader[1, 3]);
                Assert.Equal("line1\nline2", reader[2, 2]);
                // Row 3 lies past the two rows written, yet reads as empty rather than throwing.
                Assert.Equal("", reader[3, 1]);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void ReservePause_DecodeReadsWhatEncodeWrote_AndStopsOnShortData()
        {
            ReservePause src = new ReservePause { TimeOut = 30, PreTime = true };
            src.ListReserveStepOrCycle.Add(new ReservePause.ReservePauseStepOrCycle { CycleIDStr = "5", StepID = ReservePause.INVALID_STEP });
            // A leading 0xAA byte sits before the encoded data, so decoding starts at index 1 and
            // must end exactly at data.Count.
            List<byte> data = new List<byte> { 0xAA };
            src.Encode(data);

            ReservePause dst = new ReservePause();
            int idx = 1;
            Assert.True(dst.Decode(data, ref idx));
            Assert.Equal(data.Count, idx);
            Assert.True(dst.PreTime && dst.HaveTimeOut);
            Assert.Equal(30u, dst.TimeOut);
            Assert.Equal(5u, dst.ListReserveStepOrCycle[0].CycleID);
            // ReservePause.INVALID_STEP comes back as 0xFFFE.
            Assert.Equal(0xFFFEu, dst.ListReserveStepOrCycle[0].StepID);

            idx = 1;
            // Dropping the last byte makes Decode return false instead of throwing.
            Assert.False(new ReservePause().Decode(data.GetRange(0, data.Count - 1), ref idx));
        }

        [Fact]
        public void EncodeDecodeBase_ByteOrderFollowsFlag_AndOverrunThrows()
        {
            List<byte> data = new List<byte>();
            // true writes the high byte first (0x12, 0x34) and false the low byte first; the array
            // overload writes only the first 2 of its 3 bytes.
            EncodeDecodeBase.EncodeValue(data, (ushort)0x1234, true);
            EncodeDecodeBase.EncodeValue(data, (ushort)0x1234, false);
            EncodeDecodeBase.EncodeValue(data, new byte[] { 1, 2, 3 }, 2);
            Assert.Equal(new byte[] { 0x12, 0x34, 0x34, 0x12, 1, 2 }, data.ToArray());

            int idx = 0;
            Assert.Equal(0x1234, EncodeDecodeBase.DecodeUInt16(data, ref idx, true));
            Assert.Equal(0x1234, EncodeDecodeBase.DecodeUInt16(data.ToArray(), ref idx, false));
            Assert.Equal(4, idx);
            // Only two bytes remain at index 4, fewer than the 4 a UInt32 needs, so the decoder
            // throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => EncodeDecodeBase.DecodeUInt32(data, ref idx));
        }
    }
}
