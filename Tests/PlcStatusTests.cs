/*
 * Checks how the network client's private PLC-status setters fill a Common.Device from protobuf
 * status messages, and how the device's status objects read the values back. Each setter is
 * invoked by reflection on a Client created without running its constructor, with the device and
 * message as its only inputs. The cases cover MTW register mapping and backup comparison, M2AU
 * Plus heater extras, shorting-machine bed and tray bits, MiniCell clamp bits and pressure slots,
 * whole-PLC fan and blower comparison, and AU80 cooling fixture values.
 */
using System.Reflection;
using System.Runtime.Serialization;
using BTSCS;
using Common;
using Network;
using Xunit;

namespace BTS.Tests
{
    /// <summary>PLC status filled by the network client's message handlers and read back through Common.Device.</summary>
    public class PlcStatusTests
    {
        // The client's PLC setters use only the device and the message, so no connection is needed.
        static void Fill(string setter, Device dev, ProtocPLCStatus proto)
        {
            // GetUninitializedObject runs no constructor and no field initializers. Every field of
            // the client is therefore null or zero, and only a setter that touches nothing but its
            // arguments can run.
            var client = (Client)FormatterServices.GetUninitializedObject(typeof(Client));
            typeof(Client).GetMethod(setter, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(client, new object[] { dev, proto });
        }

        /// <summary>
        /// Builds 108 registers, all 0 except the one at the given index, which gets the value.
        /// BuildPartial builds the message without checking required fields.
        /// </summary>
        static ProtocPLCStatus MtwMessage(int register, int value)
        {
            var row = PlcStatusMTWInfo.CreateBuilder();
            for (int i = 0; i < 108; i++) row.AddStatus(i == register ? value : 0);
            return ProtocPLCStatus.CreateBuilder().AddPlcStatusMTW(row).SetConnectStatus(0).BuildPartial();
        }

        [Fact]
        public void MtwStatusFromMessageReadsBackByRegister()
        {
            var dev = new Device();
            // With only register 6 set to 1, HaveMaterial reads true at (1, 0). A different status
            // type at that position reads false, and the same type at index 1 also reads false.
            Fill("SetPlcStatusMTW", dev, MtwMessage(6, 1));   // register 6 = material
            Assert.True(dev.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.MTW_HaveMaterial, 1, 0));
            Assert.False(dev.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.MTW_Req, 1, 0));
            Assert.False(dev.PlcStatusMTWs.GetPlcStatus(Device.PlcStatusMTW.type.MTW_HaveMaterial, 1, 1));

            // Each message replaces all 108 registers, so register 6 from the previous fill is now
            // 0. Register 38's value 3 is read through finish entry 2, while entry 0 reads 0.
            Fill("SetPlcStatusMTW", dev, MtwMessage(38, 3));  // second work-finish entry after the first
            Assert.Equal(3, dev.PlcStatusMTWs.GetStatus(dev.PlcStatusMTWs.GetFinishStatus(2), 1, 0));
            Assert.Equal(0, dev.PlcStatusMTWs.GetStatus(dev.PlcStatusMTWs.GetFinishStatus(0), 1, 0));
        }

        [Fact]
        public void MtwBackupDetectsChangeAfterClone()
        {
            var dev = new Device();
            Fill("SetPlcStatusMTW", dev, MtwMessage(6, 1));
            // Clone copies index 0 into the backup, so the two compare equal. A later message that
            // clears register 6 makes Equal false, which is how a change is detected.
            dev.PlcMTWBackup.Clone(dev.PlcStatusMTWs, 0);
            Assert.True(dev.PlcMTWBackup.Equal(dev.PlcStatusMTWs, 0));

            Fill("SetPlcStatusMTW", dev, MtwMessage(6, 0));
            Assert.False(dev.PlcMTWBackup.Equal(dev.PlcStatusMTWs, 0));
        }

        [Fact]
        public void M2auPlusHeatersGetTheirOwnExtraStatuses()
        {
            var dev = new Device();
            // The four extra statuses are handed out in order, two per heater: heater 0 gets [1,
            // 2] and heater 1 gets [3, 4].
            var au = PLCStatusM2AUInfo.CreateBuilder().SetConnectStatus(0).AddHotStatus(0).AddHotStatus(0)
                .SetOtherZwj(2).AddRangeOtherZwjHotStatus(new[] { 1, 2, 3, 4 });   // two statuses per heater
            Fill("SetPlcStatusM2AU_Plus", dev, ProtocPLCStatus.CreateBuilder().SetPLCStatusM2AU(au).BuildPartial());
            Assert.Equal(new[] { 1, 2 }, dev.PlcM2AUStatus_Plus.ListHotStatus[0].listStatus);
            Assert.Equal(new[] { 3, 4 }, dev.PlcM2AUStatus_Plus.ListHotStatus[1].listStatus);
        }

        [Fact]
        public void ShortingStatusWordsGiveBedAndTrayPerStation()
        {
            var dev = new Device();
            // low word bit 3 = bed of station 1 closed; high word bit 4 = bit 36 = first tray of station 1
            var proto = ProtocPLCStatus.CreateBuilder().SetConnectStatus(0).AddPLCStatus432(1 << 3).AddPLCStatus432(1 << 4).BuildPartial();
            Fill("SetPlcStatusShortingM", dev, proto);
            Assert.True(dev.PlcStatus_shortingM.IsClose(1));
            Assert.True(dev.PlcStatus_shortingM.HaveTray(1));
            Assert.False(dev.PlcStatus_shortingM.IsClose(0));
            Assert.False(dev.PlcStatus_shortingM.HaveTray(2));
        }

        [Fact]
        public void MiniCellStatusBitsAndPressureSlots()
        {
            var dev = new Device();
            var mc = PLCStatusMiniCellInfo.CreateBuilder().SetConnectStatus(0);
            // Of the 60 statuses, index 2 holds the clamp bit and index 45 holds 300. The third
            // pressure entry (index 2) holds 120, so fixture 2's test pressure is read from that
            // slot.
            for (int i = 0; i < 60; i++) mc.AddStatus(i == 2 ? 1 << (int)Device.PlcMiniCell.type.eUMC_Clamp : i == 45 ? 300 : 0);
            mc.AddPressure(0).AddPressure(0).AddPressure(120);
            Fill("SetPlcStatusMiniCell", dev, ProtocPLCStatus.CreateBuilder().SetPLCStatusMiniCell(mc).BuildPartial());

            Assert.True(dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.eUMC_Clamp, 2));
            Assert.False(dev.PlcMiniCellStatus.GetPlcStatus(Device.PlcMiniCell.type.eUMC_Clamp, 1));
            Assert.Equal(120, dev.PlcMiniCellStatus.GetPressure(0, 2));   // slot 0 = test pressure
            Assert.Equal(300, dev.PlcMiniCellStatus.GetPressure(4, 2));   // status 45 = press setting 4 of fixture 2
        }

        [Fact]
        public void WholeStatusFanAndBlowerCompareByIndex()
        {
            // A fresh backup has no arrays, so it compares unequal to the live status.
            var live = new Device.PLCWholeStatus { PanStatuss = new uint[] { 1, 2 }, PlcBlowerStatus = new uint[] { 0 } };
            var backup = new Device.PLCWholeStatus();
            Assert.False(backup.Equal(live, 1, Device.PLCWholeStatus.type.Fan));
            backup.Clone(live);
            // After Clone, changing live fan 1 from 2 to 1 makes the fan comparison fail, so the
            // backup kept its own values. Blower 0 is untouched and still compares equal.
            live.PanStatuss[1] = 1;
            Assert.False(backup.Equal(live, 1, Device.PLCWholeStatus.type.Fan));
            Assert.True(backup.Equal(live, 0, Device.PLCWholeStatus.type.Blower));
            Assert.Equal(2, backup.GetPlcStatus(Device.PLCWholeStatus.type.WHOLE_PLC_TYPE_BYTE, 1));
            // Reading blower index 3 from a one-element array returns -1 rather than throwing.
            Assert.Equal(-1, backup.GetPlcStatus(Device.PLCWholeStatus.type.Blower, 3));
        }

        [Fact]
        public void Au80CoolingFixturesKeepTheirOwnPressuresAndTemperatures()
        {
            var dev = new Device();
            var au = SELNEVEX.TProtoPlcStatus_AU.CreateBuilder();
            // Builds two cooling fixtures, levels 1 and 2. Each has a set pressure of level×1.5, a
            // real pressure of level×0.5, an origin equal to the level, and a temperature of
            // 20+level.
            for (uint level = 1; level <= 2; level++)
                au.AddColdFix(SELNEVEX.TProtoAUStatus.CreateBuilder().SetFixLevel(level).AddStatus(SELNEVEX.TProtoAUStatusItem.DefaultInstance)
                    .AddSetPress(level * 1.5f).AddRealPress(level * 0.5f).AddFixComeFrom(level).AddTemp(20 + level));
            var proto = SELNEVEX.TPacketPlcStatus.CreateBuilder().SetPlcType(3).SetAU(au).BuildPartial();
            // The message here is TPacketPlcStatus, not ProtocPLCStatus, so Fill is not used. The
            // uninitialized-client pattern is repeated inline instead.
            var client = (Client)FormatterServices.GetUninitializedObject(typeof(Client));
            typeof(Client).GetMethod("SetPlcStatusAU80", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(client, new object[] { dev, proto });

            Assert.Equal(2, dev.PlcM2AUStatus.ListCoolStatus.Count);
            var cool = dev.PlcM2AUStatus.ListCoolStatus;
            // The expected values show pressures and temperature scaled by 10 while the origin is
            // not. Level 1 gives 1.5→15, 0.5→5 and 21→210. Level 2 gives 30, 10, 2 and 220.
            Assert.Equal(new object[] { 15f, 5f, 1, 210f, 30f, 10f, 2, 220f },
                new object[] { cool[0].PressSet, cool[0].Press, cool[0].ComeFrom, cool[0].ListTemp[0], cool[1].PressSet, cool[1].Press, cool[1].ComeFrom, cool[1].ListTemp[0] });
        }
    }
}
