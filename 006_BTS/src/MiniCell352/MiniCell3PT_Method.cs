/*
 * Fills the 3PT columns of the fixture status grid and sends bed commands for the fixtures
 * selected in that grid. Cell fillers find a fixture's tray entry in the device's
 * Plc3PT.ListStatus through Get3PTTrayIndexInDev. Each filler picks a value and one of the shared
 * normal, warning or offline styles, and an offline fixture always overrides the style last. The
 * context-menu handler chooses which items to show from the same tray flags. The open, close and
 * bed-control methods walk the fixtures from LookForSelectedFixs, map each one to a one-based
 * device ID and a tray index, and send through _autoLine.Client. The PLC error-code table is
 * loaded lazily from CSV, and the location-lock check gates an action behind a password.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using Interface;
using Network;

using CommonCtrlEx;
using CommonCtrl;
using Common;
using Resource = Common.Resource;
using AutoLine;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, AutoLinePlusConfig.ILogInfo
    {

        /// <summary>
        /// Fills the lock column: the value is the lock text for StorageLockStatus and the tooltip
        /// is the lock reason. The style is normal only for the enum's default value, warning for
        /// any other value, and offline when the fixture is not on line.
        /// </summary>
        void On3PTLockStatus(AutoLine.FixtureStatus fix, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {

            DataGridViewCellStyle style = _styleOffline;
            
            if( fix.StorageLockStatus == default(AutoLine.AutoLine.eLockStatus) )
            {
                style = _styleNormal;
            }
            else
            {
                style = _styleWarning;
            }

            e.Value = AutoLine.AutoLine.LockText( fix.StorageLockStatus );

            // FixtureID is one-based and IsFixOnLine is given FixtureID - 1, so fixture 1 is
            // checked as index 0. This check runs after the lock check, so an offline fixture
            // shows the offline style whatever its lock state.
            if( !_autoLine.IsFixOnLine( fix.FixtureID - 1  ) )
            {
                style = _styleOffline;
            }
            cell.Style = style;

            cell.ToolTipText = fix.StorageLockReason;
        

        }

        /// <summary>
        /// Shows how long the current tray has run, but only for an on-line fixture whose
        /// TrayBeginTime is set. DateTime.MinValue counts as no start time, and both that case and
        /// an offline fixture blank the cell.
        /// </summary>
        void On3PTTrayRuntime( AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            if (_autoLine.IsFixOnLine( fix.FixtureID - 1 ) && fix.TrayBeginTime != DateTime.MinValue)
            {
                TimeSpan span = DateTime.Now - fix.TrayBeginTime;
                // The custom format pads days to two digits and escapes the separators, e.g. 1 day
                // 2 h 3 min 4 s becomes "01.02:03:04".
                e.Value = span.ToString("dd\\.hh\\:mm\\:ss");
            }
            else
            {
                e.Value = "";
            }
        }
        /// <summary>
        /// Shows whether tray position 3 is occupied from the StatusTray3_Enable flag of the tray
        /// entry. A null plc leaves the value unset and the style offline.
        /// </summary>
        void On3PTTray3( Common.Device.PlcLY3PT plc,  DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // The second argument here is the one-based grid row, while the command paths
                // further down pass the device ID instead.
                int nIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                // An index past the PLC list returns before the cell is touched, so both value and
                // style keep whatever they held before.
                if (nIndex >= plc.ListStatus.Count)
                {
                    return;
                }
                if (plc.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.StatusTray3_Enable))
                {
                    e.Value = Resource.Resource.Have + Resource.Resource.Tray;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.NoTray;
                    style = _styleWarning;
                }
            }
            // Same override as the lock column: offline wins over any flag result.
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Same as On3PTTray3 but for tray position 4, read from StatusTray4_Enable.
        /// </summary>
        void On3PTTray4( Common.Device.PlcLY3PT plc,  DataGridViewCell cell,  AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (nIndex >= plc.ListStatus.Count)
                {
                    return;
                }
                if (plc.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.StatusTray4_Enable))
                {
                    e.Value = Resource.Resource.Have + Resource.Resource.Tray;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.NoTray;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Shows the TrayHaveCloseFireAlarm flag. A set flag gives the fire-alarm text with the
        /// normal style, a clear flag gives the no-alarm text with the warning style; index and
        /// offline handling match the tray columns.
        /// </summary>
        void On3PTManualFire( Common.Device.PlcLY3PT plc,  DataGridViewCell cell,  AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (nIndex >= plc.ListStatus.Count)
                {
                    return;
                }
                if (plc.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.TrayHaveCloseFireAlarm))
                {
                    e.Value = Resource.Resource.HaveFireAlarm;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.NoFireAlarm;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Shows the TrayGratingDefend flag with inverted wording. A set flag reads as not
        /// triggered with the normal style, a clear flag reads as triggered with the warning style.
        /// </summary>
        void On3PTGratingStatus( Common.Device.PlcLY3PT plc,  DataGridViewCell cell,  AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (nIndex >= plc.ListStatus.Count)
                {
                    return;
                }
                if (plc.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.TrayGratingDefend))
                {
                    e.Value = Resource.Resource.notTrigger;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.trigger;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the blower state at nWholeStatusIndex from a device's whole-PLC status. The row
        /// maps to its fixture through RowIndexToFixIndex and to a device within that fixture
        /// through the row's remainder.
        /// </summary>
        void OnFixBlowerState_autoline(DataGridViewCell cell, DataGridViewCellValueEventArgs e,int nWholeStatusIndex)
        {
            Common.Device.PLCWholeStatus wholePlc = null;
            Common.Device dev = null;
            int nFixIndex = RowIndexToFixIndex(e.RowIndex);
            AutoLine.FixtureStatus fix = ListFixStatus[nFixIndex];
            // e.g. with DevCountEachFixture 2, row 5 gives nRow 1, so device number 2 of that
            // fixture is looked up.
            int nRow = e.RowIndex  % _autoLine.Config.DevCountEachFixture ;
            byte id = _autoLine.GetZwjDevID(fix.FixtureID, (ushort)(nRow + 1));

            // The device is looked up only over a connected client. Otherwise dev and wholePlc
            // stay null, and the cell gets the offline style with no value.
            if (Client != null && Client.Connected)
            {
                 dev = Client.LookForDev(DeviceType, id);
            }
            if (dev != null)
            {
                wholePlc = dev.PlcWholeStatus;
            }
            DataGridViewCellStyle cellstle = _styleOffline;
            if (wholePlc != null)
            {
                // Code 0 is undefined (warning), 1 is good (normal) and 2 is bad (warning). Any
                // other code leaves the value unset and the style offline. GetPlcStatus is read
                // again for each comparison.
                if (0 == wholePlc.GetPlcStatus(Common.Device.PLCWholeStatus.type.blowerState, nWholeStatusIndex))
                {
                    e.Value = Resource.Resource.undefine;
                    cellstle = _styleWarning;
                }
                else if (1 == wholePlc.GetPlcStatus(Common.Device.PLCWholeStatus.type.blowerState, nWholeStatusIndex))
                {
                    e.Value = Resource.Resource.good;
                    cellstle = _styleNormal;
                }
                else if (2 == wholePlc.GetPlcStatus(Common.Device.PLCWholeStatus.type.blowerState, nWholeStatusIndex))
                {
                    e.Value = Resource.Resource.bad;
                    cellstle = _styleWarning;
                }
            }
            // Uses the zero-based fixture index from RowIndexToFixIndex, the same index that read
            // ListFixStatus above.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                cellstle = _styleOffline;
            }
            cell.Style = cellstle;
        }

        /// <summary>
        /// Enables or disables the close-bed menu item from one tray entry's flags, and sets a
        /// tooltip with the reason when it is disabled. Start modes not listed here, or a tray
        /// entry that passes the checks, end with the item enabled and an empty tooltip.
        /// </summary>
        void Set3PTCloseBedEnable(ToolStripMenuItem menuItem, Common.Device.PlcLY3PTItem plc )
        {
         
                // LY 3PT modes check StatusTray1_Enable and StatusTray2_Enable first, then
                // StatusTray0 and StatusTray1. The first group that fails picks the tooltip.
                if (SystemSet.IsLY3PtProj( _sysConfig.sysSet.StartModee))
                {
                    if (!plc.Enable(Common.Device.PlcLY3PTItem.type.StatusTray1_Enable)
              || !plc.Enable(Common.Device.PlcLY3PTItem.type.StatusTray2_Enable))
                    {
                        menuItem.Enabled = false;
                        menuItem.ToolTipText = Resource.Resource.TrayNoPress;
                        return;
                    }
                    else if (!plc.Enable(Common.Device.PlcLY3PTItem.type.StatusTray0)
              || !plc.Enable(Common.Device.PlcLY3PTItem.type.StatusTray1))
                    {
                        menuItem.Enabled = false;
                        menuItem.ToolTipText = Resource.Resource.Tray + Resource.Resource.NoArrLocation;
                        return;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINB
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINbmw
              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINBped
              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINC
              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINF
              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINJ

              || SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee)

              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.WH_MW_CMB
              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.PRIRALOR_B83_SecTray
              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.PRIRALOR_B90_PochMachine
              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.PYLON_3Temp
              )
                {
                    // In the listed modes all four StatusTrayN_Enable flags must be set. Client
                    // debug mode skips the check, so the item then always ends enabled.
                    if (!TestSimuIni.IsBTSClientDebug())
                    {
                        if (!plc.Enable(Common.Device.PlcLY3PTItem.type.StatusTray1_Enable)
                        || !plc.Enable(Common.Device.PlcLY3PTItem.type.StatusTray2_Enable)
                        || !plc.Enable(Common.Device.PlcLY3PTItem.type.StatusTray3_Enable)
                        || !plc.Enable(Common.Device.PlcLY3PTItem.type.StatusTray4_Enable))
                        {
                            menuItem.Enabled = false;
                            menuItem.ToolTipText = Resource.Resource.TrayNoPress;
                            return;
                        }
                    }
                }

                // Resetting both properties matters because the same menu item is reused every
                // time the menu opens.
                menuItem.Enabled = true;
                menuItem.ToolTipText = "";
            
        }

        /// <summary>
        /// Decides which bed menu items to show when the context menu opens. Every item is hidden
        /// first, then up to four stages run in order, each only if no earlier stage matched. The
        /// stages cover a single selected cell in a known column, a single selected fixture,
        /// several cells in one column, and finally a generic set. The first two stages cancel
        /// opening when the device or tray entry cannot be found.
        /// </summary>
        private void contextMenuStrip3PTBed_Opening(object sender, CancelEventArgs e)
        {
            MenuItemOpenBed.Visible = false;
            MenuItemCloseBed.Visible = false;
            MenuItemOpenHighVacuumLeft.Visible = false;
            MenuItemCloseHighVacuumLeft.Visible = false;
            MenuItemOpenHighVacuum.Visible = false;
            MenuItemCloseHighVacuum.Visible = false;
            MenuItemOpenLowVacuumLeft.Visible = false;
            MenuItemCloseLowVacuumLeft.Visible = false;
            MenuItemOpenLowVacuum.Visible = false;
            MenuItemCloseLowVacuum.Visible = false;
            MenuItemOpenSlightLeft.Visible = false;
            MenuItemCloseSlightLeft.Visible = false;
            MenuItemOpenSlight.Visible = false;
            MenuItemCloseSlight.Visible = false;
            MenuItemOpenHighVacuumRight.Visible = false;
            MenuItemCloseHighVacuumRight.Visible = false;
            MenuItemOpenLowVacuumRight.Visible = false;
            MenuItemCloseLowVacuumRight.Visible = false;
            MenuItemOpenSlightRight.Visible = false;
            MenuItemCloseSlightRight.Visible = false;
            MenuItemCloseFire.Visible = false;
            MenuItemManualSpray.Visible = false;

            // This list drives both the single-cell stage and the single-fixture stage below.
            List<AutoLine.FixtureStatus> listFix = LookForSelectedFixs();

            bool bMenuItemMatch = false;//菜单选中结果
            if (dataGridViewFixtureStatus.SelectedCells.Count == 1)
            {
                // A single selected cell yields at most one fixture here. A hidden cell or one
                // whose row maps to no fixture yields none, and the menu is not shown.
                if (listFix.Count == 0)
                {
                    e.Cancel = true;
                    return;
                }
                AutoLine.FixtureStatus fix = listFix[0];
                // Device IDs are one-based and each device covers FixCountEachDev fixtures, e.g.
                // with 4 fixtures per device, FixtureID 6 gives (6 - 1) / 4 + 1 = 2.
                ushort nID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
                Common.Device dev =_autoLine.Client.LookForDev(DeviceType, nID);
                // A device the client does not know cancels the menu.
                if (dev == null)
                {
                    e.Cancel = true;
                    return;
                }
                int nIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, nID);
                // A tray index beyond the PLC status list cancels the menu rather than reading
                // past the list.
                if (nIndex >= dev.Plc3PT.ListStatus.Count )
                {
                    e.Cancel = true;
                    return;
                }
                
                // The selected cell's column type picks which single pair of items to show. A
                // column that is not a FixDataGridViewCol, or a type not listed, leaves
                // bMenuItemMatch false for the next stage.
                FixDataGridViewCol col = dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.SelectedCells[0].ColumnIndex] as FixDataGridViewCol;
                if (col != null)
                {

                    if (col.ColType == Common.PlcStatus.type.Three_Press_T_Start_Bed)
                    {
                        bMenuItemMatch = true;
                        // Open is offered when CmdStart is set and CmdClose is clear, and close in
                        // the opposite case. Both set or both clear cancels the menu. The close
                        // item also goes through Set3PTCloseBedEnable, so it may appear disabled.
                        if (dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdStart) && !dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdClose))
                        {
                            MenuItemOpenBed.Visible = true;
                        }
                        else if (!dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdStart) && dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdClose))
                        {
                            MenuItemCloseBed.Visible = true;
                            Set3PTCloseBedEnable(MenuItemCloseBed, dev.Plc3PT.ListStatus[nIndex]);
                        }
                        else
                        {
                            e.Cancel = true;
                            return;
                        }
                    }
                    else if (col.ColType == Common.PlcStatus.type.Three_Press_T_M_Vacuum)
                    {
                        bMenuItemMatch = true;
                        // A set PressValve3_Enable flag offers only the close item and a clear
                        // flag only the open item. The two branches below do the same with valves
                        // 2 and 1.
                        if (dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.PressValve3_Enable))
                        {
                            MenuItemCloseHighVacuum.Visible = true;
                        }
                        else
                        {
                            MenuItemOpenHighVacuum.Visible = true;
                        }
                    }
                    else if (col.ColType == Common.PlcStatus.type.Three_Press_T_N_Vacuum)
                    {
                        bMenuItemMatch = true;
                        if (dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.PressValve2_Enable))
                        {
                            MenuItemCloseLowVacuum.Visible = true;
                        }
                        else
                        {
                            MenuItemOpenLowVacuum.Visible = true;
                        }
                    }
                    else if (col.ColType == Common.PlcStatus.type.Three_Press_T_P_Vacuum)
                    {
                        bMenuItemMatch = true;
                        if (dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.PressValve1_Enable))
                        {
                            MenuItemCloseSlight.Visible = true;
                        }
                        else
                        {
                            MenuItemOpenSlight.Visible = true;
                        }
                    }
                    else if (col.ColType == Common.PlcStatus.type.Three_Press_T_Manual_Fire)
                    {
                        bMenuItemMatch = true;
                        MenuItemCloseFire.Visible = true;

                    }
                    // This is a separate if, not part of the chain above, so any of the five spray
                    // column types shows the manual spray item.
                    if (col.ColType == Common.PlcStatus.type.Three_Press_T_Manual_Spray
                        || col.ColType == Common.PlcStatus.type.Three_Press_T_Up_Manual_Spray
                        || col.ColType == Common.PlcStatus.type.Three_Press_T_Down_Manual_Spray
                        || col.ColType == Common.PlcStatus.type.Three_Press_T_M2_Manual_Spray
                        || col.ColType == Common.PlcStatus.type.Three_Press_T_M3_Manual_Spray)
                    {
                        bMenuItemMatch = true;
                        MenuItemManualSpray.Visible = true;
                    }
                }
            }

            // Runs when the single-cell stage matched no column, or when a larger selection yields
            // exactly one fixture. It offers the bed item plus open or close for each of the three
            // valves from that fixture's own flags.
            if (!bMenuItemMatch && listFix.Count == 1)
            {
                AutoLine.FixtureStatus fix = listFix[0];
                ushort nID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
                Common.Device dev =_autoLine.Client.LookForDev(DeviceType, nID);
                if (dev == null)
                {
                    e.Cancel = true;
                    return;
                }
                int nIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, nID);
                if (nIndex >= dev.Plc3PT.ListStatus.Count )
                {
                    e.Cancel = true;
                    return;
                }

                bMenuItemMatch = true;
                // Unlike the single-cell stage, an ambiguous start/close state here shows neither
                // bed item instead of cancelling the menu.
                if (dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdStart) && !dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdClose))
                {
                    MenuItemOpenBed.Visible = true;
                }
                else if (!dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdStart) && dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdClose))
                {
                    MenuItemCloseBed.Visible = true;
                    Set3PTCloseBedEnable(MenuItemCloseBed, dev.Plc3PT.ListStatus[nIndex]);
                }

                if (dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.PressValve3_Enable))
                {
                    MenuItemCloseHighVacuum.Visible = true;
                }
                else
                {
                    MenuItemOpenHighVacuum.Visible = true;
                }
                if (dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.PressValve2_Enable))
                {
                    MenuItemCloseLowVacuum.Visible = true;
                }
                else
                {
                    MenuItemOpenLowVacuum.Visible = true;
                }
                if (dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.PressValve1_Enable))
                {
                    MenuItemCloseSlight.Visible = true;
                }
                else
                {
                    MenuItemOpenSlight.Visible = true;
                }
                // In this stage the close-fire item is added only for the SoftWINB and SoftWINbmw
                // start modes.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINB
                    || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINbmw )
                {
                    MenuItemCloseFire.Visible = true;
                }

            }

            // Several fixtures selected: bSerial stays true only if every selected cell lies in
            // one column. Both items of that column's pair are then shown, since the fixtures may
            // be in different states.
            if (!bMenuItemMatch)
            {
                bool bSerial = true;
                // -1 marks that no column has been seen yet.
                int nColIndex = -1;
                foreach (DataGridViewCell cell in dataGridViewFixtureStatus.SelectedCells)
                {
                    if (nColIndex == -1)
                    {
                        nColIndex = cell.ColumnIndex;
                    }
                    else
                    {
                        if (nColIndex != cell.ColumnIndex)
                        {
                            bSerial = false;
                            break;
                        }
                    }
                }
                if (bSerial)
                {
                    // Once bSerial holds, the first cell's column is the column of every selected
                    // cell.
                    FixDataGridViewCol col = dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.SelectedCells[0].ColumnIndex] as FixDataGridViewCol;
                    if (col != null)
                    {
                        if (col.ColType == Common.PlcStatus.type.Three_Press_T_Start_Bed)
                        {
                            bMenuItemMatch = true;
                            MenuItemOpenBed.Visible = true;
                            MenuItemCloseBed.Visible = true;
                        }
                        else if (col.ColType == Common.PlcStatus.type.Three_Press_T_M_Vacuum)
                        {
                            bMenuItemMatch = true;
                            MenuItemOpenHighVacuum.Visible = true;
                            MenuItemCloseHighVacuum.Visible = true;
                        }
                        else if (col.ColType == Common.PlcStatus.type.Three_Press_T_N_Vacuum)
                        {
                            bMenuItemMatch = true;
                            MenuItemOpenLowVacuum.Visible = true;
                            MenuItemCloseLowVacuum.Visible = true;
                        }
                        else if (col.ColType == Common.PlcStatus.type.Three_Press_T_P_Vacuum)
                        {
                            bMenuItemMatch = true;
                            MenuItemOpenSlight.Visible = true;
                            MenuItemCloseSlight.Visible = true;
                        }
                        // Checked on its own after the chain and shows only the close-fire item.
                        if (col.ColType == Common.PlcStatus.type.Three_Press_T_Manual_Fire)
                        {
                            bMenuItemMatch = true;
                            MenuItemCloseFire.Visible = true;

                        }
                    }
                }
            }


            // Fallback for cells in mixed columns or unmatched types: shows the generic bed pair
            // and all left and right valve items. Close bed is re-enabled and its tooltip cleared,
            // because an earlier opening may have disabled it through Set3PTCloseBedEnable.
            if (!bMenuItemMatch)
            {
                MenuItemOpenBed.Visible = true;
                MenuItemCloseBed.Visible = true;
                MenuItemCloseBed.Enabled = true;
                MenuItemCloseBed.ToolTipText = "";
                MenuItemOpenHighVacuumLeft.Visible = true;
                MenuItemCloseHighVacuumLeft.Visible = true;
                MenuItemOpenLowVacuumLeft.Visible = true;
                MenuItemCloseLowVacuumLeft.Visible = true;
                MenuItemOpenSlightLeft.Visible = true;
                MenuItemCloseSlightLeft.Visible = true;
                MenuItemOpenHighVacuumRight.Visible = true;
                MenuItemCloseHighVacuumRight.Visible = true;
                MenuItemOpenLowVacuumRight.Visible = true;
                MenuItemCloseLowVacuumRight.Visible = true;
                MenuItemOpenSlightRight.Visible = true;
                MenuItemCloseSlightRight.Visible = true;

            }
         
        }

        /// <summary>
        /// Sends the open-bed command to the tray of each selected fixture. Offline fixtures are
        /// logged and skipped; a missing device or an out-of-range tray index is skipped without a
        /// log.
        /// </summary>
        void Open3PTBed()
        {
            List<AutoLine.FixtureStatus> listFix = LookForSelectedFixs();
            foreach (AutoLine.FixtureStatus fix in listFix)
            {
                if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                {
                    OutPut(fix.FixtureID, string.Format(Resource.Resource.OpenPressFailed), Common.Log.Leaver.Form);
                    continue;
                }
                // Same one-based device mapping as in the menu handler.
                ushort nID = (byte)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
                Common.Device dev =_autoLine.Client.LookForDev(DeviceType,nID);
                if (dev == null)
                {
                    continue;
                }
                int nIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, nID);
                if (nIndex < dev.Plc3PT.ListStatus.Count)
                {
                    // In LY 3PT modes the raw AirPressure is divided by 10 and compared against
                    // plus or minus FPress. E.g. a reading of -850 gives -85.0, which lies outside
                    // the range when FPress is 80. An out-of-range reading logs a message and
                    // returns, so no later fixture in the selection is handled either.
                    if (SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
                    {
                        //超过负压值
                        double FixMaxPress = _autoLine.Config.FPress;
                        double FixReadPress = dev.Plc3PT.ListStatus[nIndex].AirPressure;
                        FixReadPress = FixReadPress / 10.0;
                        if (FixReadPress > FixMaxPress || FixReadPress < -FixMaxPress)
                        {
                            OutPut(fix.FixtureID , string.Format("夹具{0}负压值{1}过高，请泄压后继续操作", fix.FixtureID, FixReadPress), Common.Log.Leaver.Form);
                            return;
                        }
                    }

                    // The open command is sent only while CmdStart is set and CmdClose is clear.
                    // The fixture's channels go to the stop handler first, and a 500 ms pause
                    // follows before the command is sent.
                    if (dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdStart) && !dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdClose))
                    {
                        List<Channel> chlQuery = _autoLine.GetFixChl(fix);
                        // Passes the first of the fixture's channels together with the whole
                        // channel list to the stop handler.
                        ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _autoLine.Client, chlQuery[0], chlQuery, false, false);
                        Thread.Sleep(500);
                        // The logged tray number is nIndex / 2 + 1, e.g. index 3 logs 2. The
                        // command itself takes the one-based nIndex + 1 (4 here), and true selects
                        // open.
                        OutPut(fix.FixtureID, string.Format(Resource.Resource1.SdOpPressCom, nIndex/2+1), Common.Log.Leaver.Normal);
                        _autoLine.Client.SendBedOpenClose(DeviceType, nID, (byte)(nIndex + 1), true);
                    }
                    else if (!dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdStart) && dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdClose))
                    {
                        // With CmdClose set and CmdStart clear, nothing is sent and the case is
                        // only logged; the final else covers both flags being equal.
                        OutPut(fix.FixtureID, string.Format(Resource.Resource.OpenNoSendOpCommand), Common.Log.Leaver.Form);
                    }
                    else
                    {

                        OutPut(fix.FixtureID, string.Format(Resource.Resource.StartNoSendOpCommand), Common.Log.Leaver.Form);
                    }
                }

            }
         }
      
        /// <summary>
        /// Sends the close-bed command to each selected fixture's tray when CmdClose is set and
        /// CmdStart is clear, after tray checks that depend on the start mode. Any failed check
        /// logs a message for that fixture and moves on to the next one.
        /// </summary>
        void Close3PTBed()
        {
            List<AutoLine.FixtureStatus> listFix = LookForSelectedFixs();
            foreach (AutoLine.FixtureStatus fix in listFix)
            {
                // Offline fixtures are logged and skipped, as in the open path.
                if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                {
                    OutPut(fix.FixtureID, string.Format(Resource.Resource.ClaClosPressFail), Common.Log.Leaver.Form);
                    continue;
                }
                ushort nID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);

                Common.Device dev =_autoLine.Client.LookForDev(DeviceType, nID);
                if (dev == null)
                {
                    continue;
                }
                int nIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, nID);
                // As in the open path, nIndex is range-checked before indexing ListStatus.
                if (nIndex >= dev.Plc3PT.ListStatus.Count)
                {
                    continue;
                }
                if (!dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdStart) && dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdClose))
                {
                    // LY 3PT modes require StatusTray1_Enable and StatusTray2_Enable, then
                    // StatusTray0 and StatusTray1, and each group has its own failure message.
                    if (SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee))
                    {
                        if (!dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.StatusTray1_Enable)
                            || !dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.StatusTray2_Enable))
                        {
                            OutPut(fix.FixtureID, string.Format(Resource.Resource1.Notraysendclosefail, nIndex / 2 + 1), Common.Log.Leaver.Normal);
                            continue;
                        }
                        else if (!dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.StatusTray0)
                                 || !dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.StatusTray1))
                        {
                            OutPut(fix.FixtureID, string.Format(Resource.Resource1.NoArrsendclosefail, nIndex / 2 + 1), Common.Log.Leaver.Normal);
                            continue;
                        }
                    }
                    else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINB
                        || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINbmw
              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINBped
              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINC
              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINF

              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SoftWINJ

              || SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee)

              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.WH_MW_CMB
              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.PRIRALOR_B83_SecTray
              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.PRIRALOR_B90_PochMachine
              || _sysConfig.sysSet.StartModee == SystemSet.StartMode.PYLON_3Temp
 )
                    {
                        // In the listed modes, client debug mode checks only the first two enable
                        // flags while normal runs require all four. Start modes not covered here
                        // skip the tray checks.
                        if (TestSimuIni.IsBTSClientDebug())
                        {
                            if (!dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.StatusTray1_Enable)
                            || !dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.StatusTray2_Enable))
                            {
                                OutPut(fix.FixtureID, string.Format(Resource.Resource1.Notraysendclosefail, nIndex / 2 + 1), Common.Log.Leaver.Normal);
                                continue;
                            }
                        }
                        else
                        {
                            if (!dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.StatusTray1_Enable)
                            || !dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.StatusTray2_Enable)
                            || !dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.StatusTray3_Enable)
                            || !dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.StatusTray4_Enable)
                            )
                            {
                                OutPut(fix.FixtureID, string.Format(Resource.Resource1.Notraysendclosefail, nIndex / 2 + 1), Common.Log.Leaver.Normal);
                                continue;
                            }
                        }
                    }
                    OutPut(fix.FixtureID, string.Format(Resource.Resource1.SendMaClsPreCmd, nIndex / 2 + 1), Common.Log.Leaver.Normal);
                    // false selects close, and the tray number sent is one-based, as in the open
                    // path.
                    _autoLine.Client.SendBedOpenClose(DeviceType, nID, (byte)(nIndex + 1), false);
                }
                else if (dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdStart) && !dev.Plc3PT.ListStatus[nIndex].Enable(Common.Device.PlcLY3PTItem.type.CmdClose))
                {
                    OutPut(fix.FixtureID, string.Format(Resource.Resource.CloseNoSendClsCmd), Common.Log.Leaver.Form);
                }
                else
                {

                    OutPut(fix.FixtureID, string.Format(Resource.Resource.StartNoSendClsCmd), Common.Log.Leaver.Form);
                }
            }
        }

        /// <summary>
        /// Opens or closes one bed control (ctrlType) on each selected fixture's tray. It sends
        /// only when the request differs from the current statusType flag: a set flag accepts only
        /// close and a clear flag only open. A request that matches the current state is logged and
        /// nothing is sent. CheckBedOpera must pass first, and strCtrlType is used only in log
        /// text.
        /// </summary>
        void Send3PTBedCtrl(Common.Device.PlcLY3PTItem.type statusType, Common.PlcStatus.CtrlType ctrlType, string strCtrlType, bool bOpen, bool bLeft)
        {
        
            if (!CheckBedOpera())
            {
                return;
            }
            List<AutoLine.FixtureStatus> listFix = LookForSelectedFixs();
            // strOper is the localized open or close word used in every message below.
            string strOper = Resource.Resource.Open;
            if (!bOpen)
            {
                strOper = Resource.Resource.close;
            }
            foreach (AutoLine.FixtureStatus fix in listFix)
            {
                if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                {

                    // Offline fixtures are logged with both words and skipped; a missing device or
                    // an out-of-range index is skipped without a log.
                    OutPut(fix.FixtureID, string.Format(Resource.Resource2.FixOfflineMaFail, strOper, strCtrlType), Common.Log.Leaver.Form);
                    continue;
                }
                ushort nID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);

                Common.Device dev =_autoLine.Client.LookForDev(DeviceType, nID);
                if (dev == null)
                {
                    continue;
                }

                int nIndex = _autoLine.Get3PTTrayIndexInDev(fix.FixtureID, nID);
                if (nIndex >= dev.Plc3PT.ListStatus.Count)
                {
                    continue;
                }
                // e.g. bOpen true with the flag already set takes the log-only branch below
                // instead of sending.
                if (dev.Plc3PT.ListStatus[nIndex].Enable(statusType))
                {
                    if (!bOpen)
                    {
                        OutPut(fix.FixtureID, string.Format(Resource.Resource2.SendManualCmd, strOper, strCtrlType), Common.Log.Leaver.Normal);
                        _autoLine.Client.SendBedCtrl(DeviceType, nID, (byte)(nIndex + 1), ctrlType, bOpen);
                    }
                    else
                    {
                        OutPut(fix.FixtureID, string.Format(Resource.ResourceN.IsOpenNoSendCmd, strCtrlType, strOper), Common.Log.Leaver.Form);
                    }
                }
                else
                {
                    if (bOpen)
                    {
                        OutPut(fix.FixtureID, string.Format(Resource.Resource2.SendManualCmd, strOper, strCtrlType), Common.Log.Leaver.Normal);
                        _autoLine.Client.SendBedCtrl(DeviceType, nID, (byte)(nIndex + 1), ctrlType, bOpen);
                    }
                    else
                    {
                        OutPut(fix.FixtureID, string.Format(Resource.ResourceN.IsOffNoSendCmd, strCtrlType, strOper), Common.Log.Leaver.Form);
                    }
                }
            }
        }


        /// <summary>
        /// Loads the PLC error-code table from 3PTPlcErrCode.csv beside the executable, once per
        /// form. The dictionary is created before the file checks, so a missing file or too few
        /// columns leaves it empty. Later calls then return at once without retrying.
        /// </summary>
        void LoadPlcLogCode()
        {
            if (_dic3PTPlcLogCode != null)
            {
                return;
            }
            _dic3PTPlcLogCode = new Dictionary<int, string>();
            string strLogFile = Common.BTS.ExePath() + "\\3PTPlcErrCode.csv";
            if (!System.IO.File.Exists(strLogFile))
            {
                OutPut(0, string.Format(Resource.Resource1.DonotExist, strLogFile), Common.Log.Leaver.Dlg);
                return;
            }
            CsvStreamReader reader = new CsvStreamReader(strLogFile);
            if (reader.ColCount < 2)
            {
                OutPut(0, string.Format(Resource.Resource1.PTNumColumnWrong, reader.ColCount), Common.Log.Leaver.Dlg);
                return;
            }

            // Row 1 is skipped, and rows are read up to RowCount inclusive. Column 1 holds the
            // code and column 2 the text.
            for (int i = 2; i <= reader.RowCount; i++)
            {
                int nCode = 0;
                // A code that does not parse stays 0, so such rows map to code 0.
                int.TryParse(reader[i, 1], out nCode);
                // Rows with blank text are skipped, and a repeated code keeps the text of its last
                // row.
                if (!string.IsNullOrWhiteSpace(reader[i, 2]))
                {
                    _dic3PTPlcLogCode[nCode] = reader[i, 2];
                }

            }
        }

        /// <summary>
        /// Asks for a password with the LocationLock permission and stores the current user name in
        /// _user on success. Client debug mode returns true without asking and leaves _user
        /// unchanged.
        /// </summary>
        bool CheckLocationLock()
        {
            if (TestSimuIni.IsBTSClientDebug())
            {
                return true;
            }
            if (!UserLogin.CheckPwd( _autoLine.Client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.LocationLock))
            {
                return false;
            }
            _user = _autoLine.Client.CurrUserName;
            return true;
        }
    }
}
