/*
 * Builds small record files in a per-test temporary folder with a hand-written binary layout, then
 * opens them with NdcFile. The tests check how CycleStatisticsEx groups records into cycles and
 * steps, what DcirCalculation.MackSingleDcir derives from two steps, and how SnowFlake ids are
 * formed. Write always produces the same data.ndc, so a test sees only the records it wrote last.
 * The shared TwoCycles records give sums, averages and voltage jumps that the assertions trace by
 * hand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BTSDALib.DCIR;
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using Xunit;

namespace Tests
{
    /// <summary>循环统计与 DCIR: 由 NdcFile 格式的数据文件算出</summary>
    public class NdcStatisticsTests : IDisposable
    {
        /// <summary>
        /// A fresh folder name per instance. xUnit builds a new instance for every test, so tests
        /// never share files, and Dispose deletes the folder with its contents.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "ndcstat_" + Guid.NewGuid().ToString("N"));

        public NdcStatisticsTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>一条记录: 循环号、工步号、工步切换次数、工步类型、工步时间(ms)、电压、电流、充/放电容量</summary>
        struct Rec
        {
            public uint Cycle, Step, Chg; public StepType.type Type; public ulong Ms; public double V, I, CCap, DCap;
            public Rec(uint cycle, uint step, uint chg, StepType.type type, ulong ms, double v, double i, double ccap, double dcap)
            {
                Cycle = cycle; Step = step; Chg = chg; Type = type; Ms = ms; V = v; I = i; CCap = ccap; DCap = dcap;
            }
        }

        /// <summary>
        /// Writes an "NDC1" header and the record length, then one fixed-size record per Rec in the
        /// order the reader parses. Sequence ids start at 1 because of the pre-increment, so the
        /// sixth TwoCycles record gets id 6.
        /// </summary>
        string Write(params Rec[] recs)
        {
            string path = Path.Combine(_dir, "data.ndc");
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("NDC1"));
                w.Write(NdcFile.RECORD_LEN);
                uint seq = 0;
                foreach (Rec r in recs)
                {
                    w.Write(++seq); w.Write(r.Cycle); w.Write(r.Step); w.Write(r.Chg); w.Write((int)r.Type);
                    w.Write((byte)0);
                    for (int k = 0; k < NdcFile.MAX_SUB_STEP; k++) w.Write(0u);
                    w.Write(DateTimeOffset.Now.ToUnixTimeMilliseconds()); w.Write(r.Ms); w.Write(r.Ms);
                    w.Write(r.V); w.Write(r.I); w.Write(r.CCap); w.Write(r.DCap);
                    // Energies are derived as capacity times voltage, e.g. 0.2 × 4.0 = 0.8 for the
                    // second charge record, and the last two fields are zero.
                    w.Write(r.CCap * r.V); w.Write(r.DCap * r.V); w.Write(0.0); w.Write(0.0);
                }
            }
            return path;
        }

        // 循环0: 充电(工步1) 2条, 静置(工步2) 1条, 放电(工步3) 2条; 循环1: 充电(工步1) 1条
        static readonly Rec[] TwoCycles =
        {
            new Rec(0, 1, 0, StepType.type.CC_CV_Charge, 1000, 3.5, 1.0, 0.1, 0),
            new Rec(0, 1, 0, StepType.type.CC_CV_Charge, 2000, 4.0, 1.0, 0.2, 0),
            new Rec(0, 2, 1, StepType.type.shelve, 1000, 3.9, 0, 0, 0),
            new Rec(0, 3, 2, StepType.type.dsc, 1000, 3.6, -2.0, 0, 0.1),
            new Rec(0, 3, 2, StepType.type.dsc, 3000, 3.0, -2.0, 0, 0.15),
            new Rec(1, 1, 3, StepType.type.CC_CV_Charge, 1000, 3.4, 1.0, 0.05, 0),
        };

        /// <summary>
        /// Turns on charge, discharge and rest steps, so no step kind is filtered out.
        /// </summary>
        static NdcFile.CycleStatisticsCnd All()
        {
            return new NdcFile.CycleStatisticsCnd { CCStep = true, DCStep = true, RestStep = true };
        }

        /// <summary>
        /// Cycle numbers 0 and 1 in the file come back as CycleID 1 and 2. The first cycle spans
        /// seq ids 1 to 5, and CCap and DCap are the last charge and discharge readings, 0.2 and
        /// 0.15. ChgTime turns 2000 ms into 2.0, and the discharge step's AvgVolt is (3.6 + 3.0) /
        /// 2 = 3.3.
        /// </summary>
        [Fact]
        public void CycleStatisticsEx_GroupsStepsAndCyclesFromTheRecords()
        {
            using (var ndc = new NdcFile { FilePathMain = Write(TwoCycles) })
            {
                Assert.True(ndc.OpenFile(true, false));
                List<CycleParam> cycles = ndc.CycleStatisticsEx(All());

                Assert.Equal(2, cycles.Count);
                CycleParam c1 = cycles[0];
                Assert.Equal(1u, c1.CycleID);
                Assert.Equal(3, c1.ListStep.Count);
                Assert.Equal(1u, c1.StartSeqID);
                Assert.Equal(5u, c1.EndSeqID);
                Assert.Equal(0.2, c1.CCap, 6);
                Assert.Equal(0.15, c1.DCap, 6);
                Assert.Equal(2.0, c1.ChgTime, 6);
                Assert.Equal(3.6, c1.DChgStartVolt, 6);
                // 3.9 is the rest record's voltage just before discharge, while DChgStartVolt is
                // the first discharge reading, 3.6.
                Assert.Equal(3.9, c1.DchgStepStartVolt, 6);
                Assert.Equal(4u, c1.ListStep[2].StartSeqID);
                Assert.Equal(3.3, c1.ListStep[2].AvgVolt, 6);
                // 累计值跨循环接着算
                Assert.Equal(0.25, cycles[1].ListStep[0].TotalCCap, 6);
                Assert.Equal(2u, cycles[1].CycleID);
                // The second cycle has no discharge step, so its discharge start voltage is NaN
                // rather than zero.
                Assert.True(double.IsNaN(cycles[1].DchgStepStartVolt));
            }
        }

        /// <summary>
        /// With only CCStep left on, the first cycle keeps just its charge step and reports no
        /// discharge capacity.
        /// </summary>
        [Fact]
        public void CycleStatisticsEx_LeavesOutStepKindsNotAsked()
        {
            using (var ndc = new NdcFile { FilePathMain = Write(TwoCycles) })
            {
                Assert.True(ndc.OpenFile(true));
                var cnd = All();
                cnd.RestStep = false;
                cnd.DCStep = false;
                List<CycleParam> cycles = ndc.CycleStatisticsEx(cnd);

                Assert.Single(cycles[0].ListStep);
                Assert.Equal(0, cycles[0].DCap);
            }
        }

        [Fact]
        public void CycleStatisticsEx_AccumulatesStepsOfOneKindWhenAsked()
        {
            using (var ndc = new NdcFile { FilePathMain = Write(TwoCycles) })
            {
                Assert.True(ndc.OpenFile(true));
                var cnd = All();
                cnd.AutolineAccStepCap = true;
                List<CycleParam> cycles = ndc.CycleStatisticsEx(cnd);

                // 第二循环的充电 0.05 加上第一循环的充电 0.2; 放电不计入
                Assert.Equal(0.25, cycles[1].ListStep[0].AutolineAccStepCap, 6);
                // The first cycle's discharge step has only its own capacity to carry, 0.15.
                Assert.Equal(0.15, cycles[0].ListStep[2].AutolineAccStepCap, 6);
            }
        }

        [Fact]
        public void CycleStatisticsEx_CountsEveryStepKindWhenTheConditionNamesNone()
        {
            // NF 报表只设统计方式, 不设工步类别: 充电、静置、放电工步都统计
            using (var ndc = new NdcFile { FilePathMain = Write(TwoCycles) })
            {
                Assert.True(ndc.OpenFile(true));
                // A condition with no step-kind flags set must give the same three steps and
                // discharge start voltage as All().
                var cnd = new NdcFile.CycleStatisticsCnd();
                cnd.CycleMode.CycleMode = CycleMode.ByDefault;
                List<CycleParam> cycles = ndc.CycleStatisticsEx(cnd);

                Assert.Equal(2, cycles.Count);
                Assert.Equal(3, cycles[0].ListStep.Count);
                Assert.Equal(3.6, cycles[0].DChgStartVolt, 6);
            }
        }

        [Fact]
        public void MackSingleDcir_DividesVoltageStepByCurrentStep()
        {
            using (var ndc = new NdcFile { FilePathMain = Write(TwoCycles) })
            {
                Assert.True(ndc.OpenFile(true));
                List<StepParam> steps = ndc.CycleStatisticsEx(All())[0].ListStep;
                // last takes a step's final record and first takes its first record, so the pair
                // below compares the end of the rest step with the start of the discharge step.
                var last = new SysSet.DcrCndParam { T = SysSet.DcrCndParam.type.last };
                var first = new SysSet.DcrCndParam { T = SysSet.DcrCndParam.type.first };

                // 静置末(3.9V, 0A) → 放电第一条(3.6V, -2A): 0.3V / 2A
                DcirParam p = DcirCalculation.MackSingleDcir(ndc, steps[1], steps[2], last, first, null);
                // (3.9 - 3.6) / (0 - (-2.0)) = 0.15.
                Assert.Equal(0.15, p.DCIR, 6);

                // 两点电流相同时没有内阻
                Assert.Equal(0, DcirCalculation.MackSingleDcir(ndc, steps[2], steps[2], first, last, null).DCIR);
            }
        }

        /// <summary>
        /// Bits from position 12 upward hold the worker id, so shifting right by 12 and masking
        /// with maxWorkerId gives back 5. A worker id one above maxWorkerId is rejected with
        /// ArgumentOutOfRangeException.
        /// </summary>
        [Fact]
        public void SnowFlake_IdsIncreaseAndCarryTheWorker()
        {
            var sf = new SnowFlake(5);
            long a = sf.NextID(), b = sf.NextID();
            Assert.True(b > a);
            Assert.Equal(5, (a >> 12) & SnowFlake.maxWorkerId);
            Assert.Throws<ArgumentOutOfRangeException>(() => new SnowFlake(SnowFlake.maxWorkerId + 1));
        }
    }
}
