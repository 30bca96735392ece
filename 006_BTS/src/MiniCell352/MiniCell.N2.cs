/*
 * Fills the fixture grid's cells with text and colour when the line runs with one device serving
 * several fixtures, and sets whether a close-bed menu item is enabled. The grid's value-needed
 * callback turns a row into a global fixture index and finds the owning device and its 24-channel
 * PLC status. It then updates the fixture's cell status and dispatches on the column type to one
 * handler per column. Most handlers read a PLC bit offset by the fixture's position inside its
 * device and pick a value and style. Every handler that sets a style lets the offline style win
 * when the fixture is not online, and the fire-valve columns read a per-fixture byte buffer as
 * bits.
 */
using AutoLine;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.Device;
using static Common.MySql;
using Common.Resource;
using Interface.LeakRate;
using Newtonsoft.Json;
using Bramedor.BTS.Service;
using Proto;
using static Common.Step;
using System;
using System.Collections;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Curve;
using Tftp.Net;
using static AutoLine.FixtureStatus;
using static Common.Device.PlcStatus3Ch;
using static Interface.LeakRate.N2Define;
using PlcStatus = Common.PlcStatus;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
	{
		#region 主界面数据显示刷新

		/// <summary>
		/// Virtual-mode callback for one cell. It resolves the fixture, the device and the PLC
		/// status once, so every column handler below works from the same fixture and status
		/// objects.
		/// </summary>
		void dataGridViewFixtureView_N2ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
		{
			// When OneZwjSomeFix is off, this callback adds nothing and leaves e.Value unset.
			if (!_autoLine.Config.OneZwjSomeFix)
			{
				return;
			}

			// Rows are counted from the first device shown, so fixtures of earlier devices are
			// subtracted. With TotalFixCount 24, StartDevID 2 and FixCountEachDev 4, rows above 20
			// return here. Row 20 still passes and maps to index 24, which the Count check below
			// stops when ListFixStatus holds 24 entries.
			if (e.RowIndex > _autoLine.Config.TotalFixCount - ((_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev))
			{
				return;
			}

			// Converts the grid row to a zero-based global fixture index, e.g. row 3 with
			// StartDevID 2 and 4 fixtures per device gives 3 + 4 = 7.
			int nFixIndex = e.RowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
			if (nFixIndex >= ListFixStatus.Count)
			{
				return;
			}

			FixtureStatus fix = ListFixStatus[nFixIndex];
			Common.Device plc = null;
			Common.Device.PlcStatus24Ch plcStatus = null;
			ushort uDevID;
			// Device IDs are one-based blocks of FixCountEachDev fixtures, so index 7 with 4 per
			// device gives 7 / 4 + 1 = 2.
			uDevID = (ushort)((nFixIndex / _autoLine.Config.FixCountEachDev) + 1);
			// With no connected client, plc and plcStatus stay null, and the PLC-based handlers
			// then leave the value unset.
			if (Client != null && Client.Connected)
			{
				plc = Client.LookForDev(DeviceType, uDevID);
			}
			if (plc != null)
			{
				plcStatus = plc.PlcStatusN2;
			}
			// Runs for every column, before the switch, whether or not a device was found.
			_autoLine.SetCellStatus(fix, plc);

			switch (col.ColType)
			{
				case PlcStatus.type.DevID:
					OnN2DevID(uDevID, e);
					break;
				case PlcStatus.type.FloorID:
					OnN2FloorID(nFixIndex, e);
					break;
				case PlcStatus.type.ConnectStatus:
					OnConnectStatus(cell, e);
					break;
				case PlcStatus.type.LineMode:
					OnLineMode(cell, fix, e);
					break;
				case PlcStatus.type.LineState:
					OnLineStatus(cell, fix, e);
					break;
				case PlcStatus.type.FloorState:
					OnN2FloorStatus(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.TrayInState:
					OnN2TrayIn(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.TrayLocation:
					OnN2TrayLoc(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.TrayBarcode:
					OnN2TrayCode(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.SmokeAlarm:
					OnN2Smoke(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.TrayUpLocation:
					OnN2TrayUp(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.PressState:
					OnN2PressSvState(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.PressLocation:
					OnN2PressLoc(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.ControlType:
					OnN2CtrlType(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.SlightAlarm:
					OnN2Slight(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.LowVacuum:
					OnN2LowVacuum(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.HighVacuum:
					OnN2HighVacuum(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.AirPress:
					OnN2AirPress(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.SafeDoor:
					OnN2SafeDoor(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.FireTemp:
					OnN2FireTemp(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.OtherFireAlarm:
					OnN2OtherFireAlarm(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.BedErrAlarm:
					OnN2BedErrAlarm(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.CookDoor:
					OnN2CookDoor(plcStatus, cell, fix, e);
					break;
				case PlcStatus.type.TrayReqState:
					OnN2TrayReq(plcStatus, cell, fix, e);
					break;
				// These four cases take their data from the fixture and _autoLine, not from
				// plcStatus.
				case PlcStatus.type.LibState:
					{
						OnLibraryState(cell, fix, e);
						break;
					}
				case PlcStatus.type.N2ShortCylinder:
					{
						OnShortingCylinderValue(cell, fix, e);
						break;
					}
				// Each fire-valve column passes a Firevalve member, which selects a bit in the
				// fixture's valve buffer. SafeDoorClose maps to Inlet and SafeDoorOpen maps to
				// Outlet.
				case PlcStatus.type.N2FireValve_Exhaust:
					{
						OnL52ValveValue(cell, fix, Firevalve.Exhaust, e);
						break;
					}
				case PlcStatus.type.N2FireValve_SafeDoorClose:
					{
						OnL52ValveValue(cell, fix, Firevalve.Inlet, e);
						break;
					}
				case PlcStatus.type.N2FireValve_SafeDoorOpen:
					{
						OnL52ValveValue(cell, fix, Firevalve.Outlet, e);
						break;
					}
				case PlcStatus.type.N2FireValve_Odor:

					OnL52ValveValue(cell, fix, Firevalve.Odor, e);

					break;

				// Any other column type is left for other code; here e.Value is not set.
				default:
					break;
			}

		}

		/// <summary>
		/// Shows the AB-side device name when _autoLine can map the numeric ID to one. Otherwise it
		/// shows the number itself, which is also used when _autoLine is null.
		/// </summary>
		private void OnN2DevID(ushort sDevID, DataGridViewCellValueEventArgs e)
		{
			string sValue = string.Empty;
			//AB面
			string sDevName = string.Empty;
			if (_autoLine != null)
			{
				if (_autoLine.GetResource_AB_DevIdToDevID(sDevID, ref sDevName))
				{
					sValue += sDevName;
				}
				else
				{
					sValue += sDevID;
				}
			}
			else
			{
				sValue += sDevID;
			}
			e.Value = sValue;
		}

		private void OnN2FloorID(int nFixIndex, DataGridViewCellValueEventArgs e)
		{
			string sValue = string.Empty;
			//局部层号
			int nFloorId = (nFixIndex % _autoLine.Config.FixCountEachDev) + 1;
			sValue = nFloorId.ToString();

			string sDevName = "";
			int nFloorID = 0;
			int nFixID = 0;
			// The lookup takes a one-based fixture number. On success the station name is
			// appended, giving text such as "4(name)", and on failure only the floor number is
			// shown.
			if (_autoLine.GetDevStationToFixID(nFixIndex + 1, ref sDevName, ref nFloorID, ref nFixID))
			{
				sValue += string.Format("({0})", sDevName);
			}
			e.Value = sValue;
		}

		/// <summary>
		/// Takes the floor state from DicFloorStatus by FixtureID. A missing entry shows
		/// Resource.undefine with the warning style and does not read plc.
		/// </summary>
		private void OnN2FloorStatus(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleNormal;
			if (!_autoLine.DicFloorStatus.ContainsKey(fix.FixtureID))
			{
				e.Value = Resource.undefine;
				style = _styleWarning;
			}
			else
			{
				N2Define.FloorState cellState = _autoLine.DicFloorStatus[fix.FixtureID];

				string sValue = N2Define.Text(cellState);
				// During the leak, pre-N2, step-pressure-write and bed-open-vacuum stages, the
				// fixture's progress text is added in brackets after the state.
				if (fix.Progres == FixtureStatus.Progress.LeakState
					|| fix.Progres == FixtureStatus.Progress.PreCV_N2_State
					|| fix.Progres == FixtureStatus.Progress.WriteStepPressureBeforeTest
					|| fix.Progres == FixtureStatus.Progress.WriteStepPressureBeforeTest1
					|| fix.Progres == FixtureStatus.Progress.BedOpenVacuum
					|| fix.Progres == FixtureStatus.Progress.BedOpenVacuum2)
				{
					sValue += "(" + FixtureStatus.Text(fix.Progres) + ")";
				}
				e.Value = sValue;
				// The warning test uses enum ranges (ErrFinished..BadLeak1L and
				// Waiting..Printing_OK), so adding or reordering FloorState members changes which
				// states are shown as warnings.
				if (cellState == N2Define.FloorState.FloorWorking1 || (cellState >= N2Define.FloorState.ErrFinished && cellState <= N2Define.FloorState.BadLeak1L) || (cellState >= N2Define.FloorState.Waiting && cellState <= N2Define.FloorState.Printing_OK))
				{
					style = _styleWarning;
				}
				else
				{
					style = _styleNormal;
				}
			}
			// The online check comes last, so an offline fixture always shows the offline style
			// whatever the state.
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Tray presence per fixture. Style starts as offline, so without PLC data the cell is
		/// styled offline and its value is left unset.
		/// </summary>
		private void OnN2TrayIn(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				// Position of the fixture inside its device, e.g. FixtureID 7 with 4 per device
				// gives (7 - 1) % 4 = 2, which selects in_1 + 2.
				int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				// Only positions 0 to 3 are read; a higher position returns before e.Value and
				// cell.Style are set. The same guard repeats in the per-fixture handlers below.
				if (nIndex >= 4)
				{
					return;
				}
				// Adding the position to in_1 assumes the status members for the four fixtures are
				// consecutive enum values. The same applies to the other "...1 + nIndex" reads.
				if (plc.GetStatus(PlcStatus24Ch.StatusType.in_1 + nIndex))
				{
					e.Value = Resource.Have + Resource.Tray;
					style = this._styleNormal;
				}
				else
				{
					e.Value = Resource.NoTray;
					style = this._styleWarning;
				}
			}

			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		private void OnN2TrayLoc(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (nIndex >= 4)
				{
					return;
				}
				if (plc.GetStatus(PlcStatus24Ch.StatusType.location_input1 + nIndex))
				{
					e.Value = Resource.ArrLocation;
					style = this._styleNormal;
				}
				else
				{
					e.Value = Resource.NoArrLocation;
					style = this._styleWarning;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Needs no PLC data: an empty or null TrayCode shows "--", and both cases use the normal
		/// style unless the fixture is offline.
		/// </summary>
		private void OnN2TrayCode(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			string code = fix.TrayCode;
			if (string.IsNullOrEmpty(code))
			{
				e.Value = "--";
				style = this._styleNormal;
			}
			else
			{
				e.Value = code;
				style = this._styleNormal;
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		private void OnN2Smoke(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (nIndex >= 4)
				{
					return;
				}
				// Here a set bit means a smoke alarm, so set maps to warning, the reverse of the
				// tray and position columns.
				if (plc.GetStatus(PlcStatus24Ch.StatusType.smoke_leak1 + nIndex))
				{
					e.Value = Resource.HaveAlarm;
					style = this._styleWarning;
				}
				else
				{
					e.Value = Resource.NoAlarm;
					style = this._styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		private void OnN2TrayUp(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (nIndex >= 4)
				{
					return;
				}
				if (plc.GetStatus(PlcStatus24Ch.StatusType.in_up_location1 + nIndex))
				{
					e.Value = Resource.ArrLocation;
					style = this._styleNormal;
				}
				else
				{
					e.Value = Resource.NoArrLocation;
					style = this._styleWarning;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		private void OnN2PressSvState(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (nIndex >= 4)
				{
					return;
				}
				if (plc.GetStatus(PlcStatus24Ch.StatusType.press_sv_status1 + nIndex))
				{
					e.Value = Resource.Open;
					style = this._styleNormal;
				}
				else
				{
					e.Value = Resource.close;
					style = this._styleWarning;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Uses two sensor bits. Closed is shown only when press_location is set and the stretched
		/// bit is clear, and stretched only for the reverse. Both set or both clear are shown as
		/// running, with the warning style.
		/// </summary>
		private void OnN2PressLoc(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (nIndex >= 4)
				{
					return;
				}
				if (plc.GetStatus(PlcStatus24Ch.StatusType.press_location1 + nIndex) && !plc.GetStatus(PlcStatus24Ch.StatusType.press_stretching_location1 + nIndex))
				{
					e.Value = Resource.Closure;
					style = this._styleNormal;
				}
				else if (!plc.GetStatus(PlcStatus24Ch.StatusType.press_location1 + nIndex) && plc.GetStatus(PlcStatus24Ch.StatusType.press_stretching_location1 + nIndex))
				{
					e.Value = Resource.Stretch;
					style = this._styleWarning;
				}
				else
				{
					e.Value = Resource._Running;
					style = this._styleWarning;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Unlike most handlers, the style starts as normal, so a fixture with no PLC data is
		/// styled normal unless it is offline.
		/// </summary>
		private void OnN2CtrlType(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleNormal;
			if (plc != null)
			{
				int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (nIndex >= 4)
				{
					return;
				}
				// Control type text comes from the PLC object for this position, with no bit test.
				e.Value = plc.GetCtrlType(nIndex);
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		private void OnN2Slight(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (nIndex >= 4)
				{
					return;
				}
				if (plc.GetStatus(PlcStatus24Ch.StatusType.LightTouchValve1 + nIndex))
				{
					e.Value = Resource.Open;
					style = this._styleNormal;
				}
				else
				{
					e.Value = Resource.close;
					style = this._styleWarning;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		private void OnN2LowVacuum(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (nIndex >= 4)
				{
					return;
				}
				if (plc.GetStatus(PlcStatus24Ch.StatusType.low_valve1 + nIndex))
				{
					e.Value = Resource.Open;
					style = this._styleNormal;
				}
				else
				{
					e.Value = Resource.close;
					style = this._styleWarning;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		private void OnN2HighVacuum(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (nIndex >= 4)
				{
					return;
				}
				if (plc.GetStatus(PlcStatus24Ch.StatusType.high_valve1 + nIndex))
				{
					e.Value = Resource.Open;
					style = this._styleNormal;
				}
				else
				{
					e.Value = Resource.close;
					style = this._styleWarning;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		private void OnN2AirPress(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleNormal;
			if (plc != null)
			{
				int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (nIndex >= 4)
				{
					return;
				}
				// 原始数值是KPa为单位. 
				e.Value = SystemUnit.ToDisplayValueStr(plc.Press[nIndex], Unit.UnitIndex.uiKpa)
					+ Unit.GetUnit(Unit.UnitIndex.uiKpa);
			}

			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		private void OnN2SafeDoor(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (nIndex >= 4)
				{
					return;
				}
				// The bit reports the door as closed, so a set bit shows closed with the normal
				// style and a clear bit shows open with the warning style.
				if (plc.GetStatus(PlcStatus24Ch.StatusType.safe_door_close1 + nIndex))
				{
					e.Value = Resource.close;
					style = this._styleNormal;
				}
				else
				{
					e.Value = Resource.Open;
					style = this._styleWarning;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		private void OnN2FireTemp(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleNormal;
			if (plc != null)
			{
				int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
				if (nIndex >= 4)
				{
					return;
				}
				// 原始查询到的值是分列式的高低位字节.
				short nValue = (short)plc.FireTemp[nIndex];
				// 原始数值是℃为单位. 
				e.Value = SystemUnit.ToDisplayValueStr(nValue, Unit.UnitIndex.uiDegreeCelsius)
					+ Unit.GetUnit(Unit.UnitIndex.uiDegreeCelsius);
			}

			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Reads one device-wide bit with no fixture offset, so every fixture of the same device
		/// shows the same alarm state.
		/// </summary>
		private void OnN2OtherFireAlarm(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				if (plc.GetStatus(PlcStatus24Ch.StatusType.OtherFireAlarmHardware))
				{
					e.Value = Resource.HaveAlarm;
					style = this._styleWarning;
				}
				else
				{
					e.Value = Resource.NoAlarm;
					style = this._styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		private void OnN2BedErrAlarm(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				// Also a device-wide bit: the compress-timeout alarm is shown for every fixture of
				// the device.
				if (plc.GetStatus(PlcStatus24Ch.StatusType.CompressTimeoutAlarm))
				{
					e.Value = Resource.HaveAlarm;
					style = this._styleWarning;
				}
				else
				{
					e.Value = Resource.NoAlarm;
					style = this._styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}


		private void OnN2CookDoor(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			if (plc != null)
			{
				// A set bit means the door is open, which is shown as a warning.
				if (plc.GetStatus(PlcStatus24Ch.StatusType.CookDoor))
				{
					e.Value = Resource.Open;
					style = this._styleWarning;
				}
				else
				{
					e.Value = Resource.close;
					style = this._styleNormal;
				}
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Shows the get/put answer only when both dictionaries hold the fixture and the request is
		/// Get or Put. Otherwise it shows no request and clears the tooltip.
		/// </summary>
		private void OnN2TrayReq(Common.Device.PlcStatus24Ch plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleNormal;
			if (!_autoLine.DicGetPutReq.ContainsKey(fix.FixtureID) || !_autoLine.DicGetPutStatus.ContainsKey(fix.FixtureID))
			{
				e.Value = Resource.NoRequest;
				cell.ToolTipText = "";
			}
			else if (_autoLine.DicGetPutReq[fix.FixtureID] == GetPutReq.Get || _autoLine.DicGetPutReq[fix.FixtureID] == GetPutReq.Put)
			{
				e.Value = N2Define.Text(_autoLine.DicGetPutStatus[fix.FixtureID]);

				// Only the two timeout answers turn the cell to warning; other answers keep the
				// normal style.
				if (_autoLine.DicGetPutStatus[fix.FixtureID] == GetPutAnswer.OccupiedTimeout || _autoLine.DicGetPutStatus[fix.FixtureID] == GetPutAnswer.EmptyTimeout)
				{
					style = this._styleWarning;
				}
				cell.ToolTipText = fix.GetPutTip;
			}
			else
			{
				e.Value = Resource.NoRequest;
				cell.ToolTipText = "";
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Reads one valve bit for the fixture from ListFireValveStatus, which is indexed by
		/// FixtureID - 1. It returns false when the list is null or too short, the entry is null,
		/// or the buffer is empty.
		/// </summary>
		private bool GetFireValveType(FixtureStatus fix, Firevalve fvType, out bool btype)
		{
			btype = false;

			if (this._autoLine.ListFireValveStatus == null)
				return false;
			if (this._autoLine.ListFireValveStatus.Count < fix.FixtureID)
				return false;

			byte[] uBuf = this._autoLine.ListFireValveStatus[fix.FixtureID - 1];
			if (uBuf == null)
				return false;

			// BitArray numbers bits from the lowest bit of the first byte, so (int)fvType 1 reads
			// bit 1 of uBuf[0]. With uBuf {0x02} that bit is set and btype becomes false.
			System.Collections.BitArray bArr = new System.Collections.BitArray(uBuf);
			// A single byte already gives 8 bits, so this returns false only for an empty buffer.
			if (bArr.Length < 4)
				return false;

			// btype is true when the bit is clear, which the caller shows as closed or normal.
			btype = !bArr[(int)fvType];
			return true;
		}
		/// <summary>
		/// Fire-valve column. A clear bit shows closed for Inlet and normal for the other valves,
		/// with the normal style. A set bit shows open for Inlet, Resource.Alarm2 for Odor and
		/// Resource.Mal for the rest, all with the warning style.
		/// </summary>
		private void OnL52ValveValue(DataGridViewCell cell, FixtureStatus fix, Firevalve fvTyp, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = this._styleOffline;
			bool btyp;

			// A failed read shows "--" with the warning style unless the fixture is offline.
			if (!GetFireValveType(fix, fvTyp, out btyp))
			{
				e.Value = "--";
				style = this._styleWarning;
			}
			else if (btyp)
			{
				if (fvTyp == Firevalve.Inlet)
				{
					e.Value = Resource.close;
				}
				else
					e.Value = Resource.Normal;
				style = this._styleNormal;
			}
			else
			{
				if (fvTyp == Firevalve.Inlet)
				{
					e.Value = Resource.Open;
				}
				else if (fvTyp == Firevalve.Odor)
				{
					e.Value = Resource.Alarm2;
				}
				else
					e.Value = Resource.Mal;

				style = this._styleWarning;
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}

			cell.Style = style;
		}
		
		#endregion

		#region MES

		#region N2无错误代码

		#region N2使能开关

		// 关处于无托盘状态或没有合位
		private void SetN2CloseBedEnable(ToolStripMenuItem menuItem, Common.Device.PlcStatus24Ch plc, int nFixIndexInDev)
		{
			// plc must not be null here, since it is dereferenced at once, and nFixIndexInDev is
			// the fixture's position inside its device. The tray-presence check runs first, so
			// with no tray its tooltip is shown even if the position bit is also clear.
			if (!plc.GetStatus(PlcStatus24Ch.StatusType.in_1 + nFixIndexInDev))
			{
				menuItem.Enabled = false;
				menuItem.ToolTipText = Resource.TrayNoPress;
				return;
			}
			if (!plc.GetStatus(PlcStatus24Ch.StatusType.location_input1 + nFixIndexInDev))
			{
				menuItem.Enabled = false;
				menuItem.ToolTipText = Resource.Tray + Resource.NoArrLocation;
				return;
			}
			// The item is enabled only after both the tray and position bits are set, and the
			// tooltip is cleared.
			menuItem.Enabled = true;
			menuItem.ToolTipText = "";
		}

		#endregion

		#endregion
		#endregion
	}
}
