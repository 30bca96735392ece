/*
 * Supplies cell values and styles for the form's virtual-mode status grids. Most PLC signal
 * handlers follow one pattern: start with the offline style, pick a PLC device index, read one
 * boolean from the PLC and write localized text with a warning or normal style. They then force
 * the offline style when the fixture's online check fails, so that check always has the last word.
 * dataGridViewFloorTemp_PIEF_2_6_MESValueNeeded fills the per-floor temperature grid from channel
 * auxiliary readings. dataGridViewFixtureView_JNValueNeeded picks a JNDCR handler by column type,
 * and those handlers read the first entry of the device's PlcJNDcr status list.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

using Network;
using Common;
using AutoLine;
using FixtureConfig = AutoLine.FixtureConfig;
using static Common.AutoLinePlusConfig;
using Common.Resource;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        #region dataGridViewFloorTemp
        //温控简洁版
        private void OnPIEF_2_6_MESTempHeatStop(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // The style starts offline, so a null plc leaves e.Value untouched and the cell drawn
            // as offline.
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                // A positive nCoolID marks a cooling position, which this signal does not cover:
                // the cell shows "--" and keeps the offline style.
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    // GetFixinDev turns the grid row into the device index that the PLC getter
                    // expects.
                    if (plc.GetPreTempHeatingSwitch(GetFixinDev(e.RowIndex, plc)))
                    {
                        e.Value = Resource.stop;
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.Normal;
                        style = _styleNormal;
                    }
                }
            }
            // This runs after the value branch so that an offline fixture overrides a normal or
            // warning style. This handler checks with Is6_1FixOnLine, while most handlers below
            // use IsPIEF_2_6_MESFixOnLine.
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }
        //6.200 预约压力报警
        private void OnPIEF_2_6_MESPressErr(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Same flow as the heating-stop handler: offline by default, "--" for cooling
            // positions, and the offline check applied last.
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    if (plc.GetPrePressErr(GetFixinDev(e.RowIndex, plc)))
                    {
                        // A true pressure-error bit shows Abnormal in warning style; false shows
                        // Normal.
                        e.Value = Resource.Abnormal;
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.Normal;
                        style = _styleNormal;
                    }
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }

        //6.206 控制方式 on off
        private void OnPIEF_2_6_MESShield(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                // Cooling positions are indexed after all fixtures: with TotalFixCount 10 and
                // nCoolID 2 the index is 10 + 2 - 1 = 11. For nCoolID of 0 or less, the row-based
                // index from GetFixinDev replaces it.
                int deviceIndex = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                    deviceIndex = GetFixinDev(e.RowIndex, plc);
                // A true shield bit shows HaveRequest in warning style, and false shows NoRequest
                // in normal style. In these handlers the warning style marks the true state of the
                // bit.
                if (plc.GetFixtureShield(deviceIndex))
                {
                    e.Value = Resource.HaveRequest;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoRequest;
                    style = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }

        //6.209 cutoff 电压控制
        private void OnPIEF_2_6_MESPolarity(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int deviceIndex = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                    deviceIndex = GetFixinDev(e.RowIndex, plc);
                // A true bit shows Cathode in warning style, and false shows Anode in normal
                // style.
                if (plc.GetPolarity(deviceIndex))
                {
                    e.Value = Resource.Cathode;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Anode;
                    style = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }
        //6.210自动机 手动机
        private void OnPIEF_2_6_MESAuto(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                bool autoStatus = false;
                int deviceIndex = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                    deviceIndex = GetFixinDev(e.RowIndex, plc);
                // Only a yuguang40pin PLC outside ManualBarcode start mode reads the per-device
                // auto bit. Every other case uses the PLC-wide GetAuto, which ignores deviceIndex.
                if (Device.PlcType.yuguang40pin == plc.PlcTypee && SystemSet.StartMode.ManualBarcode != _sysConfig.sysSet.StartModee)
                    autoStatus = plc.AutoStatus(deviceIndex);
                else
                    autoStatus = plc.GetAuto();

                // Automatic is shown in warning style and Manual in normal style.
                if (autoStatus)
                {
                    e.Value = Resource.Automatic;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Manual;
                    style = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }
        //6.220 测试启动
        private void OnPIEF_2_6_MESCheckStart(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int deviceIndex = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                    deviceIndex = GetFixinDev(e.RowIndex, plc);
                // A true check-start bit shows HaveSignal, and false shows NoSignal.
                if (plc.GetCheckStart(deviceIndex))
                {
                    e.Value = Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    style = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }

        //6.221 测试运行中
        private void OnPIEF_2_6_MESCheckRuning(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int deviceIndex = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                    deviceIndex = GetFixinDev(e.RowIndex, plc);
                // While the running bit is set the cell shows checkRuning; once it clears it shows
                // checkFinish.
                if (plc.GetCheckRuning(deviceIndex))
                {
                    e.Value = Resource.checkRuning;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.checkFinish;
                    style = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }
        //6.222 测试结果
        private void OnPIEF_2_6_MESCheckResult(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int deviceIndex = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                    deviceIndex = GetFixinDev(e.RowIndex, plc);
                // A true result bit is shown as "NG" in warning style and false as "OK"; these two
                // texts are literals rather than resource strings.
                if (plc.GetCheckResult(deviceIndex))
                {
                    e.Value = "NG";
                    style = _styleWarning;
                }
                else
                {
                    e.Value = "OK";
                    style = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }
        //6.227 条码绑定
        private void OnPIEF_2_6_MESBarcodeBind(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int deviceIndex = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                    deviceIndex = GetFixinDev(e.RowIndex, plc);
                // The barcode-bind bit maps to HaveSignal or NoSignal, the same texts as the
                // check-start handler.
                if (plc.GetBarcodeBind(deviceIndex))
                {
                    e.Value = Resource.HaveSignal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    style = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }
        //6.238 急停状态
        private void OnPIEF_2_6_MESEmeStop(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int deviceIndex = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                    deviceIndex = GetFixinDev(e.RowIndex, plc);
                // The mapping here is true to NoEmeStop with warning style and false to EmeStop
                // with normal style.
                if (plc.GetEmeStop(deviceIndex))
                {
                    e.Value = Resource.NoEmeStop;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.EmeStop;
                    style = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }
        //6.247 挂起信号
        private void OnPIEF_2_6_MESReqPause(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int deviceIndex = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                    deviceIndex = GetFixinDev(e.RowIndex, plc);
                // A true pause-request bit shows HavePause, and false shows NoSuspension.
                if (plc.GetReqPause(deviceIndex))
                {
                    e.Value = Resource.HavePause;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSuspension;
                    style = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }
        //6.248 绑定完成
        private void OnPIEF_2_6_MESBindFinish(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int deviceIndex = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                    deviceIndex = GetFixinDev(e.RowIndex, plc);
                // A true bind-finish bit shows finish, and false shows Unfinished.
                if (plc.GetBindFinish(deviceIndex))
                {
                    e.Value = Resource.finish;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Unfinished;
                    style = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }
        //6.249 电压控制结果
        private void OnPIEF_2_6_MESPolarityErr(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int deviceIndex = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                    deviceIndex = GetFixinDev(e.RowIndex, plc);
                if (plc.GetPolarityErr(deviceIndex))
                {
                    e.Value = Resource.Abnormal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    style = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }

        //6.254 继续完成
        private void OnPIEF_2_6_MESPauseFinish(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int deviceIndex = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                    deviceIndex = GetFixinDev(e.RowIndex, plc);
                // Shows the same finish and Unfinished texts as the bind-finish handler, but reads
                // the pause-finish bit.
                if (plc.GetPauseFinish(deviceIndex))
                {
                    e.Value = Resource.finish;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Unfinished;
                    style = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }
        //6.255 On/Off异常
        private void OnPIEF_2_6_MESOnOffTest(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                int deviceIndex = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                    deviceIndex = GetFixinDev(e.RowIndex, plc);
                // A true On/Off test bit shows Alarm in warning style, and false shows Normal.
                if (plc.GetOnOffTest(deviceIndex))
                {
                    e.Value = Resource.Alarm;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    style = _styleNormal;
                }
            }
            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }
        //6.258 夹具气压状态
        private void OnPIEF_2_6_MESAirPress(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Unlike the handlers above, this one starts with the normal style, does not check
            // plc, and reads through _autoLine using fix.FixtureID, so fix must not be null.
            DataGridViewCellStyle style = _styleNormal;
            double pressValue = 0.0;
            string str = string.Empty;
            // Two readings are taken, at offsets 0 and 16, each divided by 10 and joined with "_".
            // For example, raw 1015 and 998 give "101.5_99.8" followed by the kPa unit string.
            pressValue = _autoLine.GetAirPress6_1(fix.FixtureID, 0);
            str = (pressValue / 10).ToString() + "_";
            pressValue = _autoLine.GetAirPress6_1(fix.FixtureID, 16);
            str = str + (pressValue / 10).ToString() + _sysConfig.SysUnit.GetUnitStr(Unit.type.PressurekPa);
            e.Value = str;
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }
        #endregion
        /// <summary>
        /// Connection status for the cooling PLC: the server connection is checked first, then
        /// whether plc exists, then whether it is online.
        /// </summary>
        private void OnCoolPLC112ConnectStatus(Device.PlcStatus plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            string tips = string.Empty;
            // bErr stays true only while every check passes; a false value selects the disconnect
            // display at the end.
            bool bErr = true;
            // A missing or disconnected client skips the PLC checks and starts the tooltip with
            // DisconServer.
            if (null == Client || !Client.Connected)
            {
                bErr = false;
                style = _styleWarning;
                e.Value = Resource.disconnect;
                tips = Resource.DisconServer;
            }

            if (bErr)
            {
                // A null plc and an offline plc add different tooltip texts, so the tooltip tells
                // the two apart.
                if (null == plc)
                {
                    bErr = false;
                    tips += string.Format(Resource.zwjOffline);
                }
                else if (!plc.IsOnline())
                {
                    bErr = false;
                    tips += string.Format("{0}", Resource.NetWorkMsg0Send5);
                }
            }

            // The final value and style come only from bErr, so the style set in the client branch
            // is always replaced here.
            if (bErr)
            {
                style = _styleNormal;
                e.Value = Resource.connect;
            }
            else
            {

                style = _styleWarning;
                e.Value = Resource.disconnect;
            }

            cell.Style = style;
            // The tooltip is empty when everything is connected.
            cell.ToolTipText = tips;
        }
        //112来源
        private void OnPIEF112CoolSource(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (null != plc)
            {
                style = _styleNormal;
                // The PLC's cooling source is shown only for cooling positions; fixture rows show
                // "--".
                if (nCoolID > 0)//非原始帽温
                {
                    e.Value = plc.GetCoolComeFrom().ToString();
                }
                else
                {
                    e.Value = "--";
                }
            }

            if (!IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID))
                style = _styleOffline;
            cell.Style = style;
        }
        /// <summary>
        /// Fills the floor-temperature grid: rows are floors, the row at FloorCountEachFix holds
        /// the cap temperature, and columns are fixtures followed by cooling positions.
        /// </summary>
        private void dataGridViewFloorTemp_PIEF_2_6_MESValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // Nothing is filled unless one device serves several fixtures (OneZwjSomeFix).
            if (!_autoLine.Config.OneZwjSomeFix) return;
            if (e.ColumnIndex == colFloorID.Index)
            {
                // The floor ID column shows the 1-based row number, and it is filled even when the
                // client is disconnected.
                e.Value = e.RowIndex + 1;
                return;
            }
            else if (e.ColumnIndex > _autoLine.Config.RealTotalFixCount + _autoLine.Config.CoolFixCount)
            {
                // Columns beyond RealTotalFixCount + CoolFixCount get no value.
                return;
            }

            if (null == Client || !Client.Connected) return;
            // The column index is used directly as a 1-based fixture ID, so fixture columns are
            // expected at indexes 1 to RealTotalFixCount.
            int fixID = e.ColumnIndex;
            if (fixID <= _autoLine.Config.RealTotalFixCount)
            {
                // Rows 0 to FloorCountEachFix - 1 are floors and row FloorCountEachFix is the cap
                // row; any later row is left blank.
                if (e.RowIndex <= _autoLine.Config.FloorCountEachFix)
                {
                    // Fixture IDs above TotalFixCount but within RealTotalFixCount are left blank.
                    if (fixID > _autoLine.Config.TotalFixCount) return;

                    List<FixtureConfig> listFixConfig = _autoLine.Config.GetChlConfig(fixID - 1);
                    // The device unit groups FixCountEachDev fixtures: with 4 fixtures per device,
                    // fixID 6 gives (5 / 4) + 1 = 2.
                    ushort unitID = (ushort)((fixID - 1) / _autoLine.Config.FixCountEachDev + 1);
                    int rowIndex = e.RowIndex;
                    // In LR6_2 and LR6_61 modes the cap row has no channel config of its own, so
                    // it reads the channel of the floor above.
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.LR6_2 || _sysConfig.sysSet.StartModee == SystemSet.StartMode.LR6_61)
                    {
                        if (e.RowIndex == _autoLine.Config.FloorCountEachFix)//帽温从上一层取
                        {
                            rowIndex = e.RowIndex - 1;
                        }
                    }
                    // In other modes the cap row keeps its own index, and this bounds check leaves
                    // the cell blank when the config list has no entry for it.
                    if (rowIndex < 0 || rowIndex >= listFixConfig.Count) return;
                    Channel chl = _autoLine.Client.LookForChl(DeviceType, unitID,
                        listFixConfig[rowIndex].UnitID, listFixConfig[rowIndex].ChlID);
                    // The cell stays blank if the channel is missing, offline, or has no auxiliary
                    // channel.
                    if (null == chl || !chl.IsOnline) return;
                    if (chl.ListAuxChl.Count <= 0) return;

                    if (e.RowIndex == _autoLine.Config.FloorCountEachFix)//帽温用设定帽温
                    {
                        // The cap row shows the set temperature held in bits 16–31 of CCap, read
                        // as a signed 16-bit value. For example, 0x00FA0000 gives 250, while an
                        // upper half of 0xFFF6 gives -10.
                        double iTemp = (short)(((UInt64)chl.ListAuxChl[0].CCap >> 16) & 0x0000FFFF);
                        e.Value = _sysConfig.SysUnit.ToDisplayTempStr(iTemp.ToString(), false);
                    }
                    else
                    {
                        // Floor rows show the measured temperature of the first auxiliary channel.
                        e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].Temp.ToString(), false);
                    }
                }
            }
            else//帽温
            {
                // Any row in a cooling column shows the same current cooling temperature.
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr(_autoLine.GetCurrCoolTemp6_1().ToString(), false);
            }
        }

        /// <summary>
        /// Fills the JNDCR fixture grid by sending each column type to its handler. Rows map to
        /// fixture status entries and to devices.
        /// </summary>
        private void dataGridViewFixtureView_JNValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // Rows at or beyond TotalDevCount + CoolFixCount are ignored.
            if (e.RowIndex >= _autoLine.Config.TotalDevCount + _autoLine.Config.CoolFixCount)
                return;

            // Row 0 uses fixture index 0 and every other row uses index 1, and the device ID is
            // that index plus 1. As a result, all rows after the first show the same fixture and
            // device.
            int fixIndex = (e.RowIndex == 0 ? 0 : 1);
            if (fixIndex >= ListFixStatus.Count) return;
            FixtureStatus status = ListFixStatus[fixIndex];

            Device dev = Client.LookForDev(DeviceType, (ushort)(fixIndex + 1));
            if (dev == null) return;
            Device.PlcJNDcr plc = dev.PlcJN;
            if (plc == null) return;
            // col is already a FixDataGridViewCol, so this cast only renames it.
            FixDataGridViewCol fCol = col as FixDataGridViewCol;
            switch (fCol.ColType)
            {
                case PlcStatus.type.DcrBase:
                    // The base column shows the 1-based row number.
                    e.Value = e.RowIndex + 1;
                    break;
                case PlcStatus.type.FixtureStatus://夹具状态
                    e.Value = status.FixtureID;
                    break;
                case PlcStatus.type.PcToAutoConnectStatus://PC到AutoPLC通讯链接状态
                    OnConnectStatus(cell, e);
                    break;
                case PlcStatus.type.LineMode://产线模式
                    OnLineMode(cell, status, e);
                    break;
                case PlcStatus.type.LineStatus://产线状态
                    OnLineStatus(cell, status, e);
                    break;
                case PlcStatus.type.TrayCode://整盘信息从设备AE状态里读取
                    OnJNDCRTraycode(status, cell, e);
                    break;
                case PlcStatus.type.BarCode://条码
                    OnJNDCRBracode(cell, e, status);
                    break;
                case PlcStatus.type.SecondContactConnectStatus:
                    OnJNDCRAutoStatus(cell, e, plc);
                    break;
                case PlcStatus.type.ManualTrayBarcode://手动绑定
                    OnJNDCRTrayStatus(cell, e, plc);
                    break;
                case PlcStatus.type.Work16ChlPosition:
                    OnJNDCRLocation(cell, e, plc);
                    break;
                case PlcStatus.type.AutoEnterLine:
                    OnJNDCRRolLineStatus(cell, e, plc);
                    break;
                case PlcStatus.type.DevStatus:
                    OnJNDCRProcessStatus(status, cell, e, plc);
                    break;
                case PlcStatus.type.OCVBusy:
                    // Each of these item types is read from the PLC by OnJNDCRFixStatus, keyed by
                    // the matching JNDcrItem type.
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.OCVBusy, plc);
                    break;
                case PlcStatus.type.OCVError:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.OCVError, plc);
                    break;
                case PlcStatus.type.OCVDataReturn:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.OCVDataReturn, plc);
                    break;
                case PlcStatus.type.OCVDataErr:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.OCVDataErr, plc);
                    break;
                case PlcStatus.type.OCVLegalData:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.OCVLegalData, plc);
                    break;
                case PlcStatus.type.ChargeBusy:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.ChargeBusy, plc);
                    break;
                case PlcStatus.type.ChargeError:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.ChargeError, plc);
                    break;
                case PlcStatus.type.ChargePause:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.ChargePause, plc);
                    break;
                case PlcStatus.type.ChargeMinCapability:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.ChargeMinCapability, plc);
                    break;
                case PlcStatus.type.ChargeMinUspecifiedTime:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.ChargeMinUspecifiedTime, plc);
                    break;
                case PlcStatus.type.ChargeMaxCapability:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.ChargeMaxCapability, plc);
                    break;
                case PlcStatus.type.ChargeMaxUnspecifiedTime:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.ChargeMaxUnspecifiedTime, plc);
                    break;
                case PlcStatus.type.ChargeMaxCurrentValue:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.ChargeMaxCurrentValue, plc);
                    break;
                case PlcStatus.type.DischargeDataRetuen:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.DischargeDataReturn, plc);
                    break;
                case PlcStatus.type.DischargeError:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.DischargeError, plc);
                    break;
                case PlcStatus.type.DischargePause:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.DischargePause, plc);
                    break;
                case PlcStatus.type.DischargeMinCapability:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.DischargeMinCapability, plc);
                    break;
                case PlcStatus.type.DischargeMinUnspecifiedTime:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.DischargeMinUnspecifiedTime, plc);
                    break;
                case PlcStatus.type.DischargeMaxCapability:
                    OnJNDCRFixStatus(cell, e, Device.JNDcrItem.type.DischargeMaxCapability, plc);
                    break;
                case PlcStatus.type.DischargeOVP:
                    // Discharge limit and time items go through fixNoShow, which blanks them for
                    // fixture 1.
                    fixNoShow(status, cell, e, Device.JNDcrItem.type.DischargeOVP, plc);
                    break;
                case PlcStatus.type.DischargeMinCutOffVoltage:
                    fixNoShow(status, cell, e, Device.JNDcrItem.type.DischargeMinCutOffVoltage, plc);
                    break;
                case PlcStatus.type.DischargeMaxCutOffVoltage:
                    fixNoShow(status, cell, e, Device.JNDcrItem.type.DischargeMaxCutOffVoltage, plc);
                    break;
                case PlcStatus.type.DischargeMaxTime:
                    fixNoShow(status, cell, e, Device.JNDcrItem.type.DischargeMaxTime, plc);
                    break;
                case PlcStatus.type.DischargeMinTime:
                    fixNoShow(status, cell, e, Device.JNDcrItem.type.DischargeMinTime, plc);
                    break;
                case PlcStatus.type.DischargeSafetyTime:
                    fixNoShow(status, cell, e, Device.JNDcrItem.type.DischargeSafetyTime, plc);
                    break;
                case PlcStatus.type.DischargeMaxStandVoltage:
                    fixNoShow(status, cell, e, Device.JNDcrItem.type.DischargeMaxStandVoltage, plc);
                    break;
                case PlcStatus.type.DischargeMinStandVoltage:
                    fixNoShow(status, cell, e, Device.JNDcrItem.type.DischargeMinStandVoltage, plc);
                    break;
                case PlcStatus.type.DischargeMaxStandTime:
                    fixNoShow(status, cell, e, Device.JNDcrItem.type.DischargeMaxStandTime, plc);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Shows "--" in normal style for the fixture with ID 1. For any other fixture it falls
        /// through to the normal item display.
        /// </summary>
        private void fixNoShow(FixtureStatus fix, DataGridViewCell cell, DataGridViewCellValueEventArgs e, Device.JNDcrItem.type type, Device.PlcJNDcr plc)
        {
            if (fix.FixtureID == 1)
            {
                e.Value = "--";
                cell.Style = _styleNormal;
                return;
            }
            OnJNDCRFixStatus(cell, e, type, plc);
        }
        //按道友来，从设备AE位获取
        private void OnJNDCRTraycode(FixtureStatus status, DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style;
            // An empty or whitespace tray code shows an empty string in warning style.
            if (!string.IsNullOrWhiteSpace(status.TrayCode))
            {
                style = _styleNormal;
                e.Value = status.TrayCode;
            }
            else
            {
                style = _styleWarning;
                e.Value = "";
            }
            // The tooltip repeats the displayed tray code, so long codes can be read in full.
            cell.ToolTipText = e.Value.ToString();
            cell.Style = style;
        }
        //条码
        private void OnJNDCRBracode(DataGridViewCell cell, DataGridViewCellValueEventArgs e, FixtureStatus status)
        {
            // A fresh default style is used, so in start modes other than LR6_3 and LR6_41 the
            // cell gets a plain style, an empty tooltip and no value.
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            string tip = string.Empty;
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.LR6_3)
            {
                e.Value = "--";
            }
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.LR6_41)
            {
                int count = 0;
                string strfind = "";
                foreach (BarcodeDefine b in status.ListBarcode)
                {
                    count++;
                    strfind += string.Format("{0},", b.Barcode);
                    // A line break follows every eighth barcode. With 10 barcodes the tooltip
                    // holds 8 comma-ended codes, a break, then 2 more.
                    if (count % 8 == 0)
                        strfind += "\r\n";
                }
                // The cell shows Air in warning style only when the list is empty. Even blank
                // barcodes add a comma, and that makes the text count as present.
                if (string.IsNullOrWhiteSpace(strfind))
                {
                    style = _styleWarning;
                    e.Value = Resource.Air;
                }
                else
                {
                    style = _styleNormal;
                    e.Value = Resource.Have;
                }
                tip = strfind;
            }
            cell.Style = style;
            cell.ToolTipText = tip;
        }
        //自动机还是手动机
        private void OnJNDCRAutoStatus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Device.PlcJNDcr plc)
        {
            // These JNDCR handlers read only the first status entry; when the list is empty the
            // cell is left unchanged.
            if (plc.ListStatus.Count < 1) return;
            // A zero type code gets the warning style; the displayed text comes from GetAutoType.
            if (plc.ListStatus[0].nAutoType == 0)
                cell.Style = _styleWarning;
            else
                cell.Style = _styleNormal;
            e.Value = plc.ListStatus[0].GetAutoType();
        }
        private void OnJNDCRLocation(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Device.PlcJNDcr plc)
        {
            if (plc.ListStatus.Count < 1) return;
            // A current test-channel position of 0 is shown in warning style, and the raw number
            // is displayed.
            if (plc.ListStatus[0].CurrTestChlPosition == 0)
                cell.Style = _styleWarning;
            else
                cell.Style = _styleNormal;
            e.Value = plc.ListStatus[0].CurrTestChlPosition;
        }
        private void OnJNDCRTrayStatus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Device.PlcJNDcr plc)
        {
            if (plc.ListStatus.Count < 1) return;
            // A zero tray-status code gets the warning style; the text comes from
            // GetTrayStatuType.
            if (plc.ListStatus[0].nTrayStatuType == 0)
                cell.Style = _styleWarning;
            else
                cell.Style = _styleNormal;
            e.Value = plc.ListStatus[0].GetTrayStatuType();
        }
        private void OnJNDCRRolLineStatus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Device.PlcJNDcr plc)
        {
            if (plc.ListStatus.Count < 1) return;
            // A zero roller-line status gets the warning style; the text comes from
            // GetRollerLineStatus.
            if (plc.ListStatus[0].nRollerLineStatus == 0)
                cell.Style = _styleWarning;
            else
                cell.Style = _styleNormal;
            e.Value = plc.ListStatus[0].GetRollerLineStatus();
        }
        private void OnJNDCRProcessStatus(FixtureStatus status, DataGridViewCell cell, DataGridViewCellValueEventArgs e, Device.PlcJNDcr plc)
        {
            if (plc.ListStatus.Count < 1) return;
            // A zero process status gets the warning style.
            if (plc.ListStatus[0].nProcessStatus == 0)
                cell.Style = _styleWarning;
            else
                cell.Style = _styleNormal;
            // Fixture 1 shows the charge description of the process status, and every other
            // fixture shows the discharge description.
            if (status.FixtureID == 1)
                e.Value = plc.ListStatus[0].GetProcessStatus_Charge();
            else
                e.Value = plc.ListStatus[0].GetProcessStatus_Discharge();
        }
    }
}
