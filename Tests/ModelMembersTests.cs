/*
 * Tests members of the common model, the network client and the step model by building objects
 * directly and reaching private methods and fields through reflection. DownloadStepGuidFileManager
 * and Client are created with FormatterServices.GetUninitializedObject, so no constructor runs and
 * only the fields a test sets hold values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using BTSCS;
using Common;
using Network;
using SELNEVEX;
using Xunit;
using Nda = Common.Nda;
using StepType = Common.StepType;
using PacketPlus = Network.PacketPlus;

namespace BTS.Tests
{
    /// <summary>Members of the common model, the network client and the step model that the client's jobs call.</summary>
    public class ModelMembersTests
    {
        static object Call(object target, string method, params object[] args)
        {
            // The method is matched by name and by parameter types equal to the runtime types of
            // args, so an argument of a derived type does not match, and a null argument throws in
            // GetType.
            MethodInfo m = target.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(p => p.Name == method && p.GetParameters().Length == args.Length
                    && p.GetParameters().Select(q => q.ParameterType).SequenceEqual(args.Select(a => a.GetType())));
            return m.Invoke(target, args);
        }

        /// <summary>
        /// SIM step: CmdStart85 sends the user's time/value unit codes (+1) with data in the common units;
        /// the download manager's cached head (code = real unit - 1) reads back the same units.
        /// </summary>
        [Fact]
        public void SimUnitsSentByStartComeBackFromTheCachedHead()
        {
            var sim = new SimStepParam { GUID = Guid.NewGuid(), SimPath = "a.sim", TimeUnit = Unit.UnitIndex.Minute, ValueUnit = Unit.UnitIndex.mV };
            sim.listStartSimData.Add(new SimDataItem { TimeData = 2, ValueData = 3600 });
            var step = new Step();
            step.ListStep.Add(new StepItem(StepType.type.sim) { StepID = 1 });
            step.ListStep[0].Limit.simStep = sim;

            var cmd = new CmdStart85(null, 0, 1) { Step = step };
            Call(cmd, "SetSimFile");
            var sent = (TPacketPutFile)((List<PacketPlus>)typeof(CmdStart85).GetField("_listSimCmd", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(cmd))[0].Proto;
            // Units are sent as code plus one, so Minute arrives as 2 and mV as 1.
            Assert.Equal(2u, sent.SimStartInfo.TimeRealUnit);
            Assert.Equal(1u, sent.SimStartInfo.ValueRealUnit);
            // Data go in the common units: 2 minutes becomes 120000 and 3600 mV becomes 3.6,
            // compared to three decimal places.
            Assert.Equal(120000ul, sent.SimDataList[0].TimePoint);
            Assert.Equal(3.6f, sent.SimDataList[0].Value, 3);

            string path = Path.GetTempFileName();
            try
            {
                // The head stores code = real unit - 1, so the sent values minus one must load
                // back as Minute and mV. The last line, "120 3.6", is expected to load as the
                // single SIM data item.
                File.WriteAllLines(path, new[] { (sent.SimStartInfo.TimeRealUnit - 1).ToString(), (sent.SimStartInfo.ValueRealUnit - 1).ToString(),
                    "4", "8", "4", "a.sim", "0", "legend", "120 3.6" });
                var back = new SimStepParam();
                var manager = FormatterServices.GetUninitializedObject(typeof(DownloadStepGuidFileManager));
                Assert.True((bool)Call(manager, "LoadTempSimFile", back, path));
                Assert.Equal(Unit.UnitIndex.Minute, back.TimeUnit);
                Assert.Equal(Unit.UnitIndex.mV, back.ValueUnit);
                Assert.Single(back.ListSimData);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// .cnd condition file: fixed 33-byte records, each routed by its first (type) byte; a trailing
        /// remainder is dropped.
        /// </summary>
        [Fact]
        public void CndFileRecordsAreRoutedByTheirTypeByte()
        {
            var manager = FormatterServices.GetUninitializedObject(typeof(DownloadStepGuidFileManager));
            typeof(DownloadStepGuidFileManager).GetField("_chl", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(manager, new Channel { DevType = DevType.type.None, ChgCurrRange = 10 });
            var data = new List<byte>();
            foreach (ConditionStep.type t in new[] { ConditionStep.type.can5, ConditionStep.type.env, ConditionStep.type.VALUE, ConditionStep.type.smbuscheck })
            {
                data.Add((byte)t);
                // Each record is CndRecordLen bytes, the type byte followed by zero padding, one
                // record per listed type.
                data.AddRange(new byte[StepItem.CndRecordLen - 1]);
            }
            // Four extra bytes form a remainder shorter than a record; the assertions expect no
            // entry from it.
            data.AddRange(new byte[4]);
            var item = new StepItem(StepType.type.CCChg);

            Call(manager, "SetStepGuidFile", data, (uint)data.Count, item, Nda.NdaFile.GuidFile.Type.STEPCND, new byte[16]);

            // Of the four records, one lands in ListDBC and one in ListSmbusCnd, and only VALUE
            // lands in ListCondition.
            Assert.Single(item.Limit.ListDBC);
            Assert.Single(item.Limit.ListSmbusCnd);
            Assert.Equal(ConditionStep.type.VALUE, Assert.Single(item.Limit.ListCondition).ConditionType);
        }

        /// <summary>JN DCR and 112 PLC status from hand-built messages, read back as the views read them.</summary>
        [Fact]
        public void PlcStatusWordsBuiltByHandReadBackPerFixture()
        {
            var dev = new Device();
            var client = (Client)FormatterServices.GetUninitializedObject(typeof(Client));
            // The JN status word sets only the ChargeBusy bit, with auto type 2 and location 5.
            var jn = PlcStatusJNInfo.CreateBuilder().AddStatus(1 << (int)Device.JNDcrItem.type.ChargeBusy).AddAuto(2).AddLocation(5);
            Call(client, "SetPlcStatusJN", dev, ProtocPLCStatus.CreateBuilder().SetPlcStatusJN(jn).SetConnectStatus(0).BuildPartial());
            Device.JNDcrItem status = dev.PlcJN.ListStatus[0];
            Assert.True(status.Enable(Device.JNDcrItem.type.ChargeBusy));
            Assert.False(status.Enable(Device.JNDcrItem.type.OCVBusy));
            Assert.Equal("2", status.GetAutoType());
            Assert.Equal(5, status.CurrTestChlPosition);

            // Each word is a per-fixture bit mask: 0x0004 is bit 2, 0x8001 bits 0 and 15, 0x0002
            // bit 1, 0x0010 bit 4, as read back below. BuildPartial builds without checking
            // required fields.
            var msg = ProtocPLCStatus.CreateBuilder().SetFixtureScreen(0x0004).SetStepFinish(0x8001).SetAllNG(0x0002).SetFixtureTemp(0).SetPressureChange(0x0010).BuildPartial();
            Call(client, "SetPlcStatus112", dev, msg);
            Assert.True(dev.PlcStatuss.GetFixtureShield(2));
            Assert.False(dev.PlcStatuss.GetFixtureShield(1));
            Assert.True(dev.PlcStatuss.GetStepFinish(0) && dev.PlcStatuss.GetStepFinish(15));
            Assert.True(dev.PlcStatuss.GetAllNg(1));
            Assert.False(dev.PlcStatuss.GetFixtureTemp(0));
            Assert.True(dev.PlcStatuss.GetPressureChange(4));
        }

        /// <summary>LG channel ini: cycles whose first charge/discharge step is a charge vs a discharge.</summary>
        [Fact]
        public void LgFirstChargeAndFirstDischargeCycleCounts()
        {
            var step = new Step();
            Action<StepType.type, string, string> add = (t, start, count) =>
            {
                var item = new StepItem(t);
                item.Limit.startStepID = start;
                item.Limit.cycleCount = count;
                step.ListStep.Add(item);
            };
            add(StepType.type.Rest, null, null);
            add(StepType.type.CCChg, null, null);
            add(StepType.type.CCDChg, null, null);
            // The expected counts fit startStepID as a 1-based step number. "1" starts the loop at
            // Rest, so its first charge/discharge step is CCChg and its 3 cycles count as
            // charge-first. "5" starts at the CCDChg below, giving 2 discharge-first cycles.
            add(StepType.type.Cycle, "1", "3");
            add(StepType.type.CCDChg, null, null);
            add(StepType.type.CCChg, null, null);
            add(StepType.type.Cycle, "5", "2");
            Assert.Equal(3, step.GetLgCCDCCycleCount());
            Assert.Equal(2, step.GetLgDCCCCycleCount());
        }

        /// <summary>A channel's adapter map blocks a deploy when one of its signals is gone from the adapter config.</summary>
        [Fact]
        public void AdapterMapSignalMissingFromConfigCountsAsChanged()
        {
            var map = new AdapterMapItem();
            map.ListSignalItem.Add(new AdapterReadElement { GloIndex = 1 });
            var config = new AdapterInfo();
            config.ListReadElement.Add(new AdapterReadElement { GloIndex = 0 });
            config.ListReadElement.Add(new AdapterReadElement { GloIndex = 1 });
            // The map's only signal, GloIndex 1, is in the config, so nothing has changed; adding
            // GloIndex 7, which the config lacks, makes it changed.
            Assert.False(map.JudgeMapSigChange(config));
            map.ListSignalItem.Add(new AdapterReadElement { GloIndex = 7 });
            Assert.True(map.JudgeMapSigChange(config));
        }

        /// <summary>A loop's sub-steps are sent with the parent's rate mode and nominal capacity.</summary>
        [Fact]
        public void StartSendsTheSubStepWithTheParentsRateModeAndCapacity()
        {
            var sub = new Step();
            sub.ListStep.Add(new StepItem(StepType.type.rest) { StepID = 1 });
            // The sub-step's own Step sets neither a rate mode nor a capacity, so the values
            // asserted for it must come from this parent.
            var step = new Step { RateTypee = Step.RateType.Value_5mAh_Per_g, SpecificCap = "2.5" };
            step.ListStep.Add(new StepItem(StepType.type.sub) { StepID = 1, SubStep = sub });

            var proto = (TPacketStepData)Call(new CmdStart85(null, 0, 1), "GetStepToProto", step);
            TPacketStepData sent = proto.StepInfoList[0].SubStep;
            Assert.Equal((uint)Step.RateType.Value_5mAh_Per_g, sent.RateMode);
            Assert.Equal(2.5f, sent.NominalCap.Value);
        }
    }
}
