/*
 * Drives the TFE bed context menu and the bed and vacuum commands it triggers.
 * contextMenuStripTFEBed_Opening requires exactly one on-line fixture at floor positions 0 to 2.
 * It labels the items with that floor's name, and with the tray number for a single tray cell,
 * then enables each item from the PLC's bed state. OpenTFEBed, CloseTFEBed and SendTFEBedCtrl work
 * out the device ID and floor again from the selected fixture when called. They send their command
 * through the auto-line client and write a GUI log line. Floor numbers sent to the device are
 * 1-based and pass through GetTFEFloorID.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using AutoLine;
using Common.Resource;
using static Common.Log;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form 
    {
        /// <summary>
        /// Prepares the bed/vacuum menu for the selected fixture, or cancels it when no single
        /// on-line fixture on floors 1 to 3 is selected.
        /// </summary>
        private void contextMenuStripTFEBed_Opening(object sender, CancelEventArgs e)
        {
            List<FixtureStatus> listSelected = LookForSelectedFixs();
            if (listSelected.Count != 1)
            {
                e.Cancel = true;
                return;
            }
            FixtureStatus fix = listSelected[0];
            // Zero-based floor position of the fixture within its device; with 3 fixtures per
            // device, fixture 5 gives (5 - 1) % 3 = 1, the second floor.
            int nTrayIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
            if (nTrayIndex >= 3)
            {
                e.Cancel = true;
                return;
            }
            // Same 1-based device-ID rule used throughout: block number of FixCountEachDev
            // fixtures, plus one.
            byte nDevID = (byte)(((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev) + 1);
            Device dev = _autoLine.Client.LookForDev(DeviceType, nDevID);
            if (dev == null || !_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                e.Cancel = true;
                return;
            }
            // The floor name is 1-based, so position 1 is named as floor 2; the bed item labels
            // use it.
            string floorStr = Device.PlcTFE.GetFloorStr(nTrayIndex + 1);
            MenuItemOpenBedTFE.Text = string.Format("{0} {1}", floorStr, Resource.openBed);
            MenuItemCloseBedTFE.Text = string.Format("{0} {1}", floorStr, Resource.closeBed);
            // Every item is hidden first because the menu items keep their Visible state from the
            // previous opening.
            MenuItemOpenBedTFE.Visible = false;
            MenuItemCloseBedTFE.Visible = false;
            MenuItemOpenHighVacuumTFE.Visible = false;
            MenuItemCloseHighVacuumTFE.Visible = false;
            MenuItemOpenLowVacuumTFE.Visible = false;
            MenuItemCloseLowVacuumTFE.Visible = false;
            MenuItemOpenSlightTFE.Visible = false;
            MenuItemCloseSlightTFE.Visible = false;
            MenuItemManualSprayTFE.Visible = false;
            bool bFindTFE = false;
            string strTFE = string.Empty;
            if (dataGridViewFixtureStatus.SelectedCells.Count == 1)
            {
                FixDataGridViewCol fixCol = dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.SelectedCells[0].ColumnIndex] as FixDataGridViewCol;
                if (fixCol != null)
                {
                    if (fixCol.ColType == PlcStatus.type.TFETray1Safe ||
                        fixCol.ColType == PlcStatus.type.TFETray2Safe ||
                        fixCol.ColType == PlcStatus.type.TFETray3Safe ||
                        fixCol.ColType == PlcStatus.type.TFETray4Safe
                        )
                    {
                        bFindTFE = true;
                        // The tray columns are consecutive enum members, so the offset from
                        // TFETray1Safe is the zero-based tray; TFETray3Safe gives 2, and the
                        // labels read the floor name followed by 3#.
                        int nIndex = (int)fixCol.ColType - (int)PlcStatus.type.TFETray1Safe;
                        MenuItemOpenHighVacuumTFE.Text = string.Format("{0}{1}# {2}", floorStr,nIndex + 1, Resource.openHighVacuum);
                        MenuItemCloseHighVacuumTFE.Text = string.Format("{0}{1}# {2}", floorStr, nIndex + 1, Resource.closeHighVacuum);
                        MenuItemOpenLowVacuumTFE.Text = string.Format("{0}{1}# {2}",floorStr, nIndex + 1, Resource.openLowVacuum);
                        MenuItemCloseLowVacuumTFE.Text = string.Format("{0}{1}# {2}", floorStr, nIndex + 1, Resource.closeLowVacuum);
                        MenuItemOpenSlightTFE.Text = string.Format("{0}{1}# {2}", floorStr, nIndex + 1, Resource.openSlightVacuum);
                        MenuItemCloseSlightTFE.Text = string.Format("{0}{1}# {2}", floorStr, nIndex + 1, Resource.closeSlightVacuum);
                        MenuItemOpenBedTFE.Visible = true;
                        MenuItemCloseBedTFE.Visible = true;
                        MenuItemOpenHighVacuumTFE.Visible = true;
                        MenuItemCloseHighVacuumTFE.Visible = true;
                        MenuItemOpenLowVacuumTFE.Visible = true;
                        MenuItemCloseLowVacuumTFE.Visible = true;
                        MenuItemOpenSlightTFE.Visible = true;
                        MenuItemCloseSlightTFE.Visible = true;
                    }
                    else if (fixCol.ColType == PlcStatus.type.TFESmoke)
                    {
                        // A smoke cell shows only the spray item; bFindTFE stays false, so the
                        // next block also runs.
                        MenuItemManualSprayTFE.Visible = true;
                    }
                }
            }
            // Runs when the single cell was not a tray column or several cells are selected; it
            // judges the column by CurrentCell and labels the vacuum items with the floor name
            // only.
            if (!bFindTFE && listSelected.Count == 1)
            {
                bFindTFE = true;
                FixDataGridViewCol fixCol = dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.CurrentCell.ColumnIndex] as FixDataGridViewCol;
                if (fixCol != null)
                {
                    if (fixCol.ColType == PlcStatus.type.TFETray1Safe ||
                        fixCol.ColType == PlcStatus.type.TFETray2Safe ||
                        fixCol.ColType == PlcStatus.type.TFETray3Safe ||
                        fixCol.ColType == PlcStatus.type.TFETray4Safe)
                    {
                        MenuItemOpenHighVacuumTFE.Text = string.Format("{0} {1}",floorStr, Resource.openHighVacuum);
                        MenuItemCloseHighVacuumTFE.Text = string.Format("{0} {1}",floorStr, Resource.closeHighVacuum);
                        MenuItemOpenLowVacuumTFE.Text = string.Format("{0} {1}",floorStr, Resource.openLowVacuum);
                        MenuItemCloseLowVacuumTFE.Text = string.Format("{0} {1}", floorStr,Resource.closeLowVacuum);
                        MenuItemOpenSlightTFE.Text = string.Format("{0} {1}", floorStr, Resource.openSlightVacuum);
                        MenuItemCloseSlightTFE.Text = string.Format("{0} {1}", floorStr, Resource.closeSlightVacuum);
                        MenuItemOpenBedTFE.Visible = true;
                        MenuItemCloseBedTFE.Visible = true;
                        MenuItemOpenHighVacuumTFE.Visible = true;
                        MenuItemCloseHighVacuumTFE.Visible = true;
                        MenuItemOpenLowVacuumTFE.Visible = true;
                        MenuItemCloseLowVacuumTFE.Visible = true;
                        MenuItemOpenSlightTFE.Visible = true;
                        MenuItemCloseSlightTFE.Visible = true;
                    }
                    else
                    {
                        MenuItemManualSprayTFE.Visible = true;
                    }
                }
            }

            if (!bFindTFE)
            {
                e.Cancel = true;
                return;
            }
            // AllowBedCtrl can fill strTFE with a reason; when control is refused, all eight bed
            // and vacuum items are disabled and show that reason as their tooltip.
            if (!dev.PlcStatusTFE.AllowBedCtrl(nTrayIndex, ref strTFE))
            {
                MenuItemOpenBedTFE.Enabled = false;
                MenuItemCloseBedTFE.Enabled = false;
                MenuItemOpenHighVacuumTFE.Enabled = false;
                MenuItemCloseHighVacuumTFE.Enabled = false;
                MenuItemOpenLowVacuumTFE.Enabled = false;
                MenuItemCloseLowVacuumTFE.Enabled = false;
                MenuItemOpenSlightTFE.Enabled = false;
                MenuItemCloseSlightTFE.Enabled = false;
                MenuItemOpenBedTFE.ToolTipText = strTFE;
                MenuItemCloseBedTFE.ToolTipText = strTFE;
                MenuItemOpenHighVacuumTFE.ToolTipText = strTFE;
                MenuItemCloseHighVacuumTFE.ToolTipText = strTFE;
                MenuItemOpenLowVacuumTFE.ToolTipText = strTFE;
                MenuItemCloseLowVacuumTFE.ToolTipText = strTFE;
                MenuItemOpenSlightTFE.ToolTipText = strTFE;
                MenuItemCloseSlightTFE.ToolTipText = strTFE;
                return;
            }
            // Enabled and ToolTipText also carry over between openings, so both branches set all
            // six vacuum items; vacuum control is offered only while the bed is Down.
            if (dev.PlcStatusTFE.BedSttus[nTrayIndex] == Device.PlcTFE.BedStatusType.Down)
            {
                MenuItemOpenHighVacuumTFE.Enabled = true;
                MenuItemCloseHighVacuumTFE.Enabled = true;
                MenuItemOpenLowVacuumTFE.Enabled = true;
                MenuItemCloseLowVacuumTFE.Enabled = true;
                MenuItemOpenSlightTFE.Enabled = true;
                MenuItemCloseSlightTFE.Enabled = true;
                MenuItemOpenHighVacuumTFE.ToolTipText = string.Empty;
                MenuItemCloseHighVacuumTFE.ToolTipText = string.Empty;
                MenuItemOpenLowVacuumTFE.ToolTipText = string.Empty;
                MenuItemCloseLowVacuumTFE.ToolTipText = string.Empty;
                MenuItemOpenSlightTFE.ToolTipText = string.Empty;
                MenuItemCloseSlightTFE.ToolTipText = string.Empty;
            }
            else
            {
                MenuItemOpenHighVacuumTFE.Enabled = false;
                MenuItemCloseHighVacuumTFE.Enabled = false;
                MenuItemOpenLowVacuumTFE.Enabled = false;
                MenuItemCloseLowVacuumTFE.Enabled = false;
                MenuItemOpenSlightTFE.Enabled = false;
                MenuItemCloseSlightTFE.Enabled = false;
                MenuItemOpenHighVacuumTFE.ToolTipText = Resource.highVacuumWhenUp;
                MenuItemCloseHighVacuumTFE.ToolTipText = Resource.highVacuumWhenUp;
                MenuItemOpenLowVacuumTFE.ToolTipText = Resource.lowVacuumWhenUp;
                MenuItemCloseLowVacuumTFE.ToolTipText = Resource.lowVacuumWhenUp;
                MenuItemOpenSlightTFE.ToolTipText = Resource.slightVacuumWhenUp;
                MenuItemCloseSlightTFE.ToolTipText = Resource.slightVacuumWhenUp;
            }
            // Bed items follow the bed state: Down allows opening, Up allows closing, and any
            // other state allows neither.
            if (dev.PlcStatusTFE.BedSttus[nTrayIndex] == Device.PlcTFE.BedStatusType.Down)
            {
                MenuItemOpenBedTFE.Enabled = true;
                MenuItemCloseBedTFE.Enabled = false;
                MenuItemOpenBedTFE.ToolTipText = string.Empty;
                MenuItemCloseBedTFE.ToolTipText = Resource.closeBedWhenDown;
            }
            else if (dev.PlcStatusTFE.BedSttus[nTrayIndex] == Device.PlcTFE.BedStatusType.Up)
            {
                MenuItemOpenBedTFE.Enabled = false;
                MenuItemCloseBedTFE.Enabled = true;
                MenuItemOpenBedTFE.ToolTipText = Resource.openBedWhenUp;
                MenuItemCloseBedTFE.ToolTipText = string.Empty;
            }
            else
            {
                MenuItemOpenBedTFE.Enabled = false;
                MenuItemCloseBedTFE.Enabled = false;
                MenuItemOpenBedTFE.ToolTipText = Resource.openBedWhenUp;
                MenuItemCloseBedTFE.ToolTipText = Resource.closeBedWhenDown;
            }
        }

        /// <summary>
        /// Returns the floor number unchanged as a byte, so callers passing 1 to 3 get 1 to 3.
        /// </summary>
        private byte GetTFEFloorID(int nFloorID)
        {
            return (byte)nFloorID;
        }

        /// <summary>
        /// Opens the bed of the selected fixture's floor after stopping that fixture's channels.
        /// </summary>
        private void OpenTFEBed()
        {
            List<FixtureStatus> listSelected = LookForSelectedFixs();
            if (listSelected.Count != 1) return;
            int nTrayIndex = (listSelected[0].FixtureID - 1) % _autoLine.Config.FixCountEachDev;
            if (nTrayIndex >= 3) return;

            List<Channel> listChl = _autoLine.GetFixChl(listSelected[0]);
            // The channels are stopped before the bed command is sent; the fixture must have at
            // least one channel because listChl[0] is read.
            ChlViewRightMenu.OnMenuStopSingle(_sysConfig, _autoLine.Client, listChl[0], listChl, false, false);

            // Blocks the calling thread for 500 ms between the stop request and the open command.
            System.Threading.Thread.Sleep(500);

            ushort nDevID = (ushort)(((listSelected[0].FixtureID - 1) / _autoLine.Config.FixCountEachDev) + 1);
            // The floor is sent 1-based, so position 0 goes out as floor 1.
            _autoLine.Client.SendBedOpenClose(DeviceType, nDevID,GetTFEFloorID(nTrayIndex + 1), true);
            OutPut(listSelected[0].FixtureID, string.Format(Resource1.SdOpPressCom, GetTFEFloorID(nTrayIndex + 1)), Leaver.GUI);
        }

        /// <summary>
        /// Closes the bed of the selected fixture's floor; unlike OpenTFEBed, it sends the command
        /// without stopping channels first.
        /// </summary>
        private void CloseTFEBed()
        {
            List<FixtureStatus> listSelected = LookForSelectedFixs();
            if (listSelected.Count != 1) return;
            int nTrayIndex = (listSelected[0].FixtureID - 1) % _autoLine.Config.FixCountEachDev;
            if (nTrayIndex >= 3) return;

            ushort nDevID = (byte)(((listSelected[0].FixtureID - 1) / _autoLine.Config.FixCountEachDev) + 1);
            _autoLine.Client.SendBedOpenClose(DeviceType, nDevID,GetTFEFloorID(nTrayIndex + 1), false);
            OutPut(listSelected[0].FixtureID, string.Format(Resource1.SdClsPressCom, GetTFEFloorID(nTrayIndex + 1)), Leaver.GUI);
        }

        /// <summary>
        /// Sends one vacuum control command for each selected tray cell; each command is addressed
        /// by a tray number counted across the whole device.
        /// </summary>
        private void SendTFEBedCtrl(PlcStatus.CtrlType ctrlType, string strCtrlType, bool bOpen)
        {
            List<FixtureStatus> listSelected = LookForSelectedFixs();
            if (listSelected.Count != 1) return;
            int nTrayIndex = (listSelected[0].FixtureID - 1) % _autoLine.Config.FixCountEachDev;
            if (nTrayIndex >= 3) return;
            ushort nDevID = (ushort)(((listSelected[0].FixtureID - 1) / _autoLine.Config.FixCountEachDev) + 1);
            // strState is used only in the log text; bOpen itself goes to the device.
            string strState = Resource.Open;
            if (!bOpen)
            {
                strState = Resource.close;
            }
            // Cells outside the four tray columns are skipped, and each matching cell sends and
            // logs its own command.
            foreach (DataGridViewCell Cell in dataGridViewFixtureStatus.SelectedCells)
            {
                FixDataGridViewCol fixCol = dataGridViewFixtureStatus.Columns[Cell.ColumnIndex] as FixDataGridViewCol;
                if (fixCol != null)
                {
                    if (fixCol.ColType == PlcStatus.type.TFETray1Safe ||
                        fixCol.ColType == PlcStatus.type.TFETray2Safe ||
                        fixCol.ColType == PlcStatus.type.TFETray3Safe ||
                        fixCol.ColType == PlcStatus.type.TFETray4Safe)
                    {
                        int nValue = (int)fixCol.ColType - (int)PlcStatus.type.TFETray1Safe;
                        // There are four trays per floor, numbered from 1 across the device; floor
                        // 2 with tray offset 2 gives (2 - 1) * 4 + 2 + 1 = 7.
                        int nIdx = (GetTFEFloorID(nTrayIndex + 1) - 1) * 4 + nValue + 1;
                        _autoLine.Client.SendBedCtrl(DeviceType, nDevID, (byte)nIdx, ctrlType, bOpen);
                        OutPut(listSelected[0].FixtureID, string.Format(Resource2.SendManualCmd, strState, strCtrlType), Leaver.GUI);
                    }
                }
            }
        }
    }
}
