/*
 * Fills and colours two virtual-mode grids of the MiniCell form: PLC alarm and status cells, and
 * per-floor fixture temperatures. Each OnMTW_5 handler starts from the offline style. When a PLC
 * status object exists, it maps the fixture ID to its index inside device sDevID, reads a flag or
 * numeric code, and picks a localized text with a normal or warning style. An offline fixture row
 * then forces the offline style. The floor-temperature handlers answer ValueNeeded requests: the
 * floor-ID column shows the 1-based floor number, fixture columns decode a temperature, and,
 * except in the TJ_Space view, columns past the fixtures show a cooling temperature.
 */
using static Common.AutoLinePlusConfig;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Network;
using Common;
using AutoLine;
using FixtureConfig = AutoLine.FixtureConfig;
using static Common.Step;
using Newtonsoft.Json;
using static Common.Device;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form,ILogInfo
    {
        #region PLC曲线变色功能

        /// <summary>
        /// Shows the fixture temperature-control alarm. The flag is negated, so a cleared flag
        /// reads Normal with the normal style and a set flag reads Abnormal with the warning style.
        /// With a null plc the cell text is left untouched and only the offline style is applied.
        /// </summary>
        private void OnMTW_5FixTempCtrlAlarm(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            // Offline is the fallback style, so it remains when plc is null.
            var style = _styleOffline;
            if (plc != null)
            {
                // GetFixIndexinDev turns the line-wide FixtureID into that fixture's position
                // within device sDevID, and that position, not FixtureID, is what the PLC lookup
                // receives.
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (!plc.GetPlcStatus(PlcStatusMTW.type.FixTempCtrlAlarm, sDevID, id))
                {
                    e.Value = Common.Resource.Resource.Normal;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Abnormal;
                    style = _styleWarning;
                }
            }

            // The online test is keyed by the grid row through RowIndexToFixIndex, not by fix. It
            // runs after the PLC branch, so an offline fixture shows the offline style even when
            // an alarm text was written.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        /// <summary>
        /// Reads the same FixErrProssStop status as OnMTW_5FixErrProssStop, but as a set/cleared
        /// flag: cleared is Normal, set is Abnormal. The code-based handler also distinguishes a
        /// separate stop state.
        /// </summary>
        private void OnMTW_5AbnormalTest(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (!plc.GetPlcStatus(PlcStatusMTW.type.FixErrProssStop, sDevID, id))
                {
                    e.Value = Common.Resource.Resource.Normal;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Abnormal;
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
        /// Maps the needle-bed close code to text: 0 undefineState, 1 pressClosing, 2 CloseInplace,
        /// 3 CloseErr, 4 pressOpening, 5 openInplace, 6 openErr. Only the two in-place states get
        /// the normal style; the moving, undefined and error states are shown as warnings.
        /// </summary>
        private void OnMTW_5NeedleBedClose(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // Each branch calls GetStatus again for the same type and index. A code outside 0
                // to 6 matches no branch, so e.Value keeps whatever it already held and the style
                // stays offline even for an online fixture.
                if (plc.GetStatus(PlcStatusMTW.type.NeedleBedClose, sDevID, id) == 0)
                {
                    e.Value = Common.Resource.Resource.undefineState;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.NeedleBedClose, sDevID, id) == 1)
                {
                    e.Value = Common.Resource.Resource.pressClosing;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.NeedleBedClose, sDevID, id) == 2)
                {
                    e.Value = Common.Resource.Resource.CloseInplace;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.NeedleBedClose, sDevID, id) == 3)
                {
                    e.Value = Common.Resource.Resource.CloseErr;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.NeedleBedClose, sDevID, id) == 4)
                {
                    e.Value = Common.Resource.Resource.pressOpening;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.NeedleBedClose, sDevID, id) == 5)
                {
                    e.Value = Common.Resource.Resource.openInplace;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.NeedleBedClose, sDevID, id) == 6)
                {
                    e.Value = Common.Resource.Resource.openErr;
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
        /// FireLevel code 0 shows NoResponse and codes 1 to 3 show Response1 to Response3; only
        /// level 1 uses the normal style.
        /// </summary>
        private void OnMTW_5FireLevel(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                // A code above 3 leaves the text unset and the style offline, as in the other
                // code-based handlers.
                if (plc.GetStatus(PlcStatusMTW.type.FireLevel, sDevID, id) == 0)
                {
                    e.Value = Common.Resource.Resource.NoResponse;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FireLevel, sDevID, id) == 1)
                {
                    e.Value = Common.Resource.Resource.Response1;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FireLevel, sDevID, id) == 2)
                {
                    e.Value = Common.Resource.Resource.Response2;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FireLevel, sDevID, id) == 3)
                {
                    e.Value = Common.Resource.Resource.Response3;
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
        /// Code 0 is Normal, 1 is Abnormal and 2 is the stop text; codes 1 and 2 both use the
        /// warning style, and any other code leaves the text unset with the offline style.
        /// </summary>
        private void OnMTW_5FixErrProssStop(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            var style = _styleOffline;
            if (plc != null)
            {
            
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetStatus(PlcStatusMTW.type.FixErrProssStop, sDevID, id) == 0)
                {
                    e.Value = Common.Resource.Resource.Normal;
                    style = _styleNormal;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FixErrProssStop, sDevID, id) == 1)
                {
                    e.Value = Common.Resource.Resource.Abnormal;
                    style = _styleWarning;
                }
                else if (plc.GetStatus(PlcStatusMTW.type.FixErrProssStop, sDevID, id) == 2)
                {
                    e.Value = Common.Resource.Resource.stop;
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
        /// A set TrayInPlace flag shows the tray-in-place text with the normal style; a cleared
        /// flag shows the NetWorkMsg0Send40 resource text as a warning.
        /// </summary>
        private void OnMTW_5TrayStatus(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(PlcStatusMTW.type.TrayInPlace, sDevID, id))
                {
                    e.Value = Common.Resource.Resource.TrayInPlace;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NetWorkMsg0Send40;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }

            cell.Style = style;
        }

        //机柜与夹具间弱电开关
        private void OnMTW_5VoltChange(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            // The VoltChange flag is not negated here: set means SuddenChange with the warning
            // style, cleared means Normal.
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(PlcStatusMTW.type.VoltChange, sDevID, id))
                {
                    e.Value = Common.Resource.Resource.SuddenChange;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Normal;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        //扫码枪温度报警
        private void OnMTW_5BarCodeTempAlarm(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            // The PLC flag read is BarCodeTempAlarmAlarm; set shows Alarm as a warning, cleared
            // shows Normal.
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(PlcStatusMTW.type.BarCodeTempAlarmAlarm, sDevID, id))
                {
                    e.Value = Common.Resource.Resource.Alarm;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Normal;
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
        /// Same logic as OnMTW_5BarCodeTempAlarm, but it reads the separate BarCodesTempAlarm flag.
        /// </summary>
        private void OnMTW_5BarCodesTempAlarm(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(PlcStatusMTW.type.BarCodesTempAlarm, sDevID, id))
                {
                    e.Value = Common.Resource.Resource.Alarm;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Normal;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        //扫码过高温度报警
        private void OnMTW_5BarCodeSuperPresetTemp(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            // A set BarCodeSuperPresetTemp flag shows Alarm with the warning style; a cleared flag
            // shows Normal.
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(PlcStatusMTW.type.BarCodeSuperPresetTemp, sDevID, id))
                {
                    e.Value = Common.Resource.Resource.Alarm;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Normal;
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
        /// A present Move signal is shown as HaveSignal with the warning style, its absence as
        /// NoSignal with the normal style.
        /// </summary>
        private void OnMTW_5Move1(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(PlcStatusMTW.type.Move, sDevID, id))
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
        /// The PLC flag read here is XyUpPrt; set shows the protect text as a warning, cleared
        /// shows Normal.
        /// </summary>
        private void OnMTW_5VoltUpPrt(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(PlcStatusMTW.type.XyUpPrt, sDevID, id))
                {
                    e.Value = Common.Resource.Resource.protect;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Normal;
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
        /// 机柜门禁
        /// </summary>
        private void OnMTW_5entrance_guard(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            // The text concatenates two resource strings with no separator: Abnormal followed by
            // Open when the entrance_guard flag is set, Normal followed by close otherwise.
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(PlcStatusMTW.type.entrance_guard, sDevID, id))
                {
                    e.Value = Common.Resource.Resource.Abnormal + Common.Resource.Resource.Open;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Normal + Common.Resource.Resource.close;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        //改温度夹具是否成功
        private void OnMTW_5FixTempChangeSuccess(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            // Negated check: a cleared FixTempChangeSuccess flag shows Unfinished as a warning,
            // and a set flag shows finish with the normal style.
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (!plc.GetPlcStatus(PlcStatusMTW.type.FixTempChangeSuccess, sDevID, id))
                {
                    e.Value = Common.Resource.Resource.Unfinished;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.finish;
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
        /// Mirrors OnMTW_5FixTempChangeSuccess for the pressure-change flag FixPressChangeSuccess.
        /// </summary>
        private void OnMTW_5FixPressChangeSuccess(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (!plc.GetPlcStatus(PlcStatusMTW.type.FixPressChangeSuccess, sDevID, id))
                {
                    e.Value = Common.Resource.Resource.Unfinished;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.finish;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        //急停状态
        private void OnMTW_5EmeStop(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index)
        {
            // A set EmeStop flag is shown as HaveSignal with the warning style; cleared is
            // NoSignal with the normal style.
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                if (plc.GetPlcStatus(PlcStatusMTW.type.EmeStop, sDevID, id))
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
        /// Generic handler in which the caller chooses which PLC status type to read. Zero shows
        /// Normal; any nonzero code is turned into text by DZDSDevOffOnline.GetDevOffOnline and
        /// always gets the warning style.
        /// </summary>
        private void OnMTW_5NeedleBedEvevt(PlcStatusMTW plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, ushort sDevID, int index, PlcStatusMTW.type type)
        {
            var style = _styleOffline;
            if (plc != null)
            {
                var id = _autoLine.GetFixIndexinDev(fix.FixtureID, sDevID);
                var stauts = plc.GetStatus(type, sDevID, id);
                if (stauts != 0)
                {
                    e.Value =Common.DZDSDevOffOnline.GetDevOffOnline(stauts);
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Normal;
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


        #region 楼层夹具温度
        
        #region 迷你柜

        //迷你柜
        private void dataGridViewFloorTemp_MTW_5ValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // This view fills the grid only when OneZwjSomeFix is false, while the ABT handler
            // requires it to be true, so at most one of these two produces values for a given
            // configuration.
            if (_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
          
            // The floor-ID column shows the 1-based floor number; for example, row 0 shows 1.
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }

            // Column n is treated as fixture n (config index n-1). Columns beyond
            // RealTotalFixCount + CoolFixCount are left without a value.
            if (e.ColumnIndex > _autoLine.Config.RealTotalFixCount + _autoLine.Config.CoolFixCount)
            {
                return;
            }

            // Without a connected client the channel lookup is skipped and the cell stays empty.
            if (Client == null || !Client.Connected)
            {
                return;
            }

            int n = e.ColumnIndex;
            // Columns up to TotalFixCount are fixtures; later columns within the range checked
            // above fall through to the cooling temperature at the end.
            if (n <= _autoLine.Config.TotalFixCount)
            {
                // 每个夹具的层相关配置
                List<FixtureConfig> fixConfig = _autoLine.Config.GetChlConfig(n - 1);

                // In FourFloorZ and MTW_One20 modes the row is used directly as the config index.
                // Otherwise floors are FloorChlCount entries apart and the first entry of each
                // floor is used; for example, FloorChlCount 2 gives indexes 0, 2 and 4 for rows 0,
                // 1 and 2.
                int index = 0;
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FourFloorZ || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MTW_One20)
                {
                    index = e.RowIndex;
                }
                else
                {
                    index = e.RowIndex * _autoLine.Config.FloorChlCount;
                }

                // The extra row after the last floor (row equal to FloorCountEachFix) takes the
                // entry just before row*FloorChlCount; with 4 floors and FloorChlCount 2 that is
                // 4*2-1 = 7. This override applies in every start mode, including the two that
                // index by row.
                if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                {
                    index = e.RowIndex * _autoLine.Config.FloorChlCount - 1;
                }

                // If the config list is shorter than the computed index, for example index 7 with
                // only 6 entries, the cell is left empty.
                if (index < 0 || index >= fixConfig.Count)
                {
                    return;
                }

                // 该通道具体哪个机柜
                int devid = (n - 1) * _autoLine.Config.DevCountEachFixture + fixConfig[index].DevID;
                var chl = Client.LookForChl(DeviceType, devid, fixConfig[index].UnitID, fixConfig[index].ChlID);
                // Missing or offline channels, and channels with no auxiliary entries, leave the
                // cell empty. ListAuxChl[0] is read below only after this count check.
                if (chl == null || !chl.IsOnline)
                {
                    return;
                }
                if (chl.ListAuxChl.Count <= 0)
                {
                    return;
                }

                double value = 0;
                if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                {
                    // 最后一层默认为过温温度

                     if(DevType.IsPlus(DeviceType))
                    {
                        // Plus devices keep the over-temperature reading under aux type ID 2 (key
                        // 1-Aux_Temper-2); a missing key yields 0.
                        value = GetTempPressValue(DeviceType,chl, 1, ChlType.type.Aux_Temper, 2);
                    }
                    else
                    {
                        // The field selected by a 16-bit shift of CCap is taken as a signed 16-bit
                        // value, so a field of 0xFFF6 becomes -10 and sub-zero readings keep their
                        // sign.
                        value = (Int16)((chl.ListAuxChl[0].CCap >> 16) & 0XFFFF);
                    }
                }
                else
                {

                    //根据设备类型和协议解析内容
                    if (DevType.IsPlus(DeviceType))
                    {
                    // Normal floors read aux type ID 1 on Plus devices. Other devices use the
                    // channel's Temp field rather than a CCap field.
                    value = GetTempPressValue(DeviceType, chl, 1, ChlType.type.Aux_Temper, 1);
                    }
                    else
                    {
                        value = chl.ListAuxChl[0].Temp;
                    }

                }

               // The raw reading is converted to display text in the configured temperature unit.
               e.Value= _sysConfig.SysUnit.ToDisplayTempStr(value.ToString(), false);
               
                return;

            }

            //冷却夹具
                var value2 = _autoLine.GetFloorCoolTempPlcMiniCell(e.RowIndex);
              
                // The cooling temperature is looked up by row only, so every cooling column shows
                // the same per-floor value.
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(value2.ToString(), false);

        }

        /// <param name="chl"></param>
        /// <param name="nAuxID">收辅助通道ID 现阶段辅助通道只有1</param>
        /// <param name="type">类型 温度，还是压力</param>
        /// <param name="nTypeID">具体通道a b c d</param>
        /// <returns></returns>
        private double GetTempPressValue( DevType.type devType, Common.Channel chl, int nAuxID, ChlType.type type, uint nTypeID)
        {
            // Stays 0 when the key is absent, so a missing reading is displayed as 0.
            double PressValue = 0;

            // Keys have the form auxID-typeName-typeID; for nAuxID 1, Aux_Temper and nTypeID 2 the
            // key is 1-Aux_Temper-2.
            string key = $"{nAuxID.ToString()}-{type.ToString()}-{nTypeID.ToString()}";

            if (chl.DicAuxChlPlus.ContainsKey(key))
            {
                // The stored value is converted by SystemUnit.ToBaseValue using the entry's own
                // channel type, which is read through a cast to ChlBase.
                PressValue = SystemUnit.ToBaseValue(chl.DicAuxChlPlus[key].Value , ((ChlBase)chl.DicAuxChlPlus[key]).ChlType);
            }

            return PressValue;
           
        }


        //迷你柜10ppm
        private void dataGridViewFloorTemp_10PPM_ReformValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // Uses the same gating as the MTW_5 view: it runs only when OneZwjSomeFix is false,
            // handles the floor-ID column first, then checks range and connection. Each fixture
            // cell shows two readings joined by a dash.
            if (_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
         
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }

            if (e.ColumnIndex > _autoLine.Config.RealTotalFixCount + _autoLine.Config.CoolFixCount)
            {
                return;
            }

            if (Client == null || !Client.Connected)
            {
                return;
            }

            int n = e.ColumnIndex;
            if (n <= _autoLine.Config.TotalFixCount)
            {
                // 每个夹具的层相关配置
                List<FixtureConfig> fixConfig = _autoLine.Config.GetChlConfig(n - 1);

                int index = 0;
                // TW_Weld and TW_Space join FourFloorZ and MTW_One20 as the modes in which the row
                // is the config index.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FourFloorZ ||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.MTW_One20||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.TW_Weld||
                    _sysConfig.sysSet.StartModee == SystemSet.StartMode.TW_Space
                    )
                {
                    index = e.RowIndex;
                }
                else
                {
                    index = e.RowIndex * _autoLine.Config.FloorChlCount;
                }

                // Unlike the MTW_5 view, the extra last row reuses the first entry of the last
                // floor. With 4 floors and FloorChlCount 2 this gives (4-1)*2 = 6, the same index
                // row 3 gets outside the row-indexed modes.
                if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                {
                    index = (e.RowIndex - 1) * _autoLine.Config.FloorChlCount;
                }

                if (index < 0 || index >= fixConfig.Count)
                {
                    return;
                }

                // 该通道具体哪个机柜
                int devid = (n - 1) * _autoLine.Config.DevCountEachFixture + fixConfig[index].DevID;
                
                var chl = Client.LookForChl(DeviceType, devid, fixConfig[index].UnitID, fixConfig[index].ChlID);
                
               if (chl == null || !chl.IsOnline)
                {
                    return;
                }
                if (chl.ListAuxChl.Count <= 0)
                {
                    return;
                }

                double value1 = 0;
                double value2 = 0;

                if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                {
                    // 最后一层默认为过温温度

                    if (DevType.IsPlus(DeviceType))
                    {
                        // On Plus devices the over-temperature pair comes from aux type IDs 2 and
                        // 4.
                        value1 = GetTempPressValue(DeviceType, chl, 1, ChlType.type.Aux_Temper, 2);
                        value2 = GetTempPressValue(DeviceType, chl, 1, ChlType.type.Aux_Temper, 4);
                    }
                    else
                    {
                        // Non-Plus devices pack signed 16-bit readings into CCap. The last row
                        // takes the fields selected by shifts of 16 and 48, and normal floors take
                        // those selected by shifts of 0 and 32.
                        value1 = (Int16)((chl.ListAuxChl[0].CCap >> 16) & 0XFFFF);
                        value2 = (Int16)((chl.ListAuxChl[0].CCap >> 48) & 0XFFFF);
                    }
                }
                else
                {
                    // 根据设备类型和协议解析内容
                    if (DevType.IsPlus(DeviceType))
                    {
                   // Normal floors on Plus devices read aux type IDs 1 and 3.
                   value1 = GetTempPressValue(DeviceType, chl, 1, ChlType.type.Aux_Temper, 1);
                   value2 = GetTempPressValue(DeviceType, chl, 1, ChlType.type.Aux_Temper, 3);
                    }
                    else
                    {
                        // This uses the same signed 16-bit reinterpretation as the
                        // over-temperature fields; for example, a low field of 0x00FA gives 250.
                        value1 = (Int16)(chl.ListAuxChl[0].CCap & 0XFFFF);
                        value2 = (Int16)((chl.ListAuxChl[0].CCap >> 32) & 0XFFFF);
                    }
                }

              
                var t1 = _sysConfig.SysUnit.ToDisplayTempStr(value1.ToString(), false);
                var t2 = _sysConfig.SysUnit.ToDisplayTempStr(value2.ToString(), false);

               // Both readings are formatted separately and joined as t1-t2, so a negative second
               // reading appears after the dash with its own minus sign.
               e.Value= $"{t1}-{t2}";
               
                return;

            }


            // Cooling columns show a single value per row, not a pair.
            var value3 = _autoLine.GetFloorCoolTempPlcMiniCell(e.RowIndex);
            e.Value = _sysConfig.SysUnit.ToDisplayTempStr(value3.ToString(), false);
        }

        #endregion
        #region 自研ABT
        //迷你柜
        private void dataGridViewFloorTemp_ABT_ValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // Runs only when OneZwjSomeFix is true, the opposite of the two mini-cabinet views.
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
           
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }

            if (e.ColumnIndex > _autoLine.Config.RealTotalFixCount + _autoLine.Config.CoolFixCount)
            {
                return;
            }

            if (Client == null || !Client.Connected)
            {
                return;
            }

            int n = e.ColumnIndex;

            // Columns up to RealTotalFixCount are fixtures. The remaining columns up to
            // RealTotalFixCount + CoolFixCount show the same current cooling temperature in every
            // row.
            if (n <= _autoLine.Config.RealTotalFixCount)
            {
                // Rows past FloorCountEachFix, and fixture columns above TotalFixCount, stay
                // empty.
                if (e.RowIndex <= _autoLine.Config.FloorCountEachFix)
                {
               
                    if (n > _autoLine.Config.TotalFixCount)
                    {
                        return;
                    }
                    // 每个夹具的层相关配置
                    List<FixtureConfig> fixConfig = _autoLine.Config.GetChlConfig(n - 1);

                    // Several fixtures share one device. With FixCountEachDev 4, fixtures 1 to 4
                    // map to device 1, and fixture 5 maps to (5-1)/4+1 = 2 by integer division.
                    ushort devID = (ushort)((n - 1) / _autoLine.Config.FixCountEachDev + 1);
                    int index = e.RowIndex;
                    // In TW_Space mode the extra last row reads the same config entry as the last
                    // floor.
                    if(_sysConfig.sysSet.StartModee==SystemSet.StartMode.TW_Space&&e.RowIndex==_autoLine.Config.FloorCountEachFix)
                        index = e.RowIndex-1;

                    // FloorTemp overrides both earlier choices and uses the second entry of each
                    // pair: row 0 uses 1, and row 2 uses (2+1)*2-1 = 5.
                    if (_autoLine.Config.FloorTemp)
                        index = ((e.RowIndex + 1) * 2) - 1;

                    if (index < 0 || index >= fixConfig.Count)
                    {
                        return;
                    }
                    // Unlike the mini-cabinet views, the device ID comes from the shared-device
                    // division above rather than from the config entry's DevID.
                    var chl = _autoLine.Client.LookForChl(DeviceType, devID, fixConfig[index].UnitID, fixConfig[index].ChlID);
                    if (chl == null || !chl.IsOnline)
                    {
                        return;
                    }
                    if (chl.ListAuxChl.Count <= 0)
                    {
                        return;
                    }

                    double value = 0;

                    if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                    {
                        // 最后一层默认为过温温度

                        if (DevType.IsPlus(DeviceType))
                        {
                            value = GetTempPressValue(DeviceType, chl, 1, ChlType.type.Aux_Temper, 2);
                        }
                        else
                        {
                            // The non-Plus over-temperature field is the one selected by a 16-bit
                            // shift, read as signed 16-bit; normal floors below use the low 16
                            // bits.
                            value = (Int16)((chl.ListAuxChl[0].CCap >> 16) & 0XFFFF);
                        }
                    }
                    else
                    {
                        // 根据设备类型和协议解析内容
                        if (DevType.IsPlus(DeviceType))
                        {
                            value = GetTempPressValue(DeviceType, chl, 1, ChlType.type.Aux_Temper, 1);
                        }
                        else
                        {
                            value = (Int16)(chl.ListAuxChl[0].CCap & 0XFFFF);
                        }
                    }

                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(value.ToString(), false);
                    return;
                }

            }
            else
            {
                // The cooling reading from GetCurrCoolTemp6_1 does not depend on the row.
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(_autoLine.GetCurrCoolTemp6_1().ToString(), false);
            }
        }
        #endregion
        #region 天津自研平板
        /// <summary>
        /// Reads per-fixture environment temperatures from the device's PLC status list rather than
        /// from channels. It has no OneZwjSomeFix check and no cooling columns: columns beyond
        /// TotalFixCount stay empty.
        /// </summary>
        private void dataGridViewFloorTemp_TJ_SpaceValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }

            if (e.ColumnIndex > _autoLine.Config.RealTotalFixCount)
            {
                return;
            }

            if (Client == null || !Client.Connected)
            {
                return;
            }

            int n = e.ColumnIndex;
            if (n > _autoLine.Config.TotalFixCount)
            {
                return;
            }

            // 通过通道数量算出设备ID
            byte devId = _autoLine.GetZwjDevID(n, 1);

            // 查找设备
            var dev = Client.LookForDev(DeviceType, devId);
            // The device ID comes from GetZwjDevID(n, 1); an unknown device leaves the cell empty.
            if (dev == null)
            {
                return;
            }

            // 根据夹具编号查找夹具温度
            int dotIndex = _autoLine.GetFixIndexIndev(n);
            // dotIndex selects this fixture's entry in Plc3PT.ListStatus; an index at or past the
            // list length leaves the cell empty.
            if (dev.Plc3PT.ListStatus.Count <= dotIndex)
            {
                return;
            }
            var item = dev.Plc3PT.ListStatus[dotIndex];

            // Rows map to fixed fields: row 0 is EvnTempLeft, row 1 is EvnTempRight, and rows 2 to
            // 7 are EvnTemp3 to EvnTemp8. Any row from 8 on gets no value.
            if (e.RowIndex == 0)
            {
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(item.EvnTempLeft.ToString(), false);
                return;
            }

            if (e.RowIndex == 1)
            {
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(item.EvnTempRight.ToString(), false);
                return;
            }

            if (e.RowIndex == 2)
            {
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(item.EvnTemp3.ToString(), false);
                return;
            }

            if (e.RowIndex == 3)
            {
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(item.EvnTemp4.ToString(), false);
                return;
            }

            if (e.RowIndex == 4)
            {
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(item.EvnTemp5.ToString(), false);
                return;
            }

            if (e.RowIndex == 5)
            {
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(item.EvnTemp6.ToString(), false);
                return;
            }

            if (e.RowIndex == 6)
            {
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(item.EvnTemp7.ToString(), false);
                return;
            }

            if (e.RowIndex == 7)
            {
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(item.EvnTemp8.ToString(), false);
                return;
            }

        }

        #endregion
        #endregion
    }
}
