/*
 * Supplies cell values and styles for the fixture grid when it asks for them row by row, for the
 * configuration where OneZwjSomeFix is set. The ValueNeeded handler maps the row to a
 * FixtureStatus and looks up that fixture's Device through Client. It works out a device number
 * (zwjID) and a slot index for the row, then switches on the column type to a per-column renderer.
 * Most renderers start from the offline style, read a PLC bit or value for the fixture's slot when
 * the device's PLC status is present, and set e.Value to a resource string with a normal or
 * warning style. They then force the offline style when _autoLine reports the fixture off line.
 * The shared inputs are _autoLine.Config counts, the start mode in _sysConfig, Client and the
 * style fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using AutoLine;
using static Common.SystemSet;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// Computes the row context once (fixture, slot index, device number, device and its PLC
        /// status) and hands it to one renderer per column. Rows that pass neither guard get no
        /// value at all, so their cells stay blank.
        /// </summary>
        private void dataGridViewFixtureView_MTW_SomeZwj_5ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // Only the OneZwjSomeFix configuration is served here; in any other configuration
            // e.Value is left untouched.
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            // Rows at or beyond TotalFixCount are extra grid rows, and returning here keeps
            // RowIndexToFixIndex and ListFixStatus from being reached for them.
            if (e.RowIndex >= _autoLine.Config.TotalFixCount)
            {
                return;
            }

            // fixIndex is zero-based. It selects the fixture's status and feeds the zwjID
            // calculation below.
            int fixIndex = RowIndexToFixIndex(e.RowIndex);
            var fix = ListFixStatus[fixIndex];

            // The slot index is the row's position inside its fixture's device group, e.g.
            // DevCountEachFixture 4 and row 6 give 6 % 4 = 2. Only the renderers that take an
            // index use it, to pick which finish, press or event signal to read.
            int index = e.RowIndex % _autoLine.Config.DevCountEachFixture;
            // In SellaVik normal mode and in mode 133, every row reads slot 0 instead of its
            // position in the group.
            if (_sysConfig.sysSet.StartModee == StartMode.VeldeFen_SellaVik_Normal || (int)_sysConfig.sysSet.StartModee == 133)
            {
                index = 0;
            }

            Device device = null;
            Device.PlcStatusMTW plc = null;
            // The device number is 1-based: fixIndex / FixCountEachDev + 1, e.g. fixIndex 5 with 2
            // fixtures per device gives 5 / 2 + 1 = 3. The byte cast keeps only the low 8 bits
            // before widening to ushort, so 256 becomes 0.
            ushort zwjID = (byte)(fixIndex / _autoLine.Config.FixCountEachDev + 1);
            // Without a live connection, device and plc stay null. Renderers that read PLC status
            // then leave e.Value unset and keep their default style.
            if(Client != null && Client.Connected)
            {
                // The device is found by the first entry of the fixture's ListDevID, cut to its
                // low byte, and not by zwjID.
                device = Client.LookForDev(DeviceType, (ushort)(byte)fix.ListDevID[0]);
            }
            if(device != null)
            {
                plc = device.PlcStatusMTWs;
            }
            // SetCellStatus is called before any column is rendered, and it gets the device even
            // when the lookup found nothing.
            _autoLine.SetCellStatus(fix, device);

            switch (col.ColType)
            {
                case PlcStatus.type.MTW_FixID:
                    OnMTW_5FixID(fix, e);
                    break;
                case PlcStatus.type.ZwjID:
                    // The device number column shows zwjID as computed above, not a value read
                    // from the PLC.
                    e.Value = zwjID;
                    break;
                case PlcStatus.type.ConnectStatus:
                    OnConnectStatus(cell, e);
                    break;
                case PlcStatus.type.LineMode:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.LineStatus:
                    OnLineStatus(cell, fix, e);
                    break;
                case PlcStatus.type.MTW_HaveMaterial:
                    OnMTW_5HaveMaterial(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_OpenOrClose:
                    OnMTW_5OpenOrClose(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_Req:
                    OnMTW_5Req(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_AgOrIc:
                    OnMTW_5AgOrIc(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_FormStatus:
                    // The index passed here selects which finish-status signal is read for this
                    // row's slot.
                    OnMTW_5FormStatus(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_Auto:
                    OnMTW_5Auto(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_Shield:
                    OnMTW_5Shield(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_Press:
                    OnMTW_5Press(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_TestPress:
                    OnMTW_5TestPress(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_PressAlarm:
                    OnMTW_5PressAlarm(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_Smog:
                    OnMTW_5Smog(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_FixTemp:
                    OnMTW_5FixTemp(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MoveStatus:
                    OnMoveStatus(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_COAlarm:
                    OnMTW_5COAlarm(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_SetPress:
                    OnMTW_5SetPress(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_PlcHeartBeat:
                    OnMTW_5PlcHeartBeat(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_FireAlarm:
                    OnMTW_5FireAlarm(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_FireDoor:
                    OnMTW_5FireDoor(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_EvnTempLeft:
                    OnMTW_5EvnTempLeft(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_EvnTempRight:
                    OnMTW_5EvnTempRight(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_TrayIn:
                    // The TrayIn column reuses the form-status renderer, so it shows the same
                    // finish codes and texts as FormStatus.
                    OnMTW_5FormStatus(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_TrayStatus:
                    OnMTW_5TrayStatus(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_Move1:
                    OnMTW_5Move1(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_FixTemp314_12v:
                    // FixTemp314_12v shares the FixTemp renderer, so both columns show the same
                    // reading.
                    OnMTW_5FixTemp(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_AbnormalTest:
                    OnMTW_5AbnormalTest(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_Unit:
                    OnMTW_5Unit(fix, e);
                    break;
                case PlcStatus.type.MTW_CalibrationStart:
                    OnMTW_5CalibrationStart(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_CalibrationFinish:
                    OnMTW_5CalibrationFinish(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_FormCabinetStatus:
                    OnMTW_5FormCabinetStatus(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_FanState:
                    OnFanStateStatus(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_FixPretestStatus:
                    OnMTW_5FixPretestStatus(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_FixCheckStart:
                    OnMTW_5FixCheckStart(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_FixCheckResult:
                    OnMTW_5FixCheckResult(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_FixCheckStatus:
                    OnMTW_5FixCheckStatus(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_Polarity:
                    OnMTW_5Polarity(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_TempHeatingSwitch:
                    OnMTW_5TempHeatingSwitch(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_SmokeParticles:
                    OnMTW_5SmokeParticles(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_NoAllowFeed:
                    OnMTW_5NoAllowFeed(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_FixAlarm:
                    OnMTW_5FixAlarm(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_ChlLineCkeck:
                    OnMTW_5ChlLineCkeck(plc, cell, fix, e, zwjID);
                    break;
                case PlcStatus.type.MTW_SystemAirPressure:
                    OnMTW_5SystemAirPressure(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_BlowerState:
                    OnMTW_5BlowerState(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_LightingStart:
                    OnMTW_5LightingStart(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_EmePowerOff:
                    OnMTW_5EmePowerOff(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_NeedleBedStatus:
                    OnMTW_5NeedleBedStatus(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_FireSprinkler:
                    OnMTW_5FireSprinkler(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_FireSprinklerFail:
                    OnMTW_5FireSprinklerFail(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_CommunicationStatus:
                    OnMTW_5CommunicationStatus(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_NeedleBedClose:
                    OnMTW_5NeedleBedClose(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_FireLevel:
                    OnMTW_5FireLevel(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_VoltChange:
                    OnMTW_5VoltChange(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_BarCodeTempAlarm:
                    OnMTW_5BarCodeTempAlarm(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_BarCodesTempAlarm:
                    OnMTW_5BarCodesTempAlarm(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_BarCodeSuperPresetTemp:
                    OnMTW_5BarCodeSuperPresetTemp(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_FixErrProssStop:
                    OnMTW_5FixErrProssStop(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_VoltUpPrt:
                    OnMTW_5VoltUpPrt(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_NeedleBedEvevt1:
                    // The nine needle-bed event columns share one renderer and differ only in the
                    // PLC status type passed as the last argument.
                    OnMTW_5NeedleBedEvevt(plc, cell, fix, e, zwjID, index, Device.PlcStatusMTW.type.NeedleBedEvevt1);
                    break;
                case PlcStatus.type.MTW_NeedleBedEvevt2:
                    OnMTW_5NeedleBedEvevt(plc, cell, fix, e, zwjID, index, Device.PlcStatusMTW.type.NeedleBedEvevt2);
                    break;
                case PlcStatus.type.MTW_NeedleBedEvevt3:
                    OnMTW_5NeedleBedEvevt(plc, cell, fix, e, zwjID, index, Device.PlcStatusMTW.type.NeedleBedEvevt3);
                    break;
                case PlcStatus.type.MTW_NeedleBedEvevt4:
                    OnMTW_5NeedleBedEvevt(plc, cell, fix, e, zwjID, index, Device.PlcStatusMTW.type.NeedleBedEvevt4);
                    break;
                case PlcStatus.type.MTW_NeedleBedEvevt5:
                    OnMTW_5NeedleBedEvevt(plc, cell, fix, e, zwjID, index, Device.PlcStatusMTW.type.NeedleBedEvevt5);
                    break;
                case PlcStatus.type.MTW_NeedleBedEvevt6:
                    OnMTW_5NeedleBedEvevt(plc, cell, fix, e, zwjID, index, Device.PlcStatusMTW.type.NeedleBedEvevt6);
                    break;
                case PlcStatus.type.MTW_NeedleBedEvevt7:
                    OnMTW_5NeedleBedEvevt(plc, cell, fix, e, zwjID, index, Device.PlcStatusMTW.type.NeedleBedEvevt7);
                    break;
                case PlcStatus.type.MTW_NeedleBedEvevt8:
                    OnMTW_5NeedleBedEvevt(plc, cell, fix, e, zwjID, index, Device.PlcStatusMTW.type.NeedleBedEvevt8);
                    break;
                case PlcStatus.type.MTW_NeedleBedEvevt9:
                    OnMTW_5NeedleBedEvevt(plc, cell, fix, e, zwjID, index, Device.PlcStatusMTW.type.NeedleBedEvevt9);
                    break;
                    case PlcStatus.type.MTW_entrance_guard:
                    OnMTW_5entrance_guard(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_FixTempChangeSuccess:
                    OnMTW_5FixTempChangeSuccess(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_FixPressChangeSuccess:
                    OnMTW_5FixPressChangeSuccess(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_EmeStop:
                    OnMTW_5EmeStop(plc, cell, fix, e, zwjID, index);
                    break;
                case PlcStatus.type.MTW_FixTemp2:
                    OnMTW_5FixTempCtrlAlarm(plc, cell, fix, e, zwjID, index);
                    break;
                // Column types from here down are matched but set no value, so their cells stay
                // empty. Unknown types fall through to default and do the same.
                case PlcStatus.type.MTW_CodeScanningWorkAlarm:
                    break;
                case PlcStatus.type.MTW_TestCountAlarm:
                    break;
                case PlcStatus.type.MTW_FixAligning1:
                    break;
                case PlcStatus.type.MTW_FixAligning2:
                    break;
                case PlcStatus.type.MTW_AxisGroup:
                    break;
                case PlcStatus.type.MTW_FirstMovePointPosition:
                    break;
                case PlcStatus.type.MTW_SecondMovePointPosition:
                    break;
                case PlcStatus.type.MTW_CourseStart1:
                    break;
                case PlcStatus.type.MTW_CourseStart2:
                    break;
                case PlcStatus.type.MTW_AllCourseFinish:
                    break;
                case PlcStatus.type.MTW_ReclampingCountRecord:
                    break;
                case PlcStatus.type.MTW_SmogAirPressure:
                    break;
                case PlcStatus.type.MTW_MixerExhaust:
                    break;
                case PlcStatus.type.MTW_AirHeatEX:
                    break;
                case PlcStatus.type.MTW_ElectricHeat:
                    break;
                case PlcStatus.type.MTW_HeatEXAlarm:
                    break;
                case PlcStatus.type.MTW_EXAlarm:
                    break;
                case PlcStatus.type.MTW_AirUpEXTemp:
                    break;
                case PlcStatus.type.MTW_AirDownEXTemp:
                    break;
                case PlcStatus.type.MTW_FlueAbnormal:
                    break;
                case PlcStatus.type.MTW_LastPressPointPosition:
                    break;
                case PlcStatus.type.MTW_LastNeedleBedReturning:
                    break;
                case PlcStatus.type.MTW_LastClampingAlarm:
                    break;
                case PlcStatus.type.MTW_PowerRelayError:
                    break;
                case PlcStatus.type.MTW_DataBackUpFail:
                    break;
                case PlcStatus.type.MTW_TotleTestFinish:
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// In Cal352 mode the device number is shown as "plc-slot": with FixCountEachPlc 4, sDevID
        /// 6 gives (5 / 4 + 1) = 2 and (5 % 4 + 1) = 2, so "2-2". sDevID 0 gives "1-0" because C#
        /// integer division and remainder truncate toward zero (-1 / 4 = 0, -1 % 4 = -1).
        /// FixCountEachPlc of 0 throws DivideByZeroException.
        /// </summary>
        private void OnMTW_5DevNo(ushort sDevID, DataGridViewCellValueEventArgs e)
        {
            if(_sysConfig.sysSet.StartModee == StartMode.VeldeFen_Cal352)
            {
                int totalCount = _autoLine.Config.FixCountEachPlc;
                e.Value = ((sDevID - 1) / totalCount + 1).ToString() + "-" + ((sDevID - 1) % totalCount + 1).ToString();
            }
            else
            {
                // Other modes show the 1-based row number and ignore sDevID.
                e.Value = e.RowIndex + 1;
            }
        }
        /// <summary>
        /// In SellaVik normal mode the fixture ID is shown relative to its PLC. For example,
        /// FixtureID 7 with 4 per PLC shows as (6 % 4) + 1 = 3. All other modes show the global ID.
        /// </summary>
        private void OnMTW_5FixID(FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            e.Value = fix.FixtureID;
            if (_sysConfig.sysSet.StartModee == StartMode.VeldeFen_SellaVik_Normal)
            {
                e.Value = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachPlc + 1;
            }
        }
        /// <summary>
        /// Shows the 1-based PLC number that owns the fixture: FixtureID 7 with 4 fixtures per PLC
        /// gives 6 / 4 + 1 = 2. FixCountEachPlc of 0 throws DivideByZeroException.
        /// </summary>
        private void OnMTW_5Unit(FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            e.Value = (fix.FixtureID - 1) / _autoLine.Config.FixCountEachPlc + 1;
        }
        /// <summary>
        /// Runs a chain of checks and stops at the first that fails: client connected, row inside
        /// TotalDevCount, device found and online, PLC type MiniCell, PLC status online. The value
        /// and style come only from the final isChlOnline. The tooltip collects the reason for the
        /// failure and stays empty when all checks pass.
        /// </summary>
        private void OnMTW_5ConnectStatus(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;

            string str = string.Empty;
            bool isChlOnline = true;
            // These first two checks only clear isChlOnline and set the tooltip text. The style
            // and value set here are assigned again below, so the device lookup is skipped and
            // only str carries over.
            if (Client == null || !Client.Connected)
            {
                isChlOnline = false;
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
                str = Common.Resource.Resource.DisconServer;
            }
            else if (e.RowIndex >= _autoLine.Config.TotalDevCount)
            {
                isChlOnline = false;
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
                str = Common.Resource.Resource.FixNotConfig;
            }

            if (isChlOnline)
            {
                // Here the device number is the 1-based row, e.g. row 0 looks up device 1, rather
                // than the fixture's ListDevID entry.
                int unit = e.RowIndex + 1;
                var dev = Client.LookForDev(DeviceType, (ushort)unit);
                // The order matters: the PLC type is checked only on an online device, and
                // PlcStatusMTWs.IsOnline is reached only for MiniCell devices.
                if (dev == null || !dev.IsOnline)
                {
                    isChlOnline = false;
                    str += String.Format(Common.Resource.Resource.zwjOffline);
                }
                else if (dev.PlcTypee != Device.PlcType.MiniCell)
                {
                    isChlOnline = false;
                    // The message is formatted with the type's numeric value and its enum name.
                    str += string.Format(Common.Resource.Resource2.PLCTypeError, (int)dev.PlcTypee, dev.PlcTypee);
                }
                else if (!dev.PlcStatusMTWs.IsOnline())
                {
                    isChlOnline = false;
                    str += $"{dev.PlcMiniCellStatus.ConnectStatusStr}";
                }
            }

            if (isChlOnline)
            {
                style = _styleNormal;
                e.Value = Common.Resource.Resource.connect;
            }
            else
            {
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
            }
            // The tooltip is applied even when empty, which clears any earlier reason once the
            // device is back online.
            cell.Style = style;
            cell.ToolTipText = str;
        }
        /// <summary>
        /// Material present maps to the normal style and absent to warning. With no PLC status,
        /// e.Value is left unset and the cell shows offline.
        /// </summary>
        private void OnMTW_5HaveMaterial(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // GetPlcStatus gets, as its second argument, a 1-based fixture number built from
                // the row (RowIndexToFixIndex + 1, cut to a byte). The slot index still comes from
                // GetFixIndexinDev with sDevID.
                byte fixID = (byte)(RowIndexToFixIndex(e.RowIndex) + 1);
                // GetFixIndexinDev gives the fixture's position within the device, which selects
                // its bit in the PLC status.
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.MTW_HaveMaterial, fixID, index))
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
            // The off-line check runs after the value is set, so a cell can show a PLC reading in
            // the offline style.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Clamped maps to normal and released to warning. Each time this cell's value is requested
        /// with PLC status present, the fixture's entry in the clamp-status dictionary is
        /// overwritten as a side effect.
        /// </summary>
        private void OnMTW_5OpenOrClose(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // Unlike the material column, this reads the bit with the device number sDevID as
                // the second argument.
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.MTW_OpenOrClose, sDevID, index))
                {
                    e.Value = Common.Resource.Resource.Clamp;
                    style = _styleNormal;
                    UpdateDictFixtureClampStatus(fix.FixtureID, true);
                }
                else
                {
                    e.Value = Common.Resource.Resource.FRelease;
                    style = _styleWarning;
                    UpdateDictFixtureClampStatus(fix.FixtureID, false);
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// The mapping is reversed here: a pending request is shown as warning and no request as
        /// normal.
        /// </summary>
        private void OnMTW_5Req(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.MTW_Req, sDevID, index))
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
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Reads only the fixture's own state and never the PLC, so the value is shown even when
        /// plc is null. FormOrCap 2 shows cap, 1 shows formation, and any other value shows Nix in
        /// the warning style.
        /// </summary>
        private void OnMTW_5AgOrIc(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            // FormOrCap is read while holding the fixture's m_locker object.
            lock (fix.m_locker)
            {
                if (2 == fix.FormOrCap)
                {
                    e.Value = Common.Resource.Resource.cap;
                    style = _styleNormal;
                }
                else if (1 == fix.FormOrCap)
                {
                    e.Value = Common.Resource.Resource.formation;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Nix;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// GetFinishStatus(index) picks the finish-status type for the row's slot, and GetStatus
        /// returns a numeric code for this fixture. Codes 0 to 4 map to fixed texts; any other code
        /// falls back to Unfinished in the warning style.
        /// </summary>
        private void OnMTW_5FormStatus(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int fixIndex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetStatus(plc.GetFinishStatus(index), sDevID, fixIndex) == 0)
                {
                    e.Value = Common.Resource.Resource.Unfinished;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(plc.GetFinishStatus(index), sDevID, fixIndex) == 1)
                {
                    e.Value = Common.Resource.Resource.finish;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(plc.GetFinishStatus(index), sDevID, fixIndex) == 2)
                {
                    // Code 2 joins the export-data text with the finish text, and code 3 joins the
                    // fixture, get-results and finish texts, with no separators.
                    e.Value = Common.Resource.Resource.exportData + Common.Resource.Resource.finish;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(plc.GetFinishStatus(index), sDevID, fixIndex) == 3)
                {
                    e.Value = Common.Resource.Resource.fixture + Common.Resource.Resource.GetResults + Common.Resource.Resource.finish;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(plc.GetFinishStatus(index), sDevID, fixIndex) == 4)
                {
                    e.Value = Common.Resource.Resource.SoftGetResultFinish;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Unfinished;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Automatic mode is shown as normal and manual mode as warning.
        /// </summary>
        private void OnMTW_5Auto(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.MTW_Auto, sDevID, index))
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
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// An active shield signal is shown as warning and no signal as normal.
        /// </summary>
        private void OnMTW_5Shield(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.MTW_Shield, sDevID, index))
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
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// GetPress(index) chooses which press signal to read from the row's slot. In SellaVik
        /// normal mode and mode 133 the slot is always 0, so all rows read the same press signal
        /// type.
        /// </summary>
        private void OnMTW_5Press(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int fixIndex = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(plc.GetPress(index), sDevID, fixIndex))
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
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// An active pressure alarm bit is shown as warning and a clear bit as normal.
        /// </summary>
        private void OnMTW_5PressAlarm(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.MTW_PressAlarm, sDevID, index))
                {
                    e.Value = Common.Resource.Resource.HaveAlarm;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoAlarm;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// An active calibration-start signal is shown as warning and no signal as normal.
        /// </summary>
        private void OnMTW_5CalibrationStart(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.MTW_CalibrationStart, sDevID, index))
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
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// An active calibration-finish signal is shown as warning and no signal as normal, the
        /// same mapping as calibration start.
        /// </summary>
        private void OnMTW_5CalibrationFinish(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(Device.PlcStatusMTW.type.MTW_CalibrationFinish, sDevID, index))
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
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// This renderer defaults to the normal style, not offline. With no PLC status the cell has
        /// no value yet stays normal unless the fixture is off line.
        /// </summary>
        private void OnMTW_5TestPress(Device.PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID)
        {
            DataGridViewCellStyle style = _styleNormal;
            if (plc != null)
            {
                int index = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                int press = 0;
                // GetPressure returns the fixture's raw test pressure as an int.
                press = plc.GetPressure(Device.PlcStatusMTW.type.MTW_TestPress, sDevID, index);
                // Plus device types show the raw reading. The listed VeldeFen modes, and mode 133,
                // scale it by 10 first. For example, a raw value of 12 is formatted as 120.
                // Mini_4_4_0 takes the reading from an aux channel instead.
                if (DevType.IsPlus(DeviceType))
                {
                    e.Value = GetDisplayPressStr(press);
                }
                else if(_sysConfig.sysSet.StartModee == StartMode.VeldeFen_Cal352 ||
                    _sysConfig.sysSet.StartModee == StartMode.VeldeFen_SellaVik_Cal_Normal ||
                    _sysConfig.sysSet.StartModee == StartMode.VeldeFenSingle ||
                    _sysConfig.sysSet.StartModee == StartMode.VeldeFen_SellaVik_Normal ||
                    _sysConfig.sysSet.StartModee == StartMode.VeldeFen_SellaVik_GalreZo ||
                    (int)_sysConfig.sysSet.StartModee == 133)
                {
                    e.Value = GetDisplayPressStr(press * 10);
                }
                else if (_sysConfig.sysSet.StartModee == StartMode.Mini_4_4_0)
                {
                    // Mini_4_4_0 shows a double from the fixture's first aux channel, not the
                    // string from GetDisplayPressStr.
                    e.Value = OnMini440_DTestPress(fix);
                }
                else
                {
                    e.Value = GetDisplayPressStr(press);
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// Builds the device number from the fixture and its first channel config: (FixtureID - 1)
        /// * DevCountEachFixture + DevID, e.g. FixtureID 3, 2 devices per fixture and DevID 1 give
        /// 5. It then reads the first aux channel of that channel. An empty config list makes the
        /// [0] index throw ArgumentOutOfRangeException.
        /// </summary>
        private double OnMini440_DTestPress(FixtureStatus fix)
        {
            List<FixtureConfig> fixConfigs = _autoLine.Config.GetChlConfig(fix.FixtureID);
            int dev = (fix.FixtureID - 1) * _autoLine.Config.DevCountEachFixture + fixConfigs[0].DevID;
            Channel chl = Client.LookForChl(DeviceType, dev, fixConfigs[0].UnitID, fixConfigs[0].ChlID);
            // A missing or offline channel shows 0, so 0 in this column does not by itself mean
            // zero pressure.
            if (chl == null || !chl.IsOnline)
            {
                return 0;
            }
            // A channel with no aux channels also shows 0.
            if (chl.ListAuxChl.Count <= 0)
            {
                return 0;
            }
            // DEng is cast to long before conversion, dropping any fraction: 12.7 becomes 12.
            return _autoLine.GetPress((long)chl.ListAuxChl[0].DEng);
        }
    }
}
