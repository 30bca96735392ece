/*
 * Checks how bus signals are numbered and keyed. One shared fixture builds a single DBC file with
 * two messages and three signals. The tests then read that list back in three ways: flattened into
 * axis entries on an NdcFile, searched by Step for the largest aux ID alongside SMBUS bit
 * registers and custom variables, and packed into a DBC key by AuxKey.
 */
using System.Collections.Generic;
using Common;
using Common.Nda.Curve;
using Common.Ndc;
using Xunit;

namespace Tests
{
    /// <summary>总线信号(DBC/SMBUS/自定义变量)的信号表与辅助通道号: 按工步下载数据(BTS.PipeAPI download)用到</summary>
    public class NdcBusTests
    {
        /// <summary>
        /// Builds the fixture: "bms.dbc" with message M1 (Volt on aux 3, Curr on aux 4) and message
        /// M2 (Temp on aux 9). A new list is built on each call, so no test sees another's changes.
        /// </summary>
        private static List<DBC> TwoMessages()
        {
            DBC dbc = new DBC { DBCFilePath = "bms.dbc" };
            DBCMessage m1 = new DBCMessage { Name = "M1" };
            m1.vSignals.Add(new DBCSignal { strName = "Volt", AuxID = 3 });
            m1.vSignals.Add(new DBCSignal { strName = "Curr", AuxID = 4 });
            DBCMessage m2 = new DBCMessage { Name = "M2" };
            m2.vSignals.Add(new DBCSignal { strName = "Temp", AuxID = 9 });
            dbc.messages.Add(m1);
            dbc.messages.Add(m2);
            return new List<DBC> { dbc };
        }

        [Fact]
        public void DbcSignalsAreNumberedFromDbc1InMessageOrder()
        {
            using (NdcFile ndc = new NdcFile())
            {
                ndc.ListDbc = TwoMessages();
                ndc.SetDBCSignal();
                var all = ndc.GetAllDbc();
                Assert.Equal(3, all.Count);
                // Signals are flattened message by message, then signal by signal, so Volt, Curr
                // and Temp get Dbc1, Dbc1 + 1 and Dbc1 + 2. Each entry's path is file name,
                // message name, signal name.
                Assert.Equal(AxisType.Dbc1 + 2, all[2].Item1);
                Assert.Equal(new[] { "bms.dbc", "M2", "Temp" }, all[2].Item2);
            }
        }

        [Fact]
        public void UseEndAuxIdIsTheLargestOverDbcSmbusAndGroup()
        {
            SMBUS smbus = new SMBUS();
            Register reg = new Register { Name = "R" };
            reg.listBit.Add(new BitRegister { Name = "B", AuxID = 12 });
            Chip chip = new Chip { ChipName = "C" };
            chip.listReg.Add(reg);
            smbus.listChip.Add(chip);
            Grouping group = new Grouping();
            group.ListCusGroup.Add(new CustomVar { Name = "V", AuxID = 7 });

            // SMBUS bit B has aux ID 12, which beats the DBC's highest (9) and the group's 7. With
            // null SMBUS and null group only the DBC counts, giving 9. With no DBC and an empty
            // SMBUS the result is 0.
            Assert.Equal(12, Step.GetUseEndAuxID(TwoMessages(), smbus, group));
            Assert.Equal(9, Step.GetUseEndAuxID(TwoMessages(), null, null));
            Assert.Equal(0, Step.GetUseEndAuxID(new List<DBC>(), new SMBUS(), null));
        }

        [Fact]
        public void DbcKeyCarriesTheAuxIdAndIsNeitherMainNorLogData()
        {
            // The key must give back aux ID 5 and stay apart from 0, the key other tests seek for
            // the main record, and from the log key.
            long key = AuxKey.GetDBCKey(5);
            Assert.Equal(5, AuxKey.GetAuxID(key));
            Assert.NotEqual(0, key);
            Assert.NotEqual(AuxKey.GetLogKey(), key);
        }
    }
}
