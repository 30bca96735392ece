/*
 * Round-trips a step list through ProtoStep. Each StepItem is encoded to a TStepInfo with its
 * position as StepID and its type cast across, then packed with the global protection into
 * TPacketStepData. The bytes are hex-encoded as a SqlStep's StepData and decoded into a new Step.
 * The test checks that values set in the source come back equal, and that fields never set come
 * back null or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common;
using Proto;
using SELNEVEX;
using Xunit;
using StepType = Common.StepType;

namespace BTS.Tests
{
    public class ProtoStepTests
    {
        static double D(string s)
        {
            // Decoded values are strings; InvariantCulture keeps "4.2" parsing the same whatever
            // the machine's culture.
            return double.Parse(s, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>Encodes the steps as the start command does (StepID = position) and decodes them as a plus device's step list.</summary>
        static Step RoundTrip(Step src)
        {
            var data = TPacketStepData.CreateBuilder();
            for (int i = 0; i < src.ListStep.Count; i++)
            {
                TStepInfo.Builder info = ProtoStep.Encode(src.ListStep[i], src.StandardCap);
                // StepID is the 1-based position, so the first decoded step has ID 1.
                info.StepID = (uint)(i + 1);
                // The type is cast by number from StepType to TStepType, so both enums must share
                // the same values.
                info.StepType = (TStepType)src.ListStep[i].StepTypee;
                data.StepInfoList.Add(info.Build());
            }
            data.GlobalParam = ProtoStep.EncodeStepGlobalPrt(src.StepGlobalPrt);
            // Two uppercase hex digits per byte, the form Decode reads from StepData.
            string hex = string.Concat(data.Build().ToByteArray().Select(b => b.ToString("X2")));

            var dst = new Step();
            // Decoded as the step list of a BTS83 device type, into the empty dst.
            ProtoStep.Decode(new List<SqlStep> { new SqlStep { StepData = hex } }, 0, DevType.type.BTS83, dst, false);
            return dst;
        }

        [Fact]
        public void StepList_EncodedToStepInfo_DecodesToSameValues()
        {
            var chg = new StepItem(StepType.type.cc_chg);
            chg.Limit.limitCurr = "0.5";
            chg.Limit.cutoffVolt = "4.2";
            chg.Prt.prtVoltH = "4.25";
            chg.Prt.PowerVolUpper = "12.5";
            var rest = new StepItem(StepType.type.rest);
            rest.Limit.limitTime = "600000";
            var src = new Step();
            src.ListStep.Add(chg);
            src.ListStep.Add(rest);
            src.StepGlobalPrt = new StepGlobalPrt { TempUpper = "55", ScramVoltLower = "2.5" };

            Step dst = RoundTrip(src);

            Assert.Equal(2, dst.ListStep.Count);
            StepItem c = dst.ListStep[0], r = dst.ListStep[1];
            Assert.Equal(StepType.type.cc_chg, c.StepTypee);
            // StepID comes from the position set when encoding, not from the source item.
            Assert.Equal(1, c.StepID);
            Assert.Equal(0.5, D(c.Limit.limitCurr), 6);
            Assert.Equal(4.2, D(c.Limit.cutoffVolt), 6);
            Assert.Equal(4.25, D(c.Prt.prtVoltH), 6);
            Assert.Equal(12.5, D(c.Prt.PowerVolUpper), 6);
            // Fields the source never set come back empty, for example the low-voltage protection,
            // the rest step's cutoff voltage and the global TempLower.
            Assert.True(string.IsNullOrEmpty(c.Prt.prtVoltL));
            Assert.Equal(StepType.type.rest, r.StepTypee);
            // The rest step's limit time "600000" comes back as 600000.
            Assert.Equal(600000, D(r.Limit.limitTime), 6);
            Assert.True(string.IsNullOrEmpty(r.Limit.cutoffVolt));
            Assert.Equal(55, D(dst.StepGlobalPrt.TempUpper), 6);
            Assert.Equal(2.5, D(dst.StepGlobalPrt.ScramVoltLower), 6);
            Assert.Null(dst.StepGlobalPrt.TempLower);
        }
    }
}
