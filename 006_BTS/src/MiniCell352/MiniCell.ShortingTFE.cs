/*
 * Fills the cells of the fixture-status grid for the shorting/TFE layout and picks which
 * manual-spray item the grid's context menu shows. dataGridViewFixtureView_ShortingTFEValueNeeded
 * turns a grid row into a fixture index and a device ID, fetches that device's TFE PLC status and
 * hands each column type to an On... helper. Each helper writes e.Value and sets cell.Style. Most
 * start from the normal style, switch to the warning style when the PLC reports a condition, and
 * end with a check that applies the offline style when the fixture is off line. Device IDs are
 * (FixtureID - 1) / FixCountEachDev + 1, and the position within the device is the remainder; the
 * per-position helpers return early for positions 3 and above.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using AutoLine;
using BTSDALib;
using Common.Resource;
using static Common.Log;
using Regedit;
using System.Media;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form ,Common.AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// Shows whether the shorting needle bed at this fixture's position reports its warning
        /// bit, and colours the cell to match.
        /// </summary>
        void OnShortingNeedleBedClose(Device.PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Starts from the offline style, so without PLC status the cell gets that style and
            // its value is left unchanged.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndex = FixIndexInDev(fix);
                // Positions 3 and above have no warning bit here; returning leaves both the value
                // and the style as they were.
                if (nIndex >= 3) return;
                // The bit is chosen by offset from ShortNeedleBedNWarning1: position 0 reads that
                // member, position 1 reads the next enum member, and position 2 reads the one
                // after that.
                if (plc.GetStatus((Device.PlcStatusshortingM.StatusType)((int)(Device.PlcStatusshortingM.StatusType.ShortNeedleBedNWarning1) + nIndex)))
                {
                    e.Value = Resource.ArrLocation;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoArrLocation;
                    style = _styleNormal;
                }
            }
            // Checked last, so once this point is reached an off-line fixture gets the offline
            // style whatever the PLC reported.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the first auxiliary temperature of the channel configured at list slot 1 for this
        /// fixture, converted for display in the system temperature unit.
        /// </summary>
        void OnShortingLibraryTemp1(Device.PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort nDevID)
        {
            // GetChlConfig takes the zero-based fixture index, and the returned list needs at
            // least two entries because slot 1 is read.
            List<FixtureConfig> listCfg = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            int nIndex = 1;
            Channel chl = Client.LookForChl(DeviceType, (int)nDevID, listCfg[nIndex].UnitID, listCfg[nIndex].ChlID);
            // An unknown or offline channel, or a channel with no auxiliary channels, leaves the
            // cell value unchanged.
            if (chl == null || !chl.IsOnline) return;
            if (chl.ListAuxChl.Count <= 0) return;
            // Keeps the low 16 bits of CEng and reads them as signed, so 0xFFFE becomes -2 rather
            // than 65534.
            double fTemp = (short)(chl.ListAuxChl[0].CEng & 0xFFFF);
            e.Value = _sysConfig.SysUnit.ToDisplayTempStr(fTemp.ToString(), false);
        }

        /// <summary>
        /// Works like OnShortingLibraryTemp1 but reads a second temperature packed higher in the
        /// same CEng value.
        /// </summary>
        void OnShortingLibraryTemp2(Device.PlcStatusshortingM plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort nDevID)
        {
            List<FixtureConfig> listCfg = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            int nIndex = 1;
            Channel chl = Client.LookForChl(DeviceType, (int)nDevID, listCfg[nIndex].UnitID, listCfg[nIndex].ChlID);
            if (chl == null || !chl.IsOnline) return;
            if (chl.ListAuxChl.Count <= 0) return;
            // Shifts CEng right by 32, keeps the next 16 bits and reads them as signed; a field of
            // 0x0019 gives 25 and 0xFFFF gives -1.
            double fTemp = (short)((chl.ListAuxChl[0].CEng >> 32) & 0xFFFF);
            e.Value = _sysConfig.SysUnit.ToDisplayTempStr(fTemp.ToString(), false);
        }

        /// <summary>
        /// Runs as the grid's context menu opens. It hides every bed, vacuum and spray item, then
        /// shows either the TFE spray item or the plain spray item depending on the column. It
        /// cancels the menu when the selection can't be served.
        /// </summary>
        void contextMenuStripN4(object sender, CancelEventArgs e)
        {
            MenuItemOpenBedTFE.Visible = false;
            MenuItemCloseBedTFE.Visible = false;
            MenuItemOpenHighVacuumTFE.Visible = false;
            MenuItemCloseHighVacuumTFE.Visible = false;
            MenuItemOpenLowVacuumTFE.Visible = false;
            MenuItemCloseLowVacuumTFE.Visible = false;
            MenuItemOpenSlightTFE.Visible = false;
            MenuItemCloseSlightTFE.Visible = false;
            MenuItemManualSprayTFE.Visible = false;
            MenuItemManualSpray.Visible = false;
            List<FixtureStatus> listSelected = LookForSelectedFixs();
            bool bFindTFE = false;
            // Single-cell path: a fixture must be selected, its device must be found and the
            // fixture must be on line, or the menu is cancelled.
            if (dataGridViewFixtureStatus.SelectedCells.Count == 1)//单选
            {
                if (listSelected.Count == 0)
                {
                    e.Cancel = true;
                    return;
                }
                FixtureStatus fix = listSelected[0];
                // Device IDs are 1-based blocks of FixCountEachDev fixtures; with 3 per device,
                // fixture 7 gives (6 / 3) + 1 = 3.
                ushort nDevID = (ushort)(((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev) + 1);
                Device dev = _autoLine.Client.LookForDev(DeviceType, nDevID);
                if (dev == null || !_autoLine.IsFixOnLine(fix.FixtureID - 1))
                {
                    e.Cancel = true;
                    return;
                }
                int nTrayIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, nDevID);
                // In D3PT start mode, only tray indexes 0 to 2 within the device get a menu.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.D3PT && nTrayIndex >= 3)
                {
                    e.Cancel = true;
                    return;
                }

                FixDataGridViewCol fixCol = dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.SelectedCells[0].ColumnIndex] as FixDataGridViewCol;
                if (fixCol != null)
                {
                    // The TFE pressure and temperature control columns and the humidity column get
                    // the TFE spray item; any other fixture column gets the plain spray item.
                    if (fixCol.ColType == PlcStatus.type.TFELeftPressureControl ||
                        fixCol.ColType == PlcStatus.type.TFELeftTempControl ||
                        fixCol.ColType == PlcStatus.type.Humidity ||
                        fixCol.ColType == PlcStatus.type.TFERightPressureControl ||
                        fixCol.ColType == PlcStatus.type.TFERightTempControl
                        )
                    {
                        bFindTFE = true;
                        MenuItemManualSprayTFE.Visible = true;
                    }
                    else
                    {
                        MenuItemManualSpray.Visible = true;
                    }
                }
            }

            // Also runs after the single-cell path chose the plain spray item, and when several
            // selected cells resolve to one fixture. This path judges the column by CurrentCell
            // and skips the on-line and D3PT checks.
            if (!bFindTFE && listSelected.Count == 1)//多选，同类型
            {
                FixtureStatus fix = listSelected[0];
                ushort nDevID = (ushort)(((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev) + 1);
                Device dev = _autoLine.Client.LookForDev(DeviceType, nDevID);
                if (dev == null)
                {
                    e.Cancel = true;
                    return;
                }

                FixDataGridViewCol fixCol = dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.CurrentCell.ColumnIndex] as FixDataGridViewCol;
                if (fixCol != null)
                {
                    if (fixCol.ColType == PlcStatus.type.TFELeftPressureControl ||
                        fixCol.ColType == PlcStatus.type.TFELeftTempControl ||
                        fixCol.ColType == PlcStatus.type.Humidity ||
                        fixCol.ColType == PlcStatus.type.TFERightPressureControl ||
                        fixCol.ColType == PlcStatus.type.TFERightTempControl
                        )
                    {
                        bFindTFE = true;
                        MenuItemManualSprayTFE.Visible = true;
                        // Returning here keeps the plain spray item hidden.
                        return;
                    }
                }

                MenuItemManualSpray.Visible = true;
            }
        }

        /// <summary>
        /// Fills one grid cell for the TFE layout and does nothing unless OneZwjSomeFix is set.
        /// </summary>
        void dataGridViewFixtureView_ShortingTFEValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
           
            if (!_autoLine.Config.OneZwjSomeFix) return;
            // Rows start at the first fixture of StartDevID, so each row is offset by (StartDevID
            // - 1) * FixCountEachDev; with StartDevID 2 and 3 fixtures per device, row 0 maps to
            // fixture index 3.
            if (e.RowIndex > _autoLine.Config.TotalFixCount - (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev) return;
            int nFixIndex = e.RowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
            // Bounds the fixture index by the status list itself before indexing it.
            if (nFixIndex >= ListFixStatus.Count) return;
            FixtureStatus fix = ListFixStatus[nFixIndex];
            Device dev = null;
            Device.PlcTFE plc = null;
            ushort nDevID = (ushort)((nFixIndex) / (_autoLine.Config.FixCountEachDev) + 1);
            // Without a connected client, dev and plc stay null, and the helpers then set only the
            // cell style.
            if (Client != null && Client.Connected)
            {
                dev = Client.LookForDev(DeviceType, nDevID);
            }
            if (dev != null)
            {
                plc = dev.PlcStatusTFE;
            }
            // Refreshes the fixture's cell status from the device before any column is rendered;
            // this runs for every column of the row.
            _autoLine.SetCellStatus(fix, dev);
            // Tray and pressure columns pass a zero-based tray number from 0 to 3; column types
            // not listed leave the cell untouched.
            switch (col.ColType)
            {
                case PlcStatus.type.DevID:
                    OnN2DevID(nDevID, e);
                    break;
                case PlcStatus.type.TFEFloorID:
                    OnFloorIDTFE(nFixIndex, e);
                    break;
                case PlcStatus.type.FixtureID:
                    e.Value = fix.FixtureID;
                    break;
                case PlcStatus.type.ConnectStatus:
                    OnConnectStatus(cell, e);
                    break;
                case PlcStatus.type.LineMode:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.FixtureLines:
                    OnLineStatus(cell, fix, e);
                    break;
                case PlcStatus.type.LibraryState:
                    OnLibraryState(cell, fix, e);
                    break;
                case PlcStatus.type.ShortingNeedOK:
                    OnShortingMReq(cell, fix, e);
                    break;
                case PlcStatus.type.TFEBedStatus:
                    OnBedStatusTFE(plc, cell, fix, e);
                    break;
                case PlcStatus.type.TFETray1Safe:
                    OnTrayTFE(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.TFETray2Safe:
                    OnTrayTFE(plc, cell, fix, e, 1);
                    break;
                case PlcStatus.type.TFETray3Safe:
                    OnTrayTFE(plc, cell, fix, e, 2);
                    break;
                case PlcStatus.type.TFETray4Safe:
                    OnTrayTFE(plc, cell, fix, e, 3);
                    break;
                case PlcStatus.type.TFEPressure1:
                    OnAirPressureTFE(plc, cell, fix, e, 0);
                    break;
                case PlcStatus.type.TFEPressure2:
                    OnAirPressureTFE(plc, cell, fix, e, 1);
                    break;
                case PlcStatus.type.TFEPressure3:
                    OnAirPressureTFE(plc, cell, fix, e, 2);
                    break;
                case PlcStatus.type.TFEPressure4:
                    OnAirPressureTFE(plc, cell, fix, e, 3);
                    break;
                case PlcStatus.type.TFESmoke:
                    OnSmogTFE(plc, cell, fix, e);
                    break;
                case PlcStatus.type.TFEAutoSetting:
                    OnAutoTFE(plc, cell, fix, e);
                    break;
                case PlcStatus.type.TFESafeDoor:
                    OnSafeDoor(plc, cell, fix, e);
                    break;
                case PlcStatus.type.TFEPressurePadding_A:
                    OnShortingCylinderValue(cell, fix, e);
                    break;
            }
        }

        /// <summary>
        /// Gives the 1-based floor within the device, so fixture index 4 with 3 per device gives 4
        /// % 3 + 1 = 2. With exactly 3 fixtures per device a floor name is shown instead of the
        /// number.
        /// </summary>
        void OnFloorIDTFE(int nFixIndex,DataGridViewCellValueEventArgs e)
        {
            int floorid=nFixIndex % _autoLine.Config.FixCountEachDev + 1;
            if (_autoLine.Config.FixCountEachDev == 3)
            {
                e.Value = Device.PlcTFE.GetFloorStr(floorid);
            }
            else
            {
                e.Value = floorid;
            }
        }

        /// <summary>
        /// Shows the bed state of this floor; no state turns the style to warning here.
        /// </summary>
        void OnBedStatusTFE(Device.PlcTFE plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleNormal;
            if (plc != null)
            {
                // Zero-based position within the device; positions 3 and above return without
                // touching the value or the style.
                int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nIndex >= 3) return;
                e.Value = Device.PlcTFE.Text(plc.BedSttus[nIndex]);
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// TrayStatus is indexed [floor position, tray], and a Close state is flagged with the
        /// warning style.
        /// </summary>
        void OnTrayTFE(Device.PlcTFE plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nTrayIndex)
        {
            DataGridViewCellStyle style = _styleNormal;
            if (plc != null)
            {
                if (nTrayIndex >= 4) return;
                int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nIndex >= 3) return;
                e.Value = Device.PlcTFE.Text(plc.TrayStatus[nIndex, nTrayIndex]);
                if (plc.TrayStatus[nIndex, nTrayIndex] == Device.PlcTFE.TrayStatusType.Close)
                {
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        void OnAirPressureTFE(Device.PlcTFE plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nTrayIndex)
        {
            DataGridViewCellStyle style = _styleNormal;
            if (plc != null)
            {
                if (nTrayIndex >= 4) return;
                int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nIndex >= 3) return;
                // The raw pressure is read as a signed 16-bit value before unit conversion, so
                // values above 0x7FFF show as negative.
                short nPressure = (short)plc.Pressure[nIndex, nTrayIndex];
                e.Value = SystemUnit.ToDisplayValueStr((double)nPressure, Unit.UnitIndex.AirPressure, 1000, false) + Unit.GetUnit(Unit.UnitIndex.AirPressure);
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// VeryLarge is the only smoke level flagged with the warning style.
        /// </summary>
        void OnSmogTFE(Device.PlcTFE plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleNormal;
            if (plc != null)
            {
                int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nIndex >= 3) return;
                e.Value = Device.PlcTFE.Text(plc.Smoke[nIndex]);
                if (plc.Smoke[nIndex] == Device.PlcTFE.SmokeType.VeryLarge)
                {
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
        /// Device-wide auto mode with no position index, so every row of the same device shows the
        /// same value; any state other than Auto is flagged as a warning.
        /// </summary>
        void OnAutoTFE(Device.PlcTFE plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleNormal;
            if (plc != null)
            {
                e.Value = Device.PlcTFE.Text(plc.Auto);
                if (plc.Auto != Device.PlcTFE.AutoType.Auto)
                {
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
        /// Device-wide safe-door state, flagged with the warning style when the door is Open.
        /// </summary>
        void OnSafeDoor(Device.PlcTFE plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleNormal;
            if (plc != null)
            {
                e.Value = Device.PlcTFE.Text(plc.SafeDoor);
                if (plc.SafeDoor == Device.PlcTFE.SafeDoorType.Open)
                {
                    style = _styleWarning;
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
