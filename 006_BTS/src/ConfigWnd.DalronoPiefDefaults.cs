/*
 * Resets a SystemSet and one named AutoLineSysConfig to fixed factory defaults, with one private
 * method per station layout. Each method updates sysSet and calls SetDefaultAutoLineConfig, then
 * replaces the step-limit and step-type lists. It then loads the named line configuration,
 * overwrites its layout and option fields, rebuilds its fixture table in nested loops and saves it
 * under the same name. Last, it writes a binary list of PLC status types to a file in
 * Common.BTS.ConfigDir(). The fixture tables map each cell to a device, unit, channel, fixture ID
 * and index, and several loops hard-code per-fixture cell counts that must agree with
 * FloorChlCount x FloorCountEachFix set just before them. Loaded fields that a method does not
 * assign are saved back unchanged.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Common;
using Newtonsoft.Json;
using AutoLine;
using System.Collections.Generic;
using System.Security.Cryptography;
using Regedit;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// 设置SBD_256的标准配置
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultDALRONO_256Config(SystemSet sysSet)
        {
            // The order is: system-wide fields first, then the named AutoLineSysConfig is loaded,
            // its layout overwritten, its fixture table rebuilt and saved, and last the PLC status
            // list is written to its own file.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BIN;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);

            // Both lists are cleared after SetDefaultAutoLineConfig runs, so they end up holding
            // only the defaults added here, whatever that call left in them.
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DefaultStepType);
            // Loading first and assigning afterwards resets only the listed fields; the save at
            // the end writes back the whole object, including loaded values this method does not
            // touch.
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("DALRONO_256");
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = false;
            autoLineSysConfig.DevCountEachFixture = 2;
            autoLineSysConfig.FixCountEachPlc = 1;
            autoLineSysConfig.PlcCount = 8;
            autoLineSysConfig.FloorChlCount = 16;
            autoLineSysConfig.FloorCountEachFix = 16;
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.IsStepCustom = true;
            // Builds 8 x 16 = 128 entries. UnitID runs 1..8 from the outer loop and ChlID 1..16
            // from the inner one, while Index and Remark count straight through: unitIdx 2, Unit 5
            // gives UnitID 3, ChlID 6, Index 37 and Remark "38". DevID stays 0 and fixid is never
            // incremented, so every entry carries FixID 1.
            int cellIndex = 0;
            int fixid = 1;
            for (UInt16 unitIdx = 0; unitIdx < 8; unitIdx++)
            {
                for (byte Unit = 0; Unit < 16; Unit++)
                {
                    FixtureConfig fixtureConfig = new FixtureConfig();
                    fixtureConfig.DevID = 0;
                    fixtureConfig.UnitID = (byte)(unitIdx + 1);
                    fixtureConfig.ChlID = Unit + 1;
                    fixtureConfig.Remark = (cellIndex + 1).ToString();
                    fixtureConfig.Index = cellIndex;
                    fixtureConfig.FixID = fixid;
                    autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                    cellIndex++;
                }

            }
            // Saving under the same name passed to LoadConfig keeps the read and the write on one
            // stored configuration.
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "DALRONO_256");

            // The PLC status display list is built from the predefined set and written in binary
            // to DALRONO_256PlcDisplay.config. It is stored apart from the AutoLineSysConfig saved
            // above.
            List<PlcStatus.type> types = new List<PlcStatus.type>();
            types.AddRange(PlcStatus.AllDALRONO256Status);
            string fileName = Common.BTS.ConfigDir() + "\\DALRONO_256PlcDisplay.config";
            // SaveConfig has already run by this point, so if this write fails the line
            // configuration is still stored while the status file is not.
            Serializer.SerializeBinary<List<PlcStatus.type>>(types, fileName, Encoding.UTF8);
        }

        /// <summary>
        /// 设置PIEF144的标准配置
        /// </summary>
        private void SetDefaultPief144Config(SystemSet sysSet)
        {
            // Follows the same sequence as the 256 setup, but with a device-based layout and
            // 72-cell fixtures, which the fill loop below depends on.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BIN;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DefaultStepType);
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("PIEF144");
            autoLineSysConfig.DevType = "BTS82";
            // The layout is 1 PLC x 8 devices x 1 fixture per device. The fill loop takes its
            // device count from PlcCount x DevCountEachPlc, so it walks 8 devices.
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;
            autoLineSysConfig.DevCountEachPlc = 8;
            autoLineSysConfig.PlcCount = 1;

            // FloorChlCount x FloorCountEachFix = 2 x 36 = 72 is the per-fixture cell count that
            // the loop below hard-codes as 2 * 36.
            autoLineSysConfig.FloorChlCount = 2;
            autoLineSysConfig.FloorCountEachFix = 36;
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            // BisRequestMaxCnt and GetResultTimeOut are string fields, so their numbers are
            // written as text.
            autoLineSysConfig.BisRequestMaxCnt = "3";
            autoLineSysConfig.GetResultTimeOut = "600";
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.IsFixFormOrCap = false;
            autoLineSysConfig.IsRepeatUseBarcode = false;
            // BackupDataDirectory is forced to a fixed path on every call, unlike
            // TrayIDAndRetestPath below, which is only filled in when blank.
            autoLineSysConfig.BackupDataDirectory = "E:\\Raw-data";
            autoLineSysConfig.IsAddCap = true;
            autoLineSysConfig.IsAddEng = true;
            autoLineSysConfig.MaxProtectChlCount = 10;
            autoLineSysConfig.MatchBarcodeAndStepName = true;

            // Maps every fixture ID from 1 to RealTotalFixCount, as it stands after the
            // assignments above, to FORM_TYPE.Form. The keys are 1-based to match the FixID values
            // given to the fixture entries below. If RealTotalFixCount is zero or negative, the
            // map stays empty.
            Dictionary<int, AutoLine.AutoLine.FORM_TYPE> tempDic = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
            for (int i = 0; i < autoLineSysConfig.RealTotalFixCount; i++)
            {
                AutoLine.AutoLine.FORM_TYPE type = AutoLine.AutoLine.FORM_TYPE.Form;
                if (!tempDic.ContainsKey(i + 1))
                {
                    tempDic.Add(i + 1, type);
                }
            }
            // The new map replaces the loaded DicFixFormOrCap as a whole, so any entries loaded
            // for it are dropped.
            autoLineSysConfig.DicFixFormOrCap = tempDic;
            // Only a null, empty or whitespace path is replaced, so a path the user has set
            // survives a reset to defaults.
            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";

            // Walks 8 devices x 5 units x 16 channels = 640 slots in order and packs them into
            // 72-cell fixtures. cellIndex counts within the current fixture and wraps to 0 after
            // 72, bumping fixid, so fixtures cross unit boundaries: slot 72 (dev 0, unitIdx 4,
            // Unit 8) opens FixID 2 with DevID 0, UnitID 5, ChlID 9 and Index 0.
            int cellIndex = 0;
            int fixid = 1;
            for (UInt16 dev = 0; dev < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; dev++)
            {
                for (byte unitIdx = 0; unitIdx < 5; unitIdx++)
                {
                    for (byte Unit = 0; Unit < 16; Unit++)
                    {
                        // break leaves only the channel loop. Because fixid no longer changes,
                        // every later channel loop breaks on its first check and nothing more is
                        // added. With RealTotalFixCount 8, filling stops after 8 x 72 = 576
                        // entries; with 9 or more, the 640 slots end with fixture 9 holding 64 of
                        // its 72 cells.
                        if (fixid > autoLineSysConfig.RealTotalFixCount)
                            break;
                        FixtureConfig fixtureConfig = new FixtureConfig();
                        fixtureConfig.DevID = dev;
                        fixtureConfig.UnitID = (byte)(unitIdx + 1);
                        fixtureConfig.ChlID = Unit + 1;
                        // Remark and Index restart with each fixture, so they number cells within
                        // a fixture (1..72 and 0..71), not across the whole line.
                        fixtureConfig.Remark = (cellIndex + 1).ToString();
                        fixtureConfig.Index = cellIndex;
                        fixtureConfig.FixID = fixid;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        cellIndex++;
                        // The 72 here must match FloorChlCount x FloorCountEachFix set above. If
                        // either field changes without this constant, the FixID boundaries and the
                        // configured fixture size disagree.
                        if (2 * 36 == cellIndex)
                        {
                            cellIndex = 0;
                            fixid++;
                        }
                    }
                }
            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "PIEF144");

            List<PlcStatus.type> types = new List<PlcStatus.type>();
            types.AddRange(PlcStatus.AllPIEF2_6_MESStatus);
            string fileName = Common.BTS.ConfigDir() + "\\PIEF144PlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(types, fileName, Encoding.UTF8);
        }

        /// <summary>
        /// 设置SBD64的标准配置
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultDALRONO64Config(SystemSet sysSet)
        {
            // Loads and saves the configuration named "DALRONO_SCM197" and writes its status file
            // under that name. The layout is 2 PLCs x 1 device x 2 fixtures per device, each
            // fixture holding 2 x 16 = 32 cells.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BIN;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DefaultStepType);
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("DALRONO_SCM197");
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 2;
            autoLineSysConfig.DevCountEachPlc = 1;
            autoLineSysConfig.PlcCount = 2;

            autoLineSysConfig.FloorChlCount = 2;
            autoLineSysConfig.FloorCountEachFix = 16;
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.BisRequestMaxCnt = "3";
            autoLineSysConfig.GetResultTimeOut = "600";
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.IsFixFormOrCap = false;
            autoLineSysConfig.IsRepeatUseBarcode = false;
            autoLineSysConfig.BackupDataDirectory = "E:\\Raw-data";
            autoLineSysConfig.IsAddCap = true;
            autoLineSysConfig.IsAddEng = true;
            autoLineSysConfig.MaxProtectChlCount = 10;
            autoLineSysConfig.MatchBarcodeAndStepName = true;

            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";

            // 2 devices x 4 units x 16 channels give 128 slots. With 32 cells per fixture, each
            // fixture is exactly two whole units of one device: FixID 1 is device 0 units 1-2,
            // FixID 2 is device 0 units 3-4, FixID 3 is device 1 units 1-2, and FixID 4 is device
            // 1 units 3-4.
            int cellIndex = 0;
            int fixid = 1;
            for (UInt16 dev = 0; dev < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; dev++)
            {
                for (byte unitIdx = 0; unitIdx < 4; unitIdx++)
                {
                    for (byte Unit = 0; Unit < 16; Unit++)
                    {
                        // The guard stops filling once fixid passes RealTotalFixCount. After the
                        // 128th slot fixid is 5, so the guard only cuts the table short when
                        // RealTotalFixCount is below 4; for example, 3 stops after 96 entries.
                        if (fixid > autoLineSysConfig.RealTotalFixCount)
                            break;
                        FixtureConfig fixtureConfig = new FixtureConfig();
                        fixtureConfig.DevID = dev;
                        fixtureConfig.UnitID = (byte)(unitIdx + 1);
                        fixtureConfig.ChlID = Unit + 1;
                        fixtureConfig.Remark = (cellIndex + 1).ToString();
                        fixtureConfig.Index = cellIndex;
                        fixtureConfig.FixID = fixid;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        cellIndex++;
                        // The 32 must equal FloorChlCount x FloorCountEachFix (2 x 16) set above
                        // for the fixture IDs to line up with the configured size.
                        if (2 * 16 == cellIndex)
                        {
                            cellIndex = 0;
                            fixid++;
                        }
                    }
                }
            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "DALRONO_SCM197");

            List<PlcStatus.type> types = new List<PlcStatus.type>();
            types.AddRange(PlcStatus.AllDALRONO_SCM197_Status);
            string fileName = Common.BTS.ConfigDir() + "\\DALRONO_SCM197PlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(types, fileName, Encoding.UTF8);
        }

        /// <summary>
        /// 设置SBD_Shorting的标准配置
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultDALRONO_ShortingConfig(SystemSet sysSet)
        {
            // Follows the same sequence with 1 PLC x 2 devices x 3 fixtures per device and 2 x 8 =
            // 16 cells per fixture. IsBarcodeCustom is false here, while every other setup here
            // sets it true; IsStepCustom and HasMysql are also set false.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BIN;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DefaultStepType);
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("DALRONO_Shorting");
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 3;
            autoLineSysConfig.DevCountEachPlc = 2;
            autoLineSysConfig.PlcCount = 1;

            autoLineSysConfig.FloorChlCount = 2;
            autoLineSysConfig.FloorCountEachFix = 8;
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = false;
            autoLineSysConfig.BisRequestMaxCnt = "3";
            autoLineSysConfig.GetResultTimeOut = "600";
            autoLineSysConfig.IsBarcodeCustom = false;
            autoLineSysConfig.IsFixFormOrCap = false;
            autoLineSysConfig.IsRepeatUseBarcode = false;
            autoLineSysConfig.BackupDataDirectory = "E:\\Raw-data";
            autoLineSysConfig.IsAddCap = true;
            autoLineSysConfig.IsAddEng = true;
            autoLineSysConfig.MaxProtectChlCount = 10;
            autoLineSysConfig.MatchBarcodeAndStepName = true;
            autoLineSysConfig.HasMysql = false;

            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";

            // A unit has 16 channels and a fixture holds 16 cells, so each fixture is one whole
            // unit and FixID = dev x 3 + unitIdx + 1. For example, device 1 with unitIdx 2 gives
            // FixID 6, with ChlID 1..16 and Index 0..15.
            int cellIndex = 0;
            int fixid = 1;
            for (UInt16 dev = 0; dev < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; dev++)
            {
                for (byte unitIdx = 0; unitIdx < 3; unitIdx++)
                {
                    for (byte Unit = 0; Unit < 16; Unit++)
                    {
                        // If RealTotalFixCount is below 6, filling stops after that many whole
                        // units; for example, 4 leaves device 1 with entries for its first unit
                        // only.
                        if (fixid > autoLineSysConfig.RealTotalFixCount)
                            break;
                        FixtureConfig fixtureConfig = new FixtureConfig();
                        fixtureConfig.DevID = dev;
                        fixtureConfig.UnitID = (byte)(unitIdx + 1);
                        fixtureConfig.ChlID = Unit + 1;
                        fixtureConfig.Remark = (cellIndex + 1).ToString();
                        fixtureConfig.Index = cellIndex;
                        fixtureConfig.FixID = fixid;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        cellIndex++;
                        // A fixture holds 2 * 8 = 16 cells. Two devices * 3 units * 16 channels
                        // give at most 96 slots, or six fixtures of 16.
                        if (2 * 8 == cellIndex)
                        {
                            cellIndex = 0;
                            fixid++;
                        }
                    }
                }
            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "DALRONO_Shorting");

            List<PlcStatus.type> types = new List<PlcStatus.type>();
            types.AddRange(PlcStatus.AllDALRONO_Shorting_Status);
            string fileName = Common.BTS.ConfigDir() + "\\DALRONO_ShortingPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(types, fileName, Encoding.UTF8);
        }


        /// <summary>
        /// 设置SZHX的标准配置
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultSZHXConfig(SystemSet sysSet)
        {
            // Unlike the DALRONO and PIEF setups, SplitChlCount and ChlCountEachRow are not
            // assigned here, and the step types come from DisplayStepTypeMiniCell352 instead of
            // DefaultStepType.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BIN;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("SZHX");
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = false;
            autoLineSysConfig.DevCountEachFixture = 8;
            autoLineSysConfig.FixCountEachPlc = 2;
            autoLineSysConfig.PlcCount = 1;

            autoLineSysConfig.FloorChlCount = 4;
            autoLineSysConfig.FloorCountEachFix = 1;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsBarcodeCustom = true;

            autoLineSysConfig.IsExportCoolData = false;
            autoLineSysConfig.MatchBarcodeAndStepName = true;
            // Builds 8 devices x 1 unit x 4 channels = 32 entries, with Index and Remark running
            // straight through. DevID is dev + 1 (1..8), not 0-based, and no FixID is assigned, so
            // entries keep the FixtureConfig default. For example, dev 5, Unit 2 gives DevID 6,
            // ChlID 3, Index 22 and Remark "23".
            int cellIndex = 0;

            for (UInt16 dev = 0; dev < 8; dev++)
            {
                for (byte unitIdx = 0; unitIdx < 1; unitIdx++)
                {
                    for (byte Unit = 0; Unit < 4; Unit++)
                    {
                        if (cellIndex >= 440)
                            break;
                        FixtureConfig fixtureConfig = new FixtureConfig();
                        fixtureConfig.DevID = (UInt16)(dev + 1);
                        fixtureConfig.UnitID = (byte)(unitIdx + 1);
                        fixtureConfig.ChlID = Unit + 1;
                        fixtureConfig.Remark = (cellIndex + 1).ToString();
                        fixtureConfig.Index = cellIndex;

                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        cellIndex++;
                    }
                }
            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "SZHX");
            List<PlcStatus.type> types = new List<PlcStatus.type>();
            types.AddRange(PlcStatus.AllM2AuStatus);
            string fileName = Common.BTS.ConfigDir() + "\\SZHXPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(types, fileName, Encoding.UTF8);
        }

        /// <summary>
        /// WH_LT_Auto
        /// </summary>
        private void SetDefaultWH_LT_AutoConfig(SystemSet sysSet)
        {
            // BarcodeFileTypee is not assigned in this setup, unlike the others, so sysSet keeps
            // whatever value it has after SetDefaultAutoLineConfig.
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("WH_LT_Auto");
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = false;
            autoLineSysConfig.FixCountEachDev = 1;
            autoLineSysConfig.DevCountEachPlc = 10;
            autoLineSysConfig.PlcCount = 1;
            // FloorChlCount 2 x FloorCountEachFix 1 gives the 2-cell fixture that the loop below
            // fills.
            autoLineSysConfig.FloorChlCount = 2;//unit
            autoLineSysConfig.FloorCountEachFix = 1;//单个unit
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.IsExportCoolData = false;
            autoLineSysConfig.MatchBarcodeAndStepName = true;

            // Every barcode and step source flag listed here is switched off and bIsBTSjudgeBar is
            // switched on; source flags not named here keep their loaded values.
            autoLineSysConfig.IsBarcodesDispatch = false;
            autoLineSysConfig.IsBarcodesMes = false;
            autoLineSysConfig.IsBarcodeFTS = false;
            autoLineSysConfig.IsStepBIS = false;
            autoLineSysConfig.IsStepMES = false;
            autoLineSysConfig.IsStepIFactory = false;
            autoLineSysConfig.IsStepFTS = false;
            autoLineSysConfig.IsCsvStepConvert = false;
            autoLineSysConfig.IsStepWCF = false;

            autoLineSysConfig.bIsBTSjudgeBar = true;
            // Builds only 2 entries, both DevID 0, UnitID 1 and FixID 1, with ChlID 1 and 2, Index
            // 0 and 1, and Remark "1" and "2".
            int cellIndex = 0;
            int fixid = 1;
            for (UInt16 Unit = 0; Unit < 2; Unit++)
            {
                FixtureConfig fixtureConfig = new FixtureConfig();
                fixtureConfig.DevID = 0;
                fixtureConfig.UnitID = 1;
                fixtureConfig.ChlID = Unit + 1;
                fixtureConfig.Remark = (cellIndex + 1).ToString();
                fixtureConfig.Index = cellIndex;
                fixtureConfig.FixID = fixid;

                autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                cellIndex++;

            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "WH_LT_Auto");
            List<PlcStatus.type> types = new List<PlcStatus.type>();
            types.AddRange(PlcStatus.AllWH_LT_AutoStatus);
            string fileName = Common.BTS.ConfigDir() + "\\WH_LT_AutoPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(types, fileName, Encoding.UTF8);
        }


        /// <summary>
        /// DZDS_DCIR-分容
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultDZDS_DCIRConfig(SystemSet sysSet)
        {
            // Uses the same single-fixture pattern as WH_LT_Auto, but with 1 x 16 cells on one
            // device of one PLC.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BIN;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("DZDS_DCIR");
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;
            autoLineSysConfig.DevCountEachPlc = 1;
            autoLineSysConfig.PlcCount = 1;

            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 16;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsBarcodeCustom = true;

            autoLineSysConfig.IsExportCoolData = false;
            autoLineSysConfig.MatchBarcodeAndStepName = true;

            // Builds 16 entries, all on DevID 0, UnitID 1 and FixID 1, with ChlID 1..16, Index
            // 0..15 and Remark "1".."16".
            int cellIndex = 0;
            int fixid = 1;
            for (UInt16 Unit = 0; Unit < 16; Unit++)
            {
                FixtureConfig fixtureConfig = new FixtureConfig();
                fixtureConfig.DevID = 0;
                fixtureConfig.UnitID = 1;
                fixtureConfig.ChlID = Unit + 1;
                fixtureConfig.Remark = (cellIndex + 1).ToString();
                fixtureConfig.Index = cellIndex;
                fixtureConfig.FixID = fixid;

                autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                cellIndex++;

            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "DZDS_DCIR");
            List<PlcStatus.type> types = new List<PlcStatus.type>();
            types.AddRange(PlcStatus.AllDZDS_DCIR_Status);
            string fileName = Common.BTS.ConfigDir() + "\\DZDS_DCIRPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(types, fileName, Encoding.UTF8);
        }

        /// <summary>
        /// HZ_SX-分容|化成|BMS
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultHZ_SXConfig(SystemSet sysSet)
        {
            // DevCountEachPlc is 4 here, while the loop below builds entries only for device 0,
            // unit 1, channels 1..16, all with FixID 1.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BIN;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("HZ_SX");
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;
            autoLineSysConfig.DevCountEachPlc = 4;
            autoLineSysConfig.PlcCount = 1;

            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 16;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsBarcodeCustom = true;

            autoLineSysConfig.IsExportCoolData = false;
            autoLineSysConfig.MatchBarcodeAndStepName = true;
            int cellIndex = 0;
            int fixid = 1;
            for (UInt16 Unit = 0; Unit < 16; Unit++)
            {
                FixtureConfig fixtureConfig = new FixtureConfig();
                fixtureConfig.DevID = 0;
                fixtureConfig.UnitID = 1;
                fixtureConfig.ChlID = Unit + 1;
                fixtureConfig.Remark = (cellIndex + 1).ToString();
                fixtureConfig.Index = cellIndex;
                fixtureConfig.FixID = fixid;

                autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                cellIndex++;

            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "HZ_SX");
            List<PlcStatus.type> types = new List<PlcStatus.type>();
            types.AddRange(PlcStatus.AllHZSX_Status);
            string fileName = Common.BTS.ConfigDir() + "\\HZ_SXPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(types, fileName, Encoding.UTF8);
        }



        /// <summary>
        /// DZDS_Cap 非接格式化测容量
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultDZDS_CapConfig(SystemSet sysSet)
        {
            // Differs from the DZDS_DCIR setup only in FixCountEachDev (2 instead of 1), the
            // configuration name and the status file name. The fixture table is the same 16
            // channels on DevID 0, UnitID 1, FixID 1.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BIN;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("DZDS_Cap");
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 2;
            autoLineSysConfig.DevCountEachPlc = 1;
            autoLineSysConfig.PlcCount = 1;

            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 16;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsBarcodeCustom = true;

            autoLineSysConfig.IsExportCoolData = false;
            autoLineSysConfig.MatchBarcodeAndStepName = true;
            int cellIndex = 0;
            int fixid = 1;
            for (UInt16 Unit = 0; Unit < 16; Unit++)
            {
                FixtureConfig fixtureConfig = new FixtureConfig();
                fixtureConfig.DevID = 0;
                fixtureConfig.UnitID = 1;
                fixtureConfig.ChlID = Unit + 1;
                fixtureConfig.Remark = (cellIndex + 1).ToString();
                fixtureConfig.Index = cellIndex;
                fixtureConfig.FixID = fixid;

                autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                cellIndex++;

            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, "DZDS_Cap");
            List<PlcStatus.type> types = new List<PlcStatus.type>();
            types.AddRange(PlcStatus.AllDZDS_DCIR_Status);//格式化测容全步骤
            string fileName = Common.BTS.ConfigDir() + "\\DZDS_CapPlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(types, fileName, Encoding.UTF8);
        }

        /// <summary>
        ///  超薄极片高速老化
        /// </summary>
        /// <param name="sysSet"></param>
        private void SetDefaultAWLTConfig(SystemSet sysSet, SystemSet.StartMode startMode)
        {
            // startMode picks the configuration name, the AdvancedType written to
            // PrtWhenSingleStartt and the cells per fixture. AWLT_Form gives "AWLT_Form", 倒极片老化模式
            // and 80; AWLT_Cap gives "AWLT_Cap", 老化柜容量测试模式 and 40; any other mode keeps "AWLT",
            // 正常使用状态 and 0.
            string configName = "AWLT";
            SystemSet.AdvancedType AdancedType = SystemSet.AdvancedType.正常使用状态;
            int chlcount = 0;
            if (startMode == SystemSet.StartMode.AWLT_Form)
            {
                configName = "AWLT_Form";//给集柜倒极片老化场合使用
                AdancedType = SystemSet.AdvancedType.倒极片老化模式;
                chlcount = 80;
            }
            else if (startMode == SystemSet.StartMode.AWLT_Cap)
            {
                configName = "AWLT_Cap";
                AdancedType = SystemSet.AdvancedType.老化柜容量测试模式;
                chlcount = 40;
            }

            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BIN;
            // The fill loop below reads sysSet.ChlCountEachRow into chlEachRow, so this 8 must be
            // in place before it runs; it decides how many channels go to one unit.
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            sysSet.PrtWhenSingleStartt = AdancedType;
            sysSet.AllowAtlPrtInSingleStep = true;
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(configName);
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;
            autoLineSysConfig.DevCountEachPlc = 2;
            autoLineSysConfig.PlcCount = 1;

            autoLineSysConfig.FloorChlCount = 1;//unit
            // With the default mode chlcount is 0, so ALLCHLPERFIX below is 0. No fixture entries
            // are built, and the division by chlEachUnit is never reached.
            autoLineSysConfig.FloorCountEachFix = chlcount;//单个unit
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsBarcodeCustom = true;

            autoLineSysConfig.IsExportCoolData = false;
            autoLineSysConfig.MatchBarcodeAndStepName = true;

            autoLineSysConfig.LastZwjFixCount = 0;
            // Uses a different default tray path from the PIEF and DALRONO setups, and as there,
            // only a blank value is replaced.
            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\DataFiles\\ScanBarcode";
            // FixCountEachPlc is not assigned in this method, so the number of fixtures built per
            // PLC is whatever the loaded configuration reports. indexFix counts fixtures from 1
            // across all PLCs and becomes each entry's FixID.
            int indexFix = 0;
            for (int plc = 0; plc < autoLineSysConfig.PlcCount; plc++)
            {
                for (int fix = 0; fix < autoLineSysConfig.FixCountEachPlc; fix++)
                {
                    indexFix++;
                    // Every fixture gets the same cell pattern with Index restarting at 0; only
                    // FixID tells the fixtures apart.
                    int ALLCHLPERFIX = autoLineSysConfig.FloorChlCount * autoLineSysConfig.FloorCountEachFix;
                    int chlEachUnit = autoLineSysConfig.FloorCountEachFix;
                    int chlEachRow = sysSet.ChlCountEachRow;
                    // With FloorChlCount 1, chlEachUnit equals ALLCHLPERFIX, so cellIndex /
                    // chlEachUnit is always 0 and DevID is 0. UnitID and ChlID split the cells
                    // into rows of chlEachRow (8). For AWLT_Form's 80 cells, cellIndex 37 gives
                    // UnitID 37 / 8 + 1 = 5 and ChlID 37 % 8 + 1 = 6, so the cells span units
                    // 1..10; AWLT_Cap's 40 cells span units 1..5.
                    for (int cellIndex = 0; cellIndex < ALLCHLPERFIX; cellIndex++)
                    {
                        FixtureConfig fixtureConfig = new FixtureConfig();
                        fixtureConfig.DevID = (ushort)(cellIndex / chlEachUnit);
                        fixtureConfig.UnitID = (byte)((((cellIndex % chlEachUnit)) / chlEachRow) + 1);
                        fixtureConfig.ChlID = (cellIndex % chlEachRow) + 1;
                        fixtureConfig.Remark = (cellIndex + 1).ToString();
                        fixtureConfig.Index = cellIndex;
                        fixtureConfig.FixID = indexFix;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                    }
                }
            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, configName);
            List<PlcStatus.type> types = new List<PlcStatus.type>();
            types.AddRange(PlcStatus.AWLTStatus);
            // The status file is named after configName with a plain .config ending (for example
            // AWLT_Cap.config), not the PlcDisplay.config pattern of the setups above. It holds
            // AWLTStatus whatever the mode.
            string fileName = Common.BTS.ConfigDir() + "\\" + configName + ".config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(types, fileName, Encoding.UTF8);
        }
        /// <summary>
        /// Repeats the AWLT steps with the choice fixed: name "XASF", 正常使用状态 and 48 cells per
        /// fixture, so the fill loop always builds entries. The status list is AllMLStatus, written
        /// to XASF.config.
        /// </summary>
        private void SetDefaultXASFConfig(SystemSet sysSet)
        {
            string configName = "XASF";
            SystemSet.AdvancedType AdancedType = SystemSet.AdvancedType.正常使用状态;
            int chlcount = 48;


            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BIN;
            sysSet.SplitChlCount = 8;
            // As in the AWLT setup, this row width must be set before the fill loop reads it as
            // chlEachRow.
            sysSet.ChlCountEachRow = 8;
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            sysSet.PrtWhenSingleStartt = AdancedType;
            sysSet.AllowAtlPrtInSingleStep = true;
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(configName);
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;
            autoLineSysConfig.DevCountEachPlc = 2;
            autoLineSysConfig.PlcCount = 1;

            autoLineSysConfig.FloorChlCount = 1;//unit
            autoLineSysConfig.FloorCountEachFix = chlcount;//单个unit
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsBarcodeCustom = true;

            autoLineSysConfig.IsExportCoolData = false;
            autoLineSysConfig.MatchBarcodeAndStepName = true;

            autoLineSysConfig.LastZwjFixCount = 0;
            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\DataFiles\\ScanBarcode";
            int indexFix = 0;
            // FixCountEachPlc is not set here either, so the fixture count per PLC comes from the
            // loaded object, with indexFix supplying FixIDs from 1.
            for (int plc = 0; plc < autoLineSysConfig.PlcCount; plc++)
            {
                for (int fix = 0; fix < autoLineSysConfig.FixCountEachPlc; fix++)
                {
                    indexFix++;
                    int ALLCHLPERFIX = autoLineSysConfig.FloorChlCount * autoLineSysConfig.FloorCountEachFix;
                    int chlEachUnit = autoLineSysConfig.FloorCountEachFix;
                    int chlEachRow = sysSet.ChlCountEachRow;
                    // With 48 cells and rows of 8, the entries span UnitID 1..6 on DevID 0; for
                    // example, cellIndex 47 gives UnitID 6, ChlID 8, Index 47 and Remark "48".
                    for (int cellIndex = 0; cellIndex < ALLCHLPERFIX; cellIndex++)
                    {
                        FixtureConfig fixtureConfig = new FixtureConfig();
                        fixtureConfig.DevID = (ushort)(cellIndex / chlEachUnit);
                        fixtureConfig.UnitID = (byte)((((cellIndex % chlEachUnit)) / chlEachRow) + 1);
                        fixtureConfig.ChlID = (cellIndex % chlEachRow) + 1;
                        fixtureConfig.Remark = (cellIndex + 1).ToString();
                        fixtureConfig.Index = cellIndex;
                        fixtureConfig.FixID = indexFix;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                    }
                }
            }
            AutoLineSysConfig.SaveConfig(autoLineSysConfig, configName);
            List<PlcStatus.type> types = new List<PlcStatus.type>();
            types.AddRange(PlcStatus.AllMLStatus);
            string fileName = Common.BTS.ConfigDir() + "\\" + configName + ".config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(types, fileName, Encoding.UTF8);
        }
    }
}
