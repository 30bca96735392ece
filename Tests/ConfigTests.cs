/*
 * Checks that SysConfigParam keeps its values through a save to an .iconf file and a load back,
 * that a missing file gives defaults, and how the BuildTest load combines its own file with the
 * client file. Each test instance gets its own temporary folder: the constructor creates it and
 * Dispose deletes it with everything in it, so the file tests never share output. The two
 * auto-line tests call private ConfigWnd default builders by reflection. Those builders write into
 * the shared configuration folder, so each of these tests deletes its two files in a finally
 * block. The last test checks which start modes count as auto-line modes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Common;
using Xunit;

namespace BTS.Tests
{
    public class ConfigTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for every test, so the GUID suffix gives each test a
        /// folder that no other run can touch.
        /// </summary>
        readonly string _dir = Path.Combine(Path.GetTempPath(), "ConfigTests_" + Guid.NewGuid().ToString("N"));

        public ConfigTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // The delete is recursive, so the saved .iconf files are removed along with the
            // folder.
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void SaveThenLoad_KeepsLanguageStartModeListAndNestedSetting()
        {
            string file = Path.Combine(_dir, "BuildTestConfig.iconf");
            SysConfigParam cfg = new SysConfigParam();
            // Init runs before the fields are set, so the asserted values are the ones this test
            // chose and not whatever Init assigns.
            cfg.Init();
            cfg.Language = SysConfigParam.Language_Tpye.English;
            cfg.sysSet.StartModee = SystemSet.StartMode.CG;
            // The list is cleared first so it holds exactly one entry, because the assert below
            // compares the whole list and not just whether Card is present.
            cfg.sysSet.ListViewType.Clear();
            cfg.sysSet.ListViewType.Add(SysConfigParam.View_Type.Card);
            // Each of the four fields of the nested entry gets its own value, so a field that is
            // dropped or swapped on save fails its own assert.
            cfg.sysSet.DicProcessV1_DCIR["proc"] = new SysSet.DcrCndParam { StepID = 3, CycleID = 2, N = 5, T = SysSet.DcrCndParam.type.Time };

            SysConfigParam.SaveSysConfig(cfg, file);
            // The first argument is null, as in every load in these tests; the path alone chooses
            // the file.
            SysConfigParam loaded = SysConfigParam.LoadConfigByIni(null, file);

            Assert.Equal(SysConfigParam.Language_Tpye.English, loaded.Language);
            Assert.Equal(SystemSet.StartMode.CG, loaded.sysSet.StartModee);
            Assert.Equal(new List<SysConfigParam.View_Type> { SysConfigParam.View_Type.Card }, loaded.sysSet.ListViewType);
            SysSet.DcrCndParam dcr = loaded.sysSet.DicProcessV1_DCIR["proc"];
            Assert.Equal(3, dcr.StepID);
            Assert.Equal(2, dcr.CycleID);
            // The u suffix makes both arguments the same type as N, which is unsigned.
            Assert.Equal(5u, dcr.N);
            Assert.Equal(SysSet.DcrCndParam.type.Time, dcr.T);
            // The calibration tool reads the language as a number from this key.
            Assert.Equal(1, IniFile.ReadInt(file, "SysConfigParam", "language", "0"));
        }

        [Fact]
        public void MissingFile_GivesDefaults()
        {
            // A path that does not exist does not throw; the load returns an object filled with
            // defaults, which the asserts check one by one.
            SysConfigParam cfg = SysConfigParam.LoadConfigByIni(null, Path.Combine(_dir, "none.iconf"));

            Assert.Equal(SystemSet.StartMode.NOT_SET_START_MODE, cfg.sysSet.StartModee);
            Assert.Equal(SysConfigParam.Language_Tpye.Chinese, cfg.Language);
            // These are compared with the class's own default lists, so the test still passes if
            // those defaults change.
            Assert.Equal(SysConfigParam.DefaultViewType, cfg.sysSet.ListViewType);
            Assert.Equal(SysConfigParam.DefaultRigthMenuType, cfg.sysSet.ListDisplayRightMenu);
            // Eight channels per row and the first barcode file type are checked as literal
            // values.
            Assert.Equal(8, cfg.sysSet.ChlCountEachRow);
            Assert.Equal(SystemSet.BarcodeFileType.eOne, cfg.sysSet.BarcodeFileTypee);
        }

        [Fact]
        public void BuildTestLoad_TakesOnlyStartModeFromSysConfigParam()
        {
            string buildTestFile = Path.Combine(_dir, "BuildTestConfig.iconf");
            string clientFile = Path.Combine(_dir, "SysConfigParam.iconf");
            // Init is not called on either object before saving, so the two files differ only in
            // the fields set here.
            SysConfigParam buildTest = new SysConfigParam();
            buildTest.Language = SysConfigParam.Language_Tpye.Japanese;
            buildTest.sysSet.ChlCountEachRow = 4;
            SysConfigParam.SaveSysConfig(buildTest, buildTestFile);
            SysConfigParam client = new SysConfigParam();
            // Language and row count differ from the BuildTest file so each assert shows which
            // file a value came from; only the client file sets a start mode.
            client.Language = SysConfigParam.Language_Tpye.Korean;
            client.sysSet.ChlCountEachRow = 12;
            client.sysSet.StartModee = SystemSet.StartMode.FATP;
            SysConfigParam.SaveSysConfig(client, clientFile);

            // The calls BuildTest's Program.LoadConfig makes, in its order.
            SysConfigParam cfg = SysConfigParam.LoadConfigByIni(null, buildTestFile);
            SysConfigParam tmpConfig = SysConfigParam.LoadConfigByIni(null, clientFile);
            // Only the start mode is copied from the client file; everything else stays as loaded
            // from the BuildTest file.
            cfg.sysSet.StartModee = tmpConfig.sysSet.StartModee;
            // Init runs after the copy, and the asserts show that it keeps the copied start mode
            // and the loaded language and row count.
            cfg.Init();

            // FATP can only have come from the client file, while Japanese and 4 can only have
            // come from the BuildTest file.
            Assert.Equal(SystemSet.StartMode.FATP, cfg.sysSet.StartModee);
            Assert.Equal(SysConfigParam.Language_Tpye.Japanese, cfg.Language);
            Assert.Equal(4, cfg.sysSet.ChlCountEachRow);
        }

        [Fact]
        public void AbtLineDefaults_GiveEachOfTheSixStationsWholeChannelsOfOneDevice()
        {
            // The file names are the station flag followed by the two fixed names; the finally
            // block removes both from the shared configuration folder.
            string[] files = { PlcStatus.ABTFlag + "AutoLineSysConfig.iconf", PlcStatus.ABTFlag + "PlcDisplay.config" };
            try
            {
                // The window has no owner and is created only for its private default builder; the
                // using block disposes it before the saved file is read back.
                using (ConfigWnd wnd = new ConfigWnd(null, new SysConfigParam()))
                {
                    // Reflection is needed because the builder is non-public; it gets a fresh
                    // SystemSet and writes its result to disk, where LoadConfig reads it.
                    typeof(ConfigWnd).GetMethod("SetDefaultPiefABTConfig", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wnd, new object[] { new SystemSet() });
                }
                // three devices with two stations of 22 channels each
                var stations = AutoLine.AutoLineSysConfig.LoadConfig(PlcStatus.ABTFlag).ListFixtureConfig.GroupBy(f => f.FixID).ToList();
                // Grouping by FixID must give stations 1 to 6, in that order.
                Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, stations.Select(g => g.Key));
                Assert.All(stations, g => Assert.Equal(22, g.Count()));
                // All channels of a station must carry one DevID, so no station is split across
                // two devices.
                Assert.All(stations, g => Assert.Single(g.Select(f => f.DevID).Distinct()));
            }
            finally
            {
                foreach (string f in files)
                    File.Delete(Path.Combine(Common.BTS.ConfigDir(), f));
            }
        }

        [Fact]
        public void Hx4DcrDefaults_GiveOneEntryForEachOfTheFourFloors()
        {
            try
            {
                using (ConfigWnd wnd = new ConfigWnd(null, new SysConfigParam()))
                {
                    // This is the same reflection call as in the previous test, aimed at the
                    // HX4_DCR builder.
                    typeof(ConfigWnd).GetMethod("SetDefaultHX4_DCRConfig", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wnd, new object[] { new SystemSet() });
                }
                var fixtures = AutoLine.AutoLineSysConfig.LoadConfig("HX4_DCR").ListFixtureConfig;
                // The fixtures must have indexes 0 to 3, one for each floor, in order.
                Assert.Equal(new[] { 0, 1, 2, 3 }, fixtures.Select(f => f.Index));
            }
            finally
            {
                // The names are written out with the HX4_DCR prefix, the same one passed to
                // LoadConfig above.
                foreach (string f in new[] { "HX4_DCRAutoLineSysConfig.iconf", "HX4_DCRPlcDisplay.config" })
                    File.Delete(Path.Combine(Common.BTS.ConfigDir(), f));
            }
        }

        [Fact]
        public void AutoLineStartMode_DecidesTheWindow()
        {
            // NOT_SET and NORMAL are not auto-line modes; CG is an auto-line mode and also a Plus
            // mode.
            Assert.False(SystemSet.IsAutoLineStartMode(SystemSet.StartMode.NOT_SET_START_MODE));
            Assert.False(SystemSet.IsAutoLineStartMode(SystemSet.StartMode.NORMAL));
            Assert.True(SystemSet.IsAutoLineStartMode(SystemSet.StartMode.CG));
            Assert.True(SystemSet.IsPlus(SystemSet.StartMode.CG));
        }
    }
}
