/*
 * Supplies display values and cell styles for the fixture-status grid on demand, one cell per
 * call, from device PLC status words and per-fixture records. The value-needed handler splits rows
 * into two ranges. The first TotalFixCount rows are regular fixtures, each mapped to a device and
 * to a slot inside that device's hot-status list. The following CoolFixCount rows are cold-press
 * fixtures, indexed from zero past the regular rows. The handler dispatches on the column type to
 * one routine per column. Most routines read one flag from a status word, pick a localized text
 * and a normal, warning or offline style, then force the offline style when the fixture is not
 * online.
 */
using Common;
using static Common.AutoLinePlusConfig;
using static Common.DevType;
using System;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// Fills e.Value and styles the given cell for one grid cell; nothing is cached, so every
        /// repaint recomputes from the current device state. Column types with no case, and the
        /// Color and Temp columns, leave e.Value unset.
        /// </summary>
        private void dataGridViewFixtureView_10PPMValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // The whole handler is inert unless the line is configured with OneZwjSomeFix;
            // otherwise no cell in this grid receives a value or style from here.
            if (!_autoLine.Config.OneZwjSomeFix) return;
            // Rows at or past TotalFixCount + CoolFixCount get nothing, e.g. with 8 regular and 2
            // cold fixtures, rows 0 to 9 are handled and row 10 onward is left blank.
            if (e.RowIndex >= (_autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount))
            {
                return;
            }
            // The grid row index doubles as the zero-based regular fixture index; rows beyond the
            // regular range are handled as cold-press rows below.
            int nFixIndex = e.RowIndex;
            if (nFixIndex >= (_autoLine.Config.TotalFixCount))
            {
                Device zwj = null;
                Device.Plc10PPM plc10PPM = null;
                // Scans device numbers 1..TotalDevCount through _autoLine.Client and keeps the PLC
                // status of the last online device found. If no device is online, plc10PPM stays
                // null and the cold-press routines fall into their null handling. Each loop pass
                // overwrites zwj, so only the final match matters.
                for (int k = 0; k < _autoLine.Config.TotalDevCount; k++)
                {
                    zwj = _autoLine.Client.LookForDev(DeviceType, (byte)(k + 1));
                    if (null != zwj && zwj.IsOnline)
                    {
                        plc10PPM = zwj.Plc10PPMStatus;
                    }
                }
                // Rebases the row to a zero-based cold fixture index, e.g. TotalFixCount 8 and row
                // 9 give index 1.
                int coolFixIndex = e.RowIndex - _autoLine.Config.TotalFixCount; // 冷板夹具索引
                switch (col.ColType)
                {
                    case PlcStatus.type.m_Color:
                        break;
                    case PlcStatus.type.m_Temp:
                        break;
                    case PlcStatus.type.m_AppY:
                        // Cold-press rows have no device column value, so an empty string is shown
                        // there instead of a number.
                        e.Value = "";
                        break;
                    case PlcStatus.type.m_NO:
                        // The label is the localized ColdPress text followed by the one-based cold
                        // index, so cold index 1 is shown with the number 2 appended.
                        e.Value = Common.Resource.Resource.ColdPress + (coolFixIndex + 1);
                        break;
                    case PlcStatus.type.m_ConnectStatus:
                        // Every cold-press routine receives the integer cold index instead of a
                        // FixtureStatus, because cold rows have no entry in ListFixStatus.
                        On10PPMCoolConnectStatus(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_LineMode:
                        On10PPMCoolLineMode(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_LineStatus:
                        On10PPMCoolLineStatus(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_OpenOrClose:
                        On10PPMCoolOpenOrClose(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_HaveMaterial:
                        On10PPMCoolHaveMaterial(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_Req_Testdone:
                        On10PPMCoolReq(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_FormMove1:
                        On10PPMCoolMove1(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_Mode:
                        On10PPMCoolAuto(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_Shield:
                        On10PPMCoolShield(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_FixTemp:
                        On10PPMCoolFixTemp(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_FormStatus:
                        On10PPMCoolFormStatus(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_FormMove2:
                        On10PPMCoolMove2(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_Press:
                        On10PPMCoolPress(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_ProcessStatus:
                        On10PPMCoolFinish(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_Good:
                        On10PPMCoolAllNG(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_SetPressure:
                        On10PPMCoolSetPress(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_TestPressure:
                        On10PPMCoolTestPress(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_AllOK:
                        On10PPMCoolSmoke(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_Location:
                        On10PPMCoolLoction(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_TempIn:
                        On10PPMCoolTempIn(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_TempOut1:
                        On10PPMCoolTempOut1(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_TempOut2:
                        On10PPMCoolTempOut2(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_ComeFrom:
                        On10PPMCoolComeFrom(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_PutProcessStatus:
                        // The tray-status and tray-code columns are handled for cold rows with the
                        // same plc10PPM and the integer cold index as the other cold-press
                        // columns.
                        On10PPMPutTrayStatus(plc10PPM, cell, coolFixIndex, e);
                        break;
                    case PlcStatus.type.m_ShowTrayCodeStatus:
                        On10PPMShowTrayCode(plc10PPM, cell, coolFixIndex, e);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // ListFixStatus is indexed directly by the row, so it needs at least TotalFixCount
                // entries; a shorter list throws here.
                AutoLine.FixtureStatus fixStatus = ListFixStatus[nFixIndex];	// 通道状态
                Device zwj = null;
                Device.Plc10PPM plc10PPM = null;
                // Device numbers are one-based and each device owns FixCountEachDev consecutive
                // rows, e.g. with 4 fixtures per device, rows 0 to 3 map to device 1 and row 5
                // maps to device 2.
                ushort zwjIndex = (ushort)((nFixIndex / _autoLine.Config.FixCountEachDev) + 1);
                // The device is only looked up while the client exists and is connected. When
                // disconnected, zwj and plc10PPM stay null and most column routines leave the
                // offline style.
                if (null != Client && Client.Connected)
                {
                    zwj = Client.LookForDev(DeviceType, zwjIndex);
                }
                if (null != zwj)
                {
                    plc10PPM = zwj.Plc10PPMStatus;
                }

                // Runs before the column switch on every cell request of a regular row, with zwj
                // possibly null, so it is repeated for each column of the same row.
                _autoLine.SetCellStatus(fixStatus, zwj);
                switch (col.ColType)
                {
                    case PlcStatus.type.m_Color:
                        break;
                    case PlcStatus.type.m_Temp:
                        break;
                    case PlcStatus.type.m_AppY:
                        // Shows the one-based device number computed above for this row.
                        e.Value = zwjIndex;
                        break;
                    case PlcStatus.type.m_NO:
                        // Fixture numbers on screen are one-based, so row 0 shows 1.
                        e.Value = nFixIndex + 1;
                        break;
                    case PlcStatus.type.m_ConnectStatus:
                        OnConnectStatus(cell, e);
                        break;
                    case PlcStatus.type.m_LineMode:
                        OnLineMode(cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_LineStatus:
                        OnLineStatus(cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_LibraryState:
                        OnLibraryState(cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_OpenOrClose:
                        On10PPMOpenOrClose(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_HaveMaterial:
                        On10PPMHaveMaterial(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_Req_Testdone:
                        On10PPMReq(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_FormMove1:
                        On10PPMMove1(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_Mode:
                        On10PPMAuto(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_Shield:
                        On10PPMShield(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_FixTemp:
                        On10PPMFixTemp(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_FormStatus:
                        On10PPMFormStatus(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_FormMove2:
                        On10PPMMove2(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_Press:
                        On10PPMPress(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_ProcessStatus:
                        On10PPMFinish(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_Good:
                        On10PPMAllNG(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_SetPressure:
                        On10PPMSetPress(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_TestPressure:
                        On10PPMTestPress(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_AllOK:
                        On10PPMSmoke(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_Location:
                        On10PPMLoction(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_TempIn:
                        On10PPMTempIn(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_TempOut1:
                        On10PPMTempOut1(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_TempOut2:
                        On10PPMTempOut2(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_ComeFrom:
                        // Regular rows use the FixtureStatus overload, which only writes "--" when
                        // a PLC status is present.
                        On10PPMCoolComeFrom(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_PutProcessStatus:
                        On10PPMPutTrayStatus(plc10PPM, cell, fixStatus, e);
                        break;
                    case PlcStatus.type.m_ShowTrayCodeStatus:
                        On10PPMShowTrayCode(plc10PPM, cell, fixStatus, e);
                        break;
                    default:
                        break;
                }
            }
        }

        #region FixtureView 10PPM RefreshOneRow
        // 夹具在线一列
        private void On10PPMOpenOrClose(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Starts offline so a null PLC, meaning no device or no connection, leaves the cell
            // greyed with no text set.
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                // Slot inside the device comes from the one-based FixtureID, e.g. FixtureID 6 with
                // 4 fixtures per device gives slot 1. This uses FixtureID, while the device itself
                // was chosen from the row index.
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                // If the device has not reported enough hot-status words for this slot, the
                // routine returns before touching cell.Style, so the cell keeps whatever style it
                // had from an earlier paint.
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                // GetPlcStatus tests one named flag inside the integer status word for this slot;
                // the flag position is defined by the type value passed in.
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_DyHotFixStatus))
                {
                    e.Value = Common.Resource.Resource.Clamp;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.FRelease;
                    style = _styleWarning;
                }
            }

            // 夹具不在线的时候统一显示灰色, 根据设置决定
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            // The offline check runs last so it overrides any normal or warning style chosen from
            // the PLC flag, while the text chosen above is kept.
            cell.Style = style;
        }

        // 有料信号一列
        private void On10PPMHaveMaterial(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_DyHotFixHaveMaterial))
                {
                    e.Value = Common.Resource.Resource.Materials;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoMaterial;
                    style = _styleWarning;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // plc请求测试一列
        private void On10PPMReq(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_DyPlcReqTest))
                {
                    e.Value = Common.Resource.Resource.HaveRequest;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoRequest;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 移栽到位一列
        private void On10PPMMove1(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_DyHotFixHaveMove))
                {
                    e.Value = Common.Resource.Resource.HaveTransplan;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoTransplan;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // Auto 一列
        private void On10PPMAuto(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_DyHotFixMode_Auto))
                {
                    e.Value = Common.Resource.Resource.Automatic;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Manual;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 屏蔽信号一列
        private void On10PPMShield(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_DyHotFixShield))
                {
                    e.Value = Common.Resource.Resource.Shield;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Unshielded;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 夹具温度一列
        private void On10PPMFixTemp(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                int status = plc.ListHotStatus[fixIndex];
                // With the switch off, a set flag means out of range and is the warning case; a
                // clear flag is in range and normal.
                if (!_autoLine.Config.IsTempOutofRangeSet1)
                {
                    if (Device.Plc10PPM.GetPlcStatus(status, Device.Plc10PPM.type.m_DyTempRange))
                    {
                        e.Value = Common.Resource.Resource.OutsideScope;
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.WithinScope;
                        style = _styleNormal;
                    }
                }
                else
                {
                    // With the switch on, the style mapping is swapped: a set flag still shows the
                    // out-of-range text but is styled normal, and a clear flag shows in-range
                    // styled as a warning.
                    if (Device.Plc10PPM.GetPlcStatus(status, Device.Plc10PPM.type.m_DyTempRange))
                    {
                        e.Value = Common.Resource.Resource.OutsideScope;
                        style = _styleNormal;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.WithinScope;
                        style = _styleWarning;
                    }
                }

            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 空夹具是否到位
        private void On10PPMFormStatus(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_DyHotFixIsOutside))
                {
                    e.Value = Common.Resource.Resource.Testing;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.finish;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 空夹具到位信号
        private void On10PPMMove2(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_DyHotFixEmptyMove))
                {
                    e.Value = Common.Resource.Resource.HaveTransplan;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoTransplan;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 加压一列
        private void On10PPMPress(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_DyHotFixAddingPress))
                {
                    e.Value = Common.Resource.Resource.Have;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.HaveNot;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 完成标志一列
        private void On10PPMFinish(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_Dy10PPMTestDone))
                {
                    e.Value = Common.Resource.Resource.finish;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Unfinished;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 全NG信号一列
        private void On10PPMAllNG(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_Dy10PPMTestAllNG))
                {
                    e.Value = Common.Resource.Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoSignal;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 设置压力一列
        private string GetDisplayPressStr(double dValue)
        {
            return _sysConfig.SysUnit.ToDisplayValueStr(dValue, Unit.type.m_kPa) + _sysConfig.SysUnit.GetUnitStr(Unit.type.m_kPa);
        }
        /// <summary>
        /// Shows the set pressure of the fixture's first configured channel. It does not use the
        /// plc argument, so it still writes a value when the device status is missing.
        /// </summary>
        private void On10PPMSetPress(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Defaults to 0, so a fixture with no channel config, no channel found or no auxiliary
            // channel shows zero pressure, not a blank cell.
            double dPressMin = 0;
            // One-based device number derived from FixtureID in the same way the handler derives
            // it from the row, e.g. FixtureID 5 with 4 per device gives device 2.
            ushort nZwjIndex = (ushort)(((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev) + 1);
            // The channel config lookup takes the zero-based fixture index; only its first entry
            // is used to find the channel.
            System.Collections.Generic.List<AutoLine.FixtureConfig> listFixConfig = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            if (listFixConfig.Count > 0)
            {
                Channel chl = _autoLine.Client.LookForChl(DeviceType, nZwjIndex, listFixConfig[0].UnitID, listFixConfig[0].ChlID);
                if (null != chl && chl.ListAuxChl.Count > 0)
                {
                    // The pressure is taken from the upper 32 bits of CEng of the first auxiliary
                    // channel, e.g. CEng 0x0000006400000000 yields 100. The lower 32 bits are
                    // ignored here.
                    dPressMin = (Int32)((chl.ListAuxChl[0].CEng >> 32) & 0xffffffff);
                }
            }
            // The style is always normal or offline for this column, since the value does not
            // depend on a PLC flag.
            e.Value = GetDisplayPressStr(dPressMin);
            DataGridViewCellStyle style = _styleNormal;
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 检漏压力一列
        private void On10PPMTestPress(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            double dPressMin = _autoLine.Get10PPMTestPress(fix.FixtureID);

            // The returned value is scaled by 10 before formatting as kPa, e.g. 5 is displayed as
            // the kPa equivalent of 50.
            e.Value = GetDisplayPressStr(dPressMin * 10);
            DataGridViewCellStyle style = _styleNormal;
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // ALlOK信号一列
        private void On10PPMSmoke(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_Dy10PPMTestAllOK))
                {
                    e.Value = Common.Resource.Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoSignal;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 回原点状态一列
        private void On10PPMLoction(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_DyHotFixReturnHome))
                {
                    e.Value = Common.Resource.Resource.BeSegment;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.FroSegment;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 内部温度
        private void On10PPMTempIn(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            if (null != plc)
            {
                e.Value = "--";
            }
        }

        // 制冷温度
        private void On10PPMTempOut1(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            if (null != plc)
            {
                e.Value = "--";
            }
        }

        // 加热温度
        private void On10PPMTempOut2(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            if (null != plc)
            {
                e.Value = "--";
            }
        }

        // 温度参考点
        private void On10PPMCoolComeFrom(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            if (null != plc)
            {
                e.Value = "--";
            }
        }

        // 放Tray工步状态
        private void On10PPMPutTrayStatus(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            // The slot is computed before the null check but only used when a PLC status exists.
            int fixIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
            if (null != plc)
            {
                if (fixIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.Plc10PPM.GetPlcStatus(plc.ListHotStatus[fixIndex], Device.Plc10PPM.type.m_DyNewTrayFinished))
                {
                    e.Value = Common.Resource.Resource.finish;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Unfinished;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 显示Tray盘条码
        private void On10PPMShowTrayCode(Device.Plc10PPM plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;

            string trayCode = fix.TrayCode;
            // A null or empty code displays "--"; both cases use the normal style before the
            // offline override.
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

            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        #endregion
        #region FixtureView 10PPM 冷板夹具
        /// <summary>
        /// Reports whether a cold-press fixture's status is reachable and sets a tooltip with the
        /// first reason it is not. The checks run in order: client connection, then device PLC
        /// presence, then PLC online state, then whether the PLC has reported enough cold-status
        /// entries for this index.
        /// </summary>
        private void On10PPMCoolConnectStatus(Device.Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            string strtip = string.Empty;
            // Starts as connected and is cleared by the first failed check; the later checks are
            // skipped once it is false.
            bool bConnect = true;
            if (null == Client || !Client.Connected)
            {
                bConnect = false;
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
                strtip = Common.Resource.Resource.DisconServer;
            }
            // The else-if chain appends at most one reason after the server-disconnect check, so
            // the tooltip holds exactly one cause or stays empty.
            if (bConnect)
            {
                if (null == plc)
                {
                    bConnect = false;
                    strtip += Common.Resource.Resource.zwjOffline;
                }
                else if (!plc.IsOnline())
                {
                    bConnect = false;
                    // Uses the PLC's own connection text as the tooltip reason when it is not
                    // online.
                    strtip += string.Format("{0}", plc.ConnectStatusStr);
                }
                else if (plc.ListCoolStatus.Count <= nCoolFixIndex)
                {
                    // A PLC that is online but has reported fewer cold entries than nCoolFixIndex
                    // + 1 is shown as disconnected, e.g. index 2 with two entries fails.
                    bConnect = false;
                    strtip += Common.Resource.Resource.zwjNotUploadStatus;
                }
            }
            // The final style and text are chosen here for both outcomes, overwriting the values
            // set in the disconnect branch above.
            if (bConnect)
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
            // Assigning the empty string on success clears any tooltip left from an earlier
            // failure.
            cell.ToolTipText = strtip;
        }

        /// <summary>
        /// Shows "--" only when the PLC has a cold-status entry for this index; otherwise returns
        /// and leaves the cell unchanged.
        /// </summary>
        private void On10PPMCoolLineMode(Device.Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if ((null == plc) || (plc.ListCoolStatus.Count <= nCoolFixIndex))
            {
                return;
            }
            e.Value = "--";
        }

        /// <summary>
        /// Shows the clamp flag of a cold-press fixture as a line status. Here clamped is styled as
        /// a warning and free as normal, the reverse of the open-or-close column that reads the
        /// same flag.
        /// </summary>
        private void On10PPMCoolLineStatus(Device.Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            // Missing PLC or a short cold-status list returns early, so neither text nor style is
            // written for this cell.
            if ((null == plc) || (plc.ListCoolStatus.Count <= nCoolFixIndex))
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            // Reads the Status word of the cold entry with the same m_DyHotFixStatus flag used for
            // regular fixtures.
            if (Device.Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Device.Plc10PPM.type.m_DyHotFixStatus))
            {
                e.Value = Common.Resource.Resource.Clamp;
                style = _styleWarning;
            }
            else
            {
                e.Value = Common.Resource.Resource.free;
                style = _styleNormal;
            }
            // The online test for cold fixtures uses the PLC and cold index instead of the
            // row-based check used for regular rows, and it overrides the chosen style.
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows clamped or released for a cold-press fixture, with clamped normal and released as
        /// a warning, matching the regular clamp column.
        /// </summary>
        private void On10PPMCoolOpenOrClose(Device.Plc10PPM plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if ((null == plc) || (plc.ListCoolStatus.Count <= nCoolFixIndex))
            {
                return;
            }
            DataGridViewCellStyle style = _styleOffline;
            // Same flag as the line-status column; only the released text and the style mapping
            // differ.
            if (Device.Plc10PPM.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, Device.Plc10PPM.type.m_DyHotFixStatus))
            {
                e.Value = Common.Resource.Resource.Clamp;
                style = _styleNormal;
            }
            else
            {
                e.Value = Common.Resource.Resource.FRelease;
                style = _styleWarning;
            }
            if (!Is10PPMCoolFixOnLine(plc, nCoolFixIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        #endregion

    }
}
