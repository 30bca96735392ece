/*
 * Supplies text and colour for cells of the MiniCell form's grids, one call per cell through
 * DataGridViewCellValueEventArgs, so each method writes e.Value and cell.Style for a single row
 * and column. The OnCC_1200 handlers read live PLC bits through PlcMiniCell.GetPlcStatus, per
 * fixture row and often per device slot of that fixture. The floor temperature handler maps a grid
 * cell to a configured channel and shows its first auxiliary value. Two column-type dispatchers
 * serve the layout where several fixtures share one device: the ELTENO_Shell one hands cells to
 * On3PT handlers with a Plc3PT looked up by device number, and the GLST_DCIR one hands them to
 * handlers here that read the fixture's cached DicPlcStatus. Most status handlers share one order:
 * start with _styleOffline, pick _styleNormal or _styleWarning from the status, force
 * _styleOffline when IsFixOnLine is false, and assign cell.Style last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using static Common.AutoLinePlusConfig;
using Common;
using Common.Resource;
using static Common.Device;
using Network;
using AutoLine;
using FixtureConfig = AutoLine.FixtureConfig;
using CommonCtrl;
using PlcStatus = Common.PlcStatus;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form,ILogInfo
    {
        /// <summary>
        /// Shows, for each device of the fixture row, whether the PLC reports its finish bit,
        /// joining one finish or unfinished text per device with dashes. The cell ends in warning
        /// style only when every device is finished, normal when at least one is not, and offline
        /// when plc is null or the fixture is off line.
        /// </summary>
        private void OnCC_1200FixFinish1(PlcMiniCell plc, DataGridViewCell cell,
            DataGridViewCellValueEventArgs e, FixtureStatus fix)
        {
            try
            {
                DataGridViewCellStyle style = this._styleOffline;
                List<bool> listStatus = new List<bool>();
                string msg = string.Empty;
                int id = 0;

                if (null != plc)
                {
                    foreach (int devId in fix.ListDevID)
                    {
                        // Maps a device ID to its slot within the fixture: normally (devId - 1)
                        // modulo DevCountEachFixture, but when the fixture lists more devices than
                        // the configured count, its last device takes the extra slot
                        // DevCountEachFixture. Example with DevCountEachFixture 4 and ListDevID
                        // {5,6,7,8,9}: 5 to 8 give slots 0 to 3 and 9 gives slot 4; with {5,6,7,8}
                        // only, 8 gives slot 3.
                        if (fix.ListDevID.Count > _autoLine.Config.DevCountEachFixture &&
                            devId == fix.ListDevID.Last())
                        {
                            id = _autoLine.Config.DevCountEachFixture;
                        }
                        else
                        {
                            id = (devId - 1) % _autoLine.Config.DevCountEachFixture;
                        }

                        // GetFinish turns the slot into a PLC status type and
                        // MiniCellRowIndexToFixIndexInPlc turns the grid row into the fixture
                        // position inside the PLC, so the device and the fixture together pick the
                        // bit.
                        if (plc.GetPlcStatus(plc.GetFinish(id), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                        {
                            msg += Resource.finish;
                            msg += "-";

                            listStatus.Add(true);
                            style = this._styleWarning;
                        }
                        else
                        {
                            msg += Resource.Unfinished;
                            msg += "-";

                            listStatus.Add(false);
                        }
                    }

                    // An empty device list leaves msg empty and shows a blank cell; otherwise the
                    // dash added after the last entry is cut off, so two devices give text like
                    // finish-Unfinished with no trailing dash.
                    if (string.IsNullOrWhiteSpace(msg))
                    {
                        e.Value = "";
                    }
                    else
                    {
                        e.Value = msg.Substring(0, msg.Length - 1);
                    }

                    // This replaces the warning style set inside the loop: any unfinished device
                    // gives normal style, while all finished, or no device at all, gives warning.
                    if (listStatus.Contains(false))
                    {
                        style = this._styleNormal;
                    }
                    else
                    {
                        style = this._styleWarning;
                    }
                }

                // The offline check runs last so it wins over any status style; it uses
                // RowIndexToFixIndex, not the PLC-relative index used for reading the bits.
                if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                {
                    style = this._styleOffline;
                }

                cell.Style = style;
            }
            catch (Exception ee)
            {
                // Any exception is caught and dropped so the grid keeps drawing; the cell then
                // keeps its earlier style because cell.Style is only assigned at the end of the
                // try block.
                ee.ToString();
            }
        }

        /// <summary>
        /// Shows the formation state of each device of the fixture row, one text per device joined
        /// by dashes. An active form-status bit gives capacity or formation text and an inactive
        /// one gives finish; where the choice between capacity and formation comes from depends on
        /// IsBarcodeCustom.
        /// </summary>
        private void OnCC_1200FixFormStatus(PlcMiniCell plc, DataGridViewCell cell,
            DataGridViewCellValueEventArgs e, FixtureStatus fix)
        {
            DataGridViewCellStyle style = this._styleOffline;
            List<bool> listStatus = new List<bool>();
            string msg = string.Empty;
            int id = 0;
            // With IsBarcodeCustom set, capacity versus formation comes from one fixture-wide PLC
            // bit, 手动取电容位状态, so every active device of the row gets the same text.
            if (_autoLine.Config.IsBarcodeCustom)
            {
                if (null != plc)
                {
                    foreach (int devId in fix.ListDevID)
                    {
                        if (fix.ListDevID.Count > _autoLine.Config.DevCountEachFixture &&
                            devId == fix.ListDevID.Last())
                        {
                            id = _autoLine.Config.DevCountEachFixture;
                        }
                        else
                        {
                            id = (devId - 1) % _autoLine.Config.DevCountEachFixture;
                        }

                        // Slot mapping is the same as in OnCC_1200FixFinish1; GetFormStatus turns
                        // the slot into the status type for that device.
                        if (plc.GetPlcStatus(plc.GetFormStatus(id), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                        {
                            if (plc.GetPlcStatus(PlcMiniCell.type.手动取电容位状态,MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                            {
                                msg += Resource.BeingCap;
                            }
                            else
                            {
                                msg += Resource.BeingFormation;
                            }
                            msg += "-";

                            listStatus.Add(true);
                        }
                        else
                        {
                            msg += Resource.finish;
                            msg += "-";

                            listStatus.Add(false);
                        }
                    }
                }

                // This block runs even when plc is null; msg and listStatus are then empty, so the
                // cell is blank and, since the list holds no false, gets warning style unless the
                // offline check below replaces it.
                if (string.IsNullOrWhiteSpace(msg))
                {
                    e.Value = "";
                }
                else
                {
                    e.Value = msg.Substring(0, msg.Length - 1);
                }

                // Active bits are stored as true, so warning means every device is still in
                // formation or capacity and normal means at least one has finished.
                if (listStatus.Contains(false))
                {
                    style = this._styleNormal;
                }
                else
                {
                    style = this._styleWarning;
                }
            }
            else
            {
                // Without IsBarcodeCustom, the text for an active bit comes from the fixture's own
                // FormOrCap value instead of a PLC bit.
                if (null != plc)
                {
                    foreach (int devId in fix.ListDevID)
                    {
                        if (fix.ListDevID.Count > _autoLine.Config.DevCountEachFixture &&
                            devId == fix.ListDevID.Last())
                        {
                            id = _autoLine.Config.DevCountEachFixture;
                        }
                        else
                        {
                            id = (devId - 1) % _autoLine.Config.DevCountEachFixture;
                        }

                        if (plc.GetPlcStatus(plc.GetFormStatus(id), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                        {
                            // FormOrCap is read under the fixture's m_locker, so code holding the
                            // same lock cannot change it during the read: 2 gives capacity, 1
                            // gives formation, and any other value shows finish even though the
                            // PLC bit is active, while the entry still counts as true.
                            lock (fix.m_locker)
                            {
                                if (2 == fix.FormOrCap)
                                {
                                    msg += Resource.BeingCap;
                                }
                                else if (1 == fix.FormOrCap)
                                {
                                    msg += Resource.BeingFormation;
                                }
                                else
                                {
                                    msg += Resource.finish;
                                }
                                msg += "-";
                            }
                            listStatus.Add(true);
                        }
                        else
                        {
                            msg += Resource.finish;
                            msg += "-";

                            listStatus.Add(false);
                        }
                    }
                }

                if (string.IsNullOrWhiteSpace(msg))
                {
                    e.Value = "";
                }
                else
                {
                    e.Value = msg.Substring(0, msg.Length - 1);
                }

                if (listStatus.Contains(false))
                {
                    style = this._styleNormal;
                }
                else
                {
                    style = this._styleWarning;
                }
            }

            // Offline wins over the styles of both branches. This method has no try block, so an
            // exception from the PLC or configuration calls reaches the caller.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Shows one transplant bit per fixture row, read with status type GetMove2(0), so only
        /// slot 0 is checked whatever the number of devices in the fixture. Set shows HaveTransplan
        /// in warning style, clear shows NoTransplan in normal style.
        /// </summary>
        private void OnCC_1200FixMove2(PlcMiniCell plc, DataGridViewCell cell,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            // With no PLC the value is left unset and the style stays offline.
            if (null != plc)
            {
                if (plc.GetPlcStatus(plc.GetMove2(0), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Resource.HaveTransplan;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.NoTransplan;
                    style = this._styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Reads the fixture-wide 五伏供电异常 PLC bit for the row: set shows Abnormal in warning style,
        /// clear shows Normal in normal style, and a null plc leaves the value unset.
        /// </summary>
        private void OnCC_1200Fix5VErr(PlcMiniCell plc, DataGridViewCell cell,
            DataGridViewCellValueEventArgs e, FixtureStatus fix)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (null != plc)
            {
                if (plc.GetPlcStatus(PlcMiniCell.type.五伏供电异常, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Resource.Abnormal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    style = this._styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Same pattern as OnCC_1200Fix5VErr, for the 卡盘异常 bit of the row's fixture.
        /// </summary>
        private void OnCC_1200FixChlErr(PlcMiniCell plc, DataGridViewCell cell,
            DataGridViewCellValueEventArgs e, FixtureStatus fix)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (null != plc)
            {
                if (plc.GetPlcStatus(PlcMiniCell.type.卡盘异常, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Resource.Abnormal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    style = this._styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Same pattern for the 风机报警 bit, with HaveAlarm as the warning text and NoAlarm as the
        /// normal text.
        /// </summary>
        private void OnCC_1200FixFanState(PlcMiniCell plc, DataGridViewCell cell,
            DataGridViewCellValueEventArgs e, FixtureStatus fix)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (null != plc)
            {
                if (plc.GetPlcStatus(PlcMiniCell.type.风机报警, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Resource.HaveAlarm;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    style = this._styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Shows, for every layer owned by each device of the fixture, whether the PLC reports it
        /// shielded, one Shield or Unshielded text per layer joined by dashes.
        /// </summary>
        private void OnCC_1200FixLayerShield(PlcMiniCell plc, DataGridViewCell cell,
            DataGridViewCellValueEventArgs e, FixtureStatus fix)
        {
            try
            {
                DataGridViewCellStyle style = this._styleOffline;
                List<bool> listStatus = new List<bool>();
                string msg = string.Empty;
                int id = 0;

                if (null != plc)
                {
                    foreach (int devId in fix.ListDevID)
                    {
                        // Slot mapping matches OnCC_1200FixFinish1, including the extra slot for a
                        // fixture listing more devices than DevCountEachFixture.
                        if (fix.ListDevID.Count > _autoLine.Config.DevCountEachFixture &&
                            devId == fix.ListDevID.Last())
                        {
                            id = _autoLine.Config.DevCountEachFixture;
                        }
                        else
                        {
                            id = (devId - 1) % _autoLine.Config.DevCountEachFixture;
                        }

                        // Layers are split evenly among devices by integer division; with 8 floors
                        // and 4 devices each device owns 2 layers, so slot 1 reads layers 2 and 3
                        // and the extra slot 4 reads layers 8 and 9. With fewer floors than
                        // devices the count is 0 and no layer is read.
                        int shieldLayerCount = _autoLine.Config.FloorCountEachFix / _autoLine.Config.DevCountEachFixture;
                        for (int i = 0; i < shieldLayerCount; i++)
                        {
                            if (plc.GetPlcStatus(plc.GetLayer(id * shieldLayerCount + i), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                            {
                                msg += Resource.Shield;
                                msg += "-";

                                listStatus.Add(true);
                                style = this._styleWarning;
                            }
                            else
                            {
                                msg += Resource.Unshielded;
                                msg += "-";

                                listStatus.Add(false);
                            }
                        }
                    }

                    if (string.IsNullOrWhiteSpace(msg))
                    {
                        e.Value = "";
                    }
                    else
                    {
                        e.Value = msg.Substring(0, msg.Length - 1);
                    }

                    // Any unshielded layer gives normal style; only all layers shielded, or no
                    // layer read at all, gives warning.
                    if (listStatus.Contains(false))
                    {
                        style = this._styleNormal;
                    }
                    else
                    {
                        style = this._styleWarning;
                    }
                }

                if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                {
                    style = this._styleOffline;
                }

                cell.Style = style;
            }
            catch (Exception ex)
            {
                // Exceptions are dropped as in OnCC_1200FixFinish1, leaving the cell style
                // unchanged.
                ex.ToString();
            }
        }

        /// <summary>
        /// Fills the floor temperature grid, where each fixture column and floor row maps to one
        /// configured channel whose first auxiliary value is shown as a temperature. It does
        /// nothing when OneZwjSomeFix is set.
        /// </summary>
        private void dataGridViewFloorTemp_CC_1200ValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            // The floor-number column shows 1-based floor numbers from the row index.
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
            }
            else
            {
                // Without a connected client no value is set, so the cell stays empty.
                if (null == Client || !Client.Connected)
                {
                    return;
                }

                // fixCol is treated as a 1-based fixture number and fixId as its 0-based index;
                // columns past TotalFixCount are left empty.
                int fixCol = e.ColumnIndex;
                int fixId = fixCol - 1;
                if (fixCol > _autoLine.Config.TotalFixCount)
                {
                    return;
                }

                List<FixtureConfig> listConfig =
                    _autoLine.Config.GetChlConfig(fixId);

                // A row at index FloorCountEachFix reuses the last floor's configuration so it can
                // still find a channel; any other row outside the configured channel list is
                // skipped.
                int localRow = e.RowIndex;
                if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                {
                    localRow = e.RowIndex - 1;
                }
                if (localRow < 0 || localRow >= listConfig.Count)
                {
                    return;
                }
                int devId = 0;
                // When LastFixZwjCountInPlc is nonzero, one more device number is added for every
                // full FixCountEachPlc fixtures before this one. Example with DevCountEachFixture
                // 2, FixCountEachPlc 3, fixId 4 and config DevID 1: 4*2 + 1 + 4/3 = 10, against 9
                // without the offset.
                if (_autoLine.Config.LastFixZwjCountInPlc != 0)
                {
                    // This indexes listConfig with the adjusted row, after the bounds check
                    // above.
                    devId = fixId * _autoLine.Config.DevCountEachFixture + 
                    listConfig[localRow].DevID + fixId / _autoLine.Config.FixCountEachPlc;
                }
                else
                {
                    devId = fixId * _autoLine.Config.DevCountEachFixture + listConfig[localRow].DevID;
                }

                // The channel is found by device type, computed device number and the configured
                // unit and channel IDs; a missing or offline channel, or one with no auxiliary
                // channels, leaves the cell empty.
                Channel chl = _autoLine.Client.LookForChl(DeviceType, 
                    devId, listConfig[localRow].UnitID, listConfig[localRow].ChlID);

                if (null == chl || !chl.IsOnline)
                {
                    return;
                }

                if (chl.ListAuxChl.Count <= 0)
                {
                    return;
                }
                // The row at index FloorCountEachFix shows a real value only in every
                // FixCountEachPlc-th fixture column; with FixCountEachPlc 3, columns 3, 6 and 9
                // show the temperature and the others show 0.0.
                if (e.RowIndex == _autoLine.Config.FloorCountEachFix &&
                    fixCol % _autoLine.Config.FixCountEachPlc != 0)
                {
                    e.Value = "0.0";
                    return;
                }

                // CCap is cast to short, so it is taken as a signed 16-bit whole number, then
                // widened to double and formatted through the system unit settings for display.
                double temp = (short)chl.ListAuxChl[0].CCap;
                string tempStr = this._sysConfig.SysUnit.ToDisplayTempStr(temp.ToString(), false);
                e.Value = string.Format("{0}", tempStr);
            }
        }

        /// <summary>
        /// Fills one fixture view cell when OneZwjSomeFix is set, where each row is a fixture and
        /// several fixtures share one device. It resolves the row's device number and fixture
        /// status, looks up that device's Plc3PT object, and hands the cell to a handler chosen by
        /// the column's ColType.
        /// </summary>
        private void dataGridViewFixtureView_ELTENO_ShellValueNeeded(DataGridViewCell cell,
            MiniCell.FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }

            // Rows cover TotalFixCount fixtures plus CoolFixCount more; rows past both are left
            // empty.
            if (e.RowIndex >= _autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount)
            {
                return;
            }

            int localId = e.RowIndex;
            // Device numbers are 1-based and each covers FixCountEachDev consecutive rows; with
            // FixCountEachDev 4, rows 0 to 3 map to device 1 and row 5 to device 2.
            ushort zwjId = (ushort)(localId / _autoLine.Config.FixCountEachDev + 1);

            FixtureStatus fix = this.ListFixStatus[localId];

            // plc is null when the client is missing or disconnected, or when no device with that
            // number is found; the handlers receive null in that case.
            PlcLY3PT plc = Client != null && Client.Connected 
                ? Client.LookForDev(DeviceType, zwjId)?.Plc3PT
                : null;

            switch (col.ColType)
            {
                case PlcStatus.type.页面设备编号:
                    e.Value = zwjId;
                    break;
                case PlcStatus.type.序号:
                    e.Value = localId + 1;
                    break;
                // This column always shows the constant 1.
                case PlcStatus.type.烟感:
                    e.Value = 1;
                    break;
                case PlcStatus.type.连接状态:
                    this.OnConnectStatus(cell, e);
                    break;
                case PlcStatus.type.遥控模式:
                    this.OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.脱机模式:
                    this.OnLineStatus(cell, fix, e);
                    break;
                case PlcStatus.type.压负校准:
                    // Outside V1200 start mode the fixture's IsNegaPressCali flag is cleared, not
                    // only hidden, so drawing this cell changes fixture state and the cell then
                    // always shows no.
                    if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.V1200)
                    {
                        fix.IsNegaPressCali = false;
                    }
                    e.Value = fix.IsNegaPressCali ? Resource.yes : Resource.no;
                    break;
                case PlcStatus.type.程序运行状态:
                    this.On3PTAuto(plc, cell, fix, e);
                    break;
                case PlcStatus.type.资源名:
                    this.On3PTResourceName(localId, e);
                    break;
                case PlcStatus.type.料库状态:
                    this.OnLibraryState(cell, fix, e);
                    break;
                case PlcStatus.type.托盘出料到位左:
                case PlcStatus.type.托盘进料到位左:
                    this.On3PTTrayInLeft(plc, cell, fix, e);
                    break;
                case PlcStatus.type.托盘出料到位右:
                case PlcStatus.type.托盘进料到位右:
                    this.On3PTTrayInRight(plc, cell, fix, e);
                    break;
                case PlcStatus.type.测试位3:
                    this.On3PTTray3(plc, cell, fix, e);
                    break;
                case PlcStatus.type.测试位4:
                    this.On3PTTray4(plc, cell, fix, e);
                    break;
                case PlcStatus.type.负压位:
                    this.On3PTPressLoc(plc, cell, fix, e);
                    break;
                case PlcStatus.type.抽检烟雾颗粒浓度:
                    this.On3PTSmokeParticles(plc, cell, fix, e);
                    break;
                case PlcStatus.type.抽检烟雾灵敏浓度:
                    this.On3PTSmokeSensitiveConcentration(plc, cell, fix, e);
                    break;
                case PlcStatus.type.保压大气补偿状态:
                    this.On3PTPressSvState(plc, cell, fix, e);
                    break;
                case PlcStatus.type.光强度值:
                    this.On3PTSlight(plc, cell, fix, e);
                    break;
                case PlcStatus.type.低真空控制状态:
                    this.On3PTLowVacuum(plc, cell, fix, e);
                    break;
                case PlcStatus.type.高真空控制状态:
                    this.On3PTHighVacuum(plc, cell, fix, e);
                    break;
                case PlcStatus.type.托盘位升降状态:
                    this.On3PTTrayUpDown(plc, cell, fix, e);
                    break;
                case PlcStatus.type.压力传感器:
                    this.On3PTAirPress(plc, cell, fix, e);
                    break;
                case PlcStatus.type.温感50:
                    this.On3PTEvnTempLeft(plc, cell, fix, e);
                    break;
                case PlcStatus.type.温感51:
                    this.On3PTEvnTempRight(plc, cell, fix, e);
                    break;
                case PlcStatus.type.温感52:
                    this.On3PTCtrlType(plc, cell, fix, e);
                    break;
                case PlcStatus.type.温感53:
                    this.On3PTErrCode(plc, cell, fix, e);
                    break;
                case PlcStatus.type.温感54:
                    this.On3PTBedErrAlarm(plc, cell, fix, e);
                    break;
                case PlcStatus.type.温感55:
                    this.On3PTPlcHeartBeat(plc, cell, fix, e);
                    break;
                case PlcStatus.type.温感56:
                    this.On3PTPlcAuto(plc, cell, fix, e);
                    break;
                case PlcStatus.type.温感57:
                    this.On3PTAllProtected(plc, cell, fix, e);
                    break;
                case PlcStatus.type.温感58:
                    this.On3PTSysStartStop(plc, cell, fix, e);
                    break;
                case PlcStatus.type.温感59:
                    this.On3PTModeChg(plc, cell, fix, e);
                    break;
                case PlcStatus.type.温感60:
                    this.On3PTAlarmReset(plc, cell, fix, e);
                    break;
                case PlcStatus.type.温感61:
                    this.On3PTConnectTest(plc, cell, fix, e);
                    break;
                case PlcStatus.type.托盘码:
                    this.On3PTShowTrayCode(plc, cell, fix, e);
                    break;
                case PlcStatus.type.料号右:
                    this.On3PTShowTrayCodeRight(plc, cell, fix, e);
                    break;
                case PlcStatus.type.温控锁定状态:
                    this.On3PTLockStatus(fix, cell, e);
                    break;
                case PlcStatus.type.托盘运行时间:
                    this.On3PTTrayRuntime(fix, e);
                    break;
                case PlcStatus.type.光栅状态:
                    this.On3PTGratingStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.手动起火:
                    this.On3PTManualFire(plc, cell, fix, e);
                    break;
                // Column types with no handler show --.
                default:
                    e.Value = "--";
                    break;
            }
        }

        /// <summary>
        /// Fills one fixture view cell for the GLST_DCIR layout when OneZwjSomeFix is set, using
        /// handlers that read the fixture's cached DicPlcStatus values rather than a live PLC
        /// object. Only TotalFixCount rows are filled, and column types not listed in the switch
        /// get no value.
        /// </summary>
        private void dataGridViewFixtureView_GLST_DCIRValueNeeded(DataGridViewCell cell,
            MiniCell.FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }

            if (e.RowIndex >= _autoLine.Config.TotalFixCount)
            {
                return;
            }

            int localId = e.RowIndex;
            FixtureStatus fix = this.ListFixStatus[localId];
            // Same 1-based device numbering as the ELTENO_Shell handler: row divided by
            // FixCountEachDev, plus one.
            ushort zwjId = (ushort)(localId / _autoLine.Config.FixCountEachDev + 1);

            switch (col.ColType)
            {
                case PlcStatus.type.页面设备编号:
                    e.Value = zwjId;
                    break;
                case PlcStatus.type.序号:
                    e.Value = localId + 1;
                    break;
                case PlcStatus.type.连接状态:
                    this.OnGLST_DCIRPlcConnectStatus(cell, fix, e);
                    break;
                case PlcStatus.type.遥控模式:
                    this.OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.脱机模式:
                    this.OnLineStatus(cell, fix, e);
                    break;
                // 是否在运行
                case PlcStatus.type.程序运行状态:
                    this.OnGLST_DCIRAuto(cell, fix, e);
                    break;
                //是否有料
                case PlcStatus.type.料盘状态:
                    this.OnGLST_DCIRHaveMaterial(cell, fix, e);
                    break;
                //请求开始
                case PlcStatus.type.请求条码:
                    this.OnGLST_DCIRReq(cell, fix, e);
                    break;
                //请求停止过炉
                case PlcStatus.type.请求停止过炉:
                    this.OnGLST_DCIRReqStop(cell, fix, e);
                    break;
                case PlcStatus.type.请求暂停:
                    this.OnGLST_DCIRReqPause(cell, fix, e);
                    break;
                //是否在化成
                case PlcStatus.type.化成状态:
                    this.OnGLST_DCIRFormStatus(cell, fix, e);
                    break;
                //是否完成
                case PlcStatus.type.完成状态:
                    this.OnGLST_DCIRFinish(cell, fix, e);
                    break;
                //异常状态
                case PlcStatus.type.紧急停止状态:
                    this.OnGLST_DCIRAbnormalTest(cell, fix, e);
                    break;
                case PlcStatus.type.抽烟器灵敏浓度:
                    this.OnGLST_DCIRSmog(cell, fix, e);
                    break;
                case PlcStatus.type.设备内温度:
                    this.OnGLST_DCIRFixTemp(cell, fix, e);
                    break;
            }
        }

        /// <summary>
        /// Shows connect only when the client is connected, the row is a configured fixture, the
        /// fixture's device is online and the fixture reports PLCOnline; otherwise it shows
        /// disconnect in warning style with the reasons in the tooltip. Unlike the other status
        /// cells it applies no offline style.
        /// </summary>
        private void OnGLST_DCIRPlcConnectStatus(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle styleResult;
            string errMsg = string.Empty;

            bool status = true;
            if (null == this.Client || !this.Client.Connected)
            {
                status = false;
                errMsg = Resource.DisconServer;
            }
            else if (e.RowIndex >= _autoLine.Config.TotalFixCount)
            {
                status = false;
                errMsg = Resource.FixNotConfig;
            }

            if (status)
            {
                // FixtureID is 1-based, so the device number is (FixtureID - 1) / FixCountEachDev
                // + 1; FixtureID 5 with FixCountEachDev 4 gives device 2.
                ushort intTarget = (ushort)((fix.FixtureID - 1) / 
                    _autoLine.Config.FixCountEachDev + 1);

                Device zwj = Client.LookForDev(DeviceType, intTarget);
                if (null == zwj || (!zwj.IsOnline))
                {
                    errMsg += Resource.zwjOffline;
                    status = false;
                }

                // This check runs even when the device check failed, so an offline device and a
                // PLC failure put both messages into the tooltip text back to back.
                if (false == fix.PLCOnline)
                {
                    errMsg += Resource.PLCConnectionFailed;
                    status = false;
                }
            }

            if (status)
            {
                styleResult = this._styleNormal;
                e.Value = Resource.connect;
            }
            else
            {
                styleResult = this._styleWarning;
                e.Value = Resource.disconnect;
            }
            cell.Style = styleResult;
            // The tooltip is empty when connected, which clears any reason left from an earlier
            // draw.
            cell.ToolTipText = errMsg;
        }

        /// <summary>
        /// Shows Manual in warning style when the cached 程序运行状态 value is 0 and Automatic in normal
        /// style for any other value. When the key is absent the value is not set and the style
        /// stays offline.
        /// </summary>
        private void OnGLST_DCIRAuto(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.程序运行状态))
            {
                if (fix.DicPlcStatus[PlcStatus.type.程序运行状态] == 0)
                {
                    e.Value = Resource.Manual;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.Automatic;
                    style = this._styleNormal;
                }
            }

            // FixtureID is 1-based and IsFixOnLine takes a 0-based index, hence the minus one; an
            // off-line fixture gets offline style but keeps its text, as in the handlers below.
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// A cached 料盘状态 value of 0 shows NoMaterial in warning style; any nonzero value shows
        /// Materials in normal style.
        /// </summary>
        private void OnGLST_DCIRHaveMaterial(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.料盘状态))
            {
                if (fix.DicPlcStatus[PlcStatus.type.料盘状态] == 0)
                {
                    e.Value = Resource.NoMaterial;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.Materials;
                    style = this._styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// A cached 请求条码 value of 0 shows NetWorkMsg0Send3 in warning style and any other value
        /// NetWorkMsg0Send2 in normal style.
        /// </summary>
        private void OnGLST_DCIRReq(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.请求条码))
            {
                if (fix.DicPlcStatus[PlcStatus.type.请求条码] == 0)
                {
                    e.Value = Resource.NetWorkMsg0Send3;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.NetWorkMsg0Send2;
                    style = this._styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Here the warning goes with the nonzero value, the reverse of OnGLST_DCIRReq: 0 shows
        /// NetWorkMsg0Send22 in normal style, nonzero shows NetWorkMsg0Send21 in warning style.
        /// </summary>
        private void OnGLST_DCIRReqStop(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.请求停止过炉))
            {
                if (fix.DicPlcStatus[PlcStatus.type.请求停止过炉] == 0)
                {
                    e.Value = Resource.NetWorkMsg0Send22;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.NetWorkMsg0Send21;
                    style = this._styleWarning;
                }
            }

            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Nonzero shows HavePause in warning style and 0 shows NoSuspension in normal style.
        /// </summary>
        private void OnGLST_DCIRReqPause(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.请求暂停))
            {
                if (fix.DicPlcStatus[PlcStatus.type.请求暂停] == 0)
                {
                    e.Value = Resource.NoSuspension;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.HavePause;
                    style = this._styleWarning;
                }
            }

            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Nonzero shows BeingFormation in warning style and 0 shows NotInTheFormation in normal
        /// style. This reads one cached value per fixture, unlike OnCC_1200FixFormStatus which
        /// reads PLC bits per device.
        /// </summary>
        private void OnGLST_DCIRFormStatus(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.化成状态))
            {
                if (fix.DicPlcStatus[PlcStatus.type.化成状态] == 0)
                {
                    e.Value = Resource.NotInTheFormation;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.BeingFormation;
                    style = this._styleWarning;
                }
            }

            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// 0 shows Unfinished in warning style and nonzero shows finish in normal style, so a
        /// finished fixture is the normal case here.
        /// </summary>
        private void OnGLST_DCIRFinish(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.完成状态))
            {
                if (fix.DicPlcStatus[PlcStatus.type.完成状态] == 0)
                {
                    e.Value = Resource.Unfinished;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.finish;
                    style = this._styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// A nonzero cached 紧急停止状态 value shows Abnormal in warning style; 0 shows Normal.
        /// </summary>
        private void OnGLST_DCIRAbnormalTest(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.紧急停止状态))
            {
                if (fix.DicPlcStatus[PlcStatus.type.紧急停止状态] == 0)
                {
                    e.Value = Resource.Normal;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.Abnormal;
                    style = this._styleWarning;
                }
            }

            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Nonzero shows NetWorkMsg0Send23 in warning style and 0 shows NetWorkMsg0Send24 in normal
        /// style.
        /// </summary>
        private void OnGLST_DCIRSmog(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.抽烟器灵敏浓度))
            {
                if (fix.DicPlcStatus[PlcStatus.type.抽烟器灵敏浓度] == 0)
                {
                    e.Value = Resource.NetWorkMsg0Send24;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Resource.NetWorkMsg0Send23;
                    style = this._styleWarning;
                }
            }

            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// The polarity is reversed from most handlers here: 0 means OutsideScope in warning style
        /// and any nonzero value means WithinScope in normal style.
        /// </summary>
        private void OnGLST_DCIRFixTemp(DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = this._styleOffline;

            if (fix.DicPlcStatus.ContainsKey(PlcStatus.type.设备内温度))
            {
                if (fix.DicPlcStatus[PlcStatus.type.设备内温度] == 0)
                {
                    e.Value = Resource.OutsideScope;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Resource.WithinScope;
                    style = this._styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1))
            {
                style = this._styleOffline;
            }

            cell.Style = style;
        }
    }
}
