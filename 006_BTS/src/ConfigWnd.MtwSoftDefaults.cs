/*
 * Fills in default settings for a series of test-line configurations, one private method per line
 * type, each taking the shared SystemSet and changing it in place. Every method runs the same
 * steps in order: set barcode and channel-layout fields on SystemSet, call
 * SetDefaultAutoLineConfig, replace the step-limit and step-type lists, then load a named
 * AutoLineSysConfig, overwrite its counts and flags, rebuild its ListFixtureConfig channel table,
 * and save it back under the name it was loaded with. All methods except the MiniCellMtw one then
 * write a PLC status list to a "<name>PlcDisplay.config" file under Common.BTS.ConfigDir(). In
 * each method, the number of fixture entries the loops build equals FloorChlCount ×
 * FloorCountEachFix as set just before.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Management;
using System.Security.AccessControl;
using System.Windows.Forms;
using CommonCtrl;
using AutoLine;
using Common;
namespace BTS
{
    public partial class ConfigWnd : Form
    { 
        /// <summary>
        /// 设置MiniCellMtw内阻OCV测试系统默认配置技示具体配置信息  增加台阶MES工站20180730
        /// </summary>
        /// <param name="sysSet">配置参数信息类</param>
        private void SetDefaultMiniCellMtwConfig(SystemSet sysSet)
        {
            // These SystemSet fields are assigned before SetDefaultAutoLineConfig runs, so that
            // call sees this barcode rule and channel split; any field that call assigns again
            // keeps the value it writes.
            sysSet.BarcodeFileTypee= SystemSet.BarcodeFileType.BarcodeRule1XXYYZZ01XX;
            sysSet.SplitChlCount = 20;
            sysSet.ChlCountEachRow = 40;
            this.SetDefaultAutoLineConfig(sysSet);
            // The two lists are cleared and refilled after the shared call, so they end up holding
            // only the MiniCell352 entries, whatever they held before.
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            sysSet.ChkCustomStatusWhenExit = true;
            // LoadConfig returns the stored "MiniCellMtw" configuration; fields not assigned below
            // keep their stored values when SaveConfig writes the object back under the same key.
            var itemCfg1 = AutoLineSysConfig.LoadConfig("MiniCellMtw");
            itemCfg1.DevType = "BTS82";
            // With OneZwjSomeFix false, the counts set are DevCountEachFixture and
            // FixCountEachPlc; the methods in this class that set it true assign FixCountEachDev
            // and DevCountEachPlc instead.
            itemCfg1.OneZwjSomeFix = false;
            itemCfg1.DevCountEachFixture = 6;
            itemCfg1.FixCountEachPlc = 3;
            itemCfg1.PlcCount = 1;
            // FloorChlCount 20 × FloorCountEachFix 22 = 440, the same limit at which the fixture
            // loop below stops, giving one entry per floor channel.
            itemCfg1.FloorChlCount = 20;
            itemCfg1.FloorCountEachFix = 22;
            // Clearing first means the stored channel table is replaced rather than appended to,
            // so running the method again still yields exactly 440 entries.
            itemCfg1.ListFixtureConfig.Clear();
            itemCfg1.IsStepBIS = true;
            itemCfg1.IsBarcodeCustom = true;
            itemCfg1.IsAddCap = true;
            itemCfg1.IsAddEng = true;
            itemCfg1.IsExportCoolData = false;
            itemCfg1.BISInterface= MiniCellConfig.BISInterfaceType.BISInterface2021;
            itemCfg1.BisDevType = 0x300;
            itemCfg1.IsNgCell254 = true;
            itemCfg1.IsLoadTxt = false;
            itemCfg1.ExportChlSelect = 10;
            itemCfg1.GetResultTimeOut = "600";
            itemCfg1.BisRequestMaxCnt = "3";
            itemCfg1.MaxProtectChlCount = 10;
            itemCfg1.MatchBarcodeAndStepName = true;
            //小片机台指小片机台数量
            int tmpMiniIdx = 0;
            // The three loops could produce 6 × 4 × 20 = 480 entries but stop at 440: devices 1–5
            // fill all four units (400 entries) and device 6 gets only units 1 and 2 (40 entries).
            for (int MiniCell = 0; MiniCell < 6; MiniCell++)
            {
                for (int UnitID = 0; UnitID < 4; UnitID++)
                {
                    for (int iChl = 0; iChl < 20; iChl++)
                    {
                        // break leaves only the channel loop; once tmpMiniIdx reaches 440 it stops
                        // growing, so every later inner pass breaks at once and the outer loops
                        // just run out.
                        if (tmpMiniIdx >= 440)
                        {
                            break;
                        }
                        AutoLine.FixtureConfig item = new AutoLine.FixtureConfig();
                        // DevID, UnitID and ChlID are 1-based and cast to the property types;
                        // device 6, unit 2, channel 20 is the last entry added.
                        item.DevID = (ushort)(MiniCell + 1);
                        item.UnitID = (byte)(UnitID + 1);
                        item.ChlID = iChl + 1;
                        // Remark numbers entries in rows of 20 regardless of device or unit:
                        // tmpMiniIdx 0 gives "1-1", 19 gives "1-20", 20 gives "2-1", and 439 gives
                        // "22-20".
                        item.Remark = string.Format("{0}-{1}", (tmpMiniIdx / 20) + 1, (tmpMiniIdx % 20) + 1);
                        // Index is the running position 0–439 across all devices, so it equals the
                        // entry's position in ListFixtureConfig.
                        item.Index = tmpMiniIdx;
                        itemCfg1.ListFixtureConfig.Add(item);
                        tmpMiniIdx++;
                    }
                }
            }
            // Written back under the key it was loaded from; this method writes no PLC display
            // file.
            AutoLineSysConfig.SaveConfig(itemCfg1, "MiniCellMtw");
           
        }

        /// <summary>
        /// 设置ｗｘ_dcir_1ch测试系统默认配置技示具体配置信息 1Ch DCR　测试系统20191210
        /// </summary>
        /// <param name="sysSet">配置参数信息类</param>
        private void SetDefaultWX_DCR_1CHConfig(SystemSet sysSet)
        {
            // Single-channel layout: one channel per split, one per row and one barcode per unit,
            // set before the shared SetDefaultAutoLineConfig call.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BarcodeRule1XXYYZZ01XX;
            sysSet.SplitChlCount = 1;
            sysSet.ChlCountEachRow = 1;
            sysSet.BarcodeCountEachUnit = 1;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.Enable;
            var itemCfg1 = AutoLineSysConfig.LoadConfig("WX_DCIR_1CH");
            itemCfg1.DevType = "BTS82";
            // OneZwjSomeFix true, so the counts set are FixCountEachDev and DevCountEachPlc, both
            // 1 here with a single PLC.
            itemCfg1.OneZwjSomeFix = true;
            itemCfg1.FixCountEachDev = 1;
            itemCfg1.DevCountEachPlc = 1;
            itemCfg1.PlcCount = 1;
            itemCfg1.FloorChlCount = 1;
            itemCfg1.FloorCountEachFix = 1;
            itemCfg1.CoolFixCount = 0;
            itemCfg1.ListFixtureConfig.Clear();
            itemCfg1.IsStepMES = true;
            itemCfg1.IsBarcodesMes = true;
            itemCfg1.LastZwjFixCount = 0;
            itemCfg1.DcrV1.StepID = 1;
            itemCfg1.DcrV2.StepID = 2;
            itemCfg1.DcrI1.StepID = 1;
            itemCfg1.DcrI2.StepID = 2;
            itemCfg1.DcrV1.T= SysSet.DcrCndParam.type.Volt1;
            itemCfg1.DcrV2.T = SysSet.DcrCndParam.type.Volt5;
            itemCfg1.DcrI1.T = SysSet.DcrCndParam.type.Volt1;
            itemCfg1.DcrI2.T = SysSet.DcrCndParam.type.Volt5;
            // The default scan path is filled in only when the stored value is null, empty or
            // whitespace, so a path saved earlier survives a reset to defaults.
            if (string.IsNullOrWhiteSpace(itemCfg1.TrayIDAndRetestPath))
            {
                itemCfg1.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            // Runs once and adds a single entry (DevID 0, UnitID 1, ChlID 1, Remark "1", Index 0,
            // FixID 1), matching FloorChlCount 1 × FloorCountEachFix 1.
            for (int iChl = 0; iChl < 1; iChl++)
            {
                AutoLine.FixtureConfig item = new AutoLine.FixtureConfig();
                item.DevID = 0;//设备号
                item.UnitID = 1;//小机台号
                item.ChlID = iChl + 1;//通道号
                item.Remark = (iChl + 1).ToString();
                item.Index = iChl;
                item.FixID = 1;
                itemCfg1.ListFixtureConfig.Add(item);
            }
            AutoLineSysConfig.SaveConfig(itemCfg1, "WX_DCIR_1CH");
            // The status list is copied from PlcStatus.AllWxDcir_1CHStatus into a new list, then
            // passed to Serializer.SerializeBinary with a path under Common.BTS.ConfigDir() and
            // UTF-8.
            var tmpVrst = new List<PlcStatus.type>();
            tmpVrst.AddRange(PlcStatus.AllWxDcir_1CHStatus);
            var vrstPath = Common.BTS.ConfigDir() + @"\WX_DCIR_1CHPlcDisplay.config";
            Serializer.SerializeBinary(tmpVrst, vrstPath, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// 设置STF测试系统默认配置技示具体配置信息
        /// </summary>
        /// <param name="sysSet">配置参数信息类</param>
        private void SetDefaultSTFConfig(SystemSet sysSet)
        {
            // Channels are split and laid out 16 per row; ChkCustomStatusWhenExit is switched on
            // here, as in the MiniCellMtw, MTW_5_10 and T_Cell methods.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BarcodeRule1XXYYZZ01XX;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            sysSet.ChkCustomStatusWhenExit = true;
            var itemCfg1 = AutoLineSysConfig.LoadConfig("STF");
            itemCfg1.DevType = "BTS82";
            // OneZwjSomeFix true, paired with FixCountEachDev 1, DevCountEachPlc 3 and PlcCount
            // 18.
            itemCfg1.OneZwjSomeFix = true;
            itemCfg1.FixCountEachDev = 1;
            itemCfg1.DevCountEachPlc = 3;
            itemCfg1.PlcCount = 18;
            // 2 floor channels × 28 floors = 56, the number of entries the loop below produces.
            itemCfg1.FloorChlCount = 2;
            itemCfg1.FloorCountEachFix = 28;
            itemCfg1.CoolFixCount = 0;
            itemCfg1.ListFixtureConfig.Clear();
            itemCfg1.IsStepCustom = true;
            itemCfg1.MaxProtectChlCount = 10;
            itemCfg1.IsBarcodesDispatch = true;
            itemCfg1.HasMysql = true;
            itemCfg1.MatchBarcodeAndStepName = true;
            if (string.IsNullOrWhiteSpace(itemCfg1.TrayIDAndRetestPath))
            {
                itemCfg1.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            int tmpIdx = 0;
            int fixID = 1;
            // Four units of 16 would give 64, but the break cuts unit 4 to channels 1–8, giving 48
            // + 8 = 56 entries; tmpIdx 48 is unit 4 channel 1 with Remark "49", and tmpIdx 55 is
            // the last, with Remark "56".
            for (int i = 0; i < 4; i++)
            {
                for (int iChl = 0; iChl < 16; iChl++)
                {
                    //4组小机台共64通道，第4组只使用前8个通道
                    if (i >= 3 && iChl >= 8)
                    {
                        // break ends only the channel loop, and since i = 3 is the last unit,
                        // control then goes on to saving.
                        break;
                    }
                    AutoLine.FixtureConfig item = new AutoLine.FixtureConfig();
                    item.DevID = 0;//设备号
                    item.UnitID = (byte)(i + 1);//小机台号
                    item.ChlID = iChl + 1;//通道号
                    // Remark is the 1-based form of Index, so the two always differ by one.
                    item.Remark = (tmpIdx + 1).ToString();
                    item.Index = tmpIdx;
                    // fixID is never incremented, so every entry belongs to fixture 1.
                    item.FixID = fixID;
                    itemCfg1.ListFixtureConfig.Add(item);
                    tmpIdx++;
                }
            }

            AutoLineSysConfig.SaveConfig(itemCfg1, "STF");
            // The status list comes from PlcStatus.AllStfStatus and is written to
            // STFPlcDisplay.config.
            var tmpVrst = new List<PlcStatus.type>();
            tmpVrst.AddRange(PlcStatus.AllStfStatus);
            var vrstPath = Common.BTS.ConfigDir() + @"\STFPlcDisplay.config";
            Serializer.SerializeBinary(tmpVrst, vrstPath, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// 设置默认MTW_5_10测试系统默认配置技示具体配置信息
        /// </summary>
        /// <param name="sysSet">配置参数信息类</param>
        private void SetDefaultMTW_5Config(SystemSet sysSet)
        {
            // Same SystemSet values, flags and 56-entry loop as the STF method; differences are
            // the key "MTW_5_10", OneZwjSomeFix false with its own pair of counts, 8 PLCs, DevID 1
            // and the status list.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BarcodeRule1XXYYZZ01XX;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            sysSet.ChkCustomStatusWhenExit = true;
            var itemCfg1 = AutoLineSysConfig.LoadConfig("MTW_5_10");
            itemCfg1.DevType = "BTS82";
            // With OneZwjSomeFix false, the counts set are DevCountEachFixture 1 and
            // FixCountEachPlc 3 rather than the per-device pair.
            itemCfg1.OneZwjSomeFix = false;
            itemCfg1.DevCountEachFixture = 1;
            itemCfg1.FixCountEachPlc = 3;
            itemCfg1.PlcCount = 8;
            itemCfg1.FloorChlCount = 2;
            itemCfg1.FloorCountEachFix = 28;
            itemCfg1.CoolFixCount = 0;
            itemCfg1.ListFixtureConfig.Clear();
            itemCfg1.IsStepCustom = true;
            itemCfg1.MaxProtectChlCount = 10;
            itemCfg1.IsBarcodesDispatch = true;
            itemCfg1.HasMysql = true;
            itemCfg1.MatchBarcodeAndStepName = true;
            if (string.IsNullOrWhiteSpace(itemCfg1.TrayIDAndRetestPath))
            {
                itemCfg1.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            int tmpIdx = 0;
            int fixID = 1;
            // Units 1–3 give 16 channels each and unit 4 stops after channel 8, so Index runs
            // 0–55, matching 2 × 28 floor channels.
            for (int i = 0; i < 4; i++)
            {
                for (int iChl = 0; iChl < 16; iChl++)
                {
                    //4组小机台共64通道，第4组只使用前8个通道
                    if (i >= 3 && iChl >= 8)
                    {
                        break;
                    }
                    AutoLine.FixtureConfig item = new AutoLine.FixtureConfig();
                    // DevID is 1 here, whereas the STF method uses 0 for every entry.
                    item.DevID = 1;//设备号
                    item.UnitID = (byte)(i + 1);//小机台号
                    item.ChlID = iChl + 1;//通道号
                    item.Remark = (tmpIdx + 1).ToString();
                    item.Index = tmpIdx;
                    item.FixID = fixID;
                    itemCfg1.ListFixtureConfig.Add(item);
                    tmpIdx++;
                }
            }

            AutoLineSysConfig.SaveConfig(itemCfg1, "MTW_5_10");
            var tmpVrst = new List<PlcStatus.type>();
            // The status list comes from PlcStatus.AllMTW_5_10_Status and is written to
            // MTW_5_10PlcDisplay.config.
            tmpVrst.AddRange(PlcStatus.AllMTW_5_10_Status);
            var vrstPath = Common.BTS.ConfigDir() + @"\MTW_5_10PlcDisplay.config";
            Serializer.SerializeBinary(tmpVrst, vrstPath, System.Text.Encoding.UTF8);
        }


        /// <summary>
        /// 设置默认T_Cell测试系统默认配置技示具体配置信息
        /// </summary>
        /// <param name="sysSet">配置参数信息类</param>
        private void SetDefaultT_CellConfig(SystemSet sysSet)
        {
            // Differs from the MTW_5_10 method in having one fixture per PLC, one PLC, 16 floors
            // per fixture, and a two-unit loop with no channels skipped.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BarcodeRule1XXYYZZ01XX;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            sysSet.ChkCustomStatusWhenExit = true;
            var itemCfg1 = AutoLineSysConfig.LoadConfig("T_Cell");
            itemCfg1.DevType = "BTS82";
            itemCfg1.OneZwjSomeFix = false;
            itemCfg1.DevCountEachFixture = 1;
            itemCfg1.FixCountEachPlc = 1;
            itemCfg1.PlcCount = 1;
            // 2 × 16 = 32 floor channels, matching the 2 × 16 loop below.
            itemCfg1.FloorChlCount = 2;
            itemCfg1.FloorCountEachFix = 16;
            itemCfg1.CoolFixCount = 0;
            itemCfg1.ListFixtureConfig.Clear();
            itemCfg1.IsStepCustom = true;
            itemCfg1.MaxProtectChlCount = 10;
            itemCfg1.IsBarcodesDispatch = true;
            itemCfg1.HasMysql = true;
            itemCfg1.MatchBarcodeAndStepName = true;
            if (string.IsNullOrWhiteSpace(itemCfg1.TrayIDAndRetestPath))
            {
                itemCfg1.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            int tmpIdx = 0;
            int fixID = 1;
            // Units 1 and 2 with channels 1–16 each; tmpIdx 16 is unit 2 channel 1 with Remark
            // "17", and the last entry is Index 31 with Remark "32".
            for (int i = 0; i < 2; i++)
            {
                for (int iChl = 0; iChl < 16; iChl++)
                {
                    AutoLine.FixtureConfig item = new AutoLine.FixtureConfig();
                    item.DevID = 1;//设备号
                    item.UnitID = (byte)(i + 1);//小机台号
                    item.ChlID = iChl + 1;//通道号
                    item.Remark = (tmpIdx + 1).ToString();
                    item.Index = tmpIdx;
                    item.FixID = fixID;
                    itemCfg1.ListFixtureConfig.Add(item);
                    tmpIdx++;
                }
            }

            AutoLineSysConfig.SaveConfig(itemCfg1, "T_Cell");
            var tmpVrst = new List<PlcStatus.type>();
            // The status list comes from PlcStatus.AllT_Cell_Status and is written to
            // T_CellPlcDisplay.config.
            tmpVrst.AddRange(PlcStatus.AllT_Cell_Status);
            var vrstPath = Common.BTS.ConfigDir() + @"\T_CellPlcDisplay.config";
            Serializer.SerializeBinary(tmpVrst, vrstPath, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// 设置默认TMH_Soft测试系统软包电池版默认隔膜技示具体配置信息
        /// </summary>
        /// <param name="sysSet">配置参数信息类</param>
        private void SetDefaultTMH_SoftConfig(SystemSet sysSet)
        {
            // 64 channels per split with 16 per row; ChkCustomStatusWhenExit is not assigned by
            // this method, unlike the four before it.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BarcodeRule1XXYYZZ01XX;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            // The key "TMH_Shell" is used for loading, for saving and for the display file name.
            var itemCfg1 = AutoLineSysConfig.LoadConfig("TMH_Shell");
            itemCfg1.DevType = "BTS82";
            itemCfg1.OneZwjSomeFix = true;
            itemCfg1.FixCountEachDev = 1;
            itemCfg1.DevCountEachPlc = 1;
            itemCfg1.PlcCount = 2;
            itemCfg1.FloorChlCount = 1;
            itemCfg1.FloorCountEachFix = 32;
            // CoolFixCount is 1 here, whereas the STF, MTW_5_10, T_Cell and WX_DCIR_1CH methods
            // set it to 0.
            itemCfg1.CoolFixCount = 1;
            itemCfg1.ListFixtureConfig.Clear();
            itemCfg1.IsStepCustom = true;
            itemCfg1.IsBarcodeCustom = true;
            itemCfg1.LastZwjFixCount = 0;
            // Builds a map from 1-based fixture number to FORM_TYPE.FORM, with keys
            // 1..RealTotalFixCount; a count of 0 or less leaves it empty. RealTotalFixCount is
            // read only after the count fields above have been assigned.
            Dictionary<int, AutoLine.AutoLine.FORM_TYPE> TMH_FixFromPE_Dic = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
            for (int k = 0; k < itemCfg1.RealTotalFixCount; k++)
            {
                AutoLine.AutoLine.FORM_TYPE formCap1 = AutoLine.AutoLine.FORM_TYPE.FORM;
                if (!TMH_FixFromPE_Dic.ContainsKey(k + 1))
                {
                    TMH_FixFromPE_Dic.Add(k + 1, formCap1);
                }
            }
            // The new dictionary replaces the stored DicFixFormOrCap as a whole, so earlier
            // entries are dropped and every listed fixture ends up marked FORM.
            itemCfg1.DicFixFormOrCap= TMH_FixFromPE_Dic;
            if (string.IsNullOrWhiteSpace(itemCfg1.TrayIDAndRetestPath))
            {
                itemCfg1.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            int tmpIdx = 0;
            int fixID = 1;
            // 2 × 16 = 32 entries with DevID 0, matching FloorChlCount 1 × FloorCountEachFix 32.
            for (int i = 0; i < 2; i++)
            {
                for (int iChl = 0; iChl < 16; iChl++)
                {
                    AutoLine.FixtureConfig item = new AutoLine.FixtureConfig();
                    item.DevID = 0;//设备号
                    item.UnitID = (byte)(i + 1);//小机台号
                    item.ChlID = iChl + 1;//通道号
                    item.Remark = (tmpIdx + 1).ToString();
                    item.Index = tmpIdx;
                    item.FixID = fixID;
                    itemCfg1.ListFixtureConfig.Add(item);
                    tmpIdx++;
                }
            }

            AutoLineSysConfig.SaveConfig(itemCfg1, "TMH_Shell");
            var tmpVrst = new List<PlcStatus.type>();
            // The status list comes from PlcStatus.AllATMHShellStatus and is written to
            // TMH_ShellPlcDisplay.config.
            tmpVrst.AddRange(PlcStatus.AllATMHShellStatus);
            var vrstPath = Common.BTS.ConfigDir() + @"\TMH_ShellPlcDisplay.config";
            Serializer.SerializeBinary(tmpVrst, vrstPath, System.Text.Encoding.UTF8);
        }
        /// <summary>
        /// 设置默认WTT_Soft测试系统软包电池版默认隔膜技示具体配置信息
        /// </summary>
        /// <param name="sysSet">配置参数信息类</param>
        private void SetDefaultWTT_SoftConfig(SystemSet sysSet)
        {
            // Same settings as the TMH_Soft method, except for the key "WTT" and a PlcCount of 1.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BarcodeRule1XXYYZZ01XX;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            var itemCfg1 = AutoLineSysConfig.LoadConfig("WTT");
            itemCfg1.DevType = "BTS82";
            itemCfg1.OneZwjSomeFix = true;
            itemCfg1.FixCountEachDev = 1;
            itemCfg1.DevCountEachPlc = 1;
            itemCfg1.PlcCount = 1;
            itemCfg1.FloorChlCount = 1;
            itemCfg1.FloorCountEachFix = 32;
            itemCfg1.CoolFixCount = 1;
            itemCfg1.ListFixtureConfig.Clear();
            itemCfg1.IsStepCustom = true;
            itemCfg1.IsBarcodeCustom = true;
            itemCfg1.LastZwjFixCount = 0;
            // Rebuilds the fixture-to-FORM map the same way, with keys 1..RealTotalFixCount.
            Dictionary<int, AutoLine.AutoLine.FORM_TYPE> TMH_FixFromPE_Dic = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
            for (int k = 0; k < itemCfg1.RealTotalFixCount; k++)
            {
                AutoLine.AutoLine.FORM_TYPE formCap1 = AutoLine.AutoLine.FORM_TYPE.FORM;
                if (!TMH_FixFromPE_Dic.ContainsKey(k + 1))
                {
                    TMH_FixFromPE_Dic.Add(k + 1, formCap1);
                }
            }
            itemCfg1.DicFixFormOrCap = TMH_FixFromPE_Dic;
            if (string.IsNullOrWhiteSpace(itemCfg1.TrayIDAndRetestPath))
            {
                itemCfg1.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            int tmpIdx = 0;
            int fixID = 1;
            // 32 entries: units 1 and 2, channels 1–16 each, Index 0–31.
            for (int i = 0; i < 2; i++)
            {
                for (int iChl = 0; iChl < 16; iChl++)
                {
                    AutoLine.FixtureConfig item = new AutoLine.FixtureConfig();
                    item.DevID = 0;//设备号
                    item.UnitID = (byte)(i + 1);//小机台号
                    item.ChlID = iChl + 1;//通道号
                    item.Remark = (tmpIdx + 1).ToString();
                    item.Index = tmpIdx;
                    item.FixID = fixID;
                    itemCfg1.ListFixtureConfig.Add(item);
                    tmpIdx++;
                }
            }

            AutoLineSysConfig.SaveConfig(itemCfg1, "WTT");
            var tmpVrst = new List<PlcStatus.type>();
            // The same AllATMHShellStatus list is written, this time to WTTPlcDisplay.config.
            tmpVrst.AddRange(PlcStatus.AllATMHShellStatus);
            var vrstPath = Common.BTS.ConfigDir() + @"\WTTPlcDisplay.config";
            Serializer.SerializeBinary(tmpVrst, vrstPath, System.Text.Encoding.UTF8);
        }
        /// <summary>
        /// 设置默认KX_From测试系统方壳电池版来料气密性技示具体配置信息
        /// </summary>
        /// <param name="sysSet">配置参数信息类</param>
        private void SetDefaultKX_FromSoftConfig(SystemSet sysSet)
        {
            // One fixture of 96 floor channels; unlike the TMH and WTT methods, no DicFixFormOrCap
            // map is built, so the stored one is left as loaded.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BarcodeRule1XXYYZZ01XX;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            var itemCfg1 = AutoLineSysConfig.LoadConfig("KX_From");
            itemCfg1.DevType = "BTS82";
            itemCfg1.OneZwjSomeFix = true;
            itemCfg1.FixCountEachDev = 1;
            itemCfg1.DevCountEachPlc = 1;
            itemCfg1.PlcCount = 1;
            // 96 × 1 = 96, the number of entries the 6 × 16 loop below produces.
            itemCfg1.FloorChlCount = 96;
            itemCfg1.FloorCountEachFix = 1;
            itemCfg1.CoolFixCount = 1;
            itemCfg1.ListFixtureConfig.Clear();
            itemCfg1.IsStepCustom = true;
            itemCfg1.IsBarcodeCustom = true;
            itemCfg1.LastZwjFixCount = 0;
            if (string.IsNullOrWhiteSpace(itemCfg1.TrayIDAndRetestPath))
            {
                itemCfg1.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            int tmpIdx = 0;
            int fixID = 1;
            // Six units of 16 channels: tmpIdx 16 is unit 2 channel 1 with Remark "17", and tmpIdx
            // 95 is unit 6 channel 16 with Remark "96".
            for (int i = 0; i < 6; i++)
            {
                for (int iChl = 0; iChl < 16; iChl++)
                {
                    AutoLine.FixtureConfig item = new AutoLine.FixtureConfig();
                    item.DevID = 0;//设备号
                    item.UnitID = (byte)(i + 1);//小机台号
                    item.ChlID = iChl + 1;//通道号
                    item.Remark = (tmpIdx + 1).ToString();
                    item.Index = tmpIdx;
                    item.FixID = fixID;
                    itemCfg1.ListFixtureConfig.Add(item);
                    tmpIdx++;
                }
            }

            AutoLineSysConfig.SaveConfig(itemCfg1, "KX_From");
            var tmpVrst = new List<PlcStatus.type>();
            // AllATMHShellStatus is also used here, written to KX_FromPlcDisplay.config.
            tmpVrst.AddRange(PlcStatus.AllATMHShellStatus);
            var vrstPath = Common.BTS.ConfigDir() + @"\KX_FromPlcDisplay.config";
            Serializer.SerializeBinary(tmpVrst, vrstPath, System.Text.Encoding.UTF8);
        }

        /// <summary>
        /// 设置默认KX_Cap测试系统方壳电池版前端技示具体配置信息
        /// </summary>
        /// <param name="sysSet">配置参数信息类</param>
        private void SetDefaultKX_CapFromSoftConfig(SystemSet sysSet)
        {
            // Identical to the KX_From method except for the key "KX_Cap" and the display file
            // KX_CapPlcDisplay.config.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BarcodeRule1XXYYZZ01XX;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            var itemCfg1 = AutoLineSysConfig.LoadConfig("KX_Cap");
            itemCfg1.DevType = "BTS82";
            itemCfg1.OneZwjSomeFix = true;
            itemCfg1.FixCountEachDev = 1;
            itemCfg1.DevCountEachPlc = 1;
            itemCfg1.PlcCount = 1;
            itemCfg1.FloorChlCount = 96;
            itemCfg1.FloorCountEachFix = 1;
            itemCfg1.CoolFixCount = 1;
            itemCfg1.ListFixtureConfig.Clear();
            itemCfg1.IsStepCustom = true;
            itemCfg1.IsBarcodeCustom = true;
            itemCfg1.LastZwjFixCount = 0;
            if (string.IsNullOrWhiteSpace(itemCfg1.TrayIDAndRetestPath))
            {
                itemCfg1.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            int tmpIdx = 0;
            int fixID = 1;
            // Same 6 × 16 loop, giving 96 entries on fixture 1 with Index 0–95.
            for (int i = 0; i < 6; i++)
            {
                for (int iChl = 0; iChl < 16; iChl++)
                {
                    AutoLine.FixtureConfig item = new AutoLine.FixtureConfig();
                    item.DevID = 0;//设备号
                    item.UnitID = (byte)(i + 1);//小机台号
                    item.ChlID = iChl + 1;//通道号
                    item.Remark = (tmpIdx + 1).ToString();
                    item.Index = tmpIdx;
                    item.FixID = fixID;
                    itemCfg1.ListFixtureConfig.Add(item);
                    tmpIdx++;
                }
            }

            AutoLineSysConfig.SaveConfig(itemCfg1, "KX_Cap");
            var tmpVrst = new List<PlcStatus.type>();
            tmpVrst.AddRange(PlcStatus.AllATMHShellStatus);
            var vrstPath = Common.BTS.ConfigDir() + @"\KX_CapPlcDisplay.config";
            Serializer.SerializeBinary(tmpVrst, vrstPath, System.Text.Encoding.UTF8);
        }
        /// <summary>
        /// 设置默认KX_DCIR测试系统方壳电池版内阻技示具体配置信息
        /// </summary>
        /// <param name="sysSet">配置参数信息类</param>
        private void SetDefaultKX_DCIRFromSoftConfig(SystemSet sysSet)
        {
            // Identical to the KX_From method except for the key "KX_DCIR" and the display file
            // KX_DCIRPlcDisplay.config.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BarcodeRule1XXYYZZ01XX;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            var itemCfg1 = AutoLineSysConfig.LoadConfig("KX_DCIR");
            itemCfg1.DevType = "BTS82";
            itemCfg1.OneZwjSomeFix = true;
            itemCfg1.FixCountEachDev = 1;
            itemCfg1.DevCountEachPlc = 1;
            itemCfg1.PlcCount = 1;
            itemCfg1.FloorChlCount = 96;
            itemCfg1.FloorCountEachFix = 1;
            itemCfg1.CoolFixCount = 1;
            itemCfg1.ListFixtureConfig.Clear();
            itemCfg1.IsStepCustom = true;
            itemCfg1.IsBarcodeCustom = true;
            itemCfg1.LastZwjFixCount = 0;
            if (string.IsNullOrWhiteSpace(itemCfg1.TrayIDAndRetestPath))
            {
                itemCfg1.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            int tmpIdx = 0;
            int fixID = 1;
            // Same 6 × 16 loop, giving 96 entries on fixture 1 with Index 0–95.
            for (int i = 0; i < 6; i++)
            {
                for (int iChl = 0; iChl < 16; iChl++)
                {
                    AutoLine.FixtureConfig item = new AutoLine.FixtureConfig();
                    item.DevID = 0;//设备号
                    item.UnitID = (byte)(i + 1);//小机台号
                    item.ChlID = iChl + 1;//通道号
                    item.Remark = (tmpIdx + 1).ToString();
                    item.Index = tmpIdx;
                    item.FixID = fixID;
                    itemCfg1.ListFixtureConfig.Add(item);
                    tmpIdx++;
                }
            }

            AutoLineSysConfig.SaveConfig(itemCfg1, "KX_DCIR");
            var tmpVrst = new List<PlcStatus.type>();
            tmpVrst.AddRange(PlcStatus.AllATMHShellStatus);
            var vrstPath = Common.BTS.ConfigDir() + @"\KX_DCIRPlcDisplay.config";
            Serializer.SerializeBinary(tmpVrst, vrstPath, System.Text.Encoding.UTF8);
        }
        /// <summary>
        /// 设置默认TJ_Space测试系统方壳电池版间距技示具体配置信息
        /// </summary>
        /// <param name="sysSet">配置参数信息类</param>
        private void SetDefaultTJ_SpaceFromSoftConfig(SystemSet sysSet)
        {
            // One fixture of 128 floor channels, with 3 devices per PLC and 4 PLCs.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BarcodeRule1XXYYZZ01XX;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            var itemCfg1 = AutoLineSysConfig.LoadConfig("TJ_Space");
            itemCfg1.DevType = "BTS82";
            itemCfg1.OneZwjSomeFix = true;
            itemCfg1.FixCountEachDev = 1;
            itemCfg1.DevCountEachPlc = 3;
            itemCfg1.PlcCount = 4;
            // 128 × 1 = 128, matching the 8 × 16 loop below.
            itemCfg1.FloorChlCount = 128;
            itemCfg1.FloorCountEachFix = 1;
            itemCfg1.CoolFixCount = 1;
            itemCfg1.ListFixtureConfig.Clear();
            itemCfg1.IsStepCustom = true;
            itemCfg1.IsBarcodeCustom = true;
            itemCfg1.LastZwjFixCount = 0;
            // CellTempCount is assigned only in this method of the class; the others leave the
            // stored value unchanged.
            itemCfg1.CellTempCount = 8;
            if (string.IsNullOrWhiteSpace(itemCfg1.TrayIDAndRetestPath))
            {
                itemCfg1.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            int tmpIdx = 0;
            int fixID = 1;
            // Eight units of 16 channels: tmpIdx 112 is unit 8 channel 1 with Remark "113", and
            // the last entry is Index 127 with Remark "128".
            for (int i = 0; i < 8; i++)
            {
                for (int iChl = 0; iChl < 16; iChl++)
                {
                    AutoLine.FixtureConfig item = new AutoLine.FixtureConfig();
                    item.DevID = 0;//设备号
                    item.UnitID = (byte)(i + 1);//小机台号
                    item.ChlID = iChl + 1;//通道号
                    item.Remark = (tmpIdx + 1).ToString();
                    item.Index = tmpIdx;
                    item.FixID = fixID;
                    itemCfg1.ListFixtureConfig.Add(item);
                    tmpIdx++;
                }
            }

            AutoLineSysConfig.SaveConfig(itemCfg1, "TJ_Space");
            var tmpVrst = new List<PlcStatus.type>();
            tmpVrst.AddRange(PlcStatus.AllATMHShellStatus);
            // AllATMHShellStatus is written again, this time to TJ_SpacePlcDisplay.config.
            var vrstPath = Common.BTS.ConfigDir() + @"\TJ_SpacePlcDisplay.config";
            Serializer.SerializeBinary(tmpVrst, vrstPath, System.Text.Encoding.UTF8);
        }
    }

}
