/*
 * Fills in the value and colour of each cell for a DataGridView of fixture and LY3PT PLC status.
 * Every handler gets the cell, a FixtureStatus and the value-needed event args, writes e.Value,
 * and picks one of three shared styles: _styleNormal, _styleWarning or _styleOffline. The last
 * step of every handler asks _autoLine.IsFixOnLine and switches to _styleOffline when the fixture
 * is not online, so offline outranks any normal or warning result. The per-tray PLC handlers turn
 * the grid row into an index into plc.ListStatus with Get3PTTrayIndexInDev and read one status
 * item there, while the device-wide handlers read flags from the PLC object as a whole. The
 * tray-code handlers read FixtureStatus alone.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;
using static Common.Device;
using Common.Resource;
using BTSDALib;
using NwCaliUI;
using static Common.AutoLinePlusConfig;
using Upgrade;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// 设备在线状态
        /// </summary>
        private void OnConnectStatus(DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            // The fixture index comes from RowIndexToFixIndex(e.RowIndex) here, while the other
            // handlers use fix.FixtureID - 1. The ref overload of IsFixOnLine can write text into
            // str, and that text becomes the cell tooltip. str starts empty, so the tooltip is
            // blank unless the call fills it.
            DataGridViewCellStyle css;
            string str = string.Empty;
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex), ref str))
            {
                css = _styleNormal;
                e.Value = Resource.connect;
            }
            else
            {
                css = _styleWarning;
                e.Value = Resource.disconnect;
            }
            cell.Style = css;
            cell.ToolTipText = str;
        }

        /// <summary>
        /// 联机模式
        /// </summary>
        private void OnLineMode(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Any mode other than Normal starts as a warning. e.Value is set whether or not the
            // fixture is online; only the style shows offline.
            DataGridViewCellStyle css = _styleNormal;
            if (fix.Modee != FixtureStatus.LineMode.Normal)
            {
                css = _styleWarning;
            }
            e.Value = FixtureStatus.Text(fix.Modee);
            // This check runs after the mode check, so an offline fixture shows its mode text in
            // the offline style. The index is FixtureID - 1, so fixture 1 maps to online slot 0.
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = _styleOffline;
            }
            cell.Style = css;
        }
        /// <summary>
        /// 联机状态
        /// </summary>
        private void OnLineStatus(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // The value is the progress text followed by GetUpgradeTip(fix), so upgrade
            // information appears in the same cell. Style precedence is offline first, then Idle
            // as a warning, then the error text check.
            DataGridViewCellStyle css = _styleNormal;
            string sta = FixtureStatus.Text(fix.Progres);
            sta += GetUpgradeTip(fix);
            e.Value = sta;

            // The tooltip is reset on every call, so an error tooltip from an earlier render is
            // cleared once the fixture goes offline or idle, or once Errorr becomes blank.
            string toolTip = string.Empty;
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = _styleOffline;
            }
            else if (fix.Progres == FixtureStatus.WorkProgress.Idle)
            {
                css = _styleWarning;
            }
            else
            {
                // Errorr is examined only when the fixture is online and not Idle. A null, empty
                // or whitespace-only Errorr leaves the normal style and an empty tooltip.
                if (!string.IsNullOrWhiteSpace(fix.Errorr))
                {
                    // Errorr is compared, case-sensitively and exactly, with the text of the
                    // leak-rate SUCCESS code. If it matches, the style stays normal; any other
                    // non-blank text turns the cell to a warning.
                    if (!string.Equals(Interface.LeakRate.N2Define.Text(Interface.LeakRate.N2Define.DPL_CALI_ERR_CODE.SUCCESS), fix.Errorr))
                    {
                        css = _styleWarning;
                    }

                    // The error text becomes the tooltip even when it equals the success text, so
                    // a successful result still shows its message on hover.
                    toolTip = fix.Errorr;
                }
            }
            cell.ToolTipText = toolTip;

            cell.Style = css;
        }
        /// <summary>
        /// 分液了状态
        /// </summary>
        private void OnLibraryState(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Any exception in this handler is logged through LogFile.LogErr and does not
            // propagate. In that case cell.Style is not updated and e.Value may or may not have
            // been set, depending on where the exception occurred.
            try
            {
                DataGridViewCellStyle css = _styleNormal;
                // Three cell states count as a warning: CalibrationAll, EnableCommunicate and
                // LibraryCalibrationChangeLiquedAlarm. Every other state uses the normal style
                // unless the fixture is offline.
                if (fix.CellState == FixtureStatus.CellStatus.CalibrationAll || fix.CellState == FixtureStatus.CellStatus.EnableCommunicate || fix.CellState == FixtureStatus.CellStatus.LibraryCalibrationChangeLiquedAlarm)
                {
                    css = _styleWarning;
                }

                e.Value = FixtureStatus.Text(fix.CellState);
                if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
                {
                    css = _styleOffline;
                }
                cell.Style = css;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 3PT定时下发指令状态显示处理
        /// </summary>
        private void On3PTTrayInLeft(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // The style starts as offline, so when plc or fix is null the cell gets the offline
            // style and e.Value is left as the grid supplied it.
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                // The grid row is passed as a 1-based number, so row 0 goes in as 1 along with the
                // fixture ID. The result is the position of this row's status entry in
                // plc.ListStatus.
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                // An index equal to or greater than the list length returns at once. The cell then
                // keeps its previous style and e.Value is not set, so rows beyond what the PLC
                // reports are not coloured.
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // A set TrayInLeft bit displays the Have and Tray resources joined, in the normal
                // style. A cleared bit displays NoTray as a warning.
                if (plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.TrayInLeft))
                {
                    e.Value = Resource.Have + Resource.Tray;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.NoTray;
                    css = this._styleWarning;
                }

            }

            // This offline override runs last in every PLC handler, so a tray can report a tray
            // present and still be drawn in the offline style.
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTTrayInRight(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                // Same row-to-tray mapping and bounds guard as the left-side tray handler. A row
                // outside ListStatus returns before any style is set.
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // This reads the TrayInRight bit with the same mapping: a set bit means a tray is
                // present (normal style), a cleared bit means no tray (warning style).
                if (plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.TrayInRight))
                {
                    e.Value = Resource.Have + Resource.Tray;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.NoTray;
                    css = this._styleWarning;
                }

            }

            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTTrayLocLeft(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // A set TrayPositionLeft bit shows ArrLocation in the normal style. A cleared bit
                // shows NoArrLocation as a warning.
                if (plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.TrayPositionLeft))
                {
                    e.Value = Resource.ArrLocation;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.NoArrLocation;
                    css = this._styleWarning;
                }

            }

            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTTrayLocRight(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // Same arrival display as the left position, driven by the TrayPositionRight bit.
                if (plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.TrayPositionRight))
                {
                    e.Value = Resource.ArrLocation;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.NoArrLocation;
                    css = this._styleWarning;
                }

            }

            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTPressLoc(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // The two cylinder bits are read together. Up only gives Closure in the normal
                // style, and down only gives Stretch as a warning. Both set or both clear fall to
                // the last branch and show _Running as a warning. For example, Up=1 and Down=1
                // shows _Running.
                if(plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.CylinderMotionStateUp) && !plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.CylinderMotionStateDown))
                {
                    e.Value = Resource.Closure;
                    css = this._styleNormal;
                }
                else if(!plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.CylinderMotionStateUp) && plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.CylinderMotionStateDown))
                {
                    e.Value = Resource.Stretch;
                    css = this._styleWarning;
                }
                else
                {
                    e.Value = Resource._Running;
                    css = this._styleWarning;
                }

            }

            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTSmokeParticles(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // The polarity here is the reverse of the tray bits: a set SmokeParticlesAlarm bit
                // means an alarm, shown as HaveAlarm with the warning style. A cleared bit shows
                // NoAlarm in the normal style.
                if (plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.SmokeParticlesAlarm))
                {
                    e.Value = Resource.HaveAlarm;
                    css = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    css = this._styleNormal;
                }

            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTSmokeSensitiveConcentration(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // Same alarm polarity as the smoke-particle handler, using the
                // SmokeHighConcentrationAlarm bit: set means a warning, clear means normal.
                if (plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.SmokeHighConcentrationAlarm))
                {
                    e.Value = Resource.HaveAlarm;
                    css = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    css = this._styleNormal;
                }

            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTFireDoor(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // A set FireDoor bit shows Open in the normal style, and a cleared bit shows close
                // as a warning.
                if (plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.FireDoor))
                {
                    e.Value = Resource.Open;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.close;
                    css = this._styleWarning;
                }

            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTPressSvState(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // ResistancePressStateAlarm uses the Open/close display of the fire-door handler:
                // a set bit shows Open in the normal style, a cleared bit shows close as a
                // warning.
                if (plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.ResistancePressStateAlarm))
                {
                    e.Value = Resource.Open;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.close;
                    css = this._styleWarning;
                }

            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTSlight(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // LightAlarm follows the same Open/close mapping: set is Open in the normal style,
                // cleared is close with a warning.
                if (plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.LightAlarm))
                {
                    e.Value = Resource.Open;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.close;
                    css = this._styleWarning;
                }

            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTLowVacuum(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // LowVacuumAlarm uses the same Open/close mapping: set is normal, cleared is a
                // warning.
                if (plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.LowVacuumAlarm))
                {
                    e.Value = Resource.Open;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.close;
                    css = this._styleWarning;
                }

            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTHighVacuum(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // HighVacuumAlarm uses the same Open/close mapping: set is normal, cleared is a
                // warning.
                if (plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.HighVacuumAlarm))
                {
                    e.Value = Resource.Open;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.close;
                    css = this._styleWarning;
                }

            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTTrayUpDown(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // The tray up/down column is driven by the SnifferOTPSensor1 bit. Set shows
                // ArrLocation in the normal style, and cleared shows NoArrLocation as a warning.
                if (plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.SnifferOTPSensor1))
                {
                    e.Value = Resource.ArrLocation;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.NoArrLocation;
                    css = this._styleWarning;
                }

            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTAuto(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // A set AutoManualState bit shows Automatic in the normal style. A cleared bit
                // shows Manual as a warning.
                if (plc.ListStatus[trayIndexInDev].Enable(PlcLY3PTItem.type.AutoManualState))
                {
                    e.Value = Resource.Automatic;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.Manual;
                    css = this._styleWarning;
                }

            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTAirPress(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // The analogue readings start in the normal style and have no warning branch, so only
            // offline changes their colour. When plc or fix is null, e.Value is left unset but the
            // style is still written.
            DataGridViewCellStyle css = this._styleNormal;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // The raw AirPressure goes through SystemUnit.ToDisplayValueStr with the PaPress
                // unit and the arguments 1000f, true and 0, and the PaPress unit text is appended
                // after the number.
                e.Value = SystemUnit.ToDisplayValueStr(plc.ListStatus[trayIndexInDev].AirPressure, Unit.UnitIndex.PaPress, 1000f, true, 0) + Unit.GetUnit(Unit.UnitIndex.PaPress);
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTEvnTempLeft(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleNormal;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // The left environment temperature is formatted the same way as the air pressure,
                // but with the C unit, and the C unit text is appended.
                e.Value = SystemUnit.ToDisplayValueStr(plc.ListStatus[trayIndexInDev].EvnTempLeft, Unit.UnitIndex.C, 1000f, true, 0) + Unit.GetUnit(Unit.UnitIndex.C);
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTEvnTempRight(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleNormal;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // The right environment temperature is formatted the same way as the left, from
                // EvnTempRight.
                e.Value = SystemUnit.ToDisplayValueStr(plc.ListStatus[trayIndexInDev].EvnTempRight, Unit.UnitIndex.C, 1000f, true, 0) + Unit.GetUnit(Unit.UnitIndex.C);
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTCtrlType(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleNormal;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // The text comes directly from the status item's GetCtrlType. Like the analogue
                // readings, this column has no warning branch.
                e.Value = plc.ListStatus[trayIndexInDev].GetCtrlType();
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTErrCode(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleNormal;
            if (null != plc && null != fix)
            {
                int trayIndexInDev = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);  //转换为八连体子托盘
                if (trayIndexInDev >= plc.ListStatus.Count)
                {
                    return;
                }
                // An error code of 0 sets the value to null, so the cell shows blank in the normal
                // style. Any nonzero code is shown as a warning.
                if (0 == plc.ListStatus[trayIndexInDev].ErrCode)
                {
                    e.Value = null;
                }
                else
                {
                    // LoadPlcLogCode is called before every lookup of a nonzero code, so
                    // _dic3PTPlcLogCode is prepared before it is read. This call happens on every
                    // render of a cell that has a nonzero code.
                    this.LoadPlcLogCode();
                    // A known code shows its text from the dictionary. An unknown code is
                    // formatted into the Resource1.undefine pattern with the numeric code, so a
                    // code missing from the dictionary still shows its number instead of a blank.
                    if (_dic3PTPlcLogCode.ContainsKey(plc.ListStatus[trayIndexInDev].ErrCode))
                    {
                        e.Value = _dic3PTPlcLogCode[plc.ListStatus[trayIndexInDev].ErrCode];
                    }
                    else
                    {
                        e.Value = string.Format(Resource1.undefine, plc.ListStatus[trayIndexInDev].ErrCode);
                    }
                    css = this._styleWarning;
                }
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTOtherFireAlarm(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // The device-wide handlers read one flag for the whole PLC through
            // GeneralStatusEnable, with no tray index. That is why they have no bounds check or
            // early return, and every row drawn with this plc shows the same value.
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                // A set OtherFireAlarm flag shows Alarm as a warning. A cleared flag shows Normal
                // in the normal style.
                if (plc.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.OtherFireAlarm))
                {
                    e.Value = Resource.Alarm;
                    css = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    css = this._styleNormal;
                }
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTBedErrAlarm(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                // A set BedErrAlarm flag shows Abnormal as a warning, and a cleared flag shows
                // Normal.
                if (plc.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.BedErrAlarm))
                {
                    e.Value = Resource.Abnormal;
                    css = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    css = this._styleNormal;
                }
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTCookDoor(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                // This is the reverse of the per-tray fire-door column: a set CookDoor flag shows
                // Open as a warning, and a cleared flag shows close in the normal style.
                if (plc.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.CookDoor))
                {
                    e.Value = Resource.Open;
                    css = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.close;
                    css = this._styleNormal;
                }
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTPlcHeartBeat(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                // The heartbeat is shown as the literal text "1" or "0", and both use the normal
                // style. Only the offline check can change the colour, so an unchanging value is
                // not flagged here.
                if (plc.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.PlcHeartBeat))
                {
                    e.Value = "1";
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = "0";
                    css = this._styleNormal;
                }
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTPlcAuto(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                // PlcAuto is also shown as "1" or "0" in the normal style either way.
                if (plc.GeneralStatusEnable(PlcLY3PT.GeneralStatusType.PlcAuto))
                {
                    e.Value = "1";
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = "0";
                    css = this._styleNormal;
                }
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTAllProtected(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                // These handlers read whole-machine flags through WholeStatusEnable. A set
                // AllProtected flag shows protect as a warning, and a cleared flag shows
                // NotProtect in the normal style.
                if (plc.WholeStatusEnable(PlcLY3PT.WholeStatusType.AllProtected))
                {
                    e.Value = Resource.protect;
                    css = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.NotProtect;
                    css = this._styleNormal;
                }
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTSysStartStop(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                // A set SysStartStop flag shows start with the warning style, and a cleared flag
                // shows stop in the normal style.
                if (plc.WholeStatusEnable(PlcLY3PT.WholeStatusType.SysStartStop))
                {
                    e.Value = Resource.start;
                    css = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.stop;
                    css = this._styleNormal;
                }
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTModeChg(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                // A set ModeChg flag shows CalibrationMode and a cleared flag shows
                // ProductionMode. Both use the normal style.
                if (plc.WholeStatusEnable(PlcLY3PT.WholeStatusType.ModeChg))
                {
                    e.Value = Resource.CalibrationMode;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.ProductionMode;
                    css = this._styleNormal;
                }
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTAlarmReset(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                // AlarmReset shows effective or invalid, and both use the normal style.
                if (plc.WholeStatusEnable(PlcLY3PT.WholeStatusType.AlarmReset))
                {
                    e.Value = Resource.effective;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.invalid;
                    css = this._styleNormal;
                }
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTConnectTest(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            if (null != plc && null != fix)
            {
                // ConnectTest shows online or offline2 in the normal style. This is separate from
                // the IsFixOnLine check below, which alone decides whether the offline style is
                // used.
                if (plc.WholeStatusEnable(PlcLY3PT.WholeStatusType.ConnectTest))
                {
                    e.Value = Resource.online;
                    css = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.offline2;
                    css = this._styleNormal;
                }
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTShowTrayCode(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            // The tray-code handlers ignore plc and read the code directly from the fixture
            // status, so they show a value even when no PLC is attached. A null or empty code is
            // displayed as "--".
            string code = fix.TrayCode;
            if (string.IsNullOrEmpty(code))
            {
                e.Value = "--";
                css = this._styleNormal;
            }
            else
            {
                e.Value = code;
                css = this._styleNormal;
            }
            // The code text is written before this check, so an offline fixture still shows its
            // last tray code, but in the offline style.
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }
        private void On3PTShowTrayCodeRight(PlcLY3PT plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle css = this._styleOffline;
            // Same display as the left tray code, read from TrayCodeRight: a null or empty value
            // becomes "--", and the style is normal unless the fixture is offline.
            string code = fix.TrayCodeRight;
            if (string.IsNullOrEmpty(code))
            {
                e.Value = "--";
                css = this._styleNormal;
            }
            else
            {
                e.Value = code;
                css = this._styleNormal;
            }
            if (!this._autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                css = this._styleOffline;
            }
            cell.Style = css;
        }

    }
}
