/*
 * Writes default settings for several production lines, one private method per line. Each method
 * takes the shared SystemSet, fills it in, and then persists files for that line. Every method
 * follows the same path. First it sets the barcode type and channel layout on the SystemSet, calls
 * SetDefaultAutoLineConfig, and replaces the step-limit and step-type lists. Next it loads that
 * line's AutoLineSysConfig by name, overwrites its counts and flags, clears and rebuilds its
 * fixture-to-channel list, and saves it under the same name. Last, it writes a binary list of PLC
 * status types to a display file in the config directory. The methods share no state; within each,
 * the load must come before the edits and the save must follow the rebuilt fixture list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Common;
using Bramedor.BTS;
using AutoLine;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// 设置WH_LT_Form线路配置参数
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultWH_LT_FormSoftConfig(SystemSet sysSet)
        {
            #region 系统配置
            // Sets up the WH_LT_Form line: one device whose 64 positions (units 1–4, channels
            // 1–16) all map to fixture 1, then saves the line config and the status display list.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.mini;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            // The channel counts are assigned before this call, and the two lists below are
            // cleared after it, so whatever those lists hold at this point is replaced rather than
            // appended to.
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            #endregion

            #region 设置线路
            // Loads any saved config for this line name. The fields set below overwrite what was
            // loaded, except TrayIDAndRetestPath, which keeps a saved non-blank value.
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("WH_LT_Form");

            autoLineSysConfig.DevType = "BTS82";

            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 2;

            autoLineSysConfig.DevCountEachPlc = 1;
            autoLineSysConfig.PlcCount = 1;

            autoLineSysConfig.FloorChlCount = 2;
            autoLineSysConfig.FloorCountEachFix = 32;

            autoLineSysConfig.CoolFixCount = 1;

            // Clearing before the loop keeps repeated runs from appending a second copy of the
            // fixture map.
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.LastZwjFixCount = 0;

            // Fills the path only when the loaded value is null, empty or whitespace, so a path
            // saved earlier is kept.
            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            //添加治具
            int fixIndex = 0;
            int fixCount = 1;
            // The outer loop runs PlcCount × DevCountEachPlc = 1 × 1 = 1 device, and each device
            // walks units 1–4 and channels 1–16, giving 64 positions.
            for (int i = 0; i < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < 16; k++)
                    {
                        // The break leaves only the channel loop, so the unit loop goes on and
                        // checks again for each unit. Because fixCount starts at 1, no entry is
                        // added when RealTotalFixCount is below 1.
                        if (fixCount > autoLineSysConfig.RealTotalFixCount)
                        {
                            break;
                        }

                        FixtureConfig fixtureConfig = new FixtureConfig();
                        // DevID is the zero-based device index here, so the only device gets DevID
                        // 0.
                        fixtureConfig.DevID = (ushort)i;
                        fixtureConfig.UnitID = (byte)(j + 1);
                        fixtureConfig.ChlID = k + 1;
                        // Remark is the one-based position within the fixture, for example "1" for
                        // Index 0 and "64" for Index 63.
                        fixtureConfig.Remark = (fixIndex + 1).ToString();
                        fixtureConfig.Index = fixIndex;
                        fixtureConfig.FixID = fixCount;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        ++fixIndex;

                        // 64 positions per fixture equals FloorChlCount 2 × FloorCountEachFix 32.
                        // After the 64th entry fixIndex returns to 0 and fixCount moves on to 2.
                        if (64 == fixIndex)
                        {
                            fixIndex = 0;
                            ++fixCount;
                        }

                    }
                }
            }

            //保存线路配置
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "WH_LT_Form");
            #endregion

            //设置设备状态显示
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            // A new list is filled from the static status set, and that list is what gets
            // serialized.
            listPlcStatus.AddRange(PlcStatus.AllWH_LT_FormStatus);
            string mczPath = Common.BTS.ConfigDir() + @"\WH_LT_FormPlcDisplay.config";
            // The file name carries the same line name used to load and save the config above.
            Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, mczPath, Encoding.UTF8);
        }

        /// <summary>
        /// 初始化Space_DCR配置
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultTJ_Space_DCR_SoftConfig (SystemSet sysSet)
        {
            #region 系统配置
            // Sets up TJ_Space_DCR: two devices with 4 units of 16 channels each, 128 entries with
            // a running Index and no FixID assigned.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.mini;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            #endregion

            #region 设置线路
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("TJ_Space_DCR");

            autoLineSysConfig.DevType = "BTS82";

            // Unlike the other lines here, this one sets OneZwjSomeFix to false and fills
            // DevCountEachFixture and FixCountEachPlc instead of FixCountEachDev and
            // DevCountEachPlc.
            autoLineSysConfig.OneZwjSomeFix = false;
            autoLineSysConfig.DevCountEachFixture = 2;

            autoLineSysConfig.FixCountEachPlc = 1;
            autoLineSysConfig.PlcCount = 1;

            autoLineSysConfig.FloorChlCount = 16;
            autoLineSysConfig.FloorCountEachFix = 8;

            autoLineSysConfig.CoolFixCount = 0;

            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.LastZwjFixCount = 0;
            // CellTempCount is set only by this method in this file.
            autoLineSysConfig.CellTempCount = 4;

            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            //添加治具
            int fixIndex = 0;
            // The loop bounds are fixed at 2 devices × 4 units × 16 channels and do not read the
            // counts set above, so the result is 128 entries.
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < 16; k++)
                    {
                        FixtureConfig fixtureConfig = new FixtureConfig();
                        // DevID is one-based here, giving 1 and 2.
                        fixtureConfig.DevID = (ushort)(i + 1);
                        fixtureConfig.UnitID = (byte)(j + 1);
                        fixtureConfig.ChlID = k + 1;
                        fixtureConfig.Remark = (fixIndex + 1).ToString();
                        // fixIndex is never reset, so Index runs 0 to 127 across both devices and
                        // Remark from "1" to "128". FixID is not assigned, so each entry keeps the
                        // value FixtureConfig starts with.
                        fixtureConfig.Index = fixIndex;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        ++fixIndex;
                    }
                }
            }

            //保存线路配置
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "TJ_Space_DCR");
            #endregion

            //设置设备状态显示
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            // This line reuses the All3PT_SomeZwjStatus set for its display list.
            listPlcStatus.AddRange(PlcStatus.All3PT_SomeZwjStatus);
            string mczPath = Common.BTS.ConfigDir() + @"\TJ_Space_DCRPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, mczPath, Encoding.UTF8);
        }

        /// <summary>
        /// 初始化BYD_DCIR配置
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultPRIRALOR_DCIR_SoftConfig(SystemSet sysSet)
        {
            #region 系统配置
            // Sets up PRIRALOR_DCIR: a single device with 2 units of 4 channels, 8 entries in all.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.mini;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            #endregion

            #region 设置线路
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("PRIRALOR_DCIR");

            autoLineSysConfig.DevType = "BTS82";

            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;

            autoLineSysConfig.DevCountEachPlc = 1;
            autoLineSysConfig.PlcCount = 1;

            autoLineSysConfig.FloorChlCount = 2;
            autoLineSysConfig.FloorCountEachFix = 4;

            autoLineSysConfig.CoolFixCount = 0;

            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.LastZwjFixCount = 0;

            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            //添加治具
            int fixIndex = 0;
            // The fixed bounds 1 × 2 × 4 give 8 entries: DevID 1, UnitID 1–2, ChlID 1–4, Index 0–7
            // and Remark "1"–"8". FixID is left unset.
            for (int i = 0; i < 1; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    for (int k = 0; k < 4; k++)
                    {
                        FixtureConfig fixtureConfig = new FixtureConfig();
                        fixtureConfig.DevID = (ushort)(i + 1);
                        fixtureConfig.UnitID = (byte)(j + 1);
                        fixtureConfig.ChlID = k + 1;
                        fixtureConfig.Remark = (fixIndex + 1).ToString();
                        fixtureConfig.Index = fixIndex;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        ++fixIndex;

                    }
                }
            }

            //保存线路配置
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "PRIRALOR_DCIR");
            #endregion

            //设置设备状态显示
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            listPlcStatus.AddRange(PlcStatus.AllAHLSSoftStatus);
            // This display file is named with the PRIRALOR prefix, not the line name that was used
            // to load and save the configuration.
            string mczPath = Common.BTS.ConfigDir() + @"\PRIRALOR_DCIRPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, mczPath, Encoding.UTF8);
        }

        /// <summary>
        /// 设置BYD_Form配置参数
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultPRIRALOR_FormConfig(SystemSet sysSet)
        {
            #region 系统配置
            // Sets up the PRIRALOR_From line: 9 devices, each with 6 units of 8 channels, where
            // every 24 positions form one fixture and fixtures are numbered from 0.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.mini;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            #endregion

            #region 设置线路
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("PRIRALOR_From");

            autoLineSysConfig.DevType = "BTS82";

            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 2;

            autoLineSysConfig.DevCountEachPlc = 1;
            // PlcCount 9 × DevCountEachPlc 1 gives the 9 passes of the device loop below.
            autoLineSysConfig.PlcCount = 9;

            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 24;

            autoLineSysConfig.CoolFixCount = 0;

            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.LastZwjFixCount = 0;

            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            //添加治具
            int fixIndex = 0;
            // fixCount starts at 0 here, so fixture IDs are zero-based, unlike the lines in this
            // file that start at 1.
            int fixCount = 0;
            // Each device yields 6 × 8 = 48 positions, exactly two 24-channel fixtures, so
            // fixIndex is back at 0 whenever a new device starts.
            for (int i = 0; i < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    for (int k = 0; k < 8; k++)
                    {
                        // Because fixCount starts at 0, entries are added for FixID 0 up to and
                        // including RealTotalFixCount. Once that is passed, every remaining
                        // iteration breaks at once, since fixCount no longer grows.
                        if (fixCount > autoLineSysConfig.RealTotalFixCount)
                        {
                            break;
                        }

                        FixtureConfig fixtureConfig = new FixtureConfig();
                        // DevID is the zero-based device index, 0 to 8.
                        fixtureConfig.DevID = (ushort)(i);
                        fixtureConfig.UnitID = (byte)(j + 1);
                        fixtureConfig.ChlID = k + 1;
                        fixtureConfig.Remark = (fixIndex + 1).ToString();
                        fixtureConfig.Index = fixIndex;
                        fixtureConfig.FixID = fixCount;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        ++fixIndex;

                        // 24 equals FloorChlCount 1 × FloorCountEachFix 24. Trace for device 0:
                        // units 1–3 get FixID 0 and units 4–6 get FixID 1. Device 1 starts at
                        // FixID 2, and the last device ends at FixID 17.
                        if (24 == fixIndex)
                        {
                            fixIndex = 0;
                            ++fixCount;
                        }

                    }
                }
            }
            //保存线路配置
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "PRIRALOR_From");
            #endregion


            //设置设备状态显示
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            listPlcStatus.AddRange(PlcStatus.AllATMHShellStatus);
            // This display file is named PRIRALOR_From, not the PRIRALOR_From name that was used
            // to load and save the configuration.
            string mczPath = Common.BTS.ConfigDir() + @"\PRIRALOR_FromPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, mczPath, Encoding.UTF8);
        }

        /// <summary>
        /// 设置BYD_cap配置
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultPRIRALOR_CapConfig(SystemSet sysSet)
        {
            #region 系统配置
            // Sets up PRIRALOR_Cap: 18 fixtures of 24 channels, all on DevID 0, with unit numbers
            // that advance by two per fixture.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.mini;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            #endregion

            #region 设置线路
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("PRIRALOR_Cap");

            autoLineSysConfig.DevType = "BTS82";

            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 2;

            autoLineSysConfig.DevCountEachPlc = 1;
            // The fixture loop below uses a fixed outer count of 9, not this PlcCount.
            autoLineSysConfig.PlcCount = 8;

            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 24;

            autoLineSysConfig.CoolFixCount = 0;

            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.LastZwjFixCount = 0;

            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            //添加治具
            int fixIndex = 0;
            int fixCount = 0;
            // unit is a running base for UnitID and is never reset, so unit numbers keep rising
            // across all 18 fixtures.
            int unit = 0;
            for (int i = 0; i < 9; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    // fixCount is incremented before the channel loop, so FixIDs run 1 to 18 (9 ×
                    // 2).
                    ++fixCount;
                    for (int k = 0; k < 24; k++)
                    {
                        FixtureConfig fixtureConfig = new FixtureConfig();
                        fixtureConfig.DevID = (ushort)(0);
                        // k / 8 splits the 24 channels into three groups of 8. Fixture 1 (unit 0)
                        // gives channels 1–8 UnitID 1, 9–16 UnitID 2 and 17–24 UnitID 3. Fixture 2
                        // (unit 2) gets UnitIDs 3, 4 and 5. Fixture 18 (unit 34) gets 35, 36 and
                        // 37.
                        fixtureConfig.UnitID = (byte)(unit + k / 8 + 1);
                        // ChlID runs 1–24 within each fixture, not within each unit.
                        fixtureConfig.ChlID = k + 1;
                        fixtureConfig.Remark = (fixIndex + 1).ToString();
                        fixtureConfig.Index = fixIndex;
                        fixtureConfig.FixID = fixCount;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        ++fixIndex;
                    }
                    // The unit base moves by 2 per fixture while each fixture spans three UnitID
                    // values, so consecutive fixtures share one UnitID (fixture 1 ends at 3 and
                    // fixture 2 starts at 3).
                    unit += 2;
                }
                // fixIndex resets once per outer pass, that is every two fixtures, so Index runs
                // 0–47 and Remark "1"–"48" across each pair.
                fixIndex = 0;
            }
            //保存线路配置
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "PRIRALOR_Cap");
            #endregion


            //设置设备状态显示
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            listPlcStatus.AddRange(PlcStatus.AllATMHShellStatus);
            // This display file is named PRIRALOR_Cap, not the PRIRALOR_Cap name that was used to
            // load and save the configuration.
            string mczPath = Common.BTS.ConfigDir() + @"\PRIRALOR_CapPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, mczPath, Encoding.UTF8);
        }

        /// <summary>
        /// 设置TSC132配置
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultTSC132Config(SystemSet sysSet)
        {
            #region 系统配置
            // Sets up TSC132: four 22-channel fixtures, one per unit, all on DevID 0.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.mini;
            sysSet.SplitChlCount = 22;
            sysSet.ChlCountEachRow = 22;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            #endregion

            #region 设置线路
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("TSC132");

            autoLineSysConfig.DevType = "BTS82";

            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 4;

            autoLineSysConfig.DevCountEachPlc = 2;
            autoLineSysConfig.PlcCount = 6;
            // LastZwjFixCountInPlc is set only by the two TSC methods in this file.
            autoLineSysConfig.LastZwjFixCountInPlc = 2;

            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 22;

            autoLineSysConfig.CoolFixCount = 0;

            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.MaxProtectChlCount = 10;
            autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.HasMysql = true;
            autoLineSysConfig.MatchBarcodeAndStepName= true;
         

            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            //添加治具
            int fixIndex = 0;
            int fixCount = 0;
            // The fixed bound of 4 fixtures × 22 channels gives 88 entries. The loop does not read
            // PlcCount, DevCountEachPlc or FixCountEachDev.
            for (int j = 0; j < 4; j++)
            {
                // fixIndex is reset at the start of each fixture, so Index runs 0–21 and Remark
                // "1"–"22" within every fixture. FixID and UnitID both equal the fixture number
                // 1–4.
                fixIndex = 0;
                ++fixCount;
                for (int k = 0; k < 22; k++)
                {
                    FixtureConfig fixtureConfig = new FixtureConfig();
                    fixtureConfig.DevID = (ushort)(0);
                    fixtureConfig.UnitID = (byte)(j + 1);
                    fixtureConfig.ChlID = k + 1;
                    fixtureConfig.Remark = (fixIndex + 1).ToString();
                    fixtureConfig.Index = fixIndex;
                    fixtureConfig.FixID = fixCount;
                    autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                    ++fixIndex;

                }
            }

            //保存线路配置
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "TSC132");
            #endregion

            //设置设备状态显示
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            listPlcStatus.AddRange(PlcStatus.AllTSC132Status);
            string mczPath = Common.BTS.ConfigDir() + @"\TSC132PlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, mczPath, Encoding.UTF8);
        }

        /// <summary>
        /// 设置TSC432配置
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultTSC432Config(SystemSet sysSet)
        {
            #region 系统配置
            // Sets up TSC432: eight 12-channel fixtures, one per unit, all on DevID 0.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.mini;
            sysSet.SplitChlCount = 12;
            sysSet.ChlCountEachRow = 12;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            #endregion

            #region 设置线路
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("TSC432");

            autoLineSysConfig.DevType = "BTS82";

            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 8;

            autoLineSysConfig.DevCountEachPlc = 5;
            autoLineSysConfig.PlcCount = 4;
            autoLineSysConfig.LastZwjFixCountInPlc = 4;

            autoLineSysConfig.FloorChlCount = 12;
            autoLineSysConfig.FloorCountEachFix = 1;

            autoLineSysConfig.CoolFixCount = 0;
            // StartDevID is set to 1, while the entries built below write DevID 0.
            autoLineSysConfig.StartDevID = 1;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.MaxProtectChlCount = 10;
            autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.HasMysql = true;
            // These two settings are stored as strings, not numbers.
            autoLineSysConfig.BisRequestMaxCnt = "3";
            autoLineSysConfig.GetResultTimeOut = "600";
            autoLineSysConfig.MatchBarcodeAndStepName = true;
            

            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            //添加治具
            int fixIndex = 0;
            int fixCount = 0;
            // 8 fixtures × 12 channels give 96 entries: FixID and UnitID 1–8, ChlID 1–12, and
            // Index 0–11 restarting for each fixture.
            for (int j = 0; j < 8; j++)
            {
                fixIndex = 0;
                ++fixCount;
                for (int k = 0; k < 12; k++)
                {
                    FixtureConfig fixtureConfig = new FixtureConfig();
                    fixtureConfig.DevID = (ushort)(0);
                    fixtureConfig.UnitID = (byte)(j + 1);
                    fixtureConfig.ChlID = k + 1;
                    fixtureConfig.Remark = (fixIndex + 1).ToString();
                    fixtureConfig.Index = fixIndex;
                    fixtureConfig.FixID = fixCount;
                    autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                    ++fixIndex;

                }
            }

            //保存线路配置
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "TSC432");
            #endregion

            //设置设备状态显示
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            listPlcStatus.AddRange(PlcStatus.AllTSC432Status);
            string mczPath = Common.BTS.ConfigDir() + @"\TSC432PlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, mczPath, Encoding.UTF8);
        }

        /// <summary>
        /// 设置MTW配置
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultMTWConfig(SystemSet sysSet)
        {
            #region 系统配置
            // Sets up MTW: one fixture of 56 channels laid out over four units of a single device.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.mini;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            #endregion

            #region 设置线路
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("MTW");

            autoLineSysConfig.DevType = "BTS82";

            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;

            autoLineSysConfig.DevCountEachPlc = 3;
            // PlcCount 14 and DevCountEachPlc 3 are saved but not read by the fixture loop, which
            // covers DevID 0 only.
            autoLineSysConfig.PlcCount = 14;

            autoLineSysConfig.FloorChlCount = 2;
            autoLineSysConfig.FloorCountEachFix = 28;

            autoLineSysConfig.CoolFixCount = 0;

            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.MaxProtectChlCount = 10;
            autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.HasMysql = true;
            autoLineSysConfig.MatchBarcodeAndStepName = true;

            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            //添加治具
            int fixIndex = 0;
            // fixCount is never incremented below, so every entry gets FixID 1.
            int fixCount = 1;
            for (int j = 0; j < 4; j++)
            {
                for (int k = 0; k < 16; k++)
                {
                    // The fourth unit stops after 8 channels: 16 + 16 + 16 + 8 = 56 entries, the
                    // same as FloorChlCount 2 × FloorCountEachFix 28. Index runs 0–55.
                    if (j>=3 && k>=8)
                    {
                        break;
                    }
                    FixtureConfig fixtureConfig = new FixtureConfig();
                    fixtureConfig.DevID = (ushort)(0);
                    fixtureConfig.UnitID = (byte)(j + 1);
                    fixtureConfig.ChlID = k + 1;
                    fixtureConfig.Remark = (fixIndex + 1).ToString();
                    fixtureConfig.Index = fixIndex;
                    fixtureConfig.FixID = fixCount;
                    autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                    ++fixIndex;
                }
            }


            //保存线路配置
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "MTW");
            #endregion

            //设置设备状态显示
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            listPlcStatus.AddRange(PlcStatus.AllStfStatus);
            string mczPath = Common.BTS.ConfigDir() + @"\MTWPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, mczPath, Encoding.UTF8);
        }

        /// <summary>
        /// 设置FTW配置参数
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultFTWFormConfig(SystemSet sysSet)
        {
            #region 系统配置
            // Sets up FTW: up to 27 devices, each walked as 4 units × 16 channels and cut into
            // 32-channel fixtures numbered from 1.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.mini;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            #endregion

            #region 设置线路
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("FTW");

            autoLineSysConfig.DevType = "BTS82";

            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;

            autoLineSysConfig.DevCountEachPlc = 27;
            autoLineSysConfig.PlcCount = 1;

            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 32;

            autoLineSysConfig.CoolFixCount = 2;

            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
           autoLineSysConfig.IsBarcodesDispatch = true;
            // BISInterface is set only by the two FTW methods in this file.
            autoLineSysConfig.BISInterface = MiniCellConfig.BISInterfaceType.DD;
            autoLineSysConfig.HasMysql = true;
            autoLineSysConfig.IsAddCap = true;
            autoLineSysConfig.IsAddEng = true;
            autoLineSysConfig.IsStepRetestPath = true;
            // ExportChlSelect is 16 here but 1 for FTWCap, and IsExportCoolData is set only here.
            autoLineSysConfig.ExportChlSelect = 16;
            autoLineSysConfig.IsExportCoolData = false;
            autoLineSysConfig.MaxProtectChlCount = 10;
            autoLineSysConfig.MatchBarcodeAndStepName = true;

            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            //添加治具
            int fixIndex = 0;
            int fixCount = 1;
            // PlcCount 1 × DevCountEachPlc 27 gives 27 devices of 64 positions each, at most 1,728
            // entries before RealTotalFixCount cuts the list short.
            for (int i = 0; i < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < 16; k++)
                    {
                        // fixCount starts at 1, so fixtures 1 through RealTotalFixCount are
                        // written. After that, every remaining iteration breaks immediately
                        // because fixCount stops changing.
                        if (fixCount > autoLineSysConfig.RealTotalFixCount)
                        {
                            break;
                        }

                        FixtureConfig fixtureConfig = new FixtureConfig();
                        // DevID is the zero-based device index, 0 to 26.
                        fixtureConfig.DevID = (ushort)(i);
                        fixtureConfig.UnitID = (byte)(j + 1);
                        fixtureConfig.ChlID = k + 1;
                        fixtureConfig.Remark = (fixIndex + 1).ToString();
                        fixtureConfig.Index = fixIndex;
                        fixtureConfig.FixID = fixCount;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        ++fixIndex;

                        // 32 equals FloorChlCount 1 × FloorCountEachFix 32, so each device holds
                        // two fixtures. Device 0 gives FixID 1 (units 1–2) and FixID 2 (units
                        // 3–4), and device 1 starts at FixID 3.
                        if (32 == fixIndex)
                        {
                            fixIndex = 0;
                            ++fixCount;
                        }
                    }
                }
            }
            //保存线路配置
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "FTW");

            #endregion

            //设置设备状态显示
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            listPlcStatus.AddRange(PlcStatus.AllFtwStatus);
            string mczPath = Common.BTS.ConfigDir() + @"\FTWPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, mczPath, Encoding.UTF8);
        }

        /// <summary>
        /// 设置FTWCap配置参数
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultFTWCapConfig(SystemSet sysSet)
        {
            #region 系统配置
            // Sets up FTWCap with the same fixture scheme as FTW but over 2 devices, so FixIDs
            // reach 4 at most.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.mini;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            #endregion

            #region 设置线路
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("FTWCap");

            autoLineSysConfig.DevType = "BTS82";

            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;

            autoLineSysConfig.DevCountEachPlc = 2;
            autoLineSysConfig.PlcCount = 1;

            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 32;

            autoLineSysConfig.CoolFixCount = 0;

            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.HasMysql = true;
            autoLineSysConfig.BISInterface = MiniCellConfig.BISInterfaceType.DD;
            autoLineSysConfig.IsAddCap = true;
            autoLineSysConfig.IsAddEng = true;
            autoLineSysConfig.IsStepRetestPath = true;
            autoLineSysConfig.ExportChlSelect = 1;
            autoLineSysConfig.MaxProtectChlCount = 10;
            autoLineSysConfig.MatchBarcodeAndStepName = true;

            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
            {
                autoLineSysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            //添加治具
            int fixIndex = 0;
            int fixCount = 1;
            // PlcCount 1 × DevCountEachPlc 2 gives 2 devices and 128 positions, that is four
            // 32-channel fixtures if RealTotalFixCount allows.
            for (int i = 0; i < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < 16; k++)
                    {
                        if (fixCount > autoLineSysConfig.RealTotalFixCount)
                        {
                            break;
                        }

                        FixtureConfig fixtureConfig = new FixtureConfig();
                        fixtureConfig.DevID = (ushort)(i);
                        fixtureConfig.UnitID = (byte)(j + 1);
                        fixtureConfig.ChlID = k + 1;
                        fixtureConfig.Remark = (fixIndex + 1).ToString();
                        fixtureConfig.Index = fixIndex;
                        fixtureConfig.FixID = fixCount;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        ++fixIndex;

                        if (32 == fixIndex)
                        {
                            fixIndex = 0;
                            ++fixCount;
                        }
                    }
                }
            }
            //保存线路配置
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "FTWCap");

            #endregion

            //设置设备状态显示
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            // FTWCap has its own status set and display file, separate from FTW's.
            listPlcStatus.AddRange(PlcStatus.AllFtwCapStatus);
            string mczPath = Common.BTS.ConfigDir() + @"\FTWCapPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, mczPath, Encoding.UTF8);
        }

    }
}
