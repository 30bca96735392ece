/*
 * Sets up one production-line layout per routine by writing preset values into two stores: the
 * SystemSet passed in, which is edited in place, and an AutoLine.AutoLineSysConfig profile that is
 * loaded by name, edited and saved back under the same name. Each routine then serializes a
 * PlcStatus list to "<profile>PlcDisplay.config" in the config directory. Within a routine the
 * steps run in a fixed order: SystemSet fields, SetDefaultAutoLineConfig, replacement of the
 * step-limit and step-type lists, profile load, field overrides, an optional rebuild of the
 * fixture list, save, and finally the status file. The profile is loaded before it is overwritten,
 * so any field a routine does not set keeps its previously saved value.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace BTS
{
    /// <summary>
    /// 配置向导设置用的窗口
    /// </summary>
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// Applies the "Shorting" preset. It sets no channel split, 32 channels per row, a
        /// LogOffSetTime of 5 with NotAllowedStop, and the CalibrationStope right-menu entry. This
        /// is the only routine here that does not touch the profile's ListFixtureConfig or floor
        /// counts, so the fixture list last saved under "Shorting" is kept as it was.
        /// </summary>
        private void SetDefaultShorting(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.BarcodeFile;
            sysSet.SplitChlCount = 0;
            sysSet.ChlCountEachRow = 32;
            sysSet.PrtWhenSingleStartt = Common.SystemSet.AdvancedType.Element;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.IsLogOff = true;
            sysSet.LogOffSetTime = 5;
            sysSet.LogoffType = Common.SystemSet.Logoff.NotAllowedStop;

            // This call comes after the scalar fields and before the list replacement. Anything it
            // leaves in ListSysStepLimit or ListStepType is dropped by the Clear calls below,
            // while the right-menu check still sees whatever it added.
            SetDefaultAutoLineConfig(sysSet);

            // The Contains guard keeps the entry from being added a second time when the preset is
            // applied again; other entries already in ListDisplayRightMenu are left in place.
            if (! sysSet.ListDisplayRightMenu.Contains(Common.SysConfigParam.RightMenuType.CalibrationStope))
            {
                sysSet.ListDisplayRightMenu.Add(Common.SysConfigParam.RightMenuType.CalibrationStope);
            }
            // Calling Clear before AddRange makes each list equal to the preset array, instead of
            // letting it grow every time the preset runs.
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            
            //让下位机配置好
            AutoLine.AutoLineSysConfig autoLineSysconfig = AutoLine.AutoLineSysConfig.LoadConfig("Shorting");
            // LoadConfig reads the saved "Shorting" profile. Only these five fields are changed
            // before SaveConfig writes it back, and it must be saved under the same name for the
            // edits to reach the profile that was read.
            autoLineSysconfig.DevType = "BTS82";
            autoLineSysconfig.OneZwjSomeFix = true;
            autoLineSysconfig.FixCountEachDev = 3;
            autoLineSysconfig.DevCountEachPlc = 1;
            autoLineSysconfig.PlcCount = 4;
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysconfig,"Shorting");

            // The status set is copied into a new List and written as binary with UTF8 encoding.
            List<Common.PlcStatus.type> listType = new List<PlcStatus.type>();
            listType.AddRange(PlcStatus.AllN2Status);
            // The path is ConfigDir() joined with a literal backslash and the file name, for
            // example "<configdir>\ShortingPlcDisplay.config".
            string path = Common.BTS.ConfigDir() + "\\ShortingPlcDisplay.config";
            Serializer.SerializeBinary(listType, path, System.Text.Encoding.UTF8);

        }

        /// <summary>
        /// Applies the "Shorting_TFE" preset. Its SystemSet values are those of the Shorting preset
        /// except for 16 channels per row. It also builds a fresh fixture map in which each fixture
        /// has two floors of 16 channels.
        /// </summary>
        private void SetDefaultShortingTFE(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.BarcodeFile;
            sysSet.SplitChlCount = 0;
            // Set to 16, the same value given to FloorChlCount below and used as the inner loop
            // bound.
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = Common.SystemSet.AdvancedType.Element;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.IsLogOff = true;
            sysSet.LogOffSetTime = 5;
            sysSet.LogoffType = Common.SystemSet.Logoff.NotAllowedStop;

            // As in the Shorting preset, this call runs before the Clear/AddRange steps, which
            // take over the step-limit and step-type lists.
            this.SetDefaultAutoLineConfig(sysSet);

            if (!sysSet.ListDisplayRightMenu.Contains(Common.SysConfigParam.RightMenuType.CalibrationStope))
            {
                sysSet.ListDisplayRightMenu.Add(Common.SysConfigParam.RightMenuType.CalibrationStope);
            }
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //让下位机配置好
            AutoLine.AutoLineSysConfig autoLineSysconfig = AutoLine.AutoLineSysConfig.LoadConfig("Shorting_TFE");
            autoLineSysconfig.DevType = "BTS82";
            autoLineSysconfig.OneZwjSomeFix = true;
            autoLineSysconfig.FixCountEachDev = 3;
            autoLineSysconfig.DevCountEachPlc = 1;
            autoLineSysconfig.PlcCount = 4;
            // FloorCountEachFix × FloorChlCount = 2 × 16 = 32, which is the number of entries each
            // fixture receives from the loop below.
            autoLineSysconfig.FloorCountEachFix = 2;
            autoLineSysconfig.FloorChlCount = 16;
            // Clearing first means the saved list holds only the entries generated below; without
            // it, each run would append another 96 entries to the list that was loaded.
            autoLineSysconfig.ListFixtureConfig.Clear();

            // Builds 6 units × 16 channels = 96 entries, two units per fixture (i % 2): FixID runs
            // 1,1,2,2,3,3, and Index restarts at 0 every second unit, giving Index 0..31
            // and Remark "1".."32" in each fixture.
            int count = 0;
            // id starts at 0 and is incremented before the first entry, so FixID values start at
            // 1.
            int id = 0;
            // 创建夹具配置
            for (int i= 0;i<6;i++)
            {
                // The test is true at i = 0, 2 and 4, which starts a new fixture: Index restarts
                // at 0 and FixID moves up by one.
                if (i%2 == 0 )
                {
                    count = 0;
                    id++;
                }

                // The bound reads FloorChlCount, so changing the 16 above changes both the entries
                // per unit and the Index range within each fixture.
                for(int j=0;j<autoLineSysconfig.FloorChlCount;j++)
                {
                    AutoLine.FixtureConfig fixCfg = new AutoLine.FixtureConfig();
                    fixCfg.DevID = 0;
                    // UnitID is i + 1 converted to a byte, giving 1..6; Convert.ToByte throws
                    // OverflowException for values above 255.
                    fixCfg.UnitID = Convert.ToByte(i + 1);
                    fixCfg.ChlID = j + 1;
                    // Remark is always Index + 1 as text. For example, the second unit's first
                    // channel (i = 1, j = 0) gets Index 16 and Remark "17".
                    fixCfg.Remark = (count + 1).ToString();
                    fixCfg.Index = count;
                    fixCfg.FixID = id;
                    autoLineSysconfig.ListFixtureConfig.Add(fixCfg);
                    count++;
                }
            }

            // The profile is saved only after the fixture list is complete, and under the same
            // name it was loaded from.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysconfig, "Shorting_TFE");

            // This profile's status file gets AllShortingTFEStatus rather than the AllN2Status set
            // used by the Shorting preset.
            List<Common.PlcStatus.type> listType = new List<PlcStatus.type>();
            listType.AddRange(PlcStatus.AllShortingTFEStatus);
            string path = Common.BTS.ConfigDir() + "\\Shorting_TFEPlcDisplay.config";
            Serializer.SerializeBinary(listType, path, System.Text.Encoding.UTF8);
        }

        #region 默认设置
        /// <summary>
        /// Applies the "3PTCap" preset: barcode input, a 16-channel split and 16-channel rows,
        /// Fixture-level start on single step, a required creator, and three actions that must be
        /// done before a single-step start. The profile gets 13 PLCs with two devices each, FTS as
        /// the step and barcode source, and 96 fixture entries.
        /// </summary>
        private void SetDefault3PTConfigCap(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Barcode;
            // SplitChlCount and ChlCountEachRow are both 16, the same number of channels the loop
            // below creates for each unit.
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            // Fixture is used here, while the 3PTForm preset uses Element. Apart from the
            // right-menu entry, PlcCount, the profile name and the status set, the two 3PT presets
            // write the same values.
            sysSet.PrtWhenSingleStartt = Common.SystemSet.AdvancedType.Fixture;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            // The list is cleared first so it ends up with exactly the three entries added below,
            // with no duplicates across runs.
            sysSet.ListMustSetSingleStep.Clear();
            /*设置为单步后必须先浏览工序步骤，浏览条码，扫描条码，否则不能单步启动*/
            /*将工序步骤类型，条码类型，扫描条码类型加入到必须先操作列表*/
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BROWSE_BARCODE_LIST);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BROWSE_STEP_LIST);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.SCAN_BARCODE);
            
            this.SetDefaultAutoLineConfig(sysSet);

            // MustSetCreator and ListMustSetSingleStep are set above SetDefaultAutoLineConfig,
            // while the two display lists are replaced after it.
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //让下位机配置好
            AutoLine.AutoLineSysConfig autoLineSysconfig = AutoLine.AutoLineSysConfig.LoadConfig("3PTCap");
            autoLineSysconfig.DevType = "BTS82";
            autoLineSysconfig.OneZwjSomeFix = true;
            autoLineSysconfig.FixCountEachDev = 3;
            autoLineSysconfig.DevCountEachPlc = 2;
            autoLineSysconfig.PlcCount = 13;
            // FloorChlCount 1 × FloorCountEachFix 32 gives 32 points per fixture, the same count
            // the loop produces as two units of 16.
            autoLineSysconfig.FloorChlCount = 1;
            autoLineSysconfig.FloorCountEachFix = 32;
            autoLineSysconfig.CoolFixCount = 0;
            autoLineSysconfig.ListFixtureConfig.Clear();
            // These source flags are set explicitly instead of being left at their saved values:
            // the custom and MES options are off, no MySQL is used, and the FTS step and barcode
            // sources are on.
            autoLineSysconfig.IsStepCustom = false;
            autoLineSysconfig.IsStepMES = false;
            autoLineSysconfig.IsBarcodeCustom = false;
            autoLineSysconfig.IsBarcodesMes = false;
            autoLineSysconfig.BarcodeCntDetect = false;
            autoLineSysconfig.HasMysql = false;
            autoLineSysconfig.DevCountEachLibrary = 2;
            autoLineSysconfig.FixCountEachLibrary = 5;
            autoLineSysconfig.IsStepFTS = true;
            autoLineSysconfig.IsBarcodeFTS = true;
            // DplDbName and TrayIDAndRetestPath get a default only when they are null, empty or
            // whitespace, so a value saved earlier in the profile survives running the preset
            // again.
            if (string.IsNullOrWhiteSpace(autoLineSysconfig.DplDbName))
            {
                autoLineSysconfig.DplDbName = "3PTCap";
            }
            if (string.IsNullOrWhiteSpace(autoLineSysconfig.TrayIDAndRetestPath))
            {
                autoLineSysconfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            int count = 0;
            int id = 0;
            //创建夹具配置
            for (int i=0;i<6;i++)
            {
                // This uses the same two-units-per-fixture grouping as the Shorting_TFE map: the 6
                // units give FixID 1,1,2,2,3,3 and Index 0..31 within each fixture.
                if(i%2 == 0)
                {
                    count = 0;
                    id++;
                }
                //一个夹具32个测点
                for (int j=0;j< 16;j++)
                {
                    // The inner loop bound is a literal 16 and does not follow FloorChlCount,
                    // which is 1 in this profile.
                    AutoLine.FixtureConfig fixCfg = new AutoLine.FixtureConfig();
                    fixCfg.DevID = 0;
                    fixCfg.UnitID = Convert.ToByte(i + 1);
                    fixCfg.ChlID = j + 1;
                    fixCfg.Remark = (count + 1).ToString();
                    fixCfg.Index = count;
                    fixCfg.FixID = id;
                    autoLineSysconfig.ListFixtureConfig.Add(fixCfg);
                    count++;
                }
            }
            // The 96 entries are saved together with the scalar overrides above, under the name
            // used for loading.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysconfig, "3PTCap");

            List<Common.PlcStatus.type> listType = new List<PlcStatus.type>();
            // The All3PTCapStatus set is written to 3PTCapPlcDisplay.config.
            listType.AddRange(PlcStatus.All3PTCapStatus);
            string path = Common.BTS.ConfigDir() + "\\3PTCapPlcDisplay.config";
            Serializer.SerializeBinary(listType, path, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// Applies the "3PTForm" preset. It writes the same SystemSet and profile values as the
        /// 3PTCap preset except for Element-level start on single step, the CalibrationStopFix
        /// right-menu entry, 14 PLCs, and its own database name, profile name and status set.
        /// </summary>
        private void SetDefault3PTConfigForm(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Barcode;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            // Element is used here, while the 3PTCap preset uses Fixture.
            sysSet.PrtWhenSingleStartt = Common.SystemSet.AdvancedType.Element;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            /*设置为单步后必须先浏览工序步骤，浏览条码，扫描条码，否则不能单步启动*/
            /*将工序步骤类型，条码类型，扫描条码类型加入到必须先操作列表*/
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BROWSE_BARCODE_LIST);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BROWSE_STEP_LIST);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.SCAN_BARCODE);

            this.SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            // This adds CalibrationStopFix, not the CalibrationStope entry used by the Shorting
            // presets. The Contains guard stops a second run from adding it twice.
            if (!sysSet.ListDisplayRightMenu.Contains(Common.SysConfigParam.RightMenuType.CalibrationStopFix))
            {
                sysSet.ListDisplayRightMenu.Add(Common.SysConfigParam.RightMenuType.CalibrationStopFix);
            }

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //让下位机配置好
            AutoLine.AutoLineSysConfig autoLineSysconfig = AutoLine.AutoLineSysConfig.LoadConfig("3PTForm");
            autoLineSysconfig.DevType = "BTS82";
            autoLineSysconfig.OneZwjSomeFix = true;
            autoLineSysconfig.FixCountEachDev = 3;
            autoLineSysconfig.DevCountEachPlc = 2;
            // This preset has 14 PLCs against 13 in the 3PTCap preset; the other hardware counts
            // are the same.
            autoLineSysconfig.PlcCount = 14;
            autoLineSysconfig.FloorChlCount = 1;
            autoLineSysconfig.FloorCountEachFix = 32;
            autoLineSysconfig.CoolFixCount = 0;
            autoLineSysconfig.ListFixtureConfig.Clear();
            autoLineSysconfig.IsStepCustom = false;
            autoLineSysconfig.IsStepMES = false;
            autoLineSysconfig.IsBarcodeCustom = false;
            autoLineSysconfig.IsBarcodesMes = false;
            autoLineSysconfig.BarcodeCntDetect = false;
            autoLineSysconfig.HasMysql = false;
            autoLineSysconfig.DevCountEachLibrary = 2;
            autoLineSysconfig.FixCountEachLibrary = 5;
            autoLineSysconfig.IsStepFTS = true;
            autoLineSysconfig.IsBarcodeFTS = true;
            // As in the 3PTCap preset, the database name and tray path are filled in only when
            // blank, so any saved value takes precedence.
            if (string.IsNullOrWhiteSpace(autoLineSysconfig.DplDbName))
            {
                autoLineSysconfig.DplDbName = "3PTForm";
            }
            if (string.IsNullOrWhiteSpace(autoLineSysconfig.TrayIDAndRetestPath))
            {
                autoLineSysconfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int count = 0;
            int id = 0;
            //创建夹具配置
            for (int i = 0; i < 6; i++)
            {
                // The two-units-per-fixture grouping gives 96 entries in three fixtures, with
                // Index 0..31 in each.
                if (i % 2 == 0)
                {
                    count = 0;
                    id++;
                }
                //一个夹具32个测点
                for (int j = 0; j < 16; j++)
                {
                    AutoLine.FixtureConfig fixCfg = new AutoLine.FixtureConfig();
                    fixCfg.DevID = 0;
                    fixCfg.UnitID = Convert.ToByte(i + 1);
                    fixCfg.ChlID = j + 1;
                    fixCfg.Remark = (count + 1).ToString();
                    fixCfg.Index = count;
                    fixCfg.FixID = id;
                    autoLineSysconfig.ListFixtureConfig.Add(fixCfg);
                    count++;
                }
            }
            // The profile is saved under "3PTForm", the same name used by LoadConfig above.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysconfig, "3PTForm");

            List<Common.PlcStatus.type> listType = new List<PlcStatus.type>();
            listType.AddRange(PlcStatus.All3PTFormStatus);
            string path = Common.BTS.ConfigDir() + "\\3PTFormPlcDisplay.config";
            Serializer.SerializeBinary(listType, path, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// Applies the "10MMMForm" profile. On SystemSet it sets only the barcode type and the
        /// 16-channel split and rows, so fields such as PrtWhenSingleStartt, the logoff settings
        /// and the right menu keep their current values. It uses the MiniCell352 step-limit set and
        /// builds four fixtures of 32 points.
        /// </summary>
        private void SetDefault10PPMFormConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Barcode;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            this.SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            // DefaultShowLimitTypeMiniCell352 takes the place of the N2 limit set used by the
            // Shorting and 3PT presets.
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //让下位机配置好
            AutoLine.AutoLineSysConfig autoLineSysconfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMForm");
            autoLineSysconfig.DevType = "BTS82";
            autoLineSysconfig.OneZwjSomeFix = true;
            autoLineSysconfig.FixCountEachDev = 2;
            autoLineSysconfig.DevCountEachPlc = 1;
            autoLineSysconfig.PlcCount = 24;
            autoLineSysconfig.FloorChlCount = 1;
            autoLineSysconfig.FloorCountEachFix = 32;
            // This is the only nonzero CoolFixCount set in this file.
            autoLineSysconfig.CoolFixCount = 4;
            autoLineSysconfig.ListFixtureConfig.Clear();
            // Only the MES step and barcode flags are turned on. The other source flags are not
            // written and keep their saved values.
            autoLineSysconfig.IsStepMES = true;
            autoLineSysconfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(autoLineSysconfig.TrayIDAndRetestPath))
            {
                autoLineSysconfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int count = 0;
            int id = 0;
            //创建夹具配置
            for (int i = 0; i < 8; i++)
            {
                // With 8 units and a new fixture every second unit, the map has 128 entries in
                // four fixtures, FixID 1..4, each with Index 0..31.
                if (i % 2 == 0)
                {
                    count = 0;
                    id++;
                }
                //一个夹具32个测点
                for (int j = 0; j < 16; j++)
                {
                    AutoLine.FixtureConfig fixCfg = new AutoLine.FixtureConfig();
                    fixCfg.DevID = 0;
                    fixCfg.UnitID = Convert.ToByte(i + 1);
                    fixCfg.ChlID = j + 1;
                    fixCfg.Remark = (count + 1).ToString();
                    fixCfg.Index = count;
                    fixCfg.FixID = id;
                    autoLineSysconfig.ListFixtureConfig.Add(fixCfg);
                    count++;
                }
            }
            // The profile is saved under "10MMMForm", the name it was loaded from.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysconfig, "10MMMForm");

            List<Common.PlcStatus.type> listType = new List<PlcStatus.type>();
            listType.AddRange(PlcStatus.Display10PPMFormStatus);
            string path = Common.BTS.ConfigDir() + "\\10MMMFormPlcDisplay.config";
            Serializer.SerializeBinary(listType, path, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// Applies "10MMMFormReform": a single fixture of 40 points made from five 8-channel units.
        /// OneZwjSomeFix is false, and the per-fixture and per-PLC counts are set instead of the
        /// per-device ones.
        /// </summary>
        private void SetDefault10PPMFormReformConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Barcode;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //让下位机配置好
            AutoLine.AutoLineSysConfig autoLineSysconfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMFormReform");
            autoLineSysconfig.DevType = "BTS82";
            // With OneZwjSomeFix false, this preset sets DevCountEachFixture and FixCountEachPlc
            // and leaves FixCountEachDev and DevCountEachPlc at their saved values.
            autoLineSysconfig.OneZwjSomeFix = false;
            autoLineSysconfig.DevCountEachFixture = 1;
            autoLineSysconfig.FixCountEachPlc = 1;
            autoLineSysconfig.PlcCount = 44;
            autoLineSysconfig.FloorChlCount = 1;
            // 40 equals 5 units × 8 channels, which is the length of the list built below.
            autoLineSysconfig.FloorCountEachFix = 40;
            autoLineSysconfig.CoolFixCount = 0;
            autoLineSysconfig.ListFixtureConfig.Clear();
            autoLineSysconfig.IsStepMES = true;
            autoLineSysconfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(autoLineSysconfig.TrayIDAndRetestPath))
            {
                autoLineSysconfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            // count is never reset in this loop, so Index runs from 0 to 39 across all five units
            // instead of restarting per unit.
            int count = 0;
            //一个上位机配置中的同一个设备的id是连续的
            int id = 1;
            //创建夹具配置
            for (int i = 0; i < 5; i++)
            {
                //一个夹具8个测点
                for (int j = 0; j < 8; j++)
                {
                    AutoLine.FixtureConfig fixCfg = new AutoLine.FixtureConfig();
                    // DevID is 1 here, while every other preset in this file writes 0.
                    fixCfg.DevID = 1;
                    fixCfg.UnitID = Convert.ToByte(i + 1);
                    fixCfg.ChlID = j + 1;
                    fixCfg.Remark = (count + 1).ToString();
                    fixCfg.Index = count;
                    // FixID stays 1 for all 40 entries. For example, unit 3 channel 5 (i = 2, j =
                    // 4) gets Index 20 and Remark "21".
                    fixCfg.FixID = id;
                    autoLineSysconfig.ListFixtureConfig.Add(fixCfg);
                    count++;
                }
            }
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysconfig, "10MMMFormReform");

            List<Common.PlcStatus.type> listType = new List<PlcStatus.type>();
            // All10PPM_Reform_Status is written to 10MMMFormReformPlcDisplay.config.
            listType.AddRange(PlcStatus.All10PPM_Reform_Status);
            string path = Common.BTS.ConfigDir() + "\\10MMMFormReformPlcDisplay.config";
            Serializer.SerializeBinary(listType, path, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// Applies "10MMMCap": a 12-channel split and 12-channel rows, and six fixtures of 12
        /// points, each holding one unit.
        /// </summary>
        private void SetDefault10PPMCapConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Barcode;
            // 12 matches FloorCountEachFix and the 12 channels generated for each unit.
            sysSet.SplitChlCount = 12;
            sysSet.ChlCountEachRow = 12;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //让下位机配置好
            AutoLine.AutoLineSysConfig autoLineSysconfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMCap");
            autoLineSysconfig.DevType = "BTS82";
            autoLineSysconfig.OneZwjSomeFix = true;
            // FixCountEachDev is 6 with one device on one PLC, which matches the six FixIDs
            // generated below.
            autoLineSysconfig.FixCountEachDev = 6;
            autoLineSysconfig.DevCountEachPlc = 1;
            autoLineSysconfig.PlcCount = 1;
            autoLineSysconfig.FloorChlCount = 1;
            autoLineSysconfig.FloorCountEachFix = 12;
            autoLineSysconfig.CoolFixCount = 0;
            autoLineSysconfig.ListFixtureConfig.Clear();
            autoLineSysconfig.IsStepMES = true;
            autoLineSysconfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(autoLineSysconfig.TrayIDAndRetestPath))
            {
                autoLineSysconfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int count = 0;
            int id = 0;
            //创建夹具配置
            for (int i = 0; i < 6; i++)
            {
                // The reset happens for every unit, so each unit forms its own fixture: 72
                // entries, FixID 1..6, and Index 0..11 in each.
                count = 0;
                id++;
                //一个夹具12个测点
                for (int j = 0; j < 12; j++)
                {
                    AutoLine.FixtureConfig fixCfg = new AutoLine.FixtureConfig();
                    fixCfg.DevID = 0;
                    fixCfg.UnitID = Convert.ToByte(i + 1);
                    fixCfg.ChlID = j + 1;
                    fixCfg.Remark = (count + 1).ToString();
                    fixCfg.Index = count;
                    fixCfg.FixID = id;
                    autoLineSysconfig.ListFixtureConfig.Add(fixCfg);
                    count++;
                }
            }
            // The profile is saved under "10MMMCap", the same name used by LoadConfig.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysconfig, "10MMMCap");

            List<Common.PlcStatus.type> listType = new List<PlcStatus.type>();
            listType.AddRange(PlcStatus.Display10PPMCapStatus);
            string path = Common.BTS.ConfigDir() + "\\10MMMCapPlcDisplay.config";
            Serializer.SerializeBinary(listType, path, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// Applies "10MMMSOC": a 16-channel split and 16-channel rows, six PLCs, and two fixtures
        /// of 48 points, each made of three units.
        /// </summary>
        private void SetDefault10PPMSocConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Barcode;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            AutoLine.AutoLineSysConfig autoLineSysconfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMSOC");
            autoLineSysconfig.DevType = "BTS82";
            autoLineSysconfig.OneZwjSomeFix = true;
            autoLineSysconfig.FixCountEachDev = 2;
            autoLineSysconfig.DevCountEachPlc = 1;
            autoLineSysconfig.PlcCount = 6;
            autoLineSysconfig.FloorChlCount = 1;
            // 48 = 3 units × 16 channels, the size of each fixture built below.
            autoLineSysconfig.FloorCountEachFix = 48;
            autoLineSysconfig.CoolFixCount = 0;
            autoLineSysconfig.ListFixtureConfig.Clear();
            autoLineSysconfig.IsStepMES = true;
            autoLineSysconfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(autoLineSysconfig.TrayIDAndRetestPath))
            {
                autoLineSysconfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int count = 0;
            int id = 0;
            //创建夹具配置
            for (int i = 0; i < 6; i++)
            {
                // The test is true at i = 0 and i = 3, so units 1..3 get FixID 1 and units 4..6
                // get FixID 2, with Index 0..47 inside each fixture. For example, unit 5 channel 1
                // (i = 4, j = 0) gets Index 16.
                if (i % 3 == 0)
                {
                    count = 0;
                    id++;
                }
                //一个夹具16个测点
                for (int j = 0; j < 16; j++)
                {
                    AutoLine.FixtureConfig fixCfg = new AutoLine.FixtureConfig();
                    fixCfg.DevID = 0;
                    fixCfg.UnitID = Convert.ToByte(i + 1);
                    fixCfg.ChlID = j + 1;
                    fixCfg.Remark = (count + 1).ToString();
                    fixCfg.Index = count;
                    fixCfg.FixID = id;
                    autoLineSysconfig.ListFixtureConfig.Add(fixCfg);
                    count++;
                }
            }
            // The 96 entries are saved under "10MMMSOC" together with the six-PLC layout.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysconfig, "10MMMSOC");

            List<Common.PlcStatus.type> listType = new List<PlcStatus.type>();
            listType.AddRange(PlcStatus.Display10PPMSocStatus);
            string path = Common.BTS.ConfigDir() + "\\10MMMSOCPlcDisplay.config";
            Serializer.SerializeBinary(listType, path, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// Applies "10MMMDCR": one fixture of 24 points on a single unit, with rows twice as wide
        /// as the channel split.
        /// </summary>
        private void SetDefault10PPMDcrConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Barcode;
            sysSet.SplitChlCount = 12;
            // ChlCountEachRow is 24 and SplitChlCount is 12, whereas the other 10PPM presets in
            // this file set the two to the same value.
            sysSet.ChlCountEachRow = 24;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            AutoLine.AutoLineSysConfig autoLineSysconfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMDCR");
            autoLineSysconfig.DevType = "BTS82";
            autoLineSysconfig.OneZwjSomeFix = true;
            autoLineSysconfig.FixCountEachDev = 1;
            autoLineSysconfig.DevCountEachPlc = 1;
            autoLineSysconfig.PlcCount = 1;
            autoLineSysconfig.FloorChlCount = 1;
            autoLineSysconfig.FloorCountEachFix = 24;
            autoLineSysconfig.CoolFixCount = 0;
            autoLineSysconfig.ListFixtureConfig.Clear();
            autoLineSysconfig.IsStepMES = true;
            autoLineSysconfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(autoLineSysconfig.TrayIDAndRetestPath))
            {
                autoLineSysconfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int count = 0;
            int id = 0;
            //创建夹具配置
            for (int i = 0; i < 1; i++)
            {
                // The loop makes a single pass, so the i % 2 test is true once, at i = 0. The
                // result is one fixture: FixID 1, UnitID 1, Index 0..23 and Remark "1".."24".
                if (i % 2 == 0)
                {
                    count = 0;
                    id++;
                }
                //一个夹具24个测点
                for (int j = 0; j < 24; j++)
                {
                    AutoLine.FixtureConfig fixCfg = new AutoLine.FixtureConfig();
                    fixCfg.DevID = 0;
                    fixCfg.UnitID = Convert.ToByte(i + 1);
                    fixCfg.ChlID = j + 1;
                    fixCfg.Remark = (count + 1).ToString();
                    fixCfg.Index = count;
                    fixCfg.FixID = id;
                    autoLineSysconfig.ListFixtureConfig.Add(fixCfg);
                    count++;
                }
            }
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysconfig, "10MMMDCR");

            List<Common.PlcStatus.type> listType = new List<PlcStatus.type>();
            // Display10PPMDcrStatus is written to 10MMMDCRPlcDisplay.config.
            listType.AddRange(PlcStatus.Display10PPMDcrStatus);
            string path = Common.BTS.ConfigDir() + "\\10MMMDCRPlcDisplay.config";
            Serializer.SerializeBinary(listType, path, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// Applies "10MMMDCRSOC". It uses the same SystemSet values, hardware counts and
        /// six-fixture, 12-point map as the 10MMMCap preset, but saves them under its own profile
        /// and status file.
        /// </summary>
        private void SetDefault10PPMDcrSocConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Barcode;
            sysSet.SplitChlCount = 12;
            sysSet.ChlCountEachRow = 12;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            AutoLine.AutoLineSysConfig autoLineSysconfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMDCRSOC");
            autoLineSysconfig.DevType = "BTS82";
            autoLineSysconfig.OneZwjSomeFix = true;
            // These counts match the 10MMMCap preset: six fixtures on one device and one PLC, with
            // 12 points per fixture.
            autoLineSysconfig.FixCountEachDev = 6;
            autoLineSysconfig.DevCountEachPlc = 1;
            autoLineSysconfig.PlcCount = 1;
            autoLineSysconfig.FloorChlCount = 1;
            autoLineSysconfig.FloorCountEachFix = 12;
            autoLineSysconfig.CoolFixCount = 0;
            autoLineSysconfig.ListFixtureConfig.Clear();
            autoLineSysconfig.IsStepMES = true;
            autoLineSysconfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(autoLineSysconfig.TrayIDAndRetestPath))
            {
                autoLineSysconfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int count = 0;
            int id = 0;
            //创建夹具配置
            for (int i = 0; i < 6; i++)
            {
                // As in the 10MMMCap map, the reset happens on every unit: 72 entries, FixID 1..6,
                // and Index 0..11 in each.
                count = 0;
                id++;
                //一个夹具12个测点
                for (int j = 0; j < 12; j++)
                {
                    AutoLine.FixtureConfig fixCfg = new AutoLine.FixtureConfig();
                    fixCfg.DevID = 0;
                    fixCfg.UnitID = Convert.ToByte(i + 1);
                    fixCfg.ChlID = j + 1;
                    fixCfg.Remark = (count + 1).ToString();
                    fixCfg.Index = count;
                    fixCfg.FixID = id;
                    autoLineSysconfig.ListFixtureConfig.Add(fixCfg);
                    count++;
                }
            }
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysconfig, "10MMMDCRSOC");

            List<Common.PlcStatus.type> listType = new List<PlcStatus.type>();
            // Display10PPMDcrSocStatus is written to 10MMMDCRSOCPlcDisplay.config.
            listType.AddRange(PlcStatus.Display10PPMDcrSocStatus);
            string path = Common.BTS.ConfigDir() + "\\10MMMDCRSOCPlcDisplay.config";
            Serializer.SerializeBinary(listType, path, System.Text.Encoding.UTF8);
        }
        /// <summary>
        /// Applies "10MMMDCRSOCAuto". It uses the same SystemSet values, hardware counts and
        /// three-units-per-fixture map as the 10MMMSOC preset, but saves them under its own profile
        /// and status file.
        /// </summary>
        private void SetDefault10PPMDcrSocAutoConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Barcode;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            AutoLine.AutoLineSysConfig autoLineSysconfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMDCRSOCAuto");
            autoLineSysconfig.DevType = "BTS82";
            autoLineSysconfig.OneZwjSomeFix = true;
            autoLineSysconfig.FixCountEachDev = 2;
            autoLineSysconfig.DevCountEachPlc = 1;
            autoLineSysconfig.PlcCount = 6;
            autoLineSysconfig.FloorChlCount = 1;
            autoLineSysconfig.FloorCountEachFix = 48;
            autoLineSysconfig.CoolFixCount = 0;
            autoLineSysconfig.ListFixtureConfig.Clear();
            autoLineSysconfig.IsStepMES = true;
            autoLineSysconfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(autoLineSysconfig.TrayIDAndRetestPath))
            {
                autoLineSysconfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int count = 0;
            int id = 0;
            //创建夹具配置
            for (int i = 0; i < 6; i++)
            {
                // The test is true at i = 0 and i = 3, giving two fixtures of 48 entries each:
                // FixID 1 for units 1..3 and FixID 2 for units 4..6.
                if (i % 3 == 0)
                {
                    count = 0;
                    id++;
                }
                //一个夹具16个测点
                for (int j = 0; j < 16; j++)
                {
                    AutoLine.FixtureConfig fixCfg = new AutoLine.FixtureConfig();
                    fixCfg.DevID = 0;
                    fixCfg.UnitID = Convert.ToByte(i + 1);
                    fixCfg.ChlID = j + 1;
                    fixCfg.Remark = (count + 1).ToString();
                    fixCfg.Index = count;
                    fixCfg.FixID = id;
                    autoLineSysconfig.ListFixtureConfig.Add(fixCfg);
                    count++;
                }
            }
            // The profile is saved under "10MMMDCRSOCAuto", the name it was loaded from.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysconfig, "10MMMDCRSOCAuto");

            List<Common.PlcStatus.type> listType = new List<PlcStatus.type>();
            // Display10PPMDcrSocAutoStatus is written to 10MMMDCRSOCAutoPlcDisplay.config.
            listType.AddRange(PlcStatus.Display10PPMDcrSocAutoStatus);
            string path = Common.BTS.ConfigDir() + "\\10MMMDCRSOCAutoPlcDisplay.config";
            Serializer.SerializeBinary(listType, path, System.Text.Encoding.UTF8);
        }


        #endregion
    }
}
