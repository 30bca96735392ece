/*
 * Settings page for the BIS options of an automated line. SetConfig fills the controls from the
 * static _sysConfig and shows or hides panels according to the start mode in
 * _sysConfigParam.sysSet.StartModee. OnApply validates what the user entered, and GetConfig copies
 * the control values back into _sysConfig. SetConfig relabels, sets a visibility baseline, syncs
 * enable states and refills combo lists before it loads any value, so each list exists before its
 * text is set. Two grids hold markings: one keyed by a numeric index, one keyed by protection
 * type. GetPrtID and GetPrtStr translate the protection grid's display text to and from numeric
 * IDs.
 */
using System;
using System.Collections.Generic;
using DevComponents.DotNetBar.Controls;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
	/// <summary>
	/// Every mode-dependent control starts hidden in the designer and is shown only by the mode
	/// checks in SetConfig and its helpers.
	/// </summary>
	public class AutoLineConfigBISParam : AutoLineConfigForm
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label lblBISMode;

		private System.Windows.Forms.ComboBox comboBoxBISMode;

		private DevComponents.DotNetBar.Controls.GroupPanel groupPanelSolutions;

		private DevComponents.DotNetBar.Controls.GroupPanel groupPanelTimeSet;

		private System.Windows.Forms.Label labeltxtGetResultMaxSecon;

		private System.Windows.Forms.Label labeltxtGetResultBISTimeMax;

		private CommonCtrl.LimitTextBox limitTextBoxGetResultBISTimeout;

		private CommonCtrl.LimitTextBox limitTextBoxBISMiPackageNO;

		private System.Windows.Forms.Label labeltxtBISMiPackageNO;

		private DevComponents.DotNetBar.Controls.GroupPanel groupPanelParameter;

		private System.Windows.Forms.CheckBox checkBoxIsCoerceRetest;

		private System.Windows.Forms.CheckBox checkBoxNoExportData;

		private CommonCtrl.LimitTextBox TextBoxNoExportDataVoltageH;

		private System.Windows.Forms.CheckBox checkBoxAddEng;

		private System.Windows.Forms.CheckBox checkBoxAddCap;

		private System.Windows.Forms.ToolTip toolTip1;

		private System.Windows.Forms.CheckBox ckbPrintThrowMsg;

		private CommonCtrl.LimitTextBox limitTextBoxJudgeNumber;

		private CommonCtrl.LimitTextBox limitTextBoxBisReslut;

		private System.Windows.Forms.CheckBox checkBoxGetReslutJudge;

		private System.Windows.Forms.CheckBox checkBoxJudgeFloorPrt;

		private System.Windows.Forms.Label labeltxtAlarm;

		private System.Windows.Forms.Label labeltxtReach;

		private System.Windows.Forms.Label labeltxtProtectChl;

		private System.Windows.Forms.CheckBox checkBoxMarkingJudge;

		private System.Windows.Forms.Label lblExportChlSelect;

		private System.Windows.Forms.ComboBox comboBoxExportChlSelect;

		private System.Windows.Forms.CheckBox checkBoxCellResultIsGroup;

		private DevComponents.DotNetBar.Controls.GroupPanel groupPanelBisDeviceType;

		private System.Windows.Forms.ComboBox comboBoxBisDeviceType;

		private System.Windows.Forms.Label labBisDeviceType;

		private System.Windows.Forms.CheckBox checkBoxTestMaterial;

		private System.Windows.Forms.TextBox textBoxTestMaterialMI;

		private CommonCtrl.GroupBoxExBorder groupPanelFixDisable;

		private CommonCtrl.DataGridViewNF dataGridViewJudgCap;

		private System.Windows.Forms.CheckBox checkBoxCapJudg;

		private System.Windows.Forms.DataGridViewTextBoxColumn colFixtrueID;

		private System.Windows.Forms.DataGridViewTextBoxColumn Marking;

		private CommonCtrl.GroupBoxExBorder groupBoxExBorderMES;

		private System.Windows.Forms.RadioButton radioBtnLYH;

		private System.Windows.Forms.RadioButton radioBtnAli;

		private System.Windows.Forms.CheckBox checkBoxMES;

		private CommonCtrl.GroupBoxExBorder groupBoxExBorderPrt;

		private System.Windows.Forms.CheckBox checkBoxPrt;

		private CommonCtrl.DataGridViewNF dataGridViewPrt;

		private System.Windows.Forms.DataGridViewComboBoxColumn PrtCode;

		private System.Windows.Forms.DataGridViewTextBoxColumn PrtMarking;

		private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;

		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;

		private System.Windows.Forms.CheckBox ckBis;

		private System.Windows.Forms.Button button2;

		private DevComponents.DotNetBar.Controls.GroupPanel gpConnectConfig;

		private System.Windows.Forms.Label lblConnect;

		private System.Windows.Forms.ComboBox cboxConnect;

		/// <summary>
		/// PrtCode exists only after InitializeComponent, so the protection-type list can be filled
		/// only at this point.
		/// </summary>
		public AutoLineConfigBISParam()
		{
			this.InitializeComponent();
			this.InitPrtCombBox();
		}

		/// <summary>
		/// Runs the checks in a fixed order and stops at the first one that fails. Each failing
		/// check shows its own error box, so one apply never shows more than one message.
		/// </summary>
		public override bool OnApply()
		{
			bool result;
			if (!this.CheckNoExportDataVoltageH())
			{
				result = false;
			}
			else if (!this.CheckGetReslutJudge())
			{
				result = false;
			}
			else if (!this.CheckTestMaterialMI())
			{
				result = false;
			}
			else if (!this.CheckMESReform())
			{
				result = false;
			}
			else if (!this.CheckSendMarking())
			{
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Sets the order of the protection-type drop-down. A new list is built on each read. Every
		/// entry must also have a case in GetPrtID and GetPrtStr; otherwise a chosen row is saved
		/// under ID 0, or a saved ID comes back as an empty cell.
		/// </summary>
		private List<string> PrtCodeText
		{
			get
			{
				return new List<string>
				{
					Common.Resource.Resource.CCChgOutOfVoltprt,
					Common.Resource.Resource.CCChgVlotSuddenDrop,
					Common.Resource.Resource.CCChgVlotAbnormalPoint,
					Common.Resource.Resource.CCVhgCurrentSuddenDrop,
					Common.Resource.Resource.ChlVlotUpperSecondPrt,
					Common.Resource.Resource.AuxChlVlotUpperSecondPrt,
					Common.Resource.Resource.voltJump + Common.Resource.Resource.protect,
					Common.Resource.Resource.PressPrtUpper,
					Common.Resource.Resource.PressPrtLower,
					Common.Resource.Resource.TempUpper,
					Common.Resource.Resource.TempLower,
					Common.Resource.Resource.ResetVLow
				};
			}
		}

		/// <summary>
		/// Maps a drop-down text to its numeric ID by comparing against the same resource strings
		/// used in PrtCodeText. For example, the PressPrtUpper text gives 336. Any text that
		/// matches no entry gives 0.
		/// </summary>
		private uint GetPrtID(string str)
		{
			uint result = 0u;
			if (str == Common.Resource.Resource.CCChgOutOfVoltprt)
			{
				result = 50u;
			}
			else if (str == Common.Resource.Resource.CCChgVlotSuddenDrop)
			{
				result = 97u;
			}
			else if (str == Common.Resource.Resource.CCChgVlotAbnormalPoint)
			{
				result = 55u;
			}
			else if (str == Common.Resource.Resource.CCVhgCurrentSuddenDrop)
			{
				result = 98u;
			}
			else if (str == Common.Resource.Resource.ChlVlotUpperSecondPrt)
			{
				result = 253u;
			}
			else if (str == Common.Resource.Resource.AuxChlVlotUpperSecondPrt)
			{
				result = 255u;
			}
			else if (str == Common.Resource.Resource.voltJump + Common.Resource.Resource.protect)
			{
				result = 66u;
			}
			else if (str == Common.Resource.Resource.PressPrtUpper)
			{
				result = 336u;
			}
			else if (str == Common.Resource.Resource.PressPrtLower)
			{
				result = 615u;
			}
			else if (str == Common.Resource.Resource.TempUpper)
			{
				result = 616u;
			}
			else if (str == Common.Resource.Resource.TempLower)
			{
				result = 617u;
			}
			else if (str == Common.Resource.Resource.ResetVLow)
			{
				result = 629u;
			}
			return result;
		}

		/// <summary>
		/// Inverse of GetPrtID: 336 gives the PressPrtUpper text again. The larger IDs sit in a
		/// nested switch under the default case. An ID with no case returns string.Empty, which
		/// leaves the grid cell blank.
		/// </summary>
		private string GetPrtStr(uint uPrt)
		{
			string result = string.Empty;
			switch (uPrt)
			{
			case 50u:
				result = Common.Resource.Resource.CCChgOutOfVoltprt;
				break;
			case 55u:
				result = Common.Resource.Resource.CCChgVlotAbnormalPoint;
				break;
			case 66u:
				result = Common.Resource.Resource.voltJump + Common.Resource.Resource.protect;
				break;
			case 97u:
				result = Common.Resource.Resource.CCChgVlotSuddenDrop;
				break;
			case 98u:
				result = Common.Resource.Resource.CCVhgCurrentSuddenDrop;
				break;
			case 253u:
				result = Common.Resource.Resource.ChlVlotUpperSecondPrt;
				break;
			case 255u:
				result = Common.Resource.Resource.AuxChlVlotUpperSecondPrt;
				break;
			default:
				switch (uPrt)
				{
				case 336u:
					result = Common.Resource.Resource.PressPrtUpper;
					break;
				case 615u:
					result = Common.Resource.Resource.PressPrtLower;
					break;
				case 616u:
					result = Common.Resource.Resource.TempUpper;
					break;
				case 617u:
					result = Common.Resource.Resource.TempLower;
					break;
				case 629u:
					result = Common.Resource.Resource.ResetVLow;
					break;
				}
				break;
			}
			return result;
		}

		/// <summary>
		/// Clears the column's items before adding, so a repeated call does not duplicate entries.
		/// A failure is only logged.
		/// </summary>
		public void InitPrtCombBox()
		{
			try
			{
				this.PrtCode.Items.Clear();
				foreach (string codeText in this.PrtCodeText)
				{
					this.PrtCode.Items.Add(codeText);
				}
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(string.Format("InitPrtCombBox函数异常:{0}", ex.ToString()));
			}
		}

		/// <summary>
		/// Copies the controls into _sysConfig. One try block wraps the whole copy, so an exception
		/// is logged and every field already assigned keeps its new value. The fields after the
		/// failing step keep their old ones.
		/// </summary>
		public override void GetConfig()
		{
			try
			{
				// The scheme is stored as the enum that BISInterfaceTypeText turns back into this
				// same text in SetConfig.
				AutoLineConfigBISParam._sysConfig.BISInterface = Common.MiniCellConfig.TextBISInterfaceType(this.comboBoxBISMode.Text);
				AutoLineConfigBISParam._sysConfig.GetResultTimeOut = this.limitTextBoxGetResultBISTimeout.Text;
				AutoLineConfigBISParam._sysConfig.MiPackageNO = this.limitTextBoxBISMiPackageNO.Text;
				AutoLineConfigBISParam._sysConfig.IsCoerceRetest = this.checkBoxIsCoerceRetest.Checked;
				AutoLineConfigBISParam._sysConfig.NoExportDataChannel = this.checkBoxNoExportData.Checked;
				// Blank voltage text leaves the stored value untouched. Non-numeric text makes
				// TryParse yield 0.0, and SetConfig later replaces that with 3.6.
				bool hasVoltageH = !string.IsNullOrWhiteSpace(this.TextBoxNoExportDataVoltageH.Text);
				if (hasVoltageH)
				{
					double noExportDataVoltageH = 0.0;
					double.TryParse(this.TextBoxNoExportDataVoltageH.Text, out noExportDataVoltageH);
					AutoLineConfigBISParam._sysConfig.NoExportDataVoltageH = noExportDataVoltageH;
				}
				AutoLineConfigBISParam._sysConfig.IsAddCap = this.checkBoxAddCap.Checked;
				AutoLineConfigBISParam._sysConfig.IsAddEng = this.checkBoxAddEng.Checked;
				AutoLineConfigBISParam._sysConfig.IsPrintThrowMsg = this.ckbPrintThrowMsg.Checked;
				AutoLineConfigBISParam._sysConfig.IsCellMarkingJudge = this.checkBoxMarkingJudge.Checked;
				AutoLineConfigBISParam._sysConfig.IsTestmaterial = this.checkBoxTestMaterial.Checked;
				AutoLineConfigBISParam._sysConfig.TestMaterialMI = this.textBoxTestMaterialMI.Text;
				AutoLineConfigBISParam._sysConfig.IsGroupCellResult = this.checkBoxCellResultIsGroup.Checked;
				AutoLineConfigBISParam._sysConfig.IsBisReslutJudge = this.checkBoxGetReslutJudge.Checked;
				int parsedNumber = 0;
				// A non-numeric result count leaves dicBisReslut as it was. Only key 0 is ever
				// read or written by this page.
				bool isBisReslutParsed = int.TryParse(this.limitTextBoxBisReslut.Text, out parsedNumber);
				if (isBisReslutParsed)
				{
					bool hasBisReslut = AutoLineConfigBISParam._sysConfig.dicBisReslut.ContainsKey(0);
					if (hasBisReslut)
					{
						AutoLineConfigBISParam._sysConfig.dicBisReslut[0] = parsedNumber;
					}
					else
					{
						AutoLineConfigBISParam._sysConfig.dicBisReslut.Add(0, parsedNumber);
					}
				}
				// parsedNumber is reused here. When parsing fails it is reset to 0 but not stored.
				bool isJudgeNumberParsed = int.TryParse(this.limitTextBoxJudgeNumber.Text, out parsedNumber);
				if (isJudgeNumberParsed)
				{
					bool hasJudgeNumber = AutoLineConfigBISParam._sysConfig.dicJudgeNumber.ContainsKey(0);
					if (hasJudgeNumber)
					{
						AutoLineConfigBISParam._sysConfig.dicJudgeNumber[0] = parsedNumber;
					}
					else
					{
						AutoLineConfigBISParam._sysConfig.dicJudgeNumber[0] = parsedNumber;
					}
				}
				AutoLineConfigBISParam._sysConfig.IsJudgeFloorPrt = this.checkBoxJudgeFloorPrt.Checked;
				int comboNumber = 0;
				// An export channel of 0 is stored as 16, matching the default SetConfig applies.
				// Text that is not a number leaves the stored value unchanged.
				bool isExportChlParsed = int.TryParse(this.comboBoxExportChlSelect.Text, out comboNumber);
				if (isExportChlParsed)
				{
					bool isExportChlZero = comboNumber == 0;
					if (isExportChlZero)
					{
						AutoLineConfigBISParam._sysConfig.ExportChlSelect = 16;
					}
					else
					{
						AutoLineConfigBISParam._sysConfig.ExportChlSelect = comboNumber;
					}
				}
				// Same rule for the device type: 0 is stored as 512, and non-numeric text changes
				// nothing.
				bool isDevTypeParsed = int.TryParse(this.comboBoxBisDeviceType.Text, out comboNumber);
				if (isDevTypeParsed)
				{
					bool isDevTypeZero = comboNumber == 0;
					if (isDevTypeZero)
					{
						AutoLineConfigBISParam._sysConfig.BisDevType = 512;
					}
					else
					{
						AutoLineConfigBISParam._sysConfig.BisDevType = comboNumber;
					}
				}
				AutoLineConfigBISParam._sysConfig.IsCapMarking = this.checkBoxCapJudg.Checked;
				// The dictionary is rebuilt from scratch, so deleted rows disappear. If two rows
				// carry the same index, the later row's marking wins.
				AutoLineConfigBISParam._sysConfig.DicCapMarking.Clear();
				foreach (DataGridViewRow capRow in this.dataGridViewJudgCap.Rows)
				{
					// A row counts only when both cells hold non-blank text. The grid's empty
					// new-row line fails this and is skipped.
					bool isCapRowFilled = capRow != null && capRow.Cells[0].Value != null && capRow.Cells[1].Value != null && !string.IsNullOrWhiteSpace(capRow.Cells[0].Value.ToString()) && !string.IsNullOrWhiteSpace(capRow.Cells[1].Value.ToString());
					if (isCapRowFilled)
					{
						// A row whose index is not numeric is skipped.
						int capIndex;
						if (int.TryParse(capRow.Cells[0].Value.ToString(), out capIndex))
						{
							AutoLineConfigBISParam._sysConfig.DicCapMarking[capIndex] = capRow.Cells[1].Value.ToString();
						}
					}
				}
				AutoLineConfigBISParam._sysConfig.IsSendpMarking = this.checkBoxPrt.Checked;
				// Rebuilt the same way. Each row is keyed by the ID of its protection text, so
				// rows with the same type, or with types that map to 0, overwrite one another.
				AutoLineConfigBISParam._sysConfig.DicSendMarking.Clear();
				foreach (DataGridViewRow prtRow in this.dataGridViewPrt.Rows)
				{
					bool isPrtRowFilled = prtRow != null && prtRow.Cells[0].Value != null && prtRow.Cells[1].Value != null && !string.IsNullOrWhiteSpace(prtRow.Cells[0].Value.ToString()) && !string.IsNullOrWhiteSpace(prtRow.Cells[1].Value.ToString());
					if (isPrtRowFilled)
					{
						AutoLineConfigBISParam._sysConfig.DicSendMarking[this.GetPrtID(prtRow.Cells[0].Value.ToString())] = prtRow.Cells[1].Value.ToString();
					}
				}
				AutoLineConfigBISParam._sysConfig.IsMesReform = this.checkBoxMES.Checked;
				// Exactly one of the two MES flags ends up true. If neither radio is checked, LYH
				// is stored.
				bool isAliChecked = this.radioBtnAli.Checked;
				if (isAliChecked)
				{
					AutoLineConfigBISParam._sysConfig.IsMesAli = true;
					AutoLineConfigBISParam._sysConfig.IsMesLYH = false;
				}
				else
				{
					AutoLineConfigBISParam._sysConfig.IsMesAli = false;
					AutoLineConfigBISParam._sysConfig.IsMesLYH = true;
				}
				AutoLineConfigBISParam._sysConfig.IsBisAlgorithm = this.ckBis.Checked;
				// This is the last assignment, so a parse failure here, which is caught and
				// logged, leaves every other field already saved.
				AutoLineConfigBISParam._sysConfig.nConnect = int.Parse(this.cboxConnect.Text);
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// _loading brackets the whole load. It is cleared after the catch, so it is reset even
		/// when a step throws and only gets logged.
		/// </summary>
		public override void SetConfig()
		{
			base._loading = true;
			try
			{
				this.RefreshLanguage();
				// Order matters. Visibility is set first so the mode branches below can override
				// it. Enable states come next, and the combo item lists are filled before any
				// combo Text is assigned. CheckedChanged handlers keep enable states in step when
				// later assignments flip the boxes.
				this.ControlsHiddenInit();
				this.ControlsCheckInit();
				this.ControlsValueInit();
				this.limitTextBoxGetResultBISTimeout.Text = AutoLineConfigBISParam._sysConfig.GetResultTimeOut;
				this.limitTextBoxBISMiPackageNO.Text = AutoLineConfigBISParam._sysConfig.MiPackageNO;
				this.checkBoxIsCoerceRetest.Checked = AutoLineConfigBISParam._sysConfig.IsCoerceRetest;
				this.checkBoxNoExportData.Checked = AutoLineConfigBISParam._sysConfig.NoExportDataChannel;
				this.checkBoxTestMaterial.Checked = AutoLineConfigBISParam._sysConfig.IsTestmaterial;
				this.textBoxTestMaterialMI.Text = AutoLineConfigBISParam._sysConfig.TestMaterialMI;
				this.checkBoxCellResultIsGroup.Checked = AutoLineConfigBISParam._sysConfig.IsGroupCellResult;
				// Any stored voltage within ±1E-06 of zero counts as unset and becomes 3.6 in
				// _sysConfig itself, not only in the box. For example, 0.0 becomes 3.6 and 0.5
				// stays 0.5.
				bool isVoltageHUnset = AutoLineConfigBISParam._sysConfig.NoExportDataVoltageH < 1E-06 && AutoLineConfigBISParam._sysConfig.NoExportDataVoltageH > -1E-06;
				if (isVoltageHUnset)
				{
					AutoLineConfigBISParam._sysConfig.NoExportDataVoltageH = 3.6;
				}
				this.TextBoxNoExportDataVoltageH.Text = AutoLineConfigBISParam._sysConfig.NoExportDataVoltageH.ToString();
				this.comboBoxBISMode.Enabled = true;
				this.comboBoxBISMode.Text = Common.MiniCellConfig.BISInterfaceTypeText(AutoLineConfigBISParam._sysConfig.BISInterface);
				// Hidden here; only the mode branches below show the parameter panel again.
				this.groupPanelParameter.Visible = false;
				// An export channel of 0 is written back as 16 before display, the same default
				// GetConfig applies.
				bool isExportChlUnset = AutoLineConfigBISParam._sysConfig.ExportChlSelect == 0;
				if (isExportChlUnset)
				{
					AutoLineConfigBISParam._sysConfig.ExportChlSelect = 16;
				}
				this.comboBoxExportChlSelect.Text = AutoLineConfigBISParam._sysConfig.ExportChlSelect.ToString();
				this.comboBoxBisDeviceType.Text = AutoLineConfigBISParam._sysConfig.BisDevType.ToString();
				// For FTW-type, Equip, HySecM and Synerix modes, forced retest and the
				// no-export-data option are switched off in both the UI and _sysConfig, whatever
				// was saved before.
				bool isFtwEquipHySecMOrSynerix = Common.SystemSet.IsFTW(AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee) || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Equip || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.HySecM || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Synerix;
				if (isFtwEquipHySecMOrSynerix)
				{
					this.checkBoxIsCoerceRetest.Visible = false;
					this.checkBoxIsCoerceRetest.Checked = false;
					AutoLineConfigBISParam._sysConfig.IsCoerceRetest = false;
					AutoLineConfigBISParam._sysConfig.NoExportDataChannel = false;
					this.checkBoxNoExportData.Checked = false;
					this.NoExportDataChlVisible(false);
					this.ExportChlSelectVisible(true);
					this.groupPanelParameter.Visible = true;
					this.checkBoxJudgeFloorPrt.Visible = false;
					this.GetReslutJudgeVisible(false);
					// Within that group, FTW modes keep the marking-judge and group-result boxes
					// hidden. Only these three modes show them.
					bool isEquipHySecMOrSynerix = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Equip || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.HySecM || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Synerix;
					if (isEquipHySecMOrSynerix)
					{
						this.checkBoxMarkingJudge.Visible = true;
						this.checkBoxCellResultIsGroup.Visible = true;
					}
				}
				else
				{
					// DHC hides the timeout panel, so its value is loaded but cannot be edited in
					// this mode.
					bool isDHC = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DHC;
					if (isDHC)
					{
						this.groupPanelTimeSet.Visible = false;
						this.groupPanelParameter.Visible = true;
						this.checkBoxMarkingJudge.Visible = true;
					}
					else
					{
						// These modes show the channel and device-type inputs and hide the
						// capacity-marking group that CapProcessJudg may have shown.
						bool isExportChlMode = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.YH_CCCV || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BIS_Shenzhen || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.KYC_XYD_BIS || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Gree || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JBT_MODEL_SEPERATECTH || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Cylatro || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.SeperateChl_LanbetecLine || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BIS_ESS_Normezo;
						if (isExportChlMode)
						{
							this.ExportChlSelectVisible(true);
							this.BisDeviceTypeVisible(true);
							this.groupPanelFixDisable.Visible = false;
						}
						else
						{
							// XUP_GUANGYUAN gets the same inputs plus the parameter panel and the
							// marking-judge box.
							bool isXupGuangyuan = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XUP_GUANGYUAN;
							if (isXupGuangyuan)
							{
								this.ExportChlSelectVisible(true);
								this.BisDeviceTypeVisible(true);
								this.groupPanelFixDisable.Visible = false;
								this.groupPanelParameter.Visible = true;
								this.checkBoxMarkingJudge.Visible = true;
							}
						}
					}
				}
				// Cylatro is checked separately after the mode chain because it also matches the
				// export-channel branch above. This block only adds to what that branch set.
				bool isCylatro = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Cylatro;
				if (isCylatro)
				{
					this.groupPanelParameter.Visible = true;
					this.labeltxtBISMiPackageNO.Visible = false;
					this.limitTextBoxBISMiPackageNO.Visible = false;
					this.checkBoxAddCap.Visible = false;
					this.checkBoxAddEng.Visible = false;
					this.checkBoxCellResultIsGroup.Visible = false;
					this.checkBoxTestMaterial.Visible = true;
					this.textBoxTestMaterialMI.Visible = true;
				}
				// The checkbox values are loaded after the visibility logic, so hidden boxes still
				// carry their saved state and GetConfig writes it back unchanged.
				this.checkBoxAddCap.Checked = AutoLineConfigBISParam._sysConfig.IsAddCap;
				this.checkBoxAddEng.Checked = AutoLineConfigBISParam._sysConfig.IsAddEng;
				this.ckbPrintThrowMsg.Checked = AutoLineConfigBISParam._sysConfig.IsPrintThrowMsg;
				this.checkBoxMarkingJudge.Checked = AutoLineConfigBISParam._sysConfig.IsCellMarkingJudge;
				this.checkBoxGetReslutJudge.Checked = AutoLineConfigBISParam._sysConfig.IsBisReslutJudge;
				// When key 0 is missing, the box keeps whatever text it already had.
				bool hasBisReslut = AutoLineConfigBISParam._sysConfig.dicBisReslut.ContainsKey(0);
				if (hasBisReslut)
				{
					this.limitTextBoxBisReslut.Text = AutoLineConfigBISParam._sysConfig.dicBisReslut[0].ToString();
				}
				bool hasJudgeNumber = AutoLineConfigBISParam._sysConfig.dicJudgeNumber.ContainsKey(0);
				if (hasJudgeNumber)
				{
					this.limitTextBoxJudgeNumber.Text = AutoLineConfigBISParam._sysConfig.dicJudgeNumber[0].ToString();
				}
				this.checkBoxJudgeFloorPrt.Checked = AutoLineConfigBISParam._sysConfig.IsJudgeFloorPrt;
				this.checkBoxCapJudg.Checked = AutoLineConfigBISParam._sysConfig.IsCapMarking;
				// Enable state is set directly because assigning Checked raises CheckedChanged
				// only if the value changes.
				bool isCapMarking = AutoLineConfigBISParam._sysConfig.IsCapMarking;
				if (isCapMarking)
				{
					this.dataGridViewJudgCap.Enabled = true;
				}
				else
				{
					this.dataGridViewJudgCap.Enabled = false;
				}
				this.dataGridViewJudgCap.Rows.Clear();
				int rowIndex = 0;
				// rowIndex follows Rows.Add. It works because the grid is cleared first and
				// the user's new row is kept last by the grid.
				foreach (int capIndex in AutoLineConfigBISParam._sysConfig.DicCapMarking.Keys)
				{
					this.dataGridViewJudgCap.Rows.Add();
					this.dataGridViewJudgCap.Rows[rowIndex].Cells[0].Value = capIndex;
					this.dataGridViewJudgCap.Rows[rowIndex].Cells[1].Value = AutoLineConfigBISParam._sysConfig.DicCapMarking[capIndex];
					rowIndex++;
				}
				this.checkBoxPrt.Checked = AutoLineConfigBISParam._sysConfig.IsSendpMarking;
				this.dataGridViewPrt.Rows.Clear();
				// Each saved ID is shown through GetPrtStr, and cells are addressed by column
				// name. Every ID with no case shows as an empty cell.
				foreach (KeyValuePair<uint, string> prtMarking in AutoLineConfigBISParam._sysConfig.DicSendMarking)
				{
					int index = this.dataGridViewPrt.Rows.Add();
					this.dataGridViewPrt.Rows[index].Cells[this.PrtCode.Name].Value = this.GetPrtStr(prtMarking.Key);
					this.dataGridViewPrt.Rows[index].Cells[this.PrtMarking.Name].Value = prtMarking.Value;
				}
				// Setting checkBoxMES raises MESEnable through its handler whenever the value
				// changes, which enables or disables the two radios to match.
				this.checkBoxMES.Checked = AutoLineConfigBISParam._sysConfig.IsMesReform;
				this.radioBtnAli.Checked = AutoLineConfigBISParam._sysConfig.IsMesAli;
				this.radioBtnLYH.Checked = AutoLineConfigBISParam._sysConfig.IsMesLYH;
				this.ckBis.Checked = AutoLineConfigBISParam._sysConfig.IsBisAlgorithm;
				this.cboxConnect.Text = AutoLineConfigBISParam._sysConfig.nConnect.ToString();
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
			base._loading = false;
		}

		/// <summary>
		/// Called at the start of every SetConfig, so captions follow the current resource language
		/// each time the page loads. The two radio captions append fixed suffixes, and the capacity
		/// grid's marking header is fixed text.
		/// </summary>
		public void RefreshLanguage()
		{
			this.lblBISMode.Text = Common.Resource.Resource.M352Resource1;
			this.groupPanelParameter.Text = Common.Resource.Resource.param;
			this.labeltxtBISMiPackageNO.Text = Common.Resource.Resource.M352Resource7;
			this.groupPanelSolutions.Text = Common.Resource.Resource.M352Resource10;
			this.groupPanelTimeSet.Text = Common.Resource.Resource.M352Resource14;
			this.labeltxtGetResultMaxSecon.Text = Common.Resource.Resource.Second;
			this.labeltxtGetResultBISTimeMax.Text = Common.Resource.Resource.Thread0Send49;
			this.checkBoxNoExportData.Text = Common.Resource.Resource.NoExportDataChannel;
			this.checkBoxIsCoerceRetest.Text = Common.Resource.Resource.coerceRetest;
			this.checkBoxAddCap.Text = Common.Resource.Resource.AddCap;
			this.checkBoxAddEng.Text = Common.Resource.Resource.AddEng;
			this.labeltxtProtectChl.Text = Common.Resource.Resource.ProtectChl;
			this.checkBoxGetReslutJudge.Text = Common.Resource.Resource.GetReslutJudge;
			this.labeltxtReach.Text = Common.Resource.Resource.Reach;
			this.labeltxtAlarm.Text = Common.Resource.Resource.AlarmPrompt;
			this.checkBoxJudgeFloorPrt.Text = Common.Resource.Resource.JudgeFloorPrt;
			this.ckbPrintThrowMsg.Text = Common.Resource.Resource.PrintThrowMsg;
			this.checkBoxMarkingJudge.Text = Common.Resource.Resource.MarkingJudge;
			this.lblExportChlSelect.Text = Common.Resource.Resource.ExportChlSelect;
			this.checkBoxCellResultIsGroup.Text = Common.Resource.Resource.CellResultIsGroup;
			this.groupPanelBisDeviceType.Text = Common.Resource.Resource.devType;
			this.labBisDeviceType.Text = Common.Resource.Resource.BisDevType;
			this.checkBoxTestMaterial.Text = Common.Resource.Resource.TestMaterialBarcodePrefixJudgment;
			this.checkBoxMES.Text = Common.Resource.Resource.MESTransform;
			this.radioBtnAli.Text = Common.Resource.Resource.Docking + " AL";
			this.radioBtnLYH.Text = Common.Resource.Resource.Docking + " LYH";
			this.checkBoxCapJudg.Text = Common.Resource.Resource.CapProcessJudge;
			this.colFixtrueID.HeaderText = Common.Resource.Resource.index;
			this.Marking.HeaderText = "Marking";
			this.ckBis.Text = Common.Resource.Resource.bisAlgo;
			this.checkBoxPrt.Text = Common.Resource.Resource.prtChlMarkingSet;
			this.gpConnectConfig.Text = Common.Resource.Resource.connectConf;
			this.lblConnect.Text = Common.Resource.Resource.connectBatCount;
			this.ToolStripMenuItemDelete.Text = Common.Resource.Resource.delete;
			this.PrtCode.HeaderText = Common.Resource.Resource.prtType;
		}

		/// <summary>
		/// Keeps the voltage box usable only while its checkbox is ticked.
		/// </summary>
		private void checkBoxNoExportData_CheckedChanged(object sender, EventArgs e)
		{
			this.NoExportDataChecked();
		}

		private void toolTip1_Popup(object sender, PopupEventArgs e)
		{
		}

		private void checkBoxGetReslutJudge_CheckedChanged(object sender, EventArgs e)
		{
			this.GetReslutJudgeChecked();
		}

		/// <summary>
		/// The hint is attached only when the box is ticked. Unticking does not remove it.
		/// </summary>
		private void checkBoxTestMaterial_CheckedChanged(object sender, EventArgs e)
		{
			bool @checked = this.checkBoxTestMaterial.Checked;
			if (@checked)
			{
				this.toolTip1.SetToolTip(this.checkBoxTestMaterial, Common.Resource.Resource.inputBarcodeCharTop3);
			}
		}

		/// <summary>
		/// The capacity grid is editable only while capacity-marking judgement is ticked.
		/// </summary>
		private void checkBoxCapJudg_CheckedChanged(object sender, EventArgs e)
		{
			bool @checked = this.checkBoxCapJudg.Checked;
			if (@checked)
			{
				this.dataGridViewJudgCap.Enabled = true;
			}
			else
			{
				this.dataGridViewJudgCap.Enabled = false;
			}
		}

		private void checkBoxMES_CheckedChanged(object sender, EventArgs e)
		{
			this.MESEnable();
		}

		/// <summary>
		/// The two MES targets are selectable only while MES is ticked. Their checked state is kept
		/// when they are disabled.
		/// </summary>
		private void MESEnable()
		{
			bool @checked = this.checkBoxMES.Checked;
			if (@checked)
			{
				this.radioBtnAli.Enabled = true;
				this.radioBtnLYH.Enabled = true;
			}
			else
			{
				this.radioBtnAli.Enabled = false;
				this.radioBtnLYH.Enabled = false;
			}
		}

		/// <summary>
		/// Delegates to the inherited DeleteDataGridViewRow, passing the menu click's sender and
		/// arguments.
		/// </summary>
		private void ToolStripMenuItemDelete_Click(object sender, EventArgs e)
		{
			this.DeleteDataGridViewRow(sender, e);
		}

		/// <summary>
		/// Narrows the open editor's list to codes not used in other rows, so each protection type
		/// can be chosen once. For example, if rows 0 and 1 hold PressPrtUpper and TempUpper,
		/// editing row 2 offers the other ten.
		/// </summary>
		private void dataGridViewPrt_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			try
			{
				// Runs only for the protection-type combo column. Other editors and the marking
				// usedCode column keep their items.
				bool isNotPrtCodeCombo = !(this.dataGridViewPrt.CurrentCell is DataGridViewComboBoxCell) || this.PrtCode.Index != this.dataGridViewPrt.CurrentCell.ColumnIndex;
				if (!isNotPrtCodeCombo)
				{
					ComboBox comboBox = (ComboBox)e.Control;
					foreach (DataGridViewRow prtRow in this.dataGridViewPrt.Rows)
					{
						// The row being edited is skipped, so its own current code stays
						// selectable.
						bool isOtherRowWithCode = prtRow.Cells[this.PrtCode.Name].Value != null && prtRow.Index != this.dataGridViewPrt.CurrentCell.RowIndex;
						if (isOtherRowWithCode)
						{
							string usedCode = prtRow.Cells[this.PrtCode.Name].Value.ToString();
							bool hasUsedCode = !string.IsNullOrWhiteSpace(usedCode);
							if (hasUsedCode)
							{
								comboBox.Items.Remove(usedCode);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Besides disabling, the grid's cell background is grayed or whitened to show the state.
		/// </summary>
		private void checkBoxPrt_CheckedChanged(object sender, EventArgs e)
		{
			bool @checked = this.checkBoxPrt.Checked;
			if (@checked)
			{
				this.dataGridViewPrt.DefaultCellStyle.BackColor = System.Drawing.Color.White;
				this.dataGridViewPrt.Enabled = true;
			}
			else
			{
				this.dataGridViewPrt.DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
				this.dataGridViewPrt.Enabled = false;
			}
		}

		/// <summary>
		/// Both numeric inputs of the result-judge line follow the one checkbox.
		/// </summary>
		private void GetReslutJudgeChecked()
		{
			bool @checked = this.checkBoxGetReslutJudge.Checked;
			if (@checked)
			{
				this.limitTextBoxBisReslut.Enabled = true;
				this.limitTextBoxJudgeNumber.Enabled = true;
			}
			else
			{
				this.limitTextBoxBisReslut.Enabled = false;
				this.limitTextBoxJudgeNumber.Enabled = false;
			}
		}

		private void NoExportDataChecked()
		{
			bool @checked = this.checkBoxNoExportData.Checked;
			if (@checked)
			{
				this.TextBoxNoExportDataVoltageH.Enabled = true;
			}
			else
			{
				this.TextBoxNoExportDataVoltageH.Enabled = false;
			}
		}

		/// <summary>
		/// Each visibility helper toggles an input together with its caption, so a hidden input
		/// never leaves its label showing.
		/// </summary>
		private void ExportChlSelectVisible(bool bVisible = true)
		{
			this.lblExportChlSelect.Visible = bVisible;
			this.comboBoxExportChlSelect.Visible = bVisible;
		}

		private void BisDeviceTypeVisible(bool bVisible = true)
		{
			this.groupPanelBisDeviceType.Visible = bVisible;
		}

		private void NoExportDataChlVisible(bool bVisible = true)
		{
			this.TextBoxNoExportDataVoltageH.Visible = bVisible;
			this.checkBoxNoExportData.Visible = bVisible;
			this.labeltxtProtectChl.Visible = bVisible;
		}

		private void GetReslutJudgeVisible(bool bVisible = true)
		{
			this.checkBoxGetReslutJudge.Visible = bVisible;
			this.limitTextBoxBisReslut.Visible = bVisible;
			this.limitTextBoxJudgeNumber.Visible = bVisible;
			this.labeltxtReach.Visible = bVisible;
			this.labeltxtAlarm.Visible = bVisible;
		}

		private void MiPackageNOVisible(bool bVisible = true)
		{
			this.labeltxtBISMiPackageNO.Visible = bVisible;
			this.limitTextBoxBISMiPackageNO.Visible = bVisible;
		}

		private void BoxBISModeVisible(bool bVisible = true)
		{
			this.comboBoxBISMode.Visible = bVisible;
			this.lblBISMode.Visible = bVisible;
		}

		/// <summary>
		/// The capacity-marking grid is shown only for Equip and Synerix. The form designer hides
		/// both the group and the grid by default.
		/// </summary>
		private void CapProcessJudg()
		{
			bool isEquipOrSynerix = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Equip || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Synerix;
			if (isEquipOrSynerix)
			{
				this.groupPanelFixDisable.Visible = true;
				this.dataGridViewJudgCap.Visible = true;
			}
		}

		/// <summary>
		/// HySecM moves the protection-marking group into the capacity group's slot. Equip keeps
		/// its designer position because Equip also shows the capacity group.
		/// </summary>
		private void PrtCodeSet()
		{
			bool isHySecM = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.HySecM;
			if (isHySecM)
			{
				this.groupBoxExBorderPrt.Visible = true;
				this.groupBoxExBorderPrt.Location = this.groupPanelFixDisable.Location;
			}
			bool isEquip = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Equip;
			if (isEquip)
			{
				this.groupBoxExBorderPrt.Visible = true;
			}
		}

		/// <summary>
		/// The series-count panel appears only for Lanbetec line mode, placed in the parameter
		/// panel's slot.
		/// </summary>
		private void ConnectSet()
		{
			bool isLanbetecLine = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.SeperateChl_LanbetecLine;
			if (isLanbetecLine)
			{
				this.gpConnectConfig.Visible = true;
				this.gpConnectConfig.Location = this.groupPanelParameter.Location;
			}
		}

		/// <summary>
		/// The MES group sits in the slot of a panel each mode leaves hidden: the capacity group
		/// for Cylatro and the parameter panel otherwise.
		/// </summary>
		private void MesReform()
		{
			// The MES group is shown for these modes. Modes outside this list are still subject to
			// CheckMESReform unless that method skips them.
			bool showsMes = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BIS_HYDZ_D || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JBT_MODEL_SEPERATECTH || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Equip || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.HySecM || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Synerix || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Cylatro || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.KYC_XYD || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BIS_Shenzhen || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DHC || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.KYC_XYD_BIS || Common.SystemSet.IsFTW(AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee);
			if (showsMes)
			{
				this.groupBoxExBorderMES.Visible = true;
				bool isCylatro = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Cylatro;
				if (isCylatro)
				{
					this.groupBoxExBorderMES.Location = this.groupPanelFixDisable.Location;
				}
				else
				{
					this.groupBoxExBorderMES.Location = this.groupPanelParameter.Location;
				}
				// Syncs radio enable state with whatever the MES box holds at this point.
				// SetConfig loads the box's saved value later.
				this.MESEnable();
			}
			// The BIS-algorithm box lives inside the MES group and is shown only in BIS_Shenzhen,
			// which is also one of the MES modes above.
			bool isBisShenzhen = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BIS_Shenzhen;
			if (isBisShenzhen)
			{
				this.ckBis.Visible = true;
			}
		}

		private void TestMaterialBarcodePrefixJudgment()
		{
			// The test-material prefix inputs are shown for these five modes. SetConfig also shows
			// them for Cylatro.
			bool showsTestMaterial = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Equip || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Synerix || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.HySecM || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DHC || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XUP_GUANGYUAN;
			if (showsTestMaterial)
			{
				this.checkBoxTestMaterial.Visible = true;
				this.textBoxTestMaterialMI.Visible = true;
			}
		}

		private void ControlsHiddenInit()
		{
			// Sets the visibility baseline. The export channel, device type and package-number
			// inputs start hidden, and the scheme selector is shown. The mode helpers then show
			// their own groups. The package-number pair is not shown again anywhere in SetConfig.
			this.TestMaterialBarcodePrefixJudgment();
			this.ExportChlSelectVisible(false);
			this.BisDeviceTypeVisible(false);
			this.MiPackageNOVisible(false);
			this.BoxBISModeVisible(true);
			this.CapProcessJudg();
			this.MesReform();
			this.PrtCodeSet();
			this.ConnectSet();
			// Hidden by default. Only Equip, HySecM and Synerix show it again in SetConfig.
			this.checkBoxCellResultIsGroup.Visible = false;
		}

		/// <summary>
		/// Applies enable states from the boxes' current values before the saved values are loaded.
		/// </summary>
		private void ControlsCheckInit()
		{
			this.NoExportDataChecked();
			this.GetReslutJudgeChecked();
		}

		private void ControlsValueInit()
		{
			this.comboBoxExportChlSelectAdd();
			this.comboBoxBISModeAdd();
			this.comboBoxBisDeviceTypeAdd();
			this.cboxConnectAdd();
		}

		/// <summary>
		/// The channel choices depend on the mode: YH_CCCV and JBT_MODEL_SEPERATECTH offer 16, 10
		/// and 20, and every other mode offers 16 and 1. Because the list is a drop-down, a saved
		/// value outside it cannot be selected.
		/// </summary>
		private void comboBoxExportChlSelectAdd()
		{
			this.comboBoxExportChlSelect.Items.Clear();
			bool isCcCvOrJbtModel = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.YH_CCCV || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.JBT_MODEL_SEPERATECTH;
			if (isCcCvOrJbtModel)
			{
				this.comboBoxExportChlSelect.Items.Add(16);
				this.comboBoxExportChlSelect.Items.Add(10);
				this.comboBoxExportChlSelect.Items.Add(20);
			}
			else
			{
				this.comboBoxExportChlSelect.Items.Add(16);
				this.comboBoxExportChlSelect.Items.Add(1);
			}
		}

		/// <summary>
		/// The list text comes from BISInterfaceTypeText, the same conversion SetConfig and
		/// GetConfig use, so the stored enum round-trips through the displayed text.
		/// </summary>
		private void comboBoxBISModeAdd()
		{
			this.comboBoxBISMode.Items.Clear();
			this.comboBoxBISMode.Items.Add(Common.MiniCellConfig.BISInterfaceTypeText(Common.MiniCellConfig.BISInterfaceType.Local));
			this.comboBoxBISMode.Items.Add(Common.MiniCellConfig.BISInterfaceTypeText(Common.MiniCellConfig.BISInterfaceType.Net));
			this.comboBoxBISMode.Items.Add(Common.MiniCellConfig.BISInterfaceTypeText(Common.MiniCellConfig.BISInterfaceType.DB));
			this.comboBoxBISMode.Items.Add(Common.MiniCellConfig.BISInterfaceTypeText(Common.MiniCellConfig.BISInterfaceType.DHC_DB));
		}

		private void comboBoxBisDeviceTypeAdd()
		{
			this.comboBoxBisDeviceType.Items.Clear();
			this.comboBoxBisDeviceType.Items.Add(512);
			this.comboBoxBisDeviceType.Items.Add(768);
		}

		/// <summary>
		/// The series count offered is 2 or 4. GetConfig parses the chosen text into nConnect.
		/// </summary>
		private void cboxConnectAdd()
		{
			this.cboxConnect.Items.Clear();
			this.cboxConnect.Items.Add(2);
			this.cboxConnect.Items.Add(4);
		}

		/// <summary>
		/// Records a form or capacity type for each protection-grid row whose code and marking
		/// cells are both non-null, keyed by row index. A row is CAP_PROCESS when its code text
		/// equals the second PrtCodeText entry, and CH_FORM otherwise. Existing keys are
		/// overwritten, and keys of removed rows stay.
		/// </summary>
		public void SaveDataGridView()
		{
			try
			{
				foreach (DataGridViewRow prtRow in this.dataGridViewPrt.Rows)
				{
					bool hasCodeAndMarking = prtRow.Cells[this.PrtCode.Name].Value != null && prtRow.Cells[this.PrtMarking.Name].Value != null;
					if (hasCodeAndMarking)
					{
						int key = prtRow.Index;
						AutoLine.AutoLine.FORM_TYPE value = AutoLine.AutoLine.FORM_TYPE.CH_FORM;
						bool isCapProcessCode = string.Equals(prtRow.Cells[this.PrtCode.Name].Value.ToString(), this.PrtCodeText[1]);
						if (isCapProcessCode)
						{
							value = AutoLine.AutoLine.FORM_TYPE.CAP_PROCESS;
						}
						bool hasFormOrCap = AutoLineConfigBISParam._sysConfig.DicFixFormOrCap.ContainsKey(key);
						if (hasFormOrCap)
						{
							AutoLineConfigBISParam._sysConfig.DicFixFormOrCap[key] = value;
						}
						else
						{
							AutoLineConfigBISParam._sysConfig.DicFixFormOrCap.Add(key, value);
						}
					}
				}
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(string.Format("SaveDataGridView函数异常:{0}", ex.ToString()));
			}
		}

		/// <summary>
		/// Applies only while no-export-data is checked. The box is hidden only in the modes where
		/// SetConfig also unticks it.
		/// </summary>
		private bool CheckNoExportDataVoltageH()
		{
			bool result;
			// An empty voltage is rejected only while the no-export-data box is ticked.
			if (this.checkBoxNoExportData.Checked && string.IsNullOrWhiteSpace(this.TextBoxNoExportDataVoltageH.Text))
			{
				global::System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.EndVoltageEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// When result judgement is on, the result value is checked first and then the alarm count.
		/// The count message embeds the result value the user typed.
		/// </summary>
		private bool CheckGetReslutJudge()
		{
			bool result;
			if (this.checkBoxGetReslutJudge.Checked)
			{
				bool isBisReslutEmpty = string.IsNullOrWhiteSpace(this.limitTextBoxBisReslut.Text);
				if (isBisReslutEmpty)
				{
					global::System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.GetResultEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					result = false;
					return result;
				}
				bool isJudgeNumberEmpty = string.IsNullOrWhiteSpace(this.limitTextBoxJudgeNumber.Text);
				if (isJudgeNumberEmpty)
				{
					global::System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.GetResultNgCountEmpty, this.limitTextBoxBisReslut.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					result = false;
					return result;
				}
			}
			result = true;
			return result;
		}

		private bool ChecktimeOut()
		{
			// Fails when the interval multiplied by the maximum request count exceeds the typed
			// timeout. For example, 5 × 10 = 50 against 30 fails, while 5 × 10 = 50 against 60
			// passes. Every int.Parse here must succeed, since nothing in this method catches.
			bool isTimeoutTooShort = int.Parse(AutoLineConfigBISParam._sysConfig.BisResultTimeInterVal) * int.Parse(AutoLineConfigBISParam._sysConfig.BisRequestMaxCnt) > int.Parse(this.limitTextBoxGetResultBISTimeout.Text);
			bool result;
			if (isTimeoutTooShort)
			{
				global::System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.OvertimeJudgment, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		private bool CheckTestMaterialMI()
		{
			bool result;
			if (this.checkBoxTestMaterial.Checked && string.IsNullOrWhiteSpace(this.textBoxTestMaterialMI.Text))
			{
				global::System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.TestMaterialEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		private bool CheckMESReform()
		{
			// These modes skip the MES-scheme pairing check entirely.
			bool isMesCheckSkipped = AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.Gree || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.SeperateChl_LanbetecLine || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.BIS_ESS_Normezo || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.DHC || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.XUP_GUANGYUAN || AutoLineConfigBISParam._sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.KYC_XYD_BIS;
			bool result;
			if (isMesCheckSkipped)
			{
				result = true;
			}
			else
			{
				// In every other mode, MES and the DHC_DB scheme must go together. MES with any
				// other scheme is refused.
				bool isMesWithoutDhcDb = this.checkBoxMES.Checked && Common.MiniCellConfig.BISInterfaceType.DHC_DB != Common.MiniCellConfig.TextBISInterfaceType(this.comboBoxBISMode.Text);
				if (isMesWithoutDhcDb)
				{
					global::System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.formCapNotDBScheme, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					result = false;
				}
				else
				{
					// The reverse is refused too: DHC_DB chosen while MES is off. For example, MES
					// on with Local fails, MES off with DHC_DB fails, and MES off with Net passes.
					bool isDhcDbWithoutMes = Common.MiniCellConfig.BISInterfaceType.DHC_DB == Common.MiniCellConfig.TextBISInterfaceType(this.comboBoxBISMode.Text) && !this.checkBoxMES.Checked;
					if (isDhcDbWithoutMes)
					{
						global::System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.mesSchemeNotSelected, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						result = false;
					}
					else
					{
						result = true;
					}
				}
			}
			return result;
		}

		private bool CheckSendMarking()
		{
			bool isPrtChecked = this.checkBoxPrt.Checked;
			if (isPrtChecked)
			{
				foreach (DataGridViewRow prtRow in this.dataGridViewPrt.Rows)
				{
					// The last row is skipped as the grid's new-row line unless it is the only
					// row. So ticking protection markings with an empty grid is refused because
					// the lone row has no code.
					bool isRowChecked = this.dataGridViewPrt.Rows.Count == 1 || prtRow.Index != this.dataGridViewPrt.Rows.Count - 1;
					if (isRowChecked)
					{
						bool isCodeMissing = prtRow.Cells[this.PrtCode.Name].Value == null;
						if (isCodeMissing)
						{
							global::System.Windows.Forms.MessageBox.Show(Common.Resource.Resource.prtTypeNull, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return false;
						}
						bool isMarkingMissing = prtRow.Cells[this.PrtMarking.Name].Value == null;
						if (isMarkingMissing)
						{
							// The code cell is known to be non-null here because the previous
							// check returned otherwise.
							global::System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.markingNullTipFormat, prtRow.Cells[0].Value.ToString()), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return false;
						}
					}
				}
			}
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			// Releases the tooltip and context menu held in components. The base class then
			// disposes the controls.
			bool hasComponents = disposing && this.components != null;
			if (hasComponents)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls with their designer defaults. The scheme selector, the capacity,
		/// MES, protection-marking and series panels, and several parameter boxes start hidden,
		/// which the mode helpers rely on. The add-capacity and add-energy boxes start ticked until
		/// SetConfig loads saved values. The numeric boxes are limited to integers, and the result,
		/// count and voltage boxes have Min 0 and Max 100.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(BTS.MiniCell352.Config.AutoLineConfigBISParam));
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new global::System.Windows.Forms.DataGridViewCellStyle();
			global::System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new global::System.Windows.Forms.DataGridViewCellStyle();
			this.lblBISMode = new System.Windows.Forms.Label();
			this.comboBoxBISMode = new System.Windows.Forms.ComboBox();
			this.groupPanelSolutions = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.lblExportChlSelect = new System.Windows.Forms.Label();
			this.comboBoxExportChlSelect = new System.Windows.Forms.ComboBox();
			this.labeltxtProtectChl = new System.Windows.Forms.Label();
			this.labeltxtAlarm = new System.Windows.Forms.Label();
			this.labeltxtReach = new System.Windows.Forms.Label();
			this.checkBoxJudgeFloorPrt = new System.Windows.Forms.CheckBox();
			this.limitTextBoxJudgeNumber = new CommonCtrl.LimitTextBox();
			this.limitTextBoxBisReslut = new CommonCtrl.LimitTextBox();
			this.checkBoxGetReslutJudge = new System.Windows.Forms.CheckBox();
			this.ckbPrintThrowMsg = new System.Windows.Forms.CheckBox();
			this.TextBoxNoExportDataVoltageH = new CommonCtrl.LimitTextBox();
			this.checkBoxNoExportData = new System.Windows.Forms.CheckBox();
			this.checkBoxIsCoerceRetest = new System.Windows.Forms.CheckBox();
			this.groupPanelTimeSet = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.labeltxtGetResultMaxSecon = new System.Windows.Forms.Label();
			this.labeltxtGetResultBISTimeMax = new System.Windows.Forms.Label();
			this.limitTextBoxGetResultBISTimeout = new CommonCtrl.LimitTextBox();
			this.limitTextBoxBISMiPackageNO = new CommonCtrl.LimitTextBox();
			this.labeltxtBISMiPackageNO = new System.Windows.Forms.Label();
			this.groupPanelParameter = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.checkBoxCellResultIsGroup = new System.Windows.Forms.CheckBox();
			this.checkBoxMarkingJudge = new System.Windows.Forms.CheckBox();
			this.checkBoxAddEng = new System.Windows.Forms.CheckBox();
			this.checkBoxAddCap = new System.Windows.Forms.CheckBox();
			this.textBoxTestMaterialMI = new System.Windows.Forms.TextBox();
			this.checkBoxTestMaterial = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupPanelBisDeviceType = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.comboBoxBisDeviceType = new System.Windows.Forms.ComboBox();
			this.labBisDeviceType = new System.Windows.Forms.Label();
			this.groupPanelFixDisable = new CommonCtrl.GroupBoxExBorder();
			this.dataGridViewJudgCap = new CommonCtrl.DataGridViewNF();
			this.colFixtrueID = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Marking = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.checkBoxCapJudg = new System.Windows.Forms.CheckBox();
			this.groupBoxExBorderMES = new CommonCtrl.GroupBoxExBorder();
			this.ckBis = new System.Windows.Forms.CheckBox();
			this.radioBtnLYH = new System.Windows.Forms.RadioButton();
			this.radioBtnAli = new System.Windows.Forms.RadioButton();
			this.checkBoxMES = new System.Windows.Forms.CheckBox();
			this.groupBoxExBorderPrt = new CommonCtrl.GroupBoxExBorder();
			this.dataGridViewPrt = new CommonCtrl.DataGridViewNF();
			this.PrtCode = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.PrtMarking = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.checkBoxPrt = new System.Windows.Forms.CheckBox();
			this.button2 = new System.Windows.Forms.Button();
			this.gpConnectConfig = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.cboxConnect = new System.Windows.Forms.ComboBox();
			this.lblConnect = new System.Windows.Forms.Label();
			this.groupPanelSolutions.SuspendLayout();
			this.groupPanelTimeSet.SuspendLayout();
			this.groupPanelParameter.SuspendLayout();
			this.groupPanelBisDeviceType.SuspendLayout();
			this.groupPanelFixDisable.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.dataGridViewJudgCap).BeginInit();
			this.groupBoxExBorderMES.SuspendLayout();
			this.groupBoxExBorderPrt.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.dataGridViewPrt).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.gpConnectConfig.SuspendLayout();
			base.SuspendLayout();
			this.lblBISMode.AutoEllipsis = true;
			this.lblBISMode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblBISMode.Location = new System.Drawing.Point(7, 11);
			this.lblBISMode.Name = "lblBISMode";
			this.lblBISMode.Size = new System.Drawing.Size(89, 12);
			this.lblBISMode.TabIndex = 65;
			this.lblBISMode.Text = "化成/容量方案:";
			this.lblBISMode.Visible = false;
			this.comboBoxBISMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBISMode.FormattingEnabled = true;
			this.comboBoxBISMode.ItemHeight = 12;
			this.comboBoxBISMode.Location = new System.Drawing.Point(103, 6);
			this.comboBoxBISMode.Name = "comboBoxBISMode";
			this.comboBoxBISMode.Size = new System.Drawing.Size(78, 20);
			this.comboBoxBISMode.TabIndex = 64;
			this.comboBoxBISMode.Visible = false;
			this.groupPanelSolutions.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanelSolutions.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanelSolutions.Controls.Add(this.lblExportChlSelect);
			this.groupPanelSolutions.Controls.Add(this.comboBoxExportChlSelect);
			this.groupPanelSolutions.Controls.Add(this.labeltxtProtectChl);
			this.groupPanelSolutions.Controls.Add(this.labeltxtAlarm);
			this.groupPanelSolutions.Controls.Add(this.labeltxtReach);
			this.groupPanelSolutions.Controls.Add(this.checkBoxJudgeFloorPrt);
			this.groupPanelSolutions.Controls.Add(this.limitTextBoxJudgeNumber);
			this.groupPanelSolutions.Controls.Add(this.limitTextBoxBisReslut);
			this.groupPanelSolutions.Controls.Add(this.checkBoxGetReslutJudge);
			this.groupPanelSolutions.Controls.Add(this.ckbPrintThrowMsg);
			this.groupPanelSolutions.Controls.Add(this.TextBoxNoExportDataVoltageH);
			this.groupPanelSolutions.Controls.Add(this.checkBoxNoExportData);
			this.groupPanelSolutions.Controls.Add(this.checkBoxIsCoerceRetest);
			this.groupPanelSolutions.Controls.Add(this.lblBISMode);
			this.groupPanelSolutions.Controls.Add(this.comboBoxBISMode);
			this.groupPanelSolutions.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupPanelSolutions.DrawTitleBox = false;
			this.groupPanelSolutions.Location = new System.Drawing.Point(15, 6);
			this.groupPanelSolutions.Name = "groupPanelSolutions";
			this.groupPanelSolutions.Size = new System.Drawing.Size(394, 188);
			this.groupPanelSolutions.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanelSolutions.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupPanelSolutions.Style.BackColorGradientAngle = 90;
			this.groupPanelSolutions.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelSolutions.Style.BorderBottomWidth = 1;
			this.groupPanelSolutions.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanelSolutions.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelSolutions.Style.BorderLeftWidth = 1;
			this.groupPanelSolutions.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelSolutions.Style.BorderRightWidth = 1;
			this.groupPanelSolutions.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelSolutions.Style.BorderTopWidth = 1;
			this.groupPanelSolutions.Style.CornerDiameter = 4;
			this.groupPanelSolutions.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanelSolutions.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanelSolutions.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanelSolutions.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelSolutions.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelSolutions.TabIndex = 67;
			this.groupPanelSolutions.Text = "方案";
			this.lblExportChlSelect.AutoEllipsis = true;
			this.lblExportChlSelect.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblExportChlSelect.Location = new System.Drawing.Point(225, 11);
			this.lblExportChlSelect.Name = "lblExportChlSelect";
			this.lblExportChlSelect.Size = new System.Drawing.Size(89, 12);
			this.lblExportChlSelect.TabIndex = 78;
			this.lblExportChlSelect.Text = "导数据通道选择";
			this.lblExportChlSelect.Visible = false;
			this.comboBoxExportChlSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxExportChlSelect.FormattingEnabled = true;
			this.comboBoxExportChlSelect.ItemHeight = 12;
			this.comboBoxExportChlSelect.Location = new System.Drawing.Point(329, 6);
			this.comboBoxExportChlSelect.Name = "comboBoxExportChlSelect";
			this.comboBoxExportChlSelect.Size = new System.Drawing.Size(55, 20);
			this.comboBoxExportChlSelect.TabIndex = 77;
			this.comboBoxExportChlSelect.Visible = false;
			this.labeltxtProtectChl.AutoEllipsis = true;
			this.labeltxtProtectChl.Location = new System.Drawing.Point(219, 61);
			this.labeltxtProtectChl.Name = "labeltxtProtectChl";
			this.labeltxtProtectChl.Size = new System.Drawing.Size(161, 12);
			this.labeltxtProtectChl.TabIndex = 76;
			this.labeltxtProtectChl.Text = "V及保护通道)";
			this.labeltxtAlarm.AutoEllipsis = true;
			this.labeltxtAlarm.Location = new System.Drawing.Point(226, 87);
			this.labeltxtAlarm.Name = "labeltxtAlarm";
			this.labeltxtAlarm.Size = new System.Drawing.Size(154, 12);
			this.labeltxtAlarm.TabIndex = 75;
			this.labeltxtAlarm.Text = "次后, 报警提示";
			this.labeltxtReach.AutoEllipsis = true;
			this.labeltxtReach.Location = new System.Drawing.Point(138, 87);
			this.labeltxtReach.Name = "labeltxtReach";
			this.labeltxtReach.Size = new System.Drawing.Size(41, 12);
			this.labeltxtReach.TabIndex = 69;
			this.labeltxtReach.Text = ", 达到";
			this.checkBoxJudgeFloorPrt.AutoEllipsis = true;
			this.checkBoxJudgeFloorPrt.Location = new System.Drawing.Point(9, 111);
			this.checkBoxJudgeFloorPrt.Name = "checkBoxJudgeFloorPrt";
			this.checkBoxJudgeFloorPrt.Size = new System.Drawing.Size(371, 16);
			this.checkBoxJudgeFloorPrt.TabIndex = 74;
			this.checkBoxJudgeFloorPrt.Text = "整层通道保护报警提示";
			this.checkBoxJudgeFloorPrt.UseVisualStyleBackColor = true;
			this.limitTextBoxJudgeNumber.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
			this.limitTextBoxJudgeNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.limitTextBoxJudgeNumber.Font = new System.Drawing.Font("微软雅黑", 9f);
			this.limitTextBoxJudgeNumber.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			this.limitTextBoxJudgeNumber.Location = new System.Drawing.Point(182, 82);
			this.limitTextBoxJudgeNumber.Max = 100.0;
			this.limitTextBoxJudgeNumber.Min = 0.0;
			this.limitTextBoxJudgeNumber.Name = "limitTextBoxJudgeNumber";
			this.limitTextBoxJudgeNumber.Size = new System.Drawing.Size(38, 23);
			this.limitTextBoxJudgeNumber.TabIndex = 73;
			this.limitTextBoxJudgeNumber.TextEncode = (global::System.Text.Encoding)componentResourceManager.GetObject("limitTextBoxJudgeNumber.TextEncode");
			this.limitTextBoxJudgeNumber.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
			this.limitTextBoxBisReslut.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
			this.limitTextBoxBisReslut.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.limitTextBoxBisReslut.Font = new System.Drawing.Font("微软雅黑", 9f);
			this.limitTextBoxBisReslut.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			this.limitTextBoxBisReslut.Location = new System.Drawing.Point(97, 82);
			this.limitTextBoxBisReslut.Max = 100.0;
			this.limitTextBoxBisReslut.Min = 0.0;
			this.limitTextBoxBisReslut.Name = "limitTextBoxBisReslut";
			this.limitTextBoxBisReslut.Size = new System.Drawing.Size(38, 23);
			this.limitTextBoxBisReslut.TabIndex = 72;
			this.limitTextBoxBisReslut.TextEncode = (global::System.Text.Encoding)componentResourceManager.GetObject("limitTextBoxBisReslut.TextEncode");
			this.limitTextBoxBisReslut.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
			this.checkBoxGetReslutJudge.AutoEllipsis = true;
			this.checkBoxGetReslutJudge.Location = new System.Drawing.Point(9, 85);
			this.checkBoxGetReslutJudge.Name = "checkBoxGetReslutJudge";
			this.checkBoxGetReslutJudge.Size = new System.Drawing.Size(84, 16);
			this.checkBoxGetReslutJudge.TabIndex = 70;
			this.checkBoxGetReslutJudge.Text = "获取结果为";
			this.checkBoxGetReslutJudge.UseVisualStyleBackColor = true;
			this.checkBoxGetReslutJudge.CheckedChanged += new System.EventHandler(this.checkBoxGetReslutJudge_CheckedChanged);
			this.ckbPrintThrowMsg.AutoEllipsis = true;
			this.ckbPrintThrowMsg.Location = new System.Drawing.Point(9, 33);
			this.ckbPrintThrowMsg.Name = "ckbPrintThrowMsg";
			this.ckbPrintThrowMsg.Size = new System.Drawing.Size(371, 16);
			this.ckbPrintThrowMsg.TabIndex = 69;
			this.ckbPrintThrowMsg.Text = "打印上抛详细信息，导出对接BIS出问题时可勾选分析";
			this.ckbPrintThrowMsg.UseVisualStyleBackColor = true;
			this.TextBoxNoExportDataVoltageH.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
			this.TextBoxNoExportDataVoltageH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.TextBoxNoExportDataVoltageH.Font = new System.Drawing.Font("微软雅黑", 9f);
			this.TextBoxNoExportDataVoltageH.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			this.TextBoxNoExportDataVoltageH.Location = new System.Drawing.Point(168, 56);
			this.TextBoxNoExportDataVoltageH.Max = 100.0;
			this.TextBoxNoExportDataVoltageH.Min = 0.0;
			this.TextBoxNoExportDataVoltageH.Name = "TextBoxNoExportDataVoltageH";
			this.TextBoxNoExportDataVoltageH.Size = new System.Drawing.Size(45, 23);
			this.TextBoxNoExportDataVoltageH.TabIndex = 68;
			this.TextBoxNoExportDataVoltageH.TextEncode = (global::System.Text.Encoding)componentResourceManager.GetObject("TextBoxNoExportDataVoltageH.TextEncode");
			this.TextBoxNoExportDataVoltageH.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
			this.checkBoxNoExportData.AutoEllipsis = true;
			this.checkBoxNoExportData.Location = new System.Drawing.Point(9, 59);
			this.checkBoxNoExportData.Name = "checkBoxNoExportData";
			this.checkBoxNoExportData.Size = new System.Drawing.Size(156, 16);
			this.checkBoxNoExportData.TabIndex = 67;
			this.checkBoxNoExportData.Text = "不导数据通道(结束电压<";
			this.checkBoxNoExportData.UseVisualStyleBackColor = true;
			this.checkBoxNoExportData.CheckedChanged += new System.EventHandler(this.checkBoxNoExportData_CheckedChanged);
			this.checkBoxIsCoerceRetest.AutoEllipsis = true;
			this.checkBoxIsCoerceRetest.Location = new System.Drawing.Point(9, 137);
			this.checkBoxIsCoerceRetest.Name = "checkBoxIsCoerceRetest";
			this.checkBoxIsCoerceRetest.Size = new System.Drawing.Size(371, 16);
			this.checkBoxIsCoerceRetest.TabIndex = 66;
			this.checkBoxIsCoerceRetest.Text = "强制启动复测";
			this.checkBoxIsCoerceRetest.UseVisualStyleBackColor = true;
			this.groupPanelTimeSet.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanelTimeSet.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanelTimeSet.Controls.Add(this.labeltxtGetResultMaxSecon);
			this.groupPanelTimeSet.Controls.Add(this.labeltxtGetResultBISTimeMax);
			this.groupPanelTimeSet.Controls.Add(this.limitTextBoxGetResultBISTimeout);
			this.groupPanelTimeSet.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupPanelTimeSet.DrawTitleBox = false;
			this.groupPanelTimeSet.Location = new System.Drawing.Point(15, 209);
			this.groupPanelTimeSet.Name = "groupPanelTimeSet";
			this.groupPanelTimeSet.Size = new System.Drawing.Size(216, 59);
			this.groupPanelTimeSet.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanelTimeSet.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupPanelTimeSet.Style.BackColorGradientAngle = 90;
			this.groupPanelTimeSet.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelTimeSet.Style.BorderBottomWidth = 1;
			this.groupPanelTimeSet.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanelTimeSet.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelTimeSet.Style.BorderLeftWidth = 1;
			this.groupPanelTimeSet.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelTimeSet.Style.BorderRightWidth = 1;
			this.groupPanelTimeSet.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelTimeSet.Style.BorderTopWidth = 1;
			this.groupPanelTimeSet.Style.CornerDiameter = 4;
			this.groupPanelTimeSet.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanelTimeSet.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanelTimeSet.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanelTimeSet.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelTimeSet.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelTimeSet.TabIndex = 67;
			this.groupPanelTimeSet.Text = "时间设置";
			this.labeltxtGetResultMaxSecon.AutoEllipsis = true;
			this.labeltxtGetResultMaxSecon.Location = new System.Drawing.Point(175, 11);
			this.labeltxtGetResultMaxSecon.Name = "labeltxtGetResultMaxSecon";
			this.labeltxtGetResultMaxSecon.Size = new System.Drawing.Size(32, 12);
			this.labeltxtGetResultMaxSecon.TabIndex = 48;
			this.labeltxtGetResultMaxSecon.Text = "秒";
			this.labeltxtGetResultBISTimeMax.AutoEllipsis = true;
			this.labeltxtGetResultBISTimeMax.Location = new System.Drawing.Point(7, 10);
			this.labeltxtGetResultBISTimeMax.Name = "labeltxtGetResultBISTimeMax";
			this.labeltxtGetResultBISTimeMax.Size = new System.Drawing.Size(83, 12);
			this.labeltxtGetResultBISTimeMax.TabIndex = 46;
			this.labeltxtGetResultBISTimeMax.Text = "获取结果超时:";
			this.limitTextBoxGetResultBISTimeout.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
			this.limitTextBoxGetResultBISTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.limitTextBoxGetResultBISTimeout.Font = new System.Drawing.Font("微软雅黑", 9f);
			this.limitTextBoxGetResultBISTimeout.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			this.limitTextBoxGetResultBISTimeout.Location = new System.Drawing.Point(95, 7);
			this.limitTextBoxGetResultBISTimeout.Name = "limitTextBoxGetResultBISTimeout";
			this.limitTextBoxGetResultBISTimeout.Size = new System.Drawing.Size(74, 23);
			this.limitTextBoxGetResultBISTimeout.TabIndex = 47;
			this.limitTextBoxGetResultBISTimeout.TextEncode = (global::System.Text.Encoding)componentResourceManager.GetObject("limitTextBoxGetResultBISTimeout.TextEncode");
			this.limitTextBoxGetResultBISTimeout.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
			this.limitTextBoxBISMiPackageNO.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
			this.limitTextBoxBISMiPackageNO.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.limitTextBoxBISMiPackageNO.Font = new System.Drawing.Font("微软雅黑", 9f);
			this.limitTextBoxBISMiPackageNO.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			this.limitTextBoxBISMiPackageNO.Location = new System.Drawing.Point(268, 10);
			this.limitTextBoxBISMiPackageNO.Name = "limitTextBoxBISMiPackageNO";
			this.limitTextBoxBISMiPackageNO.Size = new System.Drawing.Size(96, 23);
			this.limitTextBoxBISMiPackageNO.TabIndex = 53;
			this.limitTextBoxBISMiPackageNO.TextEncode = (global::System.Text.Encoding)componentResourceManager.GetObject("limitTextBoxBISMiPackageNO.TextEncode");
			this.labeltxtBISMiPackageNO.AutoEllipsis = true;
			this.labeltxtBISMiPackageNO.Location = new System.Drawing.Point(9, 14);
			this.labeltxtBISMiPackageNO.Name = "labeltxtBISMiPackageNO";
			this.labeltxtBISMiPackageNO.Size = new System.Drawing.Size(253, 12);
			this.labeltxtBISMiPackageNO.TabIndex = 52;
			this.labeltxtBISMiPackageNO.Text = "MiPackageNO(IC/AG MI编号):";
			this.groupPanelParameter.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanelParameter.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanelParameter.Controls.Add(this.checkBoxCellResultIsGroup);
			this.groupPanelParameter.Controls.Add(this.checkBoxMarkingJudge);
			this.groupPanelParameter.Controls.Add(this.checkBoxAddEng);
			this.groupPanelParameter.Controls.Add(this.checkBoxAddCap);
			this.groupPanelParameter.Controls.Add(this.labeltxtBISMiPackageNO);
			this.groupPanelParameter.Controls.Add(this.limitTextBoxBISMiPackageNO);
			this.groupPanelParameter.Controls.Add(this.textBoxTestMaterialMI);
			this.groupPanelParameter.Controls.Add(this.checkBoxTestMaterial);
			this.groupPanelParameter.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupPanelParameter.DrawTitleBox = false;
			this.groupPanelParameter.Location = new System.Drawing.Point(15, 282);
			this.groupPanelParameter.Name = "groupPanelParameter";
			this.groupPanelParameter.Size = new System.Drawing.Size(394, 180);
			this.groupPanelParameter.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanelParameter.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupPanelParameter.Style.BackColorGradientAngle = 90;
			this.groupPanelParameter.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelParameter.Style.BorderBottomWidth = 1;
			this.groupPanelParameter.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanelParameter.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelParameter.Style.BorderLeftWidth = 1;
			this.groupPanelParameter.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelParameter.Style.BorderRightWidth = 1;
			this.groupPanelParameter.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelParameter.Style.BorderTopWidth = 1;
			this.groupPanelParameter.Style.CornerDiameter = 4;
			this.groupPanelParameter.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanelParameter.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanelParameter.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanelParameter.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelParameter.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelParameter.TabIndex = 68;
			this.groupPanelParameter.Text = "参数";
			this.checkBoxCellResultIsGroup.AutoEllipsis = true;
			this.checkBoxCellResultIsGroup.Location = new System.Drawing.Point(10, 106);
			this.checkBoxCellResultIsGroup.Name = "checkBoxCellResultIsGroup";
			this.checkBoxCellResultIsGroup.Size = new System.Drawing.Size(354, 16);
			this.checkBoxCellResultIsGroup.TabIndex = 71;
			this.checkBoxCellResultIsGroup.Text = "电芯结果是否分组";
			this.checkBoxCellResultIsGroup.UseVisualStyleBackColor = true;
			this.checkBoxMarkingJudge.AutoEllipsis = true;
			this.checkBoxMarkingJudge.Location = new System.Drawing.Point(10, 84);
			this.checkBoxMarkingJudge.Name = "checkBoxMarkingJudge";
			this.checkBoxMarkingJudge.Size = new System.Drawing.Size(354, 16);
			this.checkBoxMarkingJudge.TabIndex = 70;
			this.checkBoxMarkingJudge.Text = "电芯Marking判断(混料不发送流程)";
			this.checkBoxMarkingJudge.UseVisualStyleBackColor = true;
			this.checkBoxMarkingJudge.Visible = false;
			this.checkBoxAddEng.AutoEllipsis = true;
			this.checkBoxAddEng.Checked = true;
			this.checkBoxAddEng.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAddEng.Location = new System.Drawing.Point(10, 61);
			this.checkBoxAddEng.Name = "checkBoxAddEng";
			this.checkBoxAddEng.Size = new System.Drawing.Size(354, 16);
			this.checkBoxAddEng.TabIndex = 68;
			this.checkBoxAddEng.Text = "是否累加能量";
			this.checkBoxAddEng.UseVisualStyleBackColor = true;
			this.checkBoxAddCap.AutoEllipsis = true;
			this.checkBoxAddCap.Checked = true;
			this.checkBoxAddCap.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxAddCap.Location = new System.Drawing.Point(10, 37);
			this.checkBoxAddCap.Name = "checkBoxAddCap";
			this.checkBoxAddCap.Size = new System.Drawing.Size(354, 16);
			this.checkBoxAddCap.TabIndex = 67;
			this.checkBoxAddCap.Text = "是否累加容量";
			this.checkBoxAddCap.UseVisualStyleBackColor = true;
			this.textBoxTestMaterialMI.Location = new System.Drawing.Point(268, 127);
			this.textBoxTestMaterialMI.Name = "textBoxTestMaterialMI";
			this.textBoxTestMaterialMI.Size = new System.Drawing.Size(96, 21);
			this.textBoxTestMaterialMI.TabIndex = 87;
			this.textBoxTestMaterialMI.Visible = false;
			this.checkBoxTestMaterial.AutoEllipsis = true;
			this.checkBoxTestMaterial.Location = new System.Drawing.Point(10, 129);
			this.checkBoxTestMaterial.Name = "checkBoxTestMaterial";
			this.checkBoxTestMaterial.Size = new System.Drawing.Size(252, 16);
			this.checkBoxTestMaterial.TabIndex = 72;
			this.checkBoxTestMaterial.Text = "实验料条码前缀判断";
			this.checkBoxTestMaterial.UseVisualStyleBackColor = true;
			this.checkBoxTestMaterial.Visible = false;
			this.checkBoxTestMaterial.CheckedChanged += new System.EventHandler(this.checkBoxTestMaterial_CheckedChanged);
			this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
			this.groupPanelBisDeviceType.CanvasColor = System.Drawing.SystemColors.Control;
			this.groupPanelBisDeviceType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.groupPanelBisDeviceType.Controls.Add(this.comboBoxBisDeviceType);
			this.groupPanelBisDeviceType.Controls.Add(this.labBisDeviceType);
			this.groupPanelBisDeviceType.DisabledBackColor = System.Drawing.Color.Empty;
			this.groupPanelBisDeviceType.DrawTitleBox = false;
			this.groupPanelBisDeviceType.Location = new System.Drawing.Point(237, 209);
			this.groupPanelBisDeviceType.Name = "groupPanelBisDeviceType";
			this.groupPanelBisDeviceType.Size = new System.Drawing.Size(172, 59);
			this.groupPanelBisDeviceType.Style.BackColor = System.Drawing.SystemColors.Control;
			this.groupPanelBisDeviceType.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.groupPanelBisDeviceType.Style.BackColorGradientAngle = 90;
			this.groupPanelBisDeviceType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelBisDeviceType.Style.BorderBottomWidth = 1;
			this.groupPanelBisDeviceType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.groupPanelBisDeviceType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelBisDeviceType.Style.BorderLeftWidth = 1;
			this.groupPanelBisDeviceType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelBisDeviceType.Style.BorderRightWidth = 1;
			this.groupPanelBisDeviceType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.groupPanelBisDeviceType.Style.BorderTopWidth = 1;
			this.groupPanelBisDeviceType.Style.CornerDiameter = 4;
			this.groupPanelBisDeviceType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.groupPanelBisDeviceType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.groupPanelBisDeviceType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.groupPanelBisDeviceType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelBisDeviceType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.groupPanelBisDeviceType.TabIndex = 69;
			this.groupPanelBisDeviceType.Text = "设备类型";
			this.comboBoxBisDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxBisDeviceType.FormattingEnabled = true;
			this.comboBoxBisDeviceType.ItemHeight = 12;
			this.comboBoxBisDeviceType.Location = new System.Drawing.Point(97, 5);
			this.comboBoxBisDeviceType.Name = "comboBoxBisDeviceType";
			this.comboBoxBisDeviceType.Size = new System.Drawing.Size(52, 20);
			this.comboBoxBisDeviceType.TabIndex = 78;
			this.labBisDeviceType.AutoEllipsis = true;
			this.labBisDeviceType.Location = new System.Drawing.Point(7, 10);
			this.labBisDeviceType.Name = "labBisDeviceType";
			this.labBisDeviceType.Size = new System.Drawing.Size(71, 12);
			this.labBisDeviceType.TabIndex = 46;
			this.labBisDeviceType.Text = "BIS设备类型";
			this.groupPanelFixDisable.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
			this.groupPanelFixDisable.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
			this.groupPanelFixDisable.Controls.Add(this.dataGridViewJudgCap);
			this.groupPanelFixDisable.Controls.Add(this.checkBoxCapJudg);
			this.groupPanelFixDisable.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
			this.groupPanelFixDisable.Font = new System.Drawing.Font("微软雅黑", 9f);
			this.groupPanelFixDisable.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			this.groupPanelFixDisable.Location = new System.Drawing.Point(15, 468);
			this.groupPanelFixDisable.Name = "groupPanelFixDisable";
			this.groupPanelFixDisable.Size = new System.Drawing.Size(394, 168);
			this.groupPanelFixDisable.TabIndex = 72;
			this.groupPanelFixDisable.TabStop = false;
			this.groupPanelFixDisable.Visible = false;
			this.dataGridViewJudgCap.AllowUserToResizeColumns = false;
			this.dataGridViewJudgCap.AllowUserToResizeRows = false;
			this.dataGridViewJudgCap.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.dataGridViewJudgCap.BackgroundColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.dataGridViewJudgCap.bIntervalColor = false;
			this.dataGridViewJudgCap.bNeedDisableGray = false;
			this.dataGridViewJudgCap.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewJudgCap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
			dataGridViewCellStyle.Font = new System.Drawing.Font("微软雅黑", 9f);
			dataGridViewCellStyle.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewJudgCap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
			this.dataGridViewJudgCap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewJudgCap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
			{
				this.colFixtrueID,
				this.Marking
			});
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9f);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewJudgCap.DefaultCellStyle = dataGridViewCellStyle2;
			this.dataGridViewJudgCap.EnableCellValueChanged = true;
			this.dataGridViewJudgCap.EnableHeadersVisualStyles = false;
			this.dataGridViewJudgCap.Font = new System.Drawing.Font("微软雅黑", 9f);
			this.dataGridViewJudgCap.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
			this.dataGridViewJudgCap.Location = new System.Drawing.Point(10, 22);
			this.dataGridViewJudgCap.Name = "dataGridViewJudgCap";
			this.dataGridViewJudgCap.ReDrawHead = false;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9f);
			dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewJudgCap.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dataGridViewJudgCap.RowHeadersVisible = false;
			this.dataGridViewJudgCap.RowTemplate.Height = 23;
			this.dataGridViewJudgCap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewJudgCap.Size = new System.Drawing.Size(373, 140);
			this.dataGridViewJudgCap.TabIndex = 70;
			this.dataGridViewJudgCap.Visible = false;
			this.colFixtrueID.FillWeight = 91.37056f;
			this.colFixtrueID.HeaderText = "序号";
			this.colFixtrueID.MinimumWidth = 10;
			this.colFixtrueID.Name = "colFixtrueID";
			this.colFixtrueID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.colFixtrueID.Width = 190;
			this.Marking.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.Marking.HeaderText = "Marking字符输入";
			this.Marking.Name = "Marking";
			this.checkBoxCapJudg.AutoSize = true;
			this.checkBoxCapJudg.ForeColor = System.Drawing.Color.Black;
			this.checkBoxCapJudg.Location = new System.Drawing.Point(6, 0);
			this.checkBoxCapJudg.Name = "checkBoxCapJudg";
			this.checkBoxCapJudg.Size = new System.Drawing.Size(99, 21);
			this.checkBoxCapJudg.TabIndex = 0;
			this.checkBoxCapJudg.Text = "容量流程判断";
			this.checkBoxCapJudg.UseVisualStyleBackColor = true;
			this.checkBoxCapJudg.CheckedChanged += new System.EventHandler(this.checkBoxCapJudg_CheckedChanged);
			this.groupBoxExBorderMES.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
			this.groupBoxExBorderMES.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
			this.groupBoxExBorderMES.Controls.Add(this.ckBis);
			this.groupBoxExBorderMES.Controls.Add(this.radioBtnLYH);
			this.groupBoxExBorderMES.Controls.Add(this.radioBtnAli);
			this.groupBoxExBorderMES.Controls.Add(this.checkBoxMES);
			this.groupBoxExBorderMES.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
			this.groupBoxExBorderMES.Font = new System.Drawing.Font("微软雅黑", 9f);
			this.groupBoxExBorderMES.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			this.groupBoxExBorderMES.Location = new System.Drawing.Point(14, 642);
			this.groupBoxExBorderMES.Name = "groupBoxExBorderMES";
			this.groupBoxExBorderMES.Size = new System.Drawing.Size(395, 52);
			this.groupBoxExBorderMES.TabIndex = 73;
			this.groupBoxExBorderMES.TabStop = false;
			this.groupBoxExBorderMES.Visible = false;
			this.ckBis.AutoSize = true;
			this.ckBis.Location = new System.Drawing.Point(272, 25);
			this.ckBis.Name = "ckBis";
			this.ckBis.Size = new System.Drawing.Size(94, 21);
			this.ckBis.TabIndex = 3;
			this.ckBis.Text = "对接BIS算法";
			this.ckBis.UseVisualStyleBackColor = true;
			this.ckBis.Visible = false;
			this.radioBtnLYH.AutoEllipsis = true;
			this.radioBtnLYH.Location = new System.Drawing.Point(180, 22);
			this.radioBtnLYH.Name = "radioBtnLYH";
			this.radioBtnLYH.Size = new System.Drawing.Size(195, 24);
			this.radioBtnLYH.TabIndex = 2;
			this.radioBtnLYH.TabStop = true;
			this.radioBtnLYH.Text = "对接LYH";
			this.radioBtnLYH.UseVisualStyleBackColor = true;
			this.radioBtnAli.AutoEllipsis = true;
			this.radioBtnAli.Location = new System.Drawing.Point(8, 22);
			this.radioBtnAli.Name = "radioBtnAli";
			this.radioBtnAli.Size = new System.Drawing.Size(161, 24);
			this.radioBtnAli.TabIndex = 1;
			this.radioBtnAli.TabStop = true;
			this.radioBtnAli.Text = "对接AL";
			this.radioBtnAli.UseVisualStyleBackColor = true;
			this.checkBoxMES.AutoSize = true;
			this.checkBoxMES.ForeColor = System.Drawing.Color.Black;
			this.checkBoxMES.Location = new System.Drawing.Point(6, 0);
			this.checkBoxMES.Name = "checkBoxMES";
			this.checkBoxMES.Size = new System.Drawing.Size(77, 21);
			this.checkBoxMES.TabIndex = 0;
			this.checkBoxMES.Text = "MES改造";
			this.checkBoxMES.UseVisualStyleBackColor = true;
			this.checkBoxMES.CheckedChanged += new System.EventHandler(this.checkBoxMES_CheckedChanged);
			this.groupBoxExBorderPrt.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
			this.groupBoxExBorderPrt.BorderFontColor = System.Drawing.Color.FromArgb(25, 65, 112);
			this.groupBoxExBorderPrt.Controls.Add(this.dataGridViewPrt);
			this.groupBoxExBorderPrt.Controls.Add(this.checkBoxPrt);
			this.groupBoxExBorderPrt.DefaultBackgroundColor = System.Drawing.Color.FromArgb(227, 239, 255);
			this.groupBoxExBorderPrt.Font = new System.Drawing.Font("微软雅黑", 9f);
			this.groupBoxExBorderPrt.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			this.groupBoxExBorderPrt.Location = new System.Drawing.Point(15, 711);
			this.groupBoxExBorderPrt.Name = "groupBoxExBorderPrt";
			this.groupBoxExBorderPrt.Size = new System.Drawing.Size(394, 193);
			this.groupBoxExBorderPrt.TabIndex = 73;
			this.groupBoxExBorderPrt.TabStop = false;
			this.groupBoxExBorderPrt.Visible = false;
			this.dataGridViewPrt.AllowUserToResizeColumns = false;
			this.dataGridViewPrt.AllowUserToResizeRows = false;
			this.dataGridViewPrt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.dataGridViewPrt.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGridViewPrt.bIntervalColor = false;
			this.dataGridViewPrt.bNeedDisableGray = false;
			this.dataGridViewPrt.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewPrt.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewPrt.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
			dataGridViewCellStyle4.Font = new System.Drawing.Font("微软雅黑", 9f);
			dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewPrt.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dataGridViewPrt.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewPrt.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
			{
				this.PrtCode,
				this.PrtMarking
			});
			this.dataGridViewPrt.ContextMenuStrip = this.contextMenuStrip1;
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle5.Font = new System.Drawing.Font("微软雅黑", 9f);
			dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
			dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dataGridViewPrt.DefaultCellStyle = dataGridViewCellStyle5;
			this.dataGridViewPrt.EnableCellValueChanged = true;
			this.dataGridViewPrt.EnableHeadersVisualStyles = false;
			this.dataGridViewPrt.Font = new System.Drawing.Font("微软雅黑", 9f);
			this.dataGridViewPrt.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
			this.dataGridViewPrt.Location = new System.Drawing.Point(14, 20);
			this.dataGridViewPrt.Name = "dataGridViewPrt";
			this.dataGridViewPrt.ReDrawHead = false;
			dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 9f);
			dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
			dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
			dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dataGridViewPrt.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.dataGridViewPrt.RowHeadersVisible = false;
			this.dataGridViewPrt.RowTemplate.Height = 23;
			this.dataGridViewPrt.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewPrt.Size = new System.Drawing.Size(373, 150);
			this.dataGridViewPrt.TabIndex = 71;
			this.dataGridViewPrt.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewPrt_EditingControlShowing);
			this.PrtCode.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.PrtCode.FillWeight = 108.6294f;
			this.PrtCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.PrtCode.HeaderText = "保护类型";
			this.PrtCode.MinimumWidth = 10;
			this.PrtCode.Name = "PrtCode";
			this.PrtCode.Width = 174;
			this.PrtMarking.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.PrtMarking.FillWeight = 91.37056f;
			this.PrtMarking.HeaderText = "Marking";
			this.PrtMarking.MinimumWidth = 10;
			this.PrtMarking.Name = "PrtMarking";
			this.PrtMarking.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
			{
				this.ToolStripMenuItemDelete
			});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(101, 26);
			this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
			this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(100, 22);
			this.ToolStripMenuItemDelete.Text = "删除";
			this.ToolStripMenuItemDelete.Click += new System.EventHandler(this.ToolStripMenuItemDelete_Click);
			this.checkBoxPrt.AutoSize = true;
			this.checkBoxPrt.ForeColor = System.Drawing.Color.Black;
			this.checkBoxPrt.Location = new System.Drawing.Point(6, 0);
			this.checkBoxPrt.Name = "checkBoxPrt";
			this.checkBoxPrt.Size = new System.Drawing.Size(148, 21);
			this.checkBoxPrt.TabIndex = 0;
			this.checkBoxPrt.Text = "保护通道Marking设置";
			this.checkBoxPrt.UseVisualStyleBackColor = true;
			this.checkBoxPrt.CheckedChanged += new System.EventHandler(this.checkBoxPrt_CheckedChanged);
			this.button2.BackColor = System.Drawing.Color.Red;
			this.button2.Location = new System.Drawing.Point(45, 1025);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(75, 23);
			this.button2.TabIndex = 75;
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Visible = false;
			this.gpConnectConfig.CanvasColor = System.Drawing.SystemColors.Control;
			this.gpConnectConfig.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.gpConnectConfig.Controls.Add(this.cboxConnect);
			this.gpConnectConfig.Controls.Add(this.lblConnect);
			this.gpConnectConfig.DisabledBackColor = System.Drawing.Color.Empty;
			this.gpConnectConfig.DrawTitleBox = false;
			this.gpConnectConfig.Location = new System.Drawing.Point(15, 910);
			this.gpConnectConfig.Name = "gpConnectConfig";
			this.gpConnectConfig.Size = new System.Drawing.Size(394, 69);
			this.gpConnectConfig.Style.BackColor = System.Drawing.SystemColors.Control;
			this.gpConnectConfig.Style.BackColor2 = System.Drawing.SystemColors.Control;
			this.gpConnectConfig.Style.BackColorGradientAngle = 90;
			this.gpConnectConfig.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpConnectConfig.Style.BorderBottomWidth = 1;
			this.gpConnectConfig.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.gpConnectConfig.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpConnectConfig.Style.BorderLeftWidth = 1;
			this.gpConnectConfig.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpConnectConfig.Style.BorderRightWidth = 1;
			this.gpConnectConfig.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.gpConnectConfig.Style.BorderTopWidth = 1;
			this.gpConnectConfig.Style.CornerDiameter = 4;
			this.gpConnectConfig.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.gpConnectConfig.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.gpConnectConfig.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			this.gpConnectConfig.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.gpConnectConfig.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.gpConnectConfig.TabIndex = 76;
			this.gpConnectConfig.Text = "串联配置";
			this.gpConnectConfig.Visible = false;
			this.cboxConnect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboxConnect.FormattingEnabled = true;
			this.cboxConnect.ItemHeight = 12;
			this.cboxConnect.Location = new System.Drawing.Point(140, 13);
			this.cboxConnect.Name = "cboxConnect";
			this.cboxConnect.Size = new System.Drawing.Size(56, 20);
			this.cboxConnect.TabIndex = 79;
			this.lblConnect.AutoSize = true;
			this.lblConnect.Location = new System.Drawing.Point(9, 16);
			this.lblConnect.Name = "lblConnect";
			this.lblConnect.Size = new System.Drawing.Size(77, 12);
			this.lblConnect.TabIndex = 0;
			this.lblConnect.Text = "串联电芯数量";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScroll = true;
			this.BackColor = System.Drawing.SystemColors.Control;
			base.ClientSize = new System.Drawing.Size(467, 714);
			base.Controls.Add(this.gpConnectConfig);
			base.Controls.Add(this.button2);
			base.Controls.Add(this.groupBoxExBorderPrt);
			base.Controls.Add(this.groupBoxExBorderMES);
			base.Controls.Add(this.groupPanelFixDisable);
			base.Controls.Add(this.groupPanelBisDeviceType);
			base.Controls.Add(this.groupPanelTimeSet);
			base.Controls.Add(this.groupPanelParameter);
			base.Controls.Add(this.groupPanelSolutions);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			base.Name = "AutoLineConfigBISParam";
			this.Text = "AutoLineConfigIFatoryParam";
			this.groupPanelSolutions.ResumeLayout(false);
			this.groupPanelSolutions.PerformLayout();
			this.groupPanelTimeSet.ResumeLayout(false);
			this.groupPanelTimeSet.PerformLayout();
			this.groupPanelParameter.ResumeLayout(false);
			this.groupPanelParameter.PerformLayout();
			this.groupPanelBisDeviceType.ResumeLayout(false);
			this.groupPanelFixDisable.ResumeLayout(false);
			this.groupPanelFixDisable.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.dataGridViewJudgCap).EndInit();
			this.groupBoxExBorderMES.ResumeLayout(false);
			this.groupBoxExBorderMES.PerformLayout();
			this.groupBoxExBorderPrt.ResumeLayout(false);
			this.groupBoxExBorderPrt.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)this.dataGridViewPrt).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.gpConnectConfig.ResumeLayout(false);
			this.gpConnectConfig.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
