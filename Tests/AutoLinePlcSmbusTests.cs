/*
 * Covers PLC status backups that compare and copy one position at a time, where a change to a
 * field that has no position makes every position differ. It also covers SMBus code lookup across
 * its chip, register and bit lists. Each test builds its objects in memory.
 */
using System.Collections.Generic;
using Common;
using Xunit;

namespace BTS.Tests
{
    // PLC status backup compare/copy by position (Device.PlcBase.Equal/Clone, used by AutoLine.PlcTFEAndMTW) and the SMBus log-code lookup (SMBUS.Exists, AutoLine.GALDADORValues)
    public class AutoLinePlcSmbusTests
    {
        [Fact]
        public void PlcStatusBackupComparesAndCopiesOnePosition()
        {
            Device.PlcTFE live = new Device.PlcTFE();
            live.BedSttus = new List<Device.PlcTFE.BedStatusType> { Device.PlcTFE.BedStatusType.Up, Device.PlcTFE.BedStatusType.BedIn };
            Device.PlcTFE backup = new Device.PlcTFE();
            backup.BedSttus = new List<Device.PlcTFE.BedStatusType> { Device.PlcTFE.BedStatusType.Down, Device.PlcTFE.BedStatusType.Down };

            // Position 0 holds Down in the backup and Up in the live status, so they differ before
            // the copy.
            Assert.False(backup.Equal(live, 0));
            backup.Clone(live, 0);
            Assert.True(backup.Equal(live, 0));
            // only position 0 was copied: position 1 still differs
            Assert.False(backup.Equal(live, 1));
            Assert.Equal(Device.PlcTFE.BedStatusType.Down, backup.BedSttus[1]);
        }

        [Fact]
        public void PlcStatusScalarChangeDiffersAtEveryPosition()
        {
            Device.PlcTFE live = new Device.PlcTFE();
            Device.PlcTFE backup = new Device.PlcTFE();
            // A fresh clone matches at any position, even at index 2 of lists that were never
            // filled.
            backup.Clone(live);
            Assert.True(backup.Equal(live, 2));
            // TempAlarm has no position, so changing it makes position 2 differ as well.
            live.TempAlarm = "alarm";
            Assert.False(backup.Equal(live, 2));
        }

        [Fact]
        public void SmbusKnowsOnlyItsOwnBitCodes()
        {
            SMBUS smbus = new SMBUS();
            Register reg = new Register();
            reg.listBit.Add(new BitRegister { AuxID = 7 });
            Chip chip = new Chip();
            chip.listReg.Add(reg);
            smbus.listChip.Add(chip);
            // Exists finds AuxID 7 by walking chip, register and bit lists; 8 appears in none of
            // them.
            Assert.True(smbus.Exists(7));
            Assert.False(smbus.Exists(8));
        }
    }
}
