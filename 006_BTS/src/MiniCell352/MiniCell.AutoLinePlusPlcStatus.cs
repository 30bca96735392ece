/*
 * Fills cells on demand for two virtual DataGridViews of the auto line: the fixture view and the
 * floor temperature grid. The fixture view has one row per heat fixture mapping, then one row per
 * cool fixture, and its column type picks a value handler. The floor temperature grid has one row
 * per floor, a floor-number column, and one column per fixture. Every value is read fresh from the
 * shared ConfigVariable.Instance singleton: its configuration, fixture status lists, PLC status
 * dictionaries and client device and channel lookups. The configured PLC type decides which source
 * is read and how it is decoded. Each handler sets e.Value and then cell.Style from the shared
 * normal, warning and offline styles, and in most handlers the fixture's offline state overrides
 * any value-based colour.
 */
using AutoLine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data;
using System.Net.Sockets;
using CommonCtrlEx;
using CommonCtrl;
using Common;
using Common.Resource;
using Regedit;
using Tftp.Net;
using System.Collections.Concurrent;
using BTS.MiniCell352;
using Upgrade;

namespace BTS.MiniCell352
{
    public partial class MiniCell : System.Windows.Forms.Form,Common.AutoLinePlusConfig.ILogInfo
    {
        #region 夹具视角 数据
        /// <summary>
        /// 风炉区
        /// </summary>
        private void dataGridViewFixtureView_ValueNeeded_PLCStatus_plus(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            // nHeat is the number of heat rows, one per fixture-device mapping entry. Rows after
            // them belong to cool fixtures. Example: 4 mappings and CoolFixCount 2 give heat rows
            // 0–3 and cool rows 4–5; row 6 or later returns below and leaves the cell empty.
            int nHeat = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Count;
            //合法行数的判定
            if (e.RowIndex >= nHeat + AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.CoolFixCount)
            {
                return;
            }
            int nFixIndex = e.RowIndex;

            #region 加热
            if (nFixIndex < nHeat)
            {
                // The grid row is turned into a mapping that carries both the device ID and the
                // 1-based fixture ID. The heat-side lookups below that take it use its IDs rather
                // than the row number.
                var FixDevMap = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetFixDeviceMappingByDataGrid_nIndex(nFixIndex);

                // FixID is 1-based, so subtracting one gives the position in ListFixStatusPlus. If
                // the mapping names a fixture past the end of that list, the cell stays empty
                // instead of throwing.
                int HeatIndex = FixDevMap.FixID - 1;
                //合法列数的判定
                if (HeatIndex >= AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count)
                {
                    return;
                }
                var fix = AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus[HeatIndex];
                // Column types listed in SpecialTreatment get per-column logic in the switch. Any
                // other type goes to the generic heat handler, which reads a raw PLC value and
                // colours it.
                if (PlcStatus.SpecialTreatment.Contains(col.ColType))
                {
                    switch (col.ColType)
                    {
                        case PlcStatus.type.devName:
                            {
                                // Device and fixture names go through the rename lookups, so the
                                // grid shows the configured display names, not the numeric IDs.
                                e.Value = AutoLineLogistics.Offer.Other.Other.GetDevNameRename(FixDevMap.DevID);
                                break;
                            }
                        case PlcStatus.type.fixName:
                            {
                                e.Value = AutoLineLogistics.Offer.Other.Other.GetFixNameRename(FixDevMap.FixID);
                                break;
                            }
                        case PlcStatus.type.plcConnectStatus:
                            {
                                // The connection status receives HeatIndex, the same zero-based
                                // fixture index the online checks elsewhere get via FixID - 1.
                                OnHeatPlcConnectStatus_Plus(cell, e, HeatIndex);
                                break;
                            }
                        case PlcStatus.type.lineMode:
                            {
                                OnLineMode_Plus(cell, fix, e);
                                break;
                            }
                        case PlcStatus.type.lineStatus:
                            {
                                OnLineStatus_Plus(cell, fix, e);
                                break;
                            }
                        case PlcStatus.type.SetPress:
                            {
                                SetPress_Heat(cell, e, col.ColType, FixDevMap);
                                break;
                            }
                        case PlcStatus.type.TestPress:
                            {
                                TestPress_Heat(cell, e, col.ColType, FixDevMap);
                                break;
                            }
                        case PlcStatus.type.FormOrCap:
                            {
                                FormOrCap_Plus(cell, fix, e);
                                break;
                            }
                        case PlcStatus.type.FloorStatus:
                            {
                                FloorStatus_Plus(cell, fix, e);
                                break;
                            }
                        case PlcStatus.type.AirPress:
                            {
                                AirPress_Heat(cell, e, col.ColType, FixDevMap);
                                break;
                            }
                        case PlcStatus.type.EvnTempLeft:
                            {
                                EvnTempLeft_Heat(cell, e, col.ColType, FixDevMap);
                                break;
                            }
                        case PlcStatus.type.EvnTempRight:
                            {
                                EvnTempRight_Heat(cell, e, col.ColType, FixDevMap);
                                break;
                            }
                        case PlcStatus.type.BarcodeComeFrom:
                            {
                                BarcodeComeFrom_Heat(cell, e, col.ColType, FixDevMap);
                                break;
                            }
                        case PlcStatus.type.comeFrom:
                            {
                                // Heat rows carry no value for this column, so a fixed "--"
                                // placeholder is written and the cell style is left as it is.
                                e.Value = "--";
                                break;
                            }
                        default:
                            {
                                // A special-treatment type without a case here leaves e.Value
                                // unset. The return below still keeps it away from the generic
                                // handler.
                                break;
                            }
                    }
                    // This return stops special columns from also being written by the generic
                    // handler at 131.
                    return;
                }
                CommonPlcStatusAutomaticProcessing_Heat(cell, e, col.ColType, fix);
                return;
            }
            #endregion


            // Cool rows are numbered from zero after the heat rows. Example: with nHeat 4, row 5
            // gives CoolIndex 1.
            int CoolIndex = e.RowIndex - nHeat;
            if (CoolIndex >= AutoLineLogistics.Static.ConfigVariable.Instance.ListCoolFixStatusPlus.Count)
            {
                return;
            }
            // The cool fixture's 1-based FixtureID, minus one, is the key the PLC value dictionary
            // uses for the pressures below.
            var coolfix = AutoLineLogistics.Static.ConfigVariable.Instance.ListCoolFixStatusPlus[CoolIndex];
            if (PlcStatus.SpecialTreatment.Contains(col.ColType))
            {
                switch (col.ColType)
                {
                    case PlcStatus.type.devName:
                        {
                            // Cool fixtures have no device name, so the cell is blank.
                            e.Value = string.Empty;
                            break;
                        }
                    case PlcStatus.type.fixName:
                        {
                            // A cool fixture's name is a resource string plus a 1-based counter.
                            // Example: CoolIndex 0 shows the resource text followed by "1".
                            e.Value = Common.Resource.Resource.ColdPress + (CoolIndex + 1).ToString();
                            break;
                        }
                    case PlcStatus.type.plcConnectStatus:
                        {
                            OnCoolPlcConnectStatus_Plus(cell, e, CoolIndex);
                            break;
                        }
                    case PlcStatus.type.lineMode:
                        {
                            // Line mode and line status (169), and form-or-cap (184), exist only
                            // for heat fixtures, so cool rows show "--".
                            e.Value = "--";
                            break;
                        }
                    case PlcStatus.type.lineStatus:
                        {
                            e.Value = "--";
                            break;
                        }
                    case PlcStatus.type.SetPress:
                        {
                            // Set pressure is read from the per-cool-fixture dictionary, which
                            // gives 0 when no entry exists, and formatted as a pressure string.
                            // Test pressure at 179 follows the same path, with the column type
                            // choosing the dictionary entry.
                            PlcStatus_Cool(cell, e, coolfix, AutoLineLogistics.Offer.Other.Other.GetDisplayPressStr(GetdicPlcStatus_Cool(coolfix.FixtureID - 1, col.ColType)));
                            break;
                        }
                    case PlcStatus.type.TestPress:
                        {
                            PlcStatus_Cool(cell, e, coolfix, AutoLineLogistics.Offer.Other.Other.GetDisplayPressStr(GetdicPlcStatus_Cool(coolfix.FixtureID - 1, col.ColType)));
                            break;
                        }
                    case PlcStatus.type.FormOrCap:
                        {
                            e.Value = "--";
                            break;
                        }
                    default:
                        {
                            // Special types without a cool case, such as air pressure,
                            // temperatures, barcode origin and floor status, leave the value
                            // unset.
                            break;
                        }
                }
                return;
            }
            // Non-special columns on cool rows go to the cool generic handler, which has no
            // signal-field text mapping.
            CommonPlcStatusAutomaticProcessing_Cool(cell, e, col.ColType, coolfix);
        }


        /// <summary>
        /// 统一处理 plc 数据
        /// </summary>
        private void PlcStatus_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping FixDevMap, string strMsg)
        {
            // This is the shared tail for heat cells whose text is already formatted. It writes
            // strMsg and picks the normal or offline style only from whether fixture FixID - 1 is
            // online; the value itself never triggers the warning style here.
            var CellStyle = _styleOffline;
            e.Value = strMsg;
            bool bOnline = AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Heat(FixDevMap.FixID - 1);

            if (!bOnline)
            {
                CellStyle = _styleOffline;
            }
            else
            {
                CellStyle = _styleNormal;
            }
            cell.Style = CellStyle;
        }

        /// <summary>
        ///  通用自动状态处理 风炉区
        /// </summary>
        private void CommonPlcStatusAutomaticProcessing_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, Common.AutoLinePlusConfig.FixStatusPlus fix)
        {
            var CellStyle = _styleOffline;
            // The PLC value is looked up by e.RowIndex together with the column type.
            int plcValue = AutoLineLogistics.Offer.Other.Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);

            string strPlcSignalField = "";
            // When this value and type have a signal-field mapping, the mapping supplies both the
            // text and the style through the ref parameters. Otherwise the raw number is shown and
            // exactly 1 means warning. Example: 1 gets the warning style; 0 or 2 get the normal
            // style.
            if (AutoLineLogistics.Offer.Other.Other.GetPlcSignalFieldColor(plcValue, plcType, ref strPlcSignalField, ref CellStyle))
            {
                e.Value = strPlcSignalField;
            }
            else
            {
                e.Value = plcValue;
                CellStyle = (plcValue == 1) ? _styleWarning : _styleNormal;
            }
            // The offline check runs last, so it overrides both the mapped style and the warning
            // style. An offline fixture always renders offline, whatever its value.
            if (!AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Heat(fix.FixtureID - 1))
            {
                CellStyle = _styleOffline;
            }
            cell.Style = CellStyle;
        }

        /// <summary>
        /// 风炉区 PLC连接状态
        /// </summary>
        private void OnHeatPlcConnectStatus_Plus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nFixIndex)
        {
            DataGridViewCellStyle style;
            string strPlcConnectStatus = string.Empty;
            // The online check also fills strPlcConnectStatus, which becomes the tooltip. A
            // disconnected PLC gets the warning style, not the offline style.
            bool bOnline = AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Heat(nFixIndex, ref strPlcConnectStatus);

            if (bOnline)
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
            cell.ToolTipText = strPlcConnectStatus;
        }

        /// <summary>
        /// 设定压力 加热区
        /// </summary>
        private void SetPress_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping FixDevMap)
        {
            // nPress stays 0 if the PLC type is neither MiniCell nor M2AU, or if any lookup below
            // finds nothing. Such cells show the display string for 0.
            int nPress = 0;
            var PlcType = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.devPlcType;
            if (PlcType == Common.Device.PlcType.plcMiniCell)
            {
                // MiniCell PLCs publish the pressure as a status value keyed by row and column
                // type.
                nPress = AutoLineLogistics.Offer.Other.Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }
            else if (PlcType == Common.Device.PlcType.plcM2AU)
            {
                //第一通道 获setpress
                var chlConfig = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(FixDevMap.FixID - 1);
                // For M2AU, the fixture's first configured channel is looked up on its device.
                // That channel's first auxiliary channel carries the pressure.
                if (chlConfig.Count > 0)
                {
                    var chl = AutoLineLogistics.Static.ConfigVariable.Instance.Client.LookForChl(AutoLineLogistics.Static.ConfigVariable.Instance.devType, FixDevMap.DevID, chlConfig[0].UnitID, chlConfig[0].ChlID);
                    if (chl != null && chl.ListAuxChl.Count > 0)
                    {
                        // A plcCustom auxiliary channel is parsed by AuxCustom, and the first
                        // entry of its pressure list is used. Any other channel type packs two
                        // 32-bit values into CEng.
                        if (chl.ListAuxChl[0].ChlType == ChlType.type.plcCustom)//plcCustom
                        {
                            AutoLineLogistics.Offer.Other.AuxCustom custom = new AutoLineLogistics.Offer.Other.AuxCustom();
                            custom.builder(chl.ListAuxChl[0]);
                            if (custom.listPress.Count > 0)
                            {
                                nPress = (int)custom.listPress[0];
                            }
                        }
                        else
                        {
                            // Set pressure is the upper 32 bits of CEng: it is shifted right by 32
                            // and masked to 32 bits before the int cast. TestPress_Heat reads the
                            // lower 32 bits of the same field.
                            nPress = (int)((chl.ListAuxChl[0].CEng >> 32) & 0xFFFFFFFF);
                        }
                    }
                }
            }
            PlcStatus_Heat(cell, e, FixDevMap, AutoLineLogistics.Offer.Other.Other.GetDisplayPressStr(nPress));
        }

        /// <summary>
        /// 测试压力 加热区
        /// </summary>
        private void TestPress_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping FixDevMap)
        {
            int nPress = 0;
            var PlcType = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.devPlcType;
            if (PlcType == Common.Device.PlcType.plcMiniCell)
            {
                nPress = AutoLineLogistics.Offer.Other.Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }
            else if (PlcType == Common.Device.PlcType.plcM2AU)
            {
                //第一通道 TestPress
                var chlConfig = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(FixDevMap.FixID - 1);
                if (chlConfig.Count > 0)
                {
                    var chl = AutoLineLogistics.Static.ConfigVariable.Instance.Client.LookForChl(AutoLineLogistics.Static.ConfigVariable.Instance.devType, FixDevMap.DevID, chlConfig[0].UnitID, chlConfig[0].ChlID);
                    if (chl != null && chl.ListAuxChl.Count > 0)
                    {
                        if (chl.ListAuxChl[0].ChlType == ChlType.type.plcCustom)//plcCustom
                        {
                            AutoLineLogistics.Offer.Other.AuxCustom custom = new AutoLineLogistics.Offer.Other.AuxCustom();
                            custom.builder(chl.ListAuxChl[0]);
                            if (custom.listPress.Count > 0)
                            {
                                nPress = (int)custom.listPress[0];
                            }
                        }
                        else
                        {
                            // Test pressure is the lower 32 bits of CEng, the half that
                            // SetPress_Heat does not read.
                            nPress = (int)(chl.ListAuxChl[0].CEng & 0xFFFFFFFF);
                        }
                    }
                }
            }
            else if (PlcType == Common.Device.PlcType.plc112h)
            {
                //第一通道 膨胀力 112取值上位机额外处理
                var chlConfig = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(FixDevMap.FixID - 1);
                if (chlConfig.Count > 0)
                {
                    var chl = AutoLineLogistics.Static.ConfigVariable.Instance.Client.LookForChl(AutoLineLogistics.Static.ConfigVariable.Instance.devType, FixDevMap.DevID, chlConfig[0].UnitID, chlConfig[0].ChlID);
                    if (chl != null && chl.ListAuxChl.Count > 0)
                    {
                        // For 112h PLCs, CCap is cast to int first and then integer-divided by
                        // 1000, so any remainder is dropped. Example: 12345 becomes 12.
                        nPress = (int)chl.ListAuxChl[0].CCap / 1000;
                    }
                }
            }
            PlcStatus_Heat(cell, e, FixDevMap, AutoLineLogistics.Offer.Other.Other.GetDisplayPressStr(nPress));
        }

        /// <summary>
        /// 层状态 加热区
        /// </summary>
        private void FloorStatus_Plus(DataGridViewCell cell, Common.AutoLinePlusConfig.FixStatusPlus fix, DataGridViewCellValueEventArgs e)
        {
            var CellStyle = _styleNormal;
            // The progress text is wrapped in parentheses. It uses the same progress value as the
            // line-status column, but only offline changes the style here.
            e.Value = string.Format("({0})", Common.AutoLinePlusConfig.LineStatusProgress.Text(fix.Progres));

            if (!AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Heat(fix.FixtureID - 1))
            {
                CellStyle = _styleOffline;
            }
            cell.Style = CellStyle;

        }
        /// <summary>
        /// 风压 
        /// </summary>
        private void AirPress_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping FixDevMap)
        {
            int nPressure = 0;
            // Air pressure, and the left and right temperatures at 390 and 403, are read only for
            // plcEnvironment PLCs. Under any other PLC type the cell shows the formatted form of
            // 0.
            if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.plcEnvironment)
            {
                nPressure = AutoLineLogistics.Offer.Other.Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }
            PlcStatus_Heat(cell, e, FixDevMap, AutoLineLogistics.Offer.Other.Other.GetDisplayAirPressureStr(nPressure));
        }
        /// <summary>
        /// 左温 
        /// </summary>
        private void EvnTempLeft_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping FixDevMap)
        {
            int nTempLeft = 0;
            if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.plcEnvironment)
            {
                nTempLeft = AutoLineLogistics.Offer.Other.Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }
            PlcStatus_Heat(cell, e, FixDevMap, AutoLineLogistics.Offer.Other.Other.GetDisplayTempStr(nTempLeft));
        }

        /// <summary>
        /// 右温 
        /// </summary>
        private void EvnTempRight_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping FixDevMap)
        {
            int nTempRight = 0;
            if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.plcEnvironment)
            {
                nTempRight = AutoLineLogistics.Offer.Other.Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }
            PlcStatus_Heat(cell, e, FixDevMap, AutoLineLogistics.Offer.Other.Other.GetDisplayTempStr(nTempRight));
        }
        /// <summary>
        /// 条码来源
        /// </summary>
        private void BarcodeComeFrom_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping FixDevMap)
        {
            int nBarcodeComeFrom = 0;
            // Barcode origin is read only for 112h PLCs and shown as a plain integer. Under any
            // other PLC type it shows 0.
            if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.plc112h)
            {
                nBarcodeComeFrom = AutoLineLogistics.Offer.Other.Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }
            PlcStatus_Heat(cell, e, FixDevMap, nBarcodeComeFrom.ToString());
        }

        /// <summary>
        /// Same steps as BarcodeComeFrom_Heat: for 112h PLCs it reads the heat status value for the
        /// given row and type, and shows it as a plain integer with online-based styling.
        /// </summary>
        private void coolComeFrom_Heat(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, Common.AutoLinePlusConfig.ConfigInterface.FixDeviceMapping FixDevMap)
        {
            int nBarcodeComeFrom = 0;
            if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.plc112h)
            {
                nBarcodeComeFrom = AutoLineLogistics.Offer.Other.Other.GetdicPlcStatus_Heat(e.RowIndex, plcType);
            }
            PlcStatus_Heat(cell, e, FixDevMap, nBarcodeComeFrom.ToString());
        }


        /// <summary>
        /// 统一处理 plc 数据 冷压负压
        /// </summary>
        private void PlcStatus_Cool(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.AutoLinePlusConfig.CoolFixStatusPlus coolfix, string strMsg)
        {
            // Cool counterpart of PlcStatus_Heat: it writes the formatted text and picks normal or
            // offline style from the cool fixture's online state.
            var CellStyle = _styleOffline;
            e.Value = strMsg;
            bool bOnline = AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Cool(coolfix.FixtureID - 1);

            if (!bOnline)
            {
                CellStyle = _styleOffline;
            }
            else
            {
                CellStyle = _styleNormal;
            }
            cell.Style = CellStyle;
        }

        /// <summary>
        /// Looks up the shared dictionary in two levels, first by zero-based cool fixture index,
        /// then by column type. If either key is missing the result is 0, so a missing entry looks
        /// the same as a real 0 reading.
        /// </summary>
        private int GetdicPlcStatus_Cool(int coolIndex, Common.PlcStatus.type plcType)
        {
            int value = 0;
            Dictionary<int, Dictionary<Common.PlcStatus.type, int>> dicCoolFixIndex_dicPlcStatus_Cool = AutoLineLogistics.Static.ConfigVariable.Instance.dicCoolFixIndex_dicPlcStatus_Cool;
            if (dicCoolFixIndex_dicPlcStatus_Cool.ContainsKey(coolIndex))
            {
                if (dicCoolFixIndex_dicPlcStatus_Cool[coolIndex].ContainsKey(plcType))
                {
                    value = dicCoolFixIndex_dicPlcStatus_Cool[coolIndex][plcType];
                }
            }
            return value;
        }


        /// <summary>
        ///  通用自动状态处理 冷压负压
        /// </summary>
        private void CommonPlcStatusAutomaticProcessing_Cool(DataGridViewCell cell, DataGridViewCellValueEventArgs e, Common.PlcStatus.type plcType, Common.AutoLinePlusConfig.CoolFixStatusPlus coolfix)
        {
            var CellStyle = _styleOffline;
            // The value is keyed by FixtureID - 1. The raw number is shown, 1 gets the warning
            // style, and offline overrides both at 477.
            int plcValue = GetdicPlcStatus_Cool(coolfix.FixtureID - 1, plcType);
            e.Value = plcValue;
            CellStyle = (plcValue == 1) ? _styleWarning : _styleNormal;
            if (!AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Cool(coolfix.FixtureID - 1))
            {
                CellStyle = _styleOffline;
            }
            cell.Style = CellStyle;
        }

        /// <summary>
        /// PLC连接状态 冷压负压
        /// </summary>
        private void OnCoolPlcConnectStatus_Plus(DataGridViewCell cell, DataGridViewCellValueEventArgs e, int ncoolFixIndex)
        {
            DataGridViewCellStyle style;
            string strPlcConnectStatus = string.Empty;
            // Same as the heat connection status but uses the cool online check. The tooltip holds
            // the status string that this call fills.
            bool bOnline = AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Cool(ncoolFixIndex, ref strPlcConnectStatus);

            if (bOnline)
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
            cell.ToolTipText = strPlcConnectStatus;
        }

        /// <summary>
        /// 线体模式 加热区
        /// </summary>
        private void OnLineMode_Plus(DataGridViewCell cell, Common.AutoLinePlusConfig.FixStatusPlus fix, DataGridViewCellValueEventArgs e)
        {
            var CellStyle = _styleNormal;
            // Any mode other than Normal gets the warning style. The offline check after it takes
            // precedence.
            if (fix.Modee != Common.AutoLinePlusConfig.FixMode.Mode.Normal)
            {
                CellStyle = _styleWarning;
            }

            e.Value = Common.AutoLinePlusConfig.FixMode.Text(fix.Modee);

            if (!AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Heat(fix.FixtureID - 1))
            {
                CellStyle = _styleOffline;
            }
            cell.Style = CellStyle;
        }

        /// <summary>
        /// 线体状态 加热区 
        /// </summary>
        private void OnLineStatus_Plus(DataGridViewCell cell, Common.AutoLinePlusConfig.FixStatusPlus fix, DataGridViewCellValueEventArgs e)
        {

            var cellStyle = _styleNormal;            
            string strshowMsg = Common.AutoLinePlusConfig.LineStatusProgress.Text(fix.Progres);

            e.Value =  strshowMsg;

            string strErrorMesage = string.Empty;

            // Style precedence is: offline first, then stopAll progress as a warning, then a
            // non-blank Errorr as a warning. The error text becomes the tooltip only in that last
            // case, so offline or stopAll fixtures get an empty tooltip even when Errorr holds
            // text.
            if (!AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Heat(fix.FixtureID - 1))
            {
                cellStyle = _styleOffline;
            }
            else if (fix.Progres == Common.AutoLinePlusConfig.LineStatusProgress.alStatusProgress.stopAll)
            {
                cellStyle = _styleWarning;
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(fix.Errorr))
                {
                    strErrorMesage = fix.Errorr;
                    cellStyle = _styleWarning;
                }
            }

            cell.ToolTipText = strErrorMesage;
            cell.Style = cellStyle;
        }


        /// <summary>
        ///  是否产品来自与化成/还是容量
        /// </summary>
        private void FormOrCap_Plus(DataGridViewCell cell, Common.AutoLinePlusConfig.FixStatusPlus fix, DataGridViewCellValueEventArgs e)
        {

            var CellStyle = _styleNormal;
            // GetIsFrom decides whether the fixture shows the formation label or the capacity
            // label.
            e.Value = (AutoLineLogistics.Offer.Other.Other.GetIsFrom(fix)) ? Resource.formation : Resource.cap;
            if (!AutoLineLogistics.Offer.Fix.FixOnline.IsFixOnLine_Heat(fix.FixtureID - 1))
            {
                CellStyle = _styleOffline;
            }
            cell.Style = CellStyle;
        }

        /// <summary>
        /// 填充展示数据
        /// </summary>
        private void dataGridViewFloorTemp_CellValueNeeded_AutolinePlus(DataGridViewCellValueEventArgs e)
        {
            // The floor temperature grid has one filler per PLC type. Under any other PLC type
            // every cell stays empty.
            if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.plcM2AU)
            {
                dataGridViewFloorTemp_CellValueNeeded_AutolinePlus_plcM2AU(e);
            }
            else if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.plcMiniCell)
            {
                dataGridViewFloorTemp_CellValueNeeded_AutolinePlus_plcMiniCell(e);
            }
            else if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.devPlcType == Common.Device.PlcType.plc112h)
            {
                dataGridViewFloorTemp_CellValueNeeded_AutolinePlus_plc112h(e);
            }
        }

        private void dataGridViewFloorTemp_CellValueNeeded_AutolinePlus_plcMiniCell(DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex == colFloorID.Index)
            {
                // The floor column shows a 1-based floor number: row 0 shows 1.
                e.Value = e.RowIndex + 1;
                return;
            }
            //合法列数的判定
            if (e.ColumnIndex > AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count + AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.CoolFixCount)
            {
                return;
            }
            // The column index is used as the 1-based fixture ID. Example: with 4 heat fixtures,
            // columns 1–4 are heat and later columns are cool. Columns past heat count plus
            // CoolFixCount were rejected above.
            int FixID = e.ColumnIndex;
            if (FixID < 1)
            {
                return;
            }
            if (FixID <= AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count)
            {
                var chl = GetChlByFixID_plcMiniCell(FixID, e.RowIndex);
                if (chl == null)
                {
                    return;
                }
                //就1层 的特殊处理 通道是第二通道
                if (e.RowIndex == AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneFixfloorCount)
                {
                    // The row equal to OneFixfloorCount reads DEng instead of CCap.
                    // GetChlByFixID_plcMiniCell maps that row to the same channel as the row
                    // before it, so the two rows show two fields of one channel.
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].DEng.ToString(), false);
                }
                else
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].CCap.ToString(), false);
                }
                return;
            }

            //不存在冷压
            if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.CoolFixCount <= 0)
            {
                return;
            }
            //迷你柜 plch 程序已处理
            for (int i = 0; i < AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.TotalMaxDev; i++)
            {
                // For cool columns, devices are visited by ID from 1 to TotalMaxDev, skipping
                // missing or offline ones, and the column number is not used. For each online
                // device only its first mapped fixture is read (break), so a later device
                // overwrites an earlier one's value. A null channel exits the method through
                // return.
                var dev = AutoLineLogistics.Static.ConfigVariable.Instance.Client.LookForDev(DeviceType, (ushort)(i + 1));
                //设备不存在
                if (dev == null || dev.IsOnline == false)
                {
                    continue;
                }
                foreach (var item in AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.listFixDeviceMapping.Where(x => x.DevID == i + 1))
                {
                    var chl = GetChlByFixID_plcMiniCell(item.FixID, e.RowIndex);
                    if (chl == null)
                    {
                        return;
                    }

                    if (e.RowIndex == AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneFixfloorCount)
                    {
                        // The row equal to OneFixfloorCount shows PrtCode and other rows show
                        // CurrStepRange. Both pass through the temperature formatter.
                        e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].PrtCode.ToString(), false);
                    }
                    else
                    {
                        e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].CurrStepRange.ToString(), false);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// 根据风炉ID获取通道
        /// </summary>
        private Common.Channel GetChlByFixID_plcMiniCell(int nFixID, int nRowsIndex)
        {
            // chlFixs is the fixture's channel configuration in floor order, with FloorChlCount
            // channels per floor. The first channel of each floor is used.
            var chlFixs = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(nFixID - 1);
            //nRowsIndex 传F2F3一样处理实时属性数据显示到单元格
            int nFloorCursor = nRowsIndex * AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.FloorChlCount;
            // Example: with FloorChlCount 2 and OneFixfloorCount 3, row 1 gives cursor 2, and row
            // 3 gives (3 - 1) * 2 = 4, the same channel as row 2.
            if (nRowsIndex == AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneFixfloorCount)
            {
                nFloorCursor = (nRowsIndex - 1) * AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.FloorChlCount;
            }

            // An out-of-range cursor, such as a row past the configured channels, returns null,
            // and callers leave the cell empty.
            if (nFloorCursor < 0 || nFloorCursor >= chlFixs.Count)
            {
                return null;
            }
            // The device ID from the channel config goes through GetZwjDevID, together with the
            // fixture ID, before the channel lookup.
            var devZWJ_ID = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetZwjDevID(nFixID, chlFixs[nFloorCursor].DevID);
            var chl = AutoLineLogistics.Static.ConfigVariable.Instance.Client.LookForChl(DeviceType, devZWJ_ID, chlFixs[nFloorCursor].UnitID, chlFixs[nFloorCursor].ChlID);
            // Callers index ListAuxChl[0] directly, so null is returned for a channel that is
            // missing, offline, or has no auxiliary channels.
            if (chl == null || chl.IsOnline == false)
            {
                return null;
            }
            if (chl.ListAuxChl.Count <= 0)
            {
                return null;
            }
            return chl;
        }

        private void dataGridViewFloorTemp_CellValueNeeded_AutolinePlus_plcM2AU(DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }
            int nColIndex = e.ColumnIndex;
            if (nColIndex < 1)
            {
                return;
            }

            if (nColIndex <= AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count)
            {
                var chlFixs = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(nColIndex - 1);

                //迷你柜临时处理 F2显示风4
                int nFloorCursor = e.RowIndex;
                // M2AU uses one channel per floor, so the cursor is the row itself. The row equal
                // to OneFixfloorCount reuses the previous row's channel and reads DCap instead of
                // CCap at 737.
                if (e.RowIndex == AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneFixfloorCount)
                {
                    nFloorCursor = e.RowIndex - 1;
                }

                if (nFloorCursor < 0 || nFloorCursor >= chlFixs.Count)
                {
                    return;
                }
                var devZWJ_ID = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetZwjDevID(nColIndex, chlFixs[nFloorCursor].DevID);
                var chl = AutoLineLogistics.Static.ConfigVariable.Instance.Client.LookForChl(DeviceType, devZWJ_ID, chlFixs[nFloorCursor].UnitID, chlFixs[nFloorCursor].ChlID);
                if (chl == null || chl.IsOnline == false)
                {
                    return;
                }
                if (chl.ListAuxChl.Count <= 0)
                {
                    return;
                }
                if (e.RowIndex == AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneFixfloorCount)
                {
                    // The temperature is the low 16 bits of the field, cast to short so a value
                    // with the top bit set reads as negative. Example: 0xFFF6 becomes -10.
                    var resultx = (short)((chl.ListAuxChl[0].DCap & 0x0000FFFF));
                    var strdx = _sysConfig.SysUnit.ToDisplayTempStr(resultx + "", false);
                    e.Value = string.Format("{0}", strdx);
                }
                else
                {
                    var resultx = (short)((chl.ListAuxChl[0].CCap & 0x0000FFFF));
                    var strdx = _sysConfig.SysUnit.ToDisplayTempStr(resultx + "", false);
                    e.Value = string.Format("{0}", strdx);
                }
                return;
            }

            //不存在冷压
            if (AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.CoolFixCount <= 0)
            {
                return;
            }

            // Cool temperatures come from the PLC status of the first online device in ID order.
            // Every cool column reads from that one device.
            Common.Device.PlcM2AU_Plus plcm2au = null;
            var maxdev = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.TotalMaxDev;
            for (int i = 0; i < maxdev; i++)
            {
                var dev = AutoLineLogistics.Static.ConfigVariable.Instance.Client.LookForDev(DeviceType, (ushort)(i + 1));
                if (dev != null && dev.IsOnline == true)
                {
                    plcm2au = dev.PlcM2AUStatus_Plus;
                    break;
                }
            }
            if (plcm2au == null)
            {
                return;
            }
            // Cool columns follow the heat ones. Example: with 4 heat fixtures, column 5 gives
            // nCoolIndex 0.
            int nCoolIndex = nColIndex - AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count - 1;
            if (plcm2au == null || plcm2au.ListCoolStatus.Count <= nCoolIndex)
            {
                return;
            }
            // ListTemp is indexed by floor row, so rows past its length leave the cell empty.
            if (e.RowIndex >= plcm2au.ListCoolStatus[nCoolIndex].ListTemp.Count)
            {
                return;
            }
            var str = _sysConfig.SysUnit.ToDisplayTempStr(plcm2au.ListCoolStatus[nCoolIndex].ListTemp[e.RowIndex] + "", false);
            e.Value = string.Format("{0}", str);
        }

        private void dataGridViewFloorTemp_CellValueNeeded_AutolinePlus_plc112h(DataGridViewCellValueEventArgs e)
        {
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }
            //合法列数的判定
            if (e.ColumnIndex > AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count + AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.CoolFixCount)
            {
                return;
            }
            // The 112h filler also requires Client to exist and be connected; otherwise every
            // fixture cell stays empty.
            if (Client == null || !Client.Connected)
            {
                return;
            }
            int nColIndex = e.ColumnIndex;
            if (nColIndex <= AutoLineLogistics.Static.ConfigVariable.Instance.ListFixStatusPlus.Count)
            {
                // Rows up to and including OneFixfloorCount read the Temp of the first auxiliary
                // channel, using the row itself as the channel index. Later rows all show the same
                // current cool temperature from _autoLine. Cool columns get no value from this
                // filler.
                if (e.RowIndex <= AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.OneFixfloorCount)
                {
                    var chlFixs = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus.GetChlConfig(nColIndex - 1);
                    int nFloorCursor = e.RowIndex;
                    if (nFloorCursor < 0 || nFloorCursor >= chlFixs.Count)
                    {
                        return;
                    }
                    var devZWJ_ID = AutoLineLogistics.Offer.GetDevFixID.DFPMore.GetZwjDevID(nColIndex, chlFixs[nFloorCursor].DevID);
                    var chl = AutoLineLogistics.Static.ConfigVariable.Instance.Client.LookForChl(DeviceType, devZWJ_ID, chlFixs[nFloorCursor].UnitID, chlFixs[nFloorCursor].ChlID);
                    if (chl == null || chl.IsOnline == false)
                    {
                        return;
                    }
                    if (chl.ListAuxChl.Count <= 0)
                    {
                        return;
                    }
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(chl.ListAuxChl[0].Temp.ToString(), false);
                }
                else
                {
                    e.Value = _sysConfig.SysUnit.ToDisplayTempStr(_autoLine.GetCurrCoolTemp6_1().ToString(), false);
                }                
            }
        }

        private partial class RealTimeData
        {
            /// <summary>
            /// Plain holder of four settable string properties, with no behaviour of its own.
            /// </summary>
            public string Resources { get; set; }
            public string Layerno { get; set; }
            public string Thechannelnumber { get; set; }
            public string Devicenumber { get; set; }
        }

        /// <summary>
        /// Being static, this single lock object is shared by every MiniCell instance rather than
        /// one per form.
        /// </summary>
        private static object LogAppendLock = new object();
    }
    #endregion
}
