/*
 * Supplies the text and style for each cell of the fixture status grid as the grid asks for cell
 * values. There are two layouts, and the OneZwjSomeFix setting picks between them. Exactly one of
 * the two ValueNeeded handlers does work for a given configuration, and the other returns at once.
 * Each handler maps the grid row to an entry in ListFixStatus and looks up the device through
 * Client when it is connected. It takes that device's PLC status object and then switches on the
 * column type to a small On... method. Most of those methods set e.Value from a resource string,
 * choose a normal, warning or offline style, and at the end force the offline style when the
 * fixture is not online.
 */
using System;
using System.Windows.Forms;
using AutoLine;
using BTS.MiniCell352;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.DevType;
using static Common.Device;
using Common.Resource;
using Network;
using static Common.Step;
using PlcStatus = Common.PlcStatus;

namespace BTS.MiniCell352
{
	public partial class MiniCell : Form, ILogInfo
	{
		/// <summary>
		/// Reads only the first entry of plc.ListStatus and does nothing when that list is empty,
		/// so the cell keeps whatever value and style it had. Request, finish and transplan types
		/// show a warning when the bit is clear, alarm types show a warning when it is set, and
		/// formation and cylinder types always use the normal style. A type with no case leaves the
		/// cell unchanged.
		/// </summary>
		private void OnJNDCRFixStatus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.Device.JNDcrItem.type type, PlcJNDcr plc)
		{
			if (plc.ListStatus.Count < 1)
			{
				return;
			}
			// Every case below tests this one flag, so a single status entry answers every item
			// type.
			bool bEnable = plc.ListStatus[0].Enable(type);
			switch (type)
			{
			case Common.Device.JNDcrItem.type.ReqStatus:
				e.Value = (bEnable ? Resource.HaveRequest : Resource.NoRequest);
				cell.Style = (bEnable ? _styleNormal : _styleWarning);
				break;
			case Common.Device.JNDcrItem.type.IsFinish:
				e.Value = (bEnable ? Resource.finish : Resource.Testing);
				cell.Style = (bEnable ? _styleNormal : _styleWarning);
				break;
			case Common.Device.JNDcrItem.type.IsFinish_Temp:
			case Common.Device.JNDcrItem.type.IsFinish_COVer:
			case Common.Device.JNDcrItem.type.IsFinish_Water:
				e.Value = (bEnable ? Resource.finish : Resource.Testing);
				cell.Style = (bEnable ? _styleNormal : _styleWarning);
				break;
			case Common.Device.JNDcrItem.type.TransplanStatus:
				e.Value = (bEnable ? Resource.HaveTransplan : Resource.NoTransplan);
				cell.Style = (bEnable ? _styleNormal : _styleWarning);
				break;
			case Common.Device.JNDcrItem.type.TransplanStatus_Temp:
			case Common.Device.JNDcrItem.type.TransplanStatus_COVer:
			case Common.Device.JNDcrItem.type.TransplanStatus_Water:
				e.Value = (bEnable ? Resource.HaveTransplan : Resource.NoTransplan);
				cell.Style = (bEnable ? _styleNormal : _styleWarning);
				break;
			// This case is inverted compared with the request cases: a set bit shows Abnormal in
			// the warning style and a clear bit shows Normal.
			case Common.Device.JNDcrItem.type.AllowTestReq:
				e.Value = (bEnable ? Resource.Abnormal : Resource.Normal);
				cell.Style = (bEnable ? _styleWarning : _styleNormal);
				break;
			// Formation state is only information, so the style stays normal whether testing or
			// finished.
			case Common.Device.JNDcrItem.type.IsFormationing:
				e.Value = (bEnable ? Resource.Testing : Resource.finish);
				cell.Style = _styleNormal;
				break;
			case Common.Device.JNDcrItem.type.IsFormationing_Temp:
			case Common.Device.JNDcrItem.type.IsFormationing_COVer:
			case Common.Device.JNDcrItem.type.IsFormationing_Water:
				e.Value = (bEnable ? Resource.Testing : Resource.finish);
				cell.Style = _styleNormal;
				break;
			case Common.Device.JNDcrItem.type.CylinderActionIn_Press:
				e.Value = (bEnable ? Resource.CylinderExtension : Resource.CylinderRetractedState);
				cell.Style = _styleNormal;
				break;
			case Common.Device.JNDcrItem.type.CylinderActionIn_Temp:
			case Common.Device.JNDcrItem.type.CylinderActionIn_Clear:
			case Common.Device.JNDcrItem.type.CylinderActionIn_Air:
			case Common.Device.JNDcrItem.type.CylinderActionIn_CO:
				e.Value = (bEnable ? Resource.CylinderExtension : Resource.CylinderRetractedState);
				cell.Style = _styleNormal;
				break;
			case Common.Device.JNDcrItem.type.CylinderActionOut_Press:
				e.Value = (bEnable ? Resource.CylinderExtension : Resource.CylinderRetractedState);
				cell.Style = _styleNormal;
				break;
			case Common.Device.JNDcrItem.type.CylinderActionOut_Temp:
			case Common.Device.JNDcrItem.type.CylinderActionOut_Clear:
				e.Value = (bEnable ? Resource.CylinderExtension : Resource.CylinderRetractedState);
				cell.Style = _styleNormal;
				break;
			case Common.Device.JNDcrItem.type.PneumaticCylinderLeakTest:
				e.Value = (bEnable ? Resource.CylinderExtension : Resource.CylinderRetractedState);
				cell.Style = _styleNormal;
				break;
			// Each alarm case from here down sets the warning style only when its bit is set.
			case Common.Device.JNDcrItem.type.PneumaticCylinderError:
				e.Value = (bEnable ? Resource.CylinderIsFaulty : Resource.NoAlarm);
				cell.Style = (bEnable ? _styleWarning : _styleNormal);
				break;
			case Common.Device.JNDcrItem.type.ServoErrorStatus:
				e.Value = (bEnable ? Resource.ServoFaulty : Resource.NoAlarm);
				cell.Style = (bEnable ? _styleWarning : _styleNormal);
				break;
			case Common.Device.JNDcrItem.type.CommunicationLineBroken:
				e.Value = (bEnable ? Resource.NetWorkMsg0Send55 : Resource.NetWorkMsg0Send56);
				cell.Style = (bEnable ? _styleWarning : _styleNormal);
				break;
			case Common.Device.JNDcrItem.type.ActionTimeOut:
				e.Value = (bEnable ? Resource.ActionTimeoutAlarm : Resource.NoAlarm);
				cell.Style = (bEnable ? _styleWarning : _styleNormal);
				break;
			case Common.Device.JNDcrItem.type.Emergencystopstatus:
				e.Value = (bEnable ? Resource.Emergstopalarm : Resource.NoAlarm);
				cell.Style = (bEnable ? _styleWarning : _styleNormal);
				break;
			}
		}

		/// <summary>
		/// Handles the layout where OneZwjSomeFix is false, with one row per device and
		/// DevCountEachFixture rows per fixture. Rows at or beyond TotalDevCount get no value.
		/// </summary>
		private void dataGridViewFixtureView_DALRONO_256_ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
		{
			if (_autoLine.Config.OneZwjSomeFix)
			{
				return;
			}
			if (e.RowIndex >= _autoLine.Config.TotalDevCount)
			{
				return;
			}
			int nFixIndex = RowIndexToFixIndex(e.RowIndex);
			FixtureStatus fix = ListFixStatus[nFixIndex];
			// This is the device's position inside its fixture. For example, with
			// DevCountEachFixture = 2, row 5 gives 1.
			int nDevIndexInFix = e.RowIndex % _autoLine.Config.DevCountEachFixture;
			PlcMiniCell plcMiniCell = null;
			Common.Device device = null;
			// When Client is missing or not connected, plcMiniCell stays null. The PLC-based
			// handlers then leave e.Value unset.
			if (Client != null && Client.Connected)
			{
				// The PLC status is taken from the fixture's first device ID, so every row of one
				// fixture reads the same PLC object.
				device = Client.LookForDev(DeviceType, (byte)fix.ListDevID[0]);
			}
			if (device != null)
			{
				plcMiniCell = device.PlcMiniCellStatus;
			}
			switch (col.ColType)
			{
			case PlcStatus.type.DALRONO_256_FixID:
				OnDALRONO_256FixID(fix, e);
				break;
			case PlcStatus.type.DALRONO_256_DevID:
				OnDALRONO_256DevID(e);
				break;
			case PlcStatus.type.OnlineInCell_State:
				OnMiniCellFixOnlineCellValueNeed(cell, e);
				break;
			case PlcStatus.type.OnLine_Mode:
				OnLineMode(cell, fix, e);
				break;
			case PlcStatus.type.OnLine_Status:
				OnLineStatus(cell, fix, e);
				break;
			case PlcStatus.type.DALRONO_256_Chuge_Agin:
				OnDALRONO_256FixIcOrAg(plcMiniCell, cell, e);
				break;
			case PlcStatus.type.Fixture_Switch:
				OnMiniCellFixOpenOrClose(plcMiniCell, cell, e);
				break;
			case PlcStatus.type.Sense_had:
				OnMiniCellFixHaveMaterial(plcMiniCell, cell, e);
				break;
			case PlcStatus.type.Basic_Data_Request:
				OnMiniCellFixReq(plcMiniCell, cell, e);
				break;
			case PlcStatus.type.MoveInto2_Fixture2_Request:
				OnMiniCellFixMove2_1(plcMiniCell, cell, e, nDevIndexInFix);
				break;
			case PlcStatus.type.Fixture1_InAgInAndIc_Status:
				OnDALRONO_256FixFormStatus(plcMiniCell, cell, e, nDevIndexInFix);
				break;
			case PlcStatus.type.Basic_Active_Button:
				OnMiniCellFixAuto(plcMiniCell, cell, e);
				break;
			case PlcStatus.type.FTSentsor_Had:
				OnMiniCellFixShield(plcMiniCell, cell, e);
				break;
			case PlcStatus.type.temp_status:
				OnMiniCellFixTemp(plcMiniCell, cell, e);
				break;
			case PlcStatus.type.FormationHead1_Press:
				OnMiniCellFixPress1(plcMiniCell, cell, e, nDevIndexInFix);
				break;
			case PlcStatus.type.InAg_Finnish:
				OnMiniCellFixFinish1(plcMiniCell, cell, e, nDevIndexInFix);
				break;
			case PlcStatus.type.AgButton_Pressure_or_cylinder_pressure2:
				// Head pressures are read from slot 1 + device index, so the second device of a
				// fixture reads slot 2. The water-pressure column below reads slot 0.
				OnMiniCellFixPressure(plcMiniCell, cell, e, 1 + nDevIndexInFix);
				break;
			case PlcStatus.type.fixture_water_pressure:
				OnMiniCellFixPressure(plcMiniCell, cell, e, 0);
				break;
			}
		}

		private void OnDALRONO_256FixID(FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			e.Value = fix.FixtureID;
		}

		/// <summary>
		/// Device ID here is simply the one-based row number.
		/// </summary>
		private void OnDALRONO_256DevID(DataGridViewCellValueEventArgs e)
		{
			e.Value = e.RowIndex + 1;
		}

		/// <summary>
		/// Shows Nix for fixtures in the NoTest, SelfTest, AfterFilling, AfterSandbox or Fault
		/// progress states. Otherwise, the PLC bit for this row's fixture position chooses between
		/// cap and formation. If plc is null and the fixture is in another state, e.Value is not
		/// set.
		/// </summary>
		private void OnDALRONO_256FixIcOrAg(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleNormal;
			int index = RowIndexToFixIndex(e.RowIndex);
			FixtureStatus fixtureStatus = ListFixStatus[index];
			if (fixtureStatus.Progres == AutoLine.FixtureStatus.Progress.NoTest || fixtureStatus.Progres == AutoLine.FixtureStatus.Progress.SelfTest || fixtureStatus.Progres == AutoLine.FixtureStatus.Progress.AfterFilling || fixtureStatus.Progres == AutoLine.FixtureStatus.Progress.AfterSandbox || fixtureStatus.Progres == AutoLine.FixtureStatus.Progress.Fault)
			{
				e.Value = Resource.Nix;
			}
			else if (plc != null)
			{
				if (plc.GetPlcStatus(PlcMiniCell.type.DALRONO_256_Chuge_Agin, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
				{
					e.Value = Resource.cap;
				}
				else
				{
					e.Value = Resource.formation;
				}
			}
			// The offline check comes after the value is chosen, so an offline fixture still shows
			// its text, only in the offline style.
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// The enum member is found by offset, so device index 0 reads PlcMiniCell.type value 7 and
		/// index 1 reads 8. The style starts as offline, so a null plc leaves the cell in the
		/// offline style.
		/// </summary>
		private void OnDALRONO_256FixFormStatus(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null)
			{
				if (plc.GetPlcStatus((PlcMiniCell.type)(7 + index), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
				{
					e.Value = Resource.Testing;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.finish;
					style = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Handles the layout where OneZwjSomeFix is true, with one row per fixture, starting at
		/// the first fixture of device StartDevID.
		/// </summary>
		private void dataGridViewFixtureView_ShortingAUTOValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
		{
			if (!_autoLine.Config.OneZwjSomeFix)
			{
				return;
			}
			// The row limit is the fixture count left after skipping earlier devices. For example,
			// TotalFixCount 30, StartDevID 3 and FixCountEachDev 3 give 24. A row equal to the
			// limit passes this check, so the ListFixStatus bound check below is still needed.
			if (e.RowIndex > _autoLine.Config.TotalFixCount - (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev)
			{
				return;
			}
			// Skips the fixtures of devices numbered below StartDevID. For example, with
			// StartDevID = 3, FixCountEachDev = 3 and row 2, nFixIndex is 8.
			int nFixIndex = e.RowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
			if (nFixIndex >= ListFixStatus.Count)
			{
				return;
			}
			FixtureStatus fix = ListFixStatus[nFixIndex];
			Common.Device device = null;
			PlcStatusshortingM plcStatusshortingM = null;
			// The device number is one-based. For example, nFixIndex 8 with FixCountEachDev 3
			// gives device 3.
			ushort sDevID = (ushort)(nFixIndex / _autoLine.Config.FixCountEachDev + 1);
			if (Client != null && Client.Connected)
			{
				device = Client.LookForDev(DeviceType, sDevID);
			}
			if (device != null)
			{
				plcStatusshortingM = device.PlcStatus_shortingM;
			}
			// Runs on every cell value request, so it is called once for each column of a row on
			// every refresh, even when Client is not connected and device is null.
			_autoLine.SetCellStatus(fix, device);
			switch (col.ColType)
			{
			case PlcStatus.type.DALRONO_256_FixID:
				OnShortingMFixID(fix, e);
				break;
			case PlcStatus.type.DALRONO_256_DevID:
				OnShortingMDevID(sDevID, e);
				break;
			case PlcStatus.type.ShortingM_Floor:
				OnShortingMFloor(fix, e);
				break;
			case PlcStatus.type.OnlineInCell_State:
				OnConnectStatus(cell, e);
				break;
			case PlcStatus.type.OnLine_Mode:
				OnLineMode(cell, fix, e);
				break;
			case PlcStatus.type.OnLine_Status:
				OnLineStatus(cell, fix, e);
				break;
			case PlcStatus.type.Basic_Data_Request:
				OnShortingMReq(cell, fix, e);
				break;
			case PlcStatus.type.ShortingM_BedStatus:
				OnShortingMBedStatus(plcStatusshortingM, cell, fix, e);
				break;
			case PlcStatus.type.Tray_1_Status:
				// The four tray columns pass tray indexes 0 to 3 to one shared handler.
				OnShortingMTray(plcStatusshortingM, cell, fix, e, 0);
				break;
			case PlcStatus.type.Tray_2_Status:
				OnShortingMTray(plcStatusshortingM, cell, fix, e, 1);
				break;
			case PlcStatus.type.Tray_3_Status:
				OnShortingMTray(plcStatusshortingM, cell, fix, e, 2);
				break;
			case PlcStatus.type.Tray_4_Status:
				OnShortingMTray(plcStatusshortingM, cell, fix, e, 3);
				break;
			case PlcStatus.type.Basic_Active_Button:
				OnShortingMAuto(plcStatusshortingM, cell, fix, e);
				break;
			case PlcStatus.type.ShortingM_SafeDoor:
				OnShortingMSafeDoor(plcStatusshortingM, cell, fix, e);
				break;
			case PlcStatus.type.ShortingM_FireAlarm:
				OnShortingMFireAlarm(plcStatusshortingM, cell, fix, e);
				break;
			case PlcStatus.type.ShortingM_Smog:
				OnShortingMSmog(plcStatusshortingM, cell, fix, e);
				break;
			case PlcStatus.type.ShortingM_Smoke:
				OnShortingMSmoke(plcStatusshortingM, cell, fix, e);
				break;
			case PlcStatus.type.Process_codes:
				OnShortingMCOAlarm(plcStatusshortingM, cell, fix, e);
				break;
			case PlcStatus.type.Library_State:
				OnLibraryState(cell, fix, e);
				break;
			case PlcStatus.type.ShortingM_PressControl_Value:
				OnShortingMPressControl(plcStatusshortingM, cell, fix, e);
				break;
			case PlcStatus.type.ShortingCylinderPressureValueType:
				OnShortingCylinderValue(cell, fix, e);
				break;
			case PlcStatus.type.ShortingM_FanStatusType:
				OnShortingFanState(plcStatusshortingM, cell, fix, e);
				break;
			case PlcStatus.type.LibraryFireAlarmControlType:
				OnShortingNeedleBedFireAlarm(plcStatusshortingM, cell, fix, e);
				break;
			case PlcStatus.type.FixClose_Status:
				OnShortingNeedleBedClose(plcStatusshortingM, cell, fix, e);
				break;
			case PlcStatus.type.ShortingM_LibraryTemp_Control:
				OnShortingLibraryTemp1(plcStatusshortingM, cell, fix, e, sDevID);
				break;
			case PlcStatus.type.ShortingM_LibraryTemp2_Control:
				OnShortingLibraryTemp2(plcStatusshortingM, cell, fix, e, sDevID);
				break;
			}
		}

		/// <summary>
		/// Shows the alias when GetResource_AB_DevIdToDevID finds one for the device. Otherwise it
		/// shows the numeric device ID as a string.
		/// </summary>
		private void OnShortingMDevID(ushort sDevID, DataGridViewCellValueEventArgs e)
		{
			string strDevID = string.Empty;
			string strAlias = string.Empty;
			if (_autoLine != null && _autoLine.GetResource_AB_DevIdToDevID(sDevID, ref strAlias))
			{
				strDevID += strAlias;
			}
			else
			{
				strDevID += sDevID;
			}
			e.Value = strDevID;
		}

		/// <summary>
		/// Returns the fixture's zero-based position within its device. Is100HZ forces groups of 3.
		/// For example, FixtureID 7 with FixCountEachDev 4 gives 2, and with Is100HZ it gives 0.
		/// The bit handlers below use this position to pick per-fixture PLC bits and skip the cell
		/// when it is 3 or more.
		/// </summary>
		private int FixIndexInDev(FixtureStatus fix)
		{
			int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
			if (_autoLine.Config.Is100HZ)
			{
				nIndex = (fix.FixtureID - 1) % 3;
			}
			return nIndex;
		}

		/// <summary>
		/// Positions 0, 1 and 2 map to the upper, middle and lower layers. Any other position
		/// leaves e.Value unset.
		/// </summary>
		private void OnShortingMFloor(FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			string value = string.Empty;
			int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
			if (_autoLine.Config.Is100HZ)
			{
				nIndex = (fix.FixtureID - 1) % 3;
				if (nIndex >= 3)
				{
					return;
				}
			}
			else if (nIndex >= 3)
			{
				return;
			}
			switch (nIndex)
			{
			case 0:
				value = Resource.upperLayer;
				break;
			case 1:
				value = Resource.middleFloor;
				break;
			case 2:
				value = Resource.LowerLayer;
				break;
			}
			e.Value = value;
		}

		private void OnShortingMFixID(FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			e.Value = fix.FixtureID;
		}

		/// <summary>
		/// Reads per-fixture bit 16 + position. When the position is 3 or more it returns before
		/// setting the style, so the cell keeps its previous style.
		/// </summary>
		private void OnShortingMPressControl(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleNormal;
			if (plc != null)
			{
				int nIndex = FixIndexInDev(fix);
				if (nIndex >= 3)
				{
					return;
				}
				if (plc.GetStatus((PlcStatusshortingM.StatusType)(16 + nIndex)))
				{
					e.Value = Resource.Testing;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.finish;
					style = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Uses the fixture's own ProcessRequest flag rather than a PLC bit. Having no request is
		/// shown as a warning.
		/// </summary>
		private void OnShortingMReq(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleNormal;
			if (fix.ProcessRequest)
			{
				e.Value = Resource.HaveRequest;
				style = _styleNormal;
			}
			else
			{
				e.Value = Resource.NoRequest;
				style = _styleWarning;
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Reads per-fixture bit 2 + position. A set bit means closed and shows the normal style; a
		/// clear bit shows Open as a warning.
		/// </summary>
		private void OnShortingMBedStatus(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleNormal;
			if (plc != null)
			{
				int nIndex = FixIndexInDev(fix);
				if (nIndex >= 3)
				{
					return;
				}
				if (plc.GetStatus((PlcStatusshortingM.StatusType)(2 + nIndex)))
				{
					e.Value = Resource.close;
					style = _styleNormal;
				}
				else
				{
					e.Value = Resource.Open;
					style = _styleWarning;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Each fixture owns four consecutive tray bits from 32. For example, position 2 and tray 3
		/// give 32 + 3 + 8 = 43, the last tray bit before the fire-alarm bits that start at 44.
		/// </summary>
		private void OnShortingMTray(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nTrayIndex)
		{
			DataGridViewCellStyle style = _styleNormal;
			if (plc != null)
			{
				// Tray indexes of 4 or more return without touching the cell, because their bit
				// would fall into another fixture's block.
				if (nTrayIndex >= 4)
				{
					return;
				}
				int nIndex = FixIndexInDev(fix);
				if (nIndex >= 3)
				{
					return;
				}
				if (plc.GetStatus((PlcStatusshortingM.StatusType)(32 + nTrayIndex + nIndex * 4)))
				{
					e.Value = Resource.Have + Resource.Tray;
					style = _styleNormal;
				}
				else
				{
					e.Value = Resource.NoTray;
					style = _styleWarning;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// IsAuto is a device-wide bit, so every fixture of a device shows the same mode. The
		/// default offline style covers a null plc.
		/// </summary>
		private void OnShortingMAuto(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null)
			{
				if (plc.GetStatus(PlcStatusshortingM.StatusType.IsAuto))
				{
					e.Value = Resource.Automatic;
					style = _styleNormal;
				}
				else
				{
					e.Value = Resource.Manual;
					style = _styleWarning;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// The safe door bit is device-wide. A clear bit shows Open as a warning.
		/// </summary>
		private void OnShortingMSafeDoor(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null)
			{
				if (plc.GetStatus(PlcStatusshortingM.StatusType.SafeDoorStatus))
				{
					e.Value = Resource.close;
					style = _styleNormal;
				}
				else
				{
					e.Value = Resource.Open;
					style = _styleWarning;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Reads per-fixture bit 44 + position. A set bit is shown as a fire alarm in the warning
		/// style.
		/// </summary>
		private void OnShortingMFireAlarm(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null)
			{
				int nIndex = FixIndexInDev(fix);
				if (nIndex >= 3)
				{
					return;
				}
				if (plc.GetStatus((PlcStatusshortingM.StatusType)(44 + nIndex)))
				{
					e.Value = Resource.HaveFireAlarm;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.NoFireAlarm;
					style = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Smog is one device-wide bit, unlike smoke, which has one bit per fixture.
		/// </summary>
		private void OnShortingMSmog(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null)
			{
				if (plc.GetStatus(PlcStatusshortingM.StatusType.Smog))
				{
					e.Value = Resource.HaveAlarm;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.NoAlarm;
					style = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Reads per-fixture bit 5 + position.
		/// </summary>
		private void OnShortingMSmoke(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null)
			{
				int nIndex = FixIndexInDev(fix);
				if (nIndex >= 3)
				{
					return;
				}
				if (plc.GetStatus((PlcStatusshortingM.StatusType)(5 + nIndex)))
				{
					e.Value = Resource.HaveAlarm;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.NoAlarm;
					style = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Reads the shared ListFireAlarmCylinderPressure list, not the PLC, so every row shows the
		/// same values. An empty list shows Resource.Air as a warning.
		/// </summary>
		private void OnShortingCylinderValue(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			string strValues = "";
			if (_autoLine.ListFireAlarmCylinderPressure.Count == 0)
			{
				e.Value = Resource.Air;
				style = _styleWarning;
			}
			else
			{
				bool bInRange = true;
				int nCount = 0;
				// Joins the values with commas. Both bounds are exclusive: with lower 10 and upper
				// 50, values 20 and 50 give "20,50" and a warning, because 50 is not below the
				// upper bound.
				foreach (int item in _autoLine.ListFireAlarmCylinderPressure)
				{
					if (nCount != 0)
					{
						strValues += ",";
					}
					nCount++;
					if (_autoLine.Config.CylinderAbnormalityUpper <= item)
					{
						bInRange = false;
					}
					if (_autoLine.Config.CylinderAbnormalityLower >= item)
					{
						bInRange = false;
					}
					strValues += item.ToString();
				}
				if (bInRange)
				{
					e.Value = strValues;
					style = _styleNormal;
				}
				else
				{
					e.Value = strValues;
					style = _styleWarning;
					string s = string.Format("气瓶值:{0},不在设定的范围[{1},{2}]内", strValues, _autoLine.Config.CylinderAbnormalityLower, _autoLine.Config.CylinderAbnormalityUpper);
					// Builds a message from the joined values and both bounds and passes it on.
					// This happens on every value request while any value is out of range.
					CylinderAbnormalDisplayWndShow(s);
				}
			}
			// The cell also shows the offline style when FireAlarmIsUseHeartBeat is off, even if
			// the values are in range.
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)) || !_autoLine.Config.FireAlarmIsUseHeartBeat)
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Reads per-fixture bit 8 + position. A set bit shows an alarm in the warning style.
		/// </summary>
		private void OnShortingMCOAlarm(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null)
			{
				int nIndex = FixIndexInDev(fix);
				if (nIndex >= 3)
				{
					return;
				}
				if (plc.GetStatus((PlcStatusshortingM.StatusType)(8 + nIndex)))
				{
					e.Value = Resource.HaveAlarm;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.NoAlarm;
					style = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// CoolingFanStatus is device-wide. A set bit means Abnormal, shown as a warning.
		/// </summary>
		private void OnShortingFanState(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null)
			{
				if (plc.GetStatus(PlcStatusshortingM.StatusType.CoolingFanStatus))
				{
					e.Value = Resource.Abnormal;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.Normal;
					style = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Uses the device-wide CoolingFanStatus bit. A set bit shows Abnormal as a warning, and a
		/// null plc keeps the offline style.
		/// </summary>
		private void OnShortingNeedleBedFireAlarm(PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null)
			{
				if (plc.GetStatus(PlcStatusshortingM.StatusType.CoolingFanStatus))
				{
					e.Value = Resource.Abnormal;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.Normal;
					style = _styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}
	}
}
