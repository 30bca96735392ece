/*
 * Supplies cell texts and styles on demand for a fixture grid, read from status bits of M2AU PLC
 * devices. The main handler picks a row layout from the OneZwjSomeFix setting. In one layout,
 * fixture rows come first and cold-press rows follow; in the other, each row stands for one
 * device. For each row it finds the device through the client and works out which slot of that
 * device's ListHotStatus the row refers to. It then passes the PLC status, cell, event args and
 * slot index to a handler for the requested column. Each OnM2Au* handler tests one status bit for
 * that slot, writes a text into e.Value and picks a normal, warning or offline style, and the
 * offline style wins whenever the auto line reports the row's fixture as offline.
 */
using System;
using System.Windows.Forms;

using AutoLine;
using Common;
using static Common.AutoLinePlusConfig;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form,ILogInfo
    {
        //首先填充列
        /// <summary>
        /// 转移过来了就不用管行了
        /// </summary>
        private void dataGridViewFixtureView_M2AuValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // With OneZwjSomeFix set, rows 0 to TotalFixCount-1 are fixture rows and the next
            // CoolFixCount rows are cold-press rows. Otherwise only the first TotalDevCount rows
            // are filled, one row per device.
            if (_autoLine.Config.OneZwjSomeFix)
            {
                // Rows past the last cold-press row get no value at all. For example, with
                // TotalFixCount 24 and CoolFixCount 4, rows 0 to 27 are filled and row 28 returns
                // here.
                if (e.RowIndex >= (_autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount))//超过总共的行数量了
                {
                    return;
                }
                // nRow is compared against TotalFixCount to choose the cold-press part or the
                // fixture part of this layout.
                int nRow = e.RowIndex;
                //前面的行是fixs,中间是hots，最后的是冷压机狮子
                if (nRow >= _autoLine.Config.TotalFixCount)
                {
                    // zwj and plc are shared by every cold-press column handled below; plc stays
                    // null when no device is online.
                    Common.Device zwj = null;
                    Common.Device.PlcM2AU plc = null;
                    // The loop visits device IDs 1 to TotalDevCount and overwrites plc for each
                    // online device it finds. All cold-press rows therefore read the PLC of the
                    // last online device in that range. Unlike the fixture rows, this lookup goes
                    // through _autoLine.Client and does not check the connection first.
                    for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
                    {
                        zwj = _autoLine.Client.LookForDev(DeviceType, (byte)(i + 1));
                        if (zwj != null && zwj.IsOnline)
                        {
                            plc = zwj.PlcM2AUStatus;
                        }
                    }
                    // The cold-press slot is the row's offset past the fixture rows. For example,
                    // with TotalFixCount 24, row 26 gives slot 2.
                    int nFixIndexInDev = e.RowIndex - _autoLine.Config.TotalFixCount;
                    switch (col.ColType)
                    {
                        // The columns in this group get no value in cold-press rows; the grid
                        // leaves them empty.
                        case PlcStatus.type.COL_CoolMiniCellFixIDTopM2AU:
                        case PlcStatus.type.COL_CoolMiniCellTempIDTopM2AU:
                        case PlcStatus.type.COL_InformationCoolMiniCellM2AU:
                        case PlcStatus.type.COL_CoolMiniCellVacuumM2AU:
                        case PlcStatus.type.COL_Op3StopM2AU:
                        case PlcStatus.type.COL_WarningModeM2AU:
                        case PlcStatus.type.COL_OpenOrCloseClickM2AU:
                        case PlcStatus.type.COL_CoolMiniCellVacuumPressConvertionM2AU:
                        case PlcStatus.type.COL_CoolMiniCellOpenBarrelDisableM2AU:
                            //其中显示的id和放在HOT的editvalue里面一起
                            break;
                        // The device ID column is set to an empty string in cold-press rows, so it
                        // shows blank instead of a number.
                        case PlcStatus.type.COL_MiniCellTemp_DevID:
                            e.Value = "";
                            break;
                        case PlcStatus.type.COL_CoolMiniCellFixID:
                            // The label is the ColdPress resource text followed by the 1-based
                            // slot. For example, slot 2 shows the ColdPress text followed by 3.
                            e.Value = string.Format("{0}{1}", Common.Resource.Resource.ColdPress, nFixIndexInDev + 1);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellConnectStatusM2AU:
                            // The OnM2AuCool* handlers receive the shared plc and the cold-press
                            // slot index, but no FixtureStatus.
                            OnM2AuCoolConnectStatus(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellLineModeM2AU:
                            OnM2AuCoolLineMode(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellLineStatusM2AU:
                            OnM2AuCoolLineStatus(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellFormStatusM2AU:
                            OnM2AuCoolFormStatus(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellReqM2AU:
                            OnM2AuCoolReq(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellFinishM2AU:
                            OnM2AuCoolFinish(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellReqStopM2AU:
                            OnM2AuCoolReqStop(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMinicellAllowMoveM2AU:
                            OnM2AuCoolAllowMove(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellSmokeM2AU:
                            OnM2AuCoolSmoke(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellHaveMaterialM2AU:
                            OnM2AuCoolHaveMaterial(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellTempAlarmM2AU:
                            OnM2AuCoolTempAlarm(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellPressAlarmM2AU:
                            OnM2AuCoolPressAlarm(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellAllNGM2AU:
                            OnM2AuCoolAllNG(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellPressM2AU:
                            OnM2AuCoolPress(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellAutoM2AU:
                            OnM2AuCoolAuto(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellCaliM2AU:
                            OnM2AuCoolCali(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellLocationM2AU:
                            OnM2AuCoolLocation(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellBarcodeBindM2AU:
                            OnM2AuCoolBarcodeBind(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellSetPressM2AU:
                            OnM2AuCoolSetPress(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellTestPressM2AU:
                            OnM2AuCoolTestPress(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellShowTryCodeM2AU:
                            OnM2AuCoolShowTrayCode(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellShowFixBarcodeM2AU:
                            OnM2AuCoolShowBarcode(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_OP104_CoolMiniCellFireM2AU:
                            OnM2AuCoolFireAlarm(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellLocationAddressM2AU:
                            OnM2AuCoolLocationAddress(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_OP234_CoolMiniCellManulFireM2AU:
                            OnM2AuCoolManualFire(plc, cell, nFixIndexInDev, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellAgOrIcM2AU:
                            OnM2AuCoolAgOrIC(plc, cell, nFixIndexInDev, e);
                            break;
                        //增加内部状态
                        case PlcStatus.type.COL_CoolFixInsideStatusM2AU:
                            {
                                // The internal-status column of a cold-press row is filled by the
                                // cold fan-state handler.
                                OnM2AuCoolFanState(plc, cell, nFixIndexInDev, e);
                            }
                            break;
                        // The door and gas columns share one handler in cold-press rows. The same
                        // cell and slot are passed for both.
                        case PlcStatus.type.COL_CoolMiniCellOpenOrCloseDoorM2AU:
                        case PlcStatus.type.COL_CoolMiniCellOpenOrCloseGasM2AU:
                            {
                                OnM2AuCoolOpenOrClose(plc, cell, nFixIndexInDev, e);
                            }
                            break;
                    }
                }
                else//开始填hot的值了
                {
                    // The device ID comes from integer division of the row by FixCountEachDev, so
                    // consecutive rows are grouped per device. For example, with 8 fixtures per
                    // device, row 10 gives 10 / 8 + 1 = device 2.
                    ushort nDeviceId = (ushort)(nRow / _autoLine.Config.FixCountEachDev + 1);
                    // Rows beyond the fixtures currently in ListFixStatus show a placeholder. The
                    // device ID column still shows its computed ID, every other column shows "--",
                    // and no PLC lookup is made.
                    if (nRow >= ListFixStatus.Count)//超出当前有的行数量
                    {
                        if (col.ColType == PlcStatus.type.COL_MiniCellTemp_DevID)
                        {
                            e.Value = nDeviceId;
                        }
                        else
                        {
                            e.Value = "--";
                        }
                        return;
                    }
                    // From here on, nRow is below ListFixStatus.Count, so the index is in range.
                    FixtureStatus fix = ListFixStatus[nRow];
                    Common.Device zwj = null;
                    Common.Device.PlcM2AU plc = null;
                    // The device is looked up only while Client exists and is connected. Otherwise
                    // zwj and plc stay null, and the handlers below leave the cell in the offline
                    // style with no value.
                    if (Client != null && Client.Connected)
                    {
                        zwj = Client.LookForDev(DeviceType, nDeviceId);
                    }
                    if (zwj != null)
                    {
                        plc = zwj.PlcM2AUStatus;
                    }
                    // The slot is taken from the fixture's 1-based FixtureID, not from the row
                    // index. For example, FixtureID 10 with 8 fixtures per device gives (10 - 1) %
                    // 8 = 1, the second entry of that device's ListHotStatus.
                    int nFixIndexInDev = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;//位置相同的M2AU会填同一行，所以只需要位置到其
                    switch (col.ColType)
                    {
                        // The columns in this group get no value in fixture rows either.
                        case PlcStatus.type.COL_CoolMiniCellFixIDTopM2AU:
                        case PlcStatus.type.COL_CoolMiniCellTempIDTopM2AU:
                        case PlcStatus.type.COL_InformationCoolMiniCellM2AU:
                        case PlcStatus.type.COL_CoolMiniCellVacuumM2AU:
                        case PlcStatus.type.COL_Op3StopM2AU:
                        case PlcStatus.type.COL_WarningModeM2AU:
                        case PlcStatus.type.COL_OpenOrCloseClickM2AU:
                        case PlcStatus.type.COL_CoolMiniCellVacuumPressConvertionM2AU:
                        case PlcStatus.type.COL_CoolMiniCellOpenBarrelDisableM2AU:
                            //其中显示的id和放在HOT的editvalue里面一起
                            break;
                        case PlcStatus.type.COL_MiniCellTemp_DevID:
                            // In fixture rows, the device ID column shows the number computed from
                            // the row.
                            e.Value = nDeviceId;
                            break;
                        case PlcStatus.type.COL_CoolMiniCellFixID:
                            // The fixture ID column shows the 1-based row number, not
                            // fix.FixtureID.
                            e.Value = nRow + 1;
                            break;
                        case PlcStatus.type.COL_CoolMiniCellConnectStatusM2AU:
                            // The connection, line mode and line status columns are filled from
                            // the cell, and for line mode and status the FixtureStatus, without
                            // any PLC data.
                            OnConnectStatus(cell, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellLineModeM2AU:
                            OnLineMode(cell, fix, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellLineStatusM2AU:
                            OnLineStatus(cell, fix, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellFormStatusM2AU:
                            // From here, the handlers read the status bit at nFixIndexInDev in
                            // plc.ListHotStatus and apply the shared style rules.
                            OnM2AuFormStatus(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellReqM2AU:
                            OnM2AuReq(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellFinishM2AU:
                            OnM2AuFinish(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellReqStopM2AU:
                            OnM2AuReqStop(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMinicellAllowMoveM2AU:
                            OnM2AuAllowMove(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellSmokeM2AU:
                            OnM2AuSmoke(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellHaveMaterialM2AU:
                            OnM2AuHaveMaterial(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellTempAlarmM2AU:
                            OnM2AuTempAlarm(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellPressAlarmM2AU:
                            OnM2AuPressAlarm(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellAllNGM2AU:
                            OnM2AuAllNG(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellPressM2AU:
                            OnM2AuPress(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellAutoM2AU:
                            OnM2AuAuto(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellCaliM2AU:
                            OnM2AuCali(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellLocationM2AU:
                            OnM2AuLocation(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellBarcodeBindM2AU:
                            OnM2AuBarcodeBind(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellSetPressM2AU:
                            // The set-pressure and test-pressure handlers get the device ID
                            // instead of the slot index.
                            OnM2AuSetPress(plc, cell, fix, nDeviceId, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellTestPressM2AU:
                            OnM2AuTestPress(plc, cell, fix, nDeviceId, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellShowTryCodeM2AU:
                            // The tray code handler gets neither the slot index nor the device ID.
                            OnM2AuShowTrayCode(plc, cell, fix, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellShowFixBarcodeM2AU:
                            OnM2AuShowBarcode(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_OP104_CoolMiniCellFireM2AU:
                            OnM2AuFireAlarm(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellLocationAddressM2AU:
                            OnM2AuLocationAddress(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_OP234_CoolMiniCellManulFireM2AU:
                            OnM2AuManualFire(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellAgOrIcM2AU:
                            OnM2AuAgOrIc(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolFixInsideStatusM2AU:
                            {
                                // The internal-status column in fixture rows uses the fan-state
                                // handler that takes a FixtureStatus.
                                OnM2AuFanState(plc, cell, fix, e, nFixIndexInDev);
                            }
                            break;
                        case PlcStatus.type.COL_CoolMiniCellOpenOrCloseDoorM2AU:
                            { OnM2AuOpenOrClose(plc, cell, fix, e, nFixIndexInDev); }
                            break;
                        case PlcStatus.type.COL_CoolMiniCellSmoke2M2AU:
                            { OnM2AuSmoke2(plc, cell, fix, e, nFixIndexInDev); }
                            break;
                        case PlcStatus.type.COL_CoolMiniCellShield:
                            { OnM2AuShield(plc, cell, fix, e, nFixIndexInDev); }
                            break;
                    }
                }
            }
            else
            {
                // In the per-device layout, the bound also counts CoolFixCount. Only rows below
                // TotalDevCount are filled, though, so the rows between TotalDevCount and this
                // bound return with no value.
                if (e.RowIndex >= (_autoLine.Config.TotalDevCount + _autoLine.Config.CoolFixCount))//超过总共的行数量了
                {
                    return;
                }
                if (e.RowIndex < _autoLine.Config.TotalDevCount)//角形图中M2AU的数量
                {
                    // Rows map to fixtures through RowIndexToFixIndex, while the device ID is
                    // simply the 1-based row. For example, row 3 reads device 4 together with
                    // whatever fixture that mapping gives for row 3.
                    int nFixIndex = RowIndexToFixIndex(e.RowIndex);//根据此Index获取已经排序完的结果中的FixIndex
                    ushort nDeviceId = (ushort)(e.RowIndex + 1);
                    FixtureStatus fix = ListFixStatus[nFixIndex];
                    Common.Device zwj = null;
                    Common.Device.PlcM2AU plc = null;
                    // As in the fixture rows, a missing or disconnected client leaves plc null.
                    if (Client != null && Client.Connected)
                    {
                        zwj = Client.LookForDev(DeviceType, nDeviceId);
                    }
                    if (zwj != null)
                    {
                        plc = zwj.PlcM2AUStatus;
                    }
                    // Here the slot is the row position within a fixture's group of devices. For
                    // example, with DevCountEachFixture 2, row 4 gives slot 0 and row 5 gives slot
                    // 1.
                    int nFixIndexInDev = e.RowIndex % _autoLine.Config.DevCountEachFixture;//位置相同的M2AU会填同一行，所以只需要位置到其
                    // In the Ifs352 start mode, every row reads slot 0 of its own device's
                    // ListHotStatus, whatever its position in the group.
                    if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Ifs352)
                    {
                        nFixIndexInDev = 0;
                    }

                    switch (col.ColType)
                    {
                        // The columns in this group get no value in device rows either.
                        case PlcStatus.type.COL_CoolMiniCellFixIDTopM2AU:
                        case PlcStatus.type.COL_CoolMiniCellTempIDTopM2AU:
                        case PlcStatus.type.COL_InformationCoolMiniCellM2AU:
                        case PlcStatus.type.COL_CoolMiniCellVacuumM2AU:
                        case PlcStatus.type.COL_Op3StopM2AU:
                        case PlcStatus.type.COL_WarningModeM2AU:
                        case PlcStatus.type.COL_OpenOrCloseClickM2AU:
                        case PlcStatus.type.COL_CoolMiniCellVacuumPressConvertionM2AU:
                        case PlcStatus.type.COL_CoolMiniCellOpenBarrelDisableM2AU:
                            //其中显示的id和放在HOT的editvalue里面一起
                            break;
                        case PlcStatus.type.COL_CoolMiniCbehindInTrayPosition:
                            // The tray-position column exists only in this layout and shows the
                            // 1-based row number.
                            e.Value = e.RowIndex + 1;
                            break;
                        case PlcStatus.type.COL_CoolMiniCellFixID:
                            // The fixture ID in this layout is produced by OnCoolMiniCellFixID
                            // from the mapped FixtureStatus, not from the row number.
                            OnCoolMiniCellFixID(cell, fix, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellConnectStatusM2AU:
                            OnConnectStatus(cell, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellLineModeM2AU:
                            OnLineMode(cell, fix, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellLineStatusM2AU:
                            OnLineStatus(cell, fix, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellFormStatusM2AU:
                            // The status-bit handlers are called exactly as in fixture rows, with
                            // the slot index computed above.
                            OnM2AuFormStatus(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellReqM2AU:
                            OnM2AuReq(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellFinishM2AU:
                            OnM2AuFinish(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellReqStopM2AU:
                            OnM2AuReqStop(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMinicellAllowMoveM2AU:
                            OnM2AuAllowMove(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellSmokeM2AU:
                            OnM2AuSmoke(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellHaveMaterialM2AU:
                            OnM2AuHaveMaterial(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellTempAlarmM2AU:
                            OnM2AuTempAlarm(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellPressAlarmM2AU:
                            OnM2AuPressAlarm(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellAllNGM2AU:
                            OnM2AuAllNG(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellPressM2AU:
                            OnM2AuPress(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellAutoM2AU:
                            OnM2AuAuto(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellCaliM2AU:
                            OnM2AuCali(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellLocationM2AU:
                            OnM2AuLocation(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellBarcodeBindM2AU:
                            OnM2AuBarcodeBind(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellSetPressM2AU:
                            // The device ID passed here is the 1-based row number.
                            OnM2AuSetPress(plc, cell, fix, nDeviceId, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellTestPressM2AU:
                            OnM2AuTestPress(plc, cell, fix, nDeviceId, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellShowTryCodeM2AU:
                            OnM2AuShowTrayCode(plc, cell, fix, e);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellShowFixBarcodeM2AU:
                            OnM2AuShowBarcode(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_OP104_CoolMiniCellFireM2AU:
                            OnM2AuFireAlarm(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellLocationAddressM2AU:
                            OnM2AuLocationAddress(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_OP234_CoolMiniCellManulFireM2AU:
                            OnM2AuManualFire(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolMiniCellAgOrIcM2AU:
                            OnM2AuAgOrIc(plc, cell, fix, e, nFixIndexInDev);
                            break;
                        case PlcStatus.type.COL_CoolFixInsideStatusM2AU:
                            {
                                OnM2AuFanState(plc, cell, fix, e, nFixIndexInDev);
                            }
                            break;
                        case PlcStatus.type.COL_CoolMiniCellOpenOrCloseDoorM2AU:
                            { OnM2AuOpenOrClose(plc, cell, fix, e, nFixIndexInDev); }
                            break;
                        case PlcStatus.type.COL_CoolMiniCellSmoke2M2AU:
                            { OnM2AuSmoke2(plc, cell, fix, e, nFixIndexInDev); }
                            break;
                        case PlcStatus.type.COL_CoolMiniCellShield:
                            { OnM2AuShield(plc, cell, fix, e, nFixIndexInDev); }
                            break;
                    }
                }
            }

           
        }

        /// <summary>
        /// Shows whether the slot's PLC reports formation in progress. The wording depends on the
        /// configured start mode.
        /// </summary>
        private void OnM2AuFormStatus(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            // Starting from the offline style means that a null plc leaves e.Value unset and the
            // cell offline.
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // A slot beyond the PLC's status list returns before e.Value or cell.Style is
                // touched. The cell therefore keeps whatever style it already had, and the online
                // check below is skipped.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                // When the InFormation bit is set, the text depends on the start mode. The Ifs,
                // CCD_Ifs, CLC_Ifs, TransferFixInFix and Ifs352 modes show BeingFormation, Cap_Ifs
                // shows BeingCap, and any other mode shows Testing.
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.InFormation))
                {
                    if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Ifs || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.CCD_Ifs
                        || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.CLC_Ifs
                        || this._sysConfig.sysSet.StartModee == SystemSet.StartMode.TransferFixInFix
                        ||this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Ifs352)
                        e.Value = Common.Resource.Resource.BeingFormation;
                    else if (this._sysConfig.sysSet.StartModee == SystemSet.StartMode.Cap_Ifs)
                        e.Value = Common.Resource.Resource.BeingCap;
                    else
                        e.Value = Common.Resource.Resource.Testing;
                    // An active formation is shown with the warning style.
                    style = this._styleWarning;
                }
                else
                {
                    // When the bit is clear, the cell shows NotTest with the normal style.
                    e.Value = Common.Resource.Resource.NotTest;
                    style = this._styleNormal;
                }
            }
            // The online check uses the grid row, through RowIndexToFixIndex, not the PLC slot. It
            // runs whether or not plc was found and overrides the style chosen above.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            // The style is applied once, at the end, so the offline override always has the last
            // word.
            cell.Style = style;
        }

        /// <summary>
        /// Shows the Request bit of the slot: HaveRequest with the warning style when set,
        /// NoRequest with the normal style when clear.
        /// </summary>
        private void OnM2AuReq(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // An out-of-range slot leaves both the value and the style untouched.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.Request))
                {
                    e.Value = Common.Resource.Resource.HaveRequest;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoRequest;
                    style = this._styleNormal;
                }
            }
            // The offline override follows the same rule as in OnM2AuFormStatus.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the Finish bit of the slot: finish with the warning style when set, Unfinished
        /// with the normal style when clear.
        /// </summary>
        private void OnM2AuFinish(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // An out-of-range slot returns without setting a value or a style.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.Finish))
                {
                    e.Value = Common.Resource.Resource.finish;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Unfinished;
                    style = this._styleNormal;
                }
            }
            // A fixture that the auto line reports as offline forces the offline style, even when
            // the PLC answered.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the RequestStop bit with the same HaveRequest and NoRequest texts as OnM2AuReq.
        /// Only the bit that is tested differs.
        /// </summary>
        private void OnM2AuReqStop(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                // When the bit is set, the cell is styled as a warning; when clear, as normal.
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.RequestStop))
                {
                    e.Value = Common.Resource.Resource.HaveRequest;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoRequest;
                    style = this._styleNormal;
                }
            }
            // The offline override applies after the bit test, whatever its result.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the AllowMove bit: HaveSignal with the warning style when set, NoSignal with the
        /// normal style when clear.
        /// </summary>
        private void OnM2AuAllowMove(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // An out-of-range slot leaves the cell exactly as it was.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.AllowMove))
                {
                    e.Value = Common.Resource.Resource.HaveSignal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoSignal;
                    style = this._styleNormal;
                }
            }
            // The row's fixture must be online, or the cell ends up in the offline style.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the Smoke bit: HaveAlarm with the warning style when set, NoAlarm with the normal
        /// style when clear.
        /// </summary>
        private void OnM2AuSmoke(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // An out-of-range slot returns before any value or style is written.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.Smoke))
                {
                    e.Value = Common.Resource.Resource.HaveAlarm;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoAlarm;
                    style = this._styleNormal;
                }
            }
            // The offline check is made for the grid row, even when plc is null.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the HaveMaterial bit: Materials with the warning style when set, NoMaterial with
        /// the normal style when clear.
        /// </summary>
        private void OnM2AuHaveMaterial(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // An out-of-range slot keeps the previous text and style.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.HaveMaterial))
                {
                    e.Value = Common.Resource.Resource.Materials;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoMaterial;
                    style = this._styleNormal;
                }
            }
            // Offline fixtures override the material style.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the TempAlarm bit with the alarm texts: HaveAlarm and the warning style when set,
        /// NoAlarm and the normal style when clear.
        /// </summary>
        private void OnM2AuTempAlarm(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // An out-of-range slot returns without changes.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.TempAlarm))
                {
                    e.Value = Common.Resource.Resource.HaveAlarm;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoAlarm;
                    style = this._styleNormal;
                }
            }
            // The offline state of the row's fixture takes priority over the alarm style.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the PressAlarm bit with the same HaveAlarm and NoAlarm texts and styles as the
        /// temperature alarm.
        /// </summary>
        private void OnM2AuPressAlarm(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // An out-of-range slot returns without changes.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.PressAlarm))
                {
                    e.Value = Common.Resource.Resource.HaveAlarm;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoAlarm;
                    style = this._styleNormal;
                }
            }
            // The offline override is the same as in the other handlers.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the AllNG bit: HaveSignal with the warning style when set, NoSignal with the
        /// normal style when clear.
        /// </summary>
        private void OnM2AuAllNG(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // An out-of-range slot returns before any change.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.AllNG))
                {
                    e.Value = Common.Resource.Resource.HaveSignal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoSignal;
                    style = this._styleNormal;
                }
            }
            // The offline fixture check comes last and wins over the chosen style.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the Press bit: HaveSignal with the warning style when set, NoSignal with the
        /// normal style when clear.
        /// </summary>
        private void OnM2AuPress(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                if (nFixIndexInDev >= plc.ListHotStatus.Count)//不更新
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.Press))
                {
                    e.Value = Common.Resource.Resource.HaveSignal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoSignal;
                    style = this._styleNormal;
                }
            }
            // As elsewhere, an offline fixture overrides the chosen style.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the Auto bit with its styles inverted compared with the other handlers. Automatic
        /// is shown with the normal style, and Manual, the clear bit, with the warning style.
        /// </summary>
        private void OnM2AuAuto(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // An out-of-range slot returns without changes.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.Auto))
                {
                    e.Value = Common.Resource.Resource.Automatic;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Manual;
                    style = this._styleWarning;
                }
            }
            // The offline override applies to both the automatic and the manual state.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the Cali bit: HaveSignal with the warning style when set, NoSignal with the normal
        /// style when clear.
        /// </summary>
        private void OnM2AuCali(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // An out-of-range slot returns without changes.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.Cali))
                {
                    e.Value = Common.Resource.Resource.HaveSignal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoSignal;
                    style = this._styleNormal;
                }
            }
            // An offline fixture forces the offline style here too.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Shows the Location bit as a position parity: EvenPosition when set, OddPosition when
        /// clear. Neither state is a warning, so both use the normal style.
        /// </summary>
        private void OnM2AuLocation(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // An out-of-range slot returns without changes.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.Location))
                {
                    e.Value = Common.Resource.Resource.EvenPosition;
                }
                else
                {
                    e.Value = Common.Resource.Resource.OddPosition;
                }
                style = this._styleNormal;
            }
            // Only the offline check can change the normal style chosen above.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// The barcode-bind column is driven by the HaveFloat bit: HaveSignal with the warning
        /// style when set, NoSignal with the normal style when clear.
        /// </summary>
        private void OnM2AuBarcodeBind(Common.Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nFixIndexInDev)
        {
            DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // An out-of-range slot returns without setting a value or a style.
                if (nFixIndexInDev >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Common.Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nFixIndexInDev], Common.Device.PlcM2AU.type.HaveFloat))
                {
                    e.Value = Common.Resource.Resource.HaveSignal;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoSignal;
                    style = this._styleNormal;
                }
            }
            // As in every handler here, an offline fixture ends with the offline style.
            var nFixIndex = RowIndexToFixIndex(e.RowIndex);
            if (!this._autoLine.IsFixOnLine(nFixIndex))
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
    }
}
