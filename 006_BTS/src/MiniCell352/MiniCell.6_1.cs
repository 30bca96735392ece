/*
 * Fills cells of virtual-mode grids on a fixture status page and a floor temperature grid, one
 * value at a time as each cell asks for it. Most On6_1 handlers follow one pattern: read a PLC bit
 * or a fixture field, set e.Value, choose the normal, warning or offline style, and last force the
 * offline style when Is6_1FixOnLine reports false, so that check decides over every earlier
 * choice. A positive nCoolID marks a cooling row, not a fixture row: many columns show "--" for
 * it, while others read the PLC bit at index TotalFixCount + nCoolID - 1, which lies after all
 * fixture slots. The handlers share _autoLine, Client, _sysConfig and the three style objects. The
 * temperature handler maps a column to a fixture and a row to a floor, then looks up the channel
 * behind that floor.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography;

using Common;
using Network;
using Newtonsoft.Json;

using Common.Resource;  //表示当前文件需要的资源
using AutoLine;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        #region 6_1界面右侧主界面
        /// <summary>
        /// Sets the connection cell of the cooling area. It walks device IDs 1 to TotalDevCount,
        /// and each device that is found and online overwrites bOnline, so the last online device
        /// decides the result. A device whose PLC type is not one of the four NEW_LINE1 holder
        /// types gives false; one of those types gives its PlcStatuss.IsOnline(). If no device is
        /// online, bOnline stays false and the cell shows disconnect with the warning style.
        /// </summary>
        private void On6_1ConnectStatusCool(DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle styleCell = _styleNormal;
            bool bOnline = false;
            for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
            {
                // Device IDs are 1-based, so loop index 0 looks up device 1; the ID is cast to
                // byte.
                Device dev = Client.LookForDev(DeviceType, (byte)(i + 1));
                if (dev != null)
                {
                    if (((Channel)dev).IsOnline)
                    {
                        if (dev.PlcTypee != Device.PlcType.NEW_LINE1_HOLDER3 &&
                            dev.PlcTypee != Device.PlcType.NEW_LINE1_HOLDER4 &&
                            dev.PlcTypee != Device.PlcType.NEW_LINE1_ONE_HOLDER &&
                            dev.PlcTypee != Device.PlcType.NEW_LINE1_TWO_HOLDER)
                        {
                            bOnline = false;
                        }
                        else
                        {
                            bOnline = dev.PlcStatuss.IsOnline();
                        }
                    }
                }
            }
            // The style set in the declaration is replaced in both branches, so only bOnline picks
            // the look.
            if (bOnline)
            {
                styleCell = _styleNormal;
                e.Value = Resource.connect;
            }
            else
            {
                styleCell = _styleWarning;
                e.Value = Resource.disconnect;
            }
            cell.Style = styleCell;
        }

        /// <summary>
        /// Decides whether a row counts as online, and so whether its cell gets the offline style.
        /// With no client or a disconnected client, every row is offline. For a cooling row the
        /// answer comes from the first online device found: a non-holder PLC type returns false at
        /// once, and a holder type returns its PLC online state. When no device is online the
        /// result is false. A fixture row defers to _autoLine.IsFixOnLine, and callers pass
        /// e.RowIndex as the fixture index.
        /// </summary>
        private bool Is6_1FixOnLine(int nFixIndex, int nCoolID)
        {
            if (Client == null || Client.Connected == false)
                return false;

            // Unlike On6_1ConnectStatusCool, this loop returns at the first online device and does
            // not let later devices overwrite the result.
            if (nCoolID > 0)
            {
                for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
                {
                    Device dev = Client.LookForDev(DeviceType, (byte)(i + 1));
                    if (dev != null)
                    {
                        if (((Channel)dev).IsOnline)
                        {
                            if (dev.PlcTypee != Device.PlcType.NEW_LINE1_HOLDER3 &&
                                dev.PlcTypee != Device.PlcType.NEW_LINE1_HOLDER4 &&
                                dev.PlcTypee != Device.PlcType.NEW_LINE1_ONE_HOLDER &&
                                dev.PlcTypee != Device.PlcType.NEW_LINE1_TWO_HOLDER)
                            {
                                return false;
                            }
                            return dev.PlcStatuss.IsOnline();
                        }
                    }
                }
                return false;
            }
            else
                return _autoLine.IsFixOnLine(nFixIndex);
        }

        //工作状态[9]
        private void On6_1LineMode(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Work mode column. A cooling row shows "--". A fixture row shows the text of
            // fix.Modee, and any mode other than NONE gets the warning style.
            DataGridViewCellStyle styleCell = _styleNormal;

            if (nCoolID > 0)
            {
                e.Value = "--";
            }
            else
            {
                if (fix.Modee != FixtureStatus.TestMode.NONE)
                {
                    styleCell = _styleWarning;
                }

                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    e.Value = (FixtureStatus.Text(fix.Modee));
                }
            }
            // Runs after the value is set, so an offline row still shows its mode text but in the
            // offline style.
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;

            }


            cell.Style = styleCell;
        }
        //工作进度[10]
        private void On6_1LineStatus(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Progress column. A fixture row shows the phase text with any upgrade tip from
            // GetUpgradeTip added to it. WAIT is shown as a warning. Otherwise a non-blank
            // fix.Errorr is shown as a warning and also becomes the cell tooltip.
            DataGridViewCellStyle styleCell = _styleNormal;
            string strToolTip = string.Empty;
            if (nCoolID > 0)
            {
                e.Value = "--";
            }
            else
            {
                string strTemp2 = FixtureStatus.Text(fix.Progres);
                strTemp2 += GetUpgradeTip(fix);

                e.Value = strTemp2;
                if (fix.Progres == FixtureStatus.Phase.WAIT)
                {
                    styleCell = _styleWarning;
                }
                else if (!string.IsNullOrWhiteSpace(fix.Errorr) && nCoolID <= 0)
                {
                    styleCell = _styleWarning;
                    strToolTip = fix.Errorr;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            // The tooltip is written on every call, empty when there is no error, so error text
            // from an earlier refresh is removed once the fixture's error clears.
            cell.ToolTipText = strToolTip;
            cell.Style = styleCell;
        }

        //夹具盖闭合状态[11]
        private void On6_1OpenOrClose(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Clamp column. The style starts as offline, so with no PLC status the cell keeps its
            // old value and is drawn offline. For example, with TotalFixCount 12 a cooling row
            // with nCoolID 1 reads bit index 12, while fixture 3 reads index 2.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    index = fix.FixtureID - 1;
                }

                // A set clamp bit is the normal state. A released clamp is shown as a warning.
                if (plc.GetPlcStatus(Device.PlcStatus.type.FT6_FIXTURE_CLAMP, index))
                {
                    e.Value = Resource.Clamp;
                    styleCell = _styleNormal;
                }
                else
                {
                    e.Value = Resource.FRelease;
                    styleCell = _styleWarning;
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }

        //上料信号[12]
        private void On6_1HaveMaterial(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Material presence column, using the same index rule as the clamp column: cooling
            // rows after the fixture slots, fixture rows at FixtureID - 1.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    index = fix.FixtureID - 1;
                }

                // Material present is normal here. The second material column below uses the
                // opposite styling.
                if (plc.GetPlcStatus(Device.PlcStatus.type.NEW_LINE_CELLPRESENT, index))
                {
                    e.Value = Resource.Materials;
                    styleCell = _styleNormal;
                }
                else
                {
                    e.Value = Resource.NoMaterial;
                    styleCell = _styleWarning;
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //1#线体需求[13]
        private void On6_1Req(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Line request column. Only fixture rows read the LINEREQUIRED_NG bit, and a set bit
            // shows a request in the warning style.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (plc.GetPlcStatus(Device.PlcStatus.type.LINEREQUIRED_NG, fix.FixtureID - 1))
                {
                    e.Value = Resource.HaveRequest;
                    styleCell = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoRequest;
                    styleCell = _styleNormal;
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //通知搬送1[14]
        private void On6_1Move1(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Transfer request column. Cooling rows read the bit after the fixture slots, and a
            // pending request is shown as a warning.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    index = fix.FixtureID - 1;
                }

                if (plc.GetPlcStatus(Device.PlcStatus.type.TRANSFER, index))
                {
                    e.Value = Resource.HaveRequest;
                    styleCell = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoRequest;
                    styleCell = _styleNormal;
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //下料信号1[15]
        private void On6_1Move2(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Unload signal column. It uses the same index rule, reads the CELL_UNLOAD bit, and
            // shows a set bit as a warning.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    index = fix.FixtureID - 1;
                }

                if (plc.GetPlcStatus(Device.PlcStatus.type.CELL_UNLOAD, index))
                {
                    e.Value = Resource.HaveRequest;
                    styleCell = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoRequest;
                    styleCell = _styleNormal;
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //2#线体老化状态[16]
        private void On6_1FormStatus(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Aging status column. Only fixture rows read TWO_AGING, and a set bit shows formation
            // in progress as a warning.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (plc.GetPlcStatus(Device.PlcStatus.type.TWO_AGING, fix.FixtureID - 1))
                {
                    e.Value = Resource.BeingFormation;
                    styleCell = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoFormation;
                    styleCell = _styleNormal;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //均衡状态[17]
        private void On6_1Auto(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Auto/manual column. GetAuto takes no index, so every row with a PLC status shows the
            // same value, and manual mode is the warning state.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                if (plc.GetAuto())
                {
                    e.Value = Resource.Automatic;
                    styleCell = _styleNormal;
                }
                else
                {
                    e.Value = Resource.Manual;
                    styleCell = _styleWarning;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }

        //夹具来源[18]
        private void On6_1coolComeFrom(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Fixture source column. With no PLC status it returns without touching the value or
            // style, unlike the other handlers, which fall back to the offline style. The roles
            // here are the reverse of most columns: cooling rows show GetCoolComeFrom and fixture
            // rows show "--".
            if (plc == null)
            {
                return;
            }

            DataGridViewCellStyle styleCell = _styleNormal;
            if (nCoolID > 0)
            {
                e.Value = plc.GetCoolComeFrom();
            }
            else
            {
                e.Value = "--";
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }

        //条码来源[19]
        private void On6_1BarcodeComeFrom(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Barcode source column. Once a PLC status exists the style is normal, and this column
            // has no warning state. Fixture rows show the barcode index for FixtureID - 1 as text.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                styleCell = _styleNormal;

                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    e.Value = string.Format("{0}", plc.GetBarcodeIndex(fix.FixtureID - 1));
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }

        //夹具屏蔽[20]
        private void On6_1Shield(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shield column. A shielded fixture is shown as a warning, and cooling rows show "--".
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (plc.GetFixtureShield(fix.FixtureID - 1))
                {
                    e.Value = Resource.HaveSignal;
                    styleCell = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    styleCell = _styleNormal;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //夹具温度[21]
        private void On6_1FixTemp(Device.PlcStatus plc, DataGridViewCell cell,
                FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Temperature range column. The meaning of the GetFixtureTemp bit depends on
            // IsTempOutofRangeSet1. When that setting is false, a set bit means out of range. When
            // it is true, a set bit means within range. Both branches show out-of-range as a
            // warning.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (!_autoLine.Config.IsTempOutofRangeSet1)
                {
                    if (plc.GetFixtureTemp(fix.FixtureID - 1))
                    {
                        e.Value = Resource.OutsideScope;
                        styleCell = _styleWarning;
                    }
                    else
                    {
                        e.Value = Resource.WithinScope;
                        styleCell = _styleNormal;
                    }
                }
                else
                {
                    if (plc.GetFixtureTemp(fix.FixtureID - 1))
                    {
                        e.Value = Resource.WithinScope;
                        styleCell = _styleNormal;
                    }
                    else
                    {
                        e.Value = Resource.OutsideScope;
                        styleCell = _styleWarning;
                    }
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //压力异常[22]
        private void On6_1Press(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Pressure change column. The bit index comes from GetFixinDev(e.RowIndex, plc), not
            // from FixtureID - 1 as in most other columns, so it is based on the row's position.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (plc.GetPressureChange(GetFixinDev(e.RowIndex, plc)))
                {
                    e.Value = Resource.HaveSignal;
                    styleCell = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    styleCell = _styleNormal;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //此工位测试完成[23]
        private void On6_1Finish(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Step finish column. A set finish bit for the fixture is shown in the warning style.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (plc.GetStepFinish(fix.FixtureID - 1))
                {
                    e.Value = Resource.HaveSignal;
                    styleCell = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    styleCell = _styleNormal;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //上料信号2[24]
        private void On6_1HaveMaterial2(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Second material column. Its index rule matches the first material column, but a
            // present cell is shown as a warning and an absent one as normal.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    index = fix.FixtureID - 1;
                }

                if (plc.GetMaterial2(index))
                {
                    e.Value = Resource.Materials;
                    styleCell = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoMaterial;
                    styleCell = _styleNormal;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //移栽信号1[25]
        private void On6_1Move1_2(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // First transplant column. Cooling rows read the bit after the fixture slots, and an
            // active transplant is shown as a warning.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    index = fix.FixtureID - 1;
                }

                if (plc.GetMove1_2(index))
                {
                    e.Value = Resource.HaveTransplan;
                    styleCell = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoTransplan;
                    styleCell = _styleNormal;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //此工位上料为盖帽[26]
        private void On6_1FormOrCap(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Form-or-cap column. Once a PLC status exists the style is normal whichever way the
            // bit reads. A set bit shows cap, a clear bit shows formation.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                styleCell = _styleNormal;
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (plc.GetIcOrAg(fix.FixtureID - 1))
                {
                    e.Value = Resource.cap;
                }
                else
                {
                    e.Value = Resource.formation;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }

        //搬送完成2[27]
        private void On6_1Move2_2(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Second transplant column. It uses the same index rule and styling as the first
            // transplant column but reads GetMove2_2.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                int index = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    index = fix.FixtureID - 1;
                }

                if (plc.GetMove2_2(index))
                {
                    e.Value = Resource.HaveTransplan;
                    styleCell = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoTransplan;
                    styleCell = _styleNormal;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //品质查核[28]
        private void On6_1AllNG(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Quality check column. A set all-NG bit for the fixture is shown as a warning, and
            // cooling rows show "--".
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (plc.GetAllNg(fix.FixtureID - 1))
                {
                    e.Value = Resource.HaveSignal;
                    styleCell = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    styleCell = _styleNormal;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //条码非法[29]
        private void On6_1BarcodeInavlid(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Barcode validity column. An invalid barcode bit is shown as a warning with the
            // illegal text.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (plc.GetBarcodeInvalid(fix.FixtureID - 1))
                {
                    e.Value = Resource.Illegal;
                    styleCell = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Legitimate;
                    styleCell = _styleNormal;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }

        //预压完成[30]
        private void On6_1PerFinish(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Pre-press finish column. Like the pressure change column, its bit index comes from
            // GetFixinDev for the row, not from the fixture ID.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (plc.GetPreFinish(GetFixinDev(e.RowIndex, plc)))
                {
                    e.Value = Resource.HaveSignal;
                    styleCell = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoSignal;
                    styleCell = _styleNormal;
                }
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        //测试压力
        private void On6_1TestPress(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Test pressure column. It does not use the PLC status, so it is filled even when plc
            // is null. A cooling row uses the current cooling pressure. A fixture row uses
            // GetPress6_1 with the 1-based FixtureID, not FixtureID - 1. Either value is divided
            // by 1000.
            DataGridViewCellStyle styleCell = _styleNormal;

            double fPress = 0;
            if (nCoolID > 0)
            {
                fPress = (double)_autoLine.GetCurrCoolPress6_1() / 1000;
            }
            else
            {
                fPress = (double)_autoLine.GetPress6_1(fix.FixtureID) / 1000;
            }

            //2.1.0381通讯的压力小数为100
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.AUTOLINESSC352_LINE_CELL ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.AUTOLINESSC352_COOL ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.AUTOLINE_500 ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.AUTOLINESSC352_FORMCATION ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.AUTOLINE_500S)
            {
                // In the listed start modes the scaled value is multiplied by 100 and given the N
                // unit string, so a value of 2500 becomes 2.5 and is shown as 250 with that unit.
                // All other modes format the pressure through GetDisplayPressStr.
                e.Value = (fPress * 100).ToString() + _sysConfig.SysUnit.GetUnitStr(Unit.type.N);
            }
            else
            {
                e.Value = GetDisplayPressStr(fPress);
            }

            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }

        //托盘条码
        private void On6_1TrayCode(Device.PlcStatus plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Tray code column. Cooling rows and fixtures with a null or empty tray code show
            // "--". Every shown value uses the normal style unless the row is offline.
            DataGridViewCellStyle styleCell = _styleOffline;
            if (nCoolID > 0)
            {
                e.Value = "--";
                styleCell = _styleNormal;
            }
            else
            {
                string cTrayCode = fix.TrayCode;
                if (string.IsNullOrEmpty(cTrayCode))
                {
                    e.Value = "--";
                    styleCell = _styleNormal;
                }
                else
                {
                    e.Value = cTrayCode;
                    styleCell = _styleNormal;
                }
            }
            if (!Is6_1FixOnLine(e.RowIndex, nCoolID))
            {
                styleCell = _styleOffline;
            }

            cell.Style = styleCell;
        }
        #endregion

        #region 6_1界面中间温度数据
        /// <summary>
        /// Fills the floor temperature grid, and only when OneZwjSomeFix is set; otherwise every
        /// cell stays empty. Rows 0 to FloorCountEachFix - 1 are floors, and one extra last row
        /// holds the cold press value. In data columns the column index is used directly as the
        /// 1-based fixture ID.
        /// </summary>
        private void dataGridViewFloorTemp_6_1ValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }

            if (e.ColumnIndex == colFloorID.Index)
            {
                //层号1-n
                if (e.RowIndex < _autoLine.Config.FloorCountEachFix)
                {
                    // Floor rows are numbered from 1, so row 0 shows 1.
                    e.Value = e.RowIndex + 1;
                }
                else
                {
                    e.Value = Resource.ColdPress;   //多1行：冷压
                }
            }
            else
            {
                // Every data cell needs a connected client. Without one the cell stays blank
                // instead of showing stale or default data.
                if (Client == null ||
                   Client.Connected == false)
                {
                    return;
                }

                if (e.RowIndex < _autoLine.Config.FloorCountEachFix)
                {
                    int ffixID = e.ColumnIndex;
                    // Columns beyond the configured fixture count have no fixture and stay blank.
                    if (ffixID > _autoLine.Config.TotalFixCount)
                    {
                        return;
                    }

                    System.Collections.Generic.List<FixtureConfig> lstConfig =
                        _autoLine.Config.GetChlConfig(ffixID - 1);

                    // Devices hold FixCountEachDev fixtures each, and device IDs start at 1. For
                    // example, with 4 fixtures per device, fixture 6 gives (6 - 1) / 4 + 1 = 2, so
                    // it belongs to device 2.
                    ushort devid = (ushort)((ffixID - 1) / _autoLine.Config.FixCountEachDev + 1);
                    int floorx = e.RowIndex;

                    // The row is checked against the number of channel configs for this fixture,
                    // so a fixture with fewer configured floors than FloorCountEachFix leaves the
                    // extra rows blank.
                    if (floorx < 0 || floorx >= lstConfig.Count)
                    {
                        return;
                    }

                    // The channel is found from the floor's unit and channel IDs on the computed
                    // device. A channel that is missing, offline or has no auxiliary channels
                    // leaves the cell blank.
                    Channel chl = _autoLine.Client.LookForChl(DeviceType, devid,
                                                           lstConfig[floorx].UnitID, lstConfig[floorx].ChlID);
                    if (chl == null)
                    {
                        return;
                    }

                    if (chl.IsOnline == false)
                    {
                        return;
                    }

                    if (chl.ListAuxChl.Count <= 0)
                    {
                        return;
                    }

                    // Only the first auxiliary channel's temperature is shown, converted to the
                    // configured display unit.
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].Temp.ToString(), false);
                }
                else
                {
                    // In the cold press row only column 1 gets a value, the current cooling
                    // temperature. Other columns in that row stay blank.
                    if (e.ColumnIndex == 1)
                    {
                        //夹具外控温度
                        e.Value = _sysConfig.SysUnit.ToDisplayTempStr(_autoLine.GetCurrCoolTemp6_1().ToString(), false);
                    }
                }
            }
        }
        #endregion
    }
}
