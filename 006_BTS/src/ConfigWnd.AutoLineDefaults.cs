/*
 * Fills a SystemSet with one of several named presets; the automated-line presets also rewrite an
 * AutoLineSysConfig file and a PLC display file. Each of those first sets barcode type and row
 * width, then calls SetDefaultAutoLineConfig. That call clears and refills the right-click menu,
 * so any extra menu items come after it. Each then loads the saved AutoLineSysConfig by preset
 * name, overwrites layout counts and flags, rebuilds the fixture channel map in nested loops and
 * saves it under that name. Last, it writes the preset's PLC status list in binary to
 * ConfigDir\<name>PlcDisplay.config; the Lg and QuaviLor presets change only the SystemSet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection.Emit;
using Common;
using Network;
using AutoLine;
using Bramedor.BTS.Service;
using StepType = Common.StepType;

using BTS.MenuBarView.Config;
using BTSDALib;
using System.Net.Mail;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        //M82-FTWsoc配置项
        private void SetDefaultFTWSocConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BT_BARCODE_SMALLCELL_LI_STRING;
            // The split and the row width of 16 match the 16 channels per unit that the fixture
            // map below builds.
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            // Shared auto-line display defaults; it leaves the step limit and step type lists
            // alone, so the MiniCell352 sets that replace them next stay in force.
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            // The config saved under "FTWSoc" is loaded first, so any field not assigned below
            // keeps its stored value while layout counts, flags and the fixture list are
            // overwritten.
            AutoLineSysConfig autoConfig = AutoLineSysConfig.LoadConfig("FTWSoc");
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;
            autoConfig.FixCountEachDev = 1;
            autoConfig.DevCountEachPlc = 14;
            autoConfig.PlcCount = 1;
            autoConfig.FloorChlCount = 1;
            autoConfig.FloorCountEachFix = 32;
            autoConfig.CoolFixCount = 0;
            // Cleared so the loop below rebuilds the whole map rather than appending to the
            // entries loaded from file.
            autoConfig.ListFixtureConfig.Clear();
            autoConfig.IsStepCustom = true;
            autoConfig.IsBarcodesDispatch = true;
            autoConfig.HasMysql = true;
            autoConfig.BISInterface = MiniCellConfig.BISInterfaceType.WebService;
            autoConfig.IsAddCap = true;
            autoConfig.IsAddEng = true;
            autoConfig.IsStepRetestPath = true;
            autoConfig.ExportChlSelect = 16;
            autoConfig.MaxProtectChlCount = 10;
            autoConfig.MatchBarcodeAndStepName = true;
            // Only a blank path gets the default, so a path already stored in the loaded config is
            // kept.
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
            // nDefaultFixIndex is the channel's position inside its fixture and nDefulatFix the
            // 1-based fixture number; together they give each entry its Index, Remark and FixID.
            int nDefaultFixIndex = 0;
            int nDefulatFix = 1;
            // Walks 14 devices (PlcCount 1 × DevCountEachPlc 14), four units per device and 16
            // channels per unit; DevID is the 0-based device counter.
            for (int i = 0; i < autoConfig.PlcCount * autoConfig.DevCountEachPlc; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    for (int k = 0; k < 16; k++)
                    {
                        // Stops once the fixture number passes RealTotalFixCount; break leaves
                        // only the channel loop, but nDefulatFix no longer changes, so every later
                        // unit and device breaks at once as well.
                        if (nDefulatFix > autoConfig.RealTotalFixCount)
                        {
                            break;
                        }
                        FixtureConfig fixConfig = new FixtureConfig();
                        fixConfig.DevID = (ushort)i;
                        fixConfig.UnitID = (byte)(j + 1);
                        fixConfig.ChlID = k + 1;
                        fixConfig.Remark = (nDefaultFixIndex + 1).ToString();
                        fixConfig.Index = nDefaultFixIndex;
                        fixConfig.FixID = nDefulatFix;
                        autoConfig.ListFixtureConfig.Add(fixConfig);
                        nDefaultFixIndex++;
                        // Every 32 channels, two units of 16, make one fixture, matching
                        // FloorCountEachFix. Example: device 0, unit 2, channel 16 gets Index 31;
                        // the counter then returns to 0, so device 0, unit 3, channel 1 gets Index
                        // 0 and FixID 2.
                        if (32 == nDefaultFixIndex)
                        {
                            nDefaultFixIndex = 0;
                            nDefulatFix++;
                        }

                    }
                }
            }

            // Saved under the name it was loaded with, so the next LoadConfig("FTWSoc") returns
            // this layout.
            AutoLineSysConfig.SaveConfig(autoConfig, "FTWSoc");

            List<PlcStatus.type> typeList = new List<PlcStatus.type>();
            typeList.AddRange(PlcStatus.AllFtwSOCStatus);
            // The file name is the preset name followed by PlcDisplay.config inside ConfigDir; the
            // whole AllFtwSOCStatus set is written.
            string ftwSocDisConfigPath = Common.BTS.ConfigDir() + @"\" + "FTWSoc" + "PlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(typeList, ftwSocDisConfigPath, Encoding.UTF8);
        }
                
        /// <summary>
        /// KbAuto preset: one fixture per PLC holding three devices, mapped as 240 channels with
        /// 1-based device IDs and no FixID assigned.
        /// </summary>
        private void SetDefaultKbAutoConfig(SystemSet sysSet)
        {
            //System Set
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BT_BARCODE_SMALLCELL_LI_STRING;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            SetDefaultAutoLineConfig(sysSet);
            // Must follow SetDefaultAutoLineConfig, which clears the menu list and would drop
            // these two items if they were added earlier.
            sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ManuRetestUseSelectStep);
            sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ManuStopWithResult);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            AutoLineSysConfig autoConfig = AutoLineSysConfig.LoadConfig("KbAuto");
            autoConfig.DevType = "BTS82";
            // Unlike the other presets, OneZwjSomeFix is false here, and the counts set are
            // DevCountEachFixture and FixCountEachPlc rather than FixCountEachDev and
            // DevCountEachPlc.
            autoConfig.OneZwjSomeFix = false;
            autoConfig.DevCountEachFixture = 3;
            autoConfig.FixCountEachPlc = 1;
            autoConfig.PlcCount = 1;
            autoConfig.FloorChlCount = 1;
            // 240 equals the 3 devices × 5 units × 16 channels built by the loop below.
            autoConfig.FloorCountEachFix = 240;
            autoConfig.CoolFixCount = 0;
            autoConfig.ListFixtureConfig.Clear();           
            autoConfig.IsStepCustom = true;
            autoConfig.BarcodeCntDetect = true;
            autoConfig.IsBarcodesDispatch = true;
            autoConfig.HasMysql = false;
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
            //添加主机索引,锡钞编号等参数（AGV托盘）      
            int nDefaultFixIndex = 0;
            // Three devices with DevID 1 to 3, five units each and 16 channels per unit give
            // exactly 240 entries, Index 0 to 239 and Remark "1" to "240"; FixID keeps its default
            // value.
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    for (int k = 0; k < 16; k++)
                    {
                        // The cap equals the loop product, so with the present bounds it never
                        // fires; nDefaultFixIndex stops growing once it is reached, so every later
                        // inner loop would also break at once.
                        if (nDefaultFixIndex >= 240)
                        {
                            break;
                        }
                        FixtureConfig fixConfig = new FixtureConfig();
                        fixConfig.DevID = (ushort)(i + 1);
                        fixConfig.UnitID = (byte)(j + 1);
                        fixConfig.ChlID = k + 1;
                        fixConfig.Remark = string.Format("{0}", nDefaultFixIndex + 1);
                        fixConfig.Index = nDefaultFixIndex;
                        autoConfig.ListFixtureConfig.Add(fixConfig);
                        nDefaultFixIndex++;
                    }
                }
            }
            AutoLineSysConfig.SaveConfig(autoConfig, "KbAuto");
            //Plc Disaplay
            List<PlcStatus.type> typeList = new List<PlcStatus.type>();
            typeList.AddRange(PlcStatus.AllKBStatus);
            string plcDisConfigPath = Common.BTS.ConfigDir() + @"\" + "KbAuto" + "PlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(typeList, plcDisConfigPath, Encoding.UTF8);
        }

        private void SetDefaultPxQaConfig(SystemSet sysSet)
        {
            // System Set
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BT_BARCODE_SMALLCELL_LI_STRING;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            // PxQa preset: two PLCs with one device each and one fixture per device.
            AutoLineSysConfig autoConfig = AutoLineSysConfig.LoadConfig("PxQa");
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;
            autoConfig.FixCountEachDev = 1;
            autoConfig.DevCountEachPlc = 1;
            autoConfig.PlcCount = 2;
            // FloorChlCount 4 × FloorCountEachFix 16 = 64, the number of entries the loop below
            // builds.
            autoConfig.FloorChlCount = 4;
            autoConfig.FloorCountEachFix = 16;
            autoConfig.CoolFixCount = 0;
            autoConfig.ListFixtureConfig.Clear();
            autoConfig.IsStepCustom = true;
            autoConfig.IsBarcodeCustom = true;
            autoConfig.bIsBTSjudgeBar = true;
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
            //添加主机索引,锡钞编号等参数（AGV托盘）
            int nDefaultFixIndex = 0;
            // nDefulatFix is never changed in this preset, so every channel gets FixID 1.
            int nDefulatFix = 1;
            // Four units of 16 channels on DevID 0; Index runs 0 to 63 in unit order, e.g. unit 2,
            // channel 1 gets Index 16 and Remark "17".
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 16; j++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(i + 1);
                    fixConfig.ChlID = j + 1;
                    fixConfig.Remark = (nDefaultFixIndex + 1).ToString();
                    fixConfig.Index = nDefaultFixIndex;
                    fixConfig.FixID = nDefulatFix;
                    autoConfig.ListFixtureConfig.Add(fixConfig);
                    nDefaultFixIndex++;
                }
            }
            AutoLineSysConfig.SaveConfig(autoConfig, "PxQa");
            List<PlcStatus.type> displayPlc = new List<PlcStatus.type>();
            displayPlc.AddRange(PlcStatus.DisplayPxQaStatus);
            string pxqaDisConfigPath = Common.BTS.ConfigDir() + @"\" + "PxQa" + "PlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(displayPlc, pxqaDisConfigPath, Encoding.UTF8);
        }

        //PRIRALOR DCR 8Ch
        private void SetDefaultPriralorDcr8chConfig(SystemSet sysSet)
        {
            // System Set
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BT_BARCODE_SMALLCELL_LI_STRING;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            // PriralorDcr8ch preset: one device on one PLC carrying six fixtures of one floor
            // each.
            AutoLineSysConfig autoConfig = AutoLineSysConfig.LoadConfig("PriralorDcr8ch");
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;
            autoConfig.FixCountEachDev = 6;
            autoConfig.DevCountEachPlc = 1;
            autoConfig.PlcCount = 1;
            autoConfig.FloorChlCount = 1;
            autoConfig.FloorCountEachFix = 1;
            autoConfig.CoolFixCount = 0;
            autoConfig.ListFixtureConfig.Clear();
            autoConfig.IsStepCustom = true;
            autoConfig.IsBarcodesDispatch = false;
            autoConfig.HasMysql = false;
            autoConfig.bIsBTSjudgeBar = true;
            // Cleared first so the map holds exactly three result types: NG to 0, OK to 1 and 无效
            // to 2.
            autoConfig.DicJudgResults.Clear();
            autoConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG] = 0;
            autoConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK] = 1;
            autoConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.无效] = 2;

            // Step 1 carries DcrV1 and DcrI1, step 2 carries DcrV2 and DcrI2; the T value of each
            // is set just below.
            autoConfig.DcrV1.StepID = 1;
            autoConfig.DcrV2.StepID = 2;
            autoConfig.DcrI1.StepID = 1;
            autoConfig.DcrI2.StepID = 2;
            autoConfig.DcrV1.T = Common.SysSet.DcrCndParam.type.V;
            autoConfig.DcrV2.T = Common.SysSet.DcrCndParam.type.I;
            autoConfig.DcrI1.T = Common.SysSet.DcrCndParam.type.V;
            autoConfig.DcrI2.T = Common.SysSet.DcrCndParam.type.I;
            //添加主机索引,锡钞编号等参数（AGV托盘）
            int nDefaultFixIndex = 0;
            int nDefulatFix = 1;
            // The outer loop runs once, so unit 1 gets channels 1 to 6; only nDefulatFix advances
            // per channel, giving FixID 1 to 6 while Index stays 0 and Remark "1" on all six
            // entries.
            for (int i = 0; i < 1; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(i + 1);
                    fixConfig.ChlID = j + 1;
                    fixConfig.Remark = (nDefaultFixIndex + 1).ToString();
                    fixConfig.Index = nDefaultFixIndex;
                    fixConfig.FixID = nDefulatFix;
                    autoConfig.ListFixtureConfig.Add(fixConfig);
                    nDefulatFix++;
                }
            }
            AutoLineSysConfig.SaveConfig(autoConfig, "PriralorDcr8ch");
            List<PlcStatus.type> displayPlc = new List<PlcStatus.type>();
            displayPlc.AddRange(PlcStatus.PriralorDcr8ChStatus);
            // Gives ConfigDir\PriralorDcr8chPlcDisplay.config.
            string pxqaDisConfigPath = Common.BTS.ConfigDir() + @"\"  + "PriralorDcr8ch" + "PlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(displayPlc, pxqaDisConfigPath, Encoding.UTF8);
        }
                        
        /// <summary>
        /// Shared by every auto-line preset: sets a password on exit, calls
        /// _displayWnd.DisableAutoLine, keeps only group and mini-cell views, replaces the
        /// right-click menu with AutoLineRigthMenuType and unhides four items. It changes no step
        /// list, barcode type or AutoLineSysConfig file.
        /// </summary>
        private void SetDefaultAutoLineConfig(SystemSet sysSet)
        {
            sysSet.PwdWhenExit = true;
            _displayWnd.DisableAutoLine();
            sysSet.ListViewType.Clear();
            sysSet.ListViewType.Add(SysConfigParam.View_Type.GroupView);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.MiniCellView);
            sysSet.ListDisplayRightMenu.Clear();
            sysSet.ListDisplayRightMenu.AddRange(SysConfigParam.AutoLineRigthMenuType);

            // Each Contains check guards its Remove, so an item that is not hidden leaves the list
            // unchanged; e.g. if only MenuHotKey is hidden, only that entry is removed.
            if (sysSet.ListSysHideItem.Contains(SysHideItem.HideType.WindowResult))
            {
                sysSet.ListSysHideItem.Remove(SysHideItem.HideType.WindowResult);
            }
            if (sysSet.ListSysHideItem.Contains(SysHideItem.HideType.DlgChlStatus))
            {
                sysSet.ListSysHideItem.Remove(SysHideItem.HideType.DlgChlStatus);
            }

            if (sysSet.ListSysHideItem.Contains(SysHideItem.HideType.ModifyAuxFile))
            {
                sysSet.ListSysHideItem.Remove(SysHideItem.HideType.ModifyAuxFile);
            }
            if (sysSet.ListSysHideItem.Contains(SysHideItem.HideType.MenuHotKey))
            {
                sysSet.ListSysHideItem.Remove(SysHideItem.HideType.MenuHotKey);
            }

            // The automated lines show only mapped channels and hide control step IDs. The
            // Belvator and QuaviLor presets skip this method and leave the hide list and
            // HideCtrlStepID as they were.
            sysSet.ShowAllChls = false;
            sysSet.ShowDevType = false;
            sysSet.HideCtrlStepID = true;
        }        
        
        /// <summary>
        /// Lg preset: no password on exit, simple, group and mini-cell views, the Lg menu and step
        /// types with the default step limits, and all channels shown. It writes no
        /// AutoLineSysConfig and does not call DisableAutoLine.
        /// </summary>
        private void SetDefaultLgConfig(SystemSet sysSet)
        {
            sysSet.PwdWhenExit = false;
            sysSet.ListViewType.Clear();
            sysSet.ListViewType.Add(SysConfigParam.View_Type.SimpleView);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.GroupView);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.MiniCellView);
            sysSet.ListDisplayRightMenu.Clear();
            sysSet.ListDisplayRightMenu.AddRange(SysConfigParam.LgRigthMenuType);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitType);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeLg);
            sysSet.ShowAllChls = true;
            sysSet.ShowDevType = false;
        }
        
        /// <summary>
        /// Same layout as the Belvator preset, but with its own step limit list and with
        /// IsNominalSpecificCap turned off.
        /// </summary>
        private void SetDefaultQuaviLorConfig(SystemSet sysSet)
        {
            sysSet.PwdWhenExit = false;
            sysSet.ListViewType.Clear();
            sysSet.ListViewType.Add(SysConfigParam.View_Type.SimpleView);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.GroupView);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.MiniCellView);
            sysSet.ListDisplayRightMenu.Clear();
            sysSet.ListDisplayRightMenu.AddRange(SysConfigParam.LgRigthMenuType);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultQuaviLorShowLimitType);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeLg);
            sysSet.ShowAllChls = true;
            sysSet.ShowDevType = false;
            // SetDefaultLgConfig does not assign IsNominalSpecificCap, so there it keeps whatever
            // value it had before.
            sysSet.IsNominalSpecificCap = false;
        }

        /// <summary>
        /// 6_1 preset: three devices per PLC, two fixtures per device, 28 floors per fixture and
        /// one cooling fixture, with steps and barcodes taken from MES.
        /// </summary>
        private void SetDefaulConfig6_1(SystemSet sysSet)
        {
            // System Set
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BT_BARCODE_SMALLCELL_LI_STRING;
            // 14 per split and per row, matching the 14 channels per unit in the map below.
            sysSet.SplitChlCount = 14;
            sysSet.ChlCountEachRow = 14;


            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            AutoLineSysConfig autoConfig = AutoLineSysConfig.LoadConfig("6_1");
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;
            autoConfig.FixCountEachDev = 2;
            autoConfig.DevCountEachPlc = 3;
            autoConfig.PlcCount = 1;
            autoConfig.FloorChlCount = 1;
            autoConfig.FloorCountEachFix = 28;
            autoConfig.CoolFixCount = 1;
            autoConfig.ListFixtureConfig.Clear();
            // IsStepCustom is not assigned in this preset, so it keeps the value from the loaded
            // config alongside the MES flags set here.
            autoConfig.IsStepMES = true;
            autoConfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
            //添加主机索引,锡钞编号等参数（AGV托盘）
            int nDefaultFixIndex = 0;
            // Starts at 0 because the first pass (i = 0) raises it to 1 before any channel is
            // added.
            int nDefulatFix = 0;
            // Units pair into fixtures: each even i resets Index and raises FixID, so units 1 and
            // 2 form FixID 1 and units 3 and 4 FixID 2, each with Index 0 to 27. Example: unit 3,
            // channel 1 gets Index 0, Remark "1", FixID 2.
            for (int i = 0; i < 4; i++)
            {
                if (i % 2 == 0)
                {
                    nDefaultFixIndex = 0;
                    nDefulatFix++;
                }
                for (int j = 0; j < 14; j++)
                {                   
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(i + 1);
                    fixConfig.ChlID = j + 1;
                    fixConfig.Remark = (nDefaultFixIndex + 1).ToString();
                    fixConfig.Index = nDefaultFixIndex;
                    fixConfig.FixID = nDefulatFix;
                    autoConfig.ListFixtureConfig.Add(fixConfig);
                    nDefaultFixIndex++;
                }
            }
            AutoLineSysConfig.SaveConfig(autoConfig, "6_1");
            List<PlcStatus.type> displayPlc = new List<PlcStatus.type>();
            displayPlc.AddRange(PlcStatus.Display6_1Status);
            string _6_1DisConfigPath = Common.BTS.ConfigDir() + @"\" + "6_1" + "PlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(displayPlc, _6_1DisConfigPath, Encoding.UTF8);
        }

        /// <summary>
        /// 10_1 preset: the 6_1 layout with five devices per PLC, so eight units are mapped instead
        /// of four.
        /// </summary>
        private void SetDefaulConfig10_1(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BT_BARCODE_SMALLCELL_LI_STRING;
            sysSet.SplitChlCount = 14;
            sysSet.ChlCountEachRow = 14;


            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            AutoLineSysConfig autoConfig = AutoLineSysConfig.LoadConfig("10_1");
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;
            autoConfig.FixCountEachDev = 2;
            autoConfig.DevCountEachPlc = 5;
            autoConfig.PlcCount = 1;
            autoConfig.FloorChlCount = 1;
            autoConfig.FloorCountEachFix = 28;
            autoConfig.CoolFixCount = 1;
            autoConfig.ListFixtureConfig.Clear();
            autoConfig.IsStepMES = true;
            autoConfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
            //添加主机索引,锡钞编号等参数（AGV托盘）
            int nDefaultFixIndex = 0;
            int nDefulatFix = 0;
            // Eight units are paired into fixtures, giving FixID 1 to 4. Index restarts at each
            // pair and runs 0 to 27 over the 2 × 14 channels.
            for (int i = 0; i < 8; i++)
            {
                if (i % 2 == 0)
                {
                    nDefaultFixIndex = 0;
                    nDefulatFix++;
                }
                for (int j = 0; j < 14; j++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(i + 1);
                    fixConfig.ChlID = j + 1;
                    fixConfig.Remark = (nDefaultFixIndex + 1).ToString();
                    fixConfig.Index = nDefaultFixIndex;
                    fixConfig.FixID = nDefulatFix;
                    autoConfig.ListFixtureConfig.Add(fixConfig);
                    nDefaultFixIndex++;
                }
            }
            AutoLineSysConfig.SaveConfig(autoConfig, "10_1");
            List<PlcStatus.type> displayPlc = new List<PlcStatus.type>();
            // Writes the same Display6_1Status list as the 6_1 preset, but to the file named after
            // "10_1".
            displayPlc.AddRange(PlcStatus.Display6_1Status);
            string _6_1DisConfigPath = Common.BTS.ConfigDir() + @"\" + "10_1" + "PlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(displayPlc, _6_1DisConfigPath, Encoding.UTF8);
        }

        /// <summary>
        /// N2 preset: softpack barcodes on 24-channel rows, a required creator and single steps,
        /// automatic logoff, MES steps and barcodes with MySQL, and four 24-channel fixtures per
        /// device on 15 PLCs.
        /// </summary>
        private void SetDefaultN2Config(SystemSet sysSet)
        {
            // System Set
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BT_BARCODE_SOFTPACK;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.SOFTPACK;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            // Cleared then refilled, so the list holds exactly these three step limit types.
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.初充电);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.预充电);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.普通充电);
            sysSet.IsLogOff = true;
            sysSet.LogOffSetTime = 5;
            sysSet.LogoffType = SystemSet.Logoff.BEFORE_TEST_COMPLETE;

            SetDefaultAutoLineConfig(sysSet);
            // Each Contains check keeps an item from appearing twice when AutoLineRigthMenuType
            // already holds it; they run after SetDefaultAutoLineConfig because that call replaces
            // the whole menu list.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.GotoFirstStep))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.GotoFirstStep);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ManuRetestUseSelectStep))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ManuRetestUseSelectStep);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ManuStopWithResult))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ManuStopWithResult);
            }
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //N2 AutoLineConfig
            AutoLineSysConfig autoConfig = AutoLineSysConfig.LoadConfig("N2");
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;
            autoConfig.FixCountEachDev = 4;
            autoConfig.DevCountEachPlc = 1;
            autoConfig.PlcCount = 15;
            autoConfig.FloorChlCount = 1;
            autoConfig.FloorCountEachFix = 24;
            autoConfig.CoolFixCount = 0;
            autoConfig.ListFixtureConfig.Clear();           
            // Steps and barcodes switch from custom to MES by clearing both custom flags and
            // setting both MES flags.
            autoConfig.IsStepCustom = false;
            autoConfig.IsStepMES = true;
            autoConfig.IsBarcodeCustom = false;
            autoConfig.IsBarcodesMes = true;
            autoConfig.BarcodeCntDetect = true;
            autoConfig.HasMysql = true;
            // Called with the current start mode before the database and path defaults; whatever
            // it sets is saved below with the rest of the config.
            autoConfig.InitDirSelectMesUrl(sysSet.StartModee);
            // Only a blank name gets the default, so a database name already in the loaded config
            // is kept.
            if (string.IsNullOrWhiteSpace(autoConfig.DplDbName))
            {
                autoConfig.DplDbName = "catlrgv2";
            }
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = "D:\\N2BackUp";
            }
            //添加主机索引,锡钞编号等参数（AGV托盘）
            int nDefaultFixIndex = 0;
            int nDefulatFix = 0;
            // i % 1 is 0 for every i, so each unit starts a new fixture: FixID 1 to 4, each with
            // Index 0 to 23 and Remark "1" to "24", 96 entries on DevID 0.
            for (int i = 0; i < 4; i++)
            {
                if (i % 1 == 0)
                {
                    nDefaultFixIndex = 0;
                    nDefulatFix++;
                }
                for (int j = 0; j < 24; j++)
                {                   
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(i + 1);
                    fixConfig.ChlID = j + 1;
                    fixConfig.Remark = (nDefaultFixIndex + 1).ToString();
                    fixConfig.Index = nDefaultFixIndex;
                    fixConfig.FixID = nDefulatFix;
                    autoConfig.ListFixtureConfig.Add(fixConfig);
                    nDefaultFixIndex++;
                }
            }
            AutoLineSysConfig.SaveConfig(autoConfig, "N2");
            //N2 PlcDisplayConfig
            List<PlcStatus.type> n2Plc = new List<PlcStatus.type>();
            n2Plc.AddRange(PlcStatus.AllN2Status);
            string n2DisConfigPath = Common.BTS.ConfigDir() + @"\"
                + "N2" + "PlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(n2Plc, n2DisConfigPath, Encoding.UTF8);
        }

        /// <summary>
        /// L52 preset: the N2 settings, plus fixture error and fire alarm settings, saved under a
        /// name that depends on the start mode.
        /// </summary>
        private void SetDefaultL52Config(SystemSet sysSet)
        {
            // System Set
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BT_BARCODE_SOFTPACK;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.SOFTPACK;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.初充电);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.预充电);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.普通充电);
            sysSet.IsLogOff = true;
            sysSet.LogOffSetTime = 5;
            sysSet.LogoffType = SystemSet.Logoff.BEFORE_TEST_COMPLETE;

            SetDefaultAutoLineConfig(sysSet);
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.GotoFirstStep))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.GotoFirstStep);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ManuRetestUseSelectStep))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ManuRetestUseSelectStep);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ManuStopWithResult))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ManuStopWithResult);
            }
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            // FORMATION_DIVISION gives "L52_Form" and any other start mode gives "L52_Cap"; this
            // name picks the config that is loaded and saved and the display file written, so each
            // mode keeps its own layout.
            string strDevClassName = (sysSet.StartModee == SystemSet.StartMode.FORMATION_DIVISION) ? "L52_Form" :
                "L52_Cap";
            //L52 AutoLineConfig
            AutoLineSysConfig autoConfig = AutoLineSysConfig.LoadConfig(strDevClassName);
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;
            autoConfig.FixCountEachDev = 4;
            autoConfig.DevCountEachPlc = 1;
            autoConfig.PlcCount = 15;
            autoConfig.FloorChlCount = 1;
            autoConfig.FloorCountEachFix = 24;
            autoConfig.CoolFixCount = 0;
            autoConfig.ListFixtureConfig.Clear();
            autoConfig.IsStepCustom = false;
            autoConfig.IsStepMES = true;
            autoConfig.IsBarcodeCustom = false;
            autoConfig.IsBarcodesMes = true;
            autoConfig.BarcodeCntDetect = true;
            autoConfig.HasMysql = true;
            // Beyond N2: IsFixErrorNoLoop with a count of 3 and FireAlarmIntervalTime 10 are set
            // here, while the N2 preset leaves them as loaded.
            autoConfig.IsFixErrorNoLoop = true;
            autoConfig.nFixErrorNoLoopCount = 3;
            autoConfig.FireAlarmIntervalTime = 10;
            autoConfig.InitDirSelectMesUrl(sysSet.StartModee);
            if (string.IsNullOrWhiteSpace(autoConfig.DplDbName))
            {
                autoConfig.DplDbName = "catlrgv2";
            }
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = "D:\\N2BackUp";
            }
            //添加主机索引,锡钞编号等参数（AGV托盘）
            int nDefaultFixIndex = 0;
            int nDefulatFix = 0;
            // Same mapping as N2: four units, each its own fixture (FixID 1 to 4) with Index 0 to
            // 23.
            for (int i = 0; i < 4; i++)
            {
                if (i % 1 == 0)
                {
                    nDefaultFixIndex = 0;
                    nDefulatFix++;
                }
                for (int j = 0; j < 24; j++)
                {                   
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(i + 1);
                    fixConfig.ChlID = j + 1;
                    fixConfig.Remark = (nDefaultFixIndex + 1).ToString();
                    fixConfig.Index = nDefaultFixIndex;
                    fixConfig.FixID = nDefulatFix;
                    autoConfig.ListFixtureConfig.Add(fixConfig);
                    nDefaultFixIndex++;
                }
            }
            AutoLineSysConfig.SaveConfig(autoConfig, strDevClassName);
            //L52 PlcDisplayConfig
            List<PlcStatus.type> n2Plc = new List<PlcStatus.type>();
            // The status list follows the start mode held in _sysConfig.sysSet: CAPACITY_DIVISION
            // writes AllL52CapStatus and any other mode writes AllL52FromStatus.
            if (SystemSet.StartMode.CAPACITY_DIVISION == _sysConfig.sysSet.StartModee)
            {
                n2Plc.AddRange(PlcStatus.AllL52CapStatus);
            }
            else
            {
                n2Plc.AddRange(PlcStatus.AllL52FromStatus);
            }
            
            // Built from strDevClassName, e.g. ConfigDir\L52_CapPlcDisplay.config in capacity
            // mode.
            string n2DisConfigPath = Common.BTS.ConfigDir() + @"\"
                + strDevClassName + "PlcDisplay.config";
            Serializer.SerializeBinary<List<PlcStatus.type>>(n2Plc, n2DisConfigPath, Encoding.UTF8);
        }
    }
}
