/*
 * Handles start-mode selection in the configuration form. When a start-mode check box becomes
 * checked, the handler builds a new SystemSet and fills it with the values currently on screen. It
 * then applies the defaults for the chosen mode and writes the result back to the controls.
 * Several default setters also load a named AutoLineSysConfig, rebuild its fixture-to-channel map,
 * set line parameters and save it under the same name. The WX setters also write a binary PLC
 * status list beside it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using AutoLine;
using BTSDALib;
using Common;
using Common.Resource;
using CommonCtrl;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Network;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BTS
{
	public partial class ConfigWnd : Form
	{
		/// <summary>
		/// Connection object held by the form; not read by the code shown here.
		/// </summary>
		private Client _client;

		private Client9 _client9;

		/// <summary>
		/// Flag kept by the form; not referenced by the start-mode logic shown here.
		/// </summary>
		private bool _isLoading;

		private SysConfigParam _sysConfig;

		private IContainer components = null;

		private ItemPanel itemPanelType;

		private ButtonItem btnItemTypeStartMode;

		private ButtonItem btnItemTypeBarcode;

		private ButtonItem btnItemTypeDownload;

		private ButtonItem btnItemTypeStay;

		private ButtonItem btnItemTypeStep;

		private ButtonItem btnItemTypeDisplay;

		private ButtonItem btnItemTypeQuavilorMESConfig;

		private ButtonItem btnItemTypeHZHPConfig;

		private ButtonItem btnItemTypeUpgrade;

		private ButtonItem btnItemTypePopup;

		private ButtonItem btnItemTypeC_LabApi;

		private ButtonItem btnItemType12;

		private ButtonItem btnItemType13;

		private ButtonItem btnItemType14;

		private ButtonItem buttonItem4;

		private ButtonItem buttonItem5;

		private ButtonItem buttonItem6;

		private ButtonItem buttonItem7;

		private ButtonItem buttonItem8;

		private ButtonItem buttonItem9;

		private ButtonItem buttonItem10;

		private ButtonItem buttonItem11;

		private ButtonItem buttonItem12;

		private ButtonItem buttonItem13;

		private ButtonItem buttonItem14;

		private LabelItem labelItem2;

		private PanelEx panelEx0;

		private PanelEx panelC_LabApi;

		private PanelEx panelPopUp;

		private PanelEx panelUpgrade;

		private PanelEx pnlHZHPConfig;

		private PanelEx pnlQuavilorMESConfig;

		private PanelEx panelDisplay;

		private PanelEx panelStep;

		private PanelEx panelTray;

		private PanelEx panelDownload;

		private PanelEx panelBarcode;

		private PanelEx panelStartMode;

		private PanelEx panelEx13;

		private PanelEx panelEx12;

		private PanelEx panelEx14;

		private LabelX lblStartMode;

		private PanelEx panelBtn;

		private Button btnCancel;

		private Button btnOK;

		private Button btnExport;

		private Button btnImport;

		private CheckBoxX checkBoxX2;

		private LimitTextBox limitTextURL;

		private LabelX labelURL;

		private PanelEx panelURL;

		private Button btnDefault;

		/// <summary>
		/// Runs for every checked-state change but acts only when the sender is a CheckBoxStartMode
		/// that has become Checked. Unchecking a box, or any other sender type, returns without
		/// touching the configuration.
		/// </summary>
		private void OnCheckedChanged(object sender, EventArgs e)
		{
			CheckBoxStartMode checkBoxStartMode = sender as CheckBoxStartMode;
			if (checkBoxStartMode == null || checkBoxStartMode.CheckState != CheckState.Checked)
			{
				return;
			}
			// Starts from an initialized SystemSet and overlays the current on-screen values. The
			// mode defaults below then overwrite only the fields each setter assigns, and every
			// other field keeps what the user had entered.
			SystemSet sysSet = new SystemSet();
			sysSet.Init();
			this.GetConfigFromDisplay(sysSet);
			// Each start mode selects its own default setter. Some modes share a setter: both L52
			// modes, WXHan Form/Cap, WXJT Form/Cap, both PIEF_5 112/128 modes, and the ELTENO
			// shell pair. DS_CloudStepConfig, DS_CloudStepNoLimitMinStepTime, PMD2, LX, MINIWXPACK
			// and any unlisted mode fall back to SetDefaultNormalConfig.
			switch (checkBoxStartMode.T)
			{
			case SystemSet.StartMode.MiniCellNormal:
				this.SetDefaultMiniCellConfig(sysSet);
				break;
			case SystemSet.StartMode.LG335:
				this.SetDefaultLgConfig(sysSet);
				break;
			case SystemSet.StartMode.Quavilor210:
				this.SetDefaultQuaviLorConfig(sysSet);
				break;
			case SystemSet.StartMode.Form10PPM:
				this.SetDefault10PPMFormConfig(sysSet);
				break;
			case SystemSet.StartMode.Form10PPMReform:
				this.SetDefault10PPMFormReformConfig(sysSet);
				break;
			case SystemSet.StartMode.Cap10PPM:
				this.SetDefault10PPMCapConfig(sysSet);
				break;
			case SystemSet.StartMode.Soc10PPM:
				this.SetDefault10PPMSocConfig(sysSet);
				break;
			case SystemSet.StartMode.Dcr10PPM:
				this.SetDefault10PPMDcrConfig(sysSet);
				break;
			case SystemSet.StartMode.DcrSoc10PPM:
				this.SetDefault10PPMDcrSocConfig(sysSet);
				break;
			case SystemSet.StartMode.DcrSoc10PPMAuto:
				this.SetDefault10PPMDcrSocAutoConfig(sysSet);
				break;
			case SystemSet.StartMode.DcrSoc10PPMAutoSub:
				this.SetDefault10PPMDcrSocAutoSubConfig(sysSet);
				break;
			case SystemSet.StartMode.M2AuForm:
				this.SetDefaultM2AuFormConfig(sysSet);
				break;
			case SystemSet.StartMode.N2_8CH_CAP:
				this.SetDefaulConfig6_1(sysSet);
				break;
			case SystemSet.StartMode.N2_8CH_DCIR:
				this.SetDefaulConfig10_1(sysSet);
				break;
			case SystemSet.StartMode.M2AuCap:
				this.SetDefaultM2AuCapConfig(sysSet);
				break;
			case SystemSet.StartMode.M2AuDcr:
				this.SetDefaultM2AuDcrConfig(sysSet);
				break;
			case SystemSet.StartMode.N2_8CH:
				this.SetDefaultN2Config(sysSet);
				break;
			case SystemSet.StartMode.L52_64CH:
			case SystemSet.StartMode.L52_64CH_LG:
				this.SetDefaultL52Config(sysSet);
				break;
			case SystemSet.StartMode.SHOUTING:
				this.SetDefaultShorting(sysSet);
				break;
			case SystemSet.StartMode.SHOUTING_TFE:
				this.SetDefaultShortingTFE(sysSet);
				break;
			case SystemSet.StartMode._3PT_Cap:
				this.SetDefault3PTConfigCap(sysSet);
				break;
			case SystemSet.StartMode._3PT_Form:
				this.SetDefault3PTConfigForm(sysSet);
				break;
			case SystemSet.StartMode.stf_form:
				this.SetDefaultSTFConfig(sysSet);
				break;
			case SystemSet.StartMode.TSC132:
				this.SetDefaultTSC132Config(sysSet);
				break;
			case SystemSet.StartMode.TSC432:
				this.SetDefaultTSC432Config(sysSet);
				break;
			case SystemSet.StartMode.ToShanWangFormConfig:
				this.SetDefaultMTWConfig(sysSet);
				break;
			case SystemSet.StartMode.KbForm:
				this.SetDefaultKbAutoConfig(sysSet);
				break;
			case SystemSet.StartMode.PxQaForm:
				this.SetDefaultPxQaConfig(sysSet);
				break;
			case SystemSet.StartMode.PriralorDcr8Ch2000Ma:
				this.SetDefaultPriralorDcr8chConfig(sysSet);
				break;
			case SystemSet.StartMode.FTW_Form:
				this.SetDefaultFTWFormConfig(sysSet);
				break;
			case SystemSet.StartMode.FTW_Cap:
				this.SetDefaultFTWCapConfig(sysSet);
				break;
			case SystemSet.StartMode.FTW_Soc:
				this.SetDefaultFTWSocConfig(sysSet);
				break;
			case SystemSet.StartMode.PriralorDcr256Ch2000Ma:
				this.SetDefaultPriralorDcr256chConfig(sysSet);
				break;
			case SystemSet.StartMode.XWD_DCR_256ch:
				this.SetDefaultXwdDcr256chConfig(sysSet);
				break;
			case SystemSet.StartMode.WXHanForm:
			case SystemSet.StartMode.WXHanCap:
				this.SetWXHanDefaulConfig(sysSet);
				break;
			case SystemSet.StartMode.WXJTForm:
			case SystemSet.StartMode.WXJTCap:
				this.SetWXJTDefaulConfig(sysSet);
				break;
			case SystemSet.StartMode.MiniCell256:
				this.SetDefaultMiniCell256Config(sysSet);
				break;
			case SystemSet.StartMode.WXDCIRForm:
				this.SetDefaultWXDcirConfig(sysSet);
				break;
			case SystemSet.StartMode.ZKHN_DCR_64CH_Form:
				this.SetDefaultZKHNConfig(sysSet);
				break;
			case SystemSet.StartMode.Inquire_433_Procedure_Form:
				this.SetDefaultInquireConfig(sysSet);
				break;
			case SystemSet.StartMode.QHAutCap:
				this.SetDefaultQHAutoCapConfig(sysSet);
				break;
			case SystemSet.StartMode.QHAutForm:
				this.SetDefaultQHAutoFormConfig(sysSet);
				break;
			case SystemSet.StartMode.QHManualCap:
				this.SetDefaultQHManualCapConfig(sysSet);
				break;
			case SystemSet.StartMode.JNDCRForm:
				this.SetDefaultJNDCRConfig(sysSet);
				break;
			case SystemSet.StartMode.XJTN:
				this.SetDefaultXJTNConfig(sysSet);
				break;
			case SystemSet.StartMode.DS:
				this.SetDefaultDSConfig(sysSet);
				break;
			case SystemSet.StartMode.AUTO_SHOUTING_TFE:
				this.SetDefaultShortingAUTOConfig(sysSet);
				break;
			case SystemSet.StartMode.DFD_DCR_2CH:
				this.SetDefaultDfdDcr2chConfig(sysSet);
				break;
			case SystemSet.StartMode.DS_CloudStepConfig:
				this.SetDefaultNormalConfig(sysSet);
				break;
			case SystemSet.StartMode.QHSYCapForm:
				this.SetDefaultQHSYCapConfig(sysSet);
				break;
			case SystemSet.StartMode.DS_CloudStepNoLimitMinStepTime:
				this.SetDefaultNormalConfig(sysSet);
				break;
			case SystemSet.StartMode.JQDCIRForm:
				this.SetDefaultJQDcirConfig(sysSet);
				break;
			case SystemSet.StartMode.PIEF2_6_MES:
				this.SetDefaultPief2_6_MESConfig(sysSet);
				break;
			case SystemSet.StartMode.MLForm:
				this.SetDefaultMLConfig(sysSet);
				break;
			case SystemSet.StartMode.C2_8CH_Form:
				this.SetDefaultC2FormConfig(sysSet);
				break;
			case SystemSet.StartMode.C2_8CH_Cap:
				this.SetDefaultC2CapConfig(sysSet);
				break;
			case SystemSet.StartMode.XWD_DCR_112ch_1000mA:
				this.SetDefaultXWD_112Config(sysSet);
				break;
			case SystemSet.StartMode.DALRONO_DCR_256ch_1000mA:
				this.SetDefaultDALRONO_256Config(sysSet);
				break;
			case SystemSet.StartMode.C2_8CH_General_OCV:
				this.SetDefaultC2generalConfig(sysSet);
				break;
			case SystemSet.StartMode.PIEF_5_144ch_PowerBox:
				this.SetDefaultPief144Config(sysSet);
				break;
			case SystemSet.StartMode.PIEF_5_112ch_5_128ch:
			case SystemSet.StartMode.PIEF_5_112ch_5_128ch_MES:
				this.SetDefaultPief112Config(sysSet);
				break;
			case SystemSet.StartMode.PIEF_2_6:
				this.SetDefaultPief128Config(sysSet);
				break;
			case SystemSet.StartMode.AHLS_Soft_Form:
				this.SetDefaultAHLS_Soft_FormConfig(sysSet);
				break;
			case SystemSet.StartMode.AHLS_Soft_Cap:
				this.SetDefaultAHLS_Soft_CapConfig(sysSet);
				break;
			case SystemSet.StartMode.AHLS_Shell_Form:
				this.SetDefaultAHLS_Shell_FormConfig(sysSet);
				break;
			case SystemSet.StartMode.AHLS_Shell_Cap:
				this.SetDefaultAHLS_Shell_CapConfig(sysSet);
				break;
			case SystemSet.StartMode.DS_JMYW:
				this.SetDefault_JMYW_Config(sysSet);
				break;
			case SystemSet.StartMode.MSGNFormation:
				this.SetDefaultMsgnFormConfig(sysSet);
				break;
			case SystemSet.StartMode.AutoCg:
				this.SetDefaultAutoCgConfig(sysSet);
				break;
			case SystemSet.StartMode.AHLS_FOR_LAB:
				this.SetDefaultAHLS_LabConfig(sysSet);
				break;
			case SystemSet.StartMode.HLNY_OCV_712_TEXT:
				this.SetDefault_HLNY_OCV_Config(sysSet);
				break;
			case SystemSet.StartMode.MiniCell440:
				this.SetDefaultMiniCell440Config(sysSet);
				break;
			case SystemSet.StartMode.MiniCellMTW:
				this.SetDefaultMiniCellMtwConfig(sysSet);
				break;
			case SystemSet.StartMode.WX_DCR_1CH:
				this.SetDefaultWX_DCR_1CHConfig(sysSet);
				break;
			case SystemSet.StartMode.QHSYFormCap:
				this.SetDefaultQHSYFormConfig(sysSet);
				break;
			case SystemSet.StartMode.HX4_DCR_256CH_1200MA:
				this.SetDefaultHX4_DCRConfig(sysSet);
				break;
			case SystemSet.StartMode.WX_JT_DCIR_16CH:
				this.SetDefaultWX_JT_DCIRConfig(sysSet);
				break;
			case SystemSet.StartMode.CC_1200MA_DCIR_256CH:
				this.SetDefaultCC_1200_Config(sysSet);
				break;
			case SystemSet.StartMode.M6R_DCIR_64CH_1000MA:
				this.SetDefaultM6R_Config(sysSet);
				break;
			case SystemSet.StartMode.PMD2_64CH_4200MA_2000PPS:
				this.SetDefaultNormalConfig(sysSet);
				break;
			case SystemSet.StartMode.MTW_DCIR_16CH_5:
				this.SetDefaultMTW_5Config(sysSet);
				break;
			case SystemSet.StartMode.LX_DCIR_256CH_1000MA_1000PPS:
				this.SetDefaultNormalConfig(sysSet);
				break;
			case SystemSet.StartMode.TMH_Soft_TestConfig:
				this.SetDefaultTMH_SoftConfig(sysSet);
				break;
			case SystemSet.StartMode.WTT_Soft_Test:
				this.SetDefaultWTT_SoftConfig(sysSet);
				break;
			case SystemSet.StartMode.HNSS_OCV_Test:
				this.SetDefault_HNSS_OCV_Config(sysSet);
				break;
			case SystemSet.StartMode.KXForm:
				this.SetDefaultKX_FromSoftConfig(sysSet);
				break;
			case SystemSet.StartMode.KXCap:
				this.SetDefaultKX_CapFromSoftConfig(sysSet);
				break;
			case SystemSet.StartMode.KXDCIR:
				this.SetDefaultKX_DCIRFromSoftConfig(sysSet);
				break;
			case SystemSet.StartMode.WH_LT:
				this.SetDefaultWH_LT_FormSoftConfig(sysSet);
				break;
			case SystemSet.StartMode.TJ_Space_OCV:
				this.SetDefaultTJ_SpaceFromSoftConfig(sysSet);
				break;
			case SystemSet.StartMode.TJ_Space_DCR:
				this.SetDefaultTJ_Space_DCR_SoftConfig(sysSet);
				break;
			case SystemSet.StartMode.C_LabApi:
				this.SetDefaultC_LabApi_Config(sysSet);
				break;
			case SystemSet.StartMode.PRIRALOR_DCIR_SOFT:
				this.SetDefaultPRIRALOR_DCIR_SoftConfig(sysSet);
				break;
			case SystemSet.StartMode.PRIRALOR_Form:
				this.SetDefaultPRIRALOR_FormConfig(sysSet);
				break;
			case SystemSet.StartMode.PRIRALOR_Cap:
				this.SetDefaultPRIRALOR_CapConfig(sysSet);
				break;
			case SystemSet.StartMode.HZHP_DCR_144CH_1000MA_1000PPS:
				this.SetDefaultHZHP144Config(sysSet);
				break;
			case SystemSet.StartMode.GLST_DCIR:
				this.SetDefaulGLST_DCIRConfig(sysSet);
				break;
			case SystemSet.StartMode.T_Cell600:
				this.SetDefaultT_CellConfig(sysSet);
				break;
			case SystemSet.StartMode.CTE:
				this.SetDefaultCTEConfig(sysSet);
				break;
			case SystemSet.StartMode.DESAI:
				this.SetDefaultDESAIConfig(sysSet);
				break;
			case SystemSet.StartMode.DALRONO64_DCR:
				this.SetDefaultDALRONO64Config(sysSet);
				break;
			case SystemSet.StartMode.GARDELIX:
				this.SetDefaultGARDELIXConfig(sysSet);
				break;
			case SystemSet.StartMode.DALRONO_SHORTING:
				this.SetDefaultDALRONO_ShortingConfig(sysSet);
				break;
			case SystemSet.StartMode.SZHX_720:
				this.SetDefaultSZHXConfig(sysSet);
				break;
			case SystemSet.StartMode.DZDS_DCIR:
				this.SetDefaultDZDS_DCIRConfig(sysSet);
				break;
			case SystemSet.StartMode.DZDS_CAP:
				this.SetDefaultDZDS_CapConfig(sysSet);
				break;
			case SystemSet.StartMode.ELTENO_HF_SHELL_FORM:
			case SystemSet.StartMode.ELTENO_HF_SHELL_CAP:
				// Shares one setter for the shell Form and Cap modes. The flag is true only for
				// ELTENO_HF_SHELL_FORM, so the Cap mode passes false.
				this.SetDefaultELTENOShellConfig(sysSet, checkBoxStartMode.T == SystemSet.StartMode.ELTENO_HF_SHELL_FORM);
				break;
			case SystemSet.StartMode.ELTENO_HF_SOFT_CAP:
				this.SetDefaultELTENOSoftConfig(sysSet);
				break;
			case SystemSet.StartMode.PIEF_ABT:
				this.SetDefaultPiefABTConfig(sysSet);
				break;
			case SystemSet.StartMode.XJTN_SORTING:
				this.SetDefaultXJTNSortingConfig(sysSet);
				break;
			case SystemSet.StartMode.MINIWXPACK_DCIR:
				this.SetDefaultNormalConfig(sysSet);
				break;
			case SystemSet.StartMode.XNZD_DCIR:
				this.SetDefaultXNZD_DCIRConfig(sysSet);
				break;
			case SystemSet.StartMode.XP_CYC_FORM_256CH:
				this.SetDefaultXPFormConfig(sysSet);
				break;
			case SystemSet.StartMode.C100_MTW:
				this.SetDefaultC100Config(sysSet);
				break;
			case SystemSet.StartMode.HZ_SX:
				this.SetDefaultHZ_SXConfig(sysSet);
				break;
			case SystemSet.StartMode.DS_Lab:
				this.SetDefaultQuabeDorConfig(sysSet);
				break;
			case SystemSet.StartMode.DS_CloudStep:
				// DS_CloudStep passes its own name as the configuration name. DS_CloudStepConfig,
				// a different enum member, goes to SetDefaultNormalConfig instead.
				this.SetDefaultDS_CloudStepConfig(sysSet, "DS_CloudStep");
				break;
			case SystemSet.StartMode.DGSJ_DCR:
				this.SetDefaultDGSJ_DCRConfig(sysSet);
				break;
			case SystemSet.StartMode.JS_WLD:
				this.SetDefaultJS_WLDConfig(sysSet);
				break;
			case SystemSet.StartMode.HC_FORM:
				this.SetDefaultHcConfig(sysSet);
				break;
			case SystemSet.StartMode.WH_LT_Auto_Form:
				this.SetDefaultWH_LT_AutoConfig(sysSet);
				break;
			case SystemSet.StartMode.AWLT_DC:
			case SystemSet.StartMode.AWLT_DCIR:
				// Passes the selected mode itself, so the shared AWLT setter can tell AWLT_DC from
				// AWLT_DCIR.
				this.SetDefaultAWLTConfig(sysSet, checkBoxStartMode.T);
				break;
			case SystemSet.StartMode.GARRIVAN_Auto:
				this.SetDefaultGARRIVANConfig(sysSet);
				break;
			case SystemSet.StartMode.XAS_FIRE:
				this.SetDefaultXASFConfig(sysSet);
				break;
			case SystemSet.StartMode.SOLDENEX:
				this.SetDefaultSOLDENEXConfig(sysSet);
				break;
			default:
				this.SetDefaultNormalConfig(sysSet);
				break;
			}
			// Runs only after a mode setter has finished, so the controls show the merged values:
			// user entries plus the mode defaults. The notice is shown after the display has been
			// refreshed.
			this.SetConfigToDisplay(sysSet, true);
			MessageBox.Show(Resource.startModeChanged2);
		}

		/// <summary>
		/// Builds the WXHan defaults: an 18-channel split, 18 barcodes per unit, the WX step-limit
		/// and step-type lists, and a two-fixture auto-line map saved as "WXHanForm" or "WXHanCap".
		/// </summary>
		private void SetWXHanDefaulConfig(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SortingMachine;
			sysSet.SplitChlCount = 18;
			sysSet.ChlCountEachRow = 18;
			sysSet.BarcodeCountEachUnit = 18u;
			// Runs before the step lists are cleared and refilled below, so the WX lists set here
			// replace any list values it may have assigned.
			this.SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeWX);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DisplayStepTypeWX);
			sysSet.IsSplitCCCV = true;
			// Split CCCV is switched on, so CCCV charge must be selectable. It is appended only
			// when the WX display list lacks it, which keeps the list free of a duplicate entry.
			if (!sysSet.ListStepType.Contains(StepType.type.CccvCharge))
			{
				sysSet.ListStepType.Add(StepType.type.CccvCharge);
			}
			string strConfigName = string.Empty;
			// Chooses the variant from sysSet.StartModee, not from the check box. Any value other
			// than WXHanForm is treated as the Cap variant and gets the Cap print type and file
			// name.
			if (sysSet.StartModee == SystemSet.StartMode.WXHanForm)
			{
				sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.Form;
				strConfigName = "WXHanForm";
			}
			else
			{
				sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.Cap;
				strConfigName = "WXHanCap";
			}
			// Loads the stored config for this name so fields not assigned below keep their saved
			// values. The fixture list is cleared further down so the map is rebuilt rather than
			// appended to.
			AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(strConfigName);
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 2;
			autoLineSysConfig.DevCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 10;
			autoLineSysConfig.FloorChlCount = 1;
			autoLineSysConfig.FloorCountEachFix = 36;
			autoLineSysConfig.CoolFixCount = 1;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.BarcodeCntDetect = true;
			autoLineSysConfig.LastZwjFixCount = 0;
			// The default scan path is filled in only when the stored path is empty or whitespace,
			// so a path already configured survives a mode change.
			if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
			{
				autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
			}
			// tnum is the position within a fixture and tnum1 is the fixture ID. Both start one
			// step behind because the first pass of the loop resets tnum and increments tnum1.
			int tnum = 0;
			int tnum1 = 0;
			// Builds 4 units × 18 channels = 72 entries, and every two units form one fixture.
			// Example: i=1, j=0 gives FixID 1, Index 18, Remark "19". At i=2, tnum resets, so j=0
			// gives FixID 2, Index 0, Remark "1". Each fixture holds 36 positions, matching
			// FloorCountEachFix.
			for (int i = 0; i < 4; i++)
			{
				if (i % 2 == 0)
				{
					tnum = 0;
					tnum1++;
				}
				for (int j = 0; j < 18; j++)
				{
					FixtureConfig fixtureConfig = new FixtureConfig()
					{
						DevID = 0,
						UnitID = (byte)(i + 1),
						ChlID = j + 1,
						Remark = (tnum + 1).ToString(),
						Index = tnum,
						FixID = tnum1
					};
					autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
					tnum++;
				}
			}
			// Saves under the same name it was loaded from, so the next LoadConfig for this mode
			// returns the map built here.
			AutoLineSysConfig.SaveConfig(autoLineSysConfig, strConfigName);
			List<PlcStatus.type> types = new List<PlcStatus.type>();
			types.AddRange(PlcStatus.AllWXStatus);
			// The file name is the config name plus "PlcDisplay.config", for example
			// "WXHanFormPlcDisplay.config" in the BTS config directory. The full WX PLC status
			// list is written there in binary form.
			string plcDisplayPath = string.Concat(Common.BTS.ConfigDir(), "\\", strConfigName, "PlcDisplay.config");
			Serializer.SerializeBinary<List<PlcStatus.type>>(types, plcDisplayPath, Encoding.UTF8);
		}

		/// <summary>
		/// Same flow as the WXHan setter, with different line parameters: a 9-channel split, one
		/// fixture per device, 72 channels and one level per fixture. It also enables WX error-code
		/// alarms. The result is saved as "WXJTForm" or "WXJTCap".
		/// </summary>
		private void SetWXJTDefaulConfig(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SortingMachine;
			sysSet.BarcodeCountEachUnit = 18u;
			sysSet.SplitChlCount = 9;
			sysSet.ChlCountEachRow = 18;
			this.SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeWX);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DisplayStepTypeWX);
			sysSet.IsSplitCCCV = true;
			if (!sysSet.ListStepType.Contains(StepType.type.CccvCharge))
			{
				sysSet.ListStepType.Add(StepType.type.CccvCharge);
			}
			string strConfigName = string.Empty;
			// As with WXHan, the variant comes from sysSet.StartModee, and anything other than
			// WXJTForm becomes the Cap variant.
			if (sysSet.StartModee == SystemSet.StartMode.WXJTForm)
			{
				sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.Form;
				strConfigName = "WXJTForm";
			}
			else
			{
				sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.Cap;
				strConfigName = "WXJTCap";
			}
			AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(strConfigName);
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = true;
			autoLineSysConfig.FixCountEachDev = 1;
			autoLineSysConfig.DevCountEachPlc = 1;
			autoLineSysConfig.PlcCount = 10;
			autoLineSysConfig.FloorChlCount = 72;
			autoLineSysConfig.FloorCountEachFix = 1;
			autoLineSysConfig.CoolFixCount = 1;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.BarcodeCntDetect = true;
			// Turns on alarming for WX error codes and replaces any stored code list with one that
			// holds the single entry "X4".
			autoLineSysConfig.IsAlarmWxErrorCode = true;
			autoLineSysConfig.ListAlarmWxErrorCode = new List<string>()
			{
				"X4"
			};
			autoLineSysConfig.LastZwjFixCount = 0;
			if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
			{
				autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
			}
			// Produces the same 72-entry map as the WXHan setter. Units 1–2 get FixID 1 and units
			// 3–4 get FixID 2, each with Index 0–35 and Remark "1"–"36". FixCountEachDev above is
			// 1, and this map is not derived from it.
			int tnum = 0;
			int tnum1 = 0;
			for (int i = 0; i < 4; i++)
			{
				if (i % 2 == 0)
				{
					tnum = 0;
					tnum1++;
				}
				for (int j = 0; j < 18; j++)
				{
					FixtureConfig fixtureConfig = new FixtureConfig()
					{
						DevID = 0,
						UnitID = (byte)(i + 1),
						ChlID = j + 1,
						Remark = (tnum + 1).ToString(),
						Index = tnum,
						FixID = tnum1
					};
					autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
					tnum++;
				}
			}
			AutoLineSysConfig.SaveConfig(autoLineSysConfig, strConfigName);
			List<PlcStatus.type> types = new List<PlcStatus.type>();
			types.AddRange(PlcStatus.AllWXStatus);
			string plcDisplayPath = string.Concat(Common.BTS.ConfigDir(), "\\", strConfigName, "PlcDisplay.config");
			Serializer.SerializeBinary<List<PlcStatus.type>>(types, plcDisplayPath, Encoding.UTF8);
		}

		/// <summary>
		/// Sets up the 352-channel MiniCell line: a 16-channel split, 32 channels per row, the
		/// MiniCell352 step lists, and a map of up to 3 devices × 8 units × 16 channels saved to
		/// the "MiniCell" config.
		/// </summary>
		private void SetDefaultMiniCellConfig(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SortingMachine;
			sysSet.SplitChlCount = 16;
			sysSet.ChlCountEachRow = 32;
			this.SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
			// The 440-channel MiniCell setter writes to the same "MiniCell" name. Whichever of the
			// two modes is chosen last determines the stored map and parameters.
			AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("MiniCell");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = false;
			autoLineSysConfig.DevCountEachFixture = 3;
			autoLineSysConfig.FloorChlCount = 16;
			autoLineSysConfig.FixCountEachPlc = 3;
			autoLineSysConfig.PlcCount = 1;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepBIS = true;
			autoLineSysConfig.IsBarcodeCustom = true;
			autoLineSysConfig.IsAddCap = true;
			autoLineSysConfig.IsAddEng = true;
			autoLineSysConfig.IsExportCoolData = false;
			autoLineSysConfig.BisDevType = 512;
			autoLineSysConfig.IsNgCell254 = true;
			autoLineSysConfig.IsLoadTxt = false;
			autoLineSysConfig.MaxProtectChlCount = 10;
			autoLineSysConfig.MatchBarcodeAndStepName = true;
			if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath))
			{
				autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
			}
			// nFixIndex runs across all devices and units and stops the map at 352 entries. The
			// remark is "row-column" with 16 channels per row: index 17 gives "2-2", and index 351
			// gives "22-16".
			int nFixIndex = 0;
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 8; j++)
				{
					for (int k = 0; k < 16; k++)
					{
						// There are 3×8×16 = 384 slots, but only 352 are used. The break leaves
						// only the innermost loop; the outer loops continue, but each inner loop
						// breaks at once. Device 3 therefore gets units 1–6 (indices 256–351), and
						// its units 7–8 get no entries.
						if (nFixIndex >= 352)
						{
							break;
						}
						FixtureConfig fixtureConfig = new FixtureConfig()
						{
							DevID = (ushort)(i + 1),
							UnitID = (byte)(j + 1),
							ChlID = k + 1,
							Remark = string.Format("{0}-{1}", nFixIndex / 16 + 1, nFixIndex % 16 + 1),
							Index = nFixIndex
						};
						autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
						nFixIndex++;
					}
				}
			}
			// 22 levels of 16 channels equal the 352 map entries built above.
			autoLineSysConfig.FloorCountEachFix = 22;
			AutoLineSysConfig.SaveConfig(autoLineSysConfig, "MiniCell");
		}

		/// <summary>
		/// Sets up the 440-channel MiniCell line: a 20-channel split, 40 channels per row, BIS2024
		/// interface, and a map of 6 devices × 4 units × 20 channels capped at 440. The result is
		/// saved to the same "MiniCell" config as the 352-channel mode.
		/// </summary>
		private void SetDefaultMiniCell440Config(SystemSet sysSet)
		{
			sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.SortingMachine;
			sysSet.SplitChlCount = 20;
			sysSet.ChlCountEachRow = 40;
			this.SetDefaultAutoLineConfig(sysSet);
			sysSet.ListSysStepLimit.Clear();
			sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
			sysSet.ListStepType.Clear();
			sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
			AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("MiniCell");
			autoLineSysConfig.DevType = "BTS82";
			autoLineSysConfig.OneZwjSomeFix = false;
			autoLineSysConfig.DevCountEachFixture = 6;
			autoLineSysConfig.FixCountEachPlc = 3;
			autoLineSysConfig.PlcCount = 1;
			autoLineSysConfig.FloorChlCount = 20;
			autoLineSysConfig.FloorCountEachFix = 22;
			autoLineSysConfig.ListFixtureConfig.Clear();
			autoLineSysConfig.IsStepBIS = true;
			autoLineSysConfig.IsBarcodeCustom = true;
			autoLineSysConfig.IsAddCap = true;
			autoLineSysConfig.IsAddEng = true;
			autoLineSysConfig.IsExportCoolData = false;
			autoLineSysConfig.BISInterface = MiniCellConfig.BISInterfaceType.BIS2024;
			autoLineSysConfig.BisDevType = 768;
			autoLineSysConfig.IsNgCell254 = true;
			autoLineSysConfig.IsLoadTxt = false;
			autoLineSysConfig.ExportChlSelect = 10;
			// The result timeout and the BIS request limit are stored as strings, "600" and "3",
			// not as numbers.
			autoLineSysConfig.GetResultTimeOut = "600";
			autoLineSysConfig.BisRequestMaxCnt = "3";
			autoLineSysConfig.MaxProtectChlCount = 10;
			autoLineSysConfig.MatchBarcodeAndStepName = true;
			// The remark uses 20 channels per row: index 25 gives "2-6", and the last index, 439,
			// gives "22-20", matching 22 levels.
			int nFixIndex = 0;
			for (int i = 0; i < 6; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					for (int k = 0; k < 20; k++)
					{
						// There are 6×4×20 = 480 slots, capped at 440. Device 6 starts at index
						// 400, so only its units 1–2 are filled, and its units 3–4 get no entries.
						if (nFixIndex >= 440)
						{
							break;
						}
						FixtureConfig fixtureConfig = new FixtureConfig()
						{
							DevID = (ushort)(i + 1),
							UnitID = (byte)(j + 1),
							ChlID = k + 1,
							Remark = string.Format("{0}-{1}", nFixIndex / 20 + 1, nFixIndex % 20 + 1),
							Index = nFixIndex
						};
						autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
						nFixIndex++;
					}
				}
			}
			// Saves without replacing an empty TrayIDAndRetestPath, unlike the 352-channel setter.
			// A blank stored path stays blank.
			AutoLineSysConfig.SaveConfig(autoLineSysConfig, "MiniCell");
		}
	}
}
