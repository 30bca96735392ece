using System.Linq;
using Google.ProtocolBuffers;
using google.protobuf;
using SELNEVEX;
using Xunit;

namespace BTS.Tests
{
    public class ProtobufTests
    {
        /// <summary>
        /// A step list built with the builders as 014's ProtoStep / CmdStart85 build it (nested
        /// sub-step, repeated steps and conditions, optional wrapper values, the step protection
        /// of 139 fields) is written to bytes and read back equal.
        /// </summary>
        [Fact]
        public void StepListRoundTrip()
        {
            var cutoff = TProtoStepCutoff.CreateBuilder();
            cutoff.Time = UInt64Value.CreateBuilder().SetValue(3600000UL).Build();
            cutoff.Capacity = DoubleValue.CreateBuilder().SetValue(2.5).Build();
            var protect = TProtoStepProtect.CreateBuilder();
            protect.VolUpper = FloatValue.CreateBuilder().SetValue(4.25f).Build();
            protect.CCDCPortDiffVolt = FloatValue.CreateBuilder().SetValue(0.1f).Build();
            protect.VolRiseErrorCountList.Add(7u);
            var step = TStepInfo.CreateBuilder();
            step.StepSet = TProtoStepSet.CreateBuilder().SetCurrent(FloatValue.CreateBuilder().SetValue(-1.5f)).Build();
            step.StepCut = cutoff.Build();
            step.StepProtect = protect.Build();
            step.StepConditionList.Add(TProtoStepCondition.CreateBuilder().SetJumpStepNo(3).SetCmpDataF(0.5).SetExpCode("V>4.2").Build());
            step.StepID = 1;
            step.StepIndex = 1;

            var sub = TPacketStepData.CreateBuilder();
            sub.StartStepID = 1;
            sub.StepInfoList.Add(TStepInfo.CreateBuilder().SetStepID(1).SetStepType((TStepType)5).Build());
            var cycle = TStepInfo.CreateBuilder().SetStepID(2).SetStepIndex(2).SetSubStepRemark("循环");
            cycle.SubStep = sub.Build();

            var list = TPacketStepData.CreateBuilder();
            list.Guid = ByteString.CopyFrom(new byte[] { 1, 2, 3, 4 });
            list.StartStepID = 1;
            list.StepInfoList.Add(step.Build());
            list.StepInfoList.Add(cycle.Build());
            list.RateMode = 0;
            list.MultCap = FloatValue.CreateBuilder().SetValue(1.5f).Build();
            TPacketStepData sent = list.Build();

            TPacketStepData got = TPacketStepData.ParseFrom(sent.ToByteArray());

            Assert.Equal(sent, got);
            Assert.Equal(2, got.StepInfoCount);
            Assert.Equal(4.25f, got.StepInfoList[0].StepProtect.VolUpper.Value);
            Assert.Equal(7u, got.StepInfoList[0].StepProtect.GetVolRiseErrorCount(0));
            Assert.Equal(3600000UL, got.StepInfoList[0].StepCut.Time.Value);
            Assert.Equal("V>4.2", got.StepInfoList[0].StepConditionList[0].ExpCode);
            Assert.Equal((TStepType)5, got.StepInfoList[1].SubStep.StepInfoList[0].StepType);
            Assert.True(got.HasRateMode);
            Assert.False(got.HasNominalCap);
            Assert.False(got.StepInfoList[0].StepCut.HasVoltage);
        }

        /// <summary>
        /// Bytes written by hand as a proto3 writer sends them (repeated floats packed, a wrapper
        /// value inside a repeated message, a field this schema does not know) parse into a PLC
        /// status with the right values; the unknown field is kept and written back.
        /// </summary>
        [Fact]
        public void HandWrittenBytesParse()
        {
            byte[] wire = {
                0x08, 0x02,                               // 1 FixLevel = 2
                0x12, 0x04, 0x0A, 0x02, 0x08, 0x05,       // 2 Status[0] { 1 RunStatus { value = 5 } }
                0x1A, 0x08, 0x00, 0x00, 0x60, 0x40,       // 3 Temp packed [3.5,
                            0x00, 0x00, 0x20, 0x41,       //                10.0]
                0x3A, 0x02, 0x41, 0x42,                   // 7 BarCode[0] = "AB"
                0xF8, 0x06, 0x09,                         // 111 (unknown here) = 9
            };

            TProtoAUStatus status = TProtoAUStatus.ParseFrom(wire);

            Assert.Equal(2u, status.FixLevel);
            Assert.True(Assert.Single(status.StatusList).HasRunStatus);
            Assert.Equal(5u, status.StatusList[0].RunStatus.Value);
            Assert.False(status.StatusList[0].HasRequest);
            Assert.Equal(new[] { 3.5f, 10.0f }, status.TempList);
            Assert.Equal("AB", Assert.Single(status.BarCodeList).ToStringUtf8());
            byte[] again = status.ToByteArray();
            Assert.Equal(new byte[] { 0xF8, 0x06, 0x09 }, again.Skip(again.Length - 3));
        }
    }
}
