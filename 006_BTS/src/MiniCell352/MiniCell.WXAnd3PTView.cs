/*
 * Supplies the value and style for each cell that the fixture and floor-temperature grids ask for,
 * showing fixture pressure, temperature and 3PT PLC status. Most handlers turn a row or column
 * into a fixture index, then into a 1-based device number by integer division by FixCountEachDev.
 * They then find a Channel or Device through the client and cut 16- or 32-bit fields out of the
 * 64-bit aux-channel values. The two 3PT dispatchers split on OneZwjSomeFix (one row per fixture,
 * or one row per device) and send each column type to its own handler. When a lookup fails, most
 * paths return without setting e.Value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.MiniCell352
{
    /// <summary>
    /// 卡片类
    /// 一个卡片一个显示界面
    /// </summary>
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// 判断冷泉配气夹具是否在线
        /// </summary>
        /// <param name="plc">主柜的plc对象</param>
        /// <param name="nCoolFixIndex"></param>
        /// <returns></returns>
        private bool IsWXCoolFixOnLine(Common.Device.PlcM2AU plc, int nCoolFixIndex)
        {
            // Starts as online and is cleared by the first failing check; the PLC checks run only
            // while the client is connected.
            bool bOnline = true;
            if (Client == null || !Client.Connected)
            {
                bOnline = false;
            }
            if (bOnline)
            {
                if (plc == null)
                {
                    bOnline = false;
                }
                else if (!plc.IsOnline())
                {
                    bOnline = false;
                }
                else if (plc.ListCoolStatus.Count < nCoolFixIndex)
                {
                    // Only a count strictly below nCoolFixIndex fails: with 3 cool-status entries,
                    // index 3 passes and index 4 fails, so the test behaves as it would for a
                    // 1-based index.
                    bOnline = false;
                }
            }
            return bOnline;
        }

        /// <summary>
        /// 冷泉量设定
        /// </summary>
        private void OnWXSetPress(Common.Device.PlcM2AU plc, DataGridViewCell cell,
            AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Stays 0 when the config list, channel or aux channel is missing, so the cell then
            // shows the text for 0 rather than staying blank.
            double lval = 0;
            // 1-based device number from the 1-based FixtureID; with FixCountEachDev 4, FixtureID
            // 6 gives (5 / 4) + 1 = 2.
            ushort sDevIDLYPlc = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
            // Only the first channel config of the fixture is read; its UnitID and ChlID select
            // the channel on that device.
            List<AutoLine.FixtureConfig> listfc = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            if (listfc.Count > 0)
            {
                Common.Channel ch = _autoLine.Client.LookForChl(DeviceType, sDevIDLYPlc, listfc[0].UnitID, listfc[0].ChlID);
                if (ch != null)
                {
                    if (ch.ListAuxChl.Count > 0)
                    {
                        // The set value sits in the high 32 bits of DEng: with DEng
                        // 0x00000064_00000032 this yields 0x64 = 100. The cast to int makes high
                        // words of 0x80000000 and above negative.
                        UInt64 tmpUI64 = ch.ListAuxChl[0].DEng;
                        UInt64 tmpUI64_2 = (tmpUI64 >> 32) & 0xffffffff;
                        lval = (int)(tmpUI64_2);
                    }
                }
            }
            DataGridViewCellStyle style;
            e.Value = GetDisplayPressStr(lval);
            style = _styleNormal;
            // The offline style is chosen by the grid row index, while the value above comes from
            // fix.FixtureID.
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 冷泉实测
        /// </summary>
        private void OnWXTestPress(Common.Device.PlcM2AU plc, DataGridViewCell cell,
            AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Same lookup as the set-value handler, but it reads the other half of the same DEng
            // word.
            double lval = 0;
            ushort sDevIDLYPlc = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
            List<AutoLine.FixtureConfig> listfc = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            if (listfc.Count > 0)
            {
                Common.Channel ch = _autoLine.Client.LookForChl(DeviceType, sDevIDLYPlc, listfc[0].UnitID, listfc[0].ChlID);
                if (ch != null)
                {
                    if (ch.ListAuxChl.Count > 0)
                    {
                        UInt64 tmpUI64 = ch.ListAuxChl[0].DEng;
                        // Low 32 bits of DEng; with DEng 0x00000064_00000032 the measured value is
                        // 0x32 = 50, while the set-value handler shows 100.
                        UInt64 tmpUI64_1 = (tmpUI64) & 0xffffffff;
                        lval = (int)(tmpUI64_1);
                    }
                }
            }
            DataGridViewCellStyle style;
            e.Value = GetDisplayPressStr(lval);
            style = _styleNormal;
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 34夹具中1个扎机对应dual板子时的25路温度显示格式
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        /// <param name="nIndex">第几行</param>
        private void OnWxDcir25chTempDetection(DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nIndex)
        {
            // Starts as offline, but every early return below leaves the cell style and e.Value
            // untouched; the style is only assigned at the end.
            DataGridViewCellStyle style = _styleOffline;
            int row = e.RowIndex + 1;
            // Rows map to devices in blocks of FixCountEachDev; with FixCountEachDev 4, RowIndex 5
            // gives row 6, device 2 and unit 2 (from (6 - 1) % 4 + 1), and channel index 1 is
            // always asked for.
            ushort sDevIDLYPlc = (ushort)((row - 1) / _autoLine.Config.FixCountEachDev + 1);
            byte nChlID = (byte)((row - 1) % _autoLine.Config.FixCountEachDev + 1);
            int nChlIndex = 1;
            Common.Channel ch = _autoLine.Client.LookForChl(DeviceType, sDevIDLYPlc, nChlID, nChlIndex);
            if (ch == null || ch.IsOnline == false)
            {
                return;
            }
            if (ch.ListAuxChl.Count <= 0)
            {
                return;
            }
            style = _styleNormal;
            // nIndex 0 to 3 picks a 16-bit slot of CCap; nIndex 2 shifts by 32 and reads bits 32
            // to 47. No Int16 cast is applied, so values stay in 0 to 65535.
            if (nIndex < 4)
            {
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(
                    ((ch.ListAuxChl[0].CCap >> (16 * nIndex)) & 0xffff).ToString(), false);
            }
            else
            {
                // Any nIndex of 4 or more shows the same low 16 bits of DCap.
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(
                    (ch.ListAuxChl[0].DCap & 0xffff).ToString(), false);
            }
            if (!_autoLine.IsFixOnLine(row - 1))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 项目寒热冲温度夹具，实际温度读取
        /// </summary>
        /// <param name="e"></param>
        private void dataGridViewFloorTemp_WXValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // Runs only in the one-device-many-fixtures layout; the other layout leaves the grid
            // cells blank here.
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            if (e.ColumnIndex == this.colFloorID.Index)
            {
                // The floor-number column shows the 1-based row number.
                e.Value = e.RowIndex + 1;
                return;
            }
            // Columns past the real fixtures plus the cool-spring fixtures get no value; a column
            // equal to that sum still passes.
            if (e.ColumnIndex > (_autoLine.Config.RealTotalFixCount + _autoLine.Config.CoolFixCount))
            {
                return;
            }
            // No client or no connection leaves every data cell blank.
            if (Client == null)
            {
                return;
            }
            else if (Client.Connected == false)
            {
                return;
            }
            int nFixIndex = e.ColumnIndex;
            // Column numbers act as 1-based fixture numbers; those above RealTotalFixCount are
            // cool-spring columns, filled by scanning devices instead of one fixture's config.
            if (nFixIndex > _autoLine.Config.RealTotalFixCount)
            {
                //冷泉
                for (int nDevIndex = 0; nDevIndex < _autoLine.Config.TotalDevCount; nDevIndex++)
                {
                    bool bFind = false;
                    // The device number is cast through byte, so numbers above 255 wrap (256
                    // becomes 0).
                    Common.Device dev = 
                        _autoLine.Client.LookForDev(DeviceType, (ushort)(byte)(nDevIndex + 1));
                    if (dev != null && dev.IsOnline)
                    {
                        for (int nChlIndex = 0; nChlIndex < _autoLine.Config.FixCountEachDev; nChlIndex++)
                        {
                            // Global channel index for this device and slot; with FixCountEachDev
                            // 4, device index 1 and slot 2 give index 6.
                            List<AutoLine.FixtureConfig> list
                                = _autoLine.Config.GetChlConfig(nDevIndex * _autoLine.Config.FixCountEachDev + nChlIndex);
                            int nRow = e.RowIndex;
                            // The row equal to FloorCountEachFix has no config entry of its own
                            // and reuses the entry of the row above. With FloorCountEachFix 4, row
                            // 4 reads entry 3.
                            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                            {
                                //第5行
                                nRow = e.RowIndex - 1;
                            }
                            //如果本通道没有温度
                            if (nRow < 0 || nRow >= list.Count)
                            {
                                // A row outside the channel's config list ends the whole handler,
                                // not just this channel, so later devices are never scanned for
                                // this cell.
                                return;
                            }
                            // This lookup passes the 1-based device number, the same as LookForDev
                            // above.
                            Common.Channel chl = _autoLine.Client.LookForChl(DeviceType, (ushort)(nDevIndex + 1),
                                list[nRow].UnitID, list[nRow].ChlID);
                            if (chl == null || !chl.IsOnline || chl.ListAuxChl.Count <= 0)
                            {
                                // A missing or offline channel stops this device's scan; values
                                // set by earlier channels of the device are kept, and bFind
                                // decides whether the device loop stops.
                                break;
                            }
                            // Each found channel overwrites e.Value, so the last good channel of
                            // the first device with any success is the one shown.
                            fnDisplayTemp12(e, chl);
                            bFind = true;
                        }
                        if (bFind)
                        {
                            break;
                        }
                    }
                }
                // Cool-spring columns never fall through to the per-fixture lookup below.
                return;
            }
            // Column N reads the config list of fixture N - 1 (0-based), and its device is (N - 1)
            // / FixCountEachDev + 1; with FixCountEachDev 4, column 5 maps to device 2.
            List<AutoLine.FixtureConfig> listfc = _autoLine.Config.GetChlConfig(nFixIndex - 1);
            ushort sDevIDLYPlc = (ushort)((nFixIndex - 1) / _autoLine.Config.FixCountEachDev + 1);
            int nCurRow = e.RowIndex;
            // Same fold as in the cool-spring scan: the FloorCountEachFix row reuses the previous
            // row's config entry.
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
            {
                //第5行
                nCurRow = e.RowIndex - 1;
            }
            if (nCurRow < 0 || nCurRow >= listfc.Count)
            {
                return;
            }
            Common.Channel ch = _autoLine.Client.LookForChl(DeviceType, sDevIDLYPlc,
                listfc[nCurRow].UnitID, listfc[nCurRow].ChlID);
            if (ch == null || !ch.IsOnline)
            {
                return;
            }
            if (ch.ListAuxChl.Count <= 0)
            {
                return;
            }
            // The row index, not nCurRow, picks the 16-bit slot, so the folded last row reads a
            // different slot than the row above it.
            fnDisplayTemp12(e, ch);
        }

        /// <summary>
        /// 项目DCR2CH寒热冲温度夹具，实际温度读取
        /// </summary>
        /// <param name="e"></param>
        private void dataGridViewFloorTemp_DFD_DCR_2CHValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // Same guards and column mapping as the WX floor handler; only the decoding of the
            // temperature words differs.
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            if (e.ColumnIndex == this.colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }
            if (e.ColumnIndex > (_autoLine.Config.RealTotalFixCount + _autoLine.Config.CoolFixCount))
            {
                return;
            }
            if (Client == null)
            {
                return;
            }
            else if (Client.Connected == false)
            {
                return;
            }
            int nFixIndex = e.ColumnIndex;
            if (nFixIndex > _autoLine.Config.RealTotalFixCount)
            {
                //冷泉
                for (int nDevIndex = 0; nDevIndex < _autoLine.Config.TotalDevCount; nDevIndex++)
                {
                    bool bFind = false;
                    Common.Device dev =
                        _autoLine.Client.LookForDev(DeviceType, (ushort)(byte)(nDevIndex + 1));
                    if (dev != null && dev.IsOnline)
                    {
                        for (int nChlIndex = 0; nChlIndex < _autoLine.Config.FixCountEachDev; nChlIndex++)
                        {
                            List<AutoLine.FixtureConfig> list
                                = _autoLine.Config.GetChlConfig(nDevIndex * _autoLine.Config.FixCountEachDev + nChlIndex);
                            int nRow = e.RowIndex;
                            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                            {
                                //第5行
                                nRow = e.RowIndex - 1;
                            }
                            //如果本通道没有温度
                            if (nRow < 0 || nRow >= list.Count)
                            {
                                return;
                            }
                            Common.Channel chl = _autoLine.Client.LookForChl(DeviceType, (ushort)(nDevIndex + 1),
                                list[nRow].UnitID, list[nRow].ChlID);
                            // A missing or offline channel stops this device's scan; bFind still
                            // reflects channels decoded before it.
                            if (chl == null || !chl.IsOnline || chl.ListAuxChl.Count <= 0)
                            {
                                break;
                            }
                            double lval;
                            string val;
                            // In the cool-spring scan the folded last row reads the low 16 bits of
                            // DEng, and other rows read bits 32 to 47 of DEng.
                            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                            {
                                // The Int16 cast makes the field signed, so 0xFF38 becomes -200
                                // before being formatted as a temperature.
                                lval = (Int16)(chl.ListAuxChl[0].DEng & 0xffff);
                                val = _sysConfig.SysUnit.ToDisplayTempStr(lval.ToString(), false);
                                e.Value = String.Format("{0}", val);
                            }
                            else
                            {
                                // Bits 32 to 47 of DEng, also read as signed; every row except the
                                // folded one shows this same field.
                                lval = (Int16)((chl.ListAuxChl[0].DEng >> 32) & 0xffff);
                                val = _sysConfig.SysUnit.ToDisplayTempStr(lval.ToString(), false);
                                e.Value = String.Format("{0}", val);
                            }
                            bFind = true;
                        }
                        if (bFind)
                        {
                            break;
                        }
                    }
                }
                return;
            }
            List<AutoLine.FixtureConfig> listfc = _autoLine.Config.GetChlConfig(nFixIndex - 1);
            ushort sDevIDLYPlc = (ushort)((nFixIndex - 1) / _autoLine.Config.FixCountEachDev + 1);
            int nCurRow = e.RowIndex;
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
            {
                //第5行
                nCurRow = e.RowIndex - 1;
            }
            if (nCurRow < 0 || nCurRow >= listfc.Count)
            {
                return;
            }
            Common.Channel ch = _autoLine.Client.LookForChl(DeviceType, sDevIDLYPlc,
                listfc[nCurRow].UnitID, listfc[nCurRow].ChlID);
            if (ch == null || !ch.IsOnline)
            {
                return;
            }
            if (ch.ListAuxChl.Count <= 0)
            {
                return;
            }
            double tval;
            string tmpTStr;
            // For fixture columns the folded last row reads bits 32 to 47 of CCap, and every other
            // row shows the low 16 bits of CCap, both signed.
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
            {
                tval = (Int16)((ch.ListAuxChl[0].CCap >> 32) & 0xffff);
                tmpTStr = _sysConfig.SysUnit.ToDisplayTempStr(tval.ToString(), false);
                e.Value = String.Format("{0}", tmpTStr);
            }
            else
            {
                tval = (Int16)(ch.ListAuxChl[0].CCap & 0xffff);
                tmpTStr = _sysConfig.SysUnit.ToDisplayTempStr(tval.ToString(), false);
                e.Value = String.Format("{0}", tmpTStr);
            }
        }

        /// <summary>
        /// Maps grid rows 0 to 11 onto twelve signed 16-bit temperatures, four in each of CCap,
        /// DCap and CEng of the first aux channel. Rows 12 and up leave e.Value unset.
        /// </summary>
        private void fnDisplayTemp12(DataGridViewCellValueEventArgs e, Common.Channel chl)
        {
            // Slot within the 64-bit word; row 6 gives slot 2 and shift 32.
            int n4ch = e.RowIndex % 4;
            if (e.RowIndex >= 0 && e.RowIndex <= 3)
            {
                // Rows 0 to 3 read CCap; row 1 shifts by 16 and reads bits 16 to 31, and the Int16
                // cast turns 0xFFFF into -1.
                double lval = (Int16)((chl.ListAuxChl[0].CCap >> (n4ch * 16)) & 0xffff);
                string tmpTStr = _sysConfig.SysUnit.ToDisplayTempStr(lval.ToString(), false);
                e.Value = String.Format("{0}", tmpTStr);
            }
            else if (e.RowIndex >= 4 && e.RowIndex <= 7)
            {
                // Rows 4 to 7 read the same four slots from DCap, so row 6 reads DCap bits 32 to
                // 47.
                double lval = (Int16)((chl.ListAuxChl[0].DCap >> (n4ch * 16)) & 0xffff);
                string tmpTStr = _sysConfig.SysUnit.ToDisplayTempStr(lval.ToString(), false);
                e.Value = String.Format("{0}", tmpTStr);
            }
            else if (e.RowIndex >= 8 && e.RowIndex <= 11)
            {
                // Rows 8 to 11 read CEng.
                double lval = (Int16)((chl.ListAuxChl[0].CEng >> (n4ch * 16)) & 0xffff);
                string tmpTStr = _sysConfig.SysUnit.ToDisplayTempStr(lval.ToString(), false);
                e.Value = String.Format("{0}", tmpTStr);
            }
        }

        /// <summary>
        /// 夹具显示设置，3PT材料，读取实际或配置值
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="col"></param>
        /// <param name="e"></param>
        private void dataGridViewFixtureView_3PTValueNeeded(
            DataGridViewCell cell, FixDataGridViewCol col,
            DataGridViewCellValueEventArgs e)
        {
            // Runs only in the one-device-many-fixtures layout, where each grid row is one
            // fixture; the SomeZwj dispatcher covers the other layout.
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            // Rows at or beyond TotalFixCount are ignored, so the row index can index
            // ListFixStatus directly.
            if (e.RowIndex >= _autoLine.Config.TotalFixCount)
            {
                return;
            }
            int nFixIndex = e.RowIndex;
            AutoLine.FixtureStatus fix;
            fix = ListFixStatus[nFixIndex];
            Common.Device dev = null;
            Common.Device.PlcLY3PT plc = null;
            //夹具对应扎机的通讯设备ID，单系统时为扎机号，多系统时为全局机号
            ushort sDevIDLYPlc = (ushort)((nFixIndex) / _autoLine.Config.FixCountEachDev + 1);
            // The device is looked up only while connected. Otherwise dev and plc stay null and
            // are passed on as null, so every handler below must accept a null plc.
            if (Client != null)
            {
                if (Client.Connected)
                {
                    dev = Client.LookForDev(DeviceType, sDevIDLYPlc);
                }
            }
            if (dev != null)
            {
                plc = dev.Plc3PT;
            }
            // Cell status for the fixture is refreshed before dispatch, for every column type,
            // including the ones that only show IDs.
            _autoLine.SetCellStatus(fix, dev);
            // The numbers after each case are the column-type values. Types not listed leave the
            // cell as it is.
            switch (col.ColType)
            {
                case Common.PlcStatus.type.ConnectStatus://3
                    OnConnectStatus(cell, e);
                    break;
                case Common.PlcStatus.type.OnlineStatus://5
                    OnLineStatus(cell, fix, e);
                    break;
                case Common.PlcStatus.type.LineMode://4
                    OnLineMode(cell, fix, e);
                    break;
                case Common.PlcStatus.type.DevID://2
                    On3PTDevID(sDevIDLYPlc, e);
                    break;
                case Common.PlcStatus.type.FloorID://58
                    On3PTFloorID(nFixIndex, e);
                    break;
                case Common.PlcStatus.type.TrayLocLeft://64
                case Common.PlcStatus.type.TrayInLeft://95
                    On3PTTrayInLeft(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.TrayLocRight://65
                case Common.PlcStatus.type.TrayInRight://96
                    On3PTTrayInRight(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.TrayPosLeft://66
                    On3PTTrayLocLeft(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.TrayPosRight://67
                    On3PTTrayLocRight(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.PressSet://47
                    On3PTPressLoc(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.FireDoor://68
                    On3PTFireDoor(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.PressSv://46
                    On3PTPressSvState(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Slight://49
                    On3PTSlight(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.LowVacuum://50
                    On3PTLowVacuum(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.HighVacuum://51
                    On3PTHighVacuum(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.TrayUpDown://75
                    On3PTTrayUpDown(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Auto://12
                    On3PTAuto(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.AirPress://52
                    On3PTAirPress(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.EvnTempLeft://76
                    On3PTEvnTempLeft(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.EvnTempRight://77
                    On3PTEvnTempRight(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.CtrlType://48
                    On3PTCtrlType(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.ErrCode://78
                    On3PTErrCode(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.OtherFireAlarm://55
                    On3PTOtherFireAlarm(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.BedErrAlarm://56
                    On3PTBedErrAlarm(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.CookDoor://57
                    On3PTCookDoor(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.PlcHeartBeat://79
                    On3PTPlcHeartBeat(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.PlcAuto://80
                    On3PTPlcAuto(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.AllProtected://81
                    On3PTAllProtected(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.SysStartStop://82
                    On3PTSysStartStop(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.ModeChg://83
                    On3PTModeChg(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.AlarmReset://84
                    On3PTAlarmReset(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.ConnectTest://85
                    On3PTConnectTest(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.ResourceName://156
                    On3PTResourceName(nFixIndex, e);
                    break;
                case Common.PlcStatus.type.ShowTrayCode://35
                    On3PTShowTrayCode(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.SmokeParticles://209
                    On3PTSmokeParticles(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.SmokeSensitiveConcentration://210
                    On3PTSmokeSensitiveConcentration(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.ShowTrayCodeRight://155
                    On3PTShowTrayCodeRight(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.LockStatus://157
                    On3PTLockStatus(fix, cell, e);
                    break;
                case Common.PlcStatus.type.TrayRuntime://158
                    On3PTTrayRuntime(fix, e);
                    break;
                case Common.PlcStatus.type.Tray3:
                    On3PTTray3(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Tray4:
                    On3PTTray4(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.GratingStatus:
                    On3PTGratingStatus(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.LibraryState:
                    OnLibraryState(cell, fix, e);
                    break;
                case Common.PlcStatus.type.ManualFire:
                    On3PTManualFire(plc, cell, fix, e);
                    break;
                // Column types with no handler get no value and keep their current style.
                default:
                    break;
            }
        }

        /// <summary>
        /// 夹具显示设置，有些单板的工装
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="col"></param>
        /// <param name="e"></param>
        private void dataGridViewFixtureView_3PT_SomeZwj_ValueNeeded(
            DataGridViewCell cell, FixDataGridViewCol col,
            DataGridViewCellValueEventArgs e)
        {
            // Runs only when OneZwjSomeFix is false, the reverse of the other dispatcher, so for a
            // given config only one of the two fills the grid.
            if (_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            // Here each row is one device, so rows are bounded by TotalDevCount rather than by the
            // fixture count.
            if (e.RowIndex >= _autoLine.Config.TotalDevCount)
            {
                return;
            }
            // Several device rows share one fixture; nDevIndexInFix is the row's position inside
            // its fixture. With DevCountEachFixture 2, row 5 is position 1.
            int nFixIndex = RowIndexToFixIndex(e.RowIndex);
            //对应的扎机索引
            int nDevIndexInFix = e.RowIndex % _autoLine.Config.DevCountEachFixture;
            AutoLine.FixtureStatus fix;
            fix = ListFixStatus[nFixIndex];
            Common.Device dev = null;
            Common.Device.PlcLY3PT plc = null;
            //夹具对应扎机的通讯设备ID
            if (Client != null)
            {
                if (Client.Connected)
                {
                    // Every row of a fixture reads the PLC of the fixture's first device,
                    // ListDevID[0], cast through byte. Unlike the per-fixture dispatcher, cell
                    // status is not refreshed here.
                    dev = Client.LookForDev(DeviceType, (ushort)(byte)(fix.ListDevID[0]));
                }
            }
            if (dev != null)
            {
                plc = dev.Plc3PT;
            }
            // Mostly the same handlers as the per-fixture dispatcher, but IDs, floor and resource
            // name come from the device-row variants, and a FixID column is added.
            switch (col.ColType)
            {
                case Common.PlcStatus.type.ConnectStatus://3
                    OnConnectStatus(cell, e);
                    break;
                case Common.PlcStatus.type.OnlineStatus://5
                    OnLineStatus(cell, fix, e);
                    break;
                case Common.PlcStatus.type.LineMode://4
                    OnLineMode(cell, fix, e);
                    break;
                case Common.PlcStatus.type.DevID://2
                    On3PT_SomeZwj_DevID(e);
                    break;
                case Common.PlcStatus.type.FixID://1
                    On3PT_SomeZwj_FixID(fix, e);
                    break;
                case Common.PlcStatus.type.FloorID://58
                    On3PT_SomeZwj_FloorID(nDevIndexInFix, e);
                    break;
                case Common.PlcStatus.type.TrayLocLeft://64
                case Common.PlcStatus.type.TrayInLeft://95
                    On3PTTrayInLeft(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.TrayLocRight://65
                case Common.PlcStatus.type.TrayInRight://96
                    On3PTTrayInRight(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.TrayPosLeft://66
                    On3PTTrayLocLeft(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.TrayPosRight://67
                    On3PTTrayLocRight(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.PressSet://47
                    On3PTPressLoc(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.FireDoor://68
                    On3PTFireDoor(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.PressSv://46
                    On3PTPressSvState(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Slight://49
                    On3PTSlight(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.LowVacuum://50
                    On3PTLowVacuum(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.HighVacuum://51
                    On3PTHighVacuum(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.TrayUpDown://75
                    On3PTTrayUpDown(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Auto://12
                    On3PTAuto(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.AirPress://52
                    On3PTAirPress(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.EvnTempLeft://76
                    On3PTEvnTempLeft(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.EvnTempRight://77
                    On3PTEvnTempRight(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.CtrlType://48
                    On3PTCtrlType(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.ErrCode://78
                    On3PTErrCode(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.OtherFireAlarm://55
                    On3PTOtherFireAlarm(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.BedErrAlarm://56
                    On3PTBedErrAlarm(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.CookDoor://57
                    On3PTCookDoor(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.PlcHeartBeat://79
                    On3PTPlcHeartBeat(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.PlcAuto://80
                    On3PTPlcAuto(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.AllProtected://81
                    On3PTAllProtected(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.SysStartStop://82
                    On3PTSysStartStop(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.ModeChg://83
                    On3PTModeChg(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.AlarmReset://84
                    On3PTAlarmReset(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.ConnectTest://85
                    On3PTConnectTest(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.ResourceName://156
                    On3PT_SomeZwj_ResourceName(nFixIndex, e);
                    break;
                case Common.PlcStatus.type.ShowTrayCode://35
                    On3PTShowTrayCode(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.SmokeParticles://209
                    On3PTSmokeParticles(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.SmokeSensitiveConcentration://210
                    On3PTSmokeSensitiveConcentration(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.ShowTrayCodeRight://155
                    On3PTShowTrayCodeRight(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.LockStatus://157
                    On3PTLockStatus(fix, cell, e);
                    break;
                case Common.PlcStatus.type.TrayRuntime://158
                    On3PTTrayRuntime(fix,  e);
                    break;
                case Common.PlcStatus.type.Tray3:
                    On3PTTray3(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.Tray4:
                    On3PTTray4(plc, cell, fix, e);
                    break;
                case Common.PlcStatus.type.GratingStatus:
                    On3PTGratingStatus(plc, cell, fix, e);
                    break;
                // Unlisted column types leave the cell unchanged.
                default:
                    break;
            }
        }

        /// <summary>
        /// 夹具显示，没有单机扎机3PT特有变量时
        /// 有些单板的工装
        /// </summary>
        /// <param name="nDevIndexInFix"></param>
        /// <param name="e"></param>
        private void On3PT_SomeZwj_FloorID(int nDevIndexInFix, DataGridViewCellValueEventArgs e)
        {
            // 1-based position of the device inside its fixture; with DevCountEachFixture 2, row 5
            // shows 2.
            e.Value = nDevIndexInFix + 1;
        }

        /// <summary>
        /// 夹具显示，没有单机扎机3PT特有变量时
        /// 有些单板的工装
        /// </summary>
        /// <param name="nFixIndex"></param>
        /// <param name="e"></param>
        private void On3PT_SomeZwj_ResourceName(int nFixIndex, DataGridViewCellValueEventArgs e)
        {
            // "--" is shown when the resource table is null or has no entry for this device.
            string strVal = "--";
            // In this layout the row itself is the device, so the lookup key is the 1-based row
            // number.
            int nDevIndex = e.RowIndex + 1;
            if (_autoLine.Config.DictDevResource != null
                && _autoLine.Config.DictDevResource.ContainsKey(nDevIndex))
            {
                strVal = _autoLine.Config.DictDevResource[nDevIndex];
            }
            e.Value = strVal;
        }

        /// <summary>
        /// 夹具显示，没有单机扎机3PT特有变量时
        /// 有些单板的工装
        /// </summary>
        /// <param name="e"></param>
        private void On3PT_SomeZwj_DevID(DataGridViewCellValueEventArgs e)
        {
            // Rows are devices here, so the device ID shown is the 1-based row number.
            e.Value = e.RowIndex + 1;
        }

        /// <summary>
        /// 夹具显示，没有单机扎机3PT特有变量时
        /// 有些单板的工装
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="e"></param>
        private void On3PT_SomeZwj_FixID(AutoLine.FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Every device row of the same fixture shows the same FixtureID.
            e.Value = fix.FixtureID;
        }

        /// <summary>
        /// 夹具显示扎机设备ID
        /// </summary>
        /// <param name="sDevID"></param>
        /// <param name="e"></param>
        private void On3PTDevID(ushort sDevID, DataGridViewCellValueEventArgs e)
        {
            // Shows the 1-based device number worked out by the dispatcher from the fixture index.
            e.Value = sDevID;
        }

        /// <summary>
        /// 夹具显示实测资源名
        /// </summary>
        /// <param name="nFixIndex"></param>
        /// <param name="e"></param>
        private void On3PTResourceName(int nFixIndex, DataGridViewCellValueEventArgs e)
        {
            string strVal = "--";
            // Device number of the fixture, cut to a byte; with FixCountEachDev 4, fixture index 9
            // gives device 3, and device numbers above 255 wrap.
            byte tmpDevID = (byte)(nFixIndex / _autoLine.Config.FixCountEachDev + 1);
            if (_autoLine.Config.DictDevResource != null
                && _autoLine.Config.DictDevResource.ContainsKey(tmpDevID))
            {
                strVal = _autoLine.Config.DictDevResource[tmpDevID];
            }
            e.Value = strVal;
        }

        /// <summary>
        /// 层号，3PT要求从1开始，4个样品为一层
        /// </summary>
        /// <param name="nFixIndex"></param>
        /// <param name="e"></param>
        private void On3PTFloorID(int nFixIndex, DataGridViewCellValueEventArgs e)
        {
            // Default numbering restarts every two devices' worth of fixtures; with
            // FixCountEachDev 4, fixture index 5 gives 5 % 8 + 1 = 6.
            int SampleIndex = nFixIndex % (_autoLine.Config.FixCountEachDev * 2) + 1;
            // The listed start modes restart numbering per device, so fixture index 5 gives 5 % 4
            // + 1 = 2. The IsTJ_Space modes number fixtures over the whole line, so index 5 gives
            // 6.
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MiniCell352
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.More352_2
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MiniCell_FenvoLix
                || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MiniCell_FenvoLix_Second
                || (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.MiniCell_332_29___SOP2_2_)
                )
            {
                SampleIndex = nFixIndex % _autoLine.Config.FixCountEachDev + 1;
            }
            else if (Common.SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee))
            {
                //特殊处理
                SampleIndex = nFixIndex + 1;//第几个夹具
            }
            e.Value = SampleIndex;
        }
    }
}
