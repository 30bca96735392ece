/*
 * Covers the work behind the system settings window without showing it: a settings round trip
 * through Serializer, the line Plus config file, the backup page's apply step, and the middle-unit
 * IP packet. Each test instance gets its own temporary folder, created in the constructor and
 * deleted with its contents in Dispose. xUnit makes a new instance for every test, so no two tests
 * share the folder. The line Plus test writes to the shared config directory instead and removes
 * its own file itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Common;
using Xunit;

namespace BTS.Tests
{
    /// <summary>
    /// 系统设置窗口背后的工作: 设置的导出/导入(Common.Serializer), 产线Plus配置的保存,
    /// 中位机列表窗口发出的改IP包(com2net)
    /// </summary>
    public class SystemSettingsTests : IDisposable
    {
        /// <summary>
        /// A "N"-format GUID keeps the folder name to hex digits, so parallel runs never collide.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "SystemSettingsTests_" + Guid.NewGuid().ToString("N"));

        public SystemSettingsTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void ExportedSettingsImportBack()
        {
            SysConfigParam cfg = new SysConfigParam();
            cfg.Init();
            cfg.sysSet.StartModee = SystemSet.StartMode.CG;
            cfg.sysSet.BarcodeCountEachUnit = 18u;
            cfg.SysDA.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.Range;
            cfg.SysDA.CustomReport.ListChlInfo.Add("Barcode");
            // The "sub" folder is never created here, so the round trip relies on SerializeBinary
            // making the missing folder.
            string file = Path.Combine(_dir, "sub", "export.config");

            Serializer.SerializeBinary(cfg, file, Encoding.UTF8);
            SysConfigParam back = Serializer.DeserializeBinary<SysConfigParam>(file, Encoding.UTF8, "test");

            Assert.Equal(SystemSet.StartMode.CG, back.sysSet.StartModee);
            Assert.Equal(18u, back.sysSet.BarcodeCountEachUnit);
            Assert.Equal(Common.Nda.Curve.CycleMode.Range, back.SysDA.CycleMode.CycleMode);
            Assert.Equal(new List<string> { "Barcode" }, back.SysDA.CustomReport.ListChlInfo);
        }

        [Fact]
        public void ImportOfAFileThatIsNoSettingsGivesNull()
        {
            string file = Path.Combine(_dir, "text.config");
            File.WriteAllText(file, "not a config");

            // Both a file that holds plain text and a file that does not exist are expected to
            // give null, not an exception.
            Assert.Null(Serializer.DeserializeBinary<SysConfigParam>(file, Encoding.UTF8, "test"));
            Assert.Null(Serializer.DeserializeBinary<SysConfigParam>(Path.Combine(_dir, "none.config"), Encoding.UTF8, "test"));
        }

        [Fact]
        public void LinePlusConfigSavesAndLoads()
        {
            // A unique name, because the file lands in the shared config directory that the
            // finally block cleans up.
            string name = "Test" + Guid.NewGuid().ToString("N");
            AutoLinePlusConfig.AutoLineConfigPlus plus = new AutoLinePlusConfig.AutoLineConfigPlus();
            plus.CoolFixCount = 3;
            plus.DevType = "BTS82";
            try
            {
                AutoLinePlusConfig.AutoLineConfigPlus.SaveConfig(plus, name);
                AutoLinePlusConfig.AutoLineConfigPlus back = AutoLinePlusConfig.AutoLineConfigPlus.LoadConfig(name);

                Assert.Equal(3, back.CoolFixCount);
                Assert.Equal("BTS82", back.DevType);
                // An unknown name dereferences without a null check, so LoadConfig is expected to
                // return a default config with CoolFixCount 0.
                Assert.Equal(0, AutoLinePlusConfig.AutoLineConfigPlus.LoadConfig(name + "x").CoolFixCount);
            }
            finally
            {
                File.Delete(Path.Combine(Common.BTS.ConfigDir(), name + "AutoLineConfigPlus.iconf"));
            }
        }

        [Fact]
        public void BackupPageAppliesItsSettingsToACopy()
        {
            BackupParam stored = new BackupParam();
            stored.BackupTypee = BackupParam.BackupType.OnTime;
            stored.OnTimeInterval = 30;
            stored.BackupDir = _dir;
            using (Steps.BackupSet page = new Steps.BackupSet(new SysConfigParam(), false))
            {
                // The page receives the stored values and then has Excel turned off; OnApply must
                // succeed and produce a new BackupParam that holds the same values, not the stored
                // instance.
                page.Set(stored);
                page.SetEnableExcel(false);

                Assert.True(page.OnApply());
                Assert.NotSame(stored, page.BackupParam);
                Assert.Equal(BackupParam.BackupType.OnTime, page.BackupParam.BackupTypee);
                Assert.Equal(30, page.BackupParam.OnTimeInterval);
                Assert.Equal(_dir, page.BackupParam.BackupDir);
            }
        }

        [Fact]
        public void MiddleUnitModifyPacketCarriesTheNewAddresses()
        {
            ZwjList.com2net com = new ZwjList.com2net();
            List<byte> bufs = new List<byte>();

            // The new middle-unit IP comes first and the server IP second; decoding in a second
            // instance proves the bytes alone carry both, along with cmd_write.
            com.EncodeModify(bufs, "192.168.1.20", "192.168.1.5");
            ZwjList.com2net sent = new ZwjList.com2net();
            sent.DecodeValue(bufs.ToArray());

            Assert.Equal(ZwjList.com2net.cmd_write, sent.CmdID);
            Assert.Equal("192.168.1.20", sent.GetMidIP());
            Assert.Equal("192.168.1.5", sent.GetServerIP());
        }
    }
}
