/*
 * Fills in cell text and styles for the fixture grid and the floor-temperature grid under two line
 * layouts, MTW and TSC132, and only when OneZwjSomeFix is set. For each requested fixture row, the
 * handler derives a 1-based device ID from the row index and fetches that device's PlcStatus
 * through the connected Client. It then dispatches on the column's PlcStatus.type to a per-column
 * method, which reads one PLC bit at the fixture's slot inside its PLC unit and picks a text plus
 * a normal, warning or offline style. The slot is (FixtureID − 1) modulo FixCountEachPlc, and the
 * same arithmetic builds the "unit_channel" labels. The MTW clamp column records each clamp bit in
 * _dictFixtureClampStatus as it paints, and JudgeFixtureClampStatusByChlInfo later reads that
 * record.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Network;
using AutoLine;
using FixtureConfig = AutoLine.FixtureConfig;
using Common;
using System.Net.NetworkInformation;
using BTSDALib;
using wf = System.Windows.Forms;
using sd = System.Drawing;
using static Common.SystemSet;
using RestSharp;
using Newtonsoft.Json.Linq;
using static Common.AutoLinePlusConfig;
using Resource = Common.Resource;


namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        /// <summary>
        /// Value provider for one cell of the fixture view in MTW layout. The caller passes the
        /// cell and its column descriptor so the per-column methods can set Style and ToolTipText
        /// directly, as well as filling e.Value.
        /// </summary>
        private void dataGridViewFixtureView_MTWValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // Nothing is filled unless OneZwjSomeFix is set. Rows at or beyond TotalFixCount are
            // also skipped, which keeps the ListFixStatus lookup below within the configured
            // fixtures.
            if (!_autoLine.Config.OneZwjSomeFix) return;
            if (e.RowIndex >= _autoLine.Config.TotalFixCount) return;

            var fix = ListFixStatus[e.RowIndex];

            Common.Device dev = null;
            Common.Device.PlcStatus plc = null;
            // The row index is zero-based and device IDs start at 1. For example, with
            // FixCountEachDev = 8, rows 0–7 give device 1 and row 10 gives 10 / 8 + 1 = 2.
            var sDevID = (ushort)(e.RowIndex / _autoLine.Config.FixCountEachDev + 1);
            // When the client is missing or disconnected, dev and plc stay null. The PLC-based
            // column methods then leave e.Value unset and paint the cell with the offline style.
            if (Client != null && Client.Connected)
                dev = Client.LookForDev(DeviceType, sDevID);
            if (dev != null) plc = dev.PlcStatuss;

            // Each case hands the work to one column method. The LineMode and LineStatus columns
            // go to OnLineMode and OnLineStatus, which receive no PLC status and work only from
            // the FixtureStatus.
            switch (col.ColType)
            {
                case PlcStatus.type.DevID:              //夹具设备ID
                    OnMTWDevID(sDevID, e);
                    break;
                case PlcStatus.type.FixID:              //夹具设备ID 
                    OnMTWFixID(fix.FixtureID, e);
                    break;
                case PlcStatus.type.LineConnectStatus:  //夹具连接状态
                    OnMTWConnectStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.LineMode:           //夹具模式
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.LineStatus:         //夹具状态
                    OnLineStatus(cell, fix, e);
                    break;
                case PlcStatus.type.HaveMaterial:       //电池类型   
                    OnMTWHaveMaterial(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Open:  //夹紧和松开
                    OnMTWOpenOrClose(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Request:            //请求状态
                    OnMTWReq(plc, cell, fix, e);
                    break;
                case PlcStatus.type.FormStatus:         //测试状态
                    OnMTWFormStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.MTWMove:            //移栽状态
                    OnMTWMove(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Auto:               //自动/手动
                    OnMTWAuto(plc, cell, fix, e);
                    break;
                case PlcStatus.type.FormOrCap:          //容量检测/化成检测
                    OnMTWFormOrCap(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Shield:  //屏蔽
                    OnMTWShield(plc, cell, fix, e);
                    break;
                case PlcStatus.type.FixTemp:         //温度异常
                    OnMTWFixTemp(plc, cell, fix, e);
                    break;
                case PlcStatus.type.PressureChange:         //压力异常
                    OnMTWPress(plc, cell, fix, e);
                    break;
                case PlcStatus.type.StepFinish:             //结束
                    OnMTWFinish(plc, cell, fix, e);
                    break;
                case PlcStatus.type.AllNG:                  //不合格
                    OnMTWAllNG(plc, cell, fix, e);
                    break;
                case PlcStatus.type.TestPress:              //测剩压
                    OnMTWTestPress(plc, cell, fix, e);
                    break;
                // These column types are recognised but given no value in the MTW view, so their
                // cells stay blank. Column types outside this switch are treated the same way.
                case PlcStatus.type.TestPressStart:         //测剩压开始
                case PlcStatus.type.TestPress2:
                case PlcStatus.type.TestPress3:
                case PlcStatus.type.SetSignal1:         //规整线指定夹具信号1
                case PlcStatus.type.Move:
                case PlcStatus.type.MoveFixOut91:   //切换站位将夹具移出来，PLC使用
                    break;
            }
        }

        /// <summary>
        /// 追溯夹具的设备ID
        /// </summary>
        /// <param name="sDevID"></param>
        /// <param name="e"></param>
        private void OnMTWDevID(ushort sDevID, DataGridViewCellValueEventArgs e)
        {
            // The device ID is shown as the same 1-based number that was used for the device
            // lookup in the caller.
            e.Value = sDevID;
        }

        /// <summary>
        /// 根据通道ID获取在PLC单元中的索引，通道ID是从1开始，单元索引是从0开始
        /// </summary>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        private int GetMTWFixIndexInUnit(int nFixID, bool bPlc = true)
        {
            // Under MULTUSER start mode, PLC reads use slot 0 for every fixture because the PLC
            // partition is not fixed. Callers pass bPlc = false to bypass this and get the
            // positional slot, as the label builder does.
            if (_sysConfig.sysSet.StartModee == StartMode.MULTUSER  && bPlc) // 工程师通过快捷键Ctrl+X进行设备分区后，PLC的分区将不按固定方式进行分配
                return 0;

            // Converts the 1-based fixture ID to a 0-based slot within its PLC unit. For example,
            // with FixCountEachPlc = 4, fixture 6 gives (6 − 1) % 4 = 1.
            return (nFixID - 1) % _autoLine.Config.FixCountEachPlc;
        }

        /// <summary>
        /// Builds a "unit_channel" label with both parts counting from 1. For example, with
        /// FixCountEachPlc = 4, fixture 6 gives unit (5 / 4) + 1 = 2 and channel 1 + 1 = 2, which
        /// yields "2_2".
        /// </summary>
        public string GetMTWFixIDStr(int nFixID)
        {
            int iUnitId = (nFixID - 1) / _autoLine.Config.FixCountEachPlc + 1;
            // bPlc is false here, so the label stays positional even in MULTUSER mode, where PLC
            // reads would use slot 0.
            int iChlId = (GetMTWFixIndexInUnit(nFixID, false) + 1);

            return string.Format("{0}_{1}", iUnitId, iChlId);
        }

        private void OnMTWFixID(int nFixID, DataGridViewCellValueEventArgs e)
        {
            e.Value = GetMTWFixIDStr(nFixID);
        }

        private void OnMTWConnectStatus(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            string strTip = string.Empty;
            // IsFixOnLine takes a 0-based index, hence FixtureID − 1. This overload also returns a
            // tooltip explaining the state, which is copied to the cell in both branches.
            if (_autoLine.IsFixOnLine(fix.FixtureID - 1, ref strTip))
            {
                style = _styleNormal;
                e.Value = Resource.Resource.connect;
            }
            else
            {
                style = _styleWarning;
                e.Value = Resource.Resource.disconnect;
            }
            cell.Style = style;
            cell.ToolTipText = strTip;
        }

        private void OnMTWHaveMaterial(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Every PLC-based column method follows this pattern. The style starts as offline and
            // is replaced only when a PlcStatus is available. A fixture that is not online is
            // forced back to offline style afterwards, but any text chosen from the PLC bit is
            // still shown.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetMTWFixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(Device.PlcStatus.type.HaveMaterial, iFixRowInUnit))
                {
                    e.Value = Resource.Resource.Materials;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.NoMaterial;
                    style = _styleWarning;
                }
            }
            // The online check here uses the row index, whereas the connect-status column uses
            // FixtureID − 1. Both are 0-based fixture positions.
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTWOpenOrClose(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetMTWFixIndexInUnit(fix.FixtureID);
                // The Open bit maps to the clamped text. Set means the fixture is clamped and
                // drawn normally; clear means it is released and drawn as a warning.
                if (plc.GetPlcStatus(Device.PlcStatus.type.Open, iFixRowInUnit))
                {
                    e.Value = Resource.Resource.Clamp;
                    style = _styleNormal;
                    // Painting this cell is what stores the clamp state.
                    // JudgeFixtureClampStatusByChlInfo therefore only sees fixtures whose Open
                    // cell has been drawn with a live PlcStatus, and it keeps returning the last
                    // drawn value until the cell repaints.
                    UpdateDictFixtureClampStatus(fix.FixtureID, true);
                }
                else
                {
                    e.Value = Resource.Resource.FRelease;
                    style = _styleWarning;
                    UpdateDictFixtureClampStatus(fix.FixtureID, false);
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTWReq(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetMTWFixIndexInUnit(fix.FixtureID);
                // A pending request is treated as the condition to highlight, so a set bit gets
                // the warning style and a clear bit gets the normal style.
                if (plc.GetPlcStatus(Device.PlcStatus.type.Request, iFixRowInUnit))
                {
                    e.Value = Resource.Resource.HaveRequest;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoRequest;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTWFormStatus(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetMTWFixIndexInUnit(fix.FixtureID);
                // A set FormStatus bit means a test is running and is shown with the warning
                // style.
                if (plc.GetPlcStatus(Device.PlcStatus.type.FormStatus, iFixRowInUnit))
                {
                    e.Value = Resource.Resource.Testing;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NotTest;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTWMove(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetMTWFixIndexInUnit(fix.FixtureID);
                // In the MTW view the transfer column reads the MoveFixOut91 bit rather than the
                // Move bit.
                if (plc.GetPlcStatus(Device.PlcStatus.type.MoveFixOut91, iFixRowInUnit))
                {
                    e.Value = Resource.Resource.HaveTransplan;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoTransplan;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTWAuto(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetMTWFixIndexInUnit(fix.FixtureID);
                // Auto/manual is a single flag for the whole PLC and is not read per fixture. The
                // slot index computed above does not take part in the result.
                if (plc.GetAuto())
                {
                    e.Value = Resource.Resource.Automatic;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.Manual;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTWFormOrCap(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Unlike the other columns, this style starts as normal. The text comes from the
            // fixture's own FormOrCap field, but it is written only when a PlcStatus exists.
            DataGridViewCellStyle style = _styleNormal;
            if (plc != null)
            {
                // Any TestItem value other than Cap or Formation shows the undefined text.
                if (fix.FormOrCap == TestItem.Cap)
                {
                    e.Value = Resource.Resource.cap;
                }
                else if (fix.FormOrCap == TestItem.Formation)
                {
                    e.Value = Resource.Resource.formation;
                }
                else
                {
                    e.Value = Resource.Resource.undefine;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }
        
        private void OnMTWShield(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetMTWFixIndexInUnit(fix.FixtureID);
                // A set shield bit for the slot is shown as a signal with the warning style.
                if (plc.GetFixtureShield(iFixRowInUnit))
                {
                    e.Value = Resource.Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoSignal;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTWFixTemp(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetMTWFixIndexInUnit(fix.FixtureID);
                if (plc.GetFixtureTemp(iFixRowInUnit))
                {
                    // IsTempOutofRangeSet1 flips the meaning of the temperature bit. With the flag
                    // set, a set bit means within range. Without it, a set bit means out of range,
                    // and this branch is the mirror image of the one below.
                    if (_autoLine.Config.IsTempOutofRangeSet1)
                    {
                        e.Value = Resource.Resource.WithinScope;
                        style = _styleNormal;
                    }
                    else
                    {
                        e.Value = Resource.Resource.OutsideScope;
                        style = _styleWarning;
                    }
                }
                else
                {
                    if (_autoLine.Config.IsTempOutofRangeSet1)
                    {
                        e.Value = Resource.Resource.OutsideScope;
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.Resource.WithinScope;
                        style = _styleNormal;
                    }
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTWPress(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetMTWFixIndexInUnit(fix.FixtureID);
                // A set pressure-change bit for the slot is shown as a signal with the warning
                // style.
                if (plc.GetPressureChange(iFixRowInUnit))
                {
                    e.Value = Resource.Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoSignal;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }
        private void OnMTWFinish(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetMTWFixIndexInUnit(fix.FixtureID);
                // The meaning is inverted compared with the other signal columns: a finished step
                // is the normal state, and the absence of the finish signal is drawn as the
                // warning.
                if (plc.GetStepFinish(iFixRowInUnit))
                {
                    e.Value = Resource.Resource.HaveSignal;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.NoSignal;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }
        private void OnMTWAllNG(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetMTWFixIndexInUnit(fix.FixtureID);
                // A set all-NG bit for the slot is shown as a signal with the warning style.
                if (plc.GetAllNg(iFixRowInUnit))
                {
                    e.Value = Resource.Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoSignal;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnMTWTestPress(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // This column does not depend on the PLC status. It reads the pressure from _autoLine
            // by fixture ID and stays normal unless the fixture is offline.
            DataGridViewCellStyle style = _styleNormal;
            double dTestPress = 0;
            // The raw value is divided by 1000. For example, 2500 becomes 2.5.
            dTestPress = _autoLine.GetPress6_1(fix.FixtureID) / 1000.00;
            // In MULTUSER start mode the value is multiplied back by 1000, so 2500 stays 2500
            // before formatting.
            if (_sysConfig.sysSet.StartModee == StartMode.MULTUSER)
                dTestPress *= 1000;
            e.Value = GetDisplayPressStr(dTestPress);
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        /// <summary>
        /// Supplies one cell of the floor-temperature grid in MTW layout. The floor-ID column shows
        /// the row number counted from 1. In every other column, the column index is taken directly
        /// as the 1-based fixture ID.
        /// </summary>
        private void dataGridViewFloorTemp_MTWValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix) return;
            if (e.ColumnIndex == this.colFloorID.Index) { e.Value = e.RowIndex + 1; return; }
            // Temperature cells stay empty while the client is disconnected. The floor-number
            // column is filled before this check, so it appears even when offline.
            if (Client == null || !Client.Connected) return;
            // The condition uses <=, so one extra row at index FloorCountEachFix is accepted. That
            // row is handled by the index adjustment below.
            if (e.RowIndex <= _autoLine.Config.FloorCountEachFix)
            {
                int iFixID = e.ColumnIndex;
                if (iFixID > _autoLine.Config.TotalFixCount) return;

                //不同的Fix中存储的通道可能不一样多，不一定都是16个
                List<FixtureConfig> lstConfig = _autoLine.Config.GetChlConfig(iFixID - 1);
                UInt16 sDeviceID = (UInt16)((iFixID - 1) / _autoLine.Config.FixCountEachDev + 1);
                // Maps a row to a channel-config index by adding four for every completed group of
                // four rows. For example, row 3 gives 3, row 4 gives 4 + 4 = 8, and row 5 gives 4
                // + 5 = 9.
                int index = e.RowIndex / 4 * 4 + e.RowIndex;
                // The extra last row steps back one entry. For example, with FloorCountEachFix =
                // 4, row 4 maps to 8 − 1 = 7.
                if (e.RowIndex == _autoLine.Config.FloorCountEachFix) index = index - 1;
                // A computed index past the end of this fixture's channel list leaves the cell
                // blank instead of throwing.
                if (index < 0 || index >= lstConfig.Count) return;

                // The channel is looked up by device, unit and channel ID taken from the fixture's
                // channel config. The device ID uses the same formula as the fixture grid.
                Channel chl = _autoLine.Client.LookForChl(this.DeviceType, sDeviceID, lstConfig[index].UnitID, lstConfig[index].ChlID);
                //非空，在线，并且辅助通道中有数据（这样才能取到温度）
                if (chl == null || (chl.IsOnline == false)) return;
                if (chl.ListAuxChl.Count <= 0) return;//取到的第一个辅助通道是温度数据
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].Temp.ToString(), false); // 暂时取第一个辅助通道的温度作为夹具温度
            }
        }
        /// <summary>
        /// Inserts the fixture's clamp state or overwrites it, so repeated paints of the same
        /// fixture never fail on a duplicate key.
        /// </summary>
        private void UpdateDictFixtureClampStatus(int nFixId, bool bClamp)
        {
            if (_dictFixtureClampStatus.ContainsKey(nFixId))
                _dictFixtureClampStatus[nFixId] = bClamp;
            else
                _dictFixtureClampStatus.Add(nFixId, bClamp);
        }
        /// <summary>
        /// Answers whether the fixture linked to a channel's device is clamped, using only the
        /// state recorded by the MTW clamp column.
        /// </summary>
        public bool JudgeFixtureClampStatusByChlInfo(Channel chl)
        {
            int iStart = -1;
            // This maps the channel's device to the first fixture on that device. For example,
            // with FixCountEachDev = 8, DevID 2 gives fixture 9. If that fixture's clamp state was
            // never recorded, the fixture is treated as not clamped.
            iStart = (chl.DevID - 1) * _autoLine.Config.FixCountEachDev + 1;
            bool bClamp;
            if (!_dictFixtureClampStatus.TryGetValue(iStart, out bClamp)) return false;
            return bClamp;
        }
        /// <summary>
        /// The same floor-temperature lookup as the MTW version, except that the row index is used
        /// directly as the channel-config index with no group adjustment. For example, row 5 reads
        /// config entry 5.
        /// </summary>
        private void dataGridViewFloorTemp_StfValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix) return;
            if (e.ColumnIndex == this.colFloorID.Index) { e.Value = e.RowIndex + 1; return; }
            if (Client == null || !Client.Connected) return;
            if (e.RowIndex <= _autoLine.Config.FloorCountEachFix)
            {
                int iFixID = e.ColumnIndex;
                if (iFixID > _autoLine.Config.TotalFixCount) return;

                //不同的Fix中存储的通道可能不一样多，不一定都是16个
                List<FixtureConfig> lstConfig = _autoLine.Config.GetChlConfig(iFixID - 1);
                // The device ID goes through a byte cast here, so only values from 0 to 255 reach
                // LookForChl.
                byte sDeviceID = (byte)((iFixID - 1) / _autoLine.Config.FixCountEachDev + 1);
                int index = e.RowIndex;
                if (index < 0 || index >= lstConfig.Count) return;

                Channel chl = _autoLine.Client.LookForChl(DeviceType, sDeviceID, lstConfig[index].UnitID, lstConfig[index].ChlID);
                //非空，在线，并且辅助通道中有数据（这样才能取到温度）
                if (chl == null || (chl.IsOnline == false)) return;
                if (chl.ListAuxChl.Count <= 0) return;//取到的第一个辅助通道是温度数据
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].Temp.ToString(), false); // 暂时取第一个辅助通道的温度作为夹具温度
            }
        }

        /// <summary>
        /// Value provider for one cell of the fixture view in TSC132 layout. It follows the same
        /// flow as the MTW version but with its own column methods, a separate transfer column for
        /// MoveFixOut91, and the SetSignal1 column wired to a handler.
        /// </summary>
        private void dataGridViewFixtureView_TSC132ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix) return;
            if (e.RowIndex >= _autoLine.Config.TotalFixCount) return;

            var fix = ListFixStatus[e.RowIndex];

            Device dev = null;
            Device.PlcStatus plc = null;
            // The device number passes through byte before being widened to ushort, so it is
            // limited to 0–255. Row-to-device mapping is otherwise as in the MTW view.
            ushort sDevID = (byte)(e.RowIndex / _autoLine.Config.FixCountEachDev + 1);
            if (Client != null && Client.Connected)
                dev = Client.LookForDev(DeviceType, sDevID);
            if (dev != null) plc = dev.PlcStatuss;

            switch (col.ColType)
            {
                case PlcStatus.type.DevID:              //夹具设备ID
                    OnTsc132DevID(sDevID, e);
                    break;
                case PlcStatus.type.FixID:              //夹具设备ID 
                    OnTsc132FixID(fix.FixtureID, e);
                    break;
                case PlcStatus.type.LineConnectStatus:  //夹具连接状态
                    OnTsc132ConnectStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.LineMode:           //夹具模式
                    OnTsc132LineMode(plc, cell, fix, e);
                    break;
                case PlcStatus.type.LineStatus:         //夹具状态
                    OnTsc132LineStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.HaveMaterial:       //电池类型   
                    OnTsc132HaveMaterial(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Open:  //夹紧和松开
                    OnTsc132OpenOrClose(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Request:            //请求状态
                    OnTsc132Req(plc, cell, fix, e);
                    break;
                case PlcStatus.type.FormStatus:         //测试状态
                    OnTsc132FormStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Move:               //移栽状态
                    OnTsc132Move1(plc, cell, fix, e);
                    break;
                case PlcStatus.type.MoveFixOut91:       //进重测
                    OnTsc132Move2(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Auto:               //自动/手动
                    OnTsc132Auto(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Shield:  //屏蔽
                    OnTsc132Shield(plc, cell, fix, e);
                    break;
                case PlcStatus.type.FixTemp:         //温度异常
                    OnTsc132FixTemp(plc, cell, fix, e);
                    break;
                case PlcStatus.type.PressureChange:         //压力异常
                    OnTsc132Press(plc, cell, fix, e);
                    break;
                case PlcStatus.type.StepFinish:             //结束
                    OnTsc132Finish(plc, cell, fix, e);
                    break;
                case PlcStatus.type.AllNG:                  //不合格
                    OnTsc132AllNG(plc, cell, fix, e);
                    break;
                case PlcStatus.type.SetSignal1: //仓储机组指定夹具信号1
                    OnTsc132SetPress(plc, cell, fix, e);
                    break;
                case PlcStatus.type.TestPress:              //测剩压
                    OnTsc132TestPress(plc, cell, fix, e);
                    break;
                // These test-pressure variants are matched but produce no value.
                case PlcStatus.type.TestPressStart:         //测剩压开始
                case PlcStatus.type.TestPress2:
                case PlcStatus.type.TestPress3:
                    break;
            }
        }

        /// <summary>
        /// Unlike the MTW version, this slot calculation has no MULTUSER shortcut. Fixture N always
        /// maps to (N − 1) % FixCountEachPlc.
        /// </summary>
        private int GetTSC132FixIndexInUnit(int nFixID)
        {
            return (nFixID - 1) % _autoLine.Config.FixCountEachPlc;
        }

        /// <summary>
        /// Produces the same "unit_channel" label as the MTW builder, 1-based on both parts. For
        /// example, with FixCountEachPlc = 8, fixture 9 gives "2_1".
        /// </summary>
        public string GetTSC132FixIDStr(int nFixID)
        {
            int iUnitId = (nFixID - 1) / _autoLine.Config.FixCountEachPlc + 1;
            int iChlId = (GetTSC132FixIndexInUnit(nFixID) + 1);

            return string.Format("{0}_{1}", iUnitId, iChlId);
        }

        private void OnTsc132DevID(ushort sDevID, DataGridViewCellValueEventArgs e)
        {
            e.Value = sDevID;
        }

        private void OnTsc132FixID(int nFixID, DataGridViewCellValueEventArgs e)
        {
            e.Value = GetTSC132FixIDStr(nFixID);
        }

        private void OnTsc132ConnectStatus(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            string strTip = string.Empty;
            // As in the MTW view, the 0-based fixture index is passed and the returned explanation
            // becomes the tooltip, whether the fixture is online or not.
            if (_autoLine.IsFixOnLine(fix.FixtureID - 1, ref strTip))
            {
                style = _styleNormal;
                e.Value = Resource.Resource.connect;
            }
            else
            {
                style = _styleWarning;
                e.Value = Resource.Resource.disconnect;
            }
            cell.Style = style;
            cell.ToolTipText = strTip;
        }

        private void OnTsc132LineMode(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleNormal;
            // Any mode other than Running is drawn as a warning. The text is shown regardless of
            // the PLC status and comes from the fixture's mode.
            if (fix.Modee != ModeeDef.Running)
            {
                style = _styleWarning;
            }
            e.Value = FixtureStatus.Text(fix.Modee);
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnTsc132LineStatus(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleNormal;
            // The progress text has the upgrade tip appended. Style priority runs offline first,
            // then no progress, then a non-blank error.
            string strText = FixtureStatus.Text(fix.Progres);
            strText += GetUpgradeTip(fix);
            e.Value = strText;
            string strTooltip = string.Empty;
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            else if (fix.Progres == ProgessDef.None)
            {
                style = _styleWarning;
            }
            else if (!string.IsNullOrWhiteSpace(fix.Errorr))
            {
                style = _styleWarning;
                // The tooltip carries the error text only when the fixture is online and has
                // progress. In every other case it is reset to empty, which clears any previous
                // tooltip.
                strTooltip = fix.Errorr;
            }
            cell.ToolTipText = strTooltip;
            cell.Style = style;
        }

        private void OnTsc132HaveMaterial(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(Device.PlcStatus.type.HaveMaterial, iFixRowInUnit))
                {
                    e.Value = Resource.Resource.Materials;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.NoMaterial;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnTsc132OpenOrClose(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetTSC132FixIndexInUnit(fix.FixtureID);
                // This is the same clamp logic as the MTW column, but it does not record anything
                // in _dictFixtureClampStatus.
                if (plc.GetPlcStatus(Device.PlcStatus.type.Open, iFixRowInUnit))
                {
                    e.Value = Resource.Resource.Clamp;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.FRelease;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnTsc132Req(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetTSC132FixIndexInUnit(fix.FixtureID);
                // A pending request gets the warning style and no request gets the normal style.
                if (plc.GetPlcStatus(Device.PlcStatus.type.Request, iFixRowInUnit))
                {
                    e.Value = Resource.Resource.HaveRequest;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoRequest;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnTsc132FormStatus(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetTSC132FixIndexInUnit(fix.FixtureID);
                // A set FormStatus bit means testing and is drawn as a warning.
                if (plc.GetPlcStatus(Device.PlcStatus.type.FormStatus, iFixRowInUnit))
                {
                    e.Value = Resource.Resource.Testing;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NotTest;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnTsc132Move1(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetTSC132FixIndexInUnit(fix.FixtureID);
                // This column reads the Move bit. The MoveFixOut91 column below uses the same
                // texts and styles for its own bit.
                if (plc.GetPlcStatus(Device.PlcStatus.type.Move, iFixRowInUnit))
                {
                    e.Value = Resource.Resource.HaveTransplan;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoTransplan;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnTsc132Move2(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int iFixRowInUnit = GetTSC132FixIndexInUnit(fix.FixtureID);
                // The MoveFixOut91 bit is shown with the transfer texts, in the warning style when
                // it is set.
                if (plc.GetPlcStatus(Device.PlcStatus.type.MoveFixOut91, iFixRowInUnit))
                {
                    e.Value = Resource.Resource.HaveTransplan;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoTransplan;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }

        private void OnTsc132Auto(Common.Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // The auto/manual flag is read once for the whole PLC. No fixture slot is
                // involved, so every online fixture on the same device shows the same value.
                if (plc.GetAuto())
                {
                    e.Value = Resource.Resource.Automatic;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.Manual;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) style = _styleOffline;
            cell.Style = style;
        }
    }
}
