/*
 * Fills in factory defaults for a set of production-line profiles in the configuration window.
 * Each method takes the caller's SystemSet and sets barcode, log-off, menu and step options on it.
 * It then loads the auto-line config stored under a profile name, overwrites its layout and MES
 * settings, rebuilds the fixture map and saves it, and writes a binary list of the PLC statuses
 * for the home page to a file in the config directory. The methods share no fields; they touch
 * only the sysSet passed in and these stored files.
 */
using AutoLine;
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// Applies the "C2_Form" profile: 24 channels per split and per row, three mandatory
        /// single-step checks, log-off switched on, two extra right-click menu entries, and a
        /// fixture map of four units with 24 channels each. It then saves the auto-line config and
        /// the home-page PLC status list. sysSet is changed in place and nothing is returned.
        /// </summary>
        private void SetDefaultC2FormConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Normal;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.BarcodesUniqueness;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            // The list is cleared before the three entries are added, so after every call it holds
            // exactly these three. Entries added earlier are dropped, and repeated calls never
            // create duplicates.
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeNewUniqueness);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeOldTakeOut);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.MOcode);
            sysSet.IsLogOff = true;
            sysSet.LogOffSetTime = 5;
            sysSet.LogoffType = SystemSet.Logoff.O2L2S9;
            // This call comes after the fields above and before the menu and step lists below. Any
            // field assigned both by it and by a line after it ends up with the value from the
            // later line.
            SetDefaultAutoLineConfig(sysSet);
            // The Contains guards keep entries already in the menu list and make repeated calls
            // harmless. Unlike the cleared lists, this list is only ever added to here.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ShowBarcodeOperLogAndStep))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ShowBarcodeOperLogAndStep);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ShowCapVsStepData))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ShowCapVsStepData);
            }
            // The step-limit and step-type lists are replaced with copies of shared static
            // defaults. AddRange fills sysSet's own lists, so later additions to or removals from
            // them leave the default collections unchanged.
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            const String configName = "C2_Form";
            // LoadConfig supplies the stored object for this name, so any field not assigned below
            // keeps its stored value. Every field assigned below overwrites what was stored.
            AutoLineSysConfig sysConfig = AutoLineSysConfig.LoadConfig(configName);
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            // FixCountEachDev (4) and FloorCountEachFix (24) match the literal bounds of the loops
            // further down. The loops do not read these fields, so changing one without the other
            // leaves the fixture list out of step with the declared layout.
            sysConfig.FixCountEachDev = 4;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 15;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 24;
            sysConfig.CoolFixCount = 0;
            // Clearing first makes the loop below rebuild the fixture map from scratch rather than
            // append a second set to the entries that were loaded.
            sysConfig.ListFixtureConfig.Clear();


            sysConfig.IsStepCustom = false;
            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodeCustom = false;
            sysConfig.IsBarcodesMes = true;
            sysConfig.BarcodeCntDetect = true;
            sysConfig.HasMysql = true;
            // Runs after the MES and barcode flags are set and takes the start mode from sysSet.
            sysConfig.InitDirSelectMesUrl(sysSet.StartModee);

            // A default is written only when the stored name is null, empty or whitespace, so a
            // value that was already set is kept.
            if (String.IsNullOrWhiteSpace(sysConfig.DplDbName))
            {
                sysConfig.DplDbName = "catlrgv2";
            }

            // Same rule for the backup path: a stored non-blank path is kept.
            if (String.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = "D:\\N2BackUp";
            }


            //设置夹具层
            Int32 index = 0, num = 0;
            // The outer loop makes one pass per unit (UnitID 1 to 4) and the inner loop one pass
            // per channel, giving 4 × 24 = 96 FixtureConfig entries.
            for (int i = 0; i < 4; i++)
            {
                // Any integer modulo 1 is zero, so this branch runs on every outer pass. index
                // restarts at 0 and num goes up by one, so each unit gets its own FixID, starting
                // at 1.
                if (i % 1 == 0)
                {
                    index = 0;
                    num++;
                }

                for (int j = 0; j < 24; j++)
                {
                    // Example: i = 2, j = 5 gives UnitID 3, ChlID 6, Index 5, Remark "6" and FixID
                    // 3. DevID is 0 for every entry.
                    AutoLine.FixtureConfig f = new AutoLine.FixtureConfig();
                    f.DevID = 0;
                    f.UnitID = (Byte)(i + 1);
                    f.ChlID = j + 1;
                    // Because index restarts for each unit, Index equals j and Remark is its
                    // 1-based position as text, the same number as ChlID.
                    f.Remark = (index + 1).ToString();
                    f.Index = index;
                    f.FixID = num;
                    sysConfig.ListFixtureConfig.Add(f);
                    index++;
                }
            }


            // The config is saved before the status file is written. If SaveConfig throws, the
            // status file below is not written.
            AutoLineSysConfig.SaveConfig(sysConfig, configName);


            //设置首页要显示的PLC状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            // Copies the static C2 form status set into a new list, so the object that gets
            // serialized is separate from that shared collection.
            listPlcStatus.AddRange(PlcStatus.AllC2FormStatus);
            // The file name is configName followed by "PlcDisplay.config", in the directory
            // returned by ConfigDir, so it follows the profile name.
            String PlcStatusStr = Common.BTS.ConfigDir() + "\\" + configName + "PlcDisplay.config";
            Serializer.SerializeBinary(listPlcStatus, PlcStatusStr, Encoding.UTF8);
        }
        /// <summary>
        /// Same defaults as the C2_Form method. It differs only in using the profile name "C2_Cap"
        /// for load, save and the status file, and in taking the PLC list from AllC2CapStatus. The
        /// fixture map is again four units of 24 channels, 96 entries.
        /// </summary>
        private void SetDefaultC2CapConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Normal;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.BarcodesUniqueness;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            // Cleared and refilled, so the three checks replace whatever the list held before.
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeNewUniqueness);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeOldTakeOut);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.MOcode);
            sysSet.IsLogOff = true;
            sysSet.LogOffSetTime = 5;
            sysSet.LogoffType = SystemSet.Logoff.O2L2S9;
            SetDefaultAutoLineConfig(sysSet);
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ShowBarcodeOperLogAndStep))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ShowBarcodeOperLogAndStep);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ShowCapVsStepData))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ShowCapVsStepData);
            }
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            const String configName = "C2_Cap";
            // The stored "C2_Cap" config is the base, so the database name and backup path keep
            // any non-blank values they already had.
            AutoLineSysConfig sysConfig = AutoLineSysConfig.LoadConfig(configName);
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 4;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 15;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 24;
            sysConfig.CoolFixCount = 0;
            // Cleared so the loop below produces exactly 96 entries, however many were loaded.
            sysConfig.ListFixtureConfig.Clear();
            sysConfig.IsStepCustom = false;
            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodeCustom = false;
            sysConfig.IsBarcodesMes = true;
            sysConfig.BarcodeCntDetect = true;
            sysConfig.HasMysql = true;
            sysConfig.InitDirSelectMesUrl(sysSet.StartModee);

            if (String.IsNullOrWhiteSpace(sysConfig.DplDbName))
            {
                sysConfig.DplDbName = "catlrgv2";
            }

            if (String.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = "D:\\N2BackUp";
            }


            //设置夹具层
            Int32 index = 0, num = 0;
            for (int i = 0; i < 4; i++)
            {
                // Always true, as in the other methods: FixID runs 1 to 4, one per unit, and Index
                // runs 0 to 23 within each unit.
                if (i % 1 == 0)
                {
                    index = 0;
                    num++;
                }

                for (int j = 0; j < 24; j++)
                {
                    AutoLine.FixtureConfig f = new AutoLine.FixtureConfig();
                    f.DevID = 0;
                    f.UnitID = (Byte)(i + 1);
                    f.ChlID = j + 1;
                    f.Remark = (index + 1).ToString();
                    f.Index = index;
                    f.FixID = num;
                    sysConfig.ListFixtureConfig.Add(f);
                    index++;
                }
            }


            AutoLineSysConfig.SaveConfig(sysConfig, configName);


            //设置首页要显示的PLC状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            // Uses the cap status set rather than the form one; this is the only difference in
            // what this file contains.
            listPlcStatus.AddRange(PlcStatus.AllC2CapStatus);
            String PlcStatusStr = Common.BTS.ConfigDir() + "\\" + configName + "PlcDisplay.config";
            Serializer.SerializeBinary(listPlcStatus, PlcStatusStr, Encoding.UTF8);
        }

        /// <summary>
        /// Applies the "QHAutoForm" profile. Apart from the names, it differs from the C2 methods
        /// in three ways: the log-off fields are not assigned, UnitDistribution is the only menu
        /// entry added, and each fixture has 18 channels, so the map holds 4 × 18 = 72 entries. The
        /// database name and backup path defaults are named after the profile.
        /// </summary>
        private void SetDefaultQHAutoFormConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Normal;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.BarcodesUniqueness;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeNewUniqueness);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeOldTakeOut);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.MOcode);


            // IsLogOff, LogOffSetTime and LogoffType are not written in this method, so they keep
            // whatever the caller's object or this call leaves in them.
            SetDefaultAutoLineConfig(sysSet);
            // Only UnitDistribution is added, under the same Contains guard, so existing menu
            // entries stay in place.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.UnitDistribution))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.UnitDistribution);
            }
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            const String configName = "QHAutoForm";
            AutoLineSysConfig sysConfig = AutoLineSysConfig.LoadConfig(configName);
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 4;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 15;
            sysConfig.FloorChlCount = 1;
            // 18 matches the inner loop bound below, while SplitChlCount and ChlCountEachRow above
            // stay at 24.
            sysConfig.FloorCountEachFix = 18;
            sysConfig.CoolFixCount = 0;
            sysConfig.ListFixtureConfig.Clear();
            sysConfig.IsStepCustom = false;
            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodeCustom = false;
            sysConfig.IsBarcodesMes = true;
            sysConfig.BarcodeCntDetect = true;
            sysConfig.HasMysql = true;
            sysConfig.InitDirSelectMesUrl(sysSet.StartModee);

            // The fallback database name here is the profile name itself rather than the one used
            // by the C2 methods.
            if (String.IsNullOrWhiteSpace(sysConfig.DplDbName))
            {
                sysConfig.DplDbName = "QHAutoForm";
            }

            if (String.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = "D:\\QHAutoFormBackUp";
            }

            //设置夹具层
            Int32 index = 0, num = 0;
            for (int i = 0; i < 4; i++)
            {
                if (i % 1 == 0)
                {
                    index = 0;
                    num++;
                }

                // Example: the last pass, i = 3 and j = 17, gives UnitID 4, ChlID 18, Index 17,
                // Remark "18" and FixID 4.
                for (int j = 0; j < 18; j++)
                {
                    AutoLine.FixtureConfig f = new AutoLine.FixtureConfig();
                    f.DevID = 0;
                    f.UnitID = (Byte)(i + 1);
                    f.ChlID = j + 1;
                    f.Remark = (index + 1).ToString();
                    f.Index = index;
                    f.FixID = num;
                    sysConfig.ListFixtureConfig.Add(f);
                    index++;
                }
            }


            AutoLineSysConfig.SaveConfig(sysConfig, configName);


            //设置首页要显示的PLC状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            listPlcStatus.AddRange(PlcStatus.AllQHAutoFormStatus);
            // The path is written as a literal. It equals "QHAutoForm" plus "PlcDisplay.config",
            // but it is not built from configName, so renaming one does not rename the other.
            String PlcStatusStr = Common.BTS.ConfigDir() + "\\QHAutoFormPlcDisplay.config";
            Serializer.SerializeBinary(listPlcStatus, PlcStatusStr, Encoding.UTF8);
        }

        /// <summary>
        /// Same defaults as the QHAutoForm method, under the profile name "QHSYForm", with its own
        /// fallback database name and backup path. It also writes the AllQHAutoFormStatus set, so
        /// the two form profiles show the same PLC statuses and differ only in file names.
        /// </summary>
        private void SetDefaultQHSYFormConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Normal;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.BarcodesUniqueness;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeNewUniqueness);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeOldTakeOut);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.MOcode);


            SetDefaultAutoLineConfig(sysSet);
            // Same single menu addition as the QHAutoForm method; log-off fields are likewise left
            // untouched.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.UnitDistribution))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.UnitDistribution);
            }
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            const String configName = "QHSYForm";
            // Loaded under "QHSYForm", so its stored values are kept apart from the QHAutoForm
            // ones even though the assignments below are the same.
            AutoLineSysConfig sysConfig = AutoLineSysConfig.LoadConfig(configName);
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 4;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 15;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 18;
            sysConfig.CoolFixCount = 0;
            sysConfig.ListFixtureConfig.Clear();
            sysConfig.IsStepCustom = false;
            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodeCustom = false;
            sysConfig.IsBarcodesMes = true;
            sysConfig.BarcodeCntDetect = true;
            sysConfig.HasMysql = true;
            sysConfig.InitDirSelectMesUrl(sysSet.StartModee);

            if (String.IsNullOrWhiteSpace(sysConfig.DplDbName))
            {
                sysConfig.DplDbName = "QHSYForm";
            }

            if (String.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = "D:\\QHSYFormBackUp";
            }

            //设置夹具层
            Int32 index = 0, num = 0;
            for (int i = 0; i < 4; i++)
            {
                if (i % 1 == 0)
                {
                    index = 0;
                    num++;
                }

                // 4 units × 18 channels, 72 entries, numbered exactly as in QHAutoForm.
                for (int j = 0; j < 18; j++)
                {
                    AutoLine.FixtureConfig f = new AutoLine.FixtureConfig();
                    f.DevID = 0;
                    f.UnitID = (Byte)(i + 1);
                    f.ChlID = j + 1;
                    f.Remark = (index + 1).ToString();
                    f.Index = index;
                    f.FixID = num;
                    sysConfig.ListFixtureConfig.Add(f);
                    index++;
                }
            }


            AutoLineSysConfig.SaveConfig(sysConfig, configName);


            //设置首页要显示的PLC状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            // Uses the QHAutoForm status set; only the output file name differs.
            listPlcStatus.AddRange(PlcStatus.AllQHAutoFormStatus);
            String PlcStatusStr = Common.BTS.ConfigDir() + "\\QHSYFormPlcDisplay.config";
            Serializer.SerializeBinary(listPlcStatus, PlcStatusStr, Encoding.UTF8);
        }


        /// <summary>
        /// Applies the "QHAutoCap" profile. It uses the QH form layout of four units with 18
        /// channels and makes two changes: PrtWhenSingleStartt is BarcodesUniquenessXRF, and no
        /// right-click menu entries are added. The home-page list comes from AllQHAutoCapStatus.
        /// </summary>
        private void SetDefaultQHAutoCapConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Normal;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            // The XRF variant is chosen here, while the QH and C2 form methods use plain
            // BarcodesUniqueness.
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.BarcodesUniquenessXRF;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeNewUniqueness);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeOldTakeOut);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.MOcode);


            // No menu entries follow this call, so ListDisplayRightMenu stays as the caller and
            // this call leave it. The log-off fields are also not assigned.
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            const String configName = "QHAutoCap";
            AutoLineSysConfig sysConfig = AutoLineSysConfig.LoadConfig(configName);
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 4;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 15;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 18;
            sysConfig.CoolFixCount = 0;
            sysConfig.ListFixtureConfig.Clear();
            sysConfig.IsStepCustom = false;
            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodeCustom = false;
            sysConfig.IsBarcodesMes = true;
            sysConfig.BarcodeCntDetect = true;
            sysConfig.HasMysql = true;
            sysConfig.InitDirSelectMesUrl(sysSet.StartModee);

            // A blank stored name falls back to "QHAutoCap", matching the profile name.
            if (String.IsNullOrWhiteSpace(sysConfig.DplDbName))
            {
                sysConfig.DplDbName = "QHAutoCap";
            }

            if (String.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = "D:\\QHAutoCapBackUp";
            }

            //设置夹具层
            Int32 index = 0, num = 0;
            for (int i = 0; i < 4; i++)
            {
                if (i % 1 == 0)
                {
                    index = 0;
                    num++;
                }

                // Same 18-channel inner loop: the map has 72 entries, FixID runs 1 to 4, and ChlID
                // runs 1 to 18 within each unit.
                for (int j = 0; j < 18; j++)
                {
                    AutoLine.FixtureConfig f = new AutoLine.FixtureConfig();
                    f.DevID = 0;
                    f.UnitID = (Byte)(i + 1);
                    f.ChlID = j + 1;
                    f.Remark = (index + 1).ToString();
                    f.Index = index;
                    f.FixID = num;
                    sysConfig.ListFixtureConfig.Add(f);
                    index++;
                }
            }


            AutoLineSysConfig.SaveConfig(sysConfig, configName);


            //设置首页要显示的PLC状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            listPlcStatus.AddRange(PlcStatus.AllQHAutoCapStatus);
            // A literal file name that matches configName plus "PlcDisplay.config".
            String PlcStatusStr = Common.BTS.ConfigDir() + "\\QHAutoCapPlcDisplay.config";
            Serializer.SerializeBinary(listPlcStatus, PlcStatusStr, Encoding.UTF8);
        }

        /// <summary>
        /// Same defaults as the QHAutoCap method, stored under "QHSYCap" with its own fallback
        /// database name and backup path. It also writes the AllQHAutoCapStatus set, to
        /// QHSYCapPlcDisplay.config.
        /// </summary>
        private void SetDefaultQHSYCapConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Normal;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.BarcodesUniquenessXRF;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeNewUniqueness);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeOldTakeOut);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.MOcode);


            // As in QHAutoCap, no menu entries or log-off fields are set after this call.
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            const String configName = "QHSYCap";
            // Loaded and saved under "QHSYCap", separate from QHAutoCap's stored config.
            AutoLineSysConfig sysConfig = AutoLineSysConfig.LoadConfig(configName);
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 4;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 15;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 18;
            sysConfig.CoolFixCount = 0;
            sysConfig.ListFixtureConfig.Clear();
            sysConfig.IsStepCustom = false;
            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodeCustom = false;
            sysConfig.IsBarcodesMes = true;
            sysConfig.BarcodeCntDetect = true;
            sysConfig.HasMysql = true;
            sysConfig.InitDirSelectMesUrl(sysSet.StartModee);

            if (String.IsNullOrWhiteSpace(sysConfig.DplDbName))
            {
                sysConfig.DplDbName = "QHSYCap";
            }

            if (String.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = "D:\\QHSYCapBackUp";
            }

            //设置夹具层
            Int32 index = 0, num = 0;
            for (int i = 0; i < 4; i++)
            {
                if (i % 1 == 0)
                {
                    index = 0;
                    num++;
                }

                // Example: i = 0, j = 0 gives UnitID 1, ChlID 1, Index 0, Remark "1" and FixID 1,
                // the first of 72 entries.
                for (int j = 0; j < 18; j++)
                {
                    AutoLine.FixtureConfig f = new AutoLine.FixtureConfig();
                    f.DevID = 0;
                    f.UnitID = (Byte)(i + 1);
                    f.ChlID = j + 1;
                    f.Remark = (index + 1).ToString();
                    f.Index = index;
                    f.FixID = num;
                    sysConfig.ListFixtureConfig.Add(f);
                    index++;
                }
            }


            AutoLineSysConfig.SaveConfig(sysConfig, configName);


            //设置首页要显示的PLC状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            // Shares the QHAutoCap status set; only the file name differs.
            listPlcStatus.AddRange(PlcStatus.AllQHAutoCapStatus);
            String PlcStatusStr = Common.BTS.ConfigDir() + "\\QHSYCapPlcDisplay.config";
            Serializer.SerializeBinary(listPlcStatus, PlcStatusStr, Encoding.UTF8);
        }




        /// <summary>
        /// Applies the "ShortingMAUTO" profile. Splits and rows use 16 channels,
        /// PrtWhenSingleStartt uses the XRF check, and both C2 menu entries are added without
        /// touching log-off. The fixture map has three units of 32 channels (96 entries) with four
        /// PLCs. It also sets the fixture-error and fire-alarm options. HasMysql and DplDbName are
        /// not assigned.
        /// </summary>
        private void SetDefaultShortingAUTOConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Normal;
            // 16 here, while FloorCountEachFix below is 32, so a fixture spans more channels than
            // one split or row.
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.BarcodesUniquenessXRF;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeNewUniqueness);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeOldTakeOut);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.MOcode);

            SetDefaultAutoLineConfig(sysSet);
            // Same two guarded menu additions as the C2 methods.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ShowBarcodeOperLogAndStep))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ShowBarcodeOperLogAndStep);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ShowCapVsStepData))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ShowCapVsStepData);
            }
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            const String configName = "ShortingMAUTO";
            AutoLineSysConfig sysConfig = AutoLineSysConfig.LoadConfig(configName);
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            // FixCountEachDev 3 and FloorCountEachFix 32 match the loop bounds of 3 and 32 below.
            // PlcCount is 4 here, not 15 as in the other profiles.
            sysConfig.FixCountEachDev = 3;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 4;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 32;
            sysConfig.CoolFixCount = 0;
            sysConfig.ListFixtureConfig.Clear();
            sysConfig.IsStepCustom = false;
            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodeCustom = false;
            sysConfig.IsBarcodesMes = true;
            sysConfig.BarcodeCntDetect = true;
            // Among the methods here, only this one and the C2_general method set IsFixErrorNoLoop
            // and FireAlarmIntervalTime.
            sysConfig.IsFixErrorNoLoop = true;
            sysConfig.FireAlarmIntervalTime = 10;
            sysConfig.InitDirSelectMesUrl(sysSet.StartModee);

            // Only the backup path gets a fallback. The database name and HasMysql keep whatever
            // the loaded config held.
            if (String.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = "D:\\ShortingMBackUp";
            }


            //设置夹具层
            Int32 index = 0, num = 0;
            // Three outer passes of 32 channels each. Example: i = 1, j = 31 gives UnitID 2, ChlID
            // 32, Index 31, Remark "32" and FixID 2.
            for (int i = 0; i < 3; i++)
            {
                if (i % 1 == 0)
                {
                    index = 0;
                    num++;
                }

                for (int j = 0; j < 32; j++)
                {
                    AutoLine.FixtureConfig f = new AutoLine.FixtureConfig();
                    f.DevID = 0;
                    f.UnitID = (Byte)(i + 1);
                    f.ChlID = j + 1;
                    f.Remark = (index + 1).ToString();
                    f.Index = index;
                    f.FixID = num;
                    sysConfig.ListFixtureConfig.Add(f);
                    index++;
                }
            }


            AutoLineSysConfig.SaveConfig(sysConfig, configName);


            //设置首页要显示的PLC状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            listPlcStatus.AddRange(PlcStatus.AllShortingMAUTOStatus);
            // The status file name is a literal and is not built from configName
            // ("ShortingMAUTO"), so renaming one does not rename the other.
            String PlcStatusStr = Common.BTS.ConfigDir() + "\\ShortingAUTOPlcDisplay.config";
            Serializer.SerializeBinary(listPlcStatus, PlcStatusStr, Encoding.UTF8);
        }

        /// <summary>
        /// Applies the "C2_general" profile with the same layout and flags as ShortingMAUTO:
        /// 16-channel rows, three units of 32 channels, four PLCs, and the fixture-error and
        /// fire-alarm settings. It differs in using plain BarcodesUniqueness instead of the XRF
        /// check, in its fallback backup path, and in writing AllC2_generalStatus under a file name
        /// derived from configName.
        /// </summary>
        private void SetDefaultC2generalConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Normal;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.BarcodesUniqueness;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeNewUniqueness);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.BarcodeOldTakeOut);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.MOcode);

            // Log-off fields are not assigned in this method, so they keep whatever this call and
            // the caller's object hold.
            SetDefaultAutoLineConfig(sysSet);
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ShowBarcodeOperLogAndStep))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ShowBarcodeOperLogAndStep);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ShowCapVsStepData))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ShowCapVsStepData);
            }
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            const String configName = "C2_general";
            AutoLineSysConfig sysConfig = AutoLineSysConfig.LoadConfig(configName);
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 3;
            sysConfig.DevCountEachPlc = 1;
            // Four PLCs with one device each, matching the ShortingMAUTO profile rather than the
            // 15 of the C2 and QH profiles.
            sysConfig.PlcCount = 4;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 32;
            sysConfig.CoolFixCount = 0;
            sysConfig.ListFixtureConfig.Clear();
            sysConfig.IsStepCustom = false;
            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodeCustom = false;
            sysConfig.IsBarcodesMes = true;
            sysConfig.BarcodeCntDetect = true;
            sysConfig.IsFixErrorNoLoop = true;
            sysConfig.InitDirSelectMesUrl(sysSet.StartModee);
            // Assigned after InitDirSelectMesUrl here, the reverse of the ShortingMAUTO method.
            // Both values are set before SaveConfig runs.
            sysConfig.FireAlarmIntervalTime = 10;

            // As in ShortingMAUTO, the database name and HasMysql get no fallback and keep their
            // loaded values.
            if (String.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = "D:\\SharedBackUp";
            }

            //设置夹具层
            Int32 index = 0, num = 0;
            for (int i = 0; i < 3; i++)
            {
                if (i % 1 == 0)
                {
                    index = 0;
                    num++;
                }

                // 3 × 32 = 96 entries. FixID runs 1 to 3 and Index restarts at 0 for each unit.
                for (int j = 0; j < 32; j++)
                {
                    AutoLine.FixtureConfig f = new AutoLine.FixtureConfig();
                    f.DevID = 0;
                    f.UnitID = (Byte)(i + 1);
                    f.ChlID = j + 1;
                    f.Remark = (index + 1).ToString();
                    f.Index = index;
                    f.FixID = num;
                    sysConfig.ListFixtureConfig.Add(f);
                    index++;
                }
            }


            AutoLineSysConfig.SaveConfig(sysConfig, configName);


            //设置首页要显示的PLC状态
            List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
            listPlcStatus.AddRange(PlcStatus.AllC2_generalStatus);
            // Unlike the ShortingMAUTO method, the file name is built from configName, giving
            // C2_generalPlcDisplay.config in the config directory.
            String PlcStatusStr = Common.BTS.ConfigDir() + "\\" + configName + "PlcDisplay.config";
            Serializer.SerializeBinary(listPlcStatus, PlcStatusStr, Encoding.UTF8);
        }
    }
}
