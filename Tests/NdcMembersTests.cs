/*
 * Builds NDC1 and NDC2 data files byte by byte in a per-instance temp directory, then reads them
 * with NdcFile. The tests cover the DCIR point search over step segments, reads of the NDC2 extra
 * columns (main and aux temperature, aux voltage, DBC signal, custom variable) and total
 * capacities summed across steps. Write lays out each record field in a fixed order, with sequence
 * numbers starting at 1 in the order of the records passed. The SeqID values asserted in the tests
 * are those positions.
 */
using System;
using System.IO;
using System.Text;
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using Xunit;

namespace Tests
{
    /// <summary>NdcFile 的 DCIR 取值点与 NDC2 附加列(温度、辅助通道、DBC 信号、自定义变量)</summary>
    public class NdcMembersTests : IDisposable
    {
        /// <summary>
        /// Unique per test instance. Dispose deletes it recursively together with every file Write
        /// put there.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "ndcmem_" + Guid.NewGuid().ToString("N"));

        public NdcMembersTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>一条记录: 循环号、工步号、工步切换次数、工步类型、工步时间(ms)、电压、电流、充/放电容量, 附加列的值</summary>
        static object[] R(uint cycle, uint step, uint chg, StepType.type type, ulong ms, double v, double i, double ccap, double dcap, params double[] cols)
        {
            // The extra column values stay together as one double[] in slot 9, which Write casts
            // back and writes last.
            return new object[] { cycle, step, chg, type, ms, v, i, ccap, dcap, cols };
        }

        /// <summary>写数据文件; columns 为 null 时为 NDC1, 否则为带这些列(种类、键、名称)的 NDC2</summary>
        string Write(Tuple<NdcFile.ColumnKind, long, string>[] columns, params object[][] recs)
        {
            string path = Path.Combine(_dir, Guid.NewGuid().ToString("N") + ".ndc");
            // An NDC1 record is exactly RECORD_LEN bytes. Each NDC2 column adds one 8-byte double.
            int nCol = columns == null ? 0 : columns.Length;
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes(columns == null ? "NDC1" : "NDC2"));
                w.Write(NdcFile.RECORD_LEN + 8 * nCol);
                if (columns != null)
                {
                    // The column table exists only in NDC2. In NDC1 the records follow the record
                    // length directly.
                    w.Write((ushort)nCol);
                    foreach (var c in columns)
                    {
                        byte[] name = Encoding.UTF8.GetBytes(c.Item3);
                        w.Write((byte)c.Item1); w.Write(c.Item2); w.Write((ushort)name.Length); w.Write(name);
                    }
                }
                uint seq = 0;
                foreach (object[] r in recs)
                {
                    // Field order: sequence number from 1, cycle, step, step-change count and step
                    // type as an int, then a zero byte and MAX_SUB_STEP zero uints.
                    w.Write(++seq); w.Write((uint)r[0]); w.Write((uint)r[1]); w.Write((uint)r[2]); w.Write((int)(StepType.type)r[3]);
                    w.Write((byte)0);
                    for (int k = 0; k < NdcFile.MAX_SUB_STEP; k++) w.Write(0u);
                    // The current Unix time in ms is followed by the step time written into both
                    // ulong time fields.
                    w.Write(DateTimeOffset.Now.ToUnixTimeMilliseconds()); w.Write((ulong)r[4]); w.Write((ulong)r[4]);
                    double v = (double)r[5];
                    w.Write(v); w.Write((double)r[6]); w.Write((double)r[7]); w.Write((double)r[8]);
                    // Both energies are capacity times voltage; for example, 0.003 at 3.50 V gives
                    // 0.0105. Two zero doubles close the base record.
                    w.Write((double)r[7] * v); w.Write((double)r[8] * v); w.Write(0.0); w.Write(0.0);
                    foreach (double d in (double[])r[9]) w.Write(d);
                }
            }
            return path;
        }

        // 循环0: 静置(工步1) 2条, 放电脉冲(工步2) 3条, 静置(工步3) 1条; 循环1: 静置(工步1) 1条, 放电脉冲(工步2) 1条
        static readonly object[][] Pulse =
        {
            R(0, 1, 0, StepType.type.shelve, 1000, 3.80, 0, 0, 0),
            R(0, 1, 0, StepType.type.shelve, 2000, 3.81, 0, 0, 0),
            R(0, 2, 1, StepType.type.dsc, 0, 3.70, -2.0, 0, 0.001),
            R(0, 2, 1, StepType.type.dsc, 1000, 3.60, -2.0, 0, 0.002),
            R(0, 2, 1, StepType.type.dsc, 2000, 3.50, -2.0, 0, 0.003),
            R(0, 3, 2, StepType.type.shelve, 1000, 3.75, 0, 0, 0),
            R(1, 1, 3, StepType.type.shelve, 1000, 3.74, 0, 0, 0),
            R(1, 2, 4, StepType.type.dsc, 1000, 3.40, -2.0, 0, 0.004),
        };

        [Fact]
        public void SeekDCIR_PicksThePointOfTheStepByTheCondition()
        {
            using (var ndc = new NdcFile { FilePathMain = Write(null, Pulse) })
            {
                Assert.True(ndc.OpenFile(true));
                // "first" picks the first record of the step 2 segment in the first cycle, which
                // is the third record written.
                var cnd = new SysSet.DcrCndParam { StepID = 2, T = SysSet.DcrCndParam.type.first };
                Assert.True(ndc.SeekDCIR(cnd));
                Assert.Equal(3u, ndc.SeqID());

                // 工步时间到 N 毫秒的第一条; 最后一条; 段里不够 N 条时失败
                cnd.T = SysSet.DcrCndParam.type.time; cnd.N = 1000;
                // "time" with N = 1000 picks the first record whose step time reaches 1000 ms. The
                // 0 ms record is skipped, leaving record 4 at 3.60 V.
                Assert.True(ndc.SeekDCIR(cnd));
                Assert.Equal(3.60, ndc.Volt(), 6);
                cnd.T = SysSet.DcrCndParam.type.last;
                Assert.True(ndc.SeekDCIR(cnd));
                // "last" gives record 5, the end of the three-record segment. Asking for the 4th
                // record of that segment then fails and leaves no current record.
                Assert.Equal(5u, ndc.SeqID());
                cnd.T = SysSet.DcrCndParam.type.seq; cnd.N = 4;
                Assert.False(ndc.SeekDCIR(cnd));
                Assert.False(ndc.IsOK());

                // 第2个循环里的工步2; 它前面一段(工步1)的最后一条
                cnd.T = SysSet.DcrCndParam.type.last; cnd.CycleID = 2;
                // CycleID 2 picks the second cycle, stored as cycle 1, where step 2 has only
                // record 8. PreviousStep moves to the segment before it, step 1 of that cycle,
                // whose last record is at 3.74 V.
                Assert.True(ndc.SeekDCIR(cnd));
                Assert.Equal(8u, ndc.SeqID());
                cnd.PreviousStep = true;
                Assert.True(ndc.SeekDCIR(cnd));
                Assert.Equal(3.74, ndc.Volt(), 6);

                // 没有这个工步号
                Assert.False(ndc.SeekDCIR(new SysSet.DcrCndParam { StepID = 9 }));
            }
        }

        [Fact]
        public void SeekDCIR_ChecksTheStepTypeAgainstTheStepList()
        {
            using (var ndc = new NdcFile { FilePathMain = Write(null, Pulse) })
            {
                Assert.True(ndc.OpenFile(true));
                var step = new Step();
                step.ListStep.Add(new StepItem { StepID = 2, StepTypee = StepType.type.CC_CV_Charge });
                // Given a step list, SeekDCIR fails while the listed type of step 2 (CC_CV_Charge)
                // differs from the recorded dsc, and passes once the two match.
                Assert.False(ndc.SeekDCIR(new SysSet.DcrCndParam { StepID = 2 }, 0, step));
                step.ListStep[0].StepTypee = StepType.type.dsc;
                Assert.True(ndc.SeekDCIR(new SysSet.DcrCndParam { StepID = 2 }, 0, step));
            }
        }

        [Fact]
        public void Ndc2_ColumnsRoundTripTempAuxSignalAndVariable()
        {
            long auxTemp = (1L << 16) | 3;   // 辅助通道3, 辅助类型1(温度)
            // Record values below follow this column order: main temperature, aux 3 temperature,
            // aux 3 voltage, DBC CellV, custom variable MaxV.
            var cols = new[]
            {
                Tuple.Create(NdcFile.ColumnKind.Temp, 0L, ""),
                Tuple.Create(NdcFile.ColumnKind.Aux, auxTemp, ""),
                Tuple.Create(NdcFile.ColumnKind.Aux, 3L, ""),   // 辅助通道3, 辅助类型0(电压)
                Tuple.Create(NdcFile.ColumnKind.Dbc, 0L, "CellV"),
                Tuple.Create(NdcFile.ColumnKind.CustomVar, 0L, "MaxV"),
            };
            string path = Write(cols,
                R(0, 1, 0, StepType.type.CC_CV_Charge, 1000, 3.5, 1, 0.1, 0, 25.4, -3.2, 3.05, 3.31, 3.9),
                R(0, 1, 0, StepType.type.CC_CV_Charge, 2000, 3.6, 1, 0.2, 0, 26.6, -2.0, 3.06, 3.32, 4.1));
            using (var ndc = new NdcFile { FilePathMain = path })
            {
                Assert.True(ndc.OpenFile(true));
                Assert.Equal(2u, ndc.DataCount());
                // Only the two Aux columns count as aux channels. GetAuxKey(0) returns the first
                // one's key.
                Assert.Equal(2, ndc.GetAuxCount());
                Assert.Equal(auxTemp, ndc.GetAuxKey(0));

                Assert.True(ndc.Seek(0, 2));
                // Without a unit, Temp() rounds 26.6 to 27; with Celsius it gives the exact value.
                Assert.Equal(27L, ndc.Temp());
                Assert.Equal(26.6, ndc.Temp(Unit.UnitIndex.C), 6);
                // On the main record there is no aux value, so AuxValue throws.
                Assert.Throws<InvalidOperationException>(() => ndc.AuxValue());
                var sig = ndc.GetTupleSignal(new System.Collections.Generic.List<Tuple<AxisType, string[], DBCSignal>>
                    { Tuple.Create(AxisType.Dbc1, new string[0], new DBCSignal { strName = "CellV" }) }, "CellV");
                // The DBC signal and the custom variable are matched by name (CellV, MaxV) and
                // read at the record number given: 3.31 from record 1, 4.1 from record 2.
                Assert.Equal(3.31, ndc.DbcValue(sig, 1), 6);
                var cusVar = Tuple.Create(AxisType.Var1, new string[0], new CustomVar { Name = "MaxV" });
                Assert.Equal(4.1, ndc.CustomVarValue(cusVar, 2), 6);
                Assert.Equal(2u, ndc.SeqID());

                // 定位到辅助通道3: 电压、温度为它的电压列、温度列
                Assert.True(ndc.Seek(3, 1));
                // Key 3 is aux channel 3's voltage column, so AuxValue, and Volt in mV, read 3.05
                // V. The low 16 bits of Temp() hold that channel's temperature -3.2, rounded to
                // -3.
                Assert.Equal(3.05, ndc.AuxValue(), 6);
                Assert.Equal(3050, ndc.Volt(Unit.UnitIndex.mV), 6);
                Assert.Equal(-3, (short)(ndc.Temp() & 0xFFFF));
                Assert.True(ndc.Seek(auxTemp, 2));
                // Seeking the temperature key of channel 3 at record 2 reads -2.0.
                Assert.Equal(-2.0, ndc.AuxValue(), 6);
                // No column has key 4, so the seek fails.
                Assert.False(ndc.Seek(4, 1));
                // Channel 3's temperature is the only aux temperature column, so the average is
                // record 1's -3.2.
                Assert.Equal(-3.2, ndc.AvgAuxTemp(1), 6);
            }
        }

        [Fact]
        public void TotalCapF_AddsTheEndsOfEarlierSteps()
        {
            using (var ndc = new NdcFile { FilePathMain = Write(null, Pulse) })
            {
                Assert.True(ndc.OpenFile(true));
                // At record 8, TotalDCapF adds the end of the earlier discharge segment (0.003) to
                // the current 0.004, giving 0.007. Nothing charges, so the charge total is 0.
                Assert.True(ndc.Seek(0, 8));
                // 第一循环放电到 0.003, 第二循环的放电脉冲 0.004
                Assert.Equal(0.007, ndc.TotalDCapF(), 6);
                Assert.Equal(0f, ndc.TotalCCapF());
            }
        }
    }
}
