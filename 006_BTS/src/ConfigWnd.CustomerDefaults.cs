/*
 * Fills in per-customer default settings for the configuration window. Each method edits the
 * passed SystemSet in memory. It then loads the AutoLineSysConfig of the same customer name,
 * overwrites its device counts, rebuilds its fixture list with nested loops and saves it back to
 * disk at once. Six of the eight methods also write a list of controller states to show, as a
 * binary "<name>PlcDisplay.config" file in the config directory. No method here saves the
 * SystemSet itself, so its changes stay only in the object the caller passed in.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Common;
using AutoLine;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// Applies the ML preset: a fixed grid of 8 rows by 16 columns, giving 128 fixture entries
        /// on device 0, plus the RemoveBoard and DoubleBoard menu entries. Unlike the other presets
        /// that set these options, it leaves sysSet.ListViewType as it is.
        /// </summary>
        private void SetDefaultMLConfig(SystemSet sysSet)
        {
            // These single-valued options are plain overwrites, so the user's earlier values are
            // lost, and calling the method twice leaves them the same.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.One;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.start;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;

            // Clearing first makes the required-step list exactly these three types, rather than
            // adding them to what was there.
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.PassiveParameterCtrl);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.StateChange);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.ExternalSampleControl);

            // This call runs before the menu entries below are added, so those entries come after
            // anything it leaves in ListDisplayRightMenu.
            SetDefaultAutoLineConfig(sysSet);

            // The Contains checks keep QueryBarcode and ExportCoolData from being listed twice
            // when the entry is already present, for example when the preset is applied again.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.QueryBarcode))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.QueryBarcode);
            }

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ExportCoolData))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ExportCoolData);
            }

            // These two entries are appended without a Contains check, so each call adds them once
            // more even if they are already in the list.
            sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.RemoveBoard);
            sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.DoubleBoard);

            // Both lists are cleared and then refilled from shared static sets, so earlier user
            // choices for limits and step types are replaced, not merged.
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            string configName = "ML";
            // The config is loaded by name and then changed, so any field not assigned below keeps
            // the value it had in the loaded "ML" config.
            AutoLineSysConfig config = AutoLineSysConfig.LoadConfig(configName);
            config.DevType = "BTS82";
            config.OneZwjSomeFix = true;
            config.FixCountEachDev = 1;
            config.DevCountEachPlc = 1;
            config.PlcCount = 5;
            config.FloorChlCount = 16;
            config.FloorCountEachFix = 8;
            // Cleared so the loops below build the whole fixture map from scratch instead of
            // appending to entries loaded from the file.
            config.ListFixtureConfig.Clear();

            config.BarcodeCntDetect = true;
            config.HasMysql = false;
            // Only an unset, empty or whitespace path gets the default share folder; a path
            // already stored in the config is kept.
            if (string.IsNullOrWhiteSpace(config.BackupSharePath))
            {
                config.BackupSharePath = "D:\\SharedBackUp";
            }

            // iFixtureID is never increased in this method, so every fixture entry gets FixID 1.
            int iIndex = 0;
            int iFixtureID = 1;

            // The grid size is fixed at 8 rows by 16 columns and does not read PlcCount or the
            // other counts set above. Example: iRow 2, iCol 5 gives UnitID 3, ChlID 6, Index 37 (2
            // × 16 + 5) and Remark "38".
            for (int iRow = 0; iRow < 8; iRow++)
            {
                for (int iCol = 0; iCol < 16; iCol++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    // iRow + 1 runs from 1 to 8, which fits in the byte cast.
                    fixConfig.UnitID = (byte)(iRow + 1);
                    fixConfig.ChlID = iCol + 1;
                    fixConfig.Remark = (iIndex + 1).ToString();
                    fixConfig.Index = iIndex;
                    fixConfig.FixID = iFixtureID;
                    config.ListFixtureConfig.Add(fixConfig);
                    iIndex++;
                }
            }

            // Saved only after the fixture list is complete, so the file holds all 128 entries
            // together with the counts and flags set above.
            AutoLineSysConfig.SaveConfig(config, configName);

            // Builds a fresh list from PlcStatus.AllMLStatus, then writes it under a name built
            // from the preset, here "MLPlcDisplay.config" inside Common.BTS.ConfigDir().
            List<PlcStatus.type> displayStatus = new List<PlcStatus.type>();
            displayStatus.AddRange(PlcStatus.AllMLStatus);
            string selectPlcStautsType = Common.BTS.ConfigDir() + @"\" + configName + "PlcDisplay.config";
            // This write comes after SaveConfig, so if that call throws, the display file is not
            // written.
            Serializer.SerializeBinary(displayStatus, selectPlcStautsType, Encoding.UTF8);
        }


        /// <summary>
        /// Applies the CTE preset. It sets the same SystemSet options as ML but also resets the
        /// view types and adds RemoveBoard without DoubleBoard. Its fixture map has 3 devices, each
        /// with 8 single-channel units.
        /// </summary>
        private void SetDefaultCTEConfig(SystemSet sysSet)
        {
            // Replaces the available views with exactly Row, List and Card, in that order.
            sysSet.ListViewType.Clear();
            sysSet.ListViewType.Add(SysConfigParam.View_Type.Row);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.List);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.Card);
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.One;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.start;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;

            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.PassiveParameterCtrl);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.StateChange);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.ExternalSampleControl);

            SetDefaultAutoLineConfig(sysSet);

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.QueryBarcode))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.QueryBarcode);
            }

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ExportCoolData))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ExportCoolData);
            }

            // Appended without a Contains check, like the ML entries, so repeated calls add it
            // again.
            sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.RemoveBoard);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            string configName = "CTE";
            // Unassigned fields keep their loaded values. The two counts below give PlcCount ×
            // DevCountEachPlc = 1 × 3 = 3 for the outer loop bound.
            AutoLineSysConfig config = AutoLineSysConfig.LoadConfig(configName);
            config.DevType = "BTS82";
            config.OneZwjSomeFix = true;
            // FixCountEachDev 8 equals the 8 units the loop builds per device, but the loop
            // hard-codes 8 rather than reading this field, so the two must be changed together.
            config.FixCountEachDev = 8;
            config.DevCountEachPlc = 3;
            config.PlcCount = 1;
            config.FloorChlCount = 1;
            config.FloorCountEachFix = 1;
            config.ListFixtureConfig.Clear();

            config.BarcodeCntDetect = true;
            config.HasMysql = false;
            if (string.IsNullOrWhiteSpace(config.BackupSharePath))
            {
                config.BackupSharePath = "D:\\SharedBackUp";
            }

            int iIndex = 0;
            int iFixtureID = 1;

            // The outer bound comes from the fields just set: 1 × 3 = 3 devices. The inner loops
            // make 8 units of one channel each, for 24 entries. Example: iBigRow 1, iRow 3 gives
            // DevID 1, UnitID 4, ChlID 1, Index 11 and Remark "12".
            for (int iBigRow = 0; iBigRow < config.PlcCount * config.DevCountEachPlc; iBigRow++)
            {
                for (int iRow = 0; iRow < 8; iRow++)
                {
                    for (int iCol = 0; iCol < 1; iCol++)
                    {
                        FixtureConfig fixConfig = new FixtureConfig();
                        // DevID counts from 0 per device, while UnitID and ChlID count from 1.
                        fixConfig.DevID = (ushort)iBigRow;
                        fixConfig.UnitID = (byte)(iRow + 1);
                        fixConfig.ChlID = iCol + 1;
                        fixConfig.Remark = (iIndex + 1).ToString();
                        fixConfig.Index = iIndex;
                        fixConfig.FixID = iFixtureID;
                        config.ListFixtureConfig.Add(fixConfig);
                        iIndex++;
                    }
                }
            }

            AutoLineSysConfig.SaveConfig(config, configName);

            List<PlcStatus.type> displayStatus = new List<PlcStatus.type>();
            // Uses the same AllMLStatus set as ML, written to "CTEPlcDisplay.config".
            displayStatus.AddRange(PlcStatus.AllMLStatus);
            string selectPlcStautsType = Common.BTS.ConfigDir() + @"\" + configName + "PlcDisplay.config";
            Serializer.SerializeBinary(displayStatus, selectPlcStautsType, Encoding.UTF8);
        }

        /// <summary>
        /// Applies the JALDELIN preset. Its fixture map matches CTE: 3 devices × 8 units gives 24
        /// entries. It also adds the Liquunfill menu entry.
        /// </summary>
        private void SetDefaultJALDELINConfig(SystemSet sysSet)
        {
            sysSet.ListViewType.Clear();
            sysSet.ListViewType.Add(SysConfigParam.View_Type.Row);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.List);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.Card);
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.One;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.start;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;

            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.PassiveParameterCtrl);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.StateChange);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.ExternalSampleControl);

            SetDefaultAutoLineConfig(sysSet);

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.QueryBarcode))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.QueryBarcode);
            }

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ExportCoolData))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ExportCoolData);
            }

            sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.RemoveBoard);
            // Liquunfill is appended after RemoveBoard without a Contains check, so both are added
            // again on every call.
            sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.Liquunfill);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            string configName = "JALDELIN";
            AutoLineSysConfig config = AutoLineSysConfig.LoadConfig(configName);
            config.DevType = "BTS82";
            config.OneZwjSomeFix = true;
            config.FixCountEachDev = 8;
            config.DevCountEachPlc = 3;
            config.PlcCount = 1;
            config.FloorChlCount = 1;
            config.FloorCountEachFix = 1;
            config.ListFixtureConfig.Clear();

            config.BarcodeCntDetect = true;
            config.HasMysql = false;
            if (string.IsNullOrWhiteSpace(config.BackupSharePath))
            {
                config.BackupSharePath = "D:\\SharedBackUp";
            }

            int iIndex = 0;
            int iFixtureID = 1;

            // With the counts set above, this gives 1 × 3 = 3 devices of 8 units each. Index runs
            // from 0 to 23 across all devices rather than restarting for each device.
            for (int iBigRow = 0; iBigRow < config.PlcCount * config.DevCountEachPlc; iBigRow++)
            {
                for (int iRow = 0; iRow < 8; iRow++)
                {
                    for (int iCol = 0; iCol < 1; iCol++)
                    {
                        FixtureConfig fixConfig = new FixtureConfig();
                        fixConfig.DevID = (ushort)iBigRow;
                        fixConfig.UnitID = (byte)(iRow + 1);
                        fixConfig.ChlID = iCol + 1;
                        fixConfig.Remark = (iIndex + 1).ToString();
                        fixConfig.Index = iIndex;
                        fixConfig.FixID = iFixtureID;
                        config.ListFixtureConfig.Add(fixConfig);
                        iIndex++;
                    }
                }
            }

            AutoLineSysConfig.SaveConfig(config, configName);

            List<PlcStatus.type> displayStatus = new List<PlcStatus.type>();
            // Writes the AllMLStatus set to "JALDELINPlcDisplay.config".
            displayStatus.AddRange(PlcStatus.AllMLStatus);
            string selectPlcStautsType = Common.BTS.ConfigDir() + @"\" + configName + "PlcDisplay.config";
            Serializer.SerializeBinary(displayStatus, selectPlcStautsType, Encoding.UTF8);
        }

        /// <summary>
        /// Applies the GARDELIX preset. It uses 4 devices with 4 units each and adds the ChrBtsBack
        /// menu entry.
        /// </summary>
        private void SetDefaultGARDELIXConfig(SystemSet sysSet)
        {
            sysSet.ListViewType.Clear();
            sysSet.ListViewType.Add(SysConfigParam.View_Type.Row);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.List);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.Card);
            
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.One;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.start;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;

            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.PassiveParameterCtrl);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.StateChange);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.ExternalSampleControl);

            SetDefaultAutoLineConfig(sysSet);

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.QueryBarcode))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.QueryBarcode);
            }

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ExportCoolData))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ExportCoolData);
            }

            // ChrBtsBack takes the place of RemoveBoard here and is appended without a Contains
            // check.
            sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ChrBtsBack);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            string configName = "GARDELIX";
            AutoLineSysConfig config = AutoLineSysConfig.LoadConfig(configName);
            config.DevType = "BTS82";
            config.OneZwjSomeFix = true;
            // FixCountEachDev 4 equals the 4 units the inner loop builds per device, and the two
            // counts after it give 1 × 4 devices for the outer bound.
            config.FixCountEachDev = 4;
            config.DevCountEachPlc = 4;
            config.PlcCount = 1;
            config.FloorChlCount = 1;
            config.FloorCountEachFix = 1;
            config.ListFixtureConfig.Clear();

            config.BarcodeCntDetect = true;
            config.HasMysql = false;
            if (string.IsNullOrWhiteSpace(config.BackupSharePath))
            {
                config.BackupSharePath = "D:\\SharedBackUp";
            }

            int iIndex = 0;
            int iFixtureID = 1;

            for (int iBigRow = 0; iBigRow < config.PlcCount * config.DevCountEachPlc; iBigRow++)
            {
                // Only 4 units per device here, so 4 devices give 16 entries. Example: iBigRow 2,
                // iRow 0 gives DevID 2, UnitID 1, Index 8 and Remark "9".
                for (int iRow = 0; iRow < 4; iRow++)
                {
                    for (int iCol = 0; iCol < 1; iCol++)
                    {
                        FixtureConfig fixConfig = new FixtureConfig();
                        fixConfig.DevID = (ushort)iBigRow;
                        fixConfig.UnitID = (byte)(iRow + 1);
                        fixConfig.ChlID = iCol + 1;
                        fixConfig.Remark = (iIndex + 1).ToString();
                        fixConfig.Index = iIndex;
                        fixConfig.FixID = iFixtureID;
                        config.ListFixtureConfig.Add(fixConfig);
                        iIndex++;
                    }
                }
            }

            AutoLineSysConfig.SaveConfig(config, configName);

            List<PlcStatus.type> displayStatus = new List<PlcStatus.type>();
            // Writes the AllMLStatus set to "GARDELIXPlcDisplay.config".
            displayStatus.AddRange(PlcStatus.AllMLStatus);
            string selectPlcStautsType = Common.BTS.ConfigDir() + @"\" + configName + "PlcDisplay.config";
            Serializer.SerializeBinary(displayStatus, selectPlcStautsType, Encoding.UTF8);
        }
      
        /// <summary>
        /// Applies the QuabeDor preset. It uses 4 devices with 8 units each and the same menu
        /// additions as GARDELIX.
        /// </summary>
        private void SetDefaultQuabeDorConfig(SystemSet sysSet)
        {
            sysSet.ListViewType.Clear();
            sysSet.ListViewType.Add(SysConfigParam.View_Type.Row);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.List);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.Card);

            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.One;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.start;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;

            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.PassiveParameterCtrl);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.StateChange);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.ExternalSampleControl);

            SetDefaultAutoLineConfig(sysSet);

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.QueryBarcode))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.QueryBarcode);
            }

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ExportCoolData))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ExportCoolData);
            }

            sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ChrBtsBack);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            string configName = "QuabeDor";
            AutoLineSysConfig config = AutoLineSysConfig.LoadConfig(configName);
            config.DevType = "BTS82";
            config.OneZwjSomeFix = true;
            // FixCountEachDev 8 and DevCountEachPlc 4 set up 1 × 4 devices, each with the 8 units
            // the loop builds.
            config.FixCountEachDev = 8;
            config.DevCountEachPlc = 4;
            config.PlcCount = 1;
            config.FloorChlCount = 1;
            config.FloorCountEachFix = 1;
            config.ListFixtureConfig.Clear();

            config.BarcodeCntDetect = true;
            config.HasMysql = false;
            if (string.IsNullOrWhiteSpace(config.BackupSharePath))
            {
                config.BackupSharePath = "D:\\SharedBackUp";
            }

            int iIndex = 0;
            int iFixtureID = 1;

            // 4 devices of 8 units give 32 entries with Index 0 to 31. The last entry has DevID 3,
            // UnitID 8 and Remark "32".
            for (int iBigRow = 0; iBigRow < config.PlcCount * config.DevCountEachPlc; iBigRow++)
            {
                for (int iRow = 0; iRow < 8; iRow++)
                {
                    for (int iCol = 0; iCol < 1; iCol++)
                    {
                        FixtureConfig fixConfig = new FixtureConfig();
                        fixConfig.DevID = (ushort)iBigRow;
                        fixConfig.UnitID = (byte)(iRow + 1);
                        fixConfig.ChlID = iCol + 1;
                        fixConfig.Remark = (iIndex + 1).ToString();
                        fixConfig.Index = iIndex;
                        fixConfig.FixID = iFixtureID;
                        config.ListFixtureConfig.Add(fixConfig);
                        iIndex++;
                    }
                }
            }

            AutoLineSysConfig.SaveConfig(config, configName);

            List<PlcStatus.type> displayStatus = new List<PlcStatus.type>();
            // Also writes the AllMLStatus set, here to "QuabeDorPlcDisplay.config".
            displayStatus.AddRange(PlcStatus.AllMLStatus);
            string selectPlcStautsType = Common.BTS.ConfigDir() + @"\" + configName + "PlcDisplay.config";
            Serializer.SerializeBinary(displayStatus, selectPlcStautsType, Encoding.UTF8);
        }

        /// <summary>
        /// Applies the GARRIVAN preset. Unlike the presets above, it leaves the view list, barcode and
        /// step-required options on sysSet as they are. It writes no controller-state file.
        /// </summary>
        private void SetDefaultGARRIVANConfig(SystemSet sysSet)
        {
            // This call runs first. The step lists are cleared and refilled after it, so they end
            // up as the two static sets whatever it leaves in them.
            SetDefaultAutoLineConfig(sysSet);

            // Unlike the earlier presets, ChrBtsBack is guarded by Contains here, so repeated
            // calls do not add it twice. QueryBarcode and ExportCoolData are not added by this
            // preset.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ChrBtsBack))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ChrBtsBack);
            }

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            // The config name is passed as a literal both here and to SaveConfig, so the two
            // strings must stay identical or the edits are saved under another name.
            AutoLineSysConfig config = AutoLineSysConfig.LoadConfig("GARRIVAN");
            config.DevType = "BTS82";
            config.OneZwjSomeFix = true;
            config.FixCountEachDev = 1;
            config.DevCountEachPlc = 1;
            config.PlcCount = 1;
            config.FloorChlCount = 4;
            config.FloorCountEachFix = 1;
            config.ListFixtureConfig.Clear();
            // Turns on IsBarcodeCustom and bIsBTSjudgeBar and switches off every other barcode and
            // step flag set here. BarcodeCntDetect, HasMysql and BackupSharePath are not touched,
            // so they keep their loaded values.
            config.IsBarcodeCustom = true;
            config.IsExportCoolData = false;
            config.MatchBarcodeAndStepName = false;
            config.IsBarcodesDispatch = false;
            config.IsBarcodesMes = false;
            config.IsBarcodeFTS = false;
            config.IsStepBIS = false;
            config.IsStepMES = false;
            config.IsStepIFactory = false;
            config.IsStepFTS = false;            
            config.IsCsvStepConvert = false;
            config.IsStepWCF = false;
            config.bIsBTSjudgeBar = true;

            int iIndex = 0;
            int iFixtureID = 1;
            // One unit with 4 channels on device 0 gives ChlID 1 to 4, Index 0 to 3 and Remark "1"
            // to "4". Every entry has UnitID 1 and FixID 1.
            for (int iRow = 0; iRow < 1; iRow++)
            {
                for (int iCol = 0; iCol < 4; iCol++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(iRow + 1);
                    fixConfig.ChlID = iCol + 1;
                    fixConfig.Remark = (iIndex + 1).ToString();
                    fixConfig.Index = iIndex;
                    fixConfig.FixID = iFixtureID;
                    config.ListFixtureConfig.Add(fixConfig);
                    iIndex++;
                }
            }

            // Saved after the fixture list is filled, so the file holds all 4 entries along with
            // the flags above.
            AutoLineSysConfig.SaveConfig(config, "GARRIVAN");
        }

        /// <summary>
        /// Applies the SOLDENEX preset. It uses a single device with a single channel, the same flags
        /// as GARRIVAN, and no controller-state file.
        /// </summary>
        private void SetDefaultSOLDENEXConfig(SystemSet sysSet)
        {
            SetDefaultAutoLineConfig(sysSet);

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ChrBtsBack))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ChrBtsBack);
            }

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            // As in GARRIVAN, the literal name here must match the one passed to SaveConfig below.
            AutoLineSysConfig config = AutoLineSysConfig.LoadConfig("SOLDENEX");
            config.DevType = "BTS82";
            config.OneZwjSomeFix = true;
            config.FixCountEachDev = 1;
            config.DevCountEachPlc = 1;
            config.PlcCount = 1;
            config.FloorChlCount = 1;
            config.FloorCountEachFix = 1;
            config.ListFixtureConfig.Clear();
            config.IsBarcodeCustom = true;
            config.IsExportCoolData = false;
            config.MatchBarcodeAndStepName = false;
            config.IsBarcodesDispatch = false;
            config.IsBarcodesMes = false;
            config.IsBarcodeFTS = false;
            config.IsStepBIS = false;
            config.IsStepMES = false;
            config.IsStepIFactory = false;
            config.IsStepFTS = false;            
            config.IsCsvStepConvert = false;
            config.IsStepWCF = false;
            config.bIsBTSjudgeBar = true;

            int iIndex = 0;
            // All loop bounds evaluate to 1, so exactly one entry is built: DevID 0, UnitID 1,
            // ChlID 1, Index 0 and Remark "1".
            for (int iBigRow = 0; iBigRow < config.PlcCount * config.DevCountEachPlc; iBigRow++)
            {
                for (int iRow = 0; iRow < 1; iRow++)
                {
                    for (int iCol = 0; iCol < 1; iCol++)
                    {
                        FixtureConfig fixConfig = new FixtureConfig();
                        fixConfig.DevID = (ushort)iBigRow;
                        fixConfig.UnitID = (byte)(iRow + 1);
                        fixConfig.ChlID = iCol + 1;
                        fixConfig.Remark = (iIndex + 1).ToString();
                        fixConfig.Index = iIndex;
                        // There is no fixture counter in this method; FixID comes from iCol + 1
                        // instead, which is 1 for the only column.
                        fixConfig.FixID = iCol + 1;
                        config.ListFixtureConfig.Add(fixConfig);
                        iIndex++;
                    }
                }
            }

            AutoLineSysConfig.SaveConfig(config, "SOLDENEX");
        }

        /// <summary>
        /// Applies the XNZD_DCIR preset. It uses the same SystemSet options and ChrBtsBack entry as
        /// GARDELIX, one device with two channels, and its own controller-state set instead of the
        /// ML one.
        /// </summary>
        private void SetDefaultXNZD_DCIRConfig(SystemSet sysSet)
        {
            sysSet.ListViewType.Clear();
            sysSet.ListViewType.Add(SysConfigParam.View_Type.Row);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.List);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.Card);
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.One;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.start;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;

            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.PassiveParameterCtrl);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.StateChange);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.ExternalSampleControl);

            SetDefaultAutoLineConfig(sysSet);

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.QueryBarcode))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.QueryBarcode);
            }

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ExportCoolData))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ExportCoolData);
            }

            sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ChrBtsBack);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            string configName = "XNZD_DCIR";
            AutoLineSysConfig config = AutoLineSysConfig.LoadConfig(configName);
            config.DevType = "BTS82";
            config.OneZwjSomeFix = true;
            // FixCountEachDev 2 equals the 2 columns the loop below builds, with a single device
            // and unit.
            config.FixCountEachDev = 2;
            config.DevCountEachPlc = 1;
            config.PlcCount = 1;
            config.FloorChlCount = 1;
            config.FloorCountEachFix = 1;
            config.ListFixtureConfig.Clear();

            config.BarcodeCntDetect = true;
            config.HasMysql = false;
            if (string.IsNullOrWhiteSpace(config.BackupSharePath))
            {
                config.BackupSharePath = "D:\\SharedBackUp";
            }

            int iIndex = 0;
            int iFixtureID = 1;

            // 1 × 1 gives one device with one unit and two channels, so 2 entries: ChlID 1 and 2,
            // Remark "1" and "2".
            for (int iBigRow = 0; iBigRow < config.PlcCount * config.DevCountEachPlc; iBigRow++)
            {
                for (int iRow = 0; iRow < 1; iRow++)
                {
                    for (int iCol = 0; iCol < 2; iCol++)
                    {
                        FixtureConfig fixConfig = new FixtureConfig();
                        fixConfig.DevID = (ushort)iBigRow;
                        fixConfig.UnitID = (byte)(iRow + 1);
                        fixConfig.ChlID = iCol + 1;
                        fixConfig.Remark = (iIndex + 1).ToString();
                        fixConfig.Index = iIndex;
                        fixConfig.FixID = iFixtureID;
                        config.ListFixtureConfig.Add(fixConfig);
                        // Only this method increases iFixtureID for each entry, so the two entries
                        // get FixID 1 and 2 instead of sharing 1. Index is counted separately and
                        // runs 0 and 1.
                        iFixtureID++;
                        iIndex++;
                    }
                }
            }

            AutoLineSysConfig.SaveConfig(config, configName);

            List<PlcStatus.type> displayStatus = new List<PlcStatus.type>();
            // Uses AllXNZD_DCIRStatus rather than AllMLStatus, written to
            // "XNZD_DCIRPlcDisplay.config".
            displayStatus.AddRange(PlcStatus.AllXNZD_DCIRStatus);
            string selectPlcStautsType = Common.BTS.ConfigDir() + @"\" + configName + "PlcDisplay.config";
            Serializer.SerializeBinary(displayStatus, selectPlcStautsType, Encoding.UTF8);
        }
    }
}
