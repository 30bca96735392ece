/*
 * Fills DataGridView cells on request from DataGridViewCellValueEventArgs for three views: the
 * per-flag status of cooling fixtures read from a PlcM2AU, floor and bottom temperatures read from
 * channel data, and a per-device fixture grid read from a PlcMiniCell. The entry handlers turn the
 * row and column into a fixture, device or channel index. They look up the PLC, device or channel
 * through _autoLine and Client, then pass the work to small helpers that set e.Value and
 * cell.Style. The helpers share the _styleOffline, _styleNormal and _styleWarning styles and the
 * layout counts in _autoLine.Config. The temperature-detection helper also keeps a per-fixture
 * DicOutPut latch so that a zero-temperature error is logged once rather than on every repaint.
 */
using AutoLine;
using FixtureConfig = AutoLine.FixtureConfig;
using Common;
using static Common.AutoLinePlusConfig;
using static Common.Device;
using static Common.Log;
using Common.Resource;
using Bramedor;
using Network;
using Proto;
using Regedit;
using static Common.Step;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using PlcStatus = Common.PlcStatus;

namespace BTS.MiniCell352
{
	public partial class MiniCell : Form, ILogInfo
	{
		/// <summary>
		/// Shows the FIN_ALL flag of cooling fixture nCoolFixID, which is 1-based and indexes
		/// ListCoolStatus at nCoolFixID - 1. Like the other OnFTWCool* helpers, it sets the text
		/// only when a status entry exists. If the PLC is null or the list is too short, e.Value is
		/// left untouched and the cell stays offline-styled.
		/// </summary>
		private void OnFTWCoolFinish(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
			{
				if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.FIN_ALL))
				{
					e.Value = Resource.finish;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.Unfinished;
					style = _styleNormal;
				}
			}
			// The online check runs after the text is chosen, so an offline fixture can still show
			// its last status text but is always drawn in the offline style.
			if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Same pattern as OnFTWCoolFinish, driven by the TO_TUR flag: a set flag shows HaveSignal
		/// in the warning style.
		/// </summary>
		private void OnFTWCoolAllowMove(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
			{
				if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.TO_TUR))
				{
					e.Value = Resource.HaveSignal;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.NoSignal;
					style = _styleNormal;
				}
			}
			if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Driven by the ALAM_OKT flag: a set flag shows NoAlarm with _styleWarning, and a clear
		/// flag shows HaveAlarm with _styleNormal.
		/// </summary>
		private void OnFTWCoolSmog(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
			{
				if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.ALAM_OKT))
				{
					e.Value = Resource.NoAlarm;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.HaveAlarm;
					style = _styleNormal;
				}
			}
			if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Driven by the FRE_CLAM flag: a set flag shows Clamp, a clear flag shows FRelease.
		/// </summary>
		private void OnFTWCoolOpenOrClose(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
			{
				if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.FRE_CLAM))
				{
					e.Value = Resource.Clamp;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.FRelease;
					style = _styleNormal;
				}
			}
			if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Driven by the HAV_M flag: a set flag shows Materials, a clear flag shows NoMaterial.
		/// </summary>
		private void OnFTWCoolHaveMaterial(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
			{
				if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.HAV_M))
				{
					e.Value = Resource.Materials;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.NoMaterial;
					style = _styleNormal;
				}
			}
			if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Driven by the TMP_ACP flag: a set flag shows WithinScope, a clear flag shows
		/// OutsideScope.
		/// </summary>
		private void OnFTWCoolFixTemp(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
			{
				if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.TMP_ACP))
				{
					e.Value = Resource.WithinScope;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.OutsideScope;
					style = _styleNormal;
				}
			}
			if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Driven by the PRESS flag and shown as HaveSignal or NoSignal.
		/// </summary>
		private void OnFTWCoolPress(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
			{
				if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.PRESS))
				{
					e.Value = Resource.HaveSignal;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.NoSignal;
					style = _styleNormal;
				}
			}
			if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Shows the WACH flag as the literal text " 1" or " 0" rather than a resource string.
		/// </summary>
		private void OnFTWCoolPlcHeartBeat(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
			{
				if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.WACH))
				{
					e.Value = " 1";
					style = _styleWarning;
				}
				else
				{
					e.Value = " 0";
					style = _styleNormal;
				}
			}
			if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Driven by the EDC_M flag: a set flag shows ExistMal, a clear flag shows NoMal.
		/// </summary>
		private void OnFTWCoolChl5VErr(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
			{
				if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.EDC_M))
				{
					e.Value = Resource.ExistMal;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.NoMal;
					style = _styleNormal;
				}
			}
			if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Unlike most siblings, the style here is inverted: a set の_T flag shows Automatic in the
		/// normal style, and Manual gets the warning style.
		/// </summary>
		private void OnFTWCoolAuto(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
			{
				if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.の_T))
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
			if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// The style is also inverted: a set はま_T flag shows Shield in the normal style, and
		/// Unshielded is highlighted as a warning.
		/// </summary>
		private void OnFTWCoolShield(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
			{
				if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, PlcM2AU.type.はま_T))
				{
					e.Value = Resource.Shield;
					style = _styleNormal;
				}
				else
				{
					e.Value = Resource.Unshielded;
					style = _styleWarning;
				}
			}
			if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Shows the numeric PressSet value of the status entry, formatted by GetDisplayPressStr,
		/// instead of a flag.
		/// </summary>
		private void OnFTWCoolSetPress(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
			{
				double pressSet = plc.ListCoolStatus[nCoolFixID - 1].PressSet;
				e.Value = GetDisplayPressStr(pressSet);
				style = _styleNormal;
			}
			if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Shows the ComeFrom number of a cooling fixture. Non-positive IDs take a separate branch.
		/// </summary>
		private void OnFTWCoolSource(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			// Only a positive ID can index ListCoolStatus at nCoolFixID - 1, since an ID of 0
			// would give index -1.
			if (nCoolFixID > 0)
			{
				if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
				{
					int comeFrom = plc.ListCoolStatus[nCoolFixID - 1].ComeFrom;
					e.Value = comeFrom.ToString();
					style = _styleNormal;
				}
				if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
				{
					style = _styleOffline;
				}
			}
			else
			{
				// For an ID of 0 or less the cell shows "--". Online state is then judged by
				// _autoLine.IsFixOnLine on the grid row, not by the cooling PLC.
				if (plc != null)
				{
					e.Value = "--";
					style = _styleNormal;
				}
				if (!_autoLine.IsFixOnLine(e.RowIndex))
				{
					style = _styleOffline;
				}
			}
			cell.Style = style;
		}

		/// <summary>
		/// Shows the measured Press value rather than the set point.
		/// </summary>
		private void OnFTWCoolTestPress(PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
		{
			DataGridViewCellStyle style = _styleOffline;
			if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
			{
				double press = plc.ListCoolStatus[nCoolFixID - 1].Press;
				e.Value = GetDisplayPressStr(press);
				style = _styleNormal;
			}
			if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// Treats a cooling fixture as online only if all four checks pass: Client exists and is
		/// connected, the PLC is not null, plc.IsOnline() is true, and ListCoolStatus holds at
		/// least nCoolFixID entries. The first failing check decides the result.
		/// </summary>
		private bool IsFTWCoolFixOnLine(PlcM2AU plc, int nCoolFixID)
		{
			bool isOnline = true;
			if (Client == null || !Client.Connected)
			{
				isOnline = false;
			}
			if (isOnline)
			{
				if (plc == null)
				{
					isOnline = false;
				}
				else if (!plc.IsOnline())
				{
					isOnline = false;
				}
				else if (plc.ListCoolStatus.Count < nCoolFixID)
				{
					isOnline = false;
				}
			}
			return isOnline;
		}

		/// <summary>
		/// Fills the floor-temperature grid when _autoLine.Config.OneZwjSomeFix is true. Columns up
		/// to RealTotalFixCount are test fixtures, and the columns after them up to
		/// RealTotalFixCount + CoolFixCount are cooling fixtures.
		/// </summary>
		private void dataGridViewFloorTemp_FTWValueNeeded(DataGridViewCellValueEventArgs e)
		{
			if (!_autoLine.Config.OneZwjSomeFix)
			{
				return;
			}
			if (e.ColumnIndex == colFloorID.Index)
			{
				// The floor-number column shows the 1-based row number.
				e.Value = e.RowIndex + 1;
				return;
			}
			if (e.ColumnIndex > _autoLine.Config.RealTotalFixCount + _autoLine.Config.CoolFixCount)
			{
				return;
			}
			if (Client == null || !Client.Connected)
			{
				return;
			}
			int fixColumn = e.ColumnIndex;
			// Cooling columns map to a 1-based cooling fixture index. For example, with
			// RealTotalFixCount = 8, column 10 gives index 2, which is passed to GetCoolTempFTW
			// together with the row.
			if (fixColumn > _autoLine.Config.RealTotalFixCount)
			{
				int index = fixColumn - _autoLine.Config.RealTotalFixCount;
				PlcM2AU plcM2AU = (PlcM2AU)_autoLine.LookForPlc(PlcType.PLC_COOL);
				if (IsFTWCoolFixOnLine(plcM2AU, index))
				{
					int coolTempFTW = _autoLine.GetCoolTempFTW(plcM2AU, e.RowIndex, index);
					string strCoolTemp = _sysConfig.SysUnit.ToDisplayTempStr(coolTempFTW.ToString(), false);
					e.Value = $"{strCoolTemp}";
				}
				return;
			}
			// Column numbers are 1-based for fixtures here. With FixCountEachDev = 4, column 6
			// gives config index 5 and devId 5 / 4 + 1 = 2.
			List<FixtureConfig> chlConfig = _autoLine.Config.GetChlConfig(fixColumn - 1);
			ushort devId = (ushort)((fixColumn - 1) / _autoLine.Config.FixCountEachDev + 1);
			int floorIndex = e.RowIndex;
			// The row equal to FloorCountEachFix is the extra bottom row. It reuses the last
			// floor's channel configuration and reads a different part of CCap below.
			if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
			{
				floorIndex = e.RowIndex - 1;
			}
			// Skips rows without a matching channel configuration, so a row can never index past
			// chlConfig.
			if (floorIndex < 0 || floorIndex >= chlConfig.Count)
			{
				return;
			}
			Channel channel = _autoLine.Client.LookForChl(DeviceType, devId, chlConfig[floorIndex].UnitID, chlConfig[floorIndex].ChlID);
			if (channel == null || !channel.IsOnline)
			{
				return;
			}
			// Both temperatures come from the first auxiliary channel's CCap. Only the low 16 bits
			// are read for a floor row.
			if (channel.ListAuxChl.Count > 0)
			{
				if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
				{
					// Bits 32 to 47 are taken and cast to short, so the value is signed. For
					// example, 0xFFF6 in that field becomes -10 before unit conversion.
					double bottomTemp = (short)((channel.ListAuxChl[0].CCap >> 32) & 0xFFFF);
					string strBottomTemp = _sysConfig.SysUnit.ToDisplayTempStr(bottomTemp.ToString(), false);
					e.Value = $"{strBottomTemp}";
				}
				else
				{
					// Same sign handling on the low 16 bits: 0x00FA gives 250.
					double floorTemp = (short)(channel.ListAuxChl[0].CCap & 0xFFFF);
					string strFloorTemp = _sysConfig.SysUnit.ToDisplayTempStr(floorTemp.ToString(), false);
					e.Value = $"{strFloorTemp}";
				}
			}
		}

		/// <summary>
		/// Fills the per-device fixture grid when OneZwjSomeFix is false. Each row is one device,
		/// and rows at or beyond TotalDevCount are left empty.
		/// </summary>
		private void dataGridViewFixtureView_PRIRALOR256ChValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
		{
			if (_autoLine.Config.OneZwjSomeFix)
			{
				return;
			}
			if (e.RowIndex >= _autoLine.Config.TotalDevCount)
			{
				return;
			}
			int fixIndex = RowIndexToFixIndex(e.RowIndex);
			FixtureStatus fixtureStatus = ListFixStatus[fixIndex];
			// The device's position inside its fixture. With DevCountEachFixture = 4, row 6 gives
			// 2, which the helpers use to pick a per-device PLC flag.
			int devIndexInFix = e.RowIndex % _autoLine.Config.DevCountEachFixture;
			int tempDectionIndex = 0;
			// Converts a temperature column into a 1-based probe number: FVAL_IOS24_TEMPERATURE
			// gives 1, FVAL_IOS25_TEMPERATURE gives 2, and so on. This relies on the enum values
			// being consecutive.
			if (col.ColType >= PlcStatus.type.FVAL_IOS24_TEMPERATURE)
			{
				tempDectionIndex = (int)(col.ColType - PlcStatus.type.FVAL_IOS24_TEMPERATURE) + 1;
			}
			PlcMiniCell plcStatus = null;
			Device device = null;
			if (Client != null && Client.Connected)
			{
				// The PLC status is taken from the fixture's first device ID. Every row of one
				// fixture therefore reads the same PlcMiniCell, and the row is told apart by
				// devIndexInFix or the row-to-PLC index.
				device = Client.LookForDev(DeviceType, (byte)fixtureStatus.ListDevID[0]);
			}
			if (device != null)
			{
				plcStatus = device.PlcMiniCellStatus;
			}
			switch (col.ColType)
			{
			case PlcStatus.type.FVAL_DEVID:
				OnPriralorDcr256chDevID(e);
				break;
			case PlcStatus.type.FVAL_FIXID:
				OnPriralorDcr256chFixID(fixtureStatus, e);
				break;
			case PlcStatus.type.FVAL_ONLINE_STATUS:
				OnMiniCellFixOnlineCellValueNeed(cell, e);
				break;
			case PlcStatus.type.FVAL_BREAK_THRED_STATUS:
				OnLineMode(cell, fixtureStatus, e);
				break;
			case PlcStatus.type.FVAL_CANDIDATE_STATUS:
				OnLineStatus(cell, fixtureStatus, e);
				break;
			case PlcStatus.type.FVAL_ASI_IC:
				OnMiniCellFixIcOrAg(plcStatus, cell, e);
				break;
			case PlcStatus.type.FVAL_SWITCH_INPLACE:
				OnMiniCellFixOpenOrClose(plcStatus, cell, e);
				break;
			case PlcStatus.type.FVAL_FIXTURE_SCARINESSE:
				OnMiniCellFixHaveMaterial(plcStatus, cell, e);
				break;
			case PlcStatus.type.FVAL_AU1_FIXFORM_READY:
				OnMiniCellFixReq(plcStatus, cell, e);
				break;
			case PlcStatus.type.FVAL_AU2_FIXFORM_ALLOWMOVE:
				OnPriralorDcr256chFixFormStatus(plcStatus, cell, e, devIndexInFix);
				break;
			case PlcStatus.type.FVAL_AU3_FIXFORM_HASFIN:
				OnMiniCellFixMove1(plcStatus, cell, e);
				break;
			case PlcStatus.type.FVAL_SEND2PLC_FIXDATA:
				OnPriralorDcr256chFixMove2(plcStatus, cell, e, devIndexInFix);
				break;
			case PlcStatus.type.FVAL_MANUAL_AUTO_MODE:
				OnMiniCellFixAuto(plcStatus, cell, e);
				break;
			case PlcStatus.type.FVAL_GATING_ELECTRICITY:
				OnMiniCellFixShield(plcStatus, cell, e);
				break;
			case PlcStatus.type.FVAL_FIXTMP_CTRLFIN:
				OnMiniCellFixTemp(plcStatus, cell, e);
				break;
			case PlcStatus.type.FVAL_OPEN_JAW_VOLTAGE:
				OnPriralorDcr256chFixPress(plcStatus, cell, e, devIndexInFix);
				break;
			case PlcStatus.type.FVAL_FIXCTRL_AU4_OUT:
				OnPriralorDcr256chFixFinish(plcStatus, cell, e, devIndexInFix);
				break;
			case PlcStatus.type.FVAL_IOS24_TEMPERATURE:
				OnPriralorDcr256chTempDetection(cell, e, fixtureStatus, tempDectionIndex);
				break;
			case PlcStatus.type.FVAL_IOS25_TEMPERATURE:
				OnPriralorDcr256chTempDetection(cell, e, fixtureStatus, tempDectionIndex);
				break;
			case PlcStatus.type.FVAL_IOS26_TEMPERATURE:
				OnPriralorDcr256chTempDetection(cell, e, fixtureStatus, tempDectionIndex);
				break;
			case PlcStatus.type.FVAL_IOS27_TEMPERATURE:
				OnPriralorDcr256chTempDetection(cell, e, fixtureStatus, tempDectionIndex);
				break;
			case PlcStatus.type.FVAL_IOS28_TEMPERATURE:
				OnPriralorDcr256chTempDetection(cell, e, fixtureStatus, tempDectionIndex);
				break;
			case PlcStatus.type.FVAL_IOS29_TEMPERATURE:
				OnPriralorDcr256chTempDetection(cell, e, fixtureStatus, tempDectionIndex);
				break;
			case PlcStatus.type.FVAL_IOS30_TEMPERATURE:
				OnPriralorDcr256chTempDetection(cell, e, fixtureStatus, tempDectionIndex);
				break;
			case PlcStatus.type.FVAL_IOS31_TEMPERATURE:
				OnPriralorDcr256chTempDetection(cell, e, fixtureStatus, tempDectionIndex);
				break;
			case PlcStatus.type.FVAL_IOS32_TEMPERATURE:
				OnPriralorDcr256chTempDetection(cell, e, fixtureStatus, tempDectionIndex);
				break;
			}
		}

		private void OnPriralorDcr256chDevID(DataGridViewCellValueEventArgs e)
		{
			e.Value = e.RowIndex + 1;
		}

		private void OnPriralorDcr256chFixID(FixtureStatus fix, DataGridViewCellValueEventArgs e)
		{
			e.Value = fix.FixtureID;
		}

		/// <summary>
		/// Picks the PlcMiniCell flag from the device position. Positions 0 to 2 map to raw values
		/// 7 to 9, and position 3 maps to MINICELL_TES4_FIX_AU2_OUT. Any larger position keeps
		/// value 0. A set flag shows Testing in the warning style.
		/// </summary>
		private void OnPriralorDcr256chFixFormStatus(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
		{
			DataGridViewCellStyle style = _styleOffline;
			_ = ListFixStatus[RowIndexToFixIndex(e.RowIndex)];
			PlcMiniCell.type status = (PlcMiniCell.type)0;
			if (index < 3)
			{
				status = (PlcMiniCell.type)(7 + index);
			}
			else if (3 == index)
			{
				status = PlcMiniCell.type.MINICELL_TES4_FIX_AU2_OUT;
			}
			if (plc != null)
			{
				if (plc.GetPlcStatus(status, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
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
		/// Same position mapping with base 4, so positions 0 to 2 give raw values 4 to 6 and
		/// position 3 gives MINICELL_TES4_NEED_AU1_IN. The flag is shown as HaveTransplan or
		/// NoTransplan.
		/// </summary>
		private void OnPriralorDcr256chFixMove2(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
		{
			DataGridViewCellStyle style = _styleOffline;
			PlcMiniCell.type status = (PlcMiniCell.type)0;
			if (index < 3)
			{
				status = (PlcMiniCell.type)(4 + index);
			}
			else if (3 == index)
			{
				status = PlcMiniCell.type.MINICELL_TES4_NEED_AU1_IN;
			}
			if (plc != null)
			{
				if (plc.GetPlcStatus(status, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
				{
					e.Value = Resource.HaveTransplan;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.NoTransplan;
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
		/// Base 14 gives raw values 14 to 16 for positions 0 to 2, and position 3 uses
		/// MINICELL_TES4_FIX_AU4_IN_STA. The flag is shown as Have or Nix.
		/// </summary>
		private void OnPriralorDcr256chFixPress(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
		{
			DataGridViewCellStyle style = _styleOffline;
			PlcMiniCell.type status = (PlcMiniCell.type)0;
			if (index < 3)
			{
				status = (PlcMiniCell.type)(14 + index);
			}
			else if (3 == index)
			{
				status = PlcMiniCell.type.MINICELL_TES4_FIX_AU4_IN_STA;
			}
			if (plc != null)
			{
				if (plc.GetPlcStatus(status, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
				{
					e.Value = Resource.Have;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.Nix;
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
		/// Base 17 gives raw values 17 to 19 for positions 0 to 2, and position 3 uses
		/// MINICELL_TES4_FIX_AU4_OUT. The flag is shown as finish or Unfinished.
		/// </summary>
		private void OnPriralorDcr256chFixFinish(PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
		{
			DataGridViewCellStyle style = _styleOffline;
			PlcMiniCell.type status = (PlcMiniCell.type)0;
			if (index < 3)
			{
				status = (PlcMiniCell.type)(17 + index);
			}
			else if (3 == index)
			{
				status = PlcMiniCell.type.MINICELL_TES4_FIX_AU4_OUT;
			}
			if (plc != null)
			{
				if (plc.GetPlcStatus(status, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
				{
					e.Value = Resource.finish;
					style = _styleWarning;
				}
				else
				{
					e.Value = Resource.Unfinished;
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
		/// Shows temperature probe nIndex for the row's fixture. It scans the fixture's devices in
		/// order and uses the first online channel (unit 1, channel nIndex), so one reading
		/// represents the whole fixture.
		/// </summary>
		private void OnPriralorDcr256chTempDetection(DataGridViewCell cell, DataGridViewCellValueEventArgs e, FixtureStatus fix, int nIndex)
		{
			DataGridViewCellStyle style = _styleOffline;
			// Rounds the row down to its fixture's first device and makes it 1-based. With 4
			// devices per fixture, row 6 gives 6 / 4 * 4 + 1 = 5, so devices 5 to 8 are scanned.
			int firstDevId = e.RowIndex / _autoLine.Config.DevCountEachFixture * _autoLine.Config.DevCountEachFixture + 1;
			int offlineCount = 0;
			for (int i = firstDevId; i < firstDevId + _autoLine.Config.DevCountEachFixture; i++)
			{
				ushort devId = (ushort)i;
				byte unitId = 1;
				int chlId = nIndex;
				Channel channel = _autoLine.Client.LookForChl(DeviceType, devId, unitId, chlId);
				if (channel == null || !channel.IsOnline)
				{
					offlineCount++;
				}
				else
				{
					DataGridViewCellStyle tempStyle = _styleNormal;
					// The zero-temperature check runs only in this start mode. In every other mode
					// the reading is shown with the normal style.
					if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.ALL_NMINICELL352_DCRXMC4_13YP)
					{
						if (channel.Temp == 0)
						{
							tempStyle = _styleWarning;
							// DicOutPut acts as a per-probe latch, where true means "may log". A
							// zero reading logs one error, naming the probe, that says the
							// temperature is 0, and then clears the latch. A later nonzero reading
							// re-arms the latch only if the key already exists.
							if (fix.DicOutPut == null)
							{
								fix.DicOutPut = new Dictionary<int, bool>();
							}
							if (!fix.DicOutPut.ContainsKey(nIndex))
							{
								fix.DicOutPut[nIndex] = true;
							}
							if (fix.DicOutPut[nIndex])
							{
								// Adding nIndex - 1 to FVAL_IOS24_TEMPERATURE maps the 1-based
								// probe number back to its column type so the log names that
								// probe.
								OutPut(fix.FixtureID, string.Format("{0}异常,温度为0!", PlcStatus.Text(PlcStatus.type.FVAL_IOS24_TEMPERATURE + nIndex - 1)), Leaver.ERROR);
								fix.DicOutPut[nIndex] = false;
							}
						}
						else
						{
							if (fix.DicOutPut != null && fix.DicOutPut.ContainsKey(nIndex))
							{
								fix.DicOutPut[nIndex] = true;
							}
						}
					}
					e.Value = _sysConfig.SysUnit.ToDisplayTempStr(channel.Temp.ToString(), false);
					style = tempStyle;
					// Stops at the first online device, so the devices after it in the fixture are
					// not checked.
					break;
				}
			}
			// When every device in the fixture is offline, the method returns before touching
			// cell.Style, so the cell keeps whatever style it had and e.Value is not set.
			if (_autoLine.Config.DevCountEachFixture == offlineCount)
			{
				return;
			}
			if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
			{
				style = _styleOffline;
			}
			cell.Style = style;
		}

		/// <summary>
		/// The PxQa fixture grid has no handling of its own and reuses the 6_1 handler unchanged.
		/// </summary>
		private void dataGridViewFixtureView_PxQaValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
		{
			dataGridViewFixtureView_6_1ValueNeeded(cell, col, e);
		}

		/// <summary>
		/// Floor-temperature grid for PxQa, active only when OneZwjSomeFix is true. Unlike the FTW
		/// version it has no cooling columns, and it reads Temp directly from the first auxiliary
		/// channel.
		/// </summary>
		private void dataGridViewFloorTemp_PxQaValueNeeded(DataGridViewCellValueEventArgs e)
		{
			if (!_autoLine.Config.OneZwjSomeFix)
			{
				return;
			}
			if (Client == null || !Client.Connected)
			{
				return;
			}
			if (e.ColumnIndex == colFloorID.Index)
			{
				e.Value = e.RowIndex + 1;
				return;
			}
			int fixColumn = e.ColumnIndex;
			if (fixColumn > _autoLine.Config.TotalFixCount)
			{
				return;
			}
			List<FixtureConfig> chlConfig = _autoLine.Config.GetChlConfig(fixColumn - 1);
			ushort devId = (ushort)((fixColumn - 1) / _autoLine.Config.FixCountEachDev + 1);
			if (e.RowIndex < _autoLine.Config.FloorCountEachFix)
			{
				// Each floor uses every second channel configuration entry: row 0 uses entry 0,
				// and row 3 uses entry 6.
				int chlIndex = e.RowIndex * 2;
				if (chlIndex < 0 || chlIndex >= chlConfig.Count)
				{
					return;
				}
				Channel channel = _autoLine.Client.LookForChl(DeviceType, devId, chlConfig[chlIndex].UnitID, chlConfig[chlIndex].ChlID);
				if (channel == null || !channel.IsOnline)
				{
					return;
				}
				if (channel.ListAuxChl.Count > 0)
				{
					e.Value = _sysConfig.SysUnit.ToDisplayTempStr(channel.ListAuxChl[0].Temp.ToString(), false);
				}
			}
			else if (e.RowIndex <= _autoLine.Config.FloorCountEachFix)
			{
				int lastChlIndex = chlConfig.Count - 1;
				Channel channel2 = _autoLine.Client.LookForChl(DeviceType, devId, chlConfig[lastChlIndex].UnitID, chlConfig[lastChlIndex].ChlID);
				if (channel2 == null || !channel2.IsOnline)
				{
					return;
				}
				if (channel2.ListAuxChl.Count > 0)
				{
					e.Value = _sysConfig.SysUnit.ToDisplayTempStr(channel2.ListAuxChl[0].Temp.ToString(), false);
				}
			}
		}
	}
}
