/*
 * Writes a one-record NDC2 file with four Aux columns for aux channel 2: its temperature column
 * plus three custom slots. The tests check that NdcFile lists the slots as custom data and
 * custom-with-unit data rather than as temperatures. They also check that the slots are read on
 * the channel after a Seek, and that reads throw where no custom slot applies. xUnit creates a new
 * instance per test, so each test writes its own file under a fresh temp name, and Dispose deletes
 * it.
 */
using System;
using System.IO;
using System.Text;
using Common;
using Common.Ndc;
using Xunit;

namespace Tests
{
    /// <summary>NDC2 文件里辅助通道的自定义数据与数据标志(NdcFile.Custom)</summary>
    public class NdcCustomTests : IDisposable
    {
        readonly string _path = Path.Combine(Path.GetTempPath(), "ndccus_" + Guid.NewGuid().ToString("N") + ".ndc");

        // 辅助通道2(辅助类型1 温度): 温度列, 槽位1 的自定义数据 P, 槽位2 的 CUSTOM_SHORT, 槽位13 的带单位数据 mV
        const long Temp2 = (1L << 16) | 2;
        /// <summary>
        /// The slot number sits in bits 32 and up, on top of the channel key. Temp2 is 0x10002, so
        /// P2 is 0x1_0001_0002 and MV2 is 0xD_0001_0002.
        /// </summary>
        const long P2 = Temp2 | (1L << 32), Short2 = Temp2 | (2L << 32), MV2 = Temp2 | (13L << 32);

        public NdcCustomTests()
        {
            // A column's name is empty for the plain temperature, the custom data name for a
            // custom slot, or the unit name for data with a unit.
            var cols = new[] { Tuple.Create(Temp2, ""), Tuple.Create(P2, "P"), Tuple.Create(Short2, "CUSTOM_SHORT"), Tuple.Create(MV2, "mV") };
            using (var w = new BinaryWriter(File.Create(_path)))
            {
                // Header as written: magic "NDC2", then an int record length (the base record plus
                // 8 bytes per double column), then a ushort column count. Each column follows as a
                // kind byte, a long key, a ushort name length and the UTF-8 name.
                w.Write(Encoding.ASCII.GetBytes("NDC2"));
                w.Write(NdcFile.RECORD_LEN + 8 * cols.Length);
                w.Write((ushort)cols.Length);
                foreach (var c in cols)
                {
                    byte[] name = Encoding.UTF8.GetBytes(c.Item2);
                    w.Write((byte)NdcFile.ColumnKind.Aux); w.Write(c.Item1); w.Write((ushort)name.Length); w.Write(name);
                }
                // One all-zero base record, followed by one double per column in column order.
                w.Write(new byte[NdcFile.RECORD_LEN]);
                // Column order gives temperature 25.5, P -1.0, CUSTOM_SHORT 65535.0 and mV 3250.0.
                // The P and short values are swapped on purpose, so the 16-bit reinterpretation
                // shows in the reads below.
                w.Write(25.5); w.Write(-1.0); w.Write(65535.0); w.Write(3250.0);
            }
        }

        public void Dispose()
        {
            File.Delete(_path);
        }

        [Fact]
        public void CustomColumns_AreListedAndReadOnTheirAuxChannel()
        {
            using (var ndc = new NdcFile { FilePathMain = _path })
            {
                Assert.True(ndc.OpenFile(true));
                var aux = ndc.GetAllAuxTypeItem();
                // Only the plain temperature column becomes an aux type item, so the average over
                // type 1 is just 25.5.
                Assert.Single(aux);
                Assert.Equal(DataFlag.type.Temp_1, aux[0].T);
                Assert.Equal(25.5, ndc.AvgAuxTemp(1), 6);   // 自定义数据的列不算温度

                var custom = ndc.GetAllCustom();
                // The custom list holds P (slot 1) and CUSTOM_SHORT (slot 2). The mV slot is
                // listed only by GetAllCustomD.
                Assert.Equal(2, custom.Count);
                Assert.Equal(DataFlag.Custom.P, custom[0].T);
                Assert.Equal(1, custom[0].CustomType);
                // 按 015 的读法: 键截成32位后 Seek, 压力按无符号16位读
                Assert.True(ndc.Seek((uint)custom[0].AuxID, 1));
                // P is stored as -1.0; read through P's data type it comes back as 65535.
                // CUSTOM_SHORT, read on the same seek with no type, turns its stored 65535 into
                // -1.
                Assert.Equal(65535, ndc.GetCustomValue(custom[0].CustomType, DataFlag.ToDataType(custom[0].T)));
                Assert.Equal(-1, ndc.GetCustomValue(custom[1].CustomType));

                var customD = ndc.GetAllCustomD();
                Assert.Equal(DataFlag.CustomDUnit.mV, Assert.Single(customD).T);
                // The mV value 3250, converted to its base unit, is 3.25.
                Assert.Equal(3.25, SystemUnit.ToBaseValue(ndc.GetCustomD(customD[0].CustomType), DataFlag.GetUnit(customD[0].T)), 6);
            }
        }

        [Fact]
        public void GetCustomValue_OnTheMainRecordOrAMissingSlot_Throws()
        {
            using (var ndc = new NdcFile { FilePathMain = _path })
            {
                Assert.True(ndc.OpenFile(true));
                // Seek(0, 1) lands on the main record, which has no custom slots, so
                // GetCustomValue throws.
                Assert.True(ndc.Seek(0, 1));
                Assert.Throws<InvalidOperationException>(() => ndc.GetCustomValue(1));
                Assert.True(ndc.Seek(P2, 1));
                // A key with a slot in its upper bits has no data flag type of its own. Slot 14
                // has no column, so GetCustomD throws.
                Assert.Equal(DataFlag.type.None, ndc.AuxDataFlag(P2));
                Assert.Throws<InvalidOperationException>(() => ndc.GetCustomD(14));
            }
        }
    }
}
