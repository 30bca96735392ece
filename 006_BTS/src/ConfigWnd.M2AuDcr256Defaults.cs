/*
 * Fills a SystemSet with station-specific defaults and, for automated-line stations, rewrites that
 * station's saved AutoLineSysConfig. The DS, normal and inquire variants only change sysSet: they
 * enable device types on the display window and replace the menu, step-limit and step-type lists.
 * Each line variant first sets the barcode layout and channel-grid counts and calls
 * SetDefaultAutoLineConfig. It then replaces the step lists and loads the station's named
 * AutoLineSysConfig. It overwrites topology and flags, rebuilds ListFixtureConfig channel by
 * channel, and saves the config under the same name. All line variants except MiniCell then
 * serialize a PlcStatus list to a "<name>PlcDisplay.config" file in the config directory.
 */
using AutoLine;
using BTS.MenuBarView.Config;
using Common;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace BTS
{
	public partial class ConfigWnd : Form
	{
		/// <summary>
		/// Defaults for the 10MMMDCRSOCAutoSub line: one PLC, one device, one fixture of 24 floors
		/// with one channel each. The channel grid shows 24 per row, split every 12.
		/// </summary>
		private void SetDefault10PPMDcrSocAutoSubConfig(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.eAry;
			sysSet.SplitChlCount = 12;
			sysSet.ChlCountEachRow = 24;
			// Runs before the step-limit and step-type lists are cleared and refilled, so whatever
			// it leaves in those two lists is replaced by the MiniCell352 sets below.
			this.SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
			// LoadConfig returns the settings stored under this key, and only the fields assigned
			// below change. SaveConfig at the end writes back under the same string, so the two
			// keys must stay identical.
			AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("10MMMDCRSOCAutoSub");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 1;
			autoLineSysConfig.DevCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 1;
			autoLineSysConfig.FloorChlCount = 1;
			autoLineSysConfig.FloorCountEachFix = 24;
			autoLineSysConfig.CoolFixCount = 0;
			// The fixture list is cleared before the rebuild, so running these defaults again
			// yields the same entries instead of appending duplicates.
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepMES = true;
			autoLineSysConfig.IsBarcodesMes = true;
			// A default path is written only when the loaded value is null, empty or whitespace,
			// so a path already saved in the config is kept.
			if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
			{
				autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
			}
			int chlIndex = 0;
			int fixID = 0;
			// Single pass: i = 0 satisfies i % 2 == 0, so fixID becomes 1 and chlIndex restarts at
			// 0. The inner loop then adds 24 entries with UnitID 1, ChlID 1..24, Index 0..23 and
			// Remark "1".."24".
			for (int i = 0; i < 1; i++)
			{
				if (i % 2 == 0)
				{
					chlIndex = 0;
					fixID++;
				}
				for (int j = 0; j < 24; j++)
				{
					autoLineSysConfig.ListFixtureConfig.Add(new AutoLine.FixtureConfig
					{
						DevID = 0,
						UnitID = (byte)(i + 1),
						ChlID = j + 1,
						Remark = (chlIndex + 1).ToString(),
						Index = chlIndex,
						FixID = fixID
					});
					chlIndex++;
				}
			}
			// Saved only after ListFixtureConfig is complete, under the key used for LoadConfig.
			AutoLineSysConfig.SaveConfig(autoLineSysConfig, "10MMMDCRSOCAutoSub");
			// The station's PLC status set is copied into a list and written as binary. The path
			// is ConfigDir() joined to the file name with a backslash.
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			listPlcStatus.AddRange(PlcStatus.Display10PPMDcrSocAutoSubStatus);
			string fileName = Common.BTS.ConfigDir() + "\\10MMMDCRSOCAutoSubPlcDisplay.config";
			Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, fileName, Encoding.UTF8);
		}

		/// <summary>
		/// DS defaults touch only sysSet, not any AutoLine config. A serial number is required
		/// (MustSetSn) and ShowAllChls is turned off.
		/// </summary>
		private void SetDefaultDSConfig(SystemSet sysSet)
		{
			sysSet.PwdWhenExit = false;
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.eOne;
			this._displayWnd.EnableDevType();
			// ListViewType is not cleared first, so the default view types are appended after any
			// entries it already holds; the other lists are cleared before being refilled.
			sysSet.ListViewType.AddRange(SysConfigParam.DefaultViewType);
			sysSet.ListDisplayRightMenu.Clear();
			sysSet.ListDisplayRightMenu.AddRange(SysConfigParam.DefaultRigthMenuType);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitType);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DefaultStepType);
			sysSet.MustSetSn = true;
			sysSet.ShowAllChls = false;
		}

		/// <summary>
		/// Same as the DS defaults, except MustSetSn is left as loaded, the grid is 8 channels per
		/// row split at 8, and automatic export backup is off.
		/// </summary>
		private void SetDefaultNormalConfig(SystemSet sysSet)
		{
			sysSet.PwdWhenExit = false;
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.eOne;
			this._displayWnd.EnableDevType();
			sysSet.ListViewType.AddRange(SysConfigParam.DefaultViewType);
			sysSet.ListDisplayRightMenu.Clear();
			sysSet.ListDisplayRightMenu.AddRange(SysConfigParam.DefaultRigthMenuType);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitType);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DefaultStepType);
			sysSet.ShowAllChls = false;
			sysSet.SplitChlCount = 8;
			sysSet.ChlCountEachRow = 8;
			sysSet.ExportAutoBackup = false;
		}

		/// <summary>
		/// Inquire defaults use the inquire-specific view and right-menu sets, drop the creator
		/// requirement, and empty the list of limits required at single-step start.
		/// </summary>
		private void SetDefaultInquireConfig(SystemSet sysSet)
		{
			sysSet.PwdWhenExit = false;
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.eOne;
			this._displayWnd.EnableDevType();
			sysSet.ListViewType.AddRange(SysConfigParam.DefaultInquireViewType);
			sysSet.ListDisplayRightMenu.Clear();
			sysSet.ListDisplayRightMenu.AddRange(SysConfigParam.InquireRigthMenuType);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitType);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DefaultStepType);
			sysSet.MustSetCreator = false;
			sysSet.ListMustSetSingleStep.Clear();
			sysSet.ShowAllChls = false;
		}

		/// <summary>
		/// QHManualCap defaults: 24-channel rows, advanced printing on single start, a required
		/// creator, and three limits (OCV, IMP, MultiLay) that must be set for a single step.
		/// </summary>
		private void SetDefaultQHManualCapConfig(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.eOne;
			sysSet.SplitChlCount = 24;
			sysSet.ChlCountEachRow = 24;
			sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.eUseAdvanced;
			sysSet.AllowAtlPrtInSingleStep = true;
			sysSet.MustSetCreator = true;
			// Cleared before the three adds, so repeated calls leave exactly these three entries.
			sysSet.ListMustSetSingleStep.Clear();
			sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.eValue_OCV);
			sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.eValue_IMP);
			sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.eValue_MultiLay);
			this.SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			// This station uses the N2 step-limit set rather than the MiniCell352 set used by the
			// other line stations.
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
			AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("QHManualCap");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 3;
			autoLineSysConfig.DevCountEachPlc = 1;
			// Topology: 15 PLCs, one device per PLC and three fixtures per device.
			// FloorCountEachFix 16 matches the 16 channels built per fixture below.
			autoLineSysConfig.PlcCount = 15;
			autoLineSysConfig.FloorChlCount = 1;
			autoLineSysConfig.FloorCountEachFix = 16;
			autoLineSysConfig.CoolFixCount = 0;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepCustom = false;
			autoLineSysConfig.IsStepMES = true;
			autoLineSysConfig.IsBarcodeCustom = false;
			autoLineSysConfig.IsBarcodesMes = true;
			autoLineSysConfig.BarcodeCntDetect = true;
			autoLineSysConfig.HasMysql = true;
			// Called with the start mode after the MES and MySQL flags are set and before the
			// blank-value defaults for DplDbName and TrayIDAndRetestPath.
			autoLineSysConfig.InitDirSelectMesUrl(sysSet.StartModee);
			// As with the path below, the database name is filled only when the loaded value is
			// blank.
			if (string.IsNullOrWhiteSpace(autoLineSysConfig.DplDbName))
			{
				autoLineSysConfig.DplDbName = "catlrgv2";
			}
			if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
			{
				autoLineSysConfig.TrayIDAndRetestPath = "D:\\QHManualCapBackUp";
			}
			int chlIndex = 0;
			int fixID = 0;
			// i % 1 is 0 for every i, so each of the three passes opens a new fixture. The result
			// is fixID 1, 2, 3, each with UnitID equal to fixID, ChlID 1..16 and Index 0..15: 48
			// entries.
			for (int i = 0; i < 3; i++)
			{
				if (i % 1 == 0)
				{
					chlIndex = 0;
					fixID++;
				}
				for (int j = 0; j < 16; j++)
				{
					autoLineSysConfig.ListFixtureConfig.Add(new AutoLine.FixtureConfig
					{
						DevID = 0,
						UnitID = (byte)(i + 1),
						ChlID = j + 1,
						Remark = (chlIndex + 1).ToString(),
						Index = chlIndex,
						FixID = fixID
					});
					chlIndex++;
				}
			}
			AutoLineSysConfig.SaveConfig(autoLineSysConfig, "QHManualCap");
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			listPlcStatus.AddRange(PlcStatus.AllQH_Manual_Cap);
			string fileName = Common.BTS.ConfigDir() + "\\QHManualCapPlcDisplay.config";
			Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, fileName, Encoding.UTF8);
		}

		/// <summary>
		/// M2AuForm defaults: six PLCs, one device each, two fixtures per device, 48 floors per
		/// fixture, one cool fixture, and LastZwjFixCount 1.
		/// </summary>
		private void SetDefaultM2AuFormConfig(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.eAry;
			sysSet.SplitChlCount = 24;
			sysSet.ChlCountEachRow = 24;
			this.SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
			AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("M2AuForm");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 2;
			autoLineSysConfig.DevCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 6;
			autoLineSysConfig.FloorChlCount = 1;
			autoLineSysConfig.FloorCountEachFix = 48;
			autoLineSysConfig.CoolFixCount = 1;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepMES = true;
			autoLineSysConfig.IsBarcodesMes = true;
			autoLineSysConfig.LastZwjFixCount = 1;
			if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
			{
				autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
			}
			int chlIndex = 0;
			int fixID = 0;
			// A fixture starts on every even i, so units pair up. For i = 0 the code sets fixID 1
			// and Index 0..23, and i = 1 continues Index 24..47 while ChlID restarts at 1. Then i
			// = 2 opens fixID 2. Example: unit 2, channel 5 gives Index 28, Remark "29" and FixID
			// 1. The 96 entries give each fixture Index 0..47, matching FloorCountEachFix 48.
			for (int i = 0; i < 4; i++)
			{
				if (i % 2 == 0)
				{
					chlIndex = 0;
					fixID++;
				}
				for (int j = 0; j < 24; j++)
				{
					autoLineSysConfig.ListFixtureConfig.Add(new AutoLine.FixtureConfig
					{
						DevID = 0,
						UnitID = (byte)(i + 1),
						ChlID = j + 1,
						Remark = (chlIndex + 1).ToString(),
						Index = chlIndex,
						FixID = fixID
					});
					chlIndex++;
				}
			}
			AutoLineSysConfig.SaveConfig(autoLineSysConfig, "M2AuForm");
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			listPlcStatus.AddRange(PlcStatus.M2AuFormStatus);
			string fileName = Common.BTS.ConfigDir() + "\\M2AuFormPlcDisplay.config";
			Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, fileName, Encoding.UTF8);
		}

		/// <summary>
		/// XPForm defaults take steps and barcodes from custom sources. FloorChlCount 2 times 24
		/// floors gives 48 channels per fixture, which matches the two 24-channel units grouped
		/// into each fixture below.
		/// </summary>
		private void SetDefaultXPFormConfig(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.eAry;
			sysSet.SplitChlCount = 24;
			sysSet.ChlCountEachRow = 24;
			this.SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
			AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("XPForm");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 1;
			autoLineSysConfig.DevCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 1;
			autoLineSysConfig.FloorChlCount = 2;
			autoLineSysConfig.FloorCountEachFix = 24;
			autoLineSysConfig.CoolFixCount = 0;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepCustom = true;
			autoLineSysConfig.IsBarcodeCustom = true;
			autoLineSysConfig.LastZwjFixCount = 1;
			if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
			{
				autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
			}
			int chlIndex = 0;
			int fixID = 0;
			// Same pairing as the M2AuForm loop: four units form two fixtures, each with Index
			// 0..47.
			for (int i = 0; i < 4; i++)
			{
				if (i % 2 == 0)
				{
					chlIndex = 0;
					fixID++;
				}
				for (int j = 0; j < 24; j++)
				{
					autoLineSysConfig.ListFixtureConfig.Add(new AutoLine.FixtureConfig
					{
						DevID = 0,
						UnitID = (byte)(i + 1),
						ChlID = j + 1,
						Remark = (chlIndex + 1).ToString(),
						Index = chlIndex,
						FixID = fixID
					});
					chlIndex++;
				}
			}
			AutoLineSysConfig.SaveConfig(autoLineSysConfig, "XPForm");
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			listPlcStatus.AddRange(PlcStatus.XPFormStatus);
			string fileName = Common.BTS.ConfigDir() + "\\XPFormPlcDisplay.config";
			Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, fileName, Encoding.UTF8);
		}

		/// <summary>
		/// M2AuCap defaults: 20-channel rows, six PLCs, three fixtures per device, and 40 floors
		/// per fixture.
		/// </summary>
		private void SetDefaultM2AuCapConfig(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.eAry;
			sysSet.SplitChlCount = 20;
			sysSet.ChlCountEachRow = 20;
			this.SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
			AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("M2AUCap");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 3;
			autoLineSysConfig.DevCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 6;
			autoLineSysConfig.FloorChlCount = 1;
			autoLineSysConfig.FloorCountEachFix = 40;
			autoLineSysConfig.CoolFixCount = 0;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepMES = true;
			autoLineSysConfig.IsBarcodesMes = true;
			if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
			{
				autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
			}
			int chlIndex = 0;
			int fixID = 0;
			// Six 20-channel units are paired; i = 0, 2 and 4 open fixtures 1, 2 and 3, for 120
			// entries. Example: unit 4, channel 20 is i = 3, fixID 2, chlIndex 20 + 19 = 39,
			// Remark "40", matching FloorCountEachFix 40.
			for (int i = 0; i < 6; i++)
			{
				if (i % 2 == 0)
				{
					chlIndex = 0;
					fixID++;
				}
				for (int j = 0; j < 20; j++)
				{
					autoLineSysConfig.ListFixtureConfig.Add(new AutoLine.FixtureConfig
					{
						DevID = 0,
						UnitID = (byte)(i + 1),
						ChlID = j + 1,
						Remark = (chlIndex + 1).ToString(),
						Index = chlIndex,
						FixID = fixID
					});
					chlIndex++;
				}
			}
			AutoLineSysConfig.SaveConfig(autoLineSysConfig, "M2AUCap");
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			listPlcStatus.AddRange(PlcStatus.M2AuCapStatus);
			string fileName = Common.BTS.ConfigDir() + "\\M2AUCapPlcDisplay.config";
			Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, fileName, Encoding.UTF8);
		}

		/// <summary>
		/// M2AuDCR defaults: one PLC, one device and one fixture of 48 floors.
		/// </summary>
		private void SetDefaultM2AuDcrConfig(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.eAry;
			sysSet.SplitChlCount = 24;
			sysSet.ChlCountEachRow = 24;
			this.SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
			AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("M2AuDCR");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 1;
			autoLineSysConfig.DevCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 1;
			autoLineSysConfig.FloorChlCount = 1;
			autoLineSysConfig.FloorCountEachFix = 48;
			autoLineSysConfig.CoolFixCount = 0;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepMES = true;
			autoLineSysConfig.IsBarcodesMes = true;
			if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
			{
				autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
			}
			int chlIndex = 0;
			int fixID = 0;
			// Two units form one fixture: 48 entries with FixID 1 and Index 0..47. The second
			// unit's ChlID restarts at 1 while Index continues from 24.
			for (int i = 0; i < 2; i++)
			{
				if (i % 2 == 0)
				{
					chlIndex = 0;
					fixID++;
				}
				for (int j = 0; j < 24; j++)
				{
					autoLineSysConfig.ListFixtureConfig.Add(new AutoLine.FixtureConfig
					{
						DevID = 0,
						UnitID = (byte)(i + 1),
						ChlID = j + 1,
						Remark = (chlIndex + 1).ToString(),
						Index = chlIndex,
						FixID = fixID
					});
					chlIndex++;
				}
			}
			AutoLineSysConfig.SaveConfig(autoLineSysConfig, "M2AuDCR");
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			listPlcStatus.AddRange(PlcStatus.M2AuDcrStatus);
			string fileName = Common.BTS.ConfigDir() + "\\M2AuDCRPlcDisplay.config";
			Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, fileName, Encoding.UTF8);
		}

		/// <summary>
		/// PriralorDcr256ch defaults: OneZwjSomeFix is off, and topology uses DevCountEachFixture
		/// and FixCountEachPlc (four devices in one fixture, one PLC). Barcodes come by dispatch,
		/// MySQL is on, and the BTS side judges results.
		/// </summary>
		private void SetDefaultPriralorDcr256chConfig(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.eAry;
			sysSet.SplitChlCount = 16;
			sysSet.ChlCountEachRow = 32;
			this.SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
			AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("PriralorDcr256ch");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = false;
			autoLineSysConfig.DevCountEachFixture = 4;
			autoLineSysConfig.FixCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 1;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepCustom = true;
			autoLineSysConfig.IsBarcodeCustom = false;
			autoLineSysConfig.IsBarcodesDispatch = true;
			autoLineSysConfig.HasMysql = true;
			autoLineSysConfig.bIsBTSjudgeBar = true;
			// Cleared first so only these three keys remain: eOK maps to 0, eOKOne to 1 and
			// eReTestOk to 2.
			autoLineSysConfig.DicJudgResults.Clear();
			autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.eOK] = 0;
			autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.eOKOne] = 1;
			autoLineSysConfig.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.eReTestOk] = 2;
			// The V1 and I1 parameters point at step 1, tagged DCR. The V2 and I2 parameters point
			// at step 2, tagged OCV.
			autoLineSysConfig.DcrV1.StepID = 1;
			autoLineSysConfig.DcrV2.StepID = 2;
			autoLineSysConfig.DcrI1.StepID = 1;
			autoLineSysConfig.DcrI2.StepID = 2;
			autoLineSysConfig.DcrV1.T = Common.SysSet.DcrCndParam.type.DCR;
			autoLineSysConfig.DcrV2.T = Common.SysSet.DcrCndParam.type.OCV;
			autoLineSysConfig.DcrI1.T = Common.SysSet.DcrCndParam.type.DCR;
			autoLineSysConfig.DcrI2.T = Common.SysSet.DcrCndParam.type.OCV;
			if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
			{
				autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
			}
			int chlIndex = 0;
			// Walks device, then unit, then channel: DevID 1..4, UnitID 1..4, ChlID 1..16, with
			// Index running 0..255 across the fixture and FixID left unset. The bounds 4×4×16
			// produce exactly 256 entries, equal to the cap. Remark splits Index into groups of
			// 16. Example: Index 37 is i = 0, j = 2, k = 5, giving DevID 1, UnitID 3, ChlID 6 and
			// Remark "3-6".
			for (int i = 0; i < 4; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					for (int k = 0; k < 16; k++)
					{
						if (chlIndex >= 256)
						{
							break;
						}
						autoLineSysConfig.ListFixtureConfig.Add(new AutoLine.FixtureConfig
						{
							DevID = (ushort)(i + 1),
							UnitID = (byte)(j + 1),
							ChlID = k + 1,
							Remark = $"{chlIndex / 16 + 1}-{chlIndex % 16 + 1}",
							Index = chlIndex
						});
						chlIndex++;
					}
				}
			}
			// Set after the loop and before saving. Sixteen equals the number of values the first
			// part of Remark takes (1..16).
			autoLineSysConfig.FloorCountEachFix = 16;
			AutoLineSysConfig.SaveConfig(autoLineSysConfig, "PriralorDcr256ch");
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			listPlcStatus.AddRange(PlcStatus.PriralorDcr256chStatus);
			string fileName = Common.BTS.ConfigDir() + "\\PriralorDcr256chPlcDisplay.config";
			Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, fileName, Encoding.UTF8);
		}

		/// <summary>
		/// MelvofenDcr256ch uses the same 256-channel topology as the Priralor method but takes
		/// barcodes from a custom source and runs in local mode. DCR A/B/C are set as the string
		/// "0" and the scanner port as COM3. The judge dictionary and DCR step parameters are not
		/// assigned here, so their loaded values persist.
		/// </summary>
		private void SetDefaultMelvofenDcr256chConfig(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.eAry;
			sysSet.SplitChlCount = 16;
			sysSet.ChlCountEachRow = 32;
			this.SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
			AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("MelvofenDcr256ch");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = false;
			autoLineSysConfig.DevCountEachFixture = 4;
			autoLineSysConfig.FixCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 1;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepCustom = true;
			autoLineSysConfig.IsBarcodeCustom = true;
			autoLineSysConfig.IsModeLocal = true;
			autoLineSysConfig.InitDirSelectMesUrl(sysSet.StartModee);
			if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
			{
				autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
			}
			autoLineSysConfig.DcrAValue = "0";
			autoLineSysConfig.DcrBValue = "0";
			autoLineSysConfig.DcrCValue = "0";
			autoLineSysConfig.ScannerCom = "COM3";
			int chlIndex = 0;
			// Same walk as the Priralor method. The last entry, Index 255, lands on DevID 4,
			// UnitID 4, ChlID 16 with Remark "16-16".
			for (int i = 0; i < 4; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					for (int k = 0; k < 16; k++)
					{
						if (chlIndex >= 256)
						{
							break;
						}
						autoLineSysConfig.ListFixtureConfig.Add(new AutoLine.FixtureConfig
						{
							DevID = (ushort)(i + 1),
							UnitID = (byte)(j + 1),
							ChlID = k + 1,
							Remark = $"{chlIndex / 16 + 1}-{chlIndex % 16 + 1}",
							Index = chlIndex
						});
						chlIndex++;
					}
				}
			}
			autoLineSysConfig.FloorCountEachFix = 16;
			AutoLineSysConfig.SaveConfig(autoLineSysConfig, "MelvofenDcr256ch");
			List<PlcStatus.type> listPlcStatus = new List<PlcStatus.type>();
			// This line uses the same status display list as the Priralor variant, but the file is
			// saved under this station's own name.
			listPlcStatus.AddRange(PlcStatus.PriralorDcr256chStatus);
			string fileName = Common.BTS.ConfigDir() + "\\MelvofenDcr256chPlcDisplay.config";
			Serializer.SerializeBinary<List<PlcStatus.type>>(listPlcStatus, fileName, Encoding.UTF8);
		}

		/// <summary>
		/// MiniCell defaults: two devices per fixture, four fixtures per PLC, steps from BIS and
		/// barcodes from a custom source. Cap, energy and text loading are on, at most 10 channels
		/// can be protected, and barcodes must match step names.
		/// </summary>
		private void SetDefaultMiniCell256Config(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.eAry;
			sysSet.SplitChlCount = 16;
			sysSet.ChlCountEachRow = 16;
			this.SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
			AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("MiniCell");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = false;
			autoLineSysConfig.DevCountEachFixture = 2;
			autoLineSysConfig.FixCountEachPlc = 4;
			autoLineSysConfig.PlcCount = 1;
			autoLineSysConfig.FloorCountEachFix = 16;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepBIS = true;
			autoLineSysConfig.IsBarcodeCustom = true;
			autoLineSysConfig.IsAddCap = true;
			autoLineSysConfig.IsAddEng = true;
			autoLineSysConfig.IsLoadTxt = true;
			autoLineSysConfig.MaxProtectChlCount = 10;
			autoLineSysConfig.MatchBarcodeAndStepName = true;
			if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
			{
				autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
			}
			int chlIndex = 0;
			// The bounds allow 3×8×16 = 384 channels; the 256 cap limits them. Break exits only
			// the k loop, so once chlIndex reaches 256 every later j and i pass breaks at once.
			// DevID 1 and 2 each get units 1..8 (128 entries each), and DevID 3 gets none.
			// Example: Index 130 is DevID 2, UnitID 1, ChlID 3, Remark "9-3".
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 8; j++)
				{
					for (int k = 0; k < 16; k++)
					{
						if (chlIndex >= 256)
						{
							break;
						}
						autoLineSysConfig.ListFixtureConfig.Add(new AutoLine.FixtureConfig
						{
							DevID = (ushort)(i + 1),
							UnitID = (byte)(j + 1),
							ChlID = k + 1,
							Remark = $"{chlIndex / 16 + 1}-{chlIndex % 16 + 1}",
							Index = chlIndex
						});
						chlIndex++;
					}
				}
			}
			// Replaces the 16 assigned before the loop; 22 is the value that gets saved.
			autoLineSysConfig.FloorCountEachFix = 22;
			// Only the AutoLine config is saved here; no PLC display list is written for this
			// station.
			AutoLineSysConfig.SaveConfig(autoLineSysConfig, "MiniCell");
		}
	}
}
