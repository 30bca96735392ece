/*
 * Event handlers and helpers for the DCR auto-line configuration form keep its input controls
 * enabled, read-only or captioned to match the checked options. Three calculation radio buttons
 * each pass their state to a SetCalc method that enables one group of coefficient boxes and
 * disables the others, while the temperature-compensation checkbox can switch the whole group at
 * once. The DCIR offset checkboxes share their enable logic through IsUseDcirOffsetChecked and
 * FileMatchesBarcodeChecked, which run in that order. Choosing a folder fills the offset-file
 * combo box with one entry per file in it, and RefreshLanguage resets captions from Resource
 * strings.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
	public partial class AutoLineConfigDCR : AutoLineConfigForm
	{
		/// <summary>
		/// Rebuilds the offset-file combo box from the folder typed in TextBoxDcirOffsetFilePath,
		/// one entry per file from GetFiles, with subfolders not listed. A blank or whitespace path
		/// skips the Clear, so the previous entries remain. A path that does not exist clears the
		/// list and leaves it empty.
		/// </summary>
		private void comboBoxDcirOffsetFileChange_AddItem()
		{
			if (!string.IsNullOrWhiteSpace(TextBoxDcirOffsetFilePath.Text))
			{
				comboBoxDcirOffsetFileChange.Items.Clear();
				// DirectoryInfo does not check that the folder exists, so a typed path that is
				// missing is skipped here before GetFiles is called.
				DirectoryInfo directoryInfo = new DirectoryInfo(TextBoxDcirOffsetFilePath.Text);
				if (directoryInfo.Exists)
				{
					FileInfo[] files = directoryInfo.GetFiles();
					foreach (FileInfo fileInfo in files)
					{
						comboBoxDcirOffsetFileChange.Items.Add(fileInfo.ToString());
					}
				}
			}
		}

		/// <summary>
		/// Each calculation radio passes its new state to its SetCalc method, so both checking and
		/// unchecking reach the field logic. When one radio replaces another, two SetCalc calls
		/// run, and the enabled state of each box is whatever the later call wrote.
		/// </summary>
		private void radioBtnCal1_CheckedChanged(object sender, EventArgs e)
		{
			SetCalc1(radioBtnCal1.Checked);
		}

		private void radioBtnCal2_CheckedChanged(object sender, EventArgs e)
		{
			SetCalc2(radioBtnCal2.Checked);
		}

		private void radioBtnCal3_CheckedChanged(object sender, EventArgs e)
		{
			SetCalc3(radioBtnCal3.Checked);
		}

		/// <summary>
		/// Mode 1 enables the A, B and C boxes and disables K and both HX4 boxes. False inverts
		/// every flag. Writing radioBtnCal1.Checked back with the value it already holds raises no
		/// second CheckedChanged, so the handler does not loop.
		/// </summary>
		private void SetCalc1(bool isUseCal1)
		{
			radioBtnCal1.Checked = isUseCal1;
			lmtxtAValue.Enabled = isUseCal1;
			lmtxtBValue.Enabled = isUseCal1;
			lmtxtCValue.Enabled = isUseCal1;
			lmtxtKValue.Enabled = !isUseCal1;
			lmtxtKValueHX4.Enabled = !isUseCal1;
			lmtxtAValueHX4.Enabled = !isUseCal1;
		}

		/// <summary>
		/// On true, mode 2 enables only lmtxtKValue and disables A, B, C and both HX4 boxes. On
		/// false it disables K and enables A, B and C, but the HX4 boxes are still disabled.
		/// </summary>
		private void SetCalc2(bool isUseCal1)
		{
			lmtxtAValue.Enabled = !isUseCal1;
			lmtxtBValue.Enabled = !isUseCal1;
			lmtxtCValue.Enabled = !isUseCal1;
			radioBtnCal2.Checked = isUseCal1;
			lmtxtKValue.Enabled = isUseCal1;
			lmtxtKValueHX4.Enabled = !isUseCal1;
			lmtxtAValueHX4.Enabled = !isUseCal1;
		}

		/// <summary>
		/// On true, mode 3 enables only lmtxtKValueHX4 and lmtxtAValueHX4 and disables A, B, C and
		/// K. False inverts every flag, so K, A, B and C become enabled.
		/// </summary>
		private void SetCalc3(bool isUseCal1)
		{
			lmtxtAValue.Enabled = !isUseCal1;
			lmtxtBValue.Enabled = !isUseCal1;
			lmtxtCValue.Enabled = !isUseCal1;
			lmtxtKValue.Enabled = !isUseCal1;
			radioBtnCal3.Checked = isUseCal1;
			lmtxtKValueHX4.Enabled = isUseCal1;
			lmtxtAValueHX4.Enabled = isUseCal1;
		}

		/// <summary>
		/// Sets all three calculation radios and all six coefficient boxes to one state, ignoring
		/// which mode is checked. After re-enabling, every coefficient box stays editable until a
		/// calculation radio changes again.
		/// </summary>
		private void SetCalcEnable(bool enable)
		{
			radioBtnCal1.Enabled = enable;
			radioBtnCal2.Enabled = enable;
			radioBtnCal3.Enabled = enable;
			lmtxtAValue.Enabled = enable;
			lmtxtBValue.Enabled = enable;
			lmtxtCValue.Enabled = enable;
			lmtxtKValue.Enabled = enable;
			lmtxtKValueHX4.Enabled = enable;
			lmtxtAValueHX4.Enabled = enable;
		}

		/// <summary>
		/// Unchecking temperature compensation locks the whole calculation section. Checking it
		/// unlocks every field instead of restoring the pattern of the checked mode.
		/// </summary>
		private void chkUseTempCompen_CheckedChanged(object sender, EventArgs e)
		{
			if (chkUseTempCompen.Checked)
			{
				SetCalcEnable(true);
			}
			else
			{
				SetCalcEnable(false);
			}
		}

		/// <summary>
		/// Each Seq or Time radio handler makes its own text box editable only while that radio is
		/// checked. The same pattern repeats for the V1 to V4 and I1 to I4 pairs below.
		/// </summary>
		private void radioV1Seq_CheckedChanged(object sender, EventArgs e)
		{
			txtV1Seq.ReadOnly = !radioV1Seq.Checked;
		}

		private void radioV1Time_CheckedChanged(object sender, EventArgs e)
		{
			txtV1Time.ReadOnly = !radioV1Time.Checked;
		}

		private void radioV2Seq_CheckedChanged(object sender, EventArgs e)
		{
			txtV2Seq.ReadOnly = !radioV2Seq.Checked;
		}

		private void radioV2Time_CheckedChanged(object sender, EventArgs e)
		{
			txtV2Time.ReadOnly = !radioV2Time.Checked;
		}

		private void radioI1Seq_CheckedChanged(object sender, EventArgs e)
		{
			txtI1Seq.ReadOnly = !radioI1Seq.Checked;
		}

		private void radioI1Time_CheckedChanged(object sender, EventArgs e)
		{
			txtI1Time.ReadOnly = !radioI1Time.Checked;
		}

		private void radioI2Seq_CheckedChanged(object sender, EventArgs e)
		{
			txtI2Seq.ReadOnly = !radioI2Seq.Checked;
		}

		private void radioI2Time_CheckedChanged(object sender, EventArgs e)
		{
			txtI2Time.ReadOnly = !radioI2Time.Checked;
		}

		private void radioV3Seq_CheckedChanged(object sender, EventArgs e)
		{
			txtV3Seq.ReadOnly = !radioV3Seq.Checked;
		}

		private void radioV3Time_CheckedChanged(object sender, EventArgs e)
		{
			txtV3Time.ReadOnly = !radioV3Time.Checked;
		}

		private void radioV4Seq_CheckedChanged(object sender, EventArgs e)
		{
			txtV4Seq.ReadOnly = !radioV4Seq.Checked;
		}

		private void radioV4Time_CheckedChanged(object sender, EventArgs e)
		{
			txtV4Time.ReadOnly = !radioV4Time.Checked;
		}

		private void radioI3Seq_CheckedChanged(object sender, EventArgs e)
		{
			txtI3Seq.ReadOnly = !radioI3Seq.Checked;
		}

		private void radioI3Time_CheckedChanged(object sender, EventArgs e)
		{
			txtI3Time.ReadOnly = !radioI3Time.Checked;
		}

		private void radioI4Seq_CheckedChanged(object sender, EventArgs e)
		{
			txtI4Seq.ReadOnly = !radioI4Seq.Checked;
		}

		private void radioI4Time_CheckedChanged(object sender, EventArgs e)
		{
			txtI4Time.ReadOnly = !radioI4Time.Checked;
		}

		/// <summary>
		/// Toggles manual voltage input from the SelectInput field instead of the radio's own
		/// state, so a click on an already selected button clears it. The start and end voltage
		/// boxes are read-only whenever the button ends up unchecked.
		/// </summary>
		private void radioISelectInput_Click(object sender, EventArgs e)
		{
			if (SelectInput)
			{
				radioISelectInput.Checked = false;
				SelectInput = false;
			}
			else
			{
				radioISelectInput.Checked = true;
				SelectInput = true;
			}
			TextBoxDcrStartV.ReadOnly = !radioISelectInput.Checked;
			TextBoxDcrEndV.ReadOnly = !radioISelectInput.Checked;
		}

		/// <summary>
		/// Reapplies localized captions from Resource to the labels, groups, radios and checkboxes.
		/// The V1 to V3 and I1 to I2 time labels get a literal ms in front of the Rec text, and the
		/// coefficient labels end in a colon.
		/// </summary>
		private void RefreshLanguage()
		{
			groupDcrI2.Text = Resource.CurI2Value;
			lblDcrICycle2.Text = Resource.Cycle;
			lblDcrICycleFrom2.Text = Resource.The;
			lblI2Time.Text = "ms" + Resource.Rec;
			radioI2Time.Text = Resource.The;
			lblI2Seq.Text = Resource.TRec;
			radioI2Seq.Text = Resource.The;
			radioILastRecord2.Text = Resource.LastRecord;
			radioIFirstRecord2.Text = Resource.FirstRecord;
			lblDcrIStep2.Text = Resource.step;
			lblDcrIStepFrom2.Text = Resource.The;
			groupPanelTemp.Text = Resource.CountTemp;
			label11.Text = Resource.San01Compensation;
			label10.Text = Resource.Gen3Compensation;
			chkUseTempCompen.Text = Resource.EnableTemp;
			label7.Text = Resource.C_V + ":";
			label5.Text = Resource.B_V + ":";
			label9.Text = Resource.K_V + ":";
			label2.Text = Resource.K_V + ":";
			label3.Text = Resource.A_V + ":";
			label1.Text = Resource.A_V + ":";
			groupDcrI.Text = Resource.CurIValue;
			lblDcrICycle.Text = Resource.Cycle;
			lblDcrICycleFrom.Text = Resource.The;
			lblI1Time.Text = "ms" + Resource.Rec;
			radioI1Time.Text = Resource.The;
			lblI1Seq.Text = Resource.TRec;
			radioI1Seq.Text = Resource.The;
			radioILastRecord.Text = Resource.LastRecord;
			radioIFirstRecord.Text = Resource.FirstRecord;
			lblDcrIStep.Text = Resource.step;
			lblDcrIStepFrom.Text = Resource.The;
			groupDcrV2.Text = Resource.Volt2Value;
			lblDcrV2Cycle.Text = Resource.Cycle;
			lblDcrV2CycleFrom.Text = Resource.The;
			lblV2Time.Text = "ms" + Resource.Rec;
			radioV2Time.Text = Resource.The;
			lblV2Seq.Text = Resource.TRec;
			radioV2Seq.Text = Resource.The;
			radioV2LastRecord.Text = Resource.LastRecord;
			radioV2FirstRecord.Text = Resource.FirstRecord;
			lblDcrV2Step.Text = Resource.step;
			lblDcrV2StepFrom.Text = Resource.The;
			groupDcrV1.Text = Resource.Volt1Value;
			lblDcrV1Cycle.Text = Resource.Cycle;
			lblDcrV1CycleFrom.Text = Resource.The;
			lblV1Time.Text = "ms" + Resource.Rec;
			radioV1Time.Text = Resource.The;
			lblV1Seq.Text = Resource.TRec;
			radioV1Seq.Text = Resource.The;
			radioV1LastRecord.Text = Resource.LastRecord;
			radioV1FirstRecord.Text = Resource.FirstRecord;
			lblDcrV1Step.Text = Resource.step;
			lblDcrV1StepFrom.Text = Resource.The;
			groupInputV.Text = Resource.ManualInputV;
			lblDcrInputEndV.Text = Resource.EndUValueT;
			lblDcrInputStartV.Text = Resource.StartUValueT;
			radioISelectInput.Text = Resource.InputV;
			lblDcrInputCycle.Text = Resource.Cycle;
			lblDcrInputCycleFrom.Text = Resource.The;
			lblDcrInputStep.Text = Resource.step;
			lblDcrInputStepFrom.Text = Resource.The;
			groupDcrV3.Text = Resource.Volt3Value;
			lblDcrV3Cycle.Text = Resource.Cycle;
			lblDcrV3CycleFrom.Text = Resource.The;
			lblV3Time.Text = "ms" + Resource.Rec;
			radioV3Time.Text = Resource.The;
			lblV3Seq.Text = Resource.TRec;
			radioV3Seq.Text = Resource.The;
			radioV3LastRecord.Text = Resource.LastRecord;
			radioV3FirstRecord.Text = Resource.FirstRecord;
			lblDcrV3Step.Text = Resource.step;
			lblDcrV3StepFrom.Text = Resource.The;
			groupDcrV4.Text = Resource.Volt4Value;
			lblDcrV3Cycle.Text = Resource.Cycle;
			lblDcrV3CycleFrom.Text = Resource.The;
			lblV3Time.Text = "ms" + Resource.Rec;
			radioV3Time.Text = Resource.The;
			lblV3Seq.Text = Resource.TRec;
			radioV3Seq.Text = Resource.The;
			radioV3LastRecord.Text = Resource.LastRecord;
			radioV3FirstRecord.Text = Resource.FirstRecord;
			lblDcrV3Step.Text = Resource.step;
			lblDcrV3StepFrom.Text = Resource.The;
			groupIntputI.Text = Resource.manualInputI;
			lblCapInputI1From.Text = Resource.capcalcurI1;
			lblDCRInputI2From.Text = Resource.rescalcurI2;
			ckbIsUseDcirOffset.Text = Resource.IsUseDcirOffset;
			labelDcirOffsetFilePath.Text = Resource.OffsetFilePath;
			labelDcirOffsetFileChange.Text = Resource.OffsetFileChange;
			checkBoxFileMatchesBarcode.Text = Resource.OffsetFileMatchesBarcode;
			labelPre.Text = "(" + Resource.Front;
			labelPlace.Text = Resource.Place + ")";
			lblDcrV4Cycle.Text = Resource.Cycle;
			lblDcrV4CycleFrom.Text = Resource.The;
			lblV4Time.Text = Resource.Rec;
			radioV4Time.Text = Resource.The;
			lblV4Seq.Text = Resource.TRec;
			radioV4Seq.Text = Resource.The;
			radioV4LastRecord.Text = Resource.LastRecord;
			radioV4FirstRecord.Text = Resource.FirstRecord;
			lblDcrV4Step.Text = Resource.step;
			lblDcrV4StepFrom.Text = Resource.The;
			lblDcrICycle3.Text = Resource.Cycle;
			lblDcrICycleFrom3.Text = Resource.The;
			lblI3Time.Text = Resource.Rec;
			radioI3Time.Text = Resource.The;
			lblI3Seq.Text = Resource.TRec;
			radioI3Seq.Text = Resource.The;
			radioILastRecord3.Text = Resource.LastRecord;
			radioIFirstRecord3.Text = Resource.FirstRecord;
			lblDcrIStep3.Text = Resource.step;
			lblDcrIStepFrom3.Text = Resource.The;
			lblDcrICycle4.Text = Resource.Cycle;
			lblDcrICycleFrom4.Text = Resource.The;
			lblI4Time.Text = Resource.Rec;
			radioI4Time.Text = Resource.The;
			lblI4Seq.Text = Resource.TRec;
			radioI4Seq.Text = Resource.The;
			radioILastRecord4.Text = Resource.LastRecord;
			radioIFirstRecord4.Text = Resource.FirstRecord;
			lblDcrIStep4.Text = Resource.step;
			lblDcrIStepFrom4.Text = Resource.The;
			// Offset temperature labels join a fixed letter tag, the localized value word and a
			// colon. For example, "A" plus Resource.value plus ":".
			lblA.Text = "A" + Resource.value + ":";
			lblB.Text = "B" + Resource.value + ":";
			lblK2.Text = "K2" + Resource.value + ":";
			lblK1.Text = "K1" + Resource.value + ":";
			ckbIsUseDcirOffsetTemp.Text = Resource.IsUseDcirOffset;
			groupDcrI3.Text = Resource.CurI3Value;
			groupDcrI4.Text = Resource.CurI4Value;
		}

		private void toolTip1_Popup(object sender, PopupEventArgs e)
		{
		}

		/// <summary>
		/// IsUseDcirOffsetChecked runs first and sets the combo box and limitTextBoxNumber from the
		/// offset checkbox. FileMatchesBarcodeChecked then narrows both by the barcode option. In
		/// the reverse order, the combo box would be enabled again even while barcode matching is
		/// on.
		/// </summary>
		private void ckbIsUseDcirOffset_CheckedChanged(object sender, EventArgs e)
		{
			IsUseDcirOffsetChecked();
			FileMatchesBarcodeChecked();
		}

		private void checkBoxFileMatchesBarcode_CheckedChanged(object sender, EventArgs e)
		{
			FileMatchesBarcodeChecked();
		}

		/// <summary>
		/// The dialog's description is its selection prompt. The combo box is refilled even when
		/// the dialog is cancelled, from whatever path the text box holds at that moment.
		/// </summary>
		private void btnSelDcirOffsetFilePath_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = "请选择补偿参数文件路径";
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				TextBoxDcirOffsetFilePath.Text = folderBrowserDialog.SelectedPath;
			}
			comboBoxDcirOffsetFileChange_AddItem();
		}

		private void IsUseDcirOffsetChecked()
		{
			TextBoxDcirOffsetFilePath.Enabled = ckbIsUseDcirOffset.Checked;
			btnSelDcirOffsetFilePath.Enabled = ckbIsUseDcirOffset.Checked;
			checkBoxFileMatchesBarcode.Enabled = ckbIsUseDcirOffset.Checked;
			limitTextBoxNumber.Enabled = ckbIsUseDcirOffset.Checked;
			comboBoxDcirOffsetFileChange.Enabled = ckbIsUseDcirOffset.Checked;
		}

		/// <summary>
		/// With offsets on, the file combo box is enabled only while barcode matching is off.
		/// limitTextBoxNumber follows the barcode checkbox alone and overrides what
		/// IsUseDcirOffsetChecked set. For example, offset on and barcode on gives a disabled combo
		/// box and an enabled limit box.
		/// </summary>
		private void FileMatchesBarcodeChecked()
		{
			if (ckbIsUseDcirOffset.Checked)
			{
				comboBoxDcirOffsetFileChange.Enabled = !checkBoxFileMatchesBarcode.Checked;
			}
			limitTextBoxNumber.Enabled = checkBoxFileMatchesBarcode.Checked;
		}

		private void ckbIsUseDcirOffsetTemp_CheckedChanged(object sender, EventArgs e)
		{
			EnableOffsetTemp(ckbIsUseDcirOffsetTemp.Checked);
		}

		/// <summary>
		/// Enables or disables the K1, K2, A and B offset temperature boxes together, so they
		/// always share one state.
		/// </summary>
		private void EnableOffsetTemp(bool bEnable)
		{
			txtK1.Enabled = bEnable;
			txtK2.Enabled = bEnable;
			txtA.Enabled = bEnable;
			txtB.Enabled = bEnable;
		}

		/// <summary>
		/// Disposes the designer's components container, when it exists, before the base form
		/// releases its own resources. This happens only on the disposing path, not during
		/// finalization.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
