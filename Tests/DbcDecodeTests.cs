/*
 * Builds ProtocSetDBC and ProtocSendDBC protobuf messages with the SELNEVEX builders, turns them
 * into bytes with ToByteArray and feeds those bytes to DBCDecode. The tests then check the
 * resulting DBC, DBCMessage and DBCSignal objects and the Grouping's custom groups. Sig makes a
 * media signal record and Group a custom-group record, and both take a global number: the index by
 * which groups and joins refer to signals and to each other. The cases cover CAN and RS485
 * signals, a missing count, forward references between groups, binary frames with auto-add rules,
 * and the Grouping query that tells whether decoding is still needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BTSCS;
using Common;
using GARRAVEX.Net;
using Google.ProtocolBuffers;
using Xunit;
using DBCItem = SELNEVEX.DBCItem;
using JoinItem = SELNEVEX.JoinItem;
using AutoAdd = SELNEVEX.AutoAdd;

namespace BTS.Tests
{
    /// <summary>
    /// GARRAVEX.Net.DBCDecode: the channel's DBC record (ProtocSetDBC / ProtocSendDBC) back into the Common DBC model
    /// </summary>
    public class DbcDecodeTests
    {
        /// <summary>
        /// Every signal made here is 16 bits from bit 0, with scale 0.1 and byte format 0x2B; only
        /// the DBC index, interface, message ID, name and global number vary. The message name is
        /// "M" and the decimal ID, e.g. 0x100 gives "M256".
        /// </summary>
        private static DBCItem.Builder Sig(uint dbcIndex, uint interfaceId, uint msgId, string name, uint global)
        {
            return DBCItem.CreateBuilder().SetDbcIndex(dbcIndex).SetSignalType((uint)SignalType.Media).SetInterfaceID(interfaceId)
                .SetMessageID(msgId).SetMsgName("M" + msgId).SetSignalName(name).SetStartPos(0).SetLength(16)
                .SetScale(0.1).SetByteFormat(0x2B).SetGlobalVariable(global);
        }

        /// <summary>
        /// The record has signal type CusGroup; a null paramGroup leaves ParamGroup unset, as the
        /// join group in the forward-reference test needs.
        /// </summary>
        private static DBCItem.Builder Group(string name, uint calcType, byte[] paramGroup, uint global)
        {
            DBCItem.Builder b = DBCItem.CreateBuilder().SetSignalType((uint)SignalType.CusGroup).SetGroupsName(name)
                .SetCalculateType(calcType).SetGlobalVariable(global);
            if (paramGroup != null)
                b.ParamGroup = ByteString.CopyFrom(paramGroup);
            return b;
        }

        private static bool Decode(ProtocSetDBC.Builder b, List<DBC> listDbc, Grouping group)
        {
            // listDbc is this helper's own parameter, so a reassignment inside DBCDecode would not
            // reach the caller; the tests rely on the decoded DBCs being added to the list object
            // that was passed in.
            return DBCDecode.Decode(b.Build().ToByteArray(), ref listDbc, new SMBUS(), group);
        }

        [Fact]
        public void Decode_CanSignalsAndCustomGroupLinkedByGlobalNumber()
        {
            ProtocSetDBC.Builder b = ProtocSetDBC.CreateBuilder().SetCanDbcCount(1);
            // Globals 0 and 1 are Soc and Volt; G's ParamGroup holds the four bytes of 1u, so G
            // points at Volt.
            b.AddDBCData(Sig(1, 1, 0x100, "Soc", 0)).AddDBCData(Sig(1, 1, 0x100, "Volt", 1));
            b.AddCustomVarGroup(Group("G", 1, BitConverter.GetBytes(1u), 2));
            b.AddCustomVarGroup(Group("Bad", 1, new byte[] { 1, 0, 0 }, 3));   // not a whole global number: dropped
            List<DBC> listDbc = new List<DBC>();
            Grouping group = new Grouping();

            Assert.True(Decode(b, listDbc, group));

            DBC dbc = Assert.Single(listDbc);
            Assert.Equal(DBC.Type.CAN, dbc.sendType);
            // CAN plus DBC index 1 gives the prefix CAN1, which also prefixes the signal names
            // held in ListSignalStr.
            Assert.Equal("CAN1", dbc.GetPrefix());
            DBCMessage msg = Assert.Single(dbc.messages);
            Assert.Equal(new[] { "Soc", "Volt" }, msg.vSignals.Select(s => s.strName));
            DBCSignal volt = msg.vSignals[1];
            // 0x2B is binary 101011: bit 0 is 1, giving Order 1, and bits 1 to 4 are 0101, giving
            // DataFormat 5.
            Assert.Equal(1, volt.Order);        // ByteFormat 0x2B: bit0 order, bits1-4 format
            Assert.Equal(5, volt.DataFormat);
            Assert.Contains(DBC.DefVector, volt.Receiver);
            CustomVar g = Assert.Single(group.ListCusGroup);
            // The link is kept both ways: G lists Volt by its prefixed name, Volt lists G in
            // ListCustomVar, and Soc gets no group.
            Assert.Equal(new[] { "CAN1_Volt" }, g.ListSignalStr);
            Assert.Equal(new[] { "G" }, volt.ListCustomVar);
            Assert.Empty(msg.vSignals[0].ListCustomVar);
        }

        [Fact]
        public void Decode_Rs485InterfaceIdIsReceiveIdMinusEight()
        {
            ProtocSetDBC.Builder b = ProtocSetDBC.CreateBuilder().SetRs485DbcCount(1);
            // Interface ID 24 is expected to come out as CanID 16. Both signals share message ID
            // 1, but B's message name is changed to Other, so two messages come out.
            b.AddDBC485Data(Sig(1, 24, 1, "A", 0)).AddDBC485Data(Sig(1, 24, 1, "B", 1).SetMsgName("Other"));
            List<DBC> listDbc = new List<DBC>();

            Assert.True(Decode(b, listDbc, new Grouping()));

            DBC dbc = Assert.Single(listDbc);
            Assert.Equal(16u, dbc.CanID);
            Assert.Equal(2, dbc.messages.Count);    // RS485 messages are grouped by name, not by ID
        }

        [Fact]
        public void Decode_WithoutDbcCountStillGivesOneDbcOfAllMediaSignals()
        {
            // Neither a CAN nor an RS485 DBC count is set on the builder.
            ProtocSetDBC.Builder b = ProtocSetDBC.CreateBuilder();
            b.AddDBCData(Sig(1, 1, 0x200, "T", 0));
            List<DBC> listDbc = new List<DBC>();

            Assert.True(Decode(b, listDbc, new Grouping()));

            Assert.Equal("T", Assert.Single(Assert.Single(listDbc).messages).vSignals.Single().strName);
        }

        [Fact]
        public void DecodeCustomVarGroup_JoinToLaterVariableResolvedOnSecondPass()
        {
            ProtocSetDBC.Builder b = ProtocSetDBC.CreateBuilder().SetCanDbcCount(1);
            b.AddDBCData(Sig(1, 1, 0x100, "Soc", 0));
            // global numbers: 0 = CAN1_Soc, 1 = J (join), 2 = G (defined after J)
            b.AddCustomVarGroup(Group("J", (uint)BmsEnum.FunctionTypes.FormulaNew, null, 1)
                .AddListJoinItem(JoinItem.CreateBuilder().SetJoinType((uint)BmsEnum.JoinTypes.Signal).SetSignalGlo(2))
                .AddListJoinItem(JoinItem.CreateBuilder().SetJoinType((uint)BmsEnum.JoinTypes.Signal).SetSignalGlo(0)));
            // G is added after J, yet J's first join item names G's global 2; the expected join
            // contents show this forward reference and CAN1_Soc both resolved, in item order.
            b.AddCustomVarGroup(Group("G", 1, BitConverter.GetBytes(0u), 2));
            Grouping group = new Grouping();

            Assert.True(Decode(b, new List<DBC>(), group));

            List<DbcJoinItem> joins = group.ListCusGroup.Single(p => p.Name == "J").JoinInfo.ListJoinItem;
            Assert.Equal(new[] { "G", "CAN1_Soc" }, joins.Select(j => j.JoinContent));
            Assert.Equal("Soc", joins[1].JoinSignal.strName);
            // The resolved join holds the decoded signal itself, whose factor carries Sig's scale
            // of 0.1.
            Assert.Equal(0.1, joins[1].JoinSignal.dFactor, 6);
        }

        [Fact]
        public void DecodeBinData_CanFramesKeepBytesAndAutoAdd()
        {
            DBCItem.Builder item = DBCItem.CreateBuilder().SetDbcIndex(1).SetMessageID(0x18).SetInterfaceID(2)
                .SetBinaryParam(ByteString.CopyFrom(new byte[] { 1, 2, 3 }))
                .AddListAutoAdd(AutoAdd.CreateBuilder().SetStartIndex(2).SetAddLengthType(1).SetStepLength(1).SetUpperLimit(255));
            // ProtocSendDBC goes through DecodeBinData, which takes the list directly rather than
            // by ref.
            ProtocSendDBC data = ProtocSendDBC.CreateBuilder().SetCanDbcCount(1).AddDBCData(item).Build();
            List<DBC> listDbc = new List<DBC>();

            Assert.True(DBCDecode.DecodeBinData(data.ToByteArray(), listDbc, new SMBUS()));

            DBC dbc = Assert.Single(listDbc);
            Assert.Equal(DBC.Type.CANBin, dbc.sendType);
            DBCMessage msg = Assert.Single(dbc.messages);
            // The binary parameter bytes are kept unchanged, and the auto-add rule comes out with
            // StartByte 2 and Max 255.
            Assert.Equal(new byte[] { 1, 2, 3 }, msg.ListBinData);
            DataAdd add = Assert.Single(msg.ListDataAdd);
            Assert.Equal(2, add.StartByte);
            Assert.Equal(255, add.Max);
        }

        [Fact]
        public void QueryDecodeDbcSmbus_OnlyWhileNothingDecoded()
        {
            // An empty list asks for a decode; a list that already holds a DBC does not.
            Assert.True(Grouping.QueryDecodeDbcSmbus(new List<DBC>(), new SMBUS()));
            Assert.False(Grouping.QueryDecodeDbcSmbus(new List<DBC> { new DBC() }, new SMBUS()));
        }

        [Fact]
        public void DecodeCustomVarGroup_RetryKeepsReferenceOrderWithoutDuplicates()
        {
            ProtocSetDBC.Builder b = ProtocSetDBC.CreateBuilder().SetCanDbcCount(1);
            b.AddDBCData(Sig(1, 1, 0x100, "Soc", 0));
            // global numbers: 0 = CAN1_Soc, 1 = G (refers to 2, then 0), 2 = H (defined after G)
            List<byte> param = new List<byte>(BitConverter.GetBytes(2u));
            param.AddRange(BitConverter.GetBytes(0u));
            b.AddCustomVarGroup(Group("G", 1, param.ToArray(), 1));
            b.AddCustomVarGroup(Group("H", 1, BitConverter.GetBytes(0u), 2));
            Grouping group = new Grouping();

            Assert.True(Decode(b, new List<DBC>(), group));

            Assert.Equal(new[] { "H", "CAN1_Soc" }, group.ListCusGroup.Single(p => p.Name == "G").ListSignalStr);
        }
    }
}
