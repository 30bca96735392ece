/*
 * Holds the per-mode default profiles and the start mode checkbox coloring. Each default method
 * resets fields on the SystemSet it is given, then calls SetDefaultAutoLineConfig or
 * SetDefaultNormalConfig. The three auto-line profiles then load an AutoLineSysConfig by profile
 * name and overwrite its line layout. They rebuild its fixture channel list from that layout and
 * save it back under the same name. Last, they binary-serialize a PLC status list to a display
 * config file in the BTS config directory. SetModeCheckBoxColor is used by InitStartMode to tag
 * and tint checkboxes by mode family.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace BTS
{
    partial class ConfigWnd
    {
        #region 默认配置

        /// <summary>
        /// isForm selects between two variants that differ only in the profile name used for load,
        /// save and the display file, and in the print-when-single-start setting.
        /// </summary>
        void SetDefaultELTENOShellConfig(Common.SystemSet sysSet, bool isForm = true)
        {
            // This name is both the key for LoadConfig and SaveConfig and the prefix of the
            // display file name, so both variants keep separate files.
            string DefaultDplDbName = isForm ? "ELTENO_Shell" : "ELTENO_Shell_Cap";

            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.ELTENO_Shell;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;//上面那个字段修改后，下面那个字段要记得修改
            sysSet.PrtWhenSingleStartt = isForm ? Common.SystemSet.AdvancedType.BelvaRix : Common.SystemSet.AdvancedType.UseAutoLineStart;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;

            // The lists are cleared before adding, so applying the defaults again does not
            // duplicate entries.
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(Common.SysStepLimit.type.PackCode);
            sysSet.ListMustSetSingleStep.Add(Common.SysStepLimit.type.CellCode);
            sysSet.ListMustSetSingleStep.Add(Common.SysStepLimit.type.BoxCode);

            // Called after the SystemSet fields above and before the step limit and step type
            // lists are replaced. Any overlapping values it sets can still be overwritten by the
            // lines that follow.
            SetDefaultAutoLineConfig(sysSet);

            // The step limit and display step type lists are replaced in full with the MiniCell352
            // sets.
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);

            #region 设置
            // Loading first keeps the stored values of fields this method does not touch.
            // DplDbName and TrayIDAndRetestPath below are only filled when blank.
            AutoLine.AutoLineSysConfig autoLineConfig = AutoLine.AutoLineSysConfig.LoadConfig(DefaultDplDbName);

            //设备名称
            autoLineConfig.DevType = "BTS82";

            //一针一阵
            autoLineConfig.OneZwjSomeFix = true;

            //每台设备阵地数
            autoLineConfig.FixCountEachDev = 1;
            //每个PLC控制设备数
            autoLineConfig.DevCountEachPlc = 1;
            //设备数
            autoLineConfig.PlcCount = 5;
            //阵地通道层数
            autoLineConfig.FloorChlCount = 1;
            //阵地通道数
            autoLineConfig.FloorCountEachFix = 32;
            //风冷阵地数
            autoLineConfig.CoolFixCount = 0;
            // The fixture list is emptied so the loops below regenerate it from scratch instead of
            // appending to a saved list.
            autoLineConfig.ListFixtureConfig.Clear();

            autoLineConfig.IsStepCustom = true;
            autoLineConfig.IsStepMES = false;
            autoLineConfig.IsBarcodeCustom = true;
            autoLineConfig.IsBarcodesMes = false;
            autoLineConfig.BarcodeCntDetect = false;
            autoLineConfig.HasMysql = false;

            autoLineConfig.DevCountEachLibrary = 0;
            autoLineConfig.FixCountEachLibrary = 0;
            autoLineConfig.IsStepFTS = false;
            autoLineConfig.IsBarcodeFTS = false;

            autoLineConfig.LastZwjFixCount = 0;

            // An existing non-blank database name or scan path is kept; only empty or whitespace
            // values get the defaults.
            if (string.IsNullOrWhiteSpace(autoLineConfig.DplDbName))
            {
                autoLineConfig.DplDbName = DefaultDplDbName;
            }

            if (string.IsNullOrWhiteSpace(autoLineConfig.TrayIDAndRetestPath))
            {
                autoLineConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            // FixID counts fixtures from 1 across all PLCs. The channel Index restarts at 0 for
            // each fixture, so Index is unique only within one FixID.
            int FixID = 0;
            for (int PlcID = 0; PlcID < autoLineConfig.PlcCount; PlcID++)
            {
                // The inner loop runs FixCountEachPlc times per PLC; each pass creates one fixture
                // with FloorChlCount × FloorCountEachFix channels, here 1 × 32 = 32.
                for (int FixID_mod = 0; FixID_mod < autoLineConfig.FixCountEachPlc; FixID_mod++)
                {
                    FixID = FixID + 1;
                    int ChlTotal = autoLineConfig.FloorChlCount * autoLineConfig.FloorCountEachFix;
                    for (int i = 0; i < ChlTotal; i++)
                    {
                        AutoLine.FixtureConfig f = new AutoLine.FixtureConfig();

                        // This maps a channel index to device, unit and channel: devices hold 32
                        // channels, units 16, and DevID is zero-based. For example, i=20 gives
                        // DevID 0, UnitID (20/16)+1 = 2, ChlID (20%16)+1 = 5 and Remark "21".
                        f.DevID = (ushort)(i / 32);
                        f.UnitID = (byte)(((i % 32) / 16) + 1);
                        f.ChlID = (i % 16) + 1;
                        f.Remark = (i + 1).ToString();
                        f.Index = i;
                        f.FixID = FixID;

                        autoLineConfig.ListFixtureConfig.Add(f);
                    }
                }
            }

            // Saving happens only after the fixture list is fully rebuilt, so the stored file
            // holds the complete channel map.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineConfig, DefaultDplDbName);

            List<Common.PlcStatus.type> lstType = new List<Common.PlcStatus.type>();
            lstType.AddRange(Common.PlcStatus.AllELTENOShellStatus);

            // The display file is named after the profile, for example
            // ELTENO_ShellPlcDisplay.config.
            string fileName = Common.BTS.ConfigDir() + @"\" + DefaultDplDbName + "PlcDisplay.config";

            Common.Serializer.SerializeBinary(lstType, fileName, Encoding.UTF8);
            #endregion
        }

        /// <summary>
        /// Applies the same SystemSet defaults as the Shell profile with isForm true. The line is
        /// one PLC with 80 channels per fixture, stored under the fixed profile name ELTENO_Soft.
        /// </summary>
        void SetDefaultELTENOSoftConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.ELTENO_Shell;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = Common.SystemSet.AdvancedType.BelvaRix;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;

            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(Common.SysStepLimit.type.PackCode);
            sysSet.ListMustSetSingleStep.Add(Common.SysStepLimit.type.CellCode);
            sysSet.ListMustSetSingleStep.Add(Common.SysStepLimit.type.BoxCode);

            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);

            #region 设置
            // Uses the literal profile name, which must match the SaveConfig call and the default
            // DplDbName below.
            AutoLine.AutoLineSysConfig autoLineConfig = AutoLine.AutoLineSysConfig.LoadConfig("ELTENO_Soft");

            //设备名称
            autoLineConfig.DevType = "BTS82";

            //一针一阵
            autoLineConfig.OneZwjSomeFix = true;

            //每台设备阵地数
            autoLineConfig.FixCountEachDev = 1;
            //每个PLC控制设备数
            autoLineConfig.DevCountEachPlc = 1;
            //设备数
            autoLineConfig.PlcCount = 1;
            //阵地通道层数
            autoLineConfig.FloorChlCount = 1;
            //阵地通道数
            autoLineConfig.FloorCountEachFix = 80;
            //风冷阵地数
            autoLineConfig.CoolFixCount = 0;
            autoLineConfig.ListFixtureConfig.Clear();

            autoLineConfig.IsStepCustom = true;
            autoLineConfig.IsStepMES = false;
            autoLineConfig.IsBarcodeCustom = true;
            autoLineConfig.IsBarcodesMes = false;
            autoLineConfig.BarcodeCntDetect = false;
            autoLineConfig.HasMysql = false;

            autoLineConfig.DevCountEachLibrary = 0;
            autoLineConfig.FixCountEachLibrary = 0;
            autoLineConfig.IsStepFTS = false;
            autoLineConfig.IsBarcodeFTS = false;

            if (string.IsNullOrWhiteSpace(autoLineConfig.DplDbName))
            {
                autoLineConfig.DplDbName = "ELTENO_Soft";
            }

            if (string.IsNullOrWhiteSpace(autoLineConfig.TrayIDAndRetestPath))
            {
                autoLineConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int FixID = 0;
            for (int PlcID = 0; PlcID < autoLineConfig.PlcCount; PlcID++)
            {
                for (int FixID_mod = 0; FixID_mod < autoLineConfig.FixCountEachPlc; FixID_mod++)
                {
                    FixID = FixID + 1;
                    int ChlTotal = autoLineConfig.FloorChlCount * autoLineConfig.FloorCountEachFix;
                    for (int i = 0; i < ChlTotal; i++)
                    {
                        AutoLine.FixtureConfig f = new AutoLine.FixtureConfig();

                        // Devices hold 80 channels and units 16, so one fixture spans UnitID 1 to
                        // 5. For example, i=37 gives DevID 0, UnitID (37/16)+1 = 3 and ChlID
                        // (37%16)+1 = 6.
                        f.DevID = (ushort)(i / 80);
                        f.UnitID = (byte)(((i % 80) / 16) + 1);
                        f.ChlID = (i % 16) + 1;
                        f.Remark = (i + 1).ToString();
                        f.Index = i;
                        f.FixID = FixID;

                        autoLineConfig.ListFixtureConfig.Add(f);
                    }
                }
            }

            // Saved under the same name used for LoadConfig above.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineConfig, "ELTENO_Soft");

            List<Common.PlcStatus.type> lstType = new List<Common.PlcStatus.type>();
            lstType.AddRange(Common.PlcStatus.AllM2AuStatus);

            string fileName = Common.BTS.ConfigDir() + @"\ELTENO_SoftPlcDisplay.config";

            Common.Serializer.SerializeBinary(lstType, fileName, Encoding.UTF8);
            #endregion
        }

        /// <summary>
        /// Uses 8 channels per row and leaves PrtWhenSingleStartt unchanged. The line is laid out
        /// as one PLC controlling 16 devices, with 32 channels per fixture.
        /// </summary>
        void SetDefaultNORNENIASortingConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.ELTENO_Shell;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;


            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(Common.SysStepLimit.type.PackCode);
            sysSet.ListMustSetSingleStep.Add(Common.SysStepLimit.type.CellCode);
            sysSet.ListMustSetSingleStep.Add(Common.SysStepLimit.type.BoxCode);

            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);

            #region 设置
            // Loaded and saved under the NORNENIA_Sorting profile name, while the display file
            // below uses a different prefix.
            AutoLine.AutoLineSysConfig autoLineConfig = AutoLine.AutoLineSysConfig.LoadConfig("NORNENIA_Sorting");

            //设备名称
            autoLineConfig.DevType = "BTS82";

            //一针一阵
            autoLineConfig.OneZwjSomeFix = false;

            //每台设备阵地数
            autoLineConfig.FixCountEachDev = 1;
            //每个PLC控制设备数
            autoLineConfig.DevCountEachPlc = 16;
            //设备数
            autoLineConfig.PlcCount = 1;
            //阵地通道层数
            autoLineConfig.FloorChlCount = 1;
            //阵地通道数
            autoLineConfig.FloorCountEachFix = 32;
            //风冷阵地数
            autoLineConfig.CoolFixCount = 0;
            autoLineConfig.ListFixtureConfig.Clear();

            autoLineConfig.IsStepCustom = true;
            autoLineConfig.IsStepMES = false;
            autoLineConfig.IsBarcodeCustom = true;
            autoLineConfig.IsBarcodesMes = false;
            autoLineConfig.BarcodeCntDetect = false;
            autoLineConfig.HasMysql = false;

            autoLineConfig.DevCountEachLibrary = 0;
            autoLineConfig.FixCountEachLibrary = 0;
            autoLineConfig.IsStepFTS = false;
            autoLineConfig.IsBarcodeFTS = false;

            if (string.IsNullOrWhiteSpace(autoLineConfig.DplDbName))
            {
                autoLineConfig.DplDbName = "NORNENIA_Sorting";
            }

            if (string.IsNullOrWhiteSpace(autoLineConfig.TrayIDAndRetestPath))
            {
                autoLineConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int FixID = 0;
            for (int PlcID = 0; PlcID < autoLineConfig.PlcCount; PlcID++)
            {
                for (int FixID_mod = 0; FixID_mod < autoLineConfig.FixCountEachPlc; FixID_mod++)
                {
                    FixID = FixID + 1;
                    int ChlTotal = autoLineConfig.FloorChlCount * autoLineConfig.FloorCountEachFix;
                    for (int i = 0; i < ChlTotal; i++)
                    {
                        AutoLine.FixtureConfig f = new AutoLine.FixtureConfig();

                        // Unlike the two profiles above, DevID is one-based and the unit size
                        // comes from sysSet.ChlCountEachRow at this point. With 32 channels and 8
                        // per row, i=19 gives DevID 1, UnitID (19/8)+1 = 3 and ChlID (19%8)+1 = 4.
                        f.DevID = (ushort)((i / autoLineConfig.FloorCountEachFix) + 1);
                        // A ChlCountEachRow of zero here would throw DivideByZeroException.
                        f.UnitID = (byte)(((i % autoLineConfig.FloorCountEachFix) / sysSet.ChlCountEachRow) + 1);
                        f.ChlID = (i % sysSet.ChlCountEachRow) + 1;
                        f.Remark = (i + 1).ToString();
                        f.Index = i;
                        f.FixID = FixID;

                        autoLineConfig.ListFixtureConfig.Add(f);
                    }
                }
            }

            // Saved only after every fixture's channels have been generated.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineConfig, "NORNENIA_Sorting");

            List<Common.PlcStatus.type> lstType = new List<Common.PlcStatus.type>();
            lstType.AddRange(Common.PlcStatus.AllMLStatus);

            string fileName = Common.BTS.ConfigDir() + @"\XJTN_SortingPlcDisplay.config";

            Common.Serializer.SerializeBinary(lstType, fileName, Encoding.UTF8);
            #endregion
        }

        /// <summary>
        /// modeName names the ini file, so other modes can reuse this setup with their own file.
        /// </summary>
        void SetDefaultDS_CloudStepConfig(Common.SystemSet sysSet, string modeName = "DS_CloudStep")
        {
            try
            {
                SetDefaultNormalConfig(sysSet);

                // Writes DEBUG=0 in the BTS section of <ConfigDir>\<modeName>.ini. If
                // SetDefaultNormalConfig throws, this write is skipped.
                Common.IniFile.Write(Common.BTS.ConfigDir() + @"\" + modeName + ".ini", "BTS", "DEBUG", "0");
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so the caller continues as if the defaults
                // were applied.
                Common.LogFile.LogErr(ex.ToString());
            }

        }

        /// <summary>
        /// Same as the normal profile except that export auto-backup is turned on.
        /// </summary>
        void SetDefaultHcConfig(Common.SystemSet sysSet)
        {
            SetDefaultNormalConfig(sysSet);
            // Set after SetDefaultNormalConfig so the normal defaults cannot overwrite it.
            sysSet.ExportAutoBackup = true;
        }
        #endregion

        /// <summary>
        /// Has no effect unless the split start mode color option is on. Only the first matching
        /// family test applies, in the order Plus, Atl, ALDETOR, M2 and then non-auto-line.
        /// </summary>
        void SetModeCheckBoxColor(CheckBoxX ckb, Common.SystemSet.StartMode mode)
        {
            if (Common.TestSimuIni.IsSplitStartModeColor())
            {
                // The tag is appended to the existing text, so each call on the same checkbox adds
                // another suffix; InitStartMode calls it once per checkbox.
                if (Common.SystemSet.IsPlus(mode))
                {
                    ckb.Text += "(IsPlus)";
                    ckb.TextColor = Color.FromArgb(220, 20, 60);
                }
                else if (Common.SystemSet.IsAtl(mode))
                {
                    ckb.Text += "(IsAtl)";
                    ckb.TextColor = Color.FromArgb(218, 165, 32); //GoldenRod
                }
                else if (Common.SystemSet.IsALDETOR(mode))
                {
                    ckb.Text += "(IsALDETOR)";
                    ckb.TextColor = Color.FromArgb(0, 128, 128);
                }
                else if (Common.SystemSet.IsM2(mode))
                {
                    ckb.Text += "(IsM2)";
                    ckb.TextColor = Color.FromArgb(153, 50, 204); //DarkOrchid
                }
                else if (!Common.SystemSet.IsAutoLineStartMode(mode))
                {
                    ckb.Text += "(No-AutoLine)";
                    ckb.TextColor = Color.FromArgb(30, 144, 255); //DodgerBlue
                }
                else
                {
                    // Auto-line modes outside the four named families keep their text unchanged
                    // and get the default color.
                    ckb.TextColor = Color.FromArgb(21, 66, 139);
                }
            }
        }
    }
}
