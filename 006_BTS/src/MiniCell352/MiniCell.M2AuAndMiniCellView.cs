/*
 * Supplies the text and colours for the MiniCell form's grids, which are filled one cell at a
 * time: a per-floor temperature grid, a fixture and cool-fixture status grid, and cells showing
 * M2AU PLC status. The two ...ValueNeeded methods receive a DataGridViewCellValueEventArgs for one
 * cell. Each one picks a branch from the configuration (OneZwjSomeFix, fixture, device and cool
 * counts), looks up the device, channel or PLC through Client or _autoLine.Client, and either
 * writes e.Value itself or hands the cell to a small On... handler. Most handlers test one PLC
 * status bit or fixture field, write e.Value and choose one of the three shared styles. They then
 * switch to the offline style whenever _autoLine.IsFixOnLine reports the row's fixture offline.
 * Nothing is cached: every request reads the current device and PLC state, and FormOrCap is read
 * under the fixture's m_locker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Network;
using Common;
using Common.Resource;
using AutoLine;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// Supplies the display-unit conversion (SysUnit.ToDisplayTempStr) for every temperature
        /// shown, and the start mode (sysSet.StartModee) that several branches below switch on.
        /// </summary>
        private SysConfigParam _sysConfig;
        /// <summary>
        /// Style for a state that needs attention. Which state counts as a warning differs per
        /// handler: a set clamp bit is a warning in OnM2AuOpenOrClose but normal in
        /// OnMiniCellFixOpenOrClose.
        /// </summary>
        private DataGridViewCellStyle _styleWarning;
        private DataGridViewCellStyle _styleNormal;
        /// <summary>
        /// Most handlers start from this style, so a cell whose PLC is null keeps it and also keeps
        /// whatever value it already had.
        /// </summary>
        private DataGridViewCellStyle _styleOffline;

        /// <summary>
        /// m2au fan state
        /// </summary>
        private void OnM2AuFanState(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, 
            DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            // Fills the fan-state cell from the M2AU PLC hot-status entry for the fixture's
            // position in its device. When em_NvaFanState1 is set, the cell shows HaveAlarm in
            // warning style; otherwise it shows NoAlarm in normal style.
            DataGridViewCellStyle cellStyle = _styleOffline;
            if (plc != null)
            {
                // A position past the hot-status list returns before cell.Style is assigned, so
                // the cell keeps its previous style and gets no value. Example: 2 entries and
                // nFixIndexInDev 2 gives an early return.
                if (nFixIndexInDev >= plc.ListHotStatus.Count) return;
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.em_NvaFanState1))
                {
                    e.Value = Resource.HaveAlarm;
                    cellStyle = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    cellStyle = _styleNormal;
                }
            }
            // Runs after the PLC check, so an offline fixture ends with the offline style even
            // when the PLC reported a state; the text written above stays.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                cellStyle = _styleOffline;
            }
            cell.Style = cellStyle;
        }

        /// <summary>
        /// Same shape as OnM2AuFanState, testing EmArrpMetalCheckout1ClampAQ. Set shows Clamp in
        /// warning style; clear shows FRelease in normal style.
        /// </summary>
        private void OnM2AuOpenOrClose(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle cellStyle = _styleOffline;
            if (plc != null)
            {
                // Same bound as in the fan handler: an out-of-range position leaves both the value
                // and the style untouched.
                if (nFixIndexInDev >= plc.ListHotStatus.Count) return;
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev],
                    Common.Device.PlcM2AU.type.EmArrpMetalCheckout1ClampAQ))
                {
                    e.Value = Resource.Clamp;
                    cellStyle = _styleWarning;
                }
                else
                {
                    e.Value = Resource.FRelease;
                    cellStyle = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                cellStyle = _styleOffline;
            }
            cell.Style = cellStyle;
        }

        /// <summary>
        /// Tests eEmTwoArmRevAsistLiftMovettToSrartPoint with the colours reversed from its
        /// neighbours: set shows Shield in normal style, and clear shows Unshielded in warning
        /// style.
        /// </summary>
        private void OnM2AuShield(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle cellStyle = _styleOffline;
            if (plc != null)
            {
                if (nFixIndexInDev >= plc.ListHotStatus.Count) return;
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev],
                    Common.Device.PlcM2AU.type.eEmTwoArmRevAsistLiftMovettToSrartPoint))
                {
                    e.Value = Resource.Shield;
                    cellStyle = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Unshielded;
                    cellStyle = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                cellStyle = _styleOffline;
            }
            cell.Style = cellStyle;
        }

        /// <summary>
        /// Tests EmArrpMetalCheckout1GyroscopeDetection. Set shows HaveFireAlarm in warning style,
        /// clear shows NoFireAlarm in normal style, and the same offline override applies.
        /// </summary>
        private void OnM2AuFireAlarm(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix,
            DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle cellStyle = _styleOffline;
            if (plc != null)
            {
                if (nFixIndexInDev >= plc.ListHotStatus.Count) return;
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev],
                    Common.Device.PlcM2AU.type.EmArrpMetalCheckout1GyroscopeDetection))
                {
                    e.Value = Resource.HaveFireAlarm;
                    cellStyle = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoFireAlarm;
                    cellStyle = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                cellStyle = _styleOffline;
            }
            cell.Style = cellStyle;
        }

        /// <summary>
        /// plc connect, cool fix index above zero
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="nCoolFixIndex">above zero</param>
        /// <returns></returns>
        private bool IsM2AuCoolFixOnLine(Common.Device.PlcM2AU plc, int nCoolFixIndex)
        {
            // Starts true and clears on the first failing check in this order: server connection,
            // PLC present, PLC online, cool-status count. Only a bool comes back, so the caller
            // cannot tell which check failed.
            bool isonline = true;
            if (Client == null || Client.Connected == false)
            {
                isonline = false;
            }
            if (isonline)
            {
                if (plc == null)
                {
                    isonline = false;
                }
                else if (plc.IsOnline() == false)
                {
                    isonline = false;
                }
                else if (plc.ListCoolStatus.Count < nCoolFixIndex)
                {
                    // Fails only when the list holds fewer entries than nCoolFixIndex. With 3
                    // entries, index 3 passes and index 4 fails.
                    isonline = false;
                }
            }
            return isonline;
        }

        /// <summary>
        /// Fills the floor-temperature grid, where each row is a floor. The floor-ID column shows
        /// the floor number; the next columns are fixtures and then cool fixtures. The two layouts
        /// are chosen by OneZwjSomeFix. In the first, each fixture spans DevCountEachFixture
        /// devices. In the second, several fixtures share one device. Any early return leaves the
        /// cell empty.
        /// </summary>
        private void dataGridViewFloorTemp_M2AuValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (_autoLine.Config.OneZwjSomeFix == false)
            {
                if (e.ColumnIndex == colFloorID.Index)
                {
                    // Floor numbers are 1-based: row 0 shows 1.
                    e.Value = e.RowIndex + 1;
                    return;
                }
                // Columns past the real fixtures plus the cool fixtures get no value. With 6 real
                // fixtures and 2 cool fixtures, column 9 returns. The fixture/cool split below
                // uses TotalFixCount instead.
                if (e.ColumnIndex > _autoLine.Config.RealTotalFixCount + _autoLine.Config.CoolFixCount)
                {
                    return;
                }
                // Without a connected client no channel can be looked up, so no temperature is
                // written.
                if (Client == null || Client.Connected == false)
                {
                    return;
                }
                int columnIndex = e.ColumnIndex;
                if (columnIndex <= _autoLine.Config.TotalFixCount)
                {
                    //fixture
                    List<FixtureConfig> configList = _autoLine.Config.GetChlConfig(columnIndex);
                    int nChlConfigIndex = 0;
                    // Each floor owns FloorChlCount consecutive entries in the fixture's
                    // channel-config list. Row 2 with FloorChlCount 4 starts at entry 8.
                    nChlConfigIndex = (int)e.RowIndex * _autoLine.Config.FloorChlCount;
                    // The row equal to FloorCountEachFix is one past the last floor. It reuses the
                    // previous floor's config and later reads DCap instead of CCap. With
                    // FloorCountEachFix 5, row 5 uses entry 4 × FloorChlCount.
                    if ((int)e.RowIndex == _autoLine.Config.FloorCountEachFix)
                    {
                        //across fixture
                        nChlConfigIndex = ((int)e.RowIndex - 1) * _autoLine.Config.FloorChlCount;
                    }
                    // Stops when the config list is too short for the computed entry, which would
                    // otherwise make the indexer throw.
                    if (nChlConfigIndex < 0 || nChlConfigIndex >= configList.Count) return;
                    // Device number is the number of earlier fixture columns times
                    // DevCountEachFixture, plus the config's DevID. Column 3 with 2 devices per
                    // fixture and DevID 1 gives device 5.
                    int nDevIndex = (columnIndex-1) * _autoLine.Config.DevCountEachFixture + configList[nChlConfigIndex].DevID;
                    Channel chl = Client.LookForChl(DeviceType, nDevIndex, configList[nChlConfigIndex].UnitID, configList[nChlConfigIndex].ChlID);
                    // A missing or offline channel, or one with no aux channels, leaves the cell
                    // empty, because ListAuxChl[0] is read next.
                    if (chl == null || chl.IsOnline == false) return;
                    if (chl.ListAuxChl.Count <= 0) return;
                    // The value is the low 16 bits of the first aux channel's DCap (extra row) or
                    // CCap (floor rows). It is cast to short so it becomes signed before
                    // conversion: 0xFFF6 gives -10, and 0x00FA gives 250.
                    if ((int)e.RowIndex == _autoLine.Config.FloorCountEachFix)
                    {
                        //across fixture
                        double nTemp = (double)(short)(chl.ListAuxChl[0].DCap & 0xffff);
                        string strTemp1 = _sysConfig.SysUnit.ToDisplayTempStr(nTemp.ToString(),false);
                        e.Value = string.Format("{0}", strTemp1);
                    }
                    else
                    {
                        //normal
                        double nTemp = (double)(short)(chl.ListAuxChl[0].CCap & 0xffff);
                        string strTemp = _sysConfig.SysUnit.ToDisplayTempStr(nTemp.ToString(), false);
                        e.Value = string.Format("{0}", strTemp);
                    }
                }
                else if (columnIndex > _autoLine.Config.TotalFixCount)
                {
                    //cool
                    double nTemp = _autoLine.GetFloorCoolTempPlcMiniCell((int)e.RowIndex);
                    // Cool columns take the row's floor temperature from
                    // _autoLine.GetFloorCoolTempPlcMiniCell and pass it through the same unit
                    // conversion.
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(nTemp.ToString(),false);
                }
            }
            else
            {
                // This layout has no upper column bound check before the connection test; columns
                // past the real fixtures go to the cool branch, which has its own guards.
                if (e.ColumnIndex == colFloorID.Index)
                {
                    e.Value = e.RowIndex + 1;
                    return;
                }
                if (Client == null || Client.Connected == false)
                {
                    return;
                }
                int columnIndex = e.ColumnIndex;
                if (columnIndex <= _autoLine.Config.RealTotalFixCount)
                {
                    //fixture
                    List<FixtureConfig> configList = _autoLine.Config.GetChlConfig(columnIndex - 1);
                    // Consecutive fixture columns share a device: device = (column − 1) /
                    // FixCountEachDev + 1. With 2 fixtures per device, columns 1–2 map to device 1
                    // and column 3 to device 2. The config list is fetched with column − 1 here,
                    // unlike the other layout.
                    ushort nDev = (ushort)(((columnIndex - 1) / _autoLine.Config.FixCountEachDev) + 1);
                    // One config entry per floor, indexed directly by row. The extra row past the
                    // last floor again falls back to the last floor's entry.
                    int nChlConfigIndex = (int)e.RowIndex;
                    if ((int)e.RowIndex == _autoLine.Config.FloorCountEachFix)
                    {
                        //across fixture
                        nChlConfigIndex = (int)e.RowIndex - 1;
                    }
                    if (nChlConfigIndex < 0 || nChlConfigIndex >= configList.Count) return;
                    Channel chl = _autoLine.Client.LookForChl(DeviceType, (int)nDev,
                        configList[nChlConfigIndex].UnitID, configList[nChlConfigIndex].ChlID);
                    if (chl == null || chl.IsOnline == false) return;
                    if (chl.ListAuxChl.Count <= 0) return;
                    double nTemp = 0;
                    // Plus devices read through GetTempPressValue with AUX_TEMP1, passing 2 for
                    // the extra row and 1 for floor rows. Other devices decode the raw aux fields
                    // below.
                    if ((int)e.RowIndex == _autoLine.Config.FloorCountEachFix)
                    {
                        //across fixture
                        if (DevType.IsPlus(DeviceType))
                        {
                            nTemp = GetTempPressValue(DeviceType, chl, 1, Common.ChlType.type.AUX_TEMP1, 2);
                        }
                        else
                        {
                            nTemp = (double)(short)(chl.ListAuxChl[0].DCap & 0xffff);
                            // In tkdz255 and tkdz255_powerfix, the extra row uses the high 16 bits
                            // of CCap instead of the low 16 bits of DCap. For example, CCap
                            // 0x00FA0000 shifts down to 0x00FA, which is 250.
                            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.tkdz255 || 
                                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.tkdz255_powerfix)
                                {
                                nTemp = (double)(short)((chl.ListAuxChl[0].CCap>>16) & 0xffff);
                            }
                        }
                    }
                    else
                    {
                        //normal
                        if (DevType.IsPlus(DeviceType))
                        {
                            nTemp = GetTempPressValue(DeviceType, chl, 1, Common.ChlType.type.AUX_TEMP1, 1);
                        }
                        else
                        {
                            nTemp = (double)(short)(chl.ListAuxChl[0].CCap & 0xffff);
                            // Only tkdz255, not its powerfix variant, replaces the floor-row
                            // reading with the aux channel's Temp field.
                            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.tkdz255)
                            {
                                nTemp = (double)chl.ListAuxChl[0].Temp;
                            }
                        }
                    }
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(nTemp.ToString(),false);
                }
                else if (columnIndex > _autoLine.Config.RealTotalFixCount)
                {
                    // Cool columns are skipped entirely when no cool fixtures are configured.
                    if (_autoLine.Config.CoolFixCount <= 0) return;
                    //cool
                    Common.Device.PlcM2AU plc = null;
                    Common.Device dev;
                    //count dev one by one to find online dev
                    for (int i = 0; i < _autoLine.Config.TotalDevCount; ++i)
                    {
                        // Device IDs are 1-based and probed in order. The first online device
                        // supplies the M2AU PLC status for every cool column, so no later device's
                        // cool data is shown here.
                        dev = _autoLine.Client.LookForDev(DeviceType, (byte)(i + 1));
                        if (dev != null && dev.IsOnline)
                        {
                            plc = dev.PlcM2AUStatus;//find first online dev
                            break;
                        }
                    }
                    if (plc == null) return;
                    //find cool fix by index
                    int nCoolIndex = columnIndex - _autoLine.Config.RealTotalFixCount - 1;
                    // nCoolIndex is 0-based: with 6 real fixtures, column 7 gives 0. Both the
                    // cool-fixture index and the row (floor) must fall inside the PLC lists, or
                    // the cell stays empty.
                    if (plc == null || plc.ListCoolStatus.Count <= nCoolIndex) return;
                    if (e.RowIndex >= plc.ListCoolStatus[nCoolIndex].ListTemp.Count) return;
                    float nTemp = plc.ListCoolStatus[nCoolIndex].ListTemp[(int)e.RowIndex];
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(nTemp.ToString(), false);
                }
            }
            
        }

        /// <summary>
        /// Fills the fixture-status grid for the layout with OneZwjSomeFix off and returns at once
        /// otherwise. Rows below TotalDevCount are fixture rows, the next CoolFixCount rows are
        /// cool-fixture rows, and later rows get nothing. The column's ColType selects the handler.
        /// </summary>
        private void dataGridViewFixtureView_MiniCellValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            if (_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            // With 4 devices and 2 cool fixtures, rows 0–3 are fixtures, rows 4–5 are cool
            // fixtures, and row 6 returns.
            if (e.RowIndex >= _autoLine.Config.TotalDevCount + _autoLine.Config.CoolFixCount)
            {
                return;
            }
            if (e.RowIndex < _autoLine.Config.TotalDevCount)
            {//zwj  or ir line
                int nFixIndex = RowIndexToFixIndex(e.RowIndex);
                FixtureStatus fix = ListFixStatus[nFixIndex];
                //规划fixture 在dev里面的索引
                int nFixIndexInDev = e.RowIndex % _autoLine.Config.DevCountEachFixture;
                Common.Device.PlcMiniCell plc = null;
                Common.Device dev = null;
                // The PLC comes from the first device in the fixture's ListDevID. It stays null
                // when the client is disconnected or the device is missing, and the handlers then
                // keep the offline style.
                if (Client != null && Client.Connected)
                {
                    dev = Client.LookForDev(DeviceType, (byte)fix.ListDevID[0]);
                }
                if (dev != null)
                {
                    plc = dev.PlcMiniCellStatus;
                }
                switch (col.ColType)
                {
                    // These M2AU column types only break, so in this grid they get neither a value
                    // nor a style.
                    case Common.PlcStatus.type.em_NvaFanState1:
                    case Common.PlcStatus.type.em_NvaFanState2:
                    case Common.PlcStatus.type.EmArrpMetalCheckout1ClampAQ:
                    case Common.PlcStatus.type.eEmTwoArmRevAsistLiftMovettToSrartPoint:
                    case Common.PlcStatus.type.EmArrpMetalCheckout1GyroscopeDetection:
                    case Common.PlcStatus.type.EmArrpMetalCheckout1Clamp2:
                        break;
                    case Common.PlcStatus.type.cFix_index:
                        // Fixture numbers in this column are 1-based row numbers.
                        e.Value = e.RowIndex + 1;
                        break;
                    case Common.PlcStatus.type.cCoolPress:
                        OnCoolMiniCellFixID(cell, fix, e);
                        break;
                    case Common.PlcStatus.type.cValidStatus:
                        OnMiniCellFixOnlineCellValueNeed(cell, e);
                        break;
                    case Common.PlcStatus.type.cLineMode:
                        OnLineMode(cell, fix, e);
                        break;
                    case Common.PlcStatus.type.cState:
                        OnLineStatus(cell, fix, e);
                        break;
                    case Common.PlcStatus.type.cPrtTestFixedStatus:
                        this.OnMiniCellFixPretestStatus(plc, cell, e);
                        break;
                    case Common.PlcStatus.type.cFormOrCap:
                        OnMiniCellFixIcOrAg(plc, cell, e);
                        break;
                    case Common.PlcStatus.type.cClamp:
                        OnMiniCellFixOpenOrClose(plc, cell, e);
                        break;
                    case Common.PlcStatus.type.cMaterial:
                        OnMiniCellFixHaveMaterial(plc, cell, e);
                        break;
                    case Common.PlcStatus.type.cReq:
                        OnMiniCellFixReq(plc, cell, e);
                        break;
                    case Common.PlcStatus.type.cFixedStatus:
                        OnMiniCellFixFormStatus(plc, cell, e, nFixIndexInDev);
                        break;
                    case Common.PlcStatus.type.cMove1:
                        OnMiniCellFixMove1(plc, cell, e);
                        break;
                    case Common.PlcStatus.type.cMove2:
                        OnMiniCellFixMove2_1(plc, cell, e, nFixIndexInDev);
                        break;
                    case Common.PlcStatus.type.cAC:
                        OnMiniCellFixAuto(plc, cell, e);
                        break;
                    case Common.PlcStatus.type.cShield:
                        OnMiniCellFixShield(plc, cell, e);
                        break;
                    case Common.PlcStatus.type.cPressTemp:
                        OnMiniCellFixTemp(plc, cell, e);
                        break;
                    case Common.PlcStatus.type.cPress1:
                        OnMiniCellFixPress1(plc, cell, e, nFixIndexInDev);
                        break;
                    case Common.PlcStatus.type.cPressFinish1:
                        OnMiniCellFixFinish1(plc, cell, e, nFixIndexInDev);
                        break;
                    case Common.PlcStatus.type.cCoolComeFrom:
                        // Fixture rows pass 0 as the cool index, while cool rows pass their
                        // 1-based cool index to the same handler.
                        OnMiniCellFixCoolComeFrom(plc, cell, e, 0);
                        break;
                    case Common.PlcStatus.type.cTestPress:
                        OnMiniCellFixPressure(plc, cell, e, 0);
                        break;
                    case Common.PlcStatus.type.cSetP:
                        // cTestPress reads pressure slot 0, and cSetP reads slot 1 + position in
                        // device: position 1 reads slot 2.
                        OnMiniCellFixPressure(plc, cell, e, 1 + nFixIndexInDev);
                        break;
                }
            }
            else
            {//cool line
                Common.Device dev = null;
                Common.Device.PlcMiniCell plc = null;
                //count dev one by one to find online dev
                int nDevID = 0;
                // All cool rows share one PLC: that of the first online device, probed from ID 1
                // upward.
                for (int i = 0; i < _autoLine.Config.TotalDevCount; ++i)
                {
                    dev = _autoLine.Client.LookForDev(DeviceType, (byte)(i + 1));
                    // nDevID follows the device being probed. If none is online it ends as
                    // TotalDevCount (0 when there are no devices) and plc stays null, and both are
                    // still passed to the handlers.
                    nDevID = i + 1;
                    if (dev != null && dev.IsOnline)
                    {
                        plc = dev.PlcMiniCellStatus;//find first online dev
                        nDevID = dev.DevID;
                        break;
                    }
                }
                //find cool fix by index
                int nCoolIndex = e.RowIndex - _autoLine.Config.TotalDevCount + 1;
                // nCoolIndex is 1-based: with 4 devices, row 4 gives 1 and row 5 gives 2. It
                // builds the label (ColdPress + index) and selects the cool fixture in the
                // handlers.
                switch (col.ColType)
                {
                    case Common.PlcStatus.type.cFix_index:
                        e.Value = "";
                        break;
                    case Common.PlcStatus.type.cCoolPress:
                        e.Value = Resource.ColdPress + nCoolIndex;
                        break;
                    case Common.PlcStatus.type.cValidStatus:
                        OnCoolMiniCellConnectStatus(plc, cell, e, nDevID);
                        break;
                    // Column types that the fixture rows show per fixture are all routed to
                    // OnInvalidStatus for cool rows.
                    case Common.PlcStatus.type.cLineMode:
                    case Common.PlcStatus.type.cState:
                    case Common.PlcStatus.type.cPrtTestFixedStatus:
                    case Common.PlcStatus.type.cFormOrCap:
                    case Common.PlcStatus.type.cReq:
                    case Common.PlcStatus.type.cFixedStatus:
                    case Common.PlcStatus.type.cPressFinish1:
                        OnInvalidStatus(plc, cell, e);
                        break;
                    case Common.PlcStatus.type.cClamp:
                        OnCoolFixMiniCellOpenOrClose(plc, cell, e, nCoolIndex);
                        break;
                    case Common.PlcStatus.type.cMaterial:
                        OnCoolFixMiniCellHaveMaterial(plc, cell, e, nCoolIndex);
                        break;
                    case Common.PlcStatus.type.cMove1:
                        OnCoolFixMiniCellMove1(plc, cell, e, nCoolIndex);
                        break;
                    case Common.PlcStatus.type.cMove2:
                        OnCoolFixMiniCellMove2_1(plc, cell, e, nCoolIndex, nDevID);
                        break;
                    case Common.PlcStatus.type.cAC:
                        OnCoolFixMiniCellAuto(plc, cell, e, nCoolIndex);
                        break;
                    case Common.PlcStatus.type.cShield:
                        OnCoolFixMiniCellShield(plc, cell, e, nCoolIndex);
                        break;
                    case Common.PlcStatus.type.cPressTemp:
                        OnCoolFixMiniCellTemp(plc, cell, e, nCoolIndex);
                        break;
                    case Common.PlcStatus.type.cPress1:
                        OnCoolFixMiniCellPress(plc, cell, e, nCoolIndex, nDevID);
                        break;
                    case Common.PlcStatus.type.cSetP:
                        OnCoolFixMiniCellSetPress(plc, cell, e, nCoolIndex, nDevID);
                        break;
                    case Common.PlcStatus.type.cCoolComeFrom:
                        OnMiniCellFixCoolComeFrom(plc, cell, e, nCoolIndex);
                        break;
                    case Common.PlcStatus.type.cTestPress:
                        OnCoolFixMiniCellTestPress(plc, cell, e, nCoolIndex);
                        break;
                }
            }
        }

        /// <summary>
        /// Shows the fixture ID as text. In tk255 start mode it shows two 1-based numbers joined by
        /// "-", taken from the fixture's position within its PLC. With FixCountEachPlc 8, FixtureID
        /// 6 gives position 5 and "3-2"; FixtureID 9 gives position 0 and "1-1". A FixCountEachPlc
        /// of 0 makes the modulo throw. No style is set.
        /// </summary>
        private void OnCoolMiniCellFixID(DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            string strName = fix.FixtureID.ToString();
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.tk255)
            {
                strName = ((fix.FixtureID - 1) % _autoLine.Config.FixCountEachPlc / 2 + 1).ToString()
                    + "-" + ((fix.FixtureID - 1) % _autoLine.Config.FixCountEachPlc % 2 + 1).ToString();
            }

            e.Value = strName;
        }

        private void OnMiniCellFixOnlineCellValueNeed(DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle cellStyle;
            string cellOfflineReason = string.Empty;
            bool isOnline = true;
            // Checks run from the outermost outward: server connection, then whether the row is a
            // configured device row. Each failure stores its reason for the tooltip.
            if (Client == null || Client.Connected == false)
            {
                isOnline = false;
                cellStyle = _styleWarning;
                e.Value = Resource.disconnect;
                cellOfflineReason = Resource.DisconServer;
            }
            else if (e.RowIndex >= _autoLine.Config.TotalDevCount)
            {
                // Rows at or past TotalDevCount are cool rows. They report FixNotConfig, although
                // the caller routes cool rows to OnCoolMiniCellConnectStatus instead.
                isOnline = false;
                cellStyle = _styleWarning;
                e.Value = Resource.disconnect;
                cellOfflineReason = Resource.FixNotConfig;
            }
            //now check dev
            if (isOnline)
            {
                int nDev = 0;
                nDev = e.RowIndex + 1 ;
                // Row 0 maps to device 1. The device must be online, report PLC type
                // em_M2au_minicell, and have an online MiniCell PLC status. The first failing
                // check appends its reason; PLCTypeError receives the type as both a number and a
                // name.
                Common.Device dev = Client.LookForDev(DeviceType, (ushort)nDev);
                if (dev == null || dev.IsOnline == false)
                {
                    isOnline = false;
                    cellOfflineReason += string.Format(Resource.zwjOffline);
                }
                else if (dev.PlcTypee != Common.Device.PlcType.em_M2au_minicell)
                {
                    isOnline = false;
                    cellOfflineReason += string.Format(Resource2.PLCTypeError,(int)dev.PlcTypee,dev.PlcTypee);
                }
                else if (dev.PlcMiniCellStatus.IsOnline() == false)
                {
                    isOnline = false;
                    cellOfflineReason += string.Format("{0}", dev.PlcMiniCellStatus.ConnectStatusStr);
                }
            }
            // The final value and style depend only on isOnline and overwrite those set in the
            // early branches. The tooltip is empty when online.
            if (isOnline)
            {
                cellStyle = _styleNormal;
                e.Value = Resource.connect;
            }
            else
            {
                cellStyle = _styleWarning;
                e.Value = Resource.disconnect;
            }
            cell.Style = cellStyle;
            cell.ToolTipText = cellOfflineReason;
        }

        /// <summary>
        /// 升级翻译
        /// </summary>
        /// <param name="fix"></param>
        private string GetUpgradeTip(FixtureStatus fix)
        {
            // Returns "(WaitForUp)" while a ZwjUpdateAll window is in WaitForUpgrade or an
            // XwjUpdateAll window is in ListenUpgradeReadly. It returns "(upgrade)" for any other
            // state of those two window types, and an empty string when there is no window or it
            // is another type.
            string strValue = string.Empty;
            if (fix.UpgradeWnd != null)
            {
                if (fix.UpgradeWnd is Upgrade.ZwjUpdateAll)
                {
                    if (((Upgrade.ZwjUpdateAll)fix.UpgradeWnd).Upgrade.Typee == Upgrade.ZwjUpgrade.Type.WaitForUpgrade)
                    {
                        strValue += "(" + Resource.WaitForUp + ")";
                    }
                    else
                    {
                        strValue += "(" + Resource.upgrade + ")";
                    }
                }
                else if (fix.UpgradeWnd is Upgrade.XwjUpdateAll)
                {
                    if (((Upgrade.XwjUpdateAll)fix.UpgradeWnd).Upgrade.Typee == Upgrade.XwjUpdate.Type.ListenUpgradeReadly)
                    {
                        strValue += "(" + Resource.WaitForUp + ")";
                    }
                    else
                    {
                        strValue += "(" + Resource.upgrade + ")";
                    }
                }
            }
            return strValue;
        }

        private void OnMiniCellFixIcOrAg(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            // Shows whether the fixture is doing capping or formation. The style starts as normal,
            // unlike the sibling handlers, so a row with no PLC stays normal unless its fixture is
            // offline.
            DataGridViewCellStyle cellStyle = _styleNormal;
            int nFixIndex = RowIndexToFixIndex(e.RowIndex);
            FixtureStatus fix = ListFixStatus[nFixIndex];
            // With custom barcodes, the listed fake or failed progress states show Nix. Otherwise
            // the PLC's eEPac_Modified bit at the fixture's PLC position selects cap (set) or
            // formation (clear); with no PLC the value is left unset.
            if (_autoLine.Config.IsBarcodeCustom)
            {
                if (fix.Progres == FixtureStatus.Progress.BarcodeScanFailed || 
                    fix.Progres == FixtureStatus.Progress.RequestInFake ||
                    fix.Progres == FixtureStatus.Progress.RequestOutFake ||
                    fix.Progres == FixtureStatus.Progress.ScanFakeFailed ||
                    fix.Progres == FixtureStatus.Progress.TransToByCoolFake ||
                    fix.Progres == FixtureStatus.Progress.TransToCoolFake ||
                    fix.Progres == FixtureStatus.Progress.TransToFixFake ||
                    fix.Progres == FixtureStatus.Progress.TransToFixerRevive)
                {
                    e.Value = Resource.Nix;
                }
                else if (plc != null)
                {
                    if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.eEPac_Modified, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                    {
                        e.Value = Resource.cap;
                    }
                    else
                    {
                        e.Value = Resource.formation;
                    }
                }
            }
            else 
            {
                // Same eight progress states as the custom-barcode branch, listed in a different
                // order.
                if (fix.Progres == FixtureStatus.Progress.BarcodeScanFailed || 
                    fix.Progres == FixtureStatus.Progress.RequestInFake ||
                    fix.Progres == FixtureStatus.Progress.ScanFakeFailed ||
                    fix.Progres == FixtureStatus.Progress.TransToByCoolFake ||
                    fix.Progres == FixtureStatus.Progress.TransToCoolFake ||
                    fix.Progres == FixtureStatus.Progress.TransToFixFake ||
                    fix.Progres == FixtureStatus.Progress.RequestOutFake ||
                    fix.Progres == FixtureStatus.Progress.TransToFixerRevive)
                {
                    e.Value = Resource.Nix;
                }
                else
                {
                    // FormOrCap is read under the fixture's m_locker, the same lock
                    // OnMiniCellFixFormStatus takes.
                    lock (fix.m_locker)
                    {
                        // tkzwj4 uses the PLC bit, like the custom-barcode path. Other modes use
                        // the program's FormOrCap: EmTest shows cap, Formation shows formation,
                        // and any other value shows Nix.
                        if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.tkzwj4)
                        {
                            if (plc != null)
                            {
                                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.eEPac_Modified, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                                {
                                    e.Value = Resource.cap;
                                }
                                else
                                {
                                    e.Value = Resource.formation;
                                }
                            }
                        }
                        else
                        {
                            if (fix.FormOrCap == (int)FixMode.EmTest)
                            {
                                e.Value = Resource.cap;
                            }
                            else if (fix.FormOrCap == (int)FixMode.Formation)
                            {
                                e.Value = Resource.formation;
                            }
                            else
                            {
                                e.Value = Resource.Nix;
                            }
                        }
                    }
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                cellStyle = _styleOffline;
            }
            cell.Style = cellStyle;
        }

        /// <summary>
        /// Tests eUMC_Clamp at the fixture's PLC position. Set shows Clamp in normal style and
        /// clear shows FRelease in warning style, the reverse of the colours in OnM2AuOpenOrClose.
        /// </summary>
        private void OnMiniCellFixOpenOrClose(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle cellStyle = _styleOffline;
            if (plc != null)
            {
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.eUMC_Clamp, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Resource.Clamp;
                    cellStyle = _styleNormal;
                }
                else
                {
                    e.Value = Resource.FRelease;
                    cellStyle = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                cellStyle = _styleOffline;
            }
            cell.Style = cellStyle;
        }

        /// <summary>
        /// Tests Projecttt at the fixture's PLC position. Set shows Materials in normal style;
        /// clear shows NoMaterial in warning style.
        /// </summary>
        private void OnMiniCellFixHaveMaterial(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle cellStyle = _styleOffline;
            if (plc != null)
            {
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.Projecttt, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Resource.Materials;
                    cellStyle = _styleNormal;
                }
                else
                {
                    e.Value = Resource.NoMaterial;
                    cellStyle = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                cellStyle = _styleOffline;
            }
            cell.Style = cellStyle;
        }

        /// <summary>
        /// Tests csecCtrlShortProject. Set shows HaveRequest in warning style; clear shows
        /// NoRequest in normal style.
        /// </summary>
        private void OnMiniCellFixReq(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle cellStyle = _styleOffline;
            if (plc != null)
            {
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.csecCtrlShortProject, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Resource.HaveRequest;
                    cellStyle = _styleWarning;
                    int nIndex = MiniCellRowIndexToFixIndexInPlc(e.RowIndex);
                }
                else
                {
                    e.Value = Resource.NoRequest;
                    cellStyle = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                cellStyle = _styleOffline;
            }
            cell.Style = cellStyle;
        }

        /// <summary>
        /// index is the fixture's position in its device. GetFormStatus(index) chooses which PLC
        /// status to test, and the test is made at the fixture's PLC position. Set means a process
        /// is still running and shows a warning; clear shows finish in normal style; a null PLC
        /// leaves the value unset.
        /// </summary>
        private void OnMiniCellFixFormStatus(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
        {
            DataGridViewCellStyle cellStyle = _styleOffline;
            int nFixIndex = RowIndexToFixIndex(e.RowIndex);
            FixtureStatus fix = ListFixStatus[nFixIndex];
            if (_autoLine.Config.IsBarcodeCustom)
            {
                if (plc != null)
                {//according to SetP or fixed
                    if (plc.GetPlcStatus(plc.GetFormStatus(index), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                    {//according to fixedStatus and maybe formating or capping
                        // With custom barcodes, the PLC's eEPac_Modified bit decides whether the
                        // running process is labelled capping or formation.
                        if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.eEPac_Modified, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                        {
                            e.Value = Resource.BeingCap;
                        }
                        else
                        {
                            e.Value = Resource.BeingFormation;
                        }
                        cellStyle = _styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.finish;
                        cellStyle = _styleNormal;
                    }
                }
            }
            else
            {
                if (plc != null)
                {//according to SetP or fixed
                    // Otherwise the label comes from FormOrCap under the fixture lock. The warning
                    // style applies even when the label is Nix.
                    if (plc.GetPlcStatus(plc.GetFormStatus(index), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                    {//according to fixedStatus and maybe formating or capping
                        lock (fix.m_locker)
                        {
                            if (fix.FormOrCap == (int)FixMode.EmTest)//program said formating failed, but plc still fixing, so base on pc first
                            {
                                e.Value = Resource.BeingCap;
                            }
                            else if (fix.FormOrCap == (int)FixMode.Formation)
                            {
                                e.Value = Resource.BeingFormation;
                            }
                            else
                            {
                                e.Value = Resource.Nix;
                            }
                        }
                        cellStyle = _styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.finish;
                        cellStyle = _styleNormal;
                    }
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                cellStyle = _styleOffline;
            }
            cell.Style = cellStyle;
        }

        /// <summary>
        /// Tests the Project bit at the fixture's PLC position. Set shows HaveTransplan in warning
        /// style; clear shows NoTransplan in normal style.
        /// </summary>
        private void OnMiniCellFixMove1(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle cellStyle = _styleOffline;
            if (plc != null)
            {
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.Project, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Resource.HaveTransplan;
                    cellStyle = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoTransplan;
                    cellStyle = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                cellStyle = _styleOffline;
            }
            cell.Style = cellStyle;
        }

        /// <summary>
        /// In tk255 mode the test uses the eEpress bit. Other modes use the status type returned by
        /// GetMove2 for the fixture's position in its device (index). Both are tested at the
        /// fixture's PLC position.
        /// </summary>
        private void OnMiniCellFixMove2_1(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
        {
            DataGridViewCellStyle cellStyle = _styleOffline;
            bool isAC = false;
            if (plc != null)
            {
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.tk255)
                {
                    isAC = plc.GetPlcStatus(Common.Device.PlcMiniCell.type.eEpress, MiniCellRowIndexToFixIndexInPlc(e.RowIndex));
                }
                else
                {
                    isAC = plc.GetPlcStatus(plc.GetMove2(index), MiniCellRowIndexToFixIndexInPlc(e.RowIndex));
                }
                if (isAC)
                {
                    e.Value = Resource.HaveTransplan;
                    cellStyle = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoTransplan;
                    cellStyle = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                cellStyle = _styleOffline;
            }
            cell.Style = cellStyle;
        }

        /// <summary>
        /// Tests eEpac at the fixture's PLC position. Set shows Automatic in normal style; clear
        /// shows Manual in warning style; an offline fixture still switches to the offline style.
        /// </summary>
        private void OnMiniCellFixAuto(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle cellStyle = _styleOffline;
            if (plc != null)
            {
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.eEpac, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Resource.Automatic;
                    cellStyle = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Manual;
                    cellStyle = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                cellStyle = _styleOffline;
            }
            cell.Style = cellStyle;
        }
    }
}
