/*
 * Fills virtual-mode DataGridView cells with MiniCell PLC status. Each handler reads a flag or
 * value from the PLC, writes localized text into e.Value, and picks one of three shared styles:
 * _styleNormal, _styleWarning or _styleOffline. Fixture-row handlers turn the grid row into a PLC
 * slot through RowIndexToFixIndex and MiniCellRowIndexToFixIndexInPlc, then force the offline
 * style when _autoLine says the fixture is off the line. Cool-fixture handlers index the PLC with
 * _autoLine.PlcMiniCellCoolIndex(nCoolID) and force the offline style when the PLC is null or not
 * online. The floor-temperature handler reads auxiliary-channel temperatures through Client for
 * fixture columns and PLC cool-floor temperatures for the remaining columns.
 */
using System;
using System.Collections.Generic;
using Common;
using AutoLine;
using System.Windows.Forms;

namespace BTS.MiniCell352
{

    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        //PLC状态
        #region PLC状态

        // 屏蔽
        private void OnMiniCellFixShield(Common.Device.PlcMiniCell plc, DataGridViewCell cell, 
            DataGridViewCellValueEventArgs e)
        {
            // The style starts as offline, so a null plc leaves e.Value untouched and the cell
            // drawn as offline.
            DataGridViewCellStyle style = _styleOffline;

            if (plc != null)
            {
                // The shield flag is read at the fixture's slot inside its PLC, not at the grid
                // row; a set flag counts as a warning.
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.FIX_SHIELD_USE, MiniCellRowIndexToFixIndexInPlc(e.RowIndex) ))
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
            // This check runs after the PLC branch, so an off-line fixture overrides Normal or
            // Warning even when the PLC gave a value; the text stays, only the colour changes.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;

        }
                

        // 温度
        private void OnMiniCellFixTemp(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // IsTempOutofRangeSet1 flips the meaning of the TMP_INNER_TEMP bit: when true a
                // set bit means within range, when false a set bit means out of range. For
                // example, a bit value of true shows WithinScope in the first case and
                // OutsideScope in the second.
                if (_autoLine.Config.IsTempOutofRangeSet1)
                {
                    if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.TMP_INNER_TEMP,MiniCellRowIndexToFixIndexInPlc( e.RowIndex )))
                    {
                        e.Value = Common.Resource.Resource.WithinScope;
                        style = _styleNormal;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.OutsideScope;
                        style = _styleWarning;
                    }
                }
                else
                {
                    // Inverted polarity: here a set bit is the out-of-range alarm.
                    if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.TMP_INNER_TEMP, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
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
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }


        // 气压1
        private void OnMiniCellFixPress1(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // The status type is not fixed but comes from plc.GetPress(index), so the caller's
                // index selects which pressure flag is read for this fixture slot.
                if (plc.GetPlcStatus(plc.GetPress(index), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    
                    e.Value = Common.Resource.Resource.Have;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Nix;
                    style = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 预检状态
        private void OnMiniCellFixPretestStatus(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // The pre-test signal is shown as a warning while present and as normal while
                // absent.
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.PRE_TEST_SIGNAL, MiniCellRowIndexToFixIndexInPlc( e.RowIndex )))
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

        // 完成
        private void OnMiniCellFixFinish1(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // As with pressure, plc.GetFinish(index) maps the caller's index to the finish
                // flag type; a finished state is styled as a warning.
                if (plc.GetPlcStatus(plc.GetFinish(index), MiniCellRowIndexToFixIndexInPlc( e.RowIndex )))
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
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 来源
        private void OnMiniCellFixCoolComeFrom(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // The style is set to normal as soon as a PLC exists; the offline style is applied
            // further down on two separate conditions.
            DataGridViewCellStyle style = _styleOffline;
            int comeFrom = 0;
            if (plc != null)
            {
                style = _styleNormal;
                // An nCoolID of zero or less means no cool fixture for this row, so "--" is shown
                // instead of a source number.
                if (nCoolID > 0)
                {
                    // The source number is read by cool index, not by the fixture slot the other
                    // fixture handlers use.
                    comeFrom = plc.GetCoolComeFrom(_autoLine.PlcMiniCellCoolIndex(nCoolID));
                    e.Value = comeFrom.ToString();
                }
                else
                {
                    e.Value = "--";
                    // Only the "--" branch checks whether the fixture is on the line; a row with a
                    // cool ID skips that check.
                    if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                        style = _styleOffline;
                }
            }
            // This final check looks at the PLC's own connection, not at the fixture's line state.
            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;

        }
        
        // 气压
        private void OnMiniCellFixPressure(Common.Device.PlcMiniCell plc, DataGridViewCell cell, 
            DataGridViewCellValueEventArgs e, int index)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // The pressure is read as a number at the fixture's PLC slot and formatted by
                // GetDisplayPressStr; the value is shown even when the fixture is off-line, which
                // only greys the cell.
                double pressure = plc.GetPressure(index, MiniCellRowIndexToFixIndexInPlc(e.RowIndex));
                e.Value = GetDisplayPressStr(pressure);
                style = _styleNormal;
            }
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
       


      

        /// <summary>
        /// Unlike the other fixture handlers, this one takes no PLC. It finds the device through
        /// Client by a computed device ID and reads one byte of its whole-status block at
        /// nWholeStatusIndex.
        /// </summary>
        private void OnMiniCellFixFanState_autoline(DataGridViewCell cell,
           DataGridViewCellValueEventArgs e, int nWholeStatusIndex)
        {
            Common.Device.PLCWholeStatus plc = null;
            Common.Device dev = null;
            int iFixIndex = RowIndexToFixIndex(e.RowIndex);
            // ListFixStatus is indexed by the zero-based fixture index, so RowIndexToFixIndex must
            // return a value inside the list.
            AutoLine.FixtureStatus np = ListFixStatus[iFixIndex];
            // This is the row's position within its fixture. For example, with DevCountEachFixture
            // 2, row 5 gives iLocal 1, and position 2 is passed below as a 1-based value.
            int iLocal = e.RowIndex % _autoLine.Config.DevCountEachFixture;
            Byte devId = _autoLine.GetZwjDevID(np.FixtureID, (Byte)(iLocal + 1));
            // The device lookup runs only while the client is connected; otherwise dev and plc
            // stay null and the cell keeps the offline style.
            if (null != Client && Client.Connected)
            {
                dev = Client.LookForDev(DeviceType, (ushort)devId);
            }
            DataGridViewCellStyle style = _styleOffline;
            if (null != dev)
            {
                plc = dev.PlcWholeStatus;
            }

            if (null != plc)
            {
                // Byte value 0 shows undefined (warning), 1 shows good (normal) and 2 shows bad
                // (warning). Any other value leaves e.Value unset and the style offline.
                if (plc.GetPlcStatus(Common.Device.PLCWholeStatus.type.WHOLE_PLC_TYPE_BYTE, nWholeStatusIndex) == 0)
                {
                    e.Value = Common.Resource.Resource.undefine;
                    style = _styleWarning;
                }
                else if (1 == plc.GetPlcStatus(Common.Device.PLCWholeStatus.type.WHOLE_PLC_TYPE_BYTE, nWholeStatusIndex))
                {
                    e.Value = Common.Resource.Resource.good;
                    style = _styleNormal;
                }
                else if (2 == plc.GetPlcStatus(Common.Device.PLCWholeStatus.type.WHOLE_PLC_TYPE_BYTE, nWholeStatusIndex))
                {
                    e.Value = Common.Resource.Resource.bad;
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
        /// Slot of a fixture inside its PLC: with FixCountEachPlc 4, fixture 6 maps to slot 2. A
        /// FixCountEachPlc of zero throws DivideByZeroException.
        /// </summary>
        private int MiniCellFixIndexInPlc(int nFixIndex)
        {
            return nFixIndex % _autoLine.Config.FixCountEachPlc;
        }

        /// <summary>
        /// Turns a grid row into a zero-based fixture index. The start-mode checks come before the
        /// OneZwjSomeFix flag, so a matching start mode wins over the config flag.
        /// </summary>
        private int RowIndexToFixIndex(int nRowIndex)
        {
            if (this._isAutoLinePlus)
            {
                // In AutoLinePlus mode the fixture comes from the row mapping. FixID is 1-based,
                // hence the minus one, and a row with no mapping falls back to fixture 0.
                Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping mapping = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetFixDeviceMappingByDataGrid_nIndex(nRowIndex);
                if(mapping == null)
                    return 0;
                return mapping.FixID-1;
            }
            else
            {
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.FlyBetweenCool)
                {
                    // FlyBetweenCool has at most two fixtures: row 0 is fixture 0 and every other
                    // row is fixture 1.
                    if (nRowIndex != 0)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Cell2Cell)
                {
                    return nRowIndex;
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.TestCellFromKeyence)
                {
                    // Each fixture spans 12 rows in this mode; for example, row 25 gives fixture
                    // 2.
                    return nRowIndex/12;
                }
                else if (_autoLine.Config.OneZwjSomeFix)
                {
                    // The rows start at the first configured device's fixtures. For example, with
                    // StartDevID 3 and FixCountEachDev 2, row 1 gives 1 + 2 * 2 = 5.
                    return nRowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
                }
                else
                {
                    // Default layout: one row per device and DevCountEachFixture devices per
                    // fixture, so with 2 devices per fixture row 5 gives fixture 2.
                    return nRowIndex / _autoLine.Config.DevCountEachFixture;
                }
            }
        }


        /// <summary>
        /// Gives the slot inside a PLC that the fixture-row handlers pass to GetPlcStatus and
        /// GetPressure.
        /// </summary>
        private int MiniCellRowIndexToFixIndexInPlc(int nRowIndex)
        {
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.OneZWJSomeFix ||     // 一台柜2个通道结构
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.TestCell || // Mapping 机制的配置
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.Cell2Cell ||    // 电芯到电芯
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.CapacityStore || // 每包一个柜子
                _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.RobotLine // 机器人线上存在多余的设备ID
                )
            {
                // In these modes each device holds FixCountEachDev slots counted straight from the
                // row. For example, with FixCountEachDev 2, row 5 gives slot 1.
                return nRowIndex % _autoLine.Config.FixCountEachDev;
            }
            else
            {
                // Otherwise the row is first mapped to a fixture, then reduced modulo
                // FixCountEachPlc. For example, with DevCountEachFixture 2 and FixCountEachPlc 4,
                // row 9 gives fixture 4 and slot 0.
                return MiniCellFixIndexInPlc(RowIndexToFixIndex(nRowIndex));
            }
        }

        #endregion
         #region PLC状态

        /// <summary>
        /// Shows connect or disconnect for a device found by nDevID, and puts the first failing
        /// reason into the tooltip. A connected device gets an empty tooltip.
        /// </summary>
        private void OnCoolMiniCellConnectStatus(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nDevID )
        {
            DataGridViewCellStyle style ;
            string sInfo = string.Empty;
            bool bIsOnLine = true;
            // A missing or disconnected client stops the later lookups; bIsOnLine is false, so
            // Client is never dereferenced below.
            if (null == Client || !Client.Connected)
            {
                bIsOnLine = false;
                style = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
                sInfo = Common.Resource.Resource.DisconServer;
            }

            if (bIsOnLine)
            {
                // The checks run in order: device present and online, PLC type is MiniCell, then
                // MiniCell link online. Only the first failure adds its reason to sInfo.
                Common.Device dev =  Client.LookForDev(DeviceType, (ushort)nDevID);
                if (null == dev || !dev.IsOnline)
                {
                    bIsOnLine = false;
                    sInfo += string.Format(Common.Resource.Resource.zwjOffline);
                }
                else if (dev.PlcTypee != Common.Device.PlcType.MiniCell)
                {
                    bIsOnLine = false;
                    // The format receives both the numeric and the named PLC type.
                    sInfo += string.Format(Common.Resource.Resource2.PLCTypeError, (int)dev.PlcTypee,  dev.PlcTypee);
                }
                else if (!dev.PlcMiniCellStatus.IsOnline())
                {
                    bIsOnLine = false;
                    sInfo += string.Format("{0}", dev.PlcMiniCellStatus.ConnectStatusStr);
                }
            }

            // Both branches assign style, which is why it could be declared without a starting
            // value; the earlier assignments in the disconnected case are overwritten here.
            if (bIsOnLine)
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
            cell.ToolTipText = sInfo;
        }

        /// <summary>
        /// The cell always shows "--". Only the style reflects whether the PLC is connected.
        /// </summary>
        private void OnInvalidStatus(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            e.Value = "--";
            if (null != plc)
            {
                if(plc.IsOnline())
                    style = _styleNormal;
            }

            cell.Style = style;
        }




        private void OnCoolFixMiniCellPretestStatus(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Cool-fixture counterpart of the fixture pre-test handler: the same flag, but the
                // index comes from the cool ID.
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.PRE_TEST_SIGNAL,
                    _autoLine.PlcMiniCellCoolIndex(nCoolID)))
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
            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }




        /// <summary>
        /// COOL_IS_AG selects which process label to show, the cap text or the formation text;
        /// either value is styled as normal, since neither is an alarm.
        /// </summary>
        private void OnCoolFixMiniCellIcOrAg(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                bool bIsAG;
                bIsAG = plc.GetPlcStatus(Common.Device.PlcMiniCell.type.COOL_IS_AG,_autoLine.PlcMiniCellCoolIndex(nCoolID));
                if (bIsAG)
                {
                    e.Value = Common.Resource.Resource.cap;
                }
                else
                {
                    e.Value = Common.Resource.Resource.formation;
                }
                style = _styleNormal;
            }
            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnCoolFixMiniCellOpenOrClose(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // A clamped fixture is normal; a released one is shown as a warning.
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.CONTAIN_STATUS,_autoLine.PlcMiniCellCoolIndex(nCoolID)))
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
            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnCoolFixMiniCellHaveMaterial(Common.Device.PlcMiniCell plc, DataGridViewCell cell, 
            DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Material present is the normal state; no material is a warning.
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.HAVE_MATERIAL,_autoLine.PlcMiniCellCoolIndex(nCoolID)))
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
            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }



        private void OnCoolFixMiniCellReq(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // A pending request to the cool fixture is shown as a warning.
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.REQUEST_TOCOLL,_autoLine.PlcMiniCellCoolIndex(nCoolID)))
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
            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnCoolFixMiniCellFormStatus(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nCoolID, int nDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Adding DevIndexInFix to the enum value picks the per-device flag, which relies
                // on the per-device FORM_STATUS types being consecutive. For example, with
                // DevCountEachFixture 2, nDevID 4 reads FORM_STATUS + 1.
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.FORM_STATUS + DevIndexInFix(nDevID), _autoLine.PlcMiniCellCoolIndex(nCoolID)))
                {
                    // While forming is active, the cool fixture's AG flag decides which
                    // in-progress text is shown.
                    if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.COOL_IS_AG, _autoLine.PlcMiniCellCoolIndex(nCoolID)))
                    {
                        e.Value = Common.Resource.Resource.BeingCap;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.BeingFormation;
                    }
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.finish;
                    style = _styleNormal;
                }
            }
            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnCoolFixMiniCellMove1(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // The inbound transplant flag has one value per cool fixture, with no per-device
                // offset.
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.IN_TRANSPLANT_UP,_autoLine.PlcMiniCellCoolIndex(nCoolID)))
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

            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnCoolFixMiniCellMove2_1(Common.Device.PlcMiniCell plc, DataGridViewCell cell,
            DataGridViewCellValueEventArgs e, int nCoolID, int nDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // The outbound flag is per device, offset the same way as FORM_STATUS.
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.OUT_TRANSPLANT_UP + DevIndexInFix(nDevID),_autoLine.PlcMiniCellCoolIndex(nCoolID) ))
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

            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }


        private void OnCoolFixMiniCellAuto(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // A set flag means automatic, which is normal; manual mode is shown as a warning.
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.MAUAL_AUTO,_autoLine.PlcMiniCellCoolIndex(nCoolID)))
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
            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnCoolFixMiniCellShield(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Same meaning as the fixture shield cell, indexed by cool fixture instead of by
                // row.
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.FIX_SHIELD_USE,_autoLine.PlcMiniCellCoolIndex(nCoolID)))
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
            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnCoolFixMiniCellTemp(Common.Device.PlcMiniCell plc, DataGridViewCell cell, 
            DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // The same polarity switch as in the fixture temperature cell, applied at the cool
                // index.
                if (_autoLine.Config.IsTempOutofRangeSet1)
                {
                    if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.TMP_INNER_TEMP,_autoLine.PlcMiniCellCoolIndex(nCoolID)))
                    {
                        e.Value = Common.Resource.Resource.WithinScope;
                        style = _styleNormal;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.OutsideScope;
                        style = _styleWarning;
                    }
                }
                else
                {
                    if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.TMP_INNER_TEMP,_autoLine.PlcMiniCellCoolIndex(nCoolID)))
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

            }

            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        // 气压
        private void OnCoolFixMiniCellPress(Common.Device.PlcMiniCell plc, DataGridViewCell cell, 
            DataGridViewCellValueEventArgs e, int nCoolID, int nDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // The per-device pressure flag is found by offsetting TEST_PRESSURE by the
                // device's position in the fixture.
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.TEST_PRESSURE + DevIndexInFix(nDevID),_autoLine.PlcMiniCellCoolIndex(nCoolID) ))
                {
                    e.Value = Common.Resource.Resource.Have;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Nix;
                    style = _styleNormal;
                }
            }
            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }


        private void OnCoolFixMiniCellFinish(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nCoolID, int nDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Per-device finish flag; as in the fixture finish cell, finished is styled as a
                // warning.
                if (plc.GetPlcStatus(Common.Device.PlcMiniCell.type.FORM_FINISH + DevIndexInFix(nDevID),_autoLine.PlcMiniCellCoolIndex(nCoolID) ))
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
            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnCoolFixMiniCellTestPress(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Pressure slot 0 holds the cool fixture's test pressure.
                double pressure = plc.GetPressure(0, _autoLine.PlcMiniCellCoolIndex(nCoolID) );
                e.Value = GetDisplayPressStr(pressure);
                style = _styleNormal;
            }
            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        private void OnCoolFixMiniCellSetPress(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nCoolID, int nDevID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Set pressures start at slot 1, one per device. For example, with
                // DevCountEachFixture 2, nDevID 3 gives position 0 and reads slot 1.
                double pressure = plc.GetPressure(DevIndexInFix(nDevID) + 1, _autoLine.PlcMiniCellCoolIndex(nCoolID));
                e.Value = GetDisplayPressStr(pressure);
                style = _styleNormal;
            }
            if (null == plc || !plc.IsOnline())
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }		




		/// <summary>
		/// Zero-based position of a 1-based device ID within its fixture: with 2 devices per
		/// fixture, nDevID 5 gives 0 and nDevID 6 gives 1. IDs of zero or less map to 0.
		/// </summary>
		private int DevIndexInFix(int nDevID)
		{
            if (nDevID > 0)
            {
                return (nDevID - 1) % _autoLine.Config.DevCountEachFixture;
            }
            else
                return 0;
		}

		
		
		/// <summary>
		/// Supplies floor-temperature grid cells: the floor-ID column, one column per fixture and
		/// the cool-fixture columns. Nothing is filled when OneZwjSomeFix is set.
		/// </summary>
		private void dataGridViewFloorTemp_MiniCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            if (e.ColumnIndex == this.colFloorID.Index)
            {
                // Floor numbers are shown 1-based.
                e.Value = e.RowIndex + 1;
            }
            else if (e.ColumnIndex <= _autoLine.Config.RealTotalFixCount + _autoLine.Config.CoolFixCount)
            {
                if (null == Client || !Client.Connected)
                {
                    return;
                }
                int columnIndex = e.ColumnIndex;
                // Column indices up to TotalFixCount are used directly as 1-based fixture numbers;
                // higher columns fall to the cool branch.
                if (columnIndex <= this._autoLine.Config.TotalFixCount)
                {
                    List<FixtureConfig> chlConfig = _autoLine.Config.GetChlConfig(columnIndex);
                    // Each floor owns FloorChlCount channels, and the floor's first channel
                    // carries its temperature. The extra row equal to FloorCountEachFix reuses the
                    // last floor's channel. For example, with FloorChlCount 4 and
                    // FloorCountEachFix 5, row 2 gives idx 8 and row 5 gives idx 16.
                    int idx = e.RowIndex * _autoLine.Config.FloorChlCount;
                    if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                    {
                        idx = (e.RowIndex - 1) * _autoLine.Config.FloorChlCount;
                    }
                    // Rows whose channel falls outside the fixture's channel config are left empty
                    // rather than indexed.
                    if (idx < 0 || idx >= chlConfig.Count)
                    {
                        return;
                    }
                    // The fixture's device block starts at (column - 1) * DevCountEachFixture. For
                    // example, column 3 with 2 devices per fixture and config DevID 1 gives device
                    // 5.
                    int nDevID = (columnIndex - 1) * _autoLine.Config.DevCountEachFixture + chlConfig[idx].DevID;
                    Common.Channel ch = Client.LookForChl(DeviceType, nDevID, (int)chlConfig[idx].UnitID, chlConfig[idx].ChlID);
                    if (null == ch || !ch.IsOnline)
                    {
                        return;
                    }
                    // The temperature comes from the first auxiliary channel, so a channel without
                    // any auxiliary channel shows nothing.
                    if (ch.ListAuxChl.Count <= 0)
                    {
                        return;
                    }
                    if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                    {
                        // The extra last row shows the DEng field and the floor rows show CCap,
                        // both from the same auxiliary channel and both formatted by the system
                        // unit settings.
                        e.Value = _sysConfig.SysUnit.ToDisplayTempStr(ch.ListAuxChl[0].DEng.ToString(), false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayTempStr(ch.ListAuxChl[0].CCap.ToString(), false);
                    }
                }
                else
                {
                    // Cool-fixture columns show the PLC's cool-floor temperature for the row's
                    // floor.
                    double t = _autoLine.GetFloorCoolTempPlcMiniCell(e.RowIndex);
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(t.ToString(), false);
                }
            }   
        }

        #endregion
    }

}
