/*
 * Supplies the text and colour of the grid cells that describe an M2AU PLC's fixtures, with one
 * handler per column. Hot-side handlers take a FixtureStatus and pick the offline style through
 * _autoLine.IsFixOnLine on the row's fixture index. Cool-side handlers take an index into
 * plc.ListCoolStatus and mostly use IsM2AuCoolFixOnLine. Most handlers test one bit of a PLC
 * status word through PlcM2AU.GetPlcStatus, write a localized resource string into e.Value, and
 * choose among the shared _styleNormal, _styleWarning and _styleOffline styles. Where the online
 * check is made it comes last, so an offline fixture is always shown in the offline style whatever
 * its bit says. Pressure columns read either a channel's auxiliary data or the cool status fields,
 * and GetDisplayPressStr formats them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Network;
using static Common.AutoLinePlusConfig;
using Common;
using static Common.Device;
using AutoLine;
using FixtureConfig = AutoLine.FixtureConfig;
using System.Linq;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        #region 显示样式  color

        /// <summary>
        /// Fills the set-pressure cell of a hot fixture row by finding the first test channel
        /// configured for the fixture and reading its set pressure, then colours the cell by the
        /// fixture's online state.
        /// </summary>
        private void OnM2AuSetPress(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, ushort sDevID, DataGridViewCellValueEventArgs e)
        {
            // Stays 0 when there is no channel config, no matching channel or no auxiliary
            // channel, so the cell still shows GetDisplayPressStr(0) instead of being left blank.
            double dSet = 0;
            // FixtureID is treated as 1-based here, for example fixture 3 reads config index 2.
            // Only the first config entry's UnitID and ChlID are used to find the channel.
            List<FixtureConfig> listConfig = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            if (listConfig.Count > 0)
            {
                // LookForChl can return null, and the next line guards against it before
                // ListAuxChl is touched.
                Channel chl = _autoLine.Client.LookForChl(DeviceType, sDevID, listConfig[0].UnitID, listConfig[0].ChlID);
                if (chl != null && chl.ListAuxChl.Count > 0)
                {
                    // Plus device types get the set pressure through GetTempPressValue with the
                    // Set selector and the battery channel type. Other types read it from the
                    // packed auxiliary word below.
                    if (DevType.IsPlus(DeviceType))
                    {
                        dSet = GetTempPressValue(DeviceType, chl, (int)Common.Device.BP2AP.PressType.Set, ChlType.type.Battery, 1);
                    }
                    else
                    {
                        // Shift binds tighter than &, so the high 32 bits of CEng are taken. For
                        // example, CEng 0x0000006400000032 gives a set value of 0x64 = 100, while
                        // OnM2AuTestPress reads 0x32 = 50 from the low half of the same word.
                        dSet = (int)(chl.ListAuxChl[0].CEng >> 32 & 0xFFFFFFFF);
                    }
                }
            }
            e.Value = GetDisplayPressStr(dSet);

            // Normal is the default, and only the row's online test can change it. The displayed
            // value does not affect the colour.
            DataGridViewCellStyle style = _styleNormal;
            // RowIndexToFixIndex turns the grid row into the fixture index that IsFixOnLine
            // expects.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Counterpart of OnM2AuSetPress for the measured pressure. It follows the same config,
        /// channel and auxiliary-channel path and shows 0 when any step finds nothing.
        /// </summary>
        private void OnM2AuTestPress(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, ushort sDevID, DataGridViewCellValueEventArgs e)
        {
            double dTest = 0;
            List<FixtureConfig> listConfig = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            if (listConfig.Count > 0)
            {
                Channel chl = _autoLine.Client.LookForChl(DeviceType, sDevID, listConfig[0].UnitID, listConfig[0].ChlID);
                if (chl != null && chl.ListAuxChl.Count > 0)
                {
                    if (DevType.IsPlus(DeviceType))
                    {
                        // Plus devices ask GetTempPressValue for the CurrentValue selector instead
                        // of Set.
                        dTest = GetTempPressValue(DeviceType, chl, (int)Common.Device.BP2AP.PressType.CurrentValue, ChlType.type.Battery, 1);
                    }
                    else
                    {
                        // Non-Plus devices keep the measured pressure in the low 32 bits of CEng.
                        // The high half holds the set value.
                        dTest = (int)(chl.ListAuxChl[0].CEng & 0xFFFFFFFF);
                    }
                }
            }
            e.Value = GetDisplayPressStr(dTest);

            DataGridViewCellStyle style = _styleNormal;
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows whether the cool fixture's data can be trusted. It checks the server link, the PLC
        /// object, the PLC's own connection and whether the PLC has reported this fixture, and the
        /// tooltip explains which check failed.
        /// </summary>
        private void OnM2AuCoolConnectStatus(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            string Prompting = string.Empty;
            // True means every check passed so far. The first failed check clears it, and in the
            // end it selects the connect text and normal style.
            bool isOffline = true;

            // The server link is checked first. When it is down, the PLC checks below are skipped,
            // so the tooltip only names the server problem.
            if (this.Client == null || !this.Client.Connected)
            {
                isOffline = false;
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
                Prompting = Common.Resource.Resource.DisconServer;
            }
            if (isOffline)
            {
                // Only the first failing condition in this chain adds its message, so the tooltip
                // holds at most one PLC reason.
                if (plc == null)
                {
                    isOffline = false;
                    Prompting += String.Format(Common.Resource.Resource.zwjOffline);
                }
                else if (!plc.IsOnline())
                {
                    isOffline = false;
                    // The PLC's own status string explains why it is not online.
                    Prompting += String.Format("{0}", plc.ConnectStatusStr);
                }
                else if (plc.ListCoolStatus.Count <= nCoolFixIndex)
                {
                    isOffline = false;
                    Prompting += String.Format(Common.Resource.Resource.zwjNotUploadStatus);
                }
            }
            // This final branch sets both the value and the style, so it replaces whatever the
            // server-disconnect block assigned earlier.
            if (isOffline)
            {
                style = _styleNormal;
                e.Value = Common.Resource.Resource.connect;
            }
            else
            {
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
            }
            cell.Style = style;
            // Set on every call, so a connected fixture gets an empty tooltip and any earlier
            // message is cleared.
            cell.ToolTipText = Prompting;
        }

        /// <summary>
        /// Once status exists this column only shows the "--" placeholder, and it never sets a
        /// style.
        /// </summary>
        private void OnM2AuCoolLineMode(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            // The guard shared by every cool handler: with no PLC, or an index beyond the reported
            // status list, the handler returns without touching e.Value or the cell style.
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            e.Value = "--";
        }

        /// <summary>
        /// Like the line-mode column, this shows only "--" when status exists and leaves the style
        /// as it is.
        /// </summary>
        private void OnM2AuCoolLineStatus(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            e.Value = "--";
        }

        /// <summary>
        /// Shows whether the fixture is in forced testing. Unlike the alarm columns, a set bit is
        /// shown in normal style and a clear bit, shown as finished, in warning style.
        /// </summary>
        private void OnM2AuCoolFormStatus(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            // The offline starting value is always replaced by one of the two branches below, and
            // only the online check can bring it back.
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.ForceTestStatus))
            {
                e.Value = Common.Resource.Resource.Testing;
                style = _styleNormal;
            }
            else
            {
                e.Value = Common.Resource.Resource.finish;
                style = _styleWarning;
            }
            // Runs after the bit test so that an offline fixture is greyed out however its status
            // bit reads.
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the RequestForMoveCabinet bit. A pending request is drawn in warning style and no
        /// request in normal style.
        /// </summary>
        private void OnM2AuCoolReq(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.RequestForMoveCabinet))
            {
                e.Value = Common.Resource.Resource.HaveRequest;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoRequest;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the Finished bit. A finished fixture is drawn in warning style and an unfinished
        /// one in normal style, the reverse of OnM2AuCoolFormStatus.
        /// </summary>
        private void OnM2AuCoolFinish(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.Finished))
            {
                e.Value = Common.Resource.Resource.finish;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.Unfinished;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the RequestForStopCabinet bit, with the same texts and colours as the move request
        /// column.
        /// </summary>
        private void OnM2AuCoolReqStop(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.RequestForStopCabinet))
            {
                e.Value = Common.Resource.Resource.HaveRequest;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoRequest;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the MoveSignal bit as signal or no signal. A present signal gets the warning
        /// style.
        /// </summary>
        private void OnM2AuCoolAllowMove(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.MoveSignal))
            {
                e.Value = Common.Resource.Resource.HaveSignal;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoSignal;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the SmokeAlarm bit. An active alarm gets the warning style.
        /// </summary>
        private void OnM2AuCoolSmoke(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.SmokeAlarm))
            {
                e.Value = Common.Resource.Resource.HaveAlarm;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoAlarm;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the ExistMaterial bit. Material present gets the warning style and an empty
        /// position the normal style.
        /// </summary>
        private void OnM2AuCoolHaveMaterial(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.ExistMaterial))
            {
                e.Value = Common.Resource.Resource.Materials;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoMaterial;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the TempAlarm bit with the shared alarm texts. Only the bit tested differs from
        /// the smoke and pressure alarm columns.
        /// </summary>
        private void OnM2AuCoolTempAlarm(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.TempAlarm))
            {
                e.Value = Common.Resource.Resource.HaveAlarm;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoAlarm;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the PressAlarm bit with the shared alarm texts and colours.
        /// </summary>
        private void OnM2AuCoolPressAlarm(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.PressAlarm))
            {
                e.Value = Common.Resource.Resource.HaveAlarm;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoAlarm;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the AllNG bit as signal or no signal. A set bit gets the warning style.
        /// </summary>
        private void OnM2AuCoolAllNG(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.AllNG))
            {
                e.Value = Common.Resource.Resource.HaveSignal;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoSignal;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// This column tests the PressUpAlarm bit, not a pressure value, and shows it as signal or
        /// no signal.
        /// </summary>
        private void OnM2AuCoolPress(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.PressUpAlarm))
            {
                e.Value = Common.Resource.Resource.HaveSignal;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoSignal;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the AutoTest bit. Automatic mode is drawn in normal style and manual mode in
        /// warning style, the reverse of the alarm columns.
        /// </summary>
        private void OnM2AuCoolAuto(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.AutoTest))
            {
                e.Value = Common.Resource.Resource.Automatic;
                style = _styleNormal;
            }
            else
            {
                e.Value = Common.Resource.Resource.Manual;
                style = _styleWarning;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the CalibrationMode bit as signal or no signal. A set bit gets the warning style.
        /// </summary>
        private void OnM2AuCoolCali(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.CalibrationMode))
            {
                e.Value = Common.Resource.Resource.HaveSignal;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoSignal;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }



        /// <summary>
        /// Shows which position parity the OddOrEvenPosition bit reports: a set bit means even and
        /// a clear bit means odd. Both are drawn in normal style unless the fixture is offline.
        /// </summary>
        private void OnM2AuCoolLocation(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.OddOrEvenPosition))
            {
                e.Value = Common.Resource.Resource.EvenPosition;
            }
            else
            {
                e.Value = Common.Resource.Resource.OddPosition;
            }
            style = _styleNormal;
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the TrayBarcodeNG bit as signal or no signal. A set bit gets the warning style.
        /// </summary>
        private void OnM2AuCoolBarcodeBind(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.TrayBarcodeNG))
            {
                e.Value = Common.Resource.Resource.HaveSignal;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoSignal;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Reads the set pressure directly from the cool status entry. No channel lookup is needed,
        /// unlike the hot-side OnM2AuSetPress.
        /// </summary>
        private void OnM2AuCoolSetPress(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            double dSet = plc.ListCoolStatus[nCoolFixIndex].PressSet;
            e.Value = GetDisplayPressStr(dSet);

            DataGridViewCellStyle style = _styleNormal;
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Reads the measured pressure from the cool status entry's Press field and formats it the
        /// same way as the set value.
        /// </summary>
        private void OnM2AuCoolTestPress(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            double dTest = plc.ListCoolStatus[nCoolFixIndex].Press;
            e.Value = GetDisplayPressStr(dTest);

            DataGridViewCellStyle style = _styleNormal;
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Cool fixtures show only the "--" placeholder for the tray code, but they still get the
        /// online-based style.
        /// </summary>
        private void OnM2AuCoolShowTrayCode(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            e.Value = "--";

            DataGridViewCellStyle style = _styleNormal;
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Cool fixtures show only "--" for the barcode, styled by their online state.
        /// </summary>
        private void OnM2AuCoolShowBarcode(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            e.Value = "--";

            DataGridViewCellStyle style = _styleNormal;
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the hot fixture's tray code from its FixtureStatus, using "--" for a null or empty
        /// code. The plc argument is not used.
        /// </summary>
        private void OnM2AuShowTrayCode(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Both branches below set the normal style, so the colour depends only on the online
            // check.
            DataGridViewCellStyle style = _styleOffline;

            string tray = fix.TrayCode;
            if (string.IsNullOrEmpty(tray))
            {
                e.Value = "--";
                style = _styleNormal;
            }
            else
            {
                e.Value = tray;
                style = _styleNormal;
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the first barcode the PLC reported for the fixture at nFixIndexInDev, its position
        /// inside this device.
        /// </summary>
        private void OnM2AuShowBarcode(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = _styleNormal;
            if (plc != null)
            {
                // An index past the barcode list, or a fixture with no barcodes, returns before
                // any style is set, so the cell keeps its previous value and colour.
                if (nFixIndexInDev >= plc.ListBarcode.Count || plc.ListBarcode[nFixIndexInDev].Count == 0)
                {
                    return;
                }
                // Only element 0 is shown, even when the PLC reported several barcodes for this
                // fixture.
                e.Value = plc.ListBarcode[nFixIndexInDev][0];
            }

            // When plc is null no value is written, but this online-based style is still applied.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the FireAlarmStatus bit of the cool status word. An active fire alarm gets the
        /// warning style.
        /// </summary>
        private void OnM2AuCoolManualFire(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.FireAlarmStatus))
            {
                e.Value = Common.Resource.Resource.HaveFireAlarm;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoFireAlarm;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows whether the cool fixture is set to capacity or formation through the ACOrFC bit.
        /// Both results use the normal style.
        /// </summary>
        private void OnM2AuCoolAgOrIC(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.ACOrFC))
            {
                e.Value = Common.Resource.Resource.cap;
                style = _styleNormal;
            }
            else
            {
                e.Value = Common.Resource.Resource.formation;
                style = _styleNormal;
            }
            // This handler checks the online state through the grid row and _autoLine, not through
            // IsM2AuCoolFixOnLine like the other cool handlers.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the FanAlarmStatus bit. An active fan alarm gets the warning style.
        /// </summary>
        private void OnM2AuCoolFanState(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.FanAlarmStatus))
            {
                e.Value = Common.Resource.Resource.HaveAlarm;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoAlarm;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the Clamping bit. Clamped is drawn in warning style and released in normal style.
        /// </summary>
        private void OnM2AuCoolOpenOrClose(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.Clamping))
            {
                e.Value = Common.Resource.Resource.Clamp;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.FRelease;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the AutomaticStopFireAlarmStatus bit with the same fire-alarm texts as the manual
        /// fire column.
        /// </summary>
        private void OnM2AuCoolFireAlarm(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Common.Device.PlcM2AU.type.AutomaticStopFireAlarmStatus))
            {
                e.Value = Common.Resource.Resource.HaveFireAlarm;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.NoFireAlarm;
                style = _styleNormal;
            }
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Writes the cool status value itself as text instead of testing one of its bits, in
        /// normal style unless the fixture is offline.
        /// </summary>
        private void OnM2AuCoolLocationAddress(Common.Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            e.Value = plc.ListCoolStatus[nCoolFixIndex].Status.ToString();
            style = _styleNormal;
            if (!IsM2AuCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the hot fixture's location from plc.listBatteryLoc at nFixIndexInDev. The range
        /// test uses the count of ListHotStatus.
        /// </summary>
        private void OnM2AuLocationAddress(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            // Stays offline when plc is null, so a row with no PLC shows no value and is greyed
            // out.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    // Returns before any style is set, so the cell keeps its earlier value and
                    // colour.
                    return;
                }
                e.Value = plc.listBatteryLoc[nFixIndexInDev].ToString();
                style = _styleNormal;
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Hot-side version of the fire-alarm column. The ListHotStatus entry is passed to
        /// GetPlcStatus directly as the status word, with the same bit types the cool entries use.
        /// </summary>
        private void OnM2AuManualFire(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }

                // A set FireAlarmStatus bit shows the fire-alarm text in warning style; otherwise
                // the no-alarm text is shown in normal style.
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.FireAlarmStatus))
                {
                    e.Value = Common.Resource.Resource.HaveFireAlarm;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoFireAlarm;
                    style = _styleNormal;
                }
            }
            // Applied last, so an offline fixture is greyed out even when an alarm bit is set.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Hot-side capacity or formation column, reading the ACOrFC bit from ListHotStatus. Both
        /// results use the normal style unless the PLC is missing or the fixture is offline.
        /// </summary>
        private void OnM2AuAgOrIc(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // An index beyond the hot status list returns with the cell's value and style
                // unchanged.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.ACOrFC))
                {
                    e.Value = Common.Resource.Resource.cap;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.formation;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        #endregion
    }
}
