/*
 * Fills cell values and styles for a fixture grid that asks for its data one cell at a time
 * through DataGridViewCellValueEventArgs, plus two cells that show a tray SN and a product mode
 * taken from _autoLine.KBObjectconent. When OneZwjSomeFix is on, the first TotalFixCount rows are
 * hot fixtures read from ListFixStatus and from the hot-status words of each device's PlcM2AU, and
 * the next CoolFixCount rows are cold-press fixtures read from the cool-status list of one PLC
 * found by scanning the devices. dataGridViewFixtureView_FTWValueNeeded picks the row kind, finds
 * the PLC and sends each column type to its own handler. Each handler sets e.Value and cell.Style,
 * and a fixture that is not on line gets the offline style over whatever its state chose.
 */
using System;
using System.Collections.Generic;



using System.Linq;
using System.Windows.Forms;

using Common;
using static Common.DevType;
using static Common.AutoLinePlusConfig;
using static Common.AutoLinePlusConfig.ELog;
using Common.Resource;
using AutoLine;
using FixtureConfig = AutoLine.FixtureConfig;
using Network;

namespace BTS.MiniCell352
{
    public partial class MiniCell
    {
        /// <summary>
        /// Shows the tray SN held by KBObjectconent: normal style with the SN when it has text,
        /// warning style with an empty value when the object is missing or the SN is blank or
        /// whitespace. The offline check comes last, so an off-line fixture gets the offline style
        /// even when an SN is shown. The tooltip is always set to empty, which clears any tooltip
        /// left on the reused cell.
        /// </summary>
        private void OnKBTraySN(DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            string toolTip = string.Empty;
            if (_autoLine.KBObjectconent != null)
            {
                if (!string.IsNullOrWhiteSpace(_autoLine.KBObjectconent.GetSNcl))
                {
                    style = _styleNormal;
                    e.Value = _autoLine.KBObjectconent.GetSNcl;
                }
                else
                {
                    style = _styleWarning;
                    e.Value = "";
                }
            }
            else
            {
                style = _styleWarning;
                e.Value = "";
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
            cell.ToolTipText = toolTip;
        }

        /// <summary>
        /// Same steps as OnKBTraySN but for GetModecl: a blank or missing mode gives an empty value
        /// with warning style, and an off-line fixture always ends in the offline style.
        /// </summary>
        private void OnKBProductMode(DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            string toolTip = string.Empty;
            if (_autoLine.KBObjectconent != null)
            {
                if (!string.IsNullOrWhiteSpace(_autoLine.KBObjectconent.GetModecl))
                {
                    style = _styleNormal;
                    e.Value = _autoLine.KBObjectconent.GetModecl;
                }
                else
                {
                    style = _styleWarning;
                    e.Value = "";
                }
            }
            else
            {
                style = _styleWarning;
                e.Value = "";
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
            cell.ToolTipText = toolTip;
        }

        /// <summary>
        /// Does nothing unless OneZwjSomeFix is set, and ignores rows past the hot and cold-press
        /// blocks, so such cells keep whatever value the grid already had.
        /// </summary>
        private void dataGridViewFixtureView_FTWValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            if (e.RowIndex >= _autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount)
            {
                return;
            }
            int rowIndex = e.RowIndex;
            // Rows from TotalFixCount upward are cold-press rows; they carry no FixtureStatus and
            // read their state from a PLC's ListCoolStatus.
            if (rowIndex >= _autoLine.Config.TotalFixCount)
            {
                //冷压夹具行
                Device dev = null;
                Device.PlcM2AU coolPlc = null;
                // Device numbers are 1-based, hence i + 1. The scan stops at the first online
                // device whose PLC already reports cool status entries. If none has entries,
                // coolPlc is left as the status of the last online device seen, and it stays null
                // when no device is online.
                for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
                {
                    dev = _autoLine.Client.LookForDev(DeviceType, (byte)(i + 1));
                    if (dev != null && ((Channel)dev).IsOnline)
                    {
                        coolPlc = dev.PlcM2AUStatus;
                        if (coolPlc.ListCoolStatus.Count > 0)
                        {
                            break;
                        }
                    }
                }
                // Turns the row into a 1-based cold-press number, e.g. with TotalFixCount 24, row
                // 24 gives 1 and row 25 gives 2; the cool handlers subtract 1 again to index
                // ListCoolStatus.
                int coolFixID = e.RowIndex - _autoLine.Config.TotalFixCount + 1;
                switch (col.ColType)
                {
                    case Common.PlcStatus.type.FixID:
                        OnFTWCoolFixID(coolFixID, e);
                        break;
                    case Common.PlcStatus.type.DevID:
                        OnFTWCoolDevID(e);
                        break;
                    case Common.PlcStatus.type.ConnectStatus:
                        OnFTWCoolConnectStatus(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.LineMode:
                    // Line mode, line status and tray code have no meaning for a cold-press row,
                    // so these columns show a placeholder.
                    case Common.PlcStatus.type.LineStatus:
                    case Common.PlcStatus.type.TrayCode:
                        OnInvalidStatus(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.Auto:
                        OnFTWCoolAuto(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.Shield:
                        OnFTWCoolShield(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.OpenOrClose:
                        OnFTWCoolOpenOrClose(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.HaveMaterial:
                        OnFTWCoolHaveMaterial(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.FixTemp:
                        OnFTWCoolFixTemp(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.Req:
                        OnFTWCoolReq(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.Finish:
                        OnFTWCoolFinish(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.AllowMove:
                        OnFTWCoolAllowMove(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.Press:
                        OnFTWCoolPress(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.Chl5VErr:
                        OnFTWCoolChl5VErr(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.Source:
                        OnFTWCoolSource(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.SetPress:
                        OnFTWCoolSetPress(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.TestPress:
                        OnFTWCoolTestPress(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.Smog:
                        OnFTWCoolSmog(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.PowerWorking:
                        OnFTWCoolPowerWorking(coolPlc, cell, coolFixID, e);
                        break;
                    case Common.PlcStatus.type.PlcHeartBeat:
                        OnFTWCoolPlcHeartBeat(coolPlc, cell, coolFixID, e);
                        break;
                }
                // Return so a cold-press row never reaches the hot-fixture code below, which would
                // index ListFixStatus with it.
                return;
            }

            // Integer division groups rows by device, e.g. with FixCountEachDev 8, rows 0 to 7 are
            // device 1 and row 10 is device 2.
            ushort devID = (ushort)(rowIndex / _autoLine.Config.FixCountEachDev + 1);
            // A row with no FixtureStatus yet still shows its device number in the DevID column
            // and "--" in every other column.
            if (rowIndex >= ListFixStatus.Count)
            {
                if (col.ColType == Common.PlcStatus.type.DevID)
                {
                    e.Value = devID;
                    return;
                }
                e.Value = "--";
                return;
            }
            FixtureStatus fix = ListFixStatus[rowIndex];
            Device device = null;
            Device.PlcM2AU plc = null;
            // The device is only looked up while the client is connected; otherwise plc stays null
            // and the PLC-driven handlers fall back to the offline style.
            if (Client != null && Client.Connected)
            {
                device = Client.LookForDev(DeviceType, devID);
            }
            if (device != null)
            {
                plc = device.PlcM2AUStatus;
            }
            switch (col.ColType)
            {
                case Common.PlcStatus.type.DevID:
                    OnFTWDevID(devID, e);
                    break;
                case Common.PlcStatus.type.FixID:
                    OnFTWFixID(fix, e);
                    break;
                case Common.PlcStatus.type.ConnectStatus:
                    OnConnectStatus(cell, e);
                    break;
                case Common.PlcStatus.type.LineMode:
                    OnLineMode(cell, fix, e);
                    break;
                case Common.PlcStatus.type.LineStatus:
                    OnLineStatus(cell, fix, e);
                    break;
                case Common.PlcStatus.type.Auto:
                    OnFTWAuto(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Shield:
                    OnFTWShield(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.TrayCode:
                    OnFTWTrayCode(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.OpenOrClose:
                    OnFTWOpenOrClose(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.HaveMaterial:
                    OnFTWHaveMaterial(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.FixTemp:
                    OnFTWFixTemp(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Req:
                    OnFTWReq(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Finish:
                    OnFTWFinish(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.AllowMove:
                    OnFTWAllowMove(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Press:
                    OnFTWPress(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Chl5VErr:
                    OnFTWChl5VErr(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Source:
                    // The Source column reuses the cold-press handler and passes 0 as its fixture
                    // number.
                    OnFTWCoolSource(plc, cell, 0, e);
                    break;
                case Common.PlcStatus.type.SetPress:
                    OnFTWSetPress(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.TestPress:
                    OnFTWTestPress(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Smog:
                    OnFTWSmog(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.PowerWorking:
                    OnFTWPowerWorking(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.PlcHeartBeat:
                    OnFTWPlcHeartBeat(plc, cell, fix, e);
                    break;
            }
        }

        private void OnFTWDevID(ushort sDevID, DataGridViewCellValueEventArgs e)
        {
            e.Value = sDevID;
        }

        private void OnFTWFixID(FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // The fixture ID shown comes from _autoLine.GetFTWFixID, so the displayed label may
            // differ from the raw FixtureID.
            e.Value = _autoLine.GetFTWFixID(fix.FixtureID);
        }

        /// <summary>
        /// Shared body for the hot-fixture bit columns: tests one bit in this fixture's hot-status
        /// word and shows onText and onStyle when it is set, offText and offStyle when it is clear.
        /// With no PLC the value is left unset and the style stays offline. If the PLC reports
        /// fewer hot-status words than needed, the method returns before touching the style, so the
        /// cell keeps its previous value and style.
        /// </summary>
        private void SetHotStatusCell(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e,
            Device.PlcM2AU.type bit, string onText, DataGridViewCellStyle onStyle, string offText, DataGridViewCellStyle offStyle)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Position of the fixture inside its own device, e.g. FixtureID 10 with
                // FixCountEachDev 8 gives index 1, the second word of that device's ListHotStatus.
                int index = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (index >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[index], bit))
                {
                    e.Value = onText;
                    style = onStyle;
                }
                else
                {
                    e.Value = offText;
                    style = offStyle;
                }
            }
            // This check gets e.RowIndex directly, while OnKBTraySN and OnFTWTrayCode pass it
            // through RowIndexToFixIndex first.
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnFTWPowerWorking(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // A working power bit is shown as a warning and idle as normal; the request, finish,
            // allow-move and smog wrappers below use the same rule, where a set bit draws
            // attention.
            SetHotStatusCell(plc, cell, fix, e, Device.PlcM2AU.type.PowerWorking, Resource.Work, _styleWarning, Resource.Non_work, _styleNormal);
        }

        private void OnFTWReq(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            SetHotStatusCell(plc, cell, fix, e, Device.PlcM2AU.type.Req, Resource.HaveRequest, _styleWarning, Resource.NoRequest, _styleNormal);
        }

        private void OnFTWFinish(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            SetHotStatusCell(plc, cell, fix, e, Device.PlcM2AU.type.Finish, Resource.finish, _styleWarning, Resource.Unfinished, _styleNormal);
        }

        private void OnFTWAllowMove(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            SetHotStatusCell(plc, cell, fix, e, Device.PlcM2AU.type.AllowMove, Resource.HaveSignal, _styleWarning, Resource.NoSignal, _styleNormal);
        }

        private void OnFTWSmog(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            SetHotStatusCell(plc, cell, fix, e, Device.PlcM2AU.type.Smog, Resource.HaveAlarm, _styleWarning, Resource.NoAlarm, _styleNormal);
        }

        /// <summary>
        /// The tray code comes from FixtureStatus and not from the PLC, so plc is not used here. An
        /// empty or null code shows "--". Both cases use the normal style unless the fixture is off
        /// line.
        /// </summary>
        private void OnFTWTrayCode(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            string trayCode = fix.TrayCode;
            if (string.IsNullOrEmpty(trayCode))
            {
                e.Value = "--";
                style = _styleNormal;
            }
            else
            {
                e.Value = trayCode;
                style = _styleNormal;
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnFTWOpenOrClose(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            SetHotStatusCell(plc, cell, fix, e, Device.PlcM2AU.type.OpenOrClose, Resource.Clamp, _styleWarning, Resource.FRelease, _styleNormal);
        }

        private void OnFTWHaveMaterial(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            SetHotStatusCell(plc, cell, fix, e, Device.PlcM2AU.type.HaveMaterial, Resource.Materials, _styleWarning, Resource.NoMaterial, _styleNormal);
        }

        private void OnFTWFixTemp(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            SetHotStatusCell(plc, cell, fix, e, Device.PlcM2AU.type.FixTemp, Resource.WithinScope, _styleWarning, Resource.OutsideScope, _styleNormal);
        }

        private void OnFTWPress(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            SetHotStatusCell(plc, cell, fix, e, Device.PlcM2AU.type.Press, Resource.HaveSignal, _styleWarning, Resource.NoSignal, _styleNormal);
        }

        private void OnFTWPlcHeartBeat(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // The heartbeat shows a literal 1 or 0 instead of a resource text; a set bit gets the
            // warning style like the other signal columns.
            SetHotStatusCell(plc, cell, fix, e, Device.PlcM2AU.type.PlcHeartBeat, " 1", _styleWarning, " 0", _styleNormal);
        }

        private void OnFTWChl5VErr(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            SetHotStatusCell(plc, cell, fix, e, Device.PlcM2AU.type.Chl5VErr, Resource.ExistMal, _styleWarning, Resource.NoMal, _styleNormal);
        }

        /// <summary>
        /// The style choice is inverted here: automatic mode is normal and manual is the warning,
        /// since manual is the state that needs attention.
        /// </summary>
        private void OnFTWAuto(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            SetHotStatusCell(plc, cell, fix, e, Device.PlcM2AU.type.Auto, Resource.Automatic, _styleNormal, Resource.Manual, _styleWarning);
        }

        private void OnFTWShield(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Also inverted: a shielded fixture is normal and an unshielded one is shown as a
            // warning.
            SetHotStatusCell(plc, cell, fix, e, Device.PlcM2AU.type.Shield, Resource.Shield, _styleNormal, Resource.Unshielded, _styleWarning);
        }

        /// <summary>
        /// The set pressure is read from the first auxiliary channel of the first channel
        /// configured for this fixture, not from the PLC. It stays 0 when the fixture has no
        /// channel config, when the channel is not found, or when the channel has no auxiliary
        /// channels.
        /// </summary>
        private void OnFTWSetPress(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            double press = 0d;
            // Same device grouping as in the dispatcher, but worked from the 1-based FixtureID,
            // e.g. FixtureID 9 with FixCountEachDev 8 gives device 2; GetChlConfig is given the
            // 0-based index.
            ushort devID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
            List<FixtureConfig> chlConfigs = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            if (chlConfigs.Count > 0)
            {
                Channel chl = _autoLine.Client.LookForChl(DeviceType, devID, chlConfigs[0].UnitID, chlConfigs[0].ChlID);
                if (chl != null && chl.ListAuxChl.Count > 0)
                {
                    // Keeps only the low 32 bits of CEng and reads them as a signed int, e.g.
                    // 0x100000064 becomes 100, while low bits of 0x80000000 or more come out
                    // negative.
                    press = (int)(chl.ListAuxChl[0].CEng & 0xFFFFFFFFUL);
                }
            }
            e.Value = GetDisplayPressStr(press);
            DataGridViewCellStyle style = _styleNormal;
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// The test pressure comes from _autoLine.GetFtwPress for this fixture and is formatted by
        /// GetDisplayPressStr in the same way as the set pressure.
        /// </summary>
        private void OnFTWTestPress(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            double press = _autoLine.GetFtwPress(fix.FixtureID);
            e.Value = GetDisplayPressStr(press);
            DataGridViewCellStyle style = _styleNormal;
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Cold-press rows belong to no single device, so their DevID cell is left blank.
        /// </summary>
        private void OnFTWCoolDevID(DataGridViewCellValueEventArgs e)
        {
            e.Value = "";
        }

        private void OnFTWCoolFixID(int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            // Shows the ColdPress resource text followed by the 1-based cold-press number, e.g.
            // "…2" for the second cold-press row.
            e.Value = Resource.ColdPress + nCoolFixID.ToString();
        }

        /// <summary>
        /// Reports Connect or Disconnect for a cold-press row. The tooltip gives the first reason
        /// found, checked in order: the client is not connected to the server, no PLC was found,
        /// the PLC is not online (its ConnectStatusStr is shown), or the PLC has reported fewer
        /// cool entries than this row's number. The style set in the first branch is always
        /// replaced by the final choice below.
        /// </summary>
        private void OnFTWCoolConnectStatus(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            string toolTip = string.Empty;
            bool connected = true;
            if (Client == null || !Client.Connected)
            {
                connected = false;
                style = _styleWarning;
                e.Value = Resource.disconnect;
                toolTip = Resource.DisconServer;
            }
            if (connected)
            {
                if (plc == null)
                {
                    connected = false;
                    toolTip += string.Format(Resource.zwjOffline);
                }
                else if (!plc.IsOnline())
                {
                    connected = false;
                    toolTip += string.Format("{0}", ((Device.PlcBase)plc).ConnectStatusStr);
                }
                else if (plc.ListCoolStatus.Count < nCoolFixID)
                {
                    connected = false;
                    toolTip += string.Format(Resource.zwjNotUploadStatus);
                }
            }
            if (connected)
            {
                style = _styleNormal;
                e.Value = Resource.connect;
            }
            else
            {
                style = _styleWarning;
                e.Value = Resource.disconnect;
            }
            cell.Style = style;
            cell.ToolTipText = toolTip;
        }

        /// <summary>
        /// Fills the columns that do not apply to a cold-press row with "--", using the normal
        /// style unless IsFTWCoolFixOnLine reports this cold-press fixture off line.
        /// </summary>
        private void OnInvalidStatus(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleNormal;
            e.Value = "--";
            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Cold-press counterpart of SetHotStatusCell: tests one bit in ListCoolStatus[nCoolFixID -
        /// 1].Status, e.g. row number 2 reads entry 1. A set bit always uses the warning style and
        /// a clear bit the normal style. When the PLC is null or has too few entries, no value is
        /// set and the style stays offline; IsFTWCoolFixOnLine can still force the offline style
        /// afterwards.
        /// </summary>
        private void SetCoolStatusCell(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e,
            Device.PlcM2AU.type bit, string onText, string offText)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null && plc.ListCoolStatus.Count >= nCoolFixID)
            {
                if (Device.PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixID - 1].Status, bit))
                {
                    e.Value = onText;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = offText;
                    style = _styleNormal;
                }
            }
            if (!IsFTWCoolFixOnLine(plc, nCoolFixID))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnFTWCoolReq(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            // A pending request on a cold-press fixture is shown as a warning, and no request as
            // normal.
            SetCoolStatusCell(plc, cell, nCoolFixID, e, Device.PlcM2AU.type.Req, Resource.HaveRequest, Resource.NoRequest);
        }

        private void OnFTWCoolPowerWorking(Device.PlcM2AU plc, DataGridViewCell cell, int nCoolFixID, DataGridViewCellValueEventArgs e)
        {
            // Power working on a cold-press fixture is shown as a warning and idle as normal,
            // matching the hot-fixture column.
            SetCoolStatusCell(plc, cell, nCoolFixID, e, Device.PlcM2AU.type.PowerWorking, Resource.Work, Resource.Non_work);
        }
    }
}
