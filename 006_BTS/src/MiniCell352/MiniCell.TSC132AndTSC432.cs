/*
 * Supplies cell text and style for the MiniCell form's fixture-status and floor-temperature grids
 * on TSC132 and TSC432 lines, and handles closing and upgrade actions. The grids raise
 * DataGridViewCellValueEventArgs requests, and each handler sets e.Value and cell.Style from three
 * sources: PLC status bits, the latest auxiliary-channel readings from the client, and the fixture
 * status list. Every status handler first picks a style from the PLC bit, then replaces it with
 * the offline style whenever _autoLine reports the fixture off line, so the offline check always
 * has the last word. AllowDispose gates closing on unsaved cool data, upgrade state and an admin
 * password. The upgrade handlers collect selected device IDs, open a ZwjUpdateAll window and route
 * its task events back to this form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Resource = Common.Resource;
using AutoLine;
using FixtureConfig = AutoLine.FixtureConfig;
using static Common.Device;
using static Common.AutoLinePlusConfig;
using Upgrade;
using Bramedor.BTS.Service;
using AutoLineLogistics.Offer;
using AutoLineLogistics.Static;
using PlcStatus = Common.PlcStatus;

namespace BTS.MiniCell352
{
    //微型电池分容柜运行
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        #region DataGridViewFixtureView:机台状态


        /// <summary>
        /// Starts from the offline style so a missing PLC leaves the cell grey with no value set. A
        /// raised shield bit shows HaveSignal in warning style. On-line state is looked up by the
        /// grid row index, not by fixture ID as the TSC432 handlers do.
        /// </summary>
        private void OnTsc132Shield(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetFixtureShield(index))
                {
                    e.Value = Resource.Resource.HaveSignal;
                    styleG = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoSignal;
                    styleG = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) styleG = _styleOffline;
            cell.Style = styleG;
        }

        /// <summary>
        /// IsTempOutofRangeSet1 flips the meaning of the temperature bit. With the setting on, a
        /// raised bit means within scope. With it off, a raised bit means outside scope. The two
        /// inner branches are mirror images, so both values of the setting must be kept in step
        /// when either is changed.
        /// </summary>
        private void OnTsc132FixTemp(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetFixtureTemp(index))
                {
                    if (_autoLine.Config.IsTempOutofRangeSet1)
                    {
                        e.Value = Resource.Resource.WithinScope;
                        styleG = _styleNormal;
                    }
                    else
                    {
                        e.Value = Resource.Resource.OutsideScope;
                        styleG = _styleWarning;
                    }
                }
                else
                {
                    if (_autoLine.Config.IsTempOutofRangeSet1)
                    {
                        e.Value = Resource.Resource.OutsideScope;
                        styleG = _styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.Resource.WithinScope;
                        styleG = _styleNormal;
                    }
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// A raised pressure-change bit is treated as abnormal, giving HaveSignal in warning style.
        /// A clear bit gives NoSignal in normal style.
        /// </summary>
        private void OnTsc132Press(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetPressureChange(index))
                {
                    e.Value = Resource.Resource.HaveSignal;
                    styleG = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoSignal;
                    styleG = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// The colours here are the reverse of the other signal columns: a raised step-finish bit
        /// is normal, and a missing one is shown as a warning.
        /// </summary>
        private void OnTsc132Finish(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetStepFinish(index))
                {
                    e.Value = Resource.Resource.HaveSignal;
                    styleG = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.NoSignal;
                    styleG = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// A raised all-NG bit shows HaveSignal in warning style; a clear bit shows NoSignal in
        /// normal style.
        /// </summary>
        private void OnTsc132AllNG(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC132FixIndexInUnit(fix.FixtureID);
                if (plc.GetAllNg(index))
                {
                    e.Value = Resource.Resource.HaveSignal;
                    styleG = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoSignal;
                    styleG = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// Reads the set pressure from the first auxiliary channel of the fixture's first
        /// configured channel, not from the PLC, so the plc argument is unused. If no config,
        /// channel or auxiliary channel is found, 0 is displayed.
        /// </summary>
        private void OnTsc132SetPress(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            double value = 0;
            // Maps the 1-based fixture ID to a 1-based device ID. For example, with
            // FixCountEachDev = 8 and FixtureID = 10, (9 / 8) + 1 gives device 2.
            ushort sDevID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);

            List<FixtureConfig> listCfg = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            if (listCfg.Count > 0)
            {
                Channel dev = _autoLine.Client.LookForChl(DeviceType, sDevID, listCfg[0].UnitID, listCfg[0].ChlID);
                if (dev != null && dev.ListAuxChl.Count > 0)
                {
                    // Takes bits 32–63 of CEng as the set-pressure value. For example, a CEng
                    // whose upper half holds 5 yields 5.
                    value = (int)((dev.ListAuxChl[0].CEng >> 32) & 0xFFFFFFFF);
                }
            }

            e.Value = GetDisplayPressStr(value);

            var styleG = _styleNormal;
            if (!_autoLine.IsFixOnLine(e.RowIndex)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// The test pressure comes from _autoLine, keyed by fixture ID. The style is always normal
        /// unless the fixture is off line.
        /// </summary>
        private void OnTsc132TestPress(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            double value = _autoLine.GetTsc132TestPress(fix.FixtureID);

            e.Value = GetDisplayPressStr(value);

            var styleG = _styleNormal;
            if (!_autoLine.IsFixOnLine(e.RowIndex)) styleG = _styleOffline;
            cell.Style = styleG;
        }

        /// <summary>
        /// The floor-temperature grid has one column per fixture, with column index n standing for
        /// fixture n. Each row is a floor, plus one extra row at index FloorCountEachFix that shows
        /// the fixture's own temperature.
        /// </summary>
        private void dataGridViewFloorTemp_Tsc132ValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // The grid is filled only in the mode where one device holds several fixtures; in the
            // other mode every cell stays empty.
            if (_autoLine.Config.OneZwjSomeFix == false) return;
            if (e.ColumnIndex == colFloorID.Index)//查询列号
            {
                // Floor numbers are shown 1-based, so row 0 displays 1. This column is filled even
                // while the client is disconnected.
                e.Value = (e.RowIndex + 1);//查询每行
                return;
            }
            if (Client == null || Client.Connected == false)
            {
                return;
            }
            //每列的数据
            int nCol = e.ColumnIndex;
            if (nCol > _autoLine.Config.TotalFixCount) return;
            List<FixtureConfig> listCfg = _autoLine.Config.GetChlConfig(nCol - 1);//根据机台ID取得相应的配置

            // The device ID passes through a byte cast before it is stored, so values above 255
            // wrap around.
            ushort sDevID = (byte)((nCol - 1) / _autoLine.Config.FixCountEachDev + 1);

            int row = e.RowIndex;
            // The extra fixture-temperature row has no channel config of its own, so it borrows
            // the last floor's channel. For example, with FloorCountEachFix = 6, row 6 reads the
            // config at index 5.
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix) row = e.RowIndex - 1;//每台机最后一行取机台温度
            // Rows beyond the fixture's configured channels, such as a configuration with fewer
            // floors than FloorCountEachFix, leave the cell empty.
            if (row < 0 || row >= listCfg.Count) return;

            Channel dev = _autoLine.Client.LookForChl(DeviceType, sDevID, listCfg[row].UnitID, listCfg[row].ChlID);
            if (dev == null || dev.IsOnline == false) return;
            if (dev.ListAuxChl.Count <= 0) return;

            // The two kinds of row read different fields of the same auxiliary channel: the
            // fixture-temperature row uses the low 16 bits of DCap, and floor rows use the low 16
            // bits of CCap.
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
            {
                double temp = (Int16)(dev.ListAuxChl[0].DCap & 0xFFFF);//因测头温度存在 0xFFFF的值，需要强转成short再赋值给double
                string sDispTemp = _sysConfig.SysUnit.ToDisplayTempStr(temp.ToString(), false);
                e.Value = string.Format("{0}", sDispTemp);
            }
            else
            {
                double tempSer = (Int16)(dev.ListAuxChl[0].CCap & 0xFFFF);//因测头温度存在 0xFFFF的值，需要强转成short再赋值给double
                string sDispTemp = _sysConfig.SysUnit.ToDisplayTempStr(tempSer.ToString(), false);
                e.Value = string.Format("{0}", sDispTemp);
            }
        }
        #endregion




        /// <summary>
        /// Maps a fixture-status grid row to a fixture and its device's TSC432 PLC block, then
        /// hands off to the handler for the column type. Column types without a case leave the cell
        /// unchanged.
        /// </summary>
        private void dataGridViewFixtureView_TSC432ValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            if (_autoLine.Config.OneZwjSomeFix == false) return;
            // Rows start at StartDevID, so the fixtures of earlier devices are subtracted from the
            // total before the row is bounds-checked.
            if (e.RowIndex > (_autoLine.Config.TotalFixCount - (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev)) return;
            // Converts the row into an index in ListFixStatus. For example, with StartDevID = 3
            // and FixCountEachDev = 4, row 0 becomes index 8, which belongs to device 8 / 4 + 1 =
            // 3.
            int idxList = e.RowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
            if (idxList >= this.ListFixStatus.Count) return;
            FixtureStatus fix = this.ListFixStatus[idxList];
            Device dev = null;
            PlcTSC42Status plc = null;
            ushort sDevID = (byte)(idxList / _autoLine.Config.FixCountEachDev + 1);
            // The device is looked up only while the client is connected. Otherwise plc stays
            // null, and the PLC-based handlers fall back to the offline style with no value.
            if (Client != null && Client.Connected == true)
            {
                dev = Client.LookForDev(DeviceType, sDevID);
            }
            if (dev != null)
            {
                plc = dev.PlcTSC432;
            }

            switch (col.ColType)
            {
                case PlcStatus.type.DevID:
                    OnTsc432DevID(sDevID, e);
                    break;
                case PlcStatus.type.FixID:
                    OnTsc432FixID(fix.FixtureID, e);
                    break;
                case PlcStatus.type.ConnectStatus:
                    OnTsc432ConnectStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.LineMode:
                    OnTsc432LineMode(plc, cell, fix, e);
                    break;
                case PlcStatus.type.LineStatus:
                    OnTsc432LineStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.HaveMaterial:
                    OnTsc432HaveMaterial(plc, cell, fix, e);
                    break;
                case PlcStatus.type.OpenOrClose:
                    OnTsc432OpenOrClose(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Req:
                    OnTsc432Req(plc, cell, fix, e);
                    break;
                case PlcStatus.type.FormStatus:
                    OnTsc432FormStatus(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Move:
                    OnTsc432Move(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Shield:
                    OnTsc432Shield(plc, cell, fix, e);
                    break;
                case PlcStatus.type.FixTemp:
                    OnTsc432FixTemp(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Chl5VErr:
                    OnTsc432Chl5VErr(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Auto:
                    OnTsc432Auto(plc, cell, fix, e);
                    break;
                case PlcStatus.type.Finish:
                    OnTsc432Finish(plc, cell, fix, e);
                    break;
                case PlcStatus.type.FloorTemp:
                    OnTsc432FloorTemp(plc, cell, fix, e);
                    break;
            }
        }

        /// <summary>
        /// Splits a device ID into a group and a position within groups of five. For example,
        /// device 7 gives (6 / 5 + 1) = 2 and (6 % 5 + 1) = 2, so the text is "2_2".
        /// </summary>
        public string GetTSC432DevIDStr(ushort sDevID)
        {
            return string.Format("{0}_{1}", (sDevID - 1) / 5 + 1, (sDevID - 1) % 5 + 1);
        }

        /// <summary>
        /// Gives the 0-based position of a fixture within its device, which is the index used for
        /// the PLC bit lookups. For example, with FixCountEachDev = 40, fixture 45 gives 44 % 40 =
        /// 4.
        /// </summary>
        private int GetTSC432FixIndexInUnit(int nFixID)
        {
            return (nFixID - 1) % (_autoLine.Config.FixCountEachDev);
        }
        public string GetTSC432FixIDStr(int nFixID)
        {
            // Every completed block of 40 fixture IDs is shifted back by 4, so each block advances
            // i by only 36. i is then split as i / 72, (i % 72) / 12 and i % 12, each shown
            // 1-based. For example, fixture 41 gives i = 41 - 4 - 1 = 36, which is "1_4_1", and
            // fixture 81 gives i = 72, which is "2_1_1".
            var i = nFixID - (nFixID - 1) / 40 * 4 - 1;
            return string.Format("{0}_{1}_{2}", i / 72 + 1, (i % 72) / 12 + 1, i % 12 + 1);
        }
        private void OnTsc432DevID(ushort sDevID, DataGridViewCellValueEventArgs e)
        {
            // Shows the grouped form followed by the raw device number, for example "2_2(7)" for
            // device 7.
            e.Value = string.Format("{0}({1})", GetTSC432DevIDStr(sDevID), sDevID);
        }
        private void OnTsc432FixID(int nFixID, DataGridViewCellValueEventArgs e)
        {
            e.Value = GetTSC432FixIDStr(nFixID);
        }
        /// <summary>
        /// Connection state comes from IsFixOnLine rather than the PLC. An off-line fixture is
        /// shown in warning style, not the offline style. The message filled in by IsFixOnLine
        /// becomes the tooltip, so the reason is visible on hover.
        /// </summary>
        private void OnTsc432ConnectStatus(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle styleG;
            var msg = string.Empty;
            if (_autoLine.IsFixOnLine(fix.FixtureID - 1, ref msg))
            {
                styleG = _styleNormal;
                e.Value = Resource.Resource.connect;
            }
            else
            {
                styleG = _styleWarning;
                e.Value = Resource.Resource.disconnect;
            }
            cell.Style = styleG;
            cell.ToolTipText = msg;
        }
        /// <summary>
        /// Any mode other than BtsMode is flagged as a warning, and the offline check still
        /// overrides it.
        /// </summary>
        private void OnTsc432LineMode(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleNormal;
            if (fix.Modee != FixtureStatus.Mode.BtsMode)
                styleG = _styleWarning;
            e.Value = FixtureStatus.Text(fix.Modee);
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// The text is the progress status plus any upgrade tip. Style priority runs offline, then
        /// Stopped, then a non-blank error. Only the error case sets a tooltip, and the tooltip is
        /// reset to empty on every other path so a stale error does not linger.
        /// </summary>
        private void OnTsc432LineStatus(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleNormal;

            string sStatus = FixtureStatus.Text(fix.Progres);
            sStatus += GetUpgradeTip(fix);
            e.Value = sStatus;

            var toolTip = string.Empty;
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1)) styleG = _styleOffline;
            else if (fix.Progres == FixtureStatus.Status.Stopped) styleG = _styleWarning;
            else if (!string.IsNullOrWhiteSpace(fix.Errorr))
            {
                styleG = _styleWarning;
                toolTip = fix.Errorr;
            }

            cell.ToolTipText = toolTip;
            cell.Style = styleG;
        }
        /// <summary>
        /// From here on, the TSC432 handlers read one PLC bit per fixture through GetPlcStatus at
        /// the fixture's in-unit index. In this handler, material present is normal and no material
        /// is a warning.
        /// </summary>
        private void OnTsc432HaveMaterial(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(PlcTSC42Status.type.HaveMaterial, index))
                {
                    e.Value = Resource.Resource.Materials;
                    styleG = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.NoMaterial;
                    styleG = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// A clamped fixture is normal and a released one is a warning.
        /// </summary>
        private void OnTsc432OpenOrClose(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(PlcTSC42Status.type.Clamp, index))
                {
                    e.Value = Resource.Resource.Clamp;
                    styleG = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.FRelease;
                    styleG = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// A pending request is shown as a warning, and no request as normal.
        /// </summary>
        private void OnTsc432Req(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(PlcTSC42Status.type.Request, index))
                {
                    e.Value = Resource.Resource.HaveRequest;
                    styleG = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoRequest;
                    styleG = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// A fixture under test is shown in warning style, and one not testing in normal style.
        /// </summary>
        private void OnTsc432FormStatus(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(PlcTSC42Status.type.Testing, index))
                {
                    e.Value = Resource.Resource.Testing;
                    styleG = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NotTest;
                    styleG = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// An active move signal is shown as a warning.
        /// </summary>
        private void OnTsc432Move(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(PlcTSC42Status.type.Move, index))
                {
                    e.Value = Resource.Resource.HaveTransplan;
                    styleG = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoTransplan;
                    styleG = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// A raised shield bit is a warning, as in the TSC132 shield column.
        /// </summary>
        private void OnTsc432Shield(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(PlcTSC42Status.type.Shield, index))
                {
                    e.Value = Resource.Resource.HaveSignal;
                    styleG = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoSignal;
                    styleG = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// Uses the FixTemp5 bit with the same IsTempOutofRangeSet1 inversion as OnTsc132FixTemp:
        /// with the setting on, a raised bit means within scope.
        /// </summary>
        private void OnTsc432FixTemp(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(PlcTSC42Status.type.FixTemp5, index))
                {
                    if (_autoLine.Config.IsTempOutofRangeSet1)
                    {
                        e.Value = Resource.Resource.WithinScope;
                        styleG = _styleNormal;
                    }
                    else
                    {
                        e.Value = Resource.Resource.OutsideScope;
                        styleG = _styleWarning;
                    }
                }
                else
                {
                    if (_autoLine.Config.IsTempOutofRangeSet1)
                    {
                        e.Value = Resource.Resource.OutsideScope;
                        styleG = _styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.Resource.WithinScope;
                        styleG = _styleNormal;
                    }
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// A raised 5 V channel error bit is shown as HaveSignal in warning style.
        /// </summary>
        private void OnTsc432Chl5VErr(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(PlcTSC42Status.type.Chl5VErr, index))
                {
                    e.Value = Resource.Resource.HaveSignal;
                    styleG = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Resource.NoSignal;
                    styleG = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// Automatic mode is normal and manual mode is a warning.
        /// </summary>
        private void OnTsc432Auto(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(PlcTSC42Status.type.Auto, index))
                {
                    e.Value = Resource.Resource.Automatic;
                    styleG = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.Manual;
                    styleG = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// As in the TSC132 finish column, a raised finish bit is normal and a missing one is a
        /// warning.
        /// </summary>
        private void OnTsc432Finish(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            var styleG = _styleOffline;
            if (plc != null)
            {
                var index = GetTSC432FixIndexInUnit(fix.FixtureID);
                if (plc.GetPlcStatus(PlcTSC42Status.type.Finish, index))
                {
                    e.Value = Resource.Resource.HaveSignal;
                    styleG = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Resource.NoSignal;
                    styleG = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1)) styleG = _styleOffline;
            cell.Style = styleG;
        }
        /// <summary>
        /// Reads the temperature of the first auxiliary channel on channel 1 of the fixture's unit.
        /// The unit number is the fixture's 1-based position within its device. When the channel is
        /// missing or off line, the method returns before setting a value or a style, so the cell
        /// keeps whatever style it had.
        /// </summary>
        private void OnTsc432FloorTemp(PlcTSC42Status plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            ushort dev = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
            byte fixid = (byte)((fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev + 1);
            int row = 1;
            Channel dev1 = _autoLine.Client.LookForChl(DeviceType, dev, fixid, row);
            if (dev1 == null || dev1.IsOnline == false) return;
            if (dev1.ListAuxChl.Count <= 0) return;
            e.Value = _sysConfig.SysUnit.ToDisplayTempStr(dev1.ListAuxChl[0].Temp.ToString(), false);
            var styleG = _styleNormal;
            if (!_autoLine.IsFixOnLine(fix.FixtureID - 1)) styleG = _styleOffline;
            cell.Style = styleG;
        }

        /// <summary>
        /// Returns true only when the form may close. Unsaved cool data needs a Yes from the user,
        /// the upgrade logic must not veto, and an admin password is required when the upgrade
        /// logic asks for one.
        /// </summary>
        public bool AllowDispose()
        {
            bool isNeedPwd = false;
            //冷温池数据检查
            if (this._autoLine != null)
            {
                // Every fixture list that still holds 10PPM cool data raises its own prompt. A Yes
                // moves on to the next list, and the first No cancels closing.
                foreach (var fixdatalist in _autoLine.List10PPMCoolData)
                {
                    if (fixdatalist.ListCoolData.Count > 0)
                    {
                        if (MessageBox.Show(Resource.Resource.ColdPreExitprompt, Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            return false;
                    }
                }
                if (_autoLine.Config.IsExportCoolData == true)
                {
                    // For MiniCell cool data the user is asked at most once: the first Yes ends
                    // the loop, and a No cancels closing.
                    foreach (var fixdatalist in _autoLine.ListPlcMiniCellCoolData)
                    {
                        if (fixdatalist.ListCoolData.Count > 0)
                        {
                            if (MessageBox.Show(Resource.Resource.ColdPreExitprompt, Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                break;
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                // UpgradeAllowDispose may refuse outright or set isNeedPwd through the ref
                // argument, which is checked after both branches.
                if (!_autoLine.apUpgradeLogic.UpgradeAllowDispose(_autoLine.ListUpgrade, _autoLine.Config.OneZwjSomeFix, ref isNeedPwd))
                {
                    return false;
                }
            }
            else if (this._autoLinePlus != null && !_autoLinePlus.apUpgradeLogic.UpgradeAllowDispose(_autoLinePlus._listUpgrade, ConfigVariable.Instance.ConfigPlus.OneZwjSomeFix, ref isNeedPwd))
            {
                return false;
            }

            // When the upgrade logic demands a password, only an admin login lets the form close.
            // The exit is then logged with the logged-in user's name.
            if (isNeedPwd)
            {
                if (!UserLogin.CheckPwd(Client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.Admin))
                    return false;
                OutPut((ushort)0, string.Format(Resource.Resource1.UpgradExitSof, Client.CurrUserName), Log.Leaver.DeviceLog);
            }
            return true;
        }

        /// <summary>清除升级状态列表</summary>
        public void ClearUpgrade()
        {
            // Only one controller is cleared: _autoLine takes precedence, and _autoLinePlus is
            // used only when _autoLine is null.
            if (this._autoLine != null)
            {
                var wnds = this._autoLine.ListUpgrade;
                this._autoLine.apUpgradeLogic.ClearUpgrade(ref wnds);
                return;
            }

            if (this._autoLinePlus != null)
            {
                var wnds = this._autoLinePlus._listUpgrade;
                this._autoLinePlus.apUpgradeLogic.ClearUpgrade(ref wnds);
                return;
            }
        }

        /// <summary>
        /// Converts a fixture-status grid row into a device ID through the ref argument. It returns
        /// false only when the row lies past the fixture list in the several-fixtures-per-device
        /// mode. When neither controller exists it returns true and leaves sDevID unchanged, which
        /// is why callers start from 0 and check for a value above 0.
        /// </summary>
        private bool GetdecIDbycellRowIndex(int cellRowIndex, ref ushort sDevID)
        {
            if (this._autoLine != null)
            {
                if (_autoLine.Config.OneZwjSomeFix == true)
                {
                    int idxList = cellRowIndex + (_autoLine.Config.StartDevID - 1) * _autoLine.Config.FixCountEachDev;
                    if (idxList >= this._autoLine.ListFixStatus.Count)
                    {
                        return false;
                    }
                    sDevID = (ushort)(idxList / _autoLine.Config.FixCountEachDev + 1);
                }
                else
                {
                    // In the other mode each grid row is one device, so row 0 is device 1.
                    sDevID = (ushort)(cellRowIndex + 1);
                }
            }
            else if (this._autoLinePlus != null)
            {
                // The plus controller takes the device ID from its own row-to-device mapping, not
                // from arithmetic on the row.
                ConfigInterface.FixDeviceMapping fdp = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetFixDeviceMappingByDataGrid_nIndex(cellRowIndex);
                sDevID = (ushort)fdp.DevID;
            }
            return true;
        }

        /// <summary>升级、ZWJ全升级</summary>
        private void OnReserveUpgradeZwj_Click()
        {
            // An admin password is required unless TestSimuIni reports client debug mode.
            if (TestSimuIni.IsBTSClientDebug() == false && UserLogin.CheckPwd(Client, _sysConfig, UserLogin.type.CheckPwd, UserManager.type.Admin) == false)
            {
                return;
            }

            var sDevIDs = new List<ushort>();
            // Only selected cells in a DevID column count. Each device is added once however many
            // of its cells are selected, and IDs of 0 are skipped. With no qualifying selection
            // the window still opens, with an empty device list.
            foreach (DataGridViewCell cell in dataGridViewFixtureStatus.SelectedCells)
            {
                var col = dataGridViewFixtureStatus.Columns[cell.ColumnIndex] as FixDataGridViewCol;
                if (col == null || col.ColType != PlcStatus.type.DevID) continue;
                ushort sDevID = 0;
                if (GetdecIDbycellRowIndex(cell.RowIndex, ref sDevID) && sDevID > 0 && !sDevIDs.Contains(sDevID)) sDevIDs.Add(sDevID);
            }
            // Upgrade message boxes are suppressed, and the type is fixed to TSC432. The window is
            // shown modeless, so its tasks return later through OnAddTask rather than through a
            // return value.
            ZwjUpdateAll wndU = new ZwjUpdateAll(Client, DeviceType, sDevIDs)
            {
                StartMode = _sysConfig.sysSet.StartModee,
                Upgrade =
                {
                    NoMessageBox = true,
                    SvrIP = Client.SvrIP,
                    Typee = ZwjUpgrade.Type.TSC432,
                    _StartUpFTP = TransferStartUpFTP,
                }
            };
            wndU.OnAddTask += Wnd_OnAddUpgreadTask;
            wndU.Show();
        }

        /// <summary>
        /// _StartUpFTP is read each time the upgrade window calls this method, so an assignment
        /// made after the window opened still takes effect. When the field is null, the call does
        /// nothing.
        /// </summary>
        private void TransferStartUpFTP()
        {
            if (_StartUpFTP != null)
                _StartUpFTP();
        }

        /// <summary>
        /// Routes an upgrade window's task request by the sender's type to the matching ZWJ or XWJ
        /// handler; any other sender is ignored.
        /// </summary>
        private void Wnd_OnAddUpgreadTask(object sender, System.EventArgs e)
        {
            if (sender is ZwjUpdateAll)
            {
                var wnd = (ZwjUpdateAll)sender;
                OnAddUpgradeZwjTask(wnd);
            }
            else if (sender is XwjUpdateAll)
            {
                var wnd = (XwjUpdateAll)sender;
                OnAddUpgradeXwjTask(wnd);
            }
        }
    }
}
